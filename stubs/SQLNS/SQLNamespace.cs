// Stand-in for SQL Namespace (SQLNS, COM), which these machines lack: it opens SQL Server's own
// object dialogs (Enterprise Manager's properties, backup, restore, import/export, ...), and those
// dialogs do not exist here. It walks the items the code asks for (root, then a child by type and
// name) and answers every command with a NotSupportedException, so each caller takes its own
// failure path (a message box from the tree menus; the migration's backup reports a failure
// instead of going on without the backup it was asked for). The enum members are those the code
// names, under the several naming schemes it uses, each its own value.
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace SQLNS
{
	public enum SQLNSRootType
	{
		SQLNSRootType_Database = 0,
		SQLNSRoot_DB = 1,
		SQLNSRoot_TableView = 2,
		SQLNS_SERVER_ROOT = 3,
	}

	public enum SQLNSObjectType
	{
		SQLNSType_DataBases = 0,
		NS_OO_DATABASES = 1,
		SQLNSType_DataBase = 2,
		SQLNSType_Tables = 3,
		SQLNSType_Table = 4,
		SQLNSType_StoredProcedures = 5,
		SQLNSType_StoredProcedure = 6,
		NS_OO_VIEW = 7,
		NS_OO_FUNCTIONS = 8,
		NS_OO_FUNCTION = 9,
	}

	public enum SQLNSCommandID
	{
		CmdProperties = 0,
		NS_ACTION_PROPERTIES = 1,
		NS_ACTION_SECURITY = 2,
		CmdClsDBObjectMaintenancePlan = 3,
		CmdClsDBObjectDBImport = 4,
		CmdClsDBObjectDBExport = 5,
		CmdClsDBObjectDBServerSecurity = 6,
		CmdClsDBObjectDBDatabaseBackup = 7,
		SQLNS_CmdID_BACKUP_DATABASE = 8,
		CmdClsDBObjectDBDatabaseRestore = 9,
		SQLNS_CmdID_RESTORE_DATABASE = 10,
		CmdClsDBObjectDBDatabaseShrink = 11,
		CmdClsDBObjectTableIndexes = 12,
		CmdClsDBObjectTableTriggers = 13,
		CmdClsDBObjectTableObjectPermissions = 14,
	}

	public enum SQLNSModality
	{
		SQLNSModality_NonModal = 0,
		SQLNamespace_PreferModal = 1,
	}

	public class SQLNamespaceClass
	{
		private readonly List<SQLNamespaceObject> m_Items = new List<SQLNamespaceObject>();

		/// <summary>ConnectString is the connection string of the database the root stands for; the
		/// root item is named after its Database.</summary>
		public void Initialize(string AppName, SQLNSRootType RootType, ref object ConnectString, int hWnd)
		{
			DbConnectionStringBuilder connection = new DbConnectionStringBuilder();
			connection.ConnectionString = Convert.ToString(ConnectString);
			object database;
			connection.TryGetValue("Database", out database);
			m_Items.Clear();
			m_Items.Add(new SQLNamespaceObject(0, Convert.ToString(database), RootType.ToString()));
		}

		public int GetRootItem()
		{
			if (m_Items.Count == 0)
				throw new InvalidOperationException("SQL Namespace is not initialized.");
			return m_Items[0].Handle;
		}

		public int GetFirstChildItem(int hParent, SQLNSObjectType Type, string Name)
		{
			SQLNamespaceObject item = new SQLNamespaceObject(m_Items.Count, Name, Type.ToString());
			m_Items.Add(item);
			return item.Handle;
		}

		public SQLNamespaceObject GetSQLNamespaceObject(int hItem)
		{
			return m_Items[hItem];
		}
	}

	public class SQLNamespaceObject
	{
		internal SQLNamespaceObject(int handle, string name, string type)
		{
			Handle = handle;
			Name = name;
			Type = type;
			Commands = new SQLNamespaceCommands();
		}

		public string Name { get; private set; }
		public int Handle { get; private set; }
		public string Type { get; private set; }
		public SQLNamespaceCommands Commands { get; private set; }

		public void ExecuteCommandByID(SQLNSCommandID CommandID, int hWnd, SQLNSModality Modality)
		{
			throw new NotSupportedException(string.Format(
				"SQL Server's '{0}' dialog for {1} is not available on this machine (no SQL Server client tools).", CommandID, Name));
		}
	}

	/// <summary>The commands of an item: none here.</summary>
	public class SQLNamespaceCommands
	{
		public int Count
		{
			get { return 0; }
		}
	}
}
