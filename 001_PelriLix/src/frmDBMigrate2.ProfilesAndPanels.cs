/*
 * Builds the migration form's comparison tree from the database diff, and moves migration profiles
 * between the form and an archived profile. buildCompareResult filters the objects held in
 * m_DBDiff, then fills tvDb with tables and their constraint and trigger groups, plus stored
 * procedures, views and functions. Each node is coloured by its compare status and tagged with its
 * data row or a CompareType. AssignProfile copies a profile's selected objects and settings into
 * the tree, the table list and the option controls. SaveToActiveProfile copies them back before
 * the profile dialog archives them. The colour checkboxes check or uncheck tree nodes by the
 * colours buildCompareResult assigned.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using PelriLix.Storage;

namespace PelriLix
{
	internal partial class frmDBMigrate2 : System.Windows.Forms.Form
	{
        #region Miguration Steps
        /// <summary>
        /// Callback type whose parameters match the archiveTheActiveProfile call in ArchiveProfile,
        /// which passes the form's m_ArchivedProfile along with the name, owner, description and
        /// flags from the profile dialog.
        /// </summary>
        public delegate void ArchiveTheActiveProfile(ArchivedProfile apArchivedProfile, string strProfileName, 
		string strProfileOwner, string strProfileDescription, bool bProfileSavePasswords, bool bSaveAsPrivateProfile);
        /// <summary>
        /// Callback type whose parameters match the loadActiveProfileFromArchive call in
        /// SetMigrationArchivedProfile: a profiles dataset plus the ID of the profile to make
        /// active.
        /// </summary>
        public delegate void LoadActiveProfileFromArchive(DBDSArchivedProfiles in_dsArchivedProfiles, int in_iProfileID);
		public delegate void MyDelegate();
		private delegate void UIUpdateThreadDelegate();

        /// <summary>
        /// Wizard pages in order, numbered from 0 for the opening page up to 6 for Finish.
        /// </summary>
        internal enum  MigrationStepType
        {
            OpenningPage =0,
            SelectDataObjects ,
            DisplayDataObjectsAlerts,
            SelectObjects,
            Options,
            Running,
            Finish
        }
        /// <summary>
        /// One node of a doubly linked chain of wizard steps; only NextStep has to be set, because
        /// its setter also fills in the back link.
        /// </summary>
        public class  MigrationStep 
        {
            #region Deligates
            private delegate MyDelegate m_stepDelegate();
            #endregion Deligates

            #region Members
			/// <summary>
			/// Links to the neighbouring steps; a step created by the constructor has both set to
			/// null until NextStep is assigned.
			/// </summary>
			MigrationStep m_NextStep,m_PreviousStep;
			public MigrationStepType m_StepType;
			#endregion //Members
			public MigrationStep(MigrationStepType in_StepType)
			{
				StepType = in_StepType;
			}
            #region Properties
            /// <summary>
            /// Setting a.NextStep = b also sets b.PreviousStep = a, so the chain stays consistent
            /// in both directions. The setter dereferences the value, so the value must not be
            /// null.
            /// </summary>
            public MigrationStep NextStep
            {
                set
                {
                    m_NextStep =  value;
                    value.PreviousStep = this;
                }
                get
                {
                    return m_NextStep;
                }
            }
            /// <summary>
            /// Sets only the back link, so assigning it directly does not update the other step's
            /// NextStep.
            /// </summary>
            public MigrationStep PreviousStep
            {
                set
                {
                    m_PreviousStep =  value;
                }
                get
                {
                    return m_PreviousStep;

                }
            }
            public MigrationStepType StepType
            {
                set
                {
                    m_StepType =  value;

                }
                get
                {
                    return m_StepType;

                }
            }
            #endregion //Properties

		}
        #endregion //Miguration Steps

		/// <summary>
		/// Rebuilds tvDb from scratch: the old nodes are cleared, the tree is tagged with m_DBDiff,
		/// and drawing is held between BeginUpdate and EndUpdate so the many adds repaint once.
		/// </summary>
		private void buildCompareResult()
		{
			// Running OR of the raw Status bits for each category; a category's top node turns
			// CHILD_CHANGE_COLOR only when its accumulated value is not None.
			CompareStatus  compareStatusTable = CompareStatus.None, compareStatusSP = CompareStatus.None;
			CompareStatus compareStatusView = CompareStatus.None, compareStatusFunction = CompareStatus.None;

			tvDb.Nodes.Clear();
			tvDb.Tag =m_DBDiff;
			tvDb.BeginUpdate();

			// The database root node is always added, and so is the Tables node under it, even
			// when there are no tables to show.
			DataBaseTreeNode dataBaseRoot = new DataBaseTreeNode(m_DBDiff.Base.DBName);
			tvDb.Nodes.Add(dataBaseRoot);
			dataBaseRoot.ImageIndex =(int) ImageKeys.Database;
			System.Windows.Forms.TreeNode treeNodeTables =dataBaseRoot.Nodes.Add(Util.GetDescription((Enum) TreeNodesTitles.Tables));
			treeNodeTables.Tag = CompareType.All_Tables;
			treeNodeTables.ImageIndex =(int) ImageKeys.Table;

			CompareStatus compareStatusFilter = Util.GetCompareStatus(false, true,true,true,true);
			// Replaces the shared object dataset on m_DBDiff with its filtered version, so later
			// readers of TreeAllObectsForCompare see only the objects that pass this status
			// filter.
			m_DBDiff.TreeAllObectsForCompare =  Util.FilterAllDBObjectByComparedStatus(m_DBDiff.TreeAllObectsForCompare,false,compareStatusFilter);
			// The root node is tagged with the filtered dataset, so a handler that inspects the
			// root gets the whole object set rather than a single row.
			dataBaseRoot.Tag = m_DBDiff.TreeAllObectsForCompare;

			DBDSCompareDBProperties dsDBPropertyCompare =new DBDSCompareDBProperties();
			// Asks the server to compare database-level properties between the base and compared
			// connections. Any row in the first result table counts as a difference and turns the
			// root DIFF_COLOR; a null or empty result leaves it UNCHANGE_COLOR.
			dsDBPropertyCompare =SQLDataManager.SPCompareDBProperties(m_DBDiff.Base.ServerName,m_DBDiff.Base.DBName,m_DBDiff.Base.UserName,m_DBDiff.Base.Password,m_DBDiff.Base.IsNTAuthentication,m_DBDiff.Base.DBVersion,m_DBDiff.Compared.ServerName,m_DBDiff.Compared.DBName,m_DBDiff.Compared.UserName,m_DBDiff.Compared.Password,m_DBDiff.Compared.IsNTAuthentication,m_DBDiff.Compared.DBVersion);
			if ((dsDBPropertyCompare != null) && (dsDBPropertyCompare.Tables.Count > 0) && (dsDBPropertyCompare.Tables[0].Rows.Count > 0))
			{
				dataBaseRoot.ForeColor =   Util.DIFF_COLOR;
			}
			else
			{
				dataBaseRoot.ForeColor =  Util.UNCHANGE_COLOR;
			}

			if (m_DBDiff.TreeAllObectsForCompare.ITables.Count >0)
			{
				//update the "Tables"  node
				foreach (DBDSInitAllObjects.ITablesRow rowTable in m_DBDiff.TreeAllObectsForCompare.ITables.Rows )
				{				
					// Per-table accumulators for each child group; they are declared inside the
					// loop, so each table starts again from None.
					CompareStatus statusChildCheckConstraints = CompareStatus.None;
					CompareStatus statusChildForeignKeyConstraints = CompareStatus.None;
					CompareStatus statusChildIndexConstraint = CompareStatus.None;
					CompareStatus statusChildTriggerConstraint = CompareStatus.None;
						

					// Tables whose isCompared flag is false get no node at all and add nothing to
					// compareStatusTable.
					if(rowTable.isCompared ==true)
					{
						//Set the compared status of the table row.
						CompareStatus statusTable = Util.GetCompareStatus((CompareStatus) rowTable.Status);            
						// The raw int Status is ORed in, so every bit of every compared table
						// counts toward the Tables node colour, not only the value normalised by
						// Util.GetCompareStatus.
						compareStatusTable = (CompareStatus) ((int)compareStatusTable | rowTable.Status);

						//add the current table node
						TableTreeNode nodeTable =new TableTreeNode(rowTable.TableName);
						treeNodeTables.Nodes.Add(nodeTable);
						nodeTable.Tag =rowTable;
						nodeTable.ImageIndex =(int) ImageKeys.Table;
						nodeTable.ForeColor= Util.GetTableColorByCompareStatus(statusTable);
					
						System.Windows.Forms.TreeNode nodeChildChecks = null;
						System.Windows.Forms.TreeNode nodeChildForeignKeys = null;
						System.Windows.Forms.TreeNode nodeChildIndexes = null;
						System.Windows.Forms.TreeNode nodeChildTriggers = null;
					
						//add "Check" node, if there is a check constraint
						if (m_DBDiff.TreeAllObectsForCompare.ICheckConstraint.Count >0)
						{
							DataRow[] rowsChildChecks = rowTable.GetChildRows(SQLDataManager.TABLES_CHECK_RELATION);
							if ((rowsChildChecks !=null) &&(rowsChildChecks.Length >0))
							{
								nodeChildChecks = nodeTable.Nodes.Add(Util.GetDescription((Enum)TreeNodesTitles.CheckConstraints));
								nodeChildChecks.Tag = CompareType.All_Check;
								nodeChildChecks.ImageIndex =(int) ImageKeys.CheckConst;
					
								foreach (DataRow rowChildCheck in rowsChildChecks) 
								{
									DBDSInitAllObjects.ICheckConstraintRow checkRow =(DBDSInitAllObjects.ICheckConstraintRow) rowChildCheck;
                                
									CompareStatus statusChildCheck = CompareStatus.None;

									//cacluate the "statusChildCheckConstraints" status, that will 
									//update the "Check" node
									statusChildCheckConstraints =(CompareStatus) ((int)statusChildCheckConstraints | checkRow.Status);

									//compute the compared check constraint stuta only if the statis of the parent is not base/compare or diff
									if (
										(((statusTable & CompareStatus.Base) == 0) || ((statusTable & CompareStatus.Compare) != 0))
										&&
										(((statusTable & CompareStatus.Base) != 0) || ((statusTable & CompareStatus.Compare) == 0))
										)
										statusChildCheck = Util.GetCompareStatus((CompareStatus)checkRow.Status);
								
									//add the current check constraint node
									string strCheckName = checkRow.CheckConstraintName;
							
									System.Windows.Forms.TreeNode nodeCheck = nodeChildChecks.Nodes.Add(strCheckName);
									nodeCheck.Tag = checkRow;
									nodeCheck.ImageIndex =(int) ImageKeys.CheckConst;
									nodeCheck.ForeColor =  Util.GetColorByCompareStatus(statusChildCheck);
								}
							
								//update the color of the parent "Check" node
								if (((rowTable.Status & 1016) != 0) && (statusChildCheckConstraints != CompareStatus.None))
								{
									nodeChildChecks.ForeColor =  Util.CHILD_CHANGE_COLOR;
								}
							}
						}
					
						//add the "Foregin Key" node, if there is a foreign key constraint
						if (m_DBDiff.TreeAllObectsForCompare.IForeignKeyConstraint.Count >0)
						{
							DataRow[] rowsChildForeignKeys = rowTable.GetChildRows(SQLDataManager.TABLES_FOREIGN_KEY_RELATION);
							if ((rowsChildForeignKeys !=null) &&(rowsChildForeignKeys.Length >0))
							{
								nodeChildForeignKeys = nodeTable.Nodes.Add(Util.GetDescription((Enum) TreeNodesTitles.ForeignKeys));
								nodeChildForeignKeys.Tag = CompareType.All_Foreign_Key;
								nodeChildForeignKeys.ImageIndex =(int) ImageKeys.ForeignKey;
					
								foreach (DataRow rowChildForeignKey in rowsChildForeignKeys) 
								{
									DBDSInitAllObjects.IForeignKeyConstraintRow foreignKeyRow =(DBDSInitAllObjects.IForeignKeyConstraintRow) rowChildForeignKey;
                                
									CompareStatus statusForeignCheck = CompareStatus.None;

									//cacluate the "statusChildForeignKeyConstraints" status, that will 
									//update the "ForeignKeys" node
									statusChildForeignKeyConstraints =(CompareStatus) ((int)statusChildForeignKeyConstraints | foreignKeyRow.Status);

									//compute the compared foreign key stuta only if the statis of the parent is not base/compare or diff
									if (
										(((statusTable & CompareStatus.Base) == 0) || ((statusTable & CompareStatus.Compare) != 0))
										&&
										(((statusTable & CompareStatus.Base) != 0) || ((statusTable & CompareStatus.Compare) == 0))
										)
										statusForeignCheck = Util.GetCompareStatus((CompareStatus)foreignKeyRow.Status);
								
									//add the current foreign key node
									string strForeignKeyName = foreignKeyRow.ForeignKeyConstraintName;
							
									System.Windows.Forms.TreeNode nodeForeignKey = nodeChildForeignKeys.Nodes.Add(strForeignKeyName);
									nodeForeignKey.Tag = foreignKeyRow;
									nodeForeignKey.ImageIndex =(int) ImageKeys.ForeignKey;
									nodeForeignKey.ForeColor =  Util.GetColorByCompareStatus(statusForeignCheck);
								}
							
								//update the color of the parent "ForeignKeys" node
								if (((rowTable.Status & 1016) != 0) && (statusChildForeignKeyConstraints != CompareStatus.None))
								{
									nodeChildForeignKeys.ForeColor =  Util.CHILD_CHANGE_COLOR;
								}
							}
						}
						
						//add the indexes, if there is an index
						if ((m_DBDiff.TreeAllObectsForCompare.IIndexConstraint.Count >0) ||
							(m_DBDiff.TreeAllObectsForCompare.IPrimeryKeyConstraint.Count >0) ||
							(m_DBDiff.TreeAllObectsForCompare.IUniqueConstraint.Count >0))
						{
							DataRow[] rowsChildIndex = rowTable.GetChildRows(SQLDataManager.TABLES_INDEX_RELATION);
							DataRow[] rowsChildPK = rowTable.GetChildRows(SQLDataManager.TABLES_PRIMERY_KEY_RELATION);
							DataRow[] rowsChildUnique = rowTable.GetChildRows(SQLDataManager.TABLES_UNIQUE_RELATION);

							if (((rowsChildIndex !=null) &&(rowsChildIndex.Length >0)) ||
								((rowsChildPK !=null) &&(rowsChildPK.Length >0)) ||
								((rowsChildUnique !=null) &&(rowsChildUnique.Length >0)) )
							{
								nodeChildIndexes = nodeTable.Nodes.Add("Index");
								nodeChildIndexes.Tag = CompareType.All_Index;
								nodeChildIndexes.ImageIndex =(int) ImageKeys.IndexCluster;
								//handeling index constraints
								foreach (DataRow rowChildIndex in rowsChildIndex) 
								{
									DBDSInitAllObjects.IIndexConstraintRow indexRow =(DBDSInitAllObjects.IIndexConstraintRow) rowChildIndex;
                                
									CompareStatus statusIndex = CompareStatus.None;

									//cacluate the "statusChildIndexConstraint" status, that will 
									//update the "Index" node
									statusChildIndexConstraint =(CompareStatus) ((int)statusChildIndexConstraint | indexRow.Status);

									//cacluate Index compared status only if the table status is not base/compare or diff
									if (
										(((statusTable & CompareStatus.Base) == 0) || ((statusTable & CompareStatus.Compare) != 0))
										&&
										(((statusTable & CompareStatus.Base) != 0) || ((statusTable & CompareStatus.Compare) == 0))
										)
										statusIndex = Util.GetCompareStatus((CompareStatus)indexRow.Status);
									
									//add the current index node  
									string strIndexName = indexRow.IndexConstraintName;
							
									System.Windows.Forms.TreeNode nodeIndex = nodeChildIndexes.Nodes.Add(strIndexName);
									nodeIndex.Tag = indexRow;
									nodeIndex.ImageIndex =(int) ImageKeys.IndexCluster;
									nodeIndex.ForeColor =  Util.GetColorByCompareStatus(statusIndex);
								}

								//handeling primary keys constraints
								foreach (DataRow rowChildIndex in rowsChildPK) 
								{
									// Primary keys share the Index group but use the PrimaryConst
									// image, so they can be told apart from plain indexes.
									DBDSInitAllObjects.IPrimeryKeyConstraintRow primaryRow =(DBDSInitAllObjects.IPrimeryKeyConstraintRow) rowChildIndex;
                                
									CompareStatus statusPrimary = CompareStatus.None;

									//cacluate the "statusChildIndexConstraint" status, that will 
									//update the "Index" node
									statusChildIndexConstraint =(CompareStatus) ((int)statusChildIndexConstraint | primaryRow.Status);

									//cacluate Primary compared status only if the table status is not base/compare or diff
									if (
										(((statusTable & CompareStatus.Base) == 0) || ((statusTable & CompareStatus.Compare) != 0))
										&&
										(((statusTable & CompareStatus.Base) != 0) || ((statusTable & CompareStatus.Compare) == 0))
										)
										statusPrimary = Util.GetCompareStatus((CompareStatus)primaryRow.Status);
									
									//add the current primary key node  
									string strPrimaryKeyName = primaryRow.PrimeryKeyConstraintName;
							
									System.Windows.Forms.TreeNode nodePrimary = nodeChildIndexes.Nodes.Add(strPrimaryKeyName);
									nodePrimary.Tag = primaryRow;
									// Only the image differs from the plain index nodes; the text,
									// tag and colour follow the same rules.
									nodePrimary.ImageIndex =(int) ImageKeys.PrimaryConst;
									nodePrimary.ForeColor =  Util.GetColorByCompareStatus(statusPrimary);
								}


								//handeling unique keys constraints
								foreach (DataRow rowChildIndex in rowsChildUnique) 
								{
									// Unique constraints are added after the primary keys and use
									// the UniqueConst image.
									DBDSInitAllObjects.IUniqueConstraintRow uniqueKeyRow =(DBDSInitAllObjects.IUniqueConstraintRow) rowChildIndex;
                                
									CompareStatus statusUnique = CompareStatus.None;

									//cacluate the "statusChildIndexConstraint" status, that will 
									//update the "Index" node
									statusChildIndexConstraint =(CompareStatus) ((int)statusChildIndexConstraint | uniqueKeyRow.Status);

									//cacluate Unique compared status only if the table status is not base/compare or diff
									if (
										(((statusTable & CompareStatus.Base) == 0) || ((statusTable & CompareStatus.Compare) != 0))
										&&
										(((statusTable & CompareStatus.Base) != 0) || ((statusTable & CompareStatus.Compare) == 0))
										)
										statusUnique = Util.GetCompareStatus((CompareStatus)uniqueKeyRow.Status);
									
									//add the current unique key node  
									string strUniqueKeyName = uniqueKeyRow.UniqueConstraintName;
							
									System.Windows.Forms.TreeNode nodeUnique = nodeChildIndexes.Nodes.Add(strUniqueKeyName);
									nodeUnique.Tag = uniqueKeyRow;
									nodeUnique.ImageIndex =(int) ImageKeys.UniqueConst;
									nodeUnique.ForeColor =  Util.GetColorByCompareStatus(statusUnique);
								}

								//update the color of the parent "Index" node
								if (((rowTable.Status & 1016) != 0) && (statusChildIndexConstraint != CompareStatus.None))
								{
									nodeChildIndexes.ForeColor =  Util.CHILD_CHANGE_COLOR;
								}

							}
						}
					
						//add the "Trigger" node, if there is a trigger
						if (m_DBDiff.TreeAllObectsForCompare.ITriggerConstraint.Count >0)
						{
							// Triggers follow the same pattern: dataset-wide count, per-table
							// child rows, the parity-gated child colour and the masked group
							// colour.
							DataRow[] rowsChildTriggers = rowTable.GetChildRows(SQLDataManager.TABLES_TRIGGER_RELATION);
							if ((rowsChildTriggers !=null) &&(rowsChildTriggers.Length >0))
							{
								nodeChildTriggers = nodeTable.Nodes.Add("Trigger");
								nodeChildTriggers.Tag = CompareType.All_Trigger;
								nodeChildTriggers.ImageIndex =(int) ImageKeys.Trigger;
					
								foreach (DataRow rowChildTrigger in rowsChildTriggers) 
								{
									DBDSInitAllObjects.ITriggerConstraintRow triggerRow =(DBDSInitAllObjects.ITriggerConstraintRow) rowChildTrigger;
                                
									CompareStatus statusChildtTigger = CompareStatus.None;

									//cacluate the "statusChildTriggerConstraint" status, that will 
									//update the "Trigger" node
									statusChildTriggerConstraint =(CompareStatus) ((int)statusChildTriggerConstraint | triggerRow.Status);

									//compute the compared trigger stuta only if the statis of the parent is not base/compare or diff
									if (
										(((statusTable & CompareStatus.Base) == 0) || ((statusTable & CompareStatus.Compare) != 0))
										&&
										(((statusTable & CompareStatus.Base) != 0) || ((statusTable & CompareStatus.Compare) == 0))
										)
										statusChildtTigger = Util.GetCompareStatus((CompareStatus)triggerRow.Status);
								
									//add the current tigger constraint node
									string strTriggerName = triggerRow.TriggerConstraintName;
							
									System.Windows.Forms.TreeNode nodeTrigger = nodeChildTriggers.Nodes.Add(strTriggerName);
									nodeTrigger.Tag = triggerRow;
									nodeTrigger.ImageIndex =(int) ImageKeys.Trigger;
									nodeTrigger.ForeColor =  Util.GetColorByCompareStatus(statusChildtTigger);
								}
							
								//update the color of the parent "Tigger" node
								if (((rowTable.Status & 1016) != 0) && (statusChildTriggerConstraint != CompareStatus.None))
								{
									nodeChildTriggers.ForeColor =  Util.CHILD_CHANGE_COLOR;
								}
							}
						}
						
					}
				}

				//update the color of the "Tables" node, if at least one compared table has a status
				if (compareStatusTable != CompareStatus.None)
				{
					// Only compared tables contributed to compareStatusTable, so tables skipped by
					// the isCompared test never colour this node.
					treeNodeTables.ForeColor =  Util.CHILD_CHANGE_COLOR;
				}
			}

		
			//Add the Store Procedures Top Level
			if (m_DBDiff.TreeAllObectsForCompare.IProcedure.Count >0)
			{
				System.Windows.Forms.TreeNode treeNodeSP =dataBaseRoot.Nodes.Add(Util.GetDescription((Enum) TreeNodesTitles.StoredProcedures));
				treeNodeSP.Tag = CompareType.All_SP;
				treeNodeSP.ImageIndex =(int) ImageKeys.StoredProcedure;

				foreach (DBDSInitAllObjects.IProcedureRow rowStoreProcedure in  m_DBDiff.TreeAllObectsForCompare.IProcedure.Rows )				
				{
					// Each procedure is coloured from its normalised status. The raw status is
					// still ORed into compareStatusSP for the parent's colour.
					CompareStatus statusStoreProc = Util.GetCompareStatus((CompareStatus) rowStoreProcedure.Status);
					compareStatusSP = (CompareStatus)((int)compareStatusSP | rowStoreProcedure.Status);
					string strStoredProcName =rowStoreProcedure.RoutineName;

					//add the current StoredProcedure node
					StoredProcedureTreeNode nodeStoreProc =new StoredProcedureTreeNode(strStoredProcName);
					treeNodeSP.Nodes.Add(nodeStoreProc);
					nodeStoreProc.Tag =rowStoreProcedure;
					nodeStoreProc.ImageIndex =(int) ImageKeys.StoredProcedure;
					nodeStoreProc.ForeColor = Util.GetColorByCompareStatus(statusStoreProc);
				}			
		
				//upadate the color of the parent "Store Procedures" node
				if (compareStatusSP != CompareStatus.None)
				{
					treeNodeSP.ForeColor =  Util.CHILD_CHANGE_COLOR;
				}
			}

			//Add the View Top Level
			if (m_DBDiff.TreeAllObectsForCompare.IView.Count >0)
			{
				// Views follow the same pattern as stored procedures: a node per row, coloured by
				// normalised status, and the parent coloured if any raw status is non-zero.
				System.Windows.Forms.TreeNode treeNodeViews =dataBaseRoot.Nodes.Add(Util.GetDescription((Enum) TreeNodesTitles.Views));
				treeNodeViews.Tag = CompareType.All_Views;
				treeNodeViews.ImageIndex =(int) ImageKeys.View;

				foreach (DBDSInitAllObjects.IViewRow rowView in  m_DBDiff.TreeAllObectsForCompare.IView.Rows )				
				{
					CompareStatus statusView = Util.GetCompareStatus((CompareStatus) rowView.Status);
					compareStatusView = (CompareStatus)((int)compareStatusView | rowView.Status);
					string strViewName =rowView.ViewName;

					//add the current View node
					ViewTreeNode nodeView =new ViewTreeNode(strViewName);
					treeNodeViews.Nodes.Add(nodeView);
					nodeView.Tag =rowView;
					nodeView.ImageIndex =(int) ImageKeys.View;
					nodeView.ForeColor = Util.GetColorByCompareStatus(statusView);
				}
		
				//upadate the color of the parent "Views" node
				if (compareStatusView != CompareStatus.None)
				{
					treeNodeViews.ForeColor =  Util.CHILD_CHANGE_COLOR;
				}
			}


			//Add the Functions Top Level
			if (m_DBDiff.TreeAllObectsForCompare.IFunction.Count >0)
			{
				// Functions use the same pattern, tagging each node with its IFunctionRow.
				System.Windows.Forms.TreeNode treeNodeFunctions =dataBaseRoot.Nodes.Add(Util.GetDescription((Enum) TreeNodesTitles.Functions));
				treeNodeFunctions.Tag = CompareType.All_Function;
				treeNodeFunctions.ImageIndex =(int)(int) ImageKeys.FunctionProcedure;

				foreach (DBDSInitAllObjects.IFunctionRow rowFunction in  m_DBDiff.TreeAllObectsForCompare.IFunction.Rows )				
				{
					CompareStatus statusFunction = Util.GetCompareStatus((CompareStatus) rowFunction.Status);
					compareStatusFunction = (CompareStatus)((int)compareStatusFunction | rowFunction.Status);
					string strFunctionName =rowFunction.FunctionName;

					//add the current function node
					FunctionTreeNode nodeFunction =new FunctionTreeNode(strFunctionName);
					treeNodeFunctions.Nodes.Add(nodeFunction);
					nodeFunction.Tag =rowFunction;
				
					nodeFunction.ImageIndex =(int)(int) ImageKeys.FunctionProcedure;
					nodeFunction.ForeColor = Util.GetColorByCompareStatus(statusFunction);
				}			
		
				//upadate the color of the parent "Functions" node
				if (compareStatusFunction != CompareStatus.None)
				{
					treeNodeFunctions.ForeColor =  Util.CHILD_CHANGE_COLOR;
				}
			}

			//expand the top node.
			if (tvDb.Nodes.Count>0)
			{
				// Expands the root and each direct category node, but not the tables beneath them.
				// Then it selects the root and scrolls it into view.
				tvDb.Nodes[0].Expand();

				for (int iChildNode=0;iChildNode < tvDb.Nodes[0].Nodes.Count ;iChildNode++)
					tvDb.Nodes[0].Nodes[iChildNode].Expand();

				tvDb.SelectedNode = tvDb.Nodes[0];
				tvDb.Nodes[0].EnsureVisible();
			}

			// Must pair with the BeginUpdate above, or the tree stays frozen and does not repaint.
			tvDb.EndUpdate();
		}

		private void lst_BaseTables_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void pnlStep4_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void grpBoxMigrate_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void pnlStep1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void btn_Dependency_click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// Marks nodes by their dependencies in the base database, passing "parents" as the
			// direction and the base connection's credentials. The wait cursor covers the call,
			// which talks to the server.
			tvDb.SetDependencyImage(m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName,"parents",m_DBDiff.Base.UserName,m_DBDiff.Base.Password,m_DBDiff.Base.IsNTAuthentication,m_DBDiff.Base.DBVersion);
			this.Cursor = Cursors.Default;
		}

		private void btnDepending_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// Same call as the dependency button, but with "children" as the direction.
			tvDb.SetDependencyImage(m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName,"children",m_DBDiff.Base.UserName,m_DBDiff.Base.Password,m_DBDiff.Base.IsNTAuthentication,m_DBDiff.Base.DBVersion);
			this.Cursor = Cursors.Default;
		}
		private void pnlStep2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
	
		}

		private void cb_DBPropertiesMigration_CheckedChanged(object sender, System.EventArgs e)
		{
			// Keeps m_IsDBPropertiesMigration in step with the checkbox. AssignProfile setting
			// Checked also updates the field through this handler whenever the value actually
			// changes.
			m_IsDBPropertiesMigration = cb_DBPropertiesMigration.Checked;
		}

		/// <summary>
		/// Runs only when the profile's usage flags include MigrateSchema, and needs Settings to
		/// have at least one row, because row 0 is read unconditionally.
		/// </summary>
		private void AssignProfile()
		{
			if ((m_ArchivedProfile.ProfileFormUsage & ProfileFormUsage.MigrateSchema)==ProfileFormUsage.MigrateSchema)
			{
				DataRow[] arrRows = m_ArchivedProfile.SelectedObjects.Select("IsSelectedForSchemaMigration = 1");

				if (tvDb.Nodes.Count>0)
				{
					// Each object type is queried separately: rows flagged for schema migration
					// whose ObjectType matches the type's description, sorted by ObjectName. They
					// are handed over with the tree title of the matching category node, so each
					// set lands under the right top-level node.
					arrRows = m_ArchivedProfile.SelectedObjects.Select("IsSelectedForSchemaMigration = 1 and ObjectType = '" + Util.GetDescription((Enum)ProfileObjectsType.Table) + "'","ObjectName");
					m_ArchivedProfile.AssignProfileObjectsToTree(tvDb,Util.GetDescription((Enum)TreeNodesTitles.Tables),arrRows);
					arrRows = m_ArchivedProfile.SelectedObjects.Select("IsSelectedForSchemaMigration = 1 and ObjectType = '" + Util.GetDescription((Enum)ProfileObjectsType.View) + "'","ObjectName");
					m_ArchivedProfile.AssignProfileObjectsToTree(tvDb,Util.GetDescription((Enum)TreeNodesTitles.Views),arrRows);
					arrRows = m_ArchivedProfile.SelectedObjects.Select("IsSelectedForSchemaMigration = 1 and ObjectType = '" + Util.GetDescription((Enum)ProfileObjectsType.StoredProcedure) + "'","ObjectName");
					m_ArchivedProfile.AssignProfileObjectsToTree(tvDb,Util.GetDescription((Enum)TreeNodesTitles.StoredProcedures),arrRows);
					arrRows = m_ArchivedProfile.SelectedObjects.Select("IsSelectedForSchemaMigration = 1 and ObjectType = '" + Util.GetDescription((Enum)ProfileObjectsType.Function) + "'","ObjectName");
					m_ArchivedProfile.AssignProfileObjectsToTree(tvDb,Util.GetDescription((Enum)TreeNodesTitles.Functions),arrRows);
				}


				// Handle the data and back up info
				arrRows = m_ArchivedProfile.SelectedObjects.Select("IsSelectedForDataMigration = 1");
				int iIsNotExisting=0;
				m_ArchivedProfile.AssignProfileObjectsToList(lst_BaseTables,Util.GetDescription((Enum)TreeNodesTitles.Tables),Util.GetDescription((Enum)ProfileObjectsType.Table),arrRows, ref iIsNotExisting);
				
				// New  Profile Extra Settings
				DBDSArchivedProfiles.ProfileSettingsRow profileSettingsRow = m_ArchivedProfile.Settings[0];

				// The four main migration switches are restored only when their checkbox is
				// enabled, so a disabled option keeps its current state. The three data modes and
				// the backup flag below are always overwritten.
				if (cb_ServerMigration.Enabled)
					cb_ServerMigration.Checked = profileSettingsRow.MigrateServerInformation;

				if (cb_DBPropertiesMigration.Enabled)
					cb_DBPropertiesMigration.Checked = profileSettingsRow.MigrateDBProperties;

				if (cb_DataMigration.Enabled)
					cb_DataMigration.Checked = profileSettingsRow.MigrateData;

				if (cb_SchemaMigration.Enabled)
					cb_SchemaMigration.Checked = profileSettingsRow.MigrateSchema;

				cb_MigrateDataNew.Checked = profileSettingsRow.MigrateDataAdd;
				cb_MigrateDataAppend.Checked = profileSettingsRow.MigrateDataAppend;
				cb_MigrateDataDrop.Checked = profileSettingsRow.MigrateDataDrop;

				chkBackup.Checked = profileSettingsRow.MigrationDBBackup;
				txtScriptFile.Text = profileSettingsRow.MigrationScriptFile; 

				// The two radio buttons are set as opposites from one stored flag. Setting the
				// compare-to-base button second gives it the final word within the group.
				rButtonBaseToComp.Checked = profileSettingsRow.MigrateBaseToCompare;
				rButtonCompToBase.Checked = !profileSettingsRow.MigrateBaseToCompare;
				m_ScriptFile = profileSettingsRow.MigrationScriptFile;

				// Called last, after every control above has been restored from the profile, with
				// a null event argument.
				btnShiftToMigrate_Click(this, null);
			}
		}

		/// <summary>
		/// The reverse of AssignProfile. It writes the tree's checked objects, the data table list
		/// and the option controls into m_ArchivedProfile.
		/// </summary>
		private void SaveToActiveProfile()
		{
			int COL_IsSelectedForSchemaMigration_Index = m_ArchivedProfile.SelectedObjects.IsSelectedForSchemaMigrationColumn.Ordinal;
			
			// Clears every row's schema flag first, so that after the assign calls only objects
			// set again from the current tree keep it. Without this, objects unchecked since the
			// last load would stay selected.
			foreach (DataRow dr in m_ArchivedProfile.SelectedObjects)
				dr[COL_IsSelectedForSchemaMigration_Index]=0;
					

			if (tvDb.Nodes.Count>0)
			{
				m_ArchivedProfile.AssignTreeObjectsToProfile(tvDb,Util.GetDescription((Enum)TreeNodesTitles.Tables),
				Util.GetDescription((Enum)ProfileObjectsType.Table),COL_IsSelectedForSchemaMigration_Index);
			
				m_ArchivedProfile.AssignTreeObjectsToProfile(tvDb,Util.GetDescription((Enum)TreeNodesTitles.Views),
				Util.GetDescription((Enum)ProfileObjectsType.View),COL_IsSelectedForSchemaMigration_Index);

				m_ArchivedProfile.AssignTreeObjectsToProfile(tvDb,Util.GetDescription((Enum)TreeNodesTitles.StoredProcedures),
				Util.GetDescription((Enum)ProfileObjectsType.StoredProcedure),COL_IsSelectedForSchemaMigration_Index);

				m_ArchivedProfile.AssignTreeObjectsToProfile(tvDb,Util.GetDescription((Enum)TreeNodesTitles.Functions),
				Util.GetDescription((Enum)ProfileObjectsType.Function),COL_IsSelectedForSchemaMigration_Index);
			}

			// The data flag gets the same clear-then-assign treatment, read from
			// lst_MigrateTables. Loading writes to lst_BaseTables instead.
			int COL_IsSelectedForDataMigration_Index = m_ArchivedProfile.SelectedObjects.IsSelectedForDataMigrationColumn.Ordinal;
			
			foreach (DataRow dr in m_ArchivedProfile.SelectedObjects)
				dr[COL_IsSelectedForDataMigration_Index]=0;

			m_ArchivedProfile.AssignListToProfile(lst_MigrateTables,
			Util.GetDescription((Enum)ProfileObjectsType.Table),COL_IsSelectedForDataMigration_Index);

			// New  Profile Extra Settings
			DBDSArchivedProfiles.ProfileSettingsRow profileSettingsRow = m_ArchivedProfile.Settings[0];
			profileSettingsRow.MigrateServerInformation = cb_ServerMigration.Checked;
			profileSettingsRow.MigrateDBProperties =cb_DBPropertiesMigration.Checked; 
			profileSettingsRow.MigrateData = cb_DataMigration.Checked; 
			profileSettingsRow.MigrateSchema = cb_SchemaMigration.Checked; 
			profileSettingsRow.MigrateDataAdd = cb_MigrateDataNew.Checked; 
			profileSettingsRow.MigrateDataAppend = cb_MigrateDataAppend.Checked;; 
			profileSettingsRow.MigrateDataDrop = cb_MigrateDataDrop.Checked; 
			profileSettingsRow.MigrationDBBackup = chkBackup.Checked; 
			profileSettingsRow.MigrationScriptFile = txtScriptFile.Text; 
			// Only the base-to-compare flag is stored; the compare-to-base choice is its negation,
			// as restored in AssignProfile.
			profileSettingsRow.MigrateBaseToCompare = rButtonBaseToComp.Checked; 
		}

		private void btnGetProfiles_Click(object sender, System.EventArgs e)
		{
			// Without the OpenProfileList feature bit in the license, only the
			// professional-feature notice is shown and no dialog opens.
			if ((m_DBDiff.ManageLicense.Features & (int)Features.OpenProfileList) == 0)
			{
				NotSupportedFunctionality functionality = NotSupportedFunctionality.OpenProfileList;
				Util.ShowProfessionalFunctionality(ref functionality);
			}
			else
			{
				frmProfiles frmGetProfile = new frmProfiles(false);
				// The dialog's setArchiveProfile event is wired to SetMigrationArchivedProfile, so
				// picking a profile loads it and applies it to this form while the modal dialog is
				// open.
				frmGetProfile.setArchiveProfile += new frmProfiles.SetArchiveProfile(SetMigrationArchivedProfile);
				frmGetProfile.StartPosition = FormStartPosition.CenterScreen;
				frmGetProfile.ShowDialog(this);
			}
		}

		private void frmDBMigrate2_VisibleChanged(object sender, System.EventArgs e)
		{
			// Runs on every visibility change, whether the form is shown or hidden, reapplying the
			// active profile each time.
			AssignProfile();
		}

		public void SetMigrationArchivedProfile(DBDSArchivedProfiles in_dsArchivedProfile, int iProfileID)
		{
			
			// The profile must become active first, because AssignProfile reads m_ArchivedProfile.
			loadActiveProfileFromArchive(in_dsArchivedProfile,iProfileID);
			AssignProfile();
		}
		
		private void btnSaveProfile_Click(object sender, System.EventArgs e)
		{
			// Saving is gated on the same OpenProfileList bit as loading, but the notice shown is
			// the SaveProfile one.
			if ((m_DBDiff.ManageLicense.Features & (int)Features.OpenProfileList) == 0)
			{
				NotSupportedFunctionality functionality = NotSupportedFunctionality.SaveProfile;
				Util.ShowProfessionalFunctionality(ref functionality);
			}
			else
			{
				// Copies the current selections into m_ArchivedProfile before the dialog opens, so
				// an archive made from the dialog stores what is on screen now.
				SaveToActiveProfile();
				frmProfiles frmGetProfile = new frmProfiles(true);
				frmGetProfile.archiveActiveProfile += new frmProfiles.ArchiveActiveProfile(ArchiveProfile);
				frmGetProfile.StartPosition = FormStartPosition.CenterScreen;
				frmGetProfile.ShowDialog(this);
			}
		}

		private void ArchiveProfile(string strProfileName, string strProfileOwner, string strProfileDescription, bool bProfileSavePasswords, bool bSaveAsPrivateProfile)
		{
			// Passes the form's m_ArchivedProfile together with the dialog's entries to the
			// archiveTheActiveProfile callback.
			archiveTheActiveProfile(m_ArchivedProfile,strProfileName,strProfileOwner,strProfileDescription,bProfileSavePasswords,bSaveAsPrivateProfile);
		}

		private void btnResetSelection_Click(object sender, System.EventArgs e)
		{
			// Unchecks all nodes, then clears the four colour filters. Each filter whose value
			// changes fires its CheckedChanged handler, which unchecks the nodes of that colour
			// again.
			tvDb.UnCheckAllNodes();
			chkColumnChanged.Checked=false;
			chkChildChanged.Checked=false;
			chkCompareChanged.Checked=false;
			chkBaseChanged.Checked=false;
		}

		private void chkChildChanged_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each filter checkbox maps to one node colour: child change, base only, difference,
			// or compare only. Checking or unchecking it sets the check state of every node with
			// that colour.
			tvDb.SetCheckStatusByColor(frmDBDiff.CHILD_CHANGE_COLOR,chkChildChanged.Checked);
		}

		private void chkBaseChanged_CheckedChanged(object sender, System.EventArgs e)
		{
			tvDb.SetCheckStatusByColor(frmDBDiff.BASE_COLOR,chkBaseChanged.Checked);
		}

		private void chkColumnChanged_CheckedChanged(object sender, System.EventArgs e)
		{
			// The "column changed" filter uses DIFF_COLOR.
			tvDb.SetCheckStatusByColor(frmDBDiff.DIFF_COLOR,chkColumnChanged.Checked);
		}

		private void chkCompareChanged_CheckedChanged(object sender, System.EventArgs e)
		{
			tvDb.SetCheckStatusByColor(frmDBDiff.COMPARE_COLOR,chkCompareChanged.Checked);
		}

	}




}
