using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Renbedor;


namespace Renbedor {
partial class ConfigForm
{
	private System.ComponentModel.IContainer components = null;

	private TabControl tcSetup;

	private TabPage tpWelcome;
	private Label laWelcomeClick;
	private Label laWelcomeMsg;
	private Panel paWelcomeTop;
	private Label laWelcomeTitle;

	private TabPage tpFolder;
	private TextBox tbFolder;
	private Label laFolderClick;
	private Label laFolderMsg;
	private Panel paFolderTop;
	private Label laFolderTitle;

	private Panel paBottom;
	private Button buCancel;
	private Button buBack;
	private Button buNext;
	private Label laWelcomeTopDiv;
	private Label laBottomDiv;
	private Label laFolderTopLine;

	private TabPage tpDatabase;
	private Label label5;
	private Label laDatabaseMsg;
	private Panel paDatabaseTop;
	private Label laDatabaseTitle;
	private Label laProvider;
	private Label blUsername;
	private CheckBox cbShowPassword;
	private TextBox tbPassword;
	private TextBox tbUsername;
	private TextBox tbDatabase;
	private Label laPassword;
	private Label laUsername;
	private Label laDatabase;
	private Label laServer;
	private TextBox tbServer;
	private GroupBox gbDatabaseProvider;
	private RadioButton rbMSSql;
	private RadioButton rbInterbase;

	private TabPage tpLicense;
	private CheckBox cbLicenseIAgree;
	private Label label1;
	private Label laLicenseAgree;
	private Panel paTop;
	private Label laLicenseTitle;
	private TabPage tpComplete;
	private Label label3;
	private Label laCompleteClick;
	private Label laCompleteMsg;
	private Panel paCompleteTop;
	private Label laCompleteTitle;

