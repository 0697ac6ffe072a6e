/*
 * Generates a SQL Server migration script as text and supplies the helpers around it.
 * getDataMigrateScript walks a list of ScriptData, ScriptWarning and ScriptDataList items and
 * appends each non-blank step to a StringBuilder, wrapped in a transaction test and an @@ERROR
 * check. It also records each step title in the caller's message lists. The outermost call (level
 * 0) also writes the header, the temp tables, and the final commit or rollback block. After that
 * it re-grants permissions using GetComparePermissionScript. The other members build command lines
 * for external tools from m_DBDiff.Compared and m_ScriptFileName, reshape script text with string
 * searches and regexes, load migrate data and dependency order, and swap Base and Compare when the
 * comparison is reversed.
 */
#region Using directives

using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PelriLix.Storage;
#endregion

namespace PelriLix
{
	internal partial class DBMigrate
	{
		#region private class for order sctipt

		/// <summary>
		/// One script step: its SQL plus the object name, action and element type that are printed
		/// into the step title and the error row.
		/// </summary>
		private class ScriptData
		{
			public string			ObjectName;
			public ElementType		ElementType;
			public string			Action;
			public string			Script;
			public ScriptData(string sObjectName,ElementType enElementType,string sAction,string sScript)
			{
				ObjectName = sObjectName;
				ElementType = enElementType;
				Action = sAction;
				Script = sScript;
			}
			public ScriptData()
			{
				ObjectName	= string.Empty;
				Action		= string.Empty;
				Script		= string.Empty;
			}
		}

		/// <summary>
		/// A named group whose Script list holds nested items; getDataMigrateScript writes a header
		/// comment for the group and passes the list down one level.
		/// </summary>
		private class ScriptDataList
		{
			public string			ObjectName;
			public ElementType		ElementType;
			public string			Action;
			public ArrayList		Script;
			public ScriptDataList()
			{
			}
		}
		
		/// <summary>
		/// A warning that is written only as a comment in the script and as a message, never as
		/// SQL; the parameterless constructor leaves iLevel at -1.
		/// </summary>
		private class ScriptWarning
		{
			public string			sObjectName;
			public ElementType		enElementType;
			public string			sAction;
			public string			sWarning;
			public int				iLevel;
			public ScriptWarning(string sObjectName,ElementType enElementType,string sAction,string sWarning,int iLevel)
			{
				this.sObjectName		= sObjectName;
				this.enElementType	= enElementType;
				this.sAction		= sAction;
				this.sWarning		= sWarning;
				this.iLevel			= iLevel;
			}
			public ScriptWarning()
			{
				sObjectName		= string.Empty;
				sAction			= string.Empty;
				sWarning		= string.Empty;
				iLevel			= -1;
			}
		}
		#endregion

		#region Private members

		/// <summary>
		/// Member names reach the generated script through ToString() in step titles and #tmpErrors
		/// rows, so renaming a member changes the emitted text.
		/// </summary>
		internal						enum ElementType
		{
			Table=0
			,Column
			,Default
			,Index
			,PrimaryKey
			,Foreign_Key
			,Trigger
			,StoredProcedure
			,Function
			,View
			,Check
			,Constraint
			,Unique
			,DB_Replacement
			,Server_Replacement
			,LinkedServers
			,Databases
			,ServerVersion
		}

		internal enum WarningLevel
		{
			Critical	= 1
			,Normal		= 2
			,Low		= 3
		}

		#endregion

		#region Public Members

		public enum DBMigrateStatusType
		{
			Start
			,InsertDataScript
			,AlterDataScript
			,DropDataScript
			,DropScript
			,AddNewObjectScript
			,AddNewObjectScriptCompleted
			,BackupDatabase
			,BackupDatabaseCompleted
			,RunningMigrate
			,End
		}

		#endregion


