// Stand-in for SQL Server, keeping its databases in PostgreSQL: what the migration and the database
// and server views read: database properties,
// object dependencies, column details, the foreign keys that reference a table, object
// permissions, the servers' databases and versions, the data types — and the system procedures the
// SQL-DMO stand-in calls on a base or compared database (sp_databases, sp_helptext, sp_helpindex,
// sp_helptrigger). All from the PostgreSQL catalogs of the database named.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServerStandIn
{
	public static partial class Procedures
	{
		static readonly string[] s_propertyNames =
		{
			"IsAnsiNullDefault", "IsAnsiNullsEnabled", "IsAnsiPaddingEnabled", "IsAnsiWarningsEnabled", "IsArithmeticAbortEnabled",
			"IsAutoClose", "IsAutoCreateStatistics", "IsAutoShrink", "IsAutoUpdateStatistics", "IsCloseCursorsOnCommitEnabled",
			"IsFulltextEnabled", "IsInStandBy", "IsLocalCursorsDefault", "IsMergePublished", "IsNullConcat",
			"IsNumericRoundAbortEnabled", "IsQuotedIdentifiersEnabled", "IsRecursiveTriggersEnabled", "IsSubscribed",
			"IsTornPageDetectionEnabled",
		};

		/// <summary>
		/// DATABASEPROPERTYEX of a database, as PostgreSQL behaves. A property PostgreSQL lacks is
		/// answered with SQL Server's default for a new database: IsAnsiPaddingEnabled, IsAnsiWarningsEnabled,
		/// IsAutoClose, IsAutoShrink, IsLocalCursorsDefault and IsNumericRoundAbortEnabled false,
		/// UserAccess MULTI_USER, SQLSortOrder 0 (a Windows collation), Version 706 (the database version
		/// of SQL Server 2012, the release this stand-in reports). An archived version (> 0) has the
		/// collation recorded with it and these defaults.
		/// </summary>
		static Dictionary<string, object> DatabaseProperties(ProcCall call, string server, string db, string user, string password, bool isNT, int version)
		{
			var p = new Dictionary<string, object>
			{
				{ "Collation", null }, { "IsAnsiNullDefault", true }, { "IsAnsiNullsEnabled", true }, { "IsAnsiPaddingEnabled", false },
				{ "IsAnsiWarningsEnabled", false }, { "IsArithmeticAbortEnabled", true }, { "IsAutoClose", false },
				{ "IsAutoCreateStatistics", true }, { "IsAutoShrink", false }, { "IsAutoUpdateStatistics", true },
				{ "IsCloseCursorsOnCommitEnabled", true }, { "IsFulltextEnabled", true }, { "IsInStandBy", false },
				{ "IsLocalCursorsDefault", false }, { "IsMergePublished", false }, { "IsNullConcat", true },
				{ "IsNumericRoundAbortEnabled", false }, { "IsQuotedIdentifiersEnabled", true }, { "IsRecursiveTriggersEnabled", true },
				{ "IsSubscribed", false }, { "IsTornPageDetectionEnabled", true }, { "Recovery", "FULL" }, { "SQLSortOrder", 0 },
				{ "Status", "ONLINE" }, { "Updateability", "READ_WRITE" }, { "UserAccess", "MULTI_USER" }, { "Version", 706 },
			};
			if (version > 0)
			{
				p["Collation"] = ProcCall.Scalar(call.Repository, "SELECT DBCollation FROM tblArchivedVersion WHERE Version = @v", "v", version);
				return p;
			}
			using (NpgsqlConnection c = call.OpenServer(server, db, user, password, isNT))
			{
				// ANSI null default: columns allow NULL unless declared NOT NULL; ANSI nulls, arithmetic
				// abort, NULL concatenation and quoted identifiers are how PostgreSQL always works;
				// statistics are kept by autovacuum; torn pages are guarded by full_page_writes;
				// recovery: wal_level minimal keeps no log to restore from (SIMPLE); triggers may fire
				// recursively; cursors not declared WITH HOLD close at commit; text search is built in.
				object[] r = ProcCall.Query(c,
					"SELECT datcollate::text, current_setting('autovacuum') = 'on', pg_is_in_recovery(), " +
					" EXISTS (SELECT 1 FROM pg_publication), EXISTS (SELECT 1 FROM pg_stat_subscription WHERE subname IS NOT NULL), " +
					" current_setting('full_page_writes') = 'on', current_setting('wal_level'), datallowconn, " +
					" current_setting('default_transaction_read_only') = 'on', datconnlimit " +
					"FROM pg_database WHERE datname = current_database()").Rows[0];
				p["Collation"] = r[0];
				p["IsAutoCreateStatistics"] = p["IsAutoUpdateStatistics"] = r[1];
				p["IsInStandBy"] = r[2];
				p["IsMergePublished"] = r[3];
				p["IsSubscribed"] = r[4];
				p["IsTornPageDetectionEnabled"] = r[5];
				p["Recovery"] = (string)r[6] == "minimal" ? "SIMPLE" : "FULL";
				p["Status"] = (bool)r[7] ? "ONLINE" : "OFFLINE";
				p["Updateability"] = (bool)r[8] || (bool)r[2] ? "READ_ONLY" : "READ_WRITE";
				p["UserAccess"] = Convert.ToInt32(r[9]) == 1 ? "SINGLE_USER" : "MULTI_USER";
			}
			return p;
		}

		/// <summary>One row of the database's properties (names as DATABASEPROPERTYEX's;
		/// IsCloseCursorsOnCommitEnabled spelled as the typed column, so it passes through the mapping).</summary>
		[Procedure("up_retrieve_database_properties_details")]
		static void RetrieveDatabasePropertiesDetails(ProcCall call)
		{
			Dictionary<string, object> p = DatabaseProperties(call, call.Str("@inServerName", string.Empty), call.Str("@inDBName", string.Empty),
				call.Str("@inUserName", string.Empty), call.Str("@inPassword", string.Empty), call.Bool("@inIsNTAuthentication"), call.Int("@inVersion"));
			var rs = new ResultSet();
			foreach (KeyValuePair<string, object> kv in p)
				rs.Columns.Add(new Column(kv.Key, kv.Value is bool ? SqlType.Bit : kv.Value is int ? SqlType.Int : SqlType.NVarChar));
			rs.Rows.Add(p.Values.ToArray());
			call.Results.Add(rs);
		}

		/// <summary>No row when the properties the migration sets are equal on both sides,
		/// else one row of b&lt;Name&gt; (base) and c&lt;Name&gt; (compared) values. UserAccess comes as the
		/// clause the client appends after SET ("MULTI_USER,"), Recovery as the word after RECOVERY.</summary>
		[Procedure("up_compare_database_properties")]
		static void CompareDatabaseProperties(ProcCall call)
		{
			Func<string, Dictionary<string, object>> side = s => DatabaseProperties(call, call.Str("@in" + s + "Server", string.Empty),
				call.Str("@in" + s + "DB", string.Empty), call.Str("@in" + s + "User", string.Empty), call.Str("@in" + s + "Password", string.Empty),
				call.Bool("@in" + s + "IsNTAuthentication"), call.Int("@in" + s + "DBVersion"));
			Dictionary<string, object> b = side("Base"), c = side("Compared");
			string[] compared = new[] { "Recovery", "UserAccess" }.Concat(s_propertyNames.Where(n => n != "IsFulltextEnabled" && n != "IsInStandBy"
				&& n != "IsLocalCursorsDefault" && n != "IsMergePublished" && n != "IsSubscribed")).ToArray();
			var rs = new ResultSet();
			foreach (string prefix in new[] { "b", "c" })
				foreach (string n in compared)
					rs.Columns.Add(new Column(prefix + n, n == "Recovery" || n == "UserAccess" ? SqlType.NVarChar : SqlType.Bit));
			call.ReturnValue = 0;
			if (compared.All(n => Equals(b[n], c[n])))
			{
				call.Results.Add(rs);
				return;
			}
			Func<Dictionary<string, object>, IEnumerable<object>> values = d => compared.Select(n => n == "UserAccess" ? (object)(d[n] + ",") : d[n]);
			rs.Rows.Add(values(b).Concat(values(c)).ToArray());
			call.Results.Add(rs);
		}

		/// <summary>oType of up_get_object_list_dependencies (SQLDataManager.cs:22-25).</summary>
		const int DependencyFunction = 1, DependencyView = 4, DependencyTable = 8, DependencyProcedure = 16;

		/// <summary>The objects of a database with what each depends on: a foreign key makes a table
		/// depend on the table it references; a view, procedure or function depends on the tables,
		/// views and routines its text names.</summary>
		static Dictionary<string, Tuple<int, HashSet<string>>> DependencyGraph(Catalog cat)
		{
			var graph = new Dictionary<string, Tuple<int, HashSet<string>>>(StringComparer.OrdinalIgnoreCase);
			Action<string, int> add = (n, t) => { if (!graph.ContainsKey(n)) graph[n] = Tuple.Create(t, new HashSet<string>(StringComparer.OrdinalIgnoreCase)); };
			cat.Tables.ForEach(t => add(t, DependencyTable));
			foreach (string v in cat.Views.Keys) add(v, DependencyView);
			cat.Procedures.ForEach(p => add(p.Name, DependencyProcedure));
			cat.Functions.ForEach(f => add(f.Name, DependencyFunction));
			foreach (Catalog.Constraint k in cat.Constraints.Where(k => k.Type == "f" && k.ReferencedTable != null && k.ReferencedTable != k.Table))
				if (graph.ContainsKey(k.Table))
					graph[k.Table].Item2.Add(k.ReferencedTable);
			var texts = cat.Views.Select(v => new KeyValuePair<string, string>(v.Key, v.Value))
				.Concat(cat.Procedures.Concat(cat.Functions).Select(r => new KeyValuePair<string, string>(r.Name, r.Text)));
			foreach (var t in texts)
				foreach (string other in graph.Keys)
					if (!other.Equals(t.Key, StringComparison.OrdinalIgnoreCase)
						&& Regex.IsMatch(t.Value ?? string.Empty, @"(?<![\w$])""?" + Regex.Escape(other) + @"""?(?![\w$])", RegexOptions.IgnoreCase))
						graph[t.Key].Item2.Add(other);
			return graph;
		}

		/// <summary>
		/// The listed objects and, transitively, those they depend on ("parents") or
		/// those that depend on them ("children"); oType, oObjName, oOwner, oSequence, in an order where
		/// an object comes after the objects it depends on.
		/// </summary>
		[Procedure("up_get_object_list_dependencies")]
		static void GetObjectListDependencies(ProcCall call)
		{
			Catalog cat = LoadSingle(call);
			var graph = DependencyGraph(cat);
			bool parents = !string.Equals(call.Str("@inDependencyDirection", "parents").Trim(), "children", StringComparison.OrdinalIgnoreCase);
			var closure = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			var pending = new Stack<string>(call.Str("@inList", string.Empty).Split(',').Select(s => s.Trim()).Where(s => graph.ContainsKey(s)).Select(s => graph.Keys.First(k => k.Equals(s, StringComparison.OrdinalIgnoreCase))));
			while (pending.Count > 0)
			{
				string n = pending.Pop();
				if (!closure.Add(n))
					continue;
				IEnumerable<string> next = parents ? graph[n].Item2 : graph.Where(kv => kv.Value.Item2.Contains(n)).Select(kv => kv.Key);
				foreach (string m in next)
					pending.Push(m);
			}
			// Depth-first order over what each object depends on: prerequisites first.
			var ordered = new List<string>();
			var visiting = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			Action<string> visit = null;
			visit = n =>
			{
				if (ordered.Contains(n) || !visiting.Add(n))
					return;
				foreach (string d in graph[n].Item2.Where(closure.Contains).OrderBy(x => x, StringComparer.Ordinal))
					visit(d);
				ordered.Add(n);
			};
			foreach (string n in closure.OrderBy(x => x, StringComparer.Ordinal))
				visit(n);
			var rs = new ResultSet("oType", SqlType.Int, "oObjName", SqlType.NVarChar, "oOwner", SqlType.NVarChar, "oSequence", SqlType.Int);
			for (int i = 0; i < ordered.Count; i++)
				rs.AddRow(graph[ordered[i]].Item1, ordered[i], "dbo", i + 1);
			call.Results.Add(rs);
		}

		/// <summary>TABLE_NAME, CONSTRAINT_NAME of the foreign keys that reference the
		/// table @inList (the referencing table and its key).</summary>
		[Procedure("up_migrate_foreignkeys")]
		static void MigrateForeignKeys(ProcCall call)
		{
			Catalog cat = LoadSingle(call);
			HashSet<string> tables = NameList(call, "@inList", StringComparer.OrdinalIgnoreCase) ?? new HashSet<string>();
			var rs = new ResultSet("TABLE_NAME", SqlType.NVarChar, "CONSTRAINT_NAME", SqlType.NVarChar);
			foreach (Catalog.Constraint k in cat.Constraints.Where(k => k.Type == "f" && k.ReferencedTable != null && tables.Contains(k.ReferencedTable)))
				rs.AddRow(k.Table, k.Name);
			call.Results.Add(rs);
		}

		/// <summary>syscolumns' length (bytes), prec and xprec of a column shown as a SQL Server type.</summary>
		static void StorageSize(Catalog.ColumnInfo c, out int length, out int prec, out int xprec, out int xscale)
		{
			string t = TypeMap.SqlServerName(c.DataType);
			int? chars = TypeMap.SqlServerLength(c.DataType, c.CharMaxLength);
			xscale = 0;
			switch (t)
			{
				case "int": length = 4; prec = xprec = 10; break;
				case "bigint": length = 8; prec = xprec = 19; break;
				case "smallint": length = 2; prec = xprec = 5; break;
				case "bit": length = 1; prec = 1; xprec = 1; break;
				case "real": length = 4; prec = xprec = 24; break;
				case "float": length = 8; prec = xprec = 53; break;
				case "money": length = 8; prec = xprec = 19; xscale = 4; break;
				case "datetime": length = 8; prec = xprec = 23; xscale = 3; break;
				case "datetimeoffset": length = 10; prec = xprec = 34; xscale = 7; break;
				case "date": length = 3; prec = xprec = 10; break;
				case "time": length = 5; prec = xprec = 16; xscale = 7; break;
				case "uniqueidentifier": length = 16; prec = xprec = 0; break;
				case "decimal":
					prec = xprec = c.NumericPrecision ?? 38;
					xscale = c.NumericScale ?? 0;
					length = prec <= 9 ? 5 : prec <= 19 ? 9 : prec <= 28 ? 13 : 17;
					break;
				case "nvarchar": case "nchar":
					prec = chars ?? -1; xprec = 0; length = prec < 0 ? -1 : 2 * prec; break;
				case "varbinary":
					prec = length = chars ?? -1; xprec = 0; break;
				default: length = -1; prec = -1; xprec = 0; break;
			}
		}

		/// <summary>A PostgreSQL column default as SQL Server shows one: in parentheses, without
		/// PostgreSQL's casts; none for an identity or serial column.</summary>
		static string SqlServerDefault(Catalog.ColumnInfo c)
		{
			if (c.Default == null || c.IsIdentity || c.Default.StartsWith("nextval(", StringComparison.OrdinalIgnoreCase))
				return null;
			string text = Regex.Replace(c.Default, @"::[\w ]+(\(\d+(,\d+)?\))?(\[\])?", string.Empty);
			return "(" + text + ")";
		}

		/// <summary>
		/// syscolumns-style details of the columns of the tables in @inTableList (all
		/// tables when it was not sent). TYPE is the SQL Server type; LENGTH, PREC, XPREC, XSCALE as
		/// syscolumns gives them; IS_NULLABLE Yes/No; COLUMN_DEFAULT the default in parentheses, whose
		/// constraint name (PostgreSQL has none) is DF_table_column. Replication and ROWGUIDCOL,
		/// which PostgreSQL lacks, are false.
		/// </summary>
		[Procedure("up_migrate_columns")]
		static void MigrateColumns(ProcCall call)
		{
			Catalog cat = LoadSingle(call);
			HashSet<string> tables = NameList(call, "@inTableList", NameComparer(call));
			var rs = new ResultSet("TABLE_NAME", SqlType.NVarChar, "COLUMN_NAME", SqlType.NVarChar, "COLUMN_ID", SqlType.Int, "IS_NULLABLE", SqlType.NVarChar,
				"TYPE", SqlType.NVarChar, "LENGTH", SqlType.Int, "PREC", SqlType.Int, "XPREC", SqlType.Int, "XSCALE", SqlType.Int, "RADIX", SqlType.Int,
				"SCALE", SqlType.Int, "DATETIME", SqlType.NVarChar, "COLUMN_DEFAULT", SqlType.NVarChar, "IS_COMPUTED", SqlType.Bit, "IS_INDEX_KEY", SqlType.Bit,
				"IS_FK_KEY", SqlType.Bit, "IS_IN_FORMULA", SqlType.Bit, "IS_IN_CHECK_CONTRAINT", SqlType.Bit, "IS_IDENTITY", SqlType.Bit,
				"IDENTITY_SEED", SqlType.Int, "IDENTITY_INCR", SqlType.Int, "IS_FORREPL", SqlType.Bit, "IS_GUID", SqlType.Bit,
				"IS_DEFAULT_EXTERNAL", SqlType.Bit, "COLUMN_DEFAULT_OBJECT", SqlType.NVarChar);
			foreach (Catalog.ColumnInfo c in cat.Columns.Where(c => InList(tables, c.Table)))
			{
				int length, prec, xprec, xscale;
				StorageSize(c, out length, out prec, out xprec, out xscale);
				string type = TypeMap.SqlServerName(c.DataType);
				bool exact = type == "int" || type == "bigint" || type == "smallint" || type == "decimal" || type == "money";
				bool approximate = type == "real" || type == "float";
				string def = SqlServerDefault(c);
				Func<string, bool> word = text => text != null && Regex.IsMatch(text, @"(?<!\w)""?" + Regex.Escape(c.Name) + @"""?(?!\w)");
				rs.AddRow(c.Table, c.Name, c.Ordinal, c.IsNullable == "YES" ? "Yes" : "No", type, length, prec, xprec, xscale,
					exact ? 10 : approximate ? 2 : (int?)null, exact ? xscale : (int?)null, type == "datetime" ? "3" : null, def,
					c.Formula != null,
					cat.Indexes.Any(i => i.Table == c.Table && i.Columns.Contains(c.Name)),
					cat.Constraints.Any(k => k.Type == "f" && k.Table == c.Table && k.Columns.Contains(c.Name)),
					cat.Columns.Any(o => o.Table == c.Table && o.Name != c.Name && word(o.Formula)),
					cat.Constraints.Any(k => k.Type == "c" && k.Table == c.Table && (k.Columns.Contains(c.Name) || word(k.Definition))),
					c.IsIdentity, c.IdentitySeed, c.IdentityIncrement, false, false, def != null ? (object)false : null,
					def != null ? "DF_" + c.Table + "_" + c.Name : null);
			}
			call.Results.Add(rs);
		}

		/// <summary>The object permissions granted on the listed objects (tables, views,
		/// routines) to others than their owner: name, grantor, grantee, granted_action.</summary>
		[Procedure("up_get_permissions")]
		static void GetPermissions(ProcCall call)
		{
			var rs = new ResultSet("name", SqlType.NVarChar, "grantor", SqlType.NVarChar, "grantee", SqlType.NVarChar, "granted_action", SqlType.NVarChar);
			string[] list = call.Str("@inList", string.Empty).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
			if (call.Int("@inVersion") == 0 && list.Length > 0)
				using (NpgsqlConnection c = call.OpenServer(call.Str("@inDBServer", string.Empty), call.Str("@inDBName", string.Empty),
					call.Str("@inUserName", string.Empty), call.Str("@inPassword", string.Empty), call.Bool("@inIsNTAuthentication")))
					rs.Rows.AddRange(ProcCall.Query(c,
						"SELECT table_name::text, grantor::text, grantee::text, privilege_type::text FROM information_schema.role_table_grants " +
						"WHERE table_name = ANY(@l) AND grantor <> grantee AND table_schema NOT IN ('pg_catalog','information_schema') " +
						"UNION ALL SELECT routine_name::text, grantor::text, grantee::text, privilege_type::text FROM information_schema.role_routine_grants " +
						"WHERE routine_name = ANY(@l) AND grantor <> grantee AND grantee <> 'PUBLIC' AND routine_schema NOT IN ('pg_catalog','information_schema') " +
						"ORDER BY 1, 3, 4", "l", list).Rows);
			call.Results.Add(rs);
		}

		/// <summary>The server of a side (no database): its databases, foreign servers (PostgreSQL's
		/// linked servers) and version; an archived version has only its database.</summary>
		static void ServerInfo(ProcCall call, string side, out List<string> databases, out List<string> linked, out Dictionary<string, string> settings)
		{
			databases = new List<string>();
			linked = new List<string>();
			settings = new Dictionary<string, string>();
			int version = call.Int("@in" + side + "DBVersion");
			if (version > 0)
			{
				databases.Add(Convert.ToString(ProcCall.Scalar(call.Repository, "SELECT DBName FROM tblArchivedVersion WHERE Version = @v", "v", version)));
				return;
			}
			using (NpgsqlConnection c = call.OpenServer(call.Str("@in" + side + "Server", string.Empty), null, call.Str("@in" + side + "User", string.Empty),
				call.Str("@in" + side + "Password", string.Empty), call.Bool("@in" + side + "IsNTAuthentication")))
			{
				databases.AddRange(ProcCall.Query(c, "SELECT datname::text FROM pg_database WHERE datallowconn AND NOT datistemplate ORDER BY 1").Rows.Select(r => (string)r[0]));
				linked.AddRange(ProcCall.Query(c, "SELECT srvname::text FROM pg_foreign_server ORDER BY 1").Rows.Select(r => (string)r[0]));
				object[] s = ProcCall.Query(c,
					"SELECT version(), (SELECT datcollate::text FROM pg_database WHERE datname = 'template1'), current_setting('max_connections'), " +
					" current_setting('server_encoding')").Rows[0];
				settings["Version"] = "Microsoft SQL Server stand-in " + BatchTranslator.ProductVersion + " (" + BatchTranslator.Edition + ") on " + s[0];
				settings["Collation"] = (string)s[1];
				settings["Max connections"] = (string)s[2];
				settings["Character set"] = (string)s[3];
			}
		}

		/// <summary>T0 SRV_NAME of the linked servers, T1 DBNAME of the databases the base
		/// server has and the compared one lacks; T2 VERSION, the base server's version and settings.</summary>
		[Procedure("up_migrate_servers")]
		static void MigrateServers(ProcCall call)
		{
			List<string> bDb, bLinked, cDb, cLinked;
			Dictionary<string, string> bSettings, cSettings;
			ServerInfo(call, "Base", out bDb, out bLinked, out bSettings);
			ServerInfo(call, "Compared", out cDb, out cLinked, out cSettings);
			StringComparer names = NameComparer(call);
			var linked = new ResultSet("SRV_NAME", SqlType.NVarChar);
			bLinked.Where(s => !cLinked.Contains(s, names)).ToList().ForEach(s => linked.AddRow(s));
			var dbs = new ResultSet("DBNAME", SqlType.NVarChar);
			bDb.Where(s => !cDb.Contains(s, names)).ToList().ForEach(s => dbs.AddRow(s));
			var server = new ResultSet("VERSION", SqlType.NVarChar);
			foreach (var kv in bSettings)
				server.AddRow(kv.Key + ": " + kv.Value);
			call.Results.AddRange(new[] { linked, dbs, server });
		}

		/// <summary>T0 SRV_NAME, SIDE and T1 DBNAME, SIDE of the linked servers and databases
		/// only one server has (SIDE 1 base, 2 compared); T2 Category, BaseValue, ComparedValue.</summary>
		[Procedure("up_compare_servers")]
		static void CompareServers(ProcCall call)
		{
			List<string> bDb, bLinked, cDb, cLinked;
			Dictionary<string, string> bSettings, cSettings;
			ServerInfo(call, "Base", out bDb, out bLinked, out bSettings);
			ServerInfo(call, "Compared", out cDb, out cLinked, out cSettings);
			StringComparer names = NameComparer(call);
			Func<string, List<string>, List<string>, ResultSet> onlyOne = (column, b, c) =>
			{
				var rs = new ResultSet(column, SqlType.NVarChar, "SIDE", SqlType.Int);
				b.Where(s => !c.Contains(s, names)).ToList().ForEach(s => rs.AddRow(s, 1));
				c.Where(s => !b.Contains(s, names)).ToList().ForEach(s => rs.AddRow(s, 2));
				return rs;
			};
			var server = new ResultSet("Category", SqlType.NVarChar, "BaseValue", SqlType.NVarChar, "ComparedValue", SqlType.NVarChar);
			foreach (string k in bSettings.Keys.Union(cSettings.Keys))
				server.AddRow(k, bSettings.ContainsKey(k) ? bSettings[k] : null, cSettings.ContainsKey(k) ? cSettings[k] : null);
			call.Results.AddRange(new[] { onlyOne("SRV_NAME", bLinked, cLinked), onlyOne("DBNAME", bDb, cDb), server });
		}

		/// <summary>NAME, LENGTH (bytes, -1 for max) of the data types of a database: SQL
		/// Server's system types and the database's own (PostgreSQL domains, shown by their base type's length).</summary>
		[Procedure("up_get_data_types")]
		static void GetDataTypes(ProcCall call)
		{
			var rs = new ResultSet("NAME", SqlType.NVarChar, "LENGTH", SqlType.Int);
			foreach (var t in new object[][]
			{
				new object[] { "bigint", 8 }, new object[] { "binary", 8000 }, new object[] { "bit", 1 }, new object[] { "char", 8000 },
				new object[] { "date", 3 }, new object[] { "datetime", 8 }, new object[] { "datetimeoffset", 10 }, new object[] { "decimal", 17 },
				new object[] { "float", 8 }, new object[] { "image", 16 }, new object[] { "int", 4 }, new object[] { "money", 8 },
				new object[] { "nchar", 8000 }, new object[] { "ntext", 16 }, new object[] { "numeric", 17 }, new object[] { "nvarchar", 8000 },
				new object[] { "real", 4 }, new object[] { "smalldatetime", 4 }, new object[] { "smallint", 2 }, new object[] { "smallmoney", 4 },
				new object[] { "sql_variant", 8016 }, new object[] { "sysname", 256 }, new object[] { "text", 16 }, new object[] { "time", 5 },
				new object[] { "timestamp", 8 }, new object[] { "tinyint", 1 }, new object[] { "uniqueidentifier", 16 }, new object[] { "varbinary", 8000 },
				new object[] { "varchar", 8000 }, new object[] { "xml", -1 },
			})
				rs.AddRow(t);
			if (call.Int("@inVersion") == 0)
				using (NpgsqlConnection c = OpenSingleDatabase(call))
					foreach (object[] r in ProcCall.Query(c,
						"SELECT domain_name::text, data_type::text, character_maximum_length::int, numeric_precision::int FROM information_schema.domains " +
						"WHERE domain_schema NOT IN ('pg_catalog','information_schema') ORDER BY 1").Rows)
					{
						int length, prec, xprec, xscale;
						StorageSize(new Catalog.ColumnInfo { DataType = (string)r[1], CharMaxLength = r[2] as int?, NumericPrecision = r[3] as int? },
							out length, out prec, out xprec, out xscale);
						rs.AddRow(r[0], length);
					}
			call.Results.Add(rs);
		}

		static NpgsqlConnection OpenSingleDatabase(ProcCall call)
		{
			return call.OpenServer(call.Str("@inServerName", string.Empty), call.Str("@inDBName", string.Empty), call.Str("@inUserName", string.Empty),
				call.Str("@inPassword", string.Empty), call.Bool("@inIsNTAuthentication"));
		}

		/// <summary>"[owner].[name]", "owner.name" or "name" -> (owner or null, name).</summary>
		static void SplitObjectName(string text, out string owner, out string name)
		{
			var parts = Regex.Matches(text ?? string.Empty, @"\[((?:[^\]]|\]\])*)\]|""((?:[^""]|"""")*)""|([^.\s\[\]""]+)")
				.Cast<Match>().Select(m => m.Groups[1].Success ? m.Groups[1].Value.Replace("]]", "]") : m.Groups[2].Success ? m.Groups[2].Value.Replace("\"\"", "\"") : m.Groups[3].Value).ToList();
			name = parts.Count > 0 ? parts[parts.Count - 1] : string.Empty;
			owner = parts.Count > 1 ? parts[parts.Count - 2] : null;
		}

		/// <summary>The SQL that finds the relation @objname names in the session's database: its own
		/// schema when it names one that exists (else public first; SQL Server's dbo is any schema).</summary>
		const string RelationByName =
			"SELECT c.oid FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relname = @n " +
			"AND n.nspname NOT IN ('pg_catalog','information_schema') ORDER BY n.nspname = @o DESC, n.nspname = 'public' DESC LIMIT 1";

		/// <summary>sp_helptext @objname: the text of a view ("CREATE VIEW ... AS" and its query), a
		/// procedure or function, or a trigger (its function, then the trigger), one row per line
		/// (column Text), as SQL Server gives the lines of syscomments. Error 15009 when there is no such object.</summary>
		[Procedure("sp_helptext")]
		static void HelpText(ProcCall call)
		{
			string owner, name;
			SplitObjectName(call.Str("@objname", string.Empty), out owner, out name);
			NpgsqlConnection c = call.Session.Connection;
			object text = ProcCall.Scalar(c,
				"SELECT 'CREATE VIEW ' || quote_ident(n.nspname) || '.' || quote_ident(v.relname) || E' AS\\r\\n' || pg_get_viewdef(v.oid, true) " +
				"FROM pg_class v JOIN pg_namespace n ON n.oid = v.relnamespace WHERE v.oid = (" + RelationByName + ") AND v.relkind IN ('v','m') " +
				"UNION ALL SELECT * FROM (SELECT pg_get_functiondef(p.oid) FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE p.proname = @n " +
				" AND n.nspname NOT IN ('pg_catalog','information_schema') AND p.prokind IN ('f','p') ORDER BY n.nspname = @o DESC, n.nspname = 'public' DESC LIMIT 1) f " +
				"UNION ALL SELECT * FROM (SELECT pg_get_functiondef(t.tgfoid) || E';\\r\\n' || pg_get_triggerdef(t.oid, true) FROM pg_trigger t " +
				" WHERE t.tgname = @n AND NOT t.tgisinternal LIMIT 1) t LIMIT 1", "n", name, "o", owner ?? "public");
			if (!(text is string))
				throw new SqlServerError(15009, "The object '" + name + "' does not exist in database '" + c.Database + "' or is invalid for this operation.");
			var rs = new ResultSet("Text", SqlType.NVarChar);
			foreach (Match line in Regex.Matches((string)text, @"[^\n]*\n|[^\n]+$"))
				rs.AddRow(line.Value.EndsWith("\n") && !line.Value.EndsWith("\r\n") ? line.Value.Substring(0, line.Value.Length - 1) + "\r\n" : line.Value);
			call.Results.Add(rs);
		}

		/// <summary>sp_helpindex @objname: index_name, index_description ("clustered, unique, primary key
		/// located on PRIMARY"), index_keys ("a, b(-)") of the table's indexes.</summary>
		[Procedure("sp_helpindex")]
		static void HelpIndex(ProcCall call)
		{
			string owner, name;
			SplitObjectName(call.Str("@objname", string.Empty), out owner, out name);
			ResultSet rs = ProcCall.Query(call.Session.Connection,
				"SELECT i.relname::text AS index_name, " +
				" CASE WHEN ix.indisclustered THEN 'clustered' ELSE 'nonclustered' END || CASE WHEN ix.indisunique THEN ', unique' ELSE '' END || " +
				" CASE WHEN con.contype = 'p' THEN ', primary key' WHEN con.contype = 'u' THEN ', unique key' ELSE '' END || ' located on PRIMARY' AS index_description, " +
				" array_to_string(ARRAY(SELECT pg_get_indexdef(ix.indexrelid, k, true) || CASE WHEN ix.indoption[k - 1] & 1 = 1 THEN '(-)' ELSE '' END " +
				"  FROM generate_series(1, ix.indnkeyatts) k), ', ') AS index_keys " +
				"FROM pg_index ix JOIN pg_class i ON i.oid = ix.indexrelid LEFT JOIN pg_constraint con ON con.conindid = ix.indexrelid AND con.conrelid = ix.indrelid " +
				"WHERE ix.indrelid = (" + RelationByName + ") ORDER BY 1", "n", name, "o", owner ?? "public");
			call.Results.Add(rs);
		}

		/// <summary>sp_helptrigger @tabname: trigger_name, trigger_owner, isupdate, isdelete, isinsert,
		/// isafter, isinsteadof of the table's triggers.</summary>
		[Procedure("sp_helptrigger")]
		static void HelpTrigger(ProcCall call)
		{
			string owner, name;
			SplitObjectName(call.Str("@tabname", string.Empty), out owner, out name);
			call.Results.Add(ProcCall.Query(call.Session.Connection,
				"SELECT t.tgname::text AS trigger_name, n.nspname::text AS trigger_owner, (t.tgtype & 16 <> 0)::int AS isupdate, " +
				" (t.tgtype & 8 <> 0)::int AS isdelete, (t.tgtype & 4 <> 0)::int AS isinsert, (t.tgtype & 66 = 0)::int AS isafter, " +
				" (t.tgtype & 64 <> 0)::int AS isinsteadof FROM pg_trigger t JOIN pg_class c ON c.oid = t.tgrelid " +
				"JOIN pg_namespace n ON n.oid = c.relnamespace WHERE NOT t.tgisinternal AND t.tgrelid = (" + RelationByName + ") ORDER BY 1",
				"n", name, "o", owner ?? "public"));
		}

		/// <summary>sp_databases: DATABASE_NAME, DATABASE_SIZE (KB), REMARKS of the databases the login may open.</summary>
		[Procedure("sp_databases")]
		static void Databases(ProcCall call)
		{
			call.Results.Add(ProcCall.Query(call.Session.Connection,
				"SELECT datname::text AS \"DATABASE_NAME\", (pg_database_size(oid) / 1024)::int AS \"DATABASE_SIZE\", NULL::text AS \"REMARKS\" " +
				"FROM pg_database WHERE datallowconn AND NOT datistemplate AND has_database_privilege(datname, 'CONNECT') ORDER BY 1"));
		}
	}
}
