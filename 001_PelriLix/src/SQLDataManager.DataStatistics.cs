/*
 * Calls SQL Server stored procedures that return table row counts, primary-key matches,
 * foreign-key and unique-constraint listings, table lists and data-migration scripts, plus two
 * server-level calls for granting permissions and running a release-details procedure. Most
 * methods follow one pattern on the class's static connection: refuse to run unless m_IsConnect is
 * set, open m_Connection, build a StoredProcedure command with the shared m_aTimeOut, map result
 * columns to typed DataSet names through SqlDataAdapter table mappings, fill, and close the
 * connection in finally. Failures are logged through ApplicationLog and rethrown, except in the
 * two server-level calls, which log and return false. Every call opens and closes the same static
 * connection, so calls must not overlap, and m_Connection must be closed when one starts.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using PelriLix.Storage;


namespace PelriLix
{
   
    public partial class SQLDataManager
    {
        /// <summary>
        /// Fills the caller's ForeignKeyDependency table with the rows that
        /// [up_migrate_foreignkeys] returns for one database and hands back the same
        /// DBDSDependenciesObject. The database is named by server, database and credentials (or
        /// Windows authentication) and by a version number. Because Fill appends, rows already in
        /// that table stay; where the table has a primary key, rows with a matching key are
        /// refreshed instead of duplicated.
        /// </summary>
        public static DBDSDependenciesObject SPRetrieveDependenciesForeignKey(string inStrServerName, string inStrDBName, string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion, string  inStrList, DBDSDependenciesObject inDSDependenciesObject)
        {
            // Guard shared by the data methods: nothing is opened or sent until the class has been
            // marked connected.
            if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect");  

            // Opened outside the try, so a failed open skips both the log call and the finally
            // block. If the shared connection is already open, Open throws, which is why calls on
            // this class must not nest.
            m_Connection.Open();

            try
            {
                // Initialize the command
                SqlCommand sqlCMD = new SqlCommand();
                // The brackets quote the procedure name. CommandType.StoredProcedure, set below,
                // makes SqlClient call it by name with the parameters bound rather than run it as
                // text.
                sqlCMD.CommandText = "[up_migrate_foreignkeys]";
		
                // setup paramters
                sqlCMD.Parameters.Add(new SqlParameter("@RETURN_VALUE",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,10,0,"",DataRowVersion.Current,null));

                // Each string parameter is declared NVarChar(128). SqlClient sends at most Size
                // characters for variable-length types, so a longer input value is cut to 128
                // characters before it reaches the procedure.
                sqlCMD.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar,128)).Value = inStrServerName;
                sqlCMD.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar,128)).Value = inStrDBName;
                sqlCMD.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar ,128)).Value = inStrUserName;
                sqlCMD.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar ,128)).Value = inStrPassword;
                sqlCMD.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTAuthentication;
                sqlCMD.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"",DataRowVersion.Current,null)).Value = inIDBVersion;
                // NText is declared without a size, so the list is sent whole however long it is,
                // unlike the 128-character name parameters above.
                sqlCMD.Parameters.Add(new SqlParameter("@inList", SqlDbType.NText)).Value = inStrList;
		
                // Set command properties
                sqlCMD.Connection = m_Connection;
                // Uses the class-wide timeout in seconds; a value of 0 lets the command wait
                // without limit.
                sqlCMD.CommandTimeout = m_aTimeOut;
                sqlCMD.CommandType = CommandType.StoredProcedure;
		
                // and "fill" it 
                // note: dummy hard-coded table names are used to give the result set 
                // columns meaningful names rather than defaults
		
                SqlDataAdapter adapter = new SqlDataAdapter(sqlCMD);
		
                // SqlDataAdapter names the first result set "Table"; this mapping renames its
                // TABLE_NAME column to TableName so it lands in the typed column of that name. The
                // next line adds CONSTRAINT_NAME to ConstraintName on the same mapping.
                adapter.TableMappings.Add("Table","ForeignKeyDependency").ColumnMappings.Add("TABLE_NAME","TableName");
                adapter.TableMappings["Table"].ColumnMappings.Add("CONSTRAINT_NAME","ConstraintName");
                // Filling the single DataTable rather than the whole set limits the output to the
                // first result set. Source columns with no mapping keep their own names, and under
                // the default MissingSchemaAction they are added to the table if it lacks them.
                adapter.Fill(inDSDependenciesObject.ForeignKeyDependency);
            }
            catch (Exception e)
            {
                // The exception is logged here and then passed on unchanged in type to the caller,
                // so callers still see the failure.
                ApplicationLog.WriteInfo(e);
                throw e;
            }
            finally
            {
                // Runs on success and on failure alike, leaving the shared connection closed for
                // the next call.
                m_Connection.Close();
            }
            // Returns the instance the caller passed in, now holding the filled rows, not a copy.
            return inDSDependenciesObject;

        }
        /// <summary>
        /// Returns a new DataStatistics table with one row per result row of
        /// [up_get_table_row_number], with TABLE_NAME mapped to TableName and TABLE_ROW_COUNT to
        /// RowCount. The table is created fresh on every call, so unlike the dependency method
        /// nothing from earlier calls is carried over.
        /// </summary>
        public static DBDSDataStatistics.DataStatisticsDataTable SPGetDataStatistics(string inStrServerName, string inStrDBName, string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion, string inStrTableName)
        {
            // Built before the connection check, so a not-connected call still throws rather than
            // returning an empty table.
            DBDSDataStatistics.DataStatisticsDataTable dataTable = new DBDSDataStatistics.DataStatisticsDataTable();
			
            if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect"); 

            m_Connection.Open();

            try
            {
                // Initialize the command
                SqlCommand sqlCMD = new SqlCommand();
                // The same connection fields as the foreign-key call are sent, but here the last
                // parameter carries the table name instead of a list.
                sqlCMD.CommandText = "[up_get_table_row_number]";
		
                // setup paramters
                sqlCMD.Parameters.Add(new SqlParameter("@RETURN_VALUE",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,10,0,"",DataRowVersion.Current,null));

                sqlCMD.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar,128)).Value = inStrServerName;
                sqlCMD.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar,128)).Value = inStrDBName;
                sqlCMD.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar ,128)).Value = inStrUserName;
                sqlCMD.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar ,128)).Value = inStrPassword;
                sqlCMD.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTAuthentication;
                sqlCMD.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"",DataRowVersion.Current,null)).Value = inIDBVersion;
                // Also sent as NText, so a long table name or a list of names is not cut to 128
                // characters.
                sqlCMD.Parameters.Add(new SqlParameter("@inTableName", SqlDbType.NText)).Value = inStrTableName;
		
                // Set command properties
                sqlCMD.Connection = m_Connection;
                sqlCMD.CommandTimeout = m_aTimeOut;
                sqlCMD.CommandType = CommandType.StoredProcedure;
		
                // and "fill" it 
                // note: dummy hard-coded table names are used to give the result set 
                // columns meaningful names rather than defaults
		
                SqlDataAdapter adapter = new SqlDataAdapter(sqlCMD);
		
                // Maps TABLE_NAME to TableName and, on the next line, TABLE_ROW_COUNT to RowCount
                // in the first result set.
                adapter.TableMappings.Add("Table","DataStatistics").ColumnMappings.Add("TABLE_NAME","TableName");
                adapter.TableMappings["Table"].ColumnMappings.Add("TABLE_ROW_COUNT","RowCount");
                // Fill appends one row per result row to the empty table; if the procedure returns
                // no rows the caller gets an empty table, not null.
                adapter.Fill(dataTable);
            }
            catch (Exception e)
            {
                ApplicationLog.WriteInfo(e);
                throw e;
            }
            finally
            {
                m_Connection.Close();
            }
            return dataTable;

        }

        /// <summary>
        /// Compares tables in two databases by running [up_get_tables_pk_match] with a full
        /// connection description for each side (server, database, user, password, version and
        /// authentication mode), a collation name and one table name or list per side. The first
        /// result set comes back as a new DataComparable table, with MATCHING_PRIMARY_KEY mapped to
        /// PKMatch. Unlike the other data methods, this one declares no return-value parameter.
        /// </summary>
        public static DBDSDataStatistics.DataComparableDataTable SPGetDataPKMatch(string inStrBaseServerName,string inStrBaseDBName,string inStrBaseDBUserName,string inStrBasePassword,int inIntBaseVersion,bool inBNTBaseAuthentication,string inStrCompareServerName,string inStrCompareDBName,string inStrCompareDBUserName,string inStrComparePassword,int inIntCompareVersion,bool inBNTCompareAuthentication,string inStrCollation, string inStrBaseTableList, string inStrCompareTableList)
        {
            DBDSDataStatistics.DataComparableDataTable dataTable = new DBDSDataStatistics.DataComparableDataTable();
			
            if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect"); 

            m_Connection.Open();

            try
            {
                // Initialize the command
                SqlCommand sqlCMD = new SqlCommand();
                // Only the procedure and the parameter set differ from the single-database calls;
                // the open, fill, log and close steps are the same.
                sqlCMD.CommandText = "[up_get_tables_pk_match]";
		
                // setup paramters
                sqlCMD.Parameters.Add(new SqlParameter("@inBaseServer", SqlDbType.NVarChar, 128)).Value = inStrBaseServerName;
                // Base-side parameters come first and compared-side parameters follow. Their order
                // here does not matter, because SqlClient binds stored-procedure parameters by
                // name.
                sqlCMD.Parameters.Add(new SqlParameter("@inBaseDB", SqlDbType.NVarChar,128)).Value = inStrBaseDBName;
                sqlCMD.Parameters.Add(new SqlParameter("@inBaseUser", SqlDbType.NVarChar ,128)).Value = inStrBaseDBUserName;
                sqlCMD.Parameters.Add(new SqlParameter("@inBasePassword", SqlDbType.NVarChar ,128)).Value = inStrBasePassword;
                sqlCMD.Parameters.Add(new SqlParameter("@inBaseArchivedVersion", SqlDbType.Int, 4)).Value = inIntBaseVersion;
                sqlCMD.Parameters.Add(new SqlParameter("@inBaseIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTBaseAuthentication;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparedServer", SqlDbType.NVarChar , 128)).Value = inStrCompareServerName;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparedDB", SqlDbType.NVarChar , 128)).Value = inStrCompareDBName;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparedUser", SqlDbType.NVarChar , 128)).Value = inStrCompareDBUserName;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparedPassword", SqlDbType.NVarChar , 128)).Value = inStrComparePassword;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparedArchivedVersion", SqlDbType.Int, 4)).Value = inIntCompareVersion;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparedIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTCompareAuthentication;
                // The collation is sent as VarChar(255), so a collation name up to 255 characters
                // long is passed intact.
                sqlCMD.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.VarChar ,255)).Value = inStrCollation;
                // Both table arguments are NVarChar(128), so a base or compared table list longer
                // than 128 characters is cut at that length before it reaches the procedure.
                sqlCMD.Parameters.Add(new SqlParameter("@inBaseTable", SqlDbType.NVarChar ,128)).Value = inStrBaseTableList;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparedTable", SqlDbType.NVarChar ,128)).Value = inStrCompareTableList;
		
                // Set command properties
                sqlCMD.Connection = m_Connection;
                sqlCMD.CommandTimeout = m_aTimeOut;
                sqlCMD.CommandType = CommandType.StoredProcedure;
		
                // and "fill" it 
                // note: dummy hard-coded table names are used to give the result set 
                // columns meaningful names rather than defaults
		
                SqlDataAdapter adapter = new SqlDataAdapter(sqlCMD);
		
                // Maps TABLE_NAME to TableName and, on the next line, MATCHING_PRIMARY_KEY to
                // PKMatch for the first result set.
                adapter.TableMappings.Add("Table","DataComparable").ColumnMappings.Add("TABLE_NAME","TableName");
                adapter.TableMappings["Table"].ColumnMappings.Add("MATCHING_PRIMARY_KEY","PKMatch");
                // The comparison result is read only from the first result set; any further result
                // sets the procedure returns are not loaded into this table.
                adapter.Fill(dataTable);
            }
            catch (Exception e)
            {
                ApplicationLog.WriteInfo(e);
                throw e;
            }
            finally
            {
                m_Connection.Close();
            }
            return dataTable;

        }

        #region Server Common Procedures

        #region SPGrantGarraNoPermissions

        /// <summary>
        /// Runs [up_grant_garraNo_permissions] for one domain user name on its own connection,
        /// separate from m_Connection, and reports success as a bool. It returns true only when the
        /// open and the call both complete, and false after logging on any exception. It does not
        /// check m_IsConnect, and the procedure's return value and scalar result are never read.
        /// </summary>
        public static bool SPGrantGarraNoPermissions(string inStrDomainUserName)
        {

            // Derives this call's connection string from the class's initial connection string
            // through SetConnectionString with the argument "3"; the result is used only for this
            // local connection.
            string sCS = SQLDataManager.SetConnectionString(SQLDataManager.m_InitConnectionString,"3"); 

            SqlConnection InitialConnection = new SqlConnection(sCS);

            try
            {
                // The open is inside the try, so a failed connection is logged and reported as
                // false instead of thrown.
                InitialConnection.Open();

                // Initialize the command
                SqlCommand sqlCMD = new SqlCommand();
                // A ReturnValue parameter is added below, but the method never reads it; success
                // depends only on whether an exception occurs.
                sqlCMD.CommandText = "[up_grant_garraNo_permissions]";

                // setup paramters
                sqlCMD.Parameters.Add(new SqlParameter("@RETURN_VALUE",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,10,0,"",DataRowVersion.Current,null));

                sqlCMD.Parameters.Add(new SqlParameter("@inDomainUserName", SqlDbType.NVarChar,128)).Value = inStrDomainUserName;
	
                // Set command properties
                sqlCMD.Connection = InitialConnection;
                sqlCMD.CommandTimeout = SQLDataManager.m_aTimeOut;
                sqlCMD.CommandType = CommandType.StoredProcedure;
		
                // and execute it
		
                sqlCMD.ExecuteScalar();

            }
            catch (Exception e)
            {
                // Every failure, from the open or from the procedure, is logged and turned into
                // false; callers get no exception detail.
                ApplicationLog.WriteInfo(e);
                return false;
            }
            finally
            {
                InitialConnection.Close();
            }
            // Reached only when nothing threw.
            return true;

        }

        #endregion 

        #region SPCheckGarraNoExistance

        /// <summary>
        /// Runs [up_get_release_details] on the shared command settings and throws away its scalar
        /// result. It returns true if the call completes without an exception, and false after
        /// logging if anything throws, so the bool tells only whether that call succeeded.
        /// </summary>
        public static bool  SPCheckGarraNoExistance()
        {
            string sCS = SQLDataManager.SetConnectionString(SQLDataManager.m_InitConnectionString,"3"); 

            SqlConnection InitialConnection = new SqlConnection(sCS);

            try
            {
                // Initialize the command
                SqlCommand sqlCMD = new SqlCommand();
                sqlCMD.CommandText = "[up_get_release_details]";

                // Set command properties
                sqlCMD.Connection = m_Connection;
                sqlCMD.CommandTimeout = SQLDataManager.m_aTimeOut;
                sqlCMD.CommandType = CommandType.StoredProcedure;
		
                // and execute it
		
                sqlCMD.ExecuteScalar();

            }
            catch (Exception e)
            {
                // Any exception, including one from running the procedure, is logged and reported
                // as false.
                ApplicationLog.WriteInfo(e);
                return false;
            }
            finally
            {
                m_Connection.Close();
            }
            return true;
        }

        #endregion 

        #endregion 

        #region Constraints Unique Procedures
        /// <summary>
        /// Fills the caller's DBDSCompareConstraintUnique with the unique constraints that
        /// [up_complete_constraints_unique] returns for one database. The inputs are the usual
        /// connection fields, a collation and a table list. The first result set is mapped to the
        /// CompleteUniqueConstraint table, with TABLE_NAME, UNIQUE_NAME and UNIQUE_TYPE renamed,
        /// and the same DataSet instance is returned.
        /// </summary>
        public static DBDSCompareConstraintUnique  SPRetrieveCompleteUniqueConstraints(string inStrServerName, string inStrDBName, string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion, string inStrCollation, 
            string inStrTableUniqueList, DBDSCompareConstraintUnique in_dsCompareConstraintUnique)
        {
            
            if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect");  
            
                
            // As in the other data methods, opened before the try; an already open shared
            // connection throws here.
            m_Connection.Open();

            try
            {
                // Initialize the command
                SqlCommand sqlCMD = new SqlCommand();
                sqlCMD.CommandText = "[up_complete_constraints_unique]";
		
                // setup paramters
                sqlCMD.Parameters.Add(new SqlParameter("@RETURN_VALUE",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,10,0,"",DataRowVersion.Current,null));

                sqlCMD.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar,128)).Value = inStrServerName;
                sqlCMD.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar,128)).Value = inStrDBName;
                sqlCMD.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar ,128)).Value = inStrUserName;
                sqlCMD.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar ,128)).Value = inStrPassword;
                sqlCMD.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTAuthentication;
                sqlCMD.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"",DataRowVersion.Current,null)).Value = inIDBVersion;
                // Here the collation is declared NVarChar(128), unlike the VarChar(255) used by
                // the two-database calls.
                sqlCMD.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.NVarChar,128)).Value = inStrCollation;
                // The table list goes as NText, so it is sent uncut.
                sqlCMD.Parameters.Add(new SqlParameter("@inList", SqlDbType.NText)).Value = inStrTableUniqueList;
		
                // Set command properties
                sqlCMD.Connection = m_Connection;
                sqlCMD.CommandTimeout = m_aTimeOut;
                sqlCMD.CommandType = CommandType.StoredProcedure;
		
                // and "fill" it 
                // note: dummy hard-coded table names are used to give the result set 
                // columns meaningful names rather than defaults
		
                SqlDataAdapter adapter = new SqlDataAdapter(sqlCMD);
		
                // Because Fill receives a whole DataSet here, the table mapping also chooses the
                // target table: the first result set goes into CompleteUniqueConstraint, with
                // three column renames.
                adapter.TableMappings.Add("Table","CompleteUniqueConstraint").ColumnMappings.Add("TABLE_NAME","TableName");
                adapter.TableMappings["Table"].ColumnMappings.Add("UNIQUE_NAME","UniqueName");
                adapter.TableMappings["Table"].ColumnMappings.Add("UNIQUE_TYPE","UniqueType");
                // Appends to whatever the caller's DataSet already holds; result sets beyond the
                // first go into tables named Table1, Table2 and so on, since they have no mapping.
                adapter.Fill( in_dsCompareConstraintUnique);
            }
            catch (Exception e)
            {
                ApplicationLog.WriteInfo(e);
                throw e;
            }
            finally
            {
                m_Connection.Close();
            }
            // Hands back the caller's own DataSet, now filled.
            return in_dsCompareConstraintUnique;

        }
        #endregion
        #region Server DB Compare Procedures

        #region SPGetCompareDataTables

        /// <summary>
        /// Lists one database's data tables through [up_get_database_data_tables] into a new
        /// DBDSCompareDataTables, mapping the first result set to the DataTables table. The ref
        /// iRetVal argument is not written by this method.
        /// </summary>
        public static PelriLix.Storage.DBDSCompareDataTables SPGetCompareDataTables(string inStrServerName, string inStrUserName, string inStrPassword, bool inBIsNTAuthentication, int inIDBVersion, string inStrDBName, ref int iRetVal)
        {
            DBDSCompareDataTables myDataSet = new DBDSCompareDataTables();

            if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect");  


            // No explicit Open here. SqlDataAdapter.Fill opens a closed connection itself and
            // closes it again afterwards, and the finally block closes it as well.
            try
            {
                // Initialize the command
                SqlCommand sqlCMD = new SqlCommand();
                // Sends the standard six connection parameters and nothing else.
                sqlCMD.CommandText = "[up_get_database_data_tables]";
		
                // setup paramters
                sqlCMD.Parameters.Add(new SqlParameter("@RETURN_VALUE",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,10,0,"",DataRowVersion.Current,null));

                sqlCMD.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar,128)).Value = inStrServerName;
                sqlCMD.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar,128)).Value = inStrDBName;
                sqlCMD.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar ,128)).Value = inStrUserName;
                sqlCMD.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar ,128)).Value = inStrPassword;
                sqlCMD.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBIsNTAuthentication;
                sqlCMD.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"",DataRowVersion.Current,null)).Value = inIDBVersion;

                // Set command properties
                sqlCMD.Connection = m_Connection;
                sqlCMD.CommandTimeout = SQLDataManager.m_aTimeOut;
                sqlCMD.CommandType = CommandType.StoredProcedure;
		
                // and "fill" it 
                // note: dummy hard-coded table names are used to give the result set 
                // columns meaningful names rather than defaults
		
                SqlDataAdapter adapter = new SqlDataAdapter(sqlCMD);
		
                // The column mapping keeps TableName under the same name; the mapping's main
                // effect is to route the first result set into the DataTables table.
                adapter.TableMappings.Add("Table","DataTables").ColumnMappings.Add("TableName","TableName");
                // Fills a DataSet created in this method, so every call starts empty.
                adapter.Fill(myDataSet);
            }
            catch (Exception e)
            {
                ApplicationLog.WriteInfo(e);
                throw e;
            }
            finally
            {
                m_Connection.Close();
            }
            return myDataSet;

        }

        #endregion

        #region SPGetTableList

        /// <summary>
        /// Returns the table list from [up_get_table_list] for one database in a new DBDSTableList,
        /// mapping TABLE_NAME to TableName in the TableList table. The case-sensitivity flag is
        /// applied to the DataSet before any rows arrive. The ref iRetVal argument is not written.
        /// </summary>
        public static PelriLix.Storage.DBDSTableList SPGetTableList(string inStrServerName, string inStrUserName, string inStrPassword, bool inBIsNTAuthentication, int inIDBVersion, string inStrDBName, ref int iRetVal, bool in_bCaseSensetivity)
        {
            DBDSTableList myDataSet = new DBDSTableList();
            // DataSet.CaseSensitive governs string comparison in the set's sorting, searching,
            // filtering and unique constraints. It is set before the fill, so for example "Orders"
            // and "ORDERS" count as distinct names only when the flag is true.
            myDataSet.CaseSensitive=in_bCaseSensetivity;
            if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect");  

            // Unlike SPGetCompareDataTables, this method opens the shared connection explicitly,
            // so the connection must be closed on entry.
            m_Connection.Open();

            try
            {
                // Initialize the command
                SqlCommand sqlCMD = new SqlCommand();
                sqlCMD.CommandText = "[up_get_table_list]";
		
                // setup paramters
                sqlCMD.Parameters.Add(new SqlParameter("@RETURN_VALUE",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,10,0,"",DataRowVersion.Current,null));

                sqlCMD.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar,128)).Value = inStrServerName;
                sqlCMD.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar,128)).Value = inStrDBName;
                sqlCMD.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar ,128)).Value = inStrUserName;
                sqlCMD.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar ,128)).Value = inStrPassword;
                sqlCMD.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBIsNTAuthentication;
                sqlCMD.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"",DataRowVersion.Current,null)).Value = inIDBVersion;

                // Set command properties
                sqlCMD.Connection = m_Connection;
                sqlCMD.CommandTimeout = m_aTimeOut;
                sqlCMD.CommandType = CommandType.StoredProcedure;
		
                // and "fill" it 
                // note: dummy hard-coded table names are used to give the result set 
                // columns meaningful names rather than defaults
		
                SqlDataAdapter adapter = new SqlDataAdapter(sqlCMD);
		
                // Routes the first result set into TableList and renames TABLE_NAME to TableName.
                adapter.TableMappings.Add("Table","TableList").ColumnMappings.Add("TABLE_NAME","TableName");
                adapter.Fill(myDataSet);
            }
            catch (Exception e)
            {
                ApplicationLog.WriteInfo(e);
                throw e;
            }
            finally
            {
                m_Connection.Close();
            }
            return  myDataSet;
        }
        #endregion

        #endregion

        #region Data Comparison Procedures

        #region Migrate Data

        /// <summary>
        /// Runs [up_migrate_data_compare] for a base and a compared database and loads its result
        /// sets into the caller's DBDSMigrateData. It then copies the procedure's return value into
        /// iRetVal and returns the same DataSet. Besides both connection descriptions, the
        /// collation and the table lists, it sends an integer of migration flags and four default
        /// values, for string, numeric, date-time and binary columns, all passed as text.
        /// </summary>
        public static DBDSMigrateData  SPMigrateTableData(string inStrBaseServerName, string inStrBaseDBName, string inStrBaseDBUserName, string inStrBasePassword, int inIntBaseVersion, bool inBNTBaseAuthentication,
            string inStrCompareServerName, string inStrCompareDBName, string inStrCompareDBUserName, string inStrComparePassword, int inIntCompareVersion, bool inBNTCompareAuthentication,string inStrCollation, string inStrBaseTableList, 
            string inStrCompareTableList, DBDSMigrateData in_dataSet, int inIntDataMigrationOption, string inStrDefaultString, string inStrDefaultNumeric, string inStrDefaultDateTime, string inStrDefaultBinary, ref int iRetVal)
        {
            if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect");  
            
                
            // Opened before the try, like the other data methods; the connection must be closed on
            // entry.
            m_Connection.Open();

            try
            {
                // Initialize the command
                SqlCommand sqlCMD = new SqlCommand();
                // This is the one method here that reads @RETURN_VALUE after the call.
                sqlCMD.CommandText = "[up_migrate_data_compare]";
		
                // setup paramters
                sqlCMD.Parameters.Add(new SqlParameter("@RETURN_VALUE",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,10,0,"",DataRowVersion.Current,null));
                // Base and compared parameters mirror those of SPGetDataPKMatch, so the same
                // 128-character limit applies to server, database, user, password and table-list
                // values.
                sqlCMD.Parameters.Add(new SqlParameter("@inBaseServer", SqlDbType.NVarChar , 128)).Value = inStrBaseServerName;
                sqlCMD.Parameters.Add(new SqlParameter("@inBaseDB", SqlDbType.NVarChar , 128)).Value = inStrBaseDBName;
                sqlCMD.Parameters.Add(new SqlParameter("@inBaseUser", SqlDbType.NVarChar ,128)).Value = inStrBaseDBUserName;
                sqlCMD.Parameters.Add(new SqlParameter("@inBasePassword", SqlDbType.NVarChar ,128)).Value = inStrBasePassword;
                sqlCMD.Parameters.Add(new SqlParameter("@inBaseArchivedVersion", SqlDbType.Int, 4)).Value = inIntBaseVersion;
                sqlCMD.Parameters.Add(new SqlParameter("@inBaseIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTBaseAuthentication;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparedServer", SqlDbType.NVarChar , 128)).Value = inStrCompareServerName;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparedDB", SqlDbType.NVarChar , 128)).Value = inStrCompareDBName;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparedUser", SqlDbType.NVarChar , 128)).Value = inStrCompareDBUserName;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparedPassword", SqlDbType.NVarChar , 128)).Value = inStrComparePassword;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparedArchivedVersion", SqlDbType.Int, 4)).Value = inIntCompareVersion;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparedIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTCompareAuthentication;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.VarChar ,255)).Value = inStrCollation;
                sqlCMD.Parameters.Add(new SqlParameter("@inBaseTable", SqlDbType.NVarChar ,128)).Value = inStrBaseTableList;
                sqlCMD.Parameters.Add(new SqlParameter("@inComparedTable", SqlDbType.NVarChar ,128)).Value = inStrCompareTableList;
                // The flags travel as one Int; this method passes the value through without
                // reading or checking it.
                sqlCMD.Parameters.Add(new SqlParameter("@inMigrationFlags", SqlDbType.Int, 4)).Value = inIntDataMigrationOption;
                // The defaults are sent as text whatever their column type: strings and binary up
                // to 100 characters, numeric and date-time up to 50. Longer values are cut at
                // those sizes.
                sqlCMD.Parameters.Add(new SqlParameter("@inDefaultString", SqlDbType.NVarChar ,100)).Value = inStrDefaultString;
                sqlCMD.Parameters.Add(new SqlParameter("@inDefaultNumeric", SqlDbType.NVarChar , 50)).Value = inStrDefaultNumeric;
                sqlCMD.Parameters.Add(new SqlParameter("@inDefaultDateTime", SqlDbType.NVarChar , 50)).Value = inStrDefaultDateTime;
                sqlCMD.Parameters.Add(new SqlParameter("@inDefaultBinary", SqlDbType.NVarChar , 100)).Value = inStrDefaultBinary;
		
                // Set command properties
                sqlCMD.Connection = m_Connection;
                sqlCMD.CommandTimeout = m_aTimeOut;
                sqlCMD.CommandType = CommandType.StoredProcedure;
		
                // and "fill" it 
                // note: dummy hard-coded table names are used to give the result set 
                // columns meaningful names rather than defaults
		
                SqlDataAdapter adapter = new SqlDataAdapter(sqlCMD);
                // SqlDataAdapter names the result sets Table, Table1 ... Table6 in the order the
                // procedure returns them. The procedure must return them in this order for each
                // one to reach the right typed table; here the first result set goes to Identity,
                // with IS_IDENTITY mapped to IsIdentity.
                adapter.TableMappings.Add("Table","Identity").ColumnMappings.Add("IS_IDENTITY","IsIdentity");
                
                // The second result set carries the script pieces. Each of the following lines
                // renames one snake_case source column to its typed column name; source names are
                // matched without regard to case.
                adapter.TableMappings.Add("Table1","MigrationComponents");
                adapter.TableMappings["Table1"].ColumnMappings.Add("col_script","ColumnsScript");
                adapter.TableMappings["Table1"].ColumnMappings.Add("col_vars","ColumnsVars");
                adapter.TableMappings["Table1"].ColumnMappings.Add("col_fetchlist","ColumnsFetchList");
                adapter.TableMappings["Table1"].ColumnMappings.Add("col_updatelist","ColumnsUpdateList");
                adapter.TableMappings["Table1"].ColumnMappings.Add("col_insert","ColumnsInsert");
                adapter.TableMappings["Table1"].ColumnMappings.Add("col_insertion_select","ColumnsInsertionSelect");
                adapter.TableMappings["Table1"].ColumnMappings.Add("col_modification_select","ColumnsModificationSelect");
                adapter.TableMappings["Table1"].ColumnMappings.Add("key_script","KeyScript");
                adapter.TableMappings["Table1"].ColumnMappings.Add("key_vars","keyVars");
                adapter.TableMappings["Table1"].ColumnMappings.Add("key_fetchlist","KeyFetchList");
                adapter.TableMappings["Table1"].ColumnMappings.Add("key_criteria","keyCriteria");
                adapter.TableMappings["Table1"].ColumnMappings.Add("key_delete","KeyDelete");
                adapter.TableMappings["Table1"].ColumnMappings.Add("supplement1","Supplement1");
                adapter.TableMappings["Table1"].ColumnMappings.Add("supplement2","Supplement2");
                adapter.TableMappings["Table1"].ColumnMappings.Add("supplement3","Supplement3");
                adapter.TableMappings["Table1"].ColumnMappings.Add("supplement4","Supplement4");
                adapter.TableMappings["Table1"].ColumnMappings.Add("supplement5","Supplement5");
                adapter.TableMappings["Table1"].ColumnMappings.Add("use_xml_on_update","UseXMLOnUpdate");
                adapter.TableMappings["Table1"].ColumnMappings.Add("col_update_procedure","ColumnsUpdateProcedure");
                adapter.TableMappings["Table1"].ColumnMappings.Add("col_drop_update_procedure","ColumnsDropUpdateProcedure");
                
                // The third result set has no column mappings, so its columns keep their source
                // names and are added to UpdateData if the typed table lacks them.
                adapter.TableMappings.Add("Table2","UpdateData");
                
                
                // The fourth result set describes update columns: MIGRATE_COLUMN_NAME becomes
                // ColumnName and IS_NUMERIC becomes IsNumeric.
                adapter.TableMappings.Add("Table3","UpdateDataColumnTypes");
                adapter.TableMappings["Table3"].ColumnMappings.Add("MIGRATE_COLUMN_NAME","ColumnName");
                adapter.TableMappings["Table3"].ColumnMappings.Add("IS_NUMERIC","IsNumeric");
                    
                
                // The fifth to seventh result sets (Table4 to Table6) go unrenamed into
                // UpdateDataRS, InsertData and DeleteData. A result set beyond the seventh would
                // land in a table named after its default source name.
                adapter.TableMappings.Add("Table4","UpdateDataRS");
                
                adapter.TableMappings.Add("Table5","InsertData");
                
                
                adapter.TableMappings.Add("Table6","DeleteData");
                
                
                // Appends into the caller's tables. Fill reads every result set and closes the
                // reader, and only then does SqlClient fill output and return-value parameters.
                adapter.Fill(in_dataSet);
                // Read after Fill because the return value is available only once all result sets
                // have been consumed.
                iRetVal = (int)sqlCMD.Parameters["@RETURN_VALUE"].Value;
            }
            catch (Exception e)
            {
                ApplicationLog.WriteInfo(e);
                throw e;
            }
            finally
            {
                m_Connection.Close();
            }
            // Returns the caller's DataSet instance, now holding all seven mapped result sets.
            return in_dataSet;

        }
        #endregion 

        #endregion
    }
}