		/// <summary>
		/// lLevel 0 marks the outermost call, and only that call writes the header and the footer.
		/// Items that are none of the three private classes are skipped without a message.
		/// </summary>
		private void getDataMigrateScript(ArrayList in_DMScriptList
			,StringBuilder in_DMBuilder
			,string in_DMParentObjectName
			,int lLevel
			,ArrayList in_DMAllMessage
			,ArrayList in_DMCommand
			,ArrayList in_DMWarning
			)
		{
			if(lLevel==0)
			{
				addMigrationScriptHeader(ref in_DMBuilder);
				in_DMBuilder.Append("SET NOCOUNT ON" + Environment.NewLine);

				// Each temp table is dropped if it exists before it is created, so the script can
				// be run again in the same session; GO ends the batch so the CREATE compiles after
				// the DROP.
				in_DMBuilder.Append("IF EXISTS (SELECT * FROM tempdb..sysobjects WHERE id=OBJECT_ID('tempdb..#tmpActionMode')) DROP TABLE #tmpActionMode" + Environment.NewLine);
				in_DMBuilder.Append("GO" + Environment.NewLine);
				// The table is created empty and nothing here inserts into it, so every
				// "[Transactional] = 1" test is false until someone adds that row by hand, as the
				// comment written next invites.
				in_DMBuilder.Append("CREATE TABLE #tmpActionMode ([Transactional] bit)" + Environment.NewLine+Environment.NewLine);

				in_DMBuilder.Append("/* Use the [Transactional] field to change the migration actions execution mode" + Environment.NewLine);
				in_DMBuilder.Append("   Transactional action = 1, Non transactional action = 0                                                                  */" + Environment.NewLine);

				in_DMBuilder.Append("IF EXISTS (SELECT * FROM tempdb..sysobjects WHERE id=OBJECT_ID('tempdb..#tmpErrors')) DROP TABLE #tmpErrors" + Environment.NewLine);
				in_DMBuilder.Append("GO" + Environment.NewLine);
				in_DMBuilder.Append("CREATE TABLE #tmpErrors (Error int,[Action] text)" + Environment.NewLine);
				in_DMBuilder.Append("GO" + Environment.NewLine);

				// With XACT_ABORT OFF, a runtime error in a step leaves the batch running, so the
				// step's @@ERROR check can log it and roll the transaction back.
				in_DMBuilder.Append("SET XACT_ABORT OFF" + Environment.NewLine);
				in_DMBuilder.Append("GO" + Environment.NewLine);
				in_DMBuilder.Append("IF EXISTS(select * from #tmpActionMode where [Transactional] = 1) BEGIN TRANSACTION" + Environment.NewLine);
				in_DMBuilder.Append("GO" + Environment.NewLine);
				in_DMBuilder.Append("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED" + Environment.NewLine);
				in_DMBuilder.Append("GO" + Environment.NewLine);
			}
			// m_iAllStep is a field, not a local, so step numbers continue across nested calls and
			// across the whole script.
			for (int i=0;i<in_DMScriptList.Count;i++)
			{
				ScriptData					objScriptData = in_DMScriptList[i] as ScriptData;
				if(objScriptData != null)
				{
					// Blank scripts are skipped before the counter is incremented, so they leave
					// no gap in the step numbering.
					if(objScriptData.Script.Trim() != string.Empty)
					{

						// Example: with m_iAllStep at 3, ObjectName "Orders", Action "Drop" and
						// ElementType Table, the title is "Step 3:Command Orders - Drop Table
						// object" and the counter moves to 4.
						string					sTitle = string.Format("Step {0}:Command {1} - {2} {3} object",m_iAllStep++,objScriptData.ObjectName,objScriptData.Action,objScriptData.ElementType.ToString());

						in_DMAllMessage.Add(sTitle);
						in_DMCommand.Add(sTitle);

						in_DMBuilder.Append("/* "+sTitle + " */" + Environment.NewLine);
						// If an earlier step rolled back, @@TRANCOUNT is 0, so this reopens a
						// transaction before the next step in transactional mode.
						in_DMBuilder.Append("IF @@TRANCOUNT = 0 and EXISTS (select * from #tmpActionMode where [Transactional] = 1) " + Environment.NewLine);
						in_DMBuilder.Append("BEGIN TRANSACTION" + Environment.NewLine);
						in_DMBuilder.Append("GO" + Environment.NewLine);
						in_DMBuilder.Append("Print '" + sTitle + "'" + Environment.NewLine);
						in_DMBuilder.Append("GO" + Environment.NewLine);

						in_DMBuilder.Append(objScriptData.Script + Environment.NewLine);
						// The DECLARE can repeat in every step because the GO written after each
						// step starts a new batch with a fresh variable scope.
						in_DMBuilder.Append("DECLARE @ERROR_NUM int" + Environment.NewLine);
						// @@ERROR is read directly after the step's SQL, so it reflects only the
						// last statement of that SQL.
						in_DMBuilder.Append("SET @ERROR_NUM = @@ERROR" + Environment.NewLine);
						in_DMBuilder.Append("IF  @ERROR_NUM!= 0 and (EXISTS(select * from #tmpActionMode where [Transactional] = 1) ) ROLLBACK TRANSACTION" + Environment.NewLine);
						// A row in #tmpErrors is what the footer later uses to choose between
						// commit and rollback and to skip the permission grants.
						in_DMBuilder.Append("IF @ERROR_NUM <> 0 INSERT INTO #tmpErrors(Error,[Action]) select @ERROR_NUM,'" +
							objScriptData.ObjectName +
							" - " +
							objScriptData.Action +
							" " +
							objScriptData.ElementType.ToString() +
							" object ' "
							+ Environment.NewLine);
						in_DMBuilder.Append("GO" + Environment.NewLine);
					}
				}
				else
				{
					// Example warning title: with counter 5 and iLevel 1, the title is "Step
					// 5:Warning 1) - " followed by the warning text.
					ScriptWarning			objScriptWarning = in_DMScriptList[i] as ScriptWarning;
					if(objScriptWarning != null && objScriptWarning.sWarning.Trim() != string.Empty)
					{
						string				sTitle = string.Format("Step {0}:Warning {1}) - {2}",m_iAllStep++,objScriptWarning.iLevel.ToString(),objScriptWarning.sWarning);
						in_DMAllMessage.Add(sTitle);
						in_DMWarning.Add(sTitle);
						in_DMBuilder.Append("/* "+sTitle + " */" + Environment.NewLine);
					}

					ScriptDataList				objScriptDataList = in_DMScriptList[i] as ScriptDataList;
					if(objScriptDataList != null)
					{
						in_DMBuilder.Append("/* "+objScriptDataList.ObjectName + " - " + objScriptDataList.Action + " " + objScriptDataList.ElementType.ToString() + " object */" + Environment.NewLine);
						// The group's own title is only a script comment; the numbered step titles
						// come from the nested items.
						getMigrateScript(objScriptDataList.Script,in_DMBuilder,objScriptDataList.ObjectName,lLevel+1,in_DMAllMessage
							,in_DMCommand,in_DMWarning);
					}
				}
			}
			if(lLevel==0)
			{
				// The final commit or rollback only applies in transactional mode; otherwise each
				// step has already taken effect on its own.
				in_DMBuilder.Append("IF EXISTS(SELECT * FROM #tmpActionMode WHERE [Transactional] = 1)" + Environment.NewLine);
				in_DMBuilder.Append("BEGIN" + Environment.NewLine);
				in_DMBuilder.Append("   IF NOT EXISTS (SELECT * FROM #tmpErrors)" + Environment.NewLine);
				in_DMBuilder.Append("   BEGIN" + Environment.NewLine);
				in_DMBuilder.Append("               PRINT '====================================================\'" + Environment.NewLine);
				in_DMBuilder.Append("               PRINT 'The database update succeeded'" + Environment.NewLine);
				in_DMBuilder.Append("               COMMIT TRANSACTION" + Environment.NewLine);
				in_DMBuilder.Append("   END" + Environment.NewLine);
				in_DMBuilder.Append("   ELSE" + Environment.NewLine);
				in_DMBuilder.Append("   BEGIN" + Environment.NewLine);
				in_DMBuilder.Append("               PRINT '====================================================\'" + Environment.NewLine);
				in_DMBuilder.Append("               PRINT 'The database update failed'" + Environment.NewLine);
				in_DMBuilder.Append("               ROLLBACK TRANSACTION" + Environment.NewLine);
				// Error numbers are joined to master..sysmessages so the failure report shows each
				// message's description next to the action.
				in_DMBuilder.Append("               SELECT            #tmpErrors.[Action] as [Action]," + Environment.NewLine);
				in_DMBuilder.Append("               master..sysmessages.error as Error," + Environment.NewLine);
				in_DMBuilder.Append("               master..sysmessages.[description] as [description] " + Environment.NewLine);
				in_DMBuilder.Append("               FROM #tmpErrors INNER JOIN master..sysmessages " + Environment.NewLine);
				in_DMBuilder.Append("               ON #tmpErrors.Error = master..sysmessages.error" + Environment.NewLine);
				in_DMBuilder.Append("   END" + Environment.NewLine);
				in_DMBuilder.Append("END" + Environment.NewLine);
				in_DMBuilder.Append("GO" + Environment.NewLine + Environment.NewLine);


				// Permissions are re-granted only when no step logged an error, whether or not
				// transactional mode is on.
				in_DMBuilder.Append("IF NOT EXISTS (SELECT * FROM #tmpErrors)" + Environment.NewLine);
				in_DMBuilder.Append("BEGIN" + Environment.NewLine);
				in_DMBuilder.Append("PRINT 'Set old Permissions'" + Environment.NewLine);
				in_DMBuilder.Append(GetComparePermissionScript());
				in_DMBuilder.Append("END" + Environment.NewLine);
				in_DMBuilder.Append("GO" + Environment.NewLine + Environment.NewLine);


				in_DMBuilder.Append("DROP TABLE #tmpErrors" + Environment.NewLine);
				in_DMBuilder.Append("GO" + Environment.NewLine);
			}
		}


