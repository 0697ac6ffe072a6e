/*
 * Reads schema details and compares table data by running stored procedures on the shared static
 * m_Connection and filling typed datasets supplied by the caller. Every method follows the same
 * steps: check m_IsConnect, open m_Connection, build a StoredProcedure command, map the returned
 * result columns onto typed table columns, fill the caller's dataset and return that same
 * instance. The details methods take the target's server, database, login, authentication flag,
 * version, collation and an object list. SPCompareTableData takes those settings for two databases
 * and returns a status code through a ref parameter. Failures are logged through ApplicationLog
 * and rethrown, and the connection is closed in finally, so each call expects m_Connection to be
 * closed when it starts.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Configuration;
using System.Data.SqlTypes;
using PelriLix.Storage;


namespace PelriLix
{
	public partial class SQLDataManager
	{
      /// <summary>
      /// Calls up_retrieve_constraint_fk_details for the constraints named in
      /// inStrForeignKeyConstraintList and adds the returned rows to
      /// in_dsTableDetail.ForeignKeyConstraintDetail. It returns the same dataset object it was
      /// given.
      /// </summary>
      public static DBDSTableDetail SPRetrieveForeignKeyConstraintDetails(string inStrServerName, string inStrDBName,
         string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion,
         string inStrForeignKeyConstraintList, string inStrCollation, DBDSTableDetail in_dsTableDetail)
      {
         // This is checked before m_Connection is touched, so a call made while the flag is false
         // throws before any database work and leaves the dataset unchanged.
         if (!m_IsConnect)
            throw (new Exception("PelriLix not connect"));

         // Open runs before the try, so if it fails the exception reaches the caller without being
         // logged and without the Close in finally. SqlConnection.Open throws if the connection is
         // already open, which is why every method here closes it again on exit.
         m_Connection.Open();
         try
         {
            SqlCommand cmdSQLCmd = new SqlCommand();
            cmdSQLCmd.CommandText = "[up_retrieve_constraint_fk_details]";

            cmdSQLCmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            // The target's server, database and login are passed as parameter values, while
            // m_Connection is the connection the procedure runs on. With size 128, SqlClient sends
            // at most 128 characters of each of these values.
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar, 128)).Value = inStrServerName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar, 128)).Value = inStrDBName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 128)).Value = inStrUserName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 128)).Value = inStrPassword;
            // The list is declared as Text, so a long list of constraint names is not held to the
            // 128-character size used for the name parameters.
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inList", SqlDbType.Text)).Value = inStrForeignKeyConstraintList;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTAuthentication;
            // The version is sent as a plain int. Its meaning is decided by the procedure.
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inIDBVersion;
            // The collation string is handed to the procedure unchanged, up to 255 characters.
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.NVarChar, 255)).Value = inStrCollation;

            cmdSQLCmd.Connection = m_Connection;
            // m_aTimeOut applies to this one command. A procedure that runs longer raises an
            // exception, which is logged and rethrown below.
            cmdSQLCmd.CommandTimeout = m_aTimeOut;
            cmdSQLCmd.CommandType = CommandType.StoredProcedure;

            SqlDataAdapter daDataAdapter = new SqlDataAdapter(cmdSQLCmd);
            // The adapter names the first result set "Table", and this mapping sends it to the
            // ForeignKeyConstraintDetail table. The column mappings rename source columns: for
            // example, TABLE_NAME1 lands in ForeignTable and TABLE_NAME2 in PrimeryTable. Any
            // result column without a mapping keeps its own name under the adapter's default
            // pass-through action.
            DataTableMapping tmTableMapping = daDataAdapter.TableMappings.Add("Table", "ForeignKeyConstraintDetail");
            tmTableMapping.ColumnMappings.Add("CONSTRAINT_NAME", "ConstraintName");
            tmTableMapping.ColumnMappings.Add("TABLE_NAME1", "ForeignTable");
            tmTableMapping.ColumnMappings.Add("COLUMN_NAME1", "ForeignColumn");
            tmTableMapping.ColumnMappings.Add("TABLE_NAME2", "PrimeryTable");
            tmTableMapping.ColumnMappings.Add("COLUMN_NAME2", "PrimeryColumn");
            tmTableMapping.ColumnMappings.Add("ISDELETE", "IsDelete");
            tmTableMapping.ColumnMappings.Add("ISDISABLED", "IsDisabled");
            tmTableMapping.ColumnMappings.Add("ISNOTTRUSTED", "IsNotTrusted");
            tmTableMapping.ColumnMappings.Add("ISNOTREPL", "IsNotReplicated");
            tmTableMapping.ColumnMappings.Add("ISUPDATE", "IsUpdate");

            // Fill adds rows to what the caller's table already holds rather than clearing it
            // first. Calling this twice with the same dataset therefore adds the rows again,
            // unless the table has a primary key that merges them.
            daDataAdapter.Fill(in_dsTableDetail.ForeignKeyConstraintDetail);
         }
         catch (System.Exception err)
         {
            // The error is logged before it is rethrown, so the caller still sees the failure. The
            // finally block closes the connection on both paths.
            ApplicationLog.WriteInfo(err);
            throw err;
         }
         finally
         {
            // Closing here puts m_Connection back in the closed state that the next method's Open
            // depends on.
            m_Connection.Close();
         }

         // This is the caller's instance, now holding the rows added by Fill.
         return (in_dsTableDetail);
      }

      /// <summary>
      /// Follows the same steps as the foreign-key method. It runs up_retrieve_trigger_details for
      /// inStrTriggerList and fills in_dsTableDetail.TriggerDetail.
      /// </summary>
      public static DBDSTableDetail SPRetrieveTriggerDetails(string inStrServerName, string inStrDBName,
   string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion,
   string inStrTriggerList, string inStrCollation, DBDSTableDetail in_dsTableDetail)
      {
         if (!m_IsConnect)
            throw (new Exception("PelriLix not connect"));

         m_Connection.Open();
         try
         {
            SqlCommand cmdSQLCmd = new SqlCommand();
            cmdSQLCmd.CommandText = "[up_retrieve_trigger_details]";

            cmdSQLCmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar, 128)).Value = inStrServerName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar, 128)).Value = inStrDBName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 128)).Value = inStrUserName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 128)).Value = inStrPassword;
            // The trigger list goes through the same Text parameter name, @inList, used by all the
            // details procedures here.
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inList", SqlDbType.Text)).Value = inStrTriggerList;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTAuthentication;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inIDBVersion;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.NVarChar, 255)).Value = inStrCollation;

            cmdSQLCmd.Connection = m_Connection;
            cmdSQLCmd.CommandTimeout = m_aTimeOut;
            cmdSQLCmd.CommandType = CommandType.StoredProcedure;

            SqlDataAdapter daDataAdapter = new SqlDataAdapter(cmdSQLCmd);
            // The single result set goes to TriggerDetail. Here TRIGGER_ID becomes Id and
            // TRIGGER_TEXT becomes Text, and any other source columns pass through under their own
            // names.
            DataTableMapping tmTableMapping = daDataAdapter.TableMappings.Add("Table", "TriggerDetail");
            tmTableMapping.ColumnMappings.Add("TRIGGER_ID", "Id");
            tmTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
            tmTableMapping.ColumnMappings.Add("TRIGGER_NAME", "TriggerName");
            tmTableMapping.ColumnMappings.Add("TRIGGER_TEXT", "Text");

            // Rows are added to the caller's TriggerDetail table, in the order the procedure
            // returns them.
            daDataAdapter.Fill(in_dsTableDetail.TriggerDetail);

         }
         catch (System.Exception err)
         {
            ApplicationLog.WriteInfo(err);
            throw err;
         }
         finally
         {
            // The connection is closed whether or not Fill succeeded.
            m_Connection.Close();
         }

         return (in_dsTableDetail);
      }

      /// <summary>
      /// Runs up_retrieve_stored_procedure_details for inStrStoredProcedureList and fills
      /// in_dsTableDetail.StoredProcedureDetail with each routine's name, text and encryption flag.
      /// </summary>
      public static DBDSTableDetail SPRetrieveStoredProcedureDetails(string inStrServerName, string inStrDBName,
         string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion,
         string inStrStoredProcedureList, string inStrCollation, DBDSTableDetail in_dsTableDetail)
      {
         if (!m_IsConnect)
            throw (new Exception("PelriLix not connect"));

         m_Connection.Open();
         try
         {
            SqlCommand cmdSQLCmd = new SqlCommand();
            cmdSQLCmd.CommandText = "[up_retrieve_stored_procedure_details]";

            // Precision and scale are written as int literals here but as byte casts in the
            // earlier methods. Both compile to the same constructor values, 10 and 0.
            cmdSQLCmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, string.Empty, System.Data.DataRowVersion.Current, null));
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar, 128)).Value = inStrServerName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar, 128)).Value = inStrDBName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 128)).Value = inStrUserName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 128)).Value = inStrPassword;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inList", SqlDbType.Text)).Value = inStrStoredProcedureList;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTAuthentication;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, string.Empty, System.Data.DataRowVersion.Current, null)).Value = inIDBVersion;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.NVarChar, 255)).Value = inStrCollation;

            cmdSQLCmd.Connection = m_Connection;
            cmdSQLCmd.CommandTimeout = m_aTimeOut;
            cmdSQLCmd.CommandType = CommandType.StoredProcedure;

            SqlDataAdapter daDataAdapter = new SqlDataAdapter(cmdSQLCmd);
            DataTableMapping tmTableMapping = daDataAdapter.TableMappings.Add("Table", "StoredProcedureDetail");
            // The function and view-text methods also map the source names RoutineName,
            // RoutineText and RoutineEncrypted. Only the target table and the name column differ
            // between them; here RoutineName becomes StoreProcedureName.
            tmTableMapping.ColumnMappings.Add("RoutineName", "StoreProcedureName");
            tmTableMapping.ColumnMappings.Add("RoutineText", "Text");
			tmTableMapping.ColumnMappings.Add("RoutineEncrypted", "IsEncrypted");

            // The returned rows go into StoredProcedureDetail through the mapping above.
            daDataAdapter.Fill(in_dsTableDetail.StoredProcedureDetail);
         }
         catch (System.Exception err)
         {
            ApplicationLog.WriteInfo(err);
            throw err;
         }
         finally
         {
            m_Connection.Close();
         }

         return (in_dsTableDetail);
      }

      /// <summary>
      /// Runs up_retrieve_function_details for inStrFunctionList and fills
      /// in_dsTableDetail.FunctionDetail with routine name, text and encryption flag.
      /// </summary>
      public static DBDSTableDetail SPRetrieveFunctionDetails(string inStrServerName, string inStrDBName,
         string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion,
         string inStrFunctionList, string inStrCollation, DBDSTableDetail in_dsTableDetail)
      {
         if (!m_IsConnect)
            throw (new Exception("PelriLix not connect"));

         m_Connection.Open();
         try
         {
            SqlCommand cmdSQLCmd = new SqlCommand();
            cmdSQLCmd.CommandText = "[up_retrieve_function_details]";

            cmdSQLCmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, string.Empty, System.Data.DataRowVersion.Current, null));
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar, 128)).Value = inStrServerName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar, 128)).Value = inStrDBName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 128)).Value = inStrUserName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 128)).Value = inStrPassword;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inList", SqlDbType.Text)).Value = inStrFunctionList;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTAuthentication;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, string.Empty, System.Data.DataRowVersion.Current, null)).Value = inIDBVersion;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.NVarChar, 255)).Value = inStrCollation;

            cmdSQLCmd.Connection = m_Connection;
            cmdSQLCmd.CommandTimeout = m_aTimeOut;
            cmdSQLCmd.CommandType = CommandType.StoredProcedure;

            SqlDataAdapter daDataAdapter = new SqlDataAdapter(cmdSQLCmd);
            DataTableMapping tmTableMapping = daDataAdapter.TableMappings.Add("Table", "FunctionDetail");
            // RoutineName is mapped to FunctionName here, while Text and IsEncrypted match the
            // stored-procedure mapping.
            tmTableMapping.ColumnMappings.Add("RoutineName", "FunctionName");
            tmTableMapping.ColumnMappings.Add("RoutineText", "Text");
			tmTableMapping.ColumnMappings.Add("RoutineEncrypted", "IsEncrypted");

            // Rows are added to FunctionDetail in the caller's dataset.
            daDataAdapter.Fill(in_dsTableDetail.FunctionDetail);
         }
         catch (System.Exception err)
         {
            ApplicationLog.WriteInfo(err);
            throw err;
         }
         finally
         {
            m_Connection.Close();
         }

         return (in_dsTableDetail);
      }

      /// <summary>
      /// Runs up_retrieve_view_structure_details for inStrViewList and fills
      /// in_dsTableDetail.ViewDetail with column-level rows. A view's source text comes from
      /// SPRetrieveViewText instead.
      /// </summary>
      public static DBDSTableDetail SPRetrieveViewDetails(string inStrServerName, string inStrDBName,
         string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion,
         string inStrViewList, string inStrCollation, DBDSTableDetail in_dsTableDetail)
      {
         if (!m_IsConnect)
            throw (new Exception("PelriLix not connect"));

         m_Connection.Open();
         try
         {
            SqlCommand cmdSQLCmd = new SqlCommand();
            cmdSQLCmd.CommandText = "[up_retrieve_view_structure_details]";

            cmdSQLCmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar, 128)).Value = inStrServerName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar, 128)).Value = inStrDBName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 128)).Value = inStrUserName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 128)).Value = inStrPassword;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inList", SqlDbType.Text)).Value = inStrViewList;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTAuthentication;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inIDBVersion;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.NVarChar, 255)).Value = inStrCollation;

            cmdSQLCmd.Connection = m_Connection;
            cmdSQLCmd.CommandTimeout = m_aTimeOut;
            cmdSQLCmd.CommandType = CommandType.StoredProcedure;

            SqlDataAdapter daDataAdapter = new SqlDataAdapter(cmdSQLCmd);
            // Each view column row is renamed into the typed table: for example, IS_NULLABLE goes
            // to AllowNull, CHARACTER_MAXIMUM_LENGTH to CharMaxLength and IDENTITY_INCR to
            // IdentityIncrement.
            DataTableMapping tmTableMapping = daDataAdapter.TableMappings.Add("Table", "ViewDetail");
            tmTableMapping.ColumnMappings.Add("VIEW_NAME", "ViewName");
            tmTableMapping.ColumnMappings.Add("COLUMN_NAME", "ColumnName");
            tmTableMapping.ColumnMappings.Add("DATA_TYPE", "DataType");
            tmTableMapping.ColumnMappings.Add("CHARACTER_MAXIMUM_LENGTH", "CharMaxLength");
            tmTableMapping.ColumnMappings.Add("IS_NULLABLE", "AllowNull");
            tmTableMapping.ColumnMappings.Add("COLUMN_DEFAULT", "ColumnDefault");
            tmTableMapping.ColumnMappings.Add("NUMERIC_PRECISION", "NumericPrecision");
            tmTableMapping.ColumnMappings.Add("NUMERIC_SCALE", "NumericScale");
            tmTableMapping.ColumnMappings.Add("IDENTITY_SEED", "IdentitySeed");
            tmTableMapping.ColumnMappings.Add("IDENTITY_INCR", "IdentityIncrement");

            // The rows are added to ViewDetail. Columns the procedure returns outside these ten
            // mappings keep their source names.
            daDataAdapter.Fill(in_dsTableDetail.ViewDetail);
         }
         catch (System.Exception err)
         {
            ApplicationLog.WriteInfo(err);
            throw err;
         }
         finally
         {
            m_Connection.Close();
         }

         return (in_dsTableDetail);
      }

      /// <summary>
      /// Runs up_retrieve_view_text_details for inStrViewList and fills in_dsTableDetail.ViewText
      /// with each view's name, text and encryption flag. It takes the same list argument as
      /// SPRetrieveViewDetails, but reads the view text rather than its columns.
      /// </summary>
      public static DBDSTableDetail SPRetrieveViewText(string inStrServerName, string inStrDBName,
         string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion,
         string inStrViewList, string inStrCollation, DBDSTableDetail in_dsTableDetail)
      {
         if (!m_IsConnect)
            throw (new Exception("PelriLix not connect"));

         m_Connection.Open();
         try
         {
            SqlCommand cmdSQLCmd = new SqlCommand();
            cmdSQLCmd.CommandText = "[up_retrieve_view_text_details]";

            cmdSQLCmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, string.Empty, System.Data.DataRowVersion.Current, null));
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar, 128)).Value = inStrServerName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar, 128)).Value = inStrDBName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 128)).Value = inStrUserName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 128)).Value = inStrPassword;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inList", SqlDbType.Text)).Value = inStrViewList;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTAuthentication;
            // This parameter mixes the byte-cast form with the int-literal form used on the
            // return-value line above. Both give precision 10 and scale 0.
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)).Value = inIDBVersion;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.NVarChar, 255)).Value = inStrCollation;

            cmdSQLCmd.Connection = m_Connection;
            cmdSQLCmd.CommandTimeout = m_aTimeOut;
            cmdSQLCmd.CommandType = CommandType.StoredProcedure;

            SqlDataAdapter daDataAdapter = new SqlDataAdapter(cmdSQLCmd);
            DataTableMapping tmTableMapping = daDataAdapter.TableMappings.Add("Table", "ViewText");
            // RoutineName is mapped to ViewName here, matching the routine shape mapped by the
            // stored-procedure and function methods.
            tmTableMapping.ColumnMappings.Add("RoutineName", "ViewName");
            tmTableMapping.ColumnMappings.Add("RoutineText", "Text");
			tmTableMapping.ColumnMappings.Add("RoutineEncrypted", "IsEncrypted");

            // Rows are added to ViewText in the caller's dataset.
            daDataAdapter.Fill(in_dsTableDetail.ViewText);
         }
         catch (System.Exception err)
         {
            ApplicationLog.WriteInfo(err);
            throw err;
         }
         finally
         {
            m_Connection.Close();
         }

         return (in_dsTableDetail);
      }

      /// <summary>
      /// Runs up_compare_data_enhanced_custom to compare data between a base table and a compared
      /// table. It fills up to seven tables of in_dataSet and passes the procedure's return code
      /// back through iRetVal. If the call fails, iRetVal keeps whatever value the caller passed
      /// in.
      /// </summary>
      public static DBDSTableData SPCompareTableData(string inStrBaseServerName, string inStrBaseDBName, int inIBaseDBVersion, string inStrBaseDBUserName, string inStrBasePassword, bool inBNTBaseAuthentication,
			string inStrCompareServerName, string inStrCompareDBName, int inICompareDBVersion, string inStrCompareDBUserName, string inStrComparePassword, bool inBNTCompareAuthentication,
			string inStrCollation, string inStrBaseTableList, string inStrCompareTableList, DBDSTableData in_dataSet, string inStrDisplayedBaseFields, string inStrDisplayedComparedFields,
			string inStrBaseIndex, string inStrComparedIndex, string inStrDifferenceFields, string inStrBaseDataFilter, string inStrComparedDataFilter, ref int iRetVal)
      {
         // This uses the same connect-flag check as the details methods, before any parameter is
         // built.
         if (!m_IsConnect)
            throw (new Exception("PelriLix not connect"));

         // As in the other methods, Open runs outside the try, so a failure to open is neither
         // logged nor followed by Close.
         m_Connection.Open();

         try
         {
            SqlCommand cmdSQLCmd = new SqlCommand();
			cmdSQLCmd.CommandText = "[up_compare_data_enhanced_custom]";

            cmdSQLCmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            // Each side gets its own server, database, login, authentication flag and version
            // parameters. The procedure therefore receives two independent sets of connection
            // details.
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inBaseServer", SqlDbType.NVarChar, 128)).Value = inStrBaseServerName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inBaseDB", SqlDbType.NVarChar, 128)).Value = inStrBaseDBName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inBaseUser", SqlDbType.NVarChar, 128)).Value = inStrBaseDBUserName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inBasePassword", SqlDbType.NVarChar, 128)).Value = inStrBasePassword;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inBaseIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTBaseAuthentication;
            // The version is sent as @inBaseArchivedVersion here, not @inVersion, and without the
            // precision and scale form used by the details methods.
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inBaseArchivedVersion", SqlDbType.Int, 4)).Value = inIBaseDBVersion;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparedServer", SqlDbType.NVarChar, 128)).Value = inStrCompareServerName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparedDB", SqlDbType.NVarChar, 128)).Value = inStrCompareDBName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparedUser", SqlDbType.NVarChar, 128)).Value = inStrCompareDBUserName;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparedPassword", SqlDbType.NVarChar, 128)).Value = inStrComparePassword;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparedIsNTAuthentication", SqlDbType.Bit, 1)).Value = inBNTCompareAuthentication;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparedArchivedVersion", SqlDbType.Int, 4)).Value = inICompareDBVersion;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparisonCollate", SqlDbType.NVarChar, 255)).Value = inStrCollation;
            // These parameters are declared with size 128, so SqlClient sends at most 128
            // characters of each table string.
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inBaseTable", SqlDbType.NVarChar, 128)).Value = inStrBaseTableList;
            cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparedTable", SqlDbType.NVarChar, 128)).Value = inStrCompareTableList;
			// The field lists and filter criteria are passed to the procedure as text with size
			// 8000. The procedure interprets their contents.
			cmdSQLCmd.Parameters.Add(new SqlParameter("@inDifferenceFields", SqlDbType.NVarChar, 8000)).Value = inStrDifferenceFields;
			cmdSQLCmd.Parameters.Add(new SqlParameter("@inBaseCriteria", SqlDbType.NVarChar, 8000)).Value = inStrBaseDataFilter;
			cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparedCriteria", SqlDbType.NVarChar, 8000)).Value = inStrComparedDataFilter;
			cmdSQLCmd.Parameters.Add(new SqlParameter("@inDisplayedBaseFields", SqlDbType.NVarChar, 8000)).Value = inStrDisplayedBaseFields;
			cmdSQLCmd.Parameters.Add(new SqlParameter("@inDisplayedComparedFields", SqlDbType.NVarChar, 8000)).Value = inStrDisplayedComparedFields;
			// Index names are passed with size 128, like the table names.
			cmdSQLCmd.Parameters.Add(new SqlParameter("@inBaseIndexName", SqlDbType.NVarChar, 128)).Value = inStrBaseIndex;
			cmdSQLCmd.Parameters.Add(new SqlParameter("@inComparedIndexName", SqlDbType.NVarChar, 128)).Value = inStrComparedIndex;

            cmdSQLCmd.Connection = m_Connection;
            cmdSQLCmd.CommandTimeout = m_aTimeOut;
            cmdSQLCmd.CommandType = CommandType.StoredProcedure;

			SqlDataAdapter daDataAdapter = new SqlDataAdapter(cmdSQLCmd);
            // Fill on a whole DataSet names the result sets Table, Table1, Table2 and so on, in
            // the order the procedure returns them. These mappings must follow that order: the
            // first set lands in PrimeryKeyList, the second in DifferentBase, and so on up to the
            // seventh in Configuration.
            DataTableMapping tmTableMapping = daDataAdapter.TableMappings.Add("Table", "PrimeryKeyList");
            tmTableMapping.ColumnMappings.Add("COLUMN_NAME", "ColumnName");
            tmTableMapping.ColumnMappings.Add("DATA_TYPE", "DataType");
			tmTableMapping.ColumnMappings.Add("ORDER_ID", "OrderId");

            // DifferentBase, DifferentCompare, BaseData and CompareData get the same four renamed
            // columns. Any other columns they carry pass through under their source names.
            tmTableMapping = daDataAdapter.TableMappings.Add("Table1", "DifferentBase");
            tmTableMapping.ColumnMappings.Add("SERVER_NAME", "ServerName");
            tmTableMapping.ColumnMappings.Add("DB_NAME", "DBName");
            tmTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
            tmTableMapping.ColumnMappings.Add("Type", "Type");

            tmTableMapping = daDataAdapter.TableMappings.Add("Table2", "DifferentCompare");
            tmTableMapping.ColumnMappings.Add("SERVER_NAME", "ServerName");
            tmTableMapping.ColumnMappings.Add("DB_NAME", "DBName");
            tmTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
            tmTableMapping.ColumnMappings.Add("Type", "Type");

            tmTableMapping = daDataAdapter.TableMappings.Add("Table3", "BaseData");
            tmTableMapping.ColumnMappings.Add("SERVER_NAME", "ServerName");
            tmTableMapping.ColumnMappings.Add("DB_NAME", "DBName");
            tmTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
            tmTableMapping.ColumnMappings.Add("Type", "Type");

            tmTableMapping = daDataAdapter.TableMappings.Add("Table4", "CompareData");
            tmTableMapping.ColumnMappings.Add("SERVER_NAME", "ServerName");
            tmTableMapping.ColumnMappings.Add("DB_NAME", "DBName");
            tmTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
            tmTableMapping.ColumnMappings.Add("Type", "Type");

            // The sixth set has no column mappings, so its columns arrive in ComparisonDataTypes
            // under the names the procedure gives them.
            tmTableMapping = daDataAdapter.TableMappings.Add("Table5", "ComparisonDataTypes");

			// Only IS_IDENTITY is renamed in the seventh set. If the procedure returns fewer sets,
			// the later tables receive no rows; an eighth set would be named Table7 and added as a
			// new table under the default schema action.
			tmTableMapping = daDataAdapter.TableMappings.Add("Table6", "Configuration");
			tmTableMapping.ColumnMappings.Add("IS_IDENTITY", "IsIdentity");
						
			// A single Fill reads every result set in one pass and spreads them across the mapped
			// tables of in_dataSet.
			daDataAdapter.Fill(in_dataSet);
            // The return value is read only after Fill, because SqlClient sets it once all result
            // sets have been consumed. The int cast expects the procedure to have returned a
            // value.
            iRetVal = (int)cmdSQLCmd.Parameters["@RETURN_VALUE"].Value;
         }
         catch (System.Exception err)
         {
            ApplicationLog.WriteInfo(err);
            throw err;
         }
         finally
         {
            m_Connection.Close();
         }

         // This is the caller's dataset with all mapped result sets added. The status code travels
         // separately through iRetVal.
         return (in_dataSet);
      }

	}
}
