/*
 * Lets the user pick one table from each of two databases and lists how their rows differ,
 * coloured by the side each row comes from. On load both combo boxes are filled from their
 * servers, and then a table is preselected from the main tree and from the active profile.
 * Changing either table clears the seven advanced selection fields. Compare also clears them and
 * runs with the defaults, while Advanced reads both tables' keys, indexes and columns and opens
 * the options dialog modally; that dialog fills the fields through setter delegates and then calls
 * back here to compare. The profile buttons need the license Features flag with value 2 and the
 * owner's two delegates.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PelriLix.Storage;

namespace PelriLix
{
	/// <summary>
	/// Action &gt; Compare Data: picks a base table and a compared table (up_get_database_data_tables
	/// on each side) and compares their rows (up_compare_data_enhanced_custom through
	/// DBDiff.GetTableData). "Compare" compares on the primary keys with all columns;
	/// "Advanced Options" reads the two tables' keys, indexes and columns (up_get_table_primary_keys,
	/// up_get_table_indexes, up_get_table_columns) into frmCompareDataAdvancedOptions, which hands
	/// back the key, the compared and displayed columns and the row criteria and then runs the
	/// comparison here. The table picked is kept in the active profile as selected for data
	/// comparison; the profile buttons use the owner's delegates.
	/// </summary>
	internal class frmCompareData : System.Windows.Forms.Form
	{
		public delegate void ArchiveTheActiveProfile(string strProfileName, string strProfileOwner, string strProfileDescription, bool bProfileSavePasswords, bool bSaveAsPrivateProfile);
		public delegate void LoadActiveProfileFromArchive(DBDSArchivedProfiles in_dsArchivedProfiles, int in_iProfileID);
		/// <summary>
		/// Must be assigned before Load runs, because Load reads them once to enable the profile
		/// buttons; assigning them later leaves those buttons disabled.
		/// </summary>
		public ArchiveTheActiveProfile archiveTheActiveProfile;
		public LoadActiveProfileFromArchive loadActiveProfileFromArchive;

		/// <summary>
		/// Base and Compared supply the server, database, version, credentials and collation for
		/// every query made by this form.
		/// </summary>
		private DBDiff m_DBDiff;
		/// <summary>
		/// Read only on load, for its selected node.
		/// </summary>
		private TreeView m_tvBase;
		/// <summary>
		/// Its SelectedObjects table is read on load and after a profile is opened, and it is
		/// rewritten before a profile is saved.
		/// </summary>
		private ArchivedProfile m_ArchivedProfile;
		// The selections handed back by the advanced options; null means the procedure's
		// default (primary key, all columns, no criteria).
		private string m_strDisplayedBaseFields;
		private string m_strDisplayedComparedFields;
		private string m_strBaseIndex;
		private string m_strComparedIndex;
		private string m_strDifferenceFields;
		private string m_strBaseDataFilter;
		private string m_strComparedDataFilter;

		private System.Windows.Forms.GroupBox grpTables;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblBaseDetail;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblCompareDetail;
		private System.Windows.Forms.Label lblBaseTable;
		private System.Windows.Forms.ComboBox cboBaseTables;
		private System.Windows.Forms.Label lblComparedTable;
		private System.Windows.Forms.ComboBox cboComparedTables;
		private System.Windows.Forms.Button cmdAdvanced;
		private System.Windows.Forms.Button cmdCompare;
		private System.Windows.Forms.ListView lvResult;
		private System.Windows.Forms.Button btnGetProfiles;
		private System.Windows.Forms.Button btnSaveProfile;
		private System.Windows.Forms.Button cmdClose;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only stores its arguments; nothing is queried until Load, so the owner can still assign
		/// the delegates between construction and ShowDialog.
		/// </summary>
		public frmCompareData(DBDiff in_DBDiff, TreeView in_TVBase, ArchivedProfile in_ArchivedProfile)
		{
			InitializeComponent();
			m_DBDiff = in_DBDiff;
			m_tvBase = in_TVBase;
			m_ArchivedProfile = in_ArchivedProfile;
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpTables = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblBaseDetail = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblCompareDetail = new System.Windows.Forms.Label();
			this.lblBaseTable = new System.Windows.Forms.Label();
			this.cboBaseTables = new System.Windows.Forms.ComboBox();
			this.lblComparedTable = new System.Windows.Forms.Label();
			this.cboComparedTables = new System.Windows.Forms.ComboBox();
			this.cmdAdvanced = new System.Windows.Forms.Button();
			this.cmdCompare = new System.Windows.Forms.Button();
			this.lvResult = new System.Windows.Forms.ListView();
			this.btnGetProfiles = new System.Windows.Forms.Button();
			this.btnSaveProfile = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.grpTables.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpTables
			// 
			this.grpTables.Controls.Add(this.label1);
			this.grpTables.Controls.Add(this.lblBaseDetail);
			this.grpTables.Controls.Add(this.label2);
			this.grpTables.Controls.Add(this.lblCompareDetail);
			this.grpTables.Controls.Add(this.lblBaseTable);
			this.grpTables.Controls.Add(this.cboBaseTables);
			this.grpTables.Controls.Add(this.lblComparedTable);
			this.grpTables.Controls.Add(this.cboComparedTables);
			this.grpTables.Controls.Add(this.cmdAdvanced);
			this.grpTables.Controls.Add(this.cmdCompare);
			this.grpTables.Location = new System.Drawing.Point(8, 8);
			this.grpTables.Name = "grpTables";
			this.grpTables.Size = new System.Drawing.Size(680, 104);
			this.grpTables.TabIndex = 0;
			this.grpTables.TabStop = false;
			this.grpTables.Text = "Tables";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Base:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBaseDetail
			// 
			this.lblBaseDetail.Location = new System.Drawing.Point(88, 20);
			this.lblBaseDetail.Name = "lblBaseDetail";
			this.lblBaseDetail.Size = new System.Drawing.Size(240, 20);
			this.lblBaseDetail.TabIndex = 1;
			this.lblBaseDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(344, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Compared:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCompareDetail
			// 
			this.lblCompareDetail.Location = new System.Drawing.Point(416, 20);
			this.lblCompareDetail.Name = "lblCompareDetail";
			this.lblCompareDetail.Size = new System.Drawing.Size(248, 20);
			this.lblCompareDetail.TabIndex = 3;
			this.lblCompareDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBaseTable
			// 
			this.lblBaseTable.Location = new System.Drawing.Point(16, 44);
			this.lblBaseTable.Name = "lblBaseTable";
			this.lblBaseTable.Size = new System.Drawing.Size(120, 16);
			this.lblBaseTable.TabIndex = 4;
			this.lblBaseTable.Text = "Base table:";
			// 
			// cboBaseTables
			// 
			this.cboBaseTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBaseTables.Location = new System.Drawing.Point(16, 64);
			this.cboBaseTables.Name = "cboBaseTables";
			this.cboBaseTables.Size = new System.Drawing.Size(232, 23);
			this.cboBaseTables.Sorted = true;
			this.cboBaseTables.TabIndex = 5;
			this.cboBaseTables.SelectedIndexChanged += new System.EventHandler(this.cboBaseTables_SelectedIndexChanged);
			// 
			// lblComparedTable
			// 
			this.lblComparedTable.Location = new System.Drawing.Point(256, 44);
			this.lblComparedTable.Name = "lblComparedTable";
			this.lblComparedTable.Size = new System.Drawing.Size(120, 16);
			this.lblComparedTable.TabIndex = 6;
			this.lblComparedTable.Text = "Compared table:";
			// 
			// cboComparedTables
			// 
			this.cboComparedTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboComparedTables.Location = new System.Drawing.Point(256, 64);
			this.cboComparedTables.Name = "cboComparedTables";
			this.cboComparedTables.Size = new System.Drawing.Size(232, 23);
			this.cboComparedTables.Sorted = true;
			this.cboComparedTables.TabIndex = 7;
			this.cboComparedTables.SelectedIndexChanged += new System.EventHandler(this.cboComparedTables_SelectedIndexChanged);
			// 
			// cmdAdvanced
			// 
			this.cmdAdvanced.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdAdvanced.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdAdvanced.Location = new System.Drawing.Point(496, 64);
			this.cmdAdvanced.Name = "cmdAdvanced";
			this.cmdAdvanced.Size = new System.Drawing.Size(88, 24);
			this.cmdAdvanced.TabIndex = 8;
			this.cmdAdvanced.Text = "&Advanced...";
			this.cmdAdvanced.Click += new System.EventHandler(this.cmdAdvanced_Click);
			// 
			// cmdCompare
			// 
			this.cmdCompare.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdCompare.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdCompare.Location = new System.Drawing.Point(592, 64);
			this.cmdCompare.Name = "cmdCompare";
			this.cmdCompare.Size = new System.Drawing.Size(78, 24);
			this.cmdCompare.TabIndex = 9;
			this.cmdCompare.Text = "Com&pare";
			this.cmdCompare.Click += new System.EventHandler(this.cmdCompare_Click);
			// 
			// lvResult
			// 
			this.lvResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvResult.FullRowSelect = true;
			this.lvResult.GridLines = true;
			this.lvResult.Location = new System.Drawing.Point(8, 120);
			this.lvResult.Name = "lvResult";
			this.lvResult.Size = new System.Drawing.Size(680, 312);
			this.lvResult.TabIndex = 1;
			this.lvResult.View = System.Windows.Forms.View.Details;
			// 
			// btnGetProfiles
			// 
			this.btnGetProfiles.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnGetProfiles.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnGetProfiles.Location = new System.Drawing.Point(8, 444);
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
			this.btnSaveProfile.Location = new System.Drawing.Point(120, 444);
			this.btnSaveProfile.Name = "btnSaveProfile";
			this.btnSaveProfile.Size = new System.Drawing.Size(104, 24);
			this.btnSaveProfile.TabIndex = 3;
			this.btnSaveProfile.Text = "&Save Profile";
			this.btnSaveProfile.Click += new System.EventHandler(this.btnSaveProfile_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdClose.Location = new System.Drawing.Point(610, 444);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(78, 24);
			this.cmdClose.TabIndex = 4;
			this.cmdClose.Text = "&Close";
			// 
			// frmCompareData
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(696, 480);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.btnSaveProfile);
			this.Controls.Add(this.btnGetProfiles);
			this.Controls.Add(this.lvResult);
			this.Controls.Add(this.grpTables);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCompareData";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Compare Data";
			this.Load += new System.EventHandler(this.frmCompareData_Load);
			this.grpTables.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Any failure while filling or preselecting is logged and shown, and the form stays open
		/// with whatever lists were already filled.
		/// </summary>
		private void frmCompareData_Load(object sender, System.EventArgs e)
		{
			lblBaseDetail.Text = "[" + m_DBDiff.Base.ServerName + "].[" + m_DBDiff.Base.DBName + "]";
			lblCompareDetail.Text = "[" + m_DBDiff.Compared.ServerName + "].[" + m_DBDiff.Compared.DBName + "]";
			// The menu opens this dialog without the profile delegates, and then the profile
			// buttons are off.
			btnGetProfiles.Enabled = (loadActiveProfileFromArchive != null);
			btnSaveProfile.Enabled = (archiveTheActiveProfile != null);

			// The wait cursor covers both server round trips, and the finally block restores it
			// even when a query throws.
			this.Cursor = Cursors.WaitCursor;
			try
			{
				fillTableCombo(cboBaseTables, m_DBDiff.Base);
				fillTableCombo(cboComparedTables, m_DBDiff.Compared);
				// The table selected in the main window's tree is offered first; a table the
				// active profile selects for data comparison takes its place.
				if (m_tvBase.SelectedNode != null && m_tvBase.SelectedNode.Tag is DBDSInitAllObjects.ITablesRow)
				{
					// The node text is trimmed because the combo entries are stored trimmed;
					// FindStringExact ignores case but would miss a padded name.
					selectTable(m_tvBase.SelectedNode.Text.Trim());
				}
				// Runs after the tree selection so that a profile table replaces it; each
				// selection raises SelectedIndexChanged, which clears the advanced choices.
				AssignProfile();
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Fetches one database's table list with SPGetCompareDataTables and replaces the combo
		/// items with the trimmed names; the combo is Sorted, so the names appear alphabetically
		/// whatever order the procedure returns.
		/// </summary>
		private void fillTableCombo(ComboBox in_cboTables, ServerDB in_Server)
		{
			int iRetVal = 0;
			DBDSCompareDataTables dsTables = SQLDataManager.SPGetCompareDataTables(in_Server.ServerName, in_Server.UserName, in_Server.Password,
				in_Server.IsNTAuthentication, in_Server.DBVersion, in_Server.DBName, ref iRetVal);
			in_cboTables.Items.Clear();
			foreach (DataRow drTable in dsTables.DataTables.Rows)
			{
				in_cboTables.Items.Add(Convert.ToString(drTable[dsTables.DataTables.TableNameColumn]).Trim());
			}
		}

		/// <summary>
		/// Selects the table on both sides; a side without that table keeps its selection.
		/// </summary>
		private void selectTable(string in_strTableName)
		{
			// For example, with "Orders" only in the base list, the base index is set and the
			// compared index keeps its old value, which may still be -1.
			int iIndex = cboBaseTables.FindStringExact(in_strTableName);
			if (iIndex >= 0)
			{
				cboBaseTables.SelectedIndex = iIndex;
			}
			iIndex = cboComparedTables.FindStringExact(in_strTableName);
			if (iIndex >= 0)
			{
				cboComparedTables.SelectedIndex = iIndex;
			}
		}

		/// <summary>
		/// A different table pair starts again from the default comparison.
		/// </summary>
		private void resetSelections()
		{
			// Clearing all seven together stops a key or filter chosen for one table pair from
			// being sent with another pair's tables.
			m_strDisplayedBaseFields = null;
			m_strDisplayedComparedFields = null;
			m_strBaseIndex = null;
			m_strComparedIndex = null;
			m_strDifferenceFields = null;
			m_strBaseDataFilter = null;
			m_strComparedDataFilter = null;
		}

		/// <summary>
		/// Fires for user changes and for selectTable alike, so any change of either table drops
		/// the advanced choices.
		/// </summary>
		private void cboBaseTables_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			resetSelections();
		}

		private void cboComparedTables_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			resetSelections();
		}

		private bool checkTables()
		{
			// Both lists must have a selection; with the DropDownList style, Text is then always a
			// list entry, and later calls use it as the table name.
			if (cboBaseTables.SelectedIndex < 0 || cboComparedTables.SelectedIndex < 0)
			{
				MessageBox.Show("Please select the base and the compared table.", Util.APPLICANION_NAME);
				return false;
			}
			return true;
		}

		private void cmdCompare_Click(object sender, System.EventArgs e)
		{
			if (!checkTables())
			{
				return;
			}
			// Compare always runs with the defaults, because choices left from an earlier Advanced
			// session are dropped first.
			resetSelections();
			compareTableData();
		}

		/// <summary>
		/// The advanced options get the two tables' keys, indexes and columns, read with the base
		/// collation. Their setters fill the selections kept here, and their compare call runs
		/// the comparison with them.
		/// </summary>
		private void cmdAdvanced_Click(object sender, System.EventArgs e)
		{
			if (!checkTables())
			{
				return;
			}
			ServerDB baseServer = m_DBDiff.Base;
			ServerDB comparedServer = m_DBDiff.Compared;
			string strBaseTable = cboBaseTables.Text;
			string strComparedTable = cboComparedTables.Text;
			DataSet dsPrimaryKeys, dsIndexes, dsColumns;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// Each of the three calls gets both sides' connection details and the base
				// collation; if any of them throws, the error is shown and the options dialog is
				// never opened.
				dsPrimaryKeys = SQLDataManager.SPGetTablePrimaryKeys(baseServer.ServerName, baseServer.DBName, strBaseTable, baseServer.DBVersion, baseServer.UserName, baseServer.Password, baseServer.IsNTAuthentication,
					comparedServer.ServerName, comparedServer.DBName, strComparedTable, comparedServer.DBVersion, comparedServer.UserName, comparedServer.Password, comparedServer.IsNTAuthentication, baseServer.DBCollation);
				dsIndexes = SQLDataManager.SPGetTableIndexes(baseServer.ServerName, baseServer.DBName, strBaseTable, baseServer.DBVersion, baseServer.UserName, baseServer.Password, baseServer.IsNTAuthentication,
					comparedServer.ServerName, comparedServer.DBName, strComparedTable, comparedServer.DBVersion, comparedServer.UserName, comparedServer.Password, comparedServer.IsNTAuthentication, baseServer.DBCollation);
				dsColumns = SQLDataManager.SPGetTableColumns(baseServer.ServerName, baseServer.DBName, strBaseTable, baseServer.DBVersion, baseServer.UserName, baseServer.Password, baseServer.IsNTAuthentication,
					comparedServer.ServerName, comparedServer.DBName, strComparedTable, comparedServer.DBVersion, comparedServer.UserName, comparedServer.Password, comparedServer.IsNTAuthentication, baseServer.DBCollation);
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
				return;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

			frmCompareDataAdvancedOptions frmAdvanced = new frmCompareDataAdvancedOptions(m_DBDiff,
				baseServer.DBName, baseServer.DBVersion, strBaseTable,
				comparedServer.DBName, comparedServer.DBVersion, strComparedTable,
				dsPrimaryKeys, dsIndexes, dsColumns);
			// The setters write straight into this form's fields, so they have to run before
			// compareAdvancedData for their values to reach GetTableData.
			frmAdvanced.setDisplayedFieldsSelection = new frmCompareDataAdvancedOptions.SetDisplayedFieldsSelection(SetDisplayedFieldsSelection);
			frmAdvanced.setDifferenceFieldsSelection = new frmCompareDataAdvancedOptions.SetDifferenceFieldsSelection(SetDifferenceFieldsSelection);
			frmAdvanced.setDataFilter = new frmCompareDataAdvancedOptions.SetDataFilter(SetDataFilter);
			frmAdvanced.setKeysSelection = new frmCompareDataAdvancedOptions.SetKeysSelection(SetKeysSelection);
			frmAdvanced.compareAdvancedData = new frmCompareDataAdvancedOptions.CompareAdvancedData(CompareAdvancedData);
			frmAdvanced.StartPosition = FormStartPosition.CenterParent;
			// Modal, so control returns here only after the options dialog closes, by which time
			// any comparison it asked for has already filled the list.
			frmAdvanced.ShowDialog(this);
		}

		/// <summary>
		/// Both strings are stored as given, null included, and reach GetTableData unchanged.
		/// </summary>
		private void SetDisplayedFieldsSelection(string strBaseFields, string strComparedFields)
		{
			m_strDisplayedBaseFields = strBaseFields;
			m_strDisplayedComparedFields = strComparedFields;
		}

		private void SetDifferenceFieldsSelection(string strDifferenceCriteria)
		{
			m_strDifferenceFields = strDifferenceCriteria;
		}

		private void SetDataFilter(string strBaseDataFilter, string strComparedDataFilter)
		{
			m_strBaseDataFilter = strBaseDataFilter;
			m_strComparedDataFilter = strComparedDataFilter;
		}

		private void SetKeysSelection(string strBaseIndexKeySelection, string strComparedIndexKeySelection)
		{
			m_strBaseIndex = strBaseIndexKeySelection;
			m_strComparedIndex = strComparedIndexKeySelection;
		}

		/// <summary>
		/// Called by the advanced options once every selection has been handed over; one table
		/// pair is compared in either case.
		/// </summary>
		private void CompareAdvancedData(bool bAdvanced, bool bSingle)
		{
			// The flags are not used; the result depends only on the stored fields and the two
			// combo texts.
			compareTableData();
		}

		/// <summary>
		/// Runs the comparison and lists the rows that differ: Tables[1] of the result holds
		/// them, after four leading columns (server, database, table, row type) that are not shown
		/// as data. Rows
		/// only in the base or only in the compared table take the main window's side colours.
		/// </summary>
		private void compareTableData()
		{
			// GetTableData fills nError, which is checked before the result because a key problem
			// ends the comparison with a message instead of rows.
			int nError = 0;
			string strBaseTable = cboBaseTables.Text;
			string strComparedTable = cboComparedTables.Text;
			DataSet result = null;

			// Cleared first, so after an error or an identical result the list stays empty.
			lvResult.Items.Clear();
			lvResult.Columns.Clear();
			this.Cursor = Cursors.WaitCursor;
			try
			{
				result = m_DBDiff.GetTableData(m_DBDiff.Base.DBName, m_DBDiff.Compared.DBName,
					m_DBDiff.Base.DBVersion, m_DBDiff.Compared.DBVersion, strBaseTable, strComparedTable,
					m_strDisplayedBaseFields, m_strDisplayedComparedFields, m_strBaseIndex, m_strComparedIndex,
					m_strDifferenceFields, m_strBaseDataFilter, m_strComparedDataFilter, ref nError);
			}
			catch (Exception ex)
			{
				// The cursor is restored here and not in a finally block because the success path
				// restores it separately before any message is shown.
				this.Cursor = Cursors.Default;
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
				return;
			}
			this.Cursor = Cursors.Default;

			// Each of the three codes names one case: no primary key on the base table, none on
			// the compared table, or keys that differ between them. The first two messages are
			// formatted with server, database and table, the third with both table names.
			if (nError == Util.ID_ERROR_TABLE_NO_PK_IN_BASE)
			{
				MessageBox.Show(string.Format(Util.ERROR_TABLE_NO_PK, m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, strBaseTable), Util.APPLICANION_NAME + " Error");
				return;
			}
			else if (nError == Util.ID_ERROR_TABLE_NO_PK_IN_COMPARE)
			{
				MessageBox.Show(string.Format(Util.ERROR_TABLE_NO_PK, m_DBDiff.Compared.ServerName, m_DBDiff.Compared.DBName, strComparedTable), Util.APPLICANION_NAME + " Error");
				return;
			}
			else if (nError == Util.ID_ERROR_TABLE_UNIDENTICAL_PK)
			{
				MessageBox.Show(string.Format(Util.ERROR_TABLE_UNIDENTICAL_PK, strBaseTable, strComparedTable), Util.APPLICANION_NAME + " Error");
				return;
			}
			// Fewer than two tables means the difference set is missing; Tables[0] is never read.
			if (result == null || result.Tables.Count < 2)
			{
				MessageBox.Show("Data Comparison failed", Util.APPLICANION_NAME + " Error");
				return;
			}

			DataTable dtResult = result.Tables[1];
			// An empty difference table is reported as identical data, and no columns are built.
			if (dtResult.Rows.Count == 0)
			{
				MessageBox.Show(string.Format("{0} Data Comparison \nData is identical", strBaseTable), Util.APPLICANION_NAME);
				return;
			}

			// BeginUpdate and EndUpdate hold back repainting while all columns and items are
			// added.
			lvResult.BeginUpdate();
			// The first column shows the row type name, and data columns start at index 4; for
			// example, a result with 7 columns shows Row followed by columns 4, 5 and 6.
			lvResult.Columns.Add("Row", 110, HorizontalAlignment.Left);
			for (int iCol = 4; iCol < dtResult.Columns.Count; iCol++)
			{
				lvResult.Columns.Add(dtResult.Columns[iCol].ColumnName, 100, HorizontalAlignment.Left);
			}
			foreach (DataRow drResult in dtResult.Rows)
			{
				// The Type column is read by name as an integer and cast to CompareDataType, and
				// the enum name becomes the first cell.
				CompareDataType enType = (CompareDataType)Convert.ToInt32(drResult["Type"]);
				ListViewItem lvItem = new ListViewItem(enType.ToString());
				for (int iCol = 4; iCol < dtResult.Columns.Count; iCol++)
				{
					lvItem.SubItems.Add(drResult[iCol].ToString());
				}
				// Base and Compare rows take the side colours; any other type value takes
				// DIFF_COLOR.
				if (enType == CompareDataType.Base)
				{
					lvItem.ForeColor = frmDBDiff.BASE_COLOR;
				}
				else if (enType == CompareDataType.Compare)
				{
					lvItem.ForeColor = frmDBDiff.COMPARE_COLOR;
				}
				else
				{
					lvItem.ForeColor = frmDBDiff.DIFF_COLOR;
				}
				lvResult.Items.Add(lvItem);
			}
			lvResult.EndUpdate();
		}

		#region Profile support

		/// <summary>
		/// Selects the first table the active profile marks for data comparison.
		/// </summary>
		private void AssignProfile()
		{
			// Picks rows marked 1 for data comparison whose ObjectType is the description of
			// ProfileObjectsType.Table, sorted by ObjectName, so when several are marked the
			// alphabetically first is chosen; when none is marked the current selection stays.
			DataRow[] arrRows = m_ArchivedProfile.SelectedObjects.Select("IsSelectedForDataComparison = 1 and ObjectType = '" + Util.GetDescription((Enum)ProfileObjectsType.Table) + "'", "ObjectName");
			if (arrRows.Length > 0)
			{
				selectTable(Convert.ToString(arrRows[0]["ObjectName"]).Trim());
			}
		}

		/// <summary>
		/// Marks the base table picked here, and only it, as selected for data comparison in the
		/// active profile, adding its object row when the profile has none.
		/// </summary>
		private void SaveToActiveProfile()
		{
			// Every row is unmarked first, so at most one object stays marked, and none at all
			// when no base table is selected and the method returns early.
			int iDataComparisonCol = m_ArchivedProfile.SelectedObjects.IsSelectedForDataComparisonColumn.Ordinal;
			foreach (DataRow dr in m_ArchivedProfile.SelectedObjects)
			{
				dr[iDataComparisonCol] = 0;
			}
			if (cboBaseTables.SelectedIndex < 0)
			{
				return;
			}

			string strObjectType = Util.GetDescription((Enum)ProfileObjectsType.Table);
			string strTableName = cboBaseTables.Text;
			// Single quotes are doubled for the DataTable filter syntax; for example, Order's
			// becomes Order''s.
			DataRow[] arrRows = m_ArchivedProfile.SelectedObjects.Select("ObjectType = '" + strObjectType + "' and ObjectName = '" + strTableName.Replace("'", "''") + "'");
			if (arrRows.Length > 0)
			{
				arrRows[0][iDataComparisonCol] = 1;
			}
			else
			{
				// The row is created with the profile table's schema, and only the name, the type
				// and the four flags are set before it is added.
				DBDSArchivedProfiles.ProfileObjectsRow drObject = (DBDSArchivedProfiles.ProfileObjectsRow)m_ArchivedProfile.SelectedObjects.NewRow();
				drObject.ObjectName = strTableName;
				drObject.ObjectType = strObjectType;
				drObject.IsSelectedForSchemaComparison = 0;
				drObject.IsSelectedForSchemaMigration = 0;
				drObject.IsSelectedForDataMigration = 0;
				drObject.IsSelectedForDataComparison = 1;
				m_ArchivedProfile.SelectedObjects.Rows.Add(drObject);
			}
		}

		private void btnGetProfiles_Click(object sender, System.EventArgs e)
		{
			// Without the Features flag of value 2, a notice is shown instead of the profile list.
			if ((m_DBDiff.ManageLicense.Features & 2) == 0)
			{
				NotSupportedFunctionality notSupported = NotSupportedFunctionality.OpenProfileList;
				Util.ShowProfessionalFunctionality(ref notSupported);
				return;
			}
			frmProfiles ProfileForm = new frmProfiles(false);
			// The profile list reports the chosen profile back through SetArchivedProfile.
			ProfileForm.setArchiveProfile = new frmProfiles.SetArchiveProfile(SetArchivedProfile);
			ProfileForm.StartPosition = FormStartPosition.CenterScreen;
			ProfileForm.ShowDialog(this);
		}

		/// <summary>
		/// The owner loads the profile into the active profile this form holds, which is then
		/// applied here.
		/// </summary>
		public void SetArchivedProfile(DBDSArchivedProfiles in_dsArchivedProfile, int iProfileID)
		{
			// The delegate has to be set here; Load enables the Open button only when it is.
			// AssignProfile then runs so the newly loaded profile picks the table.
			loadActiveProfileFromArchive(in_dsArchivedProfile, iProfileID);
			AssignProfile();
		}

		private void btnSaveProfile_Click(object sender, System.EventArgs e)
		{
			if ((m_DBDiff.ManageLicense.Features & 2) == 0)
			{
				NotSupportedFunctionality notSupported = NotSupportedFunctionality.SaveProfile;
				Util.ShowProfessionalFunctionality(ref notSupported);
				return;
			}
			// The active profile is updated before the save dialog opens, so the saved profile
			// records the base table currently selected.
			SaveToActiveProfile();
			frmProfiles ProfileForm = new frmProfiles(true);
			ProfileForm.archiveActiveProfile = new frmProfiles.ArchiveActiveProfile(ArchiveProfile);
			ProfileForm.StartPosition = FormStartPosition.CenterScreen;
			ProfileForm.ShowDialog(this);
		}

		private void ArchiveProfile(string strProfileName, string strProfileOwner, string strProfileDescription,
			bool bProfileSavePasswords, bool bSaveAsPrivateProfile)
		{
			// Passes the save dialog's values unchanged to the owner's delegate.
			archiveTheActiveProfile(strProfileName, strProfileOwner, strProfileDescription, bProfileSavePasswords, bSaveAsPrivateProfile);
		}

		#endregion
	}
}
