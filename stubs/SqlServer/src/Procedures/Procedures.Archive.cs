// Stand-in for SQL Server, keeping its databases in PostgreSQL: archived versions: the table
// list of a database, checking in a version of a live database (its catalog
// into tblArchivedObject, see ArchivedCatalog, and the rows of the tables named for data archiving
// copied into repository tables listed in tblArchivedData), the object scripts the program stores
// and reads back, and the details, update and removal of a version.
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;

namespace SqlServerStandIn
{
	public static partial class Procedures
	{
		const string ArchivedVersionColumns =
			"SELECT Version AS \"VERSION\", ServerName AS \"SERVER_NAME\", DBName AS \"DB_NAME\", ArchivingUser AS \"ARCHIVING_USER\", " +
			"VersionDate AS \"VERSION_DATE\", Label AS \"LABEL\", Description AS \"DESCRIPTION\", PrivateVersion AS \"PRIVATE_VERSION\", " +
			"IsDataArchived AS \"IsDataArchived\" FROM tblArchivedVersion ";

		/// <summary>T0 TABLE_NAME, the user tables of the database (of the archived version
		/// for @inVersion > 0).</summary>
		[Procedure("up_get_table_list")]
		static void GetTableList(ProcCall call)
		{
			var rs = new ResultSet("TABLE_NAME", SqlType.NVarChar);
			LoadSingle(call).Tables.ForEach(t => rs.AddRow(t));
			call.Results.Add(rs);
		}

		/// <summary>T0 TableName, the tables whose rows can be compared: the user tables of
		/// a live database, the tables whose data was archived with version @inVersion > 0.</summary>
		[Procedure("up_get_database_data_tables")]
		static void GetDatabaseDataTables(ProcCall call)
		{
			int version = call.Int("@inVersion");
			if (version > 0)
			{
				call.Results.Add(ProcCall.Query(call.Repository,
					"SELECT TableName AS \"TableName\" FROM tblArchivedData WHERE Version = @v ORDER BY TableName", "v", version));
				return;
			}
			var rs = new ResultSet("TableName", SqlType.NVarChar);
			LoadSingle(call).Tables.ForEach(t => rs.AddRow(t));
			call.Results.Add(rs);
		}

		/// <summary>The tables whose data was archived with the archived versions among <paramref name="versions"/>
		/// (up_compare_tables T4).</summary>
		static ResultSet ArchivedDataTables(ProcCall call, params int[] versions)
		{
			return ProcCall.Query(call.Repository,
				"SELECT DISTINCT TableName AS \"TABLE_NAME\" FROM tblArchivedData WHERE Version = ANY(@v) ORDER BY 1",
				"v", versions.Where(v => v > 0).ToArray());
		}

