/*
 * Wraps stored procedures of the archive database as static calls on SQLDataManager. The calls
 * read archived report text, object scripts and server or database lists, and save or drop
 * versions, reports and profiles. Every method follows the same steps: throw unless m_IsConnect is
 * true, open the shared static m_Connection, build a StoredProcedure command with m_aTimeOut as
 * its timeout, execute it, and close the connection in a finally block. Errors raised inside the
 * try are passed to ApplicationLog.WriteInfo and thrown again, so callers still see them. All
 * methods open and close the one shared connection object, and opening a SqlConnection that is
 * already open throws, so calls must run one at a time.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace PelriLix
{
	/// <summary>
	/// Data access object class for PelriLixr application
	/// </summary>
	public partial class SQLDataManager
	{
		#region UP_GET_ARCHIVED_REPORT_CONTENT
		/// <summary>
		/// Returns the first column of the first row from up_get_archived_report_content as a
		/// string. The integer ID goes into an NVarChar(200) parameter, so it reaches the server in
		/// its text form, for example 42 as "42". If no row comes back, Read returns false and
		/// GetString throws. A NULL in that column also makes GetString throw. Either error is
		/// logged and rethrown instead of the empty default being returned.
		/// </summary>
		public static string SPGetArchivedReportContent(int in_iReportID)
		{
			string retVal = "";

			if (m_IsConnect == false)
				throw new Exception("PelriLix not connect");

			// Open runs before the try here, so a failure to open is not logged and is not
			// followed by the Close in finally.
			m_Connection.Open();
			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.CommandText = "[up_get_archived_report_content]";

				//--parameters
				SqlParameter prm = cmd.Parameters.Add
					(new SqlParameter("@inReportID", System.Data.SqlDbType.NVarChar, 200)); prm.Value = in_iReportID;

				cmd.Connection = m_Connection;
				// CommandTimeout is in seconds; a procedure that runs longer is cancelled and the
				// resulting SqlException goes through the catch below.
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;

				SqlDataAdapter sda = new SqlDataAdapter(cmd);

				SqlDataReader rdr = cmd.ExecuteReader();
				//Data is accessible through the DataReader object here.
				rdr.Read();
				retVal = rdr.GetString(0);
			}
			catch (Exception ex)
			{
                ApplicationLog.WriteInfo(ex);
                throw ex;
			}
			finally
			{
				m_Connection.Close();
			}
			return retVal;
		}
		#endregion

		#region UP_DROP_ARCHIVED_REPORT
		/// <summary>
		/// Runs up_drop_archived_report with the report ID as an Int parameter. The row count from
		/// ExecuteNonQuery is discarded, so nothing here checks whether a report with that ID
		/// existed.
		/// </summary>
		public static void SPDropArchivedReport(int in_iReportID)
		{
			if (m_IsConnect == false)
				throw new Exception("PelriLix not connect");

			m_Connection.Open();
			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.CommandText = "[up_drop_archived_report]";

				//--parameters
				SqlParameter prm = cmd.Parameters.Add
					(new SqlParameter("@inReportID", System.Data.SqlDbType.Int, 4)); prm.Value = in_iReportID;

				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;

				SqlDataAdapter sda = new SqlDataAdapter(cmd);

				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
                ApplicationLog.WriteInfo(ex);
                throw ex;
			}
			finally
			{
				m_Connection.Close();
			}
		}
		#endregion

		#region UP_CHECK_IN_VERSION
		/// <summary>
		/// Runs up_check_in_version with server, package, source database, credentials and version
		/// details, and returns the rows it selects as a typed DBDSArchiveObjects data set. The
		/// first result set is loaded into the ArchiveObjects table with its columns renamed, for
		/// example cdb_version becomes Version. The version description is capped at 2000
		/// characters and the label at 300 by the parameter sizes.
		/// </summary>
		public static Storage.DBDSArchiveObjects SPCheckInVersions(
			string inStrServerName, 
			string inStrPkgName, 
			string inStrUserName,
			string inStrPassword,
			bool inBIsNTAuthentication,
			string inStrPKGPassword,
			string inStrRetrievedFromServerName, 
			string inStrRetrievedFromDBName, 
			string inStrRetrievedFromUserName,
			string inStrRetrievedFromPassword,
			bool inBRetrievedIsNTAuthentication,
			string inStrVersionUserName, 
			string inStrVersionLabel, 
			string inStrVersionDescription,
			string inStrArchiveDataTableList,
			string inStrCollation,
			bool inBCaseSensetivity,
			bool inBCheckPrivately)
		{
			if(m_IsConnect == false)
				throw new Exception("PelriLix not connect");

			Storage.DBDSArchiveObjects objDBDataSet = new Storage.DBDSArchiveObjects();
			// CaseSensitive is set before Fill so that string comparisons inside the data set,
			// such as Select filters and unique constraints, follow the caller's flag from the
			// first loaded row onward.
			objDBDataSet.CaseSensitive = inBCaseSensetivity;

			m_Connection.Open();
			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.CommandText = "[up_check_in_version]";
				//--return parameter
				cmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
				//--parameters
				SqlParameter prm = cmd.Parameters.Add
					(new SqlParameter("@inServerName", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrServerName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inPkgName", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrPkgName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inUserName", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrUserName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inPassword", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrPassword;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inPKGPassword", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrPKGPassword;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inRetrievedFromServerName", System.Data.SqlDbType.NVarChar, 300)); prm.Value = inStrRetrievedFromServerName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inRetrievedFromDBName", System.Data.SqlDbType.NVarChar, 300)); prm.Value = inStrRetrievedFromDBName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inRetrievedFromUserName", System.Data.SqlDbType.NVarChar, 300)); prm.Value = inStrRetrievedFromUserName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inRetrievedFromPassword", System.Data.SqlDbType.NVarChar, 300)); prm.Value = inStrRetrievedFromPassword;
				// Bit parameters take the bool directly: true is sent as 1 and false as 0.
				prm = cmd.Parameters.Add
					(new SqlParameter("@inRetrievedFromIsNTAuthentication", System.Data.SqlDbType.Bit, 1)); prm.Value = inBRetrievedIsNTAuthentication;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inVersionUserName", System.Data.SqlDbType.NVarChar, 300)); prm.Value = inStrVersionUserName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inVersionLabel", System.Data.SqlDbType.NVarChar, 300)); prm.Value = inStrVersionLabel;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inVersionDescription", System.Data.SqlDbType.NVarChar, 2000)); prm.Value = inStrVersionDescription;				
				// NText has no declared size, so the table list may be any length; for the sized
				// NVarChar parameters, longer input values are cut to the declared size.
				prm = cmd.Parameters.Add
					(new SqlParameter("@inArchiveTables", System.Data.SqlDbType.NText)); prm.Value = inStrArchiveDataTableList;				
				prm = cmd.Parameters.Add
					(new SqlParameter("@inCollation", System.Data.SqlDbType.NVarChar, 128)); prm.Value = inStrCollation;				
				prm = cmd.Parameters.Add
					(new SqlParameter("@inCheckPrivately", System.Data.SqlDbType.Bit, 1)); prm.Value = inBCheckPrivately;				

				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;

				SqlDataAdapter sda = new SqlDataAdapter(cmd);
				// The adapter names its first result set "Table". Mapping it to "ArchiveObjects"
				// makes Fill load the typed table instead of adding a new one. Each ColumnMappings
				// entry renames one procedure column to its data set column. A second result set
				// would be named "Table1" and has no mapping here.
				DataTableMapping tblmap = sda.TableMappings.Add("Table", "ArchiveObjects");
				tblmap.ColumnMappings.Add("objectSource","ObjectSource");
				tblmap.ColumnMappings.Add("objectName","ObjectName");
				tblmap.ColumnMappings.Add("objectType","ObjectType");
				tblmap.ColumnMappings.Add("ownerName","OwnerName");
				tblmap.ColumnMappings.Add("tableName","TableName");
				tblmap.ColumnMappings.Add("columnName","ColumnName");
				tblmap.ColumnMappings.Add("cdb_version","Version");
				sda.Fill(objDBDataSet);
			}
			catch (Exception ex)
			{
                ApplicationLog.WriteInfo(ex);
                throw ex;
			}
			finally
			{
				m_Connection.Close();
			}
			return objDBDataSet;
		}
		#endregion

		#region UP_UPDATE_ARCHIVED_VERSION
		/// <summary>
		/// Changes the label, description and private flag of an existing archived version, found
		/// by in_iVersionID, through up_update_archived_version. The label is limited to 300
		/// characters and the description to 2000 by the parameter sizes. The registered return
		/// value is not copied anywhere.
		/// </summary>
		public static void SPUpdateArchivedVersion(int in_iVersionID,
												   string in_strVersionLabel,
												   string in_strDescription,
												   bool in_bCheckPrivately)
		{
			if (m_IsConnect == false)
				throw new Exception("PelriLix not connect");

			m_Connection.Open();
			try 
			{
				SqlCommand cmd = new SqlCommand();
				cmd.CommandText = "[up_update_archived_version]";
				//--return parameter
				cmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
				//--parameters
				SqlParameter prm = cmd.Parameters.Add
					(new SqlParameter("@inVersionID", System.Data.SqlDbType.Int, 4)); prm.Value = in_iVersionID;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inVersionLabel", System.Data.SqlDbType.NVarChar, 300)); prm.Value = in_strVersionLabel;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inVersionDescription", System.Data.SqlDbType.NVarChar, 2000)); prm.Value = in_strDescription;				
				prm = cmd.Parameters.Add
					(new SqlParameter("@inCheckPrivately", System.Data.SqlDbType.Bit, 1)); prm.Value = in_bCheckPrivately;				

				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;

				SqlDataAdapter sda = new SqlDataAdapter(cmd);

				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
                
                ApplicationLog.WriteInfo(ex);
                throw ex;
			}
			finally
			{
				m_Connection.Close();
			}
		}
		#endregion

		#region UP_DROP_ARCHIVED_VERSION
		/// <summary>
		/// Drops one archived version by ID through up_drop_archived_version. Like the other drop
		/// methods it returns nothing, and the affected row count is discarded.
		/// </summary>
		public static void SPDropArchivedVersion(int in_iVersionID)
		{
			if (m_IsConnect == false)
				throw new Exception("PelriLix not connect");

			m_Connection.Open();
			try 
			{
				SqlCommand cmd = new SqlCommand();
				cmd.CommandText = "[up_drop_archived_version]";
				//--parameters
				SqlParameter prm = cmd.Parameters.Add
					(new SqlParameter("@inVersionID", System.Data.SqlDbType.Int, 4)); prm.Value = in_iVersionID;

				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;

				SqlDataAdapter sda = new SqlDataAdapter(cmd);

				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
                
                ApplicationLog.WriteInfo(ex);
                throw ex;
			}
			finally
			{
				m_Connection.Close();
			}
		}
		#endregion

		#region UP_RECORD_REPORT
		/// <summary>
		/// Stores a comparison report through up_record_report. It sends the base and compared
		/// server, database and version number, the report text as NText (any length), the report
		/// type, a privacy flag and the publisher name.
		/// </summary>
		public static void SPRecordReport(string inStrBaseServerName,
										  string inStrBaseDBName,
										  int inIntBaseDBVersion,
										  string inStrComparedServerName,
										  string inStrComparedDBName,
										  int inIntComparedDBVersion,
										  string inStrFileName,
										  string inStrReportContent,
										  int inIntReportType,
										  bool inBPrivateReport,
										  string inStrReportPublisher)
		{
			if (m_IsConnect == false)
				throw new Exception("PelriLix not connect");

			m_Connection.Open();
			try
			{
				SqlCommand cmd = new SqlCommand();
				// @inIssueUser is not taken from an argument but from Environment.UserName, the
				// account running this process. The same call therefore records different users
				// when run under different accounts.
				cmd.CommandText = "[up_record_report]";
				//--parameters
				SqlParameter prm = cmd.Parameters.Add
					(new SqlParameter("@inIssueUser", System.Data.SqlDbType.NVarChar, 300)); prm.Value = Environment.UserName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inBaseServer", System.Data.SqlDbType.NVarChar, 128)); prm.Value = inStrBaseServerName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inBaseDB", System.Data.SqlDbType.NVarChar, 128)); prm.Value = inStrBaseDBName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inBaseDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)); prm.Value = inIntBaseDBVersion;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inComparedServer", System.Data.SqlDbType.NVarChar, 128)); prm.Value = inStrComparedServerName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inComparedDB", System.Data.SqlDbType.NVarChar, 128)); prm.Value = inStrComparedDBName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inComparedDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)); prm.Value = inIntComparedDBVersion;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inFileName", System.Data.SqlDbType.NVarChar, 1000)); prm.Value = "";
				prm = cmd.Parameters.Add
					(new SqlParameter("@inReportContent", System.Data.SqlDbType.NText)); prm.Value = inStrReportContent;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inReportType", System.Data.SqlDbType.Int, 4)); prm.Value = inIntReportType;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inPrivateReport", System.Data.SqlDbType.Bit, 1)); prm.Value = inBPrivateReport;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inReportPublisher", System.Data.SqlDbType.NVarChar, 200)); prm.Value = inStrReportPublisher;

				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;

				SqlDataAdapter sda = new SqlDataAdapter(cmd);
				// ExecuteScalar is used here, but its result is discarded, so any value the
				// procedure selects is ignored.
				cmd.ExecuteScalar();
			}
			catch (Exception ex)
			{
                ApplicationLog.WriteInfo(ex);
                throw ex;
			}
			finally
			{
				m_Connection.Close();
			}
		}
		#endregion

		#region UP_ARCHIVE_PROFILE
		/// <summary>
		/// Saves a comparison profile through up_save_profile. It sends connection details for both
		/// the base and compared sides, the comparison filters, the migration options, the object
		/// list and two save flags. Each bool becomes a Bit parameter, each int an Int, and each
		/// string an NVarChar or, for the object list, NText. The call returns nothing.
		/// </summary>
		public static void SPArchiveProfile(string inStrProfileName, 
											string inStrOwner, 
											string inStrDescription,
											string inStrBaseServerName,
											bool inStrBaseIsNTAuthentication,
											string inStrBaseUserName,
											string inStrBasePassword,
											string inStrBaseDBName,
											int inBaseVersionID,
											string inStrComparedServerName,
											bool inStrComparedIsNTAuthentication,
											string inStrComparedUserName,
											string inStrComparedPassword,
											string inStrComparedDBName,
											int inComparedVersionID,
											bool inBIgnoreWhiteSpace,
											bool inBIgnoreEmptyLine,
											bool inBIgnoreCaseSensitivity,
											bool inBIgnoreComments,
											bool inBDisplayCombinedView,
											bool inBExcludeComparedDBNewObjects,
											bool inBSelectInheretedObjects,
											bool inBIsNoneChanged,
											bool inBIsBaseChanged,
											bool inBIsCompareChanged,
											bool inBIsColumnChanged,
											bool inBIsChildChanged,
											bool inBMigrateServerInformation,
											bool inBMigrateDBProperties,
											bool inBMigrateData,
											bool inBMigrateSchema,
											bool inBMigrateBaseToCompare,
											bool inBMigrateDataAdd,
											bool inBMigrateDataAppend,
											bool inBMigrateDataDrop,
											bool inBMigrationDBBackup,
											string inStrMigrationScriptFile,
											string inStrObjectList,
											bool inBSavePasswords,
											bool inBSaveAsPrivate)
		{
			if (m_IsConnect == false)
				throw new Exception("PelriLix not connect");

			m_Connection.Open();
			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.CommandText = "[up_save_profile]";
				//--parameters
				SqlParameter prm = cmd.Parameters.Add
					(new SqlParameter("@ProfileName", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrProfileName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@Owner", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrOwner;
				prm = cmd.Parameters.Add
					(new SqlParameter("@BaseServerName", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrBaseServerName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@BaseIsNTAuthentication", System.Data.SqlDbType.Bit)); prm.Value = inStrBaseIsNTAuthentication;
				prm = cmd.Parameters.Add
					(new SqlParameter("@BaseUserName", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrBaseUserName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@BasePassword", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrBasePassword;
				prm = cmd.Parameters.Add
					(new SqlParameter("@BaseDBName", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrBaseDBName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@BaseVersionID", System.Data.SqlDbType.Int)); prm.Value = inBaseVersionID;
				prm = cmd.Parameters.Add
					(new SqlParameter("@ComparedServerName", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrComparedServerName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@ComparedIsNTAuthentication", System.Data.SqlDbType.Bit)); prm.Value = inStrComparedIsNTAuthentication;
				prm = cmd.Parameters.Add
					(new SqlParameter("@ComparedUserName", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrComparedUserName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@ComparedPassword", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrComparedPassword;
				prm = cmd.Parameters.Add
					(new SqlParameter("@ComparedDBName", System.Data.SqlDbType.NVarChar, 255)); prm.Value = inStrComparedDBName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@ComparedVersionID", System.Data.SqlDbType.Int)); prm.Value = inComparedVersionID;
				prm = cmd.Parameters.Add
					(new SqlParameter("@IgnoreWhiteSpace", System.Data.SqlDbType.Bit)); prm.Value = inBIgnoreWhiteSpace;
				prm = cmd.Parameters.Add
					(new SqlParameter("@IgnoreEmptyLine", System.Data.SqlDbType.Bit)); prm.Value = inBIgnoreEmptyLine;
				prm = cmd.Parameters.Add
					(new SqlParameter("@IgnoreCaseSensitivity", System.Data.SqlDbType.Bit)); prm.Value = inBIgnoreCaseSensitivity;
				prm = cmd.Parameters.Add
					(new SqlParameter("@IgnoreComments", System.Data.SqlDbType.Bit)); prm.Value = inBIgnoreComments;
				prm = cmd.Parameters.Add
					(new SqlParameter("@DisplayCombinedView", System.Data.SqlDbType.Bit)); prm.Value = inBDisplayCombinedView;
				prm = cmd.Parameters.Add
					(new SqlParameter("@ExcludeComparedDBNewObjects", System.Data.SqlDbType.Bit)); prm.Value = inBExcludeComparedDBNewObjects;
				prm = cmd.Parameters.Add
					(new SqlParameter("@SelectInheretedObjects", System.Data.SqlDbType.Bit)); prm.Value = inBSelectInheretedObjects;
				prm = cmd.Parameters.Add
					(new SqlParameter("@IsNoneChanged", System.Data.SqlDbType.Bit)); prm.Value = inBIsNoneChanged;
				prm = cmd.Parameters.Add
					(new SqlParameter("@IsBaseChanged", System.Data.SqlDbType.Bit)); prm.Value = inBIsBaseChanged;
				prm = cmd.Parameters.Add
					(new SqlParameter("@IsCompareChanged", System.Data.SqlDbType.Bit)); prm.Value = inBIsCompareChanged;
				prm = cmd.Parameters.Add
					(new SqlParameter("@IsColumnChanged", System.Data.SqlDbType.Bit)); prm.Value = inBIsColumnChanged;
				prm = cmd.Parameters.Add
					(new SqlParameter("@IsChildChanged", System.Data.SqlDbType.Bit)); prm.Value = inBIsChildChanged;
				prm = cmd.Parameters.Add
					(new SqlParameter("@MigrateServerInformation", System.Data.SqlDbType.Bit)); prm.Value = inBMigrateServerInformation;
				prm = cmd.Parameters.Add
					(new SqlParameter("@MigrateDBProperties", System.Data.SqlDbType.Bit)); prm.Value = inBMigrateDBProperties;
				prm = cmd.Parameters.Add
					(new SqlParameter("@MigrateData", System.Data.SqlDbType.Bit)); prm.Value = inBMigrateData;
				prm = cmd.Parameters.Add
					(new SqlParameter("@MigrateSchema", System.Data.SqlDbType.Bit)); prm.Value = inBMigrateSchema;
				prm = cmd.Parameters.Add
					(new SqlParameter("@MigrateBaseToCompare", System.Data.SqlDbType.Bit)); prm.Value = inBMigrateBaseToCompare;
				prm = cmd.Parameters.Add
					(new SqlParameter("@MigrateDataAdd", System.Data.SqlDbType.Bit)); prm.Value = inBMigrateDataAdd;
				prm = cmd.Parameters.Add
					(new SqlParameter("@MigrateDataAppend", System.Data.SqlDbType.Bit)); prm.Value = inBMigrateDataAppend;
				prm = cmd.Parameters.Add
					(new SqlParameter("@MigrateDataDrop", System.Data.SqlDbType.Bit)); prm.Value = inBMigrateDataDrop;
				prm = cmd.Parameters.Add
					(new SqlParameter("@MigrationDBBackup", System.Data.SqlDbType.Bit)); prm.Value = inBMigrationDBBackup;
				prm = cmd.Parameters.Add
					(new SqlParameter("@MigrationScriptFile", System.Data.SqlDbType.NVarChar, 2000)); prm.Value = inStrMigrationScriptFile;

				// @Description is added after the migration parameters instead of in signature
				// order; with CommandType.StoredProcedure, SqlClient sends parameters by name, so
				// the order of Add calls does not decide which procedure argument receives the
				// value.
				prm = cmd.Parameters.Add
					(new SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 1000)); prm.Value = inStrDescription;

				prm = cmd.Parameters.Add
					(new SqlParameter("@ObjectList", System.Data.SqlDbType.NText)); prm.Value = inStrObjectList;

				prm = cmd.Parameters.Add
					(new SqlParameter("@SavePasswords", System.Data.SqlDbType.Bit)); prm.Value = inBSavePasswords;

				prm = cmd.Parameters.Add
					(new SqlParameter("@SaveAsPrivateProfile", System.Data.SqlDbType.Bit)); prm.Value = inBSaveAsPrivate;

				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
                ApplicationLog.WriteInfo(ex);
                throw ex;
			}
			finally
			{
				m_Connection.Close();
			}
		}
		#endregion

		#region UP_DROP_PROFILE
		/// <summary>
		/// Deletes one saved profile by its numeric ID through up_drop_profile, with no result
		/// returned to the caller.
		/// </summary>
		public static void SPDropProfile(int inIProfileID)
		{
			if (m_IsConnect == false)
				throw new Exception("PelriLix not connect");

			m_Connection.Open();
			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.CommandText = "[up_drop_profile]";
				//--parameters
				SqlParameter prm = cmd.Parameters.Add
					(new SqlParameter("@ProfileID", System.Data.SqlDbType.Int)); prm.Value = inIProfileID;

				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
                ApplicationLog.WriteInfo(ex);
                throw ex;
			}
			finally
			{
				m_Connection.Close();
			}
		}
		#endregion

		#region UP_GET_SERVER_LIST
		/// <summary>
		/// Fills a DBDSServerList from up_get_server_list, passing inBFromArchive as a Bit. The
		/// data set is created before the connection check, so when m_IsConnect is false it is
		/// dropped and only the exception leaves the method.
		/// </summary>
		public static Storage.DBDSServerList SPGetServerList(bool inBFromArchive)		
		{
			Storage.DBDSServerList objDBLObjectResolution = new Storage.DBDSServerList();
			if (m_IsConnect == false)
				throw new Exception("PelriLix not connect");

			m_Connection.Open();
			try 
			{
				SqlCommand cmd = new SqlCommand();
				cmd.CommandText = "[up_get_server_list]";
				//--return parameter
				cmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
				//--parameters
				SqlParameter prm = cmd.Parameters.Add
					(new SqlParameter("@inFromArchive", System.Data.SqlDbType.Bit, 1)); prm.Value = inBFromArchive;

				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;

				SqlDataAdapter sda = new SqlDataAdapter(cmd);
				// The SERVER_NAME column of the first result set lands in the ServerName column of
				// the typed ServerList table.
				DataTableMapping tblmap = sda.TableMappings.Add("Table", "ServerList");
				tblmap.ColumnMappings.Add("SERVER_NAME","ServerName");
				sda.Fill(objDBLObjectResolution);
			}
			catch (Exception ex)
			{
                
                ApplicationLog.WriteInfo(ex);
                throw ex;
			}
			finally
			{
				m_Connection.Close();
			}

			return objDBLObjectResolution;
		}
		#endregion

		#region UP_GET_DATABASE_LIST
		/// <summary>
		/// Lists databases on a given server through up_get_database_list, using the supplied login
		/// or NT authentication. It returns the procedure's integer return code through iRetVal.
		/// </summary>
		public static Storage.DBDSDataBaseList SPGetDataBaseList(string inStrServerName, string inStrUserName, string inStrPassword, bool inBIsNTAuthentication, bool inBFromArchive, ref int iRetVal)
		{			
			// If the user name is empty and NT authentication is off, the method returns null at
			// once. It does not touch the connection and leaves iRetVal as it was. With NT
			// authentication, an empty name is allowed and sent as is. inStrUserName must not be
			// null, since its Length is read before anything else.
			if (inStrUserName.Length == 0)
				if (inBIsNTAuthentication == false)
					return null;

			Storage.DBDSDataBaseList objDBLObjectResolution = new Storage.DBDSDataBaseList();
			if (m_IsConnect == false)
				throw new Exception("PelriLix not connect");

			try 
			{
				// Here Open sits inside the try, unlike the other methods. A failure to open is
				// therefore logged and rethrown, and the finally block still calls Close.
				m_Connection.Open();

				SqlCommand cmd = new SqlCommand();
				cmd.CommandText = "[up_get_database_list]";
				//--return parameter
				cmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
				//--parameters
				SqlParameter prm = cmd.Parameters.Add
					(new SqlParameter("@inServerName", System.Data.SqlDbType.NVarChar, 128)); prm.Value = inStrServerName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inUserName", System.Data.SqlDbType.NVarChar, 128)); prm.Value = inStrUserName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inPassword", System.Data.SqlDbType.NVarChar, 128)); prm.Value = inStrPassword;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inIsNTAuthentication", System.Data.SqlDbType.Bit, 1)); prm.Value = inBIsNTAuthentication;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inFromArchive", System.Data.SqlDbType.Bit, 1)); prm.Value = inBFromArchive;

				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;

				SqlDataAdapter sda = new SqlDataAdapter(cmd);
				// DB_NAME from the procedure becomes DBName in the typed DBList table.
				DataTableMapping tblmap = sda.TableMappings.Add("Table", "DBList");
				tblmap.ColumnMappings.Add("DB_NAME","DBName");

				sda.Fill(objDBLObjectResolution);

				// A stored procedure's return value is only available after its result set has
				// been read and closed, which Fill does, so this read must stay after Fill. For
				// example, a procedure ending with RETURN 0 leaves iRetVal at 0.
				iRetVal = (int)cmd.Parameters["@RETURN_VALUE"].Value;
			}
			catch (Exception ex)
			{
                ApplicationLog.WriteInfo(ex);
                throw ex;
			}
			finally
			{
				m_Connection.Close();
			}
			return objDBLObjectResolution;
		}
		#endregion

		#region UP_GET_OBJECT_SCRIPT
		public static string SPObjectScript(string inStrObjectName, string inStrParentName, string inStrAction, int inIVersionName)
		{
			string script = string.Empty;

			if (m_IsConnect == false)
				throw new Exception("PelriLix not connect");

			m_Connection.Open();
			try 
			{
				SqlCommand cmd = new SqlCommand();
				cmd.CommandText = "[up_get_object_script]";
				//--return parameter
				cmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
				//--parameters
				SqlParameter prm = cmd.Parameters.Add
					(new SqlParameter("@inObjectName", System.Data.SqlDbType.NVarChar, 200)); prm.Value = inStrObjectName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inParentName", System.Data.SqlDbType.NVarChar, 200)); prm.Value = inStrParentName;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inAction", System.Data.SqlDbType.NVarChar, 200)); prm.Value = inStrAction;
				prm = cmd.Parameters.Add
					(new SqlParameter("@inVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null)); prm.Value = inIVersionName;

				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;

				// ExecuteScalar gives the first column of the first row. With no rows it returns
				// null and the cast yields null, so the caller can get null even though script
				// starts as string.Empty. A NULL column comes back as DBNull, and the cast then
				// throws InvalidCastException, which is logged and rethrown.
				script = (string)cmd.ExecuteScalar();
			}
			catch (Exception ex)
			{
                ApplicationLog.WriteInfo(ex);
                throw ex;
			}
			finally
			{
				m_Connection.Close();
			}
			return script;
		}
		#endregion	

	}
}
