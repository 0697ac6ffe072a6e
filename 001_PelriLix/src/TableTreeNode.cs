/*
 * Builds the actions offered for a table node and routes each one to Util.OpenDBObjectDialog for
 * the table under that node. The compare status from the Tag row picks the shape of the list. With
 * exactly one of the Base and Compare bits set, four side-less entries appear when the holding
 * side is not versioned. Otherwise each unversioned side gets its own four entries, tagged
 * Util.BASE_DATABASE or Util.COMPARE_DATABASE. Handlers differ only in side and command ID, all
 * share the table root and types, and all use the node text as the object name.
 */
using System;
using System.Windows.Forms;
using PelriLix.Storage;

namespace PelriLix
{
	class TableTreeNode : DBTreeNodeBase
	{
		/// <summary>
		/// The name is stored as the node text and is later passed to the dialog as the table's
		/// name.
		/// </summary>
		public TableTreeNode(string name)
			: base()
		{
			Text = name;
		}

		public override CommandsList Commands
		{
			get
			{
				CommandsList lstCommands = new CommandsList();

				// Tag must hold an ITablesRow: any other type throws InvalidCastException, and a
				// null Tag makes drDef.Status throw NullReferenceException. m_enCompareStatus is
				// overwritten on every read.
				Storage.DBDSInitAllObjects.ITablesRow drDef = (DBDSInitAllObjects.ITablesRow)Tag;
				m_enCompareStatus = Util.GetCompareStatus((CompareStatus)drDef.Status);

				// An exclusive-or of the two bits, meaning the table is on one side only. Example:
				// Compare set and Base clear sends control here, and the inner test then checks
				// only the Compare side's versioning.
				if(((m_enCompareStatus & CompareStatus.Base) != 0 && (m_enCompareStatus & CompareStatus.Compare) == 0) || ((m_enCompareStatus & CompareStatus.Base) == 0 && (m_enCompareStatus & CompareStatus.Compare) != 0))
				{
					// Each clause pairs a bit with its own side's versioning, so a table held only
					// by a versioned side gets no entries at all.
					if(((m_enCompareStatus & CompareStatus.Base) != 0 && isDataBaseVersioned(DataBaseSide.Base) == false) || ((m_enCompareStatus & CompareStatus.Compare) != 0 && isDataBaseVersioned(DataBaseSide.Compare) == false))
					{
						lstCommands.Add(new ExplorerTreeNodeCommand(CmdManageIndexes, String.Empty, "Manage Indexes"));
						lstCommands.Add(new ExplorerTreeNodeCommand(CmdManageTriggers, String.Empty, "Manage Triggers"));
						lstCommands.Add(new ExplorerTreeNodeCommand(CmdObjectPermissions, String.Empty, "Object Permissions"));
						lstCommands.Add(new ExplorerTreeNodeCommand(CmdProperties, String.Empty, "Properties"));
					}
				}
				else
				{
					// Reached when both bits or neither are set. Each unversioned side adds its
					// four entries, Base first, so the list holds 0, 4 or 8 entries.
					if(isDataBaseVersioned(DataBaseSide.Base) == false)
					{
						lstCommands.Add(new ExplorerTreeNodeCommand(BaseCmdManageIndexes, Util.BASE_DATABASE, "Manage Indexes"));
						lstCommands.Add(new ExplorerTreeNodeCommand(BaseCmdManageTriggers, Util.BASE_DATABASE, "Manage Triggers"));
						lstCommands.Add(new ExplorerTreeNodeCommand(BaseCmdObjectPermissions, Util.BASE_DATABASE, "Object Permissions"));
						lstCommands.Add(new ExplorerTreeNodeCommand(BaseCmdProperties, Util.BASE_DATABASE, "Properties"));
					}

					if(isDataBaseVersioned(DataBaseSide.Compare) == false)
					{
						lstCommands.Add(new ExplorerTreeNodeCommand(CompareCmdManageIndexes, Util.COMPARE_DATABASE, "Manage Indexes"));
						lstCommands.Add(new ExplorerTreeNodeCommand(CompareCmdManageTriggers, Util.COMPARE_DATABASE, "Manage Triggers"));
						lstCommands.Add(new ExplorerTreeNodeCommand(CompareCmdObjectPermissions, Util.COMPARE_DATABASE, "Object Permissions"));
						lstCommands.Add(new ExplorerTreeNodeCommand(CompareCmdProperties, Util.COMPARE_DATABASE, "Properties"));
					}
				}

				return lstCommands;
			}
		}

