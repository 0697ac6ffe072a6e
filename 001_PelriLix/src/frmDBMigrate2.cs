/*
 * Sets up the database migration wizard form. It creates one MigrationStep per page, links them
 * into a fixed forward chain and shows the opening page. It seeds the option fields from the
 * designer's checkbox states and from Util's static settings. It clears the migrate, data-migrate
 * and comparable flags across the DBDiff object trees, then fills the list view and the tvDb tree
 * before the user makes any choice. Dispose releases the designer's component container.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Principal;
using PelriLix.Storage;

namespace PelriLix
{
	internal partial class frmDBMigrate2 : System.Windows.Forms.Form
	{
		#region ListViews Columns
		//Columns of lstAlertedTableList
		private const int LST_TABLE_NAME_COL = 0;
		/// <summary>
		/// Subitem indexes used when reading or writing a row of lstAlertedTableList, next to the
		/// table name at index 0.
		/// </summary>
		private const int LST_BASE_STATISTICS_COL = 1;
		private const int LST_COMPARED_STATISTICS_COL = 2;
		private const int LST_PK_MATCH_COL = 3;
		#endregion

		#region Private Properties
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlStep1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Label lblScript1;
		private System.Windows.Forms.PictureBox picScript1;
		private System.Windows.Forms.Label lblScript2;
		private System.Windows.Forms.Label lblScript3;
		private System.Windows.Forms.Button cmdNext;
		private System.Windows.Forms.Button cmdBack;
		private System.Windows.Forms.Panel pnlStep2;
		private System.Windows.Forms.Panel pnlStep3;
		private System.Windows.Forms.Panel pnlStep4;
		private System.Windows.Forms.Button cmdScriptFile;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblStepTitle;
		private System.Windows.Forms.TextBox txtScriptFile;
		private System.Windows.Forms.RadioButton optScriptAndMigrate;
		private System.Windows.Forms.RadioButton optScriptOnly;
		private System.Windows.Forms.Label lblScript7;
		private System.Windows.Forms.Label lblScript6;
		private System.Windows.Forms.Label lblScript5;
		private System.Windows.Forms.ImageList imageListStatus;
		private System.Windows.Forms.PictureBox picScript7;
		private System.Windows.Forms.PictureBox picScript6;
		private System.Windows.Forms.PictureBox picScript5;
		private System.Windows.Forms.PictureBox picScript3;
		private System.Windows.Forms.PictureBox picScript2;
		private System.Windows.Forms.Label lblFinishTitle;
		private System.Windows.Forms.Label lblErrorMsg;
		private System.Windows.Forms.CheckBox chkBackup;
		private System.Windows.Forms.CheckBox chkPreviewScript;
		private System.Windows.Forms.ImageList imgCheckBoxes;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Reset to false at the end of the constructor, after the tree has been built.
		/// </summary>
		private Boolean m_bDependencyImage;
		private Panel pnlStepMigrateData;
		private ListView lst_BaseTables;
		private Button btnRemoveFromMigrateAll;
		private Button btnRemoveFromMigrate;
		private Button btnShiftToMigrate;
		private Button btnShiftToMigrateAll;
		private ListView lst_MigrateTables;
		private Button btnGetDataDependencies;
		private GroupBox groupBox3;
		private CheckBox cb_MigrateDataDrop;
		private CheckBox cb_MigrateDataAppend;
		private CheckBox cb_MigrateDataNew;
		private PictureBox pictureBox1;
		private Label label7;
		private Panel pnlMigrationType;
		private GroupBox grpBoxMigrate;
		private RadioButton rButtonBaseToComp;
		private RadioButton rButtonCompToBase;
		private CheckBox cb_SchemaMigration;
		private CheckBox cb_DataMigration;
		private Button btnGetStatistics;
		private Button btnMarkUnideticalPKTables;
		private Button btnRemoveAlertedTable;
		private ListView lstAlertedTableList;
		private Label label12;
		private Panel pnlStepMigrateDataAlerts;
		private ColumnHeader Base;
		private ColumnHeader Compared;
		private ColumnHeader TableName;
		private ColumnHeader MatchedPKs;
		private ColumnHeader TableList;
		private ColumnHeader Tables;
		private ColumnHeader BaseCount;
		private ColumnHeader ComparedCount;
		private ColumnHeader CompatiblePK;
		private ColumnHeader BaseRowCount;
		private ColumnHeader ComparedRowCount;
		private ColumnHeader MatchedPK;
		private Label lblStatus;
		private Panel panel4;
		private DBProgressBar pb;
		private Label lblAlerts;
		private System.Windows.Forms.GroupBox grpMigrationScope;
		private System.Windows.Forms.GroupBox grpMigrateFrom;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.GroupBox groupBox2;
		private Label lblCompareDetail1;
		private Label lblBaseDetail1;
		private Label label6;
		private Label label8;
		private ImageList imgListTv;
		private DBTreeView tvDb;
		private System.Windows.Forms.CheckBox cb_ServerMigration;
		private System.Windows.Forms.Button btnDependency;
		private System.Windows.Forms.Button btnDepending;
		private System.Windows.Forms.GroupBox grpBoxDBName;
		private System.Windows.Forms.Label lblCompareDetail;
		private System.Windows.Forms.Label lblBaseDetail;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label lblCompareDetail2;
		private System.Windows.Forms.Label lblBaseDetail2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.CheckBox cb_DBPropertiesMigration;

		/// <summary>
		/// Always points at the step currently shown; the constructor starts it at
		/// m_stpOpenningPage.
		/// </summary>
		private MigrationStep m_CurrentStep;
		private MigrationStep m_stpOpenningPage;
		private MigrationStep m_stpSelectObjects;
		private MigrationStep m_stpSelectDataObjects;
		private MigrationStep m_stpDisplayDataObjectsAlerts;
		private MigrationStep m_stpRunning;
		private MigrationStep m_stpOptions;
		private MigrationStep m_stpFinish;
		/// <summary>
		/// These four scope flags are copied from their checkboxes at construction, so they start
		/// with the designer's default states.
		/// </summary>
		private bool m_IsServerMigration;
		private bool m_IsDBPropertiesMigration;
		private bool m_IsDataMigration;
		private bool m_IsSchemaMigration;
		private DBDiff m_DBDiff;
		private ArrayList m_DBObjects;
		private ArrayList m_DBTables;
		private string m_ScriptFile;
		private bool m_ScriptOnly;
		private bool m_BackupDatabase;
		private bool m_PreviewScript;
		/// <summary>
		/// Treated as a bit set; the constructor ORs 14 into it.
		/// </summary>
		private int m_DataMigrationOption;
		private bool m_DontCheckAll;
		private DBMigrate m_DBMigrate;
		private bool m_MigrateRunning;
		private bool m_bIsFirst;
		bool m_IsSelTree;
        private System.Windows.Forms.Button btnGetProfiles;
        public ArchiveTheActiveProfile archiveTheActiveProfile;
        public LoadActiveProfileFromArchive loadActiveProfileFromArchive;
        private ArchivedProfile m_ArchivedProfile;

		/// <summary>
		/// Statistics table which holds all objects and there base vs. target row count and matched data types configuration
		/// </summary>
		DBDSDataStatistics dsTableStats;
        private Button btnSaveProfile;
        private ImageList imageList1;
        private PanelGradient panelGradient2;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label label14;
        private CheckBox chkCompareChanged;
        private CheckBox chkBaseChanged;
        private CheckBox chkColumnChanged;
        private CheckBox chkChildChanged;
        private Button btnResetSelection;
		#endregion

		/// <summary>
		/// Creates a new running environment, checks what kind of objects exist in the variables
		/// and executes process accordingly
		/// </summary>
		public frmDBMigrate2(DBDiff in_DBDiff, TreeView in_TVBase, ArchivedProfile in_ArchivedProfile)
		{
			// Must run first: the following lines read checkbox states and later ones use tvDb and
			// the labels, which exist only once the designer code has created them.
			InitializeComponent();
			m_ArchivedProfile = in_ArchivedProfile;
			m_IsDataMigration = cb_DataMigration.Checked;
			m_IsSchemaMigration = cb_SchemaMigration.Checked;
			m_IsDBPropertiesMigration = cb_DBPropertiesMigration.Checked;
			m_IsServerMigration = cb_ServerMigration.Checked;

			m_MigrateRunning = false;
			m_DBDiff = in_DBDiff;

			// Both collections start empty for every new form.
			m_DBObjects = new ArrayList();
			m_DBTables = new ArrayList();
			m_DontCheckAll = false;
			// Cleared here, then overwritten by the saved script path near the end of the
			// constructor.
			m_ScriptFile = "";
			m_ScriptOnly = true;
			m_BackupDatabase = false;
			m_PreviewScript = true;
			m_IsSelTree = false;
			// The field starts at 0, so 0 | 14 gives 14 (binary 1110): bits 1 to 3 set, bit 0
			// clear.
			m_DataMigrationOption |= 14;


			// All seven step objects are built before any linking, so each NextStep assignment
			// below refers to an existing instance.
			m_stpOpenningPage = new MigrationStep(MigrationStepType.OpenningPage);
			m_stpSelectDataObjects = new MigrationStep(MigrationStepType.SelectDataObjects);
			m_stpDisplayDataObjectsAlerts = new MigrationStep(MigrationStepType.DisplayDataObjectsAlerts);
			m_stpSelectObjects = new MigrationStep(MigrationStepType.SelectObjects);
			m_stpOptions = new MigrationStep(MigrationStepType.Options);
			m_stpRunning = new MigrationStep(MigrationStepType.Running);
			m_stpFinish = new MigrationStep(MigrationStepType.Finish);


			// Hooks the tree's dependency-image event before the nodes are built.
			tvDb.ChangeDependencyImage += new DBTreeView.DependencyImageEventHandler(tvDb_ChangeDependencyImage);
			// The chain runs opening page, data object selection, data alerts, object selection,
			// options, running, then finish; the constructor assigns no NextStep to m_stpFinish.
			m_stpOpenningPage.NextStep = m_stpSelectDataObjects;
			m_stpSelectDataObjects.NextStep = m_stpDisplayDataObjectsAlerts;
			m_stpDisplayDataObjectsAlerts.NextStep = m_stpSelectObjects;
			m_stpSelectObjects.NextStep = m_stpOptions;
            m_stpOptions.NextStep = m_stpRunning;
            m_stpRunning.NextStep = m_stpFinish;
			// The first page shown is the opening page.
			m_CurrentStep = m_stpOpenningPage;
			// Starts an empty statistics set for the table comparisons.
			dsTableStats = new DBDSDataStatistics();

			// Status, finish and error labels start blank.
			lblStatus.Text = "";
			lblFinishTitle.Text = "";
			lblErrorMsg.Text = "";

			// Set before the first showStep call.
			m_bIsFirst = true;
			// The opening page is displayed before the object trees are reset and the views are
			// filled.
			showStep(m_CurrentStep);

            // The migrate flag is cleared on the filtered tree, while the data-migrate and
            // data-comparable flags are cleared on the full tree, so all objects start unselected.
            Util.SetMigrateStatusInitAllObjects(m_DBDiff.TreeAllObectsFiltered, false);
            Util.SetDataMigrateStatusInitAllObjects(m_DBDiff.TreeAllObects, false);
            Util.SetDataComparableStatusInitAllObjects(m_DBDiff.TreeAllObects, false);
            // The list view is built first; tvDb's nodes are then built from the nodes of the tree
            // passed in.
            buildLv();
            buildTv(in_TVBase.Nodes, tvDb.Nodes, false);
			// Skipped when the tree came out empty. Otherwise the root and each of its direct
			// children are expanded, and the root is selected and scrolled into view.
			if(tvDb.Nodes != null && tvDb.Nodes.Count > 0)
			{
				tvDb.SetImageCheckBox();
				tvDb.Nodes[0].Expand();
				for(int i=0; i<tvDb.Nodes[0].Nodes.Count; i++)
				{
					tvDb.Nodes[0].Nodes[i].Expand();
				}
				tvDb.SelectedNode = tvDb.Nodes[0];
				tvDb.Nodes[0].EnsureVisible(); 
			}


			// Cleared once the tree is fully built.
			m_bDependencyImage = false;
			// The box and m_ScriptFile both take the path stored in Util, so they start equal.
			txtScriptFile.Text = Util.m_strDBSqlScriptFile;
			m_ScriptFile = Util.m_strDBSqlScriptFile;
			// The backup checkbox reflects the last stored backup choice.
			this.chkBackup.Checked = Util.m_BIsBackupDatabase;
        }
		/// <summary>
		/// Designer components are released only on an explicit dispose (disposing true);
		/// base.Dispose runs in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
