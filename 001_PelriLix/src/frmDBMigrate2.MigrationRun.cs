/*
 * Drives the migration wizard form. While a migration runs, a polling loop refreshes the UI, and
 * each script step is shown bold while pending and checked once done. Tables move between the base
 * list, the migrate list and the alert list, and each move sets the isDataMigrated column of the
 * table's DataRow tag. Dependency lookup, row statistics and primary-key checks query the Base and
 * Compared databases through SQLDataManager and add flagged tables to the alert list, which
 * CheckIfDataAlertsExist then inspects. Checkbox handlers store the user's choices in fields that
 * setWizardPages reads to link the wizard steps.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.XPath;
using System.Security;
using System.Threading;
using PelriLix.Storage;

namespace PelriLix
{
	/// <summary>
	/// Summary description for frmDBMigrate2.
	/// </summary>
	internal partial class frmDBMigrate2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Polls for as long as m_DBMigrate reports a running migration, refreshing the UI once per
		/// pass, so the loop ends only when that flag turns false.
		/// </summary>
		private void ThreadWaitProcessProc()
		{
			while (m_DBMigrate.MigrateRunning)
			{
				if (pb.InvokeRequired)
				{
					// When called off the UI thread, UIUpdateThread is marshalled through
					// BeginInvoke, and the immediate EndInvoke blocks until it has finished, so
					// each refresh completes before the sleep.
					UIUpdateThreadDelegate uiUpdateThreadHandler = new UIUpdateThreadDelegate(UIUpdateThread);
					IAsyncResult asyncRes=this.BeginInvoke(uiUpdateThreadHandler);
					this.EndInvoke(asyncRes);
				}
				else
				{
					UIUpdateThread();
				}
				// Each pass waits 400 ms, and the checks below add longer pauses once the progress
				// bar nears its end.
				Thread.Sleep(400);
					// For example, at value 80 a pass lasts 400 + 3000 ms; at 95 both 95 checks
					// match, so the pass lasts 400 + 4000 + 4000 ms; from 96 to 99 it lasts 8400
					// ms.
					if (pb.Value == 80) { Thread.Sleep(3000); }
					if (pb.Value == 85) { Thread.Sleep(4000); }
					if (pb.Value == 90) { Thread.Sleep(4000); }
					if (pb.Value == 95) { Thread.Sleep(4000); }
				if (pb.Value == 95) { Thread.Sleep(4000); }
				if (pb.Value == 96) { Thread.Sleep(8000); }
				if (pb.Value == 97) { Thread.Sleep(8000); }
				if (pb.Value == 98) { Thread.Sleep(8000); }
				if (pb.Value == 99) { Thread.Sleep(8000); }
			}
		}

		/// <summary>
		/// Maps a migration status to the step list. The step being worked on is made bold, and
		/// finished steps are drawn regular with the status image.
		/// </summary>
		private void showStatus(DBMigrate.DBMigrateStatusType in_Status)
		{
			switch (in_Status)
			{
				case DBMigrate.DBMigrateStatusType.Start:
					setBold(lblScript1);
					break;
				case DBMigrate.DBMigrateStatusType.DropScript:
					setChecked(picScript1, lblScript1);
					setBold(lblScript2);
					break;
				case DBMigrate.DBMigrateStatusType.AddNewObjectScript:
					setChecked(picScript2, lblScript2);
					setBold(lblScript3);
					break;
				// Completion only checks step 3 and bolds nothing, so no step shows as pending
				// until the next status arrives.
				case DBMigrate.DBMigrateStatusType.AddNewObjectScriptCompleted:
					setChecked(picScript3, lblScript3);
					break;
				// Backup re-checks step 3 and also checks step 5, then bolds step 6 as the current
				// one.
				case DBMigrate.DBMigrateStatusType.BackupDatabase:
					setChecked(picScript3, lblScript3);
					setChecked(picScript5, lblScript5);
					setBold(lblScript6);
					break;
				case DBMigrate.DBMigrateStatusType.BackupDatabaseCompleted:
					setChecked(picScript6, lblScript6);
					break;
				case DBMigrate.DBMigrateStatusType.RunningMigrate:
					setChecked(picScript6, lblScript6);
					setBold(lblScript7);
					break;
				// Step 7 is checked at the end only in script-only mode; otherwise it stays bold.
				case DBMigrate.DBMigrateStatusType.End:
					setChecked(picScript3, lblScript3);
					if (m_ScriptOnly)
					{
						setChecked(picScript7, lblScript7);
					}
					break;
			}
		}

		/// <summary>
		/// Builds a new bold font from the form's font and repaints the label at once, so the
		/// change shows even while the UI thread is busy.
		/// </summary>
		private void setBold(Label in_Label)
		{
			in_Label.Font = new Font(this.Font, FontStyle.Bold);
			in_Label.Refresh();
		}

		/// <summary>
		/// Marks a step done: the label goes back to regular weight, the picture gets image 1 of
		/// imageListStatus, and both controls repaint at once.
		/// </summary>
		private void setChecked(PictureBox in_PictureBox, Label in_Label)
		{
			in_Label.Font = new Font(this.Font, FontStyle.Regular);
			in_PictureBox.Image = imageListStatus.Images[(int)1];
			in_Label.Refresh();
			in_PictureBox.Refresh();
		}

		private void startMigrate()
		{
			m_DBMigrate.start();
		}

		/// <summary>
		/// Keeps the form field and the shared Util flag in step, so code that reads either sees
		/// the same backup choice.
		/// </summary>
		private void chkBackup_CheckedChanged(object sender, System.EventArgs e)
		{
			m_BackupDatabase = chkBackup.Checked;
			Util.m_BIsBackupDatabase = chkBackup.Checked;
		}

		private void chkPreviewScript_CheckedChanged(object sender, System.EventArgs e)
		{
			m_PreviewScript = chkPreviewScript.Checked;
		}

		/// <summary>
		/// CheckedChanged fires on both the button being checked and the one being cleared, so only
		/// the newly checked button acts.
		/// </summary>
		private void rButtonBaseToComp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (((RadioButton)sender).Checked)
			{
				m_DBDiff.OperationDirection = DataBaseOperationDirection.FromBaseToCompare;
				// Base-to-compare direction must run on the unswapped pair, so the pair is swapped
				// back only if it is currently swapped; the wait cursor covers the swap.
				if (m_DBDiff.CompareSwaped)
				{
					this.Cursor = Cursors.WaitCursor;
					m_DBDiff.SwapCompare();
					this.Cursor = System.Windows.Forms.Cursors.Default;
				}
			}
		}

		private void rButtonCompToBase_CheckedChanged(object sender, System.EventArgs e)
		{
			if (((RadioButton)sender).Checked)
			{
				m_DBDiff.OperationDirection = DataBaseOperationDirection.FromCompareToBase;
				// The reverse direction needs the swapped pair, so the swap runs only when the
				// pair is not yet swapped.
				if (!m_DBDiff.CompareSwaped)
				{
					this.Cursor = Cursors.WaitCursor;
					m_DBDiff.SwapCompare();
					this.Cursor = System.Windows.Forms.Cursors.Default;
				}
			}
		}

		private void frmDBMigrate2_Closed(object sender, System.EventArgs e)
		{
			// Roll back Compare and Base collations if changed 
			this.m_DBDiff.RestoreComparedStructures();
		}

		private void frmDBMigrate2_Load(object sender, System.EventArgs e)
		{
			setDetail();
		}

		/// <summary>
		/// Builds "[server].[database]" captions for Base and Compared, for example "[S1].[Sales]".
		/// The database part is added only when the server name is present, and an empty server
		/// leaves the caption empty.
		/// </summary>
		private void setDetail()
		{
			lblBaseDetail.Text = "";
			if (m_DBDiff.Base.ServerName != null && m_DBDiff.Base.ServerName.Length > 0)
			{
				lblBaseDetail.Text = "[" + m_DBDiff.Base.ServerName + "]";
				if (m_DBDiff.Base.DBName != null && m_DBDiff.Base.DBName.Length > 0)
				{
					lblBaseDetail.Text += ".[" + m_DBDiff.Base.DBName + "]";
				}
			}
			lblCompareDetail.Text = "";
			if (m_DBDiff.Compared.ServerName != null && m_DBDiff.Compared.ServerName.Length > 0)
			{
				lblCompareDetail.Text = "[" + m_DBDiff.Compared.ServerName + "]";
				if (m_DBDiff.Compared.DBName != null && m_DBDiff.Compared.DBName.Length > 0)
				{
					lblCompareDetail.Text += ".[" + m_DBDiff.Compared.DBName + "]";
				}
			}

			// The same captions are shown on the other wizard pages, so they are copied once here.
			lblBaseDetail1.Text = lblBaseDetail.Text;
			lblBaseDetail2.Text = lblBaseDetail.Text;
			lblCompareDetail1.Text = lblCompareDetail.Text;
			lblCompareDetail2.Text = lblCompareDetail.Text;

			// if one of the DB is SQL2K5 DB - disable migrate server option
			if(m_DBDiff.Compared.DBVersion>0 || m_DBDiff.Base.DBVersion>0 ||
				( m_DBDiff.Compared.ServerName==m_DBDiff.Base.ServerName) )
			{
				// Server migration is turned off when either side has a DBVersion above zero or
				// both sides share one server name, including when both names are null.
				cb_ServerMigration.Enabled=false;
				this.cb_ServerMigration.Checked=false;
			}

			// if no diff - disable schema migration checkbox
			if(this.tvDb.Nodes.Count>0)
			{
				// Schema migration is offered only when the difference tree has at least one node.
				this.cb_SchemaMigration.Enabled=true;
			}
			else
			{
				this.cb_SchemaMigration.Enabled=false;
				this.cb_SchemaMigration.Checked=false;
			}

			// The profile is applied last, after the option checkboxes have been enabled or
			// disabled.
			AssignProfile();
		}
		#region generate tv selected objects

		/// <summary>
		/// Copies the first root node of in_Base into in_Taragte, with its tag, color and image,
		/// and then copies its children. in_Base must hold at least one node or indexing [0]
		/// throws.
		/// </summary>
		private void InsertTableNodes(TreeNodeCollection in_Base, TreeNodeCollection in_Taragte)
		{
			TreeNode parentNewNode=null;

			TreeNode parentBackupNode = new TreeNode(in_Base[0].Text);
			parentBackupNode.Tag = in_Base[0].Tag;
			SetImageByTag(parentBackupNode);
			parentBackupNode.ForeColor = in_Base[0].ForeColor;
			in_Taragte.Add(parentBackupNode);

			// Only children colored with one of the four diff colors are copied, each with its
			// subtree through buildTv; children of any other color are left out of the target
			// tree.
			for(int i=0; i<in_Base[0].Nodes.Count;i++)
			{
				if(in_Base[0].Nodes[i].ForeColor == frmDBDiff.BASE_COLOR ||
					in_Base[0].Nodes[i].ForeColor == frmDBDiff.COMPARE_COLOR)
				{
					parentNewNode = new TreeNode(in_Base[0].Nodes[i].Text);
					parentNewNode.Tag = in_Base[0].Nodes[i].Tag;
					parentNewNode.ForeColor = in_Base[0].Nodes[i].ForeColor;
					SetImageByTag(parentNewNode);
					parentBackupNode.Nodes.Add(parentNewNode);
					buildTv(in_Base[0].Nodes[i].Nodes, parentNewNode.Nodes, true);
				}

				// display child nodes of select element - child change
				if(in_Base[0].Nodes[i].ForeColor == frmDBDiff.DIFF_COLOR ||
					in_Base[0].Nodes[i].ForeColor == frmDBDiff.CHILD_CHANGE_COLOR)
				{
					parentNewNode = new TreeNode(in_Base[0].Nodes[i].Text);
					parentNewNode.Tag = in_Base[0].Nodes[i].Tag;
					parentNewNode.ForeColor = in_Base[0].Nodes[i].ForeColor;
					SetImageByTag(parentNewNode);
					parentBackupNode.Nodes.Add(parentNewNode);
					buildTv(in_Base[0].Nodes[i].Nodes, parentNewNode.Nodes, true);
				}
			}
		}
		#endregion

		private void chkDependency_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void tvDb_ChangeDependencyImage(object sender, DBTreeEventArgs e)
		{
			m_bDependencyImage = e.DependencyImage;		
		}
		/// <summary>
		/// Picks a tree icon from the node's tag. A null tag gets image 1. Group CompareType values
		/// get a group icon, while single-object CompareType values leave the index as it was.
		/// </summary>
		private void SetImageByTag(TreeNode aNode)
		{
			if (aNode.Tag==null) 
			{
				aNode.ImageIndex=(int)1; return;
			}
			if (aNode.Tag.GetType()==typeof(CompareType))
			{
				switch ( (CompareType) aNode.Tag)
				{
					case CompareType.Table     : 
					case CompareType.Foreign_Key : 
					case CompareType.Trigger  : 
					case CompareType.SP  : 
					case CompareType.Function  : 
					case CompareType.View: break;
					case CompareType.All_Tables: aNode.ImageIndex=(int)11;break;
					case CompareType.All_Foreign_Key: aNode.ImageIndex=(int)3;break;
					case CompareType.All_Check: aNode.ImageIndex=(int)0;break;
					case CompareType.All_Index :aNode.ImageIndex=(int)5 ;break;
					case CompareType.All_SP: aNode.ImageIndex=(int)10;break;
					case CompareType.All_Trigger : aNode.ImageIndex=(int)12 ;break;
					case CompareType.All_Views : aNode.ImageIndex=(int)16 ;break;
					case CompareType.All_Function : aNode.ImageIndex=(int)14 ;break;
				}
			}
			// For DataRow tags each typed-row interface is tested in turn, so if a row matched
			// more than one, the last matching test decides the image.
			if (aNode.Tag is	System.Data.DataRow  )
			{
				if (aNode.Tag is 	DBDSInitAllObjects.ITablesRow  )  aNode.ImageIndex=11;
				if (aNode.Tag is 	DBDSInitAllObjects.IIndexConstraintRow  )  aNode.ImageIndex=(int)5;
				if (aNode.Tag is 	DBDSInitAllObjects.IUniqueConstraintRow  )  aNode.ImageIndex=(int)19;
				if (aNode.Tag is 	DBDSInitAllObjects.IPrimeryKeyConstraintRow  )  aNode.ImageIndex=(int)18;
				if (aNode.Tag is 	DBDSInitAllObjects.ICheckConstraintRow )  aNode.ImageIndex=(int)0;
				if (aNode.Tag is 	DBDSInitAllObjects.IForeignKeyConstraintRow  )  aNode.ImageIndex=(int)3;
				if (aNode.Tag is 	DBDSInitAllObjects.ITriggerConstraintRow  )  aNode.ImageIndex=12 ;
				if (aNode.Tag is 	DBDSInitAllObjects.IProcedureRow  )  aNode.ImageIndex=10 ;
				if (aNode.Tag is 	DBDSInitAllObjects.IFunctionRow  )  aNode.ImageIndex=14 ;
				if (aNode.Tag is 	DBDSInitAllObjects.IViewRow  )  aNode.ImageIndex=16 ;
			}
		}

		private void tvDb_BeforeCheck(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
		}

		private void tvDb_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
		}

		/// <summary>
		/// Moves every base table to the migrate list as a clone and marks its row for data
		/// migration.
		/// </summary>
		private void btnShiftToMigrateAll_Click(object sender, System.EventArgs e)
		{
			try{
				foreach(ListViewItem item in lst_BaseTables.Items)
				{
					ListViewItem itemShift=(ListViewItem)item.Clone();
					lst_MigrateTables.Items.Add(itemShift);
					if(item.Tag is DataRow)
					{
						((DataRow)item.Tag)["isDataMigrated"]=true;
					}
					
					//check row number parameter
					if((itemShift.SubItems[1].Text!=string.Empty && Int32.Parse(itemShift.SubItems[1].Text)> 50) ||
						(itemShift.SubItems[2].Text!=string.Empty && Int32.Parse(itemShift.SubItems[2].Text)> 50))
					{
						lstAlertedTableList.Items.Add((ListViewItem)item.Clone());
					}
					System.Diagnostics.Debug.WriteLine(((DataRow)item.Tag)["isDataMigrated"]);
				}
				// The base list is cleared only after the loop, because removing items while
				// enumerating the same collection would break the foreach.
				lst_BaseTables.Items.Clear();

				// update migrate count label
				updateMigrateCount(lst_MigrateTables.Items.Count);
			}
			catch(Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
			}
		}

		/// <summary>
		/// Moves only the selected base tables, skipping any item already in the migrate list, and
		/// applies the same above-50-rows alert rule as the move-all button.
		/// </summary>
		private void btnShiftToMigrate_Click(object sender, System.EventArgs e)
		{
			try{
				ListViewItem lvItem=null;
				foreach(ListViewItem item in lst_BaseTables.SelectedItems)
				{
					if(lst_MigrateTables.Items.Contains(item)==false)
					{
						lvItem=(ListViewItem)item.Clone();
						lst_MigrateTables.Items.Add(lvItem);
						
						//check row number parameter
						if((lvItem.SubItems[1].Text!=string.Empty && Int32.Parse(lvItem.SubItems[1].Text)> 50) ||
							(lvItem.SubItems[2].Text!=string.Empty && Int32.Parse(lvItem.SubItems[2].Text)> 50))
						{
							lstAlertedTableList.Items.Add((ListViewItem)item.Clone());
						}
						lst_BaseTables.Items.Remove(item);
						((DataRow)lvItem.Tag)["isDataMigrated"]=true;
					}
				}

				// update migrate count label
				updateMigrateCount(lst_MigrateTables.Items.Count);
			}
			catch(Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
			}
		}

		/// <summary>
		/// Sends every table back to the base list with image 11 and clears its migration flag.
		/// </summary>
		private void btnRemoveFromMigrateAll_Click(object sender, System.EventArgs e)
		{
			try{
				ListViewItem itemShift = null;
				foreach(ListViewItem item in lst_MigrateTables.Items)
				{
					itemShift=(ListViewItem)item.Clone();
					itemShift.ImageIndex=11;
					lst_BaseTables.Items.Add(itemShift);
					((DataRow)item.Tag)["isDataMigrated"]=false;
				}

				lst_MigrateTables.Items.Clear();
				// The alert list is emptied as well, because every alerted table came from the
				// migrate list.
				lstAlertedTableList.Items.Clear();

				// update migrate count label
				updateMigrateCount(lst_MigrateTables.Items.Count);
			}
			catch(Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
			}

		}

		/// <summary>
		/// Moves the selected migrate items themselves, not clones, back to the base list, and
		/// drops any alert entry with the same table name.
		/// </summary>
		private void btnRemoveFromMigrate_Click(object sender, System.EventArgs e)
		{
			ListViewItem item = null;
			try{
				foreach(ListViewItem lstItem in lst_MigrateTables.SelectedItems)
				{
					lst_MigrateTables.Items.Remove(lstItem);

					item = getLvItemByName(lstAlertedTableList, lstItem.SubItems[0].Text);
					if(item != null)
					{
						lstAlertedTableList.Items.Remove(item);
					}
			
					lstItem.ImageIndex=11;
					lst_BaseTables.Items.Add(lstItem);
					((DataRow)lstItem.Tag)["isDataMigrated"]=false;
				}

				// update migrate count label
				updateMigrateCount(lst_MigrateTables.Items.Count);
			}
			catch(Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
			}
		}

		/// <summary>
		/// Chooses the alert label text by count: above 1 the multi-table format is filled with the
		/// count (3 gives the text formatted with 3), exactly 1 uses the single-table text, and 0
		/// or less clears the label.
		/// </summary>
		private void updateMigrateCount(int MigrateTableCount)
		{
			if(MigrateTableCount>1)
			{
				lblAlerts.Text = String.Format(Util.ALERT_MIGRATE_TABLE_MULTI_COUNT , MigrateTableCount);
			}
			else if(MigrateTableCount==1)
			{
				lblAlerts.Text = Util.ALERT_MIGRATE_TABLE_SINGLE_COUNT;
			}
			else
			{
				lblAlerts.Text=string.Empty;
			}
		}

		/// <summary>
		/// New and append modes pull in parent objects, and drop mode pulls in child objects. Both
		/// lookups run when drop is checked together with either of the others.
		/// </summary>
		private void btnGetDataDependencies_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
				
			if(cb_MigrateDataNew.Checked || cb_MigrateDataAppend.Checked)
			{
				getDependencies("parents");
			}

			if(cb_MigrateDataDrop.Checked)
			{
				getDependencies("children");
			}
			
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Sends the migrate list to the Base database's dependency procedure, with direction
		/// "parents" or "children", and merges the returned oObjName values into the migrate list.
		/// An empty migrate list skips the query.
		/// </summary>
		private void getDependencies(string strDependencyDirection)
		{
			DataSet ldsDependency;
			ArrayList alSourceDependency= new ArrayList();
			ArrayList alDependencyFromDB;

			string strObjectList = getDependencyList(alSourceDependency);

			if(strObjectList != null  && strObjectList.Length>0)
			{
				ldsDependency=SQLDataManager.SPGetObjectListDependencies(
														m_DBDiff.Base.ServerName, 
														m_DBDiff.Base.DBName, 
														strObjectList, 
														strDependencyDirection, 
														m_DBDiff.Base.UserName,
														m_DBDiff.Base.Password, 
														m_DBDiff.Base.IsNTAuthentication,
														m_DBDiff.Base.DBVersion);
				alDependencyFromDB = SQLDataManager.GetAListFromTable(ldsDependency.Tables[0], "oObjName");

				transferDependency(alSourceDependency, alDependencyFromDB);
			}
		}

		/// <summary>
		/// Joins the migrate item names with commas and fills arSourceDependency with the same
		/// names. For items A and B the loop builds "A,B," and the last comma is trimmed, giving
		/// "A,B".
		/// </summary>
		private string getDependencyList(ArrayList arSourceDependency)
		{
			StringBuilder sbDependedObjectList = new StringBuilder();

			if(lst_MigrateTables.Items!=null && lst_MigrateTables.Items.Count>0)
			{
				foreach (ListViewItem lvItem in lst_MigrateTables.Items)
				{
					sbDependedObjectList.AppendFormat("{0},", lvItem.Text);	
					arSourceDependency.Add(lvItem.Text);
				}

				if(sbDependedObjectList.Length>0)
				{
					sbDependedObjectList.Remove((sbDependedObjectList.Length -1), 1);
				}
			}

			return sbDependedObjectList.ToString();
		}

		/// <summary>
		/// Adds each returned name not already known to the known list first, so a name repeated in
		/// the results is handled only once.
		/// </summary>
		private void transferDependency(ArrayList arSourceDependency, ArrayList arDependencyFromDB)
		{
			foreach(string str in arDependencyFromDB)
			{
				if(!arSourceDependency.Contains(str))
				{
					arSourceDependency.Add(str);
						
					ListViewItem dependentLvItem = getDependentLvItemByName(str);

					// getDependentLvItemByName returns an empty item when the name is not in the
					// base list, so an empty Text means the object cannot be moved and it is
					// skipped.
					if(dependentLvItem != null && dependentLvItem.Text != string.Empty)
					{
						// Image 20 sets dependency-added tables apart from tables the user picked.
						// The migrate count label is not refreshed here.
						dependentLvItem.ImageIndex = 20;
						lst_MigrateTables.Items.Add(dependentLvItem);
						if(dependentLvItem.Tag is DataRow)
						{
							((DataRow)dependentLvItem.Tag)["isDataMigrated"]=true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks up a base-list item by its text, removes it from the base list, and returns a
		/// clone. With no match it returns a new empty item rather than null, which callers test by
		/// its Text.
		/// </summary>
		private ListViewItem getDependentLvItemByName(string strObjectName)
		{
			ListViewItem dependentLvItem = new ListViewItem();
			
			foreach (ListViewItem lvItem in lst_BaseTables.Items)
			{
				if (lvItem.Text == strObjectName)
				{
					dependentLvItem=(ListViewItem)lvItem.Clone();
					lst_BaseTables.Items.Remove(lvItem);	
				}
			}

			return dependentLvItem;
		}
		
		/// <summary>
		/// Define and set the Wizard's migration-steps flow. 
		/// All migration steps are defined in the class constructor.
		/// </summary>
		private void setWizardPages()
		{
			// Links the wizard steps from the opening page. Data steps come first, then schema
			// selection, and options, running and finish always close the chain. With both flags
			// set the order is opening, select data, data alerts, select objects, options,
			// running, finish; with neither it is opening, options, running, finish.
			MigrationStep currStep = m_stpOpenningPage;
			if (m_IsDataMigration)
			{
				currStep.NextStep			= m_stpSelectDataObjects;
				m_stpSelectDataObjects.NextStep	= m_stpDisplayDataObjectsAlerts;
				currStep					= m_stpDisplayDataObjectsAlerts;
			}

			if (m_IsSchemaMigration)
			{
				currStep.NextStep			= m_stpSelectObjects;
				currStep					= m_stpSelectObjects;
			}

			currStep.NextStep			= m_stpOptions;
			m_stpOptions.NextStep		= m_stpRunning;
			m_stpRunning.NextStep		= m_stpFinish;
		}

		private void cb_MigrateDataNew_CheckedChanged(object sender, System.EventArgs e)
		{
			setDataMigrationOptionFlags(cb_MigrateDataNew.Checked, 2);

		}

		private void cb_MigrateDataAppend_CheckedChanged(object sender, System.EventArgs e)
		{
			setDataMigrationOptionFlags(cb_MigrateDataAppend.Checked, 4);
		}

		private void cb_MigrateDataDrop_CheckedChanged(object sender, System.EventArgs e)
		{
			setDataMigrationOptionFlags(cb_MigrateDataDrop.Checked, 8);
		}

		/// <summary>
		/// Sets or clears one bit of m_DataMigrationOption: 2 for new, 4 for append, 8 for drop.
		/// Checking new and drop gives 2 | 8 = 10, and then unchecking new gives 10 &amp; ~2 = 8.
		/// </summary>
		private void setDataMigrationOptionFlags(bool bApplyValue, int DataMigrationFlag)
		{
			if (bApplyValue)
			{
				m_DataMigrationOption = m_DataMigrationOption | DataMigrationFlag;
			}
			else
			{
				m_DataMigrationOption = m_DataMigrationOption & ~DataMigrationFlag;
			}
		}

		private void cb_ServerMigration_CheckedChanged(object sender, System.EventArgs e)
		{
			m_IsServerMigration = cb_ServerMigration.Checked;
		}

		private void cb_DataMigration_CheckedChanged(object sender, System.EventArgs e)
		{
			m_IsDataMigration = cb_DataMigration.Checked;
		}

		private void cb_SchemaMigration_CheckedChanged(object sender, System.EventArgs e)
		{
			m_IsSchemaMigration = cb_SchemaMigration.Checked;
		}

		private void btnGetStatistics_Click(object sender, System.EventArgs e)
		{
			// The two count columns are fixed at 40 px, and the name column takes the rest of the
			// list width less 100 px.
			lst_MigrateTables.Columns[2].Width=40;
			lst_MigrateTables.Columns[1].Width=40;
			lst_MigrateTables.Columns[0].Width=lst_MigrateTables.Width-100;
			calculateStatistics();
		}

		/// <summary>
		/// Fetches row counts from Base and Compared for each migrate table whose base count cell
		/// is still empty, so tables counted before are not queried again.
		/// </summary>
		private void calculateStatistics()
		{
			StringBuilder strB = new StringBuilder();
			DBDSDataStatistics.DataStatisticsDataTable currentResultDataTatasetTable = null;
			DBDSDataStatistics.DataStatisticsRow baseRowsCount = null;
			DBDSDataStatistics.DataStatisticsRow comparedRowsCount = null;
			ListViewItem alertedLVItem = null;
			ListViewItem.ListViewSubItem updatedBaseItem = null;
			ListViewItem.ListViewSubItem updatedComparedItem = null;

			// For all select objects(tables)
			foreach (ListViewItem lvItem in lst_MigrateTables.Items)
			{
				if(lvItem.SubItems[1].Text == string.Empty)
				{
					try
					{
						// Update status label with processing of Base table statistics 
						strB.AppendFormat(Util.ALERT_ROW_NUMBER_CHECK, lvItem.SubItems[0].Text);
						// strB is not cleared between tables, so the label shows the progress text
						// of every table handled so far until it is cleared below.
						lblAlerts.Text = strB.ToString();

						// Update label text in advance to avoid misinterpretation.
						lvItem.UseItemStyleForSubItems = false;
						// The counts are reset for each table, so a table with no statistics row
						// is not judged by the previous table's counts.
						baseRowsCount = null;
						comparedRowsCount = null;
						updatedBaseItem = lvItem.SubItems[1];
						updatedComparedItem = lvItem.SubItems[2];

						// Get statistics row for base table
						currentResultDataTatasetTable = SQLDataManager.SPGetDataStatistics(
							m_DBDiff.Base.ServerName, 
							m_DBDiff.Base.DBName, 
							m_DBDiff.Base.UserName,
							m_DBDiff.Base.Password, 
							m_DBDiff.Base.IsNTAuthentication,
							m_DBDiff.Base.DBVersion,
							lvItem.SubItems[0].Text);
						// Get row count
						if(currentResultDataTatasetTable.Rows.Count>0)
						{
							// Column 1 holds the Base count and column 2 the Compared count.
							baseRowsCount = (DBDSDataStatistics.DataStatisticsRow)currentResultDataTatasetTable.Rows[0];
							// Update the listview
							updatedBaseItem = updateRowsCount(lvItem, 1, baseRowsCount.RowCount);
						}

						currentResultDataTatasetTable = SQLDataManager.SPGetDataStatistics(
							m_DBDiff.Compared.ServerName, 
							m_DBDiff.Compared.DBName, 
							m_DBDiff.Compared.UserName,
							m_DBDiff.Compared.Password, 
							m_DBDiff.Compared.IsNTAuthentication,
							m_DBDiff.Compared.DBVersion,
							lvItem.SubItems[0].Text);

						// Get row count
						if(currentResultDataTatasetTable.Rows.Count>0)
						{
							comparedRowsCount = (DBDSDataStatistics.DataStatisticsRow)currentResultDataTatasetTable.Rows[0];
							// Update the listview
							updatedComparedItem = updateRowsCount(lvItem, 2, comparedRowsCount.RowCount);
						}

						// check row number parameter and display only if exceed those values
						if((comparedRowsCount != null && comparedRowsCount.RowCount > Util.m_IDataRowsThreshold) ||
							(baseRowsCount != null && baseRowsCount.RowCount > Util.m_IDataRowsThreshold))
						{
							alertedLVItem = getLvItemByName(lstAlertedTableList, lvItem.SubItems[0].Text);
							if(alertedLVItem == null)
							{
								// add new alert item
								lstAlertedTableList.Items.Add((ListViewItem)lvItem.Clone());
							}
							else
							{
								//update existing alert item
								alertedLVItem.SubItems[1] = updatedBaseItem;
								alertedLVItem.SubItems[2] = updatedComparedItem;
							}
						}

						lblAlerts.Text=string.Empty;
					}
					catch(Exception ex)
					{
						ApplicationLog.WriteInfo(ex);
					}
				}
			}
		}

		/// <summary>
		/// For each migrate table, asks for a primary-key match value between Base and Compared
		/// under the Base collation, shows the result in column 3, and alerts tables whose value is
		/// below zero.
		/// </summary>
		private void markUnCompatiblePKs()
		{
			DBDSDataStatistics.DataComparableDataTable currentResultDataTatasetTable = null;
			DBDSDataStatistics.DataComparableRow pkMatchValue = null;
			StringBuilder strB = new StringBuilder();
			ListViewItem alertedLVItem = null;
			ListViewItem.ListViewSubItem updatedItem = null;

			foreach (ListViewItem lvItem in lst_MigrateTables.Items)
			{
				// Update status label with processing of Base-Compared primary keys
				strB.AppendFormat(Util.ALERT_PRIMARY_KEY_CHECK, lvItem.SubItems[0].Text);
				lblAlerts.Text = strB.ToString();

				try
				{
					// Update label text in advance to avoid misinterpretation.
					lvItem.UseItemStyleForSubItems = false;
					currentResultDataTatasetTable =	SQLDataManager.SPGetDataPKMatch(
						m_DBDiff.Base.ServerName, 
						m_DBDiff.Base.DBName, 
						m_DBDiff.Base.UserName, 
						m_DBDiff.Base.Password, 
						m_DBDiff.Base.DBVersion,
						m_DBDiff.Base.IsNTAuthentication,
						m_DBDiff.Compared.ServerName,
						m_DBDiff.Compared.DBName,
						m_DBDiff.Compared.UserName, 
						m_DBDiff.Compared.Password,
						m_DBDiff.Compared.DBVersion,
						m_DBDiff.Compared.IsNTAuthentication,
						m_DBDiff.Base.DBCollation,
						lvItem.SubItems[0].Text,
						lvItem.SubItems[0].Text);

					pkMatchValue = null;
					updatedItem = null;
					if(currentResultDataTatasetTable.Rows.Count>0)
					{
						pkMatchValue = (DBDSDataStatistics.DataComparableRow)currentResultDataTatasetTable.Rows[0];
						// Update the listview
						updatedItem = updatePKMatch(lvItem, 3, pkMatchValue.PKMatch);
					}
				
					// pkMatchValue is null when the query returns no rows for this table.
					if(pkMatchValue != null && pkMatchValue.PKMatch<0)
					{
						// An existing alert entry gets only its column-3 cell replaced, which
						// leaves any count cells it already shows in place.
						alertedLVItem = getLvItemByName(lstAlertedTableList, lvItem.SubItems[0].Text);
						if(alertedLVItem == null)
						{
							// add new alert item
							lstAlertedTableList.Items.Add((ListViewItem)lvItem.Clone());
						}
						else
						{
							//update existing alert item
							alertedLVItem.SubItems[3] = updatedItem;
						}
					}

					lblAlerts.Text = string.Empty;
				}
				catch(Exception ex)
				{
					ApplicationLog.WriteInfo(ex);
				}
			}
		}

		/// <summary>
		/// Writes a count into column iCol and turns it red above the threshold. Red is never reset
		/// here, so a cell stays red once set. It returns the subitem so the alert entry can share
		/// the same cell.
		/// </summary>
		private ListViewItem.ListViewSubItem updateRowsCount(ListViewItem inLvItem, int iCol, int inIRowCount)
		{
			if(inIRowCount > Util.m_IDataRowsThreshold)
			{
				inLvItem.SubItems[iCol].ForeColor=Color.Red;
			}
			
			inLvItem.SubItems[iCol].Text = inIRowCount.ToString();

			return inLvItem.SubItems[iCol];
		}

		/// <summary>
		/// Any negative value is shown as not compatible in red; zero and above are shown as
		/// compatible.
		/// </summary>
		private ListViewItem.ListViewSubItem updatePKMatch(ListViewItem inLvItem, int iCol, int inIPKCompatibility)
		{
			string inStrPKCompatibility=null;

			if(inIPKCompatibility < 0)
			{
				inLvItem.SubItems[iCol].ForeColor=Color.Red;
				inStrPKCompatibility="Base and Compared table primary keys are not compatible";
			}
			else
			{
				inStrPKCompatibility="compatible table primary keys";
			}

			inLvItem.SubItems[iCol].Text = inStrPKCompatibility;

			return inLvItem.SubItems[iCol];
		}

		/// <summary>
		/// Finds an item by its first-column text. The loop does not stop at the first hit, so with
		/// duplicate names the last one wins, and with no match it returns null.
		/// </summary>
		private ListViewItem getLvItemByName(ListView inListView, string inStrTableName)
		{
			ListViewItem tvItem=null;

			foreach (ListViewItem lvItem in inListView.Items)
			{
				if (lvItem.SubItems[0].Text == inStrTableName)
				{
					tvItem = lvItem;
				}
			}

			return tvItem;
		}

		/// <summary>
		/// Removes the selected alerts and sends the matching migrate tables back to the base list
		/// with image 11 and the migration flag cleared.
		/// </summary>
		private void btnRemoveAlertedTable_Click(object sender, System.EventArgs e)
		{
			ListViewItem tvItem = null;
			try{
				foreach(ListViewItem item in lstAlertedTableList.SelectedItems)
				{
					lstAlertedTableList.Items.Remove(item);

					tvItem = getLvItemByName(lst_MigrateTables, item.SubItems[0].Text);
					if(tvItem != null)
					{
						lst_MigrateTables.Items.Remove(tvItem);
			
						tvItem.ImageIndex=11;
						lst_BaseTables.Items.Add(tvItem);
						((DataRow)tvItem.Tag)["isDataMigrated"]=false;
					}
				}

				// update migrate count label
				updateMigrateCount(lst_MigrateTables.Items.Count);
			}
			catch(Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
			}
		}

		private void btnMarkUnideticalPKTables_Click(object sender, System.EventArgs e)
		{
			markUnCompatiblePKs();
		}

		/// <summary>
		/// Runs whichever checks the shared Util flags enable, under a wait cursor. It returns true
		/// only when the alert list is not empty and at least one check is enabled, so leftover
		/// alerts from the move buttons count only when a check is on.
		/// </summary>
		private bool CheckIfDataAlertsExist()
		{
			bool bReturn = false;

			this.Cursor = Cursors.WaitCursor;

			if (Util.m_BCheckPKCompatibility)
			{
				markUnCompatiblePKs();
			}

			if (Util.m_bCheckRowsThreshold)
			{
				calculateStatistics();
			}
			
			this.Cursor = System.Windows.Forms.Cursors.Default;

			// if there are alerts - move to display alerts page
			if (lstAlertedTableList.Items.Count > 0)
			{
				if (Util.m_BCheckPKCompatibility || Util.m_bCheckRowsThreshold)
				{
					bReturn = true;
				}
			}

			return bReturn;
		}

		/// <summary>
		/// Selecting an alerted row removes it at once, passing null for both arguments, which the
		/// remove handler does not read.
		/// </summary>
		private void lstAlertedTableList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnRemoveAlertedTable_Click(null, null);
		}
	}
}
