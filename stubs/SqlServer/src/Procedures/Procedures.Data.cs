// Stand-in for SQL Server, keeping its databases in PostgreSQL: the contents of tables: row
// counts, whether two tables' primary keys match, and the rows of a table in the base
// and the compared database compared by key — for display (up_compare_data_enhanced_custom) and as
// the pieces of a data migration script (up_migrate_data_compare). The rows of a live table are read
// from its database; those of an archived version from the repository table its data was copied to
// (tblArchivedData). Rows are matched in memory, since the two databases are separate PostgreSQL
// databases that one query cannot join.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Npgsql;

namespace SqlServerStandIn
{
	public static partial class Procedures
	{
		/// <summary>Util.ID_ERROR_TABLE_NO_PK_IN_BASE / _NO_PK_IN_COMPARE / _UNIDENTICAL_PK (App.config).</summary>
		public const int ErrorNoPkInBase = -1, ErrorNoPkInCompare = -2, ErrorUnidenticalPk = -3;

		/// <summary>CompareDataType (Enums.cs): the Type of a row of up_compare_data_enhanced_custom.</summary>
		const int RowBase = 0, RowCompare = 1, RowDifferentBase = 2, RowDifferentCompare = 3;

		/// <summary>One side's table: where its rows are, its columns and its primary key.</summary>
		class DataSide : IDisposable
		{
			public string Server, DB, Table;
			public NpgsqlConnection Connection;
			public bool OwnsConnection;
			/// <summary>The relation to select from (quoted, schema-qualified), null when the table is absent.</summary>
			public string Relation;
			public List<Catalog.ColumnInfo> Columns = new List<Catalog.ColumnInfo>();
			public string[] Key = new string[0];
			/// <summary>Unique keys other than the primary key: name -> columns (up_get_table_indexes).</summary>
			public List<KeyValuePair<string, string[]>> UniqueKeys = new List<KeyValuePair<string, string[]>>();
			public string Schema = "dbo";

			public bool Exists { get { return Relation != null; } }

			public Catalog.ColumnInfo Column(string name) { return Columns.FirstOrDefault(c => c.Name == name); }

			public void Dispose()
			{
				if (OwnsConnection && Connection != null)
					Connection.Dispose();
			}

			/// <summary>The rows of the given columns, with a WHERE clause on alias <paramref name="alias"/> when given.</summary>
			public ResultSet Rows(IEnumerable<string> columns, string alias = null, string criteria = null)
			{
				string list = string.Join(", ", columns.Select(c => (alias != null ? alias + "." : string.Empty) + Quote(c)));
				string sql = "SELECT " + list + " FROM " + Relation + (alias != null ? " AS " + alias : string.Empty);
				if (!string.IsNullOrWhiteSpace(criteria))
					sql += " WHERE " + BatchTranslator.Translate(criteria);
				ResultSet rs = ProcCall.Query(Connection, sql);
				FixDecimalScale(rs);
				return rs;
			}
		}

		static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

		/// <summary>A result set of PostgreSQL numerics carries the scale of its values (ResultSet.FromReader leaves 0).</summary>
		static void FixDecimalScale(ResultSet rs)
		{
			for (int i = 0; i < rs.Columns.Count; i++)
				if (rs.Columns[i].Type == SqlType.Decimal)
					rs.Columns[i].Scale = (byte)Math.Min(20, rs.Rows.Select(r => r[i] is decimal ? (decimal.GetBits((decimal)r[i])[3] >> 16) & 0xFF : 0).DefaultIfEmpty(0).Max());
		}