		/// <summary>
		/// Returns GRANT statements for the objects listed in
		/// m_DBMigrateHelper.AllDifferentObjects, read from the Compared database. If that list is
		/// empty it returns an empty string without querying.
		/// </summary>
		string GetComparePermissionScript()
		{

			string strComparedColumnsList = string.Empty;
			StringBuilder SBQueryServer = new StringBuilder();

			DBDSPermission dsPermission = null;


			strComparedColumnsList = Util.ConvertArrayToStringList(this.m_DBMigrateHelper.AllDifferentObjects);

			if(strComparedColumnsList != string.Empty)
			{
				dsPermission = SQLDataManager.SPGetPermission(m_DBDiff.Compared.ServerName,
					m_DBDiff.Compared.DBName,
					m_DBDiff.Compared.UserName,
					m_DBDiff.Compared.Password,
					m_DBDiff.Compared.IsNTAuthentication,
					m_DBDiff.Compared.DBVersion,
					strComparedColumnsList);
			}
			else
				return string.Empty;

			// The heading lines are added only when at least one permission row exists, so an
			// empty result yields an empty string.
			if(dsPermission.Permission.Rows.Count>0)
			{
				SBQueryServer.Append("        /* Granting Permissions */"+Environment.NewLine);
				SBQueryServer.Append("        PRINT 'Granting Permissions'"+Environment.NewLine);
			}


			foreach (DBDSPermission.PermissionRow prow in dsPermission.Permission.Rows)
			{
				// Example: GrantedAction SELECT, Name Orders, Grantee app and Grantor dbo give "
				// GRANT SELECT ON [Orders] TO [app] AS dbo" followed by a newline.
				string sTitle = "    GRANT {0} ON [{1}] TO [{2}] AS {3} {4}";

				string s = string.Format(sTitle,
					prow.GrantedAction,
					prow.Name,
					prow.Grantee,
					prow.Grantor,
					Environment.NewLine);

				SBQueryServer.Append(s);
			}

			return SBQueryServer.ToString();
		}

