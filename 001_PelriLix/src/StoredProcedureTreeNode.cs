/*
 * Builds the actions offered for a stored-procedure node, choosing them from the compare status
 * held in the node's Tag row. When that status has exactly one of the Base and Compare bits set,
 * it offers one side-less pair of entries, and only if the side holding the procedure is not
 * versioned. Otherwise it adds a Base pair and a Compare pair separately, one for each unversioned
 * side. Every handler goes through OpenDBObjectDialog, which passes the node's text as the object
 * name.
 */
using System;
using System.Windows.Forms;
using PelriLix.Storage;

namespace PelriLix
{
	class StoredProcedureTreeNode : DBTreeNodeBase
	{
		public StoredProcedureTreeNode(string name)
			: base()
		{
			Text = name;
		}

		public override CommandsList Commands
		{
			get
			{
				CommandsList lstCommands = new CommandsList();

				// Tag must hold an IProcedureRow: any other type throws InvalidCastException, and
				// a null Tag makes drDef.Status throw NullReferenceException. The status goes
				// through Util.GetCompareStatus, and the result overwrites m_enCompareStatus on
				// every read.
				Storage.DBDSInitAllObjects.IProcedureRow drDef = (DBDSInitAllObjects.IProcedureRow)Tag;
				m_enCompareStatus = Util.GetCompareStatus((CompareStatus)drDef.Status);

				// True when exactly one of the Base and Compare bits is set. Example: Base set,
				// Compare clear and Base not versioned gives two entries; both bits set, or
				// neither, falls to the else branch and gives up to four.
				if(((m_enCompareStatus & CompareStatus.Base) != 0 && (m_enCompareStatus & CompareStatus.Compare) == 0) || ((m_enCompareStatus & CompareStatus.Base) == 0 && (m_enCompareStatus & CompareStatus.Compare) != 0))
				{
					if(((m_enCompareStatus & CompareStatus.Base) != 0 && isDataBaseVersioned(DataBaseSide.Base) == false) || ((m_enCompareStatus & CompareStatus.Compare) != 0 && isDataBaseVersioned(DataBaseSide.Compare) == false))
					{
						lstCommands.Add(new ExplorerTreeNodeCommand(CmdObjectPermissions, String.Empty, "Object Permissions"));
						lstCommands.Add(new ExplorerTreeNodeCommand(CmdProperties, String.Empty, "Properties"));
					}
				}
				else
				{
					if(isDataBaseVersioned(DataBaseSide.Base) == false)
					{
						lstCommands.Add(new ExplorerTreeNodeCommand(BaseCmdObjectPermissions, Util.BASE_DATABASE, "Object Permissions"));
						lstCommands.Add(new ExplorerTreeNodeCommand(BaseCmdProperties, Util.BASE_DATABASE, "Properties"));
					}

					if(isDataBaseVersioned(DataBaseSide.Compare) == false)
					{
						lstCommands.Add(new ExplorerTreeNodeCommand(CompareCmdObjectPermissions, Util.COMPARE_DATABASE, "Object Permissions"));
						lstCommands.Add(new ExplorerTreeNodeCommand(CompareCmdProperties, Util.COMPARE_DATABASE, "Properties"));
					}
				}

				return lstCommands;
			}
		}

		private void OpenDBObjectDialog(DataBaseSide inDataBaseSide
									, SQLNS.SQLNSRootType inSQLNSRootType
									, SQLNS.SQLNSObjectType inSQLNSObjectMainType
									, SQLNS.SQLNSObjectType inSQLNSObjectType
									, SQLNS.SQLNSCommandID inSQLNSCommandID)
		{
			ServerDB dbServer = GetServer(inDataBaseSide);
			if (dbServer == null)
				return;
			// Unlike the database node, the object name here is this.Text, the procedure name
			// given to the constructor.
			Util.OpenDBObjectDialog((int)TreeView.Handle, dbServer, this.Text, inSQLNSRootType, inSQLNSObjectMainType, inSQLNSObjectType, inSQLNSCommandID);
		}

		private void CmdObjectPermissions()
		{
			// DataBaseSide.None leaves the choice of server to GetServer, because the single-sided
			// branch does not record which side holds the procedure.
			OpenDBObjectDialog(DataBaseSide.None
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_StoredProcedures
							, SQLNS.SQLNSObjectType.SQLNSType_StoredProcedure
							, SQLNS.SQLNSCommandID.CmdClsDBObjectTableObjectPermissions);
		}
		private void CmdProperties()
		{
			OpenDBObjectDialog(DataBaseSide.None
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_StoredProcedures
							, SQLNS.SQLNSObjectType.SQLNSType_StoredProcedure
							, SQLNS.SQLNSCommandID.CmdProperties);
		}

		private void BaseCmdObjectPermissions()
		{
			OpenDBObjectDialog(DataBaseSide.Base
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_StoredProcedures
							, SQLNS.SQLNSObjectType.SQLNSType_StoredProcedure
							, SQLNS.SQLNSCommandID.CmdClsDBObjectTableObjectPermissions);
		}
		private void BaseCmdProperties()
		{
			OpenDBObjectDialog(DataBaseSide.Base
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_StoredProcedures
							, SQLNS.SQLNSObjectType.SQLNSType_StoredProcedure
							, SQLNS.SQLNSCommandID.CmdProperties);
		}

		private void CompareCmdObjectPermissions()
		{
			OpenDBObjectDialog(DataBaseSide.Compare
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_StoredProcedures
							, SQLNS.SQLNSObjectType.SQLNSType_StoredProcedure
							, SQLNS.SQLNSCommandID.CmdClsDBObjectTableObjectPermissions);
		}
		private void CompareCmdProperties()
		{
			OpenDBObjectDialog(DataBaseSide.Compare
							, SQLNS.SQLNSRootType.SQLNSRoot_TableView
							, SQLNS.SQLNSObjectType.SQLNSType_StoredProcedures
							, SQLNS.SQLNSObjectType.SQLNSType_StoredProcedure
							, SQLNS.SQLNSCommandID.CmdProperties);
		}
	}
}
