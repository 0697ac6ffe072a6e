// Stand-in for SQL Server, keeping its databases in PostgreSQL: the procedures of the program's
// start: the permission grant, the release details, sp_help, and the edition and version
// of a server.
using System;
using Npgsql;

namespace SqlServerStandIn
{
	public static partial class Procedures
	{
		/// <summary>Grants a Windows account access to the repository. Windows accounts
		/// cannot log in here (Mono's SqlClient fails Integrated Security before the login, and
		/// PostgreSQL has no Windows logins), so there is nothing to grant: it returns 0.</summary>
		[Procedure("up_grant_garraNo_permissions")]
		static void GrantGarraNoPermissions(ProcCall call)
		{
			call.ReturnValue = 0;
		}

		/// <summary>T0 the controller's release, T1 the repository's, each as BUILD,
		/// ISSUE DATE, ISSUED BY, read from tblRelease.</summary>
		[Procedure("up_get_release_details")]
		static void GetReleaseDetails(ProcCall call)
		{
			foreach (string component in new[] { "Controller", "Repository" })
				call.Results.Add(ProcCall.Query(call.Repository,
					"SELECT Build AS \"BUILD\", IssueDate AS \"ISSUE DATE\", IssuedBy AS \"ISSUED BY\" FROM tblRelease WHERE Component = @c",
					"c", component));
		}

		/// <summary>sp_help without an object name lists the objects of the current
		/// database (Name, Owner, Object_type); the client only tests the round trip.</summary>
		[Procedure("sp_help")]
		static void Help(ProcCall call)
		{
			string objectName = call.Str("@objname");
			const string objects =
				"SELECT * FROM (" +
				" SELECT c.relname::text AS \"Name\", n.nspname::text AS \"Owner\"," +
				"  CASE c.relkind WHEN 'r' THEN 'user table' WHEN 'p' THEN 'user table' WHEN 'v' THEN 'view' WHEN 'm' THEN 'view'" +
				"   WHEN 'S' THEN 'sequence object' ELSE 'system table' END AS \"Object_type\"" +
				" FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace" +
				" WHERE c.relkind IN ('r','p','v','m','S') AND n.nspname NOT IN ('pg_catalog','information_schema') AND n.nspname NOT LIKE 'pg_toast%'" +
				" UNION ALL" +
				" SELECT p.proname::text, n.nspname::text, CASE p.prokind WHEN 'p' THEN 'stored procedure' ELSE 'scalar function' END" +
				" FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace" +
				" WHERE n.nspname NOT IN ('pg_catalog','information_schema')) o";
			if (objectName == null)
			{
				call.Results.Add(ProcCall.Query(call.Repository, objects + " ORDER BY \"Object_type\", \"Name\""));
				call.Results.Add(new ResultSet("User_type", SqlType.NVarChar, "Storage_type", SqlType.NVarChar, "Length", SqlType.SmallInt,
					"Prec", SqlType.Int, "Scale", SqlType.Int, "Nullable", SqlType.NVarChar, "Default_name", SqlType.NVarChar,
					"Rule_name", SqlType.NVarChar, "Collation", SqlType.NVarChar));
				return;
			}
			ResultSet rs = ProcCall.Query(call.Repository, objects + " WHERE lower(\"Name\") = lower(@n)", "n", Unbracket(objectName));
			if (rs.Rows.Count == 0)
				throw new SqlServerError(15009, "The object '" + objectName + "' does not exist in database '" + call.Repository.Database + "' or is invalid for this operation.");
			call.Results.Add(rs);
		}

		static string Unbracket(string name)
		{
			string[] parts = name.Split('.');
			return parts[parts.Length - 1].Trim().Trim('[', ']', '"');
		}

		/// <summary>The edition of the named server (SERVERPROPERTY('Edition')), one
		/// nvarchar value. The login is checked on the server first.</summary>
		[Procedure("up_get_sql_server_edition")]
		static void GetSqlServerEdition(ProcCall call)
		{
			CheckServerLogin(call);
			call.Results.Add(new ResultSet(string.Empty, SqlType.NVarChar).AddRow(BatchTranslator.Edition));
		}

		/// <summary>The major version number of the named server, one int (this stand-in
		/// speaks TDS 7.4 as SQL Server 2012 does: 11).</summary>
		[Procedure("up_get_sql_server_version")]
		static void GetSqlServerVersion(ProcCall call)
		{
			CheckServerLogin(call);
			int major = int.Parse(BatchTranslator.ProductVersion.Split('.')[0]);
			call.Results.Add(new ResultSet(string.Empty, SqlType.Int).AddRow(major));
		}

		/// <summary>Logs in to the server named by @inServerName with @inUserName/@inPassword (or the
		/// caller's login for Windows authentication); a failure reaches the client as its SQL error.</summary>
		static void CheckServerLogin(ProcCall call)
		{
			using (NpgsqlConnection c = call.OpenServer(call.Str("@inServerName", string.Empty), null,
				call.Str("@inUserName", string.Empty), call.Str("@inPassword", string.Empty), call.Bool("@inIsNTAuthentication")))
			{
			}
		}
	}
}
