// Stand-in for SQL-DMO (sqldmo.dll, COM), which these machines lack: the connection to a server and
// its databases. It does its work by talking to the SQL Server the code names, through
// System.Data.SqlClient: every list and every script comes from that server's catalog. What it
// sends is plain T-SQL, each with its values as parameters:
//   EXEC sp_databases                                         (the databases)
//   SELECT DB_NAME(@id)                                       (a database by its ID)
//   SELECT ... FROM INFORMATION_SCHEMA.TABLES / ROUTINES / COLUMNS / DOMAINS,
//     TABLE_CONSTRAINTS + CHECK_CONSTRAINTS, REFERENTIAL_CONSTRAINTS + KEY_COLUMN_USAGE
//   EXEC sp_helpindex @objname, EXEC sp_helptrigger @tabname, EXEC sp_helptext @objname
// (the statements themselves are in Objects.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SQLDMO
{
	public interface SQLServer
	{
		bool LoginSecure { get; set; }
		void Connect(string ServerName, string Login, string Password);
		void DisConnect();
		Databases Databases { get; }
	}

	public class SQLServerClass : SQLServer
	{
		private Connection m_Connection;
		private Databases m_Databases;

		public bool LoginSecure { get; set; }

		/// <summary>Opens (and closes) one connection to the server, so a wrong name or login fails here.</summary>
		public void Connect(string ServerName, string Login, string Password)
		{
			Connection connection = new Connection(ServerName, Login, Password, LoginSecure);
			using (SqlConnection sql = connection.Open(null))
			{
			}
			m_Connection = connection;
			m_Databases = new Databases(connection);
		}

		public void DisConnect()
		{
			m_Connection = null;
			m_Databases = null;
		}

		public Databases Databases
		{
			get
			{
				if (m_Databases == null)
					throw new InvalidOperationException("[SQL-DMO]This object is not connected to a server.");
				return m_Databases;
			}
		}
	}

	/// <summary>The server and login one SQLServer connected with; each query opens its own connection.</summary>
	internal class Connection
	{
		private readonly string m_Server, m_Login, m_Password;
		private readonly bool m_LoginSecure;

		public Connection(string server, string login, string password, bool loginSecure)
		{
			m_Server = server;
			m_Login = login;
			m_Password = password;
			m_LoginSecure = loginSecure;
		}

		public SqlConnection Open(string database)
		{
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
			builder.DataSource = m_Server;
			if (!string.IsNullOrEmpty(database))
				builder.InitialCatalog = database;
			builder.IntegratedSecurity = m_LoginSecure;
			if (!m_LoginSecure)
			{
				builder.UserID = m_Login ?? string.Empty;
				builder.Password = m_Password ?? string.Empty;
			}
			SqlConnection connection = new SqlConnection(builder.ConnectionString);
			connection.Open();
			return connection;
		}

		/// <summary>Runs a statement (or, with isProcedure, a stored procedure) with the parameters
		/// given as name/value pairs and returns its first result set (empty when it has none).</summary>
		public DataTable Query(string database, string sql, bool isProcedure, params object[] parameters)
		{
			using (SqlConnection connection = Open(database))
			using (SqlCommand command = new SqlCommand(sql, connection))
			{
				command.CommandType = isProcedure ? CommandType.StoredProcedure : CommandType.Text;
				for (int i = 0; i + 1 < parameters.Length; i += 2)
					command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
				DataTable table = new DataTable();
				using (SqlDataAdapter adapter = new SqlDataAdapter(command))
					adapter.Fill(table);
				return table;
			}
		}
	}

	public class Databases : IEnumerable
	{
		private readonly Connection m_Connection;
		private List<Database> m_List;

		internal Databases(Connection connection)
		{
			m_Connection = connection;
		}

		private List<Database> List
		{
			get
			{
				if (m_List == null)
				{
					m_List = new List<Database>();
					foreach (DataRow row in m_Connection.Query(null, "sp_databases", true).Rows)
						m_List.Add(new Database(m_Connection, Convert.ToString(row["DATABASE_NAME"])));
				}
				return m_List;
			}
		}

		public Database Item(string Name, string Owner = null)
		{
			foreach (Database db in List)
				if (db.Name == Name)
					return db;
			foreach (Database db in List)
				if (string.Equals(db.Name, Name, StringComparison.OrdinalIgnoreCase))
					return db;
			throw new ArgumentException(string.Format("[SQL-DMO]The name '{0}' was not found in the Databases collection.", Name));
		}

		public Database ItemByID(int ID)
		{
			DataTable result = m_Connection.Query(null, "SELECT DB_NAME(@id)", false, "@id", ID);
			object name = result.Rows.Count > 0 ? result.Rows[0][0] : null;
			if (name == null || name == DBNull.Value)
				throw new ArgumentException(string.Format("[SQL-DMO]The ID {0} was not found in the Databases collection.", ID));
			return Item(Convert.ToString(name));
		}

		public IEnumerator GetEnumerator()
		{
			return List.GetEnumerator();
		}
	}
}
