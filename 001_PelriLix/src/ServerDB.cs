/*
 * Holds one database server's connection settings (server, credentials, authentication mode,
 * selected database, version and collation) together with cached database and archived-version
 * tables, and connects through DBUtil. The ServerName, UserName and Password setters clear the
 * login flag, so changing any of them requires a new Connect. Connect and ReConnect put back the
 * previous state if DBUtil.Connect throws. SaveServerSettings and RestoreServerSettings snapshot
 * connection state and bring it back. GetVersionName turns the current version number into a
 * display name taken from the archived version table.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
namespace PelriLix {
	//Server DataBase Class- Servr name and Database name
	[Serializable]
	internal class ServerDB
	{

		//Data
		private string m_ServerName;
		/// <summary>
		/// Selected database; Connect clears it, while ReConnect keeps it.
		/// </summary>
		private string m_DBName;
		private string m_UserName;
		private string m_Password;
		/// <summary>
		/// True only after a successful Connect or ReConnect; reset by the ServerName, UserName and
		/// Password setters and by Disconnect.
		/// </summary>
		private bool m_IsLogin;
		private bool m_IsNTAuthentication;
		private int  m_IDBVersion;
		/// <summary>
		/// Database list returned by DBUtil.Connect; null until the first successful connect.
		/// </summary>
		private System.Collections.Hashtable m_DBList;
		private string m_strDBCollation;
		private ConnectionType  m_enConnectionType;
		//for live database. not used when restoring an empty database.
		private Storage.DBDSDataBaseList.DBListDataTable m_dtDBList;
		private Storage.DBDSArchivedVersion.ArchivedVersionDataTable m_dtArchivedVersionDataBaseList;
		/// <summary>
		/// Table GetVersionName searches by version number; it must be set whenever DBVersion is
		/// nonzero.
		/// </summary>
		private Storage.DBDSArchivedVersion.ArchivedVersionDataTable m_dtArchivedVersionVersionList;
		//PelriLixr Part- DBMan Core
		private DataBaseType m_EnDataBaseType;
		
		//**************************************
		private bool m_bCaseSensetivity;
		/// <summary>
		/// Defaults to Util.MAIN_OWNER_DATABASE in the parameterless constructor.
		/// </summary>
		private string m_DBOwner;
		private Storage.DBDSTableDetail m_DSTableDetail;

		public Storage.DBDSTableDetail ServerDetail
		{
			get
			{
				return m_DSTableDetail;
			}
			set
			{
				m_DSTableDetail = value;
			}
		}


		public string DBOwner
		{
			get
			{
				return m_DBOwner;
			}
			set
			{
				m_DBOwner = value;
			}
		}

		public Storage.DBDSColumnDetail ColumnDetail
		{
			get
			{
				return m_DSColumnDetail;
			}
			set
			{
				m_DSColumnDetail = value;
			}
		}

		public bool CaseSensetivity
		{
			get
			{
				return m_bCaseSensetivity;
			}
			set
			{
				m_bCaseSensetivity = value;
			}

		}

		private Storage.DBDSColumnDetail m_DSColumnDetail;

		//**************************************
		//Constructor 
		public ServerDB()
		{
			m_ServerName="";
			m_DBName="";
			m_UserName ="";
			m_Password="";
			m_DBList =null;
			m_IsNTAuthentication=true;
			m_IDBVersion=0;
			m_strDBCollation="Hebrew_CS_AI";
			m_IsLogin = false;
			m_enConnectionType=ConnectionType.Live;
			m_dtArchivedVersionDataBaseList= null;
			m_dtArchivedVersionVersionList = null;
			m_dtDBList=null;
			m_EnDataBaseType=DataBaseType.SqlServer;
			//**************************************
			m_bCaseSensetivity = true;
			m_DSColumnDetail = new Storage.DBDSColumnDetail();
			m_DSTableDetail = new Storage.DBDSTableDetail();
			m_DBOwner = Util.MAIN_OWNER_DATABASE;

		}
		/// <summary>
		/// Builds a new ServerDB with the connection fields and DataTable.Copy copies of the three
		/// tables, so later edits to this object's tables do not reach the snapshot. DBList,
		/// DBOwner, case sensitivity, database type and the detail datasets are not copied and keep
		/// the constructor defaults in the snapshot.
		/// </summary>
		public ServerDB SaveServerSettings()
		{
			ServerDB tSavedServerDB=new ServerDB();
			tSavedServerDB.m_ServerName	= this.m_ServerName;
			tSavedServerDB.m_DBName	= this.m_DBName;
			tSavedServerDB.m_UserName	= this.m_UserName;
			tSavedServerDB.m_Password	= this.m_Password;
			tSavedServerDB.m_IsNTAuthentication= this.m_IsNTAuthentication;
			tSavedServerDB.m_IDBVersion = this.m_IDBVersion;
			tSavedServerDB.m_strDBCollation = this.m_strDBCollation;
			tSavedServerDB.m_IsLogin = this.m_IsLogin;
			tSavedServerDB.m_enConnectionType=this.m_enConnectionType;
			if (m_dtDBList == null)
			{
				tSavedServerDB.m_dtDBList = null;
			}
			else
			{
				tSavedServerDB.m_dtDBList = (Storage.DBDSDataBaseList.DBListDataTable)m_dtDBList.Copy();
			}
			if (m_dtArchivedVersionDataBaseList == null)
			{
				tSavedServerDB.m_dtArchivedVersionDataBaseList = null;
			}
			else
			{
				tSavedServerDB.m_dtArchivedVersionDataBaseList =  (Storage.DBDSArchivedVersion.ArchivedVersionDataTable)m_dtArchivedVersionDataBaseList.Copy();
			}
			if (m_dtArchivedVersionVersionList == null)
			{
				tSavedServerDB.m_dtArchivedVersionVersionList = null;
			}
			else
			{
				tSavedServerDB.m_dtArchivedVersionVersionList = (Storage.DBDSArchivedVersion.ArchivedVersionDataTable)m_dtArchivedVersionVersionList.Copy();
			}
			return tSavedServerDB;
		}

		/// <summary>
		/// The three tables are assigned by reference, so after a restore this object shares them
		/// with inServerDB. m_DBList is not restored and keeps its current value.
		/// </summary>
		public void RestoreServerSettings(ServerDB inServerDB)
		{
			this.m_ServerName = inServerDB.m_ServerName;
			this.m_DBName =	inServerDB.m_DBName;
			this.m_UserName	= inServerDB.m_UserName;
			this.m_Password	= inServerDB.m_Password;
			this.m_IsNTAuthentication= inServerDB.m_IsNTAuthentication;
			this.m_IDBVersion = inServerDB.m_IDBVersion;
			this.m_strDBCollation = inServerDB.m_strDBCollation;
			this.m_IsLogin = inServerDB.m_IsLogin;
			this.m_enConnectionType = inServerDB.m_enConnectionType;
			this.m_dtDBList = inServerDB.m_dtDBList;
			this.m_dtArchivedVersionDataBaseList = inServerDB.m_dtArchivedVersionDataBaseList;
			this.m_dtArchivedVersionVersionList = inServerDB.m_dtArchivedVersionVersionList;
		}
		/// <summary>
		/// Only server and credentials are set; DBName stays empty and everything else keeps the
		/// parameterless defaults.
		/// </summary>
		public ServerDB(string in_ServerName,string in_UserName,string in_Password):this()
		{
			m_ServerName=in_ServerName;
			m_UserName=in_UserName;
			m_Password=in_Password;
		}
		
		//Properties
		public string ServerName
		{
			set					
			{
				// A different server invalidates the current login.
				m_IsLogin=false;
				m_ServerName=value;
			}
			get					
			{
				return m_ServerName;
			}
		}
		public string DBName
		{
			set					
			{
				// Unlike the credential setters, choosing a database leaves the login flag
				// unchanged.
				m_DBName = value;	
			}
			get					
			{
				return m_DBName;
			}
		}
		public string UserName
		{
			set					
			{
				m_IsLogin=false;
				m_UserName = value;	
			}
			get					
			{
				return m_UserName;
			}
		}
		public string Password
		{
			set					
			{
				m_IsLogin=false;
				m_Password = value;	
			}
			get					
			{
				return m_Password;
			}
		}
		public bool IsNTAuthentication
		{
			set					
			{
				m_IsNTAuthentication = value;	
			}
			get					
			{
				return m_IsNTAuthentication;
			}
		}
		public string DBCollation
		{
			set					
			{
				// Every "_CI_" becomes "_CS_", so "Latin1_General_CI_AS" is stored as
				// "Latin1_General_CS_AS". A non-empty result sets case sensitivity to true;
				// nothing here ever sets it back to false.
				m_strDBCollation = (String)Regex.Replace(value,"_CI_","_CS_");	
				if (m_strDBCollation!=null && m_strDBCollation!=String.Empty)
				{
					m_bCaseSensetivity = true;
				}
			}
			get					
			{
				return m_strDBCollation;
			}
		}
		public int DBVersion
		{
			set					
			{
				m_IDBVersion = value;	
			}
			get					
			{
				return m_IDBVersion;
			}
		}

		public bool IsLogin
		{
			set					
			{
				m_IsLogin = value;	
			}
			get					
			{
				return m_IsLogin;
			}
		}
		/// <summary>
		/// Read-only; only Connect and ReConnect replace it.
		/// </summary>
		public System.Collections.Hashtable DBList
		{
			get					
			{
				return m_DBList;
			}
		}

		public ConnectionType GetConnectionType
		{
			set					
			{
				m_enConnectionType = value;	
			}
			get					
			{
				return m_enConnectionType;
			}
		}
		public Storage.DBDSDataBaseList.DBListDataTable DataBaseList
		{
			set					
			{
				m_dtDBList = value;	
			}
			get					
			{
				return m_dtDBList;
			}
		}
		public Storage.DBDSArchivedVersion.ArchivedVersionDataTable ArchivedVersionDataBaseList
		{
			set					
			{
				m_dtArchivedVersionDataBaseList = value;	
			}
			get					
			{
				return m_dtArchivedVersionDataBaseList;
			}
		}
		public Storage.DBDSArchivedVersion.ArchivedVersionDataTable ArchivedVersionVersionList
		{
			set					
			{
				m_dtArchivedVersionVersionList = value;	
			}
			get					
			{
				return m_dtArchivedVersionVersionList;
			}
		}
		public DataBaseType EnDataBaseType
		{
			get
			{
				return m_EnDataBaseType;
			}
			set
			{
				m_EnDataBaseType = value;
			}
		}

		//Methods
		public System.Collections.Hashtable Connect()
		{
			// The old name, login flag and list are kept so that a throwing DBUtil.Connect leaves
			// the object as it was. On success DBName stays null, so a database has to be selected
			// again.
			String  tDBName = m_DBName;
			bool	tIsLogin = m_IsLogin;
			System.Collections.Hashtable tOldDBList	= 	m_DBList;
			// While DBUtil.Connect runs, IsLogin reads false and DBList reads null.
			m_DBName = null; m_DBList = null; m_IsLogin = false;
			try
			{
				m_DBList = DBUtil.Connect(m_ServerName, m_UserName, m_Password, m_IsNTAuthentication, true);
			}
			catch(System.Exception ex)
			{
				m_IsLogin = tIsLogin;	m_DBName =	tDBName;	m_DBList = tOldDBList;
				throw ex;
			}
			// Reached only when DBUtil.Connect returned without throwing.
			m_IsLogin = true;

			return m_DBList;
		}

		public System.Collections.Hashtable ReConnect()
		{
			// Works like Connect, but passes false as the last argument to DBUtil.Connect and
			// keeps m_DBName, so the selected database survives the reconnect.
			String  tDBName = m_DBName;
			bool	tIsLogin = m_IsLogin; 
			System.Collections.Hashtable tOldDBList	= 	m_DBList;
			m_DBList = null; m_IsLogin = false;
			try
			{
				m_DBList = DBUtil.Connect(m_ServerName, m_UserName, m_Password, m_IsNTAuthentication, false);
			}	
			catch(System.Exception ex)
			{
				m_IsLogin = tIsLogin; m_DBName = tDBName; m_DBList = tOldDBList;
				throw ex;
			}
			m_IsLogin = true;
			return m_DBList;
		}
		/// <summary>
		/// The login flag is cleared only after DBUtil.Disconnect returns; m_DBList keeps the last
		/// list.
		/// </summary>
		public void Disconnect()
		{
			DBUtil.Disconnect();
			m_IsLogin = false;
		}
		
		public String VersionName
		{
			get
			{
				return GetVersionName();
			}
		}

		/// <summary>
		/// Version 0 means no version and yields an empty string without reading the table.
		/// Otherwise, a row with a time of 14:30 and the label "Beta" gives the short date, then
		/// "(14:30)" from the invariant "t" format, then " Beta". A label with no date gives "
		/// Beta" with a leading space, and a version with no row gives an empty string.
		/// </summary>
		public string GetVersionName()
		{
			if (DBVersion == 0)
			{
				return String.Empty;
			}
			String VersionName = String.Empty;
			
			Storage.DBDSArchivedVersion.ArchivedVersionRow tRow = ArchivedVersionVersionList.FindByVersion(DBVersion);
			if (tRow != null)
			{
				if (!tRow.IsVersionDateNull())
				{
					VersionName = tRow.VersionDate.ToShortDateString()
						+ "(" + tRow.VersionDate.ToString("t",DateTimeFormatInfo.InvariantInfo) + ")";
				}
				if (!tRow.IsLabelNull() && tRow.Label != String.Empty)
				{
					VersionName = VersionName + " " + tRow.Label;
				}
				// Logged only when a row exists but has neither a date nor a non-empty label.
				if (VersionName == String.Empty)
				{
					ApplicationLog.WriteError("GetVersionName() gets empty version name");
				}
			}


			return VersionName;
		}

		#region clone

		/// <summary>
		/// Copies only database name, owner, version and collation; server, credentials and tables
		/// stay at their defaults. The collation goes through the DBCollation setter, so "_CI_" is
		/// rewritten again and case sensitivity is set when the collation is non-empty.
		/// </summary>
		public ServerDB Clone()
		{
			ServerDB retSrvDB = new ServerDB();
			retSrvDB.DBName = this.DBName;
			retSrvDB.DBOwner = this.DBOwner;
			retSrvDB.DBVersion = this.DBVersion;
			retSrvDB.DBCollation = this.DBCollation; 
			return retSrvDB;
		}

		#endregion

		public bool IsRestoreLiveDBSettings()
		{

			// True only for a non-empty server name on a Live connection.
			if (ServerName!=null && ServerName != string.Empty && GetConnectionType==ConnectionType.Live)
				return true;
			else
				return false;
		}

	}

	public class DBNotConnectException : Exception
	{
		public DBNotConnectException()
		{
		}
		
		public DBNotConnectException(string strMessage)
			: base(strMessage)
		{
		}

	}
}
