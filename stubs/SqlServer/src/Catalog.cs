// Stand-in for SQL Server, keeping its databases in PostgreSQL: the schema of one database as the
// comparison procedures see it, read from PostgreSQL's catalogs (information_schema and pg_catalog)
// of every schema except the system ones. Objects are known by their bare names, as the program
// names them (no owner). Trigger functions belong to their triggers, not to the functions.
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;

namespace SqlServerStandIn
{
	public class Catalog
	{
		public class ColumnInfo
		{
			public string Table, Name, DataType, IsNullable, Default, Collation, Formula;
			public int Ordinal;
			public int? CharMaxLength, NumericPrecision, NumericScale, IdentitySeed, IdentityIncrement;
			public bool IsIdentity;

			/// <summary>The definition two same-named columns are compared on.</summary>
			public string Definition
			{
				get { return string.Join("|", DataType, CharMaxLength, NumericPrecision, NumericScale, IsNullable, Default, IsIdentity, IdentitySeed, IdentityIncrement, Collation, Formula); }
			}
		}

		public class Routine
		{
			public int Id;
			public string Name, Text;
		}

		public class Constraint
		{
			public string Name, Table, Type, Definition, ReferencedTable;
			public string[] Columns, ReferencedColumns;
			public string OnDelete, OnUpdate;
			public bool Validated;
		}

		public class Index
		{
			public string Name, Table, Definition;
			public string[] Columns;
			public bool IsUnique, IsConstraint, IsClustered;
			public int FillFactor;
		}

		public class Trigger
		{
			public int Id;
			public string Name, Table, Text;
		}

		const string UserSchemas = "NOT IN ('pg_catalog','information_schema') AND {0} NOT LIKE 'pg_toast%' AND {0} NOT LIKE 'pg_temp%'";

		public string ServerName, DBName, Collation;
		public int Version;
		public readonly List<string> Tables = new List<string>();
		public readonly List<ColumnInfo> Columns = new List<ColumnInfo>();
		public readonly Dictionary<string, string> Views = new Dictionary<string, string>();
		public readonly List<ColumnInfo> ViewColumns = new List<ColumnInfo>();
		public readonly List<Routine> Procedures = new List<Routine>();
		public readonly List<Routine> Functions = new List<Routine>();
		public readonly List<Constraint> Constraints = new List<Constraint>();
		public readonly List<Index> Indexes = new List<Index>();
		public readonly List<Trigger> Triggers = new List<Trigger>();

		static string Schemas(string column) { return column + " " + string.Format(UserSchemas, column); }

		/// <summary>Reads the schema of a live database (@inVersion 0). An archived version (> 0) is
		/// read from the repository (ArchivedCatalog).</summary>
		public static Catalog Load(ProcCall call, string server, string db, string user, string password, bool isNT, int version)
		{
			if (version > 0)
				return ArchivedCatalog.Load(call.Repository, version);
			using (NpgsqlConnection c = call.OpenServer(server, db, user, password, isNT))
				return Load(c, server, db);
		}