		/// <summary>
		/// Passes all connection and default-value arguments to SQLDataManager.SPMigrateTableData,
		/// which fills a new DBDSMigrateData. The same instance is stored in m_dsMigrateData and
		/// returned, and the status comes back through iRetVal.
		/// </summary>
		private DBDSMigrateData GetMigrateData(
			string inStrBaseServerName,
			string inStrBaseDBName,
			string inStrBaseDBUserName,
			string inStrBasePassword,
			int inIntBaseVersion,
			bool inBNTBaseAuthentication,
			string inStrCompareServerName,
			string inStrCompareDBName,
			string inStrCompareDBUserName,
			string inStrComparePassword,
			int inIntCompareVersion,
			bool inBNTCompareAuthentication,
			string inStrCollation,
			string inStrBaseTableList,
			string inStrCompareTableList,
			int inIntDataMigrationOption,
			string inStrDefaultString,
			string inStrDefaultNumeric,
			string inStrDefaultDateTime,
			string inStrDefaultBinary,
			ref int iRetVal)
		{
			m_dsMigrateData = new DBDSMigrateData();
			SQLDataManager.SPMigrateTableData(inStrBaseServerName,
				inStrBaseDBName,
				inStrBaseDBUserName,
				inStrBasePassword,
				inIntBaseVersion,
				inBNTBaseAuthentication,
				inStrCompareServerName,
				inStrCompareDBName,
				inStrCompareDBUserName,
				inStrComparePassword,
				inIntCompareVersion,
				inBNTCompareAuthentication,
				inStrCollation,
				inStrBaseTableList,
				inStrCompareTableList,
				m_dsMigrateData, 
				inIntDataMigrationOption, 
				inStrDefaultString,
				inStrDefaultNumeric,
				inStrDefaultDateTime,
				inStrDefaultBinary,
				ref iRetVal);

			return m_dsMigrateData;	

		}

