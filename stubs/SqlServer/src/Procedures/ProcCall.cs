// Stand-in for SQL Server, keeping its databases in PostgreSQL: one call of a stored procedure as a
// handler sees it — the parameters sent (by name, without '@'; SqlClient binds by name), the result
// sets and return value it answers with, and helpers to reach PostgreSQL: the repository (the
// login's database) and any database of a named server with the login given in the parameters.
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using SqlServerStandIn.Tds;

namespace SqlServerStandIn
{
	public class ProcCall
	{
		readonly Dictionary<string, object> m_parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		public ProcCall(Session session, string name, IEnumerable<RpcParameter> parameters)
		{
			Session = session;
			Name = name;
			foreach (RpcParameter p in parameters)
				m_parameters[Key(p.Name)] = p.Value;
		}

		public readonly Session Session;
		public readonly string Name;
		public readonly List<ResultSet> Results = new List<ResultSet>();
		/// <summary>Values of OUTPUT parameters, by name without '@' (unset ones echo their input).</summary>
		public readonly Dictionary<string, object> Outputs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		/// <summary>The procedure's RETURN value (0 unless set, as for a procedure without RETURN).</summary>
		public int ReturnValue;

		public static string Key(string parameterName) { return (parameterName ?? string.Empty).TrimStart('@'); }

		/// <summary>The login's database: for the program, the repository.</summary>
		public NpgsqlConnection Repository { get { return Session.Connection; } }

		public bool Has(string name)
		{
			object v;
			return m_parameters.TryGetValue(Key(name), out v) && v != null && !(v is DBNull);
		}

		public object Value(string name)
		{
			object v;
			return m_parameters.TryGetValue(Key(name), out v) && !(v is DBNull) ? v : null;
		}

		public string Str(string name, string defaultValue = null)
		{
			object v = Value(name);
			return v == null ? defaultValue : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
		}

		public int Int(string name, int defaultValue = 0)
		{
			object v = Value(name);
			if (v == null) return defaultValue;
			if (v is string) { int i; return int.TryParse(((string)v).Trim(), out i) ? i : defaultValue; }
			return Convert.ToInt32(v);
		}

		public bool Bool(string name, bool defaultValue = false)
		{
			object v = Value(name);
			if (v == null) return defaultValue;
			if (v is string) { string s = ((string)v).Trim(); return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase); }
			return Convert.ToBoolean(v);
		}

		public DateTime? Date(string name)
		{
			object v = Value(name);
			return v == null ? (DateTime?)null : Convert.ToDateTime(v);
		}

		/// <summary>
		/// Opens a database of a named server. This stand-in has one engine, the PostgreSQL it keeps its
		/// databases in, so every server name reaches it; the login is the one given (for Windows
		/// authentication, which PostgreSQL lacks, the caller's own login). Throws SqlServerError 18456
		/// (login failed), 4060 (no such database) or 17 (server unreachable).
		/// </summary>
		public NpgsqlConnection OpenServer(string serverName, string database, string user, string password, bool isNTAuthentication)
		{
			if (isNTAuthentication || string.IsNullOrEmpty(user))
			{
				user = Session.UserName;
				password = Session.Password;
			}
			return Session.Server.Open(user, password, database);
		}

		/// <summary>Runs a query with parameters ("name", value, ...) and returns its result set.</summary>
		public static ResultSet Query(NpgsqlConnection conn, string sql, params object[] nameValuePairs)
		{
			using (NpgsqlCommand cmd = Command(conn, sql, nameValuePairs))
			using (NpgsqlDataReader reader = cmd.ExecuteReader())
				return ResultSet.FromReader(reader);
		}

		public static object Scalar(NpgsqlConnection conn, string sql, params object[] nameValuePairs)
		{
			using (NpgsqlCommand cmd = Command(conn, sql, nameValuePairs))
				return cmd.ExecuteScalar();
		}

		public static int Execute(NpgsqlConnection conn, string sql, params object[] nameValuePairs)
		{
			using (NpgsqlCommand cmd = Command(conn, sql, nameValuePairs))
				return cmd.ExecuteNonQuery();
		}

		static NpgsqlCommand Command(NpgsqlConnection conn, string sql, object[] nameValuePairs)
		{
			var cmd = new NpgsqlCommand(sql, conn);
			for (int i = 0; i + 1 < nameValuePairs.Length; i += 2)
				cmd.Parameters.AddWithValue((string)nameValuePairs[i], nameValuePairs[i + 1] ?? DBNull.Value);
			return cmd;
		}
	}
}
