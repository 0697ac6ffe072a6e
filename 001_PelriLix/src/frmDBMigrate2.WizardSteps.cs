/*
 * Runs a step-by-step database migration wizard. Next and Back move m_CurrentStep along linked
 * MigrationStep objects. Each step is validated before it is left, and is shown by bringing its
 * panel to the front and resetting the buttons. The tree-view check handler keeps node check
 * states and the DataRow isMigrated flags in step. It pushes checks down to children and up to the
 * owning table, using the m_DontCheckAll and m_bDependencyImage flags around checks it makes
 * itself. When the Running step is reached, runMigrate builds a DBMigrate from the collected
 * selections and options, calls startMigrate and then shows the Finish page with the outcome.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PelriLix.Storage;

namespace PelriLix
{
	internal partial class frmDBMigrate2 : Form
	{

		/// <summary>
		/// The alerts page is linked in or bypassed each time the data-object step is left. If
		/// CheckIfDataAlertsExist is false, the step jumps straight to whatever follows the alerts
		/// page. Then the current step is validated, the step pointer is advanced, and the new step
		/// is shown. Reaching Running starts the migration inside this same click, so the handler
		/// returns only after runMigrate has finished.
		/// </summary>
		private void cmdNext_Click(object sender, System.EventArgs e)
        {
            // The link is rebuilt on every pass. Going Back and changing the table selection
            // therefore re-decides whether the alerts page appears.
            if (m_CurrentStep == m_stpSelectDataObjects)
            {
                //Alert display fiollter
                if (CheckIfDataAlertsExist() == false)
                {
                    m_CurrentStep.NextStep = m_stpDisplayDataObjectsAlerts.NextStep;
                }
                else
                {
                    m_CurrentStep.NextStep = m_stpDisplayDataObjectsAlerts;
                }
            }

            // A failed validation leaves m_CurrentStep unchanged. The validators show their own
            // message box.
            if (validateStep(m_CurrentStep) == false)
            {
                return;
            }


            if (m_CurrentStep == m_stpOpenningPage)
            {
                // setWizardPages is called only when leaving the opening page, and before
                // getNextStep reads the step's NextStep.
                setWizardPages();
                m_CurrentStep = getNextStep(m_CurrentStep);
                showStep(m_CurrentStep);
            }
            else
            {
                m_CurrentStep = getNextStep(m_CurrentStep);
                showStep(m_CurrentStep);
            }

            if (m_CurrentStep == m_stpRunning)
            {
                runMigrate();
            }
        }

		/// <summary>
		/// On the opening page getPrevStep returns that same page, so Back stays put there;
		/// setButtons also disables Back on that page.
		/// </summary>
		private void cmdBack_Click(object sender, System.EventArgs e)
		{
			m_CurrentStep = getPrevStep(m_CurrentStep);
			showStep(m_CurrentStep);
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// While a migration runs, the first click only sets DBMigrate.Cancel and returns.
			// Later clicks are ignored while Cancel stays true, unless DBMigrate no longer reports
			// MigrateRunning. Setting DialogResult closes the modal form, and OK is used in both
			// branches.
			if(m_MigrateRunning)
			{
				if(m_DBMigrate.Cancel==true) return;
				if(m_DBMigrate.MigrateRunning==true)
				{
					m_DBMigrate.Cancel = true;
					return;
				}
				this.DialogResult =  DialogResult.OK;
			}
			else
				this.DialogResult =  DialogResult.OK;
		}

		/// <summary>
		/// m_DontCheckAll is raised only when this handler checks a parent itself. The nested
		/// AfterCheck for that parent clears the flag and returns at once, so the parent's check
		/// does not cascade down to its other children. The caller then writes the parent's
		/// isMigrated itself, because the early return skips it.
		/// </summary>
		private void tvDb_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if(m_DontCheckAll==true)
			{
				m_DontCheckAll=false;
				return;
			}
			if (e.Node.Tag is DataRow)
				((DataRow) (e.Node.Tag))["isMigrated"] = e.Node.Checked;
			//for child nodes
			if(e.Node.Parent!=null)
			{
				// A child node that has just been checked is forced to the full Checked state in
				// two cases: during a dependency cascade (m_bDependencyImage), or when its parent
				// or grandparent is already Checked.
				if((e.Node.Checked == true && m_bDependencyImage == true) ||
					(tvDb.GetCheckState(e.Node.Parent)==CheckState.Checked || tvDb.GetCheckState(e.Node.Parent.Parent)==CheckState.Checked) && e.Node.Checked==true)
				{
					tvDb.SetCheckState(e.Node, CheckState.Checked);
					if (e.Node.Tag is DataRow)
						((DataRow) (e.Node.Tag))["isMigrated"] = true;
				}
			}
			// For each child, bCheck starts as the inverse of the node's new state. On uncheck,
			// every child is marked to follow. On check, only tagged children whose CompareType is
			// listed below get bCheck true; untagged children and unlisted types stay false.
			foreach (TreeNode tn in e.Node.Nodes)
			{
				bool bCheck = !e.Node.Checked;
				if (tn.Tag != null && e.Node.Checked)
				{
					CompareType compType = Util.GetCompareType(tn.Tag);
					switch (compType)
					{
						case CompareType.All_Tables:
						case CompareType.All_SP:
						case CompareType.All_Function:
						case CompareType.All_Views:
						case CompareType.Table:
							bCheck=true;
							break;
						case CompareType.All_Index:
						case CompareType.Index:
						case CompareType.PrimaryKey:
						case CompareType.Unique:
							// For index-type children, bCheck copies the parent's Checked value
							// under a checked All_Index grouping node. Every other path also
							// yields true.
							if (tn.Parent.Tag!=null && 
								Util.GetCompareType(tn.Parent.Tag)==CompareType.All_Index &&
								tn.Parent.Checked==true)
								bCheck = tn.Parent.Checked;
							else if (compType == CompareType.PrimaryKey)
								bCheck=true;
							else 
								bCheck=true;
							// m_bDependencyImage is raised around tn.Checked. The nested
							// AfterCheck for tn then takes the dependency path, forcing tn to
							// Checked and cascading to all of its children. The flag is lowered
							// again right after.
							if(m_bDependencyImage || tvDb.GetCheckState(e.Node.Parent)==CheckState.Checked)
							{
								m_bDependencyImage = true;
								tn.Checked = bCheck;
								m_bDependencyImage = false;
								if (tn.Tag is DataRow)
									((DataRow) (tn.Tag))["isMigrated"] = bCheck;
							}
							break;
						case CompareType.All_Check:
						case CompareType.Check:
							if (tn.Parent.Tag!=null && 
								Util.GetCompareType(tn.Parent.Tag)==CompareType.All_Check &&
								tn.Parent.Checked==true)
								bCheck = tn.Parent.Checked;
							else 
								bCheck=true;
							if(m_bDependencyImage || tvDb.GetCheckState(e.Node.Parent)==CheckState.Checked)
							{
								m_bDependencyImage = true;
								tn.Checked = bCheck;
								m_bDependencyImage = false;
								if (tn.Tag is DataRow)
									((DataRow) (tn.Tag))["isMigrated"] = bCheck;
							}
							break;
						case CompareType.All_Foreign_Key:
						case CompareType.Foreign_Key:
							if (tn.Parent.Tag!=null && 
								Util.GetCompareType(tn.Parent.Tag)==CompareType.All_Foreign_Key &&
								tn.Parent.Checked==true)
								bCheck = tn.Parent.Checked;
							else 
								bCheck=true;
							if(m_bDependencyImage || tvDb.GetCheckState(e.Node.Parent)==CheckState.Checked)
							{
								m_bDependencyImage = true;
								tn.Checked = bCheck;
								m_bDependencyImage = false;
								if (tn.Tag is DataRow)
									((DataRow) (tn.Tag))["isMigrated"] = bCheck;
							}
							break;
						case CompareType.All_Trigger:
						case CompareType.Trigger:
							if (tn.Parent.Tag!=null && 
								Util.GetCompareType(tn.Parent.Tag)==CompareType.All_Trigger &&
								tn.Parent.Checked==true)
								bCheck = tn.Parent.Checked;
							else 
								bCheck=true;
							if(m_bDependencyImage || tvDb.GetCheckState(e.Node.Parent)==CheckState.Checked)
							{
								m_bDependencyImage = true;
								tn.Checked = bCheck;
								m_bDependencyImage = false;
								if (tn.Tag is DataRow)
									((DataRow) (tn.Tag))["isMigrated"] = bCheck;
							}
							break;
						case CompareType.SP:
						case CompareType.Function:
						case CompareType.View:
							bCheck=true;
							if(m_bDependencyImage || tvDb.GetCheckState(e.Node.Parent)==CheckState.Checked)
							{
								m_bDependencyImage = true;
								tn.Checked = bCheck;
								m_bDependencyImage = false;
								if (tn.Tag is DataRow)
									((DataRow) (tn.Tag))["isMigrated"] = bCheck;
							}
							break;
					}
				}
				// In dependency mode, or when this node's parent is Checked, each child follows
				// the node whatever bCheck is. Otherwise only children with bCheck true follow it.
				if(m_bDependencyImage || tvDb.GetCheckState(e.Node.Parent)==CheckState.Checked)
				{
					if (e.Node.Checked)
					{
						m_bDependencyImage = true;
						tn.Checked = true;
						m_bDependencyImage = false;
						if (tn.Tag is DataRow)
							((DataRow) (tn.Tag))["isMigrated"] = true;
					}
					else
					{
						// Unchecking does not raise m_bDependencyImage. The child's own AfterCheck
						// still cascades the uncheck, because bCheck starts true whenever a node
						// is unchecked.
						tn.Checked = false;
						if (tn.Tag is DataRow)
							((DataRow) (tn.Tag))["isMigrated"] = false;
					}
				}
				else if(bCheck == true)
				{
					tn.Checked = e.Node.Checked;
					if (tn.Tag is DataRow)
						((DataRow) (tn.Tag))["isMigrated"] = e.Node.Checked;
				}
			}

			//for parent nodes
			if (e.Node.Tag!=null && e.Node.Checked)
			{
				// Checking a grouping node (All_Index, All_Check, All_Foreign_Key, All_Trigger)
				// also checks its parent when that parent is unchecked. Checking a single member
				// (Index, Check, Trigger and so on) checks the grandparent instead. Example:
				// checking an Index whose grouping node is unchecked checks the table two levels
				// up and sets that table's isMigrated to true.
				CompareType compType = Util.GetCompareType(e.Node.Tag);
				if (compType==CompareType.All_Index || 
					compType==CompareType.All_Check || 
					compType==CompareType.All_Foreign_Key || 
					compType==CompareType.All_Trigger)
				{
					if(e.Node.Parent.Checked == false)
					{	
						// If this node is in full Checked state, the parent is set through
						// SetCheckState. Otherwise the plain Checked property is set, with
						// m_DontCheckAll raised to stop the parent cascading down.
						if (tvDb.GetCheckState(e.Node)==CheckState.Checked)
						{
							tvDb.SetCheckState(e.Node.Parent, CheckState.Checked);
							if (e.Node.Parent.Tag is DataRow)
								((DataRow) (e.Node.Parent.Tag))["isMigrated"] = true;
						}
						else
						{
							m_DontCheckAll = true;
							e.Node.Parent.Checked = true;
							m_DontCheckAll = false;
							if (e.Node.Parent.Tag is DataRow)
								((DataRow) (e.Node.Parent.Tag))["isMigrated"] = true;
						}
					}
				}

				if(compType==CompareType.Index || 
					compType==CompareType.PrimaryKey || 
					compType==CompareType.Unique ||
					compType==CompareType.Check ||
					compType==CompareType.Foreign_Key ||
					compType==CompareType.Trigger)
				{
					if(e.Node.Parent.Checked == false)
					{		
						if (tvDb.GetCheckState(e.Node)==CheckState.Checked)
						{
							tvDb.SetCheckState(e.Node.Parent.Parent, CheckState.Checked);
							if (e.Node.Parent.Parent.Tag is DataRow)
								((DataRow) (e.Node.Parent.Parent.Tag))["isMigrated"] = true;
						}
						else
						{
							m_DontCheckAll = true;
							e.Node.Parent.Parent.Checked = true;
							m_DontCheckAll = false;
							if (e.Node.Parent.Parent.Tag is DataRow)
								((DataRow) (e.Node.Parent.Parent.Tag))["isMigrated"] = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// The chosen path is stored in four places: m_ScriptFile, the text box,
		/// Util.m_strDBSqlScriptFile and the registry value under Util.SQL_SCRIPT_FILE. Cancelling
		/// the dialog leaves all four unchanged.
		/// </summary>
		private void cmdScriptFile_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.Filter = "SQL script files (*.sql)|*.sql";
			saveFileDialog1.FileName = "";
			if(saveFileDialog1.ShowDialog(this)!=DialogResult.OK) return;
			m_ScriptFile	=	saveFileDialog1.FileName;
			txtScriptFile.Text=m_ScriptFile;
			Util.m_strDBSqlScriptFile=m_ScriptFile;
			string	strRegKey	=	@"SOFTWARE\MelneZo\garraNo\DB Setting"; // Path to Registry Key
			Util.setRegistryValue(strRegKey,Util.SQL_SCRIPT_FILE,m_ScriptFile);
		}

		private void cmdBackupFile_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.CheckPathExists = true;
			saveFileDialog1.Filter = "Backup file (*.bak)|*.bak";
			saveFileDialog1.FileName = "";
			if(saveFileDialog1.ShowDialog(this)!=DialogResult.OK) return;
		}

		/// <summary>
		/// Both option handlers recompute m_ScriptOnly from optScriptOnly, so whichever radio
		/// button fires, the value ends up the same.
		/// </summary>
		private void optScriptOnly_CheckedChanged(object sender, System.EventArgs e)
		{
			m_ScriptOnly = optScriptOnly.Checked;
		}

		private void optScriptAndMigrate_CheckedChanged(object sender, System.EventArgs e)
		{
			m_ScriptOnly = optScriptOnly.Checked;
			// The backup checkbox is usable only with script-and-migrate. showStep's Options case
			// may still override this.
			chkBackup.Enabled = 	optScriptAndMigrate.Checked;			
		}

		/// <summary>
		/// The buttons are reset to their defaults first, so changes made for an earlier step don't
		/// carry over. The Finish step hides Back and Next and leaves only Cancel, renamed to
		/// Close.
		/// </summary>
		private void setButtons(MigrationStep in_Step)
		{
			cmdBack.Text="<< Back";
			cmdBack.Enabled = true;
			cmdBack.Visible=true;
			cmdNext.Text="Next >>";
			cmdNext.Enabled = true;
			cmdNext.Visible = true;
			switch(in_Step.StepType)
			{
				case MigrationStepType.OpenningPage:
					cmdBack.Enabled = false;
					break;
				case MigrationStepType.Options:
					cmdNext.Text="Migrate";
					break;
				case MigrationStepType.Finish:
					cmdBack.Visible=false;
					cmdNext.Visible=false;
					cmdCancel.Text="Close";
					break;
				default:
					break;
			}
		}

		private MigrationStep getNextStep(MigrationStep in_Step)
		{
			// Finish and the opening page are the two ends of the chain; each returns itself, so
			// extra Next or Back calls stay on them.
			if(in_Step.StepType==MigrationStepType.Finish) return in_Step;
			return in_Step.NextStep;
		}

		private MigrationStep getPrevStep(MigrationStep in_Step)
		{
			if(in_Step.StepType==MigrationStepType.OpenningPage) return in_Step;
			return in_Step.PreviousStep;
		}

		private void showStep(MigrationStep in_Step)
		{
			// Every step has its own panel stacked in the same place. BringToFront makes that
			// panel the visible one.
			switch(in_Step.StepType)
			{
				case MigrationStepType.OpenningPage:
					lblStepTitle.Text = "Select migration type";
					pnlMigrationType.BringToFront();
					break;
				case MigrationStepType.SelectObjects:
					lblStepTitle.Text = "Select Objects for DB Migration";
					pnlStep1.BringToFront();
					break;
				case MigrationStepType.SelectDataObjects:
					lblStepTitle.Text = "Select tables for data Migration";
					pnlStepMigrateData.BringToFront();
					break;
				case MigrationStepType.DisplayDataObjectsAlerts:
					lblStepTitle.Text = "Display data migration alerts";
					pnlStepMigrateDataAlerts.BringToFront();
					break;
				case MigrationStepType.Options:
					lblStepTitle.Text = "Options";
					//The base version does not have users. So we do not backuo its (faster)
					if(m_DBDiff.Compared.GetConnectionType == ConnectionType.Version)
					{
						chkBackup.Checked=false;
						chkBackup.Enabled=false;
					}
					else
						chkBackup.Enabled=true;
					pnlStep2.BringToFront();
					break;
				case MigrationStepType.Running:
					lblStepTitle.Text = "Running";
					pnlStep3.BringToFront();
					break;
				case MigrationStepType.Finish:
					lblStepTitle.Text = "Finish";
					pnlStep4.BringToFront();
					break;
			}
			setButtons(in_Step);
		}

		private bool validateStep(MigrationStep in_Step)
		{
			// The alerts step reuses only the table-list check. Running and any other step type
			// always pass.
			switch(in_Step.StepType)
			{
				case MigrationStepType.OpenningPage:
					return validateOpenningPage();
				case MigrationStepType.SelectDataObjects:
					return validateSelectDataObjectsForm();
				case MigrationStepType.DisplayDataObjectsAlerts:
					return validateSelectDataObjects();
				case MigrationStepType.SelectObjects:
					return validateSelectObject();
				case MigrationStepType.Options:
					return validateOptions();
				case MigrationStepType.Running:
					return true;
				default:
					return true;
			}
		}

		private bool validateOpenningPage()
		{
			// At least one of the four migration-type flags must be set.
			bool	bRetVal=false;
			if(m_IsSchemaMigration == false && 
				m_IsDataMigration == false && 
				m_IsServerMigration == false && 
				m_IsDBPropertiesMigration == false)
				MessageBox.Show("Please select migration type.", Util.APPLICANION_NAME);
			else
				bRetVal=true;
			return bRetVal;
		}

		private bool validateSelectDataObjectsForm()
		{
            bool bRet = true;

            // The options check runs only when tables are selected, so at most one message box
            // appears.
            bRet = validateSelectDataObjects();
            if (bRet == true)
            {
                bRet = validateCheckDataOption();
            }

			return bRet;
		}

		private bool validateSelectDataObjects()
		{
			bool	bRetVal=false;
			// This counts items moved into lst_MigrateTables, not checked items in lst_BaseTables.
			if(lst_MigrateTables.Items.Count==0)
				MessageBox.Show("Please select tables for data migration.", Util.APPLICANION_NAME);
			else 
				bRetVal=true;
			return bRetVal;
		}

		private bool validateCheckDataOption()
		{
			bool	bRetVal=true;
			if(cb_MigrateDataNew.Checked == false && 
				cb_MigrateDataAppend.Checked == false && 
				cb_MigrateDataDrop.Checked == false)
			{
				MessageBox.Show("At least one migration option must be selected in order " +
					"to migrate data", Util.APPLICANION_NAME);
				bRetVal = false;
			}
			return bRetVal;
		}

		private bool validateSelectObject()
		{
			
			// The flag is reset before the walk because isSelectedObjects only ever sets it to
			// true; the walk's return value is ignored here.
			m_IsSelTree = false;
			isSelectedObjects(tvDb.Nodes);
			if(m_IsSelTree == false)
				MessageBox.Show("Please Select objects to be migrate.", Util.APPLICANION_NAME);
			
			return m_IsSelTree;
		}

		private bool validateOptions()
		{
			// A null, empty or whitespace-only path is rejected before any file access.
			if(m_ScriptFile == null || m_ScriptFile.Trim().Length == 0)
			{
				MessageBox.Show(	"Please specify location for the output migration script.", 
									Util.APPLICANION_NAME);
				txtScriptFile.Focus();
				return false;
			}

			// File.CreateText on txtScriptFile.Text proves the location is writable. It also
			// empties any existing file there at this step. Any exception shows the message and
			// keeps the user on Options.
			try
			{
				StreamWriter sr;
				sr = File.CreateText(txtScriptFile.Text);
				sr.Write(String.Empty);
				sr.Close();
			}
			catch
			{
				string	strMsg;
				strMsg = String.Format("garraNo cannot open or create the specified migration file " 
										+ "\n{0}", txtScriptFile.Text);
				MessageBox.Show(strMsg, Util.APPLICANION_NAME);
				txtScriptFile.Focus();
				return false;
			}

			return true;
		}

		/// <summary>
		/// In script-only mode this disables the labels and pictures for script stages 5 to 7, then
		/// always returns true.
		/// </summary>
		private bool validateRunning()
		{
			lblScript5.Enabled=!m_ScriptOnly;
			picScript5.Enabled=!m_ScriptOnly;
			lblScript6.Enabled=!m_ScriptOnly;
			picScript6.Enabled=!m_ScriptOnly;
			lblScript7.Enabled=!m_ScriptOnly;
			picScript7.Enabled=!m_ScriptOnly;
			return true;
		}

		private void MarkComparableTables()
		{
			// Sends the connection details of both the base and the compared databases; every
			// returned row marks matching tables as comparable.
			DBDSDataComparableTables	oComparableTables	=	new	DBDSDataComparableTables();
			oComparableTables = SQLDataManager.SPGetDataComparableTables(
												m_DBDiff.Base.ServerName,
												m_DBDiff.Base.DBName,
												m_DBDiff.Base.UserName,
												m_DBDiff.Base.Password,
												m_DBDiff.Base.IsNTAuthentication,
												m_DBDiff.Base.DBVersion,
												m_DBDiff.Compared.ServerName,
												m_DBDiff.Compared.DBName,
												m_DBDiff.Compared.UserName,
												m_DBDiff.Compared.Password,
												m_DBDiff.Compared.IsNTAuthentication,
												m_DBDiff.Compared.DBVersion
												);

			if(oComparableTables.DataComparableTables.Rows.Count>0)
			{
				foreach(DBDSDataComparableTables.DataComparableTablesRow	oComparableTable	in	oComparableTables.DataComparableTables)
				{
					SetAsComparable(oComparableTable);
				}
			}												
		}

		private void SetAsComparable(DBDSDataComparableTables.DataComparableTablesRow	inComparableTable)
		{
			foreach(DBDSInitAllObjects.ITablesRow oTable in m_DBDiff.TreeAllObects.ITables.Rows)
			{
				// Only the returned name is trimmed. The match is an exact, case-sensitive string
				// comparison, and every matching row is flagged. Nothing here resets a flag to
				// false.
				if(oTable.TableName == inComparableTable.TableName.Trim())
				{
					oTable.isDataComparable = true;
				}
			}
		}

		private void buildLv()
		{
			//Init list control
			lst_BaseTables.Sorting = SortOrder.Ascending;
			lst_BaseTables.SmallImageList = imgListTv;
			lst_MigrateTables.SmallImageList = imgListTv;
			// Comparable flags must be set before the loop below, which lists only flagged tables.
			MarkComparableTables();				// set in memory Table property as-comparable
			foreach (DBDSInitAllObjects.ITablesRow oTable in m_DBDiff.TreeAllObects.ITables.Rows)
			{
				if (oTable.isDataComparable)
				{
					ListViewItem  lvItem = new ListViewItem(oTable.TableName);
					lvItem.ImageIndex = (int) TreeImages.Table;
					lvItem.Tag = oTable;
					lst_BaseTables.Items.Add(lvItem);
					// Three empty sub-items are added so the extra list columns exist for each
					// row.
					lvItem.SubItems.Add(String.Empty);
					lvItem.SubItems.Add(String.Empty);
					lvItem.SubItems.Add(String.Empty);
				}
			}
			// With no comparable tables, data migration is unchecked and disabled.
			if(lst_BaseTables.Items.Count==0)
			{
				cb_DataMigration.Checked=false;
				cb_DataMigration.Enabled=false;
			}
			else
				cb_DataMigration.Enabled=true;
		}

		/// <summary>
		/// Copies nodes from the diff tree into the target collection, recursing into the children
		/// of each copied node. The first node titled Tables, while m_bIsFirst is set, goes to
		/// InsertTableNodes instead of being copied here. Other nodes are copied only if their
		/// color is one of the four diff colors, or when bCheckGray is true. A node that is skipped
		/// also drops its whole subtree.
		/// </summary>
		private void buildTv(TreeNodeCollection in_Base, TreeNodeCollection in_Taragte, bool bCheckGray)
		{
			TreeNode tn;
			for (int i = 0; i < in_Base.Count; i++)
			{
				if(in_Base[i].Text == Util.GetDescription(TreeNodesTitles.Tables) && m_bIsFirst)
				{
					InsertTableNodes(in_Base, in_Taragte);
					m_bIsFirst = false;
				}
				else if (	(in_Base[i].ForeColor == frmDBDiff.BASE_COLOR) || 
							(in_Base[i].ForeColor == frmDBDiff.COMPARE_COLOR) ||
							(in_Base[i].ForeColor == frmDBDiff.DIFF_COLOR)  ||
							(in_Base[i].ForeColor == frmDBDiff.CHILD_CHANGE_COLOR) ||
							(bCheckGray == true))
				{
					tn = new TreeNode(in_Base[i].Text);
					tn.Tag = in_Base[i].Tag;
					SetImageByTag(tn);
					tn.ForeColor = in_Base[i].ForeColor;
					in_Taragte.Add(tn);
					buildTv(in_Base[i].Nodes, tn.Nodes, bCheckGray);
				}
			}
		}

		/// <summary>
		/// Unchecking clears every node. Checking sets only nodes whose tag is a listed
		/// CompareType; untagged nodes, All_Function and Unique keep their state. Recursion always
		/// continues into children. Tags are cast straight to CompareType here, so any non-null tag
		/// must be a boxed CompareType.
		/// </summary>
		private void checkAll(TreeNodeCollection in_Nodes, bool in_Checked)
		{
			for (int i = 0; i < in_Nodes.Count; i++)
			{
				bool	bCheck=false;
				if(in_Checked==false)
					bCheck=true;
				if (in_Nodes[i].Tag != null)
				{
					if(in_Checked==true)
					{
						switch((CompareType)in_Nodes[i].Tag)
						{
							case CompareType.All_Tables:
							case CompareType.All_SP:
							case CompareType.All_Views:
							case CompareType.Table:
								bCheck=true;
								break;
							case CompareType.All_Index:
							case CompareType.Index:
							case CompareType.PrimaryKey:
								if(in_Nodes[i].Parent.Tag!=null && 
									(CompareType)in_Nodes[i].Parent.Tag==CompareType.All_Index && 
									in_Nodes[i].Parent.Checked==true)
									bCheck = in_Nodes[i].Parent.Checked;
								else if ((CompareType)in_Nodes[i].Tag==CompareType.PrimaryKey)
									bCheck=true;
								else 
									bCheck=true;
								break;
							case CompareType.All_Check:
							case CompareType.Check:
								if(in_Nodes[i].Parent.Tag!=null && 
									(CompareType)in_Nodes[i].Parent.Tag==CompareType.All_Check && 
									in_Nodes[i].Parent.Checked==true)
									bCheck = in_Nodes[i].Parent.Checked;
								else
									bCheck=true;
								break;
							case CompareType.All_Foreign_Key:
							case CompareType.Foreign_Key:
								if(in_Nodes[i].Parent.Tag!=null && 
									(CompareType)in_Nodes[i].Parent.Tag==CompareType.All_Foreign_Key && 
									in_Nodes[i].Parent.Checked==true)
									bCheck = in_Nodes[i].Parent.Checked;
								else
									bCheck=true;
								break;
							case CompareType.All_Trigger:
							case CompareType.Trigger:
								if(in_Nodes[i].Parent.Tag!=null && 
									(CompareType)in_Nodes[i].Parent.Tag==CompareType.All_Trigger && 
									in_Nodes[i].Parent.Checked==true)
									bCheck = in_Nodes[i].Parent.Checked;
								else
									bCheck=true;
								break;
							case CompareType.SP:
							case CompareType.Function:
							case CompareType.View:
								bCheck=true;
								break;
						}
					}
				}
				// Setting Checked fires tvDb_AfterCheck for each node, which applies its own
				// cascade and isMigrated updates.
				if(bCheck) in_Nodes[i].Checked = in_Checked;
				checkAll(in_Nodes[i].Nodes, in_Checked);
			}
		}

		/// <summary>
		/// Appends the trimmed text of each checked, tagged node to m_DBObjects, and also to
		/// m_DBTables for tables. The lists are not cleared here and duplicates are not filtered.
		/// Grouping nodes and unlisted types add nothing. Children are searched even under
		/// unchecked parents.
		/// </summary>
		private void getSelectedObjects(TreeNodeCollection in_Nodes)
		{

			for (int i = 0; i < in_Nodes.Count; i++)
			{
				if (in_Nodes[i].Tag != null && in_Nodes[i].Checked)
				{
					switch((CompareType)in_Nodes[i].Tag)
					{
						case CompareType.All_Index:
						case CompareType.All_Trigger:
						case CompareType.All_SP:
						case CompareType.All_Check:
							break;
						case CompareType.Table:
							m_DBObjects.Add(in_Nodes[i].Text.Trim());
							m_DBTables.Add(in_Nodes[i].Text.Trim());
							break;
						case CompareType.Index:
						case CompareType.PrimaryKey:
						case CompareType.Unique:
							m_DBObjects.Add(in_Nodes[i].Text.Trim());
							break;
						case CompareType.Check:
							m_DBObjects.Add(in_Nodes[i].Text.Trim());
							break;
						case CompareType.Foreign_Key:
							m_DBObjects.Add(in_Nodes[i].Text.Trim());
							break;
						case CompareType.Trigger:
							m_DBObjects.Add(in_Nodes[i].Text.Trim());
							break;
						case CompareType.SP:
						case CompareType.Function:
						case CompareType.View:
							m_DBObjects.Add(in_Nodes[i].Text.Trim());
							break;
					}
				}
				getSelectedObjects(in_Nodes[i].Nodes);
			}
		}

		/// <summary>
		/// Sets m_IsSelTree as soon as it finds a checked, tagged node at any depth. The returned
		/// bool reflects only the last subtree visited at each level, so validateSelectObject reads
		/// the field.
		/// </summary>
		private bool isSelectedObjects(TreeNodeCollection in_Nodes)
		{
			bool	bRetVal=false;
			
			for (int i = 0; i < in_Nodes.Count; i++)
			{
				if (in_Nodes[i].Tag != null && in_Nodes[i].Checked)
				{
					m_IsSelTree = true;
					return true;
				}
				bRetVal = isSelectedObjects(in_Nodes[i].Nodes);
			}
			return bRetVal;
		}
				
		private void runMigrate()
		{
			
			// The & ~ clears only the Refresh bit and leaves the other ProfileFormUsage bits as
			// they were.
			m_ArchivedProfile.ProfileFormUsage = m_ArchivedProfile.ProfileFormUsage & ~ProfileFormUsage.Refresh;
			SaveToActiveProfile();
			m_MigrateRunning = true;
			cmdBack.Visible=false;
			cmdNext.Visible=false;
			// The form is passed both as a window handle and as an object, together with every
			// collected list, option and migration-type flag.
			m_DBMigrate = new DBMigrate(this.Handle.ToInt32(), m_DBDiff, m_DBObjects, m_DBTables,
				m_ScriptFile, m_ScriptOnly, m_BackupDatabase,  m_DataMigrationOption,
				m_IsServerMigration, 
				m_IsDBPropertiesMigration,
				m_IsDataMigration,
				m_IsSchemaMigration,
				this);
			m_DBMigrate.MigrateRunning = true;
			m_MigrateRunning = true;
			// A separate wait thread is started, followed by a short pause and DoEvents so the
			// Running page paints before startMigrate runs on this thread.
			Thread oWaitProcessThread = new Thread(new ThreadStart(this.ThreadWaitProcessProc));
			oWaitProcessThread.Start();
			System.Threading.Thread.Sleep(500);
			Cursor = Cursors.WaitCursor;
			Application.DoEvents();
			string strException = null;
			try
			{
				startMigrate();
			} 			
			catch(Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				lblErrorMsg.Text = ex.Message;
				strException = ex.Message;
			}			

			// The bar is stepped one unit at a time up to Maximum, repainting each time. Example:
			// a value of 40 with a maximum of 100 gives 60 increments, each showing the value
			// followed by %.
			while(pb.Value<pb.Maximum)
			{
				pb.Value+=1;
				pb.ProgressText=pb.Value.ToString()+"%";
				pb.Refresh();
			}

			if (oWaitProcessThread.IsAlive) oWaitProcessThread.Abort();
			pb.Value = 0;
			lblStatus.Text = "";
			showStep(m_stpFinish);
			lblFinishTitle.Text = "";
			lblErrorMsg.Text = "";
			// The outcome is chosen in this order: DBMigrate.IsError, then a caught exception,
			// then Cancel, then success. Wording depends on optScriptOnly.
			if (m_DBMigrate.IsError)
			{
				lblFinishTitle.Text = "Error Occurred.";
				lblErrorMsg.Text = m_DBMigrate.ErrorMessage;
			}
			else if (strException != null)
			{
				lblFinishTitle.Text = "Error Occurred.";
				lblErrorMsg.Text = strException;
			}
			else if (m_DBMigrate.Cancel)
			{
				if (optScriptOnly.Checked)
					lblFinishTitle.Text = "Script generation was canceled by the user.";
				else
					lblFinishTitle.Text = "Migration was canceled by the user.";
			}
			else
			{
				if (optScriptOnly.Checked)
					lblFinishTitle.Text = "Script generation was completed successfully.";
				else
					lblFinishTitle.Text = "Migration was Completed successfully.";
			}
			// Clearing m_MigrateRunning makes the Close button dismiss the form directly.
			m_MigrateRunning = false;
			Cursor = Cursors.Default;
		}

		private void UIUpdateThread()
		{
			// The bar position is StepCount modulo Maximum, so it wraps around. Example: Maximum
			// 100 and step 250 give a value of 50, with the text "step number 250".
			pb.Value=m_DBMigrate.StepCount % pb.Maximum;
			pb.ProgressText = "step number "+m_DBMigrate.StepCount.ToString();
			pb.Refresh();
			lblStatus.Text = m_DBMigrate.StatusString.Trim();
			lblStatus.Refresh();
			showStatus(m_DBMigrate.Status);
			// DoEvents lets the label and bar repaint while work continues.
			Application.DoEvents();
		}				
	}
}
