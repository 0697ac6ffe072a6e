/*
 * Turns the differences between two databases held in m_DBDiff into lists of generated T-SQL
 * script entries, and keeps the status text and cancel state up to date while doing so.
 * startDBPropertiesMigration compares database options through a stored procedure call and adds
 * one ALTER DATABASE entry to m_PMScriptList. startDataMigration and startCustomedDataMigration
 * fill m_DMScriptList in a fixed order: a USE header, then row additions, then changes, then
 * deletions in reverse. startSchemaMigration loads column details, then runs the header, drop,
 * table and add steps in that order, calling checkContinue between them. Each public entry point
 * handles failures the same way: it sets m_IsError and m_ErrorMsg and logs the exception instead
 * of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;

using PelriLix.Storage;

namespace PelriLix
{
	internal partial class DBMigrate
	{
        #region DBPropertiesMigration
        public void startDBPropertiesMigration()
        {
            // Entries are collected locally and appended to m_PMScriptList only at the end, so a
            // cancelled run adds nothing.
            ArrayList arSchemaMigrationScript = new ArrayList();
            string strAlterDBMigrationScript;

            setStatusString("Preparing for DB Properties migration");
            // DoEvents handles pending window messages so the status text repaints while this work
            // runs on the calling thread.
            Application.DoEvents();

            setStatusString("Creating DB Properties migration script");
            Application.DoEvents();

            // If the comparison call below throws, the field keeps this fresh instance rather than
            // a result left over from an earlier run.
            m_dsCompareDBProperties = new DBDSCompareDBProperties();

            try
            {
                m_dsCompareDBProperties = SQLDataManager.SPCompareDBProperties(
                    m_DBDiff.Base.ServerName,
                    m_DBDiff.Base.DBName, m_DBDiff.Base.UserName,
                    m_DBDiff.Base.Password,
                    m_DBDiff.Base.IsNTAuthentication,
                    m_DBDiff.Base.DBVersion, m_DBDiff.Compared.ServerName,
                    m_DBDiff.Compared.DBName,
                    m_DBDiff.Compared.UserName,
                    m_DBDiff.Compared.Password, m_DBDiff.Compared.IsNTAuthentication,
                    m_DBDiff.Compared.DBVersion);
            }
            catch (Exception err)
            {
                // The failure is recorded rather than rethrown, so callers must check m_IsError
                // after the call.
                this.m_IsError = true;
                this.m_ErrorMsg = ApplicationLog.FormatException(err);
                ApplicationLog.WriteInfo(err);
            }

            // checkContinue returns false once cancel has been requested; MigrateRunning is
            // cleared so the caller sees the run as finished.
            if (!checkContinue())
            {
                MigrateRunning = false;
                return;
            }

            // An empty first table means nothing differs, and the script then holds only an
            // explanatory comment.
            if (this.m_dsCompareDBProperties.Tables[0].Rows.Count == 0)
            {
                strAlterDBMigrationScript = "/*\t\t\tNo database properties changes were found\t\t*/"
                                    + Environment.NewLine + Environment.NewLine;

                addScript(arSchemaMigrationScript, m_DBDiff.Compared.DBName, ElementType.DB_Replacement,
                    "Executing", strAlterDBMigrationScript);
            }
            else
            {
                strAlterDBMigrationScript = "/*\t\t\tDatabase properties Migration information\t\t\t*/"
                                + Environment.NewLine + Environment.NewLine;

                addScript(arSchemaMigrationScript, m_DBDiff.Compared.DBName, ElementType.DB_Replacement,
                    "Executing", strAlterDBMigrationScript);

                // From here the string collects only SET clauses. Each clause ends with a comma,
                // and the last comma is trimmed further down.
                strAlterDBMigrationScript = String.Empty;

                //User Access
                if (m_dsCompareDBProperties.DBProperties[0].bUserAccess != m_dsCompareDBProperties.DBProperties[0].cUserAccess)
                {
                    // The user access value is appended as it comes from the dataset, followed
                    // by a list comma like the other clauses.
                    strAlterDBMigrationScript = strAlterDBMigrationScript + m_dsCompareDBProperties.DBProperties[0].bUserAccess + ",";
                }

                //CURSOR_CLOSE_ON_COMMIT
                if (m_dsCompareDBProperties.DBProperties[0].bIsCloseCursorsOnCommitEnabled != m_dsCompareDBProperties.DBProperties[0].cIsCloseCursorsOnCommitEnabled)
                {
                    // Each option block compares the b- and c-prefixed columns of the first
                    // DBProperties row and writes the b-column value. For example, if bIsAutoClose
                    // is true and cIsAutoClose is false, "AUTO_CLOSE ON," is appended.
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "CURSOR_CLOSE_ON_COMMIT " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsCloseCursorsOnCommitEnabled);
                }

                //AUTO_CLOSE
                if (m_dsCompareDBProperties.DBProperties[0].bIsAutoClose != m_dsCompareDBProperties.DBProperties[0].cIsAutoClose)
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "AUTO_CLOSE " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsAutoClose);
                }

                //AUTO_CREATE_STATISTICS
                if (m_dsCompareDBProperties.DBProperties[0].bIsAutoCreateStatistics != m_dsCompareDBProperties.DBProperties[0].cIsAutoCreateStatistics)
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "AUTO_CREATE_STATISTICS " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsAutoCreateStatistics);
                }

                //AUTO_SHRINK
                if (m_dsCompareDBProperties.DBProperties[0].bIsAutoShrink != m_dsCompareDBProperties.DBProperties[0].cIsAutoShrink)
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "AUTO_SHRINK " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsAutoShrink);
                }

                //AUTO_UPDATE_STATISTICS
                if (m_dsCompareDBProperties.DBProperties[0].bIsAutoUpdateStatistics != m_dsCompareDBProperties.DBProperties[0].cIsAutoUpdateStatistics)
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "AUTO_UPDATE_STATISTICS " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsAutoUpdateStatistics);
                }

                //ANSI_NULL_DEFAULT
                if (m_dsCompareDBProperties.DBProperties[0].bIsAnsiNullDefault != m_dsCompareDBProperties.DBProperties[0].cIsAnsiNullDefault)
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "ANSI_NULL_DEFAULT " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsAnsiNullDefault);
                }

                //ANSI_NULLS
                if (m_dsCompareDBProperties.DBProperties[0].bIsAnsiNullsEnabled != m_dsCompareDBProperties.DBProperties[0].cIsAnsiNullsEnabled)
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "ANSI_NULLS " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsAnsiNullsEnabled);
                }

                //ANSI_PADDING
                if (m_dsCompareDBProperties.DBProperties[0].bIsAnsiPaddingEnabled != m_dsCompareDBProperties.DBProperties[0].cIsAnsiPaddingEnabled)
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "ANSI_PADDING " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsAnsiPaddingEnabled);
                }

                //ANSI_WARNINGS
                if (m_dsCompareDBProperties.DBProperties[0].bIsAnsiWarningsEnabled != m_dsCompareDBProperties.DBProperties[0].cIsAnsiWarningsEnabled)
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "ANSI_WARNINGS " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsAnsiWarningsEnabled);
                }

                //ARITHABORT
                if (m_dsCompareDBProperties.DBProperties[0].bIsArithmeticAbortEnabled != m_dsCompareDBProperties.DBProperties[0].cIsArithmeticAbortEnabled)
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "ARITHABORT " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsArithmeticAbortEnabled);
                }
                //CONCAT_NULL_YIELDS_NULL
                if (m_dsCompareDBProperties.DBProperties[0].bIsNullConcat != m_dsCompareDBProperties.DBProperties[0].cIsNullConcat)
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "CONCAT_NULL_YIELDS_NULL " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsNullConcat);
                }

                //NUMERIC_ROUNDABORT
                if (m_dsCompareDBProperties.DBProperties[0].bIsNumericRoundAbortEnabled != m_dsCompareDBProperties.DBProperties[0].cIsNumericRoundAbortEnabled)
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "NUMERIC_ROUNDABORT " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsNumericRoundAbortEnabled);
                }

                //QUOTED_IDENTIFIER
                if (m_dsCompareDBProperties.DBProperties[0].bIsQuotedIdentifiersEnabled != m_dsCompareDBProperties.DBProperties[0].cIsQuotedIdentifiersEnabled)
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "QUOTED_IDENTIFIER " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsQuotedIdentifiersEnabled);
                }

                //RECURSIVE_TRIGGERS
                if (m_dsCompareDBProperties.DBProperties[0].bIsRecursiveTriggersEnabled != m_dsCompareDBProperties.DBProperties[0].cIsRecursiveTriggersEnabled)
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "RECURSIVE_TRIGGERS " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsRecursiveTriggersEnabled);
                }

                //RECOVERY
                if (m_dsCompareDBProperties.DBProperties[0].bRecovery != m_dsCompareDBProperties.DBProperties[0].cRecovery)
                {
                    // The recovery model is also appended as stored, followed by a list comma.
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "RECOVERY " + m_dsCompareDBProperties.DBProperties[0].bRecovery + ",";
                }

                //TORN_PAGE_DETECTION
                if (m_dsCompareDBProperties.DBProperties[0].bIsTornPageDetectionEnabled != m_dsCompareDBProperties.DBProperties[0].cIsTornPageDetectionEnabled)
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript
                        + "TORN_PAGE_DETECTION " + getLogicalClause(m_dsCompareDBProperties.DBProperties[0].bIsTornPageDetectionEnabled);
                }

                // The ALTER DATABASE prefix is added only when at least one clause was collected.
                // If none differ, an empty string is still passed to addScript below.
                if (strAlterDBMigrationScript.Length > 0)
                {
                    // Doubling "]" keeps a name such as a]b valid inside brackets as [a]]b].
                    strAlterDBMigrationScript = "ALTER DATABASE [" + m_DBDiff.Compared.DBName.Replace("]", "]]") + "] " + Environment.NewLine + "SET " + strAlterDBMigrationScript;
                }

                // This removes the comma left by the last clause. For example, "SET AUTO_CLOSE
                // ON,AUTO_SHRINK OFF," becomes "SET AUTO_CLOSE ON,AUTO_SHRINK OFF".
                if (strAlterDBMigrationScript.EndsWith(","))
                {
                    strAlterDBMigrationScript = strAlterDBMigrationScript.Remove(strAlterDBMigrationScript.Length - 1, 1);
                }

                addScript(arSchemaMigrationScript, m_DBDiff.Compared.DBName, ElementType.DB_Replacement,
                    "Executing", strAlterDBMigrationScript);
            }

            // The header comment entry and the ALTER entry reach the property script list
            // together, in the order they were added.
            m_PMScriptList.AddRange(arSchemaMigrationScript);
        }


        /// <summary>
        /// Maps an option flag to its T-SQL clause value with the separating comma already
        /// attached: true gives "ON," and false gives "OFF,".
        /// </summary>
        private string getLogicalClause(bool iOptionValue)
        {
            string strRetValue;

            strRetValue = iOptionValue ? "ON" : "OFF";
            strRetValue += ",";

            return strRetValue;
        }
        #endregion


        #region DataMigration
        /// <summary>
        /// Builds per-table data scripts for each data table found in the dependency result.
        /// Inserts, changes and deletes are kept in separate lists so they can be emitted as three
        /// blocks.
        /// </summary>
        public void startDataMigration()
		{
			
            // GetMigrateData writes a count through ref into this variable. The table's scripts
            // are built only when the value is zero or more.
            int m_ExecCount = 0;
            string m_TableName = "", m_Text = "";
			string m_SchemaAlterationScript;
            StringBuilder m_StatusString;
			string m_strXml;

			ArrayList	arDataMigrationScript			= new ArrayList();
			ArrayList	arIdentityMigrationScriptAdd	= new ArrayList();
			ArrayList	arIdentityMigrationScriptDel	= new ArrayList();
			ArrayList	arIdentityMigrationScriptModify	= new ArrayList();
            // When a side's DBVersion is above zero, the shared Util credentials are used instead
            // of that connection's own user name and password.
            string strUsername = (m_DBDiff.Base.DBVersion > 0) ? Util.m_strDBUserName : m_DBDiff.Base.UserName;
            string strPass = (m_DBDiff.Base.DBVersion > 0) ? Util.m_strDBPASSWORD : m_DBDiff.Base.Password;
            string strCmprUsername = (m_DBDiff.Compared.DBVersion > 0) ? Util.m_strDBUserName : m_DBDiff.Compared.UserName;
            string strCmprPass = (m_DBDiff.Compared.DBVersion > 0) ? Util.m_strDBPASSWORD : m_DBDiff.Compared.Password; ;
			DBDSMigrateData   dsMigrateData;
			DBDSMigrateData.MigrationComponentsRow rMigrationComponents;

			setStatusString("Preparing for data migration");
			Application.DoEvents();
			// The short sleeps only pause so each status message stays visible.
			Thread.Sleep(500);

			setStatusString("Creating Data migration script");
			Application.DoEvents();
			Thread.Sleep(500);
			// Determine the dependencies
			m_DBMigrateHelper = new DBMigrateHelper(m_DBDiff.TreeAllObects);

			if(!checkContinue())
			{
                MigrateRunning = false;
				return;
			}

			// The rows come from the dependency procedure called with the "parents" direction, and
			// they set the order in which tables are processed.
			DataSet	dDependencies		= getDependencies("parents");

			// Every data script opens with a USE statement for the compared database, with "]"
			// escaped.
			m_SchemaAlterationScript	= "USE [" + m_DBDiff.Compared.DBName.Replace("]", "]]") + "]";

			addScript(arDataMigrationScript, m_DBDiff.Compared.DBName, ElementType.DB_Replacement, 
				"Executing", m_SchemaAlterationScript);

			// getDependencies returns an empty DataSet when there are no data tables, so this
			// check avoids indexing Tables[0] when no table exists.
			if (dDependencies.Tables.Count > 0)
			foreach(DataRow r in dDependencies.Tables[0].Rows)
			{
				m_TableName = (String) r["oObjName"];                

                // Only objects that are also in DataTablesList get scripts. Other dependency rows
                // are skipped.
                if (m_DBMigrateHelper.DataTablesList.Contains(m_TableName))
                {
                    // Display the status bar.
                    m_StatusString = new StringBuilder();

                    m_StatusString.AppendFormat("Generating {0} data migration script", m_TableName);

                    setStatusString(m_StatusString.ToString());
                    Application.DoEvents();
                    Thread.Sleep(10);

                    // Cancellation is checked once per table, so a cancel stops the run before the
                    // next table starts.
                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }

                    // Get the Data migration script for this table.

                    try
                    {
                        dsMigrateData = GetMigrateData(m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, strUsername,
                            strPass, m_DBDiff.Base.DBVersion, m_DBDiff.Base.IsNTAuthentication, m_DBDiff.Compared.ServerName,
                            m_DBDiff.Compared.DBName, strCmprUsername, strCmprPass, m_DBDiff.Compared.DBVersion,
                            m_DBDiff.Compared.IsNTAuthentication, m_DBDiff.Compared.DBCollation, m_TableName, m_TableName, m_DataMigrationOption, Util.m_strDefaultString, Util.m_strDefaultNumeric,
                            Util.m_strDefaultDatetime, Util.m_strDefaultBinary, ref m_ExecCount);


                        // A negative count skips this table entirely, while an exception is
                        // recorded and the loop moves on to the next table.
                        if (m_ExecCount >= 0)
                        {

                            // All script fragments for this table come from the first
                            // MigrationComponents row returned.
                            rMigrationComponents = (DBDSMigrateData.MigrationComponentsRow)dsMigrateData.MigrationComponents.Rows[0];

                            // Bits of m_DataMigrationOption select the work: 2 for inserts, 4 for
                            // changes and 8 for deletes. An option of 6 therefore produces inserts
                            // and changes but no deletes.
                            if (((m_DataMigrationOption & 2) != 0) && (dsMigrateData.InsertData.Rows.Count > 0))
                            {
                                // When the table has an identity column, explicit identity values
                                // need IDENTITY_INSERT switched ON before the insert and OFF after
                                // it. All three entries go to the same list, in that order.
                                if (dsMigrateData.Identity[0].IsIdentity)
                                {
                                    m_SchemaAlterationScript = "SET IDENTITY_INSERT [" + m_TableName.Replace("]", "]]") + "] ON";

                                    addScript(arIdentityMigrationScriptAdd, m_TableName, ElementType.Table,
                                        AC_DATA_ADD_ENABLE, m_SchemaAlterationScript);
                                }

                                // The row XML is embedded in an N'...' string literal.
                                // buildRowsXML doubles single quotes so the literal stays intact.
                                m_strXml = buildRowsXML(dsMigrateData.InsertData.Rows);
                                // Starting each <TBase element on a new line puts one row per line
                                // in the displayed script.
                                m_strXml = Regex.Replace(m_strXml, "<TBase",Environment.NewLine + "<TBase");
                                // Drops the first six and last six characters of
                                // ColumnsInsertionSelect to get the column list for the INSERT.
                                // For example, a 20-character value yields its characters 6
                                // through 13. Line breaks are then flattened to spaces inside the
                                // parentheses.
                                m_Text = rMigrationComponents.ColumnsInsertionSelect.Substring(6, rMigrationComponents.ColumnsInsertionSelect.Length - 12);

                                // The insert script reads the embedded XML with OPENXML. Its flag
                                // 2 selects element-centric mapping, so column values are read
                                // from child elements of each TBase node.
                                m_SchemaAlterationScript =
                                    rMigrationComponents.ColumnsVars + Environment.NewLine
                                    + "N'<ROOT>" + m_strXml
                                    + Environment.NewLine + "</ROOT>'" + Environment.NewLine
                                    + rMigrationComponents.ColumnsInsert
                                    + "(" + m_Text.Replace(Environment.NewLine, " ") + ")" + Environment.NewLine
                                    + rMigrationComponents.ColumnsInsertionSelect + Environment.NewLine
                                    + "OPENXML (@idoc, '/ROOT/TBase',2)"
                                    + rMigrationComponents.ColumnsScript + Environment.NewLine
                                    + rMigrationComponents.Supplement5 + Environment.NewLine;

                                 addScript(arIdentityMigrationScriptAdd, m_TableName, ElementType.Table,
                                    AC_DATA_ADD, m_SchemaAlterationScript);

                                if (dsMigrateData.Identity[0].IsIdentity)
                                {
                                    m_SchemaAlterationScript = "SET IDENTITY_INSERT [" + m_TableName.Replace("]", "]]") + "] OFF";

                                    addScript(arIdentityMigrationScriptAdd, m_TableName, ElementType.Table,
                                        AC_DATA_ADD_ENABLE, m_SchemaAlterationScript);
                                }
                            }

                            if ((m_DataMigrationOption & 4) != 0)
                            {
                                // UseXMLOnUpdate picks between two forms: one XML script covering
                                // all changed rows, or one procedure call per row from
                                // UpdateDataRS.
                                if (rMigrationComponents.UseXMLOnUpdate && (dsMigrateData.UpdateData.Rows.Count > 0))
                                {
                                    m_strXml = buildRowsXML(dsMigrateData.UpdateData.Rows);
                                    m_strXml = Regex.Replace(m_strXml, "<TBase",Environment.NewLine + "<TBase");

                                    m_SchemaAlterationScript =
                                        rMigrationComponents.ColumnsVars + Environment.NewLine
                                        + "N'<ROOT>" + m_strXml
                                        + Environment.NewLine + "</ROOT>'" + Environment.NewLine
                                        + rMigrationComponents.Supplement1 + Environment.NewLine
                                        + rMigrationComponents.ColumnsModificationSelect + Environment.NewLine
                                        + "OPENXML (@idoc, '/ROOT/TBase',2)"
                                        + rMigrationComponents.ColumnsScript + Environment.NewLine
                                        + rMigrationComponents.Supplement2 + Environment.NewLine
                                        + rMigrationComponents.ColumnsFetchList + Environment.NewLine
                                        + rMigrationComponents.Supplement3 + Environment.NewLine
                                        + rMigrationComponents.ColumnsUpdateList + Environment.NewLine
                                        + rMigrationComponents.KeyCriteria + Environment.NewLine
                                        + rMigrationComponents.ColumnsFetchList + Environment.NewLine
                                        + rMigrationComponents.Supplement4 + Environment.NewLine;

                                    // A warning entry with the extra argument 2 is added ahead of
                                    // each change script, for this path and the procedure path
                                    // alike.
                                    string strWarning = String.Format(WARNING_CHANGE_DATA_TABLE, m_TableName);

                                    addScript(arIdentityMigrationScriptModify, m_TableName, ElementType.Table,
                                        "Changing", strWarning, 2);
                                    addScript(arIdentityMigrationScriptModify, m_TableName, ElementType.Table,
                                        "Changing", m_SchemaAlterationScript);
                                }
                                else if (dsMigrateData.UpdateDataRS.Rows.Count > 0)
                                {
                                    // The procedure form creates a procedure from
                                    // ColumnsUpdateProcedure, runs one EXEC per changed row with
                                    // each followed by GO, and then drops the procedure.
                                    string ModificationWrapperScript;
                                    string strParamFormat = "";

                                    ModificationWrapperScript = rMigrationComponents.ColumnsUpdateProcedure + Environment.NewLine;
                                    // The format string is built once from the column list, then
                                    // filled for each row with its quoted values.
                                    strParamFormat = getProcedureParamsFormat(dsMigrateData.UpdateDataRS, dsMigrateData.UpdateDataColumnTypes);

                                    foreach (DataRow r1 in dsMigrateData.UpdateDataRS.Rows)
                                    {
                                        ModificationWrapperScript = ModificationWrapperScript + "EXEC up_dbm_migrate_data "
                                             + String.Format(strParamFormat, quoteProcedureParamValues(r1.ItemArray))
                                             + Environment.NewLine + "GO" + Environment.NewLine;
                                    }

                                    ModificationWrapperScript = ModificationWrapperScript + rMigrationComponents.ColumnsDropUpdateProcedure + Environment.NewLine;

                                    string strWarning = String.Format(WARNING_CHANGE_DATA_TABLE, m_TableName);

                                    addScript(arIdentityMigrationScriptModify, m_TableName, ElementType.Table,
                                        "Changing", strWarning, 2);
                                    addScript(arIdentityMigrationScriptModify, m_TableName, ElementType.Table,
                                        "Changing", ModificationWrapperScript);
                                }
                            }

                            // Delete rows use TCompare elements and the Key* fragments, so rows
                            // are matched by key criteria rather than by the full column list.
                            if (((m_DataMigrationOption & 8) != 0) && (dsMigrateData.DeleteData.Rows.Count > 0))
                            {
                                m_strXml = buildRowsXML(dsMigrateData.DeleteData.Rows);
                                m_strXml = Regex.Replace(m_strXml, "<TCompare",Environment.NewLine + "<TCompare");


                                m_SchemaAlterationScript =
                                    Environment.NewLine + rMigrationComponents.KeyVars
                                    + Environment.NewLine + "N'<ROOT>" + m_strXml + Environment.NewLine + "</ROOT>'"
                                    + Environment.NewLine + rMigrationComponents.Supplement1
                                    + Environment.NewLine + rMigrationComponents.KeyScript + Environment.NewLine
                                    + rMigrationComponents.Supplement2 + Environment.NewLine
                                    + rMigrationComponents.KeyFetchList
                                    + Environment.NewLine + rMigrationComponents.Supplement3
                                    + Environment.NewLine + rMigrationComponents.KeyDelete + Environment.NewLine
                                    + rMigrationComponents.KeyCriteria + Environment.NewLine
                                    + rMigrationComponents.KeyFetchList + Environment.NewLine
                                    + rMigrationComponents.Supplement4 + Environment.NewLine + rMigrationComponents.Supplement5 + Environment.NewLine;

                                string strWarning = String.Format(WARNING_DELETE_DATA_TABLE, m_TableName);

                                // The script is added before its warning. Once the list is
                                // reversed below, the warning shows first, and tables appear in
                                // the opposite of their processing order.
                                addScript(arIdentityMigrationScriptDel, m_TableName, ElementType.Table,
                                    AC_DATA_DELETE, m_SchemaAlterationScript);
                                addScript(arIdentityMigrationScriptDel, m_TableName, ElementType.Table,
                                    AC_DATA_DELETE, strWarning, 2);
                            }
                        }
                    }

                    catch (Exception err)
                    {
                        // A failure in one table is recorded and the loop goes on to the next
                        // table, so the output can still hold scripts for the other tables.
                        this.m_IsError = true;
                        this.m_ErrorMsg = ApplicationLog.FormatException(err);
                        ApplicationLog.WriteInfo(err);
                    }
                }
			}

			setStatusString("Displaying Data migration script");
			Application.DoEvents();
			Thread.Sleep(500);
			
			// The final order is: USE header, all additions, all changes, then deletions in
			// reverse.
			m_DMScriptList.AddRange(arDataMigrationScript);
			m_DMScriptList.AddRange(arIdentityMigrationScriptAdd);
			m_DMScriptList.AddRange(arIdentityMigrationScriptModify);
			
            //To Display the deletion in the Data migration scipt, have to reverse the delete statements.
			arIdentityMigrationScriptDel.Reverse();
			m_DMScriptList.AddRange(arIdentityMigrationScriptDel);
		}

		/// <summary>
		/// Puts caller-supplied script strings for one table into the same layout as
		/// startDataMigration. The rows are finished script text and are not generated here.
		/// </summary>
		public void startCustomedDataMigration(string inStrDBName, string inStrTableName, ArrayList alAddedRows,
			ArrayList alUpdatedRows, ArrayList alDeletedRows)
		{
			String m_SchemaAlterationScript         = "";

			ArrayList	arDataMigrationScriptHead	= new ArrayList();
			ArrayList	arMigrationScriptAdd	    = new ArrayList();
			ArrayList	arIdentityMigrationScriptDel	= new ArrayList();
			ArrayList	arIdentityMigrationScriptModify	= new ArrayList();
			
			setStatusString("Preparing for data migration");
			Application.DoEvents();

			setStatusString("Creating Data migration script");
			Application.DoEvents();
			Thread.Sleep(500);
			// Determine the dependencies
			m_DBMigrateHelper = new DBMigrateHelper(m_DBDiff.TreeAllObects);

			if(!checkContinue())
			{
                MigrateRunning = false;
				return;
			}

			// The USE statement targets inStrDBName, while the entry is filed under the compared
			// database name.
			m_SchemaAlterationScript	= "USE [" + inStrDBName.Replace("]", "]]") + "]";

			addScript(arDataMigrationScriptHead, m_DBDiff.Compared.DBName, ElementType.DB_Replacement, 
				"Executing", m_SchemaAlterationScript);

			// Each added row becomes its own entry, in the given order and without a warning.
			foreach(string row in alAddedRows)
			{
				addScript(arMigrationScriptAdd, inStrTableName, ElementType.Table,
					AC_DATA_ADD, row);
			}

			foreach(string row in alUpdatedRows)
			{
				// Every changed row gets its own warning entry, placed directly before it.
				string warnMsg = string.Format(WARNING_CHANGE_DATA_TABLE, inStrTableName.Trim(), inStrTableName.Trim());
				addScript(arIdentityMigrationScriptModify, inStrTableName, ElementType.Table,
					"Changing", warnMsg, 2);
				addScript(arIdentityMigrationScriptModify, inStrTableName, ElementType.Table,
					"Changing", row);
			}

			foreach(string row in alDeletedRows)
			{
				// Here too the warning is added before its row, so after the reversal below each
				// delete row is shown ahead of its own warning, and rows appear last to first.
				string warnMsg = string.Format(WARNING_DELETE_DATA_TABLE, inStrTableName.Trim(), inStrTableName.Trim());
				addScript(arIdentityMigrationScriptDel, inStrTableName, ElementType.Table,
					AC_DATA_DELETE, warnMsg, 2);
				addScript(arIdentityMigrationScriptDel, inStrTableName, ElementType.Table,
					AC_DATA_DELETE, row);			
			}

			setStatusString("Displaying Data migration script");
			Application.DoEvents();
			Thread.Sleep(500);
			
			// The order matches startDataMigration: header, additions, changes, then reversed
			// deletions.
			m_DMScriptList.AddRange(arDataMigrationScriptHead);
			m_DMScriptList.AddRange(arMigrationScriptAdd);
			m_DMScriptList.AddRange(arIdentityMigrationScriptModify);
			
			arIdentityMigrationScriptDel.Reverse();
			m_DMScriptList.AddRange(arIdentityMigrationScriptDel);
		}
		
		private string getProcedureParamsFormat(DBDSMigrateData.UpdateDataRSDataTable inUpdateDataResults,
			DBDSMigrateData.UpdateDataColumnTypesDataTable inUpdateDataCols)
		{
            int colCount = 0;
			String retVal = "";
			foreach (DataColumn c1 in inUpdateDataResults.Columns)
			{
				// A column is matched to its type by name. A column with no matching type row adds
				// no parameter text.
				foreach (DBDSMigrateData.UpdateDataColumnTypesRow r1 in inUpdateDataCols.Rows)
				{
					if (r1.ColumnName == c1.ColumnName)
					{
						if (r1.IsNumeric)
							retVal = retVal + "@temp_var_" + r1.ColumnName + "={" + colCount.ToString() + "}";
						else
							retVal = retVal + "@temp_var_" + r1.ColumnName + "='{" + colCount.ToString() + "}'";
					}
				}

				// A comma goes after every position except the last, based on the count of result
				// columns.
				if (colCount < inUpdateDataResults.Columns.Count-1)
				{
					retVal = retVal + ",";
				}

				colCount ++;
			}

			return retVal;
		}

		/// <summary>
		/// Returns a new array in which single quotes in string values are doubled, for example
		/// O'Neil becomes O''Neil, so the values fit inside the quoted placeholders. Values that
		/// are not strings are passed on unchanged.
		/// </summary>
		private object[] quoteProcedureParamValues(object[] inValues)
		{
			object[] values = new object[inValues.Length];
			for (int i = 0; i < inValues.Length; i++)
			{
				string strValue = inValues[i] as string;
				values[i] = (strValue != null) ? strValue.Replace("'", "''") : inValues[i];
			}
			return values;
		}

		/// <summary>
		/// Joins the second column of every row into one string, with single quotes doubled for use
		/// inside an N'...' literal. Convert.ToString turns DBNull into an empty string.
		/// </summary>
		private  String buildRowsXML(DataRowCollection inStrXMLRows)
		{
			String strOut = "";
			
			foreach(DataRow r in inStrXMLRows)
			{
				strOut = strOut + Convert.ToString(r.ItemArray[1]).Replace("'", "''");
			}
			
			return strOut;
		}

		/// <summary>
		/// Returns the table names joined by commas, or null once the list passes the length limit.
		/// The length is checked before each name is appended, so the text can pass 3500 characters
		/// by one name; only a further name after that leads to null.
		/// </summary>
		private String getSchemaMigrationTableList()
		{
			StringBuilder m_StatusString = new StringBuilder();

			foreach(string currTable in m_DBMigrateHelper.TablesList )
			{
				if(m_StatusString.Length < 3500 )
				{
					m_StatusString.AppendFormat( "{0}{1}", currTable, ","  );
				}
				else
				{
					return null;
				}
			}
			if(m_StatusString.Length > 0 )
			{
				// Removes the comma after the last name, so A and B give "A,B".
				m_StatusString.Remove( m_StatusString.Length-1, 1 );
			}

			return m_StatusString.ToString();
		}

		/// <summary>
		/// Runs the schema steps in a fixed order: column details, header, drops, table creation,
		/// then new objects. Cancellation is checked between steps.
		/// </summary>
		public void startSchemaMigration()
		{
		    // Both cancel flags are cleared so that a cancel from an earlier run does not stop
		    // this one at its first check.
		    this.Cancel  = false;
		    this.m_CancelOnce    = false;

			try
			{
				MigrateRunning = true;

				setStatus(DBMigrateStatusType.Start);

				// Determine the dependencies
				setStatusString( "Prepare for schema migration" );
				Application.DoEvents();
				Thread.Sleep(500);

				// Unlike the data paths, which use TreeAllObects, the schema helper is built from
				// the filtered tree.
				m_DBMigrateHelper	= new DBMigrateHelper( m_DBDiff.TreeAllObectsFiltered );

				m_DSBaseColumnDetail = m_DBDiff.Base.ColumnDetail;
				m_DSCompareColumnDetail = m_DBDiff.Compared.ColumnDetail;
				// The column detail sets are cleared before SPRetrieveColumnDetails fills them, so
				// details from an earlier run do not remain.
				m_DSBaseColumnDetail.Clear();
				m_DSCompareColumnDetail.Clear();

				// Column details are fetched only when there are tables, using the same table list
				// for both databases.
				if(m_DBMigrateHelper.TablesList.Count > 0)
				{

					string strCurrTableList = getSchemaMigrationTableList();

					SQLDataManager.SPRetrieveColumnDetails(
						m_DBDiff.Base.ServerName,
						m_DBDiff.Base.DBName,
						m_DBDiff.Base.UserName,
						m_DBDiff.Base.Password,
						m_DBDiff.Base.IsNTAuthentication,
						m_DBDiff.Base.DBVersion,
						m_DBDiff.Base.DBCollation, 
						m_DSBaseColumnDetail,
						strCurrTableList);

					SQLDataManager.SPRetrieveColumnDetails(
						m_DBDiff.Compared.ServerName,
						m_DBDiff.Compared.DBName,
						m_DBDiff.Compared.UserName, 
						m_DBDiff.Compared.Password,
						m_DBDiff.Compared.IsNTAuthentication,
						m_DBDiff.Compared.DBVersion,
						m_DBDiff.Compared.DBCollation,
						m_DSCompareColumnDetail, 
						strCurrTableList);
				}

				m_DBDataBaseHelper = new DBDataBaseHelper(
					m_DBDiff.Base,
					m_DBDiff.Compared
					);

				setStatusString( "Create schema migrate script");
				Application.DoEvents();
				Thread.Sleep(500);
				// Set the DB Header
				setSchemaScriptHeader();

				if(!checkContinue())
				{
                    MigrateRunning = false;
					return;
				}

				// Objects are dropped before tables are generated and new objects are added.
				dropObjects();

				if(!checkContinue())
				{
                    MigrateRunning = false;
					return;
				}

				//create new tables based on dependency direction
				generateTableScript();

				if(!checkContinue())
				{
                    MigrateRunning = false;
					return;
				}
				//add missing objects, index and key
				addNewObjects();
			}
			catch(Exception err)
			{
				// Errors are recorded and logged, and are not thrown to the caller.
				this.m_IsError	= true;
				this.m_ErrorMsg	= ApplicationLog.FormatException(err);
				ApplicationLog.WriteInfo(err);
			}
		}

		/// <summary>
		/// get the dependencies of the data tables in the given direction
		/// </summary>
        /// <param name="strDependencyDirection"></param>
		/// <returns></returns>
		private DataSet getDependencies(string strDependencyDirection)
		{
			// An empty DataSet is returned when there are no data tables, so callers must check
			// Tables.Count before reading Tables[0].
			DataSet			dDependencies		= new DataSet();

			string	strObjDependencies	= getDependencyList(m_DBMigrateHelper.DataTablesList);

			if( strObjDependencies != null && strObjDependencies.Length != 0 )
			{
				dDependencies =	SQLDataManager.SPGetObjectListDependencies(
					m_DBDiff.Base.ServerName,
					m_DBDiff.Base.DBName,
					strObjDependencies, 
					strDependencyDirection,
					m_DBDiff.Base.UserName,
					m_DBDiff.Base.Password, 
					m_DBDiff.Base.IsNTAuthentication,
					m_DBDiff.Base.DBVersion
					);
			}

			return dDependencies;
		}

		/// <summary>
		/// Joins the names with commas and no trailing comma. An empty list gives an empty string.
		/// </summary>
		private string getDependencyList(ArrayList arSourceDependency)
		{
            System.Text.StringBuilder m_StatusString = new System.Text.StringBuilder();
			if( arSourceDependency.Count > 0 )
			{
				foreach(string  currTable in arSourceDependency)
				{
					m_StatusString.AppendFormat( "{0}{1}", currTable, ","  );
				}
				if(m_StatusString.Length > 0 )
				{
					m_StatusString.Remove( m_StatusString.Length-1, 1 );
				}
			}

			return m_StatusString.ToString();
		}
		/// <summary>
		/// To abort any operation based on the Cancel flag
		/// </summary>
		/// <returns></returns>
		private bool checkContinue()
		{
			// To exit the comparison since the cancel button was pressed.
			bool stopComparison;
			// The lock keeps the flag read and update in one step when cancel is set from another
			// thread.
			lock (this)
			{
				if (Cancel && !m_CancelOnce)
				{
					// Discontinue the comparison since cancel was clicked once.
					m_CancelOnce = true;
				}
				// The result depends only on m_Cancel. m_CancelOnce just records that a cancel has
				// been seen.
				stopComparison = m_Cancel;
			}
			if(stopComparison)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// Checks if the object is there in the arraylist
		/// </summary>
		/// <param name="in_ObjectName"></param>
		/// <returns></returns>
		private bool checkIsObjectExist(string in_ObjectName)
		{
			// Surrounding whitespace is trimmed before the lookup, so " T1 " matches T1.
			return m_DBObjects.Contains(in_ObjectName.Trim());
		}

		private void setSchemaScriptHeader()
		{
			// The USE target follows OperationDirection. FromBaseToCompare uses the base name, and
			// any other direction uses the compared name.
			string dbName = (m_DBDiff.OperationDirection ==
				DataBaseOperationDirection.FromBaseToCompare)?
				m_DBDiff.Base.DBName : m_DBDiff.Compared.DBName;

			string strSchemaAlterationScript	= "USE [" + dbName.Replace("]", "]]") + "]";
			addScript( m_DBDiff.Compared.DBName, ElementType.DB_Replacement, "Executing", strSchemaAlterationScript);
		}
        #endregion
	}
}
