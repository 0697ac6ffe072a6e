/*
 * Builds SQL Server migration scripts from comparison results, shows them in a preview dialog and
 * may run them or back up the target database. startExternalMigration turns the checked rows of a
 * data-comparison ListView into INSERT, UPDATE and DELETE text, and displayExternalMigration
 * renders those through the data-migration script list into one package. start runs the server,
 * properties, data and schema stages in that order, each only while checkContinue() allows it and
 * its flag is set. It then writes the combined script to m_ScriptFileName and hands all packages
 * to showScript. Status, running and cancel flags are read through lock(this), so another thread
 * can poll them during a run.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Xml.Serialization;
using System.Resources;
using PelriLix.Storage;

namespace PelriLix
{
	internal partial class DBMigrate
	{
		#region Auxiliary Migrate Script Class Defination

		//Define the different action type
		private const string AC_DROP = "Dropping";
		/// <summary>
		/// Action verbs passed to addScript as the action text of a script entry;
		/// startServerMigration passes AC_EXECUTE_SERVER_REPLACE for each of its entries.
		/// </summary>
		private const string AC_ADD = "Adding";
		private const string AC_SCRIPT = "Scripting";
		private const string AC_CREATE = "Creating";
		/// <summary>
		/// Same text as AC_DATA_CHANGE, so the verb alone does not tell a schema change from a data
		/// change.
		/// </summary>
		private const string AC_Diff = "Changing";
		private const string AC_ALTER = "Altering";
		private const string AC_UPDATE = "Updating";
		private const string AC_DATA_ADD = "Inserting";
		private const string AC_DATA_ADD_ENABLE = "Enabling";
		private const string AC_DATA_DELETE = "Deleting";
		private const string AC_DATA_CHANGE = "Changing";
		private const string AC_CREATE_TMP_TABLE = "Creating new temporary";
		private const string AC_TRANSFER_DATA = "Transferring data to the new temporary";
		private const string AC_RENAME_TMP_TABLE = "Renaming temporary";
		private const string AC_EXECUTE_DB_REPLACE = "Executing";
		/// <summary>
		/// Same text as AC_EXECUTE_DB_REPLACE; only the constant used tells server and database
		/// entries apart in code.
		/// </summary>
		private const string AC_EXECUTE_SERVER_REPLACE = "Executing";

		/// <summary>
		/// Isolation level name in SQL Server syntax; READ UNCOMMITTED lets reads see rows that
		/// other transactions have not yet committed.
		/// </summary>
		public const string ISOL_LEVEL = "READ UNCOMMITTED";

		#endregion
		#region Member variable
		/// <summary>
		/// Supplies the Base and Compared connection descriptions; Compared is the database the
		/// script runs against and the one backed up, while Base is the server whose extra linked
		/// servers and databases are reported.
		/// </summary>
		private DBDiff m_DBDiff;
		private ArrayList m_DBObjects;
		private ArrayList m_DBTables;
		private DBDSMigrateData m_dsMigrateData;
		//Flag to reflect Migration process state
		private bool m_Cancel;
		private bool m_CancelOnce;
		private bool m_MigrateRunning;
		private bool m_DataMigrateRunning;
		private bool m_IsServerMigration;
		private bool m_IsDBPropertiesMigration;
		//Indicate whether we need to do data migration
		private bool m_IsDataMigration;
		//Indicate whether we need to do schema migration
		private bool m_IsSchemaMigration;
		//Store if there is an error occurred
		private bool m_IsError;
		/// <summary>
		/// Filled with ApplicationLog.FormatException text whenever a stage, the script run or the
		/// preview fails; stays empty otherwise.
		/// </summary>
		private string m_ErrorMsg;
		private int m_StepCount;
		private DBMigrateStatusType m_Status;
		private string m_StatusString;
		//Indicate whether we now execute the script
		private bool m_RunScriptOnly;
		/// <summary>
		/// Path the combined script is saved to before the preview; showScript reads the file back
		/// from here to run it, and the overflow handler opens it in notepad.
		/// </summary>
		private string m_ScriptFileName;
		// Indicate whether we need to backup the database before execute the script
		private bool m_BackupDatabase;
		//Indicate whether we deal with the data change or schema change first
		private int m_DataMigrationOption;
		//Store all our sql script
		private ArrayList m_ScriptList;
		/// <summary>
		/// Entry lists per stage: data (m_DMScriptList), server (m_SMScriptList, filled by
		/// startServerMigration) and database properties (m_PMScriptList); each is rendered to text
		/// by its matching get...Script method.
		/// </summary>
		private ArrayList m_DMScriptList;
        private ArrayList m_SMScriptList;
        private ArrayList m_PMScriptList;
        private ArrayList m_ForeignKeyScriptList;
        private ArrayList m_TriggerScriptList;

		/// <summary>
		/// Helper objects kept for the migration stages; none of them is read in the code of this
		/// file.
		/// </summary>
		private DBMigrateHelper m_DBMigrateHelper;
		private DBDSColumnDetail m_DSBaseColumnDetail;
		private DBDSColumnDetail m_DSCompareColumnDetail;
		/// <summary>
		/// Result set of SQLDataManager.SPMigrateServers, with LinkedServers, Databases and Server
		/// tables; replaced with a new instance on each startServerMigration call.
		/// </summary>
		private DBDSMigrateServers m_dsMigrateServers;
        private DBDSCompareDBProperties m_dsCompareDBProperties;

		private DBDataBaseHelper m_DBDataBaseHelper;
		//Store the progress step count
		private int m_iAllStep;
		/// <summary>
		/// Owner window of the preview dialog opened by showScript.
		/// </summary>
		private Form m_parenForm;

		#endregion

		public int mHandle;

		/// <summary>
		/// Warning templates for string.Format-style use, where {0} and {1} take the arguments in
		/// order; WARNING_DROP_TABLE has no placeholder. These are public instance fields, not
		/// constants, so callers can replace the text per instance.
		/// </summary>
		public string WARNING_FK_DEPENDENCIES = "Creating {0} may fail due to foreign key constraint violation.Parent key table should contain all referenced keys from {1}";
		public string WARNING_INDEX_DEPENDENCIES = "Creating {0} may fail due to unique index constraint violation.Table {1} should contain only unique key values";
		public string WARNING_DROP_TABLE_DEPENDENCIES = "Dropping {0} may cause data loss,view and stored procedure orphans.All dependent views and stored procedures should be dropped first";
		public string WARNING_DROP_COLUMN = "Dropping {0} may cause data loss.All dependent views,functions and stored procedures should be dropped first";
		public string WARNING_DROP_TABLE = "Dropping a table";
		public string WARNING_ADD_NOTNULL_FIELD = "Creating {0} may fail due to NOT NULL constraint violation.Existing {1} table records needs to contain data in the {0} field";
		public string WARNING_ADD_CHECK_CONSTRAINT = "Creating {0} may fail due to CHECK CONSTRAINT constraint violation.Table {1} should contain only records that filtered by the CHECK CONSTRAINT";
		public string WARNING_CHANGE_DATA_TABLE = "Changing {0} records may cause data loss";
		public string WARNING_DELETE_DATA_TABLE = "Deleting {0} records may cause data loss";

		#region DBMigrate Constructor

		/// <summary>
		/// Only copies the arguments and starts every script list empty; no database work happens
		/// until start or startExternalMigration is called. Status keeps its enum default and
		/// MigrateRunning stays false until a caller sets it.
		/// </summary>
		public DBMigrate(
			int inHandle,
			DBDiff in_DBDiff,
			ArrayList in_DBObjects,
			ArrayList in_DBTables,
			string in_ScriptFileName,
			bool in_RunScriptOnly,
			bool in_BackupDatabase,
			int in_DataMigrationOption,
			bool in_IsServerMigration,
			bool in_IsDBPropertiesMigration,
			bool in_IsDataMigration,
			bool in_IsSchemaMigration, 
			Form parenForm)
		{
			this.mHandle = inHandle;
			m_DBDiff = in_DBDiff;
			m_DBObjects = in_DBObjects;
			m_DBTables = in_DBTables;
			m_ScriptFileName = in_ScriptFileName;
			m_RunScriptOnly = in_RunScriptOnly;
			m_BackupDatabase = in_BackupDatabase;
			m_DataMigrationOption = in_DataMigrationOption;
			m_ScriptList = new ArrayList();
			m_DMScriptList = new ArrayList();
            m_SMScriptList = new ArrayList();
            m_PMScriptList = new ArrayList();
            m_ForeignKeyScriptList = new ArrayList();
            m_TriggerScriptList = new ArrayList();
			m_IsServerMigration = in_IsServerMigration;
			m_IsDBPropertiesMigration = in_IsDBPropertiesMigration;
			m_IsDataMigration = in_IsDataMigration;
			m_IsSchemaMigration = in_IsSchemaMigration;
			m_Cancel = false;
			m_CancelOnce = false;
			m_IsError = false;
			m_ErrorMsg = "";
			m_iAllStep = 1;
			this.m_StatusString = string.Empty;
			this.m_parenForm = parenForm;
		}
		#endregion

		#region Property Declarations

		//Determine whether the migration process is running
		public bool MigrateRunning
		{
			// Every locked accessor in this class uses the same monitor, the instance itself, so a
			// flag written on the migration thread is seen by a thread polling it, and any outside
			// code that locks this object contends for the same monitor.
			get
			{
				lock(this)
				{
					return m_MigrateRunning;
				}
			}
			set
			{
				lock(this)
				{
					m_MigrateRunning = value;
				}
			}
		}
		public bool DataMigrateRunning
		{
			get
			{
				lock(this)
				{
					return m_DataMigrateRunning;
				}
			}
			set
			{
				lock(this)
				{
					m_DataMigrateRunning = value;
				}
			}

		}

		//Determine whether it is running to cancel
		public bool Cancel
		{
			// Set to true by start and displayExternalMigration when the preview dialog answers
			// Cancel.
			get
			{
				lock(this)
				{
					return m_Cancel;
				}
			}
			set
			{
				lock(this)
				{
					m_Cancel = value;
				}
			}
		}

		//Indicate the different stage of the migration process
		public DBMigrateStatusType Status
		{
			get
			{
				lock(this)
				{
					return m_Status;
				}
			}
		}

		public string StatusString
		{
			get
			{
				lock(this)
				{
					return m_StatusString;
				}
			}
		}

		public int StepCount
		{
			get
			{
				lock(this)
				{
					return m_StepCount;
				}
			}
		}

		//Indicate whther there is an error occurred when doing migration process
		public bool IsError
		{
			// Unlike the properties above, IsError and ErrorMessage read their fields without
			// taking the lock.
			get
			{
				return m_IsError;
			}
		}

		//Get the error messages occurred in migration process
		public string ErrorMessage
		{
			get
			{
				return m_ErrorMsg;
			}
		} 
		#endregion
        #region DBMigrate external migration process
        /// <summary>
        /// Builds one script per change kind from the checked ListView rows of a single table. Each
        /// item's Tag is a two-element Hashtable array, column name to value, where [0] is the base
        /// row and [1] the compared row. For each checked row, SET text picks UPDATE, otherwise
        /// insert values pick INSERT, otherwise DELETE. Statements are concatenated across rows,
        /// and the three results go to displayExternalMigration.
        /// </summary>
        public void startExternalMigration(string inStrDBName, string inStrTableName, DataComparisonEntity dcEntity, ListView lvMigrationRows)
        {
            ArrayList alAddedRows = new ArrayList();
            ArrayList alUpdateRows = new ArrayList();
            ArrayList alDeleteRows = new ArrayList();
            string strSetClause = String.Empty;
            string strInsertColumns = String.Empty;
            string strInsertValues = String.Empty;
            string strWhereClause = String.Empty;
            string strBaseValue = String.Empty;
            string strUpdateScript = String.Empty;
            string strInsertScript = String.Empty;
            string strDeleteScript = String.Empty;
            int iColumnIndex = -1;
            ArrayList alKeyColumns = new ArrayList();
            ArrayList alColumns = new ArrayList();
            bool bPairHandled = false;
            for (int i = 0; i < lvMigrationRows.Items.Count; i++)
            {
                strSetClause = String.Empty;
                strInsertColumns = String.Empty;
                strInsertValues = String.Empty;
                strWhereClause = String.Empty;
                ListViewItem listViewItem = lvMigrationRows.Items[i];
                // Element 0 comes from the base side and element 1 from the compared side; either
                // may be null when the row exists on one side only.
                Hashtable hashtable = ((Hashtable[])listViewItem.Tag)[0];
                Hashtable hashtable2 = ((Hashtable[])listViewItem.Tag)[1];
                // A row present on both sides is shown as two consecutive items, i and i+1. If
                // either is checked, the first becomes checked and the second unchecked, so the
                // pair yields one statement. For example, with items 4 and 5 and only 5 checked, 4
                // ends checked and 5 unchecked. bPairHandled makes the next item skip this step.
                if (hashtable != null && hashtable2 != null)
                {
                    if (bPairHandled)
                    {
                        bPairHandled = false;
                    }
                    else if (i < lvMigrationRows.Items.Count - 1)
                    {
                        if (lvMigrationRows.Items[i].Checked || lvMigrationRows.Items[i + 1].Checked)
                        {
                            lvMigrationRows.Items[i].Checked = true;
                            lvMigrationRows.Items[i + 1].Checked = false;
                        }
                        bPairHandled = true;
                    }
                }
                if (listViewItem.Checked)
                {
                    IDictionaryEnumerator enumerator;
                    if (hashtable != null)
                    {
                        enumerator = hashtable.GetEnumerator();
                    }
                    else if (hashtable2 != null)
                    {
                        enumerator = hashtable2.GetEnumerator();
                    }
                    else
                    {
                        // An item with neither side leaves the method at once, so no script is
                        // built or shown for any row.
                        return;
                    }
                    alKeyColumns.Clear();
                    // Table 0 of the comparison result lists the key column names and table 2
                    // lists all column names with a type name in column 1. Single quotes are
                    // doubled so the names can be compared with escaped text. Both lists are
                    // rebuilt for each checked row.
                    foreach (DataRow dataRow in dcEntity.DataComparisonResult.Tables[0].Rows)
                    {
                        alKeyColumns.Add(dataRow.ItemArray[0].ToString().Replace("'", "''"));
                    }
                    alColumns.Clear();
                    foreach (DataRow dataRow2 in dcEntity.DataComparisonResult.Tables[2].Rows)
                    {
                        alColumns.Add(dataRow2.ItemArray[0].ToString().Replace("'", "''"));
                    }
                    while (enumerator.MoveNext())
                    {
                        string[] arrValues = new string[3];
                        arrValues[0] = enumerator.Key.ToString();
                        // Position of the column in table 2, used to look up its type name;
                        // LastIndexOf returns the last match if a name appears twice.
                        iColumnIndex = alColumns.LastIndexOf(arrValues[0]);
                        if (hashtable != null)
                        {
                            // TrimEnd with an empty array trims trailing white space. Quotes are
                            // doubled, and "string" columns become Unicode literals: O'Neil
                            // becomes N'O''Neil'. Other types go in unquoted.
                            arrValues[1] = enumerator.Value.ToString().TrimEnd(new char[0]).Replace("'", "''");
                            if (((string)dcEntity.DataComparisonResult.Tables[2].Rows[iColumnIndex].ItemArray[1]).CompareTo("string") == 0)
                            {
                                strBaseValue = "N'" + arrValues[1] + "'";
                            }
                            else
                            {
                                strBaseValue = arrValues[1];
                            }
                        }
                        else
                        {
                            // A compared-only row has no base value; such a row builds no SET or
                            // insert text and ends in the DELETE branch.
                            strBaseValue = "NULL";
                        }
                        if (hashtable2 != null)
                        {
                            arrValues[2] = hashtable2[enumerator.Key].ToString().TrimEnd(new char[0]).Replace("'", "''");
                        }
                        // Only columns whose escaped text differs go into SET, each with the base
                        // value: Price 10 in base and 12 in compared gives "[Price] = 10,".
                        if (hashtable != null && hashtable2 != null && arrValues[1] != arrValues[2])
                        {
                            strSetClause += string.Format("[{0}] = {1},", arrValues[0], strBaseValue);
                        }
                        else if (hashtable != null && hashtable2 == null)
                        {
                            // Insert column names are added without brackets, and each value is
                            // followed by a tab and a comma.
                            strInsertColumns += string.Format("{0},", arrValues[0]);
                            strInsertValues += string.Format("{0}\t,", strBaseValue);
                        }
                    }
                    string strColumnType = string.Empty;
                    string strValue;
                    // Key values are taken from the cells the ListView shows, matched by column
                    // header text against the key list. String keys are quoted without the N
                    // prefix. For base-only rows the key column and value are also added to the
                    // insert lists, and every key adds a term such as "[Id] = 5 AND ".
                    foreach (ColumnHeader columnHeader in lvMigrationRows.Columns)
                    {
                        if (alKeyColumns.Contains(columnHeader.Text))
                        {
                            strColumnType = (string)dcEntity.DataComparisonResult.Tables[0].Select("ColumnName = '" + columnHeader.Text.Replace("'", "''") + "'")[0].ItemArray[1];
                            if (strColumnType.CompareTo("string") == 0)
                            {
                                strValue = "'" + listViewItem.SubItems[columnHeader.Index].Text.Replace("'", "''").TrimEnd(new char[0]) + "'";
                            }
                            else
                            {
                                strValue = listViewItem.SubItems[columnHeader.Index].Text.TrimEnd(new char[0]);
                            }
                            if (hashtable != null && hashtable2 == null)
                            {
                                strInsertColumns = strInsertColumns + columnHeader.Text + ",";
                                strInsertValues = strInsertValues + strValue.TrimEnd(new char[0]) + ",";
                            }
                            strWhereClause += string.Format("[{0}] = {1} AND ", columnHeader.Text, strValue);
                        }
                    }
                    if (strSetClause.Length > 0)
                    {
                        // Cuts the trailing comma left by the last SET term.
                        if (strSetClause.Length > 0)
                        {
                            strSetClause = strSetClause.Remove(strSetClause.Length - 1, 1);
                        }
                        if (strWhereClause.Length > 0)
                        {
                            // Removing the last four characters drops the final "AND " but keeps
                            // its leading space: "[Id] = 5 AND " becomes "[Id] = 5 ".
                            strWhereClause = strWhereClause.Remove(strWhereClause.Length - 4, 4);
                        }
                        // Each statement is followed by a GO line, so every row becomes its own
                        // batch when the script runs.
                        strUpdateScript += string.Format("UPDATE [{0}] SET {1} WHERE {2} {3}GO{3}", new object[]
                        {
                            dcEntity.ComparedTableName,
                            strSetClause,
                            strWhereClause,
                            Environment.NewLine
                        });
                    }
                    else if (strInsertValues.Length > 0)
                    {
                        if (strInsertColumns.Length > 0)
                        {
                            // Drops the final comma; for the values this leaves the tab written
                            // before it, which SQL treats as white space.
                            strInsertColumns = strInsertColumns.Remove(strInsertColumns.Length - 1, 1);
                        }
                        if (strInsertValues.Length > 0)
                        {
                            strInsertValues = strInsertValues.Remove(strInsertValues.Length - 1, 1);
                        }
                        strInsertScript += string.Format("INSERT [{0}]({1}) values({2}) {3}GO{3}", new object[]
                        {
                            dcEntity.ComparedTableName,
                            strInsertColumns,
                            strInsertValues,
                            Environment.NewLine
                        });
                    }
                    else
                    {
                        if (strWhereClause.Length > 0)
                        {
                            strWhereClause = strWhereClause.Remove(strWhereClause.Length - 4, 4);
                        }
                        // Rows reaching this branch are removed from the compared table using only
                        // their key terms.
                        strDeleteScript += string.Format("DELETE FROM [{0}] WHERE {1} {2}GO{2}", dcEntity.ComparedTableName, strWhereClause, Environment.NewLine);
                    }
                }
            }
            // The last table of the comparison result holds the configuration row. Its
            // IsIdentity flag decides whether inserts need explicit identity values. It is read by
            // name: the merged copy of the typed table (DataSet.Merge) has new column objects.
            DataRow configurationRow = dcEntity.DataComparisonResult.Tables[dcEntity.DataComparisonResult.Tables.Count - 1].Rows[0];
            if ((int)configurationRow["IsIdentity"] == 1)
            {
                // Placed first in the added list so that it precedes the INSERT batch; it is added
                // whether or not any INSERT was built.
                string strIdentityInsert = "SET IDENTITY_INSERT [" + dcEntity.ComparedTableName + "] ON" + Environment.NewLine + "GO" + Environment.NewLine;
                alAddedRows.Add(strIdentityInsert);
            }
            if (strInsertScript.Length > 0)
            {
                alAddedRows.Add(strInsertScript);
            }
            if (strUpdateScript.Length > 0)
            {
                alUpdateRows.Add(strUpdateScript);
            }
            if (strDeleteScript.Length > 0)
            {
                alDeleteRows.Add(strDeleteScript);
            }
            this.displayExternalMigration(inStrDBName, inStrTableName, alAddedRows, alUpdateRows, alDeleteRows);
        }
        /// <summary>
        /// Passes the three lists to startCustomedDataMigration, then renders m_DMScriptList into
        /// one text and three new lists that form the data package. It saves that text to
        /// m_ScriptFileName before the preview, because showScript runs the saved file. On return,
        /// MigrateRunning is cleared only when checkContinue() reports false.
        /// </summary>
        private void displayExternalMigration(string inStrDBName, string inStrTableName, ArrayList inAlAddedRows, ArrayList inAlUpdateRows, ArrayList inAlDeleteRows)
        {
            StringBuilder stringBuilder = new StringBuilder();
            ArrayList arrayList = new ArrayList();
            ArrayList arrayList2 = new ArrayList();
            ArrayList arrayList3 = new ArrayList();
            MigrationPackage migrationPackage = null; 
            startCustomedDataMigration(inStrDBName, inStrTableName, inAlAddedRows, inAlUpdateRows, inAlDeleteRows);
            getDataMigrateScript(m_DMScriptList, stringBuilder, "", 0, arrayList, arrayList2, arrayList3);
            migrationPackage = new MigrationPackage(stringBuilder.ToString(), arrayList, arrayList2, arrayList3);
            StringBuilder stringBuilder2 = new StringBuilder();
            stringBuilder2.Append(stringBuilder.ToString());
            try
            {
                saveScript(m_ScriptFileName, stringBuilder2.ToString());
                MigrationContainer migrationContainer = new MigrationContainer();
                migrationContainer.ExternalEditor = this.getExternalSQLEditor();
                migrationContainer.ExternalEditorFlags = this.getExternalSQLEditorFlags();
                migrationContainer.ExternalEditorDataFile = this.getExternalSQLEditorDataFile();
                // Unlike start, which takes the folder of m_ScriptFileName, this uses the
                // process's current directory.
                migrationContainer.SqlScriptFilePath = Environment.CurrentDirectory;
                migrationContainer.DeploymentPackager = this.getDeploymentPackager();
                migrationContainer.DeploymentPackagerFlags = this.getDeploymentPackagerFlags();
                migrationContainer.DataMigration = migrationPackage;
                this.Cancel = (this.showScript(migrationContainer) == DialogResult.Cancel);
            }
            catch (Exception ex)
            {
                ApplicationLog.WriteInfo(ex);
                // showScript turns any failure to show the dialog into an exception with this
                // message, so every such failure is offered as an external viewer; other
                // exceptions propagate to the caller.
                if (ex.Message == Util.m_strExnTextBoxOverflow)
                {
                    DialogResult dialogResult = MessageBox.Show("Script content is too big to display." + Environment.NewLine + "Click Yes to view it using an external viewer.", "DB Migrate", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start("notepad.exe", m_ScriptFileName);
                    }
                }
                else
                {
                    throw ex;
                }
            }
            if (this.checkContinue())
            {
                return;
            }
            this.MigrateRunning = false;
        }
        #endregion

		#region DBMigrate Migration process
		// Builds the migration scripts, shows them for review and optionally backs up the target database
		public void start()
		{
			//for schema migration
			StringBuilder sbSchemaMigrationScript = new StringBuilder();
            // One builder per stage; the preview receives them as separate packages, and the saved
            // file joins them in server, properties, data, schema order.
            StringBuilder sbDataMigrationScript = new StringBuilder();
            StringBuilder sbServerMigrationScript = new StringBuilder();
            StringBuilder sbPropertiesMigrationScript = new StringBuilder();
			ArrayList alAddedRowsData = new ArrayList();
			ArrayList alAddedRowsSchema = new ArrayList();
			ArrayList alUpdateRowsData = new ArrayList();
			ArrayList alUpdateRowsSchema = new ArrayList();
			ArrayList alDeleteRowsData = new ArrayList();
			ArrayList alDeleteRowsSchema = new ArrayList();
			ArrayList alAddedRowsServerMigration = new ArrayList();
			ArrayList alUpdateRowsServerMigration = new ArrayList();
			ArrayList alDeleteRowsServerMigration = new ArrayList();
            ArrayList alAddedRowsPropertiesMigration = new ArrayList();
            ArrayList alUpdateRowsPropertiesMigration = new ArrayList();
            ArrayList alDeleteRowsPropertiesMigration = new ArrayList();
            
            MigrationPackage schemaMigration = null;
            MigrationPackage dataMigration = null;
            MigrationPackage serverMigration = null;
            MigrationPackage propertiesMigration = null;
            // Progress step count starts again at 1 for each run.
            m_iAllStep = 1;

			// Each stage runs only if checkContinue() still returns true and its flag is set. It
			// fills its own script list, then renders it into its builder and three lists that
			// form one MigrationPackage; a stage that is skipped leaves its package null.
			if (this.checkContinue() && this.m_IsServerMigration)
			{
				startServerMigration();
                getServerMigrateScript(m_SMScriptList, sbServerMigrationScript, "", 0, alAddedRowsServerMigration, alUpdateRowsServerMigration, alDeleteRowsServerMigration);
                serverMigration = new MigrationPackage(sbServerMigrationScript.ToString(), alAddedRowsServerMigration, alUpdateRowsServerMigration, alDeleteRowsServerMigration);
			}

            if (this.checkContinue() && this.m_IsDBPropertiesMigration)
            {
                startDBPropertiesMigration();
                getDBPropertiesMigrateScript(m_PMScriptList, sbPropertiesMigrationScript, "", 0, alAddedRowsPropertiesMigration, alUpdateRowsPropertiesMigration, alDeleteRowsPropertiesMigration);
                propertiesMigration = new MigrationPackage(sbPropertiesMigrationScript.ToString(), alAddedRowsPropertiesMigration, alUpdateRowsPropertiesMigration, alDeleteRowsPropertiesMigration);
            }
 
			// 2)For migration: Generate the data change script
			if(this.checkContinue() && this.m_IsDataMigration)
			{
				startDataMigration();
				getDataMigrateScript(m_DMScriptList, sbDataMigrationScript, "", 0, alAddedRowsData, alUpdateRowsData, alDeleteRowsData);
                dataMigration = new MigrationPackage(sbDataMigrationScript.ToString(), alAddedRowsData, alUpdateRowsData, alDeleteRowsData);
			}

			// 3)For migration: Generate the schema change script
			if(this.checkContinue() && this.m_IsSchemaMigration)
			{
				startSchemaMigration();
				getMigrateScript(m_ScriptList, sbSchemaMigrationScript, "", 0, alAddedRowsSchema, alUpdateRowsSchema, alDeleteRowsSchema);
                schemaMigration = new MigrationPackage(sbSchemaMigrationScript.ToString(), alAddedRowsSchema, alUpdateRowsSchema, alDeleteRowsSchema);
			}

			// 4) For migration: Run the migration
			if(!this.checkContinue())
			{
				// Leaving here saves no script and shows no preview.
				this.MigrateRunning = false;
				Thread.Sleep(100);
				return;
			}

			try
			{
				StringBuilder sbTempScript = new StringBuilder();
				sbTempScript.Append(sbServerMigrationScript.ToString());
                sbTempScript.Append(sbPropertiesMigrationScript.ToString());
				sbTempScript.Append(sbDataMigrationScript.ToString());
				sbTempScript.Append(sbSchemaMigrationScript.ToString());
				// The file is written before the dialog because showScript reads it back from disk
				// when the script is to be run.
				saveScript(m_ScriptFileName,sbTempScript.ToString());
				try
				{
					MigrationContainer migrationSuite = new MigrationContainer();
					migrationSuite.ExternalEditor = this.getExternalSQLEditor();
                    migrationSuite.ExternalEditorFlags = this.getExternalSQLEditorFlags();
					migrationSuite.ExternalEditorDataFile = this.getExternalSQLEditorDataFile();
					migrationSuite.SqlScriptFilePath = Util.getFilePath(m_ScriptFileName);
					migrationSuite.SchemaMigration = schemaMigration;
					migrationSuite.DataMigration = dataMigration;
					migrationSuite.ServerMigration = serverMigration;
					migrationSuite.DBPropertiesMigration = propertiesMigration;
					migrationSuite.DeploymentPackager = this.getDeploymentPackager();
					migrationSuite.DeploymentPackagerFlags = this.getDeploymentPackagerFlags();

					// showScript may already have run the saved script by the time it returns;
					// Cancel only records the dialog's answer.
					Cancel = (showScript(migrationSuite) == DialogResult.Cancel);
				}
				catch(Exception ex)
				{
					ApplicationLog.WriteInfo(ex);
					if (ex.Message == Util.m_strExnTextBoxOverflow)
					{
						DialogResult result = MessageBox.Show("Script content is too big to display." + Environment.NewLine + "Click Yes to view it using an external viewer.", "DB Migrate", MessageBoxButtons.YesNo);
						if (result == DialogResult.Yes) 
						{
							Process.Start("notepad.exe", m_ScriptFileName);
						}
					}
					else
					{
						throw ex;
					}
				}
 
				// Runs after showScript returns, so it follows any script run started from the
				// preview. The sleeps and DoEvents keep each status text on screen for a moment
				// while window messages are processed.
				if (this.m_BackupDatabase)
				{
					setStatus(DBMigrate.DBMigrateStatusType.BackupDatabase);
					setStatusString("Backup Database [" + m_DBDiff.Compared.ServerName + "].[" + m_DBDiff.Compared.DBName + "]");
					Application.DoEvents();
					Thread.Sleep(500);
			        OpenBackupDialog(m_DBDiff.Compared);
					setStatus(DBMigrate.DBMigrateStatusType.BackupDatabaseCompleted);
					setStatusString("");
					Thread.Sleep(1200);
				}

				// Status End is reached only when neither the preview nor the backup threw.
				setStatus(DBMigrate.DBMigrateStatusType.End);
			}
			catch(Exception ex)
			{
				m_IsError = true;
				m_ErrorMsg = ApplicationLog.FormatException(ex); 
				ApplicationLog.WriteInfo(ex);
			}        
			MigrateRunning = false;
		}

		/// <summary>
		/// Opens the preview modally, owned by m_parenForm. Any exception while creating or showing
		/// it is logged and replaced by one carrying Util.m_strExnTextBoxOverflow, which both
		/// callers check for.
		/// </summary>
		public DialogResult showScript(MigrationContainer in_MigrationSuite)
		{
			DialogResult result;
			try
			{
				result = new frmPreviewScript(this.m_DBDiff.ManageLicense, in_MigrationSuite).ShowDialog(this.m_parenForm);
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);

				Exception exn = new Exception(Util.m_strExnTextBoxOverflow);
				throw exn;
			}
			// "Run Script" in the preview answers Yes, and a preview accepted when the choice was to
			// migrate too: the script saved before the preview runs against the compared database
			// (once), outside the catch above so its errors keep their text.
			if (result == DialogResult.Yes || (result == DialogResult.OK && !m_RunScriptOnly))
			{
				try
				{
					runScript(m_DBDiff.Compared, System.IO.File.ReadAllText(m_ScriptFileName));
				}
				catch (Exception ex)
				{
					// A failed run is recorded and reported in a message box, and the dialog
					// result is still returned, so callers do not see this failure as an
					// exception.
					m_IsError = true;
					m_ErrorMsg = ApplicationLog.FormatException(ex);
					MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
				}
			}
			return result;
		}
      
		public void startServerMigration()
		{
			ArrayList alAddedRows = new ArrayList();
			ArrayList alUpdateRows = new ArrayList();
			ArrayList alDeleteRows = new ArrayList();
            ArrayList alAddedRowsServerAndDB = new ArrayList();

			setStatusString("Preparing for server migration");
			Application.DoEvents();
			// Each pause holds the calling thread so the status text can be seen; DoEvents lets
			// the window repaint first.
			Thread.Sleep(500);
			
			setStatusString("Creating Server migration script");
			Application.DoEvents();
			Thread.Sleep(500);
			m_dsMigrateServers = new DBDSMigrateServers();
			try
			{
				// Compares the Base and Compared servers and fills m_dsMigrateServers; a failure
				// is recorded and checkContinue() below decides whether to stop.
				SQLDataManager.SPMigrateServers(m_DBDiff.Base.ServerName, m_DBDiff.Base.UserName, m_DBDiff.Base.Password, m_DBDiff.Base.IsNTAuthentication, m_DBDiff.Base.DBVersion,
					m_DBDiff.Compared.ServerName, m_DBDiff.Compared.UserName, m_DBDiff.Compared.Password, m_DBDiff.Compared.IsNTAuthentication, m_DBDiff.Compared.DBVersion,
					m_DBDiff.Base.DBCollation, m_dsMigrateServers); 

			}
			catch(Exception ex)
			{
				m_IsError = true;
				m_ErrorMsg = ApplicationLog.FormatException(ex);
				ApplicationLog.WriteInfo(ex);
			}

			if (!this.checkContinue())
			{
				MigrateRunning = false;
				return;
			}
			
			string strServerVersion = "/*" + "\t\t\t" + "Server Migration information" + "\t\t\t" + Environment.NewLine + Environment.NewLine;
			addScript(alAddedRows, m_DBDiff.Compared.ServerName, ElementType.Server_Replacement, AC_EXECUTE_SERVER_REPLACE, strServerVersion);
			m_SMScriptList.AddRange(alAddedRows);

			int iSMCount = 0;
			StringBuilder sbConfiguration = new StringBuilder();
			// An empty table yields a placeholder line instead of a heading.
			if (m_dsMigrateServers.LinkedServers.Rows.Count == 0)
			{
				sbConfiguration.Append("Changes were not found in linked server lists");
			}
			else
			{
                foreach (DBDSMigrateServers.LinkedServersRow drConfiguration in m_dsMigrateServers.LinkedServers.Rows)
				{
					iSMCount++;
					// The first row writes the heading and every later row a line break, so
					// servers A and B give the heading, A, a line break, then B.
					if (sbConfiguration.Length>0)
					{
						sbConfiguration.Append(Environment.NewLine);
					}
					else
					{
						sbConfiguration.Append("-- Linked Servers Which exists only in " + m_DBDiff.Base.ServerName + " --" + Environment.NewLine);
					}
                    sbConfiguration.Append(drConfiguration.ServerName);
				}
			}
			sbConfiguration.Append(Environment.NewLine+Environment.NewLine);
			addScript(alUpdateRows, m_DBDiff.Compared.ServerName, ElementType.LinkedServers, AC_EXECUTE_SERVER_REPLACE, sbConfiguration.ToString());

			m_SMScriptList.AddRange(alUpdateRows);
			iSMCount = 0;
			StringBuilder sbDatabases = new StringBuilder();
			if (m_dsMigrateServers.Databases.Rows.Count == 0)
			{
				sbDatabases.Append("Changes were not found in database lists");
			}
			else
			{
				foreach (DBDSMigrateServers.DatabasesRow drDatabases in m_dsMigrateServers.Databases.Rows)
				{
					iSMCount++;
					if (sbDatabases.Length>0)
					{
						sbDatabases.Append(Environment.NewLine);
					}
					else
					{
						sbDatabases.Append("-- Databases which exists only in " + m_DBDiff.Base.ServerName + " --" + Environment.NewLine);
					}
                    sbDatabases.Append(drDatabases.DBName);
				}
			}
			sbDatabases.Append(Environment.NewLine+Environment.NewLine);
			addScript(alDeleteRows, m_DBDiff.Compared.ServerName, ElementType.Databases, AC_EXECUTE_SERVER_REPLACE, sbDatabases.ToString());
			m_SMScriptList.AddRange(alDeleteRows);

			StringBuilder sbServer = new StringBuilder();
			// The settings section is written only when the Databases table has rows; each Server
			// row's VersionName is followed by "\n" rather than Environment.NewLine.
			if (m_dsMigrateServers.Databases.Rows.Count>0)
			{
				sbServer.Append("-- SQL Server Settings --" + Environment.NewLine);
				sbDatabases.Append(Environment.NewLine);
				foreach (DBDSMigrateServers.ServerRow drDatabases in m_dsMigrateServers.Server.Rows)
				{
					sbServer.Append(drDatabases.VersionName+"\n");
				}
			}
			// Closes the block comment opened in the first entry of this stage.
			sbServer.Append(Environment.NewLine + Environment.NewLine + "*/" + Environment.NewLine);
			addScript(alAddedRowsServerAndDB, m_DBDiff.Compared.ServerName, ElementType.ServerVersion, AC_EXECUTE_SERVER_REPLACE, sbServer.ToString());
			m_SMScriptList.AddRange(alAddedRowsServerAndDB);
		}
		#endregion
	}
}
