/*
 * Builds the action list for a tree node that stands for a database in a two-sided (Base and
 * Compare) view, and turns each chosen action into a call to Util.OpenDBObjectDialog. The Commands
 * getter creates a fresh CommandsList on each read. It adds five Base entries when
 * isDataBaseVersioned(DataBaseSide.Base) is false, and five Compare entries when the Compare side
 * is likewise not versioned. Each entry wraps a private handler, and every handler calls
 * OpenDBObjectDialog with its side, the database root and object types, and one command ID. That
 * method resolves the server through GetServer and passes the server's DBName as the object name.
 */
using System.Windows.Forms;
using System.Collections;

namespace PelriLix
{
	/// <summary>
	/// Typed wrapper over CollectionBase that keeps ExplorerTreeNodeCommand items in InnerList, so
	/// callers read entries back without casting.
	/// </summary>
	public class CommandsList : CollectionBase
	{
		public CommandsList()
		{
		}
		/// <summary>
		/// Appends at the end of InnerList; duplicates are kept, and entries stay in the order they
		/// were added.
		/// </summary>
		public void Add (ExplorerTreeNodeCommand command)
		{
			this.InnerList.Add (command); 
		}

		/// <summary>
		/// Removes the first entry equal to the argument; when the command is not in the list,
		/// InnerList.Remove does nothing.
		/// </summary>
		public void Remove(ExplorerTreeNodeCommand command)
		{
			this.InnerList.Remove (command);
		}
		/// <summary>
		/// The index runs from 0 to Count - 1; an index outside that range makes InnerList throw
		/// ArgumentOutOfRangeException on get or set.
		/// </summary>
		public ExplorerTreeNodeCommand this[int index] 
		{
			get  
			{
				// The cast back to ExplorerTreeNodeCommand assumes every stored item is one, which
				// Add and this setter keep.
				return((ExplorerTreeNodeCommand)(this.InnerList[index]));
			}
			set  
			{
				this.InnerList[index] = value;
			}
		}
	}

	class DataBaseTreeNode : DBTreeNodeBase
	{
		/// <summary>
		/// The name only becomes the node's caption; the name later handed to the dialog comes from
		/// the server's DBName instead.
		/// </summary>
		public DataBaseTreeNode(string name)
			: base()
		{
			Text = name;
		}

		/// <summary>
		/// Rebuilt on every read, so a change in versioning state shows up on the next read; the
		/// result holds 0, 5 or 10 entries. Example: Base not versioned and Compare versioned gives
		/// only the five Base entries; neither versioned gives ten, with the Base entries first.
		/// </summary>
		public override CommandsList Commands
		{
			get
			{
				CommandsList lstCommands = new CommandsList();

				if(isDataBaseVersioned(DataBaseSide.Base) == false)
				{
					// Each entry pairs a handler with Util.BASE_DATABASE and a caption. The
					// Compare entries below reuse the same captions, so the second argument is
					// what sets the two groups apart.
					lstCommands.Add(new ExplorerTreeNodeCommand(BaseCmdMaintenancePlan, Util.BASE_DATABASE, "Maintenance Plan"));
					lstCommands.Add(new ExplorerTreeNodeCommand(BaseCmdServerSecurity, Util.BASE_DATABASE, "Server Security"));
					lstCommands.Add(new ExplorerTreeNodeCommand(BaseCmdBackupDatabase, Util.BASE_DATABASE, "Backup Database"));
					lstCommands.Add(new ExplorerTreeNodeCommand(BaseCmdRestoreDatabase, Util.BASE_DATABASE, "Restore Database"));
					lstCommands.Add(new ExplorerTreeNodeCommand(BaseCmdProperties, Util.BASE_DATABASE, "Properties"));
				}

				if(isDataBaseVersioned(DataBaseSide.Compare) == false)
				{
					lstCommands.Add(new ExplorerTreeNodeCommand(CompareCmdMaintenancePlan, Util.COMPARE_DATABASE, "Maintenance Plan"));
					lstCommands.Add(new ExplorerTreeNodeCommand(CompareCmdServerSecurity, Util.COMPARE_DATABASE, "Server Security"));
					lstCommands.Add(new ExplorerTreeNodeCommand(CompareCmdBackupDatabase, Util.COMPARE_DATABASE, "Backup Database"));
					lstCommands.Add(new ExplorerTreeNodeCommand(CompareCmdRestoreDatabase, Util.COMPARE_DATABASE, "Restore Database"));
					lstCommands.Add(new ExplorerTreeNodeCommand(CompareCmdProperties, Util.COMPARE_DATABASE, "Properties"));
				}
				return lstCommands;
			}
		}

		/// <summary>
		/// Shared by every handler: it resolves the server for the requested side and opens the
		/// dialog for it. If GetServer returns null, the call ends quietly, with no dialog and no
		/// error.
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
			// TreeView is null while the node is outside a tree, so the handlers only work on a
			// node already added to a TreeView. Its window handle is passed as an int.
			Util.OpenDBObjectDialog((int)TreeView.Handle, dbServer, dbServer.DBName, inSQLNSRootType, inSQLNSObjectMainType, inSQLNSObjectType, inSQLNSCommandID);
		}