	private TextBox tbLicense;
	private TabPage tpInstalling;
	private Label label6;
	private Label laInstallingNext;
	private Label laInstallingMsg;
	private Panel paInstallingTop;
	private Label laInstallingTitle;
	private TextBox tbStdout;
	private Button buDbScan;
	private Button buLog;
	private TabPage tpOptions;
	private GroupBox gbMaintenance;
	private Label label7;
	private Label laMaintenanceClick;
	private Panel paOpTop;
	private Label laMaintenanceTitle;
	private RadioButton rbOpUnInstall;
	private RadioButton rbOpRepair;
	private RadioButton rbOpRestart;
	private RadioButton rbOpInstall;
	private PictureBox pictureBox1;
	private PictureBox pictureBox2;
	private PictureBox pictureBox3;
	private PictureBox pictureBox4;
	private PictureBox pictureBox5;
	private Label laHPIOrganisationId;
	private Label blHPIOrganisationId;
	private CheckBox cbAdvancedInstall;
	private TextBox tbClientName;
	private Label label2;
	private TextBox tbClientGuid8;
	private TextBox tbClientGUID;
	private Label laReadOnlyLogin;
	private CheckBox cbReadOnlyLogin;
	private RadioButton rbFoxPro;
	private TextBox tbConnectionString;
	private Label laConnectionString;
	private RadioButton rbCustom;
	private GroupBox gbVFPOLEDB;
	private Button buVFPOLEDBInstall;
	private Label laVFPOLEDBStatus;
	private Label laVFPOLEDBStatusInfo;
	private Button buDatabaseBrowse;
	private FolderBrowserDialog fbdDatabaseFolder;
	private RadioButton rbESE;
	private OpenFileDialog ofdBrowserEDB;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
		this.tcSetup = new System.Windows.Forms.TabControl();
		this.tpWelcome = new System.Windows.Forms.TabPage();
		this.cbAdvancedInstall = new System.Windows.Forms.CheckBox();
		this.blHPIOrganisationId = new System.Windows.Forms.Label();
		this.tbClientGUID = new System.Windows.Forms.TextBox();
		this.laHPIOrganisationId = new System.Windows.Forms.Label();
		this.laWelcomeTopDiv = new System.Windows.Forms.Label();
		this.laWelcomeClick = new System.Windows.Forms.Label();
		this.laWelcomeMsg = new System.Windows.Forms.Label();
		this.paWelcomeTop = new System.Windows.Forms.Panel();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.laWelcomeTitle = new System.Windows.Forms.Label();
		this.tpLicense = new System.Windows.Forms.TabPage();
		this.tbClientGuid8 = new System.Windows.Forms.TextBox();
		this.tbClientName = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.tbLicense = new System.Windows.Forms.TextBox();
		this.cbLicenseIAgree = new System.Windows.Forms.CheckBox();
		this.label1 = new System.Windows.Forms.Label();
		this.laLicenseAgree = new System.Windows.Forms.Label();
		this.paTop = new System.Windows.Forms.Panel();
		this.pictureBox2 = new System.Windows.Forms.PictureBox();
		this.laLicenseTitle = new System.Windows.Forms.Label();
		this.tpOptions = new System.Windows.Forms.TabPage();
		this.gbMaintenance = new System.Windows.Forms.GroupBox();
		this.rbOpUnInstall = new System.Windows.Forms.RadioButton();
		this.rbOpRepair = new System.Windows.Forms.RadioButton();
		this.rbOpRestart = new System.Windows.Forms.RadioButton();
		this.rbOpInstall = new System.Windows.Forms.RadioButton();
		this.label7 = new System.Windows.Forms.Label();
		this.laMaintenanceClick = new System.Windows.Forms.Label();
		this.paOpTop = new System.Windows.Forms.Panel();
		this.pictureBox3 = new System.Windows.Forms.PictureBox();
		this.laMaintenanceTitle = new System.Windows.Forms.Label();
		this.tpFolder = new System.Windows.Forms.TabPage();
		this.laFolderTopLine = new System.Windows.Forms.Label();
		this.tbFolder = new System.Windows.Forms.TextBox();
		this.laFolderClick = new System.Windows.Forms.Label();
		this.laFolderMsg = new System.Windows.Forms.Label();
		this.paFolderTop = new System.Windows.Forms.Panel();
		this.pictureBox4 = new System.Windows.Forms.PictureBox();
		this.laFolderTitle = new System.Windows.Forms.Label();
		this.tpDatabase = new System.Windows.Forms.TabPage();
		this.buDatabaseBrowse = new System.Windows.Forms.Button();
		this.tbConnectionString = new System.Windows.Forms.TextBox();
		this.laConnectionString = new System.Windows.Forms.Label();
		this.laReadOnlyLogin = new System.Windows.Forms.Label();
		this.cbReadOnlyLogin = new System.Windows.Forms.CheckBox();
		this.buDbScan = new System.Windows.Forms.Button();
		this.laProvider = new System.Windows.Forms.Label();
		this.blUsername = new System.Windows.Forms.Label();
		this.cbShowPassword = new System.Windows.Forms.CheckBox();
		this.tbPassword = new System.Windows.Forms.TextBox();
		this.tbUsername = new System.Windows.Forms.TextBox();
		this.tbDatabase = new System.Windows.Forms.TextBox();
		this.laPassword = new System.Windows.Forms.Label();
		this.laUsername = new System.Windows.Forms.Label();
		this.laDatabase = new System.Windows.Forms.Label();
		this.laServer = new System.Windows.Forms.Label();
		this.tbServer = new System.Windows.Forms.TextBox();
		this.gbDatabaseProvider = new System.Windows.Forms.GroupBox();
		this.rbCustom = new System.Windows.Forms.RadioButton();
		this.rbFoxPro = new System.Windows.Forms.RadioButton();
		this.rbMSSql = new System.Windows.Forms.RadioButton();
		this.rbInterbase = new System.Windows.Forms.RadioButton();
		this.label5 = new System.Windows.Forms.Label();
		this.laDatabaseMsg = new System.Windows.Forms.Label();
		this.paDatabaseTop = new System.Windows.Forms.Panel();
		this.laDatabaseTitle = new System.Windows.Forms.Label();
		this.tpInstalling = new System.Windows.Forms.TabPage();
		this.tbStdout = new System.Windows.Forms.TextBox();
		this.label6 = new System.Windows.Forms.Label();
		this.laInstallingNext = new System.Windows.Forms.Label();
		this.laInstallingMsg = new System.Windows.Forms.Label();
		this.paInstallingTop = new System.Windows.Forms.Panel();
		this.laInstallingTitle = new System.Windows.Forms.Label();
		this.tpComplete = new System.Windows.Forms.TabPage();
		this.gbVFPOLEDB = new System.Windows.Forms.GroupBox();
		this.buVFPOLEDBInstall = new System.Windows.Forms.Button();
		this.laVFPOLEDBStatus = new System.Windows.Forms.Label();
		this.laVFPOLEDBStatusInfo = new System.Windows.Forms.Label();
		this.buLog = new System.Windows.Forms.Button();
		this.label3 = new System.Windows.Forms.Label();
		this.laCompleteClick = new System.Windows.Forms.Label();
		this.laCompleteMsg = new System.Windows.Forms.Label();
		this.paCompleteTop = new System.Windows.Forms.Panel();
		this.pictureBox5 = new System.Windows.Forms.PictureBox();
		this.laCompleteTitle = new System.Windows.Forms.Label();
		this.paBottom = new System.Windows.Forms.Panel();
		this.laBottomDiv = new System.Windows.Forms.Label();
		this.buCancel = new System.Windows.Forms.Button();
		this.buBack = new System.Windows.Forms.Button();
		this.buNext = new System.Windows.Forms.Button();
		this.fbdDatabaseFolder = new System.Windows.Forms.FolderBrowserDialog();
		this.rbESE = new System.Windows.Forms.RadioButton();
		this.ofdBrowserEDB = new System.Windows.Forms.OpenFileDialog();
		this.tcSetup.SuspendLayout();
		this.tpWelcome.SuspendLayout();
		this.paWelcomeTop.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		this.tpLicense.SuspendLayout();
		this.paTop.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
		this.tpOptions.SuspendLayout();
		this.gbMaintenance.SuspendLayout();
		this.paOpTop.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
		this.tpFolder.SuspendLayout();
		this.paFolderTop.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
		this.tpDatabase.SuspendLayout();
		this.gbDatabaseProvider.SuspendLayout();
		this.paDatabaseTop.SuspendLayout();
		this.tpInstalling.SuspendLayout();
		this.paInstallingTop.SuspendLayout();
		this.tpComplete.SuspendLayout();
		this.gbVFPOLEDB.SuspendLayout();
		this.paCompleteTop.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
		this.paBottom.SuspendLayout();
		this.SuspendLayout();
		// 
		// tcSetup
		// 
		this.tcSetup.Controls.Add(this.tpWelcome);
		this.tcSetup.Controls.Add(this.tpLicense);
		this.tcSetup.Controls.Add(this.tpOptions);
		this.tcSetup.Controls.Add(this.tpFolder);
		this.tcSetup.Controls.Add(this.tpDatabase);
		this.tcSetup.Controls.Add(this.tpInstalling);
		this.tcSetup.Controls.Add(this.tpComplete);
		this.tcSetup.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tcSetup.Location = new System.Drawing.Point(0, 0);
		this.tcSetup.Name = "tcSetup";
		this.tcSetup.RightToLeftLayout = true;
		this.tcSetup.SelectedIndex = 0;
		this.tcSetup.Size = new System.Drawing.Size(704, 482);
		this.tcSetup.TabIndex = 1;
		// 
		// tpWelcome
		// 
		this.tpWelcome.BackColor = System.Drawing.SystemColors.Control;
		this.tpWelcome.Controls.Add(this.cbAdvancedInstall);
		this.tpWelcome.Controls.Add(this.blHPIOrganisationId);
		this.tpWelcome.Controls.Add(this.tbClientGUID);
		this.tpWelcome.Controls.Add(this.laHPIOrganisationId);
		this.tpWelcome.Controls.Add(this.laWelcomeTopDiv);
		this.tpWelcome.Controls.Add(this.laWelcomeClick);
		this.tpWelcome.Controls.Add(this.laWelcomeMsg);
		this.tpWelcome.Controls.Add(this.paWelcomeTop);
		this.tpWelcome.Location = new System.Drawing.Point(4, 22);
		this.tpWelcome.Margin = new System.Windows.Forms.Padding(0);
		this.tpWelcome.Name = "tpWelcome";
		this.tpWelcome.Size = new System.Drawing.Size(696, 456);
		this.tpWelcome.TabIndex = 2;
		this.tpWelcome.Text = "tpWelcome";
		// 
		// cbAdvancedInstall
		// 
		this.cbAdvancedInstall.AutoSize = true;
		this.cbAdvancedInstall.Cursor = System.Windows.Forms.Cursors.Default;
		this.cbAdvancedInstall.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
		this.cbAdvancedInstall.Location = new System.Drawing.Point(30, 261);
		this.cbAdvancedInstall.Name = "cbAdvancedInstall";
		this.cbAdvancedInstall.Size = new System.Drawing.Size(231, 17);
		this.cbAdvancedInstall.TabIndex = 35;
		this.cbAdvancedInstall.Text = "Advanced Install  (Multi instance/database)";
		this.cbAdvancedInstall.UseVisualStyleBackColor = true;
		// 
		// blHPIOrganisationId
		// 
		this.blHPIOrganisationId.Location = new System.Drawing.Point(24, 191);
		this.blHPIOrganisationId.Name = "blHPIOrganisationId";
		this.blHPIOrganisationId.Size = new System.Drawing.Size(640, 58);
		this.blHPIOrganisationId.TabIndex = 34;
		this.blHPIOrganisationId.Tag = "";
		this.blHPIOrganisationId.Text = "This will automatically default, otherwise key is obtained via "
        + " web-site or email.  \r\n\r\nThe Install Key takes the form NNNNNN OR for your Facility Id "
        + "(GUID) NNNNNNNN-NNNN-NNNN-NNNN-NNNNNNNNNNNN\r\n";
		// 
		// tbClientGUID
		// 
		this.tbClientGUID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.tbClientGUID.Location = new System.Drawing.Point(27, 152);
		this.tbClientGUID.Name = "tbClientGUID";
		this.tbClientGUID.Size = new System.Drawing.Size(515, 26);
		this.tbClientGUID.TabIndex = 33;
		// 
		// laHPIOrganisationId
		// 
		this.laHPIOrganisationId.AutoSize = true;
		this.laHPIOrganisationId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.laHPIOrganisationId.Location = new System.Drawing.Point(27, 120);
		this.laHPIOrganisationId.Name = "laHPIOrganisationId";
		this.laHPIOrganisationId.Size = new System.Drawing.Size(366, 13);
		this.laHPIOrganisationId.TabIndex = 32;
		this.laHPIOrganisationId.Text = "Please enter the supplied " +
    "Install Key OR your Facility Id (GUID)";
		// 
		// laWelcomeTopDiv
		// 
		this.laWelcomeTopDiv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.laWelcomeTopDiv.Dock = System.Windows.Forms.DockStyle.Top;
		this.laWelcomeTopDiv.Location = new System.Drawing.Point(0, 64);
		this.laWelcomeTopDiv.Name = "laWelcomeTopDiv";
		this.laWelcomeTopDiv.Size = new System.Drawing.Size(696, 2);
		this.laWelcomeTopDiv.TabIndex = 3;
		// 
		// laWelcomeClick
		// 
		this.laWelcomeClick.AutoSize = true;
		this.laWelcomeClick.Location = new System.Drawing.Point(24, 308);
		this.laWelcomeClick.Name = "laWelcomeClick";
		this.laWelcomeClick.Size = new System.Drawing.Size(124, 13);
		this.laWelcomeClick.TabIndex = 2;
		this.laWelcomeClick.Text = "Then Click Next to begin";
		// 
		// laWelcomeMsg
		// 
		this.laWelcomeMsg.AutoSize = true;
		this.laWelcomeMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
		this.laWelcomeMsg.Location = new System.Drawing.Point(24, 93);
		this.laWelcomeMsg.Name = "laWelcomeMsg";
		this.laWelcomeMsg.Size = new System.Drawing.Size(484, 13);
		this.laWelcomeMsg.TabIndex = 1;
		this.laWelcomeMsg.Text = "The application will guide you thru the steps required to setup Renbedor/reCare - Database Connector";
		// 
		// paWelcomeTop
		// 
		this.paWelcomeTop.BackColor = System.Drawing.SystemColors.Window;
		this.paWelcomeTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.paWelcomeTop.Controls.Add(this.pictureBox1);
		this.paWelcomeTop.Controls.Add(this.laWelcomeTitle);
		this.paWelcomeTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.paWelcomeTop.Location = new System.Drawing.Point(0, 0);
		this.paWelcomeTop.Name = "paWelcomeTop";
		this.paWelcomeTop.Size = new System.Drawing.Size(696, 64);
		this.paWelcomeTop.TabIndex = 0;
		// 
		// pictureBox1
		// 
		this.pictureBox1.BackgroundImage = global::Renbedor.Properties.Resources.ZalvivikLogo;
		this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.pictureBox1.Location = new System.Drawing.Point(633, 0);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(68, 71);
		this.pictureBox1.TabIndex = 1;
		this.pictureBox1.TabStop = false;
		// 
		// laWelcomeTitle
		// 
		this.laWelcomeTitle.AutoSize = true;
		this.laWelcomeTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.laWelcomeTitle.Location = new System.Drawing.Point(20, 22);
		this.laWelcomeTitle.Name = "laWelcomeTitle";
		this.laWelcomeTitle.Size = new System.Drawing.Size(463, 20);
		this.laWelcomeTitle.TabIndex = 0;
		this.laWelcomeTitle.Text = "Welcome to the Renbedor/reCare  - Database Connector - Setup";
		// 
		// tpLicense
		// 
		this.tpLicense.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
		this.tpLicense.BackColor = System.Drawing.SystemColors.Control;
		this.tpLicense.Controls.Add(this.tbClientGuid8);
		this.tpLicense.Controls.Add(this.tbClientName);
		this.tpLicense.Controls.Add(this.label2);
		this.tpLicense.Controls.Add(this.tbLicense);
		this.tpLicense.Controls.Add(this.cbLicenseIAgree);
		this.tpLicense.Controls.Add(this.label1);
		this.tpLicense.Controls.Add(this.laLicenseAgree);
		this.tpLicense.Controls.Add(this.paTop);
		this.tpLicense.Location = new System.Drawing.Point(4, 22);
		this.tpLicense.Margin = new System.Windows.Forms.Padding(0);
		this.tpLicense.Name = "tpLicense";
		this.tpLicense.Size = new System.Drawing.Size(696, 456);
		this.tpLicense.TabIndex = 5;
		this.tpLicense.Text = "tpLicense";
		// 
		// tbClientGuid8
		// 
		this.tbClientGuid8.BackColor = System.Drawing.SystemColors.Info;
		this.tbClientGuid8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.tbClientGuid8.Location = new System.Drawing.Point(589, 86);
		this.tbClientGuid8.Name = "tbClientGuid8";
		this.tbClientGuid8.ReadOnly = true;
		this.tbClientGuid8.Size = new System.Drawing.Size(91, 20);
		this.tbClientGuid8.TabIndex = 35;
		this.tbClientGuid8.Text = "NNNNNNNN";
		// 
		// tbClientName
		// 
		this.tbClientName.BackColor = System.Drawing.SystemColors.Info;
		this.tbClientName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.tbClientName.Location = new System.Drawing.Point(154, 83);
		this.tbClientName.Name = "tbClientName";
		this.tbClientName.ReadOnly = true;
		this.tbClientName.Size = new System.Drawing.Size(421, 26);
		this.tbClientName.TabIndex = 34;
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label2.Location = new System.Drawing.Point(24, 86);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(105, 15);
		this.label2.TabIndex = 12;
		this.label2.Text = "License for (You) :";
		// 
		// tbLicense
		// 
		this.tbLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.tbLicense.Location = new System.Drawing.Point(27, 115);
		this.tbLicense.Multiline = true;
		this.tbLicense.Name = "tbLicense";
		this.tbLicense.ReadOnly = true;
		this.tbLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.tbLicense.Size = new System.Drawing.Size(653, 212);
		this.tbLicense.TabIndex = 11;
		this.tbLicense.Text = resources.GetString("tbLicense.Text");
		// 
		// cbLicenseIAgree
		// 
		this.cbLicenseIAgree.AutoSize = true;
		this.cbLicenseIAgree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.cbLicenseIAgree.Location = new System.Drawing.Point(24, 365);
		this.cbLicenseIAgree.Name = "cbLicenseIAgree";
		this.cbLicenseIAgree.Size = new System.Drawing.Size(67, 17);
		this.cbLicenseIAgree.TabIndex = 10;
		this.cbLicenseIAgree.Text = "I Agree";
		this.cbLicenseIAgree.UseVisualStyleBackColor = true;
		this.cbLicenseIAgree.CheckedChanged += new System.EventHandler(this.cbLicenseIAgree_CheckedChanged);
		// 
		// label1
		// 
		this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.label1.Dock = System.Windows.Forms.DockStyle.Top;
		this.label1.Location = new System.Drawing.Point(0, 64);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(696, 2);
		this.label1.TabIndex = 7;
		// 
		// laLicenseAgree
		// 
		this.laLicenseAgree.AutoSize = true;
		this.laLicenseAgree.Location = new System.Drawing.Point(21, 337);
		this.laLicenseAgree.Name = "laLicenseAgree";
		this.laLicenseAgree.Size = new System.Drawing.Size(463, 13);
		this.laLicenseAgree.TabIndex = 6;
		this.laLicenseAgree.Text = "If you agree click \"I Agree\" then Next, Otherwise Click \"Cancel\", OR \"Back\" to re-enter your key";
		// 
		// paTop
		// 
		this.paTop.BackColor = System.Drawing.SystemColors.Window;
		this.paTop.Controls.Add(this.pictureBox2);
		this.paTop.Controls.Add(this.laLicenseTitle);
		this.paTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.paTop.Location = new System.Drawing.Point(0, 0);
		this.paTop.Margin = new System.Windows.Forms.Padding(0);
		this.paTop.Name = "paTop";
		this.paTop.Size = new System.Drawing.Size(696, 64);
		this.paTop.TabIndex = 4;
		// 
		// pictureBox2
		// 
		this.pictureBox2.BackgroundImage = global::Renbedor.Properties.Resources.ZalvivikLogo;
		this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.pictureBox2.Location = new System.Drawing.Point(635, 1);
		this.pictureBox2.Name = "pictureBox2";
		this.pictureBox2.Size = new System.Drawing.Size(68, 71);
		this.pictureBox2.TabIndex = 2;
		this.pictureBox2.TabStop = false;
		// 
		// laLicenseTitle
		// 
		this.laLicenseTitle.AutoSize = true;
		this.laLicenseTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.laLicenseTitle.Location = new System.Drawing.Point(20, 22);
		this.laLicenseTitle.Name = "laLicenseTitle";
		this.laLicenseTitle.Size = new System.Drawing.Size(554, 20);
		this.laLicenseTitle.TabIndex = 0;
		this.laLicenseTitle.Text = "Welcome to the Renbedor/reCare - Database Connector - License Agreement";
		// 
		// tpOptions
		// 
		this.tpOptions.BackColor = System.Drawing.SystemColors.Control;
		this.tpOptions.Controls.Add(this.gbMaintenance);
		this.tpOptions.Controls.Add(this.label7);
		this.tpOptions.Controls.Add(this.laMaintenanceClick);
		this.tpOptions.Controls.Add(this.paOpTop);
		this.tpOptions.Location = new System.Drawing.Point(4, 22);
		this.tpOptions.Margin = new System.Windows.Forms.Padding(0);
		this.tpOptions.Name = "tpOptions";
		this.tpOptions.Size = new System.Drawing.Size(696, 456);
		this.tpOptions.TabIndex = 8;
		this.tpOptions.Text = "tpOp";
		// 
		// gbMaintenance
		// 
		this.gbMaintenance.Controls.Add(this.rbOpUnInstall);
		this.gbMaintenance.Controls.Add(this.rbOpRepair);
		this.gbMaintenance.Controls.Add(this.rbOpRestart);
		this.gbMaintenance.Controls.Add(this.rbOpInstall);
		this.gbMaintenance.Location = new System.Drawing.Point(27, 99);
		this.gbMaintenance.Name = "gbMaintenance";
		this.gbMaintenance.Size = new System.Drawing.Size(394, 171);
		this.gbMaintenance.TabIndex = 8;
		this.gbMaintenance.TabStop = false;
		this.gbMaintenance.Text = "Action to perform";
		//
		// rbOpUnInstall
		//
		this.rbOpUnInstall.AutoSize = true;
		this.rbOpUnInstall.Location = new System.Drawing.Point(29, 137);
		this.rbOpUnInstall.Name = "rbOpUnInstall";
		this.rbOpUnInstall.Size = new System.Drawing.Size(108, 17);
		this.rbOpUnInstall.TabIndex = 3;
		this.rbOpUnInstall.TabStop = true;
		this.rbOpUnInstall.Text = "Un-Install Service";
		this.rbOpUnInstall.UseVisualStyleBackColor = true;
		// 
		// rbOpRepair  
		// 
		this.rbOpRepair.AutoSize = true;
		this.rbOpRepair.Location = new System.Drawing.Point(29, 102);
		this.rbOpRepair.Name = "rbOpRepair";
		this.rbOpRepair.Size = new System.Drawing.Size(201, 17);
		this.rbOpRepair.TabIndex = 2;
		this.rbOpRepair.TabStop = true;
		this.rbOpRepair.Text = "Repair Service  (DB Changed, etc ..) ";
		this.rbOpRepair.UseVisualStyleBackColor = true;
		// 
		// rbOpRestart
		// 
		this.rbOpRestart.AutoSize = true;
		this.rbOpRestart.Location = new System.Drawing.Point(29, 28);
		this.rbOpRestart.Name = "rbOpRestart";
		this.rbOpRestart.Size = new System.Drawing.Size(101, 17);
		this.rbOpRestart.TabIndex = 1;
		this.rbOpRestart.TabStop = true;
		this.rbOpRestart.Text = "Re-start Service";
		this.rbOpRestart.UseVisualStyleBackColor = true;
		// 
		// rbOpInstall
		//
		this.rbOpInstall.AutoSize = true;
		this.rbOpInstall.Location = new System.Drawing.Point(29, 63);
		this.rbOpInstall.Name = "rbOpInstall";
		this.rbOpInstall.Size = new System.Drawing.Size(91, 17);
		this.rbOpInstall.TabIndex = 0;
		this.rbOpInstall.TabStop = true;
		this.rbOpInstall.Text = "Install Service";
		this.rbOpInstall.UseVisualStyleBackColor = true;
		// 
		// label7
		// 
		this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.label7.Dock = System.Windows.Forms.DockStyle.Top;
		this.label7.Location = new System.Drawing.Point(0, 64);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(696, 2);
		this.label7.TabIndex = 7;
		// 
		// laMaintenanceClick
		// 
		this.laMaintenanceClick.AutoSize = true;
		this.laMaintenanceClick.Location = new System.Drawing.Point(21, 283);
		this.laMaintenanceClick.Name = "laMaintenanceClick";
		this.laMaintenanceClick.Size = new System.Drawing.Size(257, 13);
		this.laMaintenanceClick.TabIndex = 6;
		this.laMaintenanceClick.Text = "Select the Action to perform, then Click Next to begin";
		// 
		// paOpTop
		// 
		this.paOpTop.BackColor = System.Drawing.SystemColors.Window;
		this.paOpTop.Controls.Add(this.pictureBox3);
		this.paOpTop.Controls.Add(this.laMaintenanceTitle);
		this.paOpTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.paOpTop.Location = new System.Drawing.Point(0, 0);
		this.paOpTop.Margin = new System.Windows.Forms.Padding(0);
		this.paOpTop.Name = "paOpTop";
		this.paOpTop.Size = new System.Drawing.Size(696, 64);
		this.paOpTop.TabIndex = 4;
		// 
		// pictureBox3
		// 
		this.pictureBox3.BackgroundImage = global::Renbedor.Properties.Resources.ZalvivikLogo;
		this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.pictureBox3.Location = new System.Drawing.Point(638, 1);
		this.pictureBox3.Name = "pictureBox3";
		this.pictureBox3.Size = new System.Drawing.Size(65, 64);
		this.pictureBox3.TabIndex = 2;
		this.pictureBox3.TabStop = false;
		// 
		// laMaintenanceTitle
		// 
		this.laMaintenanceTitle.AutoSize = true;
		this.laMaintenanceTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.laMaintenanceTitle.Location = new System.Drawing.Point(20, 22);
		this.laMaintenanceTitle.Name = "laMaintenanceTitle";
		this.laMaintenanceTitle.Size = new System.Drawing.Size(448, 20);
		this.laMaintenanceTitle.TabIndex = 0;
		this.laMaintenanceTitle.Text = "Renbedor/reCare - Database Connector - Setup / Maintenance";
		// 
		// tpFolder
		// 
		this.tpFolder.BackColor = System.Drawing.SystemColors.Control;
		this.tpFolder.Controls.Add(this.laFolderTopLine);
		this.tpFolder.Controls.Add(this.tbFolder);
		this.tpFolder.Controls.Add(this.laFolderClick);
		this.tpFolder.Controls.Add(this.laFolderMsg);
		this.tpFolder.Controls.Add(this.paFolderTop);
		this.tpFolder.Location = new System.Drawing.Point(4, 22);
		this.tpFolder.Margin = new System.Windows.Forms.Padding(0);
		this.tpFolder.Name = "tpFolder";
		this.tpFolder.Size = new System.Drawing.Size(696, 456);
		this.tpFolder.TabIndex = 3;
		this.tpFolder.Text = "tpFolder";
		// 
		// laFolderTopLine
		// 
		this.laFolderTopLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.laFolderTopLine.Dock = System.Windows.Forms.DockStyle.Top;
		this.laFolderTopLine.Location = new System.Drawing.Point(0, 64);
		this.laFolderTopLine.Name = "laFolderTopLine";
		this.laFolderTopLine.Size = new System.Drawing.Size(696, 2);
		this.laFolderTopLine.TabIndex = 7;
		// 
		// tbFolder
		// 
		this.tbFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.tbFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.tbFolder.Location = new System.Drawing.Point(27, 132);
		this.tbFolder.Name = "tbFolder";
		this.tbFolder.Size = new System.Drawing.Size(594, 26);
		this.tbFolder.TabIndex = 6;
		// 
		// laFolderClick
		// 
		this.laFolderClick.AutoSize = true;
		this.laFolderClick.Location = new System.Drawing.Point(24, 174);
		this.laFolderClick.Name = "laFolderClick";
		this.laFolderClick.Size = new System.Drawing.Size(111, 13);
		this.laFolderClick.TabIndex = 5;
		this.laFolderClick.Text = "Click Next to continue";
		// 
		// laFolderMsg
		// 
		this.laFolderMsg.AutoSize = true;
		this.laFolderMsg.Location = new System.Drawing.Point(21, 98);
		this.laFolderMsg.Name = "laFolderMsg";
		this.laFolderMsg.Size = new System.Drawing.Size(433, 13);
		this.laFolderMsg.TabIndex = 4;
		this.laFolderMsg.Text = "This application will install " +
    "Renbedor/reCare - Database Connector - into the following folder";
		// 
		// paFolderTop
		// 
		this.paFolderTop.BackColor = System.Drawing.SystemColors.Window;
		this.paFolderTop.Controls.Add(this.pictureBox4);
		this.paFolderTop.Controls.Add(this.laFolderTitle);
		this.paFolderTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.paFolderTop.Location = new System.Drawing.Point(0, 0);
		this.paFolderTop.Name = "paFolderTop";
		this.paFolderTop.Size = new System.Drawing.Size(696, 64);
		this.paFolderTop.TabIndex = 3;
		// 
		// pictureBox4
		// 
		this.pictureBox4.BackgroundImage = global::Renbedor.Properties.Resources.ZalvivikLogo;
		this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.pictureBox4.Location = new System.Drawing.Point(641, -1);
		this.pictureBox4.Name = "pictureBox4";
		this.pictureBox4.Size = new System.Drawing.Size(65, 64);
		this.pictureBox4.TabIndex = 3;
		this.pictureBox4.TabStop = false;
		// 
		// laFolderTitle
		// 
		this.laFolderTitle.AutoSize = true;
		this.laFolderTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.laFolderTitle.Location = new System.Drawing.Point(20, 22);
		this.laFolderTitle.Name = "laFolderTitle";
		this.laFolderTitle.Size = new System.Drawing.Size(135, 20);
		this.laFolderTitle.TabIndex = 0;
		this.laFolderTitle.Text = "Installation Folder";
		// 
		// tpDatabase
		// 
		this.tpDatabase.BackColor = System.Drawing.SystemColors.Control;
		this.tpDatabase.Controls.Add(this.buDatabaseBrowse);
		this.tpDatabase.Controls.Add(this.tbConnectionString);
		this.tpDatabase.Controls.Add(this.laConnectionString);
		this.tpDatabase.Controls.Add(this.laReadOnlyLogin);
		this.tpDatabase.Controls.Add(this.cbReadOnlyLogin);
		this.tpDatabase.Controls.Add(this.buDbScan);
		this.tpDatabase.Controls.Add(this.laProvider);
		this.tpDatabase.Controls.Add(this.blUsername);
		this.tpDatabase.Controls.Add(this.cbShowPassword);
		this.tpDatabase.Controls.Add(this.tbPassword);
		this.tpDatabase.Controls.Add(this.tbUsername);
		this.tpDatabase.Controls.Add(this.tbDatabase);
		this.tpDatabase.Controls.Add(this.laPassword);
		this.tpDatabase.Controls.Add(this.laUsername);
		this.tpDatabase.Controls.Add(this.laDatabase);
		this.tpDatabase.Controls.Add(this.laServer);
		this.tpDatabase.Controls.Add(this.tbServer);
		this.tpDatabase.Controls.Add(this.gbDatabaseProvider);
		this.tpDatabase.Controls.Add(this.label5);
		this.tpDatabase.Controls.Add(this.laDatabaseMsg);
		this.tpDatabase.Controls.Add(this.paDatabaseTop);
		this.tpDatabase.Location = new System.Drawing.Point(4, 22);
		this.tpDatabase.Margin = new System.Windows.Forms.Padding(0);
		this.tpDatabase.Name = "tpDatabase";
		this.tpDatabase.Size = new System.Drawing.Size(696, 456);
		this.tpDatabase.TabIndex = 4;
		this.tpDatabase.Text = "tpDatabase";
		// 
		// buDatabaseBrowse
		// 
		this.buDatabaseBrowse.Location = new System.Drawing.Point(638, 166);
		this.buDatabaseBrowse.Name = "buDatabaseBrowse";
		this.buDatabaseBrowse.Size = new System.Drawing.Size(42, 23);
		this.buDatabaseBrowse.TabIndex = 32;
		this.buDatabaseBrowse.Text = "...";
		this.buDatabaseBrowse.UseVisualStyleBackColor = true;
		this.buDatabaseBrowse.Click += new System.EventHandler(this.buDatabaseBrowse_Click);
		// 
		// tbConnectionString
		// 
		this.tbConnectionString.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.tbConnectionString.Location = new System.Drawing.Point(154, 253);
		this.tbConnectionString.Multiline = true;
		this.tbConnectionString.Name = "tbConnectionString";
		this.tbConnectionString.Size = new System.Drawing.Size(478, 74);
		this.tbConnectionString.TabIndex = 31;
		this.tbConnectionString.Visible = false;
		// 
		// laConnectionString
		// 
		this.laConnectionString.AutoSize = true;
		this.laConnectionString.Location = new System.Drawing.Point(59, 253);
		this.laConnectionString.Name = "laConnectionString";
		this.laConnectionString.Size = new System.Drawing.Size(91, 13);
		this.laConnectionString.TabIndex = 30;
		this.laConnectionString.Text = "Connection String";
		// 
		// laReadOnlyLogin
		// 
		this.laReadOnlyLogin.AutoSize = true;
		this.laReadOnlyLogin.Location = new System.Drawing.Point(53, 333);
		this.laReadOnlyLogin.Name = "laReadOnlyLogin";
		this.laReadOnlyLogin.Size = new System.Drawing.Size(95, 13);
		this.laReadOnlyLogin.TabIndex = 29;
		this.laReadOnlyLogin.Text = "Read Only Access";
		// 
		// cbReadOnlyLogin
		// 
		this.cbReadOnlyLogin.AutoSize = true;
		this.cbReadOnlyLogin.Location = new System.Drawing.Point(154, 333);
		this.cbReadOnlyLogin.Name = "cbReadOnlyLogin";
		this.cbReadOnlyLogin.Size = new System.Drawing.Size(280, 17);
		this.cbReadOnlyLogin.TabIndex = 28;
		this.cbReadOnlyLogin.Text = "Create a read only DB login/user for Renbedor/reCare ";
		this.cbReadOnlyLogin.UseVisualStyleBackColor = true;
		// 
		// buDbScan
		// 
		this.buDbScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.buDbScan.Location = new System.Drawing.Point(463, 218);
		this.buDbScan.Name = "buDbScan";
		this.buDbScan.Size = new System.Drawing.Size(169, 29);
		this.buDbScan.TabIndex = 27;
		this.buDbScan.Text = "RE-SCAN for connection details";
		this.buDbScan.UseVisualStyleBackColor = true;
		this.buDbScan.Click += new System.EventHandler(this.buDbScan_Click);
		// 
		// laProvider
		// 
		this.laProvider.AutoSize = true;
		this.laProvider.Location = new System.Drawing.Point(50, 112);
		this.laProvider.Name = "laProvider";
		this.laProvider.Size = new System.Drawing.Size(97, 13);
		this.laProvider.TabIndex = 26;
		this.laProvider.Text = "DB Type (Provider)";
		// 
		// blUsername
		// 
		this.blUsername.AutoSize = true;
		this.blUsername.Location = new System.Drawing.Point(352, 195);
		this.blUsername.Name = "blUsername";
		this.blUsername.Size = new System.Drawing.Size(180, 13);
		this.blUsername.TabIndex = 25;
		this.blUsername.Text = "(blank) = \"Integrated Security=SSPI\"";
		// 
		// cbShowPassword
		// 
		this.cbShowPassword.AutoSize = true;
		this.cbShowPassword.Location = new System.Drawing.Point(355, 226);
		this.cbShowPassword.Name = "cbShowPassword";
		this.cbShowPassword.Size = new System.Drawing.Size(102, 17);
		this.cbShowPassword.TabIndex = 24;
		this.cbShowPassword.Text = "Show Password";
		this.cbShowPassword.UseVisualStyleBackColor = true;
		this.cbShowPassword.CheckedChanged += new System.EventHandler(this.OnChangeEnableDisableButtons);
		// 
		// tbPassword
		// 
		this.tbPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.tbPassword.Location = new System.Drawing.Point(154, 221);
		this.tbPassword.Name = "tbPassword";
		this.tbPassword.PasswordChar = '*';
		this.tbPassword.Size = new System.Drawing.Size(191, 22);
		this.tbPassword.TabIndex = 23;
		// 
		// tbUsername
		// 
		this.tbUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.tbUsername.Location = new System.Drawing.Point(154, 194);
		this.tbUsername.Name = "tbUsername";
		this.tbUsername.Size = new System.Drawing.Size(191, 22);
		this.tbUsername.TabIndex = 22;
		// 
		// tbDatabase
		// 
		this.tbDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.tbDatabase.Location = new System.Drawing.Point(154, 166);
		this.tbDatabase.Name = "tbDatabase";
		this.tbDatabase.Size = new System.Drawing.Size(478, 22);
		this.tbDatabase.TabIndex = 21;
		// 
		// laPassword
		// 
		this.laPassword.AutoSize = true;
		this.laPassword.Location = new System.Drawing.Point(95, 226);
		this.laPassword.Name = "laPassword";
		this.laPassword.Size = new System.Drawing.Size(53, 13);
		this.laPassword.TabIndex = 20;
		this.laPassword.Text = "Password";
		// 
		// laUsername
		// 
		this.laUsername.AutoSize = true;
		this.laUsername.Location = new System.Drawing.Point(50, 199);
		this.laUsername.Name = "laUsername";
		this.laUsername.Size = new System.Drawing.Size(98, 13);
		this.laUsername.TabIndex = 19;
		this.laUsername.Text = "Username (User Id)";
		// 
		// laDatabase
		// 
		this.laDatabase.AutoSize = true;
		this.laDatabase.Location = new System.Drawing.Point(23, 171);
		this.laDatabase.Name = "laDatabase";
		this.laDatabase.Size = new System.Drawing.Size(125, 13);
		this.laDatabase.TabIndex = 18;
		this.laDatabase.Text = "Database (Initial Catalog)";
		// 
		// laServer
		// 
		this.laServer.AutoSize = true;
		this.laServer.Location = new System.Drawing.Point(41, 139);
		this.laServer.Name = "laServer";
		this.laServer.Size = new System.Drawing.Size(107, 13);
		this.laServer.TabIndex = 17;
		this.laServer.Text = "Server (Data Source)";
		// 
		// tbServer
		// 
		this.tbServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.tbServer.Location = new System.Drawing.Point(154, 138);
		this.tbServer.Name = "tbServer";
		this.tbServer.Size = new System.Drawing.Size(478, 22);
		this.tbServer.TabIndex = 16;
		// 
		// gbDatabaseProvider
		// 
		this.gbDatabaseProvider.Controls.Add(this.rbESE);
		this.gbDatabaseProvider.Controls.Add(this.rbCustom);
		this.gbDatabaseProvider.Controls.Add(this.rbFoxPro);
		this.gbDatabaseProvider.Controls.Add(this.rbMSSql);
		this.gbDatabaseProvider.Controls.Add(this.rbInterbase);
		this.gbDatabaseProvider.Location = new System.Drawing.Point(154, 99);
		this.gbDatabaseProvider.Margin = new System.Windows.Forms.Padding(0);
		this.gbDatabaseProvider.Name = "gbDatabaseProvider";
		this.gbDatabaseProvider.Padding = new System.Windows.Forms.Padding(0);
		this.gbDatabaseProvider.Size = new System.Drawing.Size(478, 36);
		this.gbDatabaseProvider.TabIndex = 15;
		this.gbDatabaseProvider.TabStop = false;
		// 
		// rbCustom
		// 
		this.rbCustom.AutoSize = true;
		this.rbCustom.Cursor = System.Windows.Forms.Cursors.Default;
		this.rbCustom.Location = new System.Drawing.Point(408, 12);
		this.rbCustom.Margin = new System.Windows.Forms.Padding(0);
		this.rbCustom.Name = "rbCustom";
		this.rbCustom.Size = new System.Drawing.Size(60, 17);
		this.rbCustom.TabIndex = 4;
		this.rbCustom.Text = "Custom";
		this.rbCustom.UseVisualStyleBackColor = true;
		this.rbCustom.Click += new System.EventHandler(this.rbProvider_Click);
		// 
		// rbFoxPro
		// 
		this.rbFoxPro.AutoSize = true;
		this.rbFoxPro.Cursor = System.Windows.Forms.Cursors.Default;
		this.rbFoxPro.Location = new System.Drawing.Point(174, 13);
		this.rbFoxPro.Margin = new System.Windows.Forms.Padding(0);
		this.rbFoxPro.Name = "rbFoxPro";
		this.rbFoxPro.Size = new System.Drawing.Size(58, 17);
		this.rbFoxPro.TabIndex = 3;
		this.rbFoxPro.Text = "FoxPro";
		this.rbFoxPro.UseVisualStyleBackColor = true;
		this.rbFoxPro.Click += new System.EventHandler(this.rbProvider_Click);
		// 
		// rbMSSql
		// 
		this.rbMSSql.AutoSize = true;
		this.rbMSSql.Cursor = System.Windows.Forms.Cursors.Default;
		this.rbMSSql.Location = new System.Drawing.Point(8, 12);
		this.rbMSSql.Name = "rbMSSql";
		this.rbMSSql.Size = new System.Drawing.Size(80, 17);
		this.rbMSSql.TabIndex = 2;
		this.rbMSSql.Text = "SQL Server";
		this.rbMSSql.UseVisualStyleBackColor = true;
		this.rbMSSql.Click += new System.EventHandler(this.rbProvider_Click);
		// 
		// rbInterbase
		// 
		this.rbInterbase.AutoSize = true;
		this.rbInterbase.Cursor = System.Windows.Forms.Cursors.Default;
		this.rbInterbase.Location = new System.Drawing.Point(93, 13);
		this.rbInterbase.Margin = new System.Windows.Forms.Padding(0);
		this.rbInterbase.Name = "rbInterbase";
		this.rbInterbase.Size = new System.Drawing.Size(69, 17);
		this.rbInterbase.TabIndex = 1;
		this.rbInterbase.Text = "Interbase";
		this.rbInterbase.UseVisualStyleBackColor = true;
		this.rbInterbase.Click += new System.EventHandler(this.rbProvider_Click);
		// 
		// label5
		// 
		this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.label5.Dock = System.Windows.Forms.DockStyle.Top;
		this.label5.Location = new System.Drawing.Point(0, 64);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(696, 2);
		this.label5.TabIndex = 7;
		// 
		// laDatabaseMsg
		// 
		this.laDatabaseMsg.AutoSize = true;
		this.laDatabaseMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.laDatabaseMsg.Location = new System.Drawing.Point(21, 82);
		this.laDatabaseMsg.Name = "laDatabaseMsg";
		this.laDatabaseMsg.Size = new System.Drawing.Size(348, 15);
		this.laDatabaseMsg.TabIndex = 5;
		this.laDatabaseMsg.Text = "Please enter/confirm the database connection details";
		// 
		// paDatabaseTop
		// 
		this.paDatabaseTop.BackColor = System.Drawing.SystemColors.Window;
		this.paDatabaseTop.Controls.Add(this.laDatabaseTitle);
		this.paDatabaseTop.Cursor = System.Windows.Forms.Cursors.Default;
		this.paDatabaseTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.paDatabaseTop.Location = new System.Drawing.Point(0, 0);
		this.paDatabaseTop.Name = "paDatabaseTop";
		this.paDatabaseTop.Size = new System.Drawing.Size(696, 64);
		this.paDatabaseTop.TabIndex = 4;
		// 
		// laDatabaseTitle
		// 
		this.laDatabaseTitle.AutoSize = true;
		this.laDatabaseTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.laDatabaseTitle.Location = new System.Drawing.Point(20, 22);
		this.laDatabaseTitle.Name = "laDatabaseTitle";
		this.laDatabaseTitle.Size = new System.Drawing.Size(210, 20);
		this.laDatabaseTitle.TabIndex = 0;
		this.laDatabaseTitle.Text = "Database Connector Details";
		// 
		// tpInstalling
		// 
		this.tpInstalling.BackColor = System.Drawing.SystemColors.Control;
		this.tpInstalling.Controls.Add(this.tbStdout);
		this.tpInstalling.Controls.Add(this.label6);
		this.tpInstalling.Controls.Add(this.laInstallingNext);
		this.tpInstalling.Controls.Add(this.laInstallingMsg);
		this.tpInstalling.Controls.Add(this.paInstallingTop);
		this.tpInstalling.Location = new System.Drawing.Point(4, 22);
		this.tpInstalling.Margin = new System.Windows.Forms.Padding(0);
		this.tpInstalling.Name = "tpInstalling";
		this.tpInstalling.Size = new System.Drawing.Size(696, 456);
		this.tpInstalling.TabIndex = 7;
		this.tpInstalling.Text = "tpInstalling";
		// 
		// tbStdout
		// 
		this.tbStdout.Location = new System.Drawing.Point(8, 117);
		this.tbStdout.Multiline = true;
		this.tbStdout.Name = "tbStdout";
		this.tbStdout.ReadOnly = true;
		this.tbStdout.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.tbStdout.Size = new System.Drawing.Size(693, 231);
		this.tbStdout.TabIndex = 12;
		// 
		// label6
		// 
		this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.label6.Dock = System.Windows.Forms.DockStyle.Top;
		this.label6.Location = new System.Drawing.Point(0, 70);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(696, 2);
		this.label6.TabIndex = 11;
		// 
		// laInstallingNext
		// 
		this.laInstallingNext.AutoSize = true;
		this.laInstallingNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.laInstallingNext.ForeColor = System.Drawing.Color.Firebrick;
		this.laInstallingNext.Location = new System.Drawing.Point(31, 361);
		this.laInstallingNext.Name = "laInstallingNext";
		this.laInstallingNext.Size = new System.Drawing.Size(431, 13);
		this.laInstallingNext.TabIndex = 10;
		this.laInstallingNext.Text = "Please wait ........ Install may take a few minutes, and pause occassionaly.";
		// 
		// laInstallingMsg
		// 
		this.laInstallingMsg.AutoSize = true;
		this.laInstallingMsg.Location = new System.Drawing.Point(21, 87);
		this.laInstallingMsg.Name = "laInstallingMsg";
		this.laInstallingMsg.Size = new System.Drawing.Size(339, 13);
		this.laInstallingMsg.TabIndex = 9;
		this.laInstallingMsg.Text = "Renbedor/reCare - Database Connector - service is now being installed";
		// 
		// paInstallingTop
		// 
		this.paInstallingTop.BackColor = System.Drawing.SystemColors.Window;
		this.paInstallingTop.Controls.Add(this.laInstallingTitle);
		this.paInstallingTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.paInstallingTop.Location = new System.Drawing.Point(0, 0);
		this.paInstallingTop.Name = "paInstallingTop";
		this.paInstallingTop.Size = new System.Drawing.Size(696, 70);
		this.paInstallingTop.TabIndex = 8;
		// 
		// laInstallingTitle
		// 
		this.laInstallingTitle.AutoSize = true;
		this.laInstallingTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.laInstallingTitle.Location = new System.Drawing.Point(20, 22);
		this.laInstallingTitle.Name = "laInstallingTitle";
		this.laInstallingTitle.Size = new System.Drawing.Size(88, 20);
		this.laInstallingTitle.TabIndex = 0;
		this.laInstallingTitle.Text = "Installing ...";
		// 
		// tpComplete
		// 
		this.tpComplete.BackColor = System.Drawing.SystemColors.Control;
		this.tpComplete.Controls.Add(this.gbVFPOLEDB);
		this.tpComplete.Controls.Add(this.buLog);
		this.tpComplete.Controls.Add(this.label3);
		this.tpComplete.Controls.Add(this.laCompleteClick);
		this.tpComplete.Controls.Add(this.laCompleteMsg);
		this.tpComplete.Controls.Add(this.paCompleteTop);
		this.tpComplete.Location = new System.Drawing.Point(4, 22);
		this.tpComplete.Margin = new System.Windows.Forms.Padding(0);
		this.tpComplete.Name = "tpComplete";
		this.tpComplete.Size = new System.Drawing.Size(696, 456);
		this.tpComplete.TabIndex = 6;
		this.tpComplete.Text = "tpComplete";
		// 
		// gbVFPOLEDB
		// 
		this.gbVFPOLEDB.Controls.Add(this.buVFPOLEDBInstall);
		this.gbVFPOLEDB.Controls.Add(this.laVFPOLEDBStatus);
		this.gbVFPOLEDB.Controls.Add(this.laVFPOLEDBStatusInfo);
		this.gbVFPOLEDB.Location = new System.Drawing.Point(24, 258);
		this.gbVFPOLEDB.Name = "gbVFPOLEDB";
		this.gbVFPOLEDB.Size = new System.Drawing.Size(639, 118);
		this.gbVFPOLEDB.TabIndex = 9;
		this.gbVFPOLEDB.TabStop = false;
		this.gbVFPOLEDB.Text = "Visual Fox Pro OLE DB Provider";
		// 
		// buVFPOLEDBInstall
		// 
		this.buVFPOLEDBInstall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.buVFPOLEDBInstall.Location = new System.Drawing.Point(23, 55);
		this.buVFPOLEDBInstall.Name = "buVFPOLEDBInstall";
		this.buVFPOLEDBInstall.Size = new System.Drawing.Size(373, 46);
		this.buVFPOLEDBInstall.TabIndex = 9;
		this.buVFPOLEDBInstall.Text = "Microsoft Visual Fox Pro OLE DB Provider (vfpoledb) Installer";
		this.buVFPOLEDBInstall.UseVisualStyleBackColor = true;
		this.buVFPOLEDBInstall.Click += new System.EventHandler(this.buVFPOLEDBInstall_Click);
		// 
		// laVFPOLEDBStatus
		// 
		this.laVFPOLEDBStatus.AutoSize = true;
		this.laVFPOLEDBStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.laVFPOLEDBStatus.Location = new System.Drawing.Point(20, 21);
		this.laVFPOLEDBStatus.Name = "laVFPOLEDBStatus";
		this.laVFPOLEDBStatus.Padding = new System.Windows.Forms.Padding(4);
		this.laVFPOLEDBStatus.Size = new System.Drawing.Size(101, 21);
		this.laVFPOLEDBStatus.TabIndex = 1;
		this.laVFPOLEDBStatus.Text = "Install Status - ";
		// 
		// laVFPOLEDBStatusInfo
		// 
		this.laVFPOLEDBStatusInfo.AutoSize = true;
		this.laVFPOLEDBStatusInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.laVFPOLEDBStatusInfo.Location = new System.Drawing.Point(119, 21);
		this.laVFPOLEDBStatusInfo.Name = "laVFPOLEDBStatusInfo";
		this.laVFPOLEDBStatusInfo.Padding = new System.Windows.Forms.Padding(4);
		this.laVFPOLEDBStatusInfo.Size = new System.Drawing.Size(92, 21);
		this.laVFPOLEDBStatusInfo.TabIndex = 0;
		this.laVFPOLEDBStatusInfo.Text = "OK - Installed";
		// 
		// buLog
		// 
		this.buLog.Location = new System.Drawing.Point(24, 199);
		this.buLog.Name = "buLog";
		this.buLog.Size = new System.Drawing.Size(75, 23);
		this.buLog.TabIndex = 8;
		this.buLog.Text = "&View Log File";
		this.buLog.UseVisualStyleBackColor = true;
		this.buLog.Click += new System.EventHandler(this.buLog_Click);
		// 
		// label3
		// 
		this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.label3.Dock = System.Windows.Forms.DockStyle.Top;
		this.label3.Location = new System.Drawing.Point(0, 64);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(696, 2);
		this.label3.TabIndex = 7;
		// 
		// laCompleteClick
		// 
		this.laCompleteClick.AutoSize = true;
		this.laCompleteClick.Location = new System.Drawing.Point(21, 135);
		this.laCompleteClick.Name = "laCompleteClick";
		this.laCompleteClick.Size = new System.Drawing.Size(59, 13);
		this.laCompleteClick.TabIndex = 6;
		this.laCompleteClick.Text = "Click Close";
		// 
		// laCompleteMsg
		// 
		this.laCompleteMsg.AutoSize = true;
		this.laCompleteMsg.Location = new System.Drawing.Point(21, 101);
		this.laCompleteMsg.Name = "laCompleteMsg";
		this.laCompleteMsg.Size = new System.Drawing.Size(174, 13);
		this.laCompleteMsg.TabIndex = 5;
		this.laCompleteMsg.Text = "Setup is now complete, Thank you.";
		// 
		// paCompleteTop
		// 
		this.paCompleteTop.BackColor = System.Drawing.SystemColors.Window;
		this.paCompleteTop.Controls.Add(this.pictureBox5);
		this.paCompleteTop.Controls.Add(this.laCompleteTitle);
		this.paCompleteTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.paCompleteTop.Location = new System.Drawing.Point(0, 0);
		this.paCompleteTop.Name = "paCompleteTop";
		this.paCompleteTop.Size = new System.Drawing.Size(696, 64);
		this.paCompleteTop.TabIndex = 4;
		// 
		// pictureBox5
		// 
		this.pictureBox5.BackgroundImage = global::Renbedor.Properties.Resources.ZalvivikLogo;
		this.pictureBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.pictureBox5.Location = new System.Drawing.Point(641, 0);
		this.pictureBox5.Name = "pictureBox5";
		this.pictureBox5.Size = new System.Drawing.Size(65, 64);
		this.pictureBox5.TabIndex = 4;
		this.pictureBox5.TabStop = false;
		// 
		// laCompleteTitle
		// 
		this.laCompleteTitle.AutoSize = true;
		this.laCompleteTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.laCompleteTitle.Location = new System.Drawing.Point(20, 22);
		this.laCompleteTitle.Name = "laCompleteTitle";
		this.laCompleteTitle.Size = new System.Drawing.Size(369, 20);
		this.laCompleteTitle.TabIndex = 0;
		this.laCompleteTitle.Text = "Renbedor/reCare - Database Connector - Complete";
		// 
		// paBottom
		// 
		this.paBottom.Controls.Add(this.laBottomDiv);
		this.paBottom.Controls.Add(this.buCancel);
		this.paBottom.Controls.Add(this.buBack);
		this.paBottom.Controls.Add(this.buNext);
		this.paBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.paBottom.Location = new System.Drawing.Point(0, 425);
		this.paBottom.Name = "paBottom";
		this.paBottom.Size = new System.Drawing.Size(704, 57);
		this.paBottom.TabIndex = 2;
		// 
		// laBottomDiv
		// 
		this.laBottomDiv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.laBottomDiv.Dock = System.Windows.Forms.DockStyle.Top;
		this.laBottomDiv.Location = new System.Drawing.Point(0, 0);
		this.laBottomDiv.Name = "laBottomDiv";
		this.laBottomDiv.Size = new System.Drawing.Size(704, 2);
		this.laBottomDiv.TabIndex = 4;
		// 
		// buCancel
		// 
		this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.buCancel.Location = new System.Drawing.Point(396, 15);
		this.buCancel.Name = "buCancel";
		this.buCancel.Size = new System.Drawing.Size(92, 29);
		this.buCancel.TabIndex = 2;
		this.buCancel.Text = "Cancel";
		this.buCancel.UseVisualStyleBackColor = true;
		this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
		// 
		// buBack
		// 
		this.buBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.buBack.Location = new System.Drawing.Point(494, 15);
		this.buBack.Name = "buBack";
		this.buBack.Size = new System.Drawing.Size(92, 29);
		this.buBack.TabIndex = 1;
		this.buBack.Text = "< &Back";
		this.buBack.UseVisualStyleBackColor = true;
		this.buBack.Click += new System.EventHandler(this.buBack_Click);
		// 
		// buNext
		// 
		this.buNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.buNext.Location = new System.Drawing.Point(592, 15);
		this.buNext.Name = "buNext";
		this.buNext.Size = new System.Drawing.Size(92, 29);
		this.buNext.TabIndex = 0;
		this.buNext.Text = "Next >";
		this.buNext.UseVisualStyleBackColor = true;
		this.buNext.Click += new System.EventHandler(this.buOkNext_Click);
		// 
		// fbdDatabaseFolder
		// 
		this.fbdDatabaseFolder.RootFolder = System.Environment.SpecialFolder.MyComputer;
		// 
		// rbESE
		// 
		this.rbESE.AutoSize = true;
		this.rbESE.Cursor = System.Windows.Forms.Cursors.Default;
		this.rbESE.Location = new System.Drawing.Point(243, 13);
		this.rbESE.Margin = new System.Windows.Forms.Padding(0);
		this.rbESE.Name = "rbESE";
		this.rbESE.Size = new System.Drawing.Size(73, 17);
		this.rbESE.TabIndex = 5;
		this.rbESE.Text = "ESE (edb)";
		this.rbESE.UseVisualStyleBackColor = true;
		this.rbESE.Click += new System.EventHandler(this.rbProvider_Click);
		// 
		// ConfigForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(704, 482);
		this.Controls.Add(this.paBottom);
		this.Controls.Add(this.tcSetup);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "ConfigForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "SETUP - Renbedor/reCare  - Database Connector";
		this.Load += new System.EventHandler(this.OnLoad);
		this.Shown += new System.EventHandler(this.OnShow);
		this.tcSetup.ResumeLayout(false);
		this.tpWelcome.ResumeLayout(false);
		this.tpWelcome.PerformLayout();
		this.paWelcomeTop.ResumeLayout(false);
		this.paWelcomeTop.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		this.tpLicense.ResumeLayout(false);
		this.tpLicense.PerformLayout();
		this.paTop.ResumeLayout(false);
		this.paTop.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
		this.tpOptions.ResumeLayout(false);
		this.tpOptions.PerformLayout();
		this.gbMaintenance.ResumeLayout(false);
		this.gbMaintenance.PerformLayout();
		this.paOpTop.ResumeLayout(false);
		this.paOpTop.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
		this.tpFolder.ResumeLayout(false);
		this.tpFolder.PerformLayout();
		this.paFolderTop.ResumeLayout(false);
		this.paFolderTop.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
		this.tpDatabase.ResumeLayout(false);
		this.tpDatabase.PerformLayout();
		this.gbDatabaseProvider.ResumeLayout(false);
		this.gbDatabaseProvider.PerformLayout();
		this.paDatabaseTop.ResumeLayout(false);
		this.paDatabaseTop.PerformLayout();
		this.tpInstalling.ResumeLayout(false);
		this.tpInstalling.PerformLayout();
		this.paInstallingTop.ResumeLayout(false);
		this.paInstallingTop.PerformLayout();
		this.tpComplete.ResumeLayout(false);
		this.tpComplete.PerformLayout();
		this.gbVFPOLEDB.ResumeLayout(false);
		this.gbVFPOLEDB.PerformLayout();
		this.paCompleteTop.ResumeLayout(false);
		this.paCompleteTop.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
		this.paBottom.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
} // Renbedor