		/// <summary>Registers a new version of the live database @inRetrievedFrom... (its
		/// catalog, and the rows of the tables of @inArchiveTables), and returns the objects the program
		/// scripts: objectSource, objectName, objectType, ownerName, tableName, columnName, cdb_version and,
		/// last, VersionDate. The repository server, login and DTS package parameters are not needed here.</summary>
		[Procedure("up_check_in_version")]
		static void CheckInVersion(ProcCall call)
		{
			string server = call.Str("@inRetrievedFromServerName", string.Empty), db = call.Str("@inRetrievedFromDBName", string.Empty);
			using (NpgsqlConnection live = call.OpenServer(server, db, call.Str("@inRetrievedFromUserName", string.Empty),
				call.Str("@inRetrievedFromPassword", string.Empty), call.Bool("@inRetrievedFromIsNTAuthentication")))
			using (NpgsqlTransaction tx = call.Repository.BeginTransaction())
			{
				Catalog cat = Catalog.Load(live, server, db);
				var schemas = new Dictionary<string, string>();
				foreach (object[] r in ProcCall.Query(live,
					"SELECT name, nspname::text FROM (SELECT c.relname::text AS name, c.relnamespace AS ns FROM pg_class c WHERE c.relkind IN ('r','p','v','m') " +
					"UNION ALL SELECT p.proname::text, p.pronamespace FROM pg_proc p) o JOIN pg_namespace n ON n.oid = o.ns " +
					"WHERE nspname NOT IN ('pg_catalog','information_schema') AND nspname NOT LIKE 'pg_toast%' ORDER BY nspname = 'public'").Rows)
					schemas[(string)r[0]] = (string)r[1];

				string archiveTables = call.Str("@inArchiveTables", string.Empty);
				int version = Convert.ToInt32(ProcCall.Scalar(call.Repository,
					"INSERT INTO tblArchivedVersion (ServerName, DBName, ArchivingUser, Label, Description, PrivateVersion, DBCollation, ArchiveTables) " +
					"VALUES (@s, @d, @u, @l, @de, @p, @c, @t) RETURNING Version",
					"s", server, "d", db, "u", call.Str("@inVersionUserName"), "l", call.Str("@inVersionLabel"),
					"de", call.Str("@inVersionDescription"), "p", call.Bool("@inCheckPrivately"),
					"c", call.Str("@inCollation") ?? cat.Collation, "t", archiveTables));
				ArchivedCatalog.Store(call.Repository, version, cat, name =>
				{
					string schema;
					return schemas.TryGetValue(name, out schema) ? schema : null;
				});

				int n = 0;
				foreach (string table in archiveTables.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).Distinct())
					if (cat.Tables.Contains(table))
						ArchiveTableData(live, call.Repository, version, table, "archived_data_" + version + "_" + ++n);
				if (n > 0)
					ProcCall.Execute(call.Repository, "UPDATE tblArchivedVersion SET IsDataArchived = true WHERE Version = @v", "v", version);

				call.Results.Add(ProcCall.Query(call.Repository,
					"SELECT o.ObjectSource AS \"objectSource\", o.ObjectName AS \"objectName\", o.ObjectType AS \"objectType\", " +
					"o.OwnerName AS \"ownerName\", o.TableName AS \"tableName\", o.ColumnName AS \"columnName\", o.Version AS \"cdb_version\", " +
					"v.VersionDate AS \"VersionDate\" FROM tblArchivedObject o JOIN tblArchivedVersion v ON v.Version = o.Version " +
					"WHERE o.Version = @v AND o.ObjectType = ANY(@types) ORDER BY o.ObjectID",
					"v", version, "types", ArchivedCatalog.ScriptedTypes));
				tx.Commit();
			}
		}