		#region Private functions

		private string getDeploymentPackager()
		{
			return Util.DEPLOYMENT_PACKAGER_NAME;	
		}

		//-----------------------------------------------------------------------
		private string getExternalSQLEditor()
		{
			string	strRetVal		= Util.m_strSQLServerSetupPath;
			FileInfo MyFile			= new FileInfo(strRetVal+"\\Binn\\iSQLw.exe");
			
			strRetVal               = (MyFile.Exists)? MyFile.FullName : string.Empty;
			
			return strRetVal;
		}

		//-----------------------------------------------------------------------
		private string getExternalSQLEditorFlags()
		{
			string strRetVal  = string.Empty;
			
			// Example: with Windows authentication on server SRV1 the result is " -FU -SSRV1 -E";
			// otherwise the user and password are passed with -U and -P.
			if(m_DBDiff.Compared.IsNTAuthentication)
				strRetVal = string.Format(" -FU -S{0} -E",
					m_DBDiff.Compared.ServerName);
			else
				strRetVal = string.Format(" -FU -S{0} -U{1} -P{2}",
					m_DBDiff.Compared.ServerName,
					m_DBDiff.Compared.UserName,
					m_DBDiff.Compared.Password);

			return strRetVal;
		}
		//-----------------------------------------------------------------------

		private string getExternalSQLEditorDataFile()
		{
			string strRetVal  = string.Empty;
			// The file name is quoted so a path containing spaces stays one argument.
			strRetVal = string.Format(" -f \"{0}\"",
				m_ScriptFileName);
			return strRetVal;
		}

