/*
 * Options dialog that edits the program-wide settings kept in static Util fields and the SQL
 * connection settings kept by SQLDataManager. The constructor copies the current values into the
 * controls and parses the active connection string; a tree on the left chooses which of five
 * stacked panels is brought to the front. On Ok, cmdOk_Click validates each page, then writes each
 * value both to its Util field and through Util.setRegistryValue under one key path. Before the
 * remaining options are saved, it checks the database connection and updates the license. The
 * m_Last* fields let a failed connection attempt restore the previous settings.
 */
namespace PelriLix
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	/// <summary>
  /// Options dialog of the application.
	/// </summary>
	public class frmOption : System.Windows.Forms.Form
	{
		/// <summary>
		/// Key path passed to every Util.setRegistryValue call in cmdOk_Click, so every saved
		/// option lands under this one location.
		/// </summary>
		private const string REGISTRY_ROOT_PATH = "SOFTWARE\\MelneZo\\garraNo\\DB Setting";
		/// <summary>
		/// Text shown in the server combo when the connection string has no server. frmOption_Load
		/// compares m_LastServer with the same literal to detect a first run, and checkDBConnection
		/// treats this text, in any case, as no server chosen.
		/// </summary>
		private const string DEFAULT_SERVER_SETTING = "Please enter the server name";
		/// <summary>
		/// m_LastServer, m_LastDB and m_LastSqlAuthenticationOnly hold the settings read when the
		/// dialog opened. checkDBConnection passes them back to SQLDataManager.setConnectionSetting
		/// when the new settings fail.
		/// </summary>
		private string						m_LastServer;
		private string						m_LastDB;
        private string						m_LastSqlAuthenticationOnly;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.TextBox txtDBName;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.CheckBox chKSqlAuthenticationOnly;
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelServerOption;
        private System.Windows.Forms.TreeView trvOption;
        private System.Windows.Forms.ImageList imgFolder;
        private System.Windows.Forms.Panel panelDefaultValue;
        private System.Windows.Forms.GroupBox grpDefValue;
        private System.Windows.Forms.PictureBox picBinary;
        private System.Windows.Forms.TextBox txtBinary;
        private System.Windows.Forms.Label lblString;
        private System.Windows.Forms.Label lblNumeric;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblBinary;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.TextBox txtNumeric;
        private System.Windows.Forms.TextBox txtString;
        private System.Windows.Forms.PictureBox picTime;
        private System.Windows.Forms.PictureBox picNumeric;
        private System.Windows.Forms.PictureBox picString;
        private System.Windows.Forms.GroupBox grpServerOption;
        private System.Windows.Forms.Panel pnlFilterScriptOption;
        private System.Windows.Forms.GroupBox grpFilterScriptObject;
        private System.Windows.Forms.CheckBox chkWhiteSpace;
        private System.Windows.Forms.CheckBox chkComment;
        private System.Windows.Forms.CheckBox chIc;
        private System.Windows.Forms.CheckBox chkNl;
        private System.Windows.Forms.GroupBox grpIgnore;
        private System.Windows.Forms.Panel panelCompareTreeFilter;
        private System.Windows.Forms.GroupBox grpCompareTreeFilter;
        private System.Windows.Forms.CheckBox chkNoneChanged;
        private System.Windows.Forms.CheckBox chkBaseChanged;
        private System.Windows.Forms.CheckBox chkCompareChanged;
        private System.Windows.Forms.CheckBox chkColumnChanged;
        private System.Windows.Forms.CheckBox chkChildChanged;
        private System.Windows.Forms.CheckBox chkOneSide;
        /// <summary>
        /// The four warning icons on the default-value page, gathered so validateValues can hide
        /// them all before showing only the ones for invalid fields.
        /// </summary>
        private System.Windows.Forms.PictureBox[] arPicBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtDataRowsThreshold;
        private System.Windows.Forms.Panel panelDataAlerts;
        private System.Windows.Forms.CheckBox cbRowThreshold;
        private System.Windows.Forms.CheckBox cbPKCompatibility;
        private System.Windows.Forms.Label lblDefaultValueDescription;
        private System.Windows.Forms.Label lblShowScriptDescription;
        private System.Windows.Forms.Label lblTreeViewDefaultDescription;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ComboBox cboServers;
        private System.Windows.Forms.Button cmdTestConnection;
        private System.Windows.Forms.Label lblConnectionSuccess;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkBackupDatabase;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkColumnsOrder;
        private System.Windows.Forms.Button cmdRemoteInstallation;
        private System.Windows.Forms.Label label11;
		public frmOption()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			
			// Fills the server combo from the SQLDMO server groups; the combo is Sorted, so items
			// appear alphabetically whatever order they come in.
			Util.FillComboFromDMOServerList(cboServers , new SQLDMO.Application().ServerGroups );			
            // Must follow InitializeComponent, because the picture boxes only exist after it runs.
            this.arPicBox = new PictureBox[] {picBinary, picTime, picNumeric, picString};

            //treeview
            trvOption.Nodes[0].Tag = TreeViewNodeType.Root; 
            // Each child node's Tag names the page it opens, and trvOption_AfterSelect switches on
            // these tags. The indexes must follow the designer's node order: Server options,
            // Default values, Text viewer defaults, Database tree view defaults, Data Comparison
            // and Migration Alerts.
            trvOption.Nodes[0].Nodes[0].Tag = TreeViewNodeType.ServerOptions; 
            trvOption.Nodes[0].Nodes[1].Tag = TreeViewNodeType.DefaultValues;
            trvOption.Nodes[0].Nodes[2].Tag = TreeViewNodeType.FilterScriptObject;
            trvOption.Nodes[0].Nodes[3].Tag = TreeViewNodeType.CompareTreeFilter;
            trvOption.Nodes[0].Nodes[4].Tag = TreeViewNodeType.DataMigrationAlerts;
			
			// get the server options
			this.getConnectionString();
			// Runs after getConnectionString so the server page is filled before it is selected;
			// AfterSelect maps this node's tag to panelServerOption.
			trvOption.SelectedNode = trvOption.Nodes[0].Nodes[0]; 
            // get the default values
			this.chkBackupDatabase.Checked = Util.m_BIsBackupDatabase;
			this.chkColumnsOrder.Checked = Util.m_bColumnsOrder;

            this.txtBinary.Text = Util.m_strDefaultBinary;
            this.txtTime.Text = Util.m_strDefaultDatetime;
            this.txtNumeric.Text = Util.m_strDefaultNumeric;
            this.txtString.Text = Util.m_strDefaultString;

            //get filter/script option
            this.chkWhiteSpace.Checked = Util.m_BIsIgnoreWhiteSpace;
            this.chkNl.Checked = Util.m_BIsIgnoreEmptyLine;
            this.chIc.Checked = Util.m_BIsIgnoreCase;
            this.chkComment.Checked = Util.m_BIsIgnoreComment;

            this.chkOneSide.Checked = Util.m_BIsOneSideScript;

            //filter tree
            this.chkNoneChanged.Checked = Util.m_BIsNoneChanged;
            this.chkBaseChanged.Checked = Util.m_BIsBaseChanged;
            this.chkCompareChanged.Checked = Util.m_BIsCompareChanged;
            this.chkColumnChanged.Checked = Util.m_BIsColumnChanged;
            this.chkChildChanged.Checked = Util.m_BIsChildChanged;

            //get data migrations alert options
            this.txtDataRowsThreshold.Text = Util.m_IDataRowsThreshold.ToString();
            this.cbRowThreshold.Checked = Util.m_bCheckRowsThreshold;
            this.cbPKCompatibility.Checked = Util.m_BCheckPKCompatibility;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the components container, which owns the image list;
			// a finalizer call skips managed objects.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmOption));
			System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
			this.label1 = new System.Windows.Forms.Label();
			this.txtDBName = new System.Windows.Forms.TextBox();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.chKSqlAuthenticationOnly = new System.Windows.Forms.CheckBox();
			this.panelServerOption = new System.Windows.Forms.Panel();
			this.grpServerOption = new System.Windows.Forms.GroupBox();
			this.cmdRemoteInstallation = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.lblConnectionSuccess = new System.Windows.Forms.Label();
			this.cmdTestConnection = new System.Windows.Forms.Button();
			this.cboServers = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.trvOption = new System.Windows.Forms.TreeView();
			this.imgFolder = new System.Windows.Forms.ImageList(this.components);
			this.panelDefaultValue = new System.Windows.Forms.Panel();
			this.grpDefValue = new System.Windows.Forms.GroupBox();
			this.chkColumnsOrder = new System.Windows.Forms.CheckBox();
			this.lblDefaultValueDescription = new System.Windows.Forms.Label();
			this.picBinary = new System.Windows.Forms.PictureBox();
			this.txtBinary = new System.Windows.Forms.TextBox();
			this.lblString = new System.Windows.Forms.Label();
			this.lblNumeric = new System.Windows.Forms.Label();
			this.lblTime = new System.Windows.Forms.Label();
			this.lblBinary = new System.Windows.Forms.Label();
			this.txtTime = new System.Windows.Forms.TextBox();
			this.txtNumeric = new System.Windows.Forms.TextBox();
			this.txtString = new System.Windows.Forms.TextBox();
			this.picTime = new System.Windows.Forms.PictureBox();
			this.picNumeric = new System.Windows.Forms.PictureBox();
			this.picString = new System.Windows.Forms.PictureBox();
			this.pnlFilterScriptOption = new System.Windows.Forms.Panel();
			this.grpFilterScriptObject = new System.Windows.Forms.GroupBox();
			this.lblShowScriptDescription = new System.Windows.Forms.Label();
			this.chkOneSide = new System.Windows.Forms.CheckBox();
			this.grpIgnore = new System.Windows.Forms.GroupBox();
			this.chkNl = new System.Windows.Forms.CheckBox();
			this.chIc = new System.Windows.Forms.CheckBox();
			this.chkWhiteSpace = new System.Windows.Forms.CheckBox();
			this.chkComment = new System.Windows.Forms.CheckBox();
			this.panelCompareTreeFilter = new System.Windows.Forms.Panel();
			this.grpCompareTreeFilter = new System.Windows.Forms.GroupBox();
			this.lblTreeViewDefaultDescription = new System.Windows.Forms.Label();
			this.chkNoneChanged = new System.Windows.Forms.CheckBox();
			this.chkBaseChanged = new System.Windows.Forms.CheckBox();
			this.chkCompareChanged = new System.Windows.Forms.CheckBox();
			this.chkColumnChanged = new System.Windows.Forms.CheckBox();
			this.chkChildChanged = new System.Windows.Forms.CheckBox();
			this.panelDataAlerts = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.chkBackupDatabase = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cbPKCompatibility = new System.Windows.Forms.CheckBox();
			this.cbRowThreshold = new System.Windows.Forms.CheckBox();
			this.txtDataRowsThreshold = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panelServerOption.SuspendLayout();
			this.grpServerOption.SuspendLayout();
			this.panelDefaultValue.SuspendLayout();
			this.grpDefValue.SuspendLayout();
			this.pnlFilterScriptOption.SuspendLayout();
			this.grpFilterScriptObject.SuspendLayout();
			this.grpIgnore.SuspendLayout();
			this.panelCompareTreeFilter.SuspendLayout();
			this.grpCompareTreeFilter.SuspendLayout();
			this.panelDataAlerts.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 125);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Server Name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDBName
			// 
			this.txtDBName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDBName.Location = new System.Drawing.Point(112, 160);
			this.txtDBName.Name = "txtDBName";
			this.txtDBName.ReadOnly = true;
			this.txtDBName.Size = new System.Drawing.Size(240, 21);
			this.txtDBName.TabIndex = 2;
			this.txtDBName.Text = "";
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdOk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdOk.Location = new System.Drawing.Point(432, 344);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(78, 24);
			this.cmdOk.TabIndex = 3;
			this.cmdOk.Text = "Ok";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdCancel.Location = new System.Drawing.Point(520, 344);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(78, 24);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// chKSqlAuthenticationOnly
			// 
			this.chKSqlAuthenticationOnly.Location = new System.Drawing.Point(16, 208);
			this.chKSqlAuthenticationOnly.Name = "chKSqlAuthenticationOnly";
			this.chKSqlAuthenticationOnly.Size = new System.Drawing.Size(240, 24);
			this.chKSqlAuthenticationOnly.TabIndex = 5;
			this.chKSqlAuthenticationOnly.Text = "Using SQL Server Authentication Only";
			this.chKSqlAuthenticationOnly.CheckedChanged += new System.EventHandler(this.chKSqlAuthenticationOnly_CheckedChanged);
			// 
			// panelServerOption
			// 
			this.panelServerOption.Controls.Add(this.grpServerOption);
			this.panelServerOption.Location = new System.Drawing.Point(216, 16);
			this.panelServerOption.Name = "panelServerOption";
			this.panelServerOption.Size = new System.Drawing.Size(392, 320);
			this.panelServerOption.TabIndex = 6;
			// 
			// grpServerOption
			// 
			this.grpServerOption.Controls.Add(this.cmdRemoteInstallation);
			this.grpServerOption.Controls.Add(this.label3);
			this.grpServerOption.Controls.Add(this.lblConnectionSuccess);
			this.grpServerOption.Controls.Add(this.cmdTestConnection);
			this.grpServerOption.Controls.Add(this.cboServers);
			this.grpServerOption.Controls.Add(this.chKSqlAuthenticationOnly);
			this.grpServerOption.Controls.Add(this.label1);
			this.grpServerOption.Controls.Add(this.txtDBName);
			this.grpServerOption.Controls.Add(this.label4);
			this.grpServerOption.Location = new System.Drawing.Point(8, 8);
			this.grpServerOption.Name = "grpServerOption";
			this.grpServerOption.Size = new System.Drawing.Size(376, 304);
			this.grpServerOption.TabIndex = 0;
			this.grpServerOption.TabStop = false;
			this.grpServerOption.Text = "Server Options";
			this.grpServerOption.Enter += new System.EventHandler(this.grpServerOption_Enter);
			// 
			// cmdRemoteInstallation
			// 
			this.cmdRemoteInstallation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdRemoteInstallation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdRemoteInstallation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdRemoteInstallation.Location = new System.Drawing.Point(24, 264);
			this.cmdRemoteInstallation.Name = "cmdRemoteInstallation";
			this.cmdRemoteInstallation.Size = new System.Drawing.Size(152, 24);
			this.cmdRemoteInstallation.TabIndex = 44;
			this.cmdRemoteInstallation.Text = "Install Remote Server";
			this.cmdRemoteInstallation.Visible = false;
			this.cmdRemoteInstallation.Click += new System.EventHandler(this.cmdRemoteInstallation_Click);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(16, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(240, 40);
			this.label3.TabIndex = 43;
			this.label3.Text = "Specify the server in which the garraNo DB was installed.";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblConnectionSuccess
			// 
			this.lblConnectionSuccess.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblConnectionSuccess.Location = new System.Drawing.Point(16, 240);
			this.lblConnectionSuccess.Name = "lblConnectionSuccess";
			this.lblConnectionSuccess.Size = new System.Drawing.Size(248, 16);
			this.lblConnectionSuccess.TabIndex = 40;
			this.lblConnectionSuccess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmdTestConnection
			// 
			this.cmdTestConnection.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdTestConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdTestConnection.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdTestConnection.Location = new System.Drawing.Point(192, 264);
			this.cmdTestConnection.Name = "cmdTestConnection";
			this.cmdTestConnection.Size = new System.Drawing.Size(160, 24);
			this.cmdTestConnection.TabIndex = 8;
			this.cmdTestConnection.Text = "Test Server Connection";
			this.cmdTestConnection.Visible = false;
			this.cmdTestConnection.Click += new System.EventHandler(this.cmdTestConnection_Click);
			// 
			// cboServers
			// 
			this.cboServers.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboServers.ItemHeight = 15;
			this.cboServers.Location = new System.Drawing.Point(112, 120);
			this.cboServers.Name = "cboServers";
			this.cboServers.Size = new System.Drawing.Size(240, 23);
			this.cboServers.Sorted = true;
			this.cboServers.TabIndex = 7;
			this.cboServers.SelectedIndexChanged += new System.EventHandler(this.cboServers_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 160);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(104, 16);
			this.label4.TabIndex = 2;
			this.label4.Text = "Database Name:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// trvOption
			// 
			this.trvOption.ImageList = this.imgFolder;
			this.trvOption.Location = new System.Drawing.Point(8, 16);
			this.trvOption.Name = "trvOption";
			this.trvOption.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																				  new System.Windows.Forms.TreeNode("Environment", 0, 0, new System.Windows.Forms.TreeNode[] {
																																												 new System.Windows.Forms.TreeNode("Server options", 2, 2),
																																												 new System.Windows.Forms.TreeNode("Default values", 2, 2),
																																												 new System.Windows.Forms.TreeNode("Text viewer defaults", 2, 2),
																																												 new System.Windows.Forms.TreeNode("Database tree view defaults", 2, 2),
																																												 new System.Windows.Forms.TreeNode("Data Comparison and Migration Alerts", 2, 2)})});
			this.trvOption.ShowLines = false;
			this.trvOption.ShowPlusMinus = false;
			this.trvOption.ShowRootLines = false;
			this.trvOption.Size = new System.Drawing.Size(200, 320);
			this.trvOption.TabIndex = 7;
			this.trvOption.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.trvOption_AfterExpand);
			this.trvOption.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.trvOption_AfterCollapse);
			this.trvOption.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvOption_AfterSelect);
			// 
			// imgFolder
			// 
			this.imgFolder.ImageSize = new System.Drawing.Size(16, 16);
			this.imgFolder.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgFolder.ImageStream")));
			this.imgFolder.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panelDefaultValue
			// 
			this.panelDefaultValue.Controls.Add(this.grpDefValue);
			this.panelDefaultValue.Location = new System.Drawing.Point(216, 16);
			this.panelDefaultValue.Name = "panelDefaultValue";
			this.panelDefaultValue.Size = new System.Drawing.Size(392, 320);
			this.panelDefaultValue.TabIndex = 6;
			// 
			// grpDefValue
			// 
			this.grpDefValue.Controls.Add(this.chkColumnsOrder);
			this.grpDefValue.Controls.Add(this.lblDefaultValueDescription);
			this.grpDefValue.Controls.Add(this.picBinary);
			this.grpDefValue.Controls.Add(this.txtBinary);
			this.grpDefValue.Controls.Add(this.lblString);
			this.grpDefValue.Controls.Add(this.lblNumeric);
			this.grpDefValue.Controls.Add(this.lblTime);
			this.grpDefValue.Controls.Add(this.lblBinary);
			this.grpDefValue.Controls.Add(this.txtTime);
			this.grpDefValue.Controls.Add(this.txtNumeric);
			this.grpDefValue.Controls.Add(this.txtString);
			this.grpDefValue.Controls.Add(this.picTime);
			this.grpDefValue.Controls.Add(this.picNumeric);
			this.grpDefValue.Controls.Add(this.picString);
			this.grpDefValue.Location = new System.Drawing.Point(8, 8);
			this.grpDefValue.Name = "grpDefValue";
			this.grpDefValue.Size = new System.Drawing.Size(376, 304);
			this.grpDefValue.TabIndex = 1;
			this.grpDefValue.TabStop = false;
			this.grpDefValue.Text = "Default value";
			// 
			// chkColumnsOrder
			// 
			this.chkColumnsOrder.Location = new System.Drawing.Point(24, 232);
			this.chkColumnsOrder.Name = "chkColumnsOrder";
			this.chkColumnsOrder.Size = new System.Drawing.Size(272, 48);
			this.chkColumnsOrder.TabIndex = 7;
			this.chkColumnsOrder.Text = "Use base column order ";
			// 
			// lblDefaultValueDescription
			// 
			this.lblDefaultValueDescription.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDefaultValueDescription.Location = new System.Drawing.Point(16, 20);
			this.lblDefaultValueDescription.Name = "lblDefaultValueDescription";
			this.lblDefaultValueDescription.Size = new System.Drawing.Size(248, 32);
			this.lblDefaultValueDescription.TabIndex = 6;
			this.lblDefaultValueDescription.Text = "When auto generating values for not null columns use:";
			// 
			// picBinary
			// 
			this.picBinary.Image = ((System.Drawing.Image)(resources.GetObject("picBinary.Image")));
			this.picBinary.Location = new System.Drawing.Point(336, 80);
			this.picBinary.Name = "picBinary";
			this.picBinary.Size = new System.Drawing.Size(16, 16);
			this.picBinary.TabIndex = 5;
			this.picBinary.TabStop = false;
			this.picBinary.Visible = false;
			// 
			// txtBinary
			// 
			this.txtBinary.Location = new System.Drawing.Point(80, 80);
			this.txtBinary.Name = "txtBinary";
			this.txtBinary.Size = new System.Drawing.Size(240, 21);
			this.txtBinary.TabIndex = 4;
			this.txtBinary.Text = "";
			// 
			// lblString
			// 
			this.lblString.Location = new System.Drawing.Point(16, 176);
			this.lblString.Name = "lblString";
			this.lblString.Size = new System.Drawing.Size(40, 23);
			this.lblString.TabIndex = 3;
			this.lblString.Text = "String:";
			// 
			// lblNumeric
			// 
			this.lblNumeric.Location = new System.Drawing.Point(16, 144);
			this.lblNumeric.Name = "lblNumeric";
			this.lblNumeric.Size = new System.Drawing.Size(56, 23);
			this.lblNumeric.TabIndex = 2;
			this.lblNumeric.Text = "Numeric:";
			// 
			// lblTime
			// 
			this.lblTime.Location = new System.Drawing.Point(16, 112);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(40, 23);
			this.lblTime.TabIndex = 1;
			this.lblTime.Text = "Time:";
			// 
			// lblBinary
			// 
			this.lblBinary.Location = new System.Drawing.Point(16, 80);
			this.lblBinary.Name = "lblBinary";
			this.lblBinary.Size = new System.Drawing.Size(40, 23);
			this.lblBinary.TabIndex = 0;
			this.lblBinary.Text = "Binary:";
			// 
			// txtTime
			// 
			this.txtTime.Location = new System.Drawing.Point(80, 112);
			this.txtTime.Name = "txtTime";
			this.txtTime.Size = new System.Drawing.Size(240, 21);
			this.txtTime.TabIndex = 4;
			this.txtTime.Text = "";
			// 
			// txtNumeric
			// 
			this.txtNumeric.Location = new System.Drawing.Point(80, 144);
			this.txtNumeric.Name = "txtNumeric";
			this.txtNumeric.Size = new System.Drawing.Size(240, 21);
			this.txtNumeric.TabIndex = 4;
			this.txtNumeric.Text = "";
			// 
			// txtString
			// 
			this.txtString.Location = new System.Drawing.Point(80, 176);
			this.txtString.Name = "txtString";
			this.txtString.Size = new System.Drawing.Size(240, 21);
			this.txtString.TabIndex = 4;
			this.txtString.Text = "";
			// 
			// picTime
			// 
			this.picTime.Image = ((System.Drawing.Image)(resources.GetObject("picTime.Image")));
			this.picTime.Location = new System.Drawing.Point(336, 112);
			this.picTime.Name = "picTime";
			this.picTime.Size = new System.Drawing.Size(16, 16);
			this.picTime.TabIndex = 5;
			this.picTime.TabStop = false;
			this.picTime.Visible = false;
			// 
			// picNumeric
			// 
			this.picNumeric.Image = ((System.Drawing.Image)(resources.GetObject("picNumeric.Image")));
			this.picNumeric.Location = new System.Drawing.Point(336, 144);
			this.picNumeric.Name = "picNumeric";
			this.picNumeric.Size = new System.Drawing.Size(16, 16);
			this.picNumeric.TabIndex = 5;
			this.picNumeric.TabStop = false;
			this.picNumeric.Visible = false;
			// 
			// picString
			// 
			this.picString.Image = ((System.Drawing.Image)(resources.GetObject("picString.Image")));
			this.picString.Location = new System.Drawing.Point(336, 176);
			this.picString.Name = "picString";
			this.picString.Size = new System.Drawing.Size(16, 16);
			this.picString.TabIndex = 5;
			this.picString.TabStop = false;
			this.picString.Visible = false;
			// 
			// pnlFilterScriptOption
			// 
			this.pnlFilterScriptOption.Controls.Add(this.grpFilterScriptObject);
			this.pnlFilterScriptOption.Location = new System.Drawing.Point(216, 16);
			this.pnlFilterScriptOption.Name = "pnlFilterScriptOption";
			this.pnlFilterScriptOption.Size = new System.Drawing.Size(392, 320);
			this.pnlFilterScriptOption.TabIndex = 6;
			// 
			// grpFilterScriptObject
			// 
			this.grpFilterScriptObject.Controls.Add(this.lblShowScriptDescription);
			this.grpFilterScriptObject.Controls.Add(this.chkOneSide);
			this.grpFilterScriptObject.Controls.Add(this.grpIgnore);
			this.grpFilterScriptObject.Location = new System.Drawing.Point(8, 8);
			this.grpFilterScriptObject.Name = "grpFilterScriptObject";
			this.grpFilterScriptObject.Size = new System.Drawing.Size(376, 304);
			this.grpFilterScriptObject.TabIndex = 0;
			this.grpFilterScriptObject.TabStop = false;
			this.grpFilterScriptObject.Text = "Text viewer defaults";
			this.grpFilterScriptObject.Enter += new System.EventHandler(this.grpFilterScriptObject_Enter);
			// 
			// lblShowScriptDescription
			// 
			this.lblShowScriptDescription.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblShowScriptDescription.Location = new System.Drawing.Point(16, 24);
			this.lblShowScriptDescription.Name = "lblShowScriptDescription";
			this.lblShowScriptDescription.Size = new System.Drawing.Size(232, 23);
			this.lblShowScriptDescription.TabIndex = 56;
			this.lblShowScriptDescription.Text = "When showing object scripts:";
			// 
			// chkOneSide
			// 
			this.chkOneSide.Location = new System.Drawing.Point(16, 272);
			this.chkOneSide.Name = "chkOneSide";
			this.chkOneSide.Size = new System.Drawing.Size(112, 16);
			this.chkOneSide.TabIndex = 55;
			this.chkOneSide.Text = "Combined View";
			// 
			// grpIgnore
			// 
			this.grpIgnore.Controls.Add(this.chkNl);
			this.grpIgnore.Controls.Add(this.chIc);
			this.grpIgnore.Controls.Add(this.chkWhiteSpace);
			this.grpIgnore.Controls.Add(this.chkComment);
			this.grpIgnore.Location = new System.Drawing.Point(8, 56);
			this.grpIgnore.Name = "grpIgnore";
			this.grpIgnore.Size = new System.Drawing.Size(360, 128);
			this.grpIgnore.TabIndex = 54;
			this.grpIgnore.TabStop = false;
			this.grpIgnore.Text = "Ignore:";
			// 
			// chkNl
			// 
			this.chkNl.Location = new System.Drawing.Point(24, 48);
			this.chkNl.Name = "chkNl";
			this.chkNl.Size = new System.Drawing.Size(88, 16);
			this.chkNl.TabIndex = 51;
			this.chkNl.Text = "Empty Line";
			// 
			// chIc
			// 
			this.chIc.Location = new System.Drawing.Point(24, 72);
			this.chIc.Name = "chIc";
			this.chIc.Size = new System.Drawing.Size(160, 16);
			this.chIc.TabIndex = 52;
			this.chIc.Text = "Case Sensitive";
			// 
			// chkWhiteSpace
			// 
			this.chkWhiteSpace.Location = new System.Drawing.Point(24, 24);
			this.chkWhiteSpace.Name = "chkWhiteSpace";
			this.chkWhiteSpace.Size = new System.Drawing.Size(112, 16);
			this.chkWhiteSpace.TabIndex = 5;
			this.chkWhiteSpace.Text = "White Space";
			// 
			// chkComment
			// 
			this.chkComment.Location = new System.Drawing.Point(24, 96);
			this.chkComment.Name = "chkComment";
			this.chkComment.Size = new System.Drawing.Size(80, 16);
			this.chkComment.TabIndex = 53;
			this.chkComment.Text = "Comment";
			// 
			// panelCompareTreeFilter
			// 
			this.panelCompareTreeFilter.Controls.Add(this.grpCompareTreeFilter);
			this.panelCompareTreeFilter.Location = new System.Drawing.Point(216, 16);
			this.panelCompareTreeFilter.Name = "panelCompareTreeFilter";
			this.panelCompareTreeFilter.Size = new System.Drawing.Size(392, 320);
			this.panelCompareTreeFilter.TabIndex = 6;
			// 
			// grpCompareTreeFilter
			// 
			this.grpCompareTreeFilter.Controls.Add(this.lblTreeViewDefaultDescription);
			this.grpCompareTreeFilter.Controls.Add(this.chkNoneChanged);
			this.grpCompareTreeFilter.Controls.Add(this.chkBaseChanged);
			this.grpCompareTreeFilter.Controls.Add(this.chkCompareChanged);
			this.grpCompareTreeFilter.Controls.Add(this.chkColumnChanged);
			this.grpCompareTreeFilter.Controls.Add(this.chkChildChanged);
			this.grpCompareTreeFilter.Location = new System.Drawing.Point(8, 8);
			this.grpCompareTreeFilter.Name = "grpCompareTreeFilter";
			this.grpCompareTreeFilter.Size = new System.Drawing.Size(376, 304);
			this.grpCompareTreeFilter.TabIndex = 0;
			this.grpCompareTreeFilter.TabStop = false;
			this.grpCompareTreeFilter.Text = "Database tree view defaults";
			// 
			// lblTreeViewDefaultDescription
			// 
			this.lblTreeViewDefaultDescription.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTreeViewDefaultDescription.Location = new System.Drawing.Point(16, 24);
			this.lblTreeViewDefaultDescription.Name = "lblTreeViewDefaultDescription";
			this.lblTreeViewDefaultDescription.Size = new System.Drawing.Size(248, 32);
			this.lblTreeViewDefaultDescription.TabIndex = 1;
			this.lblTreeViewDefaultDescription.Text = "When browsing database object trees show the following object type:";
			// 
			// chkNoneChanged
			// 
			this.chkNoneChanged.Checked = true;
			this.chkNoneChanged.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkNoneChanged.Location = new System.Drawing.Point(32, 72);
			this.chkNoneChanged.Name = "chkNoneChanged";
			this.chkNoneChanged.Size = new System.Drawing.Size(104, 16);
			this.chkNoneChanged.TabIndex = 0;
			this.chkNoneChanged.Text = "Unchanged";
			// 
			// chkBaseChanged
			// 
			this.chkBaseChanged.Checked = true;
			this.chkBaseChanged.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBaseChanged.Location = new System.Drawing.Point(32, 96);
			this.chkBaseChanged.Name = "chkBaseChanged";
			this.chkBaseChanged.Size = new System.Drawing.Size(160, 16);
			this.chkBaseChanged.TabIndex = 0;
			this.chkBaseChanged.Text = "Object exist in base only";
			// 
			// chkCompareChanged
			// 
			this.chkCompareChanged.Checked = true;
			this.chkCompareChanged.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCompareChanged.Location = new System.Drawing.Point(32, 120);
			this.chkCompareChanged.Name = "chkCompareChanged";
			this.chkCompareChanged.Size = new System.Drawing.Size(200, 16);
			this.chkCompareChanged.TabIndex = 0;
			this.chkCompareChanged.Text = "Object exist in compared only";
			// 
			// chkColumnChanged
			// 
			this.chkColumnChanged.Checked = true;
			this.chkColumnChanged.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkColumnChanged.Location = new System.Drawing.Point(32, 168);
			this.chkColumnChanged.Name = "chkColumnChanged";
			this.chkColumnChanged.Size = new System.Drawing.Size(192, 16);
			this.chkColumnChanged.TabIndex = 0;
			this.chkColumnChanged.Text = "Column and children changed";
			// 
			// chkChildChanged
			// 
			this.chkChildChanged.Checked = true;
			this.chkChildChanged.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkChildChanged.Location = new System.Drawing.Point(32, 144);
			this.chkChildChanged.Name = "chkChildChanged";
			this.chkChildChanged.Size = new System.Drawing.Size(168, 16);
			this.chkChildChanged.TabIndex = 0;
			this.chkChildChanged.Text = "Only children changed";
			// 
			// panelDataAlerts
			// 
			this.panelDataAlerts.Controls.Add(this.groupBox2);
			this.panelDataAlerts.Location = new System.Drawing.Point(216, 16);
			this.panelDataAlerts.Name = "panelDataAlerts";
			this.panelDataAlerts.Size = new System.Drawing.Size(392, 320);
			this.panelDataAlerts.TabIndex = 10;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.groupBox4);
			this.groupBox2.Controls.Add(this.chkBackupDatabase);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.cbPKCompatibility);
			this.groupBox2.Controls.Add(this.cbRowThreshold);
			this.groupBox2.Controls.Add(this.txtDataRowsThreshold);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(376, 304);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Data Comparison and Migration Alerts";
			// 
			// groupBox4
			// 
			this.groupBox4.Location = new System.Drawing.Point(0, 256);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(392, 3);
			this.groupBox4.TabIndex = 43;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "groupBox4";
			// 
			// chkBackupDatabase
			// 
			this.chkBackupDatabase.Location = new System.Drawing.Point(6, 272);
			this.chkBackupDatabase.Name = "chkBackupDatabase";
			this.chkBackupDatabase.Size = new System.Drawing.Size(260, 30);
			this.chkBackupDatabase.TabIndex = 15;
			this.chkBackupDatabase.Text = "Always Backup Database During Migration";
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(8, 24);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(272, 48);
			this.label11.TabIndex = 14;
			this.label11.Text = "When comparing or migrating data, maximum number of rows in the table can be chec" +
				"ked:";
			// 
			// cbPKCompatibility
			// 
			this.cbPKCompatibility.Checked = true;
			this.cbPKCompatibility.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbPKCompatibility.Location = new System.Drawing.Point(8, 216);
			this.cbPKCompatibility.Name = "cbPKCompatibility";
			this.cbPKCompatibility.Size = new System.Drawing.Size(248, 24);
			this.cbPKCompatibility.TabIndex = 13;
			this.cbPKCompatibility.Text = "Check table primary key compatibility";
			// 
			// cbRowThreshold
			// 
			this.cbRowThreshold.Checked = true;
			this.cbRowThreshold.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbRowThreshold.Location = new System.Drawing.Point(8, 192);
			this.cbRowThreshold.Name = "cbRowThreshold";
			this.cbRowThreshold.Size = new System.Drawing.Size(248, 24);
			this.cbRowThreshold.TabIndex = 12;
			this.cbRowThreshold.Text = "Check table row number threshold";
			// 
			// txtDataRowsThreshold
			// 
			this.txtDataRowsThreshold.Location = new System.Drawing.Point(184, 144);
			this.txtDataRowsThreshold.Name = "txtDataRowsThreshold";
			this.txtDataRowsThreshold.Size = new System.Drawing.Size(72, 21);
			this.txtDataRowsThreshold.TabIndex = 4;
			this.txtDataRowsThreshold.Text = "";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(8, 144);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(160, 23);
			this.label14.TabIndex = 0;
			this.label14.Text = "Row number threshold";
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "garraNo.chm";
			// 
			// frmOption
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.ClientSize = new System.Drawing.Size(610, 375);
			this.Controls.Add(this.trvOption);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.panelServerOption);
			this.Controls.Add(this.panelCompareTreeFilter);
			this.Controls.Add(this.panelDataAlerts);
			this.Controls.Add(this.panelDefaultValue);
			this.Controls.Add(this.pnlFilterScriptOption);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.HelpButton = true;
			this.helpProvider1.SetHelpKeyword(this, "Options.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOption";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = ((bool)(configurationAppSettings.GetValue("frmOption.ShowInTaskbar", typeof(bool))));
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "garraNo Options";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOption_KeyDown);
			this.Load += new System.EventHandler(this.frmOption_Load);
			this.panelServerOption.ResumeLayout(false);
			this.grpServerOption.ResumeLayout(false);
			this.panelDefaultValue.ResumeLayout(false);
			this.grpDefValue.ResumeLayout(false);
			this.pnlFilterScriptOption.ResumeLayout(false);
			this.grpFilterScriptObject.ResumeLayout(false);
			this.grpIgnore.ResumeLayout(false);
			this.panelCompareTreeFilter.ResumeLayout(false);
			this.grpCompareTreeFilter.ResumeLayout(false);
			this.panelDataAlerts.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		private void getConnectionString()
    {
      // Splits the active connection string on ';' and reads three keys through getParam. For
      // "server=(local);database=Northwind;Integrated Security=true;" the combo shows "(local)",
      // the database box shows "Northwind", and the SQL-authentication box is unchecked.
      string connectionString = SQLDataManager.getConnectionString();
      //Sample connection string: "server=(local);database=Northwind;Integrated Security=SSPI;"
      string[] arrConnectionString = connectionString.Split(';');
      // Get server name
      string server = this.getParam(arrConnectionString, "server");
      // A blank server becomes the placeholder, which later makes frmOption_Load shrink the dialog
      // to the server page only.
      if(server.Trim().Equals(string.Empty))server = DEFAULT_SERVER_SETTING;
      m_LastServer = server;
      cboServers.Text = server;
      // Get database name
          string database = this.getParam(arrConnectionString, "database");
          m_LastDB = database;
          txtDBName.Text = database;
      string integratedSecurity = this.getParam(arrConnectionString, "Integrated Security");
      // Stored as the negation of Integrated Security and converted by Util.ConvertFromBoolean, so
      // it can be handed straight back to SQLDataManager.setConnectionSetting when settings are
      // restored.
      m_LastSqlAuthenticationOnly = Util.ConvertFromBoolean ( ! Convert.ToBoolean(integratedSecurity.Trim()));
      chKSqlAuthenticationOnly.Checked = ! Convert.ToBoolean(integratedSecurity.Trim());
    }
    /// <summary>
    /// Extract a value from the connection string, given a parameter name
    /// </summary>
    /// <param name="in_Params">The parts of the connection string.</param>
    /// <param name="in_ParamName">The parameter name to look for.</param>
    private string getParam(string [] in_Params, string in_ParamName)
    {
      string strServer = "";
      // Matches "NAME=" case-insensitively anywhere inside each part, and a later match overwrites
      // an earlier one. The value is cut from the original, not upper-cased, part, so
      // "database=Northwind" yields "Northwind" with its case kept. With no match the result is
      // the empty string.
      for(int i = 0; i < in_Params.Length; i++)
      {
        string strMyParam = in_Params[i].ToUpper();
        
        if(strMyParam.IndexOf((in_ParamName.ToUpper() + "=")) != -1)
        {
          strServer = in_Params[i];
          // Cuts at the first '=' only, so a value that itself contains '=' is returned whole.
          strServer = strServer.Substring((strServer.IndexOf("=") + 1));
        }
      }
      return strServer;
    }

		/// <summary>
		/// Steps run in a fixed order: default values, data alerts, connection check, license, then
		/// the remaining checkboxes. Any failure returns early with DialogResult unset, so the
		/// dialog stays open, but the values saved by earlier steps stay saved.
		/// </summary>
		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			// Each early return below must reset this cursor; checkDBConnection does so itself
			// before returning false.
			this.Cursor = Cursors.WaitCursor;
			
			if(this.validateValues()){
				//update the default value
				Util.m_strDefaultBinary = this.txtBinary.Text;
				Util.setRegistryValue(REGISTRY_ROOT_PATH, "DefaultBinary", this.txtBinary.Text);
				Util.m_strDefaultDatetime = this.txtTime.Text;
				Util.setRegistryValue(REGISTRY_ROOT_PATH, "DefaultDatetime", this.txtTime.Text);
                Util.m_strDefaultNumeric = this.txtNumeric.Text;
                Util.setRegistryValue(REGISTRY_ROOT_PATH, "DefaultNumeric", this.txtNumeric.Text);
				Util.m_strDefaultString = this.txtString.Text;
				Util.setRegistryValue(REGISTRY_ROOT_PATH, "DefaultString", this.txtString.Text);
				
                //update the columns order
				Util.m_bColumnsOrder = this.chkColumnsOrder.Checked;
                // The columns-order flag goes through Util.boolToRegistry, unlike the later flags,
                // which are written as literal "yes"/"no".
                Util.setRegistryValue(REGISTRY_ROOT_PATH, "CheckColumnsOrder", Util.boolToRegistry(chkColumnsOrder.Checked));
			}else {
				// Shows the page holding the warning icons that validateValues just made visible.
				this.panelDefaultValue.BringToFront();
				this.Cursor = Cursors.Default;
				return;
			}

		    //validate numeric threshold
		    if (this.validateDataAlerts())
		    {
		        // Int32.Parse cannot throw here, because validateDataAlerts already required
		        // Int32.TryParse to succeed on the same text.
		        Util.m_IDataRowsThreshold = Int32.Parse(txtDataRowsThreshold.Text);
		        Util.setRegistryValue(REGISTRY_ROOT_PATH, "DataRowsThreshold", txtDataRowsThreshold.Text);

		        Util.m_bCheckRowsThreshold = cbRowThreshold.Checked;
		        Util.setRegistryValue(REGISTRY_ROOT_PATH, "CheckRowsThreshold", Util.boolToRegistry(cbRowThreshold.Checked));

		        Util.m_BCheckPKCompatibility = cbPKCompatibility.Checked;
		        Util.setRegistryValue(REGISTRY_ROOT_PATH, "CheckPKCompatibility", Util.boolToRegistry(cbPKCompatibility.Checked));
		    }
		    else
		    {
		        this.panelDataAlerts.BringToFront();
				this.Cursor = Cursors.Default;
				return;
		    }

            //set the connection string
			if(this.checkDBConnection()== false)
			{
				// No cursor reset here: checkDBConnection resets the cursor before it returns
				// false.
				return;
			}

			//update the license key
            PelriLixLicense license = null;
            license = PelriLixLicense.InitSingelton();
			// When Update fails, a message is shown only if the return code is not Ok and there is
			// message text. The application then exits only for an expired license, a GUID
			// mismatch, or a missing client-controller, client-repository or controller-repository
			// compatibility bit. In every other case saving continues.
			if(!license.Update(this))
			{
				if(license.LicenseReturnCode != QuadeRo.enLicRet.Ok && license.LicenseReturnMessge != String.Empty)
				{
					MessageBox.Show(license.LicenseReturnMessge, Util.APPLICANION_NAME + " Warning");
				}
				if(license.LicenseReturnCode == QuadeRo.enLicRet.Expired || 
					license.LicenseReturnCode == QuadeRo.enLicRet.GuidNotMatch || 
					(license.EnumVersionCompatibility & VersionCompatibility.OkClientController) == 0 ||
          (license.EnumVersionCompatibility & VersionCompatibility.OkClientRepository) == 0 || 
          (license.EnumVersionCompatibility & VersionCompatibility.OkControllerRepository) == 0)
				{
					
					this.Cursor = Cursors.Default;
					Application.Exit();
					return;
				}
			}
			
			//update the get backup database check box
			Util.m_BIsBackupDatabase = this.chkBackupDatabase.Checked;
			// The backup, text viewer and tree filter flags below are each saved as "yes" or "no"
			// under the key name held in the matching Util constant.
			string strValueChecked = chkBackupDatabase.Checked ? "yes" : "no";
			Util.setRegistryValue(REGISTRY_ROOT_PATH, Util.IS_BACKUP_DATABASE, strValueChecked);
			
			//update the filter/script options
			Util.m_BIsIgnoreWhiteSpace = this.chkWhiteSpace.Checked;
			strValueChecked = chkWhiteSpace.Checked ? "yes" : "no";
			Util.setRegistryValue(REGISTRY_ROOT_PATH, Util.FS_WHITE_SPACE, strValueChecked);
			
			Util.m_BIsIgnoreEmptyLine = this.chkNl.Checked;
			strValueChecked = chkNl.Checked ? "yes" : "no";
			Util.setRegistryValue(REGISTRY_ROOT_PATH, Util.FS_EMPTY_LINE, strValueChecked);
			
			Util.m_BIsIgnoreCase = this.chIc.Checked;
			strValueChecked = chIc.Checked ? "yes" : "no";
			Util.setRegistryValue(REGISTRY_ROOT_PATH, Util.FS_CASE, strValueChecked);
			
			Util.m_BIsIgnoreComment = this.chkComment.Checked;
			strValueChecked = chkComment.Checked ? "yes" : "no";
			Util.setRegistryValue(REGISTRY_ROOT_PATH, Util.FS_COMMENT, strValueChecked);
			
			Util.m_BIsOneSideScript = this.chkOneSide.Checked;
			strValueChecked = chkOneSide.Checked ? "yes" : "no";
			Util.setRegistryValue(REGISTRY_ROOT_PATH, Util.IS_ONE_SIDE_SCRIPT, strValueChecked);
			
			//update the filter tree
			Util.m_BIsNoneChanged = this.chkNoneChanged.Checked;
			strValueChecked = chkNoneChanged.Checked? "yes" : "no";
			Util.setRegistryValue(REGISTRY_ROOT_PATH, Util.FT_UNCHANGED, strValueChecked);
			
			Util.m_BIsBaseChanged = this.chkBaseChanged.Checked;
			strValueChecked = chkBaseChanged.Checked? "yes" : "no";
			Util.setRegistryValue(REGISTRY_ROOT_PATH, Util.FT_BASE_ONLY, strValueChecked);
			
			Util.m_BIsCompareChanged = this.chkCompareChanged.Checked;
			strValueChecked = chkCompareChanged.Checked? "yes" : "no";
			Util.setRegistryValue(REGISTRY_ROOT_PATH, Util.FT_COMPARE_ONLY, strValueChecked);
			
			Util.m_BIsColumnChanged = this.chkColumnChanged.Checked;
			strValueChecked = chkColumnChanged.Checked? "yes" : "no";
			Util.setRegistryValue(REGISTRY_ROOT_PATH, Util.FT_COLUMN_CHANGE, strValueChecked);
			
			Util.m_BIsChildChanged = this.chkChildChanged.Checked;
			strValueChecked = chkChildChanged.Checked? "yes" : "no";
			Util.setRegistryValue(REGISTRY_ROOT_PATH, Util.FT_CHILD_CHANGE, strValueChecked);
			
			// restor the default cursor
			this.Cursor = Cursors.Default;
			// Setting DialogResult on a modal form closes it and returns OK to the caller.
			this.DialogResult = DialogResult.OK;
		}
		private bool validateValues()
		{
			bool bResult = true;
			
			// Icons are hidden first so an icon from an earlier failed attempt disappears once its
			// field is corrected.
			foreach(PictureBox picBox in this.arPicBox)
			{
				picBox.Visible = false;
			}
			
			// Only the exact texts "null" and "NULL" bypass the check; "Null" still goes to
			// Util.isObjectDateTime. Both checks always run, so both icons can show at once.
			// Binary and string values are not checked.
			if(txtTime.Text.Trim() !="null" && txtTime.Text.Trim() != "NULL"  && Util.isObjectDateTime(txtTime.Text) == false)
			{
				bResult = false;
				this.picTime.Visible = true;
			}
      
			if(txtNumeric.Text.Trim() !="null" && txtNumeric.Text.Trim() != "NULL"  && Util.isObjectNumeric(txtNumeric.Text) == false)
			{
				bResult = false;
				this.picNumeric.Visible = true;
			}
			return bResult;
		}

	    private bool validateDataAlerts()
	    {
	        bool bResult = false;

	        // Trim calls with an empty char array remove whitespace, but the comparison below uses
	        // the untrimmed text, so surrounding spaces still fail.
	        string numberToTest = txtDataRowsThreshold.Text.TrimStart(new Char[0]).TrimEnd(new Char[0]);
	        
            // Empty text skips the check and counts as invalid.
            if( numberToTest.Length>0)
            {
                int parsedNumber;
                // Accepts only text that survives a parse and print round trip unchanged. "100"
                // and "-5" pass; "0100" fails (prints as "100"), "+5" fails (prints as "5"), and "
                // 100" fails against the untrimmed text.
                bResult =
                    Int32.TryParse(numberToTest, out parsedNumber) &&
                    parsedNumber.ToString() ==
                    this.txtDataRowsThreshold.Text;
            }
	        return bResult;
	    }
		/// <summary>
		/// The Cancel button closes the dialog through its DialogResult.Cancel set in
		/// InitializeComponent; nothing is saved.
		/// </summary>
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
		
		}

		private void chKSqlAuthenticationOnly_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void trvOption_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Nodes whose tag matches no page, such as the Root node, leave the current page in
			// front.
			if(e.Node.Tag!=null && ((TreeViewNodeType)e.Node.Tag)== TreeViewNodeType.ServerOptions)
			{
				this.panelServerOption.BringToFront();
                return;
			}
            if (e.Node.Tag != null && ((TreeViewNodeType)e.Node.Tag) == TreeViewNodeType.DefaultValues)
            {
                this.panelDefaultValue.BringToFront();
                return;
            }
            if (e.Node.Tag != null && ((TreeViewNodeType)e.Node.Tag) == TreeViewNodeType.FilterScriptObject)
            {
                this.pnlFilterScriptOption.BringToFront();
                return;
            }
            if (e.Node.Tag != null && ((TreeViewNodeType)e.Node.Tag) == TreeViewNodeType.CompareTreeFilter)
            {
                this.panelCompareTreeFilter.BringToFront();
                return;
            }
		    if (e.Node.Tag != null && ((TreeViewNodeType) e.Node.Tag) == TreeViewNodeType.DataMigrationAlerts)
		    {
		        this.panelDataAlerts.BringToFront();
		        return;
		    }
		}

		private void trvOption_AfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(e.Node.Tag!=null)
			{
				if((TreeViewNodeType)e.Node.Tag== TreeViewNodeType.Root)
				{
					// Image 0 in imgFolder is the collapsed look of the root;
					// trvOption_AfterExpand switches it to image 1.
					e.Node.ImageIndex=0;
					e.Node.SelectedImageIndex = 0;
				}
			}
		}

		private void trvOption_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(e.Node.Tag!=null)
			{
				// Only the Root node changes its image; the child nodes keep image 2 from the
				// designer.
				if((TreeViewNodeType)e.Node.Tag== TreeViewNodeType.Root){
					e.Node.ImageIndex =1;
					e.Node.SelectedImageIndex = 1;
				}
			}
		}

		private void frmOption_Load(object sender, System.EventArgs e)
		{
			this.Text = Util.APPLICANION_NAME + " Options";
			// check is it the first run
			if(m_LastServer =="Please enter the server name")
			{
				
				int distance = cmdCancel.Left - cmdOk.Left;
				this.panelServerOption.Left=8;
				this.Width = panelServerOption.Width + 27;
				this.cmdCancel.Left = this.Width - cmdCancel.Width - 27;
				this.cmdOk.Left = cmdCancel.Left - distance;
				this.panelDefaultValue.Visible = false;
        this.panelDataAlerts.Visible = false;
				this.pnlFilterScriptOption.Visible = false;
				this.panelCompareTreeFilter.Visible = false;
				this.trvOption.Visible = false;
			}
		}

		private void frmOption_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape closes the dialog without running cmdOk_Click, so nothing is saved.
			if(e.KeyCode == Keys.Escape){
				this.Close();
			}
		}

		/// <summary>
		/// Receives the specified network address and determines the host name with additional information.
		/// </summary>
		/// <param name="strAddress">The address or host name to resolve.</param>
		/// <returns>The resolved host name, or the given address when it cannot be resolved.</returns>
		private string getHostName(string strAddress)
		{
			System.Net.IPHostEntry oHostEntry;
			string strResult;
			try
			{
				//If multihome, net.ipaddress may not work
				if(System.Text.RegularExpressions.Regex.Match(cboServers.Text, "^[0-9]+.[0-9]+.[0-9]+.[0-9]+$").Success== true)
					oHostEntry = System.Net.Dns.GetHostByAddress(strAddress);
				else
					oHostEntry = System.Net.Dns.GetHostByName(strAddress);

				//Checking for machine name is tricky
				if(oHostEntry.HostName.ToLower().IndexOf(System.Environment.UserDomainName.ToLower()) >0)
					strResult = oHostEntry.HostName;
				else
					strResult = oHostEntry.HostName + "." + System.Environment.UserDomainName.ToLower();
			}
			catch
			{
				// Any lookup failure returns the input unchanged.
				strResult = strAddress;
			}
			return strResult;
		}

		private bool checkDBConnection()
		{
			string StringConn=String.Empty;
			string strSuccess=String.Empty;
			string strResult=String.Empty;
			Boolean bResult = true;

			// An empty server or the placeholder, in any case, puts the lowercase placeholder back
			// in the combo and fails without a message box or any change to the settings.
			if(cboServers.Text.Trim().ToLower().Equals(DEFAULT_SERVER_SETTING.ToLower()) || cboServers.Text.Trim().Equals(String.Empty))
			{
				// check the server is empty
				cboServers.Text = DEFAULT_SERVER_SETTING.ToLower();

				//restor the default cursor
				this.Cursor = Cursors.Default;

				return false;
			}

      this.Cursor = Cursors.WaitCursor;

	
			// Convert the Result to flag
			string strValueChecked = chKSqlAuthenticationOnly.Checked ? "yes" : "no";
			bool bEnable = chKSqlAuthenticationOnly.Checked ? false : true;

			
      try{
				strSuccess = "garraNo console cannot write to registry";	
				// The new settings are written before the connection is tested. A failure at any
				// later step is undone by the restore below, which uses the m_Last* values.
				SQLDataManager.setConnectionSetting(cboServers.Text.Trim() , txtDBName.Text.Trim() , strValueChecked);
        Application.DoEvents();

				// strSuccess always names the step in progress, so the message shown after an
				// exception tells which stage failed.
				strSuccess = "garraNo console cannot connect to DB server";
				SQLDataManager.ConnectionString = SQLDataManager.getConnectionString();
        SqlCommand cmd = new SqlCommand("sp_help");
        // Running sp_help and then reading tblLicense confirms that the server is reachable and
        // that the chosen database holds the license table.
        SQLDataManager.SPGetQuery(cmd);
        DataTable dtLicKey = SQLDataManager.GetQuery("select * from tblLicense");
        if(dtLicKey.Rows.Count == 0)
        {
          // This path returns false directly, without restoring the m_Last* settings and without
          // resetting the cursor.
          MessageBox.Show("garraNo License ID was not found, Please re-install garraNo server");
          return false;
        }
			}catch (Exception ex){
				Console.Write(ex.Message);
				bResult= false;
			}
			
			if(bResult == false)
			{
				MessageBox.Show(strSuccess, Util.APPLICANION_NAME + " DB Options");
				
				// Puts back the settings that were active when the dialog opened and reloads the
				// connection string from them.
				SQLDataManager.setConnectionSetting(m_LastServer, m_LastDB, m_LastSqlAuthenticationOnly );
				SQLDataManager.ConnectionString = SQLDataManager.getConnectionString();
				//restore the default cursor
				this.Cursor = Cursors.Default;
				return false;
			}

			//restore the default cursor
			this.Cursor = Cursors.Default;
		
			return true;
		}

		private void grpFilterScriptObject_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void grpServerOption_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void cboServers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		
		private void cmdTestConnection_Click(object sender, System.EventArgs e)
		{
			// Cleared first so an earlier success text does not remain after a failed test.
			lblConnectionSuccess.Text = string.Empty;
			if(this.checkDBConnection()== false)
			{
				return;
			}
			lblConnectionSuccess.Text ="Connection was succesfully established. ";
		}

		private void cmdRemoteInstallation_Click(object sender, System.EventArgs e)
		{
			// Runs the same check as Ok, including writing the new settings when the connection
			// succeeds.
			if(this.checkDBConnection()== false)
			{
				return;
			}
    
		}
	}
}