		/// <summary>Opens a side's table: @in{side}Server/DB/User/Password/IsNTAuthentication and the
		/// version parameter named; for a version > 0 the archived copy of its data in the repository.</summary>
		static DataSide OpenDataSide(ProcCall call, string side, string versionParameter, string tableParameter)
		{
			var s = new DataSide
			{
				Server = call.Str("@in" + side + "Server", string.Empty), DB = call.Str("@in" + side + "DB", string.Empty),
				Table = call.Str(tableParameter, string.Empty).Trim(),
			};
			int version = call.Int(versionParameter);
			if (version > 0)
			{
				Catalog cat = ArchivedCatalog.Load(call.Repository, version);
				s.Connection = call.Repository;
				s.Columns = cat.Columns.Where(c => c.Table == s.Table).OrderBy(c => c.Ordinal).ToList();
				Catalog.Constraint pk = cat.Constraints.FirstOrDefault(k => k.Table == s.Table && k.Type == "p");
				if (pk != null)
					s.Key = pk.Columns;
				foreach (var u in cat.Uniques.Where(u => u.Item1 == s.Table))
					s.UniqueKeys.Add(new KeyValuePair<string, string[]>(u.Item2, u.Item4));
				object stored = ProcCall.Scalar(call.Repository, "SELECT StoredTable FROM tblArchivedData WHERE Version = @v AND TableName = @t", "v", version, "t", s.Table);
				if (stored is string)
					s.Relation = (string)stored;
				return s;
			}
			s.Connection = call.OpenServer(s.Server, s.DB, call.Str("@in" + side + "User", string.Empty), call.Str("@in" + side + "Password", string.Empty),
				call.Bool("@in" + side + "IsNTAuthentication"));
			s.OwnsConnection = true;
			ResultSet rel = ProcCall.Query(s.Connection,
				"SELECT c.oid::int, n.nspname::text, quote_ident(n.nspname) || '.' || quote_ident(c.relname) FROM pg_class c " +
				"JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relname = @t AND c.relkind IN ('r','p') " +
				"AND n.nspname NOT IN ('pg_catalog','information_schema') ORDER BY n.nspname = 'public' DESC, n.nspname LIMIT 1", "t", s.Table);
			if (rel.Rows.Count == 0)
				return s;
			int oid = (int)rel.Rows[0][0];
			s.Schema = (string)rel.Rows[0][1];
			s.Relation = (string)rel.Rows[0][2];
			foreach (object[] r in ProcCall.Query(s.Connection,
				"SELECT column_name::text, ordinal_position::int, data_type::text, character_maximum_length::int, numeric_precision::int, " +
				" numeric_scale::int, is_nullable::text, column_default::text, is_identity::text, generation_expression::text " +
				"FROM information_schema.columns WHERE table_schema = @s AND table_name = @t ORDER BY ordinal_position", "s", s.Schema, "t", s.Table).Rows)
				s.Columns.Add(new Catalog.ColumnInfo
				{
					Table = s.Table, Name = (string)r[0], Ordinal = (int)r[1], DataType = (string)r[2], CharMaxLength = r[3] as int?,
					NumericPrecision = r[4] as int?, NumericScale = r[5] as int?, IsNullable = (string)r[6], Default = r[7] as string,
					IsIdentity = (string)r[8] == "YES", Formula = r[9] as string,
				});
			foreach (object[] r in ProcCall.Query(s.Connection,
				"SELECT con.conname::text, con.contype::text, ARRAY(SELECT a.attname::text FROM unnest(con.conkey) WITH ORDINALITY k(n, o) " +
				" JOIN pg_attribute a ON a.attrelid = con.conrelid AND a.attnum = k.n ORDER BY k.o) " +
				"FROM pg_constraint con WHERE con.conrelid = @o AND con.contype IN ('p','u') ORDER BY con.contype, con.conname", "o", oid).Rows)
			{
				if ((string)r[1] == "p")
					s.Key = (string[])r[2];
				else
					s.UniqueKeys.Add(new KeyValuePair<string, string[]>((string)r[0], (string[])r[2]));
			}
			foreach (object[] r in ProcCall.Query(s.Connection,
				"SELECT i.relname::text, ARRAY(SELECT a.attname::text FROM unnest(ix.indkey::int2[]) WITH ORDINALITY k(n, o) " +
				" JOIN pg_attribute a ON a.attrelid = ix.indrelid AND a.attnum = k.n ORDER BY k.o) " +
				"FROM pg_index ix JOIN pg_class i ON i.oid = ix.indexrelid WHERE ix.indrelid = @o AND ix.indisunique AND NOT ix.indisprimary " +
				"AND NOT EXISTS (SELECT 1 FROM pg_constraint con WHERE con.conindid = ix.indexrelid) ORDER BY 1", "o", oid).Rows)
				s.UniqueKeys.Add(new KeyValuePair<string, string[]>((string)r[0], (string[])r[1]));
			return s;
		}

