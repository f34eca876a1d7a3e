/*
 * Drives ConfigForm through Wizard against the stub server and a fresh ProgramFiles from
 * Surroundings.NewRun. Install runs a first setup to the Complete page and returns its
 * ProgramFiles folder; Maintain opens a second run on that folder, so the Restart, UnInstall and
 * Repair tests chain the two. Outcomes are read from zalvivik.config and service.state, the form's
 * labels, the count of closed dialogs and the server's logs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Renbedor;
using Xunit;

namespace ZalvivikConnector.Tests
{
    /// <summary>
    /// The setup's jobs driven through the form as a user does
    /// </summary>
    [Collection("surroundings")]
    public class SetupTests
    {
        private readonly Surroundings surroundings;

        public SetupTests(Surroundings surroundings)
        {
            this.surroundings = surroundings;
        }

        /// <summary>
        /// Install folder the tests expect the setup to use, under the ProgramFiles folder that
        /// NewRun puts into the environment.
        /// </summary>
        private static string InstallFolder(string programFiles) => Path.Combine(programFiles, "RENBEDOR", "ZalvivikClient");

        /// <summary>
        /// Trim drops the line end around the state word, such as "installed", so it compares
        /// exactly.
        /// </summary>
        private static string ServiceState(string programFiles) => File.ReadAllText(Path.Combine(InstallFolder(programFiles), "service.state")).Trim();

        /// <summary>
        /// Welcome, License, Database: an install of a SQL Server database with a user, up to the Complete page
        /// </summary>
        private string Install()
        {
            string programFiles = surroundings.NewRun();
            using (var wizard = new Wizard())
            {
                Assert.Equal("tpWelcome", wizard.Page);
                // Only six lowercase characters of the key are typed; the License page is expected
                // to show the practice name and HarbourviewGUID's first eight characters
                // uppercased.
                wizard.Type("tbClientGUID", "3f2a9c").Next();
                Assert.Equal("tpLicense", wizard.Page);
                Assert.Equal("Harbourview Dental Practice", wizard.Text("tbClientName"));
                Assert.Equal("3F2A9C41", wizard.Text("tbClientGuid8"));
                wizard.Check("cbLicenseIAgree").Next();
                Assert.Equal("tpDatabase", wizard.Page);
                wizard.Check("rbMSSql").Type("tbServer", "localhost").Type("tbDatabase", "pms")
                    .Type("tbUsername", "sa").Type("tbPassword", "s3cret").Next();
                Assert.Equal("tpComplete", wizard.Page);
                Assert.Equal("Setup Complete", wizard.Text("laCompleteTitle"));
                // MessageBoxes counts every dialog the Wizard's timer closed, so zero means no
                // error box opened anywhere in the run.
                Assert.Equal(0, wizard.MessageBoxes);
                wizard.Next();
                // Next on the Complete page is expected to close and dispose the form rather than
                // move to another page.
                Assert.True(wizard.Form.IsDisposed);
            }
            return programFiles;
        }

        [Fact]
        public void InstallSetsUpTheServiceInTheInstallFolder()
        {
            string programFiles = Install();
            string folder = InstallFolder(programFiles);
            string config = File.ReadAllText(Path.Combine(folder, "zalvivik.config"));
            Assert.Contains(Surroundings.HarbourviewGUID, config);
            // Save writes the password as Password=B64: followed by its Base64 text, so the plain
            // "s3cret" must not appear in the file.
            Assert.Contains("Data Source=localhost;Initial Catalog=pms;User Id=sa;Password=", config);
            Assert.DoesNotContain("s3cret", config);
            Assert.Equal("installed", ServiceState(programFiles));
            var mode = new StringBuilder();
            // stat -c %A prints a permission string such as "drwxr-xr-x"; characters 7 to 9 are
            // the bits for other users, here "r-x".
            ExecHelper.ExecCmd(new ExecHelper.ExecOpts { FileName = "stat", Arguments = "-c %A " + folder, TimeoutMins = 1, OutputStringBuilder = mode });
            Assert.Equal("r-x", mode.ToString().Substring(7, 3)); // other users may run the service's programs, not replace them
            Assert.Contains("SETUP GUID", File.ReadAllText(Path.Combine(folder, "Logs", "ZalvivikConnector.SFX.log")));
            // ServerLog reads installs.log from the stub server's working folder; a missing file
            // reads as empty and fails this check.
            Assert.Contains(Surroundings.HarbourviewGUID, surroundings.ServerLog("installs.log"));
        }

        [Fact]
        public void InstallOfAFoxProDatabaseShowsTheOleDbProviderStatus()
        {
            string data = Surroundings.NewFolder();
            surroundings.NewRun();
            using (var wizard = new Wizard())
            {
                wizard.Type("tbClientGUID", Surroundings.HarbourviewGUID).Next().Check("cbLicenseIAgree").Next();
                wizard.Check("rbFoxPro").Type("tbDatabase", data).Next();
                Assert.Equal("Setup Complete", wizard.Text("laCompleteTitle"));
                Assert.True(wizard.Get<System.Windows.Forms.GroupBox>("gbVFPOLEDB").Visible);
                Assert.StartsWith("NOT Detected", wizard.Text("laVFPOLEDBStatusInfo"));
            }
        }

        [Fact]
        public void AnUnknownInstallKeyStaysOnTheWelcomePage()
        {
            surroundings.NewRun();
            using (var wizard = new Wizard())
            {
                // "ABCDEF" is expected to be refused: one dialog, no page change and the key box
                // emptied for a new attempt.
                wizard.Type("tbClientGUID", "ABCDEF").Next();
                Assert.Equal(1, wizard.MessageBoxes);
                Assert.Equal("tpWelcome", wizard.Page);
                Assert.Equal("", wizard.Text("tbClientGUID"));
            }
        }

        /// <summary>
        /// A new setup run that finds the install: the maintenance page with Re-start chosen and the saved settings
        /// </summary>
        private Wizard Maintain(string programFiles)
        {
            // Same ProgramFiles as the install but a fresh current folder and cleared settings, so
            // what the form shows must come from the install it finds there.
            surroundings.NewRun(programFiles);
            var wizard = new Wizard();
            Assert.Equal("tpOptions", wizard.Page);
            Assert.True(wizard.Get<System.Windows.Forms.RadioButton>("rbOpRestart").Checked);
            Assert.Equal("Harbourview Dental Practice", wizard.Text("tbClientName"));
            return wizard;
        }

        [Fact]
        public void RestartFindsTheInstallAndRestartsTheService()
        {
            string programFiles = Install();
            using (var wizard = Maintain(programFiles))
            {
                // The file keeps the password encoded (see the install test), so the form is
                // expected to show it decoded.
                Assert.Equal(new[] { "localhost", "pms", "sa", "s3cret" },
                    new[] { "tbServer", "tbDatabase", "tbUsername", "tbPassword" }.Select(wizard.Text));
                wizard.Next();
                Assert.Equal("tpDatabase", wizard.Page);
                wizard.Next();
                Assert.Equal("Setup Complete", wizard.Text("laCompleteTitle"));
            }
            Assert.Equal("restarted", ServiceState(programFiles));
        }

        [Fact]
        public void UnInstallRemovesTheServiceAndARestartAfterItFails()
        {
            string programFiles = Install();
            using (var wizard = Maintain(programFiles))
            {
                wizard.Check("rbOpUnInstall").Next().Next();
                Assert.Equal("Setup Complete", wizard.Text("laCompleteTitle"));
                Assert.Equal("To complete removal, remove the folder \"" + InstallFolder(programFiles) + "\"", wizard.Text("laCompleteClick"));
            }
            Assert.Equal("uninstalled", ServiceState(programFiles));
            // The test expects a new run still to find the install after UnInstall; with Re-start
            // chosen, the two clicks try to restart the removed service.
            using (var wizard = Maintain(programFiles))
            {
                wizard.Next().Next();
                Assert.Equal("ALERT !!! Restarting service FAILED !!!!", wizard.Text("laCompleteTitle"));
                // The failure details, tagged EXEC.ERROR, go to laCompleteMsg and the log button
                // is enabled.
                Assert.Contains("EXEC.ERROR", wizard.Text("laCompleteMsg"));
                Assert.True(wizard.Get<System.Windows.Forms.Button>("buLog").Enabled);
            }
        }

        [Fact]
        public void RepairGoesThroughTheFolderAndRewritesTheConfig()
        {
            string programFiles = Install();
            using (var wizard = Maintain(programFiles))
            {
                wizard.Check("rbOpRepair").Next();
                Assert.Equal("tpFolder", wizard.Page);
                Assert.Equal(InstallFolder(programFiles), wizard.Text("tbFolder"));
                wizard.Next();
                Assert.Equal("tpDatabase", wizard.Page);
                // Changing only the database name shows that Repair writes a new zalvivik.config
                // from the page.
                wizard.Type("tbDatabase", "pms2").Next();
                Assert.Equal("Setup Complete", wizard.Text("laCompleteTitle"));
                Assert.Equal(0, wizard.MessageBoxes);
            }
            Assert.Contains("Initial Catalog=pms2;", File.ReadAllText(Path.Combine(InstallFolder(programFiles), "zalvivik.config")));
            Assert.Equal("installed", ServiceState(programFiles));
        }

        [Fact]
        public void RepairInTheFolderOfAnotherClientStartsAgain()
        {
            // Set up by hand: the install folder's config names HarbourviewGUID, the other
            // folder's config names a different client.
            string programFiles = Surroundings.NewFolder();
            string other = Surroundings.NewFolder();
            Directory.CreateDirectory(InstallFolder(programFiles));
            File.WriteAllText(Path.Combine(InstallFolder(programFiles), "zalvivik.config"),
                "<zalvivik><clientGUID>" + Surroundings.HarbourviewGUID + "</clientGUID></zalvivik>");
            File.WriteAllText(Path.Combine(other, "zalvivik.config"),
                "<zalvivik><clientGUID>B81E0D57-2C4A-4F93-8E6B-0D1C9A3F7B22</clientGUID></zalvivik>");
            using (var wizard = Maintain(programFiles))
            {
                // Pointing Repair at the other client's folder is expected to be refused with one
                // dialog and to restart the wizard on Welcome with cbAdvancedInstall checked.
                wizard.Check("rbOpRepair").Next().Type("tbFolder", other).Next();
                Assert.Equal(1, wizard.MessageBoxes);
                Assert.Equal("tpWelcome", wizard.Page);
                Assert.True(wizard.Get<System.Windows.Forms.CheckBox>("cbAdvancedInstall").Checked);
            }
        }

        [Fact]
        public void DatabasePageBuildsAndReadsBackEachProvidersConnectionString()
        {
            surroundings.NewRun();
            using (var wizard = new Wizard())
            {
                var form = typeof(ConfigForm);
                // Both private methods are reached by name through reflection, so renaming either
                // breaks these calls at run time.
                Func<string> build = () => (string)form.GetMethod("BuildConnectionStringFromDBConfigurationFields", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wizard.Form, null);
                Action<string> read = text => form.GetMethod("SetDBConfigurationFields", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wizard.Form, new object[] { text });
                string[] fields = { "tbServer", "tbDatabase", "tbUsername", "tbPassword" };
                // Each case pairs a radio button and four field texts with the exact string; the
                // empty user and password of the second SQL Server case give Integrated
                // Security=SSPI.
                var cases = new[]
                {
                    new { Provider = "rbMSSql", Fields = new[] { "srv\\SQL", "pms", "sa", "pw" }, Built = "Data Source=srv\\SQL;Initial Catalog=pms;User Id=sa;Password=pw;" },
                    new { Provider = "rbMSSql", Fields = new[] { "srv", "pms", "", "" }, Built = "Data Source=srv;Initial Catalog=pms;Integrated Security=SSPI;" },
                    new { Provider = "rbInterbase", Fields = new[] { "srv", "C:\\pms.gdb", "SYSDBA", "pw" }, Built = "Database=srv:C:\\pms.gdb;User_Name=SYSDBA;Password=pw;SQLDialect=1" },
                    new { Provider = "rbFoxPro", Fields = new[] { "", "C:\\pms", "", "" }, Built = "Provider=vfpoledb;Data Source=C:\\pms;Mode=Read;Collating Sequence=machine;" },
                    new { Provider = "rbESE", Fields = new[] { "", "D:\\BACKUP\\pms.edb", "", "" }, Built = "Provider=ese;Data Source=D:\\BACKUP\\pms.edb;" },
                };
                foreach (var c in cases)
                {
                    wizard.Check(c.Provider);
                    // Each field gets a space on both sides; the built string and the fields read
                    // back are expected without them.
                    for (int f = 0; f < fields.Length; f++)
                        wizard.Type(fields[f], " " + c.Fields[f] + " ");
                    Assert.Equal(c.Built, build());
                    // Reading an empty string first selects rbCustom, so the next read must pick
                    // the provider from the string itself rather than keep the one checked above.
                    read("");
                    Assert.True(wizard.Get<System.Windows.Forms.RadioButton>("rbCustom").Checked);
                    read(c.Built);
                    Assert.True(wizard.Get<System.Windows.Forms.RadioButton>(c.Provider).Checked, c.Built);
                    Assert.Equal(c.Fields, fields.Select(wizard.Text));
                }

                // A string no provider matches goes to rbCustom; its password is expected to move
                // into tbPassword, out of the shown text, and the CR LF to drop from the built
                // string.
                read("Driver={PMS};Server=pms;\r\nPassword=pw;");
                Assert.True(wizard.Get<System.Windows.Forms.RadioButton>("rbCustom").Checked);
                Assert.DoesNotContain("pw", wizard.Text("tbConnectionString"));
                Assert.Equal("pw", wizard.Text("tbPassword"));
                string shown = build();
                Assert.StartsWith("Driver={PMS};Server=pms;Password=", shown);

                // Save skips a password already marked B64: (the (?!B64:) lookahead) and Load
                // strips the marker and decodes, so either form of shown returns plain;
                // Password=pw; is stored as Password=B64:cHc=;. The field is cleared so the result
                // can only come from the file.
                ZalvivikConfig.connectionString = shown;
                ZalvivikConfig.Save();
                ZalvivikConfig.connectionString = null;
                ZalvivikConfig.Load();
                Assert.Equal("Driver={PMS};Server=pms;Password=pw;", ZalvivikConfig.connectionString);
            }
        }

        [Fact]
        public void LoadWithoutAConfigFileKeepsTheSettingsAndSaveKeepsThePasswordPlain()
        {
            // NewRun's fresh current folder has no zalvivik.config, so Load returns before
            // touching anything.
            surroundings.NewRun();
            ZalvivikConfig.clientGUID = Surroundings.HarbourviewGUID;
            ZalvivikConfig.connectionString = "Data Source=srv;Initial Catalog=pms;Password=pw;";
            ZalvivikConfig.Load();
            Assert.Equal(Surroundings.HarbourviewGUID, ZalvivikConfig.clientGUID);
            Assert.Equal("Data Source=srv;Initial Catalog=pms;Password=pw;", ZalvivikConfig.connectionString);
            Assert.Equal(surroundings.BaseAddress, ZalvivikConfig.sjFileBaseAddress);

            ZalvivikConfig.Save();
            // Save encodes a copy for the file; the static field keeps the plain password.
            Assert.Equal("Data Source=srv;Initial Catalog=pms;Password=pw;", ZalvivikConfig.connectionString);
            Assert.DoesNotContain("Password=pw", File.ReadAllText("zalvivik.config"));
        }

        [Fact]
        public void RescanFillsTheDatabasePageFromThePracticeSystem()
        {
            surroundings.NewRun();
            using (var wizard = new Wizard())
            {
                wizard.Type("tbClientGUID", "b81e0d").Next().Check("cbLicenseIAgree").Next();
                Assert.Equal("tpDatabase", wizard.Page);
                // NewRun removed PMS_CONNECTIONSTRING, so the first scan finds nothing: one dialog
                // and rbCustom.
                wizard.Click("buDbScan");
                Assert.Equal(1, wizard.MessageBoxes);
                Assert.True(wizard.Get<System.Windows.Forms.RadioButton>("rbCustom").Checked);

                Environment.SetEnvironmentVariable("PMS_CONNECTIONSTRING", "Data Source=(local)\\PMS;Initial Catalog=practice;User Id=pmsuser;Password=pw;");
                wizard.Click("buDbScan");
                // MessageBoxes is a running total, so staying at 1 means the successful scan
                // opened no dialog.
                Assert.Equal(1, wizard.MessageBoxes);
                Assert.True(wizard.Get<System.Windows.Forms.RadioButton>("rbMSSql").Checked);
                Assert.Equal(new[] { "(local)\\PMS", "practice", "pmsuser" },
                    new[] { "tbServer", "tbDatabase", "tbUsername" }.Select(wizard.Text));
            }
        }

        [Fact]
        public void AnAppBarSsoKeyOpensTheSetupOnTheLicensePage()
        {
            surroundings.NewRun();
            // Set before the form is created and shown; ScanEnv trims the value and treats a blank
            // one as absent.
            Environment.SetEnvironmentVariable("APPBAR_SSOKEY", "3f2a9c41");
            using (var wizard = new Wizard())
            {
                Assert.Equal("tpLicense", wizard.Page);
                Assert.Equal("Harbourview Dental Practice", wizard.Text("tbClientName"));
                Assert.Equal(Surroundings.HarbourviewGUID, wizard.Text("tbClientGUID"));
            }
        }
    }
}
