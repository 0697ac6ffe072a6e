/*
 * Runs a three-step modal wizard that tunes a data comparison between a base table and a compared
 * table. The user first picks a key and the columns to test for differences, then picks and orders
 * the columns to display, then enters row filter criteria. The steps are linked
 * DataAdvancedComparisonStep nodes, and the Next and Back handlers move m_CurrentStep along that
 * chain while bringing the matching panel to the front. Column, index and primary key data arrive
 * as DataSets through the constructor and fill the list views and combo boxes when the form loads.
 * On Compare, the selections become SQL fragments aliased TBase and TCompare, which are handed out
 * through the public delegate fields before compareAdvancedData runs and the dialog closes with
 * OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace PelriLix
{
	/// <summary>
	/// Summary description for frmCompareDataAdvancedOptions.
	/// </summary>
	internal class frmCompareDataAdvancedOptions : System.Windows.Forms.Form
	{
        #region Inner Types

        /// <summary>
        /// The wizard steps. Their order comes from the NextStep links built in the constructor,
        /// not from the enum values: the enum lists DisplayFields first, but the wizard starts with
        /// DifferenceFields.
        /// </summary>
        internal enum DataAdvancedComparisonStepType
        {
            DisplayFields,
            DifferenceFields,
            CriteriaSelection
        }

        /// <summary>
        /// Inner class which reprensents a step in the advanced data comparison process
        /// </summary>
        /// <remarks>It provides visibility to the previous and next steps. The order of the advanced data comparisno process steps if performed by the concatenation of the DataAdvancedComparisonStep items</remarks>
        public class DataAdvancedComparisonStep
        {
            private delegate MyDelegate m_stepDelegate();
            public DataAdvancedComparisonStepType m_StepType;
            DataAdvancedComparisonStep m_NextStep;
            DataAdvancedComparisonStep m_PreviousStep;

            /// <summary>
            /// A new node has no links; they are filled when a NextStep is assigned on this node or
            /// on the node before it.
            /// </summary>
            public DataAdvancedComparisonStep(DataAdvancedComparisonStepType in_StepType)
            {
                StepType = in_StepType;
            }

            public DataAdvancedComparisonStep NextStep
            {
                get
                {
                    return m_NextStep;
                }
                // Setting the forward link also sets the target's PreviousStep to this node, so
                // the chain only needs to be built forward. The value is dereferenced here, so it
                // must not be null.
                set
                {
                    m_NextStep = value;
                    value.PreviousStep = this;
                }   
            }

            /// <summary>
            /// Normally filled by the NextStep setter of the node before; the first node of the
            /// chain keeps null.
            /// </summary>
            public DataAdvancedComparisonStep PreviousStep
            {
                get
                {
                    return m_PreviousStep;
                }
                set
                {
                    m_PreviousStep = value;
                }
            }

            public DataAdvancedComparisonStepType StepType
            {
                get
                {
                    return m_StepType;
                }
                set
                {
                    m_StepType = value;
                }
            }
        }

        public delegate void MyDelegate();
        /// <summary>
        /// Invoked once, with both flags true, after the four selection delegates have received
        /// their values.
        /// </summary>
        public delegate void CompareAdvancedData(bool bAdvanced,bool bSingle);
        /// <summary>
        /// Receives comma-separated column lists such as TBase.[Id],TBase.[Name] and
        /// TCompare.[Id],TCompare.[Name], or the text null for both when no display column is
        /// checked.
        /// </summary>
        public delegate void SetDisplayedFieldsSelection(string strBaseFields, string strComparedFields);
        /// <summary>
        /// Receives the OR-joined difference predicate built by assignDifferenceFields.
        /// </summary>
        public delegate void SetDifferenceFieldsSelection(string strDifferenceCriteria);
        /// <summary>
        /// Receives one filter per side, each starting with 1 = 1 and followed by and-joined
        /// conditions, or two empty strings when no complete criteria row exists.
        /// </summary>
        public delegate void SetDataFilter(string strBaseDataFilter, string strComparedDataFilter);
        /// <summary>
        /// Receives the key names shown in the base and compared key combo boxes.
        /// </summary>
        public delegate void SetKeysSelection(string strBaseIndexKeySelection, string strComparedIndexKeySelection);


        /// <summary>
        /// The step whose panel is in front. It starts at the difference fields step and is moved
        /// only by cmdNext_Click and cmdBack_Click.
        /// </summary>
        private DataAdvancedComparisonStep m_CurrentStep;
        /// <summary>
        /// The three step nodes, chained DifferenceFields, DisplayFields, CriteriaSelection in the
        /// constructor. Reference comparisons against them decide when Compare runs and when Back
        /// is disabled.
        /// </summary>
        private DataAdvancedComparisonStep m_stpDisplayFields;
        private DataAdvancedComparisonStep m_stpDifferenceFields;
        private DataAdvancedComparisonStep m_stpCriteriaSelection;

        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.Button cmdCancel;
        
        /// <summary>
        /// Every public delegate field is called without a null check when Compare is clicked, so
        /// the caller must assign all five before the form can finish.
        /// </summary>
        public SetDisplayedFieldsSelection setDisplayedFieldsSelection;
        public SetDifferenceFieldsSelection setDifferenceFieldsSelection;
        public SetDataFilter setDataFilter;
        public SetKeysSelection setKeysSelection;

        /// <summary>
        /// The delegate is responsible for executing the compare data process
        /// </summary>
        public CompareAdvancedData compareAdvancedData;

        /// <summary>
        /// The databases to compare
        /// </summary>
        private DBDiff m_DBDiff;

        private  System.Windows.Forms.Panel pnlDifference;
        private  System.Windows.Forms.Panel pnlDisplay;
        private  System.Windows.Forms.Label lblStepTitle;

        /// <summary>
        /// Tables[0] holds one row per table column, with item 0 the name and item 1 the SQL data
        /// type. assignDataFilter filters it by COLUMN_NAME and DATA_TYPE.
        /// </summary>
        private System.Data.DataSet m_dsTableColumns = null;
        /// <summary>
        /// Tables[0] describes the base table and Tables[1] the compared table. In each row, item 2
        /// is the index name and item 3 one of its columns.
        /// </summary>
        private System.Data.DataSet m_dsTableIndexes = null;
        /// <summary>
        /// Uses the same base/compared table split as the index set, with item 2 the key name and
        /// item 3 a key column.
        /// </summary>
        private System.Data.DataSet m_dsTablePrimaryKeys = null;
        /// <summary>
        /// Stays true until validateStep first copies the checked difference columns into the
        /// display list. After that, the display checks are left to the user.
        /// </summary>
        private bool m_bCopyData = true;
        
        private string m_strComparedDBName;
        private string m_strComparedTableName;
        private int m_iComparedDBVersion;

        private string m_strBaseDBName;
        private string m_strBaseTableName;
        private int m_iBaseDBVersion;
        /// <summary>
        /// Set by fillTableKeys to each side's primary key name, or left empty when a side has
        /// none. fillKeyColumnList uses it to tell the primary key entry apart from index entries.
        /// </summary>
        private string m_strBasePKName = string.Empty;
        private string m_strComparedPKName = string.Empty;
        
        private System.Windows.Forms.Panel pnlCriteria;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListView lstDisplayedFields;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListView lstDifferenceFields;
        private System.Windows.Forms.ColumnHeader Selection;
        private System.Windows.Forms.ColumnHeader DifferenceFieldList;
        private System.Windows.Forms.ColumnHeader ComparedCount;
        private System.Windows.Forms.ColumnHeader CompatiblePK;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGrid _DataGrid;
        private System.Windows.Forms.CheckBox chkDisplayedFieldsAll;
        private System.Windows.Forms.CheckBox chkDifferenceFieldsAll;
        private System.Windows.Forms.Button cmdDown;
        private System.Windows.Forms.Button cmdUp;
        private System.Windows.Forms.ComboBox cboComparedKeys;
        private System.Windows.Forms.ComboBox cboBaseKeys;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ListView lvComparedKeyColumns;
        private System.Windows.Forms.ListView lvBaseKeyColumns;
        private System.Windows.Forms.Label lblComparedKey;
        private System.Windows.Forms.Label lblBaseKey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Holds the Titles table bound to the criteria grid, plus the Fields and Relations lookup
        /// tables that feed its two combo columns.
        /// </summary>
        private DataSet m_dsCustomCriteriaData;
        private System.ComponentModel.Container components = null;
        
        /// <summary>
        /// The last strings built for the delegates; each is reset at the start of its build.
        /// </summary>
        private string m_strDisplayBaseFields = string.Empty;
        private string m_strDisplayComparedFields = string.Empty;
        private string m_strDifferenceFields = string.Empty;
        private string m_strDataFilter = string.Empty;

        #endregion
        #region CTOR&Init

        /// <summary>
        /// Class constructor
        /// </summary>
        public frmCompareDataAdvancedOptions(DBDiff in_DBDiff, string in_StrBaseDBName, int in_IBaseDBVersion, string in_StrBaseTableName, string in_StrComparedDBName, int in_IComparedDBVersion, string in_StrComparedTableName, DataSet in_DSTablePrimaryKeys, DataSet in_DSTableIndexes, DataSet in_DSTableColumns)
        {
            // InitializeComponent creates every control. The constructor then only stores its
            // arguments and builds the step chain, leaving list and combo filling to the Load
            // handler.
            InitializeComponent();
            
            m_strBaseDBName = in_StrBaseDBName;
            m_strBaseTableName = in_StrBaseTableName;
            m_iBaseDBVersion = in_IBaseDBVersion;
            
            m_strComparedDBName = in_StrComparedDBName;
            m_strComparedTableName = in_StrComparedTableName;
            m_iComparedDBVersion = in_IComparedDBVersion;
             
            m_DBDiff = in_DBDiff;

            m_dsTableIndexes = in_DSTableIndexes;
            m_dsTablePrimaryKeys = in_DSTablePrimaryKeys;
            m_dsTableColumns = in_DSTableColumns;

            m_stpDifferenceFields = new DataAdvancedComparisonStep(DataAdvancedComparisonStepType.DifferenceFields);
            m_stpDisplayFields = new DataAdvancedComparisonStep(DataAdvancedComparisonStepType.DisplayFields);
            m_stpCriteriaSelection = new DataAdvancedComparisonStep(DataAdvancedComparisonStepType.CriteriaSelection);
            // Each NextStep assignment also sets the target's PreviousStep, so these two lines
            // give the full two-way chain.
            m_stpDifferenceFields.NextStep = m_stpDisplayFields;
            m_stpDisplayFields.NextStep = m_stpCriteriaSelection;
            m_CurrentStep = m_stpDifferenceFields;
            Cursor = Cursors.Default;
        }
     
        /// <summary>
        /// At the last step this returns the same node instead of its null NextStep, so callers
        /// never receive null. cmdNext_Click already handles that step before calling here.
        /// </summary>
        private DataAdvancedComparisonStep getNextStep(DataAdvancedComparisonStep in_Step)
        {
            if (in_Step.StepType == DataAdvancedComparisonStepType.CriteriaSelection)
            {
                return in_Step;
            }
            else
            {
                return in_Step.NextStep; 
            }
        }

        /// <summary>
        /// At the first step, whose PreviousStep is null, this returns the same node, so Back at
        /// the start leaves the wizard where it is.
        /// </summary>
        private DataAdvancedComparisonStep getPrevStep(DataAdvancedComparisonStep in_Step)
        {
            if (in_Step.StepType == DataAdvancedComparisonStepType.DifferenceFields)
            {
                return in_Step;
            }
            else
            {
                return in_Step.PreviousStep;
            }
        }
        #endregion

        #region GUI Implementation

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer's component container is released only on managed disposal; the base
			// form then disposes its controls.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCompareDataAdvancedOptions));
            this.pnlDifference = new System.Windows.Forms.Panel();
            this.cboBaseKeys = new System.Windows.Forms.ComboBox();
            this.cboComparedKeys = new System.Windows.Forms.ComboBox();
            this.lvComparedKeyColumns = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.lvBaseKeyColumns = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.chkDifferenceFieldsAll = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblComparedKey = new System.Windows.Forms.Label();
            this.lblBaseKey = new System.Windows.Forms.Label();
            this.lstDifferenceFields = new System.Windows.Forms.ListView();
            this.Selection = new System.Windows.Forms.ColumnHeader();
            this.DifferenceFieldList = new System.Windows.Forms.ColumnHeader();
            this.ComparedCount = new System.Windows.Forms.ColumnHeader();
            this.CompatiblePK = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlDisplay = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.chkDisplayedFieldsAll = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lstDisplayedFields = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.cmdDown = new System.Windows.Forms.Button();
            this.cmdUp = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdBack = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.lblStepTitle = new System.Windows.Forms.Label();
            this.pnlCriteria = new System.Windows.Forms.Panel();
            this._DataGrid = new System.Windows.Forms.DataGrid();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlDifference.SuspendLayout();
            this.pnlDisplay.SuspendLayout();
            this.pnlCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDifference
            // 
            this.pnlDifference.Controls.Add(this.cboBaseKeys);
            this.pnlDifference.Controls.Add(this.cboComparedKeys);
            this.pnlDifference.Controls.Add(this.lvComparedKeyColumns);
            this.pnlDifference.Controls.Add(this.lvBaseKeyColumns);
            this.pnlDifference.Controls.Add(this.chkDifferenceFieldsAll);
            this.pnlDifference.Controls.Add(this.label4);
            this.pnlDifference.Controls.Add(this.label3);
            this.pnlDifference.Controls.Add(this.lblComparedKey);
            this.pnlDifference.Controls.Add(this.lblBaseKey);
            this.pnlDifference.Controls.Add(this.lstDifferenceFields);
            this.pnlDifference.Controls.Add(this.groupBox1);
            this.pnlDifference.Location = new System.Drawing.Point(8, 32);
            this.pnlDifference.Name = "pnlDifference";
            this.pnlDifference.Size = new System.Drawing.Size(568, 344);
            this.pnlDifference.TabIndex = 34;
            // 
            // cboBaseKeys
            // 
            this.cboBaseKeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaseKeys.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboBaseKeys.ForeColor = System.Drawing.Color.Blue;
            this.cboBaseKeys.ItemHeight = 15;
            this.cboBaseKeys.Location = new System.Drawing.Point(296, 72);
            this.cboBaseKeys.Name = "cboBaseKeys";
            this.cboBaseKeys.Size = new System.Drawing.Size(256, 23);
            this.cboBaseKeys.Sorted = true;
            this.cboBaseKeys.TabIndex = 82;
            this.cboBaseKeys.SelectedIndexChanged += new System.EventHandler(cboBaseKeys_SelectedIndexChanged);
            // 
            // cboComparedKeys
            // 
            this.cboComparedKeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComparedKeys.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboComparedKeys.ForeColor = System.Drawing.Color.Blue;
            this.cboComparedKeys.ItemHeight = 15;
            this.cboComparedKeys.Location = new System.Drawing.Point(296, 224);
            this.cboComparedKeys.Name = "cboComparedKeys";
            this.cboComparedKeys.Size = new System.Drawing.Size(256, 23);
            this.cboComparedKeys.Sorted = true;
            this.cboComparedKeys.TabIndex = 84;
            this.cboComparedKeys.SelectedIndexChanged += new System.EventHandler(cboComparedKeys_SelectedIndexChanged);
            // 
            // lvComparedKeyColumns
            // 
            this.lvComparedKeyColumns.BackColor = System.Drawing.Color.White;
            this.lvComparedKeyColumns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvComparedKeyColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
            this.lvComparedKeyColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lvComparedKeyColumns.ForeColor = System.Drawing.Color.Black;
            this.lvComparedKeyColumns.FullRowSelect = true;
            this.lvComparedKeyColumns.GridLines = true;
            this.lvComparedKeyColumns.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lvComparedKeyColumns.Location = new System.Drawing.Point(296, 248);
            this.lvComparedKeyColumns.MultiSelect = false;
            this.lvComparedKeyColumns.Name = "lvComparedKeyColumns";
            this.lvComparedKeyColumns.Size = new System.Drawing.Size(256, 80);
            this.lvComparedKeyColumns.TabIndex = 90;
            this.lvComparedKeyColumns.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Column";
            this.columnHeader5.Width = 255;
            // 
            // lvBaseKeyColumns
            // 
            this.lvBaseKeyColumns.BackColor = System.Drawing.Color.White;
            this.lvBaseKeyColumns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvBaseKeyColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
            this.lvBaseKeyColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lvBaseKeyColumns.ForeColor = System.Drawing.Color.Black;
            this.lvBaseKeyColumns.FullRowSelect = true;
            this.lvBaseKeyColumns.GridLines = true;
            this.lvBaseKeyColumns.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lvBaseKeyColumns.Location = new System.Drawing.Point(296, 96);
            this.lvBaseKeyColumns.MultiSelect = false;
            this.lvBaseKeyColumns.Name = "lvBaseKeyColumns";
            this.lvBaseKeyColumns.Size = new System.Drawing.Size(256, 80);
            this.lvBaseKeyColumns.TabIndex = 82;
            this.lvBaseKeyColumns.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Column";
            this.columnHeader6.Width = 255;
            // 
            // chkDifferenceFieldsAll
            // 
            this.chkDifferenceFieldsAll.BackColor = System.Drawing.Color.White;
            this.chkDifferenceFieldsAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkDifferenceFieldsAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkDifferenceFieldsAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkDifferenceFieldsAll.Location = new System.Drawing.Point(16, 32);
            this.chkDifferenceFieldsAll.Name = "chkDifferenceFieldsAll";
            this.chkDifferenceFieldsAll.Size = new System.Drawing.Size(13, 13);
            this.chkDifferenceFieldsAll.TabIndex = 88;
            this.chkDifferenceFieldsAll.CheckedChanged += new EventHandler(this.chkDifferenceFieldsAll_CheckedChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label4.Location = new System.Drawing.Point(288, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(184, 23);
            this.label4.TabIndex = 87;
            this.label4.Text = "According to the following keys";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 23);
            this.label3.TabIndex = 86;
            this.label3.Text = "Compare the columns";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblComparedKey
            // 
            this.lblComparedKey.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
            this.lblComparedKey.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblComparedKey.Location = new System.Drawing.Point(296, 184);
            this.lblComparedKey.Name = "lblComparedKey";
            this.lblComparedKey.Size = new System.Drawing.Size(256, 40);
            this.lblComparedKey.TabIndex = 85;
            this.lblComparedKey.Text = "Compared Key";
            this.lblComparedKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBaseKey
            // 
            this.lblBaseKey.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
            this.lblBaseKey.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblBaseKey.Location = new System.Drawing.Point(296, 32);
            this.lblBaseKey.Name = "lblBaseKey";
            this.lblBaseKey.Size = new System.Drawing.Size(256, 40);
            this.lblBaseKey.TabIndex = 83;
            this.lblBaseKey.Text = "Base Key";
            this.lblBaseKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstDifferenceFields
            // 
            this.lstDifferenceFields.BackColor = System.Drawing.Color.White;
            this.lstDifferenceFields.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstDifferenceFields.CheckBoxes = true;
            this.lstDifferenceFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Selection,
            this.DifferenceFieldList,
            this.ComparedCount,
            this.CompatiblePK});
            this.lstDifferenceFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lstDifferenceFields.ForeColor = System.Drawing.Color.Black;
            this.lstDifferenceFields.FullRowSelect = true;
            this.lstDifferenceFields.GridLines = true;
            this.lstDifferenceFields.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lstDifferenceFields.Location = new System.Drawing.Point(8, 28);
            this.lstDifferenceFields.Name = "lstDifferenceFields";
            this.lstDifferenceFields.Size = new System.Drawing.Size(272, 308);
            this.lstDifferenceFields.TabIndex = 81;
            this.lstDifferenceFields.View = System.Windows.Forms.View.Details;
            this.lstDifferenceFields.SelectedIndexChanged += new System.EventHandler(this.lstDifferenceFields_SelectedIndexChanged);
            // 
            // Selection
            // 
            this.Selection.Text = "";
            this.Selection.Width = 31;
            // 
            // DifferenceFieldList
            // 
            this.DifferenceFieldList.Text = "Column";
            this.DifferenceFieldList.Width = 240;
            // 
            // ComparedCount
            // 
            this.ComparedCount.Text = "Compared";
            this.ComparedCount.Width = 0;
            // 
            // CompatiblePK
            // 
            this.CompatiblePK.Text = "CompatiblePK";
            this.CompatiblePK.Width = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(288, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 312);
            this.groupBox1.TabIndex = 89;
            this.groupBox1.TabStop = false;
            // 
            // pnlDisplay
            // 
            this.pnlDisplay.Controls.Add(this.label1);
            this.pnlDisplay.Controls.Add(this.chkDisplayedFieldsAll);
            this.pnlDisplay.Controls.Add(this.label5);
            this.pnlDisplay.Controls.Add(this.lstDisplayedFields);
            this.pnlDisplay.Controls.Add(this.cmdDown);
            this.pnlDisplay.Controls.Add(this.cmdUp);
            this.pnlDisplay.Controls.Add(this.panel1);
            this.pnlDisplay.Location = new System.Drawing.Point(8, 32);
            this.pnlDisplay.Name = "pnlDisplay";
            this.pnlDisplay.Size = new System.Drawing.Size(568, 336);
            this.pnlDisplay.TabIndex = 36;
            this.pnlDisplay.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDisplay_Paint);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(424, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 23);
            this.label1.TabIndex = 84;
            this.label1.Text = "Change fields order";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkDisplayedFieldsAll
            // 
            this.chkDisplayedFieldsAll.BackColor = System.Drawing.Color.White;
            this.chkDisplayedFieldsAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkDisplayedFieldsAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkDisplayedFieldsAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkDisplayedFieldsAll.Location = new System.Drawing.Point(16, 32);
            this.chkDisplayedFieldsAll.Name = "chkDisplayedFieldsAll";
            this.chkDisplayedFieldsAll.Size = new System.Drawing.Size(13, 13);
            this.chkDisplayedFieldsAll.TabIndex = 82;
            this.chkDisplayedFieldsAll.CheckedChanged += new System.EventHandler(this.chkDisplayedFieldsAll_CheckedChanged);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label5.Location = new System.Drawing.Point(16, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(160, 23);
            this.label5.TabIndex = 81;
            this.label5.Text = "Display the columns";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstDisplayedFields
            // 
            this.lstDisplayedFields.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.lstDisplayedFields.BackColor = System.Drawing.Color.White;
            this.lstDisplayedFields.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstDisplayedFields.CheckBoxes = true;
            this.lstDisplayedFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lstDisplayedFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lstDisplayedFields.ForeColor = System.Drawing.Color.Black;
            this.lstDisplayedFields.FullRowSelect = true;
            this.lstDisplayedFields.GridLines = true;
            this.lstDisplayedFields.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lstDisplayedFields.Location = new System.Drawing.Point(8, 28);
            this.lstDisplayedFields.Name = "lstDisplayedFields";
            this.lstDisplayedFields.Size = new System.Drawing.Size(416, 304);
            this.lstDisplayedFields.TabIndex = 80;
            this.lstDisplayedFields.View = System.Windows.Forms.View.Details;
            this.lstDisplayedFields.SelectedIndexChanged += new System.EventHandler(this.lstDisplayedFields_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 380;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Compared";
            this.columnHeader3.Width = 0;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "CompatiblePK";
            this.columnHeader4.Width = 0;
            // 
            // cmdDown
            // 
            this.cmdDown.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
            this.cmdDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdDown.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmdDown.Location = new System.Drawing.Point(472, 168);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.Size = new System.Drawing.Size(48, 48);
            this.cmdDown.TabIndex = 39;
            this.cmdDown.Text = "Down";
            this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
            // 
            // cmdUp
            // 
            this.cmdUp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
            this.cmdUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdUp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmdUp.Location = new System.Drawing.Point(472, 112);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.Size = new System.Drawing.Size(48, 48);
            this.cmdUp.TabIndex = 38;
            this.cmdUp.Text = "Up";
            this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(420, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(140, 304);
            this.panel1.TabIndex = 85;
            // 
            // cmdBack
            // 
            this.cmdBack.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
            this.cmdBack.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmdBack.Location = new System.Drawing.Point(320, 384);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(78, 24);
            this.cmdBack.TabIndex = 37;
            this.cmdBack.Text = "<< &Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
            this.cmdNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdNext.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmdNext.Location = new System.Drawing.Point(408, 384);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(78, 24);
            this.cmdNext.TabIndex = 38;
            this.cmdNext.Text = "&Next >>";
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmdCancel.Location = new System.Drawing.Point(496, 384);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(78, 24);
            this.cmdCancel.TabIndex = 39;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // lblStepTitle
            // 
            this.lblStepTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblStepTitle.Location = new System.Drawing.Point(8, 8);
            this.lblStepTitle.Name = "lblStepTitle";
            this.lblStepTitle.Size = new System.Drawing.Size(568, 20);
            this.lblStepTitle.TabIndex = 41;
            this.lblStepTitle.Text = "lblStepTitle";
            // 
            // pnlCriteria
            // 
            this.pnlCriteria.Controls.Add(this._DataGrid);
            this.pnlCriteria.Controls.Add(this.label6);
            this.pnlCriteria.Location = new System.Drawing.Point(8, 32);
            this.pnlCriteria.Name = "pnlCriteria";
            this.pnlCriteria.Size = new System.Drawing.Size(568, 336);
            this.pnlCriteria.TabIndex = 42;
            // 
            // _DataGrid
            // 
            this._DataGrid.DataMember = "";
            this._DataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this._DataGrid.Location = new System.Drawing.Point(8, 28);
            this._DataGrid.Name = "_DataGrid";
            this._DataGrid.Size = new System.Drawing.Size(552, 304);
            this._DataGrid.TabIndex = 91;
            this._DataGrid.Navigate += new System.Windows.Forms.NavigateEventHandler(this._DataGrid_Navigate);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label6.Location = new System.Drawing.Point(16, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(160, 23);
            this.label6.TabIndex = 89;
            this.label6.Text = "Display the columns";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmCompareDataAdvancedOptions
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
            this.ClientSize = new System.Drawing.Size(578, 415);
            this.Controls.Add(this.lblStepTitle);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.pnlDifference);
            this.Controls.Add(this.pnlCriteria);
            this.Controls.Add(this.pnlDisplay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmCompareDataAdvancedOptions";
            this.Text = "Compare Data Advanced Options Window";
            this.Load += new System.EventHandler(this.frmCompareDataAdvancedOptions_Load);
            this.pnlDifference.ResumeLayout(false);
            this.pnlDisplay.ResumeLayout(false);
            this.pnlCriteria.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DataGrid)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
        #endregion

		#region Navigation Buttons

        private void cmdNext_Click(object sender, System.EventArgs e)
        {
            // At the last step the button reads Compare and runs the comparison instead of moving.
            // Otherwise the current step must validate first, and a failed check leaves the wizard
            // on that step.
            if (m_CurrentStep == m_stpCriteriaSelection)
            {
                runAdvancedDataComparison();
                return;
            }

            if (!validateStep(m_CurrentStep))
            {
                return;
            }

            m_CurrentStep = getNextStep(m_CurrentStep);
            showStep(m_CurrentStep);
            // After any forward move there is a step behind, so Back is enabled.
            cmdBack.Enabled = true;
        }

        private void cmdBack_Click(object sender, System.EventArgs e)
        {
            // Back does no validation. Reaching the first step disables the button again.
            m_CurrentStep = getPrevStep(m_CurrentStep);
            showStep(m_CurrentStep);
            if(m_CurrentStep == m_stpDifferenceFields)
            {
                cmdBack.Enabled = false;
            }
        }

        /// <summary>
        /// Returns false after showing a message when the step cannot be left. The DifferenceFields
        /// and DisplayFields cases also uncheck any row whose column name exactly matches a column
        /// of the selected base key, so key columns never take part as compared or displayed
        /// columns. Only base key columns are checked against, not compared key columns.
        /// </summary>
        private bool validateStep(DataAdvancedComparisonStep in_Step)
        {
            bool bValid = true;
            switch (in_Step.StepType)
            {
                case(DataAdvancedComparisonStepType.DifferenceFields):
                    // A SelectedIndex of -1 means no key is chosen, which is the case when a side
                    // has neither a primary key nor an index.
                    if (cboBaseKeys.SelectedIndex < 0)
                    {
                        MessageBox.Show("Please select a key to compare", Util.APPLICANION_NAME + " Alert");
                        return false;
                    }
                    if (cboComparedKeys.SelectedIndex < 0)
                    {
                        MessageBox.Show("Please select a key to compare", Util.APPLICANION_NAME + " Alert");
                        return false;
                    }
                    // Set by any row still checked after the key columns are unchecked. For
                    // example, if only the key column Id was checked, it is unchecked and the step
                    // fails.
                    bool bChangedColumns = false;
                    foreach (ListViewItem dfItem in lstDifferenceFields.Items)
                    {
                        foreach (ListViewItem keyColumn in lvBaseKeyColumns.Items)
                        {
                            if (dfItem.SubItems[1].Text.CompareTo(keyColumn.SubItems[0].Text) == 0 && dfItem.Checked == true)
                            {
                                dfItem.Checked = false;
                            }
                        }
                        if (dfItem.Checked == true)
                        {
                            bChangedColumns = true;
                        }
                    }

                    if (!bChangedColumns) 
                    {
                        MessageBox.Show("Please select columns to compare", Util.APPLICANION_NAME + " Alert");
                        return false;
                    }

                    // Copies checks by position. This works because setDetail filled both lists in
                    // the same column order, and the display list cannot have been reordered
                    // before this first pass. The flag clears only when a checked row exists,
                    // which the check above guarantees, so the copy happens once and later passes
                    // keep the user's display choices.
                    if (m_bCopyData)
                    {
                        foreach (ListViewItem lvItem in lstDifferenceFields.Items)
                        {
                            if (lvItem.Checked == true)
                            {
                                m_bCopyData = false;
                                lstDisplayedFields.Items[lvItem.Index].Checked = true;
                            }
                        }
                    }

                    break;
                case(DataAdvancedComparisonStepType.DisplayFields):
                    foreach (ListViewItem lvItem in lstDisplayedFields.Items)
                    {
                        foreach (ListViewItem keyColumn in lvBaseKeyColumns.Items)
                        {
                            if (lvItem.SubItems[1].Text.CompareTo(keyColumn.SubItems[0].Text) == 0 && lvItem.Checked == true)
                            {
                                lvItem.Checked = false;
                            }
                        }
                    }
                    break;
                case(DataAdvancedComparisonStepType.CriteriaSelection):
                    break;
                default:
                    break;
            }
            return bValid;
        }

        /// <summary>
        /// Show the selected step and modify the panel
        /// </summary>
        private void showStep(DataAdvancedComparisonStep in_Step)
        {
            // All three panels share one location, so BringToFront alone decides which one is
            // visible. The Next caption becomes Compare only at the last step, matching the check
            // in cmdNext_Click.
            switch (in_Step.StepType)
            {
                case(DataAdvancedComparisonStepType.DifferenceFields):
                    lblStepTitle.Text = "Select the comparison key and change columns";
                    cmdNext.Text = "&Next";
                    pnlDifference.BringToFront();
                    break;
                case(DataAdvancedComparisonStepType.DisplayFields):
                    lblStepTitle.Text = "Select the displayed columns ";
                    cmdNext.Text = "&Next";
                    pnlDisplay.BringToFront();
                    break;
                case(DataAdvancedComparisonStepType.CriteriaSelection):
                    lblStepTitle.Text = "Apply comparison data criteria";
                    cmdNext.Text = "&Compare";
                    pnlCriteria.BringToFront();
                    break;
                default:
                    break;
            }
        }   

        #endregion
        #region Actions on advanced comparison process end

        private void runAdvancedDataComparison()
        {
            // All four assign calls must complete before compareAdvancedData runs. Setting
            // DialogResult to OK closes the form when it was shown with ShowDialog.
            assignDisplayedFields();
            assignKeys();
            assignDifferenceFields();
            assignDataFilter();

            compareAdvancedData(true, true);
            this.DialogResult = DialogResult.OK;

        }



        /// <summary>
        /// Builds the select lists from the checked rows of lstDisplayedFields in their current
        /// order, so Up and Down moves change the column order. Closing brackets in names are
        /// doubled to keep them inside the [ ] quoting. For example, checked Id and A]B give
        /// TBase.[Id],TBase.[A]]B], and the trailing comma is then removed.
        /// </summary>
        private void assignDisplayedFields()
        {
            m_strDisplayBaseFields = String.Empty;
            m_strDisplayComparedFields = String.Empty;
            foreach (ListViewItem lvItem in lstDisplayedFields.Items)
            {
                if (lvItem.Checked == true)
                {
                    m_strDisplayBaseFields += string.Format("TBase.[{0}],", lvItem.SubItems[1].Text.Replace("]", "]]"));
                    m_strDisplayComparedFields += string.Format("TCompare.[{0}],", lvItem.SubItems[1].Text.Replace("]", "]]"));
                }
            }
            if (m_strDisplayBaseFields != String.Empty)
            {
                m_strDisplayBaseFields = m_strDisplayBaseFields.Remove(m_strDisplayBaseFields.Length - 1, 1);
                m_strDisplayComparedFields = m_strDisplayComparedFields.Remove(m_strDisplayComparedFields.Length - 1, 1);
            }
            else
            {
                // With nothing checked, both lists become the text null, which is handed to the
                // delegate instead of an empty string.
                m_strDisplayBaseFields = "null";
                m_strDisplayComparedFields = "null";
            }

            setDisplayedFieldsSelection(m_strDisplayBaseFields, m_strDisplayComparedFields);

        }
        private void assignKeys()
        {
            // Passes the key names exactly as displayed in the two combo boxes.
            setKeysSelection(cboBaseKeys.Text, cboComparedKeys.Text);
        }
        /// <summary>
        /// Builds one predicate per checked column, each of the form not isnull(base) =
        /// isnull(compared), which SQL reads as not (a = b), joined by OR. A row pair therefore
        /// counts as different if any chosen column differs. The branch is chosen by the data type
        /// that setDetail stored in the item's Tag, tested against three Util type lists in turn.
        /// </summary>
        private void assignDifferenceFields()
        {
            m_strDifferenceFields = String.Empty;
            string strSqlDataType;

            foreach (ListViewItem lvItem in lstDifferenceFields.Items)
            {
                if (lvItem.Checked == true)
                {
                    strSqlDataType = (string)lvItem.Tag;
                    if (Util.DBBinaryDataTypes.Contains(strSqlDataType))
                    {
                        // Columns of Util.DBBinaryDataTypes are cast to varchar(8000) and image
                        // types to binary(8000), so they can be compared. isnull makes a null
                        // on either side compare as an empty value, so null and empty are treated
                        // as equal.
                        m_strDifferenceFields += string.Format("(not isnull(cast(TBase.[{0}] as varchar(8000)),space(0)) = isnull(cast(TCompare.[{0}] as varchar(8000)),space(0))) OR ", lvItem.SubItems[1].Text.Replace("]", "]]"));
                    }
                    else if (Util.DBImageDataTypes.Contains(strSqlDataType))
                    {
                        // Image types fall back to 0x00 when null, after the cast to binary(8000).
                        m_strDifferenceFields += string.Format("(not isnull(cast(TBase.[{0}] as binary(8000)),0x00) = isnull(cast(TCompare.[{0}] as binary(8000)),0x00)) OR ", lvItem.SubItems[1].Text.Replace("]", "]]"));
                    }
                    else if (Util.DBStringDataTypes.Contains(strSqlDataType))
                    {
                        // String types compare only their first 8000 characters through substring,
                        // so longer values that match up to that point count as equal.
                        m_strDifferenceFields += string.Format("(not isnull(substring(TBase.[{0}],1,8000),space(0)) = isnull(substring(TCompare.[{0}],1,8000),space(0))) OR ", lvItem.SubItems[1].Text.Replace("]", "]]"));
                    }
                    else
                    {
                        // Types in none of the three Util lists are compared as they are, with
                        // no substring.
                        m_strDifferenceFields += string.Format("(not isnull(TBase.[{0}],space(0)) = isnull(TCompare.[{0}],space(0))) OR ", lvItem.SubItems[1].Text.Replace("]", "]]"));
                    }
                }
            }
            // Removes the last 3 characters, the OR and the space after it, leaving one space
            // after the final predicate. For example, (p1) OR (p2) OR  becomes (p1) OR (p2)
            // followed by a space.
            if (m_strDifferenceFields != String.Empty)
            {
                m_strDifferenceFields = m_strDifferenceFields.Remove(m_strDifferenceFields.Length - 3, 3);
            }

            setDifferenceFieldsSelection(m_strDifferenceFields);
        }
        /// <summary>
        /// Turns each complete row of the criteria grid into an and-joined condition for both
        /// sides, skipping rows with any empty cell. The grid's DataSource is the Titles table set
        /// in InitCustomCriteriaDataGrid, so the cast holds once that method has run.
        /// </summary>
        private void assignDataFilter()
        {
            string strBaseDataFilter = string.Empty;
            string strComparedDataFilter = string.Empty;
            string strColumnName = string.Empty;
            string strPhraseRelation = string.Empty;
            string strQuery = string.Empty;
            string strRelationColumnValue = string.Empty;
            DataRow[] dr;

            DataTable dt = (DataTable)_DataGrid.DataSource;
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dataRow in dt.Rows)
                {
                    // Items 0 to 2 are FieldName, Relation and Value of the Titles table.
                    if ((!(dataRow.ItemArray[0] is System.DBNull)) && (!(dataRow.ItemArray[1] is System.DBNull)) && (!(dataRow.ItemArray[2] is System.DBNull)))
                    {
                        //get the character field
                        strQuery = string.Format("COLUMN_NAME = '{0}' and DATA_TYPE in ({1})", dataRow.ItemArray[0].ToString().Replace("'", "''"), "'varchar','nvarchar','char','nchar','text','ntext'");
                        // dr is non-empty only when the chosen column has a character type. The
                        // name has its apostrophes doubled because it sits inside a Select filter
                        // string.
                        dr = m_dsTableColumns.Tables[0].Select(strQuery);

                        // A relation label that getPhraseRelation does not know yields an empty
                        // operator.
                        strPhraseRelation = getPhraseRelation((string)dataRow.ItemArray[1]);

                        strRelationColumnValue = string.Empty;

                        // The four branches split on character column versus IN/NOT IN, yet every
                        // branch quotes each value the same way. The only difference is the
                        // trailing space after the parentheses in the non-character IN branch. For
                        // IN, the value is split on commas with no trimming, so a, b gives ('a','
                        // b').
                        if ((dr.Length > 0) && (((string)dataRow.ItemArray[1]).CompareTo(" IN ") == 0 || ((string)dataRow.ItemArray[1]).CompareTo(" NOT IN ") == 0))
                        {
                            string[] strValues = ((string)dataRow.ItemArray[2]).Split(',');
                            foreach (string value in strValues)
                            {
                                strRelationColumnValue += string.Format("{0},", quoteSqlValue(value));
                            }
                            strRelationColumnValue = strRelationColumnValue.Remove(strRelationColumnValue.Length - 1, 1);
                            strRelationColumnValue = string.Format("({0})", strRelationColumnValue);

                        }
                        else if (dr.Length > 0)
                        {
                            strRelationColumnValue = quoteSqlValue(dataRow.ItemArray[2].ToString());
                        }
                        else if (((string)dataRow.ItemArray[1]).CompareTo(" IN ") == 0 || ((string)dataRow.ItemArray[1]).CompareTo(" NOT IN ") == 0)
                        {
                            string[] strValues = ((string)dataRow.ItemArray[2]).Split(',');
                            foreach (string value in strValues)
                            {
                                strRelationColumnValue += string.Format("{0},", quoteSqlValue(value));
                            }
                            strRelationColumnValue = strRelationColumnValue.Remove(strRelationColumnValue.Length - 1, 1);
                            strRelationColumnValue = string.Format("({0}) ", strRelationColumnValue);
                        }
                        else
                        {
                            strRelationColumnValue = quoteSqlValue(dataRow.ItemArray[2].ToString());
                        }
                        // Closing brackets are doubled so the name stays inside the [ ] quoting.
                        strColumnName = ((string)dataRow.ItemArray[0]).Replace("]", "]]");
                        //check if it's a text file,you cannot compare text fields
                        strQuery = string.Format("COLUMN_NAME = '{0}' and DATA_TYPE in ({1})", dataRow.ItemArray[0].ToString().Replace("'", "''"), "'text','ntext'");
                        dr = m_dsTableColumns.Tables[0].Select(strQuery);
                        // text and ntext columns are cast to varchar(1000) before comparing, so
                        // only their first 1000 characters count.
                        if (dr.Length > 0)
                        {
                            strBaseDataFilter += string.Format(" and Cast(TBase.[{0}] as varchar(1000)) {1} {2}", strColumnName, strPhraseRelation, strRelationColumnValue);
                            strComparedDataFilter += string.Format(" and Cast(TCompare.[{0}] as varchar(1000)) {1} {2}", strColumnName, strPhraseRelation, strRelationColumnValue);
                        }
                        else
                        {
                            // For example, Id, EQUALS, 5 gives  and TBase.[Id]  =  '5' here, and
                            // the same with TCompare on the other side.
                            strBaseDataFilter += string.Format(" and TBase.[{0}] {1} {2}", strColumnName, strPhraseRelation, strRelationColumnValue);
                            strComparedDataFilter += string.Format(" and TCompare.[{0}] {1} {2}", strColumnName, strPhraseRelation, strRelationColumnValue);
                        }
                    }
                }

            }
            // Prefixing 1 = 1 gives the leading and of the first condition something to join to.
            // With no usable rows, both filters stay empty.
            if (strBaseDataFilter.Length > 0)
            {
                strBaseDataFilter = " 1 = 1 " + strBaseDataFilter;
            }
            if (strComparedDataFilter.Length > 0)
            {
                strComparedDataFilter = " 1 = 1 " + strComparedDataFilter;
            }

            setDataFilter(strBaseDataFilter, strComparedDataFilter);
        }
        private static string quoteSqlValue(string in_strValue)
        {
            // Wraps a value in single quotes and doubles any embedded quote, so it's becomes
            // 'it''s'.
            return "'" + in_strValue.Replace("'", "''") + "'";
        }
        /// <summary>
        /// Maps the grid's relation labels to SQL operators. The labels must match the strings put
        /// into the Relations table by GetCustomCriteriaData exactly, padding spaces included. Any
        /// other text returns an empty string.
        /// </summary>
        private string getPhraseRelation(string in_strRelationDescription)
        {
            string strPhrase = string.Empty;

            #region Relation changing

            switch (in_strRelationDescription)
            {
                case " EQUALS ":
                    strPhrase = " = ";
                    break;
                case " GREATER THEN ":
                    strPhrase = " > ";
                    break;
                case " GREATER THEN or EQUALS TO ":
                    strPhrase = " >= ";
                    break;
                case " LOWER THEN ":
                    strPhrase = " < ";
                    break;
                case " LOWER THEN or EQUALS TO ":
                    strPhrase = " <= ";
                    break;
                case " DIFFERENT FROM ":
                    strPhrase = " != ";
                    break;
                case " NOT IN ":
                    strPhrase = " not in ";
                    break;
                case " IN ":
                    strPhrase = " in ";
                    break;
                default:
                    break;
            }

            #endregion

            return strPhrase;
        }
        #endregion


        private void frmCompareDataAdvancedOptions_Load(object sender, System.EventArgs e)
        {
            setDetail();
        }
        
        /// <summary>
        /// Fills every control from the constructor's data sets when the form loads. Both column
        /// lists get one row per table column in the same order, with the name in subitem 1 and
        /// subitem 0 holding the checkbox. Only the difference list keeps the data type in Tag.
        /// </summary>
        private void setDetail()
        {
            cmdBack.Enabled = false;
            lstDifferenceFields.Items.Clear();
            lstDisplayedFields.Items.Clear();
            foreach (DataRow dr in m_dsTableColumns.Tables[0].Rows)
            {
                lstDifferenceFields.Items.Add(string.Empty);
                lstDifferenceFields.Items[lstDifferenceFields.Items.Count - 1].SubItems.Add((string)dr.ItemArray[0]);
                lstDifferenceFields.Items[lstDifferenceFields.Items.Count - 1].Tag = (string)dr.ItemArray[1];
                lstDisplayedFields.Items.Add(string.Empty);
                lstDisplayedFields.Items[lstDisplayedFields.Items.Count - 1].SubItems.Add((string)dr.ItemArray[0]);
            }

            // Index 0 of both sets is the base table and index 1 the compared table.
            fillTableKeys(m_dsTablePrimaryKeys.Tables[0], m_dsTableIndexes.Tables[0], cboBaseKeys, ref m_strBasePKName);
            fillTableKeys(m_dsTablePrimaryKeys.Tables[1], m_dsTableIndexes.Tables[1], cboComparedKeys, ref m_strComparedPKName);

            // Setting SelectedIndex inside fillTableKeys fires these handlers before the primary
            // key name is stored through the ref parameter. They are run again here so the key
            // column lists use the stored name.
            cboBaseKeys_SelectedIndexChanged(null, null);
            cboComparedKeys_SelectedIndexChanged(null, null);

            // Shows each side as [server].[database].[table] above its key combo.
            lblBaseKey.Text = string.Format("[{0}].[{1}].[{2}]", m_DBDiff.Base.ServerName, m_strBaseDBName, m_strBaseTableName);
            lblComparedKey.Text = string.Format("[{0}].[{1}].[{2}]", m_DBDiff.Compared.ServerName, m_strComparedDBName, m_strComparedTableName);

            GetCustomCriteriaData();

            // Places each select-all checkbox over its list's first header column, 3 pixels down
            // and 5 pixels right of the list's corner.
            chkDifferenceFieldsAll.Top = lstDifferenceFields.Top + 3;
            chkDifferenceFieldsAll.Left = lstDifferenceFields.Left + 5;

            chkDisplayedFieldsAll.Top = lstDisplayedFields.Top + 3;
            chkDisplayedFieldsAll.Left = lstDisplayedFields.Left + 5;

            // Checking the box fires chkDifferenceFieldsAll_CheckedChanged, which checks every
            // difference row. The display rows stay unchecked until validateStep copies the checks
            // over.
            chkDifferenceFieldsAll.Checked = true;
            // The first panel shown is the difference step, matching the m_CurrentStep set in the
            // constructor.
            showStep(m_stpDifferenceFields);
        }

        /// <summary>
        /// Lists the primary key name first when the key table has rows, then each index name. An
        /// index name is added only when it differs from the previous row's name, so repeats are
        /// dropped only when rows of one index are adjacent. Selects the primary key when present,
        /// else the first item of the sorted list, else nothing, and returns the primary key name
        /// through strPKName.
        /// </summary>
        private void fillTableKeys(DataTable dtPKSource, DataTable dtIndexSource, ComboBox cboDestination, ref string strPKName)
        {
            string strCurrentIndexName = string.Empty;
            string strPKKeyName = string.Empty;
            int iFindIndexKey = -1;
            if (dtPKSource.Rows.Count > 0)
            {
                strPKKeyName = (string)dtPKSource.Rows[0].ItemArray[2];
                cboDestination.Items.Add((string)strPKKeyName);
            }

            foreach (DataRow drIndex in dtIndexSource.Rows)
            {
                if ((string)drIndex.ItemArray[2] != strCurrentIndexName)
                {
                    strCurrentIndexName = (string)drIndex.ItemArray[2];
                    cboDestination.Items.Add((string)strCurrentIndexName);
                }
            }


            if (dtPKSource.Rows.Count > 0)
            {
                iFindIndexKey = cboDestination.FindStringExact(strPKKeyName);
                cboDestination.SelectedIndex = iFindIndexKey;
                strPKName = strPKKeyName;
            }
            else if (cboDestination.Items.Count > 0)
            {
                cboDestination.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Builds three string tables: Titles, the grid table with FieldName, Relation and Value,
        /// which starts empty; Fields, with one row per table column name; and Relations, holding
        /// the eight fixed labels.
        /// </summary>
        private void GetCustomCriteriaData()
        {
            m_dsCustomCriteriaData = new DataSet();
            DataTable dtTitles = new DataTable("Titles");
            dtTitles.Columns.Add("FieldName");
            dtTitles.Columns.Add("Relation");
            dtTitles.Columns.Add("Value");

            m_dsCustomCriteriaData.Tables.Add(dtTitles);

            DataTable dtFields = new DataTable("Fields");
            dtFields.Columns.Add("FieldName");
             
            m_dsCustomCriteriaData.Tables.Add(dtFields);
            string[] strFieldsList = new string[m_dsTableColumns.Tables[0].Rows.Count];

            for (int i = 0; i < m_dsTableColumns.Tables[0].Rows.Count; i++)
            {
                strFieldsList[i] = (string)m_dsTableColumns.Tables[0].Rows[i].ItemArray[0];
            }
            AddDataRows(dtFields, strFieldsList);

            DataTable dtRelations = new DataTable("Relations");
            dtRelations.Columns.Add("Relation");

            m_dsCustomCriteriaData.Tables.Add(dtRelations);

            // These labels must match the cases in getPhraseRelation and the IN and NOT IN checks
            // in assignDataFilter character for character.
            string[] strRelationList = new string[] { " EQUALS ", " GREATER THEN ", " GREATER THEN or EQUALS TO ", " LOWER THEN ", " LOWER THEN or EQUALS TO ", " DIFFERENT FROM ", " NOT IN ", " IN " };
            AddDataRows(dtRelations, strRelationList);

            InitCustomCriteriaDataGrid();

        }

        /// <summary>
        /// The table style is bound through MappingName Titles, which matches the bound table's
        /// name, so the grid shows the three styled columns. The two combo columns take their
        /// choices from the DefaultView of Fields and Relations, and the row height follows the
        /// combo box height, with the second assignment overriding the first. The text column gets
        /// the grid width left after the two 200-pixel columns: 552 - 400 = 152.
        /// </summary>
        private void InitCustomCriteriaDataGrid()
        {

            DataGridTableStyle gridStyle = new DataGridTableStyle();
            DataTable dataTable = m_dsCustomCriteriaData.Tables["Titles"];
            gridStyle.MappingName = "Titles";
            gridStyle.RowHeadersVisible = true;
            gridStyle.RowHeaderWidth = 20;

            DataGridComboBoxColumn dataGridComboBoxColumn1 = new DataGridComboBoxColumn();
            dataGridComboBoxColumn1.MappingName = "FieldName";
            dataGridComboBoxColumn1.HeaderText = "Field Name";
            dataGridComboBoxColumn1.Width = 200;
            dataGridComboBoxColumn1.GridComboBox.DataSource = m_dsCustomCriteriaData.Tables["Fields"].DefaultView;
            dataGridComboBoxColumn1.GridComboBox.DisplayMember = "FieldName";
            dataGridComboBoxColumn1.GridComboBox.ValueMember = "FieldName";
            gridStyle.PreferredRowHeight = dataGridComboBoxColumn1.GridComboBox.Height;
            gridStyle.GridColumnStyles.Add(dataGridComboBoxColumn1);

            DataGridComboBoxColumn dataGridComboBoxColumn2 = new DataGridComboBoxColumn();
            dataGridComboBoxColumn2.MappingName = "Relation";
            dataGridComboBoxColumn2.HeaderText = "Relation";
            dataGridComboBoxColumn2.Width = 200;
            dataGridComboBoxColumn2.GridComboBox.DataSource = m_dsCustomCriteriaData.Tables["Relations"].DefaultView;
            dataGridComboBoxColumn2.GridComboBox.DisplayMember = "Relation";
            dataGridComboBoxColumn2.GridComboBox.ValueMember = "Relation";
            gridStyle.PreferredRowHeight = dataGridComboBoxColumn2.GridComboBox.Height;
            gridStyle.GridColumnStyles.Add(dataGridComboBoxColumn2);

            DataGridTextBoxColumn dataGridTextBoxColumn = new DataGridTextBoxColumn();
            dataGridTextBoxColumn.MappingName = dataTable.Columns[2].ColumnName;
            dataGridTextBoxColumn.HeaderText = dataGridTextBoxColumn.MappingName;
            dataGridTextBoxColumn.Width = _DataGrid.Width - 400;
            gridStyle.GridColumnStyles.Add(dataGridTextBoxColumn);

            this._DataGrid.TableStyles.Clear();
            this._DataGrid.TableStyles.Add(gridStyle);
            // assignDataFilter later reads this same table back through the grid's DataSource.
            this._DataGrid.DataSource = dataTable;
        }

        /// <summary>
        /// Adds a string collection of values as rows of the data table
        /// </summary>
        /// <param name="dtValues">The data table</param>
        /// <param name="OptionList">A string array of values</param>
        private void AddDataRows(DataTable dtValues, string[] OptionList)
        {
            // Adds one row per string, with the string filling the table's first column.
            foreach (string m_Option in OptionList)
            {
                string[] strOption = new string[1];
                strOption[0] = m_Option;

                dtValues.Rows.Add(strOption);
            }
        }
 
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel calls none of the delegates; the DialogResult closes the form when it was
            // shown with ShowDialog.
            this.DialogResult = DialogResult.Cancel;
        }

        private void chkDifferenceFieldsAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // Copies the header box state onto every row, so unchecking it clears all rows,
            // including any the user set by hand.
            foreach (ListViewItem lvItem in lstDifferenceFields.Items)
            {
                lvItem.Checked = chkDifferenceFieldsAll.Checked;
            }
        }

        private void chkDisplayedFieldsAll_CheckedChanged(object sender, System.EventArgs e)
        {
            foreach (ListViewItem lvItem in lstDisplayedFields.Items)
            {
                lvItem.Checked = chkDisplayedFieldsAll.Checked;
            }
        }

        /// <summary>
        /// Moves the selected row one place up by removing the row above and reinserting it just
        /// after the selected row. For example, A,B,C with C selected becomes A,C,B. It relies on
        /// the button being disabled at index 0, where Items[-1] has no row.
        /// </summary>
        private void cmdUp_Click(object sender, System.EventArgs e)
        {
            if (lstDisplayedFields.SelectedItems.Count > 0)
            {
                ListViewItem lvCurrentItem = lstDisplayedFields.SelectedItems[0];
                ListViewItem lvPrevItem = lstDisplayedFields.Items[lvCurrentItem.Index - 1];

                lstDisplayedFields.Items.Remove(lvPrevItem);
                lstDisplayedFields.Items.Insert(lvCurrentItem.Index + 1, lvPrevItem);
            }

            EnableFieldsOrderButtons();
            
        }

        /// <summary>
        /// Disables Up on the first row and Down on the last. With no selection, both buttons keep
        /// their previous state.
        /// </summary>
        private void EnableFieldsOrderButtons()
        {
            if (lstDisplayedFields.SelectedItems.Count > 0)
            {
                int iItemsCount = lstDisplayedFields.Items.Count;
                cmdUp.Enabled = (lstDisplayedFields.SelectedItems[0].Index == 0) ? false : true;
                cmdDown.Enabled = (lstDisplayedFields.SelectedItems[0].Index == iItemsCount - 1) ? false : true;
            }
        }
        /// <summary>
        /// Moves the selected row one place down: the row below is removed and reinserted at the
        /// selected row's index. For example, A,B,C with A selected becomes B,A,C.
        /// </summary>
        private void cmdDown_Click(object sender, System.EventArgs e)
        {
            if (lstDisplayedFields.SelectedItems.Count > 0)
            {
                ListViewItem lvCurrentItem = lstDisplayedFields.SelectedItems[0];
                ListViewItem lvNextItem = lstDisplayedFields.Items[lvCurrentItem.Index + 1];

                lstDisplayedFields.Items.Remove(lvNextItem);
                lstDisplayedFields.Items.Insert(lvCurrentItem.Index, lvNextItem);
            }

            EnableFieldsOrderButtons();

            
        }

        private void lstDisplayedFields_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            EnableFieldsOrderButtons();
        }

        /// <summary>
        /// Both key handlers refresh the key column list for their side, using table index 0 for
        /// the base table and 1 for the compared table.
        /// </summary>
        private void cboBaseKeys_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fillKeyColumnList(cboBaseKeys, lvBaseKeyColumns, m_dsTablePrimaryKeys.Tables[0], m_dsTableIndexes.Tables[0], m_strBasePKName);
        }

        private void cboComparedKeys_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fillKeyColumnList(cboComparedKeys, lvComparedKeyColumns, m_dsTablePrimaryKeys.Tables[1], m_dsTableIndexes.Tables[1], m_strComparedPKName);
        }

        /// <summary>
        /// Clears the list, then fills it. When the selected entry is the primary key entry and
        /// primary key rows exist, it lists the column (item 3) of every primary key row and
        /// returns early, so no index rows are added as well. Otherwise it lists index rows whose
        /// name (item 2) exactly equals the combo text, and an unmatched name leaves the list
        /// empty.
        /// </summary>
        private void fillKeyColumnList(ComboBox cboSource, ListView lvColumnsDestination, DataTable dsPKSource, DataTable dsIndexSource, string strPKName)
        {
            lvColumnsDestination.Items.Clear();
            int iFindIndexKey = cboSource.FindStringExact(strPKName);
            if (cboSource.SelectedIndex == iFindIndexKey && dsPKSource.Rows.Count > 0)
            {
                foreach (DataRow drIndex in dsPKSource.Rows)
                {
                    lvColumnsDestination.Items.Add((string)drIndex.ItemArray[3]);
                }
                return;
            }
            if (dsIndexSource.Rows.Count > 0)
            {
                foreach (DataRow drIndex in dsIndexSource.Rows)
                {
                    if (((string)drIndex.ItemArray[2]).CompareTo(cboSource.Text) == 0)
                    {
                        lvColumnsDestination.Items.Add((string)drIndex.ItemArray[3]);
                    }
                }
            }
        }

        private void pnlDisplay_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        private void lstDifferenceFields_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void _DataGrid_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
        {
        
        }
	}
}