		private string getDeploymentPackagerFlags()
		{
			string strRetVal  = string.Empty;

			// Every ".sql" in the path is replaced, e.g. "C:\out\mig.sql" becomes
			// "C:\out\mig.wsf".
			string DNTFileName = m_ScriptFileName.Replace(".sql", ".wsf");
			// "Win" or "Sql" follows the Compared connection's authentication mode; the user and
			// password are passed either way.
			string Auth        = m_DBDiff.Compared.IsNTAuthentication?"Win":"Sql";
			
			strRetVal = string.Format(" /SQLInstance:\"{0}\" /DatabaseName:\"{1}\" /MigrationScriptFile:\"{2}\" /DeploymentOutputFile:\"{3}\" /Auth:\"{4}\" /SQLUser:\"{5}\" /SQLPassword:\"{6}\" ",
									   m_DBDiff.Compared.ServerName,
				                       m_DBDiff.Compared.DBName,
				                       m_ScriptFileName,
				                       DNTFileName,
									   Auth,
									   m_DBDiff.Compared.UserName,
									   m_DBDiff.Compared.Password);
			return strRetVal;
		}

		/// <summary>
		/// Writes a block comment that opens the script, holding an edition line, the current
		/// Windows user name and the local date and time.
		/// </summary>
		private void addMigrationScriptHeader(ref StringBuilder in_SBHeader)
		{
			in_SBHeader.Append("/************************************************************************************ "+Environment.NewLine+Environment.NewLine);

			// The edition line depends on whether that bit is set in the license features.
			if ((m_DBDiff.ManageLicense.Features & 2) != 0)
			{
				in_SBHeader.Append("This script was generated by garraNo professional edition \n\n");
			}
			else
			{
				in_SBHeader.Append("This script was generated by garraNo standard edition \n\n");
			}
			in_SBHeader.Append("User " +System.Environment.UserName+Environment.NewLine + Environment.NewLine
				+ "Date " + System.DateTime.Now.ToShortDateString() + ' ' + System.DateTime.Now.ToLongTimeString() +Environment.NewLine+ Environment.NewLine);

			in_SBHeader.Append("*************************************************************************************/"+Environment.NewLine);
		}

		/// <summary>
		/// Returns its argument unchanged.
		/// </summary>
		private string getDefaultValue(string in_StrDefaultValue)
		{
			string strRetValue = in_StrDefaultValue;
			return strRetValue;
		}

		/// <summary>
		/// Wraps an Add or Drop script in an existence test on sysobjects by name; any other action
		/// returns the script unchanged. Quotes in the object name are doubled so the name stays a
		/// valid string literal.
		/// </summary>
		private string addMainObjectIfExistPhrase(string inStrScript,ScriptAction inEnScriptAction,string inStrObjectName)
		{
			string sSafeObjectName		= inStrObjectName == null ? null : inStrObjectName.Replace("'","''");

			if(inEnScriptAction == ScriptAction.Add)
			{
				// For Add, the whole script becomes the string argument of EXECUTE, so its quotes
				// are doubled before any positions are searched.
				inStrScript				= inStrScript.Replace("'","''");

				// The guard goes before the first "create", found case-insensitively. If the text
				// has no "create", IndexOf returns -1 and Insert throws.
				inStrScript				= inStrScript.Insert(inStrScript.ToLower().IndexOf("create"), string.Format("If not exists(Select * from sysobjects where name = '{0}') {1} EXECUTE (' ",sSafeObjectName,Environment.NewLine));
				// The closing "')" is inserted six characters before the first "SET
				// QUOTED_IDENTIFIER OFF", and this search is case-sensitive.
				inStrScript				= inStrScript.Insert(inStrScript.IndexOf("SET QUOTED_IDENTIFIER OFF") - 6,"')" + Environment.NewLine);
			}
			else if(inEnScriptAction == ScriptAction.Drop)
			{
				// For Drop, the guard goes before the first "drop", found case-insensitively, and
				// a newline is appended after the whole script.
				inStrScript				= inStrScript.Insert(inStrScript.ToLower().IndexOf("drop"), string.Format("If exists(Select * from sysobjects where name = '{0}' )",sSafeObjectName))+
											Environment.NewLine;
			}

			return inStrScript;
		}
		#endregion

