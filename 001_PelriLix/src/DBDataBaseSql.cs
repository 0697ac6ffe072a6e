/*
 * Produces CREATE and DROP DDL text for SQL Server objects. The source of the text depends on the
 * connection type of the ServerDB given to the constructor. For a Server connection, the
 * constructor opens an SQL-DMO session and resolves the database, and each script method asks the
 * matching DMO object to script itself. For a Version connection, no DMO objects are created and
 * every method calls SQLDataManager.SPObjectScript with the object name, an optional table name,
 * the word CREATE or DROP, and the stored DBVersion. Overloads that take an existence flag call
 * the plain overload and may put an "if exists" guard line in front of its result.
 */
using System;
namespace PelriLix
{
	/// <summary>
	/// get ddl script with sql grammar.
	/// </summary>
	internal partial class DBDataBaseSql:DBDataBaseGenerate
	{
		#region Private Field
		/// <summary>
		/// serverdb.
		/// </summary>
		private ServerDB m_ServerDB;
		/// <summary>
		/// DMO server session opened by getDB. It is used only there and stays null for any
		/// connection type other than Server.
		/// </summary>
		private SQLDMO.SQLServer m_DMOServer;
		/// <summary>
		/// Database resolved by getDB. The procedure, view, function, rule, default, type, user,
		/// role and catalog methods read from it directly, and the table-level methods reach it
		/// through getTable.
		/// </summary>
		private SQLDMO.Database m_DMODatabase;
		/// <summary>
		/// Table collection captured once in getDB. getTable reads m_DMODatabase.Tables rather than
		/// this field.
		/// </summary>
		private SQLDMO.Tables m_DMOTables;
		/// <summary>
		/// Last table returned by getTable, kept together with m_StrTable as a one-entry cache.
		/// </summary>
		private SQLDMO.Table m_DMOTable;
		/// <summary>
		/// Name of the cached table and the only cache key. It is empty until the first successful
		/// lookup.
		/// </summary>
		private string m_StrTable;
		#endregion
		#region Public Field
		/// <summary>
		/// Returns the whole ServerDB, the same object as GetServerDB. GetDBOwner returns only the
		/// owner string.
		/// </summary>
		public ServerDB DBOwner
		{
			get{return m_ServerDB;}
		}
		#endregion
		/// <summary>
		/// get spcific data owner.
		/// </summary>
		public override string GetDBOwner()
		{
			// The owner name is read from the ServerDB on every call, so a change there is visible
			// here.
			return m_ServerDB.DBOwner;
		}
		public ServerDB GetServerDB()
		{
			return m_ServerDB;
		}
		#region Field_Constant
		/// <summary>
		/// Literal action words passed as the third argument of SQLDataManager.SPObjectScript in
		/// every Version branch.
		/// </summary>
		private string CREATE_SCRIPT="CREATE";
		private string DROP_SCRIPT="DROP";
		#endregion
		#region Constructor
		/// <summary>
		/// constructor
		/// </summary>
		public DBDataBaseSql(ServerDB inServerDB)
		{
			// The ServerDB is kept for the object's lifetime. Every script method reads
			// GetConnectionType from it again on each call instead of reusing the choice made
			// here.
			m_ServerDB=inServerDB;
			m_DMOServer=null;
			m_DMODatabase=null;
			m_DMOTables=null;
			m_DMOTable=null;
			m_StrTable=string.Empty;
			// DMO is opened only for Server connections. For any other type the DMO fields stay
			// null, and the Version branches never touch them.
			if(m_ServerDB.GetConnectionType==ConnectionType.Server)
			{
				getDB(inServerDB);
			}
		}
		#endregion
		#region Private Function

