/*
 * Builds SQL Server migration script text. Helpers turn unique and check constraints into ALTER
 * TABLE batches. Small lookups query sysobjects, syscolumns and sysindexes on a named server and
 * database. The addScript overloads wrap script text, warnings or nested lists into entries of
 * either m_ScriptList or a caller's list. The get...MigrateScript walkers append those entries to
 * a shared StringBuilder and record numbered step messages in caller-supplied lists. m_iAllStep is
 * only incremented here, so step numbers keep rising across calls.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Data.SqlTypes;
using System.Security.Cryptography.X509Certificates;


namespace PelriLix
{
	#region DBMigrate
	internal partial class DBMigrate
	{
		#region script add functions

		/// <summary>
		/// For each row of in_DrCol, fetches the constraint's details from the base database with
		/// GetObjectDetail and type "uq". The details hold one row per key column. A constraint
		/// whose lookup returns no rows is skipped and adds nothing to the list.
		/// </summary>
		private void generateNewUnique(string in_TableName, DataRow [] in_DrCol,bool in_DropObjectBefor, ArrayList aScriptList)
		{
			DataTable dt = null;
			string script = "";
			for (int i = 0; i < in_DrCol.Length; i++)
			{
				// Reset for each row so every constraint becomes its own script entry.
				script = "";
				dt = m_DBDiff.GetObjectDetail(m_DBDiff.Base.ServerName,
					m_DBDiff.Base.DBName,in_DrCol[i]["IndexName"].ToString().Trim(),"uq");
				if (dt.Rows.Count != 0)
				{
					// The drop text is prepended, so a single entry both drops and recreates the
					// constraint.
					if (in_DropObjectBefor)
						script += generateDeleteConstraint(in_TableName,in_DrCol[i]["IndexName"].ToString().Trim());

					script = script + "ALTER TABLE [" + in_TableName + "] ADD CONSTRAINT [";
					script = script + in_DrCol[i]["IndexName"].ToString().Trim() + "] UNIQUE ";
					// Clustering is read from the first detail row only. A null or any value other
					// than 1 gives NONCLUSTERED. The unboxing cast requires the column to hold an
					// int.
					if (!dt.Rows[0].IsNull("IsClustered") && (int)dt.Rows[0]["IsClustered"] == 1)
					{
						script += " CLUSTERED ";
					}
					else
					{
						script += " NONCLUSTERED ";
					}
					script += System.Environment.NewLine;
					script = script + "(" + System.Environment.NewLine;

					// Column names are joined with bare commas and no brackets: detail rows A and
					// B give "(A,B) ".
					for (int j = 0; j < dt.Rows.Count; j++)
					{
						if (j > 0)
						{
							script += ",";
						}
						script += dt.Rows[j]["Column_Name"].ToString().Trim();
					}
					script += ") ";

					// A fill factor of "0" is left out; "80" appends " WITH FILLFACTOR = 80".
					if (!dt.Rows[0].IsNull("FillFactor") && dt.Rows[0]["FillFactor"].ToString().Trim() != "0")
					{
						script = script + " WITH FILLFACTOR = " + dt.Rows[0]["FillFactor"].ToString().Trim();
					}
						script = script + " ON [PRIMARY]" + System.Environment.NewLine;
						script = script + "GO" + System.Environment.NewLine;	
					// The entry is named table.constraint, for example "Orders.UQ_Code", and filed
					// as an Index create.
					addScriptLocal(aScriptList,"" + in_TableName + "." + in_DrCol[i]["IndexName"].ToString().Trim(), DBMigrate.ElementType.Index,AC_CREATE,script);
				
				}

			}
		}
		#endregion
		#region check comstraint
		/// <summary>
		/// For each check constraint row, adds a level-2 warning and then the create script from
		/// GetCheckScript, using the given action, table, name and database owner. When
		/// in_DropObjectBefore is set, the create script is preceded by the drop.
		/// </summary>
		private void generateNewCheck(DBDataBaseGenerate inDBDataBaseGenerate,ScriptAction inEnScriptAction,
			string in_TableName, DataRow [] in_DrCol,bool in_DropObjectBefore, ArrayList aScriptList)
		{		
			string script = "";
			for (int i = 0; i < in_DrCol.Length; i++)
			{
				script = "";

				string sCheckName = in_DrCol[i]["CheckConstraintName"].ToString().Trim();
				if (in_DropObjectBefore)
					script += generateDeleteConstraint(in_TableName,sCheckName);
							

				string sTempWarning = string.Format(WARNING_ADD_CHECK_CONSTRAINT,sCheckName,in_TableName);
				// The warning is added to the same list before the script, so the walkers emit it
				// as a comment ahead of the constraint's command.
				addScript(aScriptList,sCheckName,ElementType.Check,AC_ADD,sTempWarning,2);


				script += inDBDataBaseGenerate.GetCheckScript(inEnScriptAction, in_TableName, sCheckName,inDBDataBaseGenerate.GetDBOwner());

				// GO is appended only to non-empty text. An entry whose script is blank is still
				// added, but every walker skips blank scripts.
				if (script != null && script.Length > 0)
					script = script + System.Environment.NewLine + "GO" ;


				addScriptLocal(aScriptList,""+in_TableName + "."+sCheckName,ElementType.Check,AC_CREATE, script);
			}
		}
		#endregion

		#region sql escaping
		/// <summary>
		/// Doubles single quotes so the value can sit inside a '...' literal: "O'Brien" becomes
		/// "O''Brien". Null passes through unchanged.
		/// </summary>
		private static string escapeSqlLiteral(string in_Value)
		{
			if (in_Value == null)
				return in_Value;
			return in_Value.Replace("'", "''");
		}

		/// <summary>
		/// Doubles closing brackets so the value can sit inside [...]: "a]b" becomes "a]]b". Null
		/// passes through unchanged.
		/// </summary>
		private static string escapeSqlIdentifier(string in_Value)
		{
			if (in_Value == null)
				return in_Value;
			return in_Value.Replace("]", "]]");
		}
		#endregion

		#region getObjectId
		/// <summary>
		/// Returns the sysobjects id of the first row whose name matches, or -1 when there is none.
		/// The match is on name alone, so an object of any type with that name is returned.
		/// </summary>
		private int getObjectId(string in_ServerName, string in_DBName, string in_ObjectName)
		{
			// Server and database names go in bracketed identifiers and the object name in a
			// quoted literal, each escaped for its own quoting.
			string query = " SELECT obj.id as id";
			query = query + " FROM [" + escapeSqlIdentifier(in_ServerName) + "].[" + escapeSqlIdentifier(in_DBName) + "].dbo.sysobjects obj";

			query = query + " WHERE obj.name = '" + escapeSqlLiteral(in_ObjectName) + "'";

			DataTable dt = SQLDataManager.GetQuery(query);

			if (dt.Rows.Count == 0)
				return -1;
			else
				return (int)dt.Rows[0]["id"];

		}
		#endregion

		#region getColumnId
		/// <summary>
		/// Returns the colid of the named column in the named table, or -1 if either is missing.
		/// The cast is to short because unboxing must match the stored smallint type exactly; the
		/// value then widens to int.
		/// </summary>
		private int getColumnId(string in_ServerName, string in_DBName, string in_TableName,string in_ColName)
		{
			string query = " SELECT syscol.colid as id";
			query = query + " FROM            [" + escapeSqlIdentifier(in_ServerName) +"].[" + escapeSqlIdentifier(in_DBName) +"].dbo.sysobjects as sysobj INNER JOIN";
			query = query + " [" + escapeSqlIdentifier(in_ServerName) +"].[" + escapeSqlIdentifier(in_DBName) +"].dbo.syscolumns as syscol ON sysobj.id = syscol.id";
			query = query + " WHERE sysobj.name = '" + escapeSqlLiteral(in_TableName) + "' AND syscol.name = '" + escapeSqlLiteral(in_ColName) + "'";
			DataTable dt = SQLDataManager.GetQuery(query);
			
			if (dt.Rows.Count == 0)
				return -1;
			else
				return (short)dt.Rows[0]["id"];

		}
		#endregion

		#region getIndexId
		/// <summary>
		/// Returns the indid of the named index on the named table, or -1 when there is no match.
		/// As with colid, the boxed value is a smallint, so it is unboxed as short.
		/// </summary>
		private int getIndexId(string in_ServerName, string in_DBName, string in_TableName, string in_IndexName)
		{
			string query = " SELECT sysindex.indid as id";
		query = query + " FROM            [" + escapeSqlIdentifier(in_ServerName) +"].[" + escapeSqlIdentifier(in_DBName) +"].dbo.sysobjects as sysobj INNER JOIN";
		query = query + " [" + escapeSqlIdentifier(in_ServerName) +"].[" + escapeSqlIdentifier(in_DBName) +"].dbo.sysindexes as sysindex ON sysobj.id = sysindex.id";
			query = query + " WHERE sysobj.name = '" + escapeSqlLiteral(in_TableName) + "' AND sysindex.name = '" + escapeSqlLiteral(in_IndexName) + "'";
			DataTable dt = SQLDataManager.GetQuery(query);
			
			if (dt.Rows.Count == 0)
				return -1;
			else
				return (short)dt.Rows[0]["id"];

		}
		#endregion

		#region add to List Functions
		/// <summary>
		/// Wraps plain script text in a ScriptData entry and appends it to the instance list
		/// m_ScriptList.
		/// </summary>
		private void addScript(string in_ObjectName, ElementType in_ElementType, string in_Action,string in_Script)
		{
			ScriptData scriptData = new ScriptData();
			scriptData.ObjectName = in_ObjectName;
			scriptData.ElementType = in_ElementType;
			scriptData.Action = in_Action;
			scriptData.Script = in_Script;

			m_ScriptList.Add(scriptData);
		}


		/// <summary>
		/// Wraps the body in batches that set QUOTED_IDENTIFIER and ANSI_NULLS before it and set
		/// them again after it. SQL Server stores both settings with modules such as procedures and
		/// views when they are created, so they must be in force in the batch that runs the body.
		/// </summary>
		private void addScriptWithFlags(string in_ObjectName, ElementType in_ElementType, string in_Action,string in_Script)
		{
			ScriptData scriptData = new ScriptData();
			scriptData.ObjectName = in_ObjectName;
			scriptData.ElementType = in_ElementType;
			scriptData.Action = in_Action;

			in_Script = "SET QUOTED_IDENTIFIER ON " + System.Environment.NewLine + "GO" + System.Environment.NewLine + "SET ANSI_NULLS ON" + System.Environment.NewLine + "GO" + System.Environment.NewLine + in_Script;
			in_Script = in_Script + System.Environment.NewLine + "SET QUOTED_IDENTIFIER OFF " + 
									System.Environment.NewLine + "GO" + System.Environment.NewLine + "SET ANSI_NULLS ON" + System.Environment.NewLine + "GO" +System.Environment.NewLine;

			scriptData.Script = in_Script;

			m_ScriptList.Add(scriptData);
		}


		/// <summary>
		/// Same as the m_ScriptList overload, but appends to the caller's list.
		/// </summary>
		private void addScript(ArrayList inScriptList,string in_ObjectName, ElementType in_ElementType, string in_Action,string in_Script)
		{
			ScriptData scriptData = new ScriptData();
			scriptData.ObjectName = in_ObjectName;
			scriptData.ElementType = in_ElementType;
			scriptData.Action = in_Action;
			scriptData.Script = in_Script;
			inScriptList.Add(scriptData);
		}

		/// <summary>
		/// Adds a ScriptWarning carrying the message and its level to the caller's list. The
		/// walkers print it as a comment rather than run it.
		/// </summary>
		private void addScript(ArrayList inScriptList,string in_ObjectName, ElementType in_ElementType, string in_Action,string in_sWarning, int inILevel)
		{
			ScriptWarning scriptData = new ScriptWarning(in_ObjectName,in_ElementType,in_Action,in_sWarning, inILevel);
			inScriptList.Add(scriptData);
		}

		/// <summary>
		/// Adds a ScriptWarning to m_ScriptList.
		/// </summary>
		private void addScript(string in_ObjectName, ElementType in_ElementType, string in_Action,string in_sWarning, int inILevel)
		{
			ScriptWarning scriptData = new ScriptWarning(in_ObjectName,in_ElementType,in_Action,in_sWarning, inILevel);
			m_ScriptList.Add(scriptData);
		}


		/// <summary>
		/// Adds a ScriptDataList whose Script is itself a list of entries. getMigrateScript
		/// recurses into it one level deeper.
		/// </summary>
		private void addScript(string in_ObjectName, ElementType in_ElementType, string in_Action,ArrayList in_Script)
		{
			ScriptDataList scriptData = new ScriptDataList();
			scriptData.ObjectName = in_ObjectName;
			scriptData.ElementType = in_ElementType;
			scriptData.Action = in_Action;
			scriptData.Script = in_Script;

			m_ScriptList.Add(scriptData);
		}
		#region addScriptLocal
		/// <summary>
		/// Appends a ScriptData entry to the given list.
		/// </summary>
		private void addScriptLocal(System.Collections.ArrayList in_ScriptList, string in_ObjectName, ElementType in_ElementType, string in_Action,string in_Script)
		{
			ScriptData scriptData = new ScriptData();
			scriptData.ObjectName = in_ObjectName;
			scriptData.ElementType = in_ElementType;
			scriptData.Action = in_Action;
			scriptData.Script = in_Script;

			in_ScriptList.Add(scriptData);
		}
		#endregion
		#endregion
		private void getServerMigrateScript(System.Collections.ArrayList in_ScriptList, System.Text.StringBuilder in_SB, string in_ParentObjectName,int lLevel, ArrayList in_AllMessage, ArrayList in_Command, 
			ArrayList in_Warning)
		{
			addMigrationScriptHeader(ref in_SB);

			for (int i = 0; i < in_ScriptList.Count; i++)
			{
				ScriptData scriptData = in_ScriptList[i] as ScriptData;
				if (scriptData != null)
				{	
					if (scriptData.Script != null && scriptData.Script.Trim() != string.Empty)
					{
						// The post-increment uses the current counter value: if m_iAllStep is 5,
						// the message says "Step 5" and the field becomes 6.
						string sTemp = string.Format("Step {0}:Command {1} - {2} {3} object",(m_iAllStep++),scriptData.ObjectName, scriptData.Action,scriptData.ElementType); 
						in_AllMessage.Add(sTemp);
						in_Command.Add(sTemp);
						in_SB.Append(scriptData.Script);
					}
				}
				else
				{
					ScriptWarning scriptWarning = in_ScriptList[i] as ScriptWarning;
					if (scriptWarning != null)
					{
						if (scriptWarning.sWarning != null && scriptWarning.sWarning.Trim() != string.Empty)
						{
							string sTemp = string.Format("Step {0}:Warning {1}) - {2}",(m_iAllStep++),scriptWarning.iLevel.ToString(),scriptWarning.sWarning); 
							in_AllMessage.Add(sTemp);
							in_Warning.Add(sTemp);
							in_SB.Append("/* " + sTemp + " */" + System.Environment.NewLine);
						}
					}
				}
			}
		}
		/// <summary>
		/// Follows the same steps as getServerMigrateScript: header, verbatim scripts and warning
		/// comments, with nested lists passed over.
		/// </summary>
		private void getDBPropertiesMigrateScript(System.Collections.ArrayList in_ScriptList, System.Text.StringBuilder in_SB, string in_ParentObjectName,int lLevel, ArrayList in_AllMessage, ArrayList in_Command, 
			ArrayList in_Warning)
		{
			addMigrationScriptHeader(ref in_SB);

			for (int i = 0; i < in_ScriptList.Count; i++)
			{
				ScriptData scriptData = in_ScriptList[i] as ScriptData;
				if (scriptData != null)
				{	
					if (scriptData.Script != null && scriptData.Script.Trim() != string.Empty)
					{
						string sTemp = string.Format("Step {0}:Command {1} - {2} {3} object",(m_iAllStep++),scriptData.ObjectName, scriptData.Action,scriptData.ElementType); 
						in_AllMessage.Add(sTemp);
						in_Command.Add(sTemp);
						in_SB.Append(scriptData.Script);
					}
				}
				else
				{
					ScriptWarning scriptWarning = in_ScriptList[i] as ScriptWarning;
					if (scriptWarning != null)
					{
						if (scriptWarning.sWarning != null && scriptWarning.sWarning.Trim() != string.Empty)
						{
							string sTemp = string.Format("Step {0}:Warning {1}) - {2}",(m_iAllStep++),scriptWarning.iLevel.ToString(),scriptWarning.sWarning); 
							in_AllMessage.Add(sTemp);
							in_Warning.Add(sTemp);
							in_SB.Append("/* " + sTemp + " */" + System.Environment.NewLine);
						}
					}
				}
			}
		}
		/// <summary>
		/// At level 0 this writes the whole script frame. Each step is wrapped with a progress
		/// print and error capture. Nested lists recurse with lLevel + 1, which appends only their
		/// steps into the same builder and message lists.
		/// </summary>
		private void getMigrateScript(System.Collections.ArrayList in_ScriptList, System.Text.StringBuilder in_SB, 
			string in_ParentObjectName,int lLevel, ArrayList in_AllMessage, ArrayList in_Command, 
										ArrayList in_Warning)
		{
			try
			{
				// Only the outermost call writes the setup, so recursive calls do not repeat it.
				if (lLevel == 0)
				{
					
					addMigrationScriptHeader(ref in_SB);

					in_SB.Append("SET NOCOUNT ON" +System.Environment.NewLine);
					// Rolls back any transaction the session already has open before the migration
					// starts.
					in_SB.Append("IF (@@TRANCOUNT > 0 ) ROLLBACK" +System.Environment.NewLine);
					in_SB.Append("GO" +System.Environment.NewLine);
					in_SB.Append("IF EXISTS (SELECT * FROM tempdb..sysobjects WHERE id=OBJECT_ID('tempdb..#tmpActionMode')) DROP TABLE #tmpActionMode" +System.Environment.NewLine);
					in_SB.Append("GO" +System.Environment.NewLine);
					// #tmpActionMode holds a single bit that every step checks. Changing the
					// inserted 1 to 0 runs the steps without transactions.
					in_SB.Append("CREATE TABLE #tmpActionMode ([Transactional] bit)" +System.Environment.NewLine);
					in_SB.Append(System.Environment.NewLine);
					in_SB.Append("/* Use the [Transactional] field to change the migration actions execution mode" +System.Environment.NewLine);
					in_SB.Append(" Transactional action = 1, Non transactional action = 0                                                                  */" +System.Environment.NewLine);
					in_SB.Append("INSERT #tmpActionMode SELECT [Transactional] = 1 " +System.Environment.NewLine);
					in_SB.Append("GO" +System.Environment.NewLine);
					in_SB.Append(System.Environment.NewLine);
					in_SB.Append("IF EXISTS (SELECT * FROM tempdb..sysobjects WHERE id=OBJECT_ID('tempdb..#tmpErrors')) DROP TABLE #tmpErrors" +System.Environment.NewLine);
					in_SB.Append("GO" +System.Environment.NewLine);
					// #tmpErrors gathers the error number and a description for each failed step.
					// The footer and the permission block read it.
					in_SB.Append("CREATE TABLE #tmpErrors (Error int,[Action] text)" +System.Environment.NewLine);
					in_SB.Append("GO" +System.Environment.NewLine);
					// With XACT_ABORT OFF, a runtime error in a step leaves the batch running, so the
					// step's @@ERROR check can log it and roll the transaction back.
					in_SB.Append("SET XACT_ABORT OFF" +System.Environment.NewLine);
					in_SB.Append("GO" +System.Environment.NewLine);
					// The outer transaction is opened only in transactional mode.
					in_SB.Append("IF EXISTS(select * from #tmpActionMode where [Transactional] = 1) " +System.Environment.NewLine);
					in_SB.Append("BEGIN TRANSACTION" +System.Environment.NewLine);
					in_SB.Append("GO" +System.Environment.NewLine);
					in_SB.Append("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED" +System.Environment.NewLine);
					in_SB.Append("GO" +System.Environment.NewLine);

				}
				for (int i = 0; i < in_ScriptList.Count; i++)
				{
					ScriptData scriptData = in_ScriptList[i] as ScriptData;
					if (scriptData != null)
					{	
						if (scriptData.Script != null && scriptData.Script.Trim() != string.Empty)
						{
							string sTemp = string.Format("Step {0}:Command {1} - {2} {3} object",(m_iAllStep++),scriptData.ObjectName, scriptData.Action,scriptData.ElementType); 
							in_AllMessage.Add(sTemp);
							in_Command.Add(sTemp);
							in_SB.Append("/* " + sTemp + " */" +System.Environment.NewLine);
							// A failed step rolls back the whole transaction, which leaves
							// @@TRANCOUNT at 0. This line opens a new transaction so later steps
							// still run inside one.
							in_SB.Append("IF @@TRANCOUNT = 0 and EXISTS(select * from #tmpActionMode where [Transactional] = 1) " +System.Environment.NewLine);
							in_SB.Append("BEGIN TRANSACTION" +System.Environment.NewLine);
							in_SB.Append("GO" +System.Environment.NewLine);
							// The step text is escaped because it is placed inside a Print
							// literal.
							in_SB.Append("Print '" + escapeSqlLiteral(sTemp) + "'" +System.Environment.NewLine);
							in_SB.Append("GO" +System.Environment.NewLine);
							in_SB.Append(scriptData.Script + System.Environment.NewLine);
							// @@ERROR is copied at once because any later statement resets it. The
							// declaration is valid in each step because every step ends with GO
							// and starts a new batch.
							in_SB.Append("DECLARE @ERROR_NUM int" +System.Environment.NewLine);
							in_SB.Append("SET @ERROR_NUM = @@ERROR" +System.Environment.NewLine);
							in_SB.Append("IF (@ERROR_NUM!= 0  and EXISTS(select * from #tmpActionMode where [Transactional] = 1)) ROLLBACK TRANSACTION" +System.Environment.NewLine);
							// Records the failure with the object name, action and element type,
							// so the footer can report which step failed.
							in_SB.Append("IF @ERROR_NUM <> 0 INSERT INTO #tmpErrors(Error,[Action]) select @ERROR_NUM,'" + escapeSqlLiteral(scriptData.ObjectName) + " - " + escapeSqlLiteral(scriptData.Action) + " " + scriptData.ElementType + " object ' " + System.Environment.NewLine);
							in_SB.Append("GO" +System.Environment.NewLine);
						}
					}
					else
					{
						ScriptWarning scriptWarning = in_ScriptList[i] as ScriptWarning;
						if (scriptWarning != null)
						{
							if (scriptWarning.sWarning != null && scriptWarning.sWarning.Trim() != string.Empty)
							{
								string sTemp = string.Format("Step {0}:Warning {1}) - {2}",(m_iAllStep++),scriptWarning.iLevel.ToString(),scriptWarning.sWarning); 
								in_AllMessage.Add(sTemp);
								in_Warning.Add(sTemp);
								in_SB.Append("/* " + sTemp + " */" + System.Environment.NewLine);
							}
						}
						else
						{
							ScriptDataList scriptDataList = in_ScriptList[i] as ScriptDataList;
							if (scriptDataList != null)
							{
								// A nested list gets a comment header, then its entries are
								// emitted inline with the same counters and message lists, without
								// a second frame.
								in_SB.Append("/* " + scriptDataList.ObjectName + " - " + scriptDataList.Action + " " + scriptDataList.ElementType + " object */" + System.Environment.NewLine);

								if (scriptDataList.ObjectName == "t_role")
								{
									Console.WriteLine("fgfgfg");
								}
								getMigrateScript(scriptDataList.Script,in_SB,scriptDataList.ObjectName,lLevel + 1, 
									in_AllMessage,in_Command,in_Warning);
							}
						}
					}
				}
				// The footer commits only when #tmpErrors is empty. Otherwise it rolls back and
				// lists each failure joined to master..sysmessages for its text.
				if (lLevel == 0)
				{			
					in_SB.Append("IF EXISTS(SELECT * FROM #tmpActionMode WHERE [Transactional] = 1)" +System.Environment.NewLine);
					in_SB.Append("BEGIN" +System.Environment.NewLine);
					in_SB.Append(" IF NOT EXISTS (SELECT * FROM #tmpErrors)" +System.Environment.NewLine);
					in_SB.Append(" BEGIN" +System.Environment.NewLine);
					in_SB.Append("             PRINT '===================================================='" +System.Environment.NewLine);
					in_SB.Append("             PRINT 'The database update succeeded'" +System.Environment.NewLine);
					in_SB.Append("             COMMIT TRANSACTION" +System.Environment.NewLine);
					in_SB.Append(" END" +System.Environment.NewLine);
					in_SB.Append(" ELSE" +System.Environment.NewLine);
					in_SB.Append(" BEGIN" +System.Environment.NewLine);
					in_SB.Append("             PRINT '===================================================='" +System.Environment.NewLine);
					in_SB.Append("             PRINT 'The database update failed'" +System.Environment.NewLine);
					in_SB.Append("             ROLLBACK TRANSACTION" +System.Environment.NewLine);
					in_SB.Append("             SELECT            #tmpErrors.[Action] as [Action]," +System.Environment.NewLine);
					in_SB.Append("             master..sysmessages.error as Error," +System.Environment.NewLine);
					in_SB.Append("             master..sysmessages.[description] as [description] " +System.Environment.NewLine);
					in_SB.Append("             FROM #tmpErrors INNER JOIN master..sysmessages " +System.Environment.NewLine);
					in_SB.Append("             ON #tmpErrors.Error = master..sysmessages.error" +System.Environment.NewLine);
					in_SB.Append(" END" +System.Environment.NewLine);
					in_SB.Append("END" +System.Environment.NewLine);
					in_SB.Append("GO" + System.Environment.NewLine + System.Environment.NewLine);

					// Permission statements are appended only when there are any. They run after
					// the transaction has ended and only if no step logged an error.
					string sPermissionScript = GetComparePermissionScript();

					if (sPermissionScript.Length > 0)
					{
						in_SB.Append("IF NOT EXISTS (SELECT * FROM #tmpErrors)" +System.Environment.NewLine);
						in_SB.Append("BEGIN" +System.Environment.NewLine);
						in_SB.Append(sPermissionScript);
						in_SB.Append("END" +System.Environment.NewLine);
						in_SB.Append("GO" + System.Environment.NewLine + System.Environment.NewLine);
					}

					// #tmpErrors is dropped last, because the permission block still reads it.
					in_SB.Append("DROP TABLE #tmpErrors" +System.Environment.NewLine);
					in_SB.Append("GO" +System.Environment.NewLine);

				}
			}
			catch(Exception e)
			{
				// The exception is written to debug output and then rethrown with its original
				// stack trace.
				Debug.Write(e);
				throw;
			}
		}

	}
	#endregion
}