		/// <summary>Copies the rows of a live table into a new repository table <paramref name="stored"/>
		/// (same columns; types PostgreSQL does not define itself become text) and lists it in tblArchivedData.</summary>
		static void ArchiveTableData(NpgsqlConnection live, NpgsqlConnection repository, int version, string table, string stored)
		{
			ResultSet cols = ProcCall.Query(live,
				"SELECT quote_ident(n.nspname) || '.' || quote_ident(c.relname), quote_ident(a.attname), " +
				" CASE WHEN a.atttypid < 16384 THEN format_type(a.atttypid, a.atttypmod) ELSE 'text' END " +
				"FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace JOIN pg_attribute a ON a.attrelid = c.oid " +
				"WHERE c.relname = @t AND c.relkind IN ('r','p') AND a.attnum > 0 AND NOT a.attisdropped AND a.attgenerated = '' " +
				" AND n.nspname NOT IN ('pg_catalog','information_schema') " +
				"ORDER BY n.nspname = 'public' DESC, n.nspname, a.attnum", "t", table);
			if (cols.Rows.Count == 0)
				return;
			string source = (string)cols.Rows[0][0];
			List<object[]> own = cols.Rows.Where(r => (string)r[0] == source).ToList();
			string columnList = string.Join(", ", own.Select(r => (string)r[1]));
			ProcCall.Execute(repository, "CREATE TABLE " + stored + " (" + string.Join(", ", own.Select(r => (string)r[1] + " " + (string)r[2])) + ")");
			using (System.IO.TextReader reader = live.BeginTextExport("COPY " + source + " (" + columnList + ") TO STDOUT"))
			using (System.IO.TextWriter writer = repository.BeginTextImport("COPY " + stored + " (" + columnList + ") FROM STDIN"))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
					writer.Write(line + "\n");
			}
			ProcCall.Execute(repository, "INSERT INTO tblArchivedData (Version, TableName, StoredTable) VALUES (@v, @t, @s)",
				"v", version, "t", table, "s", stored);
		}

		/// <summary>Stores the create and drop scripts of one object of an archived version
		/// (the object is found by the objectSource, objectName and tableName up_check_in_version gave).</summary>
		[Procedure("up_archive_object_script")]
		static void ArchiveObjectScript(ProcCall call)
		{
			ProcCall.Execute(call.Repository,
				"UPDATE tblArchivedObject SET CreationScript = @c, DeletionScript = @d " +
				"WHERE Version = @v AND ObjectSource = @s AND ObjectName = @n AND COALESCE(TableName, '') = @t AND ObjectType = ANY(@types)",
				"c", call.Str("@inCreationScript"), "d", call.Str("@inDeletionScript"), "v", call.Int("@inArchivedVersion"),
				"s", call.Str("@inObjectSource", string.Empty), "n", call.Str("@inObjectName", string.Empty),
				"t", call.Str("@inTableName", string.Empty), "types", ArchivedCatalog.ScriptedTypes);
		}

		/// <summary>The stored CREATE or DROP script (@inAction) of an object of archived
		/// version @inVersion, by name (and table, when @inParentName is given); no row when there is none.</summary>
		[Procedure("up_get_object_script")]
		static void GetObjectScript(ProcCall call)
		{
			bool drop = string.Equals(call.Str("@inAction", string.Empty).Trim(), "DROP", StringComparison.OrdinalIgnoreCase);
			ResultSet rs = ProcCall.Query(call.Repository,
				"SELECT COALESCE(" + (drop ? "DeletionScript" : "CreationScript") + ", '') FROM tblArchivedObject " +
				"WHERE Version = @v AND ObjectName = @n AND (@p = '' OR TableName = @p) AND ObjectType = ANY(@types) ORDER BY ObjectID LIMIT 1",
				"v", call.Int("@inVersion"), "n", call.Str("@inObjectName", string.Empty), "p", call.Str("@inParentName", string.Empty),
				"types", ArchivedCatalog.ScriptedTypes);
			rs.Columns[0].Name = string.Empty;
			call.Results.Add(rs);
		}

		/// <summary>The archived version @inVersionID, as up_get_archived_versions lists it.</summary>
		[Procedure("up_get_archived_version_details")]
		static void GetArchivedVersionDetails(ProcCall call)
		{
			call.Results.Add(ProcCall.Query(call.Repository, ArchivedVersionColumns + "WHERE Version = @v", "v", call.Int("@inVersionID")));
		}

		/// <summary>New label, description and privacy of an archived version.</summary>
		[Procedure("up_update_archived_version")]
		static void UpdateArchivedVersion(ProcCall call)
		{
			ProcCall.Execute(call.Repository,
				"UPDATE tblArchivedVersion SET Label = @l, Description = @d, PrivateVersion = @p WHERE Version = @v",
				"l", call.Str("@inVersionLabel"), "d", call.Str("@inVersionDescription"), "p", call.Bool("@inCheckPrivately"),
				"v", call.Int("@inVersionID"));
		}

		/// <summary>Removes an archived version: its objects, its archived data and itself.</summary>
		[Procedure("up_drop_archived_version")]
		static void DropArchivedVersion(ProcCall call)
		{
			int version = call.Int("@inVersionID");
			using (NpgsqlTransaction tx = call.Repository.BeginTransaction())
			{
				foreach (object[] r in ProcCall.Query(call.Repository, "SELECT StoredTable FROM tblArchivedData WHERE Version = @v", "v", version).Rows)
					ProcCall.Execute(call.Repository, "DROP TABLE IF EXISTS " + (string)r[0]);
				ProcCall.Execute(call.Repository,
					"DELETE FROM tblArchivedData WHERE Version = @v; DELETE FROM tblArchivedObject WHERE Version = @v; " +
					"DELETE FROM tblArchivedVersion WHERE Version = @v", "v", version);
				tx.Commit();
			}
		}
	}
}
