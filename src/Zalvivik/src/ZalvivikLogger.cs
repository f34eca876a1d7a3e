/*
 * Writes timestamped log lines to a per-assembly file under ./Logs, and to the console when
 * running interactively, masking credential-like text first. OpenLog must run before WriteEntry
 * for lines to reach the file; before that and after close, entries go only to the console. While
 * the file is open, entries other than trace and debug are also sent by HTTP PUT through
 * HttpHelper.Curl when ZalvivikConfig.sjFileBaseAddress is set, and a failed upload is logged
 * locally as an "e" line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Renbedor
{
    /// <summary>
    /// Log file writer
    ///
    /// Entries other than trace and debug are also sent to the file server when configured
    /// </summary>
    public class ZalvivikLogger
    {
        /// <summary>
        /// Relative to the current working directory, not the executable's folder.
        /// </summary>
        public static readonly string LOG_DIR = Path.Combine(".", "Logs");

        public static StreamWriter logStream = null;

        /// <summary>
        /// Read once when the type initializes; it decides whether entries are echoed to the
        /// console.
        /// </summary>
        public static bool runningInteractive = Environment.UserInteractive;

        /// <summary>
        /// Exception message followed by the messages of its inner exceptions
        /// </summary>
        public static string fullExMessage(Exception ex)
        {
            // Follows only InnerException, so an AggregateException contributes just its first
            // inner exception, unlike HttpHelper.FullExMessage.
            string m = ex.Message;
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
                m += " --> ";
                m += ex.Message;
            }
            return m;
        }

        /// <summary>
        /// Open the log file named after the assembly, deleting it first when it grew too large
        /// </summary>
        public static void OpenLog(string logNameSuffix = "")
        {
            // Calling it again while a log is open does nothing, even with a different suffix.
            if (logStream != null)
            {
                return;
            }
            Directory.CreateDirectory(LOG_DIR);
            string logName = Assembly.GetExecutingAssembly().GetName().Name;
            // The assembly name is cut at the first underscore. Example: "Tool_x" with suffix
            // "_MDR" gives Logs/Tool_MDR.log.
            int underscore = logName.IndexOf('_');
            if (underscore > 0)
            {
                logName = logName.Substring(0, underscore);
            }
            string logPath = Path.Combine(LOG_DIR, logName + logNameSuffix + ".log");
            if (File.Exists(logPath))
            {
                // Size is checked only when the log is opened: an oversized file is deleted and
                // started over. Paths containing "_MDR" get the larger limit.
                int maxLogSize = 1310720;
                if (logPath.Contains("_MDR"))
                {
                    maxLogSize = 16777216;
                }
                FileInfo logInfo = new FileInfo(logPath);
                if (logInfo.Length > maxLogSize)
                {
                    File.Delete(logPath);
                }
            }
            // Opens in append mode as UTF-8 without a BOM.
            logStream = new StreamWriter(logPath, true, new UTF8Encoding(false));
        }

        /// <summary>
        /// Mask passwords, keys and account ids in a message
        /// </summary>
        public static string RemoveCredentials(string s)
        {
            // Values after "ssword=" up to the next ";" are starred. Six uppercase hex digits
            // followed by 30 hex digits or dashes keep the first six and end in "##". Quanevel ids
            // containing an underscore are starred after "Id=" and inside single quotes.
            s = Regex.Replace(s, "ssword=[^;]*", "ssword=********");
            s = Regex.Replace(s, "([0-9A-F]{6})[0-9A-F-]{30}", "$1##");
            s = Regex.Replace(s, "Id=Quanevel[^;]+_[^;]+", "Id=********");
            return Regex.Replace(s, "'Quanevel[^']+_[^']+'", "'********'");
        }

        /// <summary>
        /// Writes one line as timestamp, level, message, then nrows/execTime; e.g. level 'i',
        /// message "copied", nrows 5, execTime 120 ends in "i copied 5/120".
        /// </summary>
        public static void WriteEntry(char level, string message, int nrows = 0, int execTime = 0)
        {
            message = RemoveCredentials(message);
            string timestamp = DateTime.Now.ToString("s");
            if (runningInteractive)
            {
                Console.WriteLine("{0} {1} {2} {3}/{4}", timestamp, level, message, nrows, execTime);
            }
            if (logStream == null)
            {
                return;
            }
            logStream.WriteLine("{0} {1} {2} {3}/{4}", timestamp, level, message, nrows, execTime);
            // Flushed after every line so the file stays current even if close is never called.
            logStream.Flush();

            // Trace ('t') and debug ('d') entries stay local, and nothing is sent while no server
            // address is configured.
            if (level == 't' || level == 'd' || ZalvivikConfig.sjFileBaseAddress == null)
            {
                return;
            }

            string putError = null;
            try
            {
                // Sent synchronously with the already masked message, so each entry waits for the
                // HTTP round trip. Curl reports HTTP failures through Error; the catch handles
                // exceptions Curl itself throws.
                HttpHelper.CurlResponse putResponse = HttpHelper.Curl(new HttpHelper.CurlOpts()
                {
                    BaseAddress = ZalvivikConfig.sjFileBaseAddress,
                    Url = ZalvivikConfig.clientGUID + "/log/" + level.ToString(),
                    Method = "put",
                    BodyJson = new Dictionary<string, object>()
                    {
                        { "message", message },
                        { "nrows", Convert.ToString(nrows) },
                        { "execTime", Convert.ToString(execTime) }
                    }
                });
                if (putResponse.Error)
                {
                    putError = "PUT log error [" + Convert.ToString(putResponse.StatusCode) + "] " + putResponse.ResponseText;
                }
            }
            catch (Exception ex)
            {
                putError = "PUT log Exception " + ex.Message;
            }

            if (putError != null)
            {
                // The upload failure is written only locally and is not sent again, so a failing
                // server cannot cause repeated PUTs.
                logStream.WriteLine("{0} {1} {2}", DateTime.Now.ToString("s"), 'e', putError);
                logStream.Flush();
                if (runningInteractive)
                {
                    Console.WriteLine("{0} {1} {2}", DateTime.Now.ToString("s"), 'e', putError);
                }
            }
        }

        /// <summary>
        /// Clears the static field before closing, so later WriteEntry calls go to the console only
        /// until OpenLog runs again.
        /// </summary>
        public static void close()
        {
            if (logStream == null)
            {
                return;
            }
            StreamWriter closingStream = logStream;
            logStream = null;
            closingStream.Close();
        }
    }
}
