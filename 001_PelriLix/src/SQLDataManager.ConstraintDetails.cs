/*
 * Reads schema metadata from SQL Server stored procedures into typed DataSets so two databases can
 * be compared. Unique keys and triggers come back side by side for a base and a compared database,
 * while table columns, primary keys, check, unique and index constraints are read for one database
 * at a time. Every method takes the same path: check the m_IsConnect flag, open the shared static
 * m_Connection, build a stored-procedure SqlCommand with named parameters and the shared
 * m_aTimeOut, map the result sets and columns onto named tables, Fill, and close the connection in
 * finally. Calls on the shared connection must not overlap. Errors are logged through
 * ApplicationLog and then rethrown to the caller.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using System.Web.Services.Protocols;


using PelriLix.Storage;



namespace PelriLix
{
	///	<summary>
	///	  This class represents the PelriLix bridge that calls the methods of db
	///	  </summary>

	public partial class SQLDataManager
	{

        #region SPCompareConstraintUniqueKey for uniqueindex
        /// <summary>
        /// This function gets unique key details from comparing and compared database
        /// </summary>
        /// <param name="inStrBaseServerName">Base Server Name</param>
        /// <param name="inStrBaseDBName">Base DB Name</param>
        /// <param name="inStrBaseDBUserName">MSSQL User Name</param>
        /// <param name="inStrBasePassword">MSSQL Password</param>
        /// /// <param name="inBNTBaseAuthentication">Authentication Type (Windows/NT Authentication)</param>
        /// <param name="inIBaseDBVersion">DB Version (ex: 7.0, 8.0)</param>
        /// <param name="inStrCompareServerName">Comparing Server Name</param>
        /// <param name="inStrCompareDBName">Comparing DB Name</param>
        /// <param name="inStrCompareDBUserName">MSSQL User Name</param>
        /// <param name="inStrComparePassword">MSSQL Password</param>
        /// <param name="inBNTCompareAuthentication">Authentication Type (Windows/NT Authentication)</param>
        /// <param name="inICompareDBVersion">DB Version (ex: 7.0, 8.0)</param>
        /// <param name="inStrTableList">Table List</param>
        /// <param name="inStrCollation">Collation</param>
        /// <param name="inBUseSingleCase">Is To Use Colation</param>
        /// <param name="inStrConstraintList">Unique Key List</param>
        /// <returns>DataSet with base and comparing database unique key details</returns>
        public static DBDSCompareUnique SPCompareConstraintUnique(string inStrBaseServerName, string inStrBaseDBName, string inStrBaseDBUserName, string inStrBasePassword, bool inBNTBaseAuthentication, int inIBaseDBVersion, string inStrCompareServerName, string inStrCompareDBName, string inStrCompareDBUserName, string inStrComparePassword, bool inBNTCompareAuthentication, int inICompareDBVersion, string inStrTableList, string inStrCollation, bool inBUseSingleCase, string inStrConstraintList)
        {
            // Unlike the other methods here, which fill a DataSet the caller passes in, this one
            // creates its own result object, so each call returns a fresh, independent set of
            // tables.
            DBDSCompareUnique objDBDSCompareUnique = new DBDSCompareUnique();
            SqlCommand objSqlCommand;
            SqlDataAdapter objSqlDataDA;
            DataTableMapping objDataTableMap;

            // Guard before any database work: if the manager was never marked connected, the call
            // fails here without touching m_Connection, so there is nothing to close.
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            // Opened outside the try and closed in its finally. SqlConnection.Open throws on a
            // connection that is already open, so every path out of the try must close it or the
            // next method in this class would fail here.
            m_Connection.Open();
            try
            {
                objSqlCommand = new SqlCommand();
                // Brackets quote the procedure name. The text counts as a procedure name only
                // because CommandType is set to StoredProcedure further down.
                objSqlCommand.CommandText = "[up_compare_constraint_unique]";

                // Receives the integer the procedure returns. The byte casts give precision 10 and
                // scale 0, and the empty source column, DataRowVersion and null value only matter
                // when an adapter writes rows back.
                objSqlCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
                // The base side's server, database and login go out as NVarChar(128). SqlParameter
                // trims a longer string to the declared 128 characters when it sends it.
                objSqlCommand.Parameters.Add(new SqlParameter("@inBaseServer", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseServerName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inBaseDB", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseDBName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inBaseUser", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseDBUserName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inBasePassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBasePassword;
                // The bool becomes a Bit, so true is sent as 1 and false as 0.
                objSqlCommand.Parameters.Add(new SqlParameter("@inBaseIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTBaseAuthentication;
                // Same precision and scale arguments as the return value, but as an input carrying
                // the caller's version number unchanged.
                objSqlCommand.Parameters.Add(new SqlParameter("@inBaseDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inIBaseDBVersion;

                // The compared side mirrors the base parameters under "Compared" names.
                // Stored-procedure parameters bind by name, so the order of these Add calls does
                // not matter to the procedure.
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparedServer", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareServerName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparedDB", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareDBName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparedUser", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareDBUserName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparedPassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrComparePassword;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparedIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTCompareAuthentication;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparedDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inICompareDBVersion;
                // NText has no declared size, so the table list is not capped at 128 characters
                // like the names above. The procedure decides how the list is split.
                objSqlCommand.Parameters.Add(new SqlParameter("@inTableList", System.Data.SqlDbType.NText)).Value = inStrTableList;
                // The collation name is sent as non-Unicode VarChar(255), unlike the NVarChar
                // names.
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparisonCollate", System.Data.SqlDbType.VarChar, 255)).Value = inStrCollation;
                // The constraint list is also NText and is passed through to the procedure
                // unparsed.
                objSqlCommand.Parameters.Add(new SqlParameter("@inConstraintList", System.Data.SqlDbType.NText)).Value = inStrConstraintList;
                objSqlCommand.Parameters.Add(new SqlParameter("@inUseSingleCase", System.Data.SqlDbType.Bit, 1)).Value = 0;

                // The command must use the shared connection that was just opened, or Fill would
                // need a connection of its own.
                objSqlCommand.Connection = m_Connection;
                // Timeout in seconds shared by every method in the class. For SqlCommand, 0 means
                // wait without limit.
                objSqlCommand.CommandTimeout = m_aTimeOut;
                objSqlCommand.CommandType = CommandType.StoredProcedure;


                // The command becomes the adapter's SelectCommand. Because the connection is
                // already open, Fill leaves it open and the finally below stays responsible for
                // closing it.
                objSqlDataDA = new SqlDataAdapter(objSqlCommand);
                // The adapter names result sets "Table", "Table1", "Table2" in the order the
                // procedure returns them, so the first set lands in BaseUnique. The procedure must
                // emit base, compared and differing rows in exactly that order.
                objDataTableMap = objSqlDataDA.TableMappings.Add("Table", "BaseUnique");
                // Column mappings rename the procedure's upper-case columns to the typed table's
                // names. A source column with no mapping keeps its own name under the adapter's
                // default pass-through behaviour.
                objDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                objDataTableMap.ColumnMappings.Add("INDEX_NAME", "IndexName");
                objDataTableMap.ColumnMappings.Add("UNIQUE_TYPE", "UniqueType");

                objDataTableMap = objSqlDataDA.TableMappings.Add("Table1", "CompareUnique");
                objDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                objDataTableMap.ColumnMappings.Add("INDEX_NAME", "IndexName");
                objDataTableMap.ColumnMappings.Add("UNIQUE_TYPE", "UniqueType");

                // The third result set lists keys whose type differs. Each row carries both sides'
                // types, so it has BASE_UNIQUE_TYPE and COMPARED_UNIQUE_TYPE where the first two
                // sets have a single UNIQUE_TYPE.
                objDataTableMap = objSqlDataDA.TableMappings.Add("Table2", "DifferentUnique");
                objDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                objDataTableMap.ColumnMappings.Add("INDEX_NAME", "IndexName");
                objDataTableMap.ColumnMappings.Add("BASE_UNIQUE_TYPE", "BaseUniqueType");
                objDataTableMap.ColumnMappings.Add("COMPARED_UNIQUE_TYPE", "ComparedUniqueType");

                // Runs the procedure and reads every result set in turn through the mappings. A
                // table whose result set never arrives simply gets no rows.
                objSqlDataDA.Fill(objDBDSCompareUnique);
            }
            catch (Exception aException)
            {
                // Logged before rethrow so the failure is recorded even if the caller swallows it.
                // The finally still closes the connection afterwards.
                ApplicationLog.WriteInfo(aException);
                throw (aException);
            }
            finally
            {
                // Runs on success and after the rethrow alike, returning the shared connection to
                // the closed state the next call's Open expects.
                m_Connection.Close();
            }
            // Reached only when Fill completed. Any failure leaves the method through the rethrow
            // instead.
            return objDBDSCompareUnique;

        }
        #endregion

        #region SPCompareTrigger
        /// <summary>
        /// This function gets the trigger details from comparing and compared database
        /// </summary>
        /// <param name="inStrBaseServerName">Base Server Name</param>
        /// <param name="inStrBaseDBName">Base DB Name</param>
        /// <param name="inStrBaseDBUserName">MSSQL User Name</param>
        /// <param name="inStrBasePassword">MSSQL Password</param>
        /// /// <param name="inBNTBaseAuthentication">Authentication Type (Windows/NT Authentication)</param>
        /// <param name="inIBaseDBVersion">DB Version (ex: 7.0, 8.0)</param>
        /// <param name="inStrCompareServerName">Comparing Server Name</param>
        /// <param name="inStrCompareDBName">Comparing DB Name</param>
        /// <param name="inStrCompareDBUserName">MSSQL User Name</param>
        /// <param name="inStrComparePassword">MSSQL Password</param>
        /// <param name="inBNTCompareAuthentication">Authentication Type (Windows/NT Authentication)</param>
        /// <param name="inICompareDBVersion">DB Version (ex: 7.0, 8.0)</param>
        /// <param name="inStrTableList">Table List</param>
        /// <param name="inStrCollation">Collation</param>
        /// <param name="inBUseSingleCase">Is To Use Colation</param>
        /// <returns>DataSet with base and comparing database trigger details</returns>
        public static DBDSCompareTrigger SPCompareTrigger(string inStrBaseServerName, string inStrBaseDBName, string inStrBaseDBUserName, string inStrBasePassword, bool inBNTBaseAuthentication, int inIBaseDBVersion, string inStrCompareServerName, string inStrCompareDBName, string inStrCompareDBUserName, string inStrComparePassword, bool inBNTCompareAuthentication, int inICompareDBVersion, string inStrTableList, string inStrCollation, bool inBUseSingleCase, DBDSCompareTrigger dataSet)
        {
            // Fills the caller's dataSet and hands back the same instance, so rows go into an
            // object the caller already holds. Fill does not clear its tables first.
            SqlCommand objSqlCommand;
            SqlDataAdapter objSqlDataDA;
            DataTableMapping objDataTableMap;

            // Same connected-flag guard as the other methods. It throws before Open, so the shared
            // connection is left untouched.
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            // Opened per call and closed in finally, keeping the shared connection closed between
            // method calls.
            m_Connection.Open();
            try
            {
                objSqlCommand = new SqlCommand();
                // This trigger procedure takes the same base and compared parameters as the
                // unique-key comparison, minus the constraint list.
                objSqlCommand.CommandText = "[up_compare_triggers]";

                objSqlCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
                // Base login details, each limited to 128 characters by the parameter size.
                objSqlCommand.Parameters.Add(new SqlParameter("@inBaseServer", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseServerName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inBaseDB", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseDBName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inBaseUser", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseDBUserName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inBasePassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBasePassword;
                objSqlCommand.Parameters.Add(new SqlParameter("@inBaseIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTBaseAuthentication;
                objSqlCommand.Parameters.Add(new SqlParameter("@inBaseDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inIBaseDBVersion;

                // Compared-side details under the "Compared" names. They are bound by name, not by
                // position.
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparedServer", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareServerName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparedDB", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareDBName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparedUser", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareDBUserName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparedPassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrComparePassword;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparedIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTCompareAuthentication;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparedDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inICompareDBVersion;
                // Only tables named in this NText list are considered by the procedure; there is
                // no separate trigger list.
                objSqlCommand.Parameters.Add(new SqlParameter("@inTableList", System.Data.SqlDbType.NText)).Value = inStrTableList;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparisonCollate", System.Data.SqlDbType.VarChar, 255)).Value = inStrCollation;
                objSqlCommand.Parameters.Add(new SqlParameter("@inUseSingleCase", System.Data.SqlDbType.Bit, 1)).Value = 0;


                objSqlCommand.Connection = m_Connection;
                objSqlCommand.CommandTimeout = m_aTimeOut;
                objSqlCommand.CommandType = CommandType.StoredProcedure;


                // Adapter over the stored-procedure command; the mappings below must be added
                // before Fill to take effect.
                objSqlDataDA = new SqlDataAdapter(objSqlCommand);
                // First result set goes to BaseTrigger, keyed by table and trigger name.
                objDataTableMap = objSqlDataDA.TableMappings.Add("Table", "BaseTrigger");
                objDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                objDataTableMap.ColumnMappings.Add("TRIGGER_NAME", "TriggerName");
                

                // Second result set, from the compared database, goes to CompareTrigger with the
                // same two columns.
                objDataTableMap = objSqlDataDA.TableMappings.Add("Table1", "CompareTrigger");
                objDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                objDataTableMap.ColumnMappings.Add("TRIGGER_NAME", "TriggerName");

                // The third set carries the same two columns as the first two, with no per-side
                // detail columns as in the unique-key comparison.
                objDataTableMap = objSqlDataDA.TableMappings.Add("Table2", "DifferentTrigger");
                objDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                objDataTableMap.ColumnMappings.Add("TRIGGER_NAME", "TriggerName");



                // A null dataSet makes Fill throw ArgumentNullException, which is logged and
                // rethrown like any database error.
                objSqlDataDA.Fill(dataSet);
            }
            catch (Exception aException)
            {
                // The original exception object is rethrown after logging, so callers catch the
                // same type the adapter raised.
                ApplicationLog.WriteInfo(aException);
                throw (aException);
            }
            finally
            {
                // Closed regardless of outcome so later calls can open the shared connection
                // again.
                m_Connection.Close();
            }
            // The same object the caller passed in, now holding the three trigger tables.
            return dataSet;

        }
        #endregion

        #region SPRetrieveTableDetails
        /// <summary>
        /// This function gets the table details from table list
        /// </summary>
        /// <param name="inStrServerName">Server Name</param>
        /// <param name="inStrDBName">Database Name</param>
        /// <param name="inStrUserName">MSSQL User Name</param>
        /// <param name="inStrPassword">MSSQL Password</param>
        /// <param name="inBNTAuthentication">Authentication Type (Windows/NT Authentication)</param>
        /// <param name="inIDBVersion">DB Version (ex: 7.0, 8.0)</param>
        /// <param name="inStrTableList">Table List</param>
        /// <param name="inStrCollation">Collation</param>
        /// <param name="in_dsTableDetail">DataSet</param>
        /// <returns>Dataset with the table details of given table list</returns>
        public static DBDSTableDetail SPRetrieveTableDetails(string inStrServerName, string inStrDBName, string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion, string inStrTableList, string inStrCollation, DBDSTableDetail in_dsTableDetail)
        {
            // Single-database reads use plain parameter names (@inServerName, @inDBName, …) rather
            // than the base/compared pairs of the comparison procedures.
            SqlCommand objSqlCommand;
            SqlDataAdapter objSqlDataDA;
            DataTableMapping objDataTableMap;

            // Refuses to run before the manager is marked connected.
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            // Shared connection opened here; the finally below is its only close.
            m_Connection.Open();
            try
            {
                objSqlCommand = new SqlCommand();
                // Procedure returning column-level detail for the listed tables.
                objSqlCommand.CommandText = "[up_retrieve_table_details]";

                objSqlCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));

                // Server and database name of the single database to read, each up to 128
                // characters.
                objSqlCommand.Parameters.Add(new SqlParameter("@inServerName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrServerName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inDBName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrDBName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inUserName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrUserName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inPassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrPassword;
                // The table list travels in @inList here, whereas the comparison procedures take
                // it as @inTableList.
                objSqlCommand.Parameters.Add(new SqlParameter("@inList", System.Data.SqlDbType.NText)).Value = inStrTableList;
                // Authentication flag sent as a bit: 1 for true, 0 for false.
                objSqlCommand.Parameters.Add(new SqlParameter("@inIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTAuthentication;
                // The integer version is passed as is; how it is used is up to the procedure.
                objSqlCommand.Parameters.Add(new SqlParameter("@inVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inIDBVersion;
                // Collation name as non-Unicode text up to 255 characters.
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparisonCollate", System.Data.SqlDbType.VarChar, 255)).Value = inStrCollation;

                objSqlCommand.Connection = m_Connection;
                // Ties the timeout to the class-wide setting, so a slow server hits the same limit
                // in every method.
                objSqlCommand.CommandTimeout = m_aTimeOut;
                objSqlCommand.CommandType = CommandType.StoredProcedure;


                // Adapter over the prepared command. The mapping below is registered before Fill.
                objSqlDataDA = new SqlDataAdapter(objSqlCommand);
                // Only the first result set is mapped, to TableDetail. This method reads no second
                // set.
                objDataTableMap = objSqlDataDA.TableMappings.Add("Table", "TableDetail");
                // Seventeen source columns are renamed to the typed table's names; the procedure's
                // upper-case names are the only ones these mappings match.
                objDataTableMap.ColumnMappings.Add("TABLE_SERVER", "ServerName");
                objDataTableMap.ColumnMappings.Add("TABLE_CATALOG", "DBName");
                objDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                objDataTableMap.ColumnMappings.Add("COLUMN_NAME", "ColumnName");
                objDataTableMap.ColumnMappings.Add("DATA_TYPE", "DataType");
                // The source name is abbreviated (CHARACTER_MAX_LEN) and maps to CharMaxLength.
                objDataTableMap.ColumnMappings.Add("CHARACTER_MAX_LEN", "CharMaxLength");
                objDataTableMap.ColumnMappings.Add("IS_NULLABLE", "AllowNull");
                objDataTableMap.ColumnMappings.Add("COLUMN_DEFAULT", "ColumnDefault");
                objDataTableMap.ColumnMappings.Add("NUMERIC_PRECISION", "NumericPrecision");
                objDataTableMap.ColumnMappings.Add("NUMERIC_SCALE", "NumericScale");
                // Identity flag, seed and increment are mapped separately, so a column's identity
                // settings come back as three values.
                objDataTableMap.ColumnMappings.Add("IS_IDENTITY", "IsIdentity");
                objDataTableMap.ColumnMappings.Add("IDENTITY_SEED", "IdentitySeed");
                objDataTableMap.ColumnMappings.Add("IDENTITY_INCR", "IdentityIncrement");
                objDataTableMap.ColumnMappings.Add("ORDINAL_POSITION", "OrdinalPosition");
                objDataTableMap.ColumnMappings.Add("COLLATION_NAME", "CollationName");
                objDataTableMap.ColumnMappings.Add("FORMULA", "Formula");
                objDataTableMap.ColumnMappings.Add("DESCRIPTION", "Description");
                

                // Fills only the TableDetail table of the caller's DataSet and leaves its other
                // tables alone. The same DBDSTableDetail can therefore be passed through the
                // primary-key, check, unique and index methods below to gather everything in one
                // object.
                objSqlDataDA.Fill(in_dsTableDetail.TableDetail);
            }
            #region catch exception
            catch (Exception objException)
            {
                // Logs, then rethrows to the caller; the connection is closed by the finally that
                // follows.
                ApplicationLog.WriteInfo(objException);
                throw (objException);
            }
            #endregion
            finally
            {
                // Always closes, whether the fill succeeded or threw.
                m_Connection.Close();
            }
            // Returns the caller's DataSet with TableDetail filled.
            return in_dsTableDetail;

        }
        #endregion

        #region SPRetrievePrimeryKeyDetails
        /// <summary>
        /// This function gets the primeryKey details of given primeryKeyList
        /// </summary>
        /// <param name="inStrServerName">Server Name</param>
        /// <param name="inStrDBName">Database Name</param>
        /// <param name="inStrUserName">MSSQL User Name</param>
        /// <param name="inStrPassword">MSSQL Password</param>
        /// <param name="inBNTAuthentication">Authentication Type (Windows/NT Authentication)</param>
        /// <param name="inIDBVersion">DB Version (ex: 7.0, 8.0)</param>
        /// <param name="inStrPrimeryKeyList">Primery key List</param>
        /// <param name="inStrCollation">Collation</param>
        /// <param name="in_dsTableDetail">DataSet</param>
        /// <returns>The Primery Key details of the given primery key list</returns>
        public static DBDSTableDetail SPRetrievePrimeryKeyDetails(string inStrServerName, string inStrDBName, string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion, string inStrPrimeryKeyList, string inStrCollation, DBDSTableDetail in_dsTableDetail)
        {
            // Same single-database pattern as the table detail read, aimed at primary keys.
            SqlCommand objSqlCommand;
            SqlDataAdapter objSqlDataDA;
            DataTableMapping objDataTableMap;

            // Fails fast if the manager is not marked connected.
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            // Opened here and closed in the finally. A second Open on an already open connection
            // would throw.
            m_Connection.Open();
            try
            {
                objSqlCommand = new SqlCommand();
                // Procedure returning primary-key detail for the listed keys.
                objSqlCommand.CommandText = "[up_retrieve_constraint_pk_details]";

                objSqlCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));

                objSqlCommand.Parameters.Add(new SqlParameter("@inServerName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrServerName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inDBName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrDBName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inUserName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrUserName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inPassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrPassword;
                // In this procedure @inList holds the primary-key list rather than tables.
                objSqlCommand.Parameters.Add(new SqlParameter("@inList", System.Data.SqlDbType.NText)).Value = inStrPrimeryKeyList;
                objSqlCommand.Parameters.Add(new SqlParameter("@inIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTAuthentication;
                objSqlCommand.Parameters.Add(new SqlParameter("@inVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inIDBVersion;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparisonCollate", System.Data.SqlDbType.VarChar, 255)).Value = inStrCollation;

                objSqlCommand.Connection = m_Connection;
                objSqlCommand.CommandTimeout = m_aTimeOut;
                objSqlCommand.CommandType = CommandType.StoredProcedure;


                objSqlDataDA = new SqlDataAdapter(objSqlCommand);
                // Its first result set fills PrimeryKeyDetail; the table name is spelled as the
                // typed DataSet defines it.
                objDataTableMap = objSqlDataDA.TableMappings.Add("Table", "PrimeryKeyDetail");
                objDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                // Rows carry table, constraint and column names. A key spanning several columns
                // can therefore appear on more than one row.
                objDataTableMap.ColumnMappings.Add("CONSTRAINT_NAME", "ConstraintName");
                objDataTableMap.ColumnMappings.Add("COLUMN_NAME", "ColumnName");
                // ClusteredKey and Composite come straight from the procedure's CLUSTERED_KEY and
                // COMPOSITE columns.
                objDataTableMap.ColumnMappings.Add("CLUSTERED_KEY", "ClusteredKey");
                objDataTableMap.ColumnMappings.Add("COMPOSITE", "Composite");

                // Fills just the PrimeryKeyDetail table, leaving the DataSet's other tables as
                // they were.
                objSqlDataDA.Fill(in_dsTableDetail.PrimeryKeyDetail);
            }
            catch (Exception aException)
            {
                // Recorded in the application log before the exception reaches the caller.
                ApplicationLog.WriteInfo(aException);
                throw (aException);
            }
            finally
            {
                // Returns the shared connection to its closed state.
                m_Connection.Close();
            }
            // Same DataSet instance the caller passed in.
            return in_dsTableDetail;

        }
        #endregion

        #region SPRetrieveCheckConstraintDetails
        /// <summary>
        /// This function gets the check constraint details from given check constraint list
        /// </summary>
        /// <param name="inStrServerName">Server Name</param>
        /// <param name="inStrDBName">Database Name</param>
        /// <param name="inStrUserName">MSSQL User Name</param>
        /// <param name="inStrPassword">MSSQL Password</param>
        /// <param name="inBNTAuthentication">Authentication Type (Windows/NT Authentication)</param>
        /// <param name="inIDBVersion">DB Version (ex: 7.0, 8.0)</param>
        /// <param name="inStrCheckConstraintList">Check Constraint List</param>
        /// <param name="inStrCollation">Collation</param>
        /// <param name="in_dsTableDetail">DataSet</param>
        /// <returns>DataSet with the check constraint array details</returns>
        public static DBDSTableDetail SPRetrieveCheckConstraintDetails(string inStrServerName, string inStrDBName, string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion, string inStrCheckConstraintList, string inStrCollation, DBDSTableDetail in_dsTableDetail)
        {
            // Check-constraint variant of the single-database reads; it differs from the
            // primary-key method only in procedure, list and mapping.
            SqlCommand objSqlCommand;
            SqlDataAdapter objSqlDataDA;
            DataTableMapping objDataTableMap;

            // Connected-flag guard ahead of any database work.
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            // Opened for this call only; the finally closes it.
            m_Connection.Open();
            try
            {
                objSqlCommand = new SqlCommand();
                // Procedure returning check-constraint detail.
                objSqlCommand.CommandText = "[up_retrieve_constraint_check_details]";

                objSqlCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));

                objSqlCommand.Parameters.Add(new SqlParameter("@inServerName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrServerName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inDBName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrDBName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inUserName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrUserName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inPassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrPassword;
                // @inList here carries the check-constraint list, sent as NText without a size
                // cap.
                objSqlCommand.Parameters.Add(new SqlParameter("@inList", System.Data.SqlDbType.NText)).Value = inStrCheckConstraintList;
                objSqlCommand.Parameters.Add(new SqlParameter("@inIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTAuthentication;
                objSqlCommand.Parameters.Add(new SqlParameter("@inVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inIDBVersion;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparisonCollate", System.Data.SqlDbType.VarChar, 255)).Value = inStrCollation;
               
                // Runs on the shared connection opened above.
                objSqlCommand.Connection = m_Connection;
                objSqlCommand.CommandTimeout = m_aTimeOut;
                objSqlCommand.CommandType = CommandType.StoredProcedure;


                objSqlDataDA = new SqlDataAdapter(objSqlCommand);
                // The first result set goes to CheckConstraintDetail.
                objDataTableMap = objSqlDataDA.TableMappings.Add("Table", "CheckConstraintDetail");
                objDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                objDataTableMap.ColumnMappings.Add("CONSTRAINT_NAME", "ConstraintName");
                objDataTableMap.ColumnMappings.Add("COLUMN_NAME", "ColumnName");
                // The constraint's clause comes back as CHECK_CLAUSE and is stored as CheckClause.
                objDataTableMap.ColumnMappings.Add("CHECK_CLAUSE", "CheckClause");

                // Fills only CheckConstraintDetail in the caller's DataSet.
                objSqlDataDA.Fill(in_dsTableDetail.CheckConstraintDetail);
            }
            catch (Exception aException)
            {
                // Logged, then rethrown unchanged.
                ApplicationLog.WriteInfo(aException);
                throw (aException);
            }
            finally
            {
                // Closed on every exit path.
                m_Connection.Close();
            }
            // The caller's DataSet, now including check constraints.
            return in_dsTableDetail;

        }
        #endregion

        #region SPRetrieveUniqueConstraintDetails

        /// <summary>
        /// This function gets the unique constraint details of given unique constraint list
        /// </summary>
        /// <param name="inStrServerName">Server Name</param>
        /// <param name="inStrDBName">Database Name</param>
        /// <param name="inStrUserName">MSSQL User Name</param>
        /// <param name="inStrPassword">MSSQL Password</param>
        /// <param name="inBNTAuthentication">Authentication Type (Windows/NT Authentication)</param>
        /// <param name="inIDBVersion">DB Version (ex: 7.0, 8.0)</param>
        /// <param name="inStrUniqueConstraintList">Unique Constraint List</param>
        /// <param name="inStrCollation">Collation</param>
        /// <param name="in_dsTableDetail">DataSet</param>
        /// <returns>DataSet with the unique constraint details of given unique list</returns>
        public static DBDSTableDetail SPRetrieveUniqueConstraintDetails(string inStrServerName, string inStrDBName, string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion, string inStrUniqueConstraintList, string inStrCollation, DBDSTableDetail in_dsTableDetail, string inStrUniqueType)
        {
            // Takes one extra argument, inStrUniqueType, placed after the DataSet. It is forwarded
            // to the procedure as @inUniqueType.
            SqlCommand objSqlCommand;
            SqlDataAdapter objSqlDataDA;
            DataTableMapping objDataTableMap;

            // Throws before opening if the manager is not marked connected.
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            // Opened here; the finally below is the matching close.
            m_Connection.Open();
            try
            {
                objSqlCommand = new SqlCommand();
                // Procedure returning unique-constraint detail.
                objSqlCommand.CommandText = "[up_retrieve_constraint_unique_details]"; 

                objSqlCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));

                objSqlCommand.Parameters.Add(new SqlParameter("@inServerName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrServerName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inDBName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrDBName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inUserName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrUserName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inPassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrPassword;
                // @inList carries the unique-constraint list as NText.
                objSqlCommand.Parameters.Add(new SqlParameter("@inList", System.Data.SqlDbType.NText)).Value = inStrUniqueConstraintList;
                objSqlCommand.Parameters.Add(new SqlParameter("@inIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTAuthentication;
                objSqlCommand.Parameters.Add(new SqlParameter("@inVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inIDBVersion;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparisonCollate", System.Data.SqlDbType.VarChar, 255)).Value = inStrCollation;
                // The unique type is sent as NVarChar(128). The procedure decides how it filters
                // on it.
                objSqlCommand.Parameters.Add(new SqlParameter("@inUniqueType", System.Data.SqlDbType.NVarChar, 128)).Value = inStrUniqueType;

                objSqlCommand.Connection = m_Connection;
                objSqlCommand.CommandTimeout = m_aTimeOut;
                objSqlCommand.CommandType = CommandType.StoredProcedure;


                objSqlDataDA = new SqlDataAdapter(objSqlCommand);
                // The first result set goes to UniqueConstraintDetail.
                objDataTableMap = objSqlDataDA.TableMappings.Add("Table", "UniqueConstraintDetail");
                objDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");              
                // CONSTRAINT_NAME maps to UniqueConstraintName here, not to ConstraintName as in
                // the primary-key and check mappings.
                objDataTableMap.ColumnMappings.Add("CONSTRAINT_NAME", "UniqueConstraintName");
                objDataTableMap.ColumnMappings.Add("COLUMN_NAME", "ColumnName");
                objDataTableMap.ColumnMappings.Add("ISCLUSTERED", "IsClustered");
                // The source name contains a space, so the mapping applies only when the
                // procedure's column is spelled "FILL FACTOR" exactly that way.
                objDataTableMap.ColumnMappings.Add("FILL FACTOR", "FillFactor");
                objDataTableMap.ColumnMappings.Add("ISAUTOSTATISTICS", "IsAutostatistics");

                // Fills only UniqueConstraintDetail, leaving the DataSet's other tables unchanged.
                objSqlDataDA.Fill(in_dsTableDetail.UniqueConstraintDetail);
            }
            catch (Exception aException)
            {
                // Logged, then passed on to the caller.
                ApplicationLog.WriteInfo(aException);
                throw (aException);
            }
            finally
            {
                // Closes the shared connection on success or failure.
                m_Connection.Close();
            }
            // Returns the caller's DataSet.
            return in_dsTableDetail;

        }
        #endregion

        #region SPRetrieveIndexConstraintDetails
        /// <summary>
        /// This function gets the index constraint details of given index constraint list
        /// </summary>
        /// <param name="inStrServerName">Server Name</param>
        /// <param name="inStrDBName">Database Name</param>
        /// <param name="inStrUserName">MSSQL User Name</param>
        /// <param name="inStrPassword">MSSQL Password</param>
        /// <param name="inBNTAuthentication">Authentication Type (Windows/NT Authentication)</param>
        /// <param name="inIDBVersion">DB Version (ex: 7.0, 8.0)</param>
        /// <param name="inStrTableNameText">Table Name</param>
        /// <param name="inStrIndexConstraintList">Index Constraint List</param>
        /// <param name="inStrCollation">Collation</param>
        /// <param name="in_dsTableDetail">DataSet</param>
        /// <returns>DataSet with the index constraint details of given index Constraint list</returns>
        public static DBDSTableDetail SPRetrieveIndexConstraintDetails(string inStrServerName, string inStrDBName, string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion, string inStrTableNameText, string inStrIndexConstraintList, string inStrCollation, DBDSTableDetail in_dsTableDetail)
        {
            // Index read. It takes both a table list and an index list, and it is the only method
            // here that sets the adapter's missing-mapping and missing-schema actions.
            SqlCommand objSqlCommand;
            SqlDataAdapter objSqlDataDA;
            DataTableMapping objDataTableMap;

            // Same connected-flag guard as the rest of the class.
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            // Opened per call, closed in finally.
            m_Connection.Open();
            try
            {
                objSqlCommand = new SqlCommand();
                // Procedure returning index detail.
                objSqlCommand.CommandText = "[up_retrieve_index_details]";

                objSqlCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));

                objSqlCommand.Parameters.Add(new SqlParameter("@inServerName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrServerName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inDBName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrDBName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inUserName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrUserName;
                objSqlCommand.Parameters.Add(new SqlParameter("@inPassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrPassword;
                // Tables and indexes go in separately: the table names in @inTableList and the
                // index list in @inList, both NText.
                objSqlCommand.Parameters.Add(new SqlParameter("@inTableList", System.Data.SqlDbType.NText)).Value = inStrTableNameText;
                objSqlCommand.Parameters.Add(new SqlParameter("@inList", System.Data.SqlDbType.NText)).Value = inStrIndexConstraintList;
                objSqlCommand.Parameters.Add(new SqlParameter("@inIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTAuthentication;
                objSqlCommand.Parameters.Add(new SqlParameter("@inVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inIDBVersion;
                objSqlCommand.Parameters.Add(new SqlParameter("@inComparisonCollate", System.Data.SqlDbType.VarChar, 255)).Value = inStrCollation;

                // The command must use the connection opened above.
                objSqlCommand.Connection = m_Connection;
                objSqlCommand.CommandTimeout = m_aTimeOut;
                objSqlCommand.CommandType = CommandType.StoredProcedure;


                objSqlDataDA = new SqlDataAdapter(objSqlCommand);
                // Pass-through keeps an unmapped source column under its own name. With
                // MissingSchemaAction.Add, a column absent from IndexConstraintDetail is added to
                // that table instead of being dropped.
                objSqlDataDA.MissingMappingAction = MissingMappingAction.Passthrough;
                objSqlDataDA.MissingSchemaAction = MissingSchemaAction.Add;
                // The first result set goes to IndexConstraintDetail.
                objDataTableMap = objSqlDataDA.TableMappings.Add("Table", "IndexConstraintDetail");
                objDataTableMap.ColumnMappings.Add("TABLE_NAME", "TableName");
                objDataTableMap.ColumnMappings.Add("INDEX_NAME", "IndexName");
                objDataTableMap.ColumnMappings.Add("COLUMN_NAME", "ColumnName");
                objDataTableMap.ColumnMappings.Add("ISCLUSTERED", "IsClustered");
                // Here the source column is FILLFACTOR, with no space, and it maps to
                // OrigFillFactor rather than FillFactor.
                objDataTableMap.ColumnMappings.Add("FILLFACTOR", "OrigFillFactor");
                objDataTableMap.ColumnMappings.Add("ISAUTOSTATISTICS", "IsAutostatistics");


                // Fills only IndexConstraintDetail. Extra columns from the procedure can widen
                // that table because of the Add action set above.
                objSqlDataDA.Fill(in_dsTableDetail.IndexConstraintDetail);
            }
            catch (Exception aException)
            {
                // Logged, then rethrown so the caller sees the failure.
                ApplicationLog.WriteInfo(aException);
                throw (aException);
            }
            finally
            {
                // Returns the shared connection to the closed state.
                m_Connection.Close();
            }
            // The same DataSet the caller supplied, now with index details added.
            return in_dsTableDetail;

        }
        #endregion


    }
}
