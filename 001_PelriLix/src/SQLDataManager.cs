/*
 * Manages one shared SQL Server connection whose settings are stored in the registry.
 * getConnectionString builds a connection string from the stored server, database, timeout and
 * authentication values. Assigning ConnectionString runs connectDB, which tests the server with a
 * short timeout and sets m_IsConnect only on success. Each query helper throws until that flag is
 * set, then opens the shared SqlConnection, runs a text or stored-procedure command with
 * m_aTimeOut as its timeout, and closes the connection in a finally block, logging and rethrowing
 * any failure. The OLE DB path builds its own connection from the same string.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using PelriLix.Storage;

namespace PelriLix
{
	public partial class SQLDataManager
	{
		/// <summary>
		/// Paired string values for a dependency direction; SPGetTreeDependency accepts the
		/// direction as a string argument.
		/// </summary>
		public const string DEPENDENCY_PARENT = "parents";
		public const string DEPENDENCY_CHILD = "children";
		
		public const string VIEW_OBJECT = "4";

		public const int VIEW_DEPENDENCY = 4;
		public const int TABLE_DEPENDENCY = 8;
		public const int SP_DEPENDENCY = 16;
		public const int FUNCTION_DEPENDENCY = 1;

		public const string DICLARE_DEPENDENCY_TYPE = "oType";
		public const string DICLARE_DEPENDENCY_OBJECT_NAME = "oObjName";

		/// <summary>
		/// T-SQL "if exists" headers meant for string.Format, where {0} is a bare object name
		/// placed inside [dbo].[...]; for example string.Format(IF_VIEW_BLOCK, "vOrders") checks
		/// object_id(N'[dbo].[vOrders]') for a view. Each one tests sysobjects for an object of one
		/// kind.
		/// </summary>
		public const string IF_FK_BLOCK = 
			"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[{0}]') and OBJECTPROPERTY(id, N'IsForeignKey') = 1)";

		public const string IF_PROCEDURE_BLOCK = 
			"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[{0}]') and OBJECTPROPERTY(id,N'IsProcedure') = 1)";

		public const string IF_VIEW_BLOCK = 
			"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[{0}]') and OBJECTPROPERTY(id,N'IsView') = 1)";
		
		/// <summary>
		/// Unlike the other headers, this one accepts any of three function kinds (table, inline or
		/// scalar) and ends with a CRLF, so text appended to it starts on a new line.
		/// </summary>
		public const string IF_FUNCTION_BLOCK =
			"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[{0}]') \r\nand (OBJECTPROPERTY(id,N'IsTableFunction') = 1 or \r\n\tOBJECTPROPERTY(id,N'IsInLineFunction') = 1 or \r\n\tOBJECTPROPERTY(id,N'IsScalarFunction') = 1))\r\n";

		#region Static Methods
		/// <summary>
		/// The single SqlConnection that connectDB creates and every SqlClient helper below opens
		/// and closes around each call.
		/// </summary>
		private static SqlConnection m_Connection;
        /// <summary>
        /// Replaced with a new OleDbConnection on every SPOLEGetQueryDS call.
        /// </summary>
        private static OleDbConnection m_OleConnection;
		/// <summary>
		/// Serves two purposes: it is the Connect Timeout written into built connection strings,
		/// and it is the CommandTimeout for every command. It is loaded from the registry by
		/// getConnectionString or set through TimeOut.
		/// </summary>
		private static int m_aTimeOut;
		/// <summary>
		/// Also exposed through ServerName. connectDB checks it, so it must be set (by
		/// getConnectionString or the setter) before ConnectionString is assigned.
		/// </summary>
		public static string m_strServerName;
		public static bool m_ISSqlServerAuthenOnly;

		/// <summary>
		/// Makes one connection attempt. If the stored settings are rejected, it shows the options
		/// dialog; Cancel throws DBNotConnectException, and OK only pumps pending messages and
		/// returns without connecting again here.
		/// </summary>
		public static void tryToConnect()
		{
			frmOption optionForm = new frmOption();
			optionForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			try
			{
				ConnectionResultType connRes = SQLDataManager.connectDB();
				
				// Only this result leads to the dialog; an Ok result skips it.
				if (connRes == ConnectionResultType.NotValidConnectionString)
				{
					Trace.WriteLine("eConnType = NotValidConnectionString");
					
					if (optionForm.ShowDialog() == DialogResult.Cancel)
					{
						throw new DBNotConnectException("PelriLix not connect");
					}
					else
					{
						Application.DoEvents();
					}

				}
			}
			catch (Exception ex)
			{
				throw ex;
			}

		}
		
		/// <summary>
		/// The argument is stored in the registry as a string, exactly as passed.
		/// </summary>
		public static void setNTAuthentication(string inStrNTAuthentication)
		{
			Util.setRegistryValue("SOFTWARE\\Fabrikam Labs\\garraNo\\DB Setting", "IsNTAuthentication", inStrNTAuthentication);
		}
		

		public static void setSqlAuthentication(string inStrSqlAuthentication)
		{
			Util.setRegistryValue("SOFTWARE\\Fabrikam Labs\\garraNo\\DB Setting", Util.IS_SQL_AUTHENTICATION_ONLY, inStrSqlAuthentication);
		}
		

		/// <summary>
		/// Writes server, database and authentication flag to the same registry key that
		/// getConnectionString reads, so a later rebuild of the connection string uses these
		/// values.
		/// </summary>
		public static void setConnectionSetting(string in_ServerName, string in_DBName,
			string inStrSqlAuthentication)
		{
			Util.setRegistryValue("SOFTWARE\\Fabrikam Labs\\garraNo\\DB Setting", "ServerName", in_ServerName);
			Util.setRegistryValue("SOFTWARE\\Fabrikam Labs\\garraNo\\DB Setting", "DBName", in_DBName);
			Util.setRegistryValue("SOFTWARE\\Fabrikam Labs\\garraNo\\DB Setting", Util.IS_SQL_AUTHENTICATION_ONLY, inStrSqlAuthentication);
		}

		/// <summary>
		/// Besides returning the string, this refreshes m_strServerName, m_aTimeOut and
		/// Util.m_BIsSqlAuthenticationOnly as side effects. Integrated Security is the negation of
		/// the SQL-only flag, formatted by bool.ToString: a flag of true gives "Integrated
		/// Security=False;".
		/// </summary>
		public static string getConnectionString()
		{
			string strTemp;
			string strConnect = "";
			m_strServerName = Util.getRegistryValue("SOFTWARE\\Fabrikam Labs\\garraNo\\DB Setting", "ServerName");
			strTemp = Util.getRegistryValue("SOFTWARE\\Fabrikam Labs\\garraNo\\DB Setting", "DBName");
			// Convert.ToInt32 throws a FormatException if the stored TimeOut is not a whole
			// number.
			m_aTimeOut = Convert.ToInt32(Util.getRegistryValue("SOFTWARE\\Fabrikam Labs\\garraNo\\DB Setting", "TimeOut"));
			Util.m_BIsSqlAuthenticationOnly = Util.ConvertToBoolean(Util.getRegistryValue("SOFTWARE\\Fabrikam Labs\\garraNo\\DB Setting", Util.IS_SQL_AUTHENTICATION_ONLY));
			strConnect = strConnect + "server=" + m_strServerName + ";";
			strConnect = strConnect + "database=" + strTemp + ";";
			strConnect = strConnect + "uid=" + Util.m_strDBUserName + ";";
			strConnect = strConnect + "pwd=" + Util.m_strDBPASSWORD + ";";
			strConnect = strConnect + "Connect Timeout=" + m_aTimeOut.ToString() + ";";
			strConnect = strConnect + "Integrated Security=" + (!Util.m_BIsSqlAuthenticationOnly) + ";";
			return strConnect;
		}
		
		/// <summary>
		/// Leaves the static fields untouched and writes the third argument as the Integrated
		/// Security value exactly as passed, so it must be a value the connection string accepts,
		/// such as "True" or "False". The timeout comes from whatever m_aTimeOut already holds.
		/// </summary>
		public static string getConnectionString(string inStrServerName, string inStrDBName,
			string inStrSqlAuthentication)
		{
			
			string strConnect = "";						
			strConnect = strConnect + "server=" + inStrServerName + ";";
			strConnect = strConnect + "database=" + inStrDBName + ";";
			strConnect = strConnect + "uid=" + Util.m_strDBUserName + ";";
			strConnect = strConnect + "pwd=" + Util.m_strDBPASSWORD + ";";
			strConnect = strConnect + "Connect Timeout=" + m_aTimeOut.ToString() + ";";
			strConnect = strConnect + "Integrated Security=" + inStrSqlAuthentication + ";";
			return strConnect;
		}


		/// <summary>
		/// Reads server, database and timeout straight from the registry without changing any
		/// field, and adds no Integrated Security entry.
		/// </summary>
		public static string getInitConnectionString()
		{
			string aTimeOut = Util.getRegistryValue("SOFTWARE\\Fabrikam Labs\\garraNo\\DB Setting", "TimeOut");
			string strConnect = "";
			strConnect = strConnect + "server=" + Util.getRegistryValue("SOFTWARE\\Fabrikam Labs\\garraNo\\DB Setting", "ServerName") + ";";
			strConnect = strConnect + "database=" + Util.getRegistryValue("SOFTWARE\\Fabrikam Labs\\garraNo\\DB Setting", "DBName") + ";";
			strConnect = strConnect + "uid=" + Util.m_strDBUserName + ";";
			strConnect = strConnect + "pwd=" + Util.m_strDBPASSWORD + ";";
			strConnect = strConnect + "Connect Timeout=" + Convert.ToInt32(aTimeOut).ToString() + ";";
			return strConnect;
		}

		
		public static string getServerName()
		{
			string strTemp = "";
			strTemp = Util.getRegistryValue("SOFTWARE\\Fabrikam Labs\\garraNo\\DB Setting", "ServerName");
			return strTemp;
		}
		
		/// <summary>
		/// Tests the current m_ConnectionString. When the server name is empty or the placeholder
		/// prompt, it returns NotValidConnectionString before any network access.
		/// </summary>
		private static ConnectionResultType connectDB()
		{
			ConnectionResultType eConnection = ConnectionResultType.None;
			// Every query method after this reuses this static instance, opening and closing it
			// per call. The OLE DB connection is built from the same string where it is used.
			m_Connection = new SqlConnection(m_ConnectionString);
			// The configured timeout is saved here so the finally block can restore it after the
			// short test below.
			int aTimeOut = m_Connection.ConnectionTimeout;
			string Connect = m_Connection.ConnectionString;
			// The placeholder check ignores case and surrounding spaces: " please enter the server
			// name " matches.
			if (m_strServerName.Trim().ToLower().Equals("Please enter the server name".ToLower()) ||
				m_strServerName.Trim().Equals(string.Empty))
			{
				eConnection = ConnectionResultType.NotValidConnectionString;

				return eConnection;
			}
			try
			{
				if (!Util.m_BIsSqlAuthenticationOnly)
				{
					//Grant user permission
					SPGrantGarraNoPermissions(Environment.UserDomainName + @"\" + Environment.UserName);
				}

				// Uses a 3-second connect timeout for the probe so an unreachable server fails
				// quickly. For example, "server=a;Connect Timeout=30;" becomes "server=a;Connect
				// Timeout=3;".
				Connect = SetConnectionString(Connect, "3");
				m_Connection.ConnectionString = Connect;

				m_Connection.Open();

				SPCheckGarraNoExistance();
			}
			catch (Exception e)
			{
				ApplicationLog.WriteInfo(e);
				return ConnectionResultType.NotValidConnectionString;
			}

			finally
			{
				// Runs on both success and failure after the try starts, closing the probe
				// connection and putting back the original timeout, e.g. 3 back to 30.
				m_Connection.Close();
				Connect = SetConnectionString(Connect, aTimeOut.ToString());
				m_Connection.ConnectionString = Connect;
			}
			
			// Reached only when every step succeeded; this flag unlocks all query helpers.
			m_IsConnect = true;
			return ConnectionResultType.Ok;
		}

		public static bool IsConnect
		{
			get
			{
				return m_IsConnect;
			}
		}

		/// <summary>
		/// Setting this property starts a connection test right away. The result of connectDB is
		/// discarded, so callers must check IsConnect afterward.
		/// </summary>
		public static string ConnectionString
		{
			get
			{
				return m_ConnectionString;
			}
			set
			{
				m_ConnectionString = value;
				connectDB();
			}
		}

		public static int TimeOut
		{
			get
			{
				return m_aTimeOut;
			}
			set
			{
				m_aTimeOut = value;
			}
		}

		/// <summary>
		/// Server name - could be ip as string
		/// </summary>
		public static string ServerName
		{
			get
			{
				return m_strServerName;
			}
			set
			{
				m_strServerName = value;
			}
		}

		/// <summary>
		/// Runs a text batch and returns the affected-row count from SqlCommand.ExecuteNonQuery.
		/// Open is called before the try, so an open failure propagates without going through the
		/// logging catch.
		/// </summary>
		public static int ExecuteNonQuery(string sql)
		{
			int rowaffacted = 0;
			
			if (!m_IsConnect)
			{
				throw new Exception("PelriLix not connect");
			}

			m_Connection.Open();

			try
			{
				SqlCommand cmd = new SqlCommand(sql);
				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.Text;

				rowaffacted = cmd.ExecuteNonQuery();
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

			return rowaffacted;
		}

		/// <summary>
		/// When a batch returns several result sets, only the last one is returned; for three
		/// SELECTs the result is ds.Tables[2].
		/// </summary>
		public static DataTable GetQuery(string sql)
		{
			DataTable dt = null;
			
			if (!m_IsConnect)
			{
				throw new Exception("PelriLix not connect");
			}

			m_Connection.Open();

			try
			{
				SqlCommand cmd = new SqlCommand(sql);
				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.Text;

				DataSet ds = new DataSet();
				SqlDataAdapter da = new SqlDataAdapter(cmd);

				da.Fill(ds);
				
				dt = ds.Tables[ds.Tables.Count - 1];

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

			return dt;	
		}

		/// <summary>
		/// The caller's command is forced to StoredProcedure, so its CommandText must be a
		/// procedure name. Returns the last result set, or null when the procedure returns none.
		/// </summary>
		public static DataTable SPGetQuery(SqlCommand cmd)
		{
			DataTable dt = null;
			
			if (!m_IsConnect)
			{
				throw new Exception("PelriLix not connect");
			}

			m_Connection.Open();

			try
			{
				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;
				
				DataSet ds = new DataSet();
				SqlDataAdapter da = new SqlDataAdapter(cmd);
				
				da.Fill(ds);
				
				if (ds.Tables.Count != 0)
				{
					dt = ds.Tables[ds.Tables.Count - 1];
				}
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

			return dt;	
		}

		/// <summary>
		/// Same as SPGetQuery, but returns every result set; the DataSet is empty when the
		/// procedure returns none.
		/// </summary>
		public static DataSet SPGetQueryDS(SqlCommand cmd)
		{
			DataSet ds = new DataSet();
			
			if (!m_IsConnect)
			{
				throw new Exception("PelriLix not connect");
			}

			m_Connection.Open();

			try
			{
				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;
				
				SqlDataAdapter da = new SqlDataAdapter(cmd);
				
				da.Fill(ds);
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

			return ds;	
		}
		
		/// <summary>
		/// Calls a stored procedure and returns its affected-row count.
		/// </summary>
		public static int SPExecuteNonQuery(SqlCommand cmd)
		{
			int rowaffacted = 0;
			
			if (!m_IsConnect)
			{
				throw new Exception("PelriLix not connect");
			}

			m_Connection.Open();

			try
			{
				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;

				rowaffacted = cmd.ExecuteNonQuery();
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

			return rowaffacted;
		}
		
		/// <summary>
		/// Replaces every "Connect Timeout=&lt;digits&gt;" in the string, allowing spaces between
		/// the two words, with the given value. A string with no such entry is returned unchanged,
		/// so the timeout can only be changed, never added.
		/// </summary>
		public static string SetConnectionString(string strConnectionString, string strTimeout)
		{
			string strTextReplace = string.Format("Connect Timeout={0}", strTimeout);
			Regex rgxObj = new Regex(@"Connect(\s)*Timeout=(\d)*");
			return rgxObj.Replace(strConnectionString, strTextReplace);
		}
		/// <summary>
		/// Calls up_getDependencies with the server, database and flag combination and returns all
		/// result sets.
		/// </summary>
		public static DataSet SPGetDependencyDS(string strServer, string strDBName, int iFlags)
		{
			DataSet ds = new DataSet();

			if (!m_IsConnect)
			{
				throw new Exception("PelriLix not connect");
			}

			m_Connection.Open();
			
			try
			{
				SqlCommand cmd = new SqlCommand();

				cmd.CommandText = "[up_getDependencies]";
				cmd.Parameters.Add(new SqlParameter("@ServerName", SqlDbType.NVarChar, 517, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Current, strServer));
				cmd.Parameters.Add(new SqlParameter("@DBName", SqlDbType.NVarChar, 517, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Current, strDBName));
				cmd.Parameters.Add(new SqlParameter("@ObjectTypeFlag", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, iFlags));
				
				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;
				
				
				SqlDataAdapter da = new SqlDataAdapter(cmd);

				da.Fill(ds);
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

			return ds;	
		}

		/// <summary>
		/// Runs up_GetObjListDependencies through OLE DB and keeps only the last result set of the
		/// returned DataSet.
		/// </summary>
		public static DataSet SPGetTreeDependency
			(string strServerName, string strDBName, string strDependencyList, string strDependencyDirection)
		{
			DataSet ds;
			try
			{
				OleDbCommand cmd = new OleDbCommand("up_GetObjListDependencies");
				// OLE DB binds stored-procedure parameters by position, not by name, so these four
				// Add calls must stay in the order the procedure declares them.
				cmd.Parameters.Add("@aServerName", strServerName);
				cmd.Parameters.Add("@aDBName", strDBName);
				cmd.Parameters.Add("@List", strDependencyList);
				cmd.Parameters.Add("@DependencyDirection", strDependencyDirection);
				ds = SPOLEGetQueryDS(cmd);
				// j is decremented and incremented on every step, so it stays 0, while i counts
				// down. Each pass removes the first table: with 3 tables, tables 0 and 0 are
				// removed while i goes 2, 1, 0, leaving only the original last table. With one or
				// zero tables, nothing is removed.
				for(int i = ds.Tables.Count - 1, j = 0; j < i ; i--, j--, j++)
				{
					ds.Tables.RemoveAt(j);
				}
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
			return ds;
		}

		/// <summary>
		/// Collects the raw values of one column and keeps their types and duplicates. It skips
		/// values whose text is empty or whitespace, including DBNull, whose ToString is empty. If
		/// the column does not exist, it returns an empty list.
		/// </summary>
		public static ArrayList GetAListFromTable(DataTable dt, string strColName)
		{
			ArrayList akInfo = new ArrayList(); 
			if (dt.Columns.Contains(strColName))
			{
				foreach (DataRow dr in dt.Rows)
				{
					if (dr[strColName].ToString().Trim().Length > 0)
					{
						akInfo.Add(dr[strColName]);
					}
				}
			}
			return akInfo;
		}

		/// <summary>
		/// Passes the four names with types inferred from the string values and returns every
		/// result set of up_getMaxLengthData.
		/// </summary>
		public static DataSet SPGetMaxLengthData(string strServerName, string strDBName, string strTableName, string strFieldName)
		{
			DataSet ds;
			try
			{
				SqlCommand cmd = new SqlCommand("up_getMaxLengthData");
				cmd.Parameters.Add("@SrvName", strServerName);
				cmd.Parameters.Add("@DBName", strDBName);
				cmd.Parameters.Add("@TableName", strTableName);
				cmd.Parameters.Add("@FieldName", strFieldName);
				ds = SPGetQueryDS(cmd);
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
			return ds;
		}

		/// <summary>
		/// Builds a new OLE DB connection by putting the SQLOLEDB provider in front of the same
		/// connection string the SqlClient path uses. It still requires m_IsConnect, so the OLE
		/// path only works after a successful connectDB.
		/// </summary>
		public static DataSet SPOLEGetQueryDS(OleDbCommand cmd)
		{
			DataSet ds = new DataSet();
			
			if (!m_IsConnect)
			{
				throw new Exception("PelriLix not connect");
			}

			m_OleConnection = new OleDbConnection("Provider=SQLOLEDB;" + m_ConnectionString);
			m_OleConnection.Open();

			try
			{
				cmd.Connection = m_OleConnection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;
				
				OleDbDataAdapter da = new OleDbDataAdapter(cmd);
				
				da.Fill(ds);
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				throw ex;
			}
			finally
			{
				m_OleConnection.Close();
			}

			return ds;	
		}

		/// <summary>
		/// Returns the first column of the first row as a string. The return-value parameter is
		/// declared but not read. If the procedure returns no row, Read returns false and GetString
		/// throws; a non-string first column also throws.
		/// </summary>
		public static string SPGetSQLServerEdition
			(string inStrServerName, string inStrDBUserName, string inStrPassword, bool inStrNTAuthentication)
		{
			if (!m_IsConnect)
			{
				throw new Exception("PelriLix not connect");
			}

			m_Connection.Open();
			try
			{
				SqlCommand cmd = new SqlCommand();

				cmd.CommandText = "[up_get_sql_server_edition]";
				cmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, "", DataRowVersion.Current, null));
				cmd.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar, 200)).Value = inStrServerName;
				cmd.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 200)).Value = inStrDBUserName;
				cmd.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 200)).Value = inStrPassword;
				cmd.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inStrNTAuthentication;
				
				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;

				SqlDataAdapter da = new SqlDataAdapter(cmd);
				SqlDataReader dr = cmd.ExecuteReader();
				dr.Read();
				return dr.GetString(0);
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
		
		/// <summary>
		/// Same pattern as SPGetSQLServerEdition, but the first column must be a 32-bit int for
		/// GetInt32 to succeed.
		/// </summary>
		public static int SPGetSQLServerVersion
			(string inStrServerName, string inStrDBUserName, string inStrPassword, bool inStrNTAuthentication)
		{
			if (!m_IsConnect)
			{
				throw new Exception("PelriLix not connect");
			}

			m_Connection.Open();
			try
			{
				SqlCommand cmd = new SqlCommand();

				cmd.CommandText = "[up_get_sql_server_version]";
				cmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, "", DataRowVersion.Current, null));
				cmd.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar, 200)).Value = inStrServerName;
				cmd.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 200)).Value = inStrDBUserName;
				cmd.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 200)).Value = inStrPassword;
				cmd.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inStrNTAuthentication;
				
				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;

				SqlDataAdapter da = new SqlDataAdapter(cmd);
				SqlDataReader dr = cmd.ExecuteReader();
				dr.Read();
				return dr.GetInt32(0);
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
		

		/// <summary>
		/// Loads the catalog of tables, views, routines and table constraints into a typed DataSet.
		/// It goes through two staging sets: rows are filled, sorted, cleaned, and only then linked
		/// to their tables.
		/// </summary>
		public static DBDSInitAllObjects SPInitGetAllObjects(string inStrServerName, string inStrDBName, 
			string inStrDBUserName, string inStrPassword, bool inStrNTAuthentication, int inIDBVersion, DBDSInitAllObjects indataSet)
		{
			DBDSInitAllObjectsTmp aDataSet = new DBDSInitAllObjectsTmp();
			DBDSInitAllObjectsTmp tmpDataSet = new DBDSInitAllObjectsTmp();
			DBDSInitAllObjects allObjects = new DBDSInitAllObjects();

			// CaseSensitive is copied before any rows arrive because it controls how the sorts,
			// merges and uniqueness checks below compare names.
			if (indataSet != null)
			{
				aDataSet.CaseSensitive = indataSet.CaseSensitive;
				tmpDataSet.CaseSensitive = indataSet.CaseSensitive;
				allObjects.CaseSensitive = indataSet.CaseSensitive;
			}

			if (!m_IsConnect)
			{
				throw new Exception("PelriLix not connect");
			}

			m_Connection.Open();
			try
			{
				SqlCommand cmd = new SqlCommand();

				cmd.CommandText = "[up_init_get_all_objects]";
				cmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, "", DataRowVersion.Current, null));
				cmd.Parameters.Add(new SqlParameter("@inServerName", SqlDbType.NVarChar, 200)).Value = inStrServerName;
				cmd.Parameters.Add(new SqlParameter("@inDBName", SqlDbType.NVarChar, 200)).Value = inStrDBName;
				cmd.Parameters.Add(new SqlParameter("@inUserName", SqlDbType.NVarChar, 200)).Value = inStrDBUserName;
				cmd.Parameters.Add(new SqlParameter("@inPassword", SqlDbType.NVarChar, 200)).Value = inStrPassword;
				cmd.Parameters.Add(new SqlParameter("@inIsNTAuthentication", SqlDbType.Bit, 1)).Value = inStrNTAuthentication;
				cmd.Parameters.Add(new SqlParameter("@inVersion", SqlDbType.Int)).Value = inIDBVersion;
				
				cmd.Connection = m_Connection;
				cmd.CommandTimeout = m_aTimeOut;
				cmd.CommandType = CommandType.StoredProcedure;

				SqlDataAdapter da = new SqlDataAdapter(cmd);
				// The procedure's ten result sets arrive as Table, Table1 … Table9 in order; each
				// mapping sends one to a typed table and renames its columns. Reordering the
				// procedure's SELECTs would put rows in the wrong tables.
				DataTableMapping tm = da.TableMappings.Add("Table", "ITables");
				tm.ColumnMappings.Add("TABLE_NAME", "TableName");

				tm = da.TableMappings.Add("Table1", "IView");
				tm.ColumnMappings.Add("VIEW_NAME", "ViewName");

				tm = da.TableMappings.Add("Table2", "IProcedure");
				tm.ColumnMappings.Add("PROCEDURE_NAME", "RoutineName");

				tm = da.TableMappings.Add("Table3", "IFunction");
				tm.ColumnMappings.Add("FUNCTION_NAME", "FunctionName");

				tm = da.TableMappings.Add("Table4", "ICheckConstraint");
				tm.ColumnMappings.Add("TABLE_NAME", "TableName");
				tm.ColumnMappings.Add("CHECK_CONSTRAINT_NAME", "CheckConstraintName");

				tm = da.TableMappings.Add("Table5", "IForeignKeyConstraint");
				tm.ColumnMappings.Add("TABLE_NAME", "TableName");
				tm.ColumnMappings.Add("FOREIGN_KEY_NAME", "ForeignKeyConstraintName");

				tm = da.TableMappings.Add("Table6", "IPrimeryKeyConstraint");
				tm.ColumnMappings.Add("TABLE_NAME", "TableName");
				tm.ColumnMappings.Add("PRIMARY_KEY_NAME", "PrimeryKeyConstraintName");

				tm = da.TableMappings.Add("Table7", "IUniqueConstraint");
				tm.ColumnMappings.Add("TABLE_NAME", "TableName");
				tm.ColumnMappings.Add("UNIQUE_NAME", "UniqueConstraintName");
				tm.ColumnMappings.Add("UNIQUE_TYPE", "UniqueTypeBase");

				tm = da.TableMappings.Add("Table8", "ITriggerConstraint");
				tm.ColumnMappings.Add("TABLE_NAME", "TableName");
				tm.ColumnMappings.Add("TRIGGER_NAME", "TriggerConstraintName");

				tm = da.TableMappings.Add("Table9", "IIndexConstraint");
				tm.ColumnMappings.Add("TABLE_NAME", "TableName");
				tm.ColumnMappings.Add("INDEX_NAME", "IndexConstraintName");

				da.Fill(aDataSet);

				ApplicationLog.WriteTrace("Init Fill schema entry completed successfully");
				LogAllObjects(aDataSet);

				// Select with an empty filter returns all rows, sorted here by name (or by table
				// name, then constraint name), so tmpDataSet receives each kind in that order.
				// MissingSchemaAction.Add lets the merge create any missing columns.
				tmpDataSet.Merge(aDataSet.ITables.Select(string.Empty, aDataSet.ITables.TableNameColumn.ColumnName + " ASC"),true,MissingSchemaAction.Add);
				tmpDataSet.Merge(aDataSet.IView.Select(string.Empty, aDataSet.IView.ViewNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				tmpDataSet.Merge(aDataSet.IProcedure.Select(string.Empty, aDataSet.IProcedure.RoutineNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				tmpDataSet.Merge(aDataSet.IFunction.Select(string.Empty, aDataSet.IFunction.FunctionNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				tmpDataSet.Merge(aDataSet.ICheckConstraint.Select(string.Empty, aDataSet.ICheckConstraint.TableNameColumn.ColumnName + "," + aDataSet.ICheckConstraint.CheckConstraintNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				tmpDataSet.Merge(aDataSet.IForeignKeyConstraint.Select(string.Empty, aDataSet.IForeignKeyConstraint.TableNameColumn.ColumnName + "," + aDataSet.IForeignKeyConstraint.ForeignKeyConstraintNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				tmpDataSet.Merge(aDataSet.IPrimeryKeyConstraint.Select(string.Empty, aDataSet.IPrimeryKeyConstraint.TableNameColumn.ColumnName + "," + aDataSet.IPrimeryKeyConstraint.PrimeryKeyConstraintNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				tmpDataSet.Merge(aDataSet.ITriggerConstraint.Select(string.Empty, aDataSet.ITriggerConstraint.TableNameColumn.ColumnName + "," + aDataSet.ITriggerConstraint.TriggerConstraintNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				tmpDataSet.Merge(aDataSet.IIndexConstraint.Select(string.Empty, aDataSet.IIndexConstraint.TableNameColumn.ColumnName + "," + aDataSet.IIndexConstraint.IndexConstraintNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				tmpDataSet.Merge(aDataSet.IUniqueConstraint.Select(string.Empty, aDataSet.IUniqueConstraint.TableNameColumn.ColumnName + "," + aDataSet.IUniqueConstraint.UniqueConstraintNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);

				ApplicationLog.WriteTrace("Init Merge schema entry completed successfully");

				// These passes run before the relations are created, because adding a relation
				// checks the existing rows.
				ClearNullObject(tmpDataSet);
				ClearDoubleObject(tmpDataSet);
				ClearUncorrectForeignKeyObject(tmpDataSet);

				ApplicationLog.WriteTrace("Init Relation schema entry");

				allObjects.Merge(tmpDataSet);
				// Each relation uses its default constraints: a unique key on ITables.TableName
				// and a foreign key on the constraint table. Add throws if a table name repeats or
				// a constraint row names a table missing from ITables. Nested makes XML output
				// place constraint rows inside their table element.
				allObjects.Relations.Add(TABLES_CHECK_RELATION, allObjects.ITables.TableNameColumn, allObjects.ICheckConstraint.TableNameColumn).Nested = true;
				allObjects.Relations.Add(TABLES_FOREIGN_KEY_RELATION, allObjects.ITables.TableNameColumn, allObjects.IForeignKeyConstraint.TableNameColumn).Nested = true;
				allObjects.Relations.Add(TABLES_PRIMERY_KEY_RELATION, allObjects.ITables.TableNameColumn, allObjects.IPrimeryKeyConstraint.TableNameColumn).Nested = true;
				allObjects.Relations.Add(TABLES_UNIQUE_RELATION, allObjects.ITables.TableNameColumn, allObjects.IUniqueConstraint.TableNameColumn).Nested = true;
				allObjects.Relations.Add(TABLES_TRIGGER_RELATION, allObjects.ITables.TableNameColumn, allObjects.ITriggerConstraint.TableNameColumn).Nested = true;
				allObjects.Relations.Add(TABLES_INDEX_RELATION, allObjects.ITables.TableNameColumn, allObjects.IIndexConstraint.TableNameColumn).Nested = true;

				// Copies each unique constraint's type from the base column into the compare
				// column, so both begin with the same value.
				if (allObjects.IUniqueConstraint != null && allObjects.IUniqueConstraint.Count > 0 )
				{
					foreach (DBDSInitAllObjects.IUniqueConstraintRow icn in allObjects.IUniqueConstraint.Rows)
					{
						icn.UniqueTypeCompare = icn.UniqueTypeBase;
					}
				}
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
			if (allObjects != null)
			{
				ApplicationLog.WriteTrace("Init succeeded.");
			}

			return allObjects;
		}
		#endregion
	}
}