		/// <summary>0 when both tables have primary keys on the same columns of the same types, else
		/// Util.ID_ERROR_TABLE_NO_PK_IN_BASE / _NO_PK_IN_COMPARE / _UNIDENTICAL_PK.</summary>
		static int KeyMatch(DataSide b, DataSide c, StringComparer names)
		{
			if (b.Key.Length == 0)
				return ErrorNoPkInBase;
			if (c.Key.Length == 0)
				return ErrorNoPkInCompare;
			if (b.Key.Length != c.Key.Length)
				return ErrorUnidenticalPk;
			for (int i = 0; i < b.Key.Length; i++)
			{
				Catalog.ColumnInfo bc = b.Column(b.Key[i]);
				Catalog.ColumnInfo cc = c.Columns.FirstOrDefault(x => names.Equals(x.Name, b.Key[i]));
				if (cc == null || !c.Key.Contains(cc.Name) || bc == null || TypeMap.SqlServerName(bc.DataType) != TypeMap.SqlServerName(cc.DataType))
					return ErrorUnidenticalPk;
			}
			return 0;
		}

		/// <summary>T0 TABLE_NAME, MATCHING_PRIMARY_KEY — 1 when the primary keys of the
		/// two tables match (data can be compared), else the negative error code.</summary>
		[Procedure("up_get_tables_pk_match")]
		static void GetTablesPkMatch(ProcCall call)
		{
			using (DataSide b = OpenDataSide(call, "Base", "@inBaseArchivedVersion", "@inBaseTable"))
			using (DataSide c = OpenDataSide(call, "Compared", "@inComparedArchivedVersion", "@inComparedTable"))
			{
				int match = KeyMatch(b, c, NameComparer(call));
				call.Results.Add(new ResultSet("TABLE_NAME", SqlType.NVarChar, "MATCHING_PRIMARY_KEY", SqlType.Int).AddRow(b.Table, match == 0 ? 1 : match));
			}
		}

		/// <summary>T0 TABLE_NAME, TABLE_ROW_COUNT of @inTableName (no row when the table is absent).</summary>
		[Procedure("up_get_table_row_number")]
		static void GetTableRowNumber(ProcCall call)
		{
			var rs = new ResultSet("TABLE_NAME", SqlType.NVarChar, "TABLE_ROW_COUNT", SqlType.Int);
			using (DataSide s = OpenSingleDataSide(call, call.Str("@inTableName", string.Empty)))
				if (s.Exists)
					rs.AddRow(s.Table, Convert.ToInt32(ProcCall.Scalar(s.Connection, "SELECT count(*) FROM " + s.Relation)));
			call.Results.Add(rs);
		}

		/// <summary>The table of the single-side signature (@inServerName, @inDBName, ..., @inVersion).</summary>
		static DataSide OpenSingleDataSide(ProcCall call, string table)
		{
			var p = new Dictionary<string, string>
			{
				{ "@inSideServer", "@inServerName" }, { "@inSideDB", "@inDBName" }, { "@inSideUser", "@inUserName" },
				{ "@inSidePassword", "@inPassword" }, { "@inSideIsNTAuthentication", "@inIsNTAuthentication" },
			};
			var single = new ProcCall(call.Session, call.Name, p.Select(kv => new Tds.RpcParameter { Name = kv.Key, Value = call.Value(kv.Value) })
				.Concat(new[] { new Tds.RpcParameter { Name = "@inSideVersion", Value = call.Value("@inVersion") }, new Tds.RpcParameter { Name = "@inSideTable", Value = table } }));
			return OpenDataSide(single, "Side", "@inSideVersion", "@inSideTable");
		}

		/// <summary>The bare column names of a field list "TBase.[A],TBase.[B]" or a difference
		/// expression; null for the literal "null", an empty or an omitted list (= all columns).</summary>
		static List<string> FieldNames(string text, string alias)
		{
			if (string.IsNullOrWhiteSpace(text) || text.Trim().Equals("null", StringComparison.OrdinalIgnoreCase))
				return null;
			var names = new List<string>();
			foreach (Match m in Regex.Matches(text, Regex.Escape(alias) + @"\.(?:\[((?:[^\]]|\]\])+)\]|(\w+))", RegexOptions.IgnoreCase))
			{
				string n = m.Groups[1].Success ? m.Groups[1].Value.Replace("]]", "]") : m.Groups[2].Value;
				if (!names.Contains(n))
					names.Add(n);
			}
			return names.Count > 0 ? names : null;
		}

		/// <summary>A value as text for matching and comparing rows (dates and numbers culture-free).</summary>
		static string ValueText(object v, bool ignoreCase)
		{
			if (v == null || v is DBNull)
				return "\u0000NULL";
			if (v is byte[])
				return Convert.ToBase64String((byte[])v);
			if (v is DateTime)
				return ((DateTime)v).ToString("o", CultureInfo.InvariantCulture);
			string s = v is IFormattable ? ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture) : v.ToString();
			return ignoreCase ? s.ToUpperInvariant() : s;
		}

