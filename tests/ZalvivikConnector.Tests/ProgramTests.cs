/*
 * Runs the program's own entry point and checks which setup page it opens on. A WinForms timer,
 * ticking inside the message loop the entry point runs, finds the shown ConfigForm, records the
 * selected tab of tcSetup and closes the form, which lets the call return.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Renbedor;
using Xunit;

namespace ZalvivikConnector.Tests
{
    [Collection("surroundings")]
    public class ProgramTests
    {
        private readonly Surroundings surroundings;

        public ProgramTests(Surroundings surroundings)
        {
            this.surroundings = surroundings;
        }

        [Fact]
        public void MainOpensTheSetupOnTheWelcomePage()
        {
            surroundings.NewRun();
            // The current folder and culture are put back in finally, so whatever the run leaves
            // set there does not reach later tests.
            string cwd = Directory.GetCurrentDirectory();
            var culture = Thread.CurrentThread.CurrentCulture;
            string page = null;
            var timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<ConfigForm>().FirstOrDefault();
                // Ticks before the form exists or is visible return early and keep polling.
                if (form == null || !form.Visible) return;
                timer.Stop();
                page = ((TabControl)form.Controls.Find("tcSetup", true)[0]).SelectedTab.Name;
                form.Close();
            };
            timer.Start();
            try
            {
                typeof(ConfigForm).Assembly.EntryPoint.Invoke(null, null);
            }
            finally
            {
                timer.Dispose();
                Directory.SetCurrentDirectory(cwd);
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
            }
            Assert.Equal("tpWelcome", page);
        }
    }
}