		public static Catalog Load(NpgsqlConnection c, string server, string db)
		{
			var cat = new Catalog { ServerName = server, DBName = db };
			// Collation is PostgreSQL's datcollate, a locale name such as en_US.UTF-8, not a SQL
			// Server collation name such as SQL_Latin1_General_CP1_CI_AS, which SQL Server reports
			// for a database.
			cat.Collation = Convert.ToString(ProcCall.Scalar(c, "SELECT datcollate::text FROM pg_database WHERE datname = current_database()"));

			foreach (object[] r in ProcCall.Query(c,
				"SELECT c.table_name::text, t.table_type::text, c.column_name::text, c.ordinal_position::int, c.data_type::text, " +
				" c.character_maximum_length::int, c.numeric_precision::int, c.numeric_scale::int, c.is_nullable::text, c.column_default::text, " +
				" c.is_identity::text, c.identity_start::text, c.identity_increment::text, c.collation_name::text, c.generation_expression::text " +
				"FROM information_schema.columns c JOIN information_schema.tables t " +
				" ON t.table_catalog = c.table_catalog AND t.table_schema = c.table_schema AND t.table_name = c.table_name " +
				"WHERE " + Schemas("c.table_schema") + " ORDER BY c.table_name, c.ordinal_position").Rows)
			{
				// DataType keeps PostgreSQL's information_schema type names, such as "character
				// varying" or "integer", where SQL Server's information_schema gives its own names
				// such as nvarchar or int; unlike CatalogViews, this reading applies no TypeMap.
				var col = new ColumnInfo
				{
					Table = (string)r[0], Name = (string)r[2], Ordinal = (int)r[3], DataType = (string)r[4],
					CharMaxLength = r[5] as int?, NumericPrecision = r[6] as int?, NumericScale = r[7] as int?,
					IsNullable = (string)r[8], Default = r[9] as string, IsIdentity = (string)r[10] == "YES",
					IdentitySeed = ToInt(r[11]), IdentityIncrement = ToInt(r[12]), Collation = r[13] as string,
					Formula = r[14] as string,
				};
				if ((string)r[1] == "VIEW")
					cat.ViewColumns.Add(col);
				else
					cat.Columns.Add(col);
			}
			foreach (object[] r in ProcCall.Query(c,
				"SELECT table_name::text FROM information_schema.tables WHERE table_type = 'BASE TABLE' AND " + Schemas("table_schema") + " ORDER BY 1").Rows)
				cat.Tables.Add((string)r[0]);
			foreach (object[] r in ProcCall.Query(c,
				"SELECT viewname::text, definition FROM pg_views WHERE " + Schemas("schemaname") + " ORDER BY 1").Rows)
				cat.Views[(string)r[0]] = r[1] as string ?? string.Empty;

			foreach (object[] r in ProcCall.Query(c,
				"SELECT p.oid::int, p.proname::text, p.prokind::text, pg_get_functiondef(p.oid) FROM pg_proc p " +
				"JOIN pg_namespace n ON n.oid = p.pronamespace WHERE " + Schemas("n.nspname") + " AND p.prokind IN ('f','p') " +
				"AND p.prorettype <> 'trigger'::regtype AND NOT EXISTS (SELECT 1 FROM pg_depend d WHERE d.objid = p.oid AND d.deptype = 'e') " +
				"ORDER BY p.proname").Rows)
			{
				var routine = new Routine { Id = (int)r[0], Name = (string)r[1], Text = r[3] as string ?? string.Empty };
				((string)r[2] == "p" ? cat.Procedures : cat.Functions).Add(routine);
			}

			foreach (object[] r in ProcCall.Query(c,
				"SELECT con.conname::text, con.contype::text, cl.relname::text, pg_get_constraintdef(con.oid), ref.relname::text, " +
				" ARRAY(SELECT a.attname::text FROM unnest(con.conkey) WITH ORDINALITY k(n, o) JOIN pg_attribute a ON a.attrelid = con.conrelid AND a.attnum = k.n ORDER BY k.o), " +
				" ARRAY(SELECT a.attname::text FROM unnest(con.confkey) WITH ORDINALITY k(n, o) JOIN pg_attribute a ON a.attrelid = con.confrelid AND a.attnum = k.n ORDER BY k.o), " +
				" con.confdeltype::text, con.confupdtype::text, con.convalidated " +
				"FROM pg_constraint con JOIN pg_class cl ON cl.oid = con.conrelid JOIN pg_namespace n ON n.oid = cl.relnamespace " +
				"LEFT JOIN pg_class ref ON ref.oid = con.confrelid WHERE " + Schemas("n.nspname") + " AND con.contype IN ('c','p','f','u') " +
				"ORDER BY cl.relname, con.conname").Rows)
				cat.Constraints.Add(new Constraint
				{
					Name = (string)r[0], Type = (string)r[1], Table = (string)r[2], Definition = r[3] as string,
					ReferencedTable = r[4] as string, Columns = r[5] as string[] ?? new string[0],
					ReferencedColumns = r[6] as string[] ?? new string[0], OnDelete = r[7] as string, OnUpdate = r[8] as string,
					Validated = (bool)r[9],
				});

			// IsClustered comes from PostgreSQL's indisclustered, which only marks the index a
			// CLUSTER command last ordered the table by; unlike a SQL Server clustered index, it
			// does not keep the rows in that order as they change.
			foreach (object[] r in ProcCall.Query(c,
				"SELECT i.relname::text, t.relname::text, pg_get_indexdef(ix.indexrelid), ix.indisunique, ix.indisclustered, " +
				" EXISTS (SELECT 1 FROM pg_constraint con WHERE con.conindid = ix.indexrelid AND con.contype IN ('p','u','x')), " +
				" ARRAY(SELECT pg_get_indexdef(ix.indexrelid, k, true) FROM generate_series(1, ix.indnkeyatts) k), " +
				" COALESCE((SELECT split_part(o, '=', 2)::int FROM unnest(i.reloptions) o WHERE o LIKE 'fillfactor=%'), 0) " +
				"FROM pg_index ix JOIN pg_class i ON i.oid = ix.indexrelid JOIN pg_class t ON t.oid = ix.indrelid " +
				"JOIN pg_namespace n ON n.oid = t.relnamespace WHERE " + Schemas("n.nspname") + " AND t.relkind IN ('r','p') " +
				"ORDER BY t.relname, i.relname").Rows)
				cat.Indexes.Add(new Index
				{
					Name = (string)r[0], Table = (string)r[1], Definition = r[2] as string, IsUnique = (bool)r[3],
					IsClustered = (bool)r[4], IsConstraint = (bool)r[5], Columns = r[6] as string[] ?? new string[0], FillFactor = (int)r[7],
				});

			foreach (object[] r in ProcCall.Query(c,
				"SELECT tg.oid::int, tg.tgname::text, t.relname::text, pg_get_triggerdef(tg.oid, true) || E';\\n' || pg_get_functiondef(tg.tgfoid) " +
				"FROM pg_trigger tg JOIN pg_class t ON t.oid = tg.tgrelid JOIN pg_namespace n ON n.oid = t.relnamespace " +
				"WHERE NOT tg.tgisinternal AND " + Schemas("n.nspname") + " ORDER BY t.relname, tg.tgname").Rows)
				cat.Triggers.Add(new Trigger { Id = (int)r[0], Name = (string)r[1], Table = (string)r[2], Text = r[3] as string ?? string.Empty });
			return cat;
		}

		static int? ToInt(object o)
		{
			int i;
			return o is string && int.TryParse((string)o, out i) ? i : (int?)null;
		}

		/// <summary>UNIQUE_TYPE of a unique object: a UNIQUE constraint or a unique index.</summary>
		public const string UniqueConstraint = "UNIQUE_CONSTRAINT";
		public const string UniqueIndex = "UNIQUE_INDEX";

		/// <summary>Unique constraints and unique indexes that back no constraint: (table, name, type, columns).</summary>
		public IEnumerable<Tuple<string, string, string, string[]>> Uniques
		{
			get
			{
				foreach (Constraint k in Constraints.Where(k => k.Type == "u"))
					yield return Tuple.Create(k.Table, k.Name, UniqueConstraint, k.Columns);
				foreach (Index i in Indexes.Where(i => i.IsUnique && !i.IsConstraint))
					yield return Tuple.Create(i.Table, i.Name, UniqueIndex, i.Columns);
			}
		}

		/// <summary>Plain indexes: neither unique nor backing a constraint.</summary>
		public IEnumerable<Index> PlainIndexes { get { return Indexes.Where(i => !i.IsUnique && !i.IsConstraint); } }
	}
}