		/// <summary>The rows of both sides matched by key: base-only, compared-only, and pairs (base, compared).</summary>
		class RowMatch
		{
			public ResultSet Base, Compared;
			public List<object[]> OnlyBase = new List<object[]>(), OnlyCompared = new List<object[]>();
			public List<Tuple<object[], object[]>> Pairs = new List<Tuple<object[], object[]>>();
		}

		static RowMatch MatchRows(DataSide b, DataSide c, string[] key, string[] columns, string[] comparedColumns, bool ignoreCase,
			string baseCriteria = null, string comparedCriteria = null)
		{
			var m = new RowMatch
			{
				Base = b.Rows(columns, baseCriteria != null ? "TBase" : null, baseCriteria),
				Compared = c.Rows(comparedColumns, comparedCriteria != null ? "TCompare" : null, comparedCriteria),
			};
			int[] keyIndex = key.Select(k => Array.IndexOf(columns, k)).ToArray();
			Func<object[], string> keyOf = r => string.Join("\u0001", keyIndex.Select(i => ValueText(r[i], ignoreCase)));
			var compared = new Dictionary<string, object[]>();
			foreach (object[] r in m.Compared.Rows)
				compared[keyOf(r)] = r;
			var seen = new HashSet<string>();
			foreach (object[] r in m.Base.Rows)
			{
				string k = keyOf(r);
				seen.Add(k);
				object[] other;
				if (compared.TryGetValue(k, out other))
					m.Pairs.Add(Tuple.Create(r, other));
				else
					m.OnlyBase.Add(r);
			}
			m.OnlyCompared.AddRange(m.Compared.Rows.Where(r => !seen.Contains(keyOf(r))));
			return m;
		}

		static bool RowsDiffer(object[] b, object[] c, IEnumerable<int> compare)
		{
			return compare.Any(i => ValueText(b[i], false) != ValueText(c[i], false));
		}

