/*
 * Static data-access helpers run stored procedures, plus one text query, on one shared SQL Server
 * connection. They compare a base database with a compared database, read controller and
 * repository release builds and the server's product version, and store archived object scripts.
 * Every method checks the m_IsConnect flag, opens m_Connection, builds a SqlCommand using the
 * shared m_aTimeOut, runs it, logs any exception through ApplicationLog.WriteInfo and rethrows it,
 * then closes the connection in a finally block. All methods open and close the same connection
 * object, so calls must not overlap. CheckVersionCompatibility turns the builds from
 * SPGetControllerRepositoryVersion into compatibility flags.
 */
using System;
using System.Text;

using System.Data ;
using System.Data.SqlClient;
#region using Extended Property Dialog
using PelriLix.Storage ;
#endregion

namespace PelriLix
{
	/// <summary>
	/// Summary description for SQLDataManager.
	/// </summary>
	
	public partial class SQLDataManager
	{
        /// <summary>
        /// Runs up_get_data_migration_compatible_tables with two parallel parameter groups, one for
        /// the base database and one for the compared database. Each group holds server, database,
        /// user, password, an authentication flag and a version number. Returns the procedure's
        /// first result set in a typed DBDSDataComparableTables.
        /// </summary>
        public static DBDSDataComparableTables SPGetDataComparableTables(string inStrBaseServerName, string inStrBaseDBName, string inStrBaseDBUserName, string inStrBasePassword, bool inBNTBaseAuthentication,int inIBaseDBVersion,
                                                                         string inStrCompareServerName , string inStrCompareDBName, string inStrCompareDBUserName,string inStrComparePassword, bool inBNTCompareAuthentication , int inICompareDBVersion)
        {
            // Created before the connection check, so a failed check simply discards it. On
            // success it is both the object Fill writes into and the object returned.
            DBDSDataComparableTables dsertxomparableTables = new DBDSDataComparableTables();
            // When the flag is false the method throws a plain Exception before touching the
            // connection, so nothing is logged and no Close runs.
            if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect");  
            // Open is outside the try block, so a failed open is not logged and the finally Close
            // is not reached. Opening a SqlConnection that is already open throws
            // InvalidOperationException, which is why calls on the shared connection must not
            // overlap.
            m_Connection.Open() ;

            try
            {
                System.Data.SqlClient.SqlCommand m_SqlSelectCommand = new System.Data.SqlClient.SqlCommand();
                // With CommandType.StoredProcedure set below, the bracketed text is taken as the
                // procedure name.
                m_SqlSelectCommand.CommandText = "[up_get_data_migration_compatible_tables]";

                // This parameter receives the procedure's RETURN code after execution, but the
                // method returns only the filled rows. The two byte values are the precision and
                // scale arguments of this SqlParameter constructor.
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
                //base controller parameters
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseServer", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseServerName;
                // Each NVarChar parameter is declared with size 128, which caps how much of a
                // longer string is sent.
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseDB", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseDBName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseUser", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseDBUserName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBasePassword", System.Data.SqlDbType.NVarChar , 128)).Value = inStrBasePassword;
                // The bool is sent as a SQL bit, 1 for true and 0 for false.
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTBaseAuthentication;
                // The long constructor marks the parameter as Input; the value is set on the
                // returned parameter in the same statement.
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseDBVersion", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inIBaseDBVersion;
                
                // The compared group mirrors the base group parameter for parameter. The procedure
                // binds parameters by name, not position, so each name must match the procedure's
                // declaration exactly.
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedServer", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareServerName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedDB", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareDBName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedUser", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareDBUserName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedPassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrComparePassword;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTCompareAuthentication;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedDBVersion", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inICompareDBVersion;
                
                // All of these assignments must be in place before Fill runs; their order among
                // themselves does not matter.
                m_SqlSelectCommand.Connection = m_Connection;
                // CommandTimeout is in seconds; a value of 0 removes the limit.
                m_SqlSelectCommand.CommandTimeout = m_aTimeOut;
                m_SqlSelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                // Because m_Connection is already open, Fill uses it as it is and leaves it open;
                // the finally block is what closes it.
                System.Data.SqlClient.SqlDataAdapter m_SqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter(m_SqlSelectCommand);
                System.Data.Common.DataTableMapping m_TableMapping;
                // Table is the adapter's default source name for the first result set, so that
                // result set lands in the DataComparableTables table of the typed dataset.
                m_TableMapping = m_SqlDataAdapter.TableMappings.Add("Table", "DataComparableTables");

                // Renames the source column TABLE_NAME to TableName; any other source column keeps
                // its own name.
                m_TableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");

                // The dataset is new, so after Fill it holds only this call's rows. An empty
                // result gives an empty table, not null.
                m_SqlDataAdapter.Fill(dsertxomparableTables);
            }
            catch (System.Exception inException)
            {
                // Logging happens before the rethrow, so every failure inside the try is recorded
                // once and still reaches the caller as the same exception object.
                ApplicationLog.WriteInfo(inException);
                throw inException;
            }
            finally
            {
                // Runs on success and failure alike, leaving the shared connection closed so the
                // next call can open it.
                m_Connection.Close();
            }
            // Reached only on success, because the catch block always rethrows.
            return dsertxomparableTables;
        }
        

