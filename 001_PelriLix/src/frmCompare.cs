/*
 * Drives the object-selection dialog that runs before a schema comparison. It fills the base and
 * compared database or archived-version combos from the two ServerDB objects held by m_DBDiff,
 * builds a checkable tree of the base database's tables, constraints, procedures, views and
 * functions, and keeps each object row's isCompared column in step with the tree's checks.
 * Changing the base database or base version rebuilds the tree, while changing the compared side
 * only refreshes its collation and case-sensitivity settings. Profile settings flow both ways
 * through m_ArchivedProfile: AssignProfile pushes them onto the controls after each refresh, and
 * SaveToActiveProfile pulls them back before a compare or a save. On Compare the checked rows are
 * gathered into comma-separated name lists, handed to m_DBDiff and validated before the dialog
 * returns OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using PelriLix.Storage;
using System.Resources;
using System.Globalization;




namespace PelriLix
{
    internal class frmCompare : System.Windows.Forms.Form  
    {
		/// <summary>
		/// Signature of the owner-supplied callback that stores a profile; ArchiveProfile calls it
		/// with m_ArchivedProfile plus the name, owner, description and the two flags collected by
		/// frmProfiles.
		/// </summary>
		public delegate void ArchiveTheActiveProfile(ArchivedProfile apArchivedProfile, string strProfileName, string strProfileOwner, string strProfileDescription, bool bProfileSavePasswords, bool bSaveAsPrivateProfile);
		/// <summary>
		/// Signature of the owner-supplied callback that SetArchivedProfile calls with the profiles
		/// dataset and the ID chosen in frmProfiles, before the form reapplies the profile to its
		/// controls.
		/// </summary>
		public delegate void LoadActiveProfileFromArchive(DBDSArchivedProfiles in_dsArchivedProfiles, int in_iProfileID);
		#region Members

		/// <summary>
		/// Shared comparison state. It holds the Base and Compared connections and the object
		/// dataset the tree is built from, and on Compare it receives the selection lists and the
		/// exclude flags.
		/// </summary>
		private DBDiff        m_DBDiff;
        /// <summary>
        /// Profile whose Settings[0] row and SelectedObjects table mirror this form's controls;
        /// AssignProfile reads it and SaveToActiveProfile writes it, and RefreshData(bool,
        /// ArchivedProfile) swaps in a new one.
        /// </summary>
        private ArchivedProfile m_ArchivedProfile;
        /// <summary>
        /// True while RefreshData refills the combos without a forced refresh and the base name is
        /// unchanged; during that time cboDatabase1's handler updates name and collation but does
        /// not rebuild the tree.
        /// </summary>
        private bool			m_Refreshing = false;
        /// <summary>
        /// When set, the next database-mode base selection stores the name and collation and then
        /// returns before the tree rebuild, clearing the flag so later selections rebuild normally.
        /// </summary>
        private bool			m_ChangeDBError = false;

        /// <summary>
        /// Comma-separated names of the checked objects of one kind, filled by getSelectedObjects
        /// from the isCompared column and emptied by ResetLists; an empty string means nothing of
        /// that kind is selected.
        /// </summary>
        private string			m_TableList = "";
        private string			m_SPList = "";
        private string			m_ViewList = "";
        private string			m_IndexList = "";
        private string			m_PKList = "";
        private string			m_UniqueIndexList = "";
        private string			m_CheckList = "";
        private string			m_ForeignKeyList = "";
        private string			m_TriggerList = "";
        private string			m_FunctionList = "";
        /// <summary>
        /// One-shot guard for tvDb_AfterCheck. It is raised around a programmatic check of a table
        /// node so that the nested AfterCheck returns at once and clears it, instead of cascading
        /// the check to every group under that table.
        /// </summary>
        private bool			m_DontCheckAll = false;
        
        /// <summary>
        /// Per-kind options set by lvSelectionOpt_ItemCheck for Structure, Primary Key, Index,
        /// Check, Foreign Key and Trigger; they all start true to match the six list items that
        /// InitializeComponent creates already checked.
        /// </summary>
        private bool            bChkStruct = true;
        private bool            bChkPK = true;
        private bool            bChkIndex = true;
        private bool            bChkCheck = true;
        private bool            bChkForeignKey = true;
        private bool            bChkTrigger = true;

        private System.Windows.Forms.ImageList imgListTv;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkRecurseSelection;
        private System.Windows.Forms.ListView lvSelectionOpt;
        private System.Windows.Forms.Button cmdRebuildTV;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cboDatabase2;
        private System.Windows.Forms.ComboBox cboDatabase1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkExcludeDeletedObject;
        private System.Windows.Forms.Label lblBaseDetail;
        private System.Windows.Forms.Label lblCompareDetail;
        private System.Windows.Forms.ImageList imgCheckBoxes;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnDependency;
        /// <summary>
        /// Progress counter that buildTV advances as it adds nodes; it is read and written only
        /// through the StepCount property, which locks on the form.
        /// </summary>
        private int m_StepCount = 0;
        /// <summary>
        /// Dependency mode flag. tvDb's ChangeDependencyImage event sets it, and tvDb_AfterCheck
        /// also raises it briefly around a child's check change so that the child's own AfterCheck
        /// cascades to its children whatever the state above it.
        /// </summary>
        private bool m_bDependencyImage = false;
        private System.Windows.Forms.ComboBox cboBaseVersion;
        private System.Windows.Forms.ComboBox cboCompareVersion;
        private System.Windows.Forms.Label lblComparedVersion;
        private System.Windows.Forms.Label lblBaseVersion;
        private System.Windows.Forms.GroupBox groupBox3;
        private frmDBDiff m_frmDBDiff;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button btnDependending;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox chIc;
		private System.Windows.Forms.CheckBox chkWhiteSpace;
		private System.Windows.Forms.CheckBox chkComment;
        private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox chkNl;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnSaveProfile;
        private System.Windows.Forms.Button btnGetProfiles;
		/// <summary>
		/// Assigned by the owner; ArchiveProfile invokes it directly, so it has to be set before a
		/// profile is saved through frmProfiles.
		/// </summary>
		public ArchiveTheActiveProfile archiveTheActiveProfile = null;
		/// <summary>
		/// Assigned by the owner; SetArchivedProfile invokes it directly, so it has to be set
		/// before a profile is opened through frmProfiles.
		/// </summary>
		public LoadActiveProfileFromArchive loadActiveProfileFromArchive=null;
		/// <summary>
		/// The selection tree. Its node Tags drive all selection logic: the root has no Tag, group
		/// nodes hold a CompareType value, and table, constraint, procedure, view and function
		/// nodes hold their DataRow from m_DBDiff.TreeAllObects.
		/// </summary>
		private DBTreeView tvDb;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdCompare;
		private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button btnResetSelection;
        private System.Windows.Forms.Button btnSelectAll;
        /// <summary>
        /// Forces the next base-version selection to rebuild the tree even when the version number
        /// is unchanged. The constructor sets it, and so does picking a base archive database; the
        /// rebuild clears it.
        /// </summary>
        private bool m_bFirst = false;
        #endregion
        #region Initialization

        /// <summary>
        /// Only m_DBDiff and m_ArchivedProfile are stored before InitializeComponent wires the
        /// event handlers. The closing RefreshData(true) then fills the combos, applies the profile
        /// and, through the combo selection events, can build the tree, so both arguments must be
        /// fully usable when the form is created.
        /// </summary>
        public frmCompare(frmDBDiff in_frmDBDiff, DBDiff in_DBDiff, ArchivedProfile in_ArchivedProfile)
		{
            m_DBDiff = in_DBDiff;
            m_ArchivedProfile = in_ArchivedProfile;
            InitializeComponent();
            bChkStruct = true;
            bChkIndex = true;
            bChkPK = true;
            bChkCheck = true;
            bChkForeignKey = true;
            bChkTrigger = true;
            m_DontCheckAll = false;
            m_ChangeDBError = false;
            m_bDependencyImage = false;
            m_frmDBDiff = in_frmDBDiff;
            // Makes the first base-version selection raised during RefreshData build the tree even
            // if DBVersion already equals the chosen version.
            m_bFirst = true;
			// Passing true keeps m_Refreshing false while the combos are refilled, so the
			// selection events may rebuild the tree from the base database.
			RefreshData(true);
		}

        

		#endregion


        /// <summary>
        /// Releases the designer container, which owns tvDb and the image lists created with it,
        /// and then runs the base form's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support. Do not change
        /// </summary>
        private void InitializeComponent()
        {
			
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCompare));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
                                                                                                                    "Structure"}, 11, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
                                                                                                                    "Primary Key"}, 18, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
                                                                                                                    "Index"}, 5, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
                                                                                                                    "Check Constraints"}, 0, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
                                                                                                                    "Foreign Key"}, 3, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
                                                                                                                    "Trigger"}, 12, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            this.tvDb = new PelriLix.DBTreeView(this.components);
            this.imgCheckBoxes = new System.Windows.Forms.ImageList(this.components);
            this.imgListTv = new System.Windows.Forms.ImageList(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.cmdCompare = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.lvSelectionOpt = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.chkRecurseSelection = new System.Windows.Forms.CheckBox();
            this.cmdRebuildTV = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnResetSelection = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnGetProfiles = new System.Windows.Forms.Button();
            this.btnSaveProfile = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblBaseVersion = new System.Windows.Forms.Label();
            this.lblComparedVersion = new System.Windows.Forms.Label();
            this.cboCompareVersion = new System.Windows.Forms.ComboBox();
            this.cboBaseVersion = new System.Windows.Forms.ComboBox();
            this.lblCompareDetail = new System.Windows.Forms.Label();
            this.lblBaseDetail = new System.Windows.Forms.Label();
            this.cboDatabase2 = new System.Windows.Forms.ComboBox();
            this.cboDatabase1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.chkExcludeDeletedObject = new System.Windows.Forms.CheckBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnDependency = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.btnDependending = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkNl = new System.Windows.Forms.CheckBox();
            this.chIc = new System.Windows.Forms.CheckBox();
            this.chkWhiteSpace = new System.Windows.Forms.CheckBox();
            this.chkComment = new System.Windows.Forms.CheckBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgCheckBoxes
            // 
            this.imgCheckBoxes.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imgCheckBoxes.ImageSize = new System.Drawing.Size(16, 16);
            this.imgCheckBoxes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgCheckBoxes.ImageStream")));
            this.imgCheckBoxes.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imgListTv
            // 
            this.imgListTv.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListTv.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListTv.ImageStream")));
            this.imgListTv.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tvDb
            // 
            this.tvDb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvDb.CheckBoxes = true;
            this.tvDb.CheckStateImageList = this.imgCheckBoxes;
            this.tvDb.Font = new System.Drawing.Font("Arial", 9F);
            this.tvDb.ImageIndex = 17;
            this.tvDb.ImageList = this.imgListTv;
            this.tvDb.Location = new System.Drawing.Point(3, 32);
            this.tvDb.Name = "tvDb";
            this.tvDb.SelectedImageIndex = 17;
            this.tvDb.ShowLines = false;
            this.tvDb.ShowRootLines = false;
            this.tvDb.Size = new System.Drawing.Size(394, 440);
            this.tvDb.TabIndex = 0;
            this.tvDb.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvDb_AfterCheck);
            this.tvDb.ChangeDependencyImage += new PelriLix.DBTreeView.DependencyImageEventHandler(this.tvDb_ChangeDependencyImage);
            this.tvDb.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDb_AfterSelect);
            this.tvDb.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvDb_BeforeCheck);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 9F);
            this.label9.Location = new System.Drawing.Point(8, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 21);
            this.label9.TabIndex = 25;
            this.label9.Text = "Base SQL Objects ";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdCompare
            // 
            this.cmdCompare.BackColor = System.Drawing.Color.FromArgb(((byte)(207)), ((byte)(224)), ((byte)(238)));
            this.cmdCompare.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdCompare.Location = new System.Drawing.Point(500, 480);
            this.cmdCompare.Name = "cmdCompare";
            this.cmdCompare.Size = new System.Drawing.Size(78, 24);
            this.cmdCompare.TabIndex = 9;
            this.cmdCompare.Text = "Com&pare";
            this.cmdCompare.Click += new System.EventHandler(this.cmdCompare_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((byte)(207)), ((byte)(224)), ((byte)(238)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdCancel.Location = new System.Drawing.Point(592, 480);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(78, 24);
            this.cmdCancel.TabIndex = 10;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // lvSelectionOpt
            // 
            this.lvSelectionOpt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvSelectionOpt.CheckBoxes = true;
            this.lvSelectionOpt.Font = new System.Drawing.Font("Arial", 9F);
            listViewItem1.Checked = true;
            listViewItem1.StateImageIndex = 1;
            listViewItem2.Checked = true;
            listViewItem2.StateImageIndex = 1;
            listViewItem3.Checked = true;
            listViewItem3.StateImageIndex = 1;
            listViewItem4.Checked = true;
            listViewItem4.StateImageIndex = 1;
            listViewItem5.Checked = true;
            listViewItem5.StateImageIndex = 1;
            listViewItem6.Checked = true;
            listViewItem6.StateImageIndex = 1;
            this.lvSelectionOpt.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                                                                                            listViewItem1,
                                                                                            listViewItem2,
                                                                                            listViewItem3,
                                                                                            listViewItem4,
                                                                                            listViewItem5,
                                                                                            listViewItem6});
																																   
            this.lvSelectionOpt.Location = new System.Drawing.Point(-8, 0);
            this.lvSelectionOpt.Name = "lvSelectionOpt";
            this.lvSelectionOpt.Size = new System.Drawing.Size(264, 120);
            this.lvSelectionOpt.SmallImageList = this.imgListTv;
            this.lvSelectionOpt.TabIndex = 3;
            this.lvSelectionOpt.View = System.Windows.Forms.View.List;
            this.lvSelectionOpt.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvSelectionOpt_ItemCheck);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9F);
            this.label1.Location = new System.Drawing.Point(-8, -16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 16);
            this.label1.TabIndex = 39;
            this.label1.Text = "Selection Options";
            // 
            // chkRecurseSelection
            // 
            this.chkRecurseSelection.Checked = true;
            this.chkRecurseSelection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRecurseSelection.Font = new System.Drawing.Font("Arial", 9F);
            this.chkRecurseSelection.Location = new System.Drawing.Point(-8, 136);
            this.chkRecurseSelection.Name = "chkRecurseSelection";
            this.chkRecurseSelection.Size = new System.Drawing.Size(216, 24);
            this.chkRecurseSelection.TabIndex = 4;
            this.chkRecurseSelection.Text = "Inherit Selection From Parent";
            // 
            // cmdRebuildTV
            // 
            this.cmdRebuildTV.BackColor = System.Drawing.Color.FromArgb(((byte)(207)), ((byte)(224)), ((byte)(238)));
            this.cmdRebuildTV.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdRebuildTV.Location = new System.Drawing.Point(400, 480);
            this.cmdRebuildTV.Name = "cmdRebuildTV";
            this.cmdRebuildTV.Size = new System.Drawing.Size(88, 24);
            this.cmdRebuildTV.TabIndex = 8;
            this.cmdRebuildTV.Text = "Re&build Tree";
            this.cmdRebuildTV.Click += new System.EventHandler(this.cmdRebuildTV_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSelectAll);
            this.groupBox1.Controls.Add(this.btnResetSelection);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.btnGetProfiles);
            this.groupBox1.Controls.Add(this.btnSaveProfile);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.lblBaseVersion);
            this.groupBox1.Controls.Add(this.lblComparedVersion);
            this.groupBox1.Controls.Add(this.cboCompareVersion);
            this.groupBox1.Controls.Add(this.cboBaseVersion);
            this.groupBox1.Controls.Add(this.lblCompareDetail);
            this.groupBox1.Controls.Add(this.lblBaseDetail);
            this.groupBox1.Controls.Add(this.cboDatabase2);
            this.groupBox1.Controls.Add(this.cboDatabase1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox1.Location = new System.Drawing.Point(400, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 302);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Database Selection";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = System.Drawing.Color.FromArgb(((byte)(207)), ((byte)(224)), ((byte)(238)));
            this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSelectAll.Location = new System.Drawing.Point(144, 264);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(120, 24);
            this.btnSelectAll.TabIndex = 65;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnResetSelection
            // 
            this.btnResetSelection.BackColor = System.Drawing.Color.FromArgb(((byte)(207)), ((byte)(224)), ((byte)(238)));
            this.btnResetSelection.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnResetSelection.Location = new System.Drawing.Point(8, 264);
            this.btnResetSelection.Name = "btnResetSelection";
            this.btnResetSelection.Size = new System.Drawing.Size(128, 24);
            this.btnResetSelection.TabIndex = 64;
            this.btnResetSelection.Text = "&Reset Selection";
            this.btnResetSelection.Click += new System.EventHandler(this.btnResetSelection_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(36, 220);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(200, 3);
            this.groupBox5.TabIndex = 63;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "groupBox5";
            // 
            // btnGetProfiles
            // 
            this.btnGetProfiles.BackColor = System.Drawing.Color.FromArgb(((byte)(207)), ((byte)(224)), ((byte)(238)));
            this.btnGetProfiles.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGetProfiles.Location = new System.Drawing.Point(8, 232);
            this.btnGetProfiles.Name = "btnGetProfiles";
            this.btnGetProfiles.Size = new System.Drawing.Size(128, 24);
            this.btnGetProfiles.TabIndex = 61;
            this.btnGetProfiles.Text = "&Open Profile";
            this.btnGetProfiles.Click += new System.EventHandler(this.btnGetProfiles_Click);
            // 
            // btnSaveProfile
            // 
            this.btnSaveProfile.BackColor = System.Drawing.Color.FromArgb(((byte)(207)), ((byte)(224)), ((byte)(238)));
            this.btnSaveProfile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaveProfile.Location = new System.Drawing.Point(144, 232);
            this.btnSaveProfile.Name = "btnSaveProfile";
            this.btnSaveProfile.Size = new System.Drawing.Size(120, 24);
            this.btnSaveProfile.TabIndex = 62;
            this.btnSaveProfile.Text = "&Save Profile";
            this.btnSaveProfile.Click += new System.EventHandler(this.btnSaveProfile_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(40, 112);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 3);
            this.groupBox3.TabIndex = 41;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "groupBox3";
            // 
            // lblBaseVersion
            // 
            this.lblBaseVersion.Location = new System.Drawing.Point(16, 64);
            this.lblBaseVersion.Name = "lblBaseVersion";
            this.lblBaseVersion.Size = new System.Drawing.Size(128, 16);
            this.lblBaseVersion.TabIndex = 35;
            this.lblBaseVersion.Text = "Version:";
            // 
            // lblComparedVersion
            // 
            this.lblComparedVersion.Location = new System.Drawing.Point(16, 168);
            this.lblComparedVersion.Name = "lblComparedVersion";
            this.lblComparedVersion.Size = new System.Drawing.Size(104, 16);
            this.lblComparedVersion.TabIndex = 34;
            this.lblComparedVersion.Text = "Version:";
            // 
            // cboCompareVersion
            // 
            this.cboCompareVersion.Location = new System.Drawing.Point(16, 184);
            this.cboCompareVersion.Name = "cboCompareVersion";
            this.cboCompareVersion.Size = new System.Drawing.Size(248, 23);
            this.cboCompareVersion.TabIndex = 33;
            this.cboCompareVersion.SelectedIndexChanged += new System.EventHandler(this.cboCompareVersion_SelectedIndexChanged);
            // 
            // cboBaseVersion
            // 
            this.cboBaseVersion.Location = new System.Drawing.Point(16, 80);
            this.cboBaseVersion.Name = "cboBaseVersion";
            this.cboBaseVersion.Size = new System.Drawing.Size(248, 23);
            this.cboBaseVersion.TabIndex = 32;
            this.cboBaseVersion.SelectedIndexChanged += new System.EventHandler(this.cboBaseVersion_SelectedIndexChanged);
            // 
            // lblCompareDetail
            // 
            this.lblCompareDetail.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblCompareDetail.Location = new System.Drawing.Point(88, 128);
            this.lblCompareDetail.Name = "lblCompareDetail";
            this.lblCompareDetail.Size = new System.Drawing.Size(176, 16);
            this.lblCompareDetail.TabIndex = 31;
            this.lblCompareDetail.Text = "lblCompareDetail";
            this.lblCompareDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBaseDetail
            // 
            this.lblBaseDetail.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblBaseDetail.Location = new System.Drawing.Point(56, 24);
            this.lblBaseDetail.Name = "lblBaseDetail";
            this.lblBaseDetail.Size = new System.Drawing.Size(208, 16);
            this.lblBaseDetail.TabIndex = 29;
            this.lblBaseDetail.Text = "lblBaseDetail";
            this.lblBaseDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDatabase2
            // 
            this.cboDatabase2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDatabase2.Enabled = false;
            this.cboDatabase2.Location = new System.Drawing.Point(16, 144);
            this.cboDatabase2.Name = "cboDatabase2";
            this.cboDatabase2.Size = new System.Drawing.Size(248, 23);
            this.cboDatabase2.Sorted = true;
            this.cboDatabase2.TabIndex = 2;
            this.cboDatabase2.SelectedIndexChanged += new System.EventHandler(this.cboDatabase2_SelectedIndexChanged);
            // 
            // cboDatabase1
            // 
            this.cboDatabase1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDatabase1.Enabled = false;
            this.cboDatabase1.Location = new System.Drawing.Point(16, 40);
            this.cboDatabase1.Name = "cboDatabase1";
            this.cboDatabase1.Size = new System.Drawing.Size(248, 23);
            this.cboDatabase1.Sorted = true;
            this.cboDatabase1.TabIndex = 1;
            this.cboDatabase1.SelectedIndexChanged += new System.EventHandler(this.cboDatabase1_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9F);
            this.label4.Location = new System.Drawing.Point(16, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 16);
            this.label4.TabIndex = 25;
            this.label4.Text = "Base:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 9F);
            this.label8.Location = new System.Drawing.Point(16, 128);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 16);
            this.label8.TabIndex = 27;
            this.label8.Text = "Compared:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkExcludeDeletedObject
            // 
            this.chkExcludeDeletedObject.Checked = true;
            this.chkExcludeDeletedObject.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExcludeDeletedObject.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkExcludeDeletedObject.Font = new System.Drawing.Font("Arial", 9F);
            this.chkExcludeDeletedObject.Location = new System.Drawing.Point(16, 192);
            this.chkExcludeDeletedObject.Name = "chkExcludeDeletedObject";
            this.chkExcludeDeletedObject.Size = new System.Drawing.Size(224, 16);
            this.chkExcludeDeletedObject.TabIndex = 7;
            this.chkExcludeDeletedObject.Text = "Exclude compared DB new objects";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(15, 15);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnDependency
            // 
            this.btnDependency.BackColor = System.Drawing.Color.FromArgb(((byte)(207)), ((byte)(224)), ((byte)(238)));
            this.btnDependency.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDependency.Location = new System.Drawing.Point(8, 480);
            this.btnDependency.Name = "btnDependency";
            this.btnDependency.Size = new System.Drawing.Size(186, 24);
            this.btnDependency.TabIndex = 45;
            this.btnDependency.Text = "Ob&jects that depend on selection";
            this.btnDependency.Click += new System.EventHandler(this.btnDependency_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "garraNo.chm";
            // 
            // btnDependending
            // 
            this.btnDependending.BackColor = System.Drawing.Color.FromArgb(((byte)(207)), ((byte)(224)), ((byte)(238)));
            this.btnDependending.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDependending.Location = new System.Drawing.Point(200, 480);
            this.btnDependending.Name = "btnDependending";
            this.btnDependending.Size = new System.Drawing.Size(192, 24);
            this.btnDependending.TabIndex = 46;
            this.btnDependending.Text = "Objects that selection &depends on";
            this.btnDependending.Click += new System.EventHandler(this.btnDependending_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.chkRecurseSelection);
            this.groupBox2.Controls.Add(this.lvSelectionOpt);
            this.groupBox2.Location = new System.Drawing.Point(56, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 200);
            this.groupBox2.TabIndex = 47;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            this.groupBox2.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.chkNl);
            this.groupBox4.Controls.Add(this.chIc);
            this.groupBox4.Controls.Add(this.chkWhiteSpace);
            this.groupBox4.Controls.Add(this.chkComment);
            this.groupBox4.Controls.Add(this.chkExcludeDeletedObject);
            this.groupBox4.Location = new System.Drawing.Point(400, 256);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(272, 216);
            this.groupBox4.TabIndex = 48;
            this.groupBox4.TabStop = false;
            this.groupBox4.Enter += new System.EventHandler(this.groupBox4_Enter);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9F);
            this.label3.Location = new System.Drawing.Point(16, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 58;
            this.label3.Text = "Ignore";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkNl
            // 
            this.chkNl.Font = new System.Drawing.Font("Arial", 9F);
            this.chkNl.Location = new System.Drawing.Point(40, 120);
            this.chkNl.Name = "chkNl";
            this.chkNl.Size = new System.Drawing.Size(88, 16);
            this.chkNl.TabIndex = 55;
            this.chkNl.Text = "Empty Line";
            // 
            // chIc
            // 
            this.chIc.Font = new System.Drawing.Font("Arial", 9F);
            this.chIc.Location = new System.Drawing.Point(40, 144);
            this.chIc.Name = "chIc";
            this.chIc.Size = new System.Drawing.Size(160, 16);
            this.chIc.TabIndex = 56;
            this.chIc.Text = "Case Sensitive";
            // 
            // chkWhiteSpace
            // 
            this.chkWhiteSpace.Font = new System.Drawing.Font("Arial", 9F);
            this.chkWhiteSpace.Location = new System.Drawing.Point(40, 96);
            this.chkWhiteSpace.Name = "chkWhiteSpace";
            this.chkWhiteSpace.Size = new System.Drawing.Size(112, 16);
            this.chkWhiteSpace.TabIndex = 54;
            this.chkWhiteSpace.Text = "White Space";
            this.chkWhiteSpace.CheckedChanged += new System.EventHandler(this.chkWhiteSpace_CheckedChanged);
            // 
            // chkComment
            // 
            this.chkComment.Font = new System.Drawing.Font("Arial", 9F);
            this.chkComment.Location = new System.Drawing.Point(40, 168);
            this.chkComment.Name = "chkComment";
            this.chkComment.Size = new System.Drawing.Size(80, 16);
            this.chkComment.TabIndex = 57;
            this.chkComment.Text = "Comment";
            // 
            // imageList2
            // 
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmCompare
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((byte)(220)), ((byte)(229)), ((byte)(207)));
            this.ClientSize = new System.Drawing.Size(674, 511);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnDependending);
            this.Controls.Add(this.btnDependency);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdRebuildTV);
            this.Controls.Add(this.cmdCompare);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.tvDb);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.groupBox4);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, "DBCompare.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCompare";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Objects Selection";
            this.Load += new System.EventHandler(this.frmCompare_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
        {
        
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns Cancel to
            // the caller; nothing is written to m_DBDiff or the profile on this path.
            this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// The order of steps matters: settings are checked first, then the profile and the
		/// process-wide ignore flags are updated, then the lists are gathered and copied to
		/// m_DBDiff, and only a passing CompareValidate closes the dialog with OK.
		/// </summary>
		private void cmdCompare_Click(object sender, System.EventArgs e)
		{
            // Stops before anything is saved when both sides name the same database or the same
            // archived version; checkCompareSettings shows its own message.
            if (!checkCompareSettings())
                return;

            // The profile is updated before the empty-selection check below, so it keeps the
            // current tree state and options even when the compare is refused.
            SaveToActiveProfile();
            // These ignore options are static fields on Util, shared by the whole process;
            // setDetail copies them back into the checkboxes the next time this form refreshes.
            Util.m_BIsIgnoreEmptyLine = chkNl.Checked;
            Util.m_BIsIgnoreComment = chkComment.Checked;
            Util.m_BIsIgnoreCase = chIc.Checked;
            Util.m_BIsIgnoreWhiteSpace = chkWhiteSpace.Checked;
            // The four per-kind exclude flags are always set to true here; only
            // ExcludeAllDeletedObject, set further down, follows the checkbox.
            m_DBDiff.ExcludeDeletedTable = true;
            m_DBDiff.ExcludeDeletedView = true;
            m_DBDiff.ExcludeDeletedSP = true;
            m_DBDiff.ExcludeDeletedFN = true;
            // Rebuilds every list from the isCompared column that tvDb_AfterCheck keeps up to
            // date, so the lists reflect the rows rather than the visible tree nodes.
            getSelectedObjects();
            
            m_DBDiff.SelectedTables = m_TableList;
            m_DBDiff.SelectedSPs = m_SPList;
            m_DBDiff.SelectedViews = m_ViewList;
            m_DBDiff.SelectedIndexs = m_IndexList;
            m_DBDiff.SelectedPKs = m_PKList;
            m_DBDiff.SelectedChecks = m_CheckList;
            m_DBDiff.SelectedForeignKeys = m_ForeignKeyList;
            m_DBDiff.SelectedTriggers = m_TriggerList;
            m_DBDiff.SelectedFunctions = m_FunctionList;
            // All nine lists empty means no row is marked, or no object dataset was loaded; the
            // dialog stays open so the user can choose objects.
            if (m_TableList.Length == 0 && m_SPList.Length == 0 && m_ViewList.Length == 0 &&
                   m_IndexList.Length == 0 && m_PKList.Length == 0 && m_CheckList.Length == 0 &&
                   m_ForeignKeyList.Length == 0 && m_TriggerList.Length == 0 && m_FunctionList.Length == 0)
            {
                MessageBox.Show("Please Select objects to be compared.", Util.APPLICANION_NAME);
                return;
            }
            // The checkbox maps onto the single flag that covers objects that exist only in the
            // compared database.
            m_DBDiff.ExcludeAllDeletedObject = chkExcludeDeletedObject.Checked;

			try
			{
                // CompareValidate runs last, after every list is assigned; any exception is logged
                // and its message shown, and the dialog stays open.
                m_DBDiff.CompareValidate();
			}
			catch(Exception ex)
			{
                ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message);
                return;
			}
            // Reached only after validation succeeded, so a caller that sees OK finds the lists
            // and flags already assigned on m_DBDiff.
            this.DialogResult = DialogResult.OK;

		}

        /// <summary>
        /// Returns false and shows a message when the two sides cannot be compared. Version against
        /// version is refused when either database name is blank, or when both the database text
        /// and the version text match, e.g. the same database picked twice at the same version;
        /// database against database is refused when server and database names both match. Mixed
        /// connection types always pass, as do two versions of one archived database.
        /// </summary>
        private bool checkCompareSettings()
        {
            if (m_DBDiff.Base.GetConnectionType == ConnectionType.Version &&
                m_DBDiff.Compared.GetConnectionType == ConnectionType.Version)
            {
                if (cboDatabase1.Text.Trim() == String.Empty ||
                    cboDatabase2.Text.Trim() == String.Empty ||
                    (cboDatabase1.Text.Trim() == cboDatabase2.Text.Trim() && cboBaseVersion.Text.Trim() == cboCompareVersion.Text.Trim()))
                {
                    MessageBox.Show("Please select different Base and Compared archived versions.", Util.APPLICANION_NAME);
                    return false;
                }
            }

            if (m_DBDiff.Base.GetConnectionType == ConnectionType.Database &&
                m_DBDiff.Compared.GetConnectionType == ConnectionType.Database &&
                m_DBDiff.Base.ServerName == m_DBDiff.Compared.ServerName &&
                m_DBDiff.Base.DBName == m_DBDiff.Compared.DBName)
            {
                MessageBox.Show("Please select different Base and Compared databases.", Util.APPLICANION_NAME);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clears the per-kind lists so getSelectedObjects and the SelectedX properties start from
        /// nothing.
        /// </summary>
        private void ResetLists()
        { 
            m_TableList = "";
            m_SPList = "";
            m_ViewList = "";
            m_IndexList = "";
            m_PKList = "";
            m_CheckList = "";
            m_ForeignKeyList = "";
            m_TriggerList = "";
            m_FunctionList = "";
        }


		/// <summary>
		/// Reloads the object dataset for the base database and rebuilds the tree; all earlier
		/// checks are gone because every node is recreated.
		/// </summary>
		private void cmdRebuildTV_Click(object sender, System.EventArgs e)
		{
			ResetLists();
            buildTV();
		}

		/// <summary>
		/// The base combo works in one of two modes. Database mode stores the name, fetches its
		/// collation and rebuilds the tree; archive mode fills cboBaseVersion with the versions of
		/// the chosen database and lets the version handler rebuild the tree.
		/// </summary>
		private void cboDatabase1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (m_DBDiff.Base.GetConnectionType == ConnectionType.Database)
            {
                m_DBDiff.Base.DBName = cboDatabase1.Text.Trim();
                // Collation is looked up for the newly chosen database with the base connection
                // details and current DBVersion.
                m_DBDiff.Base.DBCollation = SQLDataManager.SPGetDBCollation(m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName,
                                                m_DBDiff.Base.UserName, m_DBDiff.Base.Password, m_DBDiff.Base.IsNTAuthentication, m_DBDiff.Base.DBVersion);
                if (m_ChangeDBError)
                {
                    m_ChangeDBError = false;
                    return;
                }
                // Skipped while RefreshData is refilling the combos without a forced refresh, so a
                // refresh that leaves the base database unchanged does not reload its objects.
                if (!m_Refreshing && !m_ChangeDBError)
                {
                    // Detaching the handler keeps a selection change raised during DoEvents or the
                    // rebuild from re-entering; the finally block reattaches it and restores the
                    // cursor even when buildTV throws.
                    this.cboDatabase1.SelectedIndexChanged -= new System.EventHandler(this.cboDatabase1_SelectedIndexChanged);
                    // Lets pending window messages run so the combo shows its new text before the
                    // object load starts.
                    Application.DoEvents();
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        try
                        {
                            buildTV();
                        }
                        catch(Exception ex)
                        {
                            ApplicationLog.WriteInfo(ex);
                            throw ex;
                        }
                    }
                    finally
                    {
                        this.cboDatabase1.SelectedIndexChanged += new System.EventHandler(this.cboDatabase1_SelectedIndexChanged);
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            else
            {
                // Archive mode: forces the version selection made below to rebuild the tree even
                // if its number matches the current DBVersion.
                m_bFirst = true;
                string sSelectedVersionName = ((ComboBox)sender).Text;
                m_DBDiff.Base.DBName = sSelectedVersionName;
                // An empty name leaves DBName blank and the version combo as it was.
                if (sSelectedVersionName == string.Empty)
                    return;
                cboBaseVersion.Items.Clear();
                if (m_DBDiff.Base.ArchivedVersionVersionList != null)
                    m_DBDiff.Base.ArchivedVersionVersionList.Clear();
                // Sorting by version descending puts the highest version number at item 0, which
                // is also what GetSelectedItemIndexByTableRow falls back to.
                string sSort = m_DBDiff.Base.ArchivedVersionDataBaseList.VersionColumn.ColumnName + " DESC";
                // Copies into the per-database version list only the archived rows whose DBName
                // equals the chosen name, passed as a quoted literal, in descending version order.
                m_DBDiff.Base.ArchivedVersionVersionList =
                    (DBDSArchivedVersion.ArchivedVersionDataTable)(Util.CopyPartOfDataTable(m_DBDiff.Base.ArchivedVersionDataBaseList,
                    m_DBDiff.Base.ArchivedVersionDataBaseList.DBNameColumn.ColumnName, "'" + sSelectedVersionName + "'", sSort));
                if(m_DBDiff.Base.ArchivedVersionVersionList != null &&
                    m_DBDiff.Base.ArchivedVersionVersionList.Count > 0)
                {
                    string sVersionItemString;
                    foreach (DBDSArchivedVersion.ArchivedVersionRow Row in m_DBDiff.Base.ArchivedVersionVersionList.Rows)
                    {
                        sVersionItemString = string.Empty;
                        if(!Row.IsVersionDateNull())
                            sVersionItemString = Row.VersionDate.ToShortDateString() + "(" + Row.VersionDate.ToString("t",DateTimeFormatInfo.InvariantInfo) + ")";
                        if(!Row.IsLabelNull() && Row.Label != string.Empty)
                        {
                            sVersionItemString = sVersionItemString + " " + Row.Label;
                        }                      
                        if (sVersionItemString != string.Empty)
                        {
                            cboBaseVersion.Items.Add(sVersionItemString.Trim());
                        } else
                        {
                            ApplicationLog.WriteError("cboDatabase1_SelectedIndexChanged() gets empty version name");
                        }
                    }
                    // Items were cleared above, so setting an index of 0 or more always changes
                    // the selection and raises cboBaseVersion_SelectedIndexChanged, which rebuilds
                    // the tree because m_bFirst is set.
                    cboBaseVersion.SelectedIndex =
                        GetSelectedItemIndexByTableRow(m_DBDiff.Base.ArchivedVersionVersionList, m_DBDiff.Base.DBVersion);
                }
            }
		}

		/// <summary>
		/// Mirrors cboDatabase1's handler for the compared side, but it never rebuilds the tree,
		/// since tvDb only lists base objects. Database mode refreshes collation and case
		/// sensitivity; archive mode refills cboCompareVersion the same way the base side fills
		/// cboBaseVersion.
		/// </summary>
		private void cboDatabase2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (m_DBDiff.Compared.GetConnectionType == ConnectionType.Database)
            {
                m_DBDiff.Compared.DBName = cboDatabase2.Text.Trim();
                m_DBDiff.Compared.DBCollation = SQLDataManager.SPGetDBCollation(m_DBDiff.Compared.ServerName, m_DBDiff.Compared.DBName,
                                                                    m_DBDiff.Compared.UserName, m_DBDiff.Compared.Password,
                                                                    m_DBDiff.Compared.IsNTAuthentication, m_DBDiff.Compared.DBVersion);
                // Called after the compared collation is stored, so it runs with the newly
                // selected database's values in place.
                m_DBDiff.SetCaseSensetivityForCompare();
            }
            else
            {
                string sSelectedVersionName = ((ComboBox)sender).Text;
                m_DBDiff.Compared.DBName = sSelectedVersionName;
                if (sSelectedVersionName == string.Empty)
                    return;
                cboCompareVersion.Items.Clear();
                if (m_DBDiff.Compared.ArchivedVersionVersionList != null)
                    m_DBDiff.Compared.ArchivedVersionVersionList.Clear();
                string sSort = m_DBDiff.Compared.ArchivedVersionDataBaseList.VersionColumn.ColumnName + " DESC";
                m_DBDiff.Compared.ArchivedVersionVersionList =
                    (DBDSArchivedVersion.ArchivedVersionDataTable)(Util.CopyPartOfDataTable(m_DBDiff.Compared.ArchivedVersionDataBaseList,
                    m_DBDiff.Compared.ArchivedVersionDataBaseList.DBNameColumn.ColumnName, "'" + sSelectedVersionName + "'", sSort));
                if (m_DBDiff.Compared.ArchivedVersionVersionList != null &&
                    m_DBDiff.Compared.ArchivedVersionVersionList.Count > 0)
                {
                    string sVersionItemString;
                    foreach (DBDSArchivedVersion.ArchivedVersionRow Row in m_DBDiff.Compared.ArchivedVersionVersionList.Rows)
                    {
                        sVersionItemString = string.Empty;
                        if (!Row.IsVersionDateNull())
                            sVersionItemString = Row.VersionDate.ToShortDateString() + "(" + Row.VersionDate.ToString("t", DateTimeFormatInfo.InvariantInfo) + ")";
                        if (!Row.IsLabelNull() && Row.Label != string.Empty)
                        {
                            sVersionItemString = sVersionItemString + " " + Row.Label;
                        }
                        if (sVersionItemString != string.Empty)
                        {
                            cboCompareVersion.Items.Add(sVersionItemString.Trim());
                        }else
                        {
                            ApplicationLog.WriteError("cboDatabase1_SelectedIndexChanged() gets empty version name");
                        }
                    }
                    // Selecting an item raises cboCompareVersion_SelectedIndexChanged, which
                    // stores the compared version and refreshes its collation.
                    cboCompareVersion.SelectedIndex =
                        GetSelectedItemIndexByTableRow(m_DBDiff.Compared.ArchivedVersionVersionList, m_DBDiff.Compared.DBVersion);
                }             
            }
		}

		/// <summary>
		/// Keeps the tree's checks and the rows' isCompared values consistent. A check change
		/// cascades down to the children: each child's assignment raises this handler again for
		/// that child. Checking a constraint or constraint group also pulls its table up to
		/// checked. tvDb's check state, read through GetCheckState and SetCheckState, is tracked
		/// apart from the Checked property and decides which path is taken.
		/// </summary>
		private void tvDb_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Consumes the guard raised at the parent-check steps below: the nested event for the
			// table node returns here, so checking one constraint does not check the table's other
			// groups.
			if (m_DontCheckAll)
			{
				m_DontCheckAll = false;
				return;
			}
            // The node's check is mirrored into its row's isCompared column; getSelectedObjects
            // builds the compare lists from that column, not from the tree.
            if (e.Node.Tag is DataRow)
            {
                ((DataRow)e.Node.Tag)["isCompared"] = e.Node.Checked;
            }

            // A checked node whose parent or grandparent is fully Checked in tvDb's check state,
            // or one checked in dependency mode, gets the Checked state as well, so the state
            // images stay consistent down the hierarchy.
            if (e.Node.Parent != null)
            {
				if ((e.Node.Checked && m_bDependencyImage) ||
				   ((tvDb.GetCheckState(e.Node.Parent) == CheckState.Checked ||
					 tvDb.GetCheckState(e.Node.Parent.Parent) == CheckState.Checked) && e.Node.Checked))
				{
					tvDb.SetCheckState(e.Node, CheckState.Checked);
				}
            }
            bool bChecked;
			CompareType ct;
            foreach (TreeNode tNode in e.Node.Nodes)
            {
                // bChecked starts as the opposite of the node's new state: when unchecking it is
                // true, so the final else-if clears every child; when checking it stays false
                // unless the switch sets it.
                bChecked = !e.Node.Checked;
                // The switch runs only when checking; Util.GetCompareType is called on both kinds
                // of Tag, a CompareType value on group nodes and a DataRow on object nodes.
                if (tNode.Tag != null && e.Node.Checked)
                {
                    ct = Util.GetCompareType(tNode.Tag);
					switch (ct)
					{
						// Group and table children are only marked here; the common step after the
						// switch decides whether they actually change.
						case CompareType.All_Tables:
						case CompareType.All_SP:
						case CompareType.All_Function:
						case CompareType.All_Views:
							bChecked = true;
							break;
						case CompareType.Table:
							bChecked = true;
							break;
						case CompareType.All_Index:
						case CompareType.Index:
						case CompareType.PrimaryKey:
						case CompareType.Unique:
							// Index, primary key and unique children follow a checked Index group
							// parent and otherwise default to true; they are set inside the switch
							// only in dependency mode or when e.Node's parent is fully Checked.
							if (tNode.Parent.Tag != null && Util.GetCompareType(tNode.Parent.Tag) == CompareType.All_Index && tNode.Parent.Checked)
								bChecked = tNode.Parent.Checked;
							else if (ct == CompareType.PrimaryKey)
								bChecked = true;
							else
								bChecked = true;
							if (!m_bDependencyImage && (tvDb.GetCheckState(e.Node.Parent) != CheckState.Checked))
							{
								break;
							}
							// The flag is raised around the assignment so that the child's own
							// AfterCheck cascades to its children, then lowered again before the
							// next child.
							m_bDependencyImage = true;
							tNode.Checked = bChecked;
							m_bDependencyImage = false;
                            if (tNode.Tag is DataRow)
                            {
                                ((DataRow)tNode.Tag)["isCompared"] = bChecked;
                            }
							break;
						case CompareType.All_Check:
						case CompareType.Check:
							if (tNode.Parent.Tag != null && Util.GetCompareType(tNode.Parent.Tag) == CompareType.All_Check && tNode.Parent.Checked)
								bChecked = tNode.Parent.Checked;
							else
								bChecked = true;
							if (!m_bDependencyImage && (tvDb.GetCheckState(e.Node.Parent) != CheckState.Checked))
							{
								break;
							}
							m_bDependencyImage = true;
							tNode.Checked = bChecked;
							m_bDependencyImage = false;
                            if (tNode.Tag is DataRow)
                            {
                                ((DataRow)tNode.Tag)["isCompared"] = bChecked;
                            }
							break;
						case CompareType.All_Foreign_Key:
						case CompareType.Foreign_Key:
							if (tNode.Parent.Tag != null && Util.GetCompareType(tNode.Parent.Tag) == CompareType.All_Foreign_Key && tNode.Parent.Checked)
								bChecked = tNode.Parent.Checked;
							else
								bChecked = true;
							if (!m_bDependencyImage && (tvDb.GetCheckState(e.Node.Parent) != CheckState.Checked))
							{
								break;
							}
							m_bDependencyImage = true;
							tNode.Checked = bChecked;
							m_bDependencyImage = false;
                            if (tNode.Tag is DataRow)
                            {
                                ((DataRow)tNode.Tag)["isCompared"] = bChecked;
                            }
							break;
						case CompareType.All_Trigger:
						case CompareType.Trigger:
							if (tNode.Parent.Tag != null && Util.GetCompareType(tNode.Parent.Tag) == CompareType.All_Trigger && tNode.Parent.Checked)
								bChecked = tNode.Parent.Checked;
							else
								bChecked = true;
							if (!m_bDependencyImage && (tvDb.GetCheckState(e.Node.Parent) != CheckState.Checked))
							{
								break;
							}
							m_bDependencyImage = true;
							tNode.Checked = bChecked;
							m_bDependencyImage = false;
                            if (tNode.Tag is DataRow)
                            {
                                ((DataRow)tNode.Tag)["isCompared"] = bChecked;
                            }
							break;
						// Procedures, functions and views are set inside the switch only in
						// dependency mode or under a fully Checked parent state; otherwise the
						// common step below handles them.
						case CompareType.SP:
							bChecked = true;
							if (m_bDependencyImage || tvDb.GetCheckState(e.Node.Parent) == CheckState.Checked)
							{
								m_bDependencyImage = true;
								tNode.Checked = bChecked;
								m_bDependencyImage = false;
                                if (tNode.Tag is DataRow)
                                {
                                    ((DataRow)tNode.Tag)["isCompared"] = bChecked;
                                }
							}
							break;
						case CompareType.Function:
							bChecked = true;
							if (m_bDependencyImage || tvDb.GetCheckState(e.Node.Parent) == CheckState.Checked)
							{
								m_bDependencyImage = true;
								tNode.Checked = bChecked;
								m_bDependencyImage = false;
                                if (tNode.Tag is DataRow)
                                {
                                    ((DataRow)tNode.Tag)["isCompared"] = bChecked;
                                }
							}
							break;

						case CompareType.View:
							bChecked = true;
							if (m_bDependencyImage || tvDb.GetCheckState(e.Node.Parent) == CheckState.Checked)
							{
								m_bDependencyImage = true;
								tNode.Checked = bChecked;
								m_bDependencyImage = false;
                                if (tNode.Tag is DataRow)
                                {
                                    ((DataRow)tNode.Tag)["isCompared"] = bChecked;
                                }
							}
							break;
					}
                }
                // Common step for every child. In dependency mode, or when e.Node's parent is
                // fully Checked, the child copies e.Node's check, with the flag raised when
                // checking. Otherwise it copies the check only when bChecked is true. For example,
                // unchecking a table whose root is not Checked leaves bChecked true, so each
                // constraint group is unchecked and its own AfterCheck clears the leaves and their
                // isCompared values.
                if (m_bDependencyImage || (tvDb.GetCheckState(e.Node.Parent) == CheckState.Checked))
                {
                    if (e.Node.Checked)
					{
						m_bDependencyImage = true;
						tNode.Checked = true;
						m_bDependencyImage = false;
                        if (tNode.Tag is DataRow)
                        {
                            ((DataRow)tNode.Tag)["isCompared"] = true;
                        }
					}
                    else
					{
						tNode.Checked = false;
                        if (tNode.Tag is DataRow)
                        {
                            ((DataRow)tNode.Tag)["isCompared"] = false;
                        }
					}
                }
                else if (bChecked)
				{
                    tNode.Checked = e.Node.Checked;

                    if (tNode.Tag is DataRow)
                    {
                        ((DataRow)tNode.Tag)["isCompared"] = e.Node.Checked;
                    }
				}
            
            }
            // Upward step: checking a constraint group or a single constraint also checks its
            // table when the test below finds it unchecked, so a selected constraint is not left
            // under an unselected table.
            if (e.Node.Tag != null && e.Node.Checked)
            {
                ct = Util.GetCompareType(e.Node.Tag);
                if (ct == CompareType.All_Index || ct == CompareType.All_Check || 
                    ct == CompareType.All_Foreign_Key || ct == CompareType.All_Trigger)
                {
                    if (!e.Node.Parent.Checked)
                    {
                        // When e.Node is fully Checked, the table gets the Checked state and its
                        // isCompared directly; otherwise its Checked property is set with
                        // m_DontCheckAll raised, so the table's AfterCheck returns at once and its
                        // other groups keep their state.
                        if (tvDb.GetCheckState(e.Node) == CheckState.Checked)
                        {
                            tvDb.SetCheckState(e.Node.Parent,CheckState.Checked);
                            if (e.Node.Parent.Tag is DataRow)
                            {
                                ((DataRow)e.Node.Parent.Tag)["isCompared"] = true;
                            }
                        }
                        else
                        {
                            m_DontCheckAll = true;
                            e.Node.Parent.Checked = true;
                            m_DontCheckAll = false;
                            if (e.Node.Parent.Tag is DataRow)
                            {
                                ((DataRow)e.Node.Parent.Tag)["isCompared"] = true;
                            }
                        }
                    }
                }
                // For a single constraint the unchecked test reads its group node, while the
                // change goes to the grandparent, which is the table.
                if (ct == CompareType.Index || ct == CompareType.PrimaryKey ||
                    ct == CompareType.Unique ||ct == CompareType.Check ||
                    ct == CompareType.Foreign_Key || ct == CompareType.Trigger )
                {
                    if (!e.Node.Parent.Checked)
                    {
                        if (tvDb.GetCheckState(e.Node) == CheckState.Checked)
                        {
                            tvDb.SetCheckState(e.Node.Parent.Parent,CheckState.Checked);
                            if (e.Node.Parent.Parent.Tag is DataRow)
                            {
                                ((DataRow)e.Node.Parent.Parent.Tag)["isCompared"] = true;
                            }
                        }
                        else
                        {
                            m_DontCheckAll = true;
                            e.Node.Parent.Parent.Checked = true;
                            m_DontCheckAll = false;
                            if (e.Node.Parent.Parent.Tag is DataRow)
                            {
                                ((DataRow)e.Node.Parent.Parent.Tag)["isCompared"] = true;
                            }
                        }
                    }
                }
            }
		}


		private void tvDb_AfterCheckTmp(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (m_DontCheckAll)
			{
				m_DontCheckAll = false;
				return;
			}

            if (e.Node.Parent != null)
            {
                if ((e.Node.Checked && m_bDependencyImage) ||
				   ((tvDb.GetCheckState(e.Node.Parent) == CheckState.Checked ||
					 tvDb.GetCheckState(e.Node.Parent.Parent) == CheckState.Checked) && e.Node.Checked))
				{
					tvDb.SetCheckState(e.Node, CheckState.Checked);
				}
            }
            bool bChecked;
			foreach (TreeNode tNode in e.Node.Nodes)
            {
                bChecked = !e.Node.Checked;
                if (tNode.Tag != null && e.Node.Checked)
                {
                    switch ((CompareType) tNode.Tag)
                    {
                        case CompareType.All_Tables:
                        case CompareType.All_SP:
                        case CompareType.All_Function:
                        case CompareType.All_Views:
                            bChecked = true;
                            break;
                        case CompareType.Table:
                            bChecked = bChkStruct;
                            break;
                        case CompareType.All_Index:
                        case CompareType.Index:
                        case CompareType.PrimaryKey:
                            if (tNode.Parent.Tag != null && (CompareType) tNode.Parent.Tag == CompareType.All_Index && tNode.Parent.Checked)
                                bChecked = tNode.Parent.Checked;
                            else if ((CompareType)tNode.Tag == CompareType.PrimaryKey)
                                bChecked = bChkPK;
                            else
                                bChecked = bChkIndex;
                            if (!m_bDependencyImage && (tvDb.GetCheckState(e.Node.Parent) != CheckState.Checked))
                            {
                                break;
                            }
							m_bDependencyImage = true;
                            tNode.Checked = bChecked;
							m_bDependencyImage = false;
                            break;
                        case CompareType.All_Check:
                        case CompareType.Check:
                            if (tNode.Parent.Tag != null && (CompareType)tNode.Parent.Tag == CompareType.All_Check && tNode.Parent.Checked)
                                bChecked = tNode.Parent.Checked;
                            else
                                bChecked = bChkCheck;
                            if (!m_bDependencyImage && (tvDb.GetCheckState(e.Node.Parent) != CheckState.Checked))
                            {
                                break;
                            }
							m_bDependencyImage = true;
                            tNode.Checked = bChecked;
							m_bDependencyImage = false;
                            break;
                        case CompareType.All_Foreign_Key:
                        case CompareType.Foreign_Key:
                            if (tNode.Parent.Tag != null && (CompareType)tNode.Parent.Tag == CompareType.All_Foreign_Key && tNode.Parent.Checked)
                                bChecked = tNode.Parent.Checked;
                            else
                                bChecked = bChkForeignKey;
                            if (!m_bDependencyImage && (tvDb.GetCheckState(e.Node.Parent) != CheckState.Checked))
                            {
                                break;
                            }
							m_bDependencyImage = true;
                            tNode.Checked = bChecked;
							m_bDependencyImage = false;
                            break;
                        case CompareType.All_Trigger:
                        case CompareType.Trigger:
                            if (tNode.Parent.Tag != null && (CompareType)tNode.Parent.Tag == CompareType.All_Trigger && tNode.Parent.Checked)
                                bChecked = tNode.Parent.Checked;
                            else
                                bChecked = bChkTrigger;
                            if (!m_bDependencyImage && (tvDb.GetCheckState(e.Node.Parent) != CheckState.Checked))
                            {
                                break;
                            }
							m_bDependencyImage = true;
                            tNode.Checked = bChecked;
							m_bDependencyImage = false;
                            break;
                        case CompareType.SP:
                            bChecked = true;
                            if (m_bDependencyImage || tvDb.GetCheckState(e.Node.Parent) == CheckState.Checked)
                            {
                                m_bDependencyImage = true;
                                tNode.Checked = bChecked;
                                m_bDependencyImage = false;
                            }
                            break;
                        case CompareType.Function:
                            bChecked = true;
                            if (m_bDependencyImage || tvDb.GetCheckState(e.Node.Parent) == CheckState.Checked)
                            {
                                m_bDependencyImage = true;
                                tNode.Checked = bChecked;
                                m_bDependencyImage = false;
                            }
                            break;

                        case CompareType.View:
                            bChecked = true;
                            if (m_bDependencyImage || tvDb.GetCheckState(e.Node.Parent) == CheckState.Checked)
                            {
                                m_bDependencyImage = true;
                                tNode.Checked = bChecked;
                                m_bDependencyImage = false;
                            }
                            break;
                    }
                }
                if (m_bDependencyImage || (tvDb.GetCheckState(e.Node.Parent) == CheckState.Checked))
                {
                    if (e.Node.Checked)
					{
						m_bDependencyImage = true;
						tNode.Checked = true;
						m_bDependencyImage = false;
					}
                    else
                        tNode.Checked = false;
                }
                else if (bChecked)
                    tNode.Checked = e.Node.Checked;

            }
            if (e.Node.Tag != null && e.Node.Checked)
            {
                if ((CompareType)e.Node.Tag == CompareType.All_Index || (CompareType)e.Node.Tag == CompareType.All_Check ||
                    (CompareType)e.Node.Tag == CompareType.All_Foreign_Key || (CompareType)e.Node.Tag == CompareType.All_Trigger)
                {
                    if (!e.Node.Parent.Checked)
                    {
                        if (tvDb.GetCheckState(e.Node) == CheckState.Checked)
                            tvDb.SetCheckState(e.Node.Parent,CheckState.Checked);
                        else
                        {
                            m_DontCheckAll = true;
                            e.Node.Parent.Checked = true;
                            m_DontCheckAll = false;
                        }
                    }
                }
                if ((CompareType)e.Node.Tag == CompareType.Index || (CompareType)e.Node.Tag == CompareType.PrimaryKey ||
                    (CompareType)e.Node.Tag == CompareType.Check || (CompareType)e.Node.Tag == CompareType.Foreign_Key ||
                    (CompareType)e.Node.Tag == CompareType.Trigger)
                {
                    if (!e.Node.Parent.Checked)
                    {
                        if (tvDb.GetCheckState(e.Node) == CheckState.Checked)
                            tvDb.SetCheckState(e.Node.Parent,CheckState.Checked);
                        else
                        {
                            m_DontCheckAll = true;
                            e.Node.Parent.Parent.Checked = true;
                            m_DontCheckAll = false;
                        }
                    }
                }
            }
		}

		/// <summary>
		/// Runs when an item in the selection-options list is toggled. It records the new option in
		/// the matching bChk field and, when inheriting from the parent is on, pushes the new state
		/// onto matching group nodes in the tree.
		/// </summary>
		private void lvSelectionOpt_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			CompareType ctChild = CompareType.Table;
            CompareType ctParent = CompareType.All_Tables;
            bool bChecked = false;
            // ItemCheck fires before the item changes, so the new state is the opposite of
            // e.CurrentValue.
            bChecked = (e.CurrentValue == CheckState.Checked) ? false : true;
            // Indexes follow the item order set in InitializeComponent: 0 Structure, 1 Primary
            // Key, 2 Index, 3 Check Constraints, 4 Foreign Key, 5 Trigger; any other index returns
            // without changes.
            switch (e.Index)
            {
                // Structure only records bChkStruct; ctParent stays All_Tables, and that value
                // skips the tree update below.
                case 0:
                    bChkStruct = bChecked;
                    break;
                case 1:
                    ctChild = CompareType.All_Index;
                    ctParent = CompareType.PrimaryKey;
                    bChkPK = bChecked;
                    break;
                case 2:
                    ctChild = CompareType.All_Index;
                    ctParent = CompareType.Index;
                    bChkIndex = bChecked;
                    break;
                case 3:
                    ctChild = CompareType.All_Check;
                    ctParent = CompareType.Check;
                    bChkCheck = bChecked;
                    break;
                case 4:
                    ctChild = CompareType.All_Foreign_Key;
                    ctParent = CompareType.Foreign_Key;
                    bChkForeignKey = bChecked;
                    break;
                case 5:
                    ctChild = CompareType.All_Trigger;
                    ctParent = CompareType.Trigger;
                    bChkTrigger = bChecked;
                    break;
                default:
                    return;
            }


            // changeSelectionByParent matches nodes on the type passed first, ctChild: group nodes
            // of that type under a checked table take the new state, and their AfterCheck cascades
            // to the constraints. Items 1 and 2 both pass All_Index, so both act on the same Index
            // groups.
            if (chkRecurseSelection.Checked && ctParent != CompareType.All_Tables)
            {
                changeSelectionByParent(tvDb.Nodes, ctChild, ctParent, bChecked);
            }
		}

		/// <summary>
		/// Full reset. It clears the lists and rebuilds the tree from the current base, refreshes
		/// the combos and profile with a forced refresh, and then asks tvDb to check every node.
		/// </summary>
		public void RefreshData()
		{
            ResetLists();
            buildTV();
			RefreshData(true);
            tvDb.CheckAllNodes();
		}

        /// <summary>
        /// Swaps in a different profile before refreshing, so the AssignProfile call at the end of
        /// RefreshData applies the new one.
        /// </summary>
        public void RefreshData(bool in_RefreshDB, ArchivedProfile in_ArchivedProfile)
        {
            m_ArchivedProfile = in_ArchivedProfile;
            RefreshData(in_RefreshDB);
        }

        /// <summary>
        /// DataTable.Clone copies only the schema, so both version lists become empty tables of the
        /// same typed shape; they are filled again when a database is picked in each combo.
        /// </summary>
        public void RefreshData(DBDSArchivedVersion.ArchivedVersionDataTable dtBaseVersions, 
            DBDSArchivedVersion.ArchivedVersionDataTable dtComparedVersions, bool in_RefreshDB)
        {
            m_DBDiff.Base.ArchivedVersionVersionList = (DBDSArchivedVersion.ArchivedVersionDataTable)dtBaseVersions.Clone();
            m_DBDiff.Compared.ArchivedVersionVersionList = (DBDSArchivedVersion.ArchivedVersionDataTable)dtComparedVersions.Clone();
            RefreshData(in_RefreshDB);
        }


		/// <summary>
		/// Refreshes the two sides in a fixed order: archived-version lists, then the combos, then
		/// the tree layout, then the labels, and finally the profile.
		/// </summary>
		public void RefreshData(bool in_RefreshDB)
		{
            // Reloads each archive-type server's version rows first, so buildDBCombo sees the
            // current set of archived databases.
            updateVersionList();
            // m_Refreshing stays true, muting cboDatabase1's tree rebuild, only when the refresh
            // is not forced and the base DBName already matches the combo text. A forced refresh
            // still lets the rebuild run even when the name is the same.
            m_Refreshing = true;
            m_DontCheckAll = false;

            if (m_DBDiff.Base.DBName != cboDatabase1.Text.Trim() || in_RefreshDB)
            {
                m_Refreshing = false;
            }

            ResetLists();
            // Base goes before compared; each call fills its combo and selects the stored DBName,
            // and the resulting selection events may rebuild the tree or fill the version combo.
            RefreshServerData(m_DBDiff.Base, cboDatabase1, cboBaseVersion);
            RefreshServerData(m_DBDiff.Compared, cboDatabase2, cboCompareVersion);            
            m_Refreshing = false;
            // Reapplies the checkbox images and the expand and select layout, since the events
            // above may or may not have rebuilt the tree.
            if (tvDb.Nodes.Count != 0)
            {
                tvDb.SetImageCheckBox();
                tvDb.Nodes[0].Expand();
                for (int i = 0; i < tvDb.Nodes[0].Nodes.Count; i++)
                {
                    tvDb.Nodes[0].Nodes[i].Expand();
                }
                tvDb.SelectedNode = tvDb.Nodes[0];
                tvDb.Nodes[0].EnsureVisible();
            }
            // setDetail loads the ignore checkboxes from the static Util flags, and then
            // AssignProfile overwrites them with the profile's settings, so the profile's values
            // are the ones shown.
            setDetail();
            AssignProfile();
		}

        /// <summary>
        /// Fills one side's database combo and selects its stored DBName, then enables or disables
        /// the version combo to suit the connection type.
        /// </summary>
        private void RefreshServerData(ServerDB inServerDB, ComboBox inDBComboBox, ComboBox inVersionComboBox)
        {
            buildDBCombo(inServerDB, inDBComboBox, inVersionComboBox);
            inDBComboBox.SelectedItem = inServerDB.DBName;

            // Database mode has no versions, so the version combo is emptied, deselected and
            // disabled.
            if (inServerDB.GetConnectionType == ConnectionType.Database)
            {
                inVersionComboBox.SelectedIndex = -1;
                inVersionComboBox.Items.Clear();
                inVersionComboBox.Enabled = false;
            }
            else
            {
                // Archive mode reassigns the current item and then enables version picking.
                inDBComboBox.SelectedItem = inDBComboBox.SelectedItem;
                inVersionComboBox.Enabled = true;
            }
        }

        /// <summary>
        /// Applies m_ArchivedProfile to the form. It clears the Confirmation bit in
        /// ProfileFormUsage, selects the stored database names, copies the option checkboxes, and
        /// then marks the tables, views, procedures and functions listed as selected in the
        /// profile.
        /// </summary>
        private void AssignProfile()
        {
            // first we set profile settings accoriding to the profile archived fields
            m_ArchivedProfile.ProfileFormUsage = m_ArchivedProfile.ProfileFormUsage & ~ProfileFormUsage.Confirmation;
            // Database combos are chosen before objects are marked, because picking a base
            // database can rebuild the tree and drop marks made earlier. Settings[0] must exist.
            selectCboItem(cboDatabase1, m_ArchivedProfile.Settings[0].BaseDBName);
            selectCboItem(cboDatabase2, m_ArchivedProfile.Settings[0].ComparedDBName);
            chkExcludeDeletedObject.Checked = m_ArchivedProfile.Settings[0].ExcludeComparedDBNewObjects;
            chkWhiteSpace.Checked = m_ArchivedProfile.Settings[0].IgnoreWhiteSpace;
            chIc.Checked = m_ArchivedProfile.Settings[0].IgnoreCaseSensitivity;
            chkComment.Checked = m_ArchivedProfile.Settings[0].IgnoreComments;
            chkNl.Checked = m_ArchivedProfile.Settings[0].IgnoreEmptyLine;

            // now we select objects from selected objects listing and then mark the apropriate object

            // Tables
            DataRow[] drObjects = m_ArchivedProfile.SelectedObjects.Select("IsSelectedForSchemaComparison = 1 and ObjectType = '"
                + Util.GetDescription(ProfileObjectsType.Table) + "'", "ObjectName");
            // Only rows with IsSelectedForSchemaComparison = 1 and the given ObjectType, sorted by
            // ObjectName, are passed along with the matching top-level node title; constraint
            // selections are not restored from the profile here.
            m_ArchivedProfile.AssignProfileObjectsToTree(tvDb, Util.GetDescription(TreeNodesTitles.Tables), drObjects);

            // View
            drObjects = m_ArchivedProfile.SelectedObjects.Select("IsSelectedForSchemaComparison = 1 and ObjectType = '"
                + Util.GetDescription(ProfileObjectsType.View) + "'", "ObjectName");
            m_ArchivedProfile.AssignProfileObjectsToTree(tvDb, Util.GetDescription(TreeNodesTitles.Views), drObjects);

            // Stored Procedures
            drObjects = m_ArchivedProfile.SelectedObjects.Select("IsSelectedForSchemaComparison = 1 and ObjectType = '"
                + Util.GetDescription(ProfileObjectsType.StoredProcedure) + "'", "ObjectName");
            m_ArchivedProfile.AssignProfileObjectsToTree(tvDb, Util.GetDescription(TreeNodesTitles.StoredProcedures), drObjects);

            // Functions
            drObjects = m_ArchivedProfile.SelectedObjects.Select("IsSelectedForSchemaComparison = 1 and ObjectType = '"
                + Util.GetDescription(ProfileObjectsType.Function) + "'", "ObjectName");
            m_ArchivedProfile.AssignProfileObjectsToTree(tvDb, Util.GetDescription(TreeNodesTitles.Functions), drObjects);
        }

        /// <summary>
        /// Exact, case-sensitive match on each item's ToString; the first match is selected, and
        /// changing the index raises that combo's SelectedIndexChanged. No match leaves the
        /// selection untouched.
        /// </summary>
        private void selectCboItem(ComboBox cboItems, string strItemText)
        {
            for (int loop = 0; loop < cboItems.Items.Count; loop++)
            {
                if (cboItems.Items[loop].ToString() == strItemText)
                {
                    cboItems.SelectedIndex = loop;
                    break;
                }
            }
        }

		/// <summary>
		/// The reverse of AssignProfile. It writes the tree's four top-level object kinds back into
		/// SelectedObjects, passing the ordinal of IsSelectedForSchemaComparison as the column to
		/// set, and then copies the ignore options and combo texts into Settings[0].
		/// </summary>
		private void SaveToActiveProfile()
		{
			// iterate through the tree nodes again and add selected nodes back to profile
			int iPrimaryKey = m_ArchivedProfile.SelectedObjects.IsSelectedForSchemaComparisonColumn.Ordinal;

			// Tables
			m_ArchivedProfile.AssignTreeObjectsToProfile(tvDb, Util.GetDescription(TreeNodesTitles.Tables), Util.GetDescription(ProfileObjectsType.Table), iPrimaryKey);

			// Views
			m_ArchivedProfile.AssignTreeObjectsToProfile(tvDb, Util.GetDescription(TreeNodesTitles.Views), Util.GetDescription(ProfileObjectsType.View), iPrimaryKey);

			// Stored Procedures
			m_ArchivedProfile.AssignTreeObjectsToProfile(tvDb, Util.GetDescription(TreeNodesTitles.StoredProcedures), Util.GetDescription(ProfileObjectsType.StoredProcedure), iPrimaryKey);

			// Functions
			m_ArchivedProfile.AssignTreeObjectsToProfile(tvDb, Util.GetDescription(TreeNodesTitles.Functions), Util.GetDescription(ProfileObjectsType.Function), iPrimaryKey);

			m_ArchivedProfile.Settings[0].IgnoreWhiteSpace = chkWhiteSpace.Checked;
			m_ArchivedProfile.Settings[0].IgnoreCaseSensitivity = chIc.Checked;
			m_ArchivedProfile.Settings[0].IgnoreComments = chkComment.Checked;
			m_ArchivedProfile.Settings[0].IgnoreEmptyLine = chkNl.Checked;
			// Combo Text is stored untrimmed, which is the form selectCboItem compares against
			// item text when the profile is applied again.
			m_ArchivedProfile.Settings[0].BaseDBName = cboDatabase1.Text;
			m_ArchivedProfile.Settings[0].ComparedDBName = cboDatabase2.Text;
			m_ArchivedProfile.Settings[0].ExcludeComparedDBNewObjects = chkExcludeDeletedObject.Checked;
		}



        
        /// <summary>
        /// Fills one database combo from the connection's own list. Database mode uses the names on
        /// the live server; archive mode uses the distinct database names among the server's
        /// archived versions.
        /// </summary>
        private void buildDBCombo(ServerDB in_ServerDB, ComboBox in_Cmb, ComboBox in_VersionComboBox)
        {
            if (in_ServerDB.GetConnectionType == ConnectionType.Database)
            {
                string sDBStringList = string.Empty;
                // Distinct names from DataBaseList, joined by ';', are passed to
                // FillComboFromArray together with the current DBName.
                sDBStringList = Util.ConvertColumnToStringWithNoDuplications(in_ServerDB.DataBaseList,
                    in_ServerDB.DataBaseList.DBNameColumn.ColumnName, ";");
                Util.FillComboFromArray(in_Cmb, sDBStringList, in_ServerDB.DBName);
                in_Cmb.Enabled = true;
            }
            else
            {
                in_Cmb.Items.Clear();
                if (in_ServerDB.ArchivedVersionDataBaseList != null)
                {
                    if (in_ServerDB.ArchivedVersionDataBaseList.Count > 0)
                    {
                        // Distinct archived database names are joined by ',' and split back apart;
                        // blank entries are logged and skipped.
                        string sDBNameStringList = Util.ConvertColumnToStringWithNoDuplications(in_ServerDB.ArchivedVersionDataBaseList,
                            in_ServerDB.ArchivedVersionDataBaseList.DBNameColumn.ColumnName, ",");
                        string[] sStringArray = sDBNameStringList.Split(new char[] { ',' });
                        foreach (string sItem in sStringArray)
                        {
                            if (sItem != null && sItem != string.Empty)
                            {
                                in_Cmb.Items.Add(sItem.Trim());
                            }
                            else 
                            {
                                ApplicationLog.WriteError("buildDBCombo() gets empty db name");
                            }
                        }
                        
                        in_Cmb.SelectedText = m_DBDiff.Base.DBName.Trim();
                    }
                }
                // The combo is enabled even when the server has no archived rows, leaving it
                // empty.
                in_Cmb.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the position of the row whose Version equals in_iVerNumber; the rows and combo
        /// items share an order. If nothing matches it returns 0, the first and highest version,
        /// and -1 only for a null or empty table. With versions [7, 5, 3], looking up 5 gives 1 and
        /// looking up 9 gives 0.
        /// </summary>
        private int GetSelectedItemIndexByTableRow(DBDSArchivedVersion.ArchivedVersionDataTable in_dtArchivedVersion, int in_iVerNumber)
        {
            int iIndex = -1;
            if (in_dtArchivedVersion != null && in_dtArchivedVersion.Count > 0)
            {
                foreach (DBDSArchivedVersion.ArchivedVersionRow TVRow in in_dtArchivedVersion.Rows)
                {
                    iIndex++;
                    if (TVRow.Version == in_iVerNumber)
                        return iIndex;
                }
            }
            if (iIndex > -1)
                iIndex = 0;
            return iIndex;  
        }

        /// <summary>
        /// Maps a combo index back to the Version of the row at that position, assuming items were
        /// added in row order; it logs and returns -1 when the table is null or its Count is below
        /// the index.
        /// </summary>
        private int GetVersionNumberBySelectedItem(DBDSArchivedVersion.ArchivedVersionDataTable in_dtArchivedVersion, int in_iSelItem)
        {
            int iVersionNumber = -1;
            if (in_dtArchivedVersion == null || in_dtArchivedVersion.Count < in_iSelItem)
            {
                ApplicationLog.WriteError("GetVersionNumberBySelectedItem() gets wrong selected index");
                return iVersionNumber;
            }
            iVersionNumber = in_dtArchivedVersion[in_iSelItem].Version;
            return iVersionNumber;
        }


		/// <summary>
		/// Rebuilds tvDb from the base database. It reloads the object dataset, adds a Tables
		/// group, then per table the check, foreign key, index and trigger groups that have rows,
		/// and finally the procedure, view and function groups. Group nodes are tagged with their
		/// CompareType and object nodes with their DataRow.
		/// </summary>
		private void buildTV()
		{
			// Each rebuild starts from an empty tree, so all earlier checks are lost.
			tvDb.Nodes.Clear();
			tvDb.BeginUpdate();

			// setting Base Tree base node title
			TreeNode tnBase = tvDb.Nodes.Add(m_DBDiff.Base.DBName);
			tnBase.ImageIndex = 1;
            
			//Table
			TreeNode tnTables;
			// The Tables group is always created, even when the database has no tables.
			tnTables = tnBase.Nodes.Add(Util.GetDescription(TreeNodesTitles.Tables));
			tnTables.Tag = CompareType.All_Tables;
			tnTables.ImageIndex = 11;

			Application.DoEvents();
			// Progress grows by 2 here, by 40 for each table, and by 30 for the three routine
			// groups: with 3 tables, one build adds 2 + 120 + 30 = 152.
			StepCount += 2;
			Application.DoEvents();
			// Case sensitivity is set before the object data is loaded.
			m_DBDiff.SetCaseSensetivity();

			// The object dataset for the base server, database and version is reloaded and stored
			// back on m_DBDiff; every node below takes its Tag from rows of this dataset.
			ApplicationLog.WriteTrace("Init schema entry");
			// init SQL objects list
			m_DBDiff.TreeAllObects = SQLDataManager.SPInitGetAllObjects(m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, 
				m_DBDiff.Base.UserName, m_DBDiff.Base.Password, 
				m_DBDiff.Base.IsNTAuthentication,m_DBDiff.Base.DBVersion, 
				m_DBDiff.TreeAllObects);		

			ApplicationLog.WriteTrace("Build compare tree entered.");

			if (m_DBDiff.TreeAllObects.ITables.Count > 0)
			{
				TreeNode tnTable;
				TreeNode tnCol_node;
				TreeNode tnIdx_node;
				TreeNode tnFK_node;
				TreeNode tnTb_node;
				TreeNode tnCheck_node;
				TreeNode tnPK_node;
				TreeNode tnUnique_node;
				
				foreach (DBDSInitAllObjects.ITablesRow itrTable in m_DBDiff.TreeAllObects.ITables.Rows)
				{
					tnTable = tnTables.Nodes.Add(itrTable.TableName);
					// The table row becomes the Tag, so checking this node writes isCompared on
					// that row.
					tnTable.Tag = itrTable;
					tnTable.ImageIndex = 11;
					tnIdx_node = null;
					tnFK_node = null;
					tnTb_node = null;
					tnCheck_node = null;

					//CHECK CONSTRAINT
					if (m_DBDiff.TreeAllObects.ICheckConstraint.Count > 0)
					{
						// Constraints are found through the table's data relations, and a group
						// node is added only when the table has at least one related row.
						DataRow[] drConstraints = itrTable.GetChildRows(
							SQLDataManager.TABLES_CHECK_RELATION);

						if (drConstraints != null)
						{
							if (drConstraints.Length > 0)
							{
								// Check Constraints
								tnCheck_node = tnTable.Nodes.Add(Util.GetDescription(TreeNodesTitles.CheckConstraints));
								tnCheck_node.Tag = CompareType.All_Check;
								tnCheck_node.ImageIndex = 0;

								foreach (DBDSInitAllObjects.ICheckConstraintRow ccRow in drConstraints)
								{
									string constName = ccRow.CheckConstraintName;
									tnPK_node = tnCheck_node.Nodes.Add(constName);
									tnPK_node.Tag = ccRow;
									tnPK_node.ImageIndex = 0;
								}

							}
						}
					}
					StepCount += 10;
					//FK COSTRAINT
					if (m_DBDiff.TreeAllObects.IForeignKeyConstraint.Count > 0)
					{
						DataRow[] drConstraints = itrTable.GetChildRows(
							SQLDataManager.TABLES_FOREIGN_KEY_RELATION);
						if (drConstraints != null)
						{
							if (drConstraints.Length > 0)
							{
								tnFK_node = tnTable.Nodes.Add(Util.GetDescription(TreeNodesTitles.ForeignKeys));
								tnFK_node.Tag = CompareType.All_Foreign_Key;
								tnFK_node.ImageIndex = 3;

								foreach (DBDSInitAllObjects.IForeignKeyConstraintRow ccRow in drConstraints)
								{
									string constName = ccRow.ForeignKeyConstraintName;
									tnPK_node = tnFK_node.Nodes.Add(constName);
									tnPK_node.Tag = ccRow;
									tnPK_node.ImageIndex = 3;
								}
							}
						}
					}
					StepCount += 10;
					//INDEX PK UNIQUE
					if (m_DBDiff.TreeAllObects.IIndexConstraint.Count > 0 || m_DBDiff.TreeAllObects.IPrimeryKeyConstraint.Count > 0
						|| m_DBDiff.TreeAllObects.IUniqueConstraint.Count > 0)
					{
						// Index, primary key and unique rows share a single Index group; image
						// indexes 5, 18 and 19 tell the three kinds apart.
						DataRow[] drConstraints = itrTable.GetChildRows(SQLDataManager.TABLES_INDEX_RELATION);
						DataRow[] drPKConstraints = itrTable.GetChildRows(SQLDataManager.TABLES_PRIMERY_KEY_RELATION);
						DataRow[] drUniqueConstraints = itrTable.GetChildRows(SQLDataManager.TABLES_UNIQUE_RELATION);

						if ((drConstraints != null && drConstraints.Length > 0) || (drPKConstraints != null && drPKConstraints.Length > 0)
							|| (drUniqueConstraints != null && drUniqueConstraints.Length > 0))
						{
							// The Index and Trigger group titles are literal text, while the other
							// groups take their titles from Util.GetDescription.
							tnTb_node = tnTable.Nodes.Add("Index");
							tnTb_node.Tag = CompareType.All_Index;
							tnTb_node.ImageIndex = 5;
							// Index
							foreach (DBDSInitAllObjects.IIndexConstraintRow ccRow in drConstraints)
							{
								string constName = ccRow.IndexConstraintName;
								tnIdx_node = tnTb_node.Nodes.Add(constName);
								tnIdx_node.Tag = ccRow;
								tnIdx_node.ImageIndex = 5;
							}
							// Primery Key
							foreach (DBDSInitAllObjects.IPrimeryKeyConstraintRow ccRow in drPKConstraints)
							{
								string constName = ccRow.PrimeryKeyConstraintName;
								tnIdx_node = tnTb_node.Nodes.Add(constName);
								tnIdx_node.Tag =  ccRow;
								tnIdx_node.ImageIndex = 18;
							}
							// Unique
							foreach (DBDSInitAllObjects.IUniqueConstraintRow ccRow in drUniqueConstraints)
							{
								string constName = ccRow.UniqueConstraintName;
								tnIdx_node = tnTb_node.Nodes.Add(constName);
								tnIdx_node.Tag = ccRow;
								tnIdx_node.ImageIndex = 19;
							}
						}
					}
					StepCount += 10;
					//TRIGGER
					if (m_DBDiff.TreeAllObects.ITriggerConstraint.Count > 0)
					{

						DataRow[] drConstraints = itrTable.GetChildRows(
							SQLDataManager.TABLES_TRIGGER_RELATION);

						if (drConstraints != null)
						{
							if (drConstraints.Length > 0)
							{
								tnTb_node = tnTable.Nodes.Add("Trigger");
								tnTb_node.Tag = CompareType.All_Trigger;
								tnTb_node.ImageIndex = 12;

								foreach (DBDSInitAllObjects.ITriggerConstraintRow ccRow in drConstraints)
								{
									string constName = ccRow.TriggerConstraintName;
									TreeNode tnTrigger_node = tnTb_node.Nodes.Add(constName);
									tnTrigger_node.Tag = ccRow;
									tnTrigger_node.ImageIndex = 12;
								}
							}
						}
					}
					StepCount += 10;
				}
            }
            // Procedure, view and function groups hang off the root and are added only when that
            // kind has rows.
            if (m_DBDiff.TreeAllObects.IProcedure.Count > 0)
			{
				// Stored Procedures
				TreeNode tnSP;
				tnSP = tnBase.Nodes.Add(Util.GetDescription(TreeNodesTitles.StoredProcedures));
				tnSP.Tag = CompareType.All_SP;
				tnSP.ImageIndex = 10;

				//SP NAME
				foreach (DBDSInitAllObjects.IProcedureRow procedure in m_DBDiff.TreeAllObects.IProcedure.Rows)
				{
					string procedureName = procedure.RoutineName;
					TreeNode tnProcedure;
					tnProcedure = tnSP.Nodes.Add(procedureName);
					tnProcedure.Tag = procedure;
					tnProcedure.ImageIndex = 10;
				}
			}
			StepCount += 10;

			//Views
			if (m_DBDiff.TreeAllObects.IView.Count > 0)
			{
				TreeNode tnViews;
				tnViews = tnBase.Nodes.Add(Util.GetDescription(TreeNodesTitles.Views));
				tnViews.Tag = CompareType.All_Views;
				tnViews.ImageIndex = 16;

				//VIEW NAME
				foreach (DBDSInitAllObjects.IViewRow tnRow in m_DBDiff.TreeAllObects.IView.Rows)
				{
					string tnViewName = tnRow.ViewName;

					TreeNode tnView;
					tnView = tnViews.Nodes.Add(tnViewName);
					tnView.Tag = tnRow;
					tnView.ImageIndex = 16;
				}
			}
			StepCount += 10;
            
			//Functions
			if (m_DBDiff.TreeAllObects.IFunction.Count > 0)
			{
				TreeNode tnFunc = tnBase.Nodes.Add(Util.GetDescription(TreeNodesTitles.Functions));
				tnFunc.Tag = CompareType.All_Function;
				tnFunc.ImageIndex = 14;

				//FUNCTION NAME
				foreach (DBDSInitAllObjects.IFunctionRow function in m_DBDiff.TreeAllObects.IFunction.Rows)
				{
					string funcName = function.FunctionName;

					TreeNode tnFuncName;
					tnFuncName = tnFunc.Nodes.Add(funcName);
					tnFuncName.Tag = function;
					tnFuncName.ImageIndex = 14;
				}
			}
			StepCount += 10;

			// Expands the root and its first-level groups and selects the root, so the top of the
			// tree is in view after a rebuild.
			if (tvDb.Nodes.Count != 0)
			{
				tvDb.Nodes[0].Expand();
				for (int i = 0; i < tvDb.Nodes[0].Nodes.Count; i++)
				{
					tvDb.Nodes[0].Nodes[i].Expand();

				}
				tvDb.SelectedNode = tvDb.Nodes[0];
				tvDb.Nodes[0].EnsureVisible();
			}

			ApplicationLog.WriteTrace("Build compare tree succeeded.");
			tvDb.EndUpdate();
		}

		private void buildTVTmp()
		{
			tvDb.Nodes.Clear();
			tvDb.BeginUpdate();

			// setting Base Tree base node title
			TreeNode tnBase = tvDb.Nodes.Add(m_DBDiff.Base.DBName);
			tnBase.ImageIndex = 1;
            
			//Table
			TreeNode tnTables;
			tnTables = tnBase.Nodes.Add(Util.GetDescription(TreeNodesTitles.Tables));
			tnTables.Tag = CompareType.All_Tables;
			tnTables.ImageIndex = 11;
			StepCount += 2;
			Thread.Sleep(20);
			Application.DoEvents();

			SQLDataManager.SPInitGetAllObjects(m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, 
				m_DBDiff.Base.UserName, m_DBDiff.Base.Password, 
				m_DBDiff.Base.IsNTAuthentication,m_DBDiff.Base.DBVersion, 
				m_DBDiff.TreeAllObects);

			if (m_DBDiff.TreeAllObects.ITables.Count > 0)
			{
				TreeNode tnTable;
				TreeNode tnCol_node;
				TreeNode tnIdx_node;
				TreeNode tnFK_node;
				TreeNode tnTb_node;
				TreeNode tnCheck_node;
				TreeNode tnPK_node;
				TreeNode tnUnique_node;
				
				foreach (DBDSInitAllObjects.ITablesRow itrTable in m_DBDiff.TreeAllObects.ITables.Rows)
				{
					tnTable = tnTables.Nodes.Add(itrTable.TableName);
					tnTable.Tag = CompareType.Table;
					tnTable.ImageIndex = 11;
					tnIdx_node = null;
					tnFK_node = null;
					tnTb_node = null;
					tnCheck_node = null;

					//CHECK CONSTRAINT
					if (m_DBDiff.TreeAllObects.ICheckConstraint.Count > 0)
					{
						DataRow[] drConstraints = itrTable.GetChildRows(
							SQLDataManager.TABLES_CHECK_RELATION);

						if (drConstraints != null)
						{
							if (drConstraints.Length > 0)
							{
								// Check Constraints
								tnCheck_node = tnTable.Nodes.Add(Util.GetDescription(TreeNodesTitles.CheckConstraints));
								tnCheck_node.Tag = CompareType.All_Check;
								tnCheck_node.ImageIndex = 0;

								foreach (DBDSInitAllObjects.ICheckConstraintRow ccRow in drConstraints)
								{
									string constName = ccRow.CheckConstraintName;
									tnPK_node = tnCheck_node.Nodes.Add(constName);
									tnPK_node.Tag = CompareType.Check;
									tnPK_node.ImageIndex = 0;
								}

							}
						}
					}
					StepCount += 15;
					//FK COSTRAINT
					if (m_DBDiff.TreeAllObects.IForeignKeyConstraint.Count > 0)
					{
						DataRow[] drConstraints = itrTable.GetChildRows(
							SQLDataManager.TABLES_FOREIGN_KEY_RELATION);
						if (drConstraints != null)
						{
							if (drConstraints.Length > 0)
							{
								tnFK_node = tnTable.Nodes.Add(Util.GetDescription(TreeNodesTitles.ForeignKeys));
								tnFK_node.Tag = CompareType.All_Foreign_Key;
								tnFK_node.ImageIndex = 3;

								foreach (DBDSInitAllObjects.IForeignKeyConstraintRow ccRow in drConstraints)
								{
									string constName = ccRow.ForeignKeyConstraintName;
									tnPK_node = tnFK_node.Nodes.Add(constName);
									tnPK_node.Tag = CompareType.Foreign_Key;
									tnPK_node.ImageIndex = 3;
								}
							}
						}
					}
					StepCount += 15;
					//INDEX PK UNIQUE
					if (m_DBDiff.TreeAllObects.IIndexConstraint.Count > 0 || m_DBDiff.TreeAllObects.IPrimeryKeyConstraint.Count > 0
						|| m_DBDiff.TreeAllObects.IUniqueConstraint.Count > 0)
					{
						DataRow[] drConstraints = itrTable.GetChildRows(SQLDataManager.TABLES_INDEX_RELATION);
						DataRow[] drPKConstraints = itrTable.GetChildRows(SQLDataManager.TABLES_PRIMERY_KEY_RELATION);
						DataRow[] drUniqueConstraints = itrTable.GetChildRows(SQLDataManager.TABLES_UNIQUE_RELATION);

						if ((drConstraints != null && drConstraints.Length > 0) || (drPKConstraints != null && drPKConstraints.Length > 0)
							|| (drUniqueConstraints != null && drUniqueConstraints.Length > 0))
						{
							tnTb_node = tnTable.Nodes.Add("Index");
							tnTb_node.Tag = CompareType.All_Index;
							tnTb_node.ImageIndex = 5;
							// Index
							foreach (DBDSInitAllObjects.IIndexConstraintRow ccRow in drConstraints)
							{
								string constName = ccRow.IndexConstraintName;
								tnIdx_node = tnTb_node.Nodes.Add(constName);
								tnIdx_node.Tag = CompareType.Index;
								tnIdx_node.ImageIndex = 5;
							}
							StepCount += 15;
							// Primery Key
							foreach (DBDSInitAllObjects.IPrimeryKeyConstraintRow ccRow in drPKConstraints)
							{
								string constName = ccRow.PrimeryKeyConstraintName;
								tnIdx_node = tnTb_node.Nodes.Add(constName);
								tnIdx_node.Tag =  CompareType.PrimaryKey;
								tnIdx_node.ImageIndex = 18;
							}
							// Unique
							foreach (DBDSInitAllObjects.IUniqueConstraintRow ccRow in drUniqueConstraints)
							{
								string constName = ccRow.UniqueConstraintName;
								tnIdx_node = tnTb_node.Nodes.Add(constName);
								tnIdx_node.Tag = CompareType.Index;
								tnIdx_node.ImageIndex = 19;
							}
						}
						StepCount += 15;
					}
					//TRIGGER
					if (m_DBDiff.TreeAllObects.ITriggerConstraint.Count > 0)
					{

						DataRow[] drConstraints = itrTable.GetChildRows(
							SQLDataManager.TABLES_TRIGGER_RELATION);

						if (drConstraints != null)
						{
							if (drConstraints.Length > 0)
							{
								tnTb_node = tnTable.Nodes.Add("Trigger");
								tnTb_node.Tag = CompareType.All_Trigger;
								tnTb_node.ImageIndex = 12;

								foreach (DBDSInitAllObjects.ITriggerConstraintRow ccRow in drConstraints)
								{
									string constName = ccRow.TriggerConstraintName;
									TreeNode tnTrigger_node = tnTb_node.Nodes.Add(constName);
									tnTrigger_node.Tag = CompareType.Trigger;
									tnTrigger_node.ImageIndex = 12;
								}
							}
						}
					}
					StepCount += 15;
				}
			}

			if (m_DBDiff.TreeAllObects.IProcedure.Count > 0)
			{
				// Stored Procedures
				TreeNode tnSP;
				tnSP = tnBase.Nodes.Add(Util.GetDescription(TreeNodesTitles.StoredProcedures));
				tnSP.Tag = CompareType.All_SP;
				tnSP.ImageIndex = 10;
				StepCount += 2;
				//SP NAME
				foreach (DBDSInitAllObjects.IProcedureRow procedure in m_DBDiff.TreeAllObects.IProcedure.Rows)
				{
					string procedureName = procedure.RoutineName;
					TreeNode tnProcedure;
					tnProcedure = tnSP.Nodes.Add(procedureName);
					tnProcedure.Tag = CompareType.SP;
					tnProcedure.ImageIndex = 10;
				}
			}

			//Views
			if (m_DBDiff.TreeAllObects.IView.Count > 0)
			{
				TreeNode tnViews;
				tnViews = tnBase.Nodes.Add(Util.GetDescription(TreeNodesTitles.Views));
				tnViews.Tag = CompareType.All_Views;
				tnViews.ImageIndex = 16;

				StepCount += 2;
				//VIEW NAME
				foreach (DBDSInitAllObjects.IViewRow tnRow in m_DBDiff.TreeAllObects.IView.Rows)
				{
					string tnViewName = tnRow.ViewName;

					TreeNode tnView;
					tnView = tnViews.Nodes.Add(tnViewName);
					tnView.Tag = CompareType.View;
					tnView.ImageIndex = 16;
				}
			}
			
			//Functions
			if (m_DBDiff.TreeAllObects.IFunction.Count > 0)
			{
				TreeNode tnFunc = tnBase.Nodes.Add(Util.GetDescription(TreeNodesTitles.Functions));
				tnFunc.Tag = CompareType.All_Function;
				tnFunc.ImageIndex = 14;

				StepCount += 2;
				//FUNCTION NAME
				foreach (DBDSInitAllObjects.IFunctionRow function in m_DBDiff.TreeAllObects.IFunction.Rows)
				{
					string funcName = function.FunctionName;

					TreeNode tnFuncName;
					tnFuncName = tnFunc.Nodes.Add(funcName);
					tnFuncName.Tag = CompareType.Function;
					tnFuncName.ImageIndex = 14;
				}
			}

			tvDb.ExpandAll();

			if (tvDb.Nodes.Count != 0)
			{
				tvDb.SelectedNode = tvDb.Nodes[0];
				tvDb.Nodes[0].EnsureVisible();
			}
			tvDb.EndUpdate();
		}

		/// <summary>
		/// Refills every list from the loaded object dataset instead of walking the tree. Each list
		/// holds the names in one column filtered by isCompared; index, unique and primary key
		/// names are merged into m_IndexList.
		/// </summary>
		private void getSelectedObjects()
		{
			ResetLists();
			// Returns with every list empty if no object dataset has been loaded, which
			// cmdCompare_Click then reports as nothing selected.
			if (m_DBDiff.TreeAllObects == null || m_DBDiff.TreeAllObects.Tables.Count == 0)
			{
				ApplicationLog.WriteError("getSelectedObjects() get the empty collection");
				return;
			}
			string sBufIdx = string.Empty;
			string sBufPk = string.Empty;
			// Each call passes a name column, the isCompared column and true, followed by the ','
			// separator.
			m_TableList = Util.ConvertColumnToString(m_DBDiff.TreeAllObects.ITables, 
											m_DBDiff.TreeAllObects.ITables.TableNameColumn.ColumnName, 
											m_DBDiff.TreeAllObects.ITables.isComparedColumn.ColumnName, true, ",");
			m_IndexList = Util.ConvertColumnToString(m_DBDiff.TreeAllObects.IIndexConstraint, 
											m_DBDiff.TreeAllObects.IIndexConstraint.IndexConstraintNameColumn.ColumnName, 
											m_DBDiff.TreeAllObects.IIndexConstraint.isComparedColumn.ColumnName, true, ",");
			sBufIdx = Util.ConvertColumnToString(m_DBDiff.TreeAllObects.IUniqueConstraint, 
											m_DBDiff.TreeAllObects.IUniqueConstraint.UniqueConstraintNameColumn.ColumnName, 
												m_DBDiff.TreeAllObects.IUniqueConstraint.isComparedColumn.ColumnName, true, ",");
			sBufPk = Util.ConvertColumnToString(m_DBDiff.TreeAllObects.IPrimeryKeyConstraint, 
											m_DBDiff.TreeAllObects.IPrimeryKeyConstraint.PrimeryKeyConstraintNameColumn.ColumnName, 
												m_DBDiff.TreeAllObects.IPrimeryKeyConstraint.isComparedColumn.ColumnName, true, ",");
			// Unique and primary key names are appended after the index names; for example, IX_A,
			// UQ_B and PK_C give "IX_A,UQ_B,PK_C", and an empty part adds no stray comma.
			if (sBufIdx != String.Empty)
			{
				m_IndexList += (m_IndexList.Length == 0 ? "" : ",")
					+ sBufIdx;
			}
			if (sBufPk != String.Empty)
			{
				m_IndexList += (m_IndexList.Length == 0 ? "" : ",")
					+ sBufPk;
			}
			// Primary key names also go into their own list, so a checked key appears both here
			// and in m_IndexList.
			m_PKList = Util.ConvertColumnToString(m_DBDiff.TreeAllObects.IPrimeryKeyConstraint, 
											m_DBDiff.TreeAllObects.IPrimeryKeyConstraint.PrimeryKeyConstraintNameColumn.ColumnName, 
												m_DBDiff.TreeAllObects.IPrimeryKeyConstraint.isComparedColumn.ColumnName, true, ",");

			m_UniqueIndexList = Util.ConvertColumnToString(m_DBDiff.TreeAllObects.IUniqueConstraint, 
											m_DBDiff.TreeAllObects.IUniqueConstraint.UniqueConstraintNameColumn.ColumnName, 
												m_DBDiff.TreeAllObects.IUniqueConstraint.isComparedColumn.ColumnName, true, ",");
			m_CheckList = Util.ConvertColumnToString(m_DBDiff.TreeAllObects.ICheckConstraint, 
											m_DBDiff.TreeAllObects.ICheckConstraint.CheckConstraintNameColumn.ColumnName, 
												m_DBDiff.TreeAllObects.ICheckConstraint.isComparedColumn.ColumnName, true, ",");
			m_ForeignKeyList = Util.ConvertColumnToString(m_DBDiff.TreeAllObects.IForeignKeyConstraint, 
											m_DBDiff.TreeAllObects.IForeignKeyConstraint.ForeignKeyConstraintNameColumn.ColumnName, 
												m_DBDiff.TreeAllObects.IForeignKeyConstraint.isComparedColumn.ColumnName, true, ",");
			m_TriggerList = Util.ConvertColumnToString(m_DBDiff.TreeAllObects.ITriggerConstraint, 
											m_DBDiff.TreeAllObects.ITriggerConstraint.TriggerConstraintNameColumn.ColumnName, 
												m_DBDiff.TreeAllObects.ITriggerConstraint.isComparedColumn.ColumnName, true, ",");
			m_SPList = Util.ConvertColumnToString(m_DBDiff.TreeAllObects.IProcedure, 
											m_DBDiff.TreeAllObects.IProcedure.RoutineNameColumn.ColumnName, 
												m_DBDiff.TreeAllObects.IProcedure.isComparedColumn.ColumnName, true, ",");
			m_ViewList = Util.ConvertColumnToString(m_DBDiff.TreeAllObects.IView, 
											m_DBDiff.TreeAllObects.IView.ViewNameColumn.ColumnName, 
												m_DBDiff.TreeAllObects.IView.isComparedColumn.ColumnName, true, ",");
			m_FunctionList = Util.ConvertColumnToString(m_DBDiff.TreeAllObects.IFunction, 
											m_DBDiff.TreeAllObects.IFunction.FunctionNameColumn.ColumnName, 
												m_DBDiff.TreeAllObects.IFunction.isComparedColumn.ColumnName, true, ",");									
            
		}

		private void getSelectedObjectsTmp(TreeNodeCollection in_Nodes)
		{
			
			for (int i=0; i< in_Nodes.Count; i++)
			{
				if (in_Nodes[i].Tag != null && in_Nodes[i].Checked)
				{
					switch ((CompareType) (in_Nodes[i].Tag))
					{
						case (CompareType.All_Tables):
							break;
						case (CompareType.Table):
							m_TableList += (m_TableList.Length == 0 ? "" : ",") 
								+ in_Nodes[i].Text;
							break;
						case (CompareType.Index):
							m_IndexList += (m_IndexList.Length == 0 ? "" : ",") 
								+ in_Nodes[i].Text;
							break;
						case (CompareType.Check):
							m_CheckList += (m_CheckList.Length == 0 ? "" : ",") 
								+ in_Nodes[i].Text;
							break;
						case (CompareType.Foreign_Key):
							m_ForeignKeyList += (m_ForeignKeyList.Length == 0 ? "" : ",") 
								+ in_Nodes[i].Text;
							break;
						case (CompareType.Trigger):
							m_TriggerList += (m_TriggerList.Length == 0 ? "" : ",") 
								+ in_Nodes[i].Text;
							break;
						case (CompareType.SP):
							m_SPList += (m_SPList.Length == 0 ? "" : ",") 
								+ in_Nodes[i].Text;
							break;
						case (CompareType.View):
							m_ViewList += (m_ViewList.Length == 0 ? "" : ",") 
								+ in_Nodes[i].Text;
							break;
						case (CompareType.Function):
							m_FunctionList += (m_FunctionList.Length == 0 ? "" : ",") 
								+ in_Nodes[i].Text;
							break;
					}
				}
				getSelectedObjectsTmp(in_Nodes[i].Nodes);
			}
		}

		private void checkAll(TreeNodeCollection in_Nodes, bool in_Checked)
		{
			
			for (int i=0; i< in_Nodes.Count; i++)
			{
                bool bChecked = false;
                if (!in_Checked)
                    bChecked = true;
                if (in_Nodes[i].Tag != null)
                {
                    if (in_Checked)
                    {
                        switch ((CompareType)(in_Nodes[i].Tag))
                        {
                            case (CompareType.All_Tables):
                            case (CompareType.All_SP):
                            case (CompareType.All_Views):
                                bChecked = true;
                                break;
                            case (CompareType.Table):
                                bChecked = bChkStruct;
                                break;
                            case (CompareType.All_Index):
                            case (CompareType.Index):
                            case (CompareType.PrimaryKey):
                                if (in_Nodes[i].Parent.Tag != null && (CompareType)in_Nodes[i].Parent.Tag == CompareType.All_Index && in_Nodes[i].Parent.Checked)
                                    bChecked = in_Nodes[i].Parent.Checked;
                                else if ((CompareType)in_Nodes[i].Tag == CompareType.PrimaryKey)
                                    bChecked = bChkPK;
                                else
                                    bChecked = bChkIndex;
                                break;
                            case (CompareType.All_Check):
                            case (CompareType.Check):
                                if (in_Nodes[i].Parent.Tag != null && (CompareType)in_Nodes[i].Parent.Tag == CompareType.All_Check && in_Nodes[i].Parent.Checked)
                                    bChecked = in_Nodes[i].Parent.Checked;
                                else
                                    bChecked = bChkCheck;
                                break;
                            case (CompareType.All_Foreign_Key):
                            case (CompareType.Foreign_Key):
                                if (in_Nodes[i].Parent.Tag != null && (CompareType)in_Nodes[i].Parent.Tag == CompareType.All_Foreign_Key && in_Nodes[i].Parent.Checked)
                                    bChecked = in_Nodes[i].Parent.Checked;
                                else
                                    bChecked = bChkForeignKey;
                                break;
                            case (CompareType.All_Trigger):
                            case (CompareType.Trigger):
                                if (in_Nodes[i].Parent.Tag != null && (CompareType)in_Nodes[i].Parent.Tag == CompareType.All_Trigger && in_Nodes[i].Parent.Checked)
                                    bChecked = in_Nodes[i].Parent.Checked;
                                else
                                    bChecked = bChkTrigger;
                                break;
                            case (CompareType.SP):
                                bChecked = true;
                                break;
                            case (CompareType.Function):
                                bChecked = true;
                                break;

                            case (CompareType.View):
                                bChecked = true;
                                break;
                        }
                    }
                }
				if (bChecked)
                    in_Nodes[i].Checked = in_Checked;
				checkAll(in_Nodes[i].Nodes, in_Checked);
			}
		}

		/// <summary>
		/// Walks the whole tree and sets Checked to in_Check on every node whose Tag type equals
		/// in_CompareParent and whose parent node is checked.
		/// </summary>
		private void changeSelectionByParent(TreeNodeCollection in_Nodes, CompareType in_CompareParent, CompareType in_Compare, bool in_Check)
		{
			for (int i=0; i< in_Nodes.Count; i++)
			{
				CompareType ct = Util.GetCompareType(in_Nodes[i].Tag);
				// The Tag test comes before Parent is read, and the root node never gets a Tag, so
				// Parent is always read on a non-root node.
				if (in_Nodes[i].Tag != null && ct == in_CompareParent && in_Nodes[i].Parent.Checked)
				{
					in_Nodes[i].Checked = in_Check;
				}
				// Recurses into every node's children whether or not the node itself matched.
				changeSelectionByParent(in_Nodes[i].Nodes, in_CompareParent, in_Compare, in_Check);
			}
		}

        private void frmCompare_Load(object sender, System.EventArgs e)
        {
        
        }

        /// <summary>
        /// Refreshes the archived-version rows of both sides, base first.
        /// </summary>
        private void updateVersionList()
        {
            updateVersionList(m_DBDiff.Base);
            updateVersionList(m_DBDiff.Compared);
        }

        private void updateVersionList(ServerDB aServer)
        {
            // The full set of archived versions is fetched on every call, which happens once for
            // each side.
            DBDSArchivedVersion dsAllVersion = SQLDataManager.SPGetArchivedVersions();
            DBDSArchivedVersion.ArchivedVersionRow drArchivedVersionOne;
            if (aServer.GetConnectionType == ConnectionType.Version)
            {
                // Rows are chosen by ServerName, passed as a quoted literal; only archive-type
                // servers use them.
                DataRow[] drArchivedVersions = dsAllVersion.Tables[0].Select("ServerName='" + aServer.ServerName + "'");
                // The rows are cleared and then rebuilt field by field, so the server's list gets
                // rows of its own; a DataRow belongs to one table and cannot simply be added to
                // another.
                aServer.ArchivedVersionDataBaseList.Rows.Clear();
                foreach (DataRow OneDataRow in drArchivedVersions)
                {
                    drArchivedVersionOne=(DBDSArchivedVersion.ArchivedVersionRow)OneDataRow;
                    aServer.ArchivedVersionDataBaseList.AddArchivedVersionRow(drArchivedVersionOne.Label, drArchivedVersionOne.ServerName,
                        drArchivedVersionOne.DBName, drArchivedVersionOne.VersionDate, drArchivedVersionOne.ArchivingUser,
                        drArchivedVersionOne.IsDataArchived, drArchivedVersionOne.Description, drArchivedVersionOne.PrivateVersion,
                        drArchivedVersionOne.Version);
                }
            }
        }

		/// <summary>
		/// Shows each server name in brackets, for example [SRV1], or an empty label when the name
		/// is null or empty.
		/// </summary>
		private void setDetail()
		{
			lblBaseDetail.Text = "";
			if (m_DBDiff.Base.ServerName != null && m_DBDiff.Base.ServerName.Length != 0)
			{
				lblBaseDetail.Text = "[" + m_DBDiff.Base.ServerName + "]";
			}

			lblCompareDetail.Text = "";
			if (m_DBDiff.Compared.ServerName != null && m_DBDiff.Compared.ServerName.Length != 0)
			{
				lblCompareDetail.Text = "[" + m_DBDiff.Compared.ServerName + "]";
			}

			// Loads the checkboxes from the static flags that cmdCompare_Click last wrote;
			// AssignProfile runs afterwards and replaces these values.
			chkNl.Checked = Util.m_BIsIgnoreEmptyLine;
			chkComment.Checked = Util.m_BIsIgnoreComment;
			chIc.Checked = Util.m_BIsIgnoreCase;
			chkWhiteSpace.Checked = Util.m_BIsIgnoreWhiteSpace;
		}

        private void tvDb_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
        
        }

        /// <summary>
        /// Asks tvDb to mark dependency images in the "children" direction for the base database at
        /// its current version; tvDb's ChangeDependencyImage event is what updates
        /// m_bDependencyImage.
        /// </summary>
        private void btnDependency_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            tvDb.SetDependencyImage(m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, "children", m_DBDiff.Base.UserName, m_DBDiff.Base.Password,m_DBDiff.Base.IsNTAuthentication,m_DBDiff.Base.DBVersion);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// String.Split on an empty list returns a single empty string rather than an empty array,
        /// so nothing selected reads as length 1; this and the other SelectedX properties return
        /// what the last getSelectedObjects produced.
        /// </summary>
        public string[] SelectedTables
        {
            get
            {
                return m_TableList.Split(new char[] { ',' });
            }
        }
        public string[] SelectedSPs
        {
            get
            {
                return m_SPList.Split(new char[] { ',' });
            }
        }

        public string[] SelectedViews
        {
            get
            {
                return m_ViewList.Split(new char[] { ',' });
            }
        }
        public string[] SelectedIndexs
        {
            get
            {
                return m_IndexList.Split(new char[] { ',' });
            }
        }
        public string[] SelectedPKs
        {
            get
            {
                return m_PKList.Split(new char[] { ',' });
            }
        }

        public string[] SelectedChecks
        {
            get
            {
                return m_CheckList.Split(new char[] { ',' });
            }
        }
        public string[] SelectedForeignKeys
        {
            get
            {
                return m_ForeignKeyList.Split(new char[] { ',' });
            }
        }
        public string[] SelectedTriggers
        {
            get
            {
                return m_TriggerList.Split(new char[] { ',' });
            }
        }
        #region thread
        /// <summary>
        /// Both accessors lock on the form instance around the field.
        /// </summary>
        public int StepCount
        {
            set
            {
                lock (this)
                    this.m_StepCount = value;
            }
            get
            {
                lock (this)
                    return m_StepCount;
            }
        }
        #endregion

        private void tvDb_BeforeCheck(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
        
        }

        /// <summary>
        /// Stores tvDb's dependency mode so that tvDb_AfterCheck propagates checks down through
        /// dependents.
        /// </summary>
        private void tvDb_ChangeDependencyImage(object sender, DBTreeEventArgs e)
        {
            m_bDependencyImage = e.DependencyImage;
        }

        private void chkExcludeDeletedObject_CheckedChanged(object sender, System.EventArgs e)
        {
        
        }

        /// <summary>
        /// In archive mode, converts the chosen item to a version number and, when it differs from
        /// the current one or m_bFirst is set, stores it, refreshes the collation and rebuilds the
        /// tree.
        /// </summary>
        private void cboBaseVersion_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_DBDiff.Base.GetConnectionType == ConnectionType.Version)
            {
                int iSelectedIndex = ((ComboBox)sender).SelectedIndex;
                if(iSelectedIndex > -1)
                {
                    int iVersionToAssign = GetVersionNumberBySelectedItem(m_DBDiff.Base.ArchivedVersionVersionList,iSelectedIndex);
                    // m_bFirst makes the rebuild happen for the first selection after a base
                    // database pick, even when the version number is unchanged.
                    if (m_DBDiff.Base.DBVersion != iVersionToAssign || m_bFirst)
                    {
                        m_bFirst = false;
                        // Both base handlers are detached during the rebuild so that DoEvents or
                        // combo changes cannot re-enter; the finally block reattaches them and
                        // restores the cursor even when buildTV throws.
                        this.cboDatabase1.SelectedIndexChanged -= new System.EventHandler(this.cboDatabase1_SelectedIndexChanged);
                        this.cboBaseVersion.SelectedIndexChanged -= new System.EventHandler(this.cboBaseVersion_SelectedIndexChanged);
                        Application.DoEvents();
                        this.Cursor = Cursors.WaitCursor;
                        try
                        {

                            try
                            {
                                m_DBDiff.Base.DBVersion = iVersionToAssign;
                                m_DBDiff.Base.DBCollation = SQLDataManager.SPGetDBCollation(m_DBDiff.Base.ServerName,
                                    m_DBDiff.Base.DBName,
                                    m_DBDiff.Base.UserName, m_DBDiff.Base.Password, m_DBDiff.Base.IsNTAuthentication,
                                    m_DBDiff.Base.DBVersion);
                                buildTV();
                            }
                            catch (Exception ex)
                            {
                                ApplicationLog.WriteInfo(ex);
                                throw ex;
                            }
                        }
                        finally
                        {
                            this.cboDatabase1.SelectedIndexChanged += new System.EventHandler(this.cboDatabase1_SelectedIndexChanged);
                            this.cboBaseVersion.SelectedIndexChanged += new System.EventHandler(this.cboBaseVersion_SelectedIndexChanged);
                            this.Cursor = Cursors.Default;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compared-side counterpart of cboBaseVersion_SelectedIndexChanged: it stores the version
        /// and refreshes collation and case sensitivity, but does not rebuild the tree, which lists
        /// base objects only.
        /// </summary>
        private void cboCompareVersion_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_DBDiff.Compared.GetConnectionType == ConnectionType.Version)
            {
                int iSelectedIndex = ((ComboBox)sender).SelectedIndex;
                if (iSelectedIndex > -1)
                {
                    int iVersionToAssign = GetVersionNumberBySelectedItem(m_DBDiff.Compared.ArchivedVersionVersionList, iSelectedIndex);
                    if (m_DBDiff.Compared.DBVersion != iVersionToAssign || m_bFirst)
                    {                        
                        m_DBDiff.Compared.DBVersion = iVersionToAssign;
                        m_DBDiff.Compared.DBCollation = SQLDataManager.SPGetDBCollation(m_DBDiff.Compared.ServerName,
                            m_DBDiff.Compared.DBName,
                            m_DBDiff.Compared.UserName, m_DBDiff.Compared.Password, m_DBDiff.Compared.IsNTAuthentication, m_DBDiff.Compared.DBVersion);
                        m_DBDiff.SetCaseSensetivityForCompare();
                    }
                }
            }
        }

        /// <summary>
        /// Same as btnDependency_Click but in the "parents" direction, marking what the current
        /// selection depends on.
        /// </summary>
        private void btnDependending_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            tvDb.SetDependencyImage(m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, "parents", m_DBDiff.Base.UserName, m_DBDiff.Base.Password,m_DBDiff.Base.IsNTAuthentication,m_DBDiff.Base.DBVersion);
            this.Cursor = Cursors.Default;
        }

        private void groupBox4_Enter(object sender, System.EventArgs e)
        {
        
        }

        private void chkWhiteSpace_CheckedChanged(object sender, System.EventArgs e)
        {
        
        }

        /// <summary>
        /// Opening profiles depends on the license Features mask containing the bit tested below;
        /// without it a notice for OpenProfileList is shown and nothing opens.
        /// </summary>
        private void btnGetProfiles_Click(object sender, System.EventArgs e)
        {
            NotSupportedFunctionality notSupported = new NotSupportedFunctionality();
            if ((m_DBDiff.ManageLicense.Features & 2) == 0)
            {
                notSupported = NotSupportedFunctionality.OpenProfileList;
                Util.ShowProfessionalFunctionality(ref notSupported);
                return;
            }

            // The false argument opens frmProfiles for choosing a profile; the choice comes back
            // through SetArchivedProfile while that dialog is open.
            frmProfiles ProfileForm = new frmProfiles(false);
            ProfileForm.setArchiveProfile = new frmProfiles.SetArchiveProfile(SetArchivedProfile);
            ProfileForm.StartPosition = FormStartPosition.CenterScreen;
            ProfileForm.ShowDialog(this);
        }

        /// <summary>
        /// Hands the chosen profile to the owner's loader delegate, then reapplies
        /// m_ArchivedProfile to the combos, checkboxes and tree.
        /// </summary>
        public void SetArchivedProfile(DBDSArchivedProfiles in_dsArchivedProfile, int iProfileID)
        {
            loadActiveProfileFromArchive(in_dsArchivedProfile, iProfileID);
            AssignProfile(); // the profile has changed this form should change accordingly
        }

        /// <summary>
        /// Saving has the same license check as opening. It then copies the current tree and
        /// options into the profile before frmProfiles collects the name and owner.
        /// </summary>
        private void btnSaveProfile_Click(object sender, System.EventArgs e)
        {
            NotSupportedFunctionality notSupported = new NotSupportedFunctionality();
            if ((m_DBDiff.ManageLicense.Features & 2) == 0)
            {
                notSupported = NotSupportedFunctionality.SaveProfile;
                Util.ShowProfessionalFunctionality(ref notSupported);
                return;
            }

            // make sure that user selection is saved to the active profile first
            SaveToActiveProfile();
            // The true argument opens frmProfiles for saving; confirming there calls
            // ArchiveProfile.
            frmProfiles ProfileForm = new frmProfiles(true);
            ProfileForm.archiveActiveProfile = new frmProfiles.ArchiveActiveProfile(ArchiveProfile);
            ProfileForm.StartPosition = FormStartPosition.CenterScreen;
            ProfileForm.ShowDialog(this);
        }

        /// <summary>
        /// Forwards the details entered in frmProfiles together with m_ArchivedProfile, already
        /// updated by btnSaveProfile_Click, to the owner's archive delegate.
        /// </summary>
        private void ArchiveProfile(string strProfileName, string strProfileOwner, string strProfileDescription,
                bool bProfileSavePasswords, bool bSaveAsPrivateProfile)
        {
            archiveTheActiveProfile(m_ArchivedProfile, strProfileName, strProfileOwner, strProfileDescription, bProfileSavePasswords, bSaveAsPrivateProfile);
        }

        private void groupBox1_Enter(object sender, System.EventArgs e)
        {
        
        }

        private void btnResetSelection_Click(object sender, System.EventArgs e)
        {
            // Clears every check through tvDb; the isCompared values follow through each node's
            // AfterCheck.
            tvDb.UnCheckAllNodes();
        }

        private void btnSelectAll_Click(object sender, System.EventArgs e)
        {
            // Checks every node through tvDb, the same call RefreshData() makes after a full
            // rebuild.
            tvDb.CheckAllNodes();
        }
    }
}
