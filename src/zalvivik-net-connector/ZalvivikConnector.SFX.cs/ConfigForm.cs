/*
 * Drives a Windows Forms wizard that installs, repairs, restarts or removes a database connector
 * service. The pages in tcSetup are walked by index through buOkNext_Click and buBack_Click, and
 * enableDisableButtons recomputes button state after every move. OnLoad prefills the install
 * folder, client key and connection string from an existing config file or from environment scans,
 * and ValidateGUID checks the key against a remote endpoint. Reaching the installing page runs
 * Install, which performs the chosen operation step by step; any exception is shown on the
 * complete page through CompleteFault. Static ZalvivikConfig state is shared by these methods and
 * is loaded from the current directory, so the order of SetCurrentDirectory and Load calls
 * matters.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;


namespace Renbedor
{
public partial class ConfigForm : Form
{
	public const string FOR_ASSISTANCE = "";
	public const string ZalvivikClient_FOLDER = "ZalvivikClient";
	/// <summary>
	/// Relative paths resolve against the current directory. Install first sets that to the install
	/// folder in CreateZalvivikClientFolder, so the download and execution both happen there.
	/// </summary>
	public static readonly string ZalvivikUpdate_EXE = Path.Combine(".", "CnprtUpdate.exe");
	public static readonly string ZalvivikSC_EXE = Path.Combine(".", "CnprtSC.exe");

	/// <summary>
	/// Upper-cased so that OnShow can compare it with an upper-cased host string using plain
	/// Equals.
	/// </summary>
	public string localMachineName = Environment.MachineName.ToUpper();
	/// <summary>
	/// Set by GetUpdateZalvivikBaseAddress, always with a trailing slash, and read by
	/// DownloadFileFromUpdate. It must therefore be fetched before any download.
	/// </summary>
	public static string UpdateZalvivikBaseAddress;

	public ConfigForm ()
	{
		InitializeComponent();
	}

	private void AlertOK (string message)
	{
		MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}

	/// <summary>
	/// Shows the dialog again each time Retry is chosen. Returns true only for Ignore, so Abort
	/// makes callers stop or stay on the current page.
	/// </summary>
	private bool AlertIgnore (string message)
	{
		var doNext = DialogResult.Retry;
		while (doNext == DialogResult.Retry)
			doNext = MessageBox.Show(message, Text, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Hand);

		return doNext == DialogResult.Ignore;
	}

	/// <summary>
	/// Recomputes navigation state from the selected tab and the two check boxes. Later checks
	/// override earlier ones: Next is reset to enabled, then disabled on the installing page, and
	/// on the license page it is tied to the agreement box.
	/// </summary>
	private void enableDisableButtons ()
	{
		// Back
		buBack.Enabled = tcSetup.SelectedIndex > 0;

		// The install folder can be edited only in advanced install.
		tbFolder.ReadOnly = ! cbAdvancedInstall.Checked;

		cbShowPassword.Visible = cbAdvancedInstall.Checked;

		if (cbShowPassword.Checked) {
			// A null char turns masking off, so the password shows as plain text.
			tbPassword.PasswordChar = '\0';
		} else {
			tbPassword.PasswordChar = '*';
		}
		
		// Next
		buNext.Text = "&Next >";
		buNext.Enabled = true;

		if (tcSetup.SelectedTab == tpComplete) {
			// On FINISH
			buBack.Enabled = false;
			buNext.Text = "&Close";
		}

		if (tcSetup.SelectedTab == tpInstalling) {
			buNext.Enabled = false;
			buBack.Enabled = false;
		}

		if (tcSetup.SelectedTab == tpLicense) {
			buNext.Enabled = cbLicenseIAgree.Checked;
		}
	}

	private void OnChangeEnableDisableButtons (Object sender, EventArgs e)
	{
		enableDisableButtons();
	}
	
	/// <summary>
	/// Creates the install folder and makes it the current directory, so the relative paths and the
	/// config Load and Save calls later in Install act inside it. The ICACLS grants give
	/// NetworkService and SYSTEM full control and Users read and execute. These are inherited by
	/// new files and folders (OI)(CI), applied to existing contents (/T), and continue past errors
	/// (/C).
	/// </summary>
	private void CreateZalvivikClientFolder ()
	{
		laInstallingMsg.Text = "MKDIR " + tbFolder.Text;
		tbStdout.AppendText(laInstallingMsg.Text);
		tbStdout.AppendText(Environment.NewLine);
		// Install runs on the UI thread, so Update repaints the message before the blocking work
		// starts. The short sleep keeps each step readable.
		Update();
		Thread.Sleep(300);

		Directory.CreateDirectory(tbFolder.Text);
		Directory.SetCurrentDirectory(tbFolder.Text);

		ExecHelper.ExecCmd("ICACLS", @". /grant NetworkService:""(OI)(CI)F"" /T /C", true);
		ExecHelper.ExecCmd("ICACLS", @". /grant Users:""(OI)(CI)RX"" /T /C", true);
		ExecHelper.ExecCmd("ICACLS", @". /grant SYSTEM:""(OI)(CI)F"" /T /C", true);
	}

	/// <summary>
	/// Asks the server at sjFileBaseAddress for this client's update address. An error throws with
	/// the address, status code and body. A reply of " host/path " is trimmed and becomes
	/// "host/path/".
	/// </summary>
	private void GetUpdateZalvivikBaseAddress ()
	{
		HttpHelper.CurlOpts curlOpts = new HttpHelper.CurlOpts();
		curlOpts.BaseAddress = ZalvivikConfig.sjFileBaseAddress;
		curlOpts.Url = ZalvivikConfig.clientGUID + "/updateurl";

		HttpHelper.CurlResponse curlResponse = HttpHelper.Curl(curlOpts);
		if (curlResponse.Error)
			throw new Exception(
				"GetUpdateZalvivikBaseAddress " + curlOpts.BaseAddress + curlOpts.Url + " " + Convert.ToString(curlResponse.StatusCode)
				+ " " + curlResponse.ResponseText);

		UpdateZalvivikBaseAddress = curlResponse.ResponseText.Trim();
		ZalvivikLogger.WriteEntry('i', "UPDATE from " + UpdateZalvivikBaseAddress);
		if (! UpdateZalvivikBaseAddress.EndsWith("/")) {
			UpdateZalvivikBaseAddress = UpdateZalvivikBaseAddress + "/";
		}
	}

	private void DownloadFileFromUpdate (string filePath)
	{
		laInstallingMsg.Text = "DOWNLOADING " + filePath;
		tbStdout.AppendText(laInstallingMsg.Text);
		tbStdout.AppendText(Environment.NewLine);
		ZalvivikLogger.WriteEntry('i', laInstallingMsg.Text);

		Update();
		Thread.Sleep(300);

		HttpHelper.CurlOpts curlOpts = new HttpHelper.CurlOpts();
		curlOpts.BaseAddress = UpdateZalvivikBaseAddress;
		// Path.Combine gives ".\CnprtUpdate.exe". The prefix is stripped, so the server is asked
		// for "CnprtUpdate.exe" under the update address, while the file is saved to the relative
		// path in the current directory.
		curlOpts.Url = filePath.Replace(@".\", "");
		curlOpts.ResponseFilePath = filePath;

		HttpHelper.CurlResponse curlResponse = HttpHelper.Curl(curlOpts);
		if (curlResponse.Error)
			throw new Exception("DOWNLOAD.ERROR '" + filePath + "' StatusCode " + Convert.ToString(curlResponse.StatusCode));
	}

	/// <summary>
	/// Runs a command with a 17 minute timeout and copies its output to the log stream and the
	/// console. A nonzero exit code throws, which stops Install at the current phase.
	/// </summary>
	private void Exec (string cmdFileName, string cmdArguments)
	{
		laInstallingMsg.Text = "EXEC " + cmdFileName + " " + cmdArguments;
		tbStdout.AppendText(laInstallingMsg.Text);
		tbStdout.AppendText(Environment.NewLine);
		ZalvivikLogger.WriteEntry('i', laInstallingMsg.Text);

		Update();
		Thread.Sleep(300);

		ExecHelper.ExecOpts execOpts = new ExecHelper.ExecOpts();
		execOpts.FileName = cmdFileName;
		execOpts.Arguments = cmdArguments;
		execOpts.TimeoutMins = 17;
		execOpts.OutputTextStream = ZalvivikLogger.logStream;
		execOpts.OutputConsole = true;

		int exitCode = ExecHelper.ExecCmd(execOpts);
		if (exitCode != 0)
			throw new Exception("EXEC.ERROR '" + cmdFileName + "' exitCode " + Convert.ToString(exitCode));
	}

	/// <summary>
	/// Runs PowerShell Unblock-File on the downloaded file to clear the mark Windows can attach to
	/// downloaded files. The exit code is ignored.
	/// </summary>
	private void Unblock (string filepath)
	{
		laInstallingMsg.Text = "UNBLOCK " + filepath;
		tbStdout.AppendText(laInstallingMsg.Text);
		tbStdout.AppendText(Environment.NewLine);
		ZalvivikLogger.WriteEntry('i', laInstallingMsg.Text);

		Update();
		Thread.Sleep(300);

		ExecHelper.ExecCmd(new ExecHelper.ExecOpts() {
			FileName = "POWERSHELL",
			Arguments = "Unblock-File " + filepath,
			TimeoutMins = 1
		});
	}

	/// <summary>
	/// Rewrites the complete page to report a failure. The log note and the View Log button appear
	/// only when a log stream was opened before the failure.
	/// </summary>
	private void CompleteFault (string phase, string message)
	{
		var haveLog = (ZalvivikLogger.logStream != null);
		laCompleteTitle.Text = "ALERT !!! " + phase + " FAILED !!!!";
		laCompleteMsg.Text = "EXCEPTION: " + message;
		laCompleteClick.Text = "";
		if (haveLog)
			laCompleteClick.Text += ", with install log";
		buLog.Enabled = haveLog;
		buBack.Enabled = false;
	}

	/// <summary>
	/// Switches to the installing page, titles it with the chosen action, then runs that action's
	/// steps. phase names the running step so a failure message can say which one failed. It stays
	/// empty until the download phase, so earlier failures report an empty phase.
	/// </summary>
	private void Install ()
	{
		string phase = "";

		tcSetup.SelectedTab = tpInstalling;
		enableDisableButtons();

		if (rbOpInstall.Checked)
			laInstallingTitle.Text = rbOpInstall.Text;
		if (rbOpRestart.Checked)
			laInstallingTitle.Text = rbOpRestart.Text;
		if (rbOpRepair.Checked)
			laInstallingTitle.Text = rbOpRepair.Text;
		if (rbOpUnInstall.Checked)
			laInstallingTitle.Text = rbOpUnInstall.Text;
		Update();

		try {
			CreateZalvivikClientFolder();

			tbClientGUID.Text = tbClientGUID.Text.Trim().ToUpper();

			// Opened only after CreateZalvivikClientFolder has made the install folder current.
			ZalvivikLogger.OpenLog("");

			// Reads the config from the install folder, now the current directory.
			ZalvivikConfig.Load();

			ZalvivikLogger.WriteEntry('i', "-------------------------------------------------------");
			ZalvivikLogger.WriteEntry('i', "SETUP GUID \"" + tbClientGUID.Text + "\"");
			ZalvivikLogger.WriteEntry('i', "-------------------------------------------------------");

			// Install and repair run the same sequence. It saves the config, validates the key
			// with this machine's name, downloads and runs the updater, optionally creates a
			// read-only login, installs and checks the service, and tests database connectivity.
			if (rbOpInstall.Checked || rbOpRepair.Checked) {
				if (rbFoxPro.Checked) {
					CheckFPOLEDBInstall();  // VFP 9.0 - requires this driver
				}

				ZalvivikConfig.clientGUID = tbClientGUID.Text;
				ZalvivikConfig.connectionString = BuildConnectionStringFromDBConfigurationFields();
				ZalvivikConfig.defaults["connectionString"] = ""; // Prevent GenericSupport ReplaceEnvironmentStringsInString
				// The config is reloaded after saving so that sjFileBaseAddress and
				// zalvivikClientPath below come from the saved file.
				ZalvivikConfig.Save();
				ZalvivikConfig.Load();

				HttpHelper.CurlOpts curlOpts = new HttpHelper.CurlOpts();
				curlOpts.BaseAddress = ZalvivikConfig.sjFileBaseAddress;
				curlOpts.Url = ZalvivikConfig.clientGUID + "/validate?install=" + localMachineName;
				
				HttpHelper.CurlResponse curlResponse = HttpHelper.Curl(curlOpts);
				if (curlResponse.Error)
					throw new Exception("Client GUID Validation Fails");

				GetUpdateZalvivikBaseAddress();

				tbStdout.AppendText(Environment.NewLine);
				phase = "Download files from " + UpdateZalvivikBaseAddress;
				tbStdout.AppendText(phase);
				tbStdout.AppendText(Environment.NewLine);
				tbStdout.AppendText(Environment.NewLine);

				DownloadFileFromUpdate(ZalvivikUpdate_EXE);
				Unblock(ZalvivikUpdate_EXE);
				Exec(ZalvivikUpdate_EXE, "");

				if (cbReadOnlyLogin.Checked) {
					tbStdout.AppendText(Environment.NewLine);
					phase = "Create Read-Only Login";
					tbStdout.AppendText(phase);
					tbStdout.AppendText(Environment.NewLine);
					tbStdout.AppendText(Environment.NewLine);
					// A read-only login failure is only logged, and the install continues.
					try {
						Exec(ZalvivikSC_EXE, "/ROL");
					} catch (Exception e2) {
						ZalvivikLogger.WriteEntry('e', "EXCEPTION - Read-Only Login " + e2.Message);
					}
				}

				tbStdout.AppendText(Environment.NewLine);
				phase = "Install service";
				tbStdout.AppendText(phase);
				tbStdout.AppendText(Environment.NewLine);
				tbStdout.AppendText(Environment.NewLine);

				Exec(ZalvivikSC_EXE, "/INSTALL");

				tbStdout.AppendText(Environment.NewLine);
				phase = "Check service";
				tbStdout.AppendText(phase);
				tbStdout.AppendText(Environment.NewLine);
				tbStdout.AppendText(Environment.NewLine);

				Exec(ZalvivikSC_EXE, "/CHECK");

				tbStdout.AppendText(Environment.NewLine);
				phase = "Check database connectivity";
				tbStdout.AppendText(phase);
				tbStdout.AppendText(Environment.NewLine);
				tbStdout.AppendText(Environment.NewLine);

				// The final check runs the client executable at the path from the config with /T.
				Exec(ZalvivikConfig.zalvivikClientPath, "/T");
			}

			if (rbOpRestart.Checked) {
				phase = "Restarting service";
				tbStdout.AppendText(phase);
				tbStdout.AppendText(Environment.NewLine);
				tbStdout.AppendText(Environment.NewLine);

				Exec(ZalvivikSC_EXE, "/RESTART");

				tbStdout.AppendText(Environment.NewLine);
				phase = "Check service";
				tbStdout.AppendText(phase);
				tbStdout.AppendText(Environment.NewLine);
				tbStdout.AppendText(Environment.NewLine);

				Exec(ZalvivikSC_EXE, "/CHECK");
			}

			if (rbOpUnInstall.Checked) {
				phase = "Un-Installing Service";
				tbStdout.AppendText(phase);
				tbStdout.AppendText(Environment.NewLine);

				Exec(ZalvivikSC_EXE, "/UNINSTALL");
				// Uninstalling leaves the folder in place, so the user is told to remove it.
				laCompleteClick.Text = "To complete removal, remove the folder \"" + tbFolder.Text + "\"";
			}
			// Reached only when every step succeeded. On an exception, CompleteFault sets the
			// title instead.
			laCompleteTitle.Text = "Setup Complete";
		} catch (Exception e1) {
			ZalvivikLogger.WriteEntry('e', e1.Message);
			CompleteFault(phase, e1.Message);
		}

		// The log is closed on both the success and the failure path before the complete page is
		// shown.
		ZalvivikLogger.close();

		tcSetup.SelectedTab = tpComplete;
		enableDisableButtons();
	}

	/// <summary>
	/// Parses a connection string into the provider radio buttons and fields. Each check runs in
	/// turn, and a later match overrides an earlier radio choice. Custom is chosen only when
	/// nothing matched.
	/// </summary>
	private void SetDBConfigurationFields (string connectionString)
	{
		Match match;
		bool custom = true;

		// Null is treated as empty, which matches nothing and selects Custom, as when a database
		// scan finds nothing.
		if (connectionString == null)
			connectionString = "";

		// EncodePassInConnectionString works on ZalvivikConfig.connectionString. The value is
		// swapped in, encoded for display in tbConnectionString, and the saved value is then put
		// back.
		string bkConnectionString = ZalvivikConfig.connectionString;
		ZalvivikConfig.connectionString = connectionString;
		ZalvivikConfig.EncodePassInConnectionString();
		tbConnectionString.Text = ZalvivikConfig.connectionString;
		ZalvivikConfig.connectionString = bkConnectionString;

		if (connectionString.IndexOf("Provider=ese", StringComparison.OrdinalIgnoreCase) >= 0) {
			rbESE.Checked = true;
			custom = false;
			tbServer.Text = "";
			tbUsername.Text = "";
			tbPassword.Text = "";
			match = Regex.Match(connectionString, @"Data Source=([^;]+)", RegexOptions.IgnoreCase);
			if (match.Success)
				tbDatabase.Text = match.Groups[1].Value;
		}

		if (connectionString.IndexOf("Provider=vfp", StringComparison.OrdinalIgnoreCase) >= 0) {  // VFP 9.0
			rbFoxPro.Checked = true;
			custom = false;
			tbServer.Text = "";
			tbUsername.Text = "";
			tbPassword.Text = "";
			match = Regex.Match(connectionString, @"Data Source=([^;]+)", RegexOptions.IgnoreCase);
			if (match.Success)
				tbDatabase.Text = match.Groups[1].Value;
		}

		// For example, "Data Source=SRV\SQL;Initial Catalog=Main;Integrated Security=SSPI;"
		// selects SQL Server with database "Main" and server "SRV\SQL". The Integrated Security
		// check below then clears the username and password.
		match = Regex.Match(connectionString, @"Initial Catalog=([^;]+)", RegexOptions.IgnoreCase);
		if (match.Success) {
			rbMSSql.Checked = true;
			custom = false;
			tbDatabase.Text = match.Groups[1].Value;
			match = Regex.Match(connectionString, @"Data Source=([^;]+)", RegexOptions.IgnoreCase);
			if (match.Success)
				tbServer.Text = match.Groups[1].Value;
		}

		// For example, "Database=host:C:\db.gdb;" gives server "host" and database "C:\db.gdb",
		// because the split is at the first colon.
		match = Regex.Match(connectionString, @"Database=([^;]+)", RegexOptions.IgnoreCase);
		if (match.Success) {
			rbInterbase.Checked = true;
			custom = false;
			tbServer.Text = match.Groups[1].Value;
			int i = tbServer.Text.IndexOf(':');
			if (i >= 0) {
				tbDatabase.Text = tbServer.Text.Substring(i + 1);
				tbServer.Text = tbServer.Text.Substring(0, i);
			}	
		}

		if (custom)
			rbCustom.Checked = true;

		match = Regex.Match(connectionString, @"User_Name=([^;]+);?", RegexOptions.IgnoreCase);
		if (match.Success)
			tbUsername.Text = match.Groups[1].Value;

		// Checked after User_Name, so User Id wins when both are present.
		match = Regex.Match(connectionString, @"User Id=([^;]+);?", RegexOptions.IgnoreCase);
		if (match.Success)
			tbUsername.Text = match.Groups[1].Value;
	
		match = Regex.Match(connectionString, @"Password=([^;]+);?", RegexOptions.IgnoreCase);
		if (match.Success)
			tbPassword.Text = match.Groups[1].Value;

		match = Regex.Match(connectionString, @"Integrated Security=([^;]+);?", RegexOptions.IgnoreCase);
		if (match.Success) {
			if (match.Groups[1].Value.Equals("yes", StringComparison.CurrentCultureIgnoreCase)
				|| match.Groups[1].Value.Equals("true", StringComparison.CurrentCultureIgnoreCase)
				|| match.Groups[1].Value.Equals("SSPI", StringComparison.CurrentCultureIgnoreCase)) {
				tbUsername.Text = "";
				tbPassword.Text = "";
			}
		}

		// Refreshes which fields are enabled. For FoxPro and ESE this also clears the server and
		// credential fields again.
		rbProvider_Click(this, null);
	}

	/// <summary>
	/// Trims the fields, writing the trimmed text back, then builds the string for the checked
	/// provider. For example, SQL Server with server "SRV", database "Main" and a blank username
	/// gives "Data Source=SRV;Initial Catalog=Main;Integrated Security=SSPI;". Interbase joins the
	/// server and database with a colon and adds SQLDialect=1.
	/// </summary>
	private string BuildConnectionStringFromDBConfigurationFields ()
	{
		string connectionString;
		tbServer.Text = tbServer.Text.Trim();
		tbDatabase.Text = tbDatabase.Text.Trim();
		tbUsername.Text = tbUsername.Text.Trim();
		tbPassword.Text = tbPassword.Text.Trim();
		if (rbInterbase.Checked) {
			connectionString = "Database=" + tbServer.Text + ":" + tbDatabase.Text + ";";
			connectionString = connectionString + "User_Name=" + tbUsername.Text + ";";
			connectionString = connectionString + "Password=" + tbPassword.Text + ";";
			connectionString += "SQLDialect=1";

		} else if (rbFoxPro.Checked) {

			connectionString = "Provider=vfpoledb;";
			connectionString = connectionString + "Data Source=" + tbDatabase.Text + ";";
			connectionString += "Mode=Read;";
			connectionString += "Collating Sequence=machine;";

		} else if (rbESE.Checked) {

			connectionString = "Provider=ese;";
			connectionString = connectionString + "Data Source=" + tbDatabase.Text + ";";

		} else if (rbMSSql.Checked) {

			connectionString = "Data Source=" + tbServer.Text + ";";
			connectionString = connectionString + "Initial Catalog=" + tbDatabase.Text + ";";
			if (tbUsername.Text.Length > 0) {
				connectionString = connectionString + "User Id=" + tbUsername.Text + ";";
				connectionString = connectionString + "Password=" + tbPassword.Text + ";";
			} else {
				connectionString = connectionString + "Integrated Security=SSPI;";
			}

		} else {
			// The custom text box is multiline, so line breaks are removed to keep one string.
			connectionString = tbConnectionString.Text.Replace("\r", "").Replace("\n", "");
		}
		return connectionString;
	}

	/// <summary>
	/// Defaults the folder to the current directory, hides the tab strip and clears the key fields.
	/// It then picks a folder under Program Files unless the client exe is already here. If a
	/// config exists, it loads it and starts at the options page with Restart selected. Finally it
	/// validates the key from the config or an SSO scan, and scans for a connection string if none
	/// is set.
	/// </summary>
	private void OnLoad (object sender, EventArgs e)
	{
		tbFolder.Text = Directory.GetCurrentDirectory();
		tbFolder.Select(0, 0);
		// When run from a build output folder, sjFileBaseAddress is switched to a local
		// development address.
		if (tbFolder.Text.EndsWith("Release") || tbFolder.Text.EndsWith("Debug")) {
			// DEBUG
			ZalvivikConfig.sjFileBaseAddress = "http://localhost:3000/api-sjfile/sjfile/";
		}
		Text = Text + " - AU";
		// Flat buttons with an item height of 1 hide the tab headers, so pages change only through
		// code.
		tcSetup.Appearance = TabAppearance.FlatButtons;
		tcSetup.ItemSize = new System.Drawing.Size(0, 1);
		tcSetup.SizeMode = TabSizeMode.Fixed;
		rbOpInstall.Checked = true;
		tcSetup.SelectedTab = tpWelcome;
		tbClientGUID.Text = "";
		tbClientGuid8.Text = "";
		tbClientName.Text = "";
		gbVFPOLEDB.Visible = false;
		enableDisableButtons();

		// Initial Settings
		if (! File.Exists(Path.Combine(tbFolder.Text, "ZalvivikClient.exe"))) {
            // ProgramFiles(x86) is preferred, then ProgramFiles, then a fixed path.
            string programFilesFolder = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            if (String.IsNullOrEmpty(programFilesFolder))
                programFilesFolder = Environment.GetEnvironmentVariable("ProgramFiles");
            if (String.IsNullOrEmpty(programFilesFolder))
                programFilesFolder = "C:\\Program Files";

			tbFolder.Text = Path.Combine(programFilesFolder, ZalvivikConfig.PROGRAM_FOLDER_NAME.ToUpper(), ZalvivikClient_FOLDER);
			string oldFolder = Path.Combine(programFilesFolder, "ZalsaTia".ToUpper(), ZalvivikClient_FOLDER);
			// Each candidate folder that holds the client exe replaces the choice, so the last
			// match wins.
			if (File.Exists(Path.Combine(oldFolder, "ZalvivikClient.exe"))) {
				tbFolder.Text = oldFolder;
			}
			oldFolder = Path.Combine("C:\\" + "ZalsaTia".ToUpper(), ZalvivikClient_FOLDER);
			if (File.Exists(Path.Combine(oldFolder, "ZalvivikClient.exe"))) {
				tbFolder.Text = oldFolder;
			}
			oldFolder = Path.Combine("C:\\" + ZalvivikConfig.PROGRAM_FOLDER_NAME.ToUpper(), ZalvivikClient_FOLDER);
			if (File.Exists(Path.Combine(oldFolder, "ZalvivikClient.exe"))) {
				tbFolder.Text = oldFolder;
			}
			oldFolder = Path.Combine("C:\\" + "ZalsaTia".ToUpper(), ZalvivikClient_FOLDER);
			if (File.Exists(Path.Combine(oldFolder, "ZalvivikClient.exe"))) {
				tbFolder.Text = oldFolder;
			}
		}
		if (File.Exists(Path.Combine(tbFolder.Text, "zalvivik.config"))) {
			// read config
			Directory.SetCurrentDirectory(tbFolder.Text);
			ZalvivikConfig.Load();
			SetDBConfigurationFields(ZalvivikConfig.connectionString);
			tcSetup.SelectedTab = tpOptions;
			rbOpRestart.Checked = true;
		}
		tbClientGUID.Text = ZalvivikConfig.clientGUID;
		// SSO KEY        BEFORE OTHER SCANS
		if (String.IsNullOrEmpty(tbClientGUID.Text)) {
			tbClientGUID.Text = ScanEnv.APPBAR_ScanForSSOKEY();
		}
		// Clears the client name on failure and fills it on success, so the tbClientName check
		// below tells whether validation succeeded.
		ValidateGUID();
		// Shows the key held in ZalvivikConfig, which a successful validation replaced with the
		// server's form.
		tbClientGUID.Text = ZalvivikConfig.clientGUID;
		if ((! String.IsNullOrEmpty(tbClientName.Text)) && rbOpInstall.Checked) {
			// The application knows the client guid,  jump to next stage		
			tcSetup.SelectedTab = tpLicense;
		}

		if (String.IsNullOrEmpty(ZalvivikConfig.connectionString)) {
			// scan PMS settings
			ZalvivikConfig.connectionString = ScanEnv.PMS_ScanForConnectionString();
			SetDBConfigurationFields(ZalvivikConfig.connectionString);
		}

		enableDisableButtons();
	} // OnLoad

	private void OnShow (object sender, EventArgs e)
	{
		if (rbOpInstall.Checked) {
			if (rbMSSql.Checked || rbInterbase.Checked) {
				// db server must be local
				string dbHost = tbServer.Text.Trim().ToUpper();
				dbHost = Regex.Replace(dbHost, @"^\(LOCAL\)", localMachineName, RegexOptions.IgnoreCase);
				dbHost = Regex.Replace(dbHost, "^localhost", localMachineName, RegexOptions.IgnoreCase);
				dbHost = Regex.Replace(dbHost, "^127.0.0.1", localMachineName);
				dbHost = Regex.Replace(dbHost, "^::1", localMachineName);
				int hostEnd = dbHost.IndexOf('/');
				if (hostEnd >= 0) {
					dbHost = dbHost.Substring(0, hostEnd);
				}
				hostEnd = dbHost.IndexOf(',');
				if (hostEnd >= 0) {
					dbHost = dbHost.Substring(0, hostEnd);
				}
				hostEnd = dbHost.IndexOf('\\');
				if (hostEnd >= 0) {
					dbHost = dbHost.Substring(0, hostEnd);
				}
				hostEnd = dbHost.IndexOf(':');
				if (hostEnd >= 0) {
					dbHost = dbHost.Substring(0, hostEnd);
				}
				if (! dbHost.Equals(localMachineName)) {
					if (! AlertIgnore(
						"Only ONE instance of this application, should be installed."
						+ "\n\nYou are installing on [" + localMachineName + "]"
						+ "\n\nPlease INSTALL on your MAIN computer [" + dbHost + "]"
						+ "\n\nNOTE: To continue anyway select ignore"
					)) {
						Close();
						return;
					}
					tcSetup.SelectedTab = tpWelcome;
					cbAdvancedInstall.Checked = true;
					enableDisableButtons();
				}
			}
		}
	}

	/// <summary>
	/// Normalises the key and clears the derived fields. An empty key is rejected silently, and a
	/// badly formed key or a failed server check raises an alert and clears the key. A reply of
	/// "&lt;key&gt;,&lt;name&gt;" is split at its first comma into the stored key and the client
	/// name, and the key's first 8 chars fill tbClientGuid8.
	/// </summary>
	private bool ValidateGUID ()
	{
		tbClientGUID.Text = tbClientGUID.Text.Trim().ToUpper();

		tbClientGuid8.Text = "";
		tbClientName.Text = "";

		if (tbClientGUID.Text.Length == 0)
			return false;

		// Only the first six characters must be hex, so both a six-character install key and a
		// dashed GUID starting with hex digits pass.
		Match match = Regex.Match(tbClientGUID.Text, @"^[A-F0-9]{6}.*$");
		if (! match.Success) {
			AlertOK("Invalid Client GUID \"" + tbClientGUID.Text + "\"");
			tbClientGUID.Text = "";
			return false;
		}
		HttpHelper.CurlOpts curlOpts = new HttpHelper.CurlOpts();
		curlOpts.BaseAddress = ZalvivikConfig.sjFileBaseAddress;
		curlOpts.Url = tbClientGUID.Text + "/validate";

		HttpHelper.CurlResponse curlResponse = HttpHelper.Curl(curlOpts);
		if (curlResponse.Error) {
			AlertOK("Client GUID Validation Fails \"" + tbClientGUID.Text + "\"");
			tbClientGUID.Text = "";
			return false;
		}

		string responseText = curlResponse.ResponseText.Trim();
		int comm = responseText.IndexOf(',');
		ZalvivikConfig.clientGUID = responseText.Substring(0, comm);
		tbClientGUID.Text = ZalvivikConfig.clientGUID;
		tbClientName.Text = responseText.Substring(comm + 1, responseText.Length - comm - 1);
		tbClientGuid8.Text = tbClientGUID.Text.Substring(0, 8);

		return true;
	}

	private bool StopIfNotMAINServer ()
	{
		return true;
	}

	/// <summary>
	/// Checks the current page, advances by index with some pages skipped, then runs Install if the
	/// installing page was reached. A failed check returns and leaves the user on the same page.
	/// </summary>
	private void buOkNext_Click (object sender, EventArgs e)
	{
		if (tcSetup.SelectedTab == tpWelcome) {
			tbClientGUID.Text = tbClientGUID.Text.Trim().ToUpper();
			ZalvivikConfig.clientGUID = tbClientGUID.Text;
			// Leaving the welcome page always resets the operation to Install.
			rbOpInstall.Checked = true;
			if (! ValidateGUID())
				return;
		}

		if (tcSetup.SelectedTab == tpComplete) {
			Close();
			return;
		}

		if (tcSetup.SelectedTab == tpFolder) {
			if (File.Exists(Path.Combine(tbFolder.Text, "zalvivik.config"))) {
				// The key is captured before Load overwrites ZalvivikConfig.clientGUID, so the two
				// can be compared.
				string clientGUIDThen = tbClientGUID.Text;

				Directory.SetCurrentDirectory(tbFolder.Text);
				ZalvivikConfig.Load();
				SetDBConfigurationFields(ZalvivikConfig.connectionString);

				if (! clientGUIDThen.Equals(ZalvivikConfig.clientGUID)) {
					// Assume user wants new installation
					AlertOK("Client GUIDS do not match, Re-Starting");
					cbAdvancedInstall.Checked = true;
					tcSetup.SelectedTab = tpWelcome;
					enableDisableButtons();
					return;
				}
			}
		}

		if (tcSetup.SelectedTab == tpDatabase)
		{
			// SQL Server with a blank username means integrated security, so the user is warned
			// unless a read-only login will be created.
			if (rbMSSql.Checked && String.IsNullOrEmpty(tbUsername.Text) && ! cbReadOnlyLogin.Checked) {
				if (! AlertIgnore(
					"You MUST create a login for mssql,"
					+ " Check 'Create DB login'"
					+ FOR_ASSISTANCE
				)) {
					return;
				}
			}

            // A name containing ".edb" after its first character but no "BACK" warns.
            // "C:\data\main.edb" warns, while "C:\data\main-backup.edb" does not.
            if (tbDatabase.Text.IndexOf(".edb", StringComparison.OrdinalIgnoreCase) > 0 && tbDatabase.Text.IndexOf("BACK", StringComparison.OrdinalIgnoreCase) < 0) {
                if (! AlertIgnore(
					"You MUST select the database BACKUP edb (not main edb)"
					+ FOR_ASSISTANCE
				)) {
					return;
				}
			}
	
			if (rbFoxPro.Checked || rbESE.Checked) {
				bool onNetworkDrive = false;
				string databasePath = tbDatabase.Text.ToUpper();
				// A UNC path counts as network. A drive-letter path counts as network unless its
				// letter matches a fixed drive.
				onNetworkDrive = databasePath.StartsWith(@"\\");  // \\SERVERNAME\SHARENAME\PATH
				if (databasePath.Length > 4 && databasePath[1] == ':') {
					onNetworkDrive = true;  // Z:\PATH if it is not a local HD
					DriveInfo[] drives = DriveInfo.GetDrives();
					foreach (System.IO.DriveInfo drive in drives) { 
						if (drive.DriveType == System.IO.DriveType.Fixed && drive.Name[0] == databasePath[0]) {
						    onNetworkDrive = false;  // a local HD - Drive .Name like LETTER:\
						    break;
						}
					}
				}
				if (onNetworkDrive) {
					AlertOK(
						"IMPORTANT - The database looks to be on a shared/network drive"
						+ "\r\n"
						+ "\r\nAfter install you will need to update the SERVICE"
						+ "\r\n"
						+ "\r\n" + ZalvivikConfig.PROGRAM_FOLDER_NAME + " sjFile/reCare/Zalvivik"
						+ "\r\n"
						+ "\r\nto Log-on with a windows account with access to this drive"
					);
				}
			}
		}
		
		// The tab order is welcome, license, options, folder, database, installing, complete. For
		// a plain install, Next from license skips options and then folder, landing on database.
		tcSetup.SelectedIndex = tcSetup.SelectedIndex + 1;
		if (tcSetup.SelectedTab == tpOptions) {
			if (rbOpInstall.Checked) {
				tcSetup.SelectedIndex = tcSetup.SelectedIndex + 1;
			}
		}
		if (tcSetup.SelectedTab == tpFolder) {
			if (! rbOpRepair.Checked && ! cbAdvancedInstall.Checked) {
				// show next page
				tcSetup.SelectedIndex = tcSetup.SelectedIndex + 1;
			}
		}

		enableDisableButtons();
		
		// Install runs synchronously here, so the form stays busy until it returns.
		if (tcSetup.SelectedTab == tpInstalling) {
			Install();
		}
	} // buOkNext_Click

	/// <summary>
	/// From the complete page, Back jumps to the database page. Elsewhere it steps back one index
	/// without undoing the skips made by Next, so pages skipped on the way forward can appear.
	/// </summary>
	private void buBack_Click (object sender, EventArgs e)
	{
		if (tcSetup.SelectedTab == tpComplete) {
			tcSetup.SelectedTab = tpDatabase;
		} else {
			tcSetup.SelectedIndex = tcSetup.SelectedIndex - 1;
		}
		enableDisableButtons();
	}

	private void cbLicenseIAgree_CheckedChanged (object sender, EventArgs e)
	{
		enableDisableButtons();
	}

	/// <summary>
	/// When the scan returns null, the alert is shown and the fields are still reset, which selects
	/// Custom.
	/// </summary>
	private void buDbScan_Click (object sender, EventArgs e)
	{
		string connectionString = ScanEnv.PMS_ScanForConnectionString();
		if (connectionString == null)
			AlertOK("Cannot determine database connections");
		SetDBConfigurationFields(connectionString);
	}

	private void buLog_Click (object sender, EventArgs e)
	{
		// Opens the log named after the executing assembly from LOG_DIR in Notepad.
		string filepath = Path.Combine(ZalvivikLogger.LOG_DIR, Assembly.GetExecutingAssembly().GetName().Name + ".log");
		Process process = new Process();
		process.StartInfo = new ProcessStartInfo("NOTEPAD.EXE", filepath);
		process.StartInfo.WorkingDirectory = Directory.GetCurrentDirectory();
		process.StartInfo.UseShellExecute = true;
		process.StartInfo.CreateNoWindow = false;
		process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
		process.Start();
	}

	private void buCancel_Click (object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// FoxPro and ESE use only the database path and the browse button, Custom uses only the
	/// connection-string box, and the read-only login applies only to SQL Server.
	/// SetDBConfigurationFields also calls this with a null sender and args.
	/// </summary>
	private void rbProvider_Click (object sender, EventArgs e)
	{
		buDatabaseBrowse.Visible = (rbFoxPro.Checked || rbESE.Checked);
		if (rbFoxPro.Checked || rbESE.Checked) {
			tbServer.Text = "";
			tbUsername.Text = "";
			tbPassword.Text = "";
		}
		if (! rbESE.Checked) {
			laDatabase.Text = "Database (Initial Catalog)";
		} else {
			laDatabase.Text = "EDB BACKUP Database";
		}
		tbServer.Enabled = ! rbFoxPro.Checked && ! rbCustom.Checked && ! rbESE.Checked;
		tbDatabase.Enabled = ! rbCustom.Checked;
		tbUsername.Enabled = (tbServer.Enabled);
		tbPassword.Enabled = (tbServer.Enabled);
		cbReadOnlyLogin.Enabled = (rbMSSql.Checked);
		laServer.Enabled = tbServer.Enabled;
		laDatabase.Enabled = tbDatabase.Enabled;
		laUsername.Enabled = tbUsername.Enabled;
		laPassword.Enabled = tbPassword.Enabled;
		cbShowPassword.Enabled = tbPassword.Enabled;
		laReadOnlyLogin.Enabled = cbReadOnlyLogin.Enabled;
		laConnectionString.Visible = rbCustom.Checked;
		tbConnectionString.Visible = rbCustom.Checked;
	}

	/// <summary>
	/// Shows the provider group on the complete page and looks for the DLL under common program
	/// files, preferring the x86 folder. A missing DLL colours the group red and shows a message
	/// without throwing, so the install carries on.
	/// </summary>
	private void CheckFPOLEDBInstall ()
	{
		gbVFPOLEDB.Visible = true;

		string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86);
		if (String.IsNullOrEmpty(programFiles))
			programFiles = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
		string filepath = Path.Combine(programFiles, @"System\Ole DB\vfpoledb.dll");
		if (! File.Exists(filepath)) {
			laVFPOLEDBStatusInfo.Text = "NOT Detected, Please install the \"Visual Fox Pro OLE DB Provider\"";
			gbVFPOLEDB.BackColor = System.Drawing.Color.LightCoral;
			return;
		}

		FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(filepath);
		laVFPOLEDBStatusInfo.Text = "INSTALLED Version  " + versionInfo.FileVersion;
	}

	private void buVFPOLEDBInstall_Click (object sender, EventArgs e)
	{
		// The msiexec command refers to the MSI package by a relative name, which resolves against
		// the current directory.
		ExecHelper.ExecCmd(new ExecHelper.ExecOpts() {
			FileName = "msiexec.exe",
			Arguments = "/I VFPOLEDBSetup.msi ALLUSERS=1",
			TimeoutMins = 0
		});
	}

	/// <summary>
	/// ESE opens a file dialog for an edb file, starting in the folder of the current path. FoxPro
	/// opens a folder browser. Cancelling leaves the field unchanged.
	/// </summary>
	private void buDatabaseBrowse_Click (object sender, EventArgs e)
	{
		if (rbESE.Checked) {
			if (! String.IsNullOrEmpty(tbDatabase.Text)) {
				ofdBrowserEDB.InitialDirectory = Path.GetDirectoryName(tbDatabase.Text);
			}
			ofdBrowserEDB.Filter = "edb Backup|*.edb";
			ofdBrowserEDB.DefaultExt = "edb";
			if (ofdBrowserEDB.ShowDialog() == DialogResult.OK) {
				tbDatabase.Text = ofdBrowserEDB.FileName;
			}
		}
		if (rbFoxPro.Checked) {
			if (fbdDatabaseFolder.ShowDialog() == DialogResult.OK) {
				tbDatabase.Text = fbdDatabaseFolder.SelectedPath;
			}
		}
	}
} // ConfigForm
} // Renbedor
