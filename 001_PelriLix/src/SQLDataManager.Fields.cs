/*
 * Sends a new support expiration date to a stored procedure over a shared static connection and
 * holds the class's static connection state and relation-name constants. The connection is opened
 * for the one call and closed in finally, so each call starts and ends closed.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;

#endregion

namespace PelriLix
{
	/// <summary>
	/// Access to the DB and implements all stored procedures.
	/// </summary>
	public partial class SQLDataManager
	{
		/// <summary>
		/// update the SupportExpirationDate (inSupportExpirationDate).
		/// </summary>
		public static void SPUpdateSupportExpirationDate(DateTime inDtSupportExpirationDate)
		{
			// Calls are refused until m_IsConnect is set, which starts false.
			if (!m_IsConnect)
			{
				throw new Exception("PelriLix not connect");
			}
			// Open sits before try, so an open failure skips logging and Close.
			m_Connection.Open();
			try
			{
				SqlCommand aSQLCommand = new SqlCommand();
				aSQLCommand.CommandText = "[up_update_support_expiration_date]";
				aSQLCommand.Parameters.Add( new SqlParameter( "@inSupportExpirationDate",SqlDbType.DateTime)).Value = inDtSupportExpirationDate;
				aSQLCommand.Connection = m_Connection;
				aSQLCommand.CommandTimeout = m_aTimeOut;
				aSQLCommand.CommandType = CommandType.StoredProcedure;
				aSQLCommand.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				ApplicationLog.WriteInfo(e);
				// Errors are logged, then passed to the caller.
				throw e;
			}
			finally
			{
				// Runs on success and failure alike, leaving the shared connection closed for the
				// next call.
				m_Connection.Close();
			}
		}
		
		
		/// <summary>
		/// Static initializers run once at type initialization, in textual order.
		/// </summary>
		private static string m_ConnectionString = getConnectionString();
		private static string m_InitConnectionString = getInitConnectionString();
		
		private static bool m_IsConnect=false;
		public static string TABLES_CHECK_RELATION = "ITables_ICheckRelationt";
		public static string TABLES_FOREIGN_KEY_RELATION = "ITables_IForeignKeyRelation";
		public static string TABLES_PRIMERY_KEY_RELATION = "ITables_IPrimeryKeyRelation";
		public static string TABLES_UNIQUE_RELATION = "ITables_IUniqueRelation";
		public static string TABLES_TRIGGER_RELATION= "ITables_ITriggerRelation";
		public static string TABLES_INDEX_RELATION = "ITables_IIndexRelation";
		public static int DB_VERSION=0;
	}
}