		/// <summary>
		/// The rows of @inBaseTable and @inComparedTable compared by key — the primary key,
		/// or the unique key @inBaseIndexName names. The criteria (@inBaseCriteria on alias TBase,
		/// @inComparedCriteria on TCompare) filter each side's rows; @inDisplayedBaseFields
		/// ("TBase.[A],TBase.[B]", or null = all) chooses the columns; @inDifferenceFields (an
		/// expression over TBase.[c] and TCompare.[c]) chooses the columns whose difference counts
		/// (all displayed ones when omitted). Seven result sets: T0 the key columns (COLUMN_NAME,
		/// DATA_TYPE category, ORDER_ID); T1/T2 the base / compared version of rows that differ; T3 rows
		/// only in the base; T4 rows only in the compared table — each SERVER_NAME, DB_NAME,
		/// TABLE_NAME, Type (CompareDataType), the key columns, the other columns; T5 the columns and
		/// their type category; T6 IS_IDENTITY. RETURN the error code when the keys do not match.
		/// </summary>
		[Procedure("up_compare_data_enhanced_custom")]
		static void CompareDataEnhancedCustom(ProcCall call)
		{
			StringComparer names = NameComparer(call);
			bool ignoreCase = names == StringComparer.OrdinalIgnoreCase;
			using (DataSide b = OpenDataSide(call, "Base", "@inBaseArchivedVersion", "@inBaseTable"))
			using (DataSide c = OpenDataSide(call, "Compared", "@inComparedArchivedVersion", "@inComparedTable"))
			{
				int match = KeyMatch(b, c, names);
				string indexName = call.Str("@inBaseIndexName", string.Empty);
				string[] key = b.Key;
				KeyValuePair<string, string[]> chosen = b.UniqueKeys.FirstOrDefault(u => u.Key == indexName);
				if (indexName.Length > 0 && chosen.Value != null && chosen.Value.All(k => c.Columns.Any(x => names.Equals(x.Name, k))))
				{
					key = chosen.Value;
					match = 0;
				}
				if (match != 0 || !b.Exists || !c.Exists)
				{
					call.ReturnValue = match != 0 ? match : ErrorNoPkInBase;
					return;
				}

				List<string> displayed = FieldNames(call.Str("@inDisplayedBaseFields"), "TBase");
				string[] common = b.Columns.Where(x => c.Columns.Any(y => names.Equals(x.Name, y.Name))).Select(x => x.Name).ToArray();
				string[] columns = key.Concat(common.Where(n => !key.Contains(n) && (displayed == null || displayed.Contains(n, names)))).ToArray();
				string[] comparedColumns = columns.Select(n => c.Columns.First(y => names.Equals(y.Name, n)).Name).ToArray();
				List<string> differences = FieldNames(call.Str("@inDifferenceFields"), "TBase");
				int[] compare = Enumerable.Range(key.Length, columns.Length - key.Length)
					.Where(i => differences == null || differences.Contains(columns[i], names)).ToArray();

				RowMatch m = MatchRows(b, c, key, columns, comparedColumns, ignoreCase,
					call.Has("@inBaseCriteria") ? call.Str("@inBaseCriteria") : null, call.Has("@inComparedCriteria") ? call.Str("@inComparedCriteria") : null);

				var keys = new ResultSet("COLUMN_NAME", SqlType.NVarChar, "DATA_TYPE", SqlType.NVarChar, "ORDER_ID", SqlType.Int);
				for (int i = 0; i < key.Length; i++)
					keys.AddRow(key[i], TypeMap.Category(b.Column(key[i]).DataType), i + 1);
				Func<ResultSet> rows = () =>
				{
					var rs = new ResultSet("SERVER_NAME", SqlType.NVarChar, "DB_NAME", SqlType.NVarChar, "TABLE_NAME", SqlType.NVarChar, "Type", SqlType.Int);
					rs.Columns.AddRange(m.Base.Columns.Select(x => new Column(x.Name, x.Type) { Scale = x.Scale }));
					return rs;
				};
				Func<DataSide, int, object[], object[]> row = (side, type, values) => new object[] { side.Server, side.DB, side.Table, type }.Concat(values).ToArray();
				ResultSet differentBase = rows(), differentCompare = rows(), baseOnly = rows(), comparedOnly = rows();
				foreach (var pair in m.Pairs.Where(p => RowsDiffer(p.Item1, p.Item2, compare)))
				{
					differentBase.Rows.Add(row(b, RowDifferentBase, pair.Item1));
					differentCompare.Rows.Add(row(c, RowDifferentCompare, pair.Item2));
				}
				m.OnlyBase.ForEach(r => baseOnly.Rows.Add(row(b, RowBase, r)));
				m.OnlyCompared.ForEach(r => comparedOnly.Rows.Add(row(c, RowCompare, r)));

				var types = new ResultSet("COLUMN_NAME", SqlType.NVarChar, "DATA_TYPE", SqlType.NVarChar);
				foreach (string n in columns)
					types.AddRow(n, TypeMap.Category(b.Column(n).DataType));
				bool identity = c.Columns.Any(x => x.IsIdentity);
				call.Results.AddRange(new[] { keys, differentBase, differentCompare, baseOnly, comparedOnly, types,
					new ResultSet("IS_IDENTITY", SqlType.Int).AddRow(identity ? 1 : 0) });
				call.ReturnValue = 0;
			}
		}

		/// <summary>T0 COLUMN_NAME, DATA_TYPE (SQL Server type), CHARACTER_MAXIMUM_LENGTH of
		/// the columns both tables have.</summary>
		[Procedure("up_get_table_columns")]
		static void GetTableColumns(ProcCall call)
		{
			StringComparer names = NameComparer(call);
			using (DataSide b = OpenDataSide(call, "Base", "@inBaseArchivedVersion", "@inBaseTableName"))
			using (DataSide c = OpenDataSide(call, "Compared", "@inComparedArchivedVersion", "@inComparedTableName"))
			{
				var rs = new ResultSet("COLUMN_NAME", SqlType.NVarChar, "DATA_TYPE", SqlType.NVarChar, "CHARACTER_MAXIMUM_LENGTH", SqlType.Int);
				foreach (Catalog.ColumnInfo x in b.Columns.Where(x => c.Columns.Any(y => names.Equals(x.Name, y.Name))))
					rs.AddRow(x.Name, TypeMap.SqlServerName(x.DataType), TypeMap.SqlServerLength(x.DataType, x.CharMaxLength));
				call.Results.Add(rs);
			}
		}

