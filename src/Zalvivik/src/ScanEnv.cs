using System;

namespace Renbedor
{
    /// <summary>
    /// Scans the machine's environment for settings already there
    /// </summary>
    public static class ScanEnv
    {
        /// <summary>
        /// SSO key left by the Renbedor AppBar in APPBAR_SSOKEY, null when there is none
        /// </summary>
        public static string APPBAR_ScanForSSOKEY()
        {
            return ScanVariable("APPBAR_SSOKEY");
        }

        /// <summary>
        /// Practice management system's connection string in PMS_CONNECTIONSTRING, null when there is none
        /// </summary>
        public static string PMS_ScanForConnectionString()
        {
            return ScanVariable("PMS_CONNECTIONSTRING");
        }

        private static string ScanVariable(string name)
        {
            string value = Environment.GetEnvironmentVariable(name);
            if (String.IsNullOrWhiteSpace(value))
            {
                return null;
            }
            return value.Trim();
        }
    }
}
