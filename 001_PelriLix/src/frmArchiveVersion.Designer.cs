using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PelriLix.Storage;
namespace PelriLix
{
	internal class frmArchiveVersion : Form
	{
		private const string TYPE_TABLE = "U";

		private const string TYPE_VIEW = "V";

		private const string TYPE_SP1 = "P";

		private const string TYPE_SP2 = "RF";

		private const string TYPE_FUNCTION1 = "FN";

		private const string TYPE_FUNCTION2 = "IF";

		private const string TYPE_FUNCTION3 = "TF";

		private const string TYPE_UNIQUE_CONSTRAINT = "UQ";

		private const string TYPE_INDEX = "IND";

		private const string TYPE_TRIGGER = "TR";

		private const string TYPE_PK = "PK";

		private const string TYPE_FK = "F";

		private const string TYPE_CHECK_CONSTRAINT = "C";

		private const string TYPE_RULE = "R";

		private const string TYPE_DEFAULT = "D";

		private const string TYPE_USER = "USER";

		private const string TYPE_DATABASE_ROLE = "ROLE";

		private const string TYPE_USER_DEFINED_DATA_TYPE = "UDDT";

		private const string TYPE_FULL_TEXT_CATALOG = "FTC";

		private Button cmdBack;

		private Button cmdNext;

		private Button cmdCancel;

		private Panel pnlVersionInfo;

		private Label lblVersionName;

		private TextBox txtVersionName;

		private Label lblArchivedBy;

		private Label lblDate;

		private Label lblDescription;

		private TextBox txtArchivedBy;

		private TextBox txtDate;

		private TextBox txtDescription;

		private Panel pnlDBInfo;

		private LinkLabel lnkConnect;

		private RadioButton optSQLAuth;

		private RadioButton optNTAuth;

		private Label label3;

		private Label lblUserName;

		private TextBox txtUserName;

		private TextBox txtPassword;

		private Label lblServerName;

		private Label label9;

		private Label lblDBName;

		private Panel pnlLine;

		private Panel pnlFinishMessage;

		private Label lblErrorMsg;

		private Label lblFinishTitle;

		private Label lblStatus;

		private Panel pnlForProgressBar;

		private frmArchiveVersion.ArchiveVersionStepType m_CurrentStep;

		private Label lblStepTitle;

		private bool m_bMigrateArchive;

		private bool m_bIsError;

		private bool m_bIsCanceled;

		private string m_strServerName;

		private string m_strDBName;

		private string m_strDBUserName;

		private string m_strPassword;

		private bool m_bNTAuthentication;

		private string m_strCollation;

		private DBDSTableList m_dsTableList;

		private string m_ArchiveDataTableList;

		private bool m_bDataArchive;

		private bool m_bPrivateVersion;

		private DataBaseSide m_DataBaseSide;

		private ComboBox cboDatabase;

		private ComboBox cboServers;

		private Label lblLocation;

		private Label lblDatabase;

		private Label lblSName;

		private Label lblDName;

		private Panel pnlDataTables;

		private Label label4;

		private Label Tables;

		private Label lblArchiveCount;

		private ListView lst_LiveTables;

		private Button btnUnArchiveAll;

		private Button btnUnArchive;

		private Button btnArchive;

		private Button btnArchiveAll;

		private ListView lst_ArchiveTables;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private Label label1;

		private CheckBox cb_DataArchive;

		private Panel pnlArchiveOpenning;

		private System.ComponentModel.IContainer components = null;

		private DBDataBaseHelper m_DBDataBaseHelper;

		private HelpProvider helpProvider1;

		private LinkLabel lnkVersionBrowse;

		private CheckBox cb_PrivateVersion;

		private Button btnDependending;

		private Button btnDependency;

		private ImageList imgListLv;

		private DBProgressBar pbrVersionArchive;

		private TextBox txtScheduledTaskScript;

		private Button cmdScheduledTaskScript;

		private GroupBox groupBox3;

		private bool m_bCaseSensetivity;

		public frmArchiveVersion.UpdateDBDiffVersionList updateDBDiffVersionList;

