// Stand-in for SQL Server, keeping its databases in PostgreSQL: browsing a server: its
// databases, a database's collation and id — from the PostgreSQL catalog, logged in as the
// parameters say.
using System;
using Npgsql;

namespace SqlServerStandIn
{
	public static partial class Procedures
	{
		/// <summary>The return codes of up_get_database_list: SQL Server's own error numbers for "SQL
		/// Server does not exist or access denied" and "Login failed" (Util.CONNECTION_SERVER_FAILED,
		/// Util.CONNECTION_LOGIN_FAILED).</summary>
		public const int ConnectionServerFailed = 17;
		public const int ConnectionLoginFailed = 18456;

		/// <summary>T0 DB_NAME of the named server's databases the login may open; with
		/// @inFromArchive = 1 the databases that have archived versions of that server. RETURN 0, or
		/// 17 / 18456 (no result set) when the server or the login fails.</summary>
		[Procedure("up_get_database_list")]
		static void GetDatabaseList(ProcCall call)
		{
			string server = call.Str("@inServerName", string.Empty);
			if (call.Bool("@inFromArchive"))
			{
				call.Results.Add(ProcCall.Query(call.Repository,
					"SELECT DISTINCT DBName AS \"DB_NAME\" FROM tblArchivedVersion WHERE lower(ServerName) = lower(@s) ORDER BY 1", "s", server));
				return;
			}
			try
			{
				using (NpgsqlConnection c = call.OpenServer(server, null, call.Str("@inUserName", string.Empty),
					call.Str("@inPassword", string.Empty), call.Bool("@inIsNTAuthentication")))
					call.Results.Add(ProcCall.Query(c,
						"SELECT datname::text AS \"DB_NAME\" FROM pg_database " +
						"WHERE datallowconn AND NOT datistemplate AND has_database_privilege(datname, 'CONNECT') ORDER BY datname"));
				call.ReturnValue = 0;
			}
			catch (SqlServerError e) when (e.Number == 18456)
			{
				call.ReturnValue = ConnectionLoginFailed;
			}
			catch (SqlServerError e) when (e.Number == 17)
			{
				call.ReturnValue = ConnectionServerFailed;
			}
		}

		/// <summary>The collation of a database — PostgreSQL's LC_COLLATE of it (as
		/// DATABASEPROPERTYEX(db,'Collation'), NULL for a database that does not exist); for
		/// @inVersion > 0 the collation recorded with that archived version.</summary>
		[Procedure("up_get_database_collation")]
		static void GetDatabaseCollation(ProcCall call)
		{
			int version = call.Int("@inVersion");
			if (version > 0)
			{
				ResultSet rs = ProcCall.Query(call.Repository,
					"SELECT DBCollation FROM tblArchivedVersion WHERE Version = @v", "v", version);
				rs.Columns[0].Name = string.Empty;
				call.Results.Add(rs);
				return;
			}
			using (NpgsqlConnection c = OpenNamedServer(call))
			{
				object collation = ProcCall.Scalar(c,
					"SELECT datcollate::text FROM pg_database WHERE datname = @d OR lower(datname) = lower(@d) ORDER BY datname = @d DESC LIMIT 1",
					"d", call.Str("@inDBName", string.Empty));
				call.Results.Add(new ResultSet(string.Empty, SqlType.NVarChar).AddRow(collation));
			}
		}

		/// <summary>The id of a database (DB_ID: PostgreSQL's oid of it); no row when
		/// there is no such database.</summary>
		[Procedure("up_get_database_id")]
		static void GetDatabaseId(ProcCall call)
		{
			using (NpgsqlConnection c = OpenNamedServer(call))
			{
				object oid = ProcCall.Scalar(c,
					"SELECT oid::bigint FROM pg_database WHERE datname = @d OR lower(datname) = lower(@d) ORDER BY datname = @d DESC LIMIT 1",
					"d", call.Str("@inDBName", string.Empty));
				var rs = new ResultSet(string.Empty, SqlType.Int);
				if (oid != null && !(oid is DBNull))
					rs.AddRow((int)Convert.ToInt64(oid));
				call.Results.Add(rs);
			}
		}

		/// <summary>The server named by @inServerName, logged in with @inUserName/@inPassword (or the
		/// caller's login for Windows authentication), in its system database.</summary>
		static NpgsqlConnection OpenNamedServer(ProcCall call)
		{
			return call.OpenServer(call.Str("@inServerName", string.Empty), null, call.Str("@inUserName", string.Empty),
				call.Str("@inPassword", string.Empty), call.Bool("@inIsNTAuthentication"));
		}
	}
}
