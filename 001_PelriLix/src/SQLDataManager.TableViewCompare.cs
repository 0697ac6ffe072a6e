/*
 * Static SQL Server helpers for a schema comparison. One method removes in-memory constraint,
 * index and trigger rows whose table is not in the loaded table list. The others run stored
 * procedures and load their result sets into typed or plain datasets. Each procedure call first
 * checks the shared m_IsConnect flag, then runs on the shared m_Connection with the shared
 * m_aTimeOut, and closes that connection in a finally block. Parameters are bound by name with
 * fixed SQL types and sizes, adapter mappings rename the default result names Table, Table1 and so
 * on, and every caught exception is written to ApplicationLog and rethrown.
 */
#region using

using System;
using System.Data;
using System.Data.SqlClient;
using PelriLix.Storage;

#endregion using

namespace PelriLix
{
    public partial class SQLDataManager
    {
        #region methods

        /// <summary>
        /// clear the number of view that is have not paplicable key tabels
        /// </summary>
        public static void ClearUncorrectForeignKeyObject(DBDSInitAllObjectsTmp dsInitAllObjects)
        {
            // The whole pruning pass sits in one try, so a failure in any of the six loops is
            // logged and rethrown, and rows already removed by earlier loops stay removed in the
            // caller's dataset.
            try
            {
                // One array is reused by all six loops; it only holds the ITables rows matched by
                // the current filter and is never returned.
                DataRow[] aArrDataRow = null;

                // The count is read once, not on every pass, so it must be decremented by hand
                // whenever a row is removed or the loop would index past the end of the shrinking
                // collection.
                int aICount = dsInitAllObjects.ICheckConstraint.Rows.Count;
                // Trace for three rows A, B, C where B's table is missing: i=1 removes B, i drops
                // to 0 and the count to 2, the loop then moves i to 1, now pointing at C, and ends
                // after checking it.
                for (int i = 0; i < aICount; i++)
                {
                    // Builds a DataTable filter such as TableName = 'Orders'. Single quotes in the
                    // name are doubled for the expression syntax, so a table named O'Hara gives
                    // 'O''Hara' and does not end the literal early. Only the table name is
                    // matched.
                    string aStrExpression = string.Format("{0} = '{1}'",
                                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                                    dsInitAllObjects.ICheckConstraint[i].TableName.Replace("'", "''"));

                    // Select scans ITables with the filter. An empty result means the constraint's
                    // table is not among the loaded tables.
                    aArrDataRow = dsInitAllObjects.ITables.Select(aStrExpression);
                    if (aArrDataRow == null || aArrDataRow.Length < 1)
                    {
                        // The row's names are read for the trace before RemoveAt, because after
                        // removal index i refers to the next row.
                        ApplicationLog.WriteTrace(string.Format("ICheckConstraint storage.The table name - {0} and check constraint name - {1} is have not appropriate foreign key.",
                                             dsInitAllObjects.ICheckConstraint[i].TableName,
                             dsInitAllObjects.ICheckConstraint[i].CheckConstraintName));

                        // RemoveAt takes the row out of the collection at once rather than marking
                        // it deleted, so every later row shifts down by one index.
                        dsInitAllObjects.ICheckConstraint.Rows.RemoveAt(i);
                        // Stepping back makes the loop's i++ land on the same index again, which
                        // now holds the row that followed the removed one.
                        i--;
                        // Shrinks the bound to match the collection, which now has one row fewer.
                        aICount--;
                    }
                }

                // Same prune pattern for foreign key rows: the bound is reset from this table's
                // own row count before looping.
                aICount = dsInitAllObjects.IForeignKeyConstraint.Rows.Count;
                for (int i = 0; i < aICount; i++)
                {
                    // A foreign key row is kept only when its TableName, quote-escaped as above,
                    // matches a row in ITables.
                    string aStrExpression = string.Format("{0} = '{1}'",
                                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                                    dsInitAllObjects.IForeignKeyConstraint[i].TableName.Replace("'", "''"));

                    // A missing match leads to the trace and removal below; a found match leaves
                    // the row untouched.
                    aArrDataRow = dsInitAllObjects.ITables.Select(aStrExpression);
                    if (aArrDataRow == null || aArrDataRow.Length < 1)
                    {
                        // Logs the foreign key name before removal, while index i still points at
                        // it.
                        ApplicationLog.WriteTrace(string.Format("IForeignKeyConstraint storage.The table name - {0} and foreign key constraint name - {1} is have not appropriate foreign key.",
                                             dsInitAllObjects.IForeignKeyConstraint[i].TableName,
                             dsInitAllObjects.IForeignKeyConstraint[i].ForeignKeyConstraintName));

                        // Removal shifts later rows down, which the two decrements below account
                        // for.
                        dsInitAllObjects.IForeignKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        aICount--;
                    }
                }

                // Same pattern for index rows, checked against the same ITables list.
                aICount = dsInitAllObjects.IIndexConstraint.Rows.Count;
                for (int i = 0; i < aICount; i++)
                {
                    // The filter is rebuilt for each row; only the table name takes part in the
                    // match.
                    string aStrExpression = string.Format("{0} = '{1}'",
                                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                                    dsInitAllObjects.IIndexConstraint[i].TableName.Replace("'", "''"));

                    // An empty match array marks the index row for removal.
                    aArrDataRow = dsInitAllObjects.ITables.Select(aStrExpression);
                    if (aArrDataRow == null || aArrDataRow.Length < 1)
                    {
                        // The index name is written to the trace before the row goes away.
                        ApplicationLog.WriteTrace(string.Format("IIndexConstraint storage.The table name - {0} and index name - {1} is have not appropriate foreign key.",
                                             dsInitAllObjects.IIndexConstraint[i].TableName,
                             dsInitAllObjects.IIndexConstraint[i].IndexConstraintName));

                        // Removing at i, then backing up i and the bound, keeps the next row from
                        // being skipped.
                        dsInitAllObjects.IIndexConstraint.Rows.RemoveAt(i);
                        i--;
                        aICount--;
                    }
                }

                // Same pattern for primary key rows.
                aICount = dsInitAllObjects.IPrimeryKeyConstraint.Rows.Count;
                for (int i = 0; i < aICount; i++)
                {
                    // The filter quotes and escapes the primary key row's table name the same way
                    // as the loops above.
                    string aStrExpression = string.Format("{0} = '{1}'",
                                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                                    dsInitAllObjects.IPrimeryKeyConstraint[i].TableName.Replace("'", "''"));

                    // No ITables row with that name means the primary key row is dropped.
                    aArrDataRow = dsInitAllObjects.ITables.Select(aStrExpression);
                    if (aArrDataRow == null || aArrDataRow.Length < 1)
                    {
                        // Traced before removal so the logged names belong to the removed row.
                        ApplicationLog.WriteTrace(string.Format("IPrimeryKeyConstraint storage.The table name - {0} and primery key constraint name - {1} is have not appropriate foreign key.",
                                             dsInitAllObjects.IPrimeryKeyConstraint[i].TableName,
                             dsInitAllObjects.IPrimeryKeyConstraint[i].PrimeryKeyConstraintName));

                        // Rows after i shift down; i and the bound are corrected next.
                        dsInitAllObjects.IPrimeryKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        aICount--;
                    }
                }

                // Same pattern for unique constraint rows.
                aICount = dsInitAllObjects.IUniqueConstraint.Rows.Count;
                for (int i = 0; i < aICount; i++)
                {
                    // The unique constraint's table name is matched exactly as written, after
                    // quote escaping.
                    string aStrExpression = string.Format("{0} = '{1}'",
                                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                                    dsInitAllObjects.IUniqueConstraint[i].TableName.Replace("'", "''"));

                    // An empty result from Select sends the row to the trace and removal branch.
                    aArrDataRow = dsInitAllObjects.ITables.Select(aStrExpression);
                    if (aArrDataRow == null || aArrDataRow.Length < 1)
                    {
                        // The row's table and constraint names are logged while index i still
                        // addresses it.
                        ApplicationLog.WriteTrace(string.Format("IUniqueConstraint storage.The table name - {0} and unique constraint name - {1} is have not appropriate foreign key.",
                                             dsInitAllObjects.IUniqueConstraint[i].TableName,
                             dsInitAllObjects.IUniqueConstraint[i].UniqueConstraintName));

                        // Removal, followed by the usual index and bound correction.
                        dsInitAllObjects.IUniqueConstraint.Rows.RemoveAt(i);
                        i--;
                        aICount--;
                    }
                }

                // Last pass: trigger rows, pruned by the same table-existence rule.
                aICount = dsInitAllObjects.ITriggerConstraint.Rows.Count;
                for (int i = 0; i < aICount; i++)
                {
                    // The trigger row's table name is escaped and placed in the same kind of
                    // filter.
                    string aStrExpression = string.Format("{0} = '{1}'",
                                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                                    dsInitAllObjects.ITriggerConstraint[i].TableName.Replace("'", "''"));

                    // Triggers whose table is absent from ITables are removed below.
                    aArrDataRow = dsInitAllObjects.ITables.Select(aStrExpression);
                    if (aArrDataRow == null || aArrDataRow.Length < 1)
                    {
                        // Trace first, since the trigger row is gone after RemoveAt.
                        ApplicationLog.WriteTrace(string.Format("ITriggerConstraint storage.The table name - {0} and trigger name - {1} is have not appropriate foreign key.",
                                             dsInitAllObjects.ITriggerConstraint[i].TableName,
                             dsInitAllObjects.ITriggerConstraint[i].TriggerConstraintName));

                        // After this removal the remaining trigger rows all have a matching table
                        // in ITables.
                        dsInitAllObjects.ITriggerConstraint.Rows.RemoveAt(i);
                        i--;
                        aICount--;
                    }
                }
            }
            catch (System.Exception aEx)
            {
                // The exception is logged here and then passed on unchanged to the caller.
                ApplicationLog.WriteInfo(aEx);
                throw aEx;
            }
        }

