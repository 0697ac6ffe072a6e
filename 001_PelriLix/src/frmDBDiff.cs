using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using AxSHDocVw;

using AxCOMPAREFILESXLib;

using mshtml;




namespace PelriLix
{
	public partial class frmDBDiff : System.Windows.Forms.Form, IActionExecutioner
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDBDiff));
			this.panelMainHolder = new System.Windows.Forms.Panel();
			this.pnlAll = new System.Windows.Forms.Panel();
			this.lvAllObjects = new System.Windows.Forms.ListView();
			this.colObject = new System.Windows.Forms.ColumnHeader();
			this.pnlView = new System.Windows.Forms.Panel();
			this.pnlViewDataColumn = new System.Windows.Forms.Panel();
			this.lvViewDataColumn = new System.Windows.Forms.ListView();
			this.chViewDataColumn1 = new System.Windows.Forms.ColumnHeader();
			this.chViewDataColumn2 = new System.Windows.Forms.ColumnHeader();
			this.chViewDataColumn3 = new System.Windows.Forms.ColumnHeader();
			this.spltColumnDetail = new DBSplitter();
			this.pnlViewDataColumnDetail = new System.Windows.Forms.Panel();
			this.lvViewDataColumnDetail = new System.Windows.Forms.ListView();
			this.chViewDataColumnDetail1 = new System.Windows.Forms.ColumnHeader();
			this.chViewDataColumnDetail2 = new System.Windows.Forms.ColumnHeader();
			this.chViewDataColumnDetail3 = new System.Windows.Forms.ColumnHeader();
			this.pnlViewFooter = new System.Windows.Forms.Panel();
			this.cmdViewSourceForView = new System.Windows.Forms.Button();
			this.lblView = new System.Windows.Forms.Label();
			this.pnlCheck = new System.Windows.Forms.Panel();
			this.lvCheckData = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.lblCheckName = new System.Windows.Forms.Label();
			this.lvDBProperty = new System.Windows.Forms.ListView();
			this.columnDBP = new System.Windows.Forms.ColumnHeader();
			this.columnDBPBase = new System.Windows.Forms.ColumnHeader();
			this.columnDBPCompare = new System.Windows.Forms.ColumnHeader();
			this.pnlTable = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.lvTableData = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colDataType = new System.Windows.Forms.ColumnHeader();
			this.colLength = new System.Windows.Forms.ColumnHeader();
			this.colAllowNull = new System.Windows.Forms.ColumnHeader();
			this.spltTableDetail = new DBSplitter();
			this.panel10 = new System.Windows.Forms.Panel();
			this.lvTableRowData = new System.Windows.Forms.ListView();
			this.colPropName1 = new System.Windows.Forms.ColumnHeader();
			this.colValue1 = new System.Windows.Forms.ColumnHeader();
			this.colValue2 = new System.Windows.Forms.ColumnHeader();
			this.panel8 = new System.Windows.Forms.Panel();
			this.cmdViewSource = new System.Windows.Forms.Button();
			this.lblTable = new System.Windows.Forms.Label();
			this.pnlSource = new System.Windows.Forms.Panel();
			this.lvSource = new System.Windows.Forms.ListView();
			this.colRowNum1 = new System.Windows.Forms.ColumnHeader();
			this.colRowData = new System.Windows.Forms.ColumnHeader();
			this.colRowNum2 = new System.Windows.Forms.ColumnHeader();
			this.colRowDataRight = new System.Windows.Forms.ColumnHeader();
			this.panelMainFilterIgnore = new System.Windows.Forms.Panel();
			this.pnlFilterIgnore = new PanelGradient();
			this.chkOneSide = new System.Windows.Forms.CheckBox();
			this.chkComment = new System.Windows.Forms.CheckBox();
			this.chIc = new System.Windows.Forms.CheckBox();
			this.chkNl = new System.Windows.Forms.CheckBox();
			this.chkWs = new System.Windows.Forms.CheckBox();
			this.lblIgnore = new System.Windows.Forms.Label();
			this.btnApply = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.cmdViewDetails = new System.Windows.Forms.Button();
			this.panelGradient1 = new PanelGradient();
			this.lblSource = new System.Windows.Forms.Label();
			this.pnlCompareData = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.chkSelectDataComparisonAll = new System.Windows.Forms.CheckBox();
			this.lvTData = new System.Windows.Forms.ListView();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.panelMainDataFilterIgnore = new System.Windows.Forms.Panel();
			this.panelGradient4 = new PanelGradient();
			this.panel16 = new System.Windows.Forms.Panel();
			this.btnFilterDataComparison = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.chkDeleted = new System.Windows.Forms.CheckBox();
			this.chkAdded = new System.Windows.Forms.CheckBox();
			this.chkChanged = new System.Windows.Forms.CheckBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.pnlDataFilter = new PanelGradient();
			this.panel14 = new System.Windows.Forms.Panel();
			this.btnDataComparisonReport = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.btnDataComparisonMigration = new System.Windows.Forms.Button();
			this.spltCompareTableData = new DBSplitter();
			this.panel7 = new System.Windows.Forms.Panel();
			this.lvTDataRow = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.panel5 = new System.Windows.Forms.Panel();
			this.panelGradient5 = new PanelGradient();
			this.lblTableName = new System.Windows.Forms.Label();
			this.btnReportData = new System.Windows.Forms.Button();
			this.cmdViewTDetails = new System.Windows.Forms.Button();
			this.spltCenter = new DBSplitter();
			this.panel3 = new System.Windows.Forms.Panel();
			this.tvDb = new System.Windows.Forms.TreeView();
			this.m_TreeMenu = new System.Windows.Forms.ContextMenu();
			this.imgListTv = new System.Windows.Forms.ImageList(this.components);
			this.tvDbFull = new System.Windows.Forms.TreeView();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panelGradient2 = new PanelGradient();
			this.btnApplyTreeFilter = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.chkChildChanged = new System.Windows.Forms.CheckBox();
			this.chkColumnChanged = new System.Windows.Forms.CheckBox();
			this.chkCompareChanged = new System.Windows.Forms.CheckBox();
			this.chkBaseChanged = new System.Windows.Forms.CheckBox();
			this.chkNoneChanged = new System.Windows.Forms.CheckBox();
			this.panel12 = new System.Windows.Forms.Panel();
			this.panelGradient3 = new PanelGradient();
			this.btnReport = new System.Windows.Forms.Button();
			this.lblCResult = new System.Windows.Forms.Label();
			this.pnlMainGrids = new System.Windows.Forms.Panel();
			this.pnlAdsUp = new System.Windows.Forms.Panel();
			this.axWebBrowserAdsUp = new AxSHDocVw.AxWebBrowser();
			this.picAdsDefault = new System.Windows.Forms.PictureBox();
			this.CompareFilesTxt = new AxCOMPAREFILESXLib.AxCompareFilesX();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblTrimTest = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.lblBaseCaption = new System.Windows.Forms.Label();
			this.lblBaseDetail = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblll = new System.Windows.Forms.Label();
			this.lblComparedCaption = new System.Windows.Forms.Label();
			this.lblCompareDetail = new System.Windows.Forms.Label();
			this.pnlAdsButtom = new System.Windows.Forms.Panel();
			this.picAdsButtomClose = new System.Windows.Forms.PictureBox();
			this.axWebBrowserAdsButtom = new AxSHDocVw.AxWebBrowser();
			this.pnlProgress = new System.Windows.Forms.Panel();
			this.prgsMainBar = new DBProgressBar();
			this.m_DataRowMenu = new System.Windows.Forms.ContextMenu();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.tbbConnect = new System.Windows.Forms.ToolBarButton();
			this.tbbLinkServer = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.tbbServersInfo = new System.Windows.Forms.ToolBarButton();
			this.tbbCompare = new System.Windows.Forms.ToolBarButton();
			this.tbbRefresh = new System.Windows.Forms.ToolBarButton();
			this.tbbArchiveBase = new System.Windows.Forms.ToolBarButton();
			this.tbbArchiveCompare = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.tbbLoadProfile = new System.Windows.Forms.ToolBarButton();
			this.tbbSaveProfile = new System.Windows.Forms.ToolBarButton();
			this.toolBarSeparator2 = new System.Windows.Forms.ToolBarButton();
			this.tbbCompareTable = new System.Windows.Forms.ToolBarButton();
			this.tbbDBMigrate = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.tbbReportSchema = new System.Windows.Forms.ToolBarButton();
			this.tbbDisplayReports = new System.Windows.Forms.ToolBarButton();
			this.tbbOptions = new System.Windows.Forms.ToolBarButton();
			this.tbbExit = new System.Windows.Forms.ToolBarButton();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new DBMenuItem();
			this.mnuConnect = new DBMenuItem();
			this.mnuLinkServer = new DBMenuItem();
			this.menuItem5 = new DBMenuItem();
			this.mnuExit = new DBMenuItem();
			this.menuItem3 = new DBMenuItem();
			this.mnuCompare = new DBMenuItem();
			this.mnuCompareTable = new DBMenuItem();
			this.mnuOpenProfile = new DBMenuItem();
			this.mnuSaveProfile = new DBMenuItem();
			this.menuRefresh = new DBMenuItem();
			this.menuItem8 = new DBMenuItem();
			this.mnuMigrate = new DBMenuItem();
			this.menuItem9 = new DBMenuItem();
			this.mnuBaseArchiving = new DBMenuItem();
			this.mnuComparedArchiving = new DBMenuItem();
			this.mnuReportSchema = new DBMenuItem();
			this.menuItem2 = new DBMenuItem();
			this.mnuOptions = new DBMenuItem();
			this.menuItem4 = new DBMenuItem();
			this.menuHelpTopic = new DBMenuItem();
			this.menuDisplayLicenseDetails = new DBMenuItem();
			this.menuUpdateLicenseDetail = new DBMenuItem();
			this.menuItem7 = new DBMenuItem();
			this.mnuAbout = new DBMenuItem();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.timerUpdateProgress = new System.Windows.Forms.Timer(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.picCompanyLogo = new System.Windows.Forms.PictureBox();
			this.panelMainHolder.SuspendLayout();
			this.pnlAll.SuspendLayout();
			this.pnlView.SuspendLayout();
			this.pnlViewDataColumn.SuspendLayout();
			this.pnlViewDataColumnDetail.SuspendLayout();
			this.pnlViewFooter.SuspendLayout();
			this.pnlCheck.SuspendLayout();
			this.pnlTable.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel8.SuspendLayout();
			this.pnlSource.SuspendLayout();
			this.panelMainFilterIgnore.SuspendLayout();
			this.pnlFilterIgnore.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panelGradient1.SuspendLayout();
			this.pnlCompareData.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panelMainDataFilterIgnore.SuspendLayout();
			this.panelGradient4.SuspendLayout();
			this.panel16.SuspendLayout();
			this.pnlDataFilter.SuspendLayout();
			this.panel14.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panelGradient5.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel11.SuspendLayout();
			this.panelGradient2.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panelGradient3.SuspendLayout();
			this.pnlMainGrids.SuspendLayout();
			this.pnlAdsUp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowserAdsUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CompareFilesTxt)).BeginInit();
			this.panel1.SuspendLayout();
			this.pnlAdsButtom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowserAdsButtom)).BeginInit();
			this.pnlProgress.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMainHolder
			// 
			this.panelMainHolder.Controls.Add(this.pnlAll);
			this.panelMainHolder.Controls.Add(this.spltCenter);
			this.panelMainHolder.Controls.Add(this.panel3);
			this.panelMainHolder.Controls.Add(this.pnlMainGrids);
			this.panelMainHolder.Controls.Add(this.panel1);
			this.panelMainHolder.Controls.Add(this.pnlAdsButtom);
			this.panelMainHolder.Controls.Add(this.pnlProgress);
			this.panelMainHolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMainHolder.Location = new System.Drawing.Point(0, 40);
			this.panelMainHolder.Name = "panelMainHolder";
			this.panelMainHolder.Size = new System.Drawing.Size(794, 515);
			this.panelMainHolder.TabIndex = 0;
			// 
			// pnlAll
			// 
			this.pnlAll.Controls.Add(this.lvAllObjects);
			this.pnlAll.Controls.Add(this.pnlView);
			this.pnlAll.Controls.Add(this.pnlCheck);
			this.pnlAll.Controls.Add(this.lvDBProperty);
			this.pnlAll.Controls.Add(this.pnlTable);
			this.pnlAll.Controls.Add(this.pnlSource);
			this.pnlAll.Controls.Add(this.pnlCompareData);
			this.pnlAll.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlAll.Location = new System.Drawing.Point(222, 72);
			this.pnlAll.Name = "pnlAll";
			this.pnlAll.Size = new System.Drawing.Size(572, 425);
			this.pnlAll.TabIndex = 33;
			// 
			// lvAllObjects
			// 
			this.lvAllObjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvAllObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.colObject});
			this.lvAllObjects.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvAllObjects.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lvAllObjects.ForeColor = System.Drawing.Color.DarkGray;
			this.lvAllObjects.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvAllObjects.Location = new System.Drawing.Point(0, 0);
			this.lvAllObjects.MultiSelect = false;
			this.lvAllObjects.Name = "lvAllObjects";
			this.lvAllObjects.Size = new System.Drawing.Size(572, 425);
			this.lvAllObjects.TabIndex = 15;
			this.lvAllObjects.View = System.Windows.Forms.View.Details;
			this.lvAllObjects.DoubleClick += new System.EventHandler(this.lvAllObjects_DoubleClick);
			this.lvAllObjects.SelectedIndexChanged += new System.EventHandler(this.lvAllObjects_SelectedIndexChanged);
			// 
			// colObject
			// 
			this.colObject.Text = "";
			this.colObject.Width = 200;
			// 
			// pnlView
			// 
			this.pnlView.BackColor = System.Drawing.Color.White;
			this.pnlView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlView.Controls.Add(this.pnlViewDataColumn);
			this.pnlView.Controls.Add(this.spltColumnDetail);
			this.pnlView.Controls.Add(this.pnlViewDataColumnDetail);
			this.pnlView.Controls.Add(this.pnlViewFooter);
			this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlView.DockPadding.All = 5;
			this.pnlView.Location = new System.Drawing.Point(0, 0);
			this.pnlView.Name = "pnlView";
			this.pnlView.Size = new System.Drawing.Size(572, 425);
			this.pnlView.TabIndex = 29;
			// 
			// pnlViewDataColumn
			// 
			this.pnlViewDataColumn.Controls.Add(this.lvViewDataColumn);
			this.pnlViewDataColumn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlViewDataColumn.DockPadding.Bottom = 3;
			this.pnlViewDataColumn.Location = new System.Drawing.Point(5, 27);
			this.pnlViewDataColumn.Name = "pnlViewDataColumn";
			this.pnlViewDataColumn.Size = new System.Drawing.Size(560, 156);
			this.pnlViewDataColumn.TabIndex = 44;
			// 
			// lvViewDataColumn
			// 
			this.lvViewDataColumn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvViewDataColumn.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.chViewDataColumn1,
																								this.chViewDataColumn2,
																								this.chViewDataColumn3});
			this.lvViewDataColumn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvViewDataColumn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lvViewDataColumn.FullRowSelect = true;
			this.lvViewDataColumn.GridLines = true;
			this.lvViewDataColumn.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvViewDataColumn.Location = new System.Drawing.Point(0, 0);
			this.lvViewDataColumn.MultiSelect = false;
			this.lvViewDataColumn.Name = "lvViewDataColumn";
			this.lvViewDataColumn.Size = new System.Drawing.Size(560, 153);
			this.lvViewDataColumn.TabIndex = 44;
			this.lvViewDataColumn.View = System.Windows.Forms.View.Details;
			this.lvViewDataColumn.SelectedIndexChanged += new System.EventHandler(this.lvViewDataColumn_SelectedIndexChanged);
			// 
			// chViewDataColumn1
			// 
			this.chViewDataColumn1.Text = "";
			this.chViewDataColumn1.Width = 175;
			// 
			// chViewDataColumn2
			// 
			this.chViewDataColumn2.Text = "Base";
			this.chViewDataColumn2.Width = 168;
			// 
			// chViewDataColumn3
			// 
			this.chViewDataColumn3.Text = "Compared";
			this.chViewDataColumn3.Width = 168;
			// 
			// spltColumnDetail
			// 
			this.spltColumnDetail.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.spltColumnDetail.ControlToHide = this.pnlViewDataColumnDetail;
			this.spltColumnDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.spltColumnDetail.ExpandParentForm = false;
			this.spltColumnDetail.Location = new System.Drawing.Point(5, 183);
			this.spltColumnDetail.MinExtra = 3;
			this.spltColumnDetail.Name = "spltColumnDetail";
			this.spltColumnDetail.ParentForm = null;
			this.spltColumnDetail.Size = new System.Drawing.Size(560, 8);
			this.spltColumnDetail.TabIndex = 45;
			this.spltColumnDetail.TabStop = false;
			this.spltColumnDetail.VisualStyle = DBSplitter.VisualStyles.Mozilla;
			// 
			// pnlViewDataColumnDetail
			// 
			this.pnlViewDataColumnDetail.Controls.Add(this.lvViewDataColumnDetail);
			this.pnlViewDataColumnDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlViewDataColumnDetail.DockPadding.Top = 3;
			this.pnlViewDataColumnDetail.Location = new System.Drawing.Point(5, 191);
			this.pnlViewDataColumnDetail.Name = "pnlViewDataColumnDetail";
			this.pnlViewDataColumnDetail.Size = new System.Drawing.Size(560, 227);
			this.pnlViewDataColumnDetail.TabIndex = 46;
			// 
			// lvViewDataColumnDetail
			// 
			this.lvViewDataColumnDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvViewDataColumnDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									 this.chViewDataColumnDetail1,
																									 this.chViewDataColumnDetail2,
																									 this.chViewDataColumnDetail3});
			this.lvViewDataColumnDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvViewDataColumnDetail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lvViewDataColumnDetail.FullRowSelect = true;
			this.lvViewDataColumnDetail.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvViewDataColumnDetail.Location = new System.Drawing.Point(0, 3);
			this.lvViewDataColumnDetail.MultiSelect = false;
			this.lvViewDataColumnDetail.Name = "lvViewDataColumnDetail";
			this.lvViewDataColumnDetail.Size = new System.Drawing.Size(560, 224);
			this.lvViewDataColumnDetail.TabIndex = 3;
			this.lvViewDataColumnDetail.View = System.Windows.Forms.View.Details;
			this.lvViewDataColumnDetail.SelectedIndexChanged += new System.EventHandler(this.lvTData_SelectedIndexChanged);
			// 
			// chViewDataColumnDetail1
			// 
			this.chViewDataColumnDetail1.Text = "Base";
			this.chViewDataColumnDetail1.Width = 175;
			// 
			// chViewDataColumnDetail2
			// 
			this.chViewDataColumnDetail2.Text = "Base";
			this.chViewDataColumnDetail2.Width = 120;
			// 
			// chViewDataColumnDetail3
			// 
			this.chViewDataColumnDetail3.Text = "Compared";
			this.chViewDataColumnDetail3.Width = 120;
			// 
			// pnlViewFooter
			// 
			this.pnlViewFooter.Controls.Add(this.cmdViewSourceForView);
			this.pnlViewFooter.Controls.Add(this.lblView);
			this.pnlViewFooter.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlViewFooter.DockPadding.Bottom = 3;
			this.pnlViewFooter.Location = new System.Drawing.Point(5, 5);
			this.pnlViewFooter.Name = "pnlViewFooter";
			this.pnlViewFooter.Size = new System.Drawing.Size(560, 22);
			this.pnlViewFooter.TabIndex = 40;
			// 
			// cmdViewSourceForView
			// 
			this.cmdViewSourceForView.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdViewSourceForView.Dock = System.Windows.Forms.DockStyle.Right;
			this.cmdViewSourceForView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdViewSourceForView.Location = new System.Drawing.Point(464, 0);
			this.cmdViewSourceForView.Name = "cmdViewSourceForView";
			this.cmdViewSourceForView.Size = new System.Drawing.Size(96, 19);
			this.cmdViewSourceForView.TabIndex = 41;
			this.cmdViewSourceForView.Text = "View Source >>";
			this.cmdViewSourceForView.Visible = false;
			this.cmdViewSourceForView.Click += new System.EventHandler(this.cmdViewSourceForView_Click);
			// 
			// lblView
			// 
			this.lblView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblView.Location = new System.Drawing.Point(0, 0);
			this.lblView.Name = "lblView";
			this.lblView.Size = new System.Drawing.Size(560, 19);
			this.lblView.TabIndex = 40;
			this.lblView.Text = "lblView";
			// 
			// pnlCheck
			// 
			this.pnlCheck.BackColor = System.Drawing.Color.White;
			this.pnlCheck.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCheck.Controls.Add(this.lvCheckData);
			this.pnlCheck.Controls.Add(this.lblCheckName);
			this.pnlCheck.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCheck.DockPadding.All = 5;
			this.pnlCheck.Location = new System.Drawing.Point(0, 0);
			this.pnlCheck.Name = "pnlCheck";
			this.pnlCheck.Size = new System.Drawing.Size(572, 425);
			this.pnlCheck.TabIndex = 18;
			// 
			// lvCheckData
			// 
			this.lvCheckData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvCheckData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader2,
																						  this.columnHeader3,
																						  this.columnHeader4});
			this.lvCheckData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvCheckData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lvCheckData.FullRowSelect = true;
			this.lvCheckData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvCheckData.Location = new System.Drawing.Point(5, 21);
			this.lvCheckData.MultiSelect = false;
			this.lvCheckData.Name = "lvCheckData";
			this.lvCheckData.Size = new System.Drawing.Size(560, 397);
			this.lvCheckData.TabIndex = 5;
			this.lvCheckData.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "";
			this.columnHeader2.Width = 175;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Base";
			this.columnHeader3.Width = 168;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Compared";
			this.columnHeader4.Width = 168;
			// 
			// lblCheckName
			// 
			this.lblCheckName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCheckName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCheckName.Location = new System.Drawing.Point(5, 5);
			this.lblCheckName.Name = "lblCheckName";
			this.lblCheckName.Size = new System.Drawing.Size(560, 16);
			this.lblCheckName.TabIndex = 4;
			this.lblCheckName.Text = "lblCheckName";
			// 
			// lvDBProperty
			// 
			this.lvDBProperty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvDBProperty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.columnDBP,
																						   this.columnDBPBase,
																						   this.columnDBPCompare});
			this.lvDBProperty.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvDBProperty.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lvDBProperty.ForeColor = System.Drawing.Color.DarkGray;
			this.lvDBProperty.FullRowSelect = true;
			this.lvDBProperty.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvDBProperty.HideSelection = false;
			this.lvDBProperty.Location = new System.Drawing.Point(0, 0);
			this.lvDBProperty.MultiSelect = false;
			this.lvDBProperty.Name = "lvDBProperty";
			this.lvDBProperty.Size = new System.Drawing.Size(572, 425);
			this.lvDBProperty.TabIndex = 14;
			this.lvDBProperty.View = System.Windows.Forms.View.Details;
			this.lvDBProperty.SelectedIndexChanged += new System.EventHandler(this.lvDBProperty_SelectedIndexChanged);
			// 
			// columnDBP
			// 
			this.columnDBP.Text = "Settings";
			this.columnDBP.Width = 200;
			// 
			// columnDBPBase
			// 
			this.columnDBPBase.Text = "Base";
			this.columnDBPBase.Width = 200;
			// 
			// columnDBPCompare
			// 
			this.columnDBPCompare.Text = "Compared";
			this.columnDBPCompare.Width = 200;
			// 
			// pnlTable
			// 
			this.pnlTable.BackColor = System.Drawing.Color.White;
			this.pnlTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlTable.Controls.Add(this.panel9);
			this.pnlTable.Controls.Add(this.spltTableDetail);
			this.pnlTable.Controls.Add(this.panel10);
			this.pnlTable.Controls.Add(this.panel8);
			this.pnlTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTable.DockPadding.All = 5;
			this.pnlTable.Location = new System.Drawing.Point(0, 0);
			this.pnlTable.Name = "pnlTable";
			this.pnlTable.Size = new System.Drawing.Size(572, 425);
			this.pnlTable.TabIndex = 29;
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.lvTableData);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel9.DockPadding.Bottom = 3;
			this.panel9.Location = new System.Drawing.Point(5, 27);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(560, 170);
			this.panel9.TabIndex = 44;
			// 
			// lvTableData
			// 
			this.lvTableData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvTableData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.colName,
																						  this.colDataType,
																						  this.colLength,
																						  this.colAllowNull});
			this.lvTableData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvTableData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lvTableData.FullRowSelect = true;
			this.lvTableData.GridLines = true;
			this.lvTableData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvTableData.Location = new System.Drawing.Point(0, 0);
			this.lvTableData.MultiSelect = false;
			this.lvTableData.Name = "lvTableData";
			this.lvTableData.Size = new System.Drawing.Size(560, 167);
			this.lvTableData.TabIndex = 44;
			this.lvTableData.View = System.Windows.Forms.View.Details;
			this.lvTableData.SelectedIndexChanged += new System.EventHandler(this.lvTableData_SelectedIndexChanged);
			// 
			// colName
			// 
			this.colName.Text = "Name";
			this.colName.Width = 150;
			// 
			// colDataType
			// 
			this.colDataType.Text = "Data Type";
			this.colDataType.Width = 80;
			// 
			// colLength
			// 
			this.colLength.Text = "Length";
			// 
			// colAllowNull
			// 
			this.colAllowNull.Text = "Allow Null";
			this.colAllowNull.Width = 225;
			// 
			// spltTableDetail
			// 
			this.spltTableDetail.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.spltTableDetail.ControlToHide = this.panel10;
			this.spltTableDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.spltTableDetail.ExpandParentForm = false;
			this.spltTableDetail.Location = new System.Drawing.Point(5, 197);
			this.spltTableDetail.MinExtra = 3;
			this.spltTableDetail.Name = "spltTableDetail";
			this.spltTableDetail.ParentForm = null;
			this.spltTableDetail.Size = new System.Drawing.Size(560, 8);
			this.spltTableDetail.TabIndex = 45;
			this.spltTableDetail.TabStop = false;
			this.spltTableDetail.VisualStyle = DBSplitter.VisualStyles.Mozilla;
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.lvTableRowData);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel10.DockPadding.Top = 3;
			this.panel10.Location = new System.Drawing.Point(5, 205);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(560, 213);
			this.panel10.TabIndex = 42;
			// 
			// lvTableRowData
			// 
			this.lvTableRowData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvTableRowData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.colPropName1,
																							 this.colValue1,
																							 this.colValue2});
			this.lvTableRowData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvTableRowData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lvTableRowData.FullRowSelect = true;
			this.lvTableRowData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvTableRowData.Location = new System.Drawing.Point(0, 3);
			this.lvTableRowData.MultiSelect = false;
			this.lvTableRowData.Name = "lvTableRowData";
			this.lvTableRowData.Size = new System.Drawing.Size(560, 210);
			this.lvTableRowData.TabIndex = 3;
			this.lvTableRowData.View = System.Windows.Forms.View.Details;
			this.lvTableRowData.SelectedIndexChanged += new System.EventHandler(this.lvTData_SelectedIndexChanged);
			// 
			// colPropName1
			// 
			this.colPropName1.Text = "Base";
			this.colPropName1.Width = 175;
			// 
			// colValue1
			// 
			this.colValue1.Text = "Base";
			this.colValue1.Width = 120;
			// 
			// colValue2
			// 
			this.colValue2.Text = "Compared";
			this.colValue2.Width = 120;
			// 
			// panel8
			// 
			this.panel8.BackColor = System.Drawing.Color.White;
			this.panel8.Controls.Add(this.cmdViewSource);
			this.panel8.Controls.Add(this.lblTable);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel8.DockPadding.Bottom = 3;
			this.panel8.Location = new System.Drawing.Point(5, 5);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(560, 22);
			this.panel8.TabIndex = 40;
			// 
			// cmdViewSource
			// 
			this.cmdViewSource.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdViewSource.Dock = System.Windows.Forms.DockStyle.Right;
			this.cmdViewSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdViewSource.Location = new System.Drawing.Point(464, 0);
			this.cmdViewSource.Name = "cmdViewSource";
			this.cmdViewSource.Size = new System.Drawing.Size(96, 19);
			this.cmdViewSource.TabIndex = 41;
			this.cmdViewSource.Text = "View Source >>";
			this.cmdViewSource.Visible = false;
			this.cmdViewSource.Click += new System.EventHandler(this.cmdViewSource_Click);
			// 
			// lblTable
			// 
			this.lblTable.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblTable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTable.Location = new System.Drawing.Point(0, 0);
			this.lblTable.Name = "lblTable";
			this.lblTable.Size = new System.Drawing.Size(560, 19);
			this.lblTable.TabIndex = 40;
			this.lblTable.Text = "lblTable";
			// 
			// pnlSource
			// 
			this.pnlSource.BackColor = System.Drawing.Color.White;
			this.pnlSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSource.Controls.Add(this.lvSource);
			this.pnlSource.Controls.Add(this.panelMainFilterIgnore);
			this.pnlSource.Controls.Add(this.panel4);
			this.pnlSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSource.DockPadding.All = 5;
			this.pnlSource.Location = new System.Drawing.Point(0, 0);
			this.pnlSource.Name = "pnlSource";
			this.pnlSource.Size = new System.Drawing.Size(572, 425);
			this.pnlSource.TabIndex = 19;
			this.pnlSource.Resize += new System.EventHandler(this.pnlSource_Resize);
			this.pnlSource.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSource_Paint);
			// 
			// lvSource
			// 
			this.lvSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvSource.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.colRowNum1,
																					   this.colRowData,
																					   this.colRowNum2,
																					   this.colRowDataRight});
			this.lvSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvSource.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lvSource.FullRowSelect = true;
			this.lvSource.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvSource.Location = new System.Drawing.Point(5, 49);
			this.lvSource.MultiSelect = false;
			this.lvSource.Name = "lvSource";
			this.lvSource.Size = new System.Drawing.Size(560, 369);
			this.lvSource.TabIndex = 41;
			this.lvSource.View = System.Windows.Forms.View.Details;
			this.lvSource.SelectedIndexChanged += new System.EventHandler(this.lvSource_SelectedIndexChanged);
			// 
			// colRowNum1
			// 
			this.colRowNum1.Text = "#";
			this.colRowNum1.Width = 25;
			// 
			// colRowData
			// 
			this.colRowData.Text = "Data";
			this.colRowData.Width = 240;
			// 
			// colRowNum2
			// 
			this.colRowNum2.Text = "#";
			this.colRowNum2.Width = 25;
			// 
			// colRowDataRight
			// 
			this.colRowDataRight.Text = "Compare";
			this.colRowDataRight.Width = 250;
			// 
			// panelMainFilterIgnore
			// 
			this.panelMainFilterIgnore.Controls.Add(this.pnlFilterIgnore);
			this.panelMainFilterIgnore.Controls.Add(this.btnApply);
			this.panelMainFilterIgnore.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMainFilterIgnore.Location = new System.Drawing.Point(5, 27);
			this.panelMainFilterIgnore.Name = "panelMainFilterIgnore";
			this.panelMainFilterIgnore.Size = new System.Drawing.Size(560, 22);
			this.panelMainFilterIgnore.TabIndex = 57;
			// 
			// pnlFilterIgnore
			// 
			this.pnlFilterIgnore.Controls.Add(this.chkOneSide);
			this.pnlFilterIgnore.Controls.Add(this.chkComment);
			this.pnlFilterIgnore.Controls.Add(this.chIc);
			this.pnlFilterIgnore.Controls.Add(this.chkNl);
			this.pnlFilterIgnore.Controls.Add(this.chkWs);
			this.pnlFilterIgnore.Controls.Add(this.lblIgnore);
			this.pnlFilterIgnore.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFilterIgnore.GradientColorTwo = System.Drawing.Color.Sienna;
			this.pnlFilterIgnore.Location = new System.Drawing.Point(0, 0);
			this.pnlFilterIgnore.Name = "pnlFilterIgnore";
			this.pnlFilterIgnore.Size = new System.Drawing.Size(456, 22);
			this.pnlFilterIgnore.TabIndex = 53;
			// 
			// chkOneSide
			// 
			this.chkOneSide.BackColor = System.Drawing.Color.Transparent;
			this.chkOneSide.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkOneSide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkOneSide.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkOneSide.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(64)));
			this.chkOneSide.Location = new System.Drawing.Point(376, 0);
			this.chkOneSide.Name = "chkOneSide";
			this.chkOneSide.Size = new System.Drawing.Size(112, 22);
			this.chkOneSide.TabIndex = 51;
			this.chkOneSide.Text = "Combined View";
			// 
			// chkComment
			// 
			this.chkComment.BackColor = System.Drawing.Color.Transparent;
			this.chkComment.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkComment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkComment.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkComment.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.chkComment.Location = new System.Drawing.Point(296, 0);
			this.chkComment.Name = "chkComment";
			this.chkComment.Size = new System.Drawing.Size(80, 22);
			this.chkComment.TabIndex = 49;
			this.chkComment.Text = "Comment";
			// 
			// chIc
			// 
			this.chIc.BackColor = System.Drawing.Color.Transparent;
			this.chIc.Dock = System.Windows.Forms.DockStyle.Left;
			this.chIc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chIc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chIc.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.chIc.Location = new System.Drawing.Point(240, 0);
			this.chIc.Name = "chIc";
			this.chIc.Size = new System.Drawing.Size(56, 22);
			this.chIc.TabIndex = 47;
			this.chIc.Text = "Case";
			// 
			// chkNl
			// 
			this.chkNl.BackColor = System.Drawing.Color.Transparent;
			this.chkNl.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkNl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkNl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkNl.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.chkNl.Location = new System.Drawing.Point(152, 0);
			this.chkNl.Name = "chkNl";
			this.chkNl.Size = new System.Drawing.Size(88, 22);
			this.chkNl.TabIndex = 46;
			this.chkNl.Text = "Empty Line";
			this.chkNl.CheckedChanged += new System.EventHandler(this.chkNl_CheckedChanged);
			// 
			// chkWs
			// 
			this.chkWs.BackColor = System.Drawing.Color.Transparent;
			this.chkWs.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkWs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkWs.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkWs.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.chkWs.Location = new System.Drawing.Point(56, 0);
			this.chkWs.Name = "chkWs";
			this.chkWs.Size = new System.Drawing.Size(96, 22);
			this.chkWs.TabIndex = 45;
			this.chkWs.Text = "White Space";
			// 
			// lblIgnore
			// 
			this.lblIgnore.BackColor = System.Drawing.Color.Transparent;
			this.lblIgnore.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblIgnore.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblIgnore.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lblIgnore.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.lblIgnore.Location = new System.Drawing.Point(0, 0);
			this.lblIgnore.Name = "lblIgnore";
			this.lblIgnore.Size = new System.Drawing.Size(56, 22);
			this.lblIgnore.TabIndex = 50;
			this.lblIgnore.Text = "Ignore:";
			this.lblIgnore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnApply
			// 
			this.btnApply.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnApply.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnApply.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnApply.Location = new System.Drawing.Point(456, 0);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(104, 22);
			this.btnApply.TabIndex = 52;
			this.btnApply.Text = "Filter";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.White;
			this.panel4.Controls.Add(this.cmdViewDetails);
			this.panel4.Controls.Add(this.panelGradient1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(5, 5);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(560, 22);
			this.panel4.TabIndex = 55;
			// 
			// cmdViewDetails
			// 
			this.cmdViewDetails.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdViewDetails.Dock = System.Windows.Forms.DockStyle.Right;
			this.cmdViewDetails.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdViewDetails.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdViewDetails.Location = new System.Drawing.Point(456, 0);
			this.cmdViewDetails.Name = "cmdViewDetails";
			this.cmdViewDetails.Size = new System.Drawing.Size(104, 22);
			this.cmdViewDetails.TabIndex = 52;
			this.cmdViewDetails.Text = "View Details <<";
			this.cmdViewDetails.Visible = false;
			this.cmdViewDetails.Click += new System.EventHandler(this.cmdViewDetails_Click);
			// 
			// panelGradient1
			// 
			this.panelGradient1.Controls.Add(this.lblSource);
			this.panelGradient1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGradient1.GradientColorOne = System.Drawing.Color.LightGray;
			this.panelGradient1.GradientColorTwo = System.Drawing.Color.CornflowerBlue;
			this.panelGradient1.Location = new System.Drawing.Point(0, 0);
			this.panelGradient1.Name = "panelGradient1";
			this.panelGradient1.Size = new System.Drawing.Size(560, 22);
			this.panelGradient1.TabIndex = 53;
			this.panelGradient1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelGradient1_Paint);
			// 
			// lblSource
			// 
			this.lblSource.BackColor = System.Drawing.Color.Transparent;
			this.lblSource.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblSource.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSource.Location = new System.Drawing.Point(0, 0);
			this.lblSource.Name = "lblSource";
			this.lblSource.Size = new System.Drawing.Size(392, 22);
			this.lblSource.TabIndex = 45;
			this.lblSource.Text = "lblSource";
			this.lblSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCompareData
			// 
			this.pnlCompareData.BackColor = System.Drawing.Color.White;
			this.pnlCompareData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCompareData.Controls.Add(this.panel6);
			this.pnlCompareData.Controls.Add(this.spltCompareTableData);
			this.pnlCompareData.Controls.Add(this.panel7);
			this.pnlCompareData.Controls.Add(this.panel5);
			this.pnlCompareData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCompareData.DockPadding.All = 5;
			this.pnlCompareData.Location = new System.Drawing.Point(0, 0);
			this.pnlCompareData.Name = "pnlCompareData";
			this.pnlCompareData.Size = new System.Drawing.Size(572, 425);
			this.pnlCompareData.TabIndex = 28;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.chkSelectDataComparisonAll);
			this.panel6.Controls.Add(this.lvTData);
			this.panel6.Controls.Add(this.panelMainDataFilterIgnore);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.DockPadding.Bottom = 3;
			this.panel6.Location = new System.Drawing.Point(5, 27);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(560, 234);
			this.panel6.TabIndex = 51;
			// 
			// chkSelectDataComparisonAll
			// 
			this.chkSelectDataComparisonAll.BackColor = System.Drawing.Color.LightGray;
			this.chkSelectDataComparisonAll.Location = new System.Drawing.Point(5, 25);
			this.chkSelectDataComparisonAll.Name = "chkSelectDataComparisonAll";
			this.chkSelectDataComparisonAll.Size = new System.Drawing.Size(16, 16);
			this.chkSelectDataComparisonAll.TabIndex = 53;
			this.chkSelectDataComparisonAll.CheckedChanged += new System.EventHandler(this.chkSelectDataComparisonAll_CheckedChanged);
			// 
			// lvTData
			// 
			this.lvTData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvTData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					  this.columnHeader8});
			this.lvTData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvTData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lvTData.FullRowSelect = true;
			this.lvTData.GridLines = true;
			this.lvTData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvTData.Location = new System.Drawing.Point(0, 23);
			this.lvTData.MultiSelect = false;
			this.lvTData.Name = "lvTData";
			this.lvTData.Size = new System.Drawing.Size(560, 208);
			this.lvTData.TabIndex = 51;
			this.lvTData.View = System.Windows.Forms.View.Details;
			this.lvTData.SelectedIndexChanged += new System.EventHandler(this.lvTData_SelectedIndexChanged);
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "";
			// 
			// panelMainDataFilterIgnore
			// 
			this.panelMainDataFilterIgnore.Controls.Add(this.panelGradient4);
			this.panelMainDataFilterIgnore.Controls.Add(this.pnlDataFilter);
			this.panelMainDataFilterIgnore.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMainDataFilterIgnore.Location = new System.Drawing.Point(0, 0);
			this.panelMainDataFilterIgnore.Name = "panelMainDataFilterIgnore";
			this.panelMainDataFilterIgnore.Size = new System.Drawing.Size(560, 23);
			this.panelMainDataFilterIgnore.TabIndex = 52;
			// 
			// panelGradient4
			// 
			this.panelGradient4.Controls.Add(this.panel16);
			this.panelGradient4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelGradient4.GradientColorTwo = System.Drawing.Color.Sienna;
			this.panelGradient4.Location = new System.Drawing.Point(0, 0);
			this.panelGradient4.Name = "panelGradient4";
			this.panelGradient4.Size = new System.Drawing.Size(240, 23);
			this.panelGradient4.TabIndex = 54;
			// 
			// panel16
			// 
			this.panel16.Controls.Add(this.btnFilterDataComparison);
			this.panel16.Controls.Add(this.label22);
			this.panel16.Controls.Add(this.chkDeleted);
			this.panel16.Controls.Add(this.chkAdded);
			this.panel16.Controls.Add(this.chkChanged);
			this.panel16.Controls.Add(this.label23);
			this.panel16.Controls.Add(this.label24);
			this.panel16.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel16.Location = new System.Drawing.Point(0, 0);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(240, 23);
			this.panel16.TabIndex = 84;
			// 
			// btnFilterDataComparison
			// 
			this.btnFilterDataComparison.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnFilterDataComparison.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFilterDataComparison.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnFilterDataComparison.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnFilterDataComparison.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnFilterDataComparison.Location = new System.Drawing.Point(150, 0);
			this.btnFilterDataComparison.Name = "btnFilterDataComparison";
			this.btnFilterDataComparison.Size = new System.Drawing.Size(90, 23);
			this.btnFilterDataComparison.TabIndex = 101;
			this.btnFilterDataComparison.Text = "&Filter";
			this.btnFilterDataComparison.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnFilterDataComparison.Click += new System.EventHandler(this.btnFilterDataComparison_Click);
			// 
			// label22
			// 
			this.label22.BackColor = System.Drawing.Color.Blue;
			this.label22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label22.Location = new System.Drawing.Point(32, 6);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(10, 12);
			this.label22.TabIndex = 94;
			// 
			// chkDeleted
			// 
			this.chkDeleted.BackColor = System.Drawing.Color.Transparent;
			this.chkDeleted.Checked = true;
			this.chkDeleted.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDeleted.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDeleted.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkDeleted.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.chkDeleted.Location = new System.Drawing.Point(48, 3);
			this.chkDeleted.Name = "chkDeleted";
			this.chkDeleted.Size = new System.Drawing.Size(16, 20);
			this.chkDeleted.TabIndex = 92;
			// 
			// chkAdded
			// 
			this.chkAdded.BackColor = System.Drawing.Color.Transparent;
			this.chkAdded.Checked = true;
			this.chkAdded.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAdded.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAdded.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkAdded.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.chkAdded.Location = new System.Drawing.Point(16, 3);
			this.chkAdded.Name = "chkAdded";
			this.chkAdded.Size = new System.Drawing.Size(16, 20);
			this.chkAdded.TabIndex = 91;
			// 
			// chkChanged
			// 
			this.chkChanged.BackColor = System.Drawing.Color.Transparent;
			this.chkChanged.Checked = true;
			this.chkChanged.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkChanged.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkChanged.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkChanged.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.chkChanged.Location = new System.Drawing.Point(80, 3);
			this.chkChanged.Name = "chkChanged";
			this.chkChanged.Size = new System.Drawing.Size(16, 20);
			this.chkChanged.TabIndex = 93;
			// 
			// label23
			// 
			this.label23.BackColor = System.Drawing.Color.Red;
			this.label23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label23.Location = new System.Drawing.Point(64, 6);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(10, 12);
			this.label23.TabIndex = 95;
			// 
			// label24
			// 
			this.label24.BackColor = System.Drawing.Color.Green;
			this.label24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label24.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label24.Location = new System.Drawing.Point(96, 6);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(10, 12);
			this.label24.TabIndex = 96;
			// 
			// pnlDataFilter
			// 
			this.pnlDataFilter.Controls.Add(this.panel14);
			this.pnlDataFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDataFilter.GradientColorTwo = System.Drawing.Color.Sienna;
			this.pnlDataFilter.Location = new System.Drawing.Point(0, 0);
			this.pnlDataFilter.Name = "pnlDataFilter";
			this.pnlDataFilter.Size = new System.Drawing.Size(560, 23);
			this.pnlDataFilter.TabIndex = 53;
			// 
			// panel14
			// 
			this.panel14.Controls.Add(this.btnDataComparisonReport);
			this.panel14.Controls.Add(this.label10);
			this.panel14.Controls.Add(this.btnDataComparisonMigration);
			this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel14.Location = new System.Drawing.Point(0, 0);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(560, 23);
			this.panel14.TabIndex = 85;
			// 
			// btnDataComparisonReport
			// 
			this.btnDataComparisonReport.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnDataComparisonReport.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnDataComparisonReport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDataComparisonReport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDataComparisonReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnDataComparisonReport.Location = new System.Drawing.Point(372, 0);
			this.btnDataComparisonReport.Name = "btnDataComparisonReport";
			this.btnDataComparisonReport.Size = new System.Drawing.Size(90, 23);
			this.btnDataComparisonReport.TabIndex = 82;
			this.btnDataComparisonReport.Text = "&Report";
			this.btnDataComparisonReport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnDataComparisonReport.Click += new System.EventHandler(this.btnDataComparisonReport_Click);
			// 
			// label10
			// 
			this.label10.Dock = System.Windows.Forms.DockStyle.Right;
			this.label10.Location = new System.Drawing.Point(462, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(8, 23);
			this.label10.TabIndex = 81;
			// 
			// btnDataComparisonMigration
			// 
			this.btnDataComparisonMigration.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnDataComparisonMigration.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnDataComparisonMigration.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDataComparisonMigration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDataComparisonMigration.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnDataComparisonMigration.Location = new System.Drawing.Point(470, 0);
			this.btnDataComparisonMigration.Name = "btnDataComparisonMigration";
			this.btnDataComparisonMigration.Size = new System.Drawing.Size(90, 23);
			this.btnDataComparisonMigration.TabIndex = 80;
			this.btnDataComparisonMigration.Text = "&Migrate";
			this.btnDataComparisonMigration.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnDataComparisonMigration.Click += new System.EventHandler(this.btnDataComparisonMigration_Click);
			// 
			// spltCompareTableData
			// 
			this.spltCompareTableData.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.spltCompareTableData.ControlToHide = this.panel7;
			this.spltCompareTableData.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.spltCompareTableData.ExpandParentForm = false;
			this.spltCompareTableData.Location = new System.Drawing.Point(5, 261);
			this.spltCompareTableData.MinExtra = 3;
			this.spltCompareTableData.Name = "spltCompareTableData";
			this.spltCompareTableData.ParentForm = null;
			this.spltCompareTableData.Size = new System.Drawing.Size(560, 8);
			this.spltCompareTableData.TabIndex = 52;
			this.spltCompareTableData.TabStop = false;
			this.spltCompareTableData.VisualStyle = DBSplitter.VisualStyles.Mozilla;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.lvTDataRow);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.DockPadding.Top = 3;
			this.panel7.Location = new System.Drawing.Point(5, 269);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(560, 149);
			this.panel7.TabIndex = 49;
			// 
			// lvTDataRow
			// 
			this.lvTDataRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvTDataRow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.columnHeader5,
																						 this.columnHeader6,
																						 this.columnHeader7});
			this.lvTDataRow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvTDataRow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lvTDataRow.FullRowSelect = true;
			this.lvTDataRow.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvTDataRow.Location = new System.Drawing.Point(0, 3);
			this.lvTDataRow.MultiSelect = false;
			this.lvTDataRow.Name = "lvTDataRow";
			this.lvTDataRow.Size = new System.Drawing.Size(560, 146);
			this.lvTDataRow.SmallImageList = this.imageList2;
			this.lvTDataRow.TabIndex = 47;
			this.lvTDataRow.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Column Name";
			this.columnHeader5.Width = 175;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Base";
			this.columnHeader6.Width = 170;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Compared";
			this.columnHeader7.Width = 170;
			// 
			// imageList2
			// 
			this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.White;
			this.panel5.Controls.Add(this.panelGradient5);
			this.panel5.Controls.Add(this.btnReportData);
			this.panel5.Controls.Add(this.cmdViewTDetails);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.DockPadding.Bottom = 3;
			this.panel5.Location = new System.Drawing.Point(5, 5);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(560, 22);
			this.panel5.TabIndex = 47;
			// 
			// panelGradient5
			// 
			this.panelGradient5.Controls.Add(this.lblTableName);
			this.panelGradient5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGradient5.GradientColorOne = System.Drawing.Color.LightGray;
			this.panelGradient5.GradientColorTwo = System.Drawing.Color.CornflowerBlue;
			this.panelGradient5.Location = new System.Drawing.Point(0, 0);
			this.panelGradient5.Name = "panelGradient5";
			this.panelGradient5.Size = new System.Drawing.Size(368, 19);
			this.panelGradient5.TabIndex = 54;
			// 
			// lblTableName
			// 
			this.lblTableName.BackColor = System.Drawing.Color.Transparent;
			this.lblTableName.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblTableName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTableName.Location = new System.Drawing.Point(0, 0);
			this.lblTableName.Name = "lblTableName";
			this.lblTableName.Size = new System.Drawing.Size(152, 19);
			this.lblTableName.TabIndex = 45;
			this.lblTableName.Text = "Table Name";
			this.lblTableName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnReportData
			// 
			this.btnReportData.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnReportData.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnReportData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnReportData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnReportData.Location = new System.Drawing.Point(368, 0);
			this.btnReportData.Name = "btnReportData";
			this.btnReportData.Size = new System.Drawing.Size(96, 19);
			this.btnReportData.TabIndex = 47;
			this.btnReportData.Text = "Report";
			this.btnReportData.Visible = false;
			this.btnReportData.Click += new System.EventHandler(this.btnReportData_Click);
			// 
			// cmdViewTDetails
			// 
			this.cmdViewTDetails.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdViewTDetails.Dock = System.Windows.Forms.DockStyle.Right;
			this.cmdViewTDetails.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdViewTDetails.Location = new System.Drawing.Point(464, 0);
			this.cmdViewTDetails.Name = "cmdViewTDetails";
			this.cmdViewTDetails.Size = new System.Drawing.Size(96, 19);
			this.cmdViewTDetails.TabIndex = 45;
			this.cmdViewTDetails.Text = "View Details <<<<<<";
			this.cmdViewTDetails.Click += new System.EventHandler(this.cmdViewTDetails_Click);
			// 
			// spltCenter
			// 
			this.spltCenter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.spltCenter.ControlToHide = this.panel3;
			this.spltCenter.ExpandParentForm = false;
			this.spltCenter.Location = new System.Drawing.Point(214, 72);
			this.spltCenter.MinExtra = 3;
			this.spltCenter.Name = "spltCenter";
			this.spltCenter.ParentForm = null;
			this.spltCenter.Size = new System.Drawing.Size(8, 425);
			this.spltCenter.TabIndex = 32;
			this.spltCenter.TabStop = false;
			this.spltCenter.VisualStyle = DBSplitter.VisualStyles.Mozilla;
			this.spltCenter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.spltCenter_SplitterMoved);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.tvDb);
			this.panel3.Controls.Add(this.tvDbFull);
			this.panel3.Controls.Add(this.panel11);
			this.panel3.Controls.Add(this.panel12);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.DockPadding.All = 5;
			this.panel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panel3.Location = new System.Drawing.Point(0, 72);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(214, 425);
			this.panel3.TabIndex = 31;
			this.panel3.Resize += new System.EventHandler(this.panel3_Resize);
			this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
			// 
			// tvDb
			// 
			this.tvDb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tvDb.ContextMenu = this.m_TreeMenu;
			this.tvDb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvDb.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tvDb.ForeColor = System.Drawing.Color.DarkGray;
			this.tvDb.HideSelection = false;
			this.tvDb.ImageList = this.imgListTv;
			this.tvDb.ItemHeight = 18;
			this.tvDb.Location = new System.Drawing.Point(5, 49);
			this.tvDb.Name = "tvDb";
			this.tvDb.SelectedImageIndex = 17;
			this.tvDb.ShowLines = false;
			this.tvDb.ShowRootLines = false;
			this.tvDb.Size = new System.Drawing.Size(202, 369);
			this.tvDb.TabIndex = 10;
			this.tvDb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvDb_MouseDown);
			this.tvDb.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDb_AfterSelect);
			this.tvDb.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvDb_BeforeSelect);
			this.tvDb.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tvDb_MouseMove);
			// 
			// imgListTv
			// 
			this.imgListTv.ImageSize = new System.Drawing.Size(16, 16);
			this.imgListTv.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListTv.ImageStream")));
			this.imgListTv.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tvDbFull
			// 
			this.tvDbFull.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tvDbFull.ContextMenu = this.m_TreeMenu;
			this.tvDbFull.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvDbFull.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tvDbFull.ForeColor = System.Drawing.Color.DarkGray;
			this.tvDbFull.HideSelection = false;
			this.tvDbFull.ImageList = this.imgListTv;
			this.tvDbFull.ItemHeight = 18;
			this.tvDbFull.Location = new System.Drawing.Point(5, 49);
			this.tvDbFull.Name = "tvDbFull";
			this.tvDbFull.SelectedImageIndex = 17;
			this.tvDbFull.ShowLines = false;
			this.tvDbFull.ShowRootLines = false;
			this.tvDbFull.Size = new System.Drawing.Size(202, 369);
			this.tvDbFull.TabIndex = 10;
			// 
			// panel11
			// 
			this.panel11.BackColor = System.Drawing.Color.White;
			this.panel11.Controls.Add(this.panelGradient2);
			this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panel11.Location = new System.Drawing.Point(5, 27);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(202, 22);
			this.panel11.TabIndex = 63;
			// 
			// panelGradient2
			// 
			this.panelGradient2.Controls.Add(this.btnApplyTreeFilter);
			this.panelGradient2.Controls.Add(this.label17);
			this.panelGradient2.Controls.Add(this.label16);
			this.panelGradient2.Controls.Add(this.label15);
			this.panelGradient2.Controls.Add(this.label14);
			this.panelGradient2.Controls.Add(this.label13);
			this.panelGradient2.Controls.Add(this.chkChildChanged);
			this.panelGradient2.Controls.Add(this.chkColumnChanged);
			this.panelGradient2.Controls.Add(this.chkCompareChanged);
			this.panelGradient2.Controls.Add(this.chkBaseChanged);
			this.panelGradient2.Controls.Add(this.chkNoneChanged);
			this.panelGradient2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGradient2.GradientColorOne = System.Drawing.Color.WhiteSmoke;
			this.panelGradient2.GradientColorTwo = System.Drawing.Color.Sienna;
			this.panelGradient2.Location = new System.Drawing.Point(0, 0);
			this.panelGradient2.Name = "panelGradient2";
			this.panelGradient2.Size = new System.Drawing.Size(202, 22);
			this.panelGradient2.TabIndex = 53;
			// 
			// btnApplyTreeFilter
			// 
			this.btnApplyTreeFilter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnApplyTreeFilter.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnApplyTreeFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnApplyTreeFilter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnApplyTreeFilter.Location = new System.Drawing.Point(154, 0);
			this.btnApplyTreeFilter.Name = "btnApplyTreeFilter";
			this.btnApplyTreeFilter.Size = new System.Drawing.Size(48, 22);
			this.btnApplyTreeFilter.TabIndex = 59;
			this.btnApplyTreeFilter.Text = "Filter";
			this.btnApplyTreeFilter.Click += new System.EventHandler(this.btnApplyTreeFilter_Click);
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.Green;
			this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label17.Location = new System.Drawing.Point(143, 5);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(10, 12);
			this.label17.TabIndex = 69;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.Black;
			this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label16.Location = new System.Drawing.Point(112, 5);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(10, 12);
			this.label16.TabIndex = 68;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.Red;
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label15.Location = new System.Drawing.Point(81, 5);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(10, 12);
			this.label15.TabIndex = 67;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Blue;
			this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label14.Location = new System.Drawing.Point(50, 5);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(10, 12);
			this.label14.TabIndex = 66;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.DarkGray;
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label13.Location = new System.Drawing.Point(19, 5);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(10, 12);
			this.label13.TabIndex = 65;
			// 
			// chkChildChanged
			// 
			this.chkChildChanged.BackColor = System.Drawing.Color.Transparent;
			this.chkChildChanged.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkChildChanged.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkChildChanged.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.chkChildChanged.Location = new System.Drawing.Point(129, -1);
			this.chkChildChanged.Name = "chkChildChanged";
			this.chkChildChanged.Size = new System.Drawing.Size(16, 24);
			this.chkChildChanged.TabIndex = 64;
			// 
			// chkColumnChanged
			// 
			this.chkColumnChanged.BackColor = System.Drawing.Color.Transparent;
			this.chkColumnChanged.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkColumnChanged.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkColumnChanged.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.chkColumnChanged.Location = new System.Drawing.Point(98, -1);
			this.chkColumnChanged.Name = "chkColumnChanged";
			this.chkColumnChanged.Size = new System.Drawing.Size(16, 24);
			this.chkColumnChanged.TabIndex = 63;
			// 
			// chkCompareChanged
			// 
			this.chkCompareChanged.BackColor = System.Drawing.Color.Transparent;
			this.chkCompareChanged.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCompareChanged.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkCompareChanged.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.chkCompareChanged.Location = new System.Drawing.Point(67, -1);
			this.chkCompareChanged.Name = "chkCompareChanged";
			this.chkCompareChanged.Size = new System.Drawing.Size(16, 24);
			this.chkCompareChanged.TabIndex = 62;
			// 
			// chkBaseChanged
			// 
			this.chkBaseChanged.BackColor = System.Drawing.Color.Transparent;
			this.chkBaseChanged.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkBaseChanged.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkBaseChanged.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.chkBaseChanged.Location = new System.Drawing.Point(36, -1);
			this.chkBaseChanged.Name = "chkBaseChanged";
			this.chkBaseChanged.Size = new System.Drawing.Size(16, 24);
			this.chkBaseChanged.TabIndex = 61;
			// 
			// chkNoneChanged
			// 
			this.chkNoneChanged.BackColor = System.Drawing.Color.Transparent;
			this.chkNoneChanged.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkNoneChanged.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkNoneChanged.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.chkNoneChanged.Location = new System.Drawing.Point(5, -1);
			this.chkNoneChanged.Name = "chkNoneChanged";
			this.chkNoneChanged.Size = new System.Drawing.Size(16, 24);
			this.chkNoneChanged.TabIndex = 60;
			// 
			// panel12
			// 
			this.panel12.BackColor = System.Drawing.Color.White;
			this.panel12.Controls.Add(this.panelGradient3);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panel12.Location = new System.Drawing.Point(5, 5);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(202, 22);
			this.panel12.TabIndex = 62;
			// 
			// panelGradient3
			// 
			this.panelGradient3.Controls.Add(this.btnReport);
			this.panelGradient3.Controls.Add(this.lblCResult);
			this.panelGradient3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGradient3.GradientColorOne = System.Drawing.Color.LightGray;
			this.panelGradient3.GradientColorTwo = System.Drawing.Color.CornflowerBlue;
			this.panelGradient3.Location = new System.Drawing.Point(0, 0);
			this.panelGradient3.Name = "panelGradient3";
			this.panelGradient3.Size = new System.Drawing.Size(202, 22);
			this.panelGradient3.TabIndex = 53;
			// 
			// btnReport
			// 
			this.btnReport.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnReport.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnReport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnReport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnReport.Location = new System.Drawing.Point(178, 0);
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size(24, 22);
			this.btnReport.TabIndex = 60;
			this.btnReport.Visible = false;
			this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
			// 
			// lblCResult
			// 
			this.lblCResult.BackColor = System.Drawing.Color.Transparent;
			this.lblCResult.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblCResult.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCResult.Location = new System.Drawing.Point(0, 0);
			this.lblCResult.Name = "lblCResult";
			this.lblCResult.Size = new System.Drawing.Size(104, 22);
			this.lblCResult.TabIndex = 45;
			this.lblCResult.Text = "Compare Result";
			this.lblCResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlMainGrids
			// 
			this.pnlMainGrids.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.pnlMainGrids.Controls.Add(this.pnlAdsUp);
			this.pnlMainGrids.Controls.Add(this.CompareFilesTxt);
			this.pnlMainGrids.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlMainGrids.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pnlMainGrids.Location = new System.Drawing.Point(0, 0);
			this.pnlMainGrids.Name = "pnlMainGrids";
			this.pnlMainGrids.Size = new System.Drawing.Size(794, 72);
			this.pnlMainGrids.TabIndex = 28;
			// 
			// pnlAdsUp
			// 
			this.pnlAdsUp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.pnlAdsUp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAdsUp.Controls.Add(this.picAdsDefault);
			this.pnlAdsUp.Controls.Add(this.axWebBrowserAdsUp);
			this.pnlAdsUp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlAdsUp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pnlAdsUp.Location = new System.Drawing.Point(0, 0);
			this.pnlAdsUp.Name = "pnlAdsUp";
			this.pnlAdsUp.Size = new System.Drawing.Size(794, 72);
			this.pnlAdsUp.TabIndex = 34;
			// 
			// axWebBrowserAdsUp
			// 
			this.axWebBrowserAdsUp.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
			this.axWebBrowserAdsUp.ContainingControl = ((ContainerControl)this);
			this.axWebBrowserAdsUp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axWebBrowserAdsUp.Enabled = true;
			this.axWebBrowserAdsUp.Location = new System.Drawing.Point(0, 0);
			this.axWebBrowserAdsUp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowserAdsUp.OcxState")));
			this.axWebBrowserAdsUp.Size = new System.Drawing.Size(792, 70);
			this.axWebBrowserAdsUp.TabIndex = 4;
			this.axWebBrowserAdsUp.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.axWebBrowserAdsUp_DocumentComplete);
			// 
			// picAdsDefault
			// 
			this.picAdsDefault.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.picAdsDefault.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picAdsDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.picAdsDefault.Image = ((System.Drawing.Image)(resources.GetObject("picAdsDefault.Image")));
			this.picAdsDefault.Location = new System.Drawing.Point(0, 0);
			this.picAdsDefault.Name = "picAdsDefault";
			this.picAdsDefault.Size = new System.Drawing.Size(760, 122);
			this.picAdsDefault.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAdsDefault.TabIndex = 2;
			this.picAdsDefault.TabStop = false;
			this.picAdsDefault.Click += new System.EventHandler(this.picAdsDefault_Click);
			// 
			// CompareFilesTxt
			// 
			this.CompareFilesTxt.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CompareFilesTxt.ContainingControl = ((ContainerControl)this);
			this.CompareFilesTxt.Enabled = true;
			this.CompareFilesTxt.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CompareFilesTxt.Location = new System.Drawing.Point(464, 0);
			this.CompareFilesTxt.Name = "CompareFilesTxt";
			this.CompareFilesTxt.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("CompareFilesTxt.OcxState")));
			this.CompareFilesTxt.Size = new System.Drawing.Size(32, 32);
			this.CompareFilesTxt.TabIndex = 33;
			this.CompareFilesTxt.Visible = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.lblTrimTest);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.lblBaseCaption);
			this.panel1.Controls.Add(this.lblBaseDetail);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.lblll);
			this.panel1.Controls.Add(this.lblComparedCaption);
			this.panel1.Controls.Add(this.lblCompareDetail);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 497);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(794, 18);
			this.panel1.TabIndex = 34;
			// 
			// lblTrimTest
			// 
			this.lblTrimTest.AutoSize = true;
			this.lblTrimTest.BackColor = System.Drawing.Color.LightGray;
			this.lblTrimTest.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblTrimTest.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTrimTest.Location = new System.Drawing.Point(417, 0);
			this.lblTrimTest.Name = "lblTrimTest";
			this.lblTrimTest.Size = new System.Drawing.Size(23, 16);
			this.lblTrimTest.TabIndex = 31;
			this.lblTrimTest.Text = "aaa";
			this.lblTrimTest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTrimTest.Visible = false;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Black;
			this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label12.Location = new System.Drawing.Point(352, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(9, 19);
			this.label12.TabIndex = 30;
			// 
			// lblBaseCaption
			// 
			this.lblBaseCaption.AutoSize = true;
			this.lblBaseCaption.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblBaseCaption.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBaseCaption.Location = new System.Drawing.Point(440, 0);
			this.lblBaseCaption.Name = "lblBaseCaption";
			this.lblBaseCaption.Size = new System.Drawing.Size(0, 16);
			this.lblBaseCaption.TabIndex = 26;
			this.lblBaseCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBaseDetail
			// 
			this.lblBaseDetail.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblBaseDetail.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBaseDetail.Location = new System.Drawing.Point(440, 0);
			this.lblBaseDetail.Name = "lblBaseDetail";
			this.lblBaseDetail.Size = new System.Drawing.Size(152, 16);
			this.lblBaseDetail.TabIndex = 28;
			this.lblBaseDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.ForeColor = System.Drawing.Color.Green;
			this.label9.Location = new System.Drawing.Point(368, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(56, 16);
			this.label9.TabIndex = 28;
			this.label9.Text = "Changed";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Green;
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label8.Location = new System.Drawing.Point(360, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(9, 19);
			this.label8.TabIndex = 27;
			// 
			// label7
			// 
			this.label7.Dock = System.Windows.Forms.DockStyle.Left;
			this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.ForeColor = System.Drawing.Color.Red;
			this.label7.Location = new System.Drawing.Point(253, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(97, 16);
			this.label7.TabIndex = 26;
			this.label7.Text = "Only in Compared";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Red;
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Dock = System.Windows.Forms.DockStyle.Left;
			this.label6.Location = new System.Drawing.Point(234, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(19, 16);
			this.label6.TabIndex = 25;
			// 
			// label5
			// 
			this.label5.Dock = System.Windows.Forms.DockStyle.Left;
			this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.Blue;
			this.label5.Location = new System.Drawing.Point(163, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(71, 16);
			this.label5.TabIndex = 24;
			this.label5.Text = "Only in Base";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Blue;
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Dock = System.Windows.Forms.DockStyle.Left;
			this.label4.Location = new System.Drawing.Point(144, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(19, 16);
			this.label4.TabIndex = 23;
			// 
			// label3
			// 
			this.label3.Dock = System.Windows.Forms.DockStyle.Left;
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.DarkGray;
			this.label3.Location = new System.Drawing.Point(75, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(69, 16);
			this.label3.TabIndex = 22;
			this.label3.Text = "Unchanged";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.DarkGray;
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Dock = System.Windows.Forms.DockStyle.Left;
			this.label2.Location = new System.Drawing.Point(56, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(19, 16);
			this.label2.TabIndex = 21;
			// 
			// lblll
			// 
			this.lblll.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblll.Location = new System.Drawing.Point(0, 0);
			this.lblll.Name = "lblll";
			this.lblll.Size = new System.Drawing.Size(56, 16);
			this.lblll.TabIndex = 20;
			this.lblll.Text = "Legend:";
			this.lblll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblComparedCaption
			// 
			this.lblComparedCaption.AutoSize = true;
			this.lblComparedCaption.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblComparedCaption.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblComparedCaption.Location = new System.Drawing.Point(592, 0);
			this.lblComparedCaption.Name = "lblComparedCaption";
			this.lblComparedCaption.Size = new System.Drawing.Size(0, 16);
			this.lblComparedCaption.TabIndex = 27;
			this.lblComparedCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCompareDetail
			// 
			this.lblCompareDetail.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblCompareDetail.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCompareDetail.Location = new System.Drawing.Point(592, 0);
			this.lblCompareDetail.Name = "lblCompareDetail";
			this.lblCompareDetail.Size = new System.Drawing.Size(200, 16);
			this.lblCompareDetail.TabIndex = 29;
			this.lblCompareDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlAdsButtom
			// 
			this.pnlAdsButtom.BackColor = System.Drawing.Color.White;
			this.pnlAdsButtom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAdsButtom.Controls.Add(this.picAdsButtomClose);
			this.pnlAdsButtom.Controls.Add(this.axWebBrowserAdsButtom);
			this.pnlAdsButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlAdsButtom.Location = new System.Drawing.Point(0, 515);
			this.pnlAdsButtom.Name = "pnlAdsButtom";
			this.pnlAdsButtom.Size = new System.Drawing.Size(794, 0);
			this.pnlAdsButtom.TabIndex = 35;
			this.pnlAdsButtom.Click += new System.EventHandler(this.mnuConnect_Click);
			// 
			// picAdsButtomClose
			// 
			this.picAdsButtomClose.Image = ((System.Drawing.Image)(resources.GetObject("picAdsButtomClose.Image")));
			this.picAdsButtomClose.Location = new System.Drawing.Point(752, 8);
			this.picAdsButtomClose.Name = "picAdsButtomClose";
			this.picAdsButtomClose.Size = new System.Drawing.Size(24, 24);
			this.picAdsButtomClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picAdsButtomClose.TabIndex = 2;
			this.picAdsButtomClose.TabStop = false;
			this.picAdsButtomClose.Click += new System.EventHandler(this.picAdsButtomClose_Click);
			// 
			// axWebBrowserAdsButtom
			// 
			this.axWebBrowserAdsButtom.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
			this.axWebBrowserAdsButtom.ContainingControl = ((ContainerControl)this);
			this.axWebBrowserAdsButtom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axWebBrowserAdsButtom.Enabled = true;
			this.axWebBrowserAdsButtom.Location = new System.Drawing.Point(0, 0);
			this.axWebBrowserAdsButtom.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowserAdsButtom.OcxState")));
			this.axWebBrowserAdsButtom.Size = new System.Drawing.Size(792, 0);
			this.axWebBrowserAdsButtom.TabIndex = 3;
			this.axWebBrowserAdsButtom.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.axWebBrowserAdsButtom_DocumentComplete);
			// 
			// pnlProgress
			// 
			this.pnlProgress.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.pnlProgress.Controls.Add(this.prgsMainBar);
			this.pnlProgress.Location = new System.Drawing.Point(0, 538);
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.Size = new System.Drawing.Size(464, 16);
			this.pnlProgress.TabIndex = 30;
			// 
			// prgsMainBar
			// 
			this.prgsMainBar.BackColor = System.Drawing.SystemColors.Control;
			this.prgsMainBar.BackgroundBitmap = null;
			this.prgsMainBar.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.prgsMainBar.Border3D = System.Windows.Forms.Border3DStyle.Raised;
			this.prgsMainBar.BorderColor = System.Drawing.Color.Black;
			this.prgsMainBar.Enable3DBorder = true;
			this.prgsMainBar.ForegroundBitmap = null;
			this.prgsMainBar.ForegroundColor = System.Drawing.Color.RoyalBlue;
			this.prgsMainBar.GradientEndColor = System.Drawing.Color.Empty;
			this.prgsMainBar.GradientMiddleColor = System.Drawing.Color.Empty;
			this.prgsMainBar.GradientStartColor = System.Drawing.Color.Empty;
			this.prgsMainBar.Location = new System.Drawing.Point(-1, 0);
			this.prgsMainBar.Maximum = 100;
			this.prgsMainBar.Minimum = 0;
			this.prgsMainBar.Name = "prgsMainBar";
			this.prgsMainBar.Orientation = Orientation.Horizontal;
			this.prgsMainBar.ProgressText = "0%";
			this.prgsMainBar.ProgressTextColor = System.Drawing.Color.Empty;
			this.prgsMainBar.ProgressTextHiglightColor = System.Drawing.Color.Empty;
			this.prgsMainBar.ShowProgressText = true;
			this.prgsMainBar.Size = new System.Drawing.Size(466, 16);
			this.prgsMainBar.Smooth = true;
			this.prgsMainBar.Step = 1;
			this.prgsMainBar.TabIndex = 30;
			this.prgsMainBar.Value = 0;
			this.prgsMainBar.WaitingGradientSize = 30;
			this.prgsMainBar.WaitingSpeed = 25;
			this.prgsMainBar.WaitingStep = 5;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(28, 28);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.tbbConnect,
																						this.tbbLinkServer,
																						this.toolBarButton2,
																						this.tbbServersInfo,
																						this.tbbCompare,
																						this.tbbRefresh,
																						this.tbbArchiveBase,
																						this.tbbArchiveCompare,
																						this.toolBarButton3,
																						this.tbbLoadProfile,
																						this.tbbSaveProfile,
																						this.toolBarSeparator2,
																						this.tbbCompareTable,
																						this.tbbDBMigrate,
																						this.toolBarButton1,
																						this.tbbReportSchema,
																						this.tbbDisplayReports,
																						this.tbbOptions,
																						this.tbbExit});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(794, 40);
			this.toolBar1.TabIndex = 1;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// tbbConnect
			// 
			this.tbbConnect.ImageIndex = 0;
			this.tbbConnect.ToolTipText = "Database Selection";
			// 
			// tbbLinkServer
			// 
			this.tbbLinkServer.ImageIndex = 3;
			this.tbbLinkServer.ToolTipText = "Register Server";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbServersInfo
			// 
			this.tbbServersInfo.ImageIndex = 38;
			this.tbbServersInfo.ToolTipText = "Display Server Information";
			// 
			// tbbCompare
			// 
			this.tbbCompare.ImageIndex = 5;
			this.tbbCompare.ToolTipText = "Compare Database Schema";
			// 
			// tbbRefresh
			// 
			this.tbbRefresh.ImageIndex = 6;
			this.tbbRefresh.ToolTipText = "Recompare ";
			// 
			// tbbArchiveBase
			// 
			this.tbbArchiveBase.ImageIndex = 23;
			this.tbbArchiveBase.ToolTipText = "Base Database Archiving";
			// 
			// tbbArchiveCompare
			// 
			this.tbbArchiveCompare.ImageIndex = 24;
			this.tbbArchiveCompare.ToolTipText = "Compared Database Archiving";
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbLoadProfile
			// 
			this.tbbLoadProfile.ImageIndex = 35;
			this.tbbLoadProfile.ToolTipText = "Open Profile";
			// 
			// tbbSaveProfile
			// 
			this.tbbSaveProfile.ImageIndex = 33;
			this.tbbSaveProfile.ToolTipText = "Save Profile";
			// 
			// toolBarSeparator2
			// 
			this.toolBarSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbCompareTable
			// 
			this.tbbCompareTable.ImageIndex = 9;
			this.tbbCompareTable.ToolTipText = "Compare Data";
			// 
			// tbbDBMigrate
			// 
			this.tbbDBMigrate.ImageIndex = 19;
			this.tbbDBMigrate.ToolTipText = "Migrate Database Schema";
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbReportSchema
			// 
			this.tbbReportSchema.ImageIndex = 27;
			this.tbbReportSchema.ToolTipText = "Generate Database Schema Report ";
			// 
			// tbbDisplayReports
			// 
			this.tbbDisplayReports.ImageIndex = 30;
			this.tbbDisplayReports.ToolTipText = "Open Report";
			// 
			// tbbOptions
			// 
			this.tbbOptions.ImageIndex = 7;
			this.tbbOptions.ToolTipText = "Options";
			// 
			// tbbExit
			// 
			this.tbbExit.ImageIndex = 1;
			this.tbbExit.ToolTipText = "Exit";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1,
																					  this.menuItem3,
																					  this.menuItem8,
																					  this.menuItem4});
			// 
			// menuItem1
			// 
			this.menuItem1.Icon = null;
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuConnect,
																					  this.mnuLinkServer,
																					  this.menuItem5,
																					  this.mnuExit});
			this.menuItem1.OwnerDraw = true;
			this.menuItem1.ShortcutText = "";
			this.menuItem1.Text = "&File";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// mnuConnect
			// 
			this.mnuConnect.Icon = ((System.Drawing.Bitmap)(resources.GetObject("mnuConnect.Icon")));
			this.mnuConnect.Index = 0;
			this.mnuConnect.OwnerDraw = true;
			this.mnuConnect.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
			this.mnuConnect.ShortcutText = "";
			this.mnuConnect.Text = "Database &Selection";
			this.mnuConnect.Click += new System.EventHandler(this.mnuConnect_Click);
			// 
			// mnuLinkServer
			// 
			this.mnuLinkServer.Icon = ((System.Drawing.Bitmap)(resources.GetObject("mnuLinkServer.Icon")));
			this.mnuLinkServer.Index = 1;
			this.mnuLinkServer.OwnerDraw = true;
			this.mnuLinkServer.ShortcutText = "";
			this.mnuLinkServer.Text = "&New SQL Server Registration";
			this.mnuLinkServer.Click += new System.EventHandler(this.mnuLinkServer_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Icon = null;
			this.menuItem5.Index = 2;
			this.menuItem5.OwnerDraw = true;
			this.menuItem5.ShortcutText = "";
			this.menuItem5.Text = "-";
			// 
			// mnuExit
			// 
			this.mnuExit.Icon = ((System.Drawing.Bitmap)(resources.GetObject("mnuExit.Icon")));
			this.mnuExit.Index = 3;
			this.mnuExit.OwnerDraw = true;
			this.mnuExit.ShortcutText = "";
			this.mnuExit.Text = "&Exit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Icon = null;
			this.menuItem3.Index = 1;
			this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuCompare,
																					  this.mnuCompareTable,
																					  this.mnuOpenProfile,
																					  this.mnuSaveProfile,
																					  this.menuRefresh});
			this.menuItem3.OwnerDraw = true;
			this.menuItem3.ShortcutText = "";
			this.menuItem3.Text = "&Action";
			// 
			// mnuCompare
			// 
			this.mnuCompare.Icon = ((System.Drawing.Bitmap)(resources.GetObject("mnuCompare.Icon")));
			this.mnuCompare.Index = 0;
			this.mnuCompare.OwnerDraw = true;
			this.mnuCompare.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.mnuCompare.ShortcutText = "";
			this.mnuCompare.Text = "Compare &Schema";
			this.mnuCompare.Click += new System.EventHandler(this.mnuCompare_Click);
			// 
			// mnuCompareTable
			// 
			this.mnuCompareTable.Icon = ((System.Drawing.Bitmap)(resources.GetObject("mnuCompareTable.Icon")));
			this.mnuCompareTable.Index = 1;
			this.mnuCompareTable.OwnerDraw = true;
			this.mnuCompareTable.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
			this.mnuCompareTable.ShortcutText = "";
			this.mnuCompareTable.Text = "Compare &Data";
			this.mnuCompareTable.Click += new System.EventHandler(this.mnuCompareTable_Click);
			// 
			// mnuOpenProfile
			// 
			this.mnuOpenProfile.Icon = ((System.Drawing.Bitmap)(resources.GetObject("mnuOpenProfile.Icon")));
			this.mnuOpenProfile.Index = 2;
			this.mnuOpenProfile.OwnerDraw = true;
			this.mnuOpenProfile.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.mnuOpenProfile.ShortcutText = "";
			this.mnuOpenProfile.Text = "Open &Profile";
			this.mnuOpenProfile.Click += new System.EventHandler(this.mnuOpenProfile_Click);
			// 
			// mnuSaveProfile
			// 
			this.mnuSaveProfile.Icon = ((System.Drawing.Bitmap)(resources.GetObject("mnuSaveProfile.Icon")));
			this.mnuSaveProfile.Index = 3;
			this.mnuSaveProfile.OwnerDraw = true;
			this.mnuSaveProfile.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.mnuSaveProfile.ShortcutText = "";
			this.mnuSaveProfile.Text = "Save &Profile";
			this.mnuSaveProfile.Click += new System.EventHandler(this.mnuSaveProfile_Click);
			// 
			// menuRefresh
			// 
			this.menuRefresh.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuRefresh.Icon")));
			this.menuRefresh.Index = 4;
			this.menuRefresh.OwnerDraw = true;
			this.menuRefresh.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.menuRefresh.ShortcutText = "";
			this.menuRefresh.Text = "Refresh";
			this.menuRefresh.Click += new System.EventHandler(this.menuRefresh_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Icon = null;
			this.menuItem8.Index = 2;
			this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuMigrate,
																					  this.menuItem9,
																					  this.mnuBaseArchiving,
																					  this.mnuComparedArchiving,
																					  this.mnuReportSchema,
																					  this.menuItem2,
																					  this.mnuOptions});
			this.menuItem8.OwnerDraw = true;
			this.menuItem8.ShortcutText = "";
			this.menuItem8.Text = "&Tools";
			// 
			// mnuMigrate
			// 
			this.mnuMigrate.Icon = ((System.Drawing.Bitmap)(resources.GetObject("mnuMigrate.Icon")));
			this.mnuMigrate.Index = 0;
			this.mnuMigrate.OwnerDraw = true;
			this.mnuMigrate.Shortcut = System.Windows.Forms.Shortcut.CtrlM;
			this.mnuMigrate.ShortcutText = "";
			this.mnuMigrate.Text = "&Migrate Database Schema";
			this.mnuMigrate.Click += new System.EventHandler(this.mnuMigrate_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Icon = null;
			this.menuItem9.Index = 1;
			this.menuItem9.OwnerDraw = true;
			this.menuItem9.ShortcutText = "";
			this.menuItem9.Text = "-";
			// 
			// mnuBaseArchiving
			// 
			this.mnuBaseArchiving.Icon = ((System.Drawing.Bitmap)(resources.GetObject("mnuBaseArchiving.Icon")));
			this.mnuBaseArchiving.Index = 2;
			this.mnuBaseArchiving.OwnerDraw = true;
			this.mnuBaseArchiving.ShortcutText = "";
			this.mnuBaseArchiving.Text = "Archive &Base Database";
			this.mnuBaseArchiving.Click += new System.EventHandler(this.mnuBaseArchiving_Click);
			// 
			// mnuComparedArchiving
			// 
			this.mnuComparedArchiving.Icon = ((System.Drawing.Bitmap)(resources.GetObject("mnuComparedArchiving.Icon")));
			this.mnuComparedArchiving.Index = 3;
			this.mnuComparedArchiving.OwnerDraw = true;
			this.mnuComparedArchiving.ShortcutText = "";
			this.mnuComparedArchiving.Text = "Archive &Compared Database";
			this.mnuComparedArchiving.Click += new System.EventHandler(this.mnuComparedArchiving_Click);
			// 
			// mnuReportSchema
			// 
			this.mnuReportSchema.Icon = ((System.Drawing.Bitmap)(resources.GetObject("mnuReportSchema.Icon")));
			this.mnuReportSchema.Index = 4;
			this.mnuReportSchema.OwnerDraw = true;
			this.mnuReportSchema.ShortcutText = "";
			this.mnuReportSchema.Text = "&Schema Comparison Report";
			this.mnuReportSchema.Click += new System.EventHandler(this.mnuReportSchema_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Icon = null;
			this.menuItem2.Index = 5;
			this.menuItem2.OwnerDraw = true;
			this.menuItem2.ShortcutText = "";
			this.menuItem2.Text = "-";
			// 
			// mnuOptions
			// 
			this.mnuOptions.Icon = ((System.Drawing.Bitmap)(resources.GetObject("mnuOptions.Icon")));
			this.mnuOptions.Index = 6;
			this.mnuOptions.OwnerDraw = true;
			this.mnuOptions.ShortcutText = "";
			this.mnuOptions.Text = "&Options";
			this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Icon = null;
			this.menuItem4.Index = 3;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuHelpTopic,
																					  this.menuDisplayLicenseDetails,
																					  this.menuUpdateLicenseDetail,
																					  this.menuItem7,
																					  this.mnuAbout});
			this.menuItem4.OwnerDraw = true;
			this.menuItem4.ShortcutText = "";
			this.menuItem4.Text = "&Help";
			// 
			// menuHelpTopic
			// 
			this.menuHelpTopic.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuHelpTopic.Icon")));
			this.menuHelpTopic.Index = 0;
			this.menuHelpTopic.OwnerDraw = true;
			this.menuHelpTopic.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.menuHelpTopic.ShortcutText = "";
			this.menuHelpTopic.Text = "&Help Topic";
			this.menuHelpTopic.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuDisplayLicenseDetails
			// 
			this.menuDisplayLicenseDetails.Icon = null;
			this.menuDisplayLicenseDetails.Index = 1;
			this.menuDisplayLicenseDetails.OwnerDraw = true;
			this.menuDisplayLicenseDetails.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
			this.menuDisplayLicenseDetails.ShortcutText = "";
			this.menuDisplayLicenseDetails.Text = "&Show License Information";
			this.menuDisplayLicenseDetails.Click += new System.EventHandler(this.menuDisplayLicenseDetails_Click);
			// 
			// menuUpdateLicenseDetail
			// 
			this.menuUpdateLicenseDetail.Icon = null;
			this.menuUpdateLicenseDetail.Index = 2;
			this.menuUpdateLicenseDetail.OwnerDraw = true;
			this.menuUpdateLicenseDetail.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
			this.menuUpdateLicenseDetail.ShortcutText = "";
			this.menuUpdateLicenseDetail.Text = "&Update License Information";
			this.menuUpdateLicenseDetail.Click += new System.EventHandler(this.menuUpdateLicenseDetail_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Icon = null;
			this.menuItem7.Index = 3;
			this.menuItem7.OwnerDraw = true;
			this.menuItem7.ShortcutText = "";
			this.menuItem7.Text = "-";
			// 
			// mnuAbout
			// 
			this.mnuAbout.Icon = null;
			this.mnuAbout.Index = 4;
			this.mnuAbout.OwnerDraw = true;
			this.mnuAbout.ShortcutText = "";
			this.mnuAbout.Text = "&About garraNo";
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			// 
			// timerUpdateProgress
			// 
			this.timerUpdateProgress.Tick += new System.EventHandler(this.timerUpdateProgress_Tick);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "garraNo.chm";
			// 
			// picCompanyLogo
			// 
			this.picCompanyLogo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.picCompanyLogo.Image = ((System.Drawing.Image)(resources.GetObject("picCompanyLogo.Image")));
			this.picCompanyLogo.Location = new System.Drawing.Point(600, 2);
			this.picCompanyLogo.Name = "picCompanyLogo";
			this.picCompanyLogo.Size = new System.Drawing.Size(112, 36);
			this.picCompanyLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picCompanyLogo.TabIndex = 8;
			this.picCompanyLogo.TabStop = false;
			this.picCompanyLogo.Click += new System.EventHandler(this.picCompanyLogo_Click);
			this.picCompanyLogo.DoubleClick += new System.EventHandler(this.picCompanyLogo_DoubleClick);
			// 
			// frmDBDiff
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.ClientSize = new System.Drawing.Size(794, 555);
			this.Controls.Add(this.picCompanyLogo);
			this.Controls.Add(this.panelMainHolder);
			this.Controls.Add(this.toolBar1);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.helpProvider1.SetHelpKeyword(this, "CompareResult.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "frmDBDiff";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "garraNo";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.frmDBDiff_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDBDiff_Closing);
			this.Load += new System.EventHandler(this.frmDBDiff_Load);
			this.Activated += new System.EventHandler(this.frmDBDiff_Activated);
			this.panelMainHolder.ResumeLayout(false);
			this.pnlAll.ResumeLayout(false);
			this.pnlView.ResumeLayout(false);
			this.pnlViewDataColumn.ResumeLayout(false);
			this.pnlViewDataColumnDetail.ResumeLayout(false);
			this.pnlViewFooter.ResumeLayout(false);
			this.pnlCheck.ResumeLayout(false);
			this.pnlTable.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.pnlSource.ResumeLayout(false);
			this.panelMainFilterIgnore.ResumeLayout(false);
			this.pnlFilterIgnore.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panelGradient1.ResumeLayout(false);
			this.pnlCompareData.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panelMainDataFilterIgnore.ResumeLayout(false);
			this.panelGradient4.ResumeLayout(false);
			this.panel16.ResumeLayout(false);
			this.pnlDataFilter.ResumeLayout(false);
			this.panel14.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panelGradient5.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel11.ResumeLayout(false);
			this.panelGradient2.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.panelGradient3.ResumeLayout(false);
			this.pnlMainGrids.ResumeLayout(false);
			this.pnlAdsUp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowserAdsUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CompareFilesTxt)).EndInit();
			this.panel1.ResumeLayout(false);
			this.pnlAdsButtom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowserAdsButtom)).EndInit();
			this.pnlProgress.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