		static void TableKeys(ProcCall call, string nameColumn, Func<DataSide, IEnumerable<KeyValuePair<string, string[]>>> keys)
		{
			foreach (string side in new[] { "Base", "Compared" })
				using (DataSide s = OpenDataSide(call, side, "@in" + side + "DBVersion", "@in" + side + "Table"))
				{
					var rs = new ResultSet("TABLE_OWNER", SqlType.NVarChar, "TABLE_NAME", SqlType.NVarChar, nameColumn, SqlType.NVarChar,
						"COLUMN_NAME", SqlType.NVarChar, "ORDINAL_POSITION", SqlType.Int);
					foreach (var k in keys(s))
						for (int i = 0; i < k.Value.Length; i++)
							rs.AddRow(s.Schema, s.Table, k.Key, k.Value[i], i + 1);
					call.Results.Add(rs);
				}
		}

		/// <summary>T0 base, T1 compared — the unique indexes and unique constraints of the
		/// table, one row per column (TABLE_OWNER, TABLE_NAME, INDEX_NAME, COLUMN_NAME, ORDINAL_POSITION).</summary>
		[Procedure("up_get_table_indexes")]
		static void GetTableIndexes(ProcCall call)
		{
			TableKeys(call, "INDEX_NAME", s => s.UniqueKeys);
		}

		/// <summary>T0 base, T1 compared — the primary key of the table, one row per column.</summary>
		[Procedure("up_get_table_primary_keys")]
		static void GetTablePrimaryKeys(ProcCall call)
		{
			TableKeys(call, "CONSTRAINT_NAME", s =>
			{
				if (s.Key.Length == 0)
					return new KeyValuePair<string, string[]>[0];
				string name = s.Relation != null && s.OwnsConnection
					? Convert.ToString(ProcCall.Scalar(s.Connection, "SELECT conname::text FROM pg_constraint WHERE conrelid = @r::regclass AND contype = 'p'", "r", s.Relation))
					: "PK_" + s.Table;
				return new[] { new KeyValuePair<string, string[]>(name, s.Key) };
			});
		}

		/// <summary>T0 TABLE_NAME, the tables of both databases whose rows can be compared
		/// and migrated: same name (by @inComparisonCollate's case rule) and matching primary keys.</summary>
		[Procedure("up_get_data_migration_compatible_tables")]
		static void GetDataMigrationCompatibleTables(ProcCall call)
		{
			StringComparer names = NameComparer(call);
			Catalog b = LoadSide(call, "Base"), c = LoadSide(call, "Compared");
			var rs = new ResultSet("TABLE_NAME", SqlType.NVarChar);
			foreach (string t in b.Tables)
			{
				string other = c.Tables.FirstOrDefault(x => names.Equals(x, t));
				if (other == null)
					continue;
				Func<Catalog, string, string[]> pk = (cat, table) => (cat.Constraints.FirstOrDefault(k => k.Table == table && k.Type == "p") ?? new Catalog.Constraint { Columns = new string[0] }).Columns;
				string[] bk = pk(b, t), ck = pk(c, other);
				if (bk.Length > 0 && bk.Length == ck.Length && bk.All(k => ck.Contains(k, names)))
					rs.AddRow(t);
			}
			call.Results.Add(rs);
			call.ReturnValue = 0;
		}