        /// <summary>
        /// return the Dependencies Objects dataset
        /// </summary>
        /// <param name="strServerName"></param>
        /// <param name="strDBName"></param>
        /// <param name="strDependencyList"></param>
        /// <param name="instrDependencyDirection"></param>
        /// <param name="inStrDBUserName"></param>
        /// <param name="inStrPassword"></param>
        /// <param name="inBNTAuthentication"></param>
        /// <param name="inIDBVersion"></param>
        /// <returns></returns>
        public static DBDSDependenciesObject SPGetObjectListDependencies(string strServerName,
                                                                         string strDBName,
                                                                         string strDependencyList,
                                                                         string instrDependencyDirection,
                                                                         string inStrDBUserName,
                                                                         string inStrPassword,
                                                                         bool inBNTAuthentication,
                                                                         int inIDBVersion)
        {
            // The typed dataset is created before the connection check and is returned with its
            // AllDependencies table filled.
            DBDSDependenciesObject aDBDsDependenciesObject = new DBDSDependenciesObject();

            // Every procedure call here refuses to run unless the shared connect flag is set; this
            // throws a plain Exception rather than opening a connection itself.
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }

            // Open sits outside the try, so an exception from it is neither logged by this method
            // nor followed by the Close in the finally block.
            m_Connection.Open();
            try
            {
                // Create a command object
                SqlCommand aCommand = new SqlCommand();

                #region Set the command object properties

                // The bracketed name is run as a procedure because CommandType is set to
                // StoredProcedure further down.
                aCommand.CommandText = "[up_get_object_list_dependencies]";
                // Set return value.
                aCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((byte)(10)), ((byte)(0)), "", DataRowVersion.Current, null));
                // Note that the stored procedure uses implied return values.
                // Set input parameters.
                aCommand.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar, 128)).Value = strServerName;
                // Server and database names are bound as NVarChar(128) here; the single-database
                // helpers below use 200.
                aCommand.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar, 128)).Value = strDBName;
                // The dependency list travels as one NText value, so its length is not capped by a
                // size argument.
                aCommand.Parameters.Add(new SqlParameter("@inList", SqlDbType.NText)).Value = strDependencyList;
                // The comparison collation is a fixed literal here, whereas the compare methods
                // take it from their caller.
                aCommand.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.VarChar, 255)).Value = "Hebrew_CS_AI";
                // The dependency direction string is passed through as given, limited to
                // VarChar(20).
                aCommand.Parameters.Add(new SqlParameter("@inDependencyDirection", SqlDbType.VarChar, 20)).Value = instrDependencyDirection;
                aCommand.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 200)).Value = inStrDBUserName;
                aCommand.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 200)).Value = inStrPassword;
                // The Windows-authentication flag is sent as a Bit, so true arrives as 1 and false
                // as 0.
                aCommand.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTAuthentication;
                // The version is an Int parameter with precision 10 and scale 0, built with the
                // same full constructor form as the return value.
                aCommand.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "", DataRowVersion.Current, null)).Value = inIDBVersion;

                // The command runs on the shared connection opened above.
                aCommand.Connection = m_Connection;
                // The shared timeout applies to the procedure call, so a slow dependency query
                // fails with a timeout exception that the catch logs.
                aCommand.CommandTimeout = m_aTimeOut;
                // Without this setting, the bracketed name would be sent as plain command text
                // instead of as a procedure call.
                aCommand.CommandType = CommandType.StoredProcedure;
                #endregion Set the command object properties

                // Create and fill the dataset using the command.
                SqlDataAdapter aDataAdapter = new SqlDataAdapter(aCommand);
                // Filling a single DataTable loads only the first result set, whose default source
                // name is Table; this mapping ties it to AllDependencies.
                System.Data.Common.DataTableMapping aDataTableMap = aDataAdapter.TableMappings.Add("Table", "AllDependencies");
                // this is not a good idea, becouse is desgin restriction if somebody to change the name in storage or in dataset this is not working correctly.
                aDataTableMap.ColumnMappings.Add(DICLARE_DEPENDENCY_TYPE, DICLARE_DEPENDENCY_TYPE);
                // Source and dataset column names are the same, so the procedure's column name
                // must equal the value of this constant.
                aDataTableMap.ColumnMappings.Add(DICLARE_DEPENDENCY_OBJECT_NAME, DICLARE_DEPENDENCY_OBJECT_NAME);
                // The owner and sequence columns are named by literals rather than by constants,
                // but follow the same same-name rule.
                aDataTableMap.ColumnMappings.Add("oOwner", "oOwner");
                aDataTableMap.ColumnMappings.Add("oSequence", "oSequence");
                // The connection is already open, so Fill leaves it open and the finally block is
                // what closes it; rows are added to whatever AllDependencies already holds.
                aDataAdapter.Fill(aDBDsDependenciesObject.AllDependencies);
            }
            catch (Exception aEx)
            {
                // Log, then rethrow to the caller.
                ApplicationLog.WriteInfo(aEx);
                throw aEx;
            }
            finally
            {
                // Close runs on success and on failure; closing an already closed SqlConnection
                // does not throw.
                if (m_Connection != null)
                    m_Connection.Close();
            }

            // The dataset is returned after the connection is closed; it holds the loaded rows and
            // no link to the server.
            return aDBDsDependenciesObject;
        }

        /// <summary>
        /// get DB collation from database object
        /// </summary>
        /// <param name="inStrServerName"></param>
        /// <param name="inStrDBName"></param>
        /// <param name="inStrDBUserName"></param>
        /// <param name="inStrPassword"></param>
        /// <param name="inStrNTAuthentication"></param>
        /// <param name="inIDBVersion"></param>
        /// <returns></returns>
        public static string SPGetDBCollation(string inStrServerName,
                                          string inStrDBName,
                                          string inStrDBUserName,
                                          string inStrPassword,
                                          bool inStrNTAuthentication,
                                          int inIDBVersion)
        {
            // An untyped table that takes the procedure's first result set; only its first cell is
            // read.
            DataTable outDataTable = new DataTable();
            // Starts empty so that a result with no rows falls through to the default below.
            string outStrCollation = string.Empty;
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }

            // Unlike the methods that call Open directly, this one opens only from the Closed
            // state and uses the connection as it is in any other state.
            if (m_Connection.State == ConnectionState.Closed)
            {
                m_Connection.Open();
            }
            try
            {
                // Create a command object
                SqlCommand aCommand = new SqlCommand();

                #region Set the command object properties

                // Runs the collation procedure, which receives the target server and database plus
                // the credentials to reach it.
                aCommand.CommandText = "[up_get_database_collation]";
                // Set return value.
                aCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((byte)(10)), ((byte)(0)), "", DataRowVersion.Current, null));
                // Note that the stored procedure uses implied return values.
                // Set input parameters...
                aCommand.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar, 200)).Value = inStrServerName;
                // These names and credentials are NVarChar(200), wider than the 128 used by the
                // compare calls.
                aCommand.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar, 200)).Value = inStrDBName;
                aCommand.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 200)).Value = inStrDBUserName;
                aCommand.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 200)).Value = inStrPassword;
                // Despite its name, this parameter is a bool and is bound as a Bit.
                aCommand.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inStrNTAuthentication;
                // An Int parameter needs no size, so none is given.
                aCommand.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int)).Value = inIDBVersion;
                aCommand.Connection = m_Connection;
                aCommand.CommandType = CommandType.StoredProcedure;
                aCommand.CommandTimeout = m_aTimeOut;
                #endregion Set the command object properties

                // Create and fill the dataset using the command.
                SqlDataAdapter aDataAdapter = new SqlDataAdapter(aCommand);
                // Fill with the connection already open leaves it open; the finally block closes
                // it.
                aDataAdapter.Fill(outDataTable);
                // Zero rows leaves the collation empty, which the check after the finally block
                // turns into the default.
                if (outDataTable.Rows.Count > 0)
                {
                    // A database NULL comes back as DBNull, which IsNull detects; the == null test
                    // covers a null cell value.
                    if (outDataTable.Rows[0][0] == null || outDataTable.Rows[0].IsNull(0))
                    {
                        // A NULL collation is replaced by the shared default straight away.
                        outStrCollation = Util.DEFAULT_COLLATION;
                    }
                    else
                    {
                        // Any other value is turned into text, for example a collation name
                        // returned as a string.
                        outStrCollation = outDataTable.Rows[0][0].ToString();
                    }
                }
            }
            catch (System.Exception aEx)
            {
                // Logged and rethrown, so the default is not applied when the call fails.
                ApplicationLog.WriteInfo(aEx);
                throw aEx;
            }
            finally
            {
                // The connection is closed whether or not the procedure succeeded.
                if (m_Connection != null)
                    m_Connection.Close();
            }

            // Final fallback: for a procedure returning no rows, outStrCollation is still
            // string.Empty here and becomes Util.DEFAULT_COLLATION, so the method never returns an
            // empty string.
            if (outStrCollation == null || outStrCollation == string.Empty)
            {
                outStrCollation = Util.DEFAULT_COLLATION;
            }
            // Returns either the server's value or the default.
            return outStrCollation;
        }

        /// <summary>
        /// get the database ID; returns 0 when no row is returned
        /// </summary>
        /// <param name="inStrServerName"></param>
        /// <param name="inStrDBName"></param>
        /// <param name="inStrDBUserName"></param>
        /// <param name="inStrPassword"></param>
        /// <param name="inStrNTAuthentication"></param>
        /// <returns></returns>
        public static int SPGetDBID(string inStrServerName,
                                          string inStrDBName,
                                          string inStrDBUserName,
                                          string inStrPassword,
                                          bool inStrNTAuthentication)
        {
            // Takes the first result set; only its first cell is used.
            DataTable outDataTable = new DataTable();
            // Stays 0 when the procedure returns no rows, which the method then returns.
            int outIDBID = 0;


            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }

            // Opens only from the Closed state, like the collation lookup.
            if (m_Connection.State == ConnectionState.Closed)
            {
                m_Connection.Open();
            }
            try
            {
                // Create a command object
                SqlCommand aCommand = new SqlCommand();

                #region Set the command object properties

                // Runs the database ID procedure; unlike the collation call it takes no version
                // parameter.
                aCommand.CommandText = "[up_get_database_id]";
                // Set return value.
                aCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((byte)(10)), ((byte)(0)), "", DataRowVersion.Current, null));
                // Note that the stored procedure uses implied return values.

                // Set input parameters...
                aCommand.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar, 200)).Value = inStrServerName;
                aCommand.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar, 200)).Value = inStrDBName;
                aCommand.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 200)).Value = inStrDBUserName;
                aCommand.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 200)).Value = inStrPassword;
                // The authentication flag, a bool despite its name, is sent as a Bit.
                aCommand.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inStrNTAuthentication;
                // Command runs on the shared connection with the shared timeout.
                aCommand.Connection = m_Connection;
                aCommand.CommandTimeout = m_aTimeOut;
                aCommand.CommandType = CommandType.StoredProcedure;
                #endregion Set the command object properties

                // Create and fill the dataset using the command.
                SqlDataAdapter aDataAdapter = new SqlDataAdapter(aCommand);
                // Fill leaves the already open connection open for the finally block to close.
                aDataAdapter.Fill(outDataTable);
                // With no rows, the 0 set above is kept.
                if (outDataTable.Rows.Count > 0)
                {
                    // The first cell is parsed through its text form, so 7 becomes "7" and then 7.
                    // A DBNull cell becomes "", int.Parse throws FormatException, and the catch
                    // logs and rethrows it.
                    outIDBID = int.Parse(outDataTable.Rows[0][0].ToString());
                }
            }
            catch (System.Exception aEx)
            {
                // The exception is logged and rethrown, so the caller gets the exception rather
                // than 0.
                ApplicationLog.WriteInfo(aEx);
                throw aEx;
            }
            finally
            {
                // Closing is unconditional apart from the null check.
                if (m_Connection != null)
                    m_Connection.Close();
            }

            // The parsed ID, or 0 when no row came back.
            return outIDBID;
        }

        /// <summary>
        /// return the datset of table from base db structure and compare db structure by clolum 'BaseTable' and 'CompareTable'
        /// and return from slect tow clolums - 'NewColumn' and 'DifferentColumn'
        /// </summary>
        /// <param name="inStrBaseServerName"></param>
        /// <param name="inStrBaseDBName"></param>
        /// <param name="inStrBaseDBUserName"></param>
        /// <param name="inStrBasePassword"></param>
        /// <param name="inBNTBaseAuthentication"></param>
        /// <param name="inIBaseDBVersion"></param>
        /// <param name="inStrCompareServerName"></param>
        /// <param name="inStrCompareDBName"></param>
        /// <param name="inStrCompareDBUserName"></param>
        /// <param name="inStrComparePassword"></param>
        /// <param name="inBNTCompareAuthentication"></param>
        /// <param name="inICompareDBVersion"></param>
        /// <param name="inStrTableList"></param>
        /// <param name="inStrCollation"></param>
        /// <param name="inBShowDeleteFromComparedDB"></param>
        /// <param name="inBUseSingleCase"></param>
        /// <param name="dataSet"></param>
        /// <returns></returns>   
        public static DBDSCompareTable SPCompareTables(string inStrBaseServerName,
                                                       string inStrBaseDBName,
                                                       string inStrBaseDBUserName,
                                                       string inStrBasePassword,
                                                       bool inBNTBaseAuthentication,
                                                       int inIBaseDBVersion,
                                                       string inStrCompareServerName,
                                                       string inStrCompareDBName,
                                                       string inStrCompareDBUserName,
                                                       string inStrComparePassword,
                                                       bool inBNTCompareAuthentication,
                                                       int inICompareDBVersion,
                                                       string inStrTableList,
                                                       string inStrCollation,
                                                       bool inBShowDeleteFromComparedDB,
                                                       bool inBUseSingleCase,
                                                       DBDSCompareTable dataSet)
        {
            // Same connect-flag guard as the other procedure calls.
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            // Opened outside the try, as in the dependency lookup, so an Open failure skips the
            // logging and the finally block.
            m_Connection.Open();
            try
            {
                // Create a command object
                SqlCommand aCommand = new SqlCommand();

                #region Set the command object properties

                // One procedure receives connection details for both databases and returns all
                // comparison result sets in one call.
                aCommand.CommandText = "[up_compare_tables]";
                // Set return value.
                aCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((byte)(10)), ((byte)(0)), "", DataRowVersion.Current, null));
                // Note that the stored procedure uses implied return values.
                // Set input parameters...
                aCommand.Parameters.Add(new SqlParameter("@inBaseServer", SqlDbType.NVarChar, 128)).Value = inStrBaseServerName;
                // Base-side parameters: server, database, user, password, auth flag and version,
                // in that order.
                aCommand.Parameters.Add(new SqlParameter("@inBaseDB", SqlDbType.NVarChar, 128)).Value = inStrBaseDBName;
                aCommand.Parameters.Add(new SqlParameter("@inBaseUser", SqlDbType.NVarChar, 128)).Value = inStrBaseDBUserName;
                aCommand.Parameters.Add(new SqlParameter("@inBasePassword", SqlDbType.NVarChar, 128)).Value = inStrBasePassword;
                aCommand.Parameters.Add(new SqlParameter("@inBaseIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTBaseAuthentication;
                // Base version is an Int with precision 10 and scale 0.
                aCommand.Parameters.Add(new SqlParameter("@inBaseDBVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "", DataRowVersion.Current, null)).Value = inIBaseDBVersion;
                // Compared-side parameters mirror the base side one for one.
                aCommand.Parameters.Add(new SqlParameter("@inComparedServer", SqlDbType.NVarChar, 128)).Value = inStrCompareServerName;
                aCommand.Parameters.Add(new SqlParameter("@inComparedDB", SqlDbType.NVarChar, 128)).Value = inStrCompareDBName;
                aCommand.Parameters.Add(new SqlParameter("@inComparedUser", SqlDbType.NVarChar, 128)).Value = inStrCompareDBUserName;
                aCommand.Parameters.Add(new SqlParameter("@inComparedPassword", SqlDbType.NVarChar, 128)).Value = inStrComparePassword;
                aCommand.Parameters.Add(new SqlParameter("@inComparedIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTCompareAuthentication;
                aCommand.Parameters.Add(new SqlParameter("@inComparedDBVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "", DataRowVersion.Current, null)).Value = inICompareDBVersion;
                // The table list is sent as a single NText value.
                aCommand.Parameters.Add(new SqlParameter("@inList", SqlDbType.NText)).Value = inStrTableList;
                // The collation comes from the caller and is sent as VarChar(255).
                aCommand.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.VarChar, 255)).Value = inStrCollation;
                // Bound as a Bit, so true arrives as 1.
                aCommand.Parameters.Add(new SqlParameter("@inShowDeleteFromComparedDB", SqlDbType.Bit, 1)).Value = inBShowDeleteFromComparedDB;
                aCommand.Parameters.Add(new SqlParameter("@inUseSingleCase", SqlDbType.Bit, 1)).Value = 0;

                // Shared connection and timeout, run as a stored procedure.
                aCommand.Connection = m_Connection;
                aCommand.CommandTimeout = m_aTimeOut;
                aCommand.CommandType = CommandType.StoredProcedure;
                #endregion Set the command object properties

                // Create and fill the dataset using the command.
                SqlDataAdapter aDataAdapter = new SqlDataAdapter(aCommand);
                // Result sets are mapped by position: the adapter names them Table, Table1, Table2
                // and so on in the order the procedure returns them, so the procedure must return
                // them in the order mapped here.
                System.Data.Common.DataTableMapping aDataTableMap = aDataAdapter.TableMappings.Add("Table", "BaseTable");
                // TABLE_NAME in each table list is renamed to the dataset's TableName column.
                aDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                // The second result set becomes CompareTable, with the same column rename.
                aDataTableMap = aDataAdapter.TableMappings.Add("Table1", "CompareTable");
                aDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                // The third result set, NewColumn, carries server, database, table, column and
                // version columns.
                aDataTableMap = aDataAdapter.TableMappings.Add("Table2", "NewColumn");
                aDataTableMap.ColumnMappings.Add("SERVER_NAME", "ServerName");
                aDataTableMap.ColumnMappings.Add("DB_NAME", "DBName");
                aDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                aDataTableMap.ColumnMappings.Add("COLUMN_NAME", "ColumnName");
                // VERSION_NUMBER is renamed to Version in both column tables.
                aDataTableMap.ColumnMappings.Add("VERSION_NUMBER", "Version");
                // DifferentColumn uses exactly the same five renames as NewColumn.
                aDataTableMap = aDataAdapter.TableMappings.Add("Table3", "DifferentColumn");
                aDataTableMap.ColumnMappings.Add("SERVER_NAME", "ServerName");
                aDataTableMap.ColumnMappings.Add("DB_NAME", "DBName");
                aDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                aDataTableMap.ColumnMappings.Add("COLUMN_NAME", "ColumnName");
                aDataTableMap.ColumnMappings.Add("VERSION_NUMBER", "Version");
                // The fifth result set goes to ArchivedDataTable, with only the table name
                // renamed.
                aDataTableMap = aDataAdapter.TableMappings.Add("Table4", "ArchivedDataTable");
                aDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                // Fill adds rows to the caller's dataset instance, so rows already in it are kept
                // unless the caller cleared them first.
                aDataAdapter.Fill(dataSet);
            }
            catch (Exception aEx)
            {
                // Log and rethrow; the dataset may already hold rows from result sets read before
                // the failure.
                ApplicationLog.WriteInfo(aEx);
                throw aEx;
            }
            finally
            {
                // The connection is closed on every path that reaches the finally block.
                if (m_Connection != null)
                {
                    m_Connection.Close();
                }
            }

            // Returns the same instance the caller passed in, now filled.
            return dataSet;
        }

        /// <summary>
        /// call SP of up_validate_connections to cheack the correctnes of user name and parameters 
        /// for connect to DB (base DB and compare DB)
        /// </summary>
        /// <param name="inStrBaseServerName"></param>
        /// <param name="inStrBaseDBName"></param>
        /// <param name="inStrBaseDBUserName"></param>
        /// <param name="inStrBasePassword"></param>
        /// <param name="inBNTBaseAuthentication"></param>
        /// <param name="inIBaseDBVersion"></param>
        /// <param name="inStrCompareServerName"></param>
        /// <param name="inStrCompareDBName"></param>
        /// <param name="inStrCompareDBUserName"></param>
        /// <param name="inStrComparePassword"></param>
        /// <param name="inBNTCompareAuthentication"></param>
        /// <param name="inICompareDBVersion"></param>
        /// <param name="iRetVal"></param>
        /// <returns></returns>
        public static DataSet SPValidateConnections(string inStrBaseServerName,
                                                    string inStrBaseDBName,
                                                    string inStrBaseDBUserName,
                                                    string inStrBasePassword,
                                                    bool inBNTBaseAuthentication,
                                                    int inIBaseDBVersion,
                                                    string inStrCompareServerName,
                                                    string inStrCompareDBName,
                                                    string inStrCompareDBUserName,
                                                    string inStrComparePassword,
                                                    bool inBNTCompareAuthentication,
                                                    int inICompareDBVersion,
                                                    ref int iRetVal)
        {
            // An untyped DataSet, so the result sets keep the adapter's default names Table,
            // Table1 and so on.
            DataSet outDataSet = new DataSet();
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            // Opened unconditionally before the try, as in the compare calls.
            m_Connection.Open();
            try
            {
                // Create a command object
                SqlCommand aCommand = new SqlCommand();

                #region Set the command object properties

                // Checks the supplied logins for both databases with one procedure call.
                aCommand.CommandText = "[up_validate_connections]";
                // Set return value.
                aCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((byte)(10)), ((byte)(0)), "", DataRowVersion.Current, null));
                // Note that the stored procedure uses implied return values.
                // Set input parameters...
                aCommand.Parameters.Add(new SqlParameter("@inBaseServer", SqlDbType.NVarChar, 128)).Value = inStrBaseServerName;
                // Base-side connection values, typed and sized like those in the compare calls.
                aCommand.Parameters.Add(new SqlParameter("@inBaseDB", SqlDbType.NVarChar, 128)).Value = inStrBaseDBName;
                aCommand.Parameters.Add(new SqlParameter("@inBaseUser", SqlDbType.NVarChar, 128)).Value = inStrBaseDBUserName;
                aCommand.Parameters.Add(new SqlParameter("@inBasePassword", SqlDbType.NVarChar, 128)).Value = inStrBasePassword;
                aCommand.Parameters.Add(new SqlParameter("@inBaseIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTBaseAuthentication;
                aCommand.Parameters.Add(new SqlParameter("@inBaseDBVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "", DataRowVersion.Current, null)).Value = inIBaseDBVersion;
                // Compared-side values, laid out the same way as the base side.
                aCommand.Parameters.Add(new SqlParameter("@inComparedServer", SqlDbType.NVarChar, 128)).Value = inStrCompareServerName;
                aCommand.Parameters.Add(new SqlParameter("@inComparedDB", SqlDbType.NVarChar, 128)).Value = inStrCompareDBName;
                aCommand.Parameters.Add(new SqlParameter("@inComparedUser", SqlDbType.NVarChar, 128)).Value = inStrCompareDBUserName;
                aCommand.Parameters.Add(new SqlParameter("@inComparedPassword", SqlDbType.NVarChar, 128)).Value = inStrComparePassword;
                aCommand.Parameters.Add(new SqlParameter("@inComparedIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTCompareAuthentication;
                aCommand.Parameters.Add(new SqlParameter("@inComparedDBVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "", DataRowVersion.Current, null)).Value = inICompareDBVersion;

                // Shared connection and timeout, run as a stored procedure.
                aCommand.Connection = m_Connection;
                aCommand.CommandTimeout = m_aTimeOut;
                aCommand.CommandType = CommandType.StoredProcedure;
                #endregion Set the command object properties

                // Create and fill the dataset using the command.
                SqlDataAdapter aDataAdapter = new SqlDataAdapter(aCommand);

                // Fill reads every result set and closes its reader, which is what makes the
                // return value readable on the next line.
                aDataAdapter.Fill(outDataSet);

                // The cast needs the procedure to have set an integer return value. On any
                // exception, the catch rethrows before iRetVal is written, so the caller's
                // variable keeps its old value.
                iRetVal = (int)aCommand.Parameters["@RETURN_VALUE"].Value;
            }
            catch (Exception aEx)
            {
                // The exception is logged and then passed on to the caller.
                ApplicationLog.WriteInfo(aEx);
                throw aEx;
            }
            finally
            {
                // The connection is closed on success and on failure.
                if (m_Connection != null)
                    m_Connection.Close();
            }

            // The validation result sets are returned; the return value reaches the caller through
            // iRetVal.
            return outDataSet;
        }

        /// <summary>
        /// return the views of both DB and find the defference views
        /// </summary>
        /// <param name="inStrBaseServerName"></param>
        /// <param name="inStrBaseDBName"></param>
        /// <param name="inStrBaseDBUserName"></param>
        /// <param name="inStrBasePassword"></param>
        /// <param name="inBNTBaseAuthentication"></param>
        /// <param name="inIBaseDBVersion"></param>
        /// <param name="inStrCompareServerName"></param>
        /// <param name="inStrCompareDBName"></param>
        /// <param name="inStrCompareDBUserName"></param>
        /// <param name="inStrComparePassword"></param>
        /// <param name="inBNTCompareAuthentication"></param>
        /// <param name="inICompareDBVersion"></param>
        /// <param name="inStrList"></param>
        /// <param name="inStrCollation"></param>
        /// <param name="inBShowDeleteFromComparedDB"></param>
        /// <param name="inBUseSingleCase"></param>
        /// <param name="dataSet"></param>
        /// <returns></returns>
        public static DBDSCompareView SPCompareViews(string inStrBaseServerName,
                                                     string inStrBaseDBName,
                                                     string inStrBaseDBUserName,
                                                     string inStrBasePassword,
                                                     bool inBNTBaseAuthentication,
                                                     int inIBaseDBVersion,
                                                     string inStrCompareServerName,
                                                     string inStrCompareDBName,
                                                     string inStrCompareDBUserName,
                                                     string inStrComparePassword,
                                                     bool inBNTCompareAuthentication,
                                                     int inICompareDBVersion,
                                                     string inStrList,
                                                     string inStrCollation,
                                                     bool inBShowDeleteFromComparedDB,
                                                     bool inBUseSingleCase,
                                                     DBDSCompareView dataSet)
        {
            // Same guard and open sequence as the table comparison.
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            // Open is outside the try, so its failure bypasses the logging and the finally block.
            m_Connection.Open();
            try
            {
                // Create a command object
                SqlCommand aCommand = new SqlCommand();

                #region Set the command object properties

                // The view comparison takes the same base and compared parameters as the table
                // comparison.
                aCommand.CommandText = "[up_compare_views]";
                // Set return value.
                aCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((byte)(10)), ((byte)(0)), "", DataRowVersion.Current, null));
                // Note that the stored procedure uses implied return values.
                // Set input parameters...
                aCommand.Parameters.Add(new SqlParameter("@inBaseServer", SqlDbType.NVarChar, 128)).Value = inStrBaseServerName;
                // Base-side connection values.
                aCommand.Parameters.Add(new SqlParameter("@inBaseDB", SqlDbType.NVarChar, 128)).Value = inStrBaseDBName;
                aCommand.Parameters.Add(new SqlParameter("@inBaseUser", SqlDbType.NVarChar, 128)).Value = inStrBaseDBUserName;
                aCommand.Parameters.Add(new SqlParameter("@inBasePassword", SqlDbType.NVarChar, 128)).Value = inStrBasePassword;
                aCommand.Parameters.Add(new SqlParameter("@inBaseIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTBaseAuthentication;
                aCommand.Parameters.Add(new SqlParameter("@inBaseDBVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "", DataRowVersion.Current, null)).Value = inIBaseDBVersion;
                // Compared-side connection values, in the same order as the base side.
                aCommand.Parameters.Add(new SqlParameter("@inComparedServer", SqlDbType.NVarChar, 128)).Value = inStrCompareServerName;
                aCommand.Parameters.Add(new SqlParameter("@inComparedDB", SqlDbType.NVarChar, 128)).Value = inStrCompareDBName;
                aCommand.Parameters.Add(new SqlParameter("@inComparedUser", SqlDbType.NVarChar, 128)).Value = inStrCompareDBUserName;
                aCommand.Parameters.Add(new SqlParameter("@inComparedPassword", SqlDbType.NVarChar, 128)).Value = inStrComparePassword;
                aCommand.Parameters.Add(new SqlParameter("@inComparedIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTCompareAuthentication;
                aCommand.Parameters.Add(new SqlParameter("@inComparedDBVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "", DataRowVersion.Current, null)).Value = inICompareDBVersion;
                // The view list is sent as one NText value.
                aCommand.Parameters.Add(new SqlParameter("@inList", SqlDbType.NText)).Value = inStrList;
                // Collation supplied by the caller, VarChar(255).
                aCommand.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.VarChar, 255)).Value = inStrCollation;
                // Sent as a Bit, so true arrives as 1.
                aCommand.Parameters.Add(new SqlParameter("@inShowDeleteFromComparedDB", SqlDbType.Bit, 1)).Value = inBShowDeleteFromComparedDB;
                aCommand.Parameters.Add(new SqlParameter("@inUseSingleCase", SqlDbType.Bit, 1)).Value = 0;
                // Shared connection and timeout, run as a stored procedure.
                aCommand.Connection = m_Connection;
                aCommand.CommandTimeout = m_aTimeOut;
                aCommand.CommandType = CommandType.StoredProcedure;
                #endregion Set the command object properties

                // Create and fill the dataset using the command.
                SqlDataAdapter aDataAdapter = new SqlDataAdapter(aCommand);
                // Three result sets are mapped by position: base views, compared views, then
                // differences.
                System.Data.Common.DataTableMapping aDataTableMap = aDataAdapter.TableMappings.Add("Table", "BaseView");
                // VIEW_NAME becomes ViewName in each of the three tables.
                aDataTableMap.ColumnMappings.Add("VIEW_NAME", "ViewName");
                aDataTableMap = aDataAdapter.TableMappings.Add("Table1", "CompareView");
                aDataTableMap.ColumnMappings.Add("VIEW_NAME", "ViewName");
                // The third result set fills DifferentView.
                aDataTableMap = aDataAdapter.TableMappings.Add("Table2", "DifferentView");
                aDataTableMap.ColumnMappings.Add("VIEW_NAME", "ViewName");
                // Rows are added to the caller's dataset; the open connection is left for the
                // finally block to close.
                aDataAdapter.Fill(dataSet);
            }
            catch (Exception aEx)
            {
                // Logged, then rethrown to the caller.
                ApplicationLog.WriteInfo(aEx);
                throw aEx;
            }
            finally
            {
                // The connection is closed on every path that reaches the finally block.
                if (m_Connection != null)
                    m_Connection.Close();
            }
              
            // Returns the caller's own dataset instance, now filled.
            return dataSet;
        }

        #endregion
    }
}