		#region Replace and extract parts of the scripts


		/// <summary>
		/// Replace the constraint part 
		/// </summary>
		/// <param name="strSource">the script sql</param>
		/// <returns></returns>
		private string ReplaceConstraintPart(string strSource)
		{
			// Removes inline CONSTRAINT clauses one at a time, searching case-insensitively until
			// no "CONSTRAINT " remains. iLastPart holds the previous cut position; when the kept
			// text's last comma sits exactly there, the text is shortened to just before that
			// comma.
			int			iLastPart = 0;

			while(strSource.ToUpper().IndexOf("CONSTRAINT ")!= -1)
			{
				string	sPartOne = strSource.Substring(0, strSource.ToUpper().IndexOf("CONSTRAINT "));
					
				if(sPartOne.LastIndexOf(",") == iLastPart)
				{
					sPartOne = strSource.Substring(0, sPartOne.LastIndexOf(",")-1);
				}

				string	sPartTwo = strSource.Substring(strSource.ToUpper().IndexOf("CONSTRAINT "));

				// A PRIMARY KEY that appears before any ")" after the keyword makes the cut run to
				// the last ")" of the text, so the column list in parentheses is removed too.
				if(sPartTwo.ToUpper().IndexOf("PRIMARY KEY")!=-1 && sPartTwo.Substring(0,sPartTwo.ToUpper().IndexOf("PRIMARY KEY")).IndexOf(")")==-1)
				{
					if(sPartTwo.LastIndexOf(")")!=-1)	
						sPartTwo = sPartTwo.Substring(sPartTwo.LastIndexOf(")"));
				}
				else
				{
					// Any other constraint is cut up to its next comma, or, failing that, to the
					// last ")".
					if(sPartTwo.IndexOf(",")!=-1)	
						sPartTwo = sPartTwo.Substring(sPartTwo.IndexOf(","));
					else
						if(sPartTwo.LastIndexOf(")")!=-1)	
							sPartTwo = sPartTwo.Substring(sPartTwo.LastIndexOf(")"));
				}
				iLastPart		= sPartOne.Length;
				strSource		= sPartOne + sPartTwo;

			}//end while 

			return strSource;
		}

		/// <summary>
		/// Replace the foreign key part
		/// </summary>
		/// <param name="strSource">the script sql</param>
		/// <returns></returns>
		private string ReplaceForeignKeyPart(string strSource)
		{
			// Removes a comma-led "CONSTRAINT ... FOREIGN KEY" clause whose parentheses span
			// exactly three lines. "." does not match newlines here, so CONSTRAINT and FOREIGN KEY
			// must be on the same line.
			Regex	fk = new Regex(@",\s*\r?\n\s*CONSTRAINT(.*)FOREIGN KEY\s*\r?\n\s*\(\s*\r?\n\s*(.*)\s*\r?\n\s*(.*)\s*\r?\n\s*(.*)\s*\r?\n\s*\)");
			return fk.Replace(strSource , " ");
		}

		/// <summary>
		/// Replace the empty line in script 
		/// </summary>
		/// <param name="strSource">the script sql</param>
		/// <returns></returns>
		private string ReplaceEmptyLineInScript(string strSource)
		{
			// \s* also matches line breaks, so any run of blank lines after GO collapses to a
			// single "GO\r\n".
			return Regex.Replace(strSource,@"GO\s*\r?\n\s*\r?\n","GO\r\n");
		}