		/// <summary>
		/// Base-side handlers each pin DataBaseSide.Base with the database root and object types,
		/// and differ only in the command ID.
		/// </summary>
		private void BaseCmdMaintenancePlan()
		{
			OpenDBObjectDialog(DataBaseSide.Base
								, SQLNS.SQLNSRootType.SQLNSRoot_DB
								, SQLNS.SQLNSObjectType.SQLNSType_DataBases
								, SQLNS.SQLNSObjectType.SQLNSType_DataBase
								, SQLNS.SQLNSCommandID.CmdClsDBObjectMaintenancePlan);
		}
		private void BaseCmdDataImport()
		{
			OpenDBObjectDialog(DataBaseSide.Base
                                , SQLNS.SQLNSRootType.SQLNSRoot_DB
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBases
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBase
                                , SQLNS.SQLNSCommandID.CmdClsDBObjectDBImport);
		}
		private void BaseCmdDataExport()
		{
			OpenDBObjectDialog(DataBaseSide.Base
                                , SQLNS.SQLNSRootType.SQLNSRoot_DB
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBases
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBase
                                , SQLNS.SQLNSCommandID.CmdClsDBObjectDBExport);
		}
		private void BaseCmdServerSecurity()
		{
			OpenDBObjectDialog(DataBaseSide.Base
                                , SQLNS.SQLNSRootType.SQLNSRoot_DB
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBases
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBase
                                , SQLNS.SQLNSCommandID.CmdClsDBObjectDBServerSecurity);
		}
		private void BaseCmdBackupDatabase()
		{
			OpenDBObjectDialog(DataBaseSide.Base
                                , SQLNS.SQLNSRootType.SQLNSRoot_DB
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBases
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBase
                                , SQLNS.SQLNSCommandID.CmdClsDBObjectDBDatabaseBackup);
		}
		private void BaseCmdRestoreDatabase()
		{
			OpenDBObjectDialog(DataBaseSide.Base
                                , SQLNS.SQLNSRootType.SQLNSRoot_DB
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBases
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBase
                                , SQLNS.SQLNSCommandID.CmdClsDBObjectDBDatabaseRestore);
		}
		private void BaseCmdShrinkDatabase()
		{
			OpenDBObjectDialog(DataBaseSide.Base
                                , SQLNS.SQLNSRootType.SQLNSRoot_DB
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBases
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBase
                                , SQLNS.SQLNSCommandID.CmdClsDBObjectDBDatabaseShrink);
		}
		private void BaseCmdProperties()
		{
			OpenDBObjectDialog(DataBaseSide.Base
                                , SQLNS.SQLNSRootType.SQLNSRoot_DB
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBases
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBase
                                , SQLNS.SQLNSCommandID.CmdProperties);
		}

		/// <summary>
		/// Compare-side handlers mirror the Base ones exactly, but pass DataBaseSide.Compare, so
		/// GetServer is asked for the Compare side instead.
		/// </summary>
		private void CompareCmdMaintenancePlan()
		{
			OpenDBObjectDialog(DataBaseSide.Compare
								, SQLNS.SQLNSRootType.SQLNSRoot_DB
								, SQLNS.SQLNSObjectType.SQLNSType_DataBases
								, SQLNS.SQLNSObjectType.SQLNSType_DataBase
								, SQLNS.SQLNSCommandID.CmdClsDBObjectMaintenancePlan);
		}
		private void CompareCmdDataImport()
		{
			OpenDBObjectDialog(DataBaseSide.Compare
                                , SQLNS.SQLNSRootType.SQLNSRoot_DB
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBases
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBase
                                , SQLNS.SQLNSCommandID.CmdClsDBObjectDBImport);
		}
		private void CompareCmdDataExport()
		{
			OpenDBObjectDialog(DataBaseSide.Compare
                                , SQLNS.SQLNSRootType.SQLNSRoot_DB
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBases
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBase
                                , SQLNS.SQLNSCommandID.CmdClsDBObjectDBExport);
		}
		private void CompareCmdServerSecurity()
		{
			OpenDBObjectDialog(DataBaseSide.Compare
                                , SQLNS.SQLNSRootType.SQLNSRoot_DB
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBases
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBase
                                , SQLNS.SQLNSCommandID.CmdClsDBObjectDBServerSecurity);
		}
		private void CompareCmdBackupDatabase()
		{
			OpenDBObjectDialog(DataBaseSide.Compare
                                , SQLNS.SQLNSRootType.SQLNSRoot_DB
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBases
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBase
                                , SQLNS.SQLNSCommandID.CmdClsDBObjectDBDatabaseBackup);
		}
		private void CompareCmdRestoreDatabase()
		{
			OpenDBObjectDialog(DataBaseSide.Compare
                                , SQLNS.SQLNSRootType.SQLNSRoot_DB
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBases
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBase
                                , SQLNS.SQLNSCommandID.CmdClsDBObjectDBDatabaseRestore);
		}
		private void CompareCmdShrinkDatabase()
		{
			OpenDBObjectDialog(DataBaseSide.Compare
                                , SQLNS.SQLNSRootType.SQLNSRoot_DB
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBases
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBase
                                , SQLNS.SQLNSCommandID.CmdClsDBObjectDBDatabaseShrink);
		}
		private void CompareCmdProperties()
		{
			OpenDBObjectDialog(DataBaseSide.Compare
                                , SQLNS.SQLNSRootType.SQLNSRoot_DB
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBases
                                , SQLNS.SQLNSObjectType.SQLNSType_DataBase
                                , SQLNS.SQLNSCommandID.CmdProperties);
		}
	}
}