		#region DMO Access
		/// <summary>
		/// Connects with the credentials in in_Server, resolves the target database and caches its
		/// table collection. The Server branches of all other methods need this to have completed.
		/// </summary>
		private void getDB(ServerDB in_Server)
		{
			// Stays 0 when the lookup by name succeeds. It is set only on the fallback path below.
			int iDatabaseID=0;
			try
			{
					m_DMOServer = new SQLDMO.SQLServerClass();
					// A LoginSecure value of true asks DMO for Windows authentication. The user
					// name and password are still passed to Connect either way.
					m_DMOServer.LoginSecure = in_Server.IsNTAuthentication;
					m_DMOServer.Connect(in_Server.ServerName, in_Server.UserName, in_Server.Password);
				try
				{
					// First attempt: find the database by name in the server's Databases
					// collection.
					m_DMODatabase = (SQLDMO.Database)m_DMOServer.Databases.Item(in_Server.DBName,null);
				}
				catch
				{
					// If the lookup by name throws, SQLDataManager fetches the database id with
					// the same credentials and the database is resolved by id instead. A failure
					// here falls through to the outer catch.
					iDatabaseID=SQLDataManager.SPGetDBID(in_Server.ServerName,in_Server.DBName,
						in_Server.UserName,in_Server.Password,in_Server.IsNTAuthentication);
					m_DMODatabase=(SQLDMO.Database)m_DMOServer.Databases.ItemByID(iDatabaseID);
				}
				m_DMOTables=m_DMODatabase.Tables;
			}
			catch(Exception exc)
			{
				// Any failure while connecting or resolving is logged as an error and rethrown as
				// a plain Exception with only the message. The constructor then throws and no
				// object is returned.
				ApplicationLog.WriteError("getDB() function dmo creation problem.");
				throw new Exception(exc.Message);
			}
		}
		/// <summary>
		/// Returns the DMO table for a name, reusing the last one when the name repeats. This saves
		/// a collection lookup when several indexes, keys, triggers or checks of one table are
		/// scripted in a row.
		/// </summary>
		private SQLDMO.Table getTable(string inStrTableName,string inStrDBOwner)
		{
			// The owner takes no part in the cache key. For example, getTable("Orders","dbo")
			// loads and stores the table, and a following getTable("Orders","sales") returns that
			// same stored table. On the very first call, an empty name matches the empty
			// m_StrTable and returns the still-null m_DMOTable.
			if(inStrTableName!=m_StrTable)
			{
				m_DMOTable=(SQLDMO.Table)m_DMODatabase.Tables.Item(inStrTableName,inStrDBOwner);
				// The name is stored only after Item returns. If the lookup throws, the previous
				// cache entry is left as it was.
				m_StrTable=inStrTableName;
			}
			return m_DMOTable;
		}
		#endregion DMO
		#endregion
		#region Table script
		/// <summary>
		/// Get create script if ScriptAction.Create 
		/// Get drop script if ScriptAction.Drop
		/// </summary>
		/// <returns>ddl script</returns>
		public override string GetTableScript(ScriptAction inEnScriptAction,string inStrTableName,string inStrDBOwner)
		{
			// Stays empty when the connection type is neither Server nor Version.
			string sTableScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					// Create options combine default scripting with the NoDRI and DRI_Defaults
					// flags. GetTableScriptWithDRI uses the same set without NoDRI.
					int iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default|
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_NoDRI|
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_DRI_Defaults;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						// For Drop the option value is replaced, not combined, so only the drop
						// flag reaches Script.
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					// The table comes from the one-entry cache, so the owner argument matters only
					// when the table name differs from the previous lookup.
					SQLDMO.Table dmoTable=getTable(inStrTableName,inStrDBOwner);
					sTableScript=dmoTable.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Drop)
					{
						// The Version branch ignores the owner and passes no table name. Any
						// action other than Drop is scripted as Create here, while the index and
						// later methods log a warning for actions other than Create and Drop.
						sTableScript=SQLDataManager.SPObjectScript(inStrTableName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						sTableScript=SQLDataManager.SPObjectScript(inStrTableName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					
				}
			}
			catch(Exception exc)
			{
				// The exception is logged at info level and replaced by a new Exception that
				// carries only its message. The original type and stack trace are not part of what
				// the caller receives.
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			return sTableScript;
		}

		/// <summary>
		/// Same flow as GetTableScript. The only difference is the Server create option set, which
		/// leaves out the NoDRI flag.
		/// </summary>
		public override string GetTableScriptWithDRI(ScriptAction inEnScriptAction,string inStrTableName,string inStrDBOwner)
		{
			string sTableScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					int iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default|
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_DRI_Defaults;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}	
					SQLDMO.Table dmoTable=getTable(inStrTableName,inStrDBOwner);
					sTableScript=dmoTable.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Drop)
					{
						sTableScript=SQLDataManager.SPObjectScript(inStrTableName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						// The Version output is the same as GetTableScript's, because the stored
						// procedure call carries no DRI choice.
						sTableScript=SQLDataManager.SPObjectScript(inStrTableName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			return sTableScript;
		}
		#endregion
		#region Index Scirpt
		/// <summary>
		/// Scripts one index of a table. In Server mode the table comes from getTable and the index
		/// is found by name in the table's Indexes collection.
		/// </summary>
		public override string GetIndexScript(ScriptAction inEnScriptAction,string inStrTableName,string inStrIndexName,string inStrDBOwner)
		{
			string sIndexScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					// In Server mode any action other than Drop is scripted with the default
					// (create) options.
					int iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					SQLDMO.Table dmoTable=getTable(inStrTableName,inStrDBOwner);
					// Indexes.Item receives only the name. The owner has already been applied when
					// the table was found.
					SQLDMO.Index dmoIndex=(SQLDMO.Index)dmoTable.Indexes.Item(inStrIndexName);
					sIndexScript=dmoIndex.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						// Version mode passes the table name as the second argument, whereas most
						// other object types pass an empty string there.
						sIndexScript=SQLDataManager.SPObjectScript(inStrIndexName,inStrTableName,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sIndexScript=SQLDataManager.SPObjectScript(inStrIndexName,inStrTableName,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						// An unexpected action only logs a warning, and the method returns an
						// empty string.
						ApplicationLog.WriteWarning("GetIndexScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			return sIndexScript;
		}
		#endregion
		#region Primary Key Script
		/// <summary>
		/// GetPrimaryKeyScript
		/// </summary>
		public override string GetPrimaryKeyScript(ScriptAction inEnScriptAction,string inStrTableName,string inStrPrimaryKeyName,string inStrDBOwner)
		{
			// In Server mode the DMO index is used only to list the key's columns. The DDL text
			// itself is assembled here with string.Format rather than produced by DMO.
			string sPrimaryKeyScript=string.Empty;
			string sPrimaryKeyColumn=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					SQLDMO.Table dmoTable=getTable(inStrTableName,inStrDBOwner);
					SQLDMO.Index dmoIndex=(SQLDMO.Index)dmoTable.Indexes.Item(inStrPrimaryKeyName);
					// The index's column list, read in key order as DMO returns it.
					SQLDMO.SQLObjectList soIndexColumns=dmoIndex.ListIndexedColumns();
					// get column defination
					sPrimaryKeyColumn=" (";
					// For key columns Id and Code the loop builds " ([Id],[Code],". The Remove
					// below drops the trailing comma and the ")" closes the list, giving "
					// ([Id],[Code])". With no columns, the Remove takes out the "(" instead,
					// leaving " )".
					foreach(SQLDMO.Column dmoColumn in soIndexColumns)
					{
						sPrimaryKeyColumn+="["+dmoColumn.Name+"],";
					}
					sPrimaryKeyColumn=sPrimaryKeyColumn.Remove(sPrimaryKeyColumn.Length-1,1);
					sPrimaryKeyColumn+=")";
					// The column list is built for both actions, but only the create text uses it.
					if(inEnScriptAction==ScriptAction.Drop)
					{
						// The drop text has no existence guard and names the table without its
						// owner, for example ALTER TABLE [Orders] DROP CONSTRAINT [PK_Orders].
						sPrimaryKeyScript=string.Format("ALTER TABLE [{0}] DROP CONSTRAINT [{1}]",
							inStrTableName,inStrPrimaryKeyName);
					}
					else
					{
						// The create output is two lines: a guard that matches sysobjects names
						// with LIKE on the key name, then the ALTER TABLE statement. For table
						// Orders, key PK_Orders and column Id, the second line reads ALTER TABLE
						// [Orders] ADD CONSTRAINT [PK_Orders] primary key  ([Id]), with two spaces
						// because the column list starts with one.
						sPrimaryKeyScript=string.Format("if not exists (Select * from sysobjects where name like '{0}')",inStrPrimaryKeyName);
						sPrimaryKeyScript+=System.Environment.NewLine;
						sPrimaryKeyScript+=string.Format("ALTER TABLE [{0}] ADD CONSTRAINT [{1}] primary key {2}",
							inStrTableName,inStrPrimaryKeyName,sPrimaryKeyColumn);
					}
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						// Version mode looks the key up by its name alone, with an empty table
						// name.
						sPrimaryKeyScript=SQLDataManager.SPObjectScript(inStrPrimaryKeyName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sPrimaryKeyScript=SQLDataManager.SPObjectScript(inStrPrimaryKeyName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetPrimaryKeyScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			return sPrimaryKeyScript;
		}
		#endregion
		#region Unique
		/// <summary>
		/// get unique script.
		/// </summary>
		public override string GetUniqueScript(ScriptAction inEnScriptAction,string inStrTableName,string inStrUniqueName,string strUniqueType,string inStrDBOwner)
		{
			// strUniqueType is compared with Util.UNIQUE_INDEX and Util.UNIQUE_CONSTRAINT. In
			// Server mode a value that matches neither leaves the result empty without a warning.
			string sUniqueScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					if(strUniqueType==Util.UNIQUE_INDEX)
					{
						// A unique index uses GetIndexScript for both Create and Drop.
						sUniqueScript=GetIndexScript(inEnScriptAction,inStrTableName,inStrUniqueName,inStrDBOwner);
					}
					else if(strUniqueType==Util.UNIQUE_CONSTRAINT)
					{
						if(inEnScriptAction==ScriptAction.Drop)
						{
							// For a unique constraint only the drop text is written by hand.
							// Create goes through GetIndexScript, which looks the name up in the
							// table's Indexes collection, so the constraint has to be found there.
							sUniqueScript=string.Format("ALTER TABLE [{0}] DROP CONSTRAINT [{1}]",
								inStrTableName,inStrUniqueName);
						}
						else
						{
							// An exception from GetIndexScript is logged there, then caught here,
							// logged again and wrapped a second time.
							sUniqueScript=GetIndexScript(inEnScriptAction,inStrTableName,inStrUniqueName,inStrDBOwner);
						}
					}
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					// The table name is sent only for unique indexes, so Version mode looks up
					// unique constraints by name alone. This matches how GetIndexScript and
					// GetPrimaryKeyScript call the stored procedure.
					string sTableName=string.Empty;
					if(strUniqueType==Util.UNIQUE_INDEX)
					{
						sTableName=inStrTableName;
					}
					if(inEnScriptAction==ScriptAction.Create)
					{
						sUniqueScript=SQLDataManager.SPObjectScript(inStrUniqueName,sTableName,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sUniqueScript=SQLDataManager.SPObjectScript(inStrUniqueName,sTableName,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetUniqueScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			return sUniqueScript;
		}
		#endregion
		#region Foreign Key
		/// <summary>
		/// The guard is added only when the plain overload returns a non-empty script and the flag
		/// is set. An empty result is returned unchanged.
		/// </summary>
		public override string GetForeignKeyScript(ScriptAction inEnScriptAction,string inStrTableName,string inStrForeignKeyName,bool inBIfExistPart,string inStrDBOwner)
		{
			string sForeignKeyScript=GetForeignKeyScript(inEnScriptAction,inStrTableName,inStrForeignKeyName,inStrDBOwner);
			if(sForeignKeyScript!=string.Empty)
			{
				if(inBIfExistPart)
				{
					// The guard always names [dbo], whatever inStrDBOwner holds. For key FK_A the
					// result starts with "if exists (... object_id(N'[dbo].[FK_A]') and
					// OBJECTPROPERTY(id, N'IsForeignKey') = 1)", followed by a line break and the
					// script.
					sForeignKeyScript=string.Format("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[{0}]') and OBJECTPROPERTY(id, N'IsForeignKey') = 1)",
						inStrForeignKeyName)+System.Environment.NewLine+sForeignKeyScript;
				}
			}
			return sForeignKeyScript;
		}

		/// <summary>
		/// Plain form without the guard. The guarded overload above calls it.
		/// </summary>
		public string GetForeignKeyScript(ScriptAction inEnScriptAction,string inStrTableName,string inStrForeignKeyName,string inStrDBOwner)
		{
			string sForeignKeyScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					int iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					SQLDMO.Table dmoTable=getTable(inStrTableName,inStrDBOwner);
					// Foreign keys are found by name in the Keys collection of the cached table.
					SQLDMO.Key dmoKey=dmoTable.Keys.Item(inStrForeignKeyName);
					sForeignKeyScript=dmoKey.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						// Version mode uses only the key name. The table name and owner arguments
						// play no part in this branch.
						sForeignKeyScript=SQLDataManager.SPObjectScript(inStrForeignKeyName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sForeignKeyScript=SQLDataManager.SPObjectScript(inStrForeignKeyName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetForeignKeyScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			return sForeignKeyScript;
		}
		#endregion
		#region Trigger Script
		/// <summary>
		/// Scripts one trigger. The result passes through Util.TrimTriggerNewLine before it is
		/// returned.
		/// </summary>
		public override string GetTriggerScript(ScriptAction inEnScriptAction,string inStrTableName,string inStrTriggerName,string inStrDBOwner)
		{
			string sTriggerScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					int iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					SQLDMO.Table dmoTable=getTable(inStrTableName,inStrDBOwner);
					// Triggers are looked up by both name and owner, unlike indexes, keys and
					// checks, which use the name only.
					SQLDMO.Trigger dmoTrigger=(SQLDMO.Trigger)dmoTable.Triggers.Item(inStrTriggerName,inStrDBOwner);
					sTriggerScript=dmoTrigger.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						sTriggerScript=SQLDataManager.SPObjectScript(inStrTriggerName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sTriggerScript=SQLDataManager.SPObjectScript(inStrTriggerName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetTriggerScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			// Trimming runs after the try/catch, so it also runs on an empty result, such as after
			// an unexpected action in Version mode.
			sTriggerScript=Util.TrimTriggerNewLine(sTriggerScript);
			return sTriggerScript;
		}
		#endregion
		#region Check Script
		/// <summary>
		/// Scripts one check constraint, found by name in the Checks collection of the cached
		/// table.
		/// </summary>
		public override string GetCheckScript(ScriptAction inEnScriptAction,string inStrTableName,string inStrCheckName,string inStrDBOwner)
		{
			string sCheckScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					int iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					SQLDMO.Table dmoTable=getTable(inStrTableName,inStrDBOwner);
					SQLDMO.Check dmoCheck=dmoTable.Checks.Item(inStrCheckName);
					sCheckScript=dmoCheck.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						// Version mode uses only the check name. The table name and owner are not
						// passed.
						sCheckScript=SQLDataManager.SPObjectScript(inStrCheckName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sCheckScript=SQLDataManager.SPObjectScript(inStrCheckName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetCheckScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			return sCheckScript;
		}
		#endregion
		#region Default || Global Default
		/// <summary>
		/// A column default: Server mode reads the column's DRI default object, while Version mode
		/// uses inStrColumnDefault as the object name and ignores the column name.
		/// </summary>
		public override string GetDefaultScript(ScriptAction inEnScriptAction,string inStrTableName,string inStrColumnName,string inStrColumnDefault,string inStrDBOwner)
		{
			string sDefaultScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					int iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					SQLDMO.Table dmoTable=getTable(inStrTableName,inStrDBOwner);
					// The column is found by name in the Columns collection of the cached table.
					SQLDMO.Column dmoColumn=(SQLDMO.Column)dmoTable.Columns.Item(inStrColumnName);
					// A column whose default text is null yields an empty string for both actions.
					// A script is produced only when the default text is non-null.
					if(dmoColumn.DRIDefault.Text!=null)
					{
						sDefaultScript=dmoColumn.DRIDefault.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
					}
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						// inStrColumnDefault is the name the stored procedure receives, with no
						// table name.
						sDefaultScript=SQLDataManager.SPObjectScript(inStrColumnDefault,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sDefaultScript=SQLDataManager.SPObjectScript(inStrColumnDefault,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetDefaultScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			return sDefaultScript;
		}
		#endregion
		#region Stored Procedure
		/// <summary>
		/// Adds an IsProcedure guard under the same rule as the foreign key overload: only for a
		/// non-empty script when the flag is set, and always naming [dbo].
		/// </summary>
		public override string GetStoredProcedureScript(ScriptAction inEnScriptAction,string inStrStoredProcedureName,bool inBIfExistPart,string inStrDBOwner)
		{
			string sStoredProcedureScript=GetStoredProcedureScript(inEnScriptAction,inStrStoredProcedureName,inStrDBOwner);
			if(sStoredProcedureScript!=string.Empty)
			{
				if(inBIfExistPart)
				{
					sStoredProcedureScript=string.Format("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[{0}]') and OBJECTPROPERTY(id,N'IsProcedure') = 1)",
						inStrStoredProcedureName)+System.Environment.NewLine+sStoredProcedureScript;
				}
			}
			return sStoredProcedureScript;
		}

		/// <summary>
		/// Procedures come straight from the database's StoredProcedures collection by name and
		/// owner, so the table cache is neither used nor changed.
		/// </summary>
		public string GetStoredProcedureScript(ScriptAction inEnScriptAction,string inStrStoredProcedureName,string inStrDBOwner)
		{
			string sStoredProcedureScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					// Both operands are the same flag, so the create options amount to
					// SQLDMOScript_Default. The same holds in the view, function, rule, default,
					// type, user, role and catalog methods.
					int iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default|
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					SQLDMO.StoredProcedure dmoStoredProcedure=(SQLDMO.StoredProcedure)m_DMODatabase.StoredProcedures.Item(inStrStoredProcedureName,inStrDBOwner);
					sStoredProcedureScript=dmoStoredProcedure.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
					
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						sStoredProcedureScript=SQLDataManager.SPObjectScript(inStrStoredProcedureName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sStoredProcedureScript=SQLDataManager.SPObjectScript(inStrStoredProcedureName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetStoredProcedureScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			// Util.TrimSPNewLine runs after the try/catch, so it applies to empty results as well.
			sStoredProcedureScript=Util.TrimSPNewLine(sStoredProcedureScript);
			return  sStoredProcedureScript;
		}
		#endregion
		#region View
		/// <summary>
		/// Adds an IsView guard under the same rule as the other guarded overloads.
		/// </summary>
		public override string GetViewScript(ScriptAction inEnScriptAction,string inStrViewName,bool inBIfExistPart,string inStrDBOwner)
		{
			string sViewScript=GetViewScript(inEnScriptAction,inStrViewName,inStrDBOwner);
			if(sViewScript!=string.Empty)
			{
				if(inBIfExistPart)
				{
					sViewScript=string.Format("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[{0}]') and OBJECTPROPERTY(id,N'IsView') = 1)",
						inStrViewName)+System.Environment.NewLine+sViewScript;
				}
			}
			return sViewScript;
		}

		/// <summary>
		/// Views come from the database's Views collection by name and owner. The result is trimmed
		/// with Util.TrimViewNewLine.
		/// </summary>
		public  string GetViewScript(ScriptAction inEnScriptAction,string inStrViewName,string inStrDBOwner)
		{
			string sViewScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					int iOption=
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default|
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					SQLDMO.View dmoView=(SQLDMO.View)m_DMODatabase.Views.Item(inStrViewName,inStrDBOwner);
					sViewScript=dmoView.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						sViewScript=SQLDataManager.SPObjectScript(inStrViewName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sViewScript=SQLDataManager.SPObjectScript(inStrViewName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetViewScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			// Trimming runs after the try/catch, so an empty result is trimmed too.
			sViewScript=Util.TrimViewNewLine(sViewScript);
			return  sViewScript;
		}
		#endregion
		#region Function
		/// <summary>
		/// The function guard runs over several lines and ends with a CRLF. Environment.NewLine is
		/// then appended as well, which leaves an empty line between the guard and the script.
		/// </summary>
		public override string GetFunctionScript(ScriptAction inEnScriptAction,string inStrFunctionName,bool inBIfExistPart,string inStrDBOwner)
		{
			string sFunctionScript=GetFunctionScript(inEnScriptAction,inStrFunctionName,inStrDBOwner);
			if(sFunctionScript!=string.Empty)
			{
				if(inBIfExistPart)
				{
					// The guard accepts any of the three function kinds: table-valued, inline and
					// scalar.
					sFunctionScript=string.Format("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[{0}]') \r\nand (OBJECTPROPERTY(id,N'IsTableFunction') = 1 or \r\n\t"+
						"OBJECTPROPERTY(id,N'IsInLineFunction') = 1 or \r\n\t"+
						"OBJECTPROPERTY(id,N'IsScalarFunction') = 1))\r\n",
						inStrFunctionName)+System.Environment.NewLine+sFunctionScript;
				}
			}
			return sFunctionScript;
		}

		/// <summary>
		/// Functions come from the database's UserDefinedFunctions collection by name and owner.
		/// The result is trimmed with Util.TrimFunctionNewLine.
		/// </summary>
		public string GetFunctionScript(ScriptAction inEnScriptAction,string inStrFunctionName,string inStrDBOwner)
		{
			string sFunctionScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					int iOption=
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default|
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					SQLDMO.UserDefinedFunction dmoFunction=(SQLDMO.UserDefinedFunction)m_DMODatabase.UserDefinedFunctions.Item(inStrFunctionName,inStrDBOwner);
					sFunctionScript=dmoFunction.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						sFunctionScript=SQLDataManager.SPObjectScript(inStrFunctionName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sFunctionScript=SQLDataManager.SPObjectScript(inStrFunctionName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetFunctionScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			// Trimming runs after the try/catch, so it also applies to empty results.
			sFunctionScript=Util.TrimFunctionNewLine(sFunctionScript);
			return  sFunctionScript;
		}
		#endregion
		#region Rule
		/// <summary>
		/// Adds an IsRule guard under the same rule as the other guarded overloads.
		/// </summary>
		public override string GetRuleScript(ScriptAction inEnScriptAction,string inStrRuleName,bool inBIfExistPart,string inStrDBOwner)
		{
			string sRuleScript=GetRuleScript(inEnScriptAction,inStrRuleName,inStrDBOwner);
			if(sRuleScript!=string.Empty)
			{
				if(inBIfExistPart)
				{
					sRuleScript=string.Format("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[{0}]') and OBJECTPROPERTY(id,N'IsRule') = 1)",
						inStrRuleName)+System.Environment.NewLine+sRuleScript;
				}
			}
			return sRuleScript;
		}

		/// <summary>
		/// Rules come from the database's Rules collection by name and owner. The result is trimmed
		/// with Util.TrimRuleNewLine.
		/// </summary>
		public string GetRuleScript(ScriptAction inEnScriptAction,string inStrRuleName,string inStrDBOwner)
		{
			string sRuleScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					int iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default|
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					SQLDMO.Rule dmoRule=(SQLDMO.Rule)m_DMODatabase.Rules.Item(inStrRuleName,inStrDBOwner);
					sRuleScript=dmoRule.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						sRuleScript=SQLDataManager.SPObjectScript(inStrRuleName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sRuleScript=SQLDataManager.SPObjectScript(inStrRuleName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetRuleScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			sRuleScript=Util.TrimRuleNewLine(sRuleScript);
			return  sRuleScript;
		}
		#endregion
		#region Global Default
		/// <summary>
		/// Adds an IsDefault guard under the same rule as the other guarded overloads.
		/// </summary>
		public override string GetGlobalDefaultScript(ScriptAction inEnScriptAction,string inStrGlobalDefaultName,bool inBIfExistPart,string inStrDBOwner)
		{
			string sGlobalDefaultScript=GetGlobalDefaultScript(inEnScriptAction,inStrGlobalDefaultName,inStrDBOwner);
			if(sGlobalDefaultScript!=string.Empty)
			{
				if(inBIfExistPart)
				{
					sGlobalDefaultScript=string.Format("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[{0}]') and OBJECTPROPERTY(id,N'IsDefault') = 1)",
						inStrGlobalDefaultName)+System.Environment.NewLine+sGlobalDefaultScript;
				}
			}
			return sGlobalDefaultScript;
		}

		/// <summary>
		/// Scripts a standalone default object from the database's Defaults collection. This is
		/// distinct from the column default handled by GetDefaultScript.
		/// </summary>
		public string GetGlobalDefaultScript(ScriptAction inEnScriptAction,string inStrGlobalDefaultName,string inStrDBOwner)
		{
			string sGlobalDefaultScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					int iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default|
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					SQLDMO.Default dmoGlobalDefault=(SQLDMO.Default)m_DMODatabase.Defaults.Item(inStrGlobalDefaultName,inStrDBOwner);
					sGlobalDefaultScript=dmoGlobalDefault.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						sGlobalDefaultScript=SQLDataManager.SPObjectScript(inStrGlobalDefaultName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sGlobalDefaultScript=SQLDataManager.SPObjectScript(inStrGlobalDefaultName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetGlobalDefaultScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			// Trimming runs after the try/catch, so it also applies to empty results.
			sGlobalDefaultScript=Util.TrimGlobalDefaultNewLine(sGlobalDefaultScript);
			return  sGlobalDefaultScript;
		}
		#endregion
		#region User Define Data Type
		/// <summary>
		/// Unlike the other guards, this one matches dbo.systypes by name rather than by object_id,
		/// so the owner plays no part.
		/// </summary>
		public override string GetUddtScript(ScriptAction inEnScriptAction,string inStrUddtName,bool inBIfExistPart,string inStrDBOwner)
		{
			string sUddtScript=GetUddtScript(inEnScriptAction,inStrUddtName,inStrDBOwner);
			if(sUddtScript!=string.Empty)
			{
				if(inBIfExistPart)
				{
					sUddtScript=string.Format("if exists (select * from dbo.systypes where name = N'{0}')",
						inStrUddtName)+System.Environment.NewLine+sUddtScript;
				}
			}
			return sUddtScript;
		}

		/// <summary>
		/// User-defined data types come from the UserDefinedDatatypes collection by name and owner.
		/// This method returns the DMO or stored procedure text without a trimming step.
		/// </summary>
		public string GetUddtScript(ScriptAction inEnScriptAction,string inStrUddtName,string inStrDBOwner)
		{
			string sUddtScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					int iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default|
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					SQLDMO.UserDefinedDatatype dmoUDDT=(SQLDMO.UserDefinedDatatype)m_DMODatabase.UserDefinedDatatypes.Item(inStrUddtName,inStrDBOwner);
					sUddtScript=dmoUDDT.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						sUddtScript=SQLDataManager.SPObjectScript(inStrUddtName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sUddtScript=SQLDataManager.SPObjectScript(inStrUddtName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetUddtScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			return  sUddtScript;
		}
		#endregion
		#region User
		/// <summary>
		/// This overload takes no owner. The guard matches dbo.sysusers by name.
		/// </summary>
		public override string GetUserScript(ScriptAction inEnScriptAction,string inStrUserName,bool inBIfExistPart)
		{
			string sUserScript=GetUserScript(inEnScriptAction,inStrUserName);
			if(sUserScript!=string.Empty)
			{
				if(inBIfExistPart)
				{
					sUserScript=string.Format("if exists (select * from dbo.sysusers where name = N'{0}')",
						inStrUserName)+System.Environment.NewLine+sUserScript;
				}
			}
			return sUserScript;
		}

		/// <summary>
		/// Users are found by name only. Like the type, role and catalog methods, this one returns
		/// its result without a trimming step.
		/// </summary>
		public string GetUserScript(ScriptAction inEnScriptAction,string inStrUserName)
		{
			string sUserScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					int iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default|
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					// The Users collection is searched with the name alone.
					SQLDMO.User dmoUser=(SQLDMO.User)m_DMODatabase.Users.Item(inStrUserName);
					sUserScript=dmoUser.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						sUserScript=SQLDataManager.SPObjectScript(inStrUserName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sUserScript=SQLDataManager.SPObjectScript(inStrUserName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetUserScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			return  sUserScript;
		}
		#endregion
		#region DataBase Role
		/// <summary>
		/// Role names are checked in dbo.sysusers, the same table the user guard uses.
		/// </summary>
		public override string GetDatabaseRoleScript(ScriptAction inEnScriptAction,string inStrDatabaseRoleName,bool inBIfExistPart)
		{
			string sDatabaseRoleScript=GetDatabaseRoleScript(inEnScriptAction,inStrDatabaseRoleName);
			if(sDatabaseRoleScript!=string.Empty)
			{
				if(inBIfExistPart)
				{
					sDatabaseRoleScript=string.Format("if exists (select * from dbo.sysusers where name = N'{0}')",
						inStrDatabaseRoleName)+System.Environment.NewLine+sDatabaseRoleScript;
				}
			}
			return sDatabaseRoleScript;
		}

		/// <summary>
		/// Database roles are found by name only in the DatabaseRoles collection.
		/// </summary>
		public string GetDatabaseRoleScript(ScriptAction inEnScriptAction,string inStrDatabaseRoleName)
		{
			string sDatabaseRoleScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					int iOption=
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default|
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					SQLDMO.DatabaseRole dmoDatabaseRole=(SQLDMO.DatabaseRole)m_DMODatabase.DatabaseRoles.Item(inStrDatabaseRoleName);
					sDatabaseRoleScript=dmoDatabaseRole.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						sDatabaseRoleScript=SQLDataManager.SPObjectScript(inStrDatabaseRoleName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sDatabaseRoleScript=SQLDataManager.SPObjectScript(inStrDatabaseRoleName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetDatabaseRoleScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			return  sDatabaseRoleScript;
		}
		#endregion
		#region FullTextCatalog
		/// <summary>
		/// The guard matches dbo.sysfulltextcatalogs by name.
		/// </summary>
		public override string GetFullTextCatalogScript(ScriptAction inEnScriptAction,string inStrFullTextCatalogName,bool inBIfExistPart)
		{
			string sFullTextCatalogScript=GetFullTextCatalogScript(inEnScriptAction,inStrFullTextCatalogName);
			if(sFullTextCatalogScript!=string.Empty)
			{
				if(inBIfExistPart)
				{
					sFullTextCatalogScript=string.Format("if exists (select * from dbo.sysfulltextcatalogs where name = N'{0}')",
						inStrFullTextCatalogName)+System.Environment.NewLine+sFullTextCatalogScript;
				}
			}
			return sFullTextCatalogScript;
		}

		/// <summary>
		/// Full-text catalogs are found by name only in the FullTextCatalogs collection. The result
		/// is returned without trimming.
		/// </summary>
		public string GetFullTextCatalogScript(ScriptAction inEnScriptAction,string inStrFullTextCatalogName)
		{
			string sFullTextCatalogScript=string.Empty;
			try
			{
				if(m_ServerDB.GetConnectionType==ConnectionType.Server)
				{
					int iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default|
						(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
					if(inEnScriptAction==ScriptAction.Drop)
					{
						iOption=(int)SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop;
					}
					SQLDMO.FullTextCatalog dmoFullTextCatalog=(SQLDMO.FullTextCatalog)m_DMODatabase.FullTextCatalogs.Item(inStrFullTextCatalogName);
					sFullTextCatalogScript=dmoFullTextCatalog.Script((SQLDMO.SQLDMO_SCRIPT_TYPE)iOption,string.Empty,SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
				}
				else if(m_ServerDB.GetConnectionType==ConnectionType.Version)
				{
					if(inEnScriptAction==ScriptAction.Create)
					{
						sFullTextCatalogScript=SQLDataManager.SPObjectScript(inStrFullTextCatalogName,string.Empty,CREATE_SCRIPT,m_ServerDB.DBVersion);
					}
					else if(inEnScriptAction==ScriptAction.Drop)
					{
						sFullTextCatalogScript=SQLDataManager.SPObjectScript(inStrFullTextCatalogName,string.Empty,DROP_SCRIPT,m_ServerDB.DBVersion);
					}
					else
					{
						ApplicationLog.WriteWarning("GetFullTextCatalogScript() gets wrong droped script action");
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteInfo(exc);
				throw new Exception(exc.Message);
			}
			// An empty string comes back when the connection type is neither Server nor Version,
			// or when Version mode receives an unexpected action.
			return  sFullTextCatalogScript;
		}
		#endregion
	}
}