		public frmArchiveVersion(DataBaseSide inDataBaseSide, ServerDB inServerDB)
		{
			this.InitializeComponent();
			this.m_strServerName = inServerDB.ServerName;
			this.m_strDBName = inServerDB.DBName;
			this.m_strDBUserName = inServerDB.UserName;
			this.m_strPassword = inServerDB.Password;
			this.m_bNTAuthentication = inServerDB.IsNTAuthentication;
			this.m_strCollation = inServerDB.DBCollation;
			this.m_bMigrateArchive = false;
			this.m_bIsError = false;
			this.m_bIsCanceled = false;
			this.m_DataBaseSide = inDataBaseSide;
			this.m_bDataArchive = this.cb_DataArchive.Checked;
			this.SetDBSettings();
			this.m_CurrentStep = frmArchiveVersion.ArchiveVersionStepType.ArchiveOpenning;
			this.showStep(this.m_CurrentStep);
			this.m_DBDataBaseHelper = new DBDataBaseHelper(inServerDB);
			this.m_bCaseSensetivity = inServerDB.CaseSensetivity;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(frmArchiveVersion));
			this.pnlLine = new Panel();
			this.cmdBack = new Button();
			this.cmdNext = new Button();
			this.cmdCancel = new Button();
			this.pnlVersionInfo = new Panel();
			this.lnkVersionBrowse = new LinkLabel();
			this.lblDName = new Label();
			this.lblSName = new Label();
			this.lblDatabase = new Label();
			this.lblLocation = new Label();
			this.lblStatus = new Label();
			this.pnlForProgressBar = new Panel();
			this.pbrVersionArchive = new DBProgressBar();
			this.txtDescription = new TextBox();
			this.txtDate = new TextBox();
			this.txtArchivedBy = new TextBox();
			this.lblDescription = new Label();
			this.lblDate = new Label();
			this.lblArchivedBy = new Label();
			this.txtVersionName = new TextBox();
			this.lblVersionName = new Label();
			this.pnlDBInfo = new Panel();
			this.label3 = new Label();
			this.lblDBName = new Label();
			this.lnkConnect = new LinkLabel();
			this.cboDatabase = new ComboBox();
			this.optSQLAuth = new RadioButton();
			this.label9 = new Label();
			this.lblUserName = new Label();
			this.lblServerName = new Label();
			this.optNTAuth = new RadioButton();
			this.txtUserName = new TextBox();
			this.txtPassword = new TextBox();
			this.cboServers = new ComboBox();
			this.pnlFinishMessage = new Panel();
			this.lblErrorMsg = new Label();
			this.lblFinishTitle = new Label();
			this.lblStepTitle = new Label();
			this.pnlDataTables = new Panel();
			this.btnDependending = new Button();
			this.btnDependency = new Button();
			this.label4 = new Label();
			this.Tables = new Label();
			this.lst_LiveTables = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.imgListLv = new ImageList(this.components);
			this.btnUnArchiveAll = new Button();
			this.btnUnArchive = new Button();
			this.btnArchive = new Button();
			this.btnArchiveAll = new Button();
			this.lst_ArchiveTables = new ListView();
			this.columnHeader2 = new ColumnHeader();
			this.lblArchiveCount = new Label();
			this.pnlArchiveOpenning = new Panel();
			this.groupBox3 = new GroupBox();
			this.txtScheduledTaskScript = new TextBox();
			this.cmdScheduledTaskScript = new Button();
			this.cb_PrivateVersion = new CheckBox();
			this.cb_DataArchive = new CheckBox();
			this.label1 = new Label();
			this.helpProvider1 = new HelpProvider();
			this.pnlVersionInfo.SuspendLayout();
			this.pnlForProgressBar.SuspendLayout();
			this.pnlDBInfo.SuspendLayout();
			this.pnlFinishMessage.SuspendLayout();
			this.pnlDataTables.SuspendLayout();
			this.pnlArchiveOpenning.SuspendLayout();
			base.SuspendLayout();
			this.pnlLine.BackColor = Color.White;
			this.pnlLine.Location = new System.Drawing.Point(8, 320);
			this.pnlLine.Name = "pnlLine";
			this.pnlLine.Size = new System.Drawing.Size(416, 8);
			this.pnlLine.TabIndex = 60;
			this.cmdBack.BackColor = Color.FromArgb(207, 224, 238);
			this.cmdBack.FlatStyle = FlatStyle.Popup;
			this.cmdBack.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmdBack.Location = new System.Drawing.Point(162, 336);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new System.Drawing.Size(78, 24);
			this.cmdBack.TabIndex = 61;
			this.cmdBack.Text = "<< &Back";
			this.cmdBack.Click += new EventHandler(this.cmdBack_Click);
			this.cmdNext.BackColor = Color.FromArgb(207, 224, 238);
			this.cmdNext.FlatStyle = FlatStyle.Popup;
			this.cmdNext.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmdNext.Location = new System.Drawing.Point(253, 336);
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.Size = new System.Drawing.Size(78, 24);
			this.cmdNext.TabIndex = 62;
			this.cmdNext.Text = "&Next >>";
			this.cmdNext.Click += new EventHandler(this.cmdNext_Click);
			this.cmdCancel.BackColor = Color.FromArgb(207, 224, 238);
			this.cmdCancel.FlatStyle = FlatStyle.Popup;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmdCancel.Location = new System.Drawing.Point(344, 336);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(78, 24);
			this.cmdCancel.TabIndex = 63;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
			this.pnlVersionInfo.BorderStyle = BorderStyle.FixedSingle;
			this.pnlVersionInfo.Controls.Add(this.lnkVersionBrowse);
			this.pnlVersionInfo.Controls.Add(this.lblDName);
			this.pnlVersionInfo.Controls.Add(this.lblSName);
			this.pnlVersionInfo.Controls.Add(this.lblDatabase);
			this.pnlVersionInfo.Controls.Add(this.lblLocation);
			this.pnlVersionInfo.Controls.Add(this.lblStatus);
			this.pnlVersionInfo.Controls.Add(this.pnlForProgressBar);
			this.pnlVersionInfo.Controls.Add(this.txtDescription);
			this.pnlVersionInfo.Controls.Add(this.txtDate);
			this.pnlVersionInfo.Controls.Add(this.txtArchivedBy);
			this.pnlVersionInfo.Controls.Add(this.lblDescription);
			this.pnlVersionInfo.Controls.Add(this.lblDate);
			this.pnlVersionInfo.Controls.Add(this.lblArchivedBy);
			this.pnlVersionInfo.Controls.Add(this.txtVersionName);
			this.pnlVersionInfo.Controls.Add(this.lblVersionName);
			this.pnlVersionInfo.Location = new System.Drawing.Point(8, 40);
			this.pnlVersionInfo.Name = "pnlVersionInfo";
			this.pnlVersionInfo.Size = new System.Drawing.Size(416, 272);
			this.pnlVersionInfo.TabIndex = 64;
			this.pnlVersionInfo.Paint += new PaintEventHandler(this.pnlVersionInfo_Paint);
			this.lnkVersionBrowse.BackColor = Color.FromArgb(220, 229, 207);
			this.lnkVersionBrowse.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lnkVersionBrowse.LinkColor = Color.Blue;
			this.lnkVersionBrowse.Location = new System.Drawing.Point(96, 224);
			this.lnkVersionBrowse.Name = "lnkVersionBrowse";
			this.lnkVersionBrowse.Size = new System.Drawing.Size(232, 16);
			this.lnkVersionBrowse.TabIndex = 45;
			this.lnkVersionBrowse.TabStop = true;
			this.lnkVersionBrowse.Text = "Open Version";
			this.lnkVersionBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lnkVersionBrowse.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkVersionBrowse_LinkClicked);
			this.lblDName.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold);
			this.lblDName.Location = new System.Drawing.Point(104, 40);
			this.lblDName.Name = "lblDName";
			this.lblDName.Size = new System.Drawing.Size(296, 16);
			this.lblDName.TabIndex = 24;
			this.lblSName.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblSName.Location = new System.Drawing.Point(104, 16);
			this.lblSName.Name = "lblSName";
			this.lblSName.Size = new System.Drawing.Size(296, 16);
			this.lblSName.TabIndex = 23;
			this.lblDatabase.Font = new System.Drawing.Font("Arial", 9f);
			this.lblDatabase.Location = new System.Drawing.Point(8, 40);
			this.lblDatabase.Name = "lblDatabase";
			this.lblDatabase.Size = new System.Drawing.Size(64, 16);
			this.lblDatabase.TabIndex = 22;
			this.lblDatabase.Text = "Database";
			this.lblLocation.Font = new System.Drawing.Font("Arial", 9f);
			this.lblLocation.Location = new System.Drawing.Point(8, 16);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(56, 16);
			this.lblLocation.TabIndex = 21;
			this.lblLocation.Text = "Location";
			this.lblStatus.Location = new System.Drawing.Point(8, 184);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(56, 16);
			this.lblStatus.TabIndex = 20;
			this.pnlForProgressBar.BorderStyle = BorderStyle.FixedSingle;
			this.pnlForProgressBar.Controls.Add(this.pbrVersionArchive);
			this.pnlForProgressBar.DockPadding.All = -1;
			this.pnlForProgressBar.Location = new System.Drawing.Point(8, 248);
			this.pnlForProgressBar.Name = "pnlForProgressBar";
			this.pnlForProgressBar.Size = new System.Drawing.Size(400, 16);
			this.pnlForProgressBar.TabIndex = 19;
			this.pbrVersionArchive.BackColor = SystemColors.Control;
			this.pbrVersionArchive.BackgroundBitmap = null;
			this.pbrVersionArchive.BackgroundColor = Color.FromArgb(220, 229, 207);
			this.pbrVersionArchive.Border3D = Border3DStyle.Raised;
			this.pbrVersionArchive.BorderColor = Color.Black;
			this.pbrVersionArchive.Dock = DockStyle.Fill;
			this.pbrVersionArchive.Enable3DBorder = true;
			this.pbrVersionArchive.ForegroundBitmap = null;
			this.pbrVersionArchive.ForegroundColor = Color.RoyalBlue;
			this.pbrVersionArchive.GradientEndColor = Color.Empty;
			this.pbrVersionArchive.GradientMiddleColor = Color.Empty;
			this.pbrVersionArchive.GradientStartColor = Color.Empty;
			this.pbrVersionArchive.Location = new System.Drawing.Point(-1, -1);
			this.pbrVersionArchive.Maximum = 100;
			this.pbrVersionArchive.Minimum = 0;
			this.pbrVersionArchive.Name = "pbrVersionArchive";
			this.pbrVersionArchive.Orientation = Orientation.Horizontal;
			this.pbrVersionArchive.ProgressText = "";
			this.pbrVersionArchive.ProgressTextColor = Color.Empty;
			this.pbrVersionArchive.ProgressTextHiglightColor = Color.Empty;
			this.pbrVersionArchive.ShowProgressText = true;
			this.pbrVersionArchive.Size = new System.Drawing.Size(400, 16);
			this.pbrVersionArchive.Smooth = true;
			this.pbrVersionArchive.Step = 1;
			this.pbrVersionArchive.TabIndex = 6;
			this.pbrVersionArchive.Value = 0;
			this.pbrVersionArchive.WaitingGradientSize = 30;
			this.pbrVersionArchive.WaitingSpeed = 25;
			this.pbrVersionArchive.WaitingStep = 5;
			this.txtDescription.BackColor = Color.White;
			this.txtDescription.Location = new System.Drawing.Point(96, 160);
			this.txtDescription.MaxLength = 500;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(304, 56);
			this.txtDescription.TabIndex = 7;
			this.txtDescription.Text = "";
			this.txtDate.BackColor = Color.White;
			this.txtDate.Enabled = false;
			this.txtDate.Location = new System.Drawing.Point(96, 128);
			this.txtDate.Name = "txtDate";
			this.txtDate.Size = new System.Drawing.Size(304, 20);
			this.txtDate.TabIndex = 6;
			this.txtDate.Text = "";
			this.txtArchivedBy.BackColor = Color.LightGray;
			this.txtArchivedBy.Enabled = false;
			this.txtArchivedBy.Location = new System.Drawing.Point(96, 96);
			this.txtArchivedBy.Name = "txtArchivedBy";
			this.txtArchivedBy.Size = new System.Drawing.Size(304, 20);
			this.txtArchivedBy.TabIndex = 5;
			this.txtArchivedBy.Text = "";
			this.lblDescription.Font = new System.Drawing.Font("Arial", 9f);
			this.lblDescription.Location = new System.Drawing.Point(8, 160);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(72, 16);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "Description";
			this.lblDate.Font = new System.Drawing.Font("Arial", 9f);
			this.lblDate.Location = new System.Drawing.Point(8, 128);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(48, 16);
			this.lblDate.TabIndex = 3;
			this.lblDate.Text = "Date";
			this.lblArchivedBy.Font = new System.Drawing.Font("Arial", 9f);
			this.lblArchivedBy.Location = new System.Drawing.Point(8, 96);
			this.lblArchivedBy.Name = "lblArchivedBy";
			this.lblArchivedBy.Size = new System.Drawing.Size(72, 16);
			this.lblArchivedBy.TabIndex = 2;
			this.lblArchivedBy.Text = "Archived by";
			this.txtVersionName.BackColor = Color.White;
			this.txtVersionName.Location = new System.Drawing.Point(96, 64);
			this.txtVersionName.MaxLength = 100;
			this.txtVersionName.Name = "txtVersionName";
			this.txtVersionName.Size = new System.Drawing.Size(304, 20);
			this.txtVersionName.TabIndex = 1;
			this.txtVersionName.Text = "";
			this.lblVersionName.Font = new System.Drawing.Font("Arial", 9f);
			this.lblVersionName.Location = new System.Drawing.Point(8, 64);
			this.lblVersionName.Name = "lblVersionName";
			this.lblVersionName.Size = new System.Drawing.Size(88, 16);
			this.lblVersionName.TabIndex = 0;
			this.lblVersionName.Text = "Version name";
			this.pnlDBInfo.BorderStyle = BorderStyle.FixedSingle;
			this.pnlDBInfo.Controls.Add(this.label3);
			this.pnlDBInfo.Controls.Add(this.lblDBName);
			this.pnlDBInfo.Controls.Add(this.lnkConnect);
			this.pnlDBInfo.Controls.Add(this.cboDatabase);
			this.pnlDBInfo.Controls.Add(this.optSQLAuth);
			this.pnlDBInfo.Controls.Add(this.label9);
			this.pnlDBInfo.Controls.Add(this.lblUserName);
			this.pnlDBInfo.Controls.Add(this.lblServerName);
			this.pnlDBInfo.Controls.Add(this.optNTAuth);
			this.pnlDBInfo.Controls.Add(this.txtUserName);
			this.pnlDBInfo.Controls.Add(this.txtPassword);
			this.pnlDBInfo.Controls.Add(this.cboServers);
			this.pnlDBInfo.Location = new System.Drawing.Point(8, 40);
			this.pnlDBInfo.Name = "pnlDBInfo";
			this.pnlDBInfo.Size = new System.Drawing.Size(416, 272);
			this.pnlDBInfo.TabIndex = 65;
			this.pnlDBInfo.Paint += new PaintEventHandler(this.pnlDBInfo_Paint);
			this.label3.BackColor = Color.FromArgb(220, 229, 207);
			this.label3.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label3.Location = new System.Drawing.Point(16, 160);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 16);
			this.label3.TabIndex = 70;
			this.label3.Text = "Password";
			this.lblDBName.BackColor = Color.FromArgb(220, 229, 207);
			this.lblDBName.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDBName.Location = new System.Drawing.Point(16, 216);
			this.lblDBName.Name = "lblDBName";
			this.lblDBName.Size = new System.Drawing.Size(160, 16);
			this.lblDBName.TabIndex = 71;
			this.lblDBName.Text = " Databases";
			this.lnkConnect.BackColor = Color.FromArgb(220, 229, 207);
			this.lnkConnect.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lnkConnect.Location = new System.Drawing.Point(304, 216);
			this.lnkConnect.Name = "lnkConnect";
			this.lnkConnect.Size = new System.Drawing.Size(88, 16);
			this.lnkConnect.TabIndex = 65;
			this.lnkConnect.TabStop = true;
			this.lnkConnect.Text = "Connect";
			this.lnkConnect.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.cboDatabase.BackColor = Color.White;
			this.cboDatabase.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboDatabase.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cboDatabase.ForeColor = Color.Black;
			this.cboDatabase.ItemHeight = 15;
			this.cboDatabase.Location = new System.Drawing.Point(16, 232);
			this.cboDatabase.Name = "cboDatabase";
			this.cboDatabase.Size = new System.Drawing.Size(384, 23);
			this.cboDatabase.Sorted = true;
			this.cboDatabase.TabIndex = 66;
			this.optSQLAuth.BackColor = Color.FromArgb(220, 229, 207);
			this.optSQLAuth.Checked = true;
			this.optSQLAuth.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.optSQLAuth.Location = new System.Drawing.Point(16, 88);
			this.optSQLAuth.Name = "optSQLAuth";
			this.optSQLAuth.Size = new System.Drawing.Size(208, 16);
			this.optSQLAuth.TabIndex = 62;
			this.optSQLAuth.TabStop = true;
			this.optSQLAuth.Text = "Using SQL Server Authentication";
			this.label9.BackColor = Color.FromArgb(220, 229, 207);
			this.label9.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label9.Location = new System.Drawing.Point(16, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(240, 16);
			this.label9.TabIndex = 68;
			this.label9.Text = "SQL Servers";
			this.lblUserName.BackColor = Color.FromArgb(220, 229, 207);
			this.lblUserName.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblUserName.Location = new System.Drawing.Point(16, 120);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(120, 16);
			this.lblUserName.TabIndex = 69;
			this.lblUserName.Text = "User Name";
			this.lblServerName.BackColor = Color.FromArgb(220, 229, 207);
			this.lblServerName.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblServerName.Location = new System.Drawing.Point(56, 16);
			this.lblServerName.Name = "lblServerName";
			this.lblServerName.Size = new System.Drawing.Size(240, 16);
			this.lblServerName.TabIndex = 67;
			this.lblServerName.Text = "SQL Servers";
			this.optNTAuth.BackColor = Color.FromArgb(220, 229, 207);
			this.optNTAuth.Enabled = false;
			this.optNTAuth.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.optNTAuth.Location = new System.Drawing.Point(16, 64);
			this.optNTAuth.Name = "optNTAuth";
			this.optNTAuth.Size = new System.Drawing.Size(192, 16);
			this.optNTAuth.TabIndex = 61;
			this.optNTAuth.Text = "Using Windows Authentication";
			this.txtUserName.BackColor = Color.White;
			this.txtUserName.BorderStyle = BorderStyle.FixedSingle;
			this.txtUserName.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtUserName.ForeColor = Color.Black;
			this.txtUserName.Location = new System.Drawing.Point(16, 136);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(384, 21);
			this.txtUserName.TabIndex = 63;
			this.txtUserName.Text = "";
			this.txtPassword.BackColor = Color.White;
			this.txtPassword.BorderStyle = BorderStyle.FixedSingle;
			this.txtPassword.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtPassword.ForeColor = Color.Black;
			this.txtPassword.Location = new System.Drawing.Point(16, 176);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(384, 21);
			this.txtPassword.TabIndex = 64;
			this.txtPassword.Text = "";
			this.cboServers.BackColor = Color.White;
			this.cboServers.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboServers.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cboServers.ForeColor = Color.Black;
			this.cboServers.ItemHeight = 15;
			this.cboServers.Location = new System.Drawing.Point(16, 32);
			this.cboServers.Name = "cboServers";
			this.cboServers.Size = new System.Drawing.Size(384, 23);
			this.cboServers.TabIndex = 60;
			this.pnlFinishMessage.BorderStyle = BorderStyle.FixedSingle;
			this.pnlFinishMessage.Controls.Add(this.lblErrorMsg);
			this.pnlFinishMessage.Controls.Add(this.lblFinishTitle);
			this.pnlFinishMessage.Location = new System.Drawing.Point(8, 40);
			this.pnlFinishMessage.Name = "pnlFinishMessage";
			this.pnlFinishMessage.Size = new System.Drawing.Size(416, 272);
			this.pnlFinishMessage.TabIndex = 66;
			this.lblErrorMsg.Location = new System.Drawing.Point(8, 48);
			this.lblErrorMsg.Name = "lblErrorMsg";
			this.lblErrorMsg.Size = new System.Drawing.Size(392, 208);
			this.lblErrorMsg.TabIndex = 1;
			this.lblErrorMsg.Text = "lblErrorMsg";
			this.lblFinishTitle.Location = new System.Drawing.Point(8, 16);
			this.lblFinishTitle.Name = "lblFinishTitle";
			this.lblFinishTitle.Size = new System.Drawing.Size(392, 16);
			this.lblFinishTitle.TabIndex = 0;
			this.lblFinishTitle.Text = "lblFinishTitle";
			this.lblStepTitle.BorderStyle = BorderStyle.FixedSingle;
			this.lblStepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 177);
			this.lblStepTitle.Location = new System.Drawing.Point(8, 16);
			this.lblStepTitle.Name = "lblStepTitle";
			this.lblStepTitle.Size = new System.Drawing.Size(416, 20);
			this.lblStepTitle.TabIndex = 67;
			this.lblStepTitle.Text = "lblStepTitle";
			this.pnlDataTables.BorderStyle = BorderStyle.FixedSingle;
			this.pnlDataTables.Controls.Add(this.btnDependending);
			this.pnlDataTables.Controls.Add(this.btnDependency);
			this.pnlDataTables.Controls.Add(this.label4);
			this.pnlDataTables.Controls.Add(this.Tables);
			this.pnlDataTables.Controls.Add(this.lst_LiveTables);
			this.pnlDataTables.Controls.Add(this.btnUnArchiveAll);
			this.pnlDataTables.Controls.Add(this.btnUnArchive);
			this.pnlDataTables.Controls.Add(this.btnArchive);
			this.pnlDataTables.Controls.Add(this.btnArchiveAll);
			this.pnlDataTables.Controls.Add(this.lst_ArchiveTables);
			this.pnlDataTables.Controls.Add(this.lblArchiveCount);
			this.pnlDataTables.Location = new System.Drawing.Point(8, 40);
			this.pnlDataTables.Name = "pnlDataTables";
			this.pnlDataTables.Size = new System.Drawing.Size(416, 272);
			this.pnlDataTables.TabIndex = 70;
			this.btnDependending.BackColor = Color.FromArgb(207, 224, 238);
			this.btnDependending.FlatStyle = FlatStyle.Popup;
			this.btnDependending.Location = new System.Drawing.Point(184, 240);
			this.btnDependending.Name = "btnDependending";
			this.btnDependending.Size = new System.Drawing.Size(224, 24);
			this.btnDependending.TabIndex = 48;
			this.btnDependending.Text = "Get objects that selection depends on";
			this.btnDependending.Click += new EventHandler(this.btnDependending_Click);
			this.btnDependency.BackColor = Color.FromArgb(207, 224, 238);
			this.btnDependency.FlatStyle = FlatStyle.Popup;
			this.btnDependency.Location = new System.Drawing.Point(184, 212);
			this.btnDependency.Name = "btnDependency";
			this.btnDependency.Size = new System.Drawing.Size(224, 24);
			this.btnDependency.TabIndex = 47;
			this.btnDependency.Text = "Get objects that depend on selection";
			this.btnDependency.Click += new EventHandler(this.btnDependency_Click);
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 177);
			this.label4.Location = new System.Drawing.Point(184, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 16);
			this.label4.TabIndex = 19;
			this.label4.Text = "Tables to archive";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.Tables.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 177);
			this.Tables.Location = new System.Drawing.Point(8, 8);
			this.Tables.Name = "Tables";
			this.Tables.Size = new System.Drawing.Size(120, 16);
			this.Tables.TabIndex = 18;
			this.Tables.Text = "Live server DB tables";
			this.Tables.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lst_LiveTables.BackColor = Color.White;
			this.lst_LiveTables.BorderStyle = BorderStyle.FixedSingle;
			this.lst_LiveTables.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader1
			});
			this.lst_LiveTables.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 177);
			this.lst_LiveTables.ForeColor = Color.Black;
			this.lst_LiveTables.FullRowSelect = true;
			this.lst_LiveTables.HeaderStyle = ColumnHeaderStyle.None;
			this.lst_LiveTables.ImeMode = ImeMode.NoControl;
			this.lst_LiveTables.Location = new System.Drawing.Point(2, 32);
			this.lst_LiveTables.Name = "lst_LiveTables";
			this.lst_LiveTables.Size = new System.Drawing.Size(148, 232);
			this.lst_LiveTables.SmallImageList = this.imgListLv;
			this.lst_LiveTables.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lst_LiveTables.TabIndex = 16;
			this.lst_LiveTables.View = System.Windows.Forms.View.Details;
			this.lst_LiveTables.DoubleClick += new EventHandler(this.btnArchive_Click);
			this.lst_LiveTables.SelectedIndexChanged += new EventHandler(this.lst_LiveTables_SelectedIndexChanged);
			this.columnHeader1.Text = "Live Tables";
			this.columnHeader1.Width = 130;
			this.imgListLv.ImageSize = new System.Drawing.Size(16, 16);
			this.imgListLv.ImageStream = (ImageListStreamer)resourceManager.GetObject("imgListLv.ImageStream");
			this.imgListLv.TransparentColor = Color.Transparent;
			this.btnUnArchiveAll.BackColor = Color.FromArgb(207, 224, 238);
			this.btnUnArchiveAll.FlatStyle = FlatStyle.Popup;
			this.btnUnArchiveAll.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnUnArchiveAll.Location = new System.Drawing.Point(152, 152);
			this.btnUnArchiveAll.Name = "btnUnArchiveAll";
			this.btnUnArchiveAll.Size = new System.Drawing.Size(30, 30);
			this.btnUnArchiveAll.TabIndex = 15;
			this.btnUnArchiveAll.Text = "<<";
			this.btnUnArchiveAll.Click += new EventHandler(this.btnUnArchiveAll_Click);
			this.btnUnArchive.BackColor = Color.FromArgb(207, 224, 238);
			this.btnUnArchive.FlatStyle = FlatStyle.Popup;
			this.btnUnArchive.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnUnArchive.Location = new System.Drawing.Point(152, 120);
			this.btnUnArchive.Name = "btnUnArchive";
			this.btnUnArchive.Size = new System.Drawing.Size(30, 30);
			this.btnUnArchive.TabIndex = 14;
			this.btnUnArchive.Text = "<";
			this.btnUnArchive.Click += new EventHandler(this.btnUnArchive_Click);
			this.btnArchive.BackColor = Color.FromArgb(207, 224, 238);
			this.btnArchive.FlatStyle = FlatStyle.Popup;
			this.btnArchive.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnArchive.Location = new System.Drawing.Point(152, 88);
			this.btnArchive.Name = "btnArchive";
			this.btnArchive.Size = new System.Drawing.Size(30, 30);
			this.btnArchive.TabIndex = 13;
			this.btnArchive.Text = ">";
			this.btnArchive.Click += new EventHandler(this.btnArchive_Click);
			this.btnArchiveAll.BackColor = Color.FromArgb(207, 224, 238);
			this.btnArchiveAll.FlatStyle = FlatStyle.Popup;
			this.btnArchiveAll.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnArchiveAll.Location = new System.Drawing.Point(152, 56);
			this.btnArchiveAll.Name = "btnArchiveAll";
			this.btnArchiveAll.Size = new System.Drawing.Size(30, 30);
			this.btnArchiveAll.TabIndex = 12;
			this.btnArchiveAll.Text = ">>";
			this.btnArchiveAll.Click += new EventHandler(this.btnArchiveAll_Click);
			this.lst_ArchiveTables.BackColor = Color.White;
			this.lst_ArchiveTables.BorderStyle = BorderStyle.FixedSingle;
			this.lst_ArchiveTables.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader2
			});
			this.lst_ArchiveTables.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 177);
			this.lst_ArchiveTables.ForeColor = Color.Black;
			this.lst_ArchiveTables.FullRowSelect = true;
			this.lst_ArchiveTables.HeaderStyle = ColumnHeaderStyle.None;
			this.lst_ArchiveTables.Location = new System.Drawing.Point(184, 32);
			this.lst_ArchiveTables.Name = "lst_ArchiveTables";
			this.lst_ArchiveTables.Size = new System.Drawing.Size(224, 176);
			this.lst_ArchiveTables.SmallImageList = this.imgListLv;
			this.lst_ArchiveTables.TabIndex = 8;
			this.lst_ArchiveTables.View = System.Windows.Forms.View.Details;
			this.lst_ArchiveTables.DoubleClick += new EventHandler(this.btnUnArchive_Click);
			this.columnHeader2.Text = "Tables to be Archived";
			this.columnHeader2.Width = 130;
			this.lblArchiveCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 177);
			this.lblArchiveCount.Location = new System.Drawing.Point(8, 253);
			this.lblArchiveCount.Name = "lblArchiveCount";
			this.lblArchiveCount.Size = new System.Drawing.Size(216, 16);
			this.lblArchiveCount.TabIndex = 17;
			this.lblArchiveCount.Text = "No tables were selected  for data archive";
			this.lblArchiveCount.Visible = false;
			this.pnlArchiveOpenning.BorderStyle = BorderStyle.FixedSingle;
			this.pnlArchiveOpenning.Controls.Add(this.groupBox3);
			this.pnlArchiveOpenning.Controls.Add(this.txtScheduledTaskScript);
			this.pnlArchiveOpenning.Controls.Add(this.cmdScheduledTaskScript);
			this.pnlArchiveOpenning.Controls.Add(this.cb_PrivateVersion);
			this.pnlArchiveOpenning.Controls.Add(this.cb_DataArchive);
			this.pnlArchiveOpenning.Controls.Add(this.label1);
			this.pnlArchiveOpenning.Location = new System.Drawing.Point(8, 40);
			this.pnlArchiveOpenning.Name = "pnlArchiveOpenning";
			this.pnlArchiveOpenning.Size = new System.Drawing.Size(416, 272);
			this.pnlArchiveOpenning.TabIndex = 71;
			this.groupBox3.Location = new System.Drawing.Point(48, 160);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(328, 3);
			this.groupBox3.TabIndex = 101;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "groupBox3";
			this.txtScheduledTaskScript.BorderStyle = BorderStyle.FixedSingle;
			this.txtScheduledTaskScript.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtScheduledTaskScript.Location = new System.Drawing.Point(8, 168);
			this.txtScheduledTaskScript.Multiline = true;
			this.txtScheduledTaskScript.Name = "txtScheduledTaskScript";
			this.txtScheduledTaskScript.ReadOnly = true;
			this.txtScheduledTaskScript.Size = new System.Drawing.Size(400, 64);
			this.txtScheduledTaskScript.TabIndex = 100;
			this.txtScheduledTaskScript.Text = "";
			this.txtScheduledTaskScript.TextChanged += new EventHandler(this.txtScheduledTaskScript_TextChanged);
			this.cmdScheduledTaskScript.BackColor = Color.FromArgb(207, 224, 238);
			this.cmdScheduledTaskScript.FlatStyle = FlatStyle.Popup;
			this.cmdScheduledTaskScript.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmdScheduledTaskScript.Location = new System.Drawing.Point(152, 240);
			this.cmdScheduledTaskScript.Name = "cmdScheduledTaskScript";
			this.cmdScheduledTaskScript.Size = new System.Drawing.Size(256, 24);
			this.cmdScheduledTaskScript.TabIndex = 99;
			this.cmdScheduledTaskScript.Text = "&Generate a windows scheduled task command";
			this.cmdScheduledTaskScript.Click += new EventHandler(this.cmdScheduledTaskScript_Click);
			this.cb_PrivateVersion.Checked = true;
			this.cb_PrivateVersion.CheckState = CheckState.Checked;
			this.cb_PrivateVersion.Location = new System.Drawing.Point(8, 16);
			this.cb_PrivateVersion.Name = "cb_PrivateVersion";
			this.cb_PrivateVersion.Size = new System.Drawing.Size(288, 24);
			this.cb_PrivateVersion.TabIndex = 12;
			this.cb_PrivateVersion.Text = "Mark version as &private";
			this.cb_PrivateVersion.CheckedChanged += new EventHandler(this.cb_PrivateVersion_CheckedChanged);
			this.cb_DataArchive.Checked = true;
			this.cb_DataArchive.CheckState = CheckState.Checked;
			this.cb_DataArchive.Location = new System.Drawing.Point(8, 40);
			this.cb_DataArchive.Name = "cb_DataArchive";
			this.cb_DataArchive.Size = new System.Drawing.Size(288, 24);
			this.cb_DataArchive.TabIndex = 11;
			this.cb_DataArchive.Text = "&Archive Data Tables";
			this.cb_DataArchive.CheckedChanged += new EventHandler(this.cb_DataArchive_CheckedChanged);
			this.label1.Location = new System.Drawing.Point(16, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(384, 8);
			this.label1.TabIndex = 1;
			this.helpProvider1.HelpNamespace = "garraNo.chm";
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = Color.FromArgb(220, 229, 207);
			base.ClientSize = new System.Drawing.Size(434, 367);
			base.Controls.Add(this.lblStepTitle);
			base.Controls.Add(this.pnlLine);
			base.Controls.Add(this.cmdBack);
			base.Controls.Add(this.cmdNext);
			base.Controls.Add(this.cmdCancel);
			base.Controls.Add(this.pnlVersionInfo);
			base.Controls.Add(this.pnlFinishMessage);
			base.Controls.Add(this.pnlDBInfo);
			base.Controls.Add(this.pnlDataTables);
			base.Controls.Add(this.pnlArchiveOpenning);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.HelpButton = true;
			this.helpProvider1.SetHelpKeyword(this, "Archivingdatabases.htm");
			this.helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
			base.Icon = ((Icon)resourceManager.GetObject("$this.Icon"));
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmArchiveVersion";
			this.helpProvider1.SetShowHelp(this, true);
			base.ShowInTaskbar = false;
			this.Text = "Versioning Wizard";
			base.Load += new EventHandler(this.frmArchiveVersion_Load);
			this.pnlVersionInfo.ResumeLayout(false);
			this.pnlForProgressBar.ResumeLayout(false);
			this.pnlDBInfo.ResumeLayout(false);
			this.pnlFinishMessage.ResumeLayout(false);
			this.pnlDataTables.ResumeLayout(false);
			this.pnlArchiveOpenning.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private void cmdNext_Click(object sender, EventArgs e)
		{
			if (!this.validateStep(this.m_CurrentStep))
			{
				return;
			}
			if (this.m_CurrentStep == frmArchiveVersion.ArchiveVersionStepType.SelectDataBase && !this.m_bDataArchive)
			{
				this.m_CurrentStep = this.getNextStep(this.m_CurrentStep);
			}
			if (this.m_CurrentStep == frmArchiveVersion.ArchiveVersionStepType.ArchiveVersion)
			{
				this.lnkVersionBrowse.Enabled = false;
				this.lnkVersionBrowse.LinkColor = Color.FromArgb(128, 128, 255);
				this.runArchivation();
				return;
			}
			this.m_CurrentStep = this.getNextStep(this.m_CurrentStep);
			this.showStep(this.m_CurrentStep);
		}

		private void cmdBack_Click(object sender, EventArgs e)
		{
			if (this.m_CurrentStep == frmArchiveVersion.ArchiveVersionStepType.ArchiveVersion && !this.m_bDataArchive)
			{
				this.m_CurrentStep = this.getPrevStep(this.m_CurrentStep);
			}
			this.m_CurrentStep = this.getPrevStep(this.m_CurrentStep);
			this.showStep(this.m_CurrentStep);
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			if (this.m_bMigrateArchive)
			{
				this.m_bMigrateArchive = false;
				this.m_bIsCanceled = true;
				return;
			}
			base.DialogResult = DialogResult.OK;
		}

		private void setButtons(frmArchiveVersion.ArchiveVersionStepType in_Step)
		{
			this.cmdBack.Text = "<< Back";
			this.cmdBack.Enabled = true;
			this.cmdBack.Visible = true;
			this.cmdNext.Text = "Next >>";
			this.cmdNext.Enabled = true;
			this.cmdNext.Visible = true;
			switch (in_Step)
			{
			case frmArchiveVersion.ArchiveVersionStepType.ArchiveOpenning:
				this.cmdBack.Enabled = false;
				break;
			case frmArchiveVersion.ArchiveVersionStepType.ArchiveVersion:
				this.cmdNext.Text = "Archive";
				break;
			case frmArchiveVersion.ArchiveVersionStepType.Finish:
				this.cmdBack.Visible = false;
				this.cmdNext.Visible = false;
				this.cmdCancel.Text = "Close";
				break;
			}
		}

		private frmArchiveVersion.ArchiveVersionStepType getNextStep(frmArchiveVersion.ArchiveVersionStepType in_Step)
		{
			if (in_Step == frmArchiveVersion.ArchiveVersionStepType.Finish)
			{
				return frmArchiveVersion.ArchiveVersionStepType.Finish;
			}
			return in_Step + 1;
		}

		private frmArchiveVersion.ArchiveVersionStepType getPrevStep(frmArchiveVersion.ArchiveVersionStepType in_Step)
		{
			if (in_Step == frmArchiveVersion.ArchiveVersionStepType.ArchiveOpenning)
			{
				return frmArchiveVersion.ArchiveVersionStepType.ArchiveOpenning;
			}
			return in_Step - 1;
		}

		private void showStep(frmArchiveVersion.ArchiveVersionStepType in_Step)
		{
			switch (in_Step)
			{
			case frmArchiveVersion.ArchiveVersionStepType.ArchiveOpenning:
				this.lblStepTitle.Text = "Add a database version to the archive";
				this.pnlArchiveOpenning.BringToFront();
				break;
			case frmArchiveVersion.ArchiveVersionStepType.SelectDataBase:
				this.lblStepTitle.Text = "Database selection";
				this.fillTableList();
				this.pnlDBInfo.BringToFront();
				break;
			case frmArchiveVersion.ArchiveVersionStepType.SelectDataTables:
				this.lblStepTitle.Text = "Select tables for data archiving";
				this.pnlDataTables.BringToFront();
				break;
			case frmArchiveVersion.ArchiveVersionStepType.ArchiveVersion:
				this.lblStepTitle.Text = "Set version profile information";
				this.pnlVersionInfo.BringToFront();
				break;
			case frmArchiveVersion.ArchiveVersionStepType.Finish:
				this.lblStepTitle.Text = "Finish";
				this.pnlFinishMessage.BringToFront();
				break;
			}
			this.setButtons(in_Step);
		}

		private bool validateStep(frmArchiveVersion.ArchiveVersionStepType in_Step)
		{
			frmArchiveVersion.ArchiveVersionStepType archiveVersionStepType = in_Step;
			switch (archiveVersionStepType)
			{
			case frmArchiveVersion.ArchiveVersionStepType.SelectDataBase:
				return this.validateSelectObject();
			case frmArchiveVersion.ArchiveVersionStepType.ArchiveVersion:
				return true;
			}
			return true;
		}

		private bool validateSelectObject()
		{
			return true;
		}

		private void fillTableList()
		{
			int num = 0;
			if (this.m_dsTableList == null && this.lst_LiveTables.Items.Count == 0 && this.lst_ArchiveTables.Items.Count == 0)
			{
				this.lst_LiveTables.Sorting = System.Windows.Forms.SortOrder.Ascending;
				try
				{
					this.lst_LiveTables.SmallImageList = this.imgListLv;
					this.lst_ArchiveTables.SmallImageList = this.imgListLv;
					this.m_dsTableList = SQLDataManager.SPGetTableList(this.m_strServerName, this.m_strDBUserName, this.m_strPassword, this.m_bNTAuthentication, 0, this.m_strDBName, ref num, this.m_bCaseSensetivity);
					foreach (DBDSTableList.TableListRow tableListRow in this.m_dsTableList.TableList.Rows)
					{
						if (tableListRow != null && !tableListRow.IsTableNameNull() && !(tableListRow.TableName == string.Empty))
						{
							this.lst_LiveTables.Items.Add(tableListRow.TableName, 0);
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Exception has occured while trying to retrieve table list");
				}
			}
		}

		public void runArchivation()
		{
			this.txtVersionName.Enabled = false;
			this.txtArchivedBy.Enabled = false;
			this.txtDate.Enabled = false;
			this.txtDescription.Enabled = false;
			this.pnlVersionInfo.Refresh();
			this.m_bMigrateArchive = true;
			this.cmdBack.Visible = false;
			this.cmdNext.Visible = false;
			string empty = string.Empty;
			this.m_ArchiveDataTableList = this.getArchiveList();
			System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ThreadWaitProcessProc));
			thread.Start();
			System.Threading.Thread.Sleep(500);
			Application.DoEvents();
			this.Cursor = Cursors.WaitCursor;
			try
			{
				this.startArchive();
				this.m_bMigrateArchive = false;
			}
			catch (Exception ex)
			{
				this.txtVersionName.Enabled = true;
				this.txtArchivedBy.Enabled = true;
				this.txtDate.Enabled = true;
				this.txtDescription.Enabled = true;
				this.cmdBack.Visible = true;
				this.cmdNext.Visible = true;
				this.pnlVersionInfo.Refresh();
				ApplicationLog.WriteInfo(ex);
				empty = ex.Message;
				this.m_bMigrateArchive = false;
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Warning");
			}
			if (!this.m_bIsError && !this.m_bIsCanceled)
			{
				while (this.pbrVersionArchive.Value < this.pbrVersionArchive.Maximum)
				{
					this.pbrVersionArchive.Value++;
					this.pbrVersionArchive.ProgressText = this.pbrVersionArchive.Value + "%";
					this.pbrVersionArchive.Refresh();
					System.Threading.Thread.Sleep(1);
				}
			}
			if (thread.IsAlive)
			{
				thread.Abort();
			}
			this.pbrVersionArchive.Value = 0;
			this.lblStatus.Text = "";
			this.showStep(frmArchiveVersion.ArchiveVersionStepType.Finish);
			this.lblFinishTitle.Text = "";
			this.lblErrorMsg.Text = "";
			if (this.m_bIsError)
			{
				this.lblFinishTitle.Text = "Error Occuerd.";
				this.lblErrorMsg.Text = empty;
			}
			else if (this.m_bIsCanceled)
			{
				this.lblFinishTitle.Text = "The archive action was canceled.";
			}
			else
			{
				this.lblFinishTitle.Text = "The archive action completed successfully.";
			}
			this.Cursor = Cursors.Default;
		}

		private void UIUpdateThread()
		{
			if (this.pbrVersionArchive.Value == this.pbrVersionArchive.Maximum)
			{
				this.pbrVersionArchive.Value = this.pbrVersionArchive.Minimum;
			}
			this.pbrVersionArchive.Value++;
			this.pbrVersionArchive.ProgressText = this.pbrVersionArchive.Value + "%";
			this.pbrVersionArchive.Refresh();
			Application.DoEvents();
		}

		private void ThreadWaitProcessProc()
		{
			frmArchiveVersion.UIUpdateThreadDelegate method = new frmArchiveVersion.UIUpdateThreadDelegate(this.UIUpdateThread);
			while (this.m_bMigrateArchive)
			{
				if (this.pbrVersionArchive.InvokeRequired)
				{
					IAsyncResult asyncResult = base.BeginInvoke(method);
					base.EndInvoke(asyncResult);
				}
				else
				{
					this.UIUpdateThread();
				}
				System.Threading.Thread.Sleep(100);
				if (this.pbrVersionArchive.Value == 80)
				{
					System.Threading.Thread.Sleep(3000);
				}
				if (this.pbrVersionArchive.Value == 85)
				{
					System.Threading.Thread.Sleep(4000);
				}
				if (this.pbrVersionArchive.Value == 90)
				{
					System.Threading.Thread.Sleep(4000);
				}
				if (this.pbrVersionArchive.Value == 95)
				{
					System.Threading.Thread.Sleep(4000);
				}
				if (this.pbrVersionArchive.Value == 95)
				{
					System.Threading.Thread.Sleep(4000);
				}
				if (this.pbrVersionArchive.Value == 96)
				{
					System.Threading.Thread.Sleep(8000);
				}
				if (this.pbrVersionArchive.Value == 97)
				{
					System.Threading.Thread.Sleep(8000);
				}
				if (this.pbrVersionArchive.Value == 98)
				{
					System.Threading.Thread.Sleep(8000);
				}
				if (this.pbrVersionArchive.Value == 99)
				{
					System.Threading.Thread.Sleep(8000);
				}
			}
		}

		private void startArchive()
		{
			DBDSArchiveObjects dBDSArchiveObjects = new DBDSArchiveObjects();
			try
			{
				string dBCollation = SQLDataManager.SPGetDBCollation(this.m_strServerName, this.m_strDBName, this.m_strDBUserName, this.m_strPassword, this.m_bNTAuthentication, 0);
				dBDSArchiveObjects = SQLDataManager.SPCheckInVersions(Util.m_strServerName, Util.PKG_NAME, Util.m_strDBUserName, Util.m_strDBPASSWORD, false, Util.PKG_PASSWORD, this.m_strServerName, this.m_strDBName, this.m_strDBUserName, this.m_strPassword, this.m_bNTAuthentication, this.txtArchivedBy.Text, this.txtVersionName.Text, this.txtDescription.Text, this.m_ArchiveDataTableList, dBCollation, this.m_bCaseSensetivity, this.cb_PrivateVersion.Checked);
				this.archiveObjectsScript(dBDSArchiveObjects);
				int num = dBDSArchiveObjects.Tables[0].Rows[0].ItemArray.GetLength(0);
				int version = (int)dBDSArchiveObjects.Tables[0].Rows[0].ItemArray[num - 2];
				DateTime versionDate = (DateTime)dBDSArchiveObjects.Tables[0].Rows[0].ItemArray[num - 1];
				if (this.updateDBDiffVersionList != null)
				{
					this.updateDBDiffVersionList(this.txtArchivedBy.Text, this.m_strDBName, this.txtDescription.Text, this.m_ArchiveDataTableList, this.txtVersionName.Text, this.cb_PrivateVersion.Checked, this.m_strServerName, version, versionDate);
				}
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				this.m_bIsError = true;
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Warning");
			}
			finally
			{
				this.m_bMigrateArchive = false;
			}
		}

		private void SetDBSettings()
		{
			if (this.m_DataBaseSide == DataBaseSide.Base || this.m_DataBaseSide == DataBaseSide.Compare)
			{
				this.cboServers.Items.Clear();
				this.txtUserName.Clear();
				this.txtPassword.Clear();
				this.cboDatabase.Items.Clear();
				if (this.m_strServerName != null)
				{
					this.cboServers.Items.Add(this.m_strServerName);
					this.cboServers.SelectedIndex = 0;
				}
				if (this.m_bNTAuthentication)
				{
					this.optNTAuth.Checked = true;
				}
				else
				{
					this.optSQLAuth.Checked = true;
				}
				if (this.m_strDBUserName != null)
				{
					this.txtUserName.Text = this.m_strDBUserName;
				}
				if (this.m_strPassword != null)
				{
					this.txtPassword.Text = this.m_strPassword;
				}
				if (this.m_strDBName != null)
				{
					this.cboDatabase.Items.Add(this.m_strDBName);
					this.cboDatabase.SelectedIndex = 0;
				}
				this.cboServers.Enabled = false;
				this.optNTAuth.Enabled = false;
				this.optSQLAuth.Enabled = false;
				this.txtUserName.Enabled = false;
				this.txtPassword.Enabled = false;
				this.lnkConnect.Enabled = false;
				this.cboDatabase.Enabled = false;
				this.lblSName.Text = this.m_strServerName;
				this.lblDName.Text = this.m_strDBName;
				this.txtArchivedBy.Text = Environment.UserName;
				this.txtDate.Text = System.DateTime.Now.ToShortDateString();
			}
		}

		private void archiveObjectsScript(DBDSArchiveObjects inArchiveObjects)
		{
			bool flag = false;
			int num = 0;
			int num2 = 0;
			int count = inArchiveObjects.ArchiveObjects.Count;
			if (count < 100)
			{
				flag = true;
			}
			else
			{
				num = count / 100;
			}
			foreach (DBDSArchiveObjects.ArchiveObjectsRow archiveObjectsRow in inArchiveObjects.ArchiveObjects.Rows)
			{
				if (this.m_bIsCanceled)
				{
					break;
				}
				num2++;
				string createScript;
				string dropScript;
				switch (archiveObjectsRow.ObjectType.Trim())
				{
				case TYPE_TABLE:
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetTableScript(ScriptAction.Create, archiveObjectsRow.ObjectName, archiveObjectsRow.OwnerName);
					dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetTableScript(ScriptAction.Drop, archiveObjectsRow.ObjectName, archiveObjectsRow.OwnerName);
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, string.Empty, createScript, dropScript);
					break;
				case TYPE_VIEW:
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetViewScript(ScriptAction.Create, archiveObjectsRow.ObjectName, false, archiveObjectsRow.OwnerName);
					dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetViewScript(ScriptAction.Drop, archiveObjectsRow.ObjectName, false, archiveObjectsRow.OwnerName);
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, string.Empty, createScript, dropScript);
					break;
				case TYPE_SP1:
				case TYPE_SP2:
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetStoredProcedureScript(ScriptAction.Create, archiveObjectsRow.ObjectName, false, archiveObjectsRow.OwnerName);
					dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetStoredProcedureScript(ScriptAction.Drop, archiveObjectsRow.ObjectName, false, archiveObjectsRow.OwnerName);
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, string.Empty, createScript, dropScript);
					break;
				case TYPE_FUNCTION1:
				case TYPE_FUNCTION2:
				case TYPE_FUNCTION3:
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetFunctionScript(ScriptAction.Create, archiveObjectsRow.ObjectName, false, archiveObjectsRow.OwnerName);
					dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetFunctionScript(ScriptAction.Drop, archiveObjectsRow.ObjectName, false, archiveObjectsRow.OwnerName);
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, string.Empty, createScript, dropScript);
					break;
				case TYPE_UNIQUE_CONSTRAINT:
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetUniqueScript(ScriptAction.Create, archiveObjectsRow.TableName, archiveObjectsRow.ObjectName, Util.UNIQUE_CONSTRAINT, archiveObjectsRow.OwnerName);
					dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetUniqueScript(ScriptAction.Drop, archiveObjectsRow.TableName, archiveObjectsRow.ObjectName, Util.UNIQUE_CONSTRAINT, archiveObjectsRow.OwnerName);
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, archiveObjectsRow.TableName, createScript, dropScript);
					break;
				case TYPE_INDEX:
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetIndexScript(ScriptAction.Create, archiveObjectsRow.TableName, archiveObjectsRow.ObjectName, archiveObjectsRow.OwnerName);
					dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetIndexScript(ScriptAction.Drop, archiveObjectsRow.TableName, archiveObjectsRow.ObjectName, archiveObjectsRow.OwnerName);
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, archiveObjectsRow.TableName, createScript, dropScript);
					break;
				case TYPE_TRIGGER:
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetTriggerScript(ScriptAction.Create, archiveObjectsRow.TableName, archiveObjectsRow.ObjectName, archiveObjectsRow.OwnerName);
					dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetTriggerScript(ScriptAction.Drop, archiveObjectsRow.TableName, archiveObjectsRow.ObjectName, archiveObjectsRow.OwnerName);
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, archiveObjectsRow.TableName, createScript, dropScript);
					break;
				case TYPE_PK:
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetPrimaryKeyScript(ScriptAction.Create, archiveObjectsRow.TableName, archiveObjectsRow.ObjectName, archiveObjectsRow.OwnerName);
					dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetPrimaryKeyScript(ScriptAction.Drop, archiveObjectsRow.TableName, archiveObjectsRow.ObjectName, archiveObjectsRow.OwnerName);
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, archiveObjectsRow.TableName, createScript, dropScript);
					break;
				case TYPE_FK:
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetForeignKeyScript(ScriptAction.Create, archiveObjectsRow.TableName, archiveObjectsRow.ObjectName, false, archiveObjectsRow.OwnerName);
					dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetForeignKeyScript(ScriptAction.Drop, archiveObjectsRow.TableName, archiveObjectsRow.ObjectName, false, archiveObjectsRow.OwnerName);
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, archiveObjectsRow.TableName, createScript, dropScript);
					break;
				case TYPE_CHECK_CONSTRAINT:
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetCheckScript(ScriptAction.Create, archiveObjectsRow.TableName, archiveObjectsRow.ObjectName, archiveObjectsRow.OwnerName);
					dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetCheckScript(ScriptAction.Drop, archiveObjectsRow.TableName, archiveObjectsRow.ObjectName, archiveObjectsRow.OwnerName);
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, archiveObjectsRow.TableName, createScript, dropScript);
					break;
				case TYPE_RULE:
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetRuleScript(ScriptAction.Create, archiveObjectsRow.ObjectName, false, archiveObjectsRow.OwnerName);
					dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetRuleScript(ScriptAction.Drop, archiveObjectsRow.ObjectName, false, archiveObjectsRow.OwnerName);
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, string.Empty, createScript, dropScript);
					break;
				case TYPE_DEFAULT:
					if (!archiveObjectsRow.IsTableNameNull() && archiveObjectsRow.TableName != null && archiveObjectsRow.TableName != string.Empty)
					{
						createScript = this.m_DBDataBaseHelper.BaseDBScript.GetDefaultScript(ScriptAction.Create, archiveObjectsRow.TableName, archiveObjectsRow.ColumnName, string.Empty, archiveObjectsRow.OwnerName);
						dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetDefaultScript(ScriptAction.Drop, archiveObjectsRow.TableName, archiveObjectsRow.ColumnName, string.Empty, archiveObjectsRow.OwnerName);
						SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, archiveObjectsRow.TableName, createScript, dropScript);
					}
					else
					{
						createScript = this.m_DBDataBaseHelper.BaseDBScript.GetGlobalDefaultScript(ScriptAction.Create, archiveObjectsRow.ObjectName, false, archiveObjectsRow.OwnerName);
						dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetGlobalDefaultScript(ScriptAction.Drop, archiveObjectsRow.ObjectName, false, archiveObjectsRow.OwnerName);
						SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, string.Empty, createScript, dropScript);
					}
					break;
				case TYPE_USER:
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetUserScript(ScriptAction.Create, archiveObjectsRow.ObjectName, false);
					dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetUserScript(ScriptAction.Drop, archiveObjectsRow.ObjectName, false);
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, string.Empty, createScript, dropScript);
					break;
				case TYPE_DATABASE_ROLE:
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetDatabaseRoleScript(ScriptAction.Create, archiveObjectsRow.ObjectName, false);
					dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetDatabaseRoleScript(ScriptAction.Drop, archiveObjectsRow.ObjectName, false);
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, string.Empty, createScript, dropScript);
					break;
				case TYPE_USER_DEFINED_DATA_TYPE:
				{
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetUddtScript(ScriptAction.Create, archiveObjectsRow.ObjectName, false, archiveObjectsRow.OwnerName);
					string quotedName = archiveObjectsRow.ObjectName.Replace("'", "''");
					dropScript = "if exists (select * from dbo.systypes where name = '" + quotedName + "') EXEC sp_droptype N'" + quotedName + "'" + Environment.NewLine + "GO" + Environment.NewLine;
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, string.Empty, createScript, dropScript);
					break;
				}
				case TYPE_FULL_TEXT_CATALOG:
					createScript = this.m_DBDataBaseHelper.BaseDBScript.GetFullTextCatalogScript(ScriptAction.Create, archiveObjectsRow.ObjectName, false);
					dropScript = this.m_DBDataBaseHelper.BaseDBScript.GetFullTextCatalogScript(ScriptAction.Drop, archiveObjectsRow.ObjectName, false);
					SQLDataManager.SPSetArchiveScript(archiveObjectsRow.ObjectSource, archiveObjectsRow.Version, archiveObjectsRow.ObjectName, string.Empty, createScript, dropScript);
					break;
				}
				if (flag || num2 % num == 0)
				{
					Application.DoEvents();
				}
			}
		}

		private void btnArchiveAll_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (ListViewItem listViewItem in this.lst_LiveTables.Items)
				{
					ListViewItem listViewItem2 = (ListViewItem)listViewItem.Clone();
					this.lst_ArchiveTables.Items.Add(listViewItem2);
				}
				this.lst_LiveTables.Items.Clear();
				this.updateArchiveCount(this.lst_ArchiveTables.Items.Count);
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
			}
		}

		private void btnArchive_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (ListViewItem listViewItem in this.lst_LiveTables.SelectedItems)
				{
					if (!this.lst_ArchiveTables.Items.Contains(listViewItem))
					{
						ListViewItem listViewItem2 = (ListViewItem)listViewItem.Clone();
						this.lst_ArchiveTables.Items.Add(listViewItem2);
						this.lst_LiveTables.Items.Remove(listViewItem);
					}
				}
				this.updateArchiveCount(this.lst_ArchiveTables.Items.Count);
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
			}
		}

		private void btnUnArchiveAll_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (ListViewItem listViewItem in this.lst_ArchiveTables.Items)
				{
					ListViewItem listViewItem2 = (ListViewItem)listViewItem.Clone();
					listViewItem2.ImageIndex = 0;
					this.lst_LiveTables.Items.Add(listViewItem2);
				}
				this.lst_ArchiveTables.Items.Clear();
				this.updateArchiveCount(this.lst_ArchiveTables.Items.Count);
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
			}
		}

		private void btnUnArchive_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (ListViewItem listViewItem in this.lst_ArchiveTables.SelectedItems)
				{
					this.lst_ArchiveTables.Items.Remove(listViewItem);
					listViewItem.ImageIndex = 0;
					this.lst_LiveTables.Items.Add(listViewItem);
				}
				this.updateArchiveCount(this.lst_ArchiveTables.Items.Count);
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
			}
		}

		private void updateArchiveCount(int archiveTableCount)
		{
		}

		private string getArchiveList()
		{
			string text = string.Empty;
			try
			{
				foreach (ListViewItem listViewItem in this.lst_ArchiveTables.Items)
				{
					if (text != string.Empty)
					{
						text += ",";
					}
					text += listViewItem.Text;
				}
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
			}
			return text;
		}

		private void cb_DataArchive_CheckedChanged(object sender, EventArgs e)
		{
			this.m_bDataArchive = this.cb_DataArchive.Checked;
		}

		private void frmArchiveVersion_Load(object sender, EventArgs e)
		{
		}

		private void lnkVersionBrowse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			frmVersions frmVersions = new frmVersions(DataBaseSide.Base, this.m_strServerName);
			frmVersions.setArchiveVersion = new frmVersions.SetArchiveVersion(this.SetArchivedVersion);
			frmVersions.StartPosition = FormStartPosition.CenterScreen;
			frmVersions.ShowDialog(this);
		}

		private void pnlVersionInfo_Paint(object sender, PaintEventArgs e)
		{
		}

		public void SetArchivedVersion(DBDSArchivedVersion.ArchivedVersionRow drVersion, DataBaseSide in_dbSide)
		{
			this.txtVersionName.Text = drVersion.Label;
			this.txtUserName.Text = drVersion.ArchivingUser;
			this.txtDescription.Text = drVersion.Description;
		}

		private void cb_PrivateVersion_CheckedChanged(object sender, EventArgs e)
		{
			this.m_bPrivateVersion = this.cb_PrivateVersion.Checked;
		}

		private void pnlDBInfo_Paint(object sender, PaintEventArgs e)
		{
		}

		private void btnDependency_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			this.getDependencies("children");
			this.Cursor = Cursors.Default;
		}

		private void btnDependending_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			this.getDependencies("parents");
			this.Cursor = Cursors.Default;
		}

		private void getDependencies(string strDependencyDirection)
		{
			ArrayList arSourceDependency = new ArrayList();
			string dependencyList = this.getDependencyList(arSourceDependency);
			if (dependencyList != null && dependencyList.Length != 0)
			{
				System.Data.DataSet list = SQLDataManager.SPGetObjectListDependencies(this.m_strServerName, this.m_strDBName, dependencyList, strDependencyDirection, this.m_strDBUserName, this.m_strPassword, this.m_bNTAuthentication, 0);
				ArrayList aListFromTable = SQLDataManager.GetAListFromTable(list.Tables[0], "oObjName");
				this.transferDependency(arSourceDependency, aListFromTable);
			}
		}

		private string getDependencyList(ArrayList arSourceDependency)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			if (this.lst_ArchiveTables.Items != null && this.lst_ArchiveTables.Items.Count > 0)
			{
				foreach (ListViewItem listViewItem in this.lst_ArchiveTables.Items)
				{
					stringBuilder.AppendFormat("{0},", listViewItem.Text);
					arSourceDependency.Add(listViewItem.Text);
				}
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Remove(stringBuilder.Length - 1, 1);
				}
			}
			return stringBuilder.ToString();
		}

		private void transferDependency(ArrayList arSourceDependency, ArrayList arDependencyFromDB)
		{
			foreach (string text in arDependencyFromDB)
			{
				if (!arSourceDependency.Contains(text))
				{
					arSourceDependency.Add(text);
					ListViewItem dependentLvItemByName = this.getDependentLvItemByName(text);
					if (dependentLvItemByName != null && dependentLvItemByName.Text != string.Empty)
					{
						dependentLvItemByName.ImageIndex = 1;
						this.lst_ArchiveTables.Items.Add(dependentLvItemByName);
					}
				}
			}
		}

		private ListViewItem getDependentLvItemByName(string strObjectName)
		{
			ListViewItem result = new ListViewItem();
			foreach (ListViewItem listViewItem in this.lst_LiveTables.Items)
			{
				if (listViewItem.Text == strObjectName)
				{
					result = (ListViewItem)listViewItem.Clone();
					this.lst_LiveTables.Items.Remove(listViewItem);
				}
			}
			return result;
		}

		private void lst_LiveTables_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void cmdScheduledTaskScript_Click(object sender, EventArgs e)
		{
			this.txtScheduledTaskScript.Visible = true;
			string str = this.m_bNTAuthentication ? "t" : "f";
			this.txtScheduledTaskScript.Text = "\"" + Environment.CurrentDirectory + "\\garraNo.exe\" -srv1:" + this.m_strServerName + " -dbs1:" + this.m_strDBName + " -usr1:" + this.m_strDBUserName + " -pwd1:" + this.m_strPassword + " -ath1:" + str + " -actn:archive";
		}

		private void txtScheduledTaskScript_TextChanged(object sender, EventArgs e)
		{
		}

		private enum ArchiveVersionStepType
		{
			ArchiveOpenning,
			SelectDataBase,
			SelectDataTables,
			ArchiveVersion,
			Finish
		}

		private delegate void UIUpdateThreadDelegate();

		public delegate void UpdateDBDiffVersionList(string strArchivingUser, string strDBName, string strDescription, string strIsDataArchived, string strVersionName, bool bIsPrivateVersion, string strServerName, int iVersion, DateTime dtVersionDate);

		private enum lvImageListEnum
		{
			Table,
			Dependent_Table
		}
	}
}
