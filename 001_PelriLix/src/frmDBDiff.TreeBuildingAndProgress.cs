/*
 * Builds the tree of objects to compare and the row-level data comparison views, and drives a
 * progress bar animated from a background thread. Table nodes get group children for indexes,
 * check constraints, foreign keys and triggers; stored procedure and view groups list non-system
 * objects only; every node is tagged with a CompareType and an image index. Pruning helpers then
 * drop nodes by selection and colour, and drop empty constraint groups. compareTableData fills
 * lvTData from the DataSet returned by m_DBDiff.GetTableData, and selecting a row fills
 * lvTDataRow. The progress thread shares WaitProcessRunning, ProgressVisible, m_enProcValue and
 * timerThread with the UI thread, reads the StepCount values that the comparison advances, and
 * posts every control change back through BeginInvoke.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using SQLDMO;

namespace PelriLix
{
	public partial class frmDBDiff : System.Windows.Forms.Form, IActionExecutioner
	{
		#region function


		/// <summary>
		/// Adds the four group children even when they end up empty; RemoveEmptyConstraintNodes can
		/// drop those later. Each SQLDMO collection is refreshed before it is enumerated, so the
		/// tree shows the server's current state.
		/// </summary>
		private void addNewTable(TreeNodeCollection in_Nodes, Table in_Table)
		{
			TreeNode baseTableNode = in_Nodes.Add(in_Table.Name);
			baseTableNode.Tag = CompareType.Table;
			baseTableNode.ImageIndex = 11;

			//Add Index
			TreeNode currentNode = baseTableNode.Nodes.Add(Util.GetDescription(TreeNodesTitles.Indexes));
			currentNode.Tag = CompareType.All_Index;
			currentNode.ImageIndex = 5;
			in_Table.Indexes.Refresh(true);
			foreach(Index baseIndex in in_Table.Indexes)
			{
				// Indexes whose names start with "_WA_Sys" are left out of the tree.
				if(baseIndex.Name.StartsWith("_WA_Sys")==false)
				{
					TreeNode node = currentNode.Nodes.Add(baseIndex.Name);
					// Type is a bit set, so the primary key flag is tested with a mask; indexes
					// without that flag, unique ones included, are tagged as plain Index.
					if((baseIndex.Type&(SQLDMO_INDEX_TYPE)SQLDMO_INDEX_TYPE.SQLDMOIndex_DRIPrimaryKey) == (SQLDMO_INDEX_TYPE)SQLDMO_INDEX_TYPE.SQLDMOIndex_DRIPrimaryKey)
					{
						node.Tag = CompareType.PrimaryKey;
						node.ImageIndex = 18;
					}
					else
					{
						node.Tag = CompareType.Index;
						node.ImageIndex = 5;					
					}
				}
			}
			
			//Add Check
			currentNode = baseTableNode.Nodes.Add(Util.GetDescription(TreeNodesTitles.CheckConstraints));
			currentNode.Tag = CompareType.All_Check;
			currentNode.ImageIndex = 0;
			in_Table.Checks.Refresh(true);
			foreach(Check baseCheck in in_Table.Checks)
			{
				TreeNode node = currentNode.Nodes.Add(baseCheck.Name);
				node.Tag = CompareType.Check;
				node.ImageIndex = 0;
			}

			//Add Foreign Key
			currentNode = baseTableNode.Nodes.Add(Util.GetDescription(TreeNodesTitles.ForeignKeys));
			currentNode.Tag = CompareType.All_Foreign_Key;
			currentNode.ImageIndex = 3;
			in_Table.Keys.Refresh(true);
			foreach(Key baseKey in in_Table.Keys)
			{
				// Only foreign keys are listed here; primary keys already appear under the index
				// group.
				if(baseKey.Type == SQLDMO_KEY_TYPE.SQLDMOKey_Foreign)
				{
					TreeNode node = currentNode.Nodes.Add(baseKey.Name);
					node.Tag = CompareType.Foreign_Key;
					node.ImageIndex = 3;					
				}
			}

			//Add Trigger
			currentNode = baseTableNode.Nodes.Add("Triggers");
			currentNode.Tag = CompareType.All_Trigger;
			currentNode.ImageIndex = 12;
			in_Table.Triggers.Refresh(true);
			foreach(Trigger baseTrigger in in_Table.Triggers)
			{
				TreeNode node = currentNode.Nodes.Add(baseTrigger.Name);
				node.Tag = CompareType.Trigger;
				node.ImageIndex = 12;
			}
		}

		/// <summary>
		/// Refreshes the collection first, adds non-system procedures under one group node, and
		/// expands that group.
		/// </summary>
		private void buildSP(StoredProcedures in_SPs, TreeNodeCollection in_Nodes)
		{
			in_SPs.Refresh(true);
			TreeNode storedProceduresNode = in_Nodes.Add(Util.GetDescription(TreeNodesTitles.StoredProcedures));
			storedProceduresNode.Tag = CompareType.All_SP;
			storedProceduresNode.ImageIndex = 10;

			TreeNode node;
			foreach(StoredProcedure sp in in_SPs)
			{
				if(sp.SystemObject == false)
				{
					node = storedProceduresNode.Nodes.Add(sp.Name);
					node.Tag = CompareType.SP;	
					node.ImageIndex = 10;				
				}
			}
			storedProceduresNode.Expand();
		}

		/// <summary>
		/// Same pattern as buildSP, applied to views.
		/// </summary>
		private void buildView(Views in_Views, TreeNodeCollection in_Nodes)
		{
			in_Views.Refresh(true);
			TreeNode viewsNode = in_Nodes.Add(Util.GetDescription(TreeNodesTitles.Views));
			viewsNode.Tag = CompareType.All_Views;
			viewsNode.ImageIndex = 16;

			TreeNode node;
			foreach(SQLDMO.View view in in_Views)
			{
				if(view.SystemObject == false)
				{
					node = viewsNode.Nodes.Add(view.Name);
					node.Tag = CompareType.View;
					node.ImageIndex = 16;					
				}
			}
			viewsNode.Expand();
		}

		private void removeUnchanged(TreeNodeCollection in_Nodes, string[] in_Selection)
		{
			bool bHaveSelected;
			// Walks backwards so that removing a node does not shift the nodes still to be
			// visited.
			for(int i = in_Nodes.Count-1;i>=0;i--)
			{
				bHaveSelected = false;
				if(in_Selection != null)
				{
					for(int j = 0;j < in_Selection.Length;j++)
					{
						if(in_Selection[j].Trim() == in_Nodes[i].Text.Trim())
						{
							bHaveSelected = true;
							break;
						}
					}
				}
				// A node survives if its trimmed text matches a selection entry or if it carries
				// one of the four marker colours. With a null selection, colour alone decides.
				// Only this level is pruned; children are not visited.
				if(bHaveSelected == false 
					&& in_Nodes[i].ForeColor != BASE_COLOR
					&& in_Nodes[i].ForeColor != COMPARE_COLOR
					&& in_Nodes[i].ForeColor != DIFF_COLOR
					&& in_Nodes[i].ForeColor != CHILD_CHANGE_COLOR)
				{
					in_Nodes.Remove(in_Nodes[i]);
				}
			}
		}

		/// <summary>
		/// Fills the caption labels for both databases, then the window title.
		/// </summary>
		public void setDetail()
		{
			this.setCaption(m_DBDiff.Base, this.lblBaseDetail, this.lblBaseCaption, "Base");
			this.setCaption(m_DBDiff.Compared, this.lblCompareDetail, this.lblComparedCaption, "Compared");
			setFormCaption();
		}

		private void setFormCaption()
		{
			// An empty base server name means no connection is described yet, so the title shows
			// only the application name.
			if(m_DBDiff.Base.ServerName.Length > 0)
			{
				this.Text = Util.APPLICANION_NAME + " - ["+m_DBDiff.Base.ServerName+"].["+ m_DBDiff.Base.DBName+"] - ["+ m_DBDiff.Compared.ServerName+"].["+m_DBDiff.Compared.DBName+"]";
			}
			else
			{
				this.Text = Util.APPLICANION_NAME;
			}
		}

		/// <summary>
		/// The same table name is used on both sides. Each error code, a null result or an empty
		/// difference table ends with a message box and no list view changes; otherwise the DataSet
		/// is kept in m_dcEntity and drives the list view.
		/// </summary>
		private void compareTableData(string in_TableName, 
			string in_strDisplayedBaseFields, 
			string in_strDisplayedComparedFields, 
			string in_strBaseIndex,
			string in_strComparedIndex,
			string in_strDifferenceFields,
			string in_strBaseDataFilter,
			string in_strComparedDataFilter)
		{
			int nError = 0;
			DataTable dtResult;
			ListViewItem newItem;
			Hashtable lastBase = new Hashtable();
			Hashtable lastCompared = new Hashtable();
			bool bDiffStart = false;
			m_alComparedResults = new ArrayList();
			
			DataSet result = this.m_DBDiff.GetTableData(in_TableName,
				in_TableName,
				in_strDisplayedBaseFields, 
				in_strDisplayedComparedFields, 
				in_strBaseIndex,
				in_strComparedIndex,
				in_strDifferenceFields,
				in_strBaseDataFilter,
				in_strComparedDataFilter,
				ref  nError);

			if(nError == Util.ID_ERROR_TABLE_NO_PK_IN_BASE)
			{
				this.Cursor = Cursors.Default;
				string  strErrMssg = string.Format(Util.ERROR_TABLE_NO_PK, m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, in_TableName);
				MessageBox.Show(strErrMssg, Util.APPLICANION_NAME + " Error");
				return;
			}
			else if(nError == Util.ID_ERROR_TABLE_NO_PK_IN_COMPARE)
			{
				this.Cursor = Cursors.Default;
				string  strErrMssg = string.Format(Util.ERROR_TABLE_NO_PK, m_DBDiff.Compared.ServerName, m_DBDiff.Compared.DBName, in_TableName);
				MessageBox.Show(strErrMssg, Util.APPLICANION_NAME + " Error");
				return;
			}
			else if(nError == Util.ID_ERROR_TABLE_UNIDENTICAL_PK)
			{
				this.Cursor = Cursors.Default;
				string  strErrMssg = string.Format(Util.ERROR_TABLE_UNIDENTICAL_PK, in_TableName, in_TableName);
				MessageBox.Show(strErrMssg, Util.APPLICANION_NAME + " Error");				
				return;
			}

			if(result == null)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("Data Comparison failed", Util.APPLICANION_NAME + " Error");
				this.pnlTable.BringToFront();
				return;
			}
			
			// Tables[1] holds only the differing rows, so zero rows means the table data is
			// identical.
			dtResult = result.Tables[1];
			if(dtResult.Rows.Count == 0)
			{
				Refresh();
				this.Cursor = Cursors.Default;
				string strMessage= string.Format("{0} Data Comparison \nData is identical", in_TableName);
				MessageBox.Show(strMessage, Util.APPLICANION_NAME);
				this.pnlTable.BringToFront();
				return;
			}

			//Save Data to Data Comparison entity
			m_dcEntity = new DataComparisonEntity();
			m_dcEntity.DataComparisonResult = result;
			m_dcEntity.BookMark = 0; 
			m_dcEntity.BaseTableName = in_TableName;
			m_dcEntity.ComparedTableName = in_TableName;
			m_dcEntity.CheckedItems = new ArrayList();

			//Add Columns
			lvTData.CheckBoxes = true;
			// Joins the distinct key column names listed in Tables[0]; sorting on them below puts
			// rows with equal key values next to each other.
			string moveUniqueToFirst = Util.ConvertColumnToStringWithNoDuplications(result.Tables[0], "ColumnName", ",");

			string strColumnNames = Util.ConvertDTColumnsToString(result.Tables[1], ",");
			ColumnHeader ch = new ColumnHeader();
			ch.Width = 20;
			ch.Text = string.Empty;
			lvTData.Columns.Add(ch);
			string[] columns = strColumnNames.Split(",".ToCharArray());
			// The four leading result columns (server, database, table, Type) are skipped; the item
			// text at index j-3 lines up with header j-3 because index 0 is the narrow checkbox column added above.
			for(int i = 4;i < columns.Length;i++)
			{
				// Keeps only the text after the first dot, e.g. "t.Price" becomes "Price". The
				// stripped name is written back into columns, so the cell lookup in the data loop
				// below uses it too.
				if(columns[i].IndexOf('.') != -1)
				{
					columns[i] = columns[i].Substring(columns[i].IndexOf('.')+1);
				}
				int iPos = lvTData.Columns.Add(new ColumnHeader());
				lvTData.Columns[iPos].Text = columns[i];				
			}

			//Add Data
			DataRow[] sortedResults = result.Tables[1].Select("", moveUniqueToFirst + " ASC");
			for(int i = 0; i < sortedResults.Length;++i)
			{
				CompareDataType enType = (CompareDataType)sortedResults[i]["Type"];
				// Index 0 stays empty for the checkbox column. With 7 result columns, columns 4, 5
				// and 6 land in positions 1, 2 and 3.
				string[] strArrayValue = new string[columns.Length - 1];
				strArrayValue[0] = string.Empty;
				for(int j = 4; j < columns.Length;j++)
				{
					strArrayValue[j-3] = sortedResults[i][columns[j]].ToString();
				}
				newItem = new ListViewItem(strArrayValue);
				Hashtable rowValueBase = null;
				Hashtable rowValueCompared = null;
				// A row found only in the base or only in the compared side carries one dictionary
				// and one item-wide colour. A differing row carries both dictionaries and turns
				// off item styling so that single cells can be highlighted.
				if(enType == CompareDataType.Base)
				{
					newItem.UseItemStyleForSubItems = true;
					rowValueBase = new Hashtable();
					newItem.ForeColor = BASE_COLOR;
				}
				else if(enType == CompareDataType.Compare)
				{
					newItem.UseItemStyleForSubItems = true;
					rowValueCompared = new Hashtable();
					newItem.ForeColor = COMPARE_COLOR;
				}
				else
				{
					newItem.UseItemStyleForSubItems = false;
					rowValueCompared = new Hashtable();
					rowValueBase = new Hashtable();
				}
        
				// Value columns start after the four leading columns and one column per row of
				// Tables[0]; e.g. with 2 key columns, the per-field values start at column index
				// 6.
				for(int j=4+result.Tables[0].Rows.Count;j<result.Tables[1].Columns.Count; j++)
				{
					if(enType == CompareDataType.Base)
					{
						rowValueBase.Add(result.Tables[1].Columns[j].ColumnName, sortedResults[i][j]);
					}
					else if(enType == CompareDataType.Compare)
					{
						rowValueCompared.Add(result.Tables[1].Columns[j].ColumnName, sortedResults[i][j]);
					}
					else if(enType == CompareDataType.DifferentBase)
					{
						rowValueBase.Add(result.Tables[1].Columns[j].ColumnName, sortedResults[i][j]);
						if(sortedResults.Length > i+1)
						{
							rowValueCompared.Add(result.Tables[1].Columns[j].ColumnName, sortedResults[i+1][j].ToString());
						}
					}
					else if(enType == CompareDataType.DifferentCompare)
					{
						rowValueCompared.Add(result.Tables[1].Columns[j].ColumnName, sortedResults[i][j]);
						if(sortedResults.Length > i+1)
						{
							rowValueBase.Add(result.Tables[1].Columns[j].ColumnName, sortedResults[i+1][j].ToString());
						}
					}
					
				}
        
				// A set flag means the previous row opened a differing pair. This second row
				// reuses the dictionaries captured from the first, and every cell whose trimmed
				// text differs between the two items is marked Beige and DIFF_COLOR on both.
				if(bDiffStart==true)
				{
					rowValueBase = lastBase;
					rowValueCompared = lastCompared;
					ListViewItem lviForeRow = (ListViewItem)m_alComparedResults[m_alComparedResults.Count-1];
					for(int j=0; j< lviForeRow.SubItems.Count; j++)
					{
						if(lviForeRow.SubItems[j].Text.Trim() != newItem.SubItems[j].Text.Trim())
						{
							Color deffBackColor = Color.Beige;
							Color deffColor = Util.DIFF_COLOR;
							lviForeRow.SubItems[j].BackColor = deffBackColor;
							newItem.SubItems[j].BackColor = deffBackColor;
							lviForeRow.SubItems[j].ForeColor = deffColor;
							newItem.SubItems[j].ForeColor = deffColor;
						}
					}
				}
				newItem.Tag = new Hashtable[2]{rowValueBase, rowValueCompared};
				lvTData.Items.Add(newItem);
				m_alComparedResults.Add(newItem);
        
				// Differing rows toggle the flag: the first of a pair sets it and remembers its
				// dictionaries, the next one clears it.
				if(enType == CompareDataType.DifferentBase 
					|| enType == CompareDataType.DifferentCompare)
				{
					if(bDiffStart == false)
					{
						lastBase = rowValueBase;
						lastCompared = rowValueCompared;
						bDiffStart = true;
					}
					else
					{
						bDiffStart = false;
					}
				}
			}
      
			// Selecting the first item raises SelectedIndexChanged, which fills the per-field
			// detail list.
			if(lvTData.Items.Count != 0)
			{
				lvTData.Items[0].Selected = true;
			}
		}

		/// <summary>
		/// Lists one detail row per field name found in the selected item's Tag dictionaries,
		/// showing base and compared values side by side. The base dictionary is enumerated when
		/// present, otherwise the compared one.
		/// </summary>
		private void lvTData_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ArrayList al = new ArrayList();
			if(lvTData.SelectedItems.Count == 0 || lvTData.SelectedItems[0].Tag == null)
				return;

			this.lvTDataRow.Items.Clear();
			Hashtable baseRow = ((Hashtable[])lvTData.SelectedItems[0].Tag)[0];
			Hashtable compareRow = ((Hashtable[])lvTData.SelectedItems[0].Tag)[1];
			IDictionaryEnumerator idEnumerator = null;
			if(baseRow != null)
			{
				idEnumerator = baseRow.GetEnumerator();
			}
			else if(compareRow != null)
			{
				idEnumerator = compareRow.GetEnumerator();
			}
			else
			{
				return;
			}
			while(idEnumerator.MoveNext())
			{
				string[] strData = new string[3];
				strData[0] = idEnumerator.Key.ToString();
				if(baseRow != null)
				{
					strData[1] = idEnumerator.Value.ToString();
				}
				if(compareRow != null)
				{
					strData[2] = compareRow[idEnumerator.Key].ToString();
				}
				ListViewItem newItem = new ListViewItem(strData);
				// Highlights a field only when both sides exist and their string values differ.
				if(baseRow != null && compareRow != null && strData[1] != strData[2])
				{
					newItem.ForeColor = DIFF_COLOR;
					newItem.BackColor = Color.Beige;
				}
				lvTDataRow.Items.Add(newItem);
				al.Add(strData[0]);
			}
			// Header columns from index 1 (after the checkbox column) are inserted at the top
			// until the first header that is already a dictionary key. These leading columns are
			// the key fields, and both value cells show the item's own cell text.
			for(int i = 1; i < lvTData.Columns.Count && !al.Contains(lvTData.Columns[i].Text); i++)
			{
				string[] strDataJoin = new string[3];
				strDataJoin[0] = lvTData.Columns[i].Text;
				
				if(baseRow != null)
				{
					strDataJoin[1] = lvTData.SelectedItems[0].SubItems[i].Text;
				}
				if(compareRow != null)
				{
					strDataJoin[2] = lvTData.SelectedItems[0].SubItems[i].Text;
				}
				ListViewItem newItem = new ListViewItem(strDataJoin);
				newItem.ImageIndex = 0;
				lvTDataRow.Items.Insert(i -1, newItem);
			}
		}

		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			frmAbout aboutForm = new frmAbout();
			aboutForm.ShowDialog(this);
		}

		private void lvAllObjects_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Walks up the ancestors until one has the base or compared colour and returns it; a root
		/// node returns its own colour. A trigger under a base-only table therefore reports
		/// BASE_COLOR.
		/// </summary>
		private Color GetGroupColor(TreeNode in_Node)
		{
			if(in_Node.Parent == null)
			{
				return in_Node.ForeColor;
			}
			if(in_Node.Parent.ForeColor == BASE_COLOR || in_Node.Parent.ForeColor == COMPARE_COLOR)
			{
				return in_Node.Parent.ForeColor;
			}
			else
			{
				return GetGroupColor(in_Node.Parent);
			}
		}

		/// <summary>
		/// For each table under the Tables group, removes group children that have no nodes. j--
		/// revisits the index that the removal shifted down: with Indexes(2), Checks(0), Foreign
		/// Keys(1), Checks is removed and Foreign Keys is checked next at the same index.
		/// </summary>
		private void RemoveEmptyConstraintNodes(TreeNodeCollection in_Nodes)
		{
			TreeNode tablesNode = null;
			tablesNode = getTVNode(in_Nodes, CompareType.All_Tables, Util.GetDescription(TreeNodesTitles.Tables));
			if(tablesNode != null)
			{
				for(int i = 0; i < tablesNode.Nodes.Count ; i++)
				{
					for(int j = 0; j < tablesNode.Nodes[i].Nodes.Count ; j++)
					{
						if(tablesNode.Nodes[i].Nodes[j].Nodes.Count < 1)
						{
							tablesNode.Nodes[i].Nodes[j].Remove();
							j--;
						}						  
					}					
				}
			}		   
		}
		#endregion

		#region New Stuff
		/// <summary>
		/// Any previous thread is stopped first. The flags and the mode are set before the new
		/// thread starts because it reads them right away. Resetting ProgressVisible makes the
		/// thread show the panel on its first pass.
		/// </summary>
		private void StartWaitProcess(ProcValue enProcValue)
		{
			StopWaitProcessThread(1);
			ProgressVisible = false;
			WaitProcessRunning = true;
			m_enProcValue = enProcValue;
			// start the thread running Proc
			timerThread = new System.Threading.Thread(new ThreadStart(ThreadWaitProcessProc));
			timerThread.IsBackground = true;
			timerThread.Start();
		}

		/// <summary>
		/// DoEvents lets the form handle work still queued by BeginInvoke and repaints before
		/// control returns.
		/// </summary>
		private void StopWaitProcess()
		{
			StopWaitProcessThread(0);
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// Each pass computes a percentage as mark plus crawl position and posts it to the bar. The
		/// mark follows the comparison's StepCount, and the crawl position advances slowly between
		/// steps.
		/// </summary>
		public void ThreadWaitProcessProc()
		{
			// runs on its own thread
			// loops to update the progressbar value
			// until WaitProcessRunning == false

			try
			{
				int iCurlPosition = 1;
				double dbUpDateSpeed = 150.0;
				double dbStepSpeed = 5.0;
				double dbStepSpeedOrg = dbStepSpeed;
				int iProgVal = 0;
				int iMarknextmax = 0;
				bool bStartFlg = false;

				while (WaitProcessRunning)
				{
					// On the first pass the panel is shown through UIUpdateThread1, and bStartFlg
					// makes the mode branch reset its counters.
					if (!ProgressVisible)
					{
						if (pnlProgress.InvokeRequired)
						{
							UIUpdateThreadDelegate delBtnDel = new UIUpdateThreadDelegate(UIUpdateThread1);
							this.BeginInvoke(delBtnDel);
						}
					
						ProgressVisible = true;
						bStartFlg = true;
					}

					switch(m_enProcValue)
					{
						case ProcValue.CompBeforeBuildTree:
						case ProcValue.Refresh:
													
							// On a start or restart, the compare form's step counter goes back to
							// 1 and the pace becomes one pass per millisecond. Without that form,
							// the mark grows by 2 on each pass.
							if(bStartFlg)
							{
								if(m_FrmCompare != null)
								{
									m_FrmCompare.StepCount = 1;
								}
								iMarknextmax = 5;
								dbStepSpeed = 1.0;
								dbStepSpeedOrg = dbStepSpeed;
								dbUpDateSpeed = 1.0;
								bStartFlg = false;
							}
							
							if(m_FrmCompare != null)
							{
								iMarknextmax = m_FrmCompare.StepCount;
							}
							else
							{
								iMarknextmax += 2;
							}
						
							break;
					
						case ProcValue.CompAfterBuildTree:
							if(bStartFlg)
							{
								m_DBDiff.StepCount = 1;
								bStartFlg = false;
								pnlProgress.Refresh();
								System.Windows.Forms.Application.DoEvents();
							}
							// The mark is three times the comparison step count, e.g. a StepCount
							// of 10 gives 30, and with crawl position 1 the bar shows 31%.
							iMarknextmax = m_DBDiff.StepCount * 3;
						
							break;
					}

					iProgVal = iMarknextmax  + iCurlPosition;

					// Above 90 each pass sleeps twice, which slows the bar near its end.
					if(iProgVal > 90)
						System.Threading.Thread.Sleep((int)dbUpDateSpeed);

					// Reaching the maximum clamps the value and sets bStartFlg, so the mode's
					// start reset runs again on the next pass.
					if(iProgVal >= prgsMainBar.Maximum)
					{
						iProgVal = prgsMainBar.Maximum ;
						bStartFlg = true;
					}

					if(pnlProgress.InvokeRequired)
					{
						UIUpdateThreadWParamDelegate delBtnWParamDel = new UIUpdateThreadWParamDelegate(UIUpdateThread3);
						this.BeginInvoke(delBtnWParamDel, new object[]{iProgVal});
					}
					else
					{
						UIUpdateThread3(iProgVal);
					}
					
					System.Threading.Thread.Sleep((int)dbUpDateSpeed);
					// The step counter runs down once per pass. With a starting value of 1.0 it
					// goes 1, 0, -1, so the crawl position advances every second pass.
					dbStepSpeed -= 1.0;
					if(dbStepSpeed < 0)
					{
	
						dbStepSpeed = dbStepSpeedOrg;
						iCurlPosition++;
											
						if(pnlProgress.InvokeRequired)
						{
							UIUpdateThreadDelegate delBtnTopRightDel = new UIUpdateThreadDelegate(UIUpdateThread4);
							this.BeginInvoke(delBtnTopRightDel);	
							System.Threading.Thread.Sleep(20);
						}
						
						// Past 60, each crawl step adds 20 ms to the per-pass sleep, so the bar
						// slows progressively.
						if(iProgVal > 60)
							dbUpDateSpeed += 20.0;
					}
					// When the bar reaches its maximum it wraps back to 1 (on the UI thread, in
					// UIUpdateThread5), and the mark and offset restart.
					if(prgsMainBar.Value == prgsMainBar.Maximum)
					{
						if(pnlProgress.InvokeRequired)
						{
							UIUpdateThreadWParamDelegate delBtnWParamDel = new UIUpdateThreadWParamDelegate(UIUpdateThread5);
							this.BeginInvoke(delBtnWParamDel, new object[]{iProgVal});
						}
							
						iCurlPosition = 1;
						iMarknextmax = 1;
					}
					
				}
			}
			catch(System.Threading.ThreadInterruptedException ex)
			{
				// An interrupt ends the loop; it is only logged.
				ApplicationLog.WriteInfo(ex);
			}
		}

		/// <summary>
		/// Resets the bar to 1% and brings the panel to the front. Runs on the UI thread.
		/// </summary>
		private void UIUpdateThread1()
		{
			prgsMainBar.Value = 1;
			prgsMainBar.ProgressText = "1%";
			pnlProgress.Visible = true;
			pnlProgress.BringToFront();
			prgsMainBar.Invalidate();
			prgsMainBar.Update();
		}

		private void UIUpdateThread2()
		{
			prgsMainBar.Invalidate();
			prgsMainBar.Update();
		}
	
		/// <summary>
		/// Clamps to the maximum and skips the repaint when the value has not changed.
		/// </summary>
		private void UIUpdateThread3(int iProgVal)
		{
			if(iProgVal > prgsMainBar.Maximum)
				iProgVal = prgsMainBar.Maximum;
			
			if(iProgVal == prgsMainBar.Value)
				return;

			prgsMainBar.Value = iProgVal;
			prgsMainBar.ProgressText = iProgVal.ToString() + "%";
			prgsMainBar.Invalidate();
			prgsMainBar.Update();
		}

		/// <summary>
		/// Keeps the progress panel aligned over panel1, one pixel lower.
		/// </summary>
		private void UIUpdateThread4()
		{
			pnlProgress.Left = panel1.Left;
			pnlProgress.Top = panel1.Top + 1;
			pnlProgress.BringToFront();
			prgsMainBar.Invalidate();
			prgsMainBar.Update();
		}

		/// <summary>
		/// Resets the bar to 1 while the label keeps showing the value that reached the maximum.
		/// </summary>
		private void UIUpdateThread5(int iProgVal)
		{
			prgsMainBar.Value = 1;
			prgsMainBar.ProgressText = iProgVal.ToString() + "%";
			prgsMainBar.Invalidate();
			prgsMainBar.Update();
		}

		private void UIUpdateThread6()
		{
		}

		/// <summary>
		/// Without a running thread nothing happens. When the bar is visible, the loop flag is
		/// cleared and given 50 ms to be seen, then the bar is filled to its maximum in 1 ms steps
		/// on the calling thread. After that the thread is aborted, the panel is hidden and the
		/// shared state is reset, so StartWaitProcess can begin cleanly.
		/// </summary>
		private void StopWaitProcessThread(int iIterup)
		{
			if(timerThread != null)
			{
				// as we'll destroy the timer, allow its last 
				// event to occur properly
				if(ProgressVisible)
				{
					WaitProcessRunning = false ;
					System.Threading.Thread.Sleep(50);
					while(prgsMainBar.Value < prgsMainBar.Maximum)
					{
						prgsMainBar.Value += 1 ;
						prgsMainBar.ProgressText = prgsMainBar.Value.ToString() + "%";
						prgsMainBar.Refresh();
						System.Threading.Thread.Sleep(1);
					}
				}
				timerThread.Abort();
				pnlProgress.SendToBack();
				pnlProgress.Visible = false;
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(100);
				ProgressVisible = false;
				timerThread = null;
			}
		}

		#endregion
	}
}
