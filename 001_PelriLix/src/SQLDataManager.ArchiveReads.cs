/*
 * Reads schema details, server comparison data, permissions and archived versions, reports and
 * profiles by running stored procedures on the shared m_Connection and loading their result sets
 * into typed DataSets. Each static reader follows the same sequence. It checks m_IsConnect, opens
 * m_Connection, and builds a stored-procedure command with the shared m_aTimeOut. It then maps
 * result sets and columns onto the typed tables and calls Fill. Any failure inside the try is
 * logged and rethrown, and the connection is closed in finally. The connection is opened and
 * closed on every call, and SqlConnection.Open throws when the connection is already open, so two
 * of these calls must not overlap on m_Connection.
 */
namespace PelriLix
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using PelriLix.Storage;

    public partial class SQLDataManager
    {
        /// <summary>
        /// Asks up_get_data_types for the data types of the target database named by the server,
        /// database and credential arguments, and returns them as rows of a new DBDSDataType. The
        /// connected database runs the procedure; this method never connects to the target server
        /// itself.
        /// </summary>
        public static DBDSDataType SPGetDataTypes(string inStrServerName, string inStrDBName, string inStrDBUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion)
        {
            DBDSDataType dataType = new DBDSDataType();
            // m_IsConnect is checked before m_Connection is touched, so a manager that is not
            // connected fails here with a plain Exception. The DBDSDataType created above is then
            // discarded.
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            // Open is called outside the try, so a failed Open is neither logged nor followed by
            // the finally's Close. Its exception goes straight to the caller.
            m_Connection.Open();
            try
            {
                SqlCommand selectCommand = new SqlCommand();
                selectCommand.CommandText = "[up_get_data_types]";
                // A ReturnValue parameter makes SqlClient place the procedure's integer return
                // code here after execution. It takes no Value of its own.
                selectCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, "", DataRowVersion.Current, null));
                // The explicit size of 0x80 limits each NVarChar argument to 128 characters.
                // SqlParameter cuts longer strings to that size when it sends them.
                selectCommand.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar, 0x80)).Value = inStrServerName;
                selectCommand.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar, 0x80)).Value = inStrDBName;
                selectCommand.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 0x80)).Value = inStrDBUserName;
                selectCommand.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 0x80)).Value = inStrPassword;
                // A Bit parameter sends the bool as 1 for true and 0 for false.
                selectCommand.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTAuthentication;
                // The long constructor sets precision 10 and scale 0 with no source column. The
                // Value assigned afterwards is the one actually sent.
                selectCommand.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inIDBVersion;
                selectCommand.Connection = m_Connection;
                // CommandTimeout is in seconds, and every reader in this class shares the same
                // m_aTimeOut value.
                selectCommand.CommandTimeout = m_aTimeOut;
                selectCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(selectCommand);
                // The adapter names the first result set "Table". Mapping that name to "DataType"
                // makes Fill load the rows into the typed DataType table instead of adding a new
                // table called Table.
                DataTableMapping mapping = adapter.TableMappings.Add("Table", "DataType");
                // Source columns are renamed to the typed column names. A column with no mapping
                // keeps its source name under the adapter's default Passthrough mapping action.
                mapping.ColumnMappings.Add("NAME", "Name");
                mapping.ColumnMappings.Add("LENGTH", "Length");
                // Fill leaves the connection in the state it found it, and here it is already
                // open. It therefore stays open until the finally block closes it.
                adapter.Fill(dataType);
            }
            catch (Exception exception)
            {
                // Every failure after Open is written to the application log before it reaches the
                // caller, so the log records even the errors the caller handles.
                ApplicationLog.WriteInfo(exception);
                throw exception;
            }
            finally
            {
                // Closing in finally returns m_Connection to the closed state that the next
                // reader's Open call requires, whether or not Fill succeeded.
                m_Connection.Close();
            }
            return dataType;
        }

        /// <summary>
        /// As with the other readers, SQL and other errors are logged and then rethrown, so the
        /// caller can tell an empty result from a failed call.
        /// </summary>
        public static DBDSColumnDetail SPRetrieveColumnDetails(string inStrServerName, string inStrDBName, string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion, string inStrCollation, DBDSColumnDetail in_dsColumnDetail, string inStrTableList)
        {
            // Unlike SPGetDataTypes, this method fills the dataset the caller passes in and
            // returns that same instance. Calling it again with the same dataset adds more rows to
            // ColumnDetail unless that typed table defines a primary key. If it does, rows with
            // matching keys are merged.
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            // As in the other readers, Open sits outside the try, so its failure skips the logging
            // below.
            m_Connection.Open();
            try
            {
                SqlCommand selectCommand = new SqlCommand();
                selectCommand.CommandText = "[up_migrate_columns]";
                selectCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, "", DataRowVersion.Current, null));
                selectCommand.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar, 0x80)).Value = inStrServerName;
                selectCommand.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar, 0x80)).Value = inStrDBName;
                selectCommand.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 0x80)).Value = inStrUserName;
                selectCommand.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 0x80)).Value = inStrPassword;
                selectCommand.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTAuthentication;
                // Here the version parameter uses the short constructor, so no precision or scale
                // is set. It still sends the same Int value.
                selectCommand.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int, 4)).Value = inIDBVersion;
                // The collation goes as VarChar rather than NVarChar and is cut at 200 characters.
                selectCommand.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.VarChar, 200)).Value = inStrCollation;
                // 0xfa0 is 4000, so a table list longer than 4000 characters reaches the procedure
                // truncated.
                selectCommand.Parameters.Add(new SqlParameter("@inTableList", SqlDbType.VarChar, 0xfa0)).Value = inStrTableList;
                selectCommand.Connection = m_Connection;
                selectCommand.CommandTimeout = m_aTimeOut;
                selectCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(selectCommand);
                // The single result set lands in ColumnDetail. Mappings work by name, so the order
                // of these Add calls has no effect on the result.
                DataTableMapping mapping = adapter.TableMappings.Add("Table", "ColumnDetail");
                mapping.ColumnMappings.Add("TABLE_NAME", "TableName");
                mapping.ColumnMappings.Add("COLUMN_NAME", "ColumnName");
                mapping.ColumnMappings.Add("COLUMN_ID", "ColumnId");
                mapping.ColumnMappings.Add("IS_NULLABLE", "AllowNull");
                mapping.ColumnMappings.Add("TYPE", "DataType");
                mapping.ColumnMappings.Add("LENGTH", "Length");
                mapping.ColumnMappings.Add("PREC", "Precision");
                mapping.ColumnMappings.Add("XPREC", "NumericPrecision");
                mapping.ColumnMappings.Add("XSCALE", "NumericScale");
                mapping.ColumnMappings.Add("RADIX", "Radix");
                mapping.ColumnMappings.Add("SCALE", "Scale");
                mapping.ColumnMappings.Add("DATETIME", "DateTime");
                mapping.ColumnMappings.Add("COLUMN_DEFAULT", "ColumnDefault");
                mapping.ColumnMappings.Add("IS_COMPUTED", "IsComputed");
                mapping.ColumnMappings.Add("IS_INDEX_KEY", "IsIndexKey");
                mapping.ColumnMappings.Add("IS_FK_KEY", "IsFkKey");
                mapping.ColumnMappings.Add("IS_IN_FORMULA", "IsInFormula");
                mapping.ColumnMappings.Add("IS_IN_CHECK_CONTRAINT", "IsInCheckContraint");
                mapping.ColumnMappings.Add("IS_IDENTITY", "IsIdentity");
                mapping.ColumnMappings.Add("IDENTITY_SEED", "IdentitySeed");
                mapping.ColumnMappings.Add("IDENTITY_INCR", "IdentityIncrement");
                mapping.ColumnMappings.Add("IS_FORREPL", "IsForReplication");
                mapping.ColumnMappings.Add("IS_GUID", "IsRowGuid");
                mapping.ColumnMappings.Add("IS_DEFAULT_EXTERNAL", "IsDefaultExternal");
                mapping.ColumnMappings.Add("COLUMN_DEFAULT_OBJECT", "ColumnDefaultName");
                // Fill appends to whatever in_dsColumnDetail already holds, because the method
                // never clears the dataset beforehand.
                adapter.Fill(in_dsColumnDetail);
            }
            catch (SqlException exception)
            {
                ApplicationLog.WriteInfo(exception);
                throw exception;
            }
            catch (Exception exception2)
            {
                ApplicationLog.WriteInfo(exception2);
                throw exception2;
            }
            finally
            {
                m_Connection.Close();
            }
            // The return value is the caller's own dataset, now holding the filled rows.
            return in_dsColumnDetail;
        }

        /// <summary>
        /// Passes two sets of server and credential arguments, a base side and a compared side,
        /// together with a collation to up_migrate_servers. It fills three tables of the caller's
        /// DBDSMigrateServers and returns that same instance.
        /// </summary>
        public static DBDSMigrateServers SPMigrateServers(string inStrBaseServerName, string inStrBaseUserName, string inStrBasePassword, bool inBBaseNTAuthentication, int inIBaseDBVersion, string inStrComparedServerName, string inStrComparedUserName, string inStrComparedPassword, bool inBComparedNTAuthentication, int inIComparedDBVersion, string inStrCollation, DBDSMigrateServers in_dsMigrateServers)
        {
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            m_Connection.Open();
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            try
            {
                SqlCommand selectCommand = new SqlCommand();
                selectCommand.CommandText = "[up_migrate_servers]";
                selectCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, "", DataRowVersion.Current, null));
                // Parameters use the base/compared naming, not the single-server names used by the
                // other readers.
                selectCommand.Parameters.Add(new SqlParameter("@inBaseServer", SqlDbType.NVarChar, 0x80)).Value = inStrBaseServerName;
                selectCommand.Parameters.Add(new SqlParameter("@inBaseUser", SqlDbType.NVarChar, 0x80)).Value = inStrBaseUserName;
                selectCommand.Parameters.Add(new SqlParameter("@inBasePassword", SqlDbType.NVarChar, 0x80)).Value = inStrBasePassword;
                selectCommand.Parameters.Add(new SqlParameter("@inBaseIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBBaseNTAuthentication;
                selectCommand.Parameters.Add(new SqlParameter("@inBaseDBVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inIBaseDBVersion;
                selectCommand.Parameters.Add(new SqlParameter("@inComparedServer", SqlDbType.NVarChar, 0x80)).Value = inStrComparedServerName;
                selectCommand.Parameters.Add(new SqlParameter("@inComparedUser", SqlDbType.NVarChar, 0x80)).Value = inStrComparedUserName;
                selectCommand.Parameters.Add(new SqlParameter("@inComparedPassword", SqlDbType.NVarChar, 0x80)).Value = inStrComparedPassword;
                selectCommand.Parameters.Add(new SqlParameter("@inComparedIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBComparedNTAuthentication;
                selectCommand.Parameters.Add(new SqlParameter("@inComparedDBVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inIComparedDBVersion;
                // This collation parameter allows 0xff, which is 255 characters, whereas
                // SPRetrieveColumnDetails allows 200.
                selectCommand.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.VarChar, 0xff)).Value = inStrCollation;
                selectCommand.Connection = m_Connection;
                selectCommand.CommandTimeout = m_aTimeOut;
                selectCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(selectCommand);
                // The adapter names successive result sets Table, Table1 and Table2. The
                // procedure's first result therefore fills LinkedServers, the second fills
                // Databases and the third fills Server. If the procedure changed the order of its
                // results, rows would land in the wrong tables.
                DataTableMapping mapping = adapter.TableMappings.Add("Table", "LinkedServers");
                mapping.ColumnMappings.Add("SRV_NAME", "ServerName");
                mapping = adapter.TableMappings.Add("Table1", "Databases");
                mapping.ColumnMappings.Add("DBNAME", "DBName");
                mapping = adapter.TableMappings.Add("Table2", "Server");
                // The source VERSION column becomes VersionName in the Server table.
                mapping.ColumnMappings.Add("VERSION", "VersionName");
                adapter.Fill(in_dsMigrateServers);
            }
            catch (Exception exception)
            {
                ApplicationLog.WriteInfo(exception);
                throw exception;
            }
            finally
            {
                m_Connection.Close();
            }
            return in_dsMigrateServers;
        }

        /// <summary>
        /// Sends the same base and compared server arguments as SPMigrateServers to
        /// up_compare_servers. The three result sets go into a new DBDSCompareServers, and each
        /// carries extra columns that the migrate call lacks.
        /// </summary>
        public static DBDSCompareServers SPCompareServers(string inStrBaseServerName, string inStrBaseUserName, string inStrBasePassword, bool inBBaseNTAuthentication, int inIBaseDBVersion, string inStrComparedServerName, string inStrComparedUserName, string inStrComparedPassword, bool inBComparedNTAuthentication, int inIComparedDBVersion, string inStrCollation)
        {
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            m_Connection.Open();
            // The result dataset is created only after Open has succeeded.
            DBDSCompareServers servers = new DBDSCompareServers();
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            try
            {
                SqlCommand selectCommand = new SqlCommand();
                selectCommand.CommandText = "[up_compare_servers]";
                selectCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, "", DataRowVersion.Current, null));
                selectCommand.Parameters.Add(new SqlParameter("@inBaseServer", SqlDbType.NVarChar, 0x80)).Value = inStrBaseServerName;
                selectCommand.Parameters.Add(new SqlParameter("@inBaseUser", SqlDbType.NVarChar, 0x80)).Value = inStrBaseUserName;
                selectCommand.Parameters.Add(new SqlParameter("@inBasePassword", SqlDbType.NVarChar, 0x80)).Value = inStrBasePassword;
                selectCommand.Parameters.Add(new SqlParameter("@inBaseIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBBaseNTAuthentication;
                selectCommand.Parameters.Add(new SqlParameter("@inBaseDBVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inIBaseDBVersion;
                selectCommand.Parameters.Add(new SqlParameter("@inComparedServer", SqlDbType.NVarChar, 0x80)).Value = inStrComparedServerName;
                selectCommand.Parameters.Add(new SqlParameter("@inComparedUser", SqlDbType.NVarChar, 0x80)).Value = inStrComparedUserName;
                selectCommand.Parameters.Add(new SqlParameter("@inComparedPassword", SqlDbType.NVarChar, 0x80)).Value = inStrComparedPassword;
                selectCommand.Parameters.Add(new SqlParameter("@inComparedIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBComparedNTAuthentication;
                selectCommand.Parameters.Add(new SqlParameter("@inComparedDBVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inIComparedDBVersion;
                selectCommand.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.VarChar, 0xff)).Value = inStrCollation;
                selectCommand.Connection = m_Connection;
                selectCommand.CommandTimeout = m_aTimeOut;
                selectCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(selectCommand);
                // The first two result sets each have a SIDE column, which presumably tells
                // whether a linked server or database row came from the base or the compared
                // server. The mapping itself only renames that column.
                DataTableMapping mapping = adapter.TableMappings.Add("Table", "LinkedServers");
                mapping.ColumnMappings.Add("SRV_NAME", "ServerName");
                mapping.ColumnMappings.Add("SIDE", "Side");
                mapping = adapter.TableMappings.Add("Table1", "Databases");
                mapping.ColumnMappings.Add("DBNAME", "DBName");
                mapping.ColumnMappings.Add("SIDE", "Side");
                // The third result set holds comparison rows of Category, BaseValue and
                // ComparedValue, with each pair of values shown side by side. These mappings keep
                // the source names unchanged.
                mapping = adapter.TableMappings.Add("Table2", "Server");
                mapping.ColumnMappings.Add("Category", "Category");
                mapping.ColumnMappings.Add("BaseValue", "BaseValue");
                mapping.ColumnMappings.Add("ComparedValue", "ComparedValue");
                adapter.Fill(servers);
            }
            catch (Exception exception)
            {
                ApplicationLog.WriteInfo(exception);
                throw exception;
            }
            finally
            {
                m_Connection.Close();
            }
            return servers;
        }

        /// <summary>
        /// Runs up_get_permissions for one target database, passing it a list argument, and returns
        /// the grant rows in a new DBDSPermission.
        /// </summary>
        public static DBDSPermission SPGetPermission(string inStrServerName, string inStrDBName, string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion, string inStrList)
        {
            DBDSPermission permission = new DBDSPermission();
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            m_Connection.Open();
            try
            {
                SqlCommand selectCommand = new SqlCommand();
                selectCommand.CommandText = "[up_get_permissions]";
                selectCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, "", DataRowVersion.Current, null));
                // This procedure takes the server as @inDBServer, whereas the other single-server
                // readers use @inServerName.
                selectCommand.Parameters.Add(new SqlParameter("@inDBServer", SqlDbType.NVarChar, 0x80)).Value = inStrServerName;
                selectCommand.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar, 0x80)).Value = inStrDBName;
                selectCommand.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 0x80)).Value = inStrUserName;
                selectCommand.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 0x80)).Value = inStrPassword;
                selectCommand.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTAuthentication;
                selectCommand.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inIDBVersion;
                // No size is given for the NText list. SqlClient therefore infers the size from
                // the string, and the fixed-length truncation applied to the other text parameters
                // does not happen here.
                selectCommand.Parameters.Add(new SqlParameter("@inList", SqlDbType.NText)).Value = inStrList;
                selectCommand.Connection = m_Connection;
                selectCommand.CommandTimeout = m_aTimeOut;
                selectCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(selectCommand);
                // The lower-case source names are mapped onto the typed Permission columns, one
                // mapping for each column.
                DataTableMapping mapping = adapter.TableMappings.Add("Table", "Permission");
                mapping.ColumnMappings.Add("name", "Name");
                mapping.ColumnMappings.Add("grantor", "Grantor");
                mapping.ColumnMappings.Add("grantee", "Grantee");
                mapping.ColumnMappings.Add("granted_action", "GrantedAction");
                adapter.Fill(permission);
            }
            catch (Exception exception)
            {
                ApplicationLog.WriteInfo(exception);
                throw exception;
            }
            finally
            {
                m_Connection.Close();
            }
            return permission;
        }

        /// <summary>
        /// This instance method, unlike the static readers above, hands a command naming
        /// up_GetObjectDetail to SPGetQueryDS. It returns only the first table of the resulting
        /// DataSet.
        /// </summary>
        public DataTable GetObjectDetail(string in_ServerName, string in_DBName, string in_ObjectName, string in_ObjectType)
        {
            SqlCommand query = new SqlCommand("up_GetObjectDetail");
            // The two-argument Parameters.Add overload takes an object value, so SqlClient infers
            // each parameter's SQL type and size from the string passed in.
            query.Parameters.Add("@SrvName1", in_ServerName);
            query.Parameters.Add("@DBName1", in_DBName);
            query.Parameters.Add("@ObjectName", in_ObjectName);
            query.Parameters.Add("@Type", in_ObjectType);
            DataSet dataSet = SPGetQueryDS(query);
            // An exception is thrown only when no table came back at all. A first table with zero
            // rows is still returned, so callers must check the row count themselves.
            if (dataSet.Tables.Count < 1)
            {
                throw new Exception("GetObjectDetail Fail");
            }
            return dataSet.Tables[0];
        }

        /// <summary>
        /// Loads the details of one archived version, looked up by id, into a new
        /// DBDSArchivedVersion. This procedure call has no ReturnValue parameter.
        /// </summary>
        public static DBDSArchivedVersion SPGetArchivedVersionDetails(int iVersionID)
        {
            DBDSArchivedVersion version = new DBDSArchivedVersion();
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            m_Connection.Open();
            try
            {
                SqlCommand selectCommand = new SqlCommand();
                selectCommand.CommandText = "[up_get_archived_version_details]";
                // An Int parameter needs no size, and the id goes to the procedure unchanged.
                selectCommand.Parameters.Add(new SqlParameter("@inVersionID", SqlDbType.Int)).Value = iVersionID;
                selectCommand.Connection = m_Connection;
                selectCommand.CommandTimeout = m_aTimeOut;
                selectCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(selectCommand);
                // This method maps the same eight source columns onto the ArchivedVersion table as
                // SPGetArchivedVersions does. Only the order of the Add calls differs, and that
                // order has no effect because mappings match by name.
                DataTableMapping mapping = adapter.TableMappings.Add("Table", "ArchivedVersion");
                mapping.ColumnMappings.Add("VERSION", "Version");
                mapping.ColumnMappings.Add("SERVER_NAME", "ServerName");
                mapping.ColumnMappings.Add("DB_NAME", "DBName");
                mapping.ColumnMappings.Add("ARCHIVING_USER", "ArchivingUser");
                mapping.ColumnMappings.Add("VERSION_DATE", "VersionDate");
                mapping.ColumnMappings.Add("LABEL", "Label");
                mapping.ColumnMappings.Add("DESCRIPTION", "Description");
                mapping.ColumnMappings.Add("PRIVATE_VERSION", "PrivateVersion");
                adapter.Fill(version);
            }
            catch (Exception exception)
            {
                ApplicationLog.WriteInfo(exception);
                throw exception;
            }
            finally
            {
                m_Connection.Close();
            }
            return version;
        }

        /// <summary>
        /// Lists archived versions for the current user into a new DBDSArchivedVersion, which uses
        /// the same table as SPGetArchivedVersionDetails.
        /// </summary>
        public static DBDSArchivedVersion SPGetArchivedVersions()
        {
            DBDSArchivedVersion version = new DBDSArchivedVersion();
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            m_Connection.Open();
            try
            {
                SqlCommand selectCommand = new SqlCommand();
                selectCommand.CommandText = "[up_get_archived_versions]";
                selectCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, "", DataRowVersion.Current, null));
                // The filter value is Environment.UserName, the name of the user running the
                // current thread, not any database login. Two people who share a database
                // therefore receive different lists.
                selectCommand.Parameters.Add(new SqlParameter("@inArchivingUser", SqlDbType.NVarChar, 200)).Value = Environment.UserName;
                selectCommand.Connection = m_Connection;
                selectCommand.CommandTimeout = m_aTimeOut;
                selectCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(selectCommand);
                DataTableMapping mapping = adapter.TableMappings.Add("Table", "ArchivedVersion");
                mapping.ColumnMappings.Add("LABEL", "Label");
                mapping.ColumnMappings.Add("SERVER_NAME", "ServerName");
                mapping.ColumnMappings.Add("DB_NAME", "DBName");
                mapping.ColumnMappings.Add("VERSION_DATE", "VersionDate");
                mapping.ColumnMappings.Add("ARCHIVING_USER", "ArchivingUser");
                mapping.ColumnMappings.Add("PRIVATE_VERSION", "PrivateVersion");
                mapping.ColumnMappings.Add("DESCRIPTION", "Description");
                mapping.ColumnMappings.Add("VERSION", "Version");
                adapter.Fill(version);
            }
            catch (Exception exception)
            {
                ApplicationLog.WriteInfo(exception);
                throw exception;
            }
            finally
            {
                m_Connection.Close();
            }
            return version;
        }

        /// <summary>
        /// Lists archived reports for the current user into a new DBDSArchivedReports.
        /// </summary>
        public static DBDSArchivedReports SPGetArchivedReports()
        {
            DBDSArchivedReports archivedReport = new DBDSArchivedReports();
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            m_Connection.Open();
            try
            {
                SqlCommand selectCommand = new SqlCommand();
                selectCommand.CommandText = "[up_get_archived_reports]";
                // The current user name is passed as the report publisher, cut at 200 characters
                // by the NVarChar size.
                selectCommand.Parameters.Add(new SqlParameter("@inReportPublisher", SqlDbType.NVarChar, 200)).Value = Environment.UserName;
                selectCommand.Connection = m_Connection;
                selectCommand.CommandTimeout = m_aTimeOut;
                selectCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(selectCommand);
                DataTableMapping mapping = adapter.TableMappings.Add("Table", "ArchivedReports");
                mapping.ColumnMappings.Add("ReportID", "ReportID");
                mapping.ColumnMappings.Add("BaseServer", "BaseServerName");
                mapping.ColumnMappings.Add("BaseDB", "BaseDBName");
                mapping.ColumnMappings.Add("BaseDBVersion", "BaseDBVersion");
                mapping.ColumnMappings.Add("ComparedServer", "ComparedServerName");
                mapping.ColumnMappings.Add("ComparedDB", "ComparedDBName");
                mapping.ColumnMappings.Add("ComparedDBVersion", "ComparedDBVersion");
                mapping.ColumnMappings.Add("IssueDate", "IssueDate");
                mapping.ColumnMappings.Add("ReportType", "ReportType");
                // ReportContent is mapped like any other column. Fill copies the whole content of
                // every returned report into memory.
                mapping.ColumnMappings.Add("ReportContent", "ReportContent");
                mapping.ColumnMappings.Add("PrivateReport", "PrivateReport");
                adapter.Fill(archivedReport);
            }
            catch (Exception exception)
            {
                ApplicationLog.WriteInfo(exception);
                throw exception;
            }
            finally
            {
                m_Connection.Close();
            }
            return archivedReport;
        }

        /// <summary>
        /// Lists the archived profiles owned by the current user into the ProfileSettings table of
        /// a new DBDSArchivedProfiles.
        /// </summary>
        public static DBDSArchivedProfiles SPGetArchivedProfiles()
        {
            DBDSArchivedProfiles archivedProfiles = new DBDSArchivedProfiles();
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            m_Connection.Open();
            try
            {
                SqlCommand selectCommand = new SqlCommand();
                selectCommand.CommandText = "[up_get_archived_profiles]";
                selectCommand.Connection = m_Connection;
                selectCommand.CommandTimeout = m_aTimeOut;
                selectCommand.CommandType = CommandType.StoredProcedure;
                // Adding the parameter after setting CommandType makes no difference, because the
                // command is not executed until Fill.
                selectCommand.Parameters.Add(new SqlParameter("@inOwner", SqlDbType.NVarChar, 100)).Value = Environment.UserName;
                SqlDataAdapter adapter = new SqlDataAdapter(selectCommand);
                // Only the table is mapped, not its columns. Source column names therefore pass
                // through unchanged and must match the typed ProfileSettings columns, otherwise
                // they arrive as extra columns.
                adapter.TableMappings.Add("Table", "ProfileSettings");
                adapter.Fill(archivedProfiles);
            }
            catch (Exception exception)
            {
                ApplicationLog.WriteInfo(exception);
                throw exception;
            }
            finally
            {
                m_Connection.Close();
            }
            return archivedProfiles;
        }

        /// <summary>
        /// Loads the object list for one profile into the ProfileObjects table of the dataset
        /// passed in and returns nothing. The dataset must already hold a ProfileSettings row, for
        /// example from SPGetArchivedProfiles or SPGetLastArchivedProfile.
        /// </summary>
        public static void SPGetArchivedProfileObjectList(DBDSArchivedProfiles dsArchivedProfile)
        {
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            m_Connection.Open();
            try
            {
                SqlCommand selectCommand = new SqlCommand();
                selectCommand.CommandText = "[up_get_archived_profile_object_list]";
                // Only the first ProfileSettings row is used, and any other rows are ignored. An
                // empty table makes Rows[0] throw inside the try, so that error is logged and the
                // connection is closed before the exception is rethrown.
                selectCommand.Parameters.Add(new SqlParameter("@ProfileID", SqlDbType.Int)).Value = ((DBDSArchivedProfiles.ProfileSettingsRow) dsArchivedProfile.ProfileSettings.Rows[0]).ProfileID;
                // The object list is also restricted to the current user's name, capped at 100
                // characters.
                selectCommand.Parameters.Add(new SqlParameter("@UserName", SqlDbType.NVarChar, 100)).Value = Environment.UserName;
                selectCommand.Connection = m_Connection;
                selectCommand.CommandTimeout = m_aTimeOut;
                selectCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(selectCommand);
                adapter.TableMappings.Add("Table", "ProfileObjects");
                // Fill adds ProfileObjects rows next to the existing settings, so the caller's
                // dataset ends up holding both tables.
                adapter.Fill(dsArchivedProfile);
            }
            catch (Exception exception)
            {
                ApplicationLog.WriteInfo(exception);
                throw exception;
            }
            finally
            {
                m_Connection.Close();
            }
        }

        /// <summary>
        /// Loads the current user's most recent archived profile in a single round trip into a new
        /// DBDSArchivedProfiles. The settings and the object list arrive as two result sets.
        /// </summary>
        public static DBDSArchivedProfiles SPGetLastArchivedProfile()
        {
            DBDSArchivedProfiles archivedProfiles = new DBDSArchivedProfiles();
            if (!m_IsConnect)
            {
                throw new Exception("PelriLix not connect");
            }
            m_Connection.Open();
            try
            {
                SqlCommand selectCommand = new SqlCommand();
                selectCommand.CommandText = "[up_get_archived_profile_last]";
                // The user name is cut at 100 characters, the same limit used for the profile
                // owner.
                selectCommand.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 100)).Value = Environment.UserName;
                selectCommand.Connection = m_Connection;
                selectCommand.CommandTimeout = m_aTimeOut;
                selectCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(selectCommand);
                // The first result set fills ProfileSettings and the second fills ProfileObjects.
                // No separate SPGetArchivedProfileObjectList call is needed after this one.
                adapter.TableMappings.Add("Table", "ProfileSettings");
                adapter.TableMappings.Add("Table1", "ProfileObjects");
                // When no profile exists, Fill simply leaves both tables empty. The caller
                // receives a dataset with no rows, not an exception.
                adapter.Fill(archivedProfiles);
            }
            catch (Exception exception)
            {
                ApplicationLog.WriteInfo(exception);
                throw exception;
            }
            finally
            {
                m_Connection.Close();
            }
            return archivedProfiles;
        }
    }
}
