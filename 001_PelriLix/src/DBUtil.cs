using System;
using System.Collections;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// SQL-DMO connection to a compared server and the registration of a new server.
	/// </summary>
	internal class DBUtil
	{
		private static SQLDMO.SQLServer m_SQLServer;

		/// <summary>
		/// Connects to the server and returns its databases by name (SQLDMO.Database values).
		/// in_bNewConnection drops the previous connection first.
		/// </summary>
		public static Hashtable Connect(string in_strServerName, string in_strUserName, string in_strPassword,
			bool in_bIsNTAuthentication, bool in_bNewConnection)
		{
			if (in_bNewConnection)
			{
				Disconnect();
			}

			SQLDMO.SQLServer sqlServer = new SQLDMO.SQLServerClass();
			sqlServer.LoginSecure = in_bIsNTAuthentication;
			sqlServer.Connect(in_strServerName, in_strUserName, in_strPassword);
			m_SQLServer = sqlServer;

			Hashtable hashDBList = new Hashtable();
			foreach (SQLDMO.Database db in sqlServer.Databases)
			{
				hashDBList[db.Name] = db;
			}
			return hashDBList;
		}

		public static void Disconnect()
		{
			if (m_SQLServer != null)
			{
				m_SQLServer.DisConnect();
				m_SQLServer = null;
			}
		}

		/// <summary>
		/// Registers a new server through the registration dialog, owned by the given window.
		/// </summary>
		public static void registerNew(int in_iHwnd)
		{
			using (frmServerRegistration dlg = new frmServerRegistration())
			{
				dlg.ShowDialog(Control.FromHandle(new IntPtr(in_iHwnd)));
			}
		}
	}
}