		/// <summary>The text of a value inside the XML of a migration script (element-centric, as
		/// OPENXML with flag 2 reads it).</summary>
		static string XmlValue(object v)
		{
			if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
			if (v is bool) return (bool)v ? "1" : "0";
			if (v is byte[]) return Convert.ToBase64String((byte[])v);
			return v is IFormattable ? ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture) : v.ToString();
		}

		/// <summary>One row as &lt;element&gt;&lt;col&gt;value&lt;/col&gt;...&lt;/element&gt; (a NULL has no element),
		/// escaped as FOR XML escapes element text: &amp;, &lt; and &gt;, quotes left as they are.</summary>
		static string RowXml(string element, string[] columns, object[] values)
		{
			var sb = new StringBuilder("<" + element + ">");
			for (int i = 0; i < columns.Length; i++)
				if (values[i] != null && !(values[i] is DBNull))
				{
					string tag = XmlConvert.EncodeLocalName(columns[i]);
					sb.Append('<').Append(tag).Append('>').Append(XmlValue(values[i]).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;")).Append("</").Append(tag).Append('>');
				}
			return sb.Append("</" + element + ">").ToString();
		}

		static string Bracket(string name) { return "[" + name.Replace("]", "]]") + "]"; }

		static string Variable(string column) { return "@temp_var_" + Regex.Replace(column, @"[^\w]", "_"); }

		/// <summary>
		/// The pieces of the data migration script for one table (base rows -> compared
		/// table), keyed by the primary key. The T-SQL pieces fit the client's assembly
		/// (DBMigrate.MigrationStarts.cs): insert = ColumnsVars, N'&lt;ROOT&gt;xml&lt;/ROOT&gt;', ColumnsInsert (columns)
		/// ColumnsInsertionSelect OPENXML(...) ColumnsScript, Supplement5; update and delete run a cursor
		/// over the OPENXML rows (Supplement1-4, the fetch lists and key criteria). T0 IS_IDENTITY; T1 the
		/// pieces; T2 changed rows as &lt;TBase&gt; XML; T3/T4 the changed rows for the per-row procedure
		/// (not used: the pieces ask for XML on update); T5 new rows as &lt;TBase&gt;; T6 the keys of rows
		/// to delete as &lt;TCompare&gt;. RETURN the number of rows to migrate, or -1 when the table
		/// cannot be migrated (missing, or keys that do not match). @inDefault* (values for columns the
		/// base lacks) are not needed: only the columns both tables have are migrated.
		/// </summary>
		[Procedure("up_migrate_data_compare")]
		static void MigrateDataCompare(ProcCall call)
		{
			StringComparer names = NameComparer(call);
			using (DataSide b = OpenDataSide(call, "Base", "@inBaseArchivedVersion", "@inBaseTable"))
			using (DataSide c = OpenDataSide(call, "Compared", "@inComparedArchivedVersion", "@inComparedTable"))
			{
				if (!b.Exists || !c.Exists || KeyMatch(b, c, names) != 0)
				{
					call.ReturnValue = -1;
					return;
				}
				int flags = call.Int("@inMigrationFlags");
				string[] key = b.Key;
				string[] common = b.Columns.Where(x => x.Formula == null && c.Columns.Any(y => names.Equals(x.Name, y.Name) && y.Formula == null)).Select(x => x.Name).ToArray();
				string[] columns = key.Concat(common.Where(n => !key.Contains(n))).ToArray();
				string[] targetColumns = columns.Select(n => c.Columns.First(y => names.Equals(y.Name, n)).Name).ToArray();
				string[] data = columns.Skip(key.Length).ToArray();
				RowMatch m = MatchRows(b, c, key, columns, targetColumns, names == StringComparer.OrdinalIgnoreCase);
				var changed = m.Pairs.Where(p => RowsDiffer(p.Item1, p.Item2, Enumerable.Range(key.Length, data.Length))).Select(p => p.Item1).ToList();

				const string NL = "\r\n";
				string table = Bracket(c.Table);
				Func<string, string> decl = n => TypeMap.Declaration(c.Columns.First(y => y.Name == n));
				Func<IEnumerable<string>, string> list = cols => string.Join(", ", cols.Select(n => Bracket(n)));
				Func<IEnumerable<string>, string> withClause = cols => " WITH (" + string.Join(", ", cols.Select(n => Bracket(n) + " " + decl(n) + " '" + XmlConvert.EncodeLocalName(n).Replace("'", "''") + "'")) + ")";
				Func<IEnumerable<string>, string> vars = cols => string.Join(", ", cols.Select(n => Variable(n) + " " + decl(n)));
				Func<IEnumerable<string>, string> fetch = cols => string.Join(", ", cols.Select(Variable));
				string criteria = "WHERE " + string.Join(" AND ", targetColumns.Take(key.Length).Select(n => Bracket(n) + " = " + Variable(n)));
				string cursor = "cur_dbm_migrate_data";
				string prepare = NL + "EXEC sp_xml_preparedocument @idoc OUTPUT, ";

				var pieces = new ResultSet();
				var values = new List<object>();
				Action<string, SqlType, object> piece = (n, t, v) => { pieces.Columns.Add(new Column(n, t)); values.Add(v); };
				piece("col_script", SqlType.NVarChar, withClause(targetColumns));
				piece("col_vars", SqlType.NVarChar, "DECLARE @idoc int, " + vars(targetColumns) + prepare);
				piece("col_fetchlist", SqlType.NVarChar, fetch(targetColumns));
				piece("col_updatelist", SqlType.NVarChar, "UPDATE " + table + " SET " + string.Join(", ", targetColumns.Skip(key.Length).Select(n => Bracket(n) + " = " + Variable(n))));
				piece("col_insert", SqlType.NVarChar, "INSERT INTO " + table + " ");
				piece("col_insertion_select", SqlType.NVarChar, "SELECT " + list(targetColumns) + " FROM ");
				piece("col_modification_select", SqlType.NVarChar, "SELECT " + list(targetColumns) + " FROM ");
				piece("key_script", SqlType.NVarChar, "SELECT " + list(targetColumns.Take(key.Length)) + " FROM OPENXML (@idoc, '/ROOT/TCompare',2)" + withClause(targetColumns.Take(key.Length)));
				piece("key_vars", SqlType.NVarChar, "DECLARE @idoc int, " + vars(targetColumns.Take(key.Length)) + prepare);
				piece("key_fetchlist", SqlType.NVarChar, fetch(targetColumns.Take(key.Length)));
				piece("key_criteria", SqlType.NVarChar, criteria + NL + "FETCH NEXT FROM " + cursor + " INTO");
				piece("key_delete", SqlType.NVarChar, "DELETE FROM " + table);
				piece("supplement1", SqlType.NVarChar, "DECLARE " + cursor + " CURSOR LOCAL FORWARD_ONLY FOR");
				piece("supplement2", SqlType.NVarChar, "OPEN " + cursor + NL + "FETCH NEXT FROM " + cursor + " INTO");
				piece("supplement3", SqlType.NVarChar, "WHILE @@FETCH_STATUS = 0" + NL + "BEGIN");
				piece("supplement4", SqlType.NVarChar, "END" + NL + "CLOSE " + cursor + NL + "DEALLOCATE " + cursor);
				piece("supplement5", SqlType.NVarChar, "EXEC sp_xml_removedocument @idoc");
				piece("use_xml_on_update", SqlType.Bit, true);
				piece("col_update_procedure", SqlType.NVarChar, "CREATE PROCEDURE up_dbm_migrate_data " +
					string.Join(", ", targetColumns.Select(n => Variable(n) + " " + decl(n) + " = NULL")) + NL + "AS" + NL +
					"UPDATE " + table + " SET " + string.Join(", ", targetColumns.Skip(key.Length).Select(n => Bracket(n) + " = " + Variable(n))) + " " +
					criteria.Replace(NL, " ") + NL + "GO");
				piece("col_drop_update_procedure", SqlType.NVarChar, "DROP PROCEDURE up_dbm_migrate_data" + NL + "GO");
				pieces.Rows.Add(values.ToArray());

				Func<string, IEnumerable<object[]>, string[], ResultSet> xmlRows = (element, rows, cols) =>
				{
					var rs = new ResultSet("ROW_NUMBER", SqlType.Int, "ROW_XML", SqlType.NVarChar);
					int n = 0;
					foreach (object[] r in rows)
						rs.AddRow(++n, RowXml(element, cols.Select(XmlConvert.EncodeLocalName).ToArray(), r));
					return rs;
				};
				var columnTypes = new ResultSet("MIGRATE_COLUMN_NAME", SqlType.NVarChar, "IS_NUMERIC", SqlType.Bit);
				for (int i = 0; i < targetColumns.Length; i++)
					columnTypes.AddRow(targetColumns[i], TypeMap.Category(b.Column(columns[i]).DataType) == "numeric");
				var updateRows = new ResultSet();
				updateRows.Columns.AddRange(targetColumns.Select((n, i) => new Column(n, m.Base.Columns[i].Type) { Scale = m.Base.Columns[i].Scale }));
				updateRows.Rows.AddRange(changed);
				List<object[]> deletes = m.OnlyCompared.Select(r => r.Take(key.Length).ToArray()).ToList();

				bool identity = c.Columns.Any(x => x.IsIdentity && targetColumns.Contains(x.Name));
				call.Results.Add(new ResultSet("IS_IDENTITY", SqlType.Bit).AddRow(identity));
				call.Results.Add(pieces);
				call.Results.Add(xmlRows("TBase", changed, targetColumns));
				call.Results.Add(columnTypes);
				call.Results.Add(updateRows);
				call.Results.Add(xmlRows("TBase", m.OnlyBase, targetColumns));
				call.Results.Add(xmlRows("TCompare", deletes, targetColumns.Take(key.Length).ToArray()));
				call.ReturnValue = ((flags & 2) != 0 ? m.OnlyBase.Count : 0) + ((flags & 4) != 0 ? changed.Count : 0) + ((flags & 8) != 0 ? deletes.Count : 0);
			}
		}
	}
}
