/*
 * Builds what the program under test talks to, once for every class in the "surroundings"
 * collection: python3 runs stubs/sjfile.py on a free port, the constructor waits until it accepts
 * connections and puts stubs/bin first on PATH, and Dispose kills it and deletes the test folders.
 * NewRun resets process-wide state per test; parallel runs are off because environment, current
 * folder and ZalvivikConfig fields are shared.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Renbedor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalvivikConnector.Tests
{
    /// <summary>
    /// The program's surroundings from stubs/: sjfile.py on a free port, stubs/bin first on PATH
    /// </summary>
    public sealed class Surroundings : IDisposable
    {
        public const string HarbourviewGUID = "3F2A9C41-7B6D-4E2A-9C1F-5A8B2D7E6C10";

        public static readonly string Stubs = FindStubs();
        /// <summary>
        /// The server runs with this folder as its working folder; ServerLog reads its log files
        /// from here.
        /// </summary>
        public readonly string ServerDir = NewFolder();
        public readonly string BaseAddress;
        private readonly Process server;

        public Surroundings()
        {
            int port = FreePort();
            BaseAddress = "http://127.0.0.1:" + port + "/api-sjfile/sjfile/";
            var start = new ProcessStartInfo("python3", Path.Combine(Stubs, "sjfile.py") + " " + port)
            {
                UseShellExecute = false, WorkingDirectory = ServerDir,
                RedirectStandardOutput = true, RedirectStandardError = true
            };
            server = Process.Start(start);
            // The empty handlers with the Begin...ReadLine calls keep draining the redirected
            // output and error, so the child does not stall once a pipe buffer fills.
            server.OutputDataReceived += (s, e) => { };
            server.ErrorDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            // Up to 100 tries 100 ms apart, about ten seconds, before giving up.
            for (int i = 0; !Listening(port); i++)
            {
                if (i == 100) throw new Exception("sjfile.py does not listen on " + port);
                Thread.Sleep(100);
            }
            string path = Environment.GetEnvironmentVariable("PATH");
            // The check keeps stubs/bin from being added twice when the fixture is built again in
            // the same process.
            if (!path.StartsWith(Path.Combine(Stubs, "bin")))
                Environment.SetEnvironmentVariable("PATH", Path.Combine(Stubs, "bin") + Path.PathSeparator + path);
        }

        /// <summary>
        /// A new setup run: a fresh current folder and ProgramFiles, no scanned variables, no settings held
        /// </summary>
        public string NewRun(string programFiles = null)
        {
            programFiles = programFiles ?? NewFolder();
            Environment.SetEnvironmentVariable("ProgramFiles", programFiles);
            Environment.SetEnvironmentVariable("APPBAR_SSOKEY", null);
            Environment.SetEnvironmentVariable("PMS_CONNECTIONSTRING", null);
            // ZalvivikConfig loads and saves zalvivik.config in the current folder, so a new
            // folder means no file left by an earlier test.
            Directory.SetCurrentDirectory(NewFolder());
            ZalvivikConfig.clientGUID = null;
            ZalvivikConfig.connectionString = null;
            // Points the program at the stub server instead of ZalvivikConfig's default.
            ZalvivikConfig.sjFileBaseAddress = BaseAddress;
            // Load falls back to defaults for settings its file lacks, so entries left by one test
            // would reach the next.
            ZalvivikConfig.defaults.Clear();
            return programFiles;
        }

        public string ServerLog(string name)
        {
            string path = Path.Combine(ServerDir, name);
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        public static string NewFolder()
        {
            // Every folder sits under one zalvivik-tests parent, which Dispose deletes whole.
            string folder = Path.Combine(Path.GetTempPath(), "zalvivik-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick an unused loopback port; the listener is stopped so the
            // caller can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static string FindStubs()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
                if (Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                    return Path.Combine(dir.FullName, "stubs");
            throw new DirectoryNotFoundException("stubs/");
        }

        public void Dispose()
        {
            if (!server.HasExited) server.Kill();
            Directory.Delete(Path.GetDirectoryName(ServerDir), true);
        }
    }

    [CollectionDefinition("surroundings")]
    public class SurroundingsCollection : ICollectionFixture<Surroundings> { }

    /// <summary>
    /// ConfigForm shown as Program.Main shows it, driven through its controls found by name;
    /// message boxes that open are closed and counted
    /// </summary>
    public sealed class Wizard : IDisposable
    {
        public readonly ConfigForm Form = new ConfigForm();
        public int MessageBoxes;
        /// <summary>
        /// A WinForms timer ticks on the UI thread only while messages are pumped, by the DoEvents
        /// calls below or a modal loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };

        public Wizard()
        {
            closer.Tick += (s, e) =>
            {
                // Every open form other than ConfigForm counts as a message box; ToList copies the
                // list because Close changes OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is ConfigForm)).ToList())
                {
                    MessageBoxes++;
                    box.Close();
                }
            };
            closer.Start();
            Form.Show();
            // Lets the form's load and first-page handling run before the first assertion.
            Application.DoEvents();
        }

        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        public string Text(string name) => Get<Control>(name).Text;

        public string Page => Get<TabControl>("tcSetup").SelectedTab.Name;

        public Wizard Type(string name, string text)
        {
            Get<TextBox>(name).Text = text;
            return this;
        }

        public Wizard Check(string name)
        {
            var control = Get<Control>(name);
            // A radio button is clicked so its handlers run as for a user; a check box has Checked
            // set.
            if (control is RadioButton radio) radio.PerformClick();
            else ((CheckBox)control).Checked = true;
            Application.DoEvents();
            return this;
        }

        public Wizard Click(string name)
        {
            Get<Button>(name).PerformClick();
            Application.DoEvents();
            return this;
        }

        public Wizard Next() => Click("buNext");

        public void Dispose()
        {
            closer.Dispose();
            Form.Dispose();
        }
    }
}
