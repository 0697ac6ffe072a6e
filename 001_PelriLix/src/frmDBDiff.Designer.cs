using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Main window: the designer's field block, the window's state, its constructor and Dispose.
	/// InitializeComponent is in frmDBDiff.cs; Main and the handlers are in the other pieces.
	/// </summary>
	public partial class frmDBDiff : System.Windows.Forms.Form, IActionExecutioner
	{
		#region Designer fields
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelMainHolder;
		private System.Windows.Forms.Panel pnlAll;
		private System.Windows.Forms.ListView lvAllObjects;
		private System.Windows.Forms.ColumnHeader colObject;
		private System.Windows.Forms.Panel pnlView;
		private System.Windows.Forms.Panel pnlViewDataColumn;
		private System.Windows.Forms.ListView lvViewDataColumn;
		private System.Windows.Forms.ColumnHeader chViewDataColumn1;
		private System.Windows.Forms.ColumnHeader chViewDataColumn2;
		private System.Windows.Forms.ColumnHeader chViewDataColumn3;
		private PelriLix.DBSplitter spltColumnDetail;
		private System.Windows.Forms.Panel pnlViewDataColumnDetail;
		private System.Windows.Forms.ListView lvViewDataColumnDetail;
		private System.Windows.Forms.ColumnHeader chViewDataColumnDetail1;
		private System.Windows.Forms.ColumnHeader chViewDataColumnDetail2;
		private System.Windows.Forms.ColumnHeader chViewDataColumnDetail3;
		private System.Windows.Forms.Panel pnlViewFooter;
		private System.Windows.Forms.Button cmdViewSourceForView;
		private System.Windows.Forms.Label lblView;
		private System.Windows.Forms.Panel pnlCheck;
		private System.Windows.Forms.ListView lvCheckData;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Label lblCheckName;
		private System.Windows.Forms.ListView lvDBProperty;
		private System.Windows.Forms.ColumnHeader columnDBP;
		private System.Windows.Forms.ColumnHeader columnDBPBase;
		private System.Windows.Forms.ColumnHeader columnDBPCompare;
		private System.Windows.Forms.Panel pnlTable;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.ListView lvTableData;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colDataType;
		private System.Windows.Forms.ColumnHeader colLength;
		private System.Windows.Forms.ColumnHeader colAllowNull;
		private PelriLix.DBSplitter spltTableDetail;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.ListView lvTableRowData;
		private System.Windows.Forms.ColumnHeader colPropName1;
		private System.Windows.Forms.ColumnHeader colValue1;
		private System.Windows.Forms.ColumnHeader colValue2;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Button cmdViewSource;
		private System.Windows.Forms.Label lblTable;
		private System.Windows.Forms.Panel pnlSource;
		private System.Windows.Forms.ListView lvSource;
		private System.Windows.Forms.ColumnHeader colRowNum1;
		private System.Windows.Forms.ColumnHeader colRowData;
		private System.Windows.Forms.ColumnHeader colRowNum2;
		private System.Windows.Forms.ColumnHeader colRowDataRight;
		private System.Windows.Forms.Panel panelMainFilterIgnore;
		private PelriLix.PanelGradient pnlFilterIgnore;
		private System.Windows.Forms.CheckBox chkOneSide;
		private System.Windows.Forms.CheckBox chkComment;
		private System.Windows.Forms.CheckBox chIc;
		private System.Windows.Forms.CheckBox chkNl;
		private System.Windows.Forms.CheckBox chkWs;
		private System.Windows.Forms.Label lblIgnore;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button cmdViewDetails;
		private PelriLix.PanelGradient panelGradient1;
		private System.Windows.Forms.Label lblSource;
		private System.Windows.Forms.Panel pnlCompareData;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.CheckBox chkSelectDataComparisonAll;
		private System.Windows.Forms.ListView lvTData;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.Panel panelMainDataFilterIgnore;
		private PelriLix.PanelGradient panelGradient4;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Button btnFilterDataComparison;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.CheckBox chkDeleted;
		private System.Windows.Forms.CheckBox chkAdded;
		private System.Windows.Forms.CheckBox chkChanged;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private PelriLix.PanelGradient pnlDataFilter;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Button btnDataComparisonReport;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btnDataComparisonMigration;
		private PelriLix.DBSplitter spltCompareTableData;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.ListView lvTDataRow;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.Panel panel5;
		private PelriLix.PanelGradient panelGradient5;
		private System.Windows.Forms.Label lblTableName;
		private System.Windows.Forms.Button btnReportData;
		private System.Windows.Forms.Button cmdViewTDetails;
		private PelriLix.DBSplitter spltCenter;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TreeView tvDb;
		private System.Windows.Forms.ContextMenu m_TreeMenu;
		private System.Windows.Forms.ImageList imgListTv;
		private System.Windows.Forms.TreeView tvDbFull;
		private System.Windows.Forms.Panel panel11;
		private PelriLix.PanelGradient panelGradient2;
		private System.Windows.Forms.Button btnApplyTreeFilter;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.CheckBox chkChildChanged;
		private System.Windows.Forms.CheckBox chkColumnChanged;
		private System.Windows.Forms.CheckBox chkCompareChanged;
		private System.Windows.Forms.CheckBox chkBaseChanged;
		private System.Windows.Forms.CheckBox chkNoneChanged;
		private System.Windows.Forms.Panel panel12;
		private PelriLix.PanelGradient panelGradient3;
		private System.Windows.Forms.Button btnReport;
		private System.Windows.Forms.Label lblCResult;
		private System.Windows.Forms.Panel pnlMainGrids;
		private System.Windows.Forms.Panel pnlAdsUp;
		private AxSHDocVw.AxWebBrowser axWebBrowserAdsUp;
		private System.Windows.Forms.PictureBox picAdsDefault;
		private AxCOMPAREFILESXLib.AxCompareFilesX CompareFilesTxt;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblTrimTest;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lblBaseCaption;
		private System.Windows.Forms.Label lblBaseDetail;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblll;
		private System.Windows.Forms.Label lblComparedCaption;
		private System.Windows.Forms.Label lblCompareDetail;
		private System.Windows.Forms.Panel pnlAdsButtom;
		private System.Windows.Forms.PictureBox picAdsButtomClose;
		private AxSHDocVw.AxWebBrowser axWebBrowserAdsButtom;
		private System.Windows.Forms.Panel pnlProgress;
		private PelriLix.DBProgressBar prgsMainBar;
		private System.Windows.Forms.ContextMenu m_DataRowMenu;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton tbbConnect;
		private System.Windows.Forms.ToolBarButton tbbLinkServer;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton tbbServersInfo;
		private System.Windows.Forms.ToolBarButton tbbCompare;
		private System.Windows.Forms.ToolBarButton tbbRefresh;
		private System.Windows.Forms.ToolBarButton tbbArchiveBase;
		private System.Windows.Forms.ToolBarButton tbbArchiveCompare;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton tbbLoadProfile;
		private System.Windows.Forms.ToolBarButton tbbSaveProfile;
		private System.Windows.Forms.ToolBarButton toolBarSeparator2;
		private System.Windows.Forms.ToolBarButton tbbCompareTable;
		private System.Windows.Forms.ToolBarButton tbbDBMigrate;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton tbbReportSchema;
		private System.Windows.Forms.ToolBarButton tbbDisplayReports;
		private System.Windows.Forms.ToolBarButton tbbOptions;
		private System.Windows.Forms.ToolBarButton tbbExit;
		private System.Windows.Forms.MainMenu mainMenu1;
		private PelriLix.DBMenuItem menuItem1;
		private PelriLix.DBMenuItem mnuConnect;
		private PelriLix.DBMenuItem mnuLinkServer;
		private PelriLix.DBMenuItem menuItem5;
		private PelriLix.DBMenuItem mnuExit;
		private PelriLix.DBMenuItem menuItem3;
		private PelriLix.DBMenuItem mnuCompare;
		private PelriLix.DBMenuItem mnuCompareTable;
		private PelriLix.DBMenuItem mnuOpenProfile;
		private PelriLix.DBMenuItem mnuSaveProfile;
		private PelriLix.DBMenuItem menuRefresh;
		private PelriLix.DBMenuItem menuItem8;
		private PelriLix.DBMenuItem mnuMigrate;
		private PelriLix.DBMenuItem menuItem9;
		private PelriLix.DBMenuItem mnuBaseArchiving;
		private PelriLix.DBMenuItem mnuComparedArchiving;
		private PelriLix.DBMenuItem mnuReportSchema;
		private PelriLix.DBMenuItem menuItem2;
		private PelriLix.DBMenuItem mnuOptions;
		private PelriLix.DBMenuItem menuItem4;
		private PelriLix.DBMenuItem menuHelpTopic;
		private PelriLix.DBMenuItem menuDisplayLicenseDetails;
		private PelriLix.DBMenuItem menuUpdateLicenseDetail;
		private PelriLix.DBMenuItem menuItem7;
		private PelriLix.DBMenuItem mnuAbout;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Timer timerUpdateProgress;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.PictureBox picCompanyLogo;
		#endregion

		#region Members
		// The licence that passed the start-up checks in Main; its feature bits drive the toolbar.
		private PelriLixLicense m_PelriLixLicense;
		// Feature bits of the licence, re-read on each Connect and on a licence update.
		private int m_iFeatures;
		// Command-line arguments (set by SetInitParams); any argument runs the auto scenario.
		private static string[] m_initParams;
		private static bool m_bAutoScenario = false;
		// Value of the -actn: switch ("archive").
		private string m_MacroAction;

		// The comparison engine and the active profile shared with the dialogs.
		private DBDiff m_DBDiff;
		private ArchivedProfile m_Profile;
		private bool m_bActiveLoadedProfile = false;

		private DiffState _enDiffState = DiffState.None;
		private ProcValue m_enProcValue;
		private CompareStatus m_eCompareStatus;

		// The Compare Schema dialog is created once and reused.
		private frmCompare m_FrmCompare;
		// Set after the first schema compare; the migration wizard needs it.
		private bool m_DBCompareOnce = false;
		// Set when a new connection asks the next compare to re-read the databases.
		private bool m_RefreshDB = false;

		// Scripts of the object shown in the source pane (base and compared side).
		private string m_strSource = string.Empty;
		private string m_strTargate = string.Empty;

		// Data comparison of one table.
		private DataComparisonEntity m_dcEntity;
		private ArrayList m_alComparedResults;
		private DBReportHelper m_dbReportHelper;
		// 1 = schema report, 2 = data report.
		private int m_iReportType;

		// Progress bar thread and its guarded flags.
		private System.Threading.Thread timerThread;
		private bool m_bRun = false;
		private bool m_bPrgsBarVisible = false;

		private System.Windows.Forms.ToolTip m_toolTip;

		// Ad banners.
		private PelriLix.AdsRetrieverWS.ExFreewareAds m_wsAdsService;
		private DataTable m_dtAdList;
		private AdsManager m_adsUpManager;
		private AdsManager m_adsButtomManager;
		#endregion

		#region Constructor
		/// <summary>
		/// Main window of garraNo. The licence is the one Main checked; argv are the command-line
		/// switches of the auto scenario (-srv1: ... -actn:).
		/// </summary>
		public frmDBDiff(PelriLixLicense in_PelriLixLicense, string[] argv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_toolTip = new System.Windows.Forms.ToolTip(this.components);

			m_PelriLixLicense = in_PelriLixLicense;

			// The engine and the active profile live as long as the window; the dialogs get them.
			m_DBDiff = new DBDiff(m_PelriLixLicense);
			m_Profile = new ArchivedProfile();

			SetInitParams(argv);

			// The banners roll the ads that the ads service holds for this licence; without the
			// service the default picture stays.
			try
			{
				retrieveAds();
				StartAdsUpDisplay();
				StartAdsButtomDisplay();
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Ad banner browsers
		// Each banner page that finishes loading sends its clicks to the banner handlers.
		private void axWebBrowserAdsUp_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			mshtml.HTMLDocumentEvents2_Event docEvent = (mshtml.HTMLDocumentEvents2_Event)axWebBrowserAdsUp.Document;
			docEvent.onclick += new mshtml.HTMLDocumentEvents2_onclickEventHandler(UpBannerClickEventHandler);
			docEvent.ondblclick += new mshtml.HTMLDocumentEvents2_ondblclickEventHandler(BannerDblClickEventHandler);
		}

		private void axWebBrowserAdsButtom_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			mshtml.HTMLDocumentEvents2_Event docEvent = (mshtml.HTMLDocumentEvents2_Event)axWebBrowserAdsButtom.Document;
			docEvent.onclick += new mshtml.HTMLDocumentEvents2_onclickEventHandler(ButtomBannerClickEventHandler);
			docEvent.ondblclick += new mshtml.HTMLDocumentEvents2_ondblclickEventHandler(BannerDblClickEventHandler);
		}
		#endregion
	}
}
