/*
 * Starts the Windows Forms program: it sets the working directory to the executable's folder,
 * gives the thread a culture with year-month-day dates and 24-hour times, then runs ConfigForm
 * until it closes.
 */
using System;
using System.IO;

namespace Renbedor
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var exeDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Relative file paths then resolve beside the executable, whatever folder it was
            // launched from.
            Directory.SetCurrentDirectory(exeDir);

            // Building a new culture from the current name gives a writable copy whose formats can
            // be changed.
            var ci = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name);
            ci.DateTimeFormat.ShortDatePattern = "yyyy'-'MM'-'dd";
            ci.DateTimeFormat.LongDatePattern = "yyyy'-'MM'-'dd";
            ci.DateTimeFormat.ShortTimePattern = "HH':'mm':'ss";
            // Long times include milliseconds, for example 14:05:09.123.
            ci.DateTimeFormat.LongTimePattern = "HH':'mm':'ss'.'fff";
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            System.Windows.Forms.Application.Run(new ConfigForm());
        }
    }
}
