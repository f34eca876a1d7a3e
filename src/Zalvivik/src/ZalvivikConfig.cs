using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Renbedor
{
    /// <summary>
    /// Connector settings kept in zalvivik.config (XML) in the install folder (current directory)
    ///
    /// The password of the connection string is stored encoded
    /// </summary>
    public static class ZalvivikConfig
    {
        public const string PROGRAM_FOLDER_NAME = "Renbedor";

        private const string CONFIG_FILE = "zalvivik.config";

        /// <summary>
        /// Prefix that marks a Password= value as Base64 in the file. Load decodes only values that
        /// carry it, and encoding skips them, so encoding twice leaves the string unchanged.
        /// </summary>
        private const string PASSWORD_MARKER = "B64:";

        public static string sjFileBaseAddress = "http://localhost:3000/api-sjfile/sjfile/";

        public static string clientGUID = null;

        public static string connectionString = null;

        /// <summary>
        /// Value given by Load to a setting the file lacks
        /// </summary>
        public static Dictionary<string, string> defaults = new Dictionary<string, string>();

        /// <summary>
        /// Connector client program in the install folder
        /// </summary>
        public static string zalvivikClientPath
        {
            get { return Path.Combine(Directory.GetCurrentDirectory(), "ZalvivikClient.exe"); }
        }

        /// <summary>
        /// Read zalvivik.config from the current directory, nothing changes when there is none
        /// </summary>
        public static void Load()
        {
            // With no file, every field keeps what it holds and the defaults are not applied
            // either.
            if (!File.Exists(CONFIG_FILE))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(CONFIG_FILE);
            clientGUID = LoadSetting(doc, "clientGUID", clientGUID);
            connectionString = LoadSetting(doc, "connectionString", connectionString);
            sjFileBaseAddress = LoadSetting(doc, "sjFileBaseAddress", sjFileBaseAddress);
            if (connectionString != null)
            {
                // Decodes only the text after "Password=B64:" up to the next ';' or the end, e.g.
                // "Password=B64:cHc=;" gives "Password=pw;". Text that is not valid Base64 makes
                // Convert.FromBase64String throw FormatException.
                connectionString = Regex.Replace(connectionString, "(Password=)" + PASSWORD_MARKER + "([^;]*)",
                    m => m.Groups[1].Value + Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[2].Value)),
                    RegexOptions.IgnoreCase);
            }
        }

        private static string LoadSetting(XmlDocument doc, string name, string value)
        {
            // Order is the file's element, then defaults, then the current value. An element that
            // is present but empty wins and gives "".
            XmlNode node = doc.DocumentElement.SelectSingleNode(name);
            if (node != null)
            {
                return node.InnerText;
            }
            if (defaults.ContainsKey(name))
            {
                return defaults[name];
            }
            return value;
        }

        /// <summary>
        /// Write zalvivik.config to the current directory, with the password encoded; connectionString keeps it plain
        /// </summary>
        public static void Save()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(CONFIG_FILE, settings))
            {
                writer.WriteStartElement("zalvivik");
                writer.WriteElementString("clientGUID", clientGUID ?? "");
                // A null setting is written as an empty element, so after Load it comes back as ""
                // rather than null.
                writer.WriteElementString("connectionString", WithPasswordEncoded(connectionString) ?? "");
                writer.WriteElementString("sjFileBaseAddress", sjFileBaseAddress ?? "");
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Encode in place the Password= value of connectionString, unless already encoded
        /// </summary>
        public static void EncodePassInConnectionString()
        {
            connectionString = WithPasswordEncoded(connectionString);
        }

        private static string WithPasswordEncoded(string plainConnectionString)
        {
            if (plainConnectionString == null)
            {
                return null;
            }
            // The lookahead leaves values already starting with the marker alone
            // (case-insensitive, like "password="). [^;]+ needs one character, so an empty
            // "Password=;" stays as it is. Example: "Password=pw;" becomes "Password=B64:cHc=;".
            return Regex.Replace(plainConnectionString, "(Password=)(?!" + PASSWORD_MARKER + ")([^;]+)",
                m => m.Groups[1].Value + PASSWORD_MARKER + Convert.ToBase64String(Encoding.UTF8.GetBytes(m.Groups[2].Value)),
                RegexOptions.IgnoreCase);
        }
    }
}
