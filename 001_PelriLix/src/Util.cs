/*
 * Static helper class shared by the whole program: it holds the process-wide names, messages,
 * paths and option flags that LoadSettings fills from the .config appSettings and from
 * HKEY_LOCAL_MACHINE, and the other members read those statics afterwards. Alongside them sit
 * stateless helpers that join DataTable columns or row arrays into delimited strings, filter or
 * copy rows through DataTable.Select expressions, and convert between "yes"/"no", numbers and
 * booleans. Comparison helpers prune a DBDSInitAllObjects data set by CompareStatus bits and map
 * those bits to one status or a display color. The rest wraps outside calls: SQL Server edition
 * and version lookups cached in static fields, dependency queries through SQLDataManager, web
 * service proxies, a mailto launch, a SQL Namespace COM dialog, and Win32 calls that raise report
 * browser windows. Nearly all state is public static and no member takes a lock, so any caller may
 * overwrite it at any time.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PelriLix.Storage;
using PelriLix.LicenseGeneratorWS;
using PelriLix.AdsRetrieverWS;
using System.Threading;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Data.Sql;
using SQLNS;
using SQLDMO;
using Extreme.Framework.Security;


namespace PelriLix
{
	/// <summary>
	/// Summary description for Util.
	/// </summary>
	internal class Util
	{
		#region

		/// <summary>
		/// Flags for positioning the window
		/// </summary>
		[Flags]
		public enum WindowPosition
		{
			/// <summary>
			/// Retains the size
			/// </summary>
			SWP_NOSIZE = 0x0001,
			/// <summary>
			/// Retains the position
			/// </summary>
			SWP_NOMOVE = 0x0002,
			/// <summary>
			/// Shows the window
			/// </summary>
			SWP_SHOWWINDOW = 0x0040
		}

		/// <summary>
		/// Window placement within windows Z Order placement
		/// </summary>
		public enum WindowPlacement
		{
			/// <summary>
			/// Places the window above all non-topmost windows, behind all topmost windows.
			/// </summary>
			HWD_NOTOPMOST = -2,
			/// <summary>
			/// Places the window above all non-topmost windows. 
			/// </summary>
			HWD_TOPMOST = -1,
			/// <summary>
			/// Places the window at the top of the Z order. 
			/// </summary>
			HWD_TOP = 0,
			/// <summary>
			/// Places the window at the bottom of the Z order. 
			/// </summary>
			HWD_BOTTOM = 1
		}

		/// <summary>
		/// Called by EnumWindows for each top-level window; returning false stops the enumeration.
		/// </summary>
		public delegate bool CallBack(IntPtr hwnd, int lParam);

		/// <summary>
		/// Enumerates all top-level windows
		/// </summary>
		/// <param name="x">callback called for each window</param>
		/// <param name="y">value passed to the callback</param>
		/// <returns>If the function succeeds, the return value is nonzero.</returns>
		[DllImport("user32", EntryPoint = "EnumWindows")]
		private static extern int EnumWindows(CallBack x, int y);

		/// <summary>
		/// Get the window text of the windows
		/// </summary>
		/// <param name="hWnd">handle to the window</param>
		/// <param name="text">Text contained within the window</param>
		/// <param name="count">length of the window</param>
		/// <returns>If the function succeeds, the return value is the length, in characters, of the copied string, not including the terminating null character. If the window has no title bar or text, if the title bar is empty, or if the window or control handle is invalid, the return value is zero. </returns>
		[DllImport("user32.dll", EntryPoint = "GetWindowText")]
		private static extern int GetWindowText(int hWnd, System.Text.StringBuilder text, int count);

		/// <summary>
		/// Retrieves the name of the class to which the specified window belongs.
		/// </summary>
		/// <param name="h">The class name and a handle to the window.</param>
		/// <param name="s">The string buffer for the class name.</param>
		/// <param name="nMaxCount">The length of the class name string to copy to the string buffer</param>
		/// <returns>If the function succeeds, the return value is the number of characters copied to the buffer, not including the terminating null character; otherwise, it is zero.</returns>
		[DllImport("User32.Dll", EntryPoint = "GetClassName")]
		public static extern void GetClassName(int h, System.Text.StringBuilder s, int nMaxCount);

		/// <summary>
		/// Sets the active window
		/// </summary>
		/// <param name="hwnd">Handle to the window</param>
		/// <returns>If the function succeeds, the return value is nonzero.</returns>
		[DllImport("user32", EntryPoint = "SetActiveWindow")]
		public static extern int SetActiveWindow(int hwnd);

		/// <summary>
		/// Brings the window to the top
		/// </summary>
		/// <param name="hwnd">Handle to the window</param>
		/// <returns>If the function succeeds, the return value is nonzero.</returns>
		[DllImport("user32", EntryPoint = "BringWindowToTop")]
		public static extern bool BringWindowToTop(int hwnd);

		/// <summary>
		/// Sets the position structure of the window.
		/// </summary>
		/// <param name="hWnd">Handle to the window</param>
		/// <param name="hWndInsertAfter">The window to be placed above the window.</param>
		/// <param name="X">The new position of the window.</param>
		/// <param name="Y">The new position of the window</param>
		/// <param name="cx">The new width of the window</param>
		/// <param name="cy">The new height of the window</param>
		/// <param name="wFlags">Window position flags</param>
		/// <returns>If the function succeeds, the return value is nonzero.</returns>
		[DllImport("user32", EntryPoint = "SetWindowPos")]
		public static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, int wFlags);
		#endregion


		#region Constant
		private const int ERROR_SUCCESS = 0;

		private const int INTERNET_OPEN_TYPE_DIRECT = 1;
		private const int INTERNET_SERVICE_FTP = 1;


		/// <summary>
		/// Separator for the type-name lists LoadSettings splits and for m_strRegisteredServers in
		/// FillComboFromManuallyRegisteredServerList; changing it changes how both stored strings
		/// are read.
		/// </summary>
		public const string CONST_DELIMITER = ",";

		#endregion
		#region Registry Key Constants



		public const string REG_SUBKEY_MS_DOTNET_FRAMEWORK = @"SOFTWARE\Microsoft\.NETFramework\policy";
		public const string REG_SUBKEY_SQLSERVER_2000 = @"SOFTWARE\Microsoft\Microsoft SQL Server\80\Tools\ClientSetup";
        public const string REG_SUBKEY_SQLSERVER_2005 = @"SOFTWARE\Microsoft\Microsoft SQL Server\90\Tools\ClientSetup";
        public const string REG_SUBKEY_CONTROL_DB = @"SOFTWARE\Extreme Technologies\garraNo";
		/// <summary>
		/// HKEY_LOCAL_MACHINE path holding the log, trace and registered-server values that
		/// LoadSettings reads using the REG_SUBKEY_DBSETTING_* value names below.
		/// </summary>
		public const string REG_SUBKEY_DBSETTING = @"SOFTWARE\Extreme Technologies\garraNo\DB Setting";

		/// <summary>
		/// Value names under REG_SUBKEY_DBSETTING. LogEnabled and TracingEnabled are read as
		/// numbers through getBoolRegistryValue, LogLevel and TraceLevel as integers cast to
		/// TraceLevel, and the switch name, trace file and description as plain strings.
		/// </summary>
		public const string REG_SUBKEY_DBSETTING_TRACING_ENABLED = @"TracingEnabled";
		public const string REG_SUBKEY_DBSETTING_TRACING_SWITCH_NAME = @"TracingSwitchName";
		public const string REG_SUBKEY_DBSETTING_TRACE_FILE = @"TraceFile";
        public const string REG_SUBKEY_DBSETTING_TRACE_LEVEL = @"TraceLevel";
		public const string REG_SUBKEY_DBSETTING_TRACE_SWITCH_DESCRIPTION = @"TraceSwitchDescription";
		public const string REG_SUBKEY_DBSETTING_REGISTERED_SERVERS = @"RegisteredServers";
		public const string REG_SUBKEY_DBSETTING_LOGGING_ENABLED = @"LogEnabled";
		public const string REG_SUBKEY_DBSETTING_LOGGING_LEVEL = @"LogLevel";
		public const string ENTER_SERVER_NAME = @"Please enter the server name";
        public const string REGISTRY_APP_ENTRY_NAME = "garraNo";
		public const string EDITION_PROFESSIONAL = "garraNo Professional Edition";
        public const string EDITION_STANDARD = "garraNo Standard Edition";
        public const string EDITION_FREEWARE = "garraNo Freeware Edition";

		/// <summary>
		/// LoadSettings reads these same names as literal text from its options subkey, so renaming
		/// a value means changing both places.
		/// </summary>
		public const string REG_SUBKEY_DBSETTING_DEFAULT_NUMERIC = @"DefaultNumeric";
		public const string REG_SUBKEY_DBSETTING_DEFAULT_BINARY = @"DefaultBinary";
		public const string REG_SUBKEY_DBSETTING_DEFAULT_STRING = @"DefaultString";
		public const string REG_SUBKEY_DBSETTING_DEFAULT_DATETIME = @"DefaultDatetime";

		public const string REG_SUBKEY_DBSETTING_DATA_DEFAULT_NUMERIC = @"DataDefaultNumeric";
		public const string REG_SUBKEY_DBSETTING_DATA_DEFAULT_BINARY = @"DataDefaultBinary";
		public const string REG_SUBKEY_DBSETTING_DATA_DEFAULT_STRING = @"DataDefaultString";
		public const string REG_SUBKEY_DBSETTING_DATA_DEFAULT_DATETIME = @"DataDefaultDatetime";

		public const string REG_SUBKEY_DBSETTING_DATA_ROWS_THRESHOLD = @"DataRowsThreshold";
		public const string REG_SUBKEY_DBSETTING_CHECK_ROWS_THRESHOLD = @"CheckRowsThreshold";
		public const string REG_SUBKEY_DBSETTING_CHECK_COLUMNSORDER = @"CheckColumnsOrder";
		public const string REG_SUBKEY_DBSETTING_CHECK_PK_COMPATIBILITY = @"CheckPKCompatibility";

		public const string REG_EXTREME_REGISTRATION_URL = @"RegistrationURL";
		public const string REG_SQLSERVER_SQLPATH = @"SQLPath";


		/// <summary>
		/// Only LOCAL_SERVER_ALIAS_NAME is checked in this class: FillComboFromDMOServerList
		/// compares the upper-cased server name with it and shows the machine name instead.
		/// </summary>
		public const string LOCAL_SERVER_ALIAS_NAME = "(LOCAL)";
		public const string LOCAL_SERVER_ALIAS_NAME1 = ".";
		public const string LOCAL_SERVER_ALIAS_NAME2 = "127.0.0.1";

		#endregion
		#region Constant Definition

		public const int SQLSERVER_MAJOR_VERSION = 8; // SQLSERVER 2000 is 8,SQLSERVER 2005 is 9

        /// <summary>
        /// Handed to the SymmCrypto instance in the Crypto field; being a const, it is in place
        /// before that static initializer runs.
        /// </summary>
        public const string ENCRYPTION_KEY = "<encryption-key>";
		public const string ENCRYPTION_VEKTOR_INITION = "<initial-vector>";
		
		public const string LICENSE_ERROR_MESSAGE = "Cannot locate a valid license.\nUnable to load garraNo application.\nPlease contact sales@vendor.example in order to obtain a license.";

        public const string DOTNET_FW_ERROR_MESSAGE = @"Microsoft .net Framework 2.0 had been detected on your machine.

In order to use garraNo, please follow the instructions below 
 1. Download garraNo for SQL Server 2005 and extract it in a local directory.
 2. Upgrade garraNo client only, by running the installation from the <extracted path>\client directory.
 3. Start garraNo. 

 garraNo for SQL Server 2005 package can be downloaded from : ";

        public const string GARRANO_FOR_DOTNET_FRAMEWORK_2 = "http://www.vendor.example/products/Activate.aspx";

		/// <summary>
		/// Zero also marks the cached version in SQLServerVersion as not yet fetched, so a server
		/// that reports 0 is queried again on every call.
		/// </summary>
		public const int DEFAULT_DATABASE_VERSION = 0;

		//web service credentials
		private const string WS_CO_USERNAME = "<ws-username>";
		private const string WS_CO_PASSWORD = "<ws-password>";

		/// <summary>
		/// In milliseconds, assigned to the Timeout of both web service proxies; a test call with
		/// no answer within this time fails, so IsConnectedToInternet can block this long before it
		/// returns false.
		/// </summary>
		private const int WS_CONNECTION_TIMEOUT = 20000; //20 seconds 

        //sql edition
        public const string SQL_VERSION_DESKTOP_EDITION = "Desktop Engine";
        public const string SQL_VERSION_ENTERPRISE_EDITION = "Enterprise Edition";
		#endregion



		#region Comparison relation types
		/// <summary>
		/// Each label carries a leading and trailing space so it can be placed straight between two
		/// operands, e.g. "a" + RELATION_IN + "b" gives "a IN b".
		/// </summary>
		public const string RELATION_EQUALS = " EQUALS ";
		public const string RELATION_GREATER = " GREATER THEN ";
		public const string RELATION_GREATER_OR_EQUALS = " GREATER THEN or EQUALS TO ";
		public const string RELATION_LOWER = " LOWER THEN ";
		public const string RELATION_LOWER_OR_EQUALS = " LOWER THEN or EQUALS TO ";
		public const string RELATION_DIFFERENT = " DIFFERENT FROM ";
		public const string RELATION_NOT_IN = " NOT IN ";
		public const string RELATION_IN = " IN ";
		#endregion

		#region Initialization argument types
		/// <summary>
		/// Each prefix ends in a colon, and the digit 1 or 2 ties it to the base or the compared
		/// side, matching the INIT_BASE_ and INIT_COMPARED_ names; the value follows the prefix in
		/// the same argument.
		/// </summary>
		public const string INIT_BASE_SERVER = "-srv1:";
		public const string INIT_COMPARED_SERVER = "-srv2:";
		public const string INIT_BASE_DB = "-dbs1:";
		public const string INIT_COMPARED_DB = "-dbs2:";
		public const string INIT_BASE_USER = "-usr1:";
		public const string INIT_COMPARED_USER = "-usr2:";
		public const string INIT_BASE_PASSWORD = "-pwd1:";
		public const string INIT_COMPARED_PASSWORD = "-pwd2:";
		public const string INIT_BASE_AUTHENTICATION = "-ath1:";
		public const string INIT_COMPARED_AUTHENTICATION = "-ath2:";
		public const string INIT_MACRO_ACTION = "-actn:";
		public const string INIT_ACTION_ARCHIVE = "archive";
		public const string INIT_ACTION_COMPARE = "compare";
		public const string INIT_ACTION_MIGRATE = "migrate";
		#endregion

		#region E-mail
		/// <summary>
		/// URL-encoded line feed. SendEmail places its body into a mailto URL without encoding, so
		/// line breaks in a body must already be written as this token.
		/// </summary>
		public const string TOKEN_NEW_LINE = "%0A";
		private const string PRODUCT_INFORMATION_REQUEST_EMAIL_SUBJECT = "garraNo Professional edition information request";
		#endregion

		#region General
		/// <summary>
		/// Log and trace settings that LoadSettings reads from REG_SUBKEY_DBSETTING and then copies
		/// into QuadeRo.Util; changing these fields later does not reach the log until they are
		/// copied again.
		/// </summary>
		public static bool m_bTracingEnabled;
		public static string m_strTracingSwitchName;
		public static string m_strTraceFile;
        public static System.Diagnostics.TraceLevel m_enTracingTraceLevel;
		public static string m_strTraceSwitchDescription;
		/// <summary>
		/// Comma-separated server names exactly as stored in the registry;
		/// FillComboFromManuallyRegisteredServerList splits it and skips the empty pieces.
		/// </summary>
		public static string m_strRegisteredServers;
		public static bool m_bLogEnabled;
        public static System.Diagnostics.TraceLevel m_enLoggingTraceLevel;



		/// <summary>
		/// Lookup data for isSqlTypeConvertable: SqlConvertMatrix is a flat array with
		/// CONVERT_ROW_COUNT entries per compared type and MAX_ROW_COUNT bounds its index.
		/// LoadSettings does not set these three, so they must be filled before that method runs.
		/// </summary>
		public static int CONVERT_ROW_COUNT;
		public static int MAX_ROW_COUNT;
		public static bool[] SqlConvertMatrix;

		public static string m_strExnTextBoxOverflow;
		
		//registry id
		private static string SERVER_NAME = "SERVER_NAME";
		private static string DB_NAME = "DB_NAME";

		private static string TIME_OUT = "TIME_OUT";
		public static string IS_NT_AUTHENTICATION = "IS_NT_AUTHENTICATION";
		public static string IS_SQL_AUTHENTICATION_ONLY = "IS_SQL_AUTHENTICATION_ONLY";

		/// <summary>
		/// LoadSettings reads these two value names from its connection subkey; registry value
		/// names are matched without regard to case, so the differing case of "DB_Password" is of
		/// no consequence.
		/// </summary>
		private static string DB_USER_NAME = "DB_USER_NAME";
        //CR 932 add
        private static string DB_PASSWORD = "DB_Password";

		//Database server
		public static string m_strServerName;

		//DB name
		public static string m_strDBName;

		//sql authentication time out
		public static int m_strTimeOut;

		//sql authentication
		public static bool m_strIsNTAuthentication;
		public static bool m_BIsSqlAuthenticationOnly;

        //DB version CR-2006-00914
        public static string m_strDBVersion;

		//User Name to access server
        public static string m_strDBUserName;
        /// <summary>
        /// Repository login as LoadSettings reads it; SQLServerEdition and SQLServerVersion pass
        /// m_strServerName, m_strDBUserName, this password and m_strIsNTAuthentication to
        /// SQLDataManager.
        /// </summary>
        public static string m_strDBPASSWORD;


		//Applicaion Name
		public static string APPLICANION_NAME;
		/// <summary>
		/// APPLICANION_VERSION_REVISION goes through Convert.ToInt32, so an absent key gives 0;
		/// APPLICANION_NAME forms the caption prefix of SendEmail's message boxes.
		/// </summary>
		public static string APPLICANION_VERSION;
		public static int APPLICANION_VERSION_REVISION;

		public static string DEFAULT_COLLATION;

        #endregion

        #region Error Messages
        /// <summary>
        /// Ids loaded with Convert.ToInt32, so an absent key yields 0 and two absent ids compare
        /// equal to each other.
        /// </summary>
        public static int ID_ERROR_TABLE_NO_PK_IN_BASE;
        public static int ID_ERROR_TABLE_NO_PK_IN_COMPARE;
        public static string ERROR_TABLE_NO_PK;

        public static int ID_ERROR_TABLE_UNIDENTICAL_PK;
        public static string ERROR_TABLE_UNIDENTICAL_PK;

        public static string SAME_NAME_TABLES_IDENTICAL_DATA;
        public static string DIFFERENT_NAME_TABLES_IDENTICAL_DATA;
        #endregion

        #region Alerts
        /// <summary>
        /// Message texts from appSettings; each is null when its key is missing, since
        /// getAppSetting does not throw.
        /// </summary>
        public static string REQUIRES_SERVER_REGISTRATION;
		public static string ALERT_TABLE_EXCEEDING_ROW_THRESHOLD;
		public static string ALERT_PRIMARY_KEY_CHECK;
		public static string ALERT_ROW_NUMBER_CHECK;
		public static string ALERT_MIGRATE_TABLE_MULTI_COUNT;
		public static string ALERT_MIGRATE_TABLE_SINGLE_COUNT;
		public static string ALERT_TABLE_UNIQUE_KEY;
		public static string ALERT_TABLE_UNMATCHING_COLUMNS;
		public static string ALERT_TABLE_IS_MISSING;
		#endregion

		#region Paths

		/// <summary>
		/// Directory settings from appSettings; sendOnlineRequest joins RESOURCE_DEFAULT_DIRECTORY
		/// with a backslash and a file name.
		/// </summary>
		public static string LICENSE_KEY_DEFAULT_DIRECTORY;
        public static string RESOURCE_DEFAULT_DIRECTORY;


		//Path cosist of Packages current versions
		public static string SERVER_FILES_INSTALLATION_DIRECTORY;
		
		//name of Shared directory on garrano server
		public static string SERVER_INSTALLATION_SHARED_DIRECTORY_NAME;
		#endregion

		#region RegistryKeys
		/// <summary>
		/// Version key names under the .NET policy key; isFramework2Installed loops over this
		/// array, so it must be assigned first, and LoadSettings does not assign it.
		/// </summary>
		public static string[] m_strDotNetFWKeys;
		public static string m_strDefaultNumeric;
		public static string m_strDefaultBinary;
		public static string m_strDefaultString;

		/// <summary>
		/// Read from CheckColumnsOrder in the options subkey; like the other options it is true
		/// only for the exact text "yes".
		/// </summary>
		public static bool m_bColumnsOrder;
		public static string m_strDefaultDatetime;

		public static string m_strDefaultRegisrationUrl;
		public static string m_strSQLServerSetupPath;



		public static string REGISTRATION_ONLINE_MESSAGE;
		public static string REGISTRATION_MANUAL_MESSAGE;

        #endregion

        #region data comparison parameters

		/// <summary>
		/// Data comparison options: DataRowsThreshold goes through Convert.ToInt32, so a missing
		/// value gives 0 and non-numeric text throws out of LoadSettings; the two flags go through
		/// registryToBool.
		/// </summary>
		public static int m_IDataRowsThreshold;
		public static bool m_bCheckRowsThreshold;
		public static bool m_BCheckPKCompatibility;
        #endregion  

        #region Backup
        public static string PKG_NAME;
        public static string PKG_PASSWORD;
        #endregion

		#region SqlConnectionExceptions
		// Connection failed. 
		public static int CONNECTION_SERVER_FAILED;
 
		// Connection established but login failed.
		public static int CONNECTION_LOGIN_FAILED;
		#endregion

		#region Dependency ResourceKeys
		/// <summary>
		/// Strings from appSettings. IS_BACKUP_DATABASE, IS_ONE_SIDE_SCRIPT, SQL_SCRIPT_FILE and
		/// the FS_ and FT_ fields hold registry value names rather than values; LoadSettings reads
		/// the matching option values into the m_BIs* fields and m_strDBSqlScriptFile.
		/// </summary>
		public static string MAIN_RESOURCE_NAME;
		public static string UNIQUE_CONSTRAINT;
		public static string UNIQUE_INDEX;

		public static string BASE_DATABASE;
		public static string COMPARE_DATABASE;
		public static string IS_BACKUP_DATABASE;

		public static string FS_WHITE_SPACE;
		public static string FS_EMPTY_LINE;
		public static string FS_CASE;
		public static string FS_COMMENT;

		public static string FT_UNCHANGED;
		public static string FT_BASE_ONLY;
		public static string FT_COMPARE_ONLY;
		public static string FT_COLUMN_CHANGE;
		public static string FT_CHILD_CHANGE;
		public static string IS_ONE_SIDE_SCRIPT;
		public static string SQL_SCRIPT_FILE;

		//This members define variables used for predefined filter
		public static bool m_BIsIgnoreWhiteSpace;
		/// <summary>
		/// Predefined filter flags, each true only when its option reads "yes"; the FT_-based ones
		/// below match the five boolean parameters of GetCompareStatus.
		/// </summary>
		public static bool m_BIsIgnoreEmptyLine;
		public static bool m_BIsIgnoreCase;
		public static bool m_BIsIgnoreComment;

		public static bool m_BIsNoneChanged;
		public static bool m_BIsBaseChanged;
		public static bool m_BIsCompareChanged;
		public static bool m_BIsColumnChanged;
		public static bool m_BIsChildChanged;

		public static bool m_BIsBackupDatabase;
		public static bool m_BIsOneSideScript;
		public static string m_strDBSqlScriptFile;
		public static string m_strEncryptionMessage;



		/// <summary>
		/// Break characters that count parentheses and the equals sign along with whitespace and
		/// line ends; passed to String.Split, "a=(b)" would give "a", an empty piece, "b" and
		/// another empty piece.
		/// </summary>
		public static readonly char[] WhitespaceChars = new char[] 
				{  
					'\n', 
					'\r',
					' ', 
					'\x0009', 
					'\x000a', 
					'\x000c', 
					'\x000d',
					'(', 
					')', 
					'=' 
				};
		#endregion
		#region Comparison object release
		public static string DEFAULT_TMP_NAME;

		#endregion

		#region Encryption
		public static string ENCRYPTED_TEXT;
		#endregion

		#region Colors
		//Show Diff two different data;
		public static System.Drawing.Color DIFF_COLOR;
		/// <summary>
		/// Colors returned by GetTableColorByCompareStatus and GetColorByCompareStatus;
		/// LoadSettings does not assign them, so before they are set they hold Color.Empty.
		/// </summary>
		public static System.Drawing.Color CHILD_CHANGE_COLOR;
		public static System.Drawing.Color UNCHANGE_COLOR;
		public static System.Drawing.Color BASE_COLOR;
		public static System.Drawing.Color COMPARE_COLOR;
		#endregion

	

		#region Binary Expiration
		
		/// <summary>
		/// LoadSettings parses both with the invariant culture, so the setting must use an
		/// invariant format such as year-month-day, and a missing key makes DateTime.Parse throw.
		/// </summary>
		public static DateTime BINARY_EXPIRATION_DATE;
		public static DateTime BINARY_RELEASE_DATE;
		public static string BINARY_EXPIRATION_MESSAGE;
		#endregion

		#region Reporting
		//Side of a report row
		public const int REPORT_SIDE_BASE = 1;
		public const int REPORT_SIDE_COMPARE = 2;

		//System Reports Dir
		public static string REPORT_SUB_DIR;

		//Archive Path goes under report
		public static string APPLICATION_REPORTS_PATH;

		//Porject Archive
		public static string APPLICATION_REPORTS_ARCHIVE;
		public static string REPORT_DATA_CONTENT;

		//File Names
		public static string REPORT_DATABASE;
		public static string REPORT_HTML_TABLE;
		public static string REPORT_HTML_VIEW;
		public static string REPORT_HTML_STOREPROCEDURE;
		public static string REPORT_HTML_FUNCTION;
		public static string REPORT_HTML_DATA;
		#endregion

		#region online registration constants

		public static string LICENSE_ID_REQUEST_FILE;
		public static string LICENSE_KEY_RESPONSE_FILE;
		public static string MAIN_OWNER_DATABASE;
		public static string REGISTRATION_FORM;
		#endregion
		/// <summary>
		/// Cache for SQLServerEdition; String.Empty marks it as not fetched, so an empty answer
		/// from the server is fetched again on the next call.
		/// </summary>
		private static string m_strSQLServerEdition = String.Empty;
		/// <summary>
		/// Integer cache for SQLServerVersion; it starts at 0, equal to DEFAULT_DATABASE_VERSION,
		/// which marks it as not fetched.
		/// </summary>
		private static int m_strSQLServerVersion;

        #region Not supported + usuported functionality
        /// <summary>
        /// The one professional-functionality form kept between calls;
        /// ShowProfessionalFunctionality closes it before creating the next.
        /// </summary>
        static frmProfFunctionality UnAvailableFunctionlity;

        public static string NOT_SUPPORTED_FUNCTIONALITY_SAVE_PROFILE;
        public static string NOT_SUPPORTED_FUNCTIONALITY_OPEN_PROFILE_LIST;
        public static string NOT_SUPPORTED_FUNCTIONALITY_LOAD_PROFILE;
        public static string NOT_SUPPORTED_FUNCTIONALITY_ARCHIVE_DB_VERSION;
        public static string NOT_SUPPORTED_FUNCTIONALITY_OPEN_VERSION_LIST;
        public static string NOT_SUPPORTED_FUNCTIONALITY_ARCHIVE_REPORT;
        public static string NOT_SUPPORTED_FUNCTIONALITY_OPEN_REPORT_LIST;
        public static string NOT_SUPPORTED_FUNCTIONALITY_OPEN_DATABASE_COMPARISON;


        #endregion
        #region Data Migration
        public static string DATA_MIGRATION_NO_RECORDS;
        #endregion

        #region "define sqldbtype"
        /// <summary>
        /// Type-name lists built by splitting comma settings without trimming, so "int, bit" yields
        /// "int" and " bit".
        /// </summary>
        public static ArrayList  DBStringDataTypes;
        public static ArrayList DBBinaryDataTypes;
        public static ArrayList DBImageDataTypes;
        #endregion

        #region Internal objects

        /// <summary>
        /// Built once during static initialization from the ENCRYPTION_KEY constant and shared by
        /// every caller.
        /// </summary>
        public static SymmCrypto Crypto = new SymmCrypto(ENCRYPTION_KEY);

        /// <summary>
        /// Relative path, so it resolves against the process's current directory when it is used,
        /// not against the executable's folder.
        /// </summary>
        public static string DEPLOYMENT_PACKAGER_NAME = @".\DeploymentPackager\GarraNoDeployment.exe";
        #endregion 

        #region Windows API Wininet Dll

        [DllImport("WININET", EntryPoint = "InternetOpen", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr InternetOpen(
             string lpszAgent,
             int dwAccessType,
             string lpszProxyName,
             string lpszProxyBypass,
             int dwFlags);

        [DllImport("WININET", EntryPoint = "InternetConnect", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr InternetConnect(
               IntPtr hInternet,
               string lpszServerName,
               int nServerPort,
               string lpszUsername,
               string lpszPassword,
               int dwService,
               int dwFlags,
               int dwContext);

        [DllImport("WININET", EntryPoint = "InternetAttemptConnect", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int InternetAttemptConnect(int dwReserved);
        #endregion

        #region Send Email Function Definition

        /// <summary>
        /// Function sends e-mail via user default e-mail program.
        /// <b>Warning:</b> Some dial-up connections misuse when dial-up connection becomes connected
        /// but no data is actually reaches the interned.
        /// </summary>
        public static void SendEmail(string strTo)
        {
            // Passes a null body; String.Format writes null as an empty string, so the URL ends in
            // "body=".
            SendEmail(strTo, null);   
        }
        public static void SendEmail(string strTo, string strBody)
        {
            int iFlags;
            // iFlags receives the connection-type bits but is not examined; only the boolean
            // result decides whether a launch is tried.
            bool bODBCConnection = Win32.WindowsAPI.InternetGetConnectedState(out iFlags, 0);
            if (bODBCConnection == true)
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
               
                try
                {
                    
                    // The mailto URL is handed to IExplore.exe, which passes it on to the default
                    // mail handler. Subject and body go in unencoded, so line breaks in the body
                    // must already be TOKEN_NEW_LINE.
                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                    startInfo.CreateNoWindow = true;
                    startInfo.FileName = "IExplore.exe";
                    startInfo.Arguments = string.Format("mailto:{0}?Subject={1}&body={2}", strTo, PRODUCT_INFORMATION_REQUEST_EMAIL_SUBJECT, strBody);
                    startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    process = System.Diagnostics.Process.Start(startInfo);
                    // The thread blocks for the full three seconds even if the browser has already
                    // exited; afterwards the browser process is ended if it is still running.
                    Thread.Sleep(3000);
                    if (process != null && !process.HasExited)
                    {
                        process.Kill();
                    }
                }
                catch (System.Exception e)
                {
                    // A launch failure, such as a missing IExplore.exe, is shown and logged rather
                    // than thrown to the caller.
                    MessageBox.Show("garraNo cannot launch default e-Mail application."
                                    , APPLICANION_NAME + " Warning");
                    ApplicationLog.WriteInfo(e);
                }
            }
            else
            {
                MessageBox.Show("Your computer is not connected to the internet."
                                    , APPLICANION_NAME + " Information");

            }
		}

        #endregion

		/// <summary>
		/// Reads the DescriptionAttribute of the enum member and falls back to its name. value must
		/// be exactly one named member: a combined flags value formats as "A, B" and an undefined
		/// number as digits, neither names a field, so fi comes back null.
		/// </summary>
		public static string GetDescription(System.Enum value)
		{
            FieldInfo fi = value.GetType().GetField(value.ToString());
			DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(
				typeof(DescriptionAttribute),
				false
				);
			if (attributes.Length > 0)
				return attributes[0].Description;
			else
				return value.ToString();
		}

		/// <summary>
		/// Fetches the edition once through SQLDataManager with the repository server and login
		/// from LoadSettings, then returns the cached text for the rest of the process; later
		/// changes to m_strServerName do not refresh it.
		/// </summary>
		public static string SQLServerEdition()
		{
			if (m_strSQLServerEdition == String.Empty)
			{
				m_strSQLServerEdition = SQLDataManager.SPGetSQLServerEdition(m_strServerName,m_strDBUserName,m_strDBPASSWORD,m_strIsNTAuthentication);
			}

			return m_strSQLServerEdition;
		}

		/// <summary>
		/// Same lazy fetch for the version number, with 0 meaning not fetched; the value is kept
		/// for the process lifetime whatever server fields change afterwards.
		/// </summary>
		public static int SQLServerVersion()
		{
			if (m_strSQLServerVersion == DEFAULT_DATABASE_VERSION)
			{
				m_strSQLServerVersion = SQLDataManager.SPGetSQLServerVersion(m_strServerName,m_strDBUserName,m_strDBPASSWORD,m_strIsNTAuthentication);
			}
			
			return m_strSQLServerVersion;
		}



		/// <summary>
		/// Matching is on the trimmed lower-case text, so " YES " and "1" are true, while "true",
		/// "no", "2" and an empty string are false. in_strVal must not be null, since Trim is
		/// called on it.
		/// </summary>
		public static bool ConvertToBoolean(string in_strVal)
		{   
			switch ( in_strVal.Trim().ToLower() )
			{
				case "yes":
				case "1":
				case "כן"://compare file was translated into hebrew
					return true;
				default:
					return false;
			}

		}



		/// <summary>
		/// Writes the text ConvertToBoolean reads back, so the pair round-trips: true gives "yes",
		/// which gives true.
		/// </summary>
		public static string ConvertFromBoolean(bool inBVal)
		{   
			if (inBVal)
			{
				return "yes";
			}
			else
			{
				return "no";
			}
		}

		/// <summary>
		/// Reads a registry value as a number and reports true for anything above 0, e.g. "1" is
		/// true and "0" or "-1" false. A missing value comes back null, which Convert.ToInt32 turns
		/// into 0, so it reads as false; a missing subkey throws from getRegistryValue.
		/// </summary>
		public static bool getBoolRegistryValue( string in_SubKey, string in_Key )
		{
			bool bVal = false;



			string StrVal = getRegistryValue(  in_SubKey,  in_Key  ); 

			try 
			{
				if (Convert.ToInt32(StrVal) > 0)
				{
					bVal = true;
				}
			}
			catch (InvalidCastException e)
			{
				ApplicationLog.WriteInfo(e);
			}

			return bVal;   
		}



		/// <summary>
		/// Reads from HKEY_LOCAL_MACHINE of this machine.
		/// </summary>
		public static string getRegistryValue( string in_SubKey, string in_Key )
		{
			RegistryKey rKey;		
			RegistryKey rRoot = null;
			string strVal = String.Empty;
			rKey = Registry.LocalMachine;
			try
			{
				// OpenSubKey returns null for a missing subkey, so GetValue then throws and the
				// catch logs and rethrows it; a missing value under an existing key returns null.
				// The string cast also throws when the value is stored as a number.
				rRoot = rKey.OpenSubKey( in_SubKey);

				strVal = (string)rRoot.GetValue(in_Key);
			}
			catch( Exception e)
			{
				ApplicationLog.WriteInfo(e);
				throw (e);
			}
			finally
			{
				// Both the opened subkey and the hive handle are closed whether the read succeeded
				// or not.
				if (rRoot != null)
					rRoot.Close();

				rKey.Close();
			}

			return strVal;   
		}

		/// <summary>
		/// Writes in_Value as a string value under an existing HKEY_LOCAL_MACHINE subkey, opened
		/// for writing and never created; a missing subkey, or a process without write rights to
		/// the hive, ends in a logged, rethrown exception.
		/// </summary>
		public static void setRegistryValue( string in_SubKey, string in_Key, string in_Value )
		{
			RegistryKey rKey;		
			RegistryKey rRoot = null;
			rKey = Registry.LocalMachine;
			try
			{
				rRoot = rKey.OpenSubKey( in_SubKey, true );

				rRoot.SetValue(in_Key, in_Value);

			}
			catch( Exception e)
			{
				ApplicationLog.WriteInfo(e);
				throw (e);
			}
			finally
			{
				if (rRoot != null)
					rRoot.Close();

				rKey.Close();
			}

			 
		}

		/// <summary>
		/// Lists the direct child key names under an HKEY_LOCAL_MACHINE subkey. The key is opened
		/// with write access although it is only read, so the call needs write rights; a missing
		/// subkey throws after logging.
		/// </summary>
		public static string[] getRegistrySubKeyNames( string in_SubKey )
		{
			string[] strValList;
			RegistryKey rKey;		
			RegistryKey rRoot = null;
			rKey = Registry.LocalMachine;
			try
			{
				rRoot = rKey.OpenSubKey( in_SubKey, true);

				 strValList =rRoot.GetSubKeyNames();

			}
			catch( Exception e)
			{
				ApplicationLog.WriteInfo(e);
				throw (e);
			}
	
			return strValList;   
		}

		#region Settings
		/// <summary>
		/// Loads the settings: the repository login and the options from the registry keys the
		/// program writes them to, the rest from the program's .config (appSettings, key = field
		/// name). Must run before SQLDataManager is first used, since its connection string takes
		/// the repository login from here. The registry keys must exist.
		/// </summary>
		public static void LoadSettings()
		{
			// The login and the options are read from two separate subkeys named here, while
			// logging and registered servers come from REG_SUBKEY_DBSETTING; every one of them
			// must exist, since getRegistryValue throws for a missing subkey.
			const string REG_SUBKEY_CONNECTION = @"SOFTWARE\Fabrikam Labs\garraNo\DB Setting";
			const string REG_SUBKEY_OPTIONS = @"SOFTWARE\MelneZo\garraNo\DB Setting";

			// names, messages, paths and codes shipped with the program
			APPLICANION_NAME = getAppSetting("APPLICANION_NAME");
			// Convert.ToInt32 turns a missing setting into 0 but throws on non-numeric text, which
			// stops LoadSettings before any later field is set.
			APPLICANION_VERSION_REVISION = Convert.ToInt32(getAppSetting("APPLICANION_VERSION_REVISION"));
			DEFAULT_COLLATION = getAppSetting("DEFAULT_COLLATION");
			MAIN_OWNER_DATABASE = getAppSetting("MAIN_OWNER_DATABASE");
			MAIN_RESOURCE_NAME = getAppSetting("MAIN_RESOURCE_NAME");
			DEFAULT_TMP_NAME = getAppSetting("DEFAULT_TMP_NAME");
			ENCRYPTED_TEXT = getAppSetting("ENCRYPTED_TEXT");
			m_strEncryptionMessage = getAppSetting("m_strEncryptionMessage");
			m_strExnTextBoxOverflow = getAppSetting("m_strExnTextBoxOverflow");
			UNIQUE_CONSTRAINT = getAppSetting("UNIQUE_CONSTRAINT");
			UNIQUE_INDEX = getAppSetting("UNIQUE_INDEX");
			BASE_DATABASE = getAppSetting("BASE_DATABASE");
			COMPARE_DATABASE = getAppSetting("COMPARE_DATABASE");
			PKG_NAME = getAppSetting("PKG_NAME");
			PKG_PASSWORD = getAppSetting("PKG_PASSWORD");
			CONNECTION_SERVER_FAILED = Convert.ToInt32(getAppSetting("CONNECTION_SERVER_FAILED"));
			CONNECTION_LOGIN_FAILED = Convert.ToInt32(getAppSetting("CONNECTION_LOGIN_FAILED"));
			ID_ERROR_TABLE_NO_PK_IN_BASE = Convert.ToInt32(getAppSetting("ID_ERROR_TABLE_NO_PK_IN_BASE"));
			ID_ERROR_TABLE_NO_PK_IN_COMPARE = Convert.ToInt32(getAppSetting("ID_ERROR_TABLE_NO_PK_IN_COMPARE"));
			ID_ERROR_TABLE_UNIDENTICAL_PK = Convert.ToInt32(getAppSetting("ID_ERROR_TABLE_UNIDENTICAL_PK"));
			ERROR_TABLE_NO_PK = getAppSetting("ERROR_TABLE_NO_PK");
			ERROR_TABLE_UNIDENTICAL_PK = getAppSetting("ERROR_TABLE_UNIDENTICAL_PK");
			REQUIRES_SERVER_REGISTRATION = getAppSetting("REQUIRES_SERVER_REGISTRATION");
			ALERT_TABLE_EXCEEDING_ROW_THRESHOLD = getAppSetting("ALERT_TABLE_EXCEEDING_ROW_THRESHOLD");
			ALERT_PRIMARY_KEY_CHECK = getAppSetting("ALERT_PRIMARY_KEY_CHECK");
			ALERT_ROW_NUMBER_CHECK = getAppSetting("ALERT_ROW_NUMBER_CHECK");
			ALERT_MIGRATE_TABLE_MULTI_COUNT = getAppSetting("ALERT_MIGRATE_TABLE_MULTI_COUNT");
			ALERT_MIGRATE_TABLE_SINGLE_COUNT = getAppSetting("ALERT_MIGRATE_TABLE_SINGLE_COUNT");
			DATA_MIGRATION_NO_RECORDS = getAppSetting("DATA_MIGRATION_NO_RECORDS");
			NOT_SUPPORTED_FUNCTIONALITY_SAVE_PROFILE = getAppSetting("NOT_SUPPORTED_FUNCTIONALITY_SAVE_PROFILE");
			NOT_SUPPORTED_FUNCTIONALITY_OPEN_PROFILE_LIST = getAppSetting("NOT_SUPPORTED_FUNCTIONALITY_OPEN_PROFILE_LIST");
			NOT_SUPPORTED_FUNCTIONALITY_ARCHIVE_DB_VERSION = getAppSetting("NOT_SUPPORTED_FUNCTIONALITY_ARCHIVE_DB_VERSION");
			NOT_SUPPORTED_FUNCTIONALITY_OPEN_VERSION_LIST = getAppSetting("NOT_SUPPORTED_FUNCTIONALITY_OPEN_VERSION_LIST");
			NOT_SUPPORTED_FUNCTIONALITY_ARCHIVE_REPORT = getAppSetting("NOT_SUPPORTED_FUNCTIONALITY_ARCHIVE_REPORT");
			NOT_SUPPORTED_FUNCTIONALITY_OPEN_REPORT_LIST = getAppSetting("NOT_SUPPORTED_FUNCTIONALITY_OPEN_REPORT_LIST");
			LICENSE_KEY_DEFAULT_DIRECTORY = getAppSetting("LICENSE_KEY_DEFAULT_DIRECTORY");
			RESOURCE_DEFAULT_DIRECTORY = getAppSetting("RESOURCE_DEFAULT_DIRECTORY");
			LICENSE_ID_REQUEST_FILE = getAppSetting("LICENSE_ID_REQUEST_FILE");
			LICENSE_KEY_RESPONSE_FILE = getAppSetting("LICENSE_KEY_RESPONSE_FILE");
			REGISTRATION_FORM = getAppSetting("REGISTRATION_FORM");
			// Both dates are required, since DateTime.Parse throws on a missing key; the invariant
			// culture fixes how day and month are read regardless of the machine's regional
			// settings.
			BINARY_RELEASE_DATE = DateTime.Parse(getAppSetting("BINARY_RELEASE_DATE"), System.Globalization.CultureInfo.InvariantCulture);
			BINARY_EXPIRATION_DATE = DateTime.Parse(getAppSetting("BINARY_EXPIRATION_DATE"), System.Globalization.CultureInfo.InvariantCulture);
			REPORT_DATABASE = getAppSetting("REPORT_DATABASE");
			REPORT_DATA_CONTENT = getAppSetting("REPORT_DATA_CONTENT");
			REPORT_HTML_TABLE = getAppSetting("REPORT_HTML_TABLE");
			REPORT_HTML_VIEW = getAppSetting("REPORT_HTML_VIEW");
			REPORT_HTML_STOREPROCEDURE = getAppSetting("REPORT_HTML_STOREPROCEDURE");
			REPORT_HTML_FUNCTION = getAppSetting("REPORT_HTML_FUNCTION");
			REPORT_HTML_DATA = getAppSetting("REPORT_HTML_DATA");
			// Each list is split on CONST_DELIMITER with no trimming; a missing key makes Split
			// fail on null.
			DBStringDataTypes = new ArrayList(getAppSetting("DBStringDataTypes").Split(CONST_DELIMITER.ToCharArray()));
			DBBinaryDataTypes = new ArrayList(getAppSetting("DBBinaryDataTypes").Split(CONST_DELIMITER.ToCharArray()));
			DBImageDataTypes = new ArrayList(getAppSetting("DBImageDataTypes").Split(CONST_DELIMITER.ToCharArray()));

			// names of the option values under REG_SUBKEY_OPTIONS
			IS_BACKUP_DATABASE = getAppSetting("IS_BACKUP_DATABASE");
			IS_ONE_SIDE_SCRIPT = getAppSetting("IS_ONE_SIDE_SCRIPT");
			SQL_SCRIPT_FILE = getAppSetting("SQL_SCRIPT_FILE");
			FS_WHITE_SPACE = getAppSetting("FS_WHITE_SPACE");
			FS_EMPTY_LINE = getAppSetting("FS_EMPTY_LINE");
			FS_CASE = getAppSetting("FS_CASE");
			FS_COMMENT = getAppSetting("FS_COMMENT");
			FT_UNCHANGED = getAppSetting("FT_UNCHANGED");
			FT_BASE_ONLY = getAppSetting("FT_BASE_ONLY");
			FT_COMPARE_ONLY = getAppSetting("FT_COMPARE_ONLY");
			FT_COLUMN_CHANGE = getAppSetting("FT_COLUMN_CHANGE");
			FT_CHILD_CHANGE = getAppSetting("FT_CHILD_CHANGE");

			// repository server and login, next to the repository database (SQLDataManager)
			m_strServerName = getRegistryValue(REG_SUBKEY_CONNECTION, "ServerName");
			m_strDBUserName = getRegistryValue(REG_SUBKEY_CONNECTION, DB_USER_NAME);
			m_strDBPASSWORD = getRegistryValue(REG_SUBKEY_CONNECTION, DB_PASSWORD);
			// Stored as "yes"/"no" text; any other text, including "Yes", leaves Windows
			// authentication off.
			m_strIsNTAuthentication = registryToBool(getRegistryValue(REG_SUBKEY_CONNECTION, "IsNTAuthentication"));

			// options, as frmOption and the migration wizard write them
			m_strDefaultBinary = getRegistryValue(REG_SUBKEY_OPTIONS, "DefaultBinary");
			m_strDefaultDatetime = getRegistryValue(REG_SUBKEY_OPTIONS, "DefaultDatetime");
			m_strDefaultNumeric = getRegistryValue(REG_SUBKEY_OPTIONS, "DefaultNumeric");
			m_strDefaultString = getRegistryValue(REG_SUBKEY_OPTIONS, "DefaultString");
			m_bColumnsOrder = registryToBool(getRegistryValue(REG_SUBKEY_OPTIONS, "CheckColumnsOrder"));
			// A missing threshold reads as 0; non-numeric text throws and stops LoadSettings
			// before the log settings below are read and copied.
			m_IDataRowsThreshold = Convert.ToInt32(getRegistryValue(REG_SUBKEY_OPTIONS, "DataRowsThreshold"));
			m_bCheckRowsThreshold = registryToBool(getRegistryValue(REG_SUBKEY_OPTIONS, "CheckRowsThreshold"));
			m_BCheckPKCompatibility = registryToBool(getRegistryValue(REG_SUBKEY_OPTIONS, "CheckPKCompatibility"));
			// Uses the value names loaded from appSettings above: if FS_CASE holds "X",
			// m_BIsIgnoreCase is true when value X under the options subkey reads "yes".
			m_BIsBackupDatabase = registryToBool(getRegistryValue(REG_SUBKEY_OPTIONS, IS_BACKUP_DATABASE));
			m_BIsOneSideScript = registryToBool(getRegistryValue(REG_SUBKEY_OPTIONS, IS_ONE_SIDE_SCRIPT));
			m_BIsIgnoreWhiteSpace = registryToBool(getRegistryValue(REG_SUBKEY_OPTIONS, FS_WHITE_SPACE));
			m_BIsIgnoreEmptyLine = registryToBool(getRegistryValue(REG_SUBKEY_OPTIONS, FS_EMPTY_LINE));
			m_BIsIgnoreCase = registryToBool(getRegistryValue(REG_SUBKEY_OPTIONS, FS_CASE));
			m_BIsIgnoreComment = registryToBool(getRegistryValue(REG_SUBKEY_OPTIONS, FS_COMMENT));
			m_BIsNoneChanged = registryToBool(getRegistryValue(REG_SUBKEY_OPTIONS, FT_UNCHANGED));
			m_BIsBaseChanged = registryToBool(getRegistryValue(REG_SUBKEY_OPTIONS, FT_BASE_ONLY));
			m_BIsCompareChanged = registryToBool(getRegistryValue(REG_SUBKEY_OPTIONS, FT_COMPARE_ONLY));
			m_BIsColumnChanged = registryToBool(getRegistryValue(REG_SUBKEY_OPTIONS, FT_COLUMN_CHANGE));
			m_BIsChildChanged = registryToBool(getRegistryValue(REG_SUBKEY_OPTIONS, FT_CHILD_CHANGE));
			m_strDBSqlScriptFile = getRegistryValue(REG_SUBKEY_OPTIONS, SQL_SCRIPT_FILE);

			// manually registered servers, log and trace
			m_strRegisteredServers = getRegistryValue(REG_SUBKEY_DBSETTING, REG_SUBKEY_DBSETTING_REGISTERED_SERVERS);
			m_bLogEnabled = getBoolRegistryValue(REG_SUBKEY_DBSETTING, REG_SUBKEY_DBSETTING_LOGGING_ENABLED);
			// The number is cast to TraceLevel, e.g. "3" gives Info and "4" Verbose; a missing
			// value gives 0, which is TraceLevel.Off.
			m_enLoggingTraceLevel = (System.Diagnostics.TraceLevel)Convert.ToInt32(getRegistryValue(REG_SUBKEY_DBSETTING, REG_SUBKEY_DBSETTING_LOGGING_LEVEL));
			m_bTracingEnabled = getBoolRegistryValue(REG_SUBKEY_DBSETTING, REG_SUBKEY_DBSETTING_TRACING_ENABLED);
			m_enTracingTraceLevel = (System.Diagnostics.TraceLevel)Convert.ToInt32(getRegistryValue(REG_SUBKEY_DBSETTING, REG_SUBKEY_DBSETTING_TRACE_LEVEL));
			m_strTracingSwitchName = getRegistryValue(REG_SUBKEY_DBSETTING, REG_SUBKEY_DBSETTING_TRACING_SWITCH_NAME);
			m_strTraceFile = getRegistryValue(REG_SUBKEY_DBSETTING, REG_SUBKEY_DBSETTING_TRACE_FILE);
			m_strTraceSwitchDescription = getRegistryValue(REG_SUBKEY_DBSETTING, REG_SUBKEY_DBSETTING_TRACE_SWITCH_DESCRIPTION);

			// ApplicationLog (QuadeRo) writes by QuadeRo.Util's log settings
			QuadeRo.Util.m_bLogEnabled = m_bLogEnabled;
			QuadeRo.Util.m_enLoggingTraceLevel = m_enLoggingTraceLevel;
			QuadeRo.Util.m_bTracingEnabled = m_bTracingEnabled;
			QuadeRo.Util.m_enTracingTraceLevel = m_enTracingTraceLevel;
			// A missing trace file value leaves the log's current file name in place instead of
			// setting it to null.
			if (m_strTraceFile != null)
				QuadeRo.Util.m_strTraceFile = m_strTraceFile;
		}

		/// <summary>
		/// Returns null for an absent key rather than throwing.
		/// </summary>
		private static string getAppSetting(string in_Key)
		{
			return System.Configuration.ConfigurationManager.AppSettings[in_Key];
		}
		#endregion

		/// <summary>
		/// converts datatable column to string 
		/// used when appending in where clause
		/// </summary>
		public static string ConvertColumnToString(System.Data.DataTable dt, string sColumnName
			,string strSelect, string sDelimiter)
		{
			string strRes = string.Empty;

			
			// `|` binds tighter than `||`, so this reads dt == null || (no rows | empty filter);
			// strSelect is evaluated whenever dt is not null and must not be null. An empty filter
			// returns an empty string rather than every row.
			if (dt == null || dt.Rows.Count == 0 | strSelect.Length == 0)
				return strRes; 




			
			System.Data.DataRow[] drows;
			int itdCnt;
			int i;


			// Picks rows with a DataTable expression such as "Type = 'U'"; empty cell values are
			// still appended here, unlike in the other overloads.
			drows = dt.Select(strSelect);
			
			itdCnt = drows.Length;

			if (itdCnt > 0)
			{

				for (i = 0; i < itdCnt; i++)
				{
					strRes += drows[i][sColumnName].ToString();
					strRes += sDelimiter; // put comma between items

				} // end for
			}

			// Drops only the final delimiter: "a" and "b" with "," build "a,b," where LastIndexOf
			// finds 3, leaving "a,b". Delimiters inside values stay, since the appended one is
			// last. A result that is just the delimiter, from one empty value, keeps it, because
			// its index 0 is not above 0.
			int iPos = strRes.LastIndexOf(sDelimiter);
			if (iPos>0) // cut tailing char of delimiter string
				strRes = strRes.Remove( iPos, sDelimiter.Length);


			return strRes;
		}

		/// <summary>
		/// Joins the column over every row, skipping empty texts; DBNull formats as empty, so null
		/// cells are skipped too. dt must not be null.
		/// </summary>
		public static string ConvertColumnToString(System.Data.DataTable dt, string sColumnName,string sDelimiter)
		{
			string strRes = "";

			

			if (dt.Rows.Count == 0)
				return strRes; 


			

			string strVal;

			int i;
			for (i = 0; i < dt.Rows.Count ; i++)
			{
				
				strVal = dt.Rows[i][sColumnName].ToString();

				if ( strVal != string.Empty )
				{
					strRes += strVal;
					strRes += sDelimiter; // put comma between items
				}

			} // end for

			int iPos = strRes.LastIndexOf(sDelimiter);
			if (iPos>0) // cut tailing char of delimiter string
				strRes = strRes.Remove( iPos, sDelimiter.Length);


			return strRes;
		}

		/// <summary>
		/// Like the two-argument form but only for rows whose criterion cell equals obCriterion by
		/// object.Equals, which also compares types: an int cell holding 5 does not match a
		/// criterion boxed as long 5, and DBNull cells match only DBNull.Value.
		/// </summary>
		public static string ConvertColumnToString(DataTable dt, string sColumnName, string sCriterionColumnName, Object obCriterion, string sDelimiter)
		{
			string strRes = "";

			

			if (dt.Rows.Count == 0)
				return strRes; 

   

			string strVal;
			int i;
			for (i = 0; i < dt.Rows.Count; i++)
			{
				if (object.Equals(dt.Rows[i][sCriterionColumnName] ,obCriterion ))
				{
				     strVal = dt.Rows[i][sColumnName].ToString();

					if ( strVal != string.Empty )
					{
						strRes += strVal;
						strRes += sDelimiter; // put comma between items
					}

				}

				
			} // end for

			int iPos = strRes.LastIndexOf(sDelimiter);
			if (iPos > 0) // cut tailing char of delimiter string
				strRes = strRes.Remove(iPos, sDelimiter.Length);


			return strRes;
		}
        
		/// <summary>
		/// make delimeted string from data table column
		/// no duplications
		/// </summary>
		public static string ConvertColumnToStringWithNoDuplications(
			DataTable dt, string sColumnName
			, string sDelimiter)
		{
			string strRes = string.Empty;
			Hashtable hashRes = new Hashtable();

			if (dt.Rows.Count == 0)
				return strRes; 

		
			int i;
			for (i = 0; i < dt.Rows.Count ; i++)
			{
				
				// Values are trimmed before the duplicate check, so "a" and " a " count once, and
				// empty ones are dropped. The Hashtable serves only as a set, so the output
				// follows its enumeration order, not row order.
				string strVal = dt.Rows[i][sColumnName].ToString().Trim();

				if ( strVal != string.Empty  && !hashRes.ContainsKey( strVal ))
							hashRes.Add(strVal,"");

			} // end for

			return ConvertHashtableToDelimeterString ( 
									hashRes,
									sDelimiter);

			
		}

        /// <summary>
        /// make delimeted string from data row array
        /// no duplications
        /// </summary>
        public static string ConvertArDataRowToStringListNoDuplication(DataRow[] foundRows
            , string strColName
			, string sDelimiter)
        {
            string strRes = string.Empty;
			Hashtable hashRes = new Hashtable();

            if (foundRows == null || foundRows.Length == 0)
                return strRes;

            foreach (DataRow row in foundRows)
            {
                // Unlike the DataTable version, values are not trimmed, so "a" and "a " are both
                // kept.
                string strVal = row[strColName].ToString();

                if (strVal != string.Empty && !hashRes.ContainsKey(strVal))
                    hashRes.Add(strVal, "");
            }                
           

            return ConvertHashtableToDelimeterString(hashRes,
                                    sDelimiter);


        }

		/// <summary>
		/// Joins the keys only, in the Hashtable's own enumeration order, which bears no relation
		/// to insertion order; null or empty input gives an empty string.
		/// </summary>
		public static string ConvertHashtableToDelimeterString (Hashtable in_hashTable
			, string sDelimiter)
		{
			string strRes = string.Empty;
			
			if (in_hashTable == null ||
					in_hashTable.Count == 0)
				return strRes; 


			IDictionaryEnumerator dicEnumCol; 
			dicEnumCol = in_hashTable.GetEnumerator();

			while (  dicEnumCol.MoveNext() )
			{

					strRes += dicEnumCol.Key.ToString();
						strRes += sDelimiter; // put comma between items

			} // end for

			int iPos = strRes.LastIndexOf(sDelimiter);
			if (iPos>0) // cut tailing char of delimiter string
				strRes = strRes.Remove( iPos, sDelimiter.Length);


			return strRes;

		}

		/// <summary>
		/// Removes duplicates by comparing ToString text and returns the survivors as Int32, e.g.
		/// {3, 1, 3} gives 3 and 1 in hash order. Every element must convert with Convert.ToInt32,
		/// otherwise the second loop throws after the first has finished.
		/// </summary>
		public static ArrayList ConvertNumArrayListToNumArrayListWithNoDuplications(ArrayList arrList)
		{
			ArrayList arrRes = new ArrayList();
    		Hashtable hashRes = new Hashtable();
			
			if (arrList.Count == 0)
				return arrRes; 

		
			int i;
			for (i = 0; i < arrList.Count ; i++)
			{  
				string strVal = arrList[i].ToString();

				if ( strVal != string.Empty && !hashRes.ContainsKey( strVal ))
					hashRes.Add(strVal,"");

			} 

          IDictionaryEnumerator ide;
           ide= hashRes.GetEnumerator();
			while (ide.MoveNext())
			{
				arrRes.Add(Convert.ToInt32(ide.Key));
			}
			return arrRes;
				

			
			
		}


		/// <summary>
		/// Crates a delimeted sting from column names in
		/// the data table
		/// </summary>
		/// <param name="dt">data table to get columns from</param>
		/// <param name="sDelimiter">delimeter to separate column names by</param>
		/// <returns>a delimeted string of column names</returns>
		public static string ConvertDTColumnsToString(DataTable dt,string sDelimiter)
		{
			string strRes = string.Empty;

			// A table with columns but no rows returns an empty string, since only the row count
			// is checked.
			if (dt.Rows.Count == 0)
				return strRes; 

			
			int i;
			for (i = 0; i < dt.Columns.Count ; i++)
			{
				string strVal;
				
				strVal = dt.Columns[i].ColumnName;

				strRes += strVal;
				// The delimiter goes between names only, so columns A, B and C with ";" give
				// "A;B;C" and no trailing cut is needed.
				if ( i != dt.Columns.Count - 1)
					strRes += sDelimiter; // put comma between items

			} // end for

			return strRes;
		}


		/// <summary>
		/// returns list of unique elements of datatable correcponding to column name priovided
		/// </summary>
		/// <param name="dt">data table to get list of unique elements from</param>
		/// <param name="sColumnName">column name from whcih to get unique list </param>
		/// <returns>IDictionaryEnumerator representing unique elements </returns>
		public static IDictionaryEnumerator GetListOfKeys(DataTable dt, string sColumnName)
		{
			Hashtable ht = new Hashtable();

			foreach (DataRow row in dt.Rows)
			{
				// The cell object is both key and value, so repeated values collapse into one
				// entry, and all DBNull cells share DBNull.Value and collapse too; the enumerator
				// follows Hashtable order, not row order.
				ht[ row[sColumnName] ] = row[sColumnName];
			}
			return ht.GetEnumerator();
		}

		/// <summary>
		/// adds unique elements of datatable correcponding to column name priovided to the hashtable
		/// </summary>
		/// <param name="dt">data table to get list of unique elements from</param>
		/// <param name="sColumnName">column name from whcih to get unique list </param>
		/// <param name="hashTable">hashtable to fill</param>
		/// <returns>Hashtable representing unique elements </returns>
		public static Hashtable GetListOfKeys(DataTable dt, string sColumnName, Hashtable hashTable)
		{

			// Adds into the caller's table and returns that same instance, so calls over several
			// DataTables build one shared set.
			foreach (DataRow row in dt.Rows)
			{
				hashTable[ row[sColumnName] ] = row[sColumnName];
			}
			return hashTable;
		}


		/// <summary>
		/// determines whether value to convert is of numeric types
		///<!--<i>
		/// In English, these are ones that are integer, float, decimal, smallint, tinyint, or bigint.In programming, these are bit, int, long, double, float, real, decimal or numeric]
		/// </i>
		///-->
		/// </summary>
		/// <param name="obValToConvert">value to convert</param>
		/// <returns>true or false depending on numeric or not</returns>
		public static bool isObjectNumeric(object obValToConvert)
		{
			// Tests by attempting Convert.ToInt32: "42" gives true; "4.2" and "abc" throw
			// FormatException and give false; a boxed double 4.2 rounds and gives true;
			// "3000000000" overflows and gives false; null converts to 0 and gives true. Every
			// failure is written to the log.
			bool bNum = true;

			try
			{
				Convert.ToInt32(obValToConvert);

			}
			catch(Exception e)
			{
				ApplicationLog.WriteInfo(e);
				bNum = false;
			}

			return bNum;
		}

		/// <summary>
		/// determines whether value can be converted to double
		/// </summary>
		/// <param name="obValToConvert">value to convert</param>
		/// <returns>true or false depending on double or not</returns>
		public static bool isObjectDouble(object obValToConvert)
		{
			bool bNum = true;

			try
			{
				Convert.ToDouble(obValToConvert);
			}
			catch(Exception e)
			{
				ApplicationLog.WriteInfo(e);
				bNum = false;
			}

			return bNum;
		}

		/// <summary>
		/// determines whether value can be converted to decimal
		/// </summary>
		/// <param name="obValToConvert">value to convert</param>
		/// <returns>true or false depending on decimal or not</returns>
		public static bool isObjectDecimal(object obValToConvert)
		{
			// Decimal holds a smaller range than double: the text "1e30" fails to parse because
			// exponents are not accepted, and a boxed double 1e30 overflows, so both give false.
			bool bNum = true;

			try
			{
				Convert.ToDecimal(obValToConvert);
			}
			catch(Exception e)
			{
				ApplicationLog.WriteInfo(e);
				bNum = false;
			}

			return bNum;
		}

		/// <summary>
		/// determines whether value can be converted to date time
		/// </summary>
		/// <param name="obValToConvert">value to convert</param>
		/// <returns>true or false depending on date time or not</returns>
		public static bool isObjectDateTime(object obValToConvert)
		{
			// Text is parsed with the current culture; null converts to DateTime.MinValue and
			// therefore counts as true.
			bool bDate = true;

			try
			{
				Convert.ToDateTime(obValToConvert);
			}
			catch(Exception e)
			{
				ApplicationLog.WriteInfo(e);
				bDate = false;
			}

			return bDate;
		}

		public static bool IsHoliday(DateTime xdate)
		{
			return false;
		}

		/// <summary>
		/// converts comma delimited string to array list of numbers,
		/// non numeric items are skipped
		/// </summary>
		/// <param name="strNumericList">comma delimited string</param>
		/// <returns>array list of numbers</returns>
		public static ArrayList ConvertStringToNumericArrayList(string strNumericList)
		{
			// Splits on commas, trims each piece and keeps only what isObjectNumeric accepts, e.g.
			// "1, x,3," gives 1 and 3, the trailing empty piece failing the test; null or empty
			// input gives an empty list.
			ArrayList arrRes = new ArrayList();

			if (strNumericList != null && strNumericList != string.Empty)
			{
				string[] arrStrItems = strNumericList.Split(',');

				foreach (string strCurr in arrStrItems)
				{
					string strItem = strCurr.Trim();
					if (isObjectNumeric(strItem))
					{
						arrRes.Add(int.Parse(strItem));
					}
				}
			}

			return arrRes;
		}

		/// <summary>
		/// returns comma delimited string of array list elements
		/// </summary>
		/// <param name="arrList">array list to be converted to string</param>
		/// <returns>comma delimited string</returns>
		public static string ConvertArrayToStringList(ArrayList arrList)
		{
			// Appends every item with a comma, then removes the last character, e.g. 4, 0, 6 build
			// "4,0,6," and return "4,0,6"; an empty list gives "".
			StringBuilder sbldArrLst = new StringBuilder();

			for (int i = 0; i < arrList.Count; i++)
			{
				sbldArrLst.AppendFormat("{0}{1}", arrList[i], ",");
			}

			if(sbldArrLst.Length != 0)
				sbldArrLst.Remove(sbldArrLst.Length-1,1);

			return sbldArrLst.ToString();
		}

		/// <summary>
		/// returns comma delimited string of numeric array list elements
		/// </summary>
		/// <param name="arrList">array list of numbers</param>
		/// <returns>comma delimited string</returns>
		public static string ConvertNumericArrayListToString(ArrayList arrList)
		{
			// Elements must be boxed int: CopyTo into an int[] throws for any other element type,
			// even a long or a numeric string.
			if (arrList.Count == 0)
				return string.Empty;

			int[] arrItems = new int[arrList.Count];
			arrList.CopyTo(arrItems);

			return ConvertArrayToStringList(arrItems);
		}

		/// <summary>
		/// converts comma delimited string to array of numbers,
		/// non numeric items are left as zero
		/// </summary>
		/// <param name="strNumericList">comma delimited string</param>
		/// <returns>array of numbers</returns>
		public static int[] ConvertStringToIntArray(string strNumericList)
		{
			// Null or empty input yields a single element, {0}, not an empty array. Otherwise
			// positions are kept: "4,a,6" gives {4,0,6}, the non-numeric slot left at 0.
			int[] arrRes = new int[1];

			if (strNumericList != null && strNumericList != string.Empty)
			{
				string[] arrStrItems = strNumericList.Split(',');
				arrRes = new int[arrStrItems.Length];

				for (int i = 0; i < arrStrItems.Length; i++)
				{
					string strItem = arrStrItems[i].Trim();
					if (isObjectNumeric(strItem))
					{
						arrRes[i] = int.Parse(strItem);
					}
				}
			}

			return arrRes;
		}

		/// <summary>
		/// returns comma delimited string of array elements
		/// </summary>
		/// <param name="arrayItem">array to be converted to string</param>
		/// <returns>comma delimited string</returns>
		public static string ConvertArrayToStringList(int[] arrayItem)
		{
			// Same trailing-comma trimming as the ArrayList overload: {4,0,6} builds "4,0,6," and
			// returns "4,0,6".
			StringBuilder sbldArrLst = new StringBuilder();

			foreach (int iItem in arrayItem)
			{
				sbldArrLst.AppendFormat("{0}{1}", iItem, ",");
			}

			if(sbldArrLst.Length != 0)
				sbldArrLst.Remove(sbldArrLst.Length-1,1);

			return sbldArrLst.ToString();
		}

		/// <summary>
		/// returns delimeted string of DataRow array elements
		/// </summary>
		/// <param name="foundRows">DataRow array to be converted to string</param>
		/// <param name="strColName">column name to extract from DAtaRow</param>
		/// <returns>comma delimited string</returns>
		public static String ConvertArDataRowToStringList(DataRow[] foundRows, String strColName)
		{
			// Same trailing-comma trimming over one column of each row; a DBNull cell contributes
			// an empty item, e.g. "a,,c". foundRows must not be null.
			StringBuilder sbldArrLst = new StringBuilder();
								
			foreach (DataRow row in foundRows)
			{
				sbldArrLst.AppendFormat("{0}{1}", row[strColName], ",");
			}
				
			if(sbldArrLst.Length != 0)
				sbldArrLst.Remove(sbldArrLst.Length-1,1);

			return sbldArrLst.ToString();
		}


        /// <summary>
        /// restricts data table
        /// by by parameterized list
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="strColName"></param>
        /// <param name="strParamList"></param>
		public static void RestrictRowInTableByParamList(DataTable dt, string strColName, string strParamList)
		{
			// Keeps in dt only the rows whose strColName value is IN strParamList, a comma list in
			// DataTable expression syntax, so text items need quotes as SetApostropheToString adds
			// them. An empty list empties the table; a null or empty table is left as it is.
			if (dt == null || dt.Rows.Count == 0 )
				return ;

			if (strParamList.Length == 0)
			{
				dt.Clear();
				return;
			}
		
			string strSelect;
			strSelect = strColName + " IN ( " + strParamList + " )";

			DataRow[] drows =  dt.Select(strSelect);
	
			if (drows.Length > 0)
			{
				// Matches are copied into a schema clone, the original is cleared and the copies
				// imported back, so dt keeps its identity for anyone holding it while its rows are
				// replaced; ImportRow carries each row's values and RowState.
				DataTable clonedTable = dt.Clone();

				//copy restricted rows into clone
				foreach(DataRow drow in drows)
				{
					
					clonedTable.ImportRow(drow);

				}

				dt.Clear();
				
				foreach (DataRow drow in clonedTable.Rows) 
				{
					dt.ImportRow(drow);
				}


			}
			else
			{
				dt.Clear();
			}
			
		}

        /// <summary>
        /// Inverse of RestrictRowInTableByParamList: keeps the rows NOT IN the list, changes dt in
        /// place and returns that same table. It returns null and leaves dt untouched when the
        /// table is empty or the list is empty.
        /// </summary>
        public static DataTable RestrictRowInTableByParamListNotEffect(DataTable dt, string strColName, string strParamList)
        {
            if (dt == null || dt.Rows.Count == 0)
                return null;

            if (strParamList.Length == 0)
            {
                return null;
            }

            string strSelect;
            strSelect = strColName + " NOT IN ( " + strParamList + " )";

            DataRow[] drows = dt.Select(strSelect);

            if (drows.Length > 0)
            {
                DataTable clonedTable = dt.Clone();

                //copy restricted rows into clone
                foreach (DataRow drow in drows)
                {

                    clonedTable.ImportRow(drow);

                }

                dt.Clear();

                foreach (DataRow drow in clonedTable.Rows)
                {
                    dt.ImportRow(drow);
                }


            }
            else
            {
                dt.Clear();
            }

            return dt;
        }

		/// <summary>
		/// Pairs with registryToBool: only "yes" reads back as true.
		/// </summary>
		public static string boolToRegistry(bool inBVal)
		{   
			if  (! inBVal )
				return  "no";
			else
				return  "yes";
		}

		/// <summary>
		/// Exact, case-sensitive match, so "Yes", "1" and null all give false; LoadSettings decodes
		/// every option flag this way.
		/// </summary>
		public static bool registryToBool(string inStrVal)
		{
			if  ( inStrVal == "yes"  )
				return  true;
			else
				return false;

		}

		/// <summary>
		/// Same in-place restriction as the list overload, with any filter expression; an empty
		/// filter clears the table.
		/// </summary>
		public static void RestrictRowInTableByParamList(DataTable dt, string strSelect)
		{
			if (dt == null || dt.Rows.Count == 0)
				return ;

			if (strSelect.Length == 0)
			{
				dt.Clear();
				return;
			}
		


			DataRow[] drows =  dt.Select(strSelect);

			if (drows.Length > 0)
			{
				DataTable clonedTable = dt.Clone();

				//copy restricted rows into clone
				foreach(DataRow drow in drows)
				{
					
					clonedTable.ImportRow(drow);

				}

				dt.Clear();
				
				foreach (DataRow drow in clonedTable.Rows) 
				{
					dt.ImportRow(drow);
				}


			}
			else
			{
				dt.Clear();
			}

		}
		/// <summary>
		/// Removes matching rows from dt outright. Select returns an array separate from the row
		/// collection, so removing while looping over it skips none. An empty filter changes
		/// nothing, the reverse of the restrict methods, where it clears; strSelect must not be
		/// null when dt is not null, since `|` evaluates it.
		/// </summary>
		public static void RemoveRowInTableByParamList(DataTable dt, string strSelect)
		{
			if (dt == null || dt.Rows.Count == 0 | strSelect.Length == 0  )
				return ;

			DataRow[] drows =  dt.Select(strSelect);
			


			int iCnt = drows.Length;

			if (iCnt > 0)
			{

				int i;
				for (i = 0; i < iCnt; i++ )
				{
					dt.Rows.Remove(drows[i]);

				} // end for
			}


		}

		/// <summary>
		/// Removes the rows whose strColName value is IN the list, with the filter built as in
		/// RestrictRowInTableByParamList; strParamList must not be null when dt is not null, since
		/// `|` evaluates it.
		/// </summary>
		public static void RemoveRowInTableByParamList(DataTable dt, string strColName, string strParamList)
		{
			if (dt == null || dt.Rows.Count == 0 | strParamList.Length == 0)
				return ;

			string strSelect;
			strSelect = strColName + " IN ( " + strParamList + " )";

			DataRow[] drows =  dt.Select(strSelect);

			int iCnt = drows.Length;

			if (iCnt > 0)
			{

				int i;
				for (i = 0; i < iCnt; i++ )
				{
					dt.Rows.Remove(drows[i]);

				} // end for
			}


		}

	
		/// <summary>
		/// Returns a new table with dt's schema holding copies of the matching rows, and dt stays
		/// unchanged. An empty filter returns an empty clone, not every row; a null or empty source
		/// returns null.
		/// </summary>
		static public DataTable CopyPartOfDataTable(DataTable dt, string strSelect)
		{
			if (dt == null || dt.Rows.Count == 0)
				return null;

			DataTable clonedTable = dt.Clone();

			if(strSelect.Length != 0)
			{
				DataRow[] drows =  dt.Select(strSelect);

				if (drows.Length > 0)
				{
					//copy restricted rows into clone
					foreach(DataRow drow in drows)
					{					
						clonedTable.ImportRow(drow);
					}
				}
			}

			return clonedTable;
		}

		/// <summary>
		/// As CopyPartOfDataTable, with the copies ordered by strOrder, a DataTable sort string
		/// such as "Name DESC".
		/// </summary>
		static public DataTable CopyPartOfDataOrderedTable(DataTable dt, string strSelect, string strOrder)
		{
			if (dt == null || dt.Rows.Count == 0)
				return null;

			DataTable clonedTable = dt.Clone();

			if(strSelect.Length != 0)
			{
				DataRow[] drows =  dt.Select(strSelect, strOrder);

				if (drows.Length > 0)
				{
					//copy restricted rows into clone
					foreach(DataRow drow in drows)
					{					
						clonedTable.ImportRow(drow);
					}
				}
			}

			return clonedTable;
		}

		/// <summary>
		/// Exchanges the row sets of the two tables in place: base rows are saved by Copy, base is
		/// refilled from compare, then compare from the saved copy. An exception is logged and
		/// gives false, and the steps done before it are not undone.
		/// </summary>
		static public bool SwapTables(DataTable dtBase, DataTable dtCompare)
		{
			DataTable dtTempBase;
            try
            {
                dtTempBase = dtBase.Copy();
                dtBase.Clear();

                foreach (DataRow drow in dtCompare.Rows)
                {
                    dtBase.ImportRow(drow);
                }

                dtCompare.Clear();
                foreach (DataRow drow in dtTempBase.Rows)
                {
                    dtCompare.ImportRow(drow);
                }
            }
            catch (Exception exc)
            {
                ApplicationLog.WriteInfo(exc);
                return false;
            }

			return true;
		}


		/// <summary>
		/// Copies rows whose strColName value is IN the list into a new clone; an empty list or an
		/// empty column name returns the empty clone, and dt is not changed.
		/// </summary>
		public static DataTable CopyPartOfDataTable(DataTable dt, string strColName, string strParamList)
		{
			if (dt == null || dt.Rows.Count == 0)
				return null;

			DataTable clonedTable = dt.Clone();

			if(strParamList.Length != 0 && strColName.Length != 0)
			{
				string strSelect;
				strSelect = strColName + " IN ( " + strParamList + " )";

				DataRow[] drows =  dt.Select(strSelect);

				if (drows.Length > 0)
				{
					//copy restricted rows into clone
					foreach(DataRow drow in drows)
					{					
						clonedTable.ImportRow(drow);
					}
				}
			}

			return clonedTable;
		}

		/// <summary>
		/// Ordered form of the list copy: matching rows are copied in the order set by strOrder.
		/// </summary>
		public static DataTable CopyPartOfDataTable(DataTable dt, string strColName, string strParamList, string strOrder)
		{
			if (dt == null || dt.Rows.Count == 0)
				return null;

			DataTable clonedTable = dt.Clone();

			if(strParamList.Length != 0 && strColName.Length != 0)
			{
				string strSelect;
				strSelect = strColName + " IN ( " + strParamList + " )";

				DataRow[] drows =  dt.Select(strSelect,strOrder);

				if (drows.Length > 0)
				{
					//copy restricted rows into clone
					foreach(DataRow drow in drows)
					{					
						clonedTable.ImportRow(drow);
					}
				}
			}

			return clonedTable;
		}

        /// <summary>
        /// Copies the rows NOT IN the list into a new clone and leaves dt itself unchanged, unlike
        /// RestrictRowInTableByParamListNotEffect.
        /// </summary>
        public static DataTable CopyPartOfDataTableNotEffect(DataTable dt, string strColName, string strParamList)
        {
            if (dt == null || dt.Rows.Count == 0)
                return null;

            DataTable clonedTable = dt.Clone();

            if (strParamList.Length != 0 && strColName.Length != 0)
            {
                string strSelect;
                strSelect = strColName + " NOT IN ( " + strParamList + " )";

                DataRow[] drows = dt.Select(strSelect);

                if (drows.Length > 0)
                {
                    //copy restricted rows into clone
                    foreach (DataRow drow in drows)
                    {
                        clonedTable.ImportRow(drow);
                    }
                }
            }

            return clonedTable;
        }
		/// <summary>
		/// Concatinate all rows of specified column as one string
		/// used only in internal utility functions, does not require localization 
		/// </summary>
		/// <param name="in_dtSource">source table</param>
		/// <param name="in_strColName">source column name</param>
		/// <returns>conatinates string</returns>
		public static string ConcatinateRowOfColumn(DataTable in_dtSource, string in_strColName)
		{
			string strResult;
			strResult = string.Empty;

			// No separator is inserted: "ab" and "cd" give "abcd", and DBNull cells add nothing.
			foreach(DataRow drow in in_dtSource.Rows)
			{					
				strResult +=  drow[ in_strColName ].ToString();
			}

			return strResult;
	    }

		/// <summary>
		/// add ' symbol to csv formated string
		/// </summary>
		/// <param name="strInStarted">comma delimited string (e.g 1,2,3 ...)</param>
		/// <returns>e,g  '1','2','3'...</returns>
			public static string SetApostropheToString(string strInStarted)
		{
			// Quotes each comma-separated item without trimming, e.g. "1, 2" gives "'1',' 2'"; an
			// empty input gives "''" because Split returns one empty item. Apostrophes already
			// inside an item are not escaped.
			System.Text.StringBuilder strbuldRes = new System.Text.StringBuilder();
			
			
			String[] strArrSplited = strInStarted.Split(',');

			foreach(String strCurr in strArrSplited)
			{
				strbuldRes.AppendFormat("{0}{1}{2}{3}",@"'", strCurr, @"'",@",");
			}

			if(strbuldRes.Length > 0)
				strbuldRes.Remove(strbuldRes.Length-1,1);
			return strbuldRes.ToString();
		}

		/// <summary>
		/// remove ' symbol from delimited string
		/// </summary>
		/// <param name="sIn">input string</param>
		/// <returns>ouputed string without ' symbol</returns>
		public static string RemoveApostropheFromString(string sIn)
		{
			// Removes every apostrophe in the text, including any inside the values themselves,
			// not only those SetApostropheToString added.
			return sIn.Replace("'", string.Empty);
		}

		/// <summary>
		/// Both names are parsed case-insensitively as SqlTypeEnum members; an unknown name makes
		/// Enum.Parse throw ArgumentException, which is logged and returned as false. The flat
		/// index is base + compared × CONVERT_ROW_COUNT: base 3, compared 2 and a row count of 30
		/// give 63. An index of 0, or at or past MAX_ROW_COUNT, gives false without reading the
		/// matrix.
		/// </summary>
		public static bool isSqlTypeConvertable(string strBaseType, string strComparedType)
		{
			bool isConvertable = false;
			try
			{
				SqlTypeEnum ebaseTypeEnum = (SqlTypeEnum)Enum.Parse(typeof(SqlTypeEnum), strBaseType, true);
				SqlTypeEnum eComparedTypeEnum = (SqlTypeEnum)Enum.Parse(typeof(SqlTypeEnum), strComparedType, true);

				int iIndex = (int)ebaseTypeEnum + ((int)eComparedTypeEnum * CONVERT_ROW_COUNT);

				if ((iIndex > 0) && (iIndex < MAX_ROW_COUNT))
				{
					isConvertable = SqlConvertMatrix[iIndex];
				}
			}

			catch(ArgumentException e)
			{
				ApplicationLog.WriteInfo(e);
				return false;
			}
			return isConvertable;
		}

		

		
		
		public static void WriteLineGarraNoTrace(string strTrace)
		{
			// Relative name, so the file lives in the process's current directory; AppendText
			// creates it when absent, and each call opens it, writes one line and closes it.
			System.IO.FileInfo fiTextFile = new System.IO.FileInfo("garraNoTrace.txt");
					
			System.IO.StreamWriter sw;
				
			sw = fiTextFile.AppendText();

			sw.WriteLine(strTrace);
			sw.Flush();
			sw.Close();
		}

		/// <summary>
		/// Null gives None and a boxed CompareType passes through unchanged; a DataRow is
		/// classified by its typed-row class within DBDSInitAllObjects, and any other row or object
		/// gives None.
		/// </summary>
		public static CompareType GetCompareType(object ob)
		{
			if (ob == null)
			{
				return CompareType.None;
			}
			else if (ob.GetType() == typeof(CompareType))
			{
				return (CompareType)ob;
			}
			else if (ob is DataRow)
			{
				if (ob is DBDSInitAllObjects.ITablesRow)
				{
					return CompareType.Table;
				}
				else if (ob is DBDSInitAllObjects.IIndexConstraintRow)
				{
					return CompareType.Index;
				}
				else if (ob is DBDSInitAllObjects.IUniqueConstraintRow)
				{
					return CompareType.Unique;
				}
				else if (ob is DBDSInitAllObjects.IPrimeryKeyConstraintRow)
				{
					return CompareType.PrimaryKey;
				}
				else if (ob is DBDSInitAllObjects.ICheckConstraintRow)
				{
					return CompareType.Check;
				}
				else if (ob is DBDSInitAllObjects.IForeignKeyConstraintRow)
				{
					return CompareType.Foreign_Key;
				}
				else if (ob is DBDSInitAllObjects.ITriggerConstraintRow)
				{
					return CompareType.Trigger;
				}
				else if (ob is DBDSInitAllObjects.IProcedureRow)
				{
					return CompareType.SP;
				}
				else if (ob is DBDSInitAllObjects.IFunctionRow)
				{
					return CompareType.Function;
				}
				else if (ob is DBDSInitAllObjects.IViewRow)
				{
					return CompareType.View;
				}
				else
				{
					return CompareType.None;
				}
			}

			else
			{
				return CompareType.None;
			}
		}



		/// <summary>
		/// Returns a filtered copy: the input is merged into a new data set, so in_dsInitAllObjects
		/// itself is not changed. Rows that were never compared are always dropped; with
		/// in_bShowAllResult false, rows whose status shares no bit with in_eCompareStatus are
		/// dropped too. Null or table-less input logs a warning and returns null.
		/// </summary>
		public static DBDSInitAllObjects FilterAllDBObjectByComparedStatus(DBDSInitAllObjects in_dsInitAllObjects, bool in_bShowAllResult, CompareStatus in_eCompareStatus)
		{
			int iRowsCount = 0;
			int i;

			DBDSInitAllObjects dsInitAllObjects = new DBDSInitAllObjects();

			if (in_dsInitAllObjects == null || in_dsInitAllObjects.Tables.Count == 0)
			{
				ApplicationLog.WriteWarning("FilterAllDBObjectByComparedStatus() funcnion get the empty structure");
				return null;
			}

			// Set before Merge so that string comparisons in the copy follow the source's case
			// sensitivity.
			dsInitAllObjects.CaseSensitive = in_dsInitAllObjects.CaseSensitive;
			
			dsInitAllObjects.Merge(in_dsInitAllObjects);
		
			//STEP 1 - FILTER ALL TABLES AND IT'S DEPENDENTS
			iRowsCount = dsInitAllObjects.ITables.Rows.Count;
			
			for (i = 0; i < iRowsCount; i++)
			{
				DBDSInitAllObjects.ITablesRow drITables = dsInitAllObjects.ITables[i];

				// A table's status is first reduced to one value, so e.g. Base|Compare counts as
				// Different and survives when the filter includes Different.
				CompareStatus compareStatus = GetCompareStatus((CompareStatus)drITables.Status);

				if (!drITables.isCompared // filter compared
					||
					(in_bShowAllResult == false &&				//		filter-off  all status
					 (compareStatus & in_eCompareStatus) == 0)
					)
				{
					// Before a table row goes, its check, foreign key, index, primary key, unique
					// and trigger rows are removed through the relations named in SQLDataManager,
					// so the copy keeps no child of a removed table. Each Count test only skips
					// the lookup when that child table is empty.
					if (dsInitAllObjects.ICheckConstraint.Count > 0)
					{
						DataRow[] drsChild = drITables.GetChildRows (SQLDataManager.TABLES_CHECK_RELATION);
						if (drsChild != null && drsChild.Length > 0)
						{
							foreach(DataRow dr in drsChild)
							{
								DBDSInitAllObjects.ICheckConstraintRow drCheck = (DBDSInitAllObjects.ICheckConstraintRow)dr;
								dsInitAllObjects.ICheckConstraint.RemoveICheckConstraintRow(drCheck);
							}
							
						}
					}

					if (dsInitAllObjects.IForeignKeyConstraint.Count > 0)
					{
						DataRow[] drsChild =  drITables.GetChildRows (SQLDataManager.TABLES_FOREIGN_KEY_RELATION);
						if (drsChild != null && drsChild.Length > 0)
						{
							foreach(DataRow dr in drsChild)
							{
								DBDSInitAllObjects.IForeignKeyConstraintRow drFK = (DBDSInitAllObjects.IForeignKeyConstraintRow)dr;
								dsInitAllObjects.IForeignKeyConstraint.RemoveIForeignKeyConstraintRow(drFK);
							}
						}
					}

					if (dsInitAllObjects.IIndexConstraint.Count > 0 ||
						dsInitAllObjects.IPrimeryKeyConstraint.Count > 0 ||
						 dsInitAllObjects.IUniqueConstraint.Count > 0 )
					{
						DataRow[] drsChild =  drITables.GetChildRows (SQLDataManager.TABLES_INDEX_RELATION);
						DataRow[] drsChildPK =  drITables.GetChildRows (SQLDataManager.TABLES_PRIMERY_KEY_RELATION);
						DataRow[] drsChildUK =  drITables.GetChildRows (SQLDataManager.TABLES_UNIQUE_RELATION);

						if ( (drsChild != null && drsChild.Length > 0) ||
							  (drsChildPK != null && drsChildPK.Length > 0 ) ||
							  (drsChildUK != null && drsChildUK.Length > 0 ) )
						{
							foreach(DataRow dr in drsChild)
							{
								DBDSInitAllObjects.IIndexConstraintRow drIndex = (DBDSInitAllObjects.IIndexConstraintRow)dr;
								dsInitAllObjects.IIndexConstraint.RemoveIIndexConstraintRow(drIndex);
							}

							foreach(DataRow dr in drsChildPK)
							{
								DBDSInitAllObjects.IPrimeryKeyConstraintRow drPK = (DBDSInitAllObjects.IPrimeryKeyConstraintRow)dr;
								dsInitAllObjects.IPrimeryKeyConstraint.RemoveIPrimeryKeyConstraintRow(drPK);
							}

							foreach(DataRow dr in drsChildUK)
							{
								DBDSInitAllObjects.IUniqueConstraintRow drUK = (DBDSInitAllObjects.IUniqueConstraintRow)dr;
								dsInitAllObjects.IUniqueConstraint.RemoveIUniqueConstraintRow(drUK);
							}
						}
					}

					if (dsInitAllObjects.ITriggerConstraint.Count > 0)
					{
						DataRow[] drsChild =  drITables.GetChildRows (SQLDataManager.TABLES_TRIGGER_RELATION);
						if (drsChild != null && drsChild.Length > 0)
						{
							foreach(DataRow dr in drsChild)
							{
								DBDSInitAllObjects.ITriggerConstraintRow drTinger = (DBDSInitAllObjects.ITriggerConstraintRow)dr;
								dsInitAllObjects.ITriggerConstraint.RemoveITriggerConstraintRow(drTinger);
							}
						}
					}
					
					dsInitAllObjects.ITables.RemoveITablesRow(drITables);
					// Removing a row shifts the later rows down one place, so the count and index
					// step back to examine the same position again: removing row 2 of 5 leaves 4
					// rows, and the old row 3 is checked as row 2.
					iRowsCount--;
					i--;
				}
			}

			//STEP 2- FILTER ALL REST STANDALONE OBJECTS
			if ((in_eCompareStatus & CompareStatus.DifferentColumn) == 0)
			{
				//strip DifferentColumn Status
				in_eCompareStatus  &= ~CompareStatus.DifferentColumn;
			}
			else
			{ //include any changed for all objects
                // When column differences are requested, Different is added for procedures, views
                // and functions, which are matched on their raw Status without the reduction used
                // for tables.
                in_eCompareStatus |= CompareStatus.Different;
			}


			if (dsInitAllObjects.IProcedure.Count > 0)
			{
				iRowsCount = dsInitAllObjects.IProcedure.Rows.Count;
				for (i = 0; i < iRowsCount; i++)
				{
					DBDSInitAllObjects.IProcedureRow drObj = dsInitAllObjects.IProcedure[i];

                    if (
                         !drObj.isCompared //filter compared
                        ||
                        (in_bShowAllResult == false &&				//	filter-off  all status
                         (drObj.Status & (int)in_eCompareStatus) == 0)
                        )
                    {
                        // Same remove-and-step-back pattern as in step 1; the view and function
                        // loops below follow it too.
                        dsInitAllObjects.IProcedure.RemoveIProcedureRow(drObj);
                        iRowsCount--;
                        i--;
                    }
                    else
                    {
                        // Each kept procedure's raw status is written to the console.
                        System.Console.WriteLine(drObj.Status); 
                    }
				}
			}

			
			if (dsInitAllObjects.IView.Count > 0)
			{
				iRowsCount = dsInitAllObjects.IView.Rows.Count;
				for (i = 0; i < iRowsCount; i++)
				{
					DBDSInitAllObjects.IViewRow drObj = dsInitAllObjects.IView[i];

					if (
						!drObj.isCompared //filter compared
						||
						(in_bShowAllResult == false &&				//	filter-off  all status
						 (drObj.Status & (int)in_eCompareStatus) == 0)
						)
					{
						dsInitAllObjects.IView.RemoveIViewRow(drObj);
						iRowsCount--;
						i--;
					}
				}
			}
			if (dsInitAllObjects.IFunction.Count > 0)
			{
				iRowsCount = dsInitAllObjects.IFunction.Rows.Count;
				for (i = 0; i < iRowsCount; i++)
				{
					DBDSInitAllObjects.IFunctionRow drObj = dsInitAllObjects.IFunction[i];

					if (
						!drObj.isCompared //filter compared
						||
						(in_bShowAllResult == false &&				//	filter-off  all status
						 (drObj.Status & (int)in_eCompareStatus) == 0)
						)
					{
						dsInitAllObjects.IFunction.RemoveIFunctionRow(drObj);
						iRowsCount--;
						i--;
					}
				}
			}
			return dsInitAllObjects;
		}


		/// <summary>
		/// Sets isMigrated to in_bStatus on every row of every object table; the Count guards in
		/// the second part only skip tables that have no rows anyway.
		/// </summary>
		public static void SetMigrateStatusInitAllObjects(DBDSInitAllObjects in_dsInitAllObjects, bool in_bStatus)
		{
			foreach (DBDSInitAllObjects.ITablesRow drITable in in_dsInitAllObjects.ITables.Rows)
			{
				drITable.isMigrated = in_bStatus;
			}

			foreach (DBDSInitAllObjects.ICheckConstraintRow drCheck in in_dsInitAllObjects.ICheckConstraint)
			{
				drCheck.isMigrated = in_bStatus;
			}


			foreach (DBDSInitAllObjects.IForeignKeyConstraintRow drFK in in_dsInitAllObjects.IForeignKeyConstraint)
			{
				drFK.isMigrated = in_bStatus;
			}

			foreach (DBDSInitAllObjects.IIndexConstraintRow drIndex in in_dsInitAllObjects.IIndexConstraint)
			{
				drIndex.isMigrated = in_bStatus;
			}

			foreach (DBDSInitAllObjects.IPrimeryKeyConstraintRow drPK in in_dsInitAllObjects.IPrimeryKeyConstraint)
			{
				drPK.isMigrated = in_bStatus;
			}

			foreach (DBDSInitAllObjects.IUniqueConstraintRow drUK in in_dsInitAllObjects.IUniqueConstraint)
			{
				drUK.isMigrated = in_bStatus;
			}

			foreach (DBDSInitAllObjects.ITriggerConstraintRow drTrigger in in_dsInitAllObjects.ITriggerConstraint)
			{
				drTrigger.isMigrated = in_bStatus;
			}


			//second part 
			if (in_dsInitAllObjects.IProcedure.Count > 0)
			{
				foreach (DBDSInitAllObjects.IProcedureRow drSP in in_dsInitAllObjects.IProcedure .Rows)
				{
					drSP.isMigrated = in_bStatus;
				}
			}
			if (in_dsInitAllObjects.IView.Count > 0)
			{
				foreach (DBDSInitAllObjects.IViewRow drView in in_dsInitAllObjects.IView .Rows)
				{
					drView.isMigrated = in_bStatus;
				}
			}
			if (in_dsInitAllObjects.IFunction.Count > 0)
			{
				foreach (DBDSInitAllObjects.IFunctionRow drFunction in in_dsInitAllObjects.IFunction .Rows)
				{
					drFunction.isMigrated = in_bStatus;
				}
			}
		}

		/// <summary>
		/// Only table rows carry the data-migration flag; constraints and code objects are left as
		/// they are.
		/// </summary>
		public static void SetDataMigrateStatusInitAllObjects(DBDSInitAllObjects in_dsInitAllObjects, bool in_bStatus)
		{
			foreach (DBDSInitAllObjects.ITablesRow drITable in in_dsInitAllObjects.ITables.Rows)
			{
				drITable.isDataMigrated = in_bStatus;
			}

		}

		public static void SetDataComparableStatusInitAllObjects(DBDSInitAllObjects in_dsInitAllObjects, bool in_bStatus)
		{
			foreach (DBDSInitAllObjects.ITablesRow drITable in in_dsInitAllObjects.ITables.Rows)
			{
				drITable.isDataComparable = in_bStatus;
			}
		}

		//fill up combo
        public static void FillComboFromArray(ComboBox inCboBox, string inStrItemList, string strValForSelection)
		{
			// Items are separated by ';', trimmed, and empty pieces dropped, e.g. "a; ;b" adds "a"
			// and "b"; the combo is cleared first.
			String[] strList = inStrItemList.Split(';');

			int iSelectionPosition = -1;

			inCboBox.Items.Clear();

			foreach(string strVal in strList)
			{
				if (strVal != null)
				{
					if (strVal.Trim ().Length >0)
					{
						inCboBox.Items.Add(strVal.Trim ());
						// Becomes 0 once any item is added, so with no requested value the first
						// item is selected, or -1 (no selection) when nothing was added.
						iSelectionPosition = 0;
					}
				}
				else
				{
					ApplicationLog.WriteError("FillComboFromArray() gets empty item name");						
				}

			}

			// A requested value found among the items is selected; one not found is only placed in
			// the edit text.
			if (strValForSelection != string.Empty)
			{
				if (inCboBox.Items.Contains(strValForSelection ) )
				{
					inCboBox.SelectedItem = strValForSelection;
				}
				else
				{
					inCboBox.Text = strValForSelection;
				}
			}
			else
			{
				inCboBox.SelectedIndex = iSelectionPosition;
			}

		}


		/// <summary>
		/// Get the sorted sequence of the dependency list with string and sequence number.
		/// </summary>
		/// <param name="strServerName">Server name</param>
		/// <param name="strDBName">Database name</param>
		/// <param name="strDependencyList">Dependency list</param>
		/// <param name="instrDependencyDirection">Dependency direction</param>
		/// <param name="inStrDBUserName">Database user name</param>
		/// <param name="inStrPassword">Database password</param>
		/// <param name="inBNTAuthentication">Database NT Authentication</param>
		/// <param name="inIDBVersion">Database version</param>
		/// <returns>Hashtable containing an arraylist of the sorted sequence of the dependency list with string and sequence number.</returns>
		public static Hashtable GetSortViewDependency(string strServerName,string strDBName,string strDependencyList,string instrDependencyDirection,
			string inStrDBUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion)
		{	
			// Wraps each dependency row of strDependencyList as a ComparablePair of object name
			// and sequence number text, sorts the list by that type's comparison, and returns it
			// under the key "4", the only key set.
			Hashtable htRes = new Hashtable();
			ArrayList arlstDependOrdered = new ArrayList();
			DBDSDependenciesObject objDependenciesObject = null;
			try
			{
				ApplicationLog.WriteInfo("**********Start GetDependency() function**********");
				objDependenciesObject = SQLDataManager.SPGetObjectListDependencies(
					strServerName, 
					strDBName, 
					strDependencyList, 
					instrDependencyDirection, 
					inStrDBUserName, 
					inStrPassword, 
					inBNTAuthentication, 
					inIDBVersion);
				
				//get the sequence number of dependency list.
				ApplicationLog.WriteInfo("The table count:" + objDependenciesObject.Tables.Count.ToString ());
				// An answer with no tables becomes an exception; every exception is logged and
				// rethrown, and the end marker is logged in finally either way.
				if(objDependenciesObject.Tables.Count < 1)
				{
					throw new Exception("Dependency Stored Procedures Fail");
				}

				foreach (DBDSDependenciesObject.AllDependenciesRow drDependencyRow in objDependenciesObject.AllDependencies.Rows) 
				{

					ApplicationLog.WriteInfo("The object name : " + drDependencyRow.oObjName + 
						"  The sequence number : " + drDependencyRow.oSequence.ToString ());

					arlstDependOrdered.Add(new ComparablePair(drDependencyRow.oObjName, drDependencyRow.oSequence.ToString()));
				}

				arlstDependOrdered.Sort();
				
				htRes["4"] = arlstDependOrdered; // The edit box with view name in fixed data tab 
			
			}
			catch(Exception e)
			{
				ApplicationLog.WriteInfo(e);
				throw (e);
			}
			finally
			{
				ApplicationLog.WriteInfo("**********End GetDependency() function**********");
			}




			return htRes;
		}

		/// <summary>
		/// Same dependency query, returning the object names of all rows except those whose oType
		/// is 8, in the order the rows arrive; an empty answer throws as in GetSortViewDependency.
		/// </summary>
		public static ArrayList GetSPFTablesDependency(string strServerName, string strDBName, string strDependencyList, string instrDependencyDirection, 
			string inStrDBUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion)
		{
			ArrayList alTablesDependency = new ArrayList();
			DBDSDependenciesObject objDependenciesObject = null;
			try
			{
				objDependenciesObject = SQLDataManager.SPGetObjectListDependencies(
					strServerName, 
					strDBName, 
					strDependencyList, 
					instrDependencyDirection, 
					inStrDBUserName, 
					inStrPassword, 
					inBNTAuthentication, 
					inIDBVersion);

				if(objDependenciesObject.Tables.Count < 1)
				{
					throw new Exception("Dependency Stored Procedures Fail");
				}
				foreach (DBDSDependenciesObject.AllDependenciesRow drDependencyRow in objDependenciesObject.AllDependencies.Rows) 
				{
					string strObjName = drDependencyRow.oObjName;
					if (drDependencyRow.oType != 8)
					{
						alTablesDependency.Add(strObjName);
					}
				}
			}
			catch(Exception e)
			{
				ApplicationLog.WriteInfo(e);
				throw (e);
			}

			return alTablesDependency;
		}
		public static ArrayList GetForeignKeyDependency(string strServerName, string strDBName, string strDependencyList, string instrDependencyDirection, 
			string inStrDBUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion)
		{
			ArrayList alFKDependency = new ArrayList();
			DBDSDependenciesObject objDependenciesObject = null;
			try
			{
				objDependenciesObject = SQLDataManager.SPGetObjectListDependencies(
					strServerName, 
					strDBName, 
					strDependencyList, 
					instrDependencyDirection, 
					inStrDBUserName, 
					inStrPassword, 
					inBNTAuthentication, 
					inIDBVersion);

				if(objDependenciesObject.Tables.Count < 1)
				{
					throw new Exception("Dependency Stored Procedures Fail");
				}
				// Split() with no arguments splits on whitespace, so the list must be space- or
				// tab-separated: "A B" gives two names, while "A,B" stays one token. Only rows
				// whose name matches a token exactly and case-sensitively are kept, e.g. rows A
				// and C against "A B" give [A].
				string[] arrStrDependencyList = strDependencyList.Split();
				foreach (DBDSDependenciesObject.AllDependenciesRow drDependencyRow in objDependenciesObject.AllDependencies.Rows) 
				{
					string strObjName = drDependencyRow.oObjName;
					int i = Array.IndexOf(arrStrDependencyList, strObjName);
					if (i > -1)
					{
						alFKDependency.Add(strObjName);
					}
				}
				if (alFKDependency.Count < 1)
				{
					alFKDependency.Clear ();
					return alFKDependency;
				}

			}
			catch(Exception e)
			{
				ApplicationLog.WriteInfo(e);
				throw (e);
			}

			return alFKDependency;
		}

		/// <summary>
		/// Opens a SQL Namespace dialog for one named object: it initializes the COM root for the
		/// server and database, walks root, then the first child of inSQLNSObjectMainType, then the
		/// child named inStrObjectName, and runs inSQLNSCommandID non-modally with inHwnd as owner.
		/// Any failure is logged and shown as a connection message; nothing is thrown to the
		/// caller.
		/// </summary>
		public static void OpenDBObjectDialog(int inHwnd, ServerDB in_Server, string inStrObjectName, SQLNSRootType inSQLNSRootType,
			SQLNSObjectType inSQLNSObjectMainType, SQLNSObjectType inSQLNSObjectType, SQLNSCommandID inSQLNSCommandID) 
		{
			SQLNamespaceClass oSQLApp = null;
			SQLNamespaceObject oSQLNamespaceObject = null;
			
			try
			{
				// Declared as object because Initialize takes the init string by ref as an object.
				object strDBInit;
				// Windows login uses a trusted connection with no credentials in the string;
				// otherwise UID and PWD come from in_Server.
				if (in_Server.IsNTAuthentication)
				{
					strDBInit = String.Format("Server={0};Database={1};Trusted_Connection=Yes;Integrated Security=SSPI;", in_Server.ServerName, in_Server.DBName);
				}
				else
				{
					strDBInit = @"Server=" + in_Server.ServerName + ";";
					strDBInit += @"Database=" + in_Server.DBName + ";";
					strDBInit += @"UID=" + in_Server.UserName + ";";
					strDBInit += @"PWD=" + in_Server.Password + ";";
				}

				//instantiate the class for root object
				oSQLApp = new SQLNamespaceClass();
				int hSQLItem;

				//Initialize the init string for root object
				oSQLApp.Initialize("DB Browser",inSQLNSRootType,ref strDBInit,inHwnd);
			
				//Get the database object
				hSQLItem = oSQLApp.GetRootItem();
				//Get view object for specified server and db
				hSQLItem = oSQLApp.GetFirstChildItem(hSQLItem,inSQLNSObjectMainType,string.Empty);
				//Get specified view object
				hSQLItem = oSQLApp.GetFirstChildItem(hSQLItem,inSQLNSObjectType,inStrObjectName);
				//Fill in the System.SQLNamespaceObject object with specified object info
				oSQLNamespaceObject = oSQLApp.GetSQLNamespaceObject(hSQLItem);

				ApplicationLog.WriteTrace(string.Format(
					"Name {0},Handle {1} , Type {2} Commands {3}",
					oSQLNamespaceObject.Name,
					oSQLNamespaceObject.Handle.ToString(),
					oSQLNamespaceObject.Type.ToString(),
					oSQLNamespaceObject.Commands.Count.ToString()
					));
				//Open view dialog
				oSQLNamespaceObject.ExecuteCommandByID(inSQLNSCommandID,inHwnd,SQLNSModality.SQLNSModality_NonModal);

				// The command runs non-modally, so the method returns while the dialog stays open;
				// the COM references are released once the command has started.
				if (Marshal.IsComObject(oSQLNamespaceObject)) 
				{
					Marshal.ReleaseComObject(oSQLNamespaceObject);
				}

				if (Marshal.IsComObject(oSQLApp)) 
				{
					Marshal.ReleaseComObject(oSQLApp);
				}
			}
			catch(Exception e)
			{
				ApplicationLog.WriteInfo(e);
				MessageBox.Show("Unable to establish connection to SQLServer, \nMake sure Microsoft SQL Server 2000 client tools had been installed and try again","SQLServer connection");
			}
			finally
			{
				if (oSQLApp != null && Marshal.IsComObject(oSQLApp))
					Marshal.ReleaseComObject(oSQLApp);
			}
		}

		/// <summary>
		/// Builds a filter mask from the option flags: child changes map to DifferentWithoutColumn
		/// and column changes to DifferentColumn, the child parameter coming before the column one.
		/// The All bit is cleared from the result at the end.
		/// </summary>
		public static CompareStatus GetCompareStatus(bool in_BIsNoneChanged , 
			bool in_IsBaseChanged , 
			bool in_BIsCompareChanged , 
			bool in_BIsChildChanged , 
			bool in_BIsColumnChanged
			)
		{
			CompareStatus iStatus = CompareStatus.All;

			if (in_BIsNoneChanged)
			{
				iStatus |= CompareStatus.None;
			}

			if (in_IsBaseChanged)
			{
				iStatus |= CompareStatus.Base;
			}

			if (in_BIsCompareChanged)
			{
				iStatus |= CompareStatus.Compare;
			}

			if ( in_BIsColumnChanged )
			{
				iStatus |= CompareStatus.DifferentColumn;
			}

			if ( in_BIsChildChanged )
			{
				iStatus |= CompareStatus.DifferentWithoutColumn;
			}

            //we need to strip off the All bit, because otherwise we can't distinguish between RefreshAll() and RefreshStatus() calls
            iStatus &= ~CompareStatus.All;

			return iStatus;
		}

        /// <summary>
        /// Reduces a combined status to one value by priority: DifferentColumn first, then
        /// Different; Base and Compare together, or DifferentWithoutColumn, also count as
        /// Different; then Base alone, Compare alone, else None. E.g. Base|Compare gives Different,
        /// and Compare|DifferentColumn gives DifferentColumn.
        /// </summary>
        public static CompareStatus GetCompareStatus(CompareStatus in_compareStatus)
        {
            if ((in_compareStatus & CompareStatus.DifferentColumn) != 0)
            {
                return CompareStatus.DifferentColumn;
            }
            if ((in_compareStatus & CompareStatus.Different) != 0)
            {
                return CompareStatus.Different;
            }
            else if ((in_compareStatus & CompareStatus.Base) != 0 && (in_compareStatus & CompareStatus.Compare) != 0)
            {
                return CompareStatus.Different;
            }
            else if ((in_compareStatus & CompareStatus.DifferentWithoutColumn) != 0)
            {
                return CompareStatus.Different;
            }
            else if ((in_compareStatus & CompareStatus.Base) != 0)
            {
                return CompareStatus.Base;
            }
            else if ((in_compareStatus & CompareStatus.Compare) != 0)
            {
                return CompareStatus.Compare;
            }
            else
            {
                return CompareStatus.None;
            }
        }

		/// <summary>
		/// Normalizes blank lines in script text around in_strCreationLine: collapses a blank line
		/// after GO, turns "\r\r\n" into "\r\n", removes a blank line before the creation line, and
		/// removes the blank line between the statement and a following "GO … SET". The creation
		/// line is used as a regex pattern, so it must hold no regex metacharacters; the wrappers
		/// pass plain words.
		/// </summary>
		private static string TrimObjectNL(string in_strText, string in_strCreationLine)
		{
			//fix the code generation
			in_strText = in_strText.Replace("GO\r\n\r\n", "GO\r\n");
			in_strText = in_strText.Replace("\r\r\n", "\r\n");

			// With "\r\n" line ends, "x\r\n\r\nCREATE VIEW v" becomes "x\r\nCREATE VIEW v"; only
			// one blank line goes per occurrence, so two blank lines before the creation line
			// leave one. IgnoreCase lets "create view" match as well.
			string strSource = Environment.NewLine + Environment.NewLine + in_strCreationLine;
			string strDest = Environment.NewLine + in_strCreationLine;
			in_strText = Regex.Replace(
				in_strText,
				strSource,
				strDest,
				RegexOptions.Singleline | RegexOptions.IgnoreCase
				);

			// Singleline lets .*? cross lines, and being lazy it stops at the first blank line
			// followed by GO and a SET, e.g. "CREATE VIEW v AS SELECT 1\r\n\r\nGO\r\nSET
			// ANSI_NULLS ON" loses that blank line while $1 and $2 keep the text on both sides.
			strSource = @"(" + in_strCreationLine + ".*?)" + Environment.NewLine + Environment.NewLine + @"(GO(\r\n)+SET )";
			strDest = @"$1" + Environment.NewLine + @"$2";
			in_strText = Regex.Replace(
				in_strText,
				strSource,
				strDest,
				RegexOptions.Singleline | RegexOptions.IgnoreCase
				);
			return in_strText;
		}

        /// <summary>
        /// Null or empty text comes back unchanged; otherwise the shared normalization runs with
        /// this object's CREATE keyword, and the wrappers below differ only in that keyword.
        /// </summary>
        public static string TrimSPNewLine(string in_strText)
        {
            if (in_strText != null && in_strText.Length > 0)
            {
               
                in_strText = in_strText.Replace("\r\r\n", "\r\n");

                in_strText= TrimObjectNL(in_strText, "CREATE PROCEDURE");
            }

            return in_strText;
        }

        public static string TrimViewNewLine(string in_strText)
        {
            if (in_strText != null && in_strText.Length > 0)
            {
                in_strText = in_strText.Replace("\r\r\n", "\r\n");

                in_strText = TrimObjectNL(in_strText, "CREATE VIEW");
            }

            return in_strText;
        }

        public static string TrimFunctionNewLine(string in_strText)
        {
			if (in_strText != null && in_strText.Length > 0)
			{
				in_strText = in_strText.Replace("\r\r\n", "\r\n");

				in_strText = TrimObjectNL(in_strText, "CREATE FUNCTION");
			}

            return in_strText;
        }

        public static string TrimRuleNewLine(string in_strText)
        {
			if (in_strText != null && in_strText.Length > 0)
			{
				in_strText = in_strText.Replace("\r\r\n", "\r\n");

				in_strText = TrimObjectNL(in_strText, "CREATE RULE");
			}

            return in_strText;
        }

        public static string TrimGlobalDefaultNewLine(string in_strText)
        {
			if (in_strText != null && in_strText.Length > 0)
			{
				in_strText = in_strText.Replace("\r\r\n", "\r\n");

				in_strText = TrimObjectNL(in_strText, "CREATE DEFAULT");
			}

            return in_strText;
        }


        public static string TrimTriggerNewLine(string in_strText)
        {
            if (in_strText != null && in_strText.Length > 0)
            {
                in_strText = in_strText.Replace("\r\r\n", "\r\n");

                in_strText = TrimObjectNL(in_strText, "CREATE TRIGGER");
            }

            return in_strText;
        }

		/// <summary>
		/// Picks a table color by priority: column differences get DIFF_COLOR; any other difference
		/// (Different, Base and Compare together, or a Different* child bit) gets
		/// CHILD_CHANGE_COLOR; then Base, Compare, and UNCHANGE_COLOR for none. E.g.
		/// Base|DifferentIndex gives CHILD_CHANGE_COLOR.
		/// </summary>
		public static System.Drawing.Color GetTableColorByCompareStatus(CompareStatus in_compareStatus) 
		{
			if ( (in_compareStatus & CompareStatus.DifferentColumn) != 0  )
			{
				return DIFF_COLOR ;
			}
			else if ( (in_compareStatus & CompareStatus.Different) != 0  )
			{
				return CHILD_CHANGE_COLOR ; 
			}
			else if ( (in_compareStatus & CompareStatus.Base) != 0  && 
				(in_compareStatus & CompareStatus.Compare) != 0  
				)
			{
				return CHILD_CHANGE_COLOR ; 
			}
			else if ( (in_compareStatus & CompareStatus.DifferentAll) != 0  )
			{
				return CHILD_CHANGE_COLOR ; 
			}
			else if ( (in_compareStatus & CompareStatus.DifferentCheck) != 0  )
			{
				return CHILD_CHANGE_COLOR ; 
			}
			else if ( (in_compareStatus & CompareStatus.DifferentFK) != 0  )
			{
				return CHILD_CHANGE_COLOR ; 
			}
			else if ( (in_compareStatus & CompareStatus.DifferentIndex) != 0  )
			{
				return CHILD_CHANGE_COLOR ; 
			}
			else if ( (in_compareStatus & CompareStatus.DifferentPK) != 0  )
			{
				return CHILD_CHANGE_COLOR ; 
			}
			else if ( (in_compareStatus & CompareStatus.DifferentTrigger) != 0  )
			{
				return CHILD_CHANGE_COLOR ; 
			}
			else if ( (in_compareStatus & CompareStatus.Base) != 0  )
			{
				return BASE_COLOR  ; 
			}
			else if ( (in_compareStatus & CompareStatus.Compare) != 0  )
			{
				return COMPARE_COLOR ; 
			}
			else
			{
				return UNCHANGE_COLOR ; 
			}
		}

		/// <summary>
		/// Same priority as GetTableColorByCompareStatus, but every kind of difference, column or
		/// child, gets DIFF_COLOR; only Base alone, Compare alone and no change get their own
		/// colors.
		/// </summary>
		public static System.Drawing.Color GetColorByCompareStatus(CompareStatus in_compareStatus) 
		{
			if ( (in_compareStatus & CompareStatus.DifferentColumn) != 0  )
			{
				return DIFF_COLOR ;
			}
			else if ( (in_compareStatus & CompareStatus.Different) != 0  )
			{
				return DIFF_COLOR ;
			}
			else if ( (in_compareStatus & CompareStatus.Base) != 0  && 
				(in_compareStatus & CompareStatus.Compare) != 0  
				)
			{
				return DIFF_COLOR ;
			}
			else if ( (in_compareStatus & CompareStatus.DifferentAll) != 0  )
			{
				return DIFF_COLOR ; 
			}
			else if ( (in_compareStatus & CompareStatus.DifferentCheck) != 0  )
			{
				return DIFF_COLOR ; 
			}
			else if ( (in_compareStatus & CompareStatus.DifferentFK) != 0  )
			{
				return DIFF_COLOR ; 
			}
			else if ( (in_compareStatus & CompareStatus.DifferentIndex) != 0  )
			{
				return DIFF_COLOR ; 
			}
			else if ( (in_compareStatus & CompareStatus.DifferentPK) != 0  )
			{
				return DIFF_COLOR ; 
			}
			else if ( (in_compareStatus & CompareStatus.DifferentTrigger) != 0  )
			{
				return DIFF_COLOR ; 
			}
			else if ( (in_compareStatus & CompareStatus.Base) != 0  )
			{
				return BASE_COLOR  ; 
			}
			else if ( (in_compareStatus & CompareStatus.Compare) != 0  )
			{
				return COMPARE_COLOR ; 
			}
			else
			{
				return UNCHANGE_COLOR ; 
			}
		}


		/// <summary>
		/// Adds to iServerNumber every named registered server in these groups and, recursively,
		/// their subgroups, e.g. 2 in a group and 3 in its subgroup add 5; the count builds on the
		/// caller's starting value, so start it at 0.
		/// </summary>
		public static void GetDMOServerNumber( ref int iServerNumber, ServerGroups in_sgServerGroups )
		{
			foreach(ServerGroup  sg in in_sgServerGroups)
			{
				foreach(RegisteredServer rs in sg.RegisteredServers) 
				{
					if(rs.Name != null)
					{
						iServerNumber++;
					}
				}
				if(sg.ServerGroups.Count > 0)
				{
					GetDMOServerNumber(ref iServerNumber, sg.ServerGroups);
				}
			} 
		}

		public static void FillComboFromDMOServerList(ComboBox inCboBox, ServerGroups in_sgServerGroups )
		{
			foreach(ServerGroup  sg in in_sgServerGroups)
			{
				foreach(RegisteredServer rs in sg.RegisteredServers) 
				{
					string strTemp = rs.Name ;
					if (strTemp != null)
					{
						if (strTemp.ToUpper () == LOCAL_SERVER_ALIAS_NAME )
						{
							strTemp = System.Environment.MachineName ;

						}
						inCboBox.Items.Add(strTemp);
					}
				}
				if(sg.ServerGroups.Count > 0)
				{
					FillComboFromDMOServerList(inCboBox, sg.ServerGroups);
				}
			} 
		}

		/// <summary>
		/// Fill list of manually registered servers
		/// </summary>
		/// <param name="inCboBox"></param>
		public static void FillComboFromManuallyRegisteredServerList(ComboBox inCboBox)
		{
			// A null setting adds nothing; empty pieces from doubled or trailing commas are
			// skipped, so "a,,b," adds a and b, appended to whatever the combo already holds.
			if ( m_strRegisteredServers != null )
			{
				string[] arrServerList = m_strRegisteredServers.Split(CONST_DELIMITER.ToCharArray ());

				for (int i = 0; i < arrServerList.Length; i++)
				{
					if (arrServerList[i].Length > 0)
					{
						inCboBox.Items.Add(arrServerList[i]);		
					}
				}
			}
		}

		/// <summary>
		/// Uses the program's own web service as the internet check: true only when
		/// CreateWSConnection, test call included, succeeds; any exception gives false, possibly
		/// after waiting up to WS_CONNECTION_TIMEOUT.
		/// </summary>
		public static bool IsConnectedToInternet()
		{
			bool bStatus = true;
			try
			{
				CreateWSConnection();

				bStatus = true;
			}
			catch(Exception)
			{
				bStatus = false;
			}
			return bStatus;
		}

		/// <summary>
		/// Returns a proxy already shown to answer: it takes the system default proxy with the
		/// user's default credentials, attaches the authentication header built from the constants,
		/// sets the timeout and calls WebServiceTest, whose failure is thrown to the caller.
		/// </summary>
		public static ExtremeWebService CreateWSConnection()
		{
			ExtremeWebService objService = new ExtremeWebService();

			WebProxy wpdefault   = WebProxy.GetDefaultProxy();
			wpdefault.BypassProxyOnLocal = false;
			wpdefault.Credentials = CredentialCache.DefaultCredentials;
			objService.Proxy = wpdefault;

			AuthHeader header = new AuthHeader();
			header.Username = WS_CO_USERNAME ;
			header.Password = WS_CO_PASSWORD ;

			objService.AuthHeaderValue = header;
			objService.Timeout = WS_CONNECTION_TIMEOUT ;//20 Seconds timeout

			objService.WebServiceTest();

			return objService;
		}

		public static ExFreewareAds CreateAdsWSConnection()
		{
			ExFreewareAds objService = new ExFreewareAds();
			// The proxy's own address is fixed; the setting (as for the licence server) points it elsewhere.
			string strUrl = System.Configuration.ConfigurationManager.AppSettings["garraNo.AdsRetrieverWS.ExFreewareAds"];
			if (strUrl != null)
				objService.Url = strUrl;

			WebProxy wpdefault   = WebProxy.GetDefaultProxy();
			wpdefault.BypassProxyOnLocal = false;
			wpdefault.Credentials = CredentialCache.DefaultCredentials;
			objService.Proxy = wpdefault;

			AdsAuthHeader header = new AdsAuthHeader();
			header.Username = WS_CO_USERNAME ;
			header.Password = WS_CO_PASSWORD ;

			objService.AdsAuthHeaderValue = header;
			objService.Timeout = WS_CONNECTION_TIMEOUT ;//20 Seconds timeout

			objService.WebServiceTest();

			return objService;
		}

		/// <summary>
		/// Opens the License folder under the executable's directory in Explorer.
		/// </summary>
		public static void OpenExplorerLicenseFile()
		{
			System.Diagnostics.Process.Start("Explorer.exe", (System.Windows.Forms.Application.StartupPath + "\\License"));
		}

		/// <summary>
		/// Reads the template SendInstallationID.html from RESOURCE_DEFAULT_DIRECTORY, replaces
		/// every occurrence of the text license_id with the encrypted id, writes
		/// temp_SendInstallationID.html beside it, replacing an earlier copy, and opens that file
		/// with its shell handler. The template must use license_id only where the id belongs,
		/// since Replace changes all occurrences.
		/// </summary>
		public static void sendOnlineRequest(string in_strEncryptedLicense)
		{
			String strResultHTML = string.Empty;

			//read invitation form
			FileStream invitationForm = new FileStream(RESOURCE_DEFAULT_DIRECTORY + "\\SendInstallationID.html", FileMode.OpenOrCreate, FileAccess.Read);
			StreamReader streamReader = new StreamReader(invitationForm);

			strResultHTML = streamReader.ReadToEnd();

			//put the license id into the form
			strResultHTML = strResultHTML.Replace("license_id", in_strEncryptedLicense );

			//create the filled form
			FileInfo fi = new FileInfo(RESOURCE_DEFAULT_DIRECTORY + "\\temp_SendInstallationID.html");

			if(fi.Exists)
			{
				fi.Delete();
			}

			StreamWriter sw = fi.CreateText();
			sw.Write(strResultHTML);
			sw.Close();

			System.Diagnostics.Process.Start(RESOURCE_DEFAULT_DIRECTORY + "\\temp_SendInstallationID.html");
		}

		#region Display html report schema


		/// <summary>
		/// Enumerates every top-level window through WindowListProc. EnumWindows calls back
		/// synchronously, so the temporary delegate stays alive throughout, and the call returns
		/// only after the last window, including any waits made in the callback.
		/// </summary>
		public static void DisplayReportOnTop()
		{
			EnumWindows( new CallBack(WindowListProc), 0);
		}
	

		/// <summary>
		/// Report windows enumeration callback
		/// </summary>
		/// <param name="hwnd">handle to the window</param>
		/// <param name="lParam">Handle to the parent</param>
		/// <returns></returns>
		private static bool WindowListProc(IntPtr hwnd, int lParam)
		{
			IntPtr hWnd = hwnd;


            // Titles longer than the 1024-character buffer are cut off, so their endings would not
            // match the checks below.
            System.Text.StringBuilder sbldText = new System.Text.StringBuilder(1024);

			GetWindowText((int)hWnd, sbldText , sbldText.Capacity  );
			
			if (sbldText.Length > 0)
			{
				String strWindowText = sbldText.ToString();

				// Report browser windows are recognized by title ending only, so any other window
				// whose title ends the same way is raised too.
				if (
					strWindowText.EndsWith(@"Tables - Microsoft Internet Explorer")  				||
					strWindowText.EndsWith(@"Views - Microsoft Internet Explorer")					||
					strWindowText.EndsWith(@"Procedures - Microsoft Internet Explorer")				||
					strWindowText.EndsWith(@"Functions - Microsoft Internet Explorer")				||
					strWindowText.EndsWith(@"Html_PrimaryKey.html - Microsoft Internet Explorer")	//For primary key report.		
					)
				{
					// Waits 3 seconds on the enumerating thread for each matching window before
					// raising it; two matches mean 6 seconds before DisplayReportOnTop returns.
					Thread.Sleep(3000);
					SetActiveWindow((int)hWnd);
					BringWindowToTop((int)hWnd);
					// HWND_TOPMOST with NOMOVE, NOSIZE and SHOWWINDOW keeps the window's place and
					// size, shows it, and keeps it above every non-topmost window.
					SetWindowPos((int)hWnd , (int) WindowPlacement.HWD_TOPMOST ,0,0,0,0, (int) (WindowPosition.SWP_NOMOVE  | WindowPosition.SWP_NOSIZE | WindowPosition.SWP_SHOWWINDOW) );
				}
			}

			
			// Returning true continues the enumeration, so every matching window is handled, not
			// just the first.
			return true;
		}


		#endregion

		#region Dependecy Visualization

		/// <summary>
		/// Returns the full path of the file's folder; a relative name resolves against the current
		/// directory, e.g. "C:\r\a.html" gives "C:\r". The file need not exist.
		/// </summary>
		public static string getFilePath(string strFileName)
		{
			FileInfo fileInfo = new System.IO.FileInfo(strFileName);
			return fileInfo.Directory.FullName;
		}

		#endregion

		#region Not Supported + Unsupported functionality
		/// <summary>
		/// Keeps a single instance: any earlier form is closed first. ShowDialog blocks until the
		/// user closes the new form, whose reference then stays in the static field;
		/// nsFunctionality is passed by ref but only handed to the form's constructor here.
		/// </summary>
		public static void ShowProfessionalFunctionality(ref NotSupportedFunctionality nsFunctionality)
		{
			if (UnAvailableFunctionlity != null)
			{
				UnAvailableFunctionlity.Close();
			}
			UnAvailableFunctionlity = new frmProfFunctionality(nsFunctionality);
			UnAvailableFunctionlity.StartPosition = FormStartPosition.CenterScreen;
			UnAvailableFunctionlity.ShowDialog();
		}
		#endregion

		/// <summary>
		/// True when any key name in m_strDotNetFWKeys begins with "v2.0"; a list holding only
		/// "v1.1" gives false, and the array must already be assigned.
		/// </summary>
		public static bool isFramework2Installed()
		{
			foreach (String key in m_strDotNetFWKeys)
			{
                if (key.StartsWith(@"v2.0"))
				{
					return true;
				}
			}
			return false;
		}

    }
}
