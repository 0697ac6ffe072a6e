using System;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// The designer part of the migration wizard: the controls its handlers use, one panel per
	/// step inside panel1 (showStep brings the current one to the front), and the wiring of every
	/// handler. tvDb.ChangeDependencyImage is wired by the constructor, so not here.
	/// </summary>
	internal partial class frmDBMigrate2
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelGradient2 = new PelriLix.PanelGradient();
			this.lblStepTitle = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlMigrationType = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label7 = new System.Windows.Forms.Label();
			this.grpBoxDBName = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.lblBaseDetail = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lblCompareDetail = new System.Windows.Forms.Label();
			this.grpBoxMigrate = new System.Windows.Forms.GroupBox();
			this.grpMigrationScope = new System.Windows.Forms.GroupBox();
			this.cb_ServerMigration = new System.Windows.Forms.CheckBox();
			this.cb_DBPropertiesMigration = new System.Windows.Forms.CheckBox();
			this.cb_DataMigration = new System.Windows.Forms.CheckBox();
			this.cb_SchemaMigration = new System.Windows.Forms.CheckBox();
			this.grpMigrateFrom = new System.Windows.Forms.GroupBox();
			this.rButtonBaseToComp = new System.Windows.Forms.RadioButton();
			this.rButtonCompToBase = new System.Windows.Forms.RadioButton();
			this.pnlStepMigrateData = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.lblBaseDetail1 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblCompareDetail1 = new System.Windows.Forms.Label();
			this.lst_BaseTables = new System.Windows.Forms.ListView();
			this.btnShiftToMigrate = new System.Windows.Forms.Button();
			this.btnShiftToMigrateAll = new System.Windows.Forms.Button();
			this.btnRemoveFromMigrate = new System.Windows.Forms.Button();
			this.btnRemoveFromMigrateAll = new System.Windows.Forms.Button();
			this.lst_MigrateTables = new System.Windows.Forms.ListView();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cb_MigrateDataNew = new System.Windows.Forms.CheckBox();
			this.cb_MigrateDataAppend = new System.Windows.Forms.CheckBox();
			this.cb_MigrateDataDrop = new System.Windows.Forms.CheckBox();
			this.btnGetDataDependencies = new System.Windows.Forms.Button();
			this.btnGetStatistics = new System.Windows.Forms.Button();
			this.lblAlerts = new System.Windows.Forms.Label();
			this.pnlStepMigrateDataAlerts = new System.Windows.Forms.Panel();
			this.label12 = new System.Windows.Forms.Label();
			this.lstAlertedTableList = new System.Windows.Forms.ListView();
			this.btnRemoveAlertedTable = new System.Windows.Forms.Button();
			this.btnMarkUnideticalPKTables = new System.Windows.Forms.Button();
			this.pnlStep1 = new System.Windows.Forms.Panel();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.lblBaseDetail2 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.lblCompareDetail2 = new System.Windows.Forms.Label();
			this.tvDb = new PelriLix.DBTreeView(this.components);
			this.label14 = new System.Windows.Forms.Label();
			this.chkBaseChanged = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.chkCompareChanged = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.chkColumnChanged = new System.Windows.Forms.CheckBox();
			this.label17 = new System.Windows.Forms.Label();
			this.chkChildChanged = new System.Windows.Forms.CheckBox();
			this.btnResetSelection = new System.Windows.Forms.Button();
			this.btnDependency = new System.Windows.Forms.Button();
			this.btnDepending = new System.Windows.Forms.Button();
			this.pnlStep2 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.txtScriptFile = new System.Windows.Forms.TextBox();
			this.cmdScriptFile = new System.Windows.Forms.Button();
			this.optScriptOnly = new System.Windows.Forms.RadioButton();
			this.optScriptAndMigrate = new System.Windows.Forms.RadioButton();
			this.chkBackup = new System.Windows.Forms.CheckBox();
			this.chkPreviewScript = new System.Windows.Forms.CheckBox();
			this.pnlStep3 = new System.Windows.Forms.Panel();
			this.picScript1 = new System.Windows.Forms.PictureBox();
			this.lblScript1 = new System.Windows.Forms.Label();
			this.picScript2 = new System.Windows.Forms.PictureBox();
			this.lblScript2 = new System.Windows.Forms.Label();
			this.picScript3 = new System.Windows.Forms.PictureBox();
			this.lblScript3 = new System.Windows.Forms.Label();
			this.picScript5 = new System.Windows.Forms.PictureBox();
			this.lblScript5 = new System.Windows.Forms.Label();
			this.picScript6 = new System.Windows.Forms.PictureBox();
			this.lblScript6 = new System.Windows.Forms.Label();
			this.picScript7 = new System.Windows.Forms.PictureBox();
			this.lblScript7 = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.pb = new PelriLix.DBProgressBar();
			this.pnlStep4 = new System.Windows.Forms.Panel();
			this.lblFinishTitle = new System.Windows.Forms.Label();
			this.lblErrorMsg = new System.Windows.Forms.Label();
			this.btnGetProfiles = new System.Windows.Forms.Button();
			this.btnSaveProfile = new System.Windows.Forms.Button();
			this.cmdBack = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.TableList = new System.Windows.Forms.ColumnHeader();
			this.BaseCount = new System.Windows.Forms.ColumnHeader();
			this.ComparedCount = new System.Windows.Forms.ColumnHeader();
			this.CompatiblePK = new System.Windows.Forms.ColumnHeader();
			this.Tables = new System.Windows.Forms.ColumnHeader();
			this.BaseRowCount = new System.Windows.Forms.ColumnHeader();
			this.ComparedRowCount = new System.Windows.Forms.ColumnHeader();
			this.MatchedPK = new System.Windows.Forms.ColumnHeader();
			this.TableName = new System.Windows.Forms.ColumnHeader();
			this.Base = new System.Windows.Forms.ColumnHeader();
			this.Compared = new System.Windows.Forms.ColumnHeader();
			this.MatchedPKs = new System.Windows.Forms.ColumnHeader();
			this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
			this.imgCheckBoxes = new System.Windows.Forms.ImageList(this.components);
			this.imgListTv = new System.Windows.Forms.ImageList(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panelGradient2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.pnlMigrationType.SuspendLayout();
			this.grpBoxDBName.SuspendLayout();
			this.grpBoxMigrate.SuspendLayout();
			this.grpMigrationScope.SuspendLayout();
			this.grpMigrateFrom.SuspendLayout();
			this.pnlStepMigrateData.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.pnlStepMigrateDataAlerts.SuspendLayout();
			this.pnlStep1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.pnlStep2.SuspendLayout();
			this.pnlStep3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.pnlStep4.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListStatus
			// 
			this.imageListStatus.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
			// The status images are missing: blank placeholders keep index 1, the check mark
			// setChecked shows, in range.
			this.imageListStatus.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageListStatus.Images.Add(new System.Drawing.Bitmap(16, 16));
			// 
			// imgCheckBoxes
			// 
			this.imgCheckBoxes.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imgCheckBoxes.ImageSize = new System.Drawing.Size(16, 16);
			this.imgCheckBoxes.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imgListTv
			// 
			this.imgListTv.ImageSize = new System.Drawing.Size(16, 16);
			this.imgListTv.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(15, 15);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "sql";
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "garraNo.chm";
			// 
			// panelGradient2
			// 
			this.panelGradient2.Controls.Add(this.lblStepTitle);
			this.panelGradient2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGradient2.GradientColorOne = System.Drawing.Color.White;
			this.panelGradient2.GradientColorTwo = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.panelGradient2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.panelGradient2.Location = new System.Drawing.Point(0, 0);
			this.panelGradient2.Name = "panelGradient2";
			this.panelGradient2.Size = new System.Drawing.Size(648, 48);
			this.panelGradient2.TabIndex = 0;
			// 
			// lblStepTitle
			// 
			this.lblStepTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblStepTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStepTitle.Location = new System.Drawing.Point(16, 12);
			this.lblStepTitle.Name = "lblStepTitle";
			this.lblStepTitle.Size = new System.Drawing.Size(600, 24);
			this.lblStepTitle.TabIndex = 0;
			this.lblStepTitle.Text = "";
			this.lblStepTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pnlMigrationType);
			this.panel1.Controls.Add(this.pnlStepMigrateData);
			this.panel1.Controls.Add(this.pnlStepMigrateDataAlerts);
			this.panel1.Controls.Add(this.pnlStep1);
			this.panel1.Controls.Add(this.pnlStep2);
			this.panel1.Controls.Add(this.pnlStep3);
			this.panel1.Controls.Add(this.pnlStep4);
			this.panel1.Location = new System.Drawing.Point(0, 48);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(648, 400);
			this.panel1.TabIndex = 1;
			// 
			// pnlMigrationType
			// 
			this.pnlMigrationType.Controls.Add(this.pictureBox1);
			this.pnlMigrationType.Controls.Add(this.label7);
			this.pnlMigrationType.Controls.Add(this.grpBoxDBName);
			this.pnlMigrationType.Controls.Add(this.grpBoxMigrate);
			this.pnlMigrationType.Location = new System.Drawing.Point(0, 0);
			this.pnlMigrationType.Name = "pnlMigrationType";
			this.pnlMigrationType.Size = new System.Drawing.Size(648, 400);
			this.pnlMigrationType.TabIndex = 0;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(16, 16);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 48);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(80, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(552, 48);
			this.label7.TabIndex = 1;
			this.label7.Text = "This wizard creates the script that migrates the differences found by the comparison. Select what to migrate and the direction of the migration.";
			// 
			// grpBoxDBName
			// 
			this.grpBoxDBName.Controls.Add(this.label9);
			this.grpBoxDBName.Controls.Add(this.lblBaseDetail);
			this.grpBoxDBName.Controls.Add(this.label10);
			this.grpBoxDBName.Controls.Add(this.lblCompareDetail);
			this.grpBoxDBName.Location = new System.Drawing.Point(16, 72);
			this.grpBoxDBName.Name = "grpBoxDBName";
			this.grpBoxDBName.Size = new System.Drawing.Size(616, 72);
			this.grpBoxDBName.TabIndex = 2;
			this.grpBoxDBName.TabStop = false;
			this.grpBoxDBName.Text = "Databases";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(16, 20);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(88, 20);
			this.label9.TabIndex = 0;
			this.label9.Text = "Base:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBaseDetail
			// 
			this.lblBaseDetail.Location = new System.Drawing.Point(104, 20);
			this.lblBaseDetail.Name = "lblBaseDetail";
			this.lblBaseDetail.Size = new System.Drawing.Size(496, 20);
			this.lblBaseDetail.TabIndex = 1;
			this.lblBaseDetail.Text = "";
			this.lblBaseDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(16, 44);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(88, 20);
			this.label10.TabIndex = 2;
			this.label10.Text = "Compared:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCompareDetail
			// 
			this.lblCompareDetail.Location = new System.Drawing.Point(104, 44);
			this.lblCompareDetail.Name = "lblCompareDetail";
			this.lblCompareDetail.Size = new System.Drawing.Size(496, 20);
			this.lblCompareDetail.TabIndex = 3;
			this.lblCompareDetail.Text = "";
			this.lblCompareDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpBoxMigrate
			// 
			this.grpBoxMigrate.Controls.Add(this.grpMigrationScope);
			this.grpBoxMigrate.Controls.Add(this.grpMigrateFrom);
			this.grpBoxMigrate.Location = new System.Drawing.Point(16, 152);
			this.grpBoxMigrate.Name = "grpBoxMigrate";
			this.grpBoxMigrate.Size = new System.Drawing.Size(616, 232);
			this.grpBoxMigrate.TabIndex = 3;
			this.grpBoxMigrate.TabStop = false;
			this.grpBoxMigrate.Text = "Migration";
			this.grpBoxMigrate.Enter += new System.EventHandler(this.grpBoxMigrate_Enter);
			// 
			// grpMigrationScope
			// 
			this.grpMigrationScope.Controls.Add(this.cb_ServerMigration);
			this.grpMigrationScope.Controls.Add(this.cb_DBPropertiesMigration);
			this.grpMigrationScope.Controls.Add(this.cb_DataMigration);
			this.grpMigrationScope.Controls.Add(this.cb_SchemaMigration);
			this.grpMigrationScope.Location = new System.Drawing.Point(16, 24);
			this.grpMigrationScope.Name = "grpMigrationScope";
			this.grpMigrationScope.Size = new System.Drawing.Size(288, 192);
			this.grpMigrationScope.TabIndex = 0;
			this.grpMigrationScope.TabStop = false;
			this.grpMigrationScope.Text = "Migration Scope";
			// 
			// cb_ServerMigration
			// 
			this.cb_ServerMigration.Location = new System.Drawing.Point(16, 28);
			this.cb_ServerMigration.Name = "cb_ServerMigration";
			this.cb_ServerMigration.Size = new System.Drawing.Size(256, 24);
			this.cb_ServerMigration.TabIndex = 0;
			this.cb_ServerMigration.Text = "&Server information";
			this.cb_ServerMigration.CheckedChanged += new System.EventHandler(this.cb_ServerMigration_CheckedChanged);
			// 
			// cb_DBPropertiesMigration
			// 
			this.cb_DBPropertiesMigration.Location = new System.Drawing.Point(16, 60);
			this.cb_DBPropertiesMigration.Name = "cb_DBPropertiesMigration";
			this.cb_DBPropertiesMigration.Size = new System.Drawing.Size(256, 24);
			this.cb_DBPropertiesMigration.TabIndex = 1;
			this.cb_DBPropertiesMigration.Text = "Database &properties";
			this.cb_DBPropertiesMigration.CheckedChanged += new System.EventHandler(this.cb_DBPropertiesMigration_CheckedChanged);
			// 
			// cb_DataMigration
			// 
			this.cb_DataMigration.Location = new System.Drawing.Point(16, 92);
			this.cb_DataMigration.Name = "cb_DataMigration";
			this.cb_DataMigration.Size = new System.Drawing.Size(256, 24);
			this.cb_DataMigration.TabIndex = 2;
			this.cb_DataMigration.Text = "&Data";
			this.cb_DataMigration.CheckedChanged += new System.EventHandler(this.cb_DataMigration_CheckedChanged);
			// 
			// cb_SchemaMigration
			// 
			this.cb_SchemaMigration.Checked = true;
			this.cb_SchemaMigration.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_SchemaMigration.Location = new System.Drawing.Point(16, 124);
			this.cb_SchemaMigration.Name = "cb_SchemaMigration";
			this.cb_SchemaMigration.Size = new System.Drawing.Size(256, 24);
			this.cb_SchemaMigration.TabIndex = 3;
			this.cb_SchemaMigration.Text = "S&chema";
			this.cb_SchemaMigration.CheckedChanged += new System.EventHandler(this.cb_SchemaMigration_CheckedChanged);
			// 
			// grpMigrateFrom
			// 
			this.grpMigrateFrom.Controls.Add(this.rButtonBaseToComp);
			this.grpMigrateFrom.Controls.Add(this.rButtonCompToBase);
			this.grpMigrateFrom.Location = new System.Drawing.Point(312, 24);
			this.grpMigrateFrom.Name = "grpMigrateFrom";
			this.grpMigrateFrom.Size = new System.Drawing.Size(288, 192);
			this.grpMigrateFrom.TabIndex = 1;
			this.grpMigrateFrom.TabStop = false;
			this.grpMigrateFrom.Text = "Migration Direction";
			// 
			// rButtonBaseToComp
			// 
			this.rButtonBaseToComp.Checked = true;
			this.rButtonBaseToComp.Location = new System.Drawing.Point(16, 28);
			this.rButtonBaseToComp.Name = "rButtonBaseToComp";
			this.rButtonBaseToComp.Size = new System.Drawing.Size(256, 24);
			this.rButtonBaseToComp.TabIndex = 0;
			this.rButtonBaseToComp.TabStop = true;
			this.rButtonBaseToComp.Text = "From &Base to Compared";
			this.rButtonBaseToComp.CheckedChanged += new System.EventHandler(this.rButtonBaseToComp_CheckedChanged);
			// 
			// rButtonCompToBase
			// 
			this.rButtonCompToBase.Location = new System.Drawing.Point(16, 60);
			this.rButtonCompToBase.Name = "rButtonCompToBase";
			this.rButtonCompToBase.Size = new System.Drawing.Size(256, 24);
			this.rButtonCompToBase.TabIndex = 1;
			this.rButtonCompToBase.Text = "From C&ompared to Base";
			this.rButtonCompToBase.CheckedChanged += new System.EventHandler(this.rButtonCompToBase_CheckedChanged);
			// 
			// pnlStepMigrateData
			// 
			this.pnlStepMigrateData.Controls.Add(this.groupBox2);
			this.pnlStepMigrateData.Controls.Add(this.lst_BaseTables);
			this.pnlStepMigrateData.Controls.Add(this.btnShiftToMigrate);
			this.pnlStepMigrateData.Controls.Add(this.btnShiftToMigrateAll);
			this.pnlStepMigrateData.Controls.Add(this.btnRemoveFromMigrate);
			this.pnlStepMigrateData.Controls.Add(this.btnRemoveFromMigrateAll);
			this.pnlStepMigrateData.Controls.Add(this.lst_MigrateTables);
			this.pnlStepMigrateData.Controls.Add(this.groupBox3);
			this.pnlStepMigrateData.Controls.Add(this.btnGetDataDependencies);
			this.pnlStepMigrateData.Controls.Add(this.btnGetStatistics);
			this.pnlStepMigrateData.Controls.Add(this.lblAlerts);
			this.pnlStepMigrateData.Location = new System.Drawing.Point(0, 0);
			this.pnlStepMigrateData.Name = "pnlStepMigrateData";
			this.pnlStepMigrateData.Size = new System.Drawing.Size(648, 400);
			this.pnlStepMigrateData.TabIndex = 1;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.lblBaseDetail1);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.lblCompareDetail1);
			this.groupBox2.Location = new System.Drawing.Point(16, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(616, 48);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Databases";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 18);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 20);
			this.label6.TabIndex = 0;
			this.label6.Text = "Base:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBaseDetail1
			// 
			this.lblBaseDetail1.Location = new System.Drawing.Point(64, 18);
			this.lblBaseDetail1.Name = "lblBaseDetail1";
			this.lblBaseDetail1.Size = new System.Drawing.Size(240, 20);
			this.lblBaseDetail1.TabIndex = 1;
			this.lblBaseDetail1.Text = "";
			this.lblBaseDetail1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(312, 18);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 20);
			this.label8.TabIndex = 2;
			this.label8.Text = "Compared:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCompareDetail1
			// 
			this.lblCompareDetail1.Location = new System.Drawing.Point(384, 18);
			this.lblCompareDetail1.Name = "lblCompareDetail1";
			this.lblCompareDetail1.Size = new System.Drawing.Size(224, 20);
			this.lblCompareDetail1.TabIndex = 3;
			this.lblCompareDetail1.Text = "";
			this.lblCompareDetail1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lst_BaseTables
			// 
			this.lst_BaseTables.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lst_BaseTables.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
										this.TableList,
										this.BaseCount,
										this.ComparedCount,
										this.CompatiblePK});
			this.lst_BaseTables.FullRowSelect = true;
			this.lst_BaseTables.HideSelection = false;
			this.lst_BaseTables.Location = new System.Drawing.Point(16, 64);
			this.lst_BaseTables.Name = "lst_BaseTables";
			this.lst_BaseTables.Size = new System.Drawing.Size(256, 232);
			this.lst_BaseTables.TabIndex = 1;
			this.lst_BaseTables.View = System.Windows.Forms.View.Details;
			this.lst_BaseTables.SelectedIndexChanged += new System.EventHandler(this.lst_BaseTables_SelectedIndexChanged);
			// 
			// TableList
			// 
			this.TableList.Text = "Tables";
			this.TableList.Width = 150;
			// 
			// BaseCount
			// 
			this.BaseCount.Text = "Base";
			this.BaseCount.Width = 50;
			// 
			// ComparedCount
			// 
			this.ComparedCount.Text = "Compared";
			this.ComparedCount.Width = 50;
			// 
			// CompatiblePK
			// 
			this.CompatiblePK.Text = "Primary Key";
			this.CompatiblePK.Width = 100;
			// 
			// btnShiftToMigrate
			// 
			this.btnShiftToMigrate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnShiftToMigrate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnShiftToMigrate.Location = new System.Drawing.Point(280, 96);
			this.btnShiftToMigrate.Name = "btnShiftToMigrate";
			this.btnShiftToMigrate.Size = new System.Drawing.Size(40, 24);
			this.btnShiftToMigrate.TabIndex = 2;
			this.btnShiftToMigrate.Text = ">";
			this.btnShiftToMigrate.Click += new System.EventHandler(this.btnShiftToMigrate_Click);
			// 
			// btnShiftToMigrateAll
			// 
			this.btnShiftToMigrateAll.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnShiftToMigrateAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnShiftToMigrateAll.Location = new System.Drawing.Point(280, 128);
			this.btnShiftToMigrateAll.Name = "btnShiftToMigrateAll";
			this.btnShiftToMigrateAll.Size = new System.Drawing.Size(40, 24);
			this.btnShiftToMigrateAll.TabIndex = 3;
			this.btnShiftToMigrateAll.Text = ">>";
			this.btnShiftToMigrateAll.Click += new System.EventHandler(this.btnShiftToMigrateAll_Click);
			// 
			// btnRemoveFromMigrate
			// 
			this.btnRemoveFromMigrate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnRemoveFromMigrate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnRemoveFromMigrate.Location = new System.Drawing.Point(280, 176);
			this.btnRemoveFromMigrate.Name = "btnRemoveFromMigrate";
			this.btnRemoveFromMigrate.Size = new System.Drawing.Size(40, 24);
			this.btnRemoveFromMigrate.TabIndex = 4;
			this.btnRemoveFromMigrate.Text = "<";
			this.btnRemoveFromMigrate.Click += new System.EventHandler(this.btnRemoveFromMigrate_Click);
			// 
			// btnRemoveFromMigrateAll
			// 
			this.btnRemoveFromMigrateAll.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnRemoveFromMigrateAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnRemoveFromMigrateAll.Location = new System.Drawing.Point(280, 208);
			this.btnRemoveFromMigrateAll.Name = "btnRemoveFromMigrateAll";
			this.btnRemoveFromMigrateAll.Size = new System.Drawing.Size(40, 24);
			this.btnRemoveFromMigrateAll.TabIndex = 5;
			this.btnRemoveFromMigrateAll.Text = "<<";
			this.btnRemoveFromMigrateAll.Click += new System.EventHandler(this.btnRemoveFromMigrateAll_Click);
			// 
			// lst_MigrateTables
			// 
			this.lst_MigrateTables.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lst_MigrateTables.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
										this.Tables,
										this.BaseRowCount,
										this.ComparedRowCount,
										this.MatchedPK});
			this.lst_MigrateTables.FullRowSelect = true;
			this.lst_MigrateTables.HideSelection = false;
			this.lst_MigrateTables.Location = new System.Drawing.Point(328, 64);
			this.lst_MigrateTables.Name = "lst_MigrateTables";
			this.lst_MigrateTables.Size = new System.Drawing.Size(304, 232);
			this.lst_MigrateTables.TabIndex = 6;
			this.lst_MigrateTables.View = System.Windows.Forms.View.Details;
			// 
			// Tables
			// 
			this.Tables.Text = "Tables to migrate";
			this.Tables.Width = 150;
			// 
			// BaseRowCount
			// 
			this.BaseRowCount.Text = "Base";
			this.BaseRowCount.Width = 50;
			// 
			// ComparedRowCount
			// 
			this.ComparedRowCount.Text = "Compared";
			this.ComparedRowCount.Width = 50;
			// 
			// MatchedPK
			// 
			this.MatchedPK.Text = "Primary Key";
			this.MatchedPK.Width = 100;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cb_MigrateDataNew);
			this.groupBox3.Controls.Add(this.cb_MigrateDataAppend);
			this.groupBox3.Controls.Add(this.cb_MigrateDataDrop);
			this.groupBox3.Location = new System.Drawing.Point(16, 304);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(352, 56);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Data Migration Options";
			// 
			// cb_MigrateDataNew
			// 
			this.cb_MigrateDataNew.Checked = true;
			this.cb_MigrateDataNew.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_MigrateDataNew.Location = new System.Drawing.Point(16, 22);
			this.cb_MigrateDataNew.Name = "cb_MigrateDataNew";
			this.cb_MigrateDataNew.Size = new System.Drawing.Size(104, 24);
			this.cb_MigrateDataNew.TabIndex = 0;
			this.cb_MigrateDataNew.Text = "&New rows";
			this.cb_MigrateDataNew.CheckedChanged += new System.EventHandler(this.cb_MigrateDataNew_CheckedChanged);
			// 
			// cb_MigrateDataAppend
			// 
			this.cb_MigrateDataAppend.Checked = true;
			this.cb_MigrateDataAppend.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_MigrateDataAppend.Location = new System.Drawing.Point(124, 22);
			this.cb_MigrateDataAppend.Name = "cb_MigrateDataAppend";
			this.cb_MigrateDataAppend.Size = new System.Drawing.Size(104, 24);
			this.cb_MigrateDataAppend.TabIndex = 1;
			this.cb_MigrateDataAppend.Text = "&Append";
			this.cb_MigrateDataAppend.CheckedChanged += new System.EventHandler(this.cb_MigrateDataAppend_CheckedChanged);
			// 
			// cb_MigrateDataDrop
			// 
			this.cb_MigrateDataDrop.Checked = true;
			this.cb_MigrateDataDrop.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_MigrateDataDrop.Location = new System.Drawing.Point(232, 22);
			this.cb_MigrateDataDrop.Name = "cb_MigrateDataDrop";
			this.cb_MigrateDataDrop.Size = new System.Drawing.Size(104, 24);
			this.cb_MigrateDataDrop.TabIndex = 2;
			this.cb_MigrateDataDrop.Text = "D&rop";
			this.cb_MigrateDataDrop.CheckedChanged += new System.EventHandler(this.cb_MigrateDataDrop_CheckedChanged);
			// 
			// btnGetDataDependencies
			// 
			this.btnGetDataDependencies.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnGetDataDependencies.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnGetDataDependencies.Location = new System.Drawing.Point(376, 312);
			this.btnGetDataDependencies.Name = "btnGetDataDependencies";
			this.btnGetDataDependencies.Size = new System.Drawing.Size(128, 24);
			this.btnGetDataDependencies.TabIndex = 8;
			this.btnGetDataDependencies.Text = "Add &Dependencies";
			this.btnGetDataDependencies.Click += new System.EventHandler(this.btnGetDataDependencies_Click);
			// 
			// btnGetStatistics
			// 
			this.btnGetStatistics.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnGetStatistics.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnGetStatistics.Location = new System.Drawing.Point(512, 312);
			this.btnGetStatistics.Name = "btnGetStatistics";
			this.btnGetStatistics.Size = new System.Drawing.Size(120, 24);
			this.btnGetStatistics.TabIndex = 9;
			this.btnGetStatistics.Text = "Row &Statistics";
			this.btnGetStatistics.Click += new System.EventHandler(this.btnGetStatistics_Click);
			// 
			// lblAlerts
			// 
			this.lblAlerts.Location = new System.Drawing.Point(16, 368);
			this.lblAlerts.Name = "lblAlerts";
			this.lblAlerts.Size = new System.Drawing.Size(616, 24);
			this.lblAlerts.TabIndex = 10;
			this.lblAlerts.Text = "";
			this.lblAlerts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlStepMigrateDataAlerts
			// 
			this.pnlStepMigrateDataAlerts.Controls.Add(this.label12);
			this.pnlStepMigrateDataAlerts.Controls.Add(this.lstAlertedTableList);
			this.pnlStepMigrateDataAlerts.Controls.Add(this.btnRemoveAlertedTable);
			this.pnlStepMigrateDataAlerts.Controls.Add(this.btnMarkUnideticalPKTables);
			this.pnlStepMigrateDataAlerts.Location = new System.Drawing.Point(0, 0);
			this.pnlStepMigrateDataAlerts.Name = "pnlStepMigrateDataAlerts";
			this.pnlStepMigrateDataAlerts.Size = new System.Drawing.Size(648, 400);
			this.pnlStepMigrateDataAlerts.TabIndex = 2;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(16, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(616, 40);
			this.label12.TabIndex = 0;
			this.label12.Text = "The tables below exceed the row threshold or have primary keys that do not match. Remove the tables that should not be migrated.";
			// 
			// lstAlertedTableList
			// 
			this.lstAlertedTableList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstAlertedTableList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
										this.TableName,
										this.Base,
										this.Compared,
										this.MatchedPKs});
			this.lstAlertedTableList.FullRowSelect = true;
			this.lstAlertedTableList.HideSelection = false;
			this.lstAlertedTableList.Location = new System.Drawing.Point(16, 56);
			this.lstAlertedTableList.Name = "lstAlertedTableList";
			this.lstAlertedTableList.Size = new System.Drawing.Size(616, 272);
			this.lstAlertedTableList.TabIndex = 1;
			this.lstAlertedTableList.View = System.Windows.Forms.View.Details;
			this.lstAlertedTableList.SelectedIndexChanged += new System.EventHandler(this.lstAlertedTableList_SelectedIndexChanged);
			// 
			// TableName
			// 
			this.TableName.Text = "Table";
			this.TableName.Width = 200;
			// 
			// Base
			// 
			this.Base.Text = "Base";
			this.Base.Width = 70;
			// 
			// Compared
			// 
			this.Compared.Text = "Compared";
			this.Compared.Width = 70;
			// 
			// MatchedPKs
			// 
			this.MatchedPKs.Text = "Primary Key";
			this.MatchedPKs.Width = 270;
			// 
			// btnRemoveAlertedTable
			// 
			this.btnRemoveAlertedTable.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnRemoveAlertedTable.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnRemoveAlertedTable.Location = new System.Drawing.Point(16, 340);
			this.btnRemoveAlertedTable.Name = "btnRemoveAlertedTable";
			this.btnRemoveAlertedTable.Size = new System.Drawing.Size(144, 24);
			this.btnRemoveAlertedTable.TabIndex = 2;
			this.btnRemoveAlertedTable.Text = "&Remove Table";
			this.btnRemoveAlertedTable.Click += new System.EventHandler(this.btnRemoveAlertedTable_Click);
			// 
			// btnMarkUnideticalPKTables
			// 
			this.btnMarkUnideticalPKTables.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnMarkUnideticalPKTables.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnMarkUnideticalPKTables.Location = new System.Drawing.Point(168, 340);
			this.btnMarkUnideticalPKTables.Name = "btnMarkUnideticalPKTables";
			this.btnMarkUnideticalPKTables.Size = new System.Drawing.Size(176, 24);
			this.btnMarkUnideticalPKTables.TabIndex = 3;
			this.btnMarkUnideticalPKTables.Text = "Check &Primary Keys";
			this.btnMarkUnideticalPKTables.Click += new System.EventHandler(this.btnMarkUnideticalPKTables_Click);
			// 
			// pnlStep1
			// 
			this.pnlStep1.Controls.Add(this.groupBox4);
			this.pnlStep1.Controls.Add(this.tvDb);
			this.pnlStep1.Controls.Add(this.label14);
			this.pnlStep1.Controls.Add(this.chkBaseChanged);
			this.pnlStep1.Controls.Add(this.label15);
			this.pnlStep1.Controls.Add(this.chkCompareChanged);
			this.pnlStep1.Controls.Add(this.label16);
			this.pnlStep1.Controls.Add(this.chkColumnChanged);
			this.pnlStep1.Controls.Add(this.label17);
			this.pnlStep1.Controls.Add(this.chkChildChanged);
			this.pnlStep1.Controls.Add(this.btnResetSelection);
			this.pnlStep1.Controls.Add(this.btnDependency);
			this.pnlStep1.Controls.Add(this.btnDepending);
			this.pnlStep1.Location = new System.Drawing.Point(0, 0);
			this.pnlStep1.Name = "pnlStep1";
			this.pnlStep1.Size = new System.Drawing.Size(648, 400);
			this.pnlStep1.TabIndex = 3;
			this.pnlStep1.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlStep1_Paint);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.lblBaseDetail2);
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.lblCompareDetail2);
			this.groupBox4.Location = new System.Drawing.Point(16, 8);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(616, 48);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Databases";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(16, 18);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(48, 20);
			this.label11.TabIndex = 0;
			this.label11.Text = "Base:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBaseDetail2
			// 
			this.lblBaseDetail2.Location = new System.Drawing.Point(64, 18);
			this.lblBaseDetail2.Name = "lblBaseDetail2";
			this.lblBaseDetail2.Size = new System.Drawing.Size(240, 20);
			this.lblBaseDetail2.TabIndex = 1;
			this.lblBaseDetail2.Text = "";
			this.lblBaseDetail2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(312, 18);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(72, 20);
			this.label13.TabIndex = 2;
			this.label13.Text = "Compared:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCompareDetail2
			// 
			this.lblCompareDetail2.Location = new System.Drawing.Point(384, 18);
			this.lblCompareDetail2.Name = "lblCompareDetail2";
			this.lblCompareDetail2.Size = new System.Drawing.Size(224, 20);
			this.lblCompareDetail2.TabIndex = 3;
			this.lblCompareDetail2.Text = "";
			this.lblCompareDetail2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tvDb
			// 
			this.tvDb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tvDb.CheckBoxes = true;
			this.tvDb.CheckStateImageList = this.imgCheckBoxes;
			this.tvDb.ImageList = this.imgListTv;
			this.tvDb.Location = new System.Drawing.Point(16, 64);
			this.tvDb.Name = "tvDb";
			this.tvDb.Size = new System.Drawing.Size(400, 296);
			this.tvDb.TabIndex = 1;
			this.tvDb.ShowLines = false;
			this.tvDb.ShowRootLines = false;
			this.tvDb.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvDb_AfterCheck);
			this.tvDb.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDb_AfterSelect);
			this.tvDb.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvDb_BeforeCheck);
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Blue;
			this.label14.Location = new System.Drawing.Point(428, 76);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(12, 12);
			this.label14.TabIndex = 2;
			// 
			// chkBaseChanged
			// 
			this.chkBaseChanged.Location = new System.Drawing.Point(448, 72);
			this.chkBaseChanged.Name = "chkBaseChanged";
			this.chkBaseChanged.Size = new System.Drawing.Size(184, 20);
			this.chkBaseChanged.TabIndex = 3;
			this.chkBaseChanged.Text = "Base only";
			this.chkBaseChanged.CheckedChanged += new System.EventHandler(this.chkBaseChanged_CheckedChanged);
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.Red;
			this.label15.Location = new System.Drawing.Point(428, 104);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(12, 12);
			this.label15.TabIndex = 2;
			// 
			// chkCompareChanged
			// 
			this.chkCompareChanged.Location = new System.Drawing.Point(448, 100);
			this.chkCompareChanged.Name = "chkCompareChanged";
			this.chkCompareChanged.Size = new System.Drawing.Size(184, 20);
			this.chkCompareChanged.TabIndex = 3;
			this.chkCompareChanged.Text = "Compared only";
			this.chkCompareChanged.CheckedChanged += new System.EventHandler(this.chkCompareChanged_CheckedChanged);
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.Green;
			this.label16.Location = new System.Drawing.Point(428, 132);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(12, 12);
			this.label16.TabIndex = 2;
			// 
			// chkColumnChanged
			// 
			this.chkColumnChanged.Location = new System.Drawing.Point(448, 128);
			this.chkColumnChanged.Name = "chkColumnChanged";
			this.chkColumnChanged.Size = new System.Drawing.Size(184, 20);
			this.chkColumnChanged.TabIndex = 3;
			this.chkColumnChanged.Text = "Different";
			this.chkColumnChanged.CheckedChanged += new System.EventHandler(this.chkColumnChanged_CheckedChanged);
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.Black;
			this.label17.Location = new System.Drawing.Point(428, 160);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(12, 12);
			this.label17.TabIndex = 2;
			// 
			// chkChildChanged
			// 
			this.chkChildChanged.Location = new System.Drawing.Point(448, 156);
			this.chkChildChanged.Name = "chkChildChanged";
			this.chkChildChanged.Size = new System.Drawing.Size(184, 20);
			this.chkChildChanged.TabIndex = 3;
			this.chkChildChanged.Text = "Child objects changed";
			this.chkChildChanged.CheckedChanged += new System.EventHandler(this.chkChildChanged_CheckedChanged);
			// 
			// btnResetSelection
			// 
			this.btnResetSelection.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnResetSelection.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnResetSelection.Location = new System.Drawing.Point(428, 192);
			this.btnResetSelection.Name = "btnResetSelection";
			this.btnResetSelection.Size = new System.Drawing.Size(204, 24);
			this.btnResetSelection.TabIndex = 4;
			this.btnResetSelection.Text = "&Reset Selection";
			this.btnResetSelection.Click += new System.EventHandler(this.btnResetSelection_Click);
			// 
			// btnDependency
			// 
			this.btnDependency.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnDependency.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDependency.Location = new System.Drawing.Point(16, 368);
			this.btnDependency.Name = "btnDependency";
			this.btnDependency.Size = new System.Drawing.Size(196, 24);
			this.btnDependency.TabIndex = 5;
			this.btnDependency.Text = "Objects that selection &depends on";
			this.btnDependency.Click += new System.EventHandler(this.btn_Dependency_click);
			// 
			// btnDepending
			// 
			this.btnDepending.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnDepending.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDepending.Location = new System.Drawing.Point(220, 368);
			this.btnDepending.Name = "btnDepending";
			this.btnDepending.Size = new System.Drawing.Size(196, 24);
			this.btnDepending.TabIndex = 6;
			this.btnDepending.Text = "Ob&jects that depend on selection";
			this.btnDepending.Click += new System.EventHandler(this.btnDepending_Click);
			// 
			// pnlStep2
			// 
			this.pnlStep2.Controls.Add(this.label2);
			this.pnlStep2.Controls.Add(this.txtScriptFile);
			this.pnlStep2.Controls.Add(this.cmdScriptFile);
			this.pnlStep2.Controls.Add(this.optScriptOnly);
			this.pnlStep2.Controls.Add(this.optScriptAndMigrate);
			this.pnlStep2.Controls.Add(this.chkBackup);
			this.pnlStep2.Controls.Add(this.chkPreviewScript);
			this.pnlStep2.Location = new System.Drawing.Point(0, 0);
			this.pnlStep2.Name = "pnlStep2";
			this.pnlStep2.Size = new System.Drawing.Size(648, 400);
			this.pnlStep2.TabIndex = 4;
			this.pnlStep2.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlStep2_Paint);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(300, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "Migration script file:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtScriptFile
			// 
			this.txtScriptFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtScriptFile.Location = new System.Drawing.Point(16, 40);
			this.txtScriptFile.Name = "txtScriptFile";
			this.txtScriptFile.Size = new System.Drawing.Size(560, 21);
			this.txtScriptFile.TabIndex = 1;
			this.txtScriptFile.Text = "";
			// 
			// cmdScriptFile
			// 
			this.cmdScriptFile.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdScriptFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdScriptFile.Location = new System.Drawing.Point(584, 38);
			this.cmdScriptFile.Name = "cmdScriptFile";
			this.cmdScriptFile.Size = new System.Drawing.Size(48, 24);
			this.cmdScriptFile.TabIndex = 2;
			this.cmdScriptFile.Text = "...";
			this.cmdScriptFile.Click += new System.EventHandler(this.cmdScriptFile_Click);
			// 
			// optScriptOnly
			// 
			this.optScriptOnly.Checked = true;
			this.optScriptOnly.Location = new System.Drawing.Point(16, 80);
			this.optScriptOnly.Name = "optScriptOnly";
			this.optScriptOnly.Size = new System.Drawing.Size(400, 24);
			this.optScriptOnly.TabIndex = 3;
			this.optScriptOnly.TabStop = true;
			this.optScriptOnly.Text = "Generate the migration script &only";
			this.optScriptOnly.CheckedChanged += new System.EventHandler(this.optScriptOnly_CheckedChanged);
			// 
			// optScriptAndMigrate
			// 
			this.optScriptAndMigrate.Location = new System.Drawing.Point(16, 108);
			this.optScriptAndMigrate.Name = "optScriptAndMigrate";
			this.optScriptAndMigrate.Size = new System.Drawing.Size(400, 24);
			this.optScriptAndMigrate.TabIndex = 4;
			this.optScriptAndMigrate.Text = "Generate the migration script and &migrate";
			this.optScriptAndMigrate.CheckedChanged += new System.EventHandler(this.optScriptAndMigrate_CheckedChanged);
			// 
			// chkBackup
			// 
			this.chkBackup.Enabled = false;
			this.chkBackup.Location = new System.Drawing.Point(40, 136);
			this.chkBackup.Name = "chkBackup";
			this.chkBackup.Size = new System.Drawing.Size(376, 24);
			this.chkBackup.TabIndex = 5;
			this.chkBackup.Text = "&Backup the compared database first";
			this.chkBackup.CheckedChanged += new System.EventHandler(this.chkBackup_CheckedChanged);
			// 
			// chkPreviewScript
			// 
			this.chkPreviewScript.Checked = true;
			this.chkPreviewScript.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPreviewScript.Location = new System.Drawing.Point(16, 172);
			this.chkPreviewScript.Name = "chkPreviewScript";
			this.chkPreviewScript.Size = new System.Drawing.Size(400, 24);
			this.chkPreviewScript.TabIndex = 6;
			this.chkPreviewScript.Text = "&Preview the migration script";
			this.chkPreviewScript.CheckedChanged += new System.EventHandler(this.chkPreviewScript_CheckedChanged);
			// 
			// pnlStep3
			// 
			this.pnlStep3.Controls.Add(this.picScript1);
			this.pnlStep3.Controls.Add(this.lblScript1);
			this.pnlStep3.Controls.Add(this.picScript2);
			this.pnlStep3.Controls.Add(this.lblScript2);
			this.pnlStep3.Controls.Add(this.picScript3);
			this.pnlStep3.Controls.Add(this.lblScript3);
			this.pnlStep3.Controls.Add(this.picScript5);
			this.pnlStep3.Controls.Add(this.lblScript5);
			this.pnlStep3.Controls.Add(this.picScript6);
			this.pnlStep3.Controls.Add(this.lblScript6);
			this.pnlStep3.Controls.Add(this.picScript7);
			this.pnlStep3.Controls.Add(this.lblScript7);
			this.pnlStep3.Controls.Add(this.lblStatus);
			this.pnlStep3.Controls.Add(this.panel4);
			this.pnlStep3.Location = new System.Drawing.Point(0, 0);
			this.pnlStep3.Name = "pnlStep3";
			this.pnlStep3.Size = new System.Drawing.Size(648, 400);
			this.pnlStep3.TabIndex = 5;
			// 
			// picScript1
			// 
			this.picScript1.Location = new System.Drawing.Point(24, 24);
			this.picScript1.Name = "picScript1";
			this.picScript1.Size = new System.Drawing.Size(16, 16);
			this.picScript1.TabIndex = 0;
			this.picScript1.TabStop = false;
			// 
			// lblScript1
			// 
			this.lblScript1.Location = new System.Drawing.Point(48, 24);
			this.lblScript1.Name = "lblScript1";
			this.lblScript1.Size = new System.Drawing.Size(400, 16);
			this.lblScript1.TabIndex = 1;
			this.lblScript1.Text = "Create the drop objects script";
			this.lblScript1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picScript2
			// 
			this.picScript2.Location = new System.Drawing.Point(24, 48);
			this.picScript2.Name = "picScript2";
			this.picScript2.Size = new System.Drawing.Size(16, 16);
			this.picScript2.TabIndex = 2;
			this.picScript2.TabStop = false;
			// 
			// lblScript2
			// 
			this.lblScript2.Location = new System.Drawing.Point(48, 48);
			this.lblScript2.Name = "lblScript2";
			this.lblScript2.Size = new System.Drawing.Size(400, 16);
			this.lblScript2.TabIndex = 3;
			this.lblScript2.Text = "Create the new objects script";
			this.lblScript2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picScript3
			// 
			this.picScript3.Location = new System.Drawing.Point(24, 72);
			this.picScript3.Name = "picScript3";
			this.picScript3.Size = new System.Drawing.Size(16, 16);
			this.picScript3.TabIndex = 4;
			this.picScript3.TabStop = false;
			// 
			// lblScript3
			// 
			this.lblScript3.Location = new System.Drawing.Point(48, 72);
			this.lblScript3.Name = "lblScript3";
			this.lblScript3.Size = new System.Drawing.Size(400, 16);
			this.lblScript3.TabIndex = 5;
			this.lblScript3.Text = "Complete the migration script";
			this.lblScript3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picScript5
			// 
			this.picScript5.Location = new System.Drawing.Point(24, 104);
			this.picScript5.Name = "picScript5";
			this.picScript5.Size = new System.Drawing.Size(16, 16);
			this.picScript5.TabIndex = 6;
			this.picScript5.TabStop = false;
			// 
			// lblScript5
			// 
			this.lblScript5.Location = new System.Drawing.Point(48, 104);
			this.lblScript5.Name = "lblScript5";
			this.lblScript5.Size = new System.Drawing.Size(400, 16);
			this.lblScript5.TabIndex = 7;
			this.lblScript5.Text = "Prepare the migration";
			this.lblScript5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picScript6
			// 
			this.picScript6.Location = new System.Drawing.Point(24, 128);
			this.picScript6.Name = "picScript6";
			this.picScript6.Size = new System.Drawing.Size(16, 16);
			this.picScript6.TabIndex = 8;
			this.picScript6.TabStop = false;
			// 
			// lblScript6
			// 
			this.lblScript6.Location = new System.Drawing.Point(48, 128);
			this.lblScript6.Name = "lblScript6";
			this.lblScript6.Size = new System.Drawing.Size(400, 16);
			this.lblScript6.TabIndex = 9;
			this.lblScript6.Text = "Backup the compared database";
			this.lblScript6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picScript7
			// 
			this.picScript7.Location = new System.Drawing.Point(24, 152);
			this.picScript7.Name = "picScript7";
			this.picScript7.Size = new System.Drawing.Size(16, 16);
			this.picScript7.TabIndex = 10;
			this.picScript7.TabStop = false;
			// 
			// lblScript7
			// 
			this.lblScript7.Location = new System.Drawing.Point(48, 152);
			this.lblScript7.Name = "lblScript7";
			this.lblScript7.Size = new System.Drawing.Size(400, 16);
			this.lblScript7.TabIndex = 11;
			this.lblScript7.Text = "Run the migration";
			this.lblScript7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(24, 192);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(600, 20);
			this.lblStatus.TabIndex = 12;
			this.lblStatus.Text = "";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.pb);
			this.panel4.Location = new System.Drawing.Point(24, 224);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(600, 28);
			this.panel4.TabIndex = 13;
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			// 
			// pb
			// 
			this.pb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pb.Maximum = 100;
			this.pb.Minimum = 0;
			this.pb.Value = 0;
			this.pb.Name = "pb";
			this.pb.ShowProgressText = true;
			this.pb.TabIndex = 0;
			// 
			// pnlStep4
			// 
			this.pnlStep4.Controls.Add(this.lblFinishTitle);
			this.pnlStep4.Controls.Add(this.lblErrorMsg);
			this.pnlStep4.Location = new System.Drawing.Point(0, 0);
			this.pnlStep4.Name = "pnlStep4";
			this.pnlStep4.Size = new System.Drawing.Size(648, 400);
			this.pnlStep4.TabIndex = 6;
			this.pnlStep4.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlStep4_Paint);
			// 
			// lblFinishTitle
			// 
			this.lblFinishTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFinishTitle.Location = new System.Drawing.Point(24, 24);
			this.lblFinishTitle.Name = "lblFinishTitle";
			this.lblFinishTitle.Size = new System.Drawing.Size(600, 24);
			this.lblFinishTitle.TabIndex = 0;
			this.lblFinishTitle.Text = "";
			this.lblFinishTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblErrorMsg
			// 
			this.lblErrorMsg.Location = new System.Drawing.Point(24, 56);
			this.lblErrorMsg.Name = "lblErrorMsg";
			this.lblErrorMsg.Size = new System.Drawing.Size(600, 320);
			this.lblErrorMsg.TabIndex = 1;
			this.lblErrorMsg.Text = "";
			// 
			// btnGetProfiles
			// 
			this.btnGetProfiles.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnGetProfiles.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnGetProfiles.Location = new System.Drawing.Point(8, 462);
			this.btnGetProfiles.Name = "btnGetProfiles";
			this.btnGetProfiles.Size = new System.Drawing.Size(104, 24);
			this.btnGetProfiles.TabIndex = 2;
			this.btnGetProfiles.Text = "&Open Profile";
			this.btnGetProfiles.Click += new System.EventHandler(this.btnGetProfiles_Click);
			// 
			// btnSaveProfile
			// 
			this.btnSaveProfile.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnSaveProfile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSaveProfile.Location = new System.Drawing.Point(120, 462);
			this.btnSaveProfile.Name = "btnSaveProfile";
			this.btnSaveProfile.Size = new System.Drawing.Size(104, 24);
			this.btnSaveProfile.TabIndex = 3;
			this.btnSaveProfile.Text = "&Save Profile";
			this.btnSaveProfile.Click += new System.EventHandler(this.btnSaveProfile_Click);
			// 
			// cmdBack
			// 
			this.cmdBack.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdBack.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdBack.Location = new System.Drawing.Point(382, 462);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new System.Drawing.Size(78, 24);
			this.cmdBack.TabIndex = 4;
			this.cmdBack.Text = "<< Back";
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			// 
			// cmdNext
			// 
			this.cmdNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdNext.Location = new System.Drawing.Point(468, 462);
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.Size = new System.Drawing.Size(78, 24);
			this.cmdNext.TabIndex = 5;
			this.cmdNext.Text = "Next >>";
			this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdCancel.Location = new System.Drawing.Point(556, 462);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(78, 24);
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);

			// 
			// frmDBMigrate2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.ClientSize = new System.Drawing.Size(648, 496);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdNext);
			this.Controls.Add(this.cmdBack);
			this.Controls.Add(this.btnSaveProfile);
			this.Controls.Add(this.btnGetProfiles);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelGradient2);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDBMigrate2";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DB Migration Wizard";
			this.Closed += new System.EventHandler(this.frmDBMigrate2_Closed);
			this.Load += new System.EventHandler(this.frmDBMigrate2_Load);
			this.VisibleChanged += new System.EventHandler(this.frmDBMigrate2_VisibleChanged);
			this.panelGradient2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.pnlMigrationType.ResumeLayout(false);
			this.grpBoxDBName.ResumeLayout(false);
			this.grpBoxMigrate.ResumeLayout(false);
			this.grpMigrationScope.ResumeLayout(false);
			this.grpMigrateFrom.ResumeLayout(false);
			this.pnlStepMigrateData.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.pnlStepMigrateDataAlerts.ResumeLayout(false);
			this.pnlStep1.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.pnlStep2.ResumeLayout(false);
			this.pnlStep3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.pnlStep4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