		/// <summary>
		/// Extract pert of script by leading and trailing words
		/// </summary>
		/// <param name="strSource">the script sql</param>
		/// <param name="strStarted">the starting string(leading)</param>
		/// <param name="strEnded">the ending string </param>
		/// <returns></returns>
		private string ExtractPartOFScript(string strSource,string strStarted,string strEnded)
		{
			// Builds a regex from the leading words and returns the first match, or an empty
			// string when nothing matches. Example: strStarted "CREATE TABLE" and strEnded "GO"
			// give "CREATE\s+TABLE.*?GO\b\r?\n?", which matches from CREATE TABLE to the next
			// whole word GO.
			string[]				arrStrStart;
			string					strRegExpr = "";
			int						iWord = 1;
			// Splitting with an empty separator array splits on whitespace, so each word of
			// strStarted becomes a separate element.
			Char[]					splitChars = {};
			arrStrStart				= strStarted.Split(splitChars);

			if(arrStrStart.Length>0)
				foreach(string str in arrStrStart)
				{
					// The words and strEnded are inserted unescaped, so regex characters in them
					// act as pattern syntax.
					strRegExpr +=  str;
					if(arrStrStart.Length != 1 && iWord != arrStrStart.Length)
						strRegExpr += @"\s+";
					iWord++;
				}
			strRegExpr += ".*?";
			strRegExpr += strEnded;
			strRegExpr += @"\b\r?\n?";
			// Singleline lets the lazy ".*?" cross lines, and IgnoreCase lets the words match in
			// any case.
			Match					m = Regex.Match(strSource,strRegExpr,RegexOptions.Singleline|RegexOptions.IgnoreCase);

			if(m.Length > 0)
				return m.Value;
			else
				return "";
		}
		#endregion

		/// <summary>
		/// Reads dependency rows for the Base database, passing 4 to SPGetDependencyDS. It turns
		/// each row's oObjName and oSequence into a ComparablePair and sorts the list by
		/// ComparablePair's own ordering. The result is stored in a Hashtable under the key "4".
		/// </summary>
		private Hashtable GetDependency_Tmp()
		{
			Hashtable				Dependencies = new Hashtable();
			ArrayList				ListDependency = new ArrayList();
			DataSet					dsDependency = null;

			try
			{
				ApplicationLog.WriteInfo("**********Start GetDependency() function**********");
				
				dsDependency		= SQLDataManager.SPGetDependencyDS(m_DBDiff.Base.ServerName,m_DBDiff.Base.DBName,4);
				
				ApplicationLog.WriteInfo("The table count:" + dsDependency.Tables.Count.ToString());

				// A result with no tables is reported as an exception rather than returned as an
				// empty list.
				if(dsDependency.Tables.Count<1)
					throw new Exception("Dependency Stored Procedures Fail");
				
				foreach (DataRow dRow in dsDependency.Tables[0].Rows)
				{
					ApplicationLog.WriteInfo("The object name : " + dRow["oObjName"].ToString() 
						+ "  The sequence number : " + dRow["oSequence"].ToString());

					ListDependency.Add(new ComparablePair(dRow["oObjName"].ToString(),
						dRow["oSequence"].ToString()));
				}

				ListDependency.Sort();

				Dependencies["4"]	= ListDependency;
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				// The end marker is logged in finally, so it is written whether the load succeeds
				// or throws.
				ApplicationLog.WriteInfo("**********End GetDependency() function**********");
			}


			return Dependencies;
		}

		/// <summary>
		/// When m_DBDiff.CompareSwaped is set, Base and Compare are exchanged; every other status
		/// value is returned as it came in.
		/// </summary>
		private CompareStatus CheckSwappingMigrationDirection(CompareStatus inEnCompareStatus)
		{
			if(m_DBDiff.CompareSwaped)
			{
				if(inEnCompareStatus == CompareStatus.Base)
				{
					inEnCompareStatus = CompareStatus.Compare;
				}
				else if(inEnCompareStatus == CompareStatus.Compare)
				{
					inEnCompareStatus = CompareStatus.Base;
				}
			}
			return inEnCompareStatus;
		}
	}
}