		/// <summary>
		/// Returns without a dialog when GetServer gives null for the side. The node must sit in a
		/// TreeView, because TreeView is null otherwise and reading its Handle would throw.
		/// </summary>
		private void OpenDBObjectDialog(DataBaseSide inDataBaseSide
									, SQLNS.SQLNSRootType inSQLNSRootType
									, SQLNS.SQLNSObjectType inSQLNSObjectMainType
									, SQLNS.SQLNSObjectType inSQLNSObjectType
									, SQLNS.SQLNSCommandID inSQLNSCommandID)
		{
			ServerDB dbServer = GetServer(inDataBaseSide);
			if (dbServer == null)
				return;
			Util.OpenDBObjectDialog((int)TreeView.Handle, dbServer, this.Text, inSQLNSRootType, inSQLNSObjectMainType, inSQLNSObjectType, inSQLNSCommandID);
		}

		private void CmdManageIndexes()
		{
			// Side-less handlers pass DataBaseSide.None and leave the choice of server to
			// GetServer; the per-side handlers below repeat the same four command IDs with Base or
			// Compare.
			OpenDBObjectDialog(DataBaseSide.None
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_Tables
							, SQLNS.SQLNSObjectType.SQLNSType_Table
							, SQLNS.SQLNSCommandID.CmdClsDBObjectTableIndexes);
		}
		private void CmdManageTriggers()
		{
			OpenDBObjectDialog(DataBaseSide.None
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_Tables
							, SQLNS.SQLNSObjectType.SQLNSType_Table
							, SQLNS.SQLNSCommandID.CmdClsDBObjectTableTriggers);
		}
		private void CmdObjectPermissions()
		{
			OpenDBObjectDialog(DataBaseSide.None
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_Tables
							, SQLNS.SQLNSObjectType.SQLNSType_Table
							, SQLNS.SQLNSCommandID.CmdClsDBObjectTableObjectPermissions);
		}
		private void CmdProperties()
		{
			OpenDBObjectDialog(DataBaseSide.None
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_Tables
							, SQLNS.SQLNSObjectType.SQLNSType_Table
							, SQLNS.SQLNSCommandID.CmdProperties);
		}

		private void BaseCmdManageIndexes()
		{
			OpenDBObjectDialog(DataBaseSide.Base
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_Tables
							, SQLNS.SQLNSObjectType.SQLNSType_Table
							, SQLNS.SQLNSCommandID.CmdClsDBObjectTableIndexes);
		}
		private void BaseCmdManageTriggers()
		{
			OpenDBObjectDialog(DataBaseSide.Base
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_Tables
							, SQLNS.SQLNSObjectType.SQLNSType_Table
							, SQLNS.SQLNSCommandID.CmdClsDBObjectTableTriggers);
		}
		private void BaseCmdObjectPermissions()
		{
			OpenDBObjectDialog(DataBaseSide.Base
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_Tables
							, SQLNS.SQLNSObjectType.SQLNSType_Table
							, SQLNS.SQLNSCommandID.CmdClsDBObjectTableObjectPermissions);
		}
		private void BaseCmdProperties()
		{
			OpenDBObjectDialog(DataBaseSide.Base
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_Tables
							, SQLNS.SQLNSObjectType.SQLNSType_Table
							, SQLNS.SQLNSCommandID.CmdProperties);
		}

		private void CompareCmdManageIndexes()
		{
			OpenDBObjectDialog(DataBaseSide.Compare
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_Tables
							, SQLNS.SQLNSObjectType.SQLNSType_Table
							, SQLNS.SQLNSCommandID.CmdClsDBObjectTableIndexes);
		}
		private void CompareCmdManageTriggers()
		{
			OpenDBObjectDialog(DataBaseSide.Compare
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_Tables
							, SQLNS.SQLNSObjectType.SQLNSType_Table
							, SQLNS.SQLNSCommandID.CmdClsDBObjectTableTriggers);
		}
		private void CompareCmdObjectPermissions()
		{
			OpenDBObjectDialog(DataBaseSide.Compare
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_Tables
							, SQLNS.SQLNSObjectType.SQLNSType_Table
							, SQLNS.SQLNSCommandID.CmdClsDBObjectTableObjectPermissions);
		}
		private void CompareCmdProperties()
		{
			OpenDBObjectDialog(DataBaseSide.Compare
                            , SQLNS.SQLNSRootType.SQLNSRoot_TableView
                            , SQLNS.SQLNSObjectType.SQLNSType_Tables
                            , SQLNS.SQLNSObjectType.SQLNSType_Table
                            , SQLNS.SQLNSCommandID.CmdProperties);
		}
	}
}