        /// <summary>
        /// Runs up_get_release_details with no parameters and expects two result sets. The first
        /// fills ControllerVersion and the second fills RepositoryVersion in a new
        /// DBDSDataBaseVersion.
        /// </summary>
        public static DBDSDataBaseVersion SPGetControllerRepositoryVersion()
        {

            DBDSDataBaseVersion dtsDataBaseVersion = new DBDSDataBaseVersion(); ;
            if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect");
            m_Connection.Open();
            try
            {

                System.Data.SqlClient.SqlCommand m_SqlSelectCommand = new System.Data.SqlClient.SqlCommand();
                m_SqlSelectCommand.CommandText = "[up_get_release_details ]";

                m_SqlSelectCommand.Connection = m_Connection;
                m_SqlSelectCommand.CommandTimeout = m_aTimeOut;
                m_SqlSelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlDataAdapter m_SqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter(m_SqlSelectCommand);
                System.Data.Common.DataTableMapping m_TableMapping;
                // The first result set, source name Table, fills ControllerVersion.
                m_TableMapping = m_SqlDataAdapter.TableMappings.Add("Table", "ControllerVersion");

                // The source columns contain spaces (ISSUE DATE, ISSUED BY); these mappings carry
                // them into the typed column names Build, IssueDate and IssuedBy.
                m_TableMapping.ColumnMappings.Add("BUILD", "Build");
                m_TableMapping.ColumnMappings.Add("ISSUE DATE", "IssueDate");
                m_TableMapping.ColumnMappings.Add("ISSUED BY", "IssuedBy");
                

                // Reassigning the variable does not remove the Table mapping, which stays
                // registered in TableMappings. Table1 is the adapter's name for the second result
                // set, which fills RepositoryVersion.
                m_TableMapping = m_SqlDataAdapter.TableMappings.Add("Table1", "RepositoryVersion");

                m_TableMapping.ColumnMappings.Add("BUILD", "Build");
                m_TableMapping.ColumnMappings.Add("ISSUE DATE", "IssueDate");
                m_TableMapping.ColumnMappings.Add("ISSUED BY", "IssuedBy");
                

                // If the procedure returns only one result set, RepositoryVersion stays empty, and
                // CheckVersionCompatibility then fails when it reads that table's first row.
                m_SqlDataAdapter.Fill(dtsDataBaseVersion);
            }
            catch (System.Exception inException)
            {

                ApplicationLog.WriteInfo(inException);
                throw inException;
            }
            finally
            {
                m_Connection.Close();
            }


            return dtsDataBaseVersion;
        }
        /// <summary>
        /// check version compatibility of application with client ,with controller and client with repository
        /// 1 parameter for client version
        /// 2 parameter for controller version
        /// 3 parameter for repository version
        /// Method:
        /// version having 4 part eg x.x.x.x
        /// we take 3rd part and compare since 4th part indicate only configchange or build change
        /// </summary>
        /// <returns></returns>
        public static VersionCompatibility CheckVersionCompatibility()
        {
            // Starts at None; a flag is OR-ed in for each matching pair below, so the result may
            // combine zero to three flags.
            VersionCompatibility retVal = VersionCompatibility.None;

            //get controll and repositry version details
            DBDSDataBaseVersion dsDataBaseVersion = SPGetControllerRepositoryVersion();

            // Only the first row of each table is used. An empty table makes the [0] index throw,
            // and this method catches nothing, so the exception goes straight to the caller.
            string strControllerBuild = dsDataBaseVersion.ControllerVersion[0].Build.ToString();
            string strRepositoryBuild = dsDataBaseVersion.RepositoryVersion[0].Build.ToString();
            // The client side uses Util.APPLICANION_VERSION_REVISION, and its string form goes
            // through the same trimming as the two builds.
            string strClientVersion = Util.APPLICANION_VERSION_REVISION.ToString();

            strClientVersion = strClientVersion.Substring(0, 2);
            strControllerBuild = strControllerBuild.Substring(0, 2);
            strRepositoryBuild = strRepositoryBuild.Substring(0, 2);

            // The three tests are independent. With prefixes client 10, controller 10 and
            // repository 11, only OkClientController is set. When all three prefixes are equal,
            // all three flags are set.
            if (strClientVersion == strControllerBuild)
                retVal |= VersionCompatibility.OkClientController;

            if (strClientVersion == strRepositoryBuild)
                retVal |= VersionCompatibility.OkClientRepository;

            if (strControllerBuild == strRepositoryBuild)
                retVal |= VersionCompatibility.OkControllerRepository;

            return retVal;
        }
		
		
		/// <summary>
		/// Stores an object's creation and deletion scripts through up_archive_object_script. It
		/// returns the count from ExecuteNonQuery, not the procedure's RETURN code. That count is
		/// the number of rows the procedure affected, or -1 when none are reported, for example
		/// under SET NOCOUNT ON.
		/// </summary>
		public static int SPSetArchiveScript(string inStrObjectSource ,Int32 inIArchivedVersion,string inStrObjectName ,string inStrTableName, string inStrCreationScript, string inStrDeletionScript)
		{
            if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect");  
            m_Connection.Open() ;
            // Assigned only inside try. Because the catch always rethrows, the return below is
            // reached only after a successful execute.
            int retVal ;
            try
            {
                System.Data.SqlClient.SqlCommand m_SqlSelectCommand = new System.Data.SqlClient.SqlCommand();
                m_SqlSelectCommand.CommandText = "[up_archive_object_script]";


                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
                // The source, object and table names are sized 300 here, not 128 as in the
                // comparison methods.
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inObjectSource", System.Data.SqlDbType.NVarChar, 300)).Value = inStrObjectSource;
                // The archived version is passed as an Int input, using the same long constructor
                // form as the comparison methods' version parameters.
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inArchivedVersion", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inIArchivedVersion;
                
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inObjectName", System.Data.SqlDbType.NVarChar, 300)).Value = inStrObjectName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inTableName", System.Data.SqlDbType.NVarChar, 300)).Value = inStrTableName;
                // The NText script parameters declare no size, so their length is taken from the
                // value and full script text is sent.
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inCreationScript", System.Data.SqlDbType.NText)).Value = inStrCreationScript;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inDeletionScript", System.Data.SqlDbType.NText)).Value = inStrDeletionScript;

                m_SqlSelectCommand.Connection = m_Connection;
                m_SqlSelectCommand.CommandTimeout = m_aTimeOut;
                m_SqlSelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                // Nothing is read back; the method only executes the procedure on the already-open
                // shared connection.
                retVal = m_SqlSelectCommand.ExecuteNonQuery();
            }
            catch (System.Exception inException)
            {
                ApplicationLog.WriteInfo(inException);
                throw inException;
            }
            finally
            {
                // Closes the connection on both paths, as in every method here.
                m_Connection.Close();
            }
			return retVal;
		}

        /// <summary>
        /// Runs up_compare_database_properties with the same base and compared parameter groups as
        /// SPGetDataComparableTables. Returns its first result set as the DBProperties table of a
        /// new DBDSCompareDBProperties.
        /// </summary>
        public static DBDSCompareDBProperties SPCompareDBProperties(string inStrBaseServerName, string inStrBaseDBName, string inStrBaseDBUserName, string inStrBasePassword, bool inBNTBaseAuthentication, int inIBaseDBVersion,
                                                                         string inStrCompareServerName, string inStrCompareDBName, string inStrCompareDBUserName, string inStrComparePassword, bool inBNTCompareAuthentication, int inICompareDBVersion)
        {
            if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect");
            DBDSCompareDBProperties dsDBProperties = new DBDSCompareDBProperties();
            m_Connection.Open();
            try
            {


                System.Data.SqlClient.SqlCommand m_SqlSelectCommand = new System.Data.SqlClient.SqlCommand();
                m_SqlSelectCommand.CommandText = "[up_compare_database_properties]";

                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
                //base controller parameters
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseServer", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseServerName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseDB", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseDBName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseUser", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseDBUserName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBasePassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBasePassword;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTBaseAuthentication;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseDBVersion", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inIBaseDBVersion;

                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedServer", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareServerName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedDB", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareDBName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedUser", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareDBUserName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedPassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrComparePassword;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTCompareAuthentication;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedDBVersion", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inICompareDBVersion;

                m_SqlSelectCommand.Connection = m_Connection;
                m_SqlSelectCommand.CommandTimeout = m_aTimeOut;
                m_SqlSelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlDataAdapter m_SqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter(m_SqlSelectCommand);
                System.Data.Common.DataTableMapping m_TableMapping;
                // Only the table name is mapped. Columns are matched to the typed table by their
                // source names, and under the adapter's default schema behaviour a column with no
                // match is added as a new column.
                m_TableMapping = m_SqlDataAdapter.TableMappings.Add("Table", "DBProperties");

                // The typed dataset is new, so it holds only this call's result after Fill.
                m_SqlDataAdapter.Fill(dsDBProperties);
            }
            catch (System.Exception inException)
            {
                ApplicationLog.WriteInfo(inException);
                throw inException;
            }
            finally
            {
                m_Connection.Close();
            }
            return dsDBProperties;
        }

        /// <summary>
        /// Reads one database's properties through up_retrieve_database_properties_details, using a
        /// single connection group and version. Writes them into the DataBaseProperties table of
        /// the caller's DBDSTableDetail and returns that same object. The caller owns the dataset,
        /// so rows already in that table stay there alongside the new rows.
        /// </summary>
        public static DBDSTableDetail SPRetrieveDBPrpopertiesDetails(string inStrServerName, string inStrDBName, string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inVersion, DBDSTableDetail in_dsTableDetail)
        {
            if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect");
            m_Connection.Open();
            try
            {
                System.Data.SqlClient.SqlCommand m_SqlSelectCommand = new System.Data.SqlClient.SqlCommand();
                m_SqlSelectCommand.CommandText = "[up_retrieve_database_properties_details]";

                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inServerName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrServerName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inDBName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrDBName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inUserName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrUserName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inPassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrPassword;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTAuthentication;
                // The short constructor leaves the direction at its default of Input, matching the
                // longer form used for version values elsewhere.
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inVersion", System.Data.SqlDbType.Int, 4)).Value = inVersion;

                m_SqlSelectCommand.Connection = m_Connection;
                m_SqlSelectCommand.CommandTimeout = m_aTimeOut;
                m_SqlSelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlDataAdapter m_SqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter(m_SqlSelectCommand);
                System.Data.Common.DataTableMapping m_TableMapping;
                m_TableMapping  = m_SqlDataAdapter.TableMappings.Add("Table", "DataBaseProperties");


                // Each source name maps to the same name, except IsCloseCursorsOnCommitEnable, which fills
                // the IsCloseCursorsOnCommitEnabled column. The list spells out the columns expected
                // from the procedure, so changing a column name on either side needs an edit here.
                m_TableMapping.ColumnMappings.Add("Collation", "Collation");
                m_TableMapping.ColumnMappings.Add("IsAnsiNullDefault", "IsAnsiNullDefault");
                m_TableMapping.ColumnMappings.Add("IsAnsiNullsEnabled", "IsAnsiNullsEnabled");
                m_TableMapping.ColumnMappings.Add("IsAnsiPaddingEnabled", "IsAnsiPaddingEnabled");
                m_TableMapping.ColumnMappings.Add("IsAnsiWarningsEnabled", "IsAnsiWarningsEnabled");
                m_TableMapping.ColumnMappings.Add("IsArithmeticAbortEnabled", "IsArithmeticAbortEnabled");
                m_TableMapping.ColumnMappings.Add("IsAutoClose", "IsAutoClose");
                m_TableMapping.ColumnMappings.Add("IsAutoCreateStatistics", "IsAutoCreateStatistics");
                m_TableMapping.ColumnMappings.Add("IsAutoShrink", "IsAutoShrink");
                m_TableMapping.ColumnMappings.Add("IsAutoUpdateStatistics", "IsAutoUpdateStatistics");
                m_TableMapping.ColumnMappings.Add("IsCloseCursorsOnCommitEnable", "IsCloseCursorsOnCommitEnabled");
                m_TableMapping.ColumnMappings.Add("IsFulltextEnabled", "IsFulltextEnabled");
                m_TableMapping.ColumnMappings.Add("IsInStandBy", "IsInStandBy");
                m_TableMapping.ColumnMappings.Add("IsLocalCursorsDefault", "IsLocalCursorsDefault");
                m_TableMapping.ColumnMappings.Add("IsMergePublished", "IsMergePublished");
                m_TableMapping.ColumnMappings.Add("IsNullConcat", "IsNullConcat");
                m_TableMapping.ColumnMappings.Add("IsNumericRoundAbortEnabled", "IsNumericRoundAbortEnabled");
                m_TableMapping.ColumnMappings.Add("IsQuotedIdentifiersEnabled", "IsQuotedIdentifiersEnabled");
                m_TableMapping.ColumnMappings.Add("IsRecursiveTriggersEnabled", "IsRecursiveTriggersEnabled");
                m_TableMapping.ColumnMappings.Add("IsSubscribed", "IsSubscribed");
                m_TableMapping.ColumnMappings.Add("IsTornPageDetectionEnabled", "IsTornPageDetectionEnabled");
                m_TableMapping.ColumnMappings.Add("Recovery", "Recovery");
                m_TableMapping.ColumnMappings.Add("SQLSortOrder", "SQLSortOrder");
                m_TableMapping.ColumnMappings.Add("Status", "Status");
                m_TableMapping.ColumnMappings.Add("Updateability", "Updateability");
                m_TableMapping.ColumnMappings.Add("UserAccess", "UserAccess");
                m_TableMapping.ColumnMappings.Add("Version", "Version");

                // Fills the table object directly rather than the whole dataset. A null
                // in_dsTableDetail throws NullReferenceException here, which is logged and
                // rethrown like any other failure.
                m_SqlDataAdapter.Fill(in_dsTableDetail.DataBaseProperties);
            }
            catch (System.Exception inException)
            {
                ApplicationLog.WriteInfo(inException);
                throw inException;
            }
            finally
            {
                m_Connection.Close();
            }
            // The returned reference is the caller's own argument, so holding either one gives the
            // same filled dataset.
            return in_dsTableDetail;
        }

		/// <summary>
		/// Reads SERVERPROPERTY('ProductVersion') with a plain text query and returns the third
		/// dot-separated number of that string as an int.
		/// </summary>
		public static int SPGetServerServicePack ()
		{
			// Starts empty so the variable is definitely assigned; if the read fails, the method
			// throws before any parsing.
			string strServicePackVersion = string.Empty;

			if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect");  
			m_Connection.Open() ;

			try
			{
				System.Data.SqlClient.SqlCommand m_SqlSelectCommand = new System.Data.SqlClient.SqlCommand();				
                // A single-cell query; with CommandType.Text it is sent as literal SQL rather than
                // as a procedure name.
                m_SqlSelectCommand.CommandText = "SELECT SERVERPROPERTY('ProductVersion')";
            					
				m_SqlSelectCommand.Connection = m_Connection;
				m_SqlSelectCommand.CommandTimeout = m_aTimeOut;
				m_SqlSelectCommand.CommandType = System.Data.CommandType.Text;

				System.Data.SqlClient.SqlDataAdapter m_SqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter(m_SqlSelectCommand);

                // ExecuteReader runs on the already-open shared connection. The reader is closed
                // explicitly on success, before the finally block closes the connection.
                SqlDataReader myreader = m_SqlSelectCommand.ExecuteReader();

                // The result of Read is not checked. With no row, GetString throws
                // InvalidOperationException, which is logged and rethrown by the catch below.
                myreader.Read();
                // Reads column 0 as a string; a value of any other run-time type makes GetString
                // throw inside the try, so it is logged.
                strServicePackVersion = myreader.GetString(0);
                myreader.Close();
			}
			catch (System.Exception inException)
			{				
				ApplicationLog.WriteInfo(inException);
				throw inException;
			}
			finally
			{
				m_Connection.Close();
			}

            // Parsing happens after the connection has been closed, so parse errors are not
            // logged. The third dot-separated part must be a plain integer, or int.Parse throws
            // FormatException. A string with fewer than three parts throws
            // IndexOutOfRangeException.
            int inIindex = int.Parse(strServicePackVersion.Split('.')[2]);
            // For a version string such as 10.50.1600.1, Split gives four parts and index 2 yields
            // 1600.
            return inIindex;       
		}

		/// <summary>
        /// Retreives table columns withe the corresponding properties.
		/// </summary>
		/// <param name="inStrBaseTableName"></param>
		/// <param name="inStrComparedTableName"></param>
		/// <param name="inStrBaseServerName"></param>
		/// <param name="inStrBaseDBName"></param>
		/// <param name="inIBaseDBVersion"></param>
		/// <param name="inStrBaseDBUserName"></param>
		/// <param name="inStrBasePassword"></param>
		/// <param name="inBNTBaseAuthentication"></param>
		/// <param name="inStrCompareServerName"></param>
		/// <param name="inStrCompareDBName"></param>
		/// <param name="inICompareDBVersion"></param>
		/// <param name="inStrCompareDBUserName"></param>
		/// <param name="inStrComparePassword"></param>
		/// <param name="inBNTCompareAuthentication"></param>
		/// <returns>Table columns</returns>
        public static DataSet SPGetTableColumns(string inStrBaseServerName, string inStrBaseDBName, string inStrBaseTableName, int inIBaseDBVersion, string inStrBaseDBUserName, string inStrBasePassword, bool inBNTBaseAuthentication, string inStrCompareServerName, string inStrCompareDBName, string inStrComparedTableName, int inICompareDBVersion, string inStrCompareDBUserName, string inStrComparePassword, bool inBNTCompareAuthentication,string inStrComparisonCollate)
		{
            // Runs up_get_table_columns for one table on each side, using the given collation.
            // Returns every result set in a new untyped DataSet.
            DataSet dsTableColumn = new DataSet();
			if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect");  
			m_Connection.Open() ;
			try
			{


                System.Data.SqlClient.SqlCommand m_SqlSelectCommand = new System.Data.SqlClient.SqlCommand();
				m_SqlSelectCommand.CommandText = "[up_get_table_columns]";
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseServer", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseServerName;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseDB", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseDBName;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseUser", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseDBUserName;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBasePassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBasePassword;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTBaseAuthentication;
                // The version and table parameters here are named @inBaseArchivedVersion and
                // @inBaseTableName. The index and key methods send the same values as
                // @inBaseDBVersion and @inBaseTable, and each name must match its own procedure.
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseArchivedVersion", System.Data.SqlDbType.Int, 4)).Value = inIBaseDBVersion;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseTableName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseTableName;

				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedServer", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareServerName;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedDB", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareDBName;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedUser", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareDBUserName;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedPassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrComparePassword;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTCompareAuthentication;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedArchivedVersion", System.Data.SqlDbType.Int, 4)).Value = inICompareDBVersion;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedTableName", System.Data.SqlDbType.NVarChar, 128)).Value = inStrComparedTableName;

				// This is the only method that sends the collation, and it sends it as VarChar,
				// not NVarChar. A null string leaves Value null, which SqlClient does not send, so
				// the procedure's default applies, or the call fails if it has none.
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparisonCollate", System.Data.SqlDbType.VarChar, 128)).Value = inStrComparisonCollate;

                m_SqlSelectCommand.Connection = m_Connection;
                m_SqlSelectCommand.CommandTimeout = m_aTimeOut;
                m_SqlSelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                // No table or column mappings are added, so result sets keep their source table
                // and column names.
                SqlDataAdapter m_SqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter(m_SqlSelectCommand);

                // The first result set becomes a table named Table, the second Table1, and so on;
                // callers reach them by those names or by position.
                m_SqlDataAdapter.Fill(dsTableColumn);			
			}
			catch (System.Exception inException)
			{
				ApplicationLog.WriteInfo(inException);
				throw inException;
			
			}
			finally
			{
				m_Connection.Close();
			}

			return dsTableColumn;
		}

		/// <summary>
        /// Retrieve table indexes with the corresponding properties.
		/// </summary>
		/// <param name="inStrBaseTableName"></param>
		/// <param name="inStrComparedTableName"></param>
		/// <param name="inStrBaseServerName"></param>
		/// <param name="inStrBaseDBName"></param>
		/// <param name="inIBaseDBVersion"></param>
		/// <param name="inStrBaseDBUserName"></param>
		/// <param name="inStrBasePassword"></param>
		/// <param name="inBNTBaseAuthentication"></param>
		/// <param name="inStrCompareServerName"></param>
		/// <param name="inStrCompareDBName"></param>
		/// <param name="inICompareDBVersion"></param>
		/// <param name="inStrCompareDBUserName"></param>
		/// <param name="inStrComparePassword"></param>
		/// <param name="inBNTCompareAuthentication"></param>
		/// <returns>Table indexes</returns>
        public static System.Data.DataSet SPGetTableIndexes(string inStrBaseServerName, string inStrBaseDBName, string inStrBaseTableName, int inIBaseDBVersion, string inStrBaseDBUserName, string inStrBasePassword, bool inBNTBaseAuthentication, string inStrCompareServerName, string inStrCompareDBName, string inStrComparedTableName, int inICompareDBVersion, string inStrCompareDBUserName, string inStrComparePassword, bool inBNTCompareAuthentication, string inStrComparisonCollate)
		{
            // Runs up_get_table_indexes for one table on each side and returns every result set in
            // a new untyped DataSet with default table names.
            DataSet dsIndexProperties = new DataSet();
			if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect");  
			m_Connection.Open() ;
			try
			{
                System.Data.SqlClient.SqlCommand m_SqlSelectCommand = new System.Data.SqlClient.SqlCommand();
				m_SqlSelectCommand.CommandText = "[up_get_table_indexes]";
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseServer", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseServerName;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseDB", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseDBName;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseUser", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseDBUserName;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBasePassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBasePassword;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTBaseAuthentication;
                // Uses @inBaseDBVersion and @inBaseTable here, unlike the ArchivedVersion and
                // TableName names in SPGetTableColumns.
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseDBVersion", System.Data.SqlDbType.Int, 4)).Value = inIBaseDBVersion;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseTable", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseTableName;

				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedServer", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareServerName;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedDB", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareDBName;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedUser", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareDBUserName;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedPassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrComparePassword;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTCompareAuthentication;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedDBVersion", System.Data.SqlDbType.Int, 4)).Value = inICompareDBVersion;
				m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedTable", System.Data.SqlDbType.NVarChar, 128)).Value = inStrComparedTableName;

				m_SqlSelectCommand.Connection = m_Connection;
                m_SqlSelectCommand.CommandTimeout = m_aTimeOut;
                m_SqlSelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                SqlDataAdapter m_SqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter(m_SqlSelectCommand);

                // Each result set the procedure returns becomes its own table in
                // dsIndexProperties.
                m_SqlDataAdapter.Fill(dsIndexProperties);			

			}
			catch (System.Exception inException)
			{
				ApplicationLog.WriteInfo(inException);
				throw inException;
			}
			finally
			{
				m_Connection.Close();
			}
			return dsIndexProperties;
		}

        /// <summary>
        /// Retrieve table primary keys with the corresponding properties.
        /// </summary>
        /// <param name="inStrBaseTableName"></param>
        /// <param name="inStrComparedTableName"></param>
        /// <param name="inStrBaseServerName"></param>
        /// <param name="inStrBaseDBName"></param>
        /// <param name="inIBaseDBVersion"></param>
        /// <param name="inStrBaseDBUserName"></param>
        /// <param name="inStrBasePassword"></param>
        /// <param name="inBNTBaseAuthentication"></param>
        /// <param name="inStrCompareServerName"></param>
        /// <param name="inStrCompareDBName"></param>
        /// <param name="inICompareDBVersion"></param>
        /// <param name="inStrCompareDBUserName"></param>
        /// <param name="inStrComparePassword"></param>
        /// <param name="inBNTCompareAuthentication"></param>
        /// <returns>Table primary keys</returns>
        public static System.Data.DataSet SPGetTablePrimaryKeys(string inStrBaseServerName, string inStrBaseDBName, string inStrBaseTableName, int inIBaseDBVersion, string inStrBaseDBUserName, string inStrBasePassword, bool inBNTBaseAuthentication, string inStrCompareServerName, string inStrCompareDBName, string inStrComparedTableName, int inICompareDBVersion, string inStrCompareDBUserName, string inStrComparePassword, bool inBNTCompareAuthentication, string inStrComparisonCollate)
        {
            // Runs up_get_table_primary_keys with the same parameter names as SPGetTableIndexes
            // and returns every result set in a new untyped DataSet.
            DataSet dsIndexProperties = new DataSet();
            if (m_IsConnect == false)
                throw new System.Exception("PelriLix not connect");
            m_Connection.Open();
            try
            {
                System.Data.SqlClient.SqlCommand m_SqlSelectCommand = new System.Data.SqlClient.SqlCommand();
                // Apart from this procedure name, the command is built exactly as in
                // SPGetTableIndexes, so a parameter change to one procedure may need the same edit
                // in the other.
                m_SqlSelectCommand.CommandText = "[up_get_table_primary_keys]";
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseServer", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseServerName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseDB", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseDBName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseUser", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseDBUserName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBasePassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBasePassword;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTBaseAuthentication;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseDBVersion", System.Data.SqlDbType.Int, 4)).Value = inIBaseDBVersion;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inBaseTable", System.Data.SqlDbType.NVarChar, 128)).Value = inStrBaseTableName;

                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedServer", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareServerName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedDB", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareDBName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedUser", System.Data.SqlDbType.NVarChar, 128)).Value = inStrCompareDBUserName;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedPassword", System.Data.SqlDbType.NVarChar, 128)).Value = inStrComparePassword;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value = inBNTCompareAuthentication;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedDBVersion", System.Data.SqlDbType.Int, 4)).Value = inICompareDBVersion;
                m_SqlSelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inComparedTable", System.Data.SqlDbType.NVarChar, 128)).Value = inStrComparedTableName;

                m_SqlSelectCommand.Connection = m_Connection;
                m_SqlSelectCommand.CommandTimeout = m_aTimeOut;
                m_SqlSelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                SqlDataAdapter m_SqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter(m_SqlSelectCommand);

                // As in the other untyped reads, the result tables are named Table, Table1, and so
                // on.
                m_SqlDataAdapter.Fill(dsIndexProperties);

            }
            catch (System.Exception inException)
            {
                ApplicationLog.WriteInfo(inException);
                throw inException;
            }
            finally
            {
                m_Connection.Close();
            }
            return dsIndexProperties;
        }
		
        /// <summary>
        /// Closes the shared connection outside the per-call pattern. SqlConnection.Close on a
        /// connection that is already closed raises no exception, so this can follow any method
        /// here.
        /// </summary>
        public static void CloseConnection()
        {
            m_Connection.Close();
        }
	}
}
