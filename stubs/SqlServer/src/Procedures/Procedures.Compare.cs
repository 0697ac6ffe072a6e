// Stand-in for SQL Server, keeping its databases in PostgreSQL: selecting and comparing two databases:
// validation of both sides, the base side's object inventory, and the
// schema comparisons — objects only in the base, only in the compared database, and same-named ones
// that differ — computed from the PostgreSQL catalogs of the two databases named (Catalog).
// Names are compared case-sensitively unless @inComparisonCollate is a _CI_ collation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
	public static partial class Procedures
	{
		/// <summary>The base or compared side of the two-side signature.</summary>
		static Catalog LoadSide(ProcCall call, string side)
		{
			return Catalog.Load(call, call.Str("@in" + side + "Server", string.Empty), call.Str("@in" + side + "DB", string.Empty),
				call.Str("@in" + side + "User", string.Empty), call.Str("@in" + side + "Password", string.Empty),
				call.Bool("@in" + side + "IsNTAuthentication"), call.Int("@in" + side + "DBVersion"));
		}

		/// <summary>The side of the single-side signature (@inServerName, @inDBName, ...).</summary>
		static Catalog LoadSingle(ProcCall call)
		{
			return Catalog.Load(call, call.Str("@inServerName", string.Empty), call.Str("@inDBName", string.Empty),
				call.Str("@inUserName", string.Empty), call.Str("@inPassword", string.Empty),
				call.Bool("@inIsNTAuthentication"), call.Int("@inVersion"));
		}

		static StringComparer NameComparer(ProcCall call)
		{
			string collate = call.Str("@inComparisonCollate", string.Empty);
			// Only whether the collation name contains _CI is used here, choosing ordinal matching
			// with or without case; SQL Server compares under the whole named collation, so an _AI
			// collation also ignores accents and one without _WS ignores width, which ordinal
			// matching does not.
			return collate.IndexOf("_CI", StringComparison.OrdinalIgnoreCase) >= 0 ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;
		}

		/// <summary>A comma list of bare names (a trailing comma allowed); null when the parameter was not sent.</summary>
		static HashSet<string> NameList(ProcCall call, string parameter, StringComparer comparer)
		{
			string text = call.Str(parameter);
			if (text == null)
				return null;
			return new HashSet<string>(text.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0), comparer);
		}

		static bool InList(HashSet<string> list, string name) { return list == null || list.Contains(name); }

		/// <summary>Splits same-kind objects of two sides by key: only base, only compared, and pairs in both.</summary>
		static void Split<T>(IEnumerable<T> baseItems, IEnumerable<T> comparedItems, Func<T, string> key, StringComparer comparer,
			out List<T> onlyBase, out List<T> onlyCompared, out List<Tuple<T, T>> both)
		{
			var compared = new Dictionary<string, T>(comparer);
			foreach (T c in comparedItems)
				compared[key(c)] = c;
			var baseKeys = new HashSet<string>(comparer);
			onlyBase = new List<T>();
			both = new List<Tuple<T, T>>();
			foreach (T b in baseItems)
			{
				baseKeys.Add(key(b));
				T c;
				if (compared.TryGetValue(key(b), out c))
					both.Add(Tuple.Create(b, c));
				else
					onlyBase.Add(b);
			}
			onlyCompared = compared.Where(kv => !baseKeys.Contains(kv.Key)).Select(kv => kv.Value).ToList();
		}

		static string TableKey(string table, string name) { return table + "\u0001" + name; }

		/// <summary>RETURN -1 and one row with the message when either side cannot be opened.</summary>
		[Procedure("up_validate_connections")]
		static void ValidateConnections(ProcCall call)
		{
			foreach (string side in new[] { "Base", "Compared" })
			{
				try
				{
					LoadSide(call, side);
				}
				catch (SqlServerError e)
				{
					call.ReturnValue = -1;
					call.Results.Add(new ResultSet("MESSAGE", SqlType.NVarChar).AddRow(
						side + " database [" + call.Str("@in" + side + "Server", string.Empty) + "].[" + call.Str("@in" + side + "DB", string.Empty) + "]: " + e.Message));
					return;
				}
			}
		}

		/// <summary>The archived versions the user may see (own or not private).</summary>
		[Procedure("up_get_archived_versions")]
		static void GetArchivedVersions(ProcCall call)
		{
			call.Results.Add(ProcCall.Query(call.Repository,
				ArchivedVersionColumns + "WHERE NOT PrivateVersion OR ArchivingUser = @u ORDER BY Version",
				"u", call.Str("@inArchivingUser", string.Empty)));
		}

		/// <summary>The inventory of the base database, ten result sets.</summary>
		[Procedure("up_init_get_all_objects")]
		static void InitGetAllObjects(ProcCall call)
		{
			Catalog cat = LoadSingle(call);
			Func<string, string, IEnumerable<object[]>, ResultSet> pairs = (n1, n2, rows) =>
			{
				var rs = new ResultSet(n1, SqlType.NVarChar, n2, SqlType.NVarChar);
				rs.Rows.AddRange(rows);
				return rs;
			};
			var tables = new ResultSet("TABLE_NAME", SqlType.NVarChar);
			cat.Tables.ForEach(t => tables.AddRow(t));
			var views = new ResultSet("VIEW_NAME", SqlType.NVarChar);
			foreach (string v in cat.Views.Keys) views.AddRow(v);
			var procs = new ResultSet("PROCEDURE_NAME", SqlType.NVarChar);
			cat.Procedures.ForEach(p => procs.AddRow(p.Name));
			var funcs = new ResultSet("FUNCTION_NAME", SqlType.NVarChar);
			cat.Functions.ForEach(f => funcs.AddRow(f.Name));
			call.Results.Add(tables);
			call.Results.Add(views);
			call.Results.Add(procs);
			call.Results.Add(funcs);
			call.Results.Add(pairs("TABLE_NAME", "CHECK_CONSTRAINT_NAME", cat.Constraints.Where(k => k.Type == "c").Select(k => new object[] { k.Table, k.Name })));
			call.Results.Add(pairs("TABLE_NAME", "FOREIGN_KEY_NAME", cat.Constraints.Where(k => k.Type == "f").Select(k => new object[] { k.Table, k.Name })));
			call.Results.Add(pairs("TABLE_NAME", "PRIMARY_KEY_NAME", cat.Constraints.Where(k => k.Type == "p").Select(k => new object[] { k.Table, k.Name })));
			var uniques = new ResultSet("TABLE_NAME", SqlType.NVarChar, "UNIQUE_NAME", SqlType.NVarChar, "UNIQUE_TYPE", SqlType.NVarChar);
			foreach (var u in cat.Uniques) uniques.AddRow(u.Item1, u.Item2, u.Item3);
			call.Results.Add(uniques);
			call.Results.Add(pairs("TABLE_NAME", "TRIGGER_NAME", cat.Triggers.Select(t => new object[] { t.Table, t.Name })));
			call.Results.Add(pairs("TABLE_NAME", "INDEX_NAME", cat.PlainIndexes.Select(i => new object[] { i.Table, i.Name })));
		}

		/// <summary>Tables only in base (of @inList), only in compared (when
		/// @inShowDeleteFromComparedDB), columns on one side only, columns that differ, archived-data tables.</summary>
		[Procedure("up_compare_tables")]
		static void CompareTables(ProcCall call)
		{
			StringComparer cmp = NameComparer(call);
			Catalog b = LoadSide(call, "Base"), c = LoadSide(call, "Compared");
			HashSet<string> list = NameList(call, "@inList", cmp);
			List<string> onlyBase, onlyCompared;
			List<Tuple<string, string>> both;
			// A compared table whose base twin was left out of the list is neither "only compared" nor compared.
			Split(b.Tables.Where(t => InList(list, t)), c.Tables.Where(t => InList(list, t) || !b.Tables.Contains(t, cmp)), t => t, cmp,
				out onlyBase, out onlyCompared, out both);

			var baseTables = new ResultSet("TABLE_NAME", SqlType.NVarChar);
			onlyBase.ForEach(t => baseTables.AddRow(t));
			var compareTables = new ResultSet("TABLE_NAME", SqlType.NVarChar);
			if (call.Bool("@inShowDeleteFromComparedDB"))
				onlyCompared.ForEach(t => compareTables.AddRow(t));

			Func<ResultSet> columnSet = () => new ResultSet("SERVER_NAME", SqlType.NVarChar, "DB_NAME", SqlType.NVarChar, "TABLE_NAME", SqlType.NVarChar,
				"COLUMN_NAME", SqlType.NVarChar, "VERSION_NUMBER", SqlType.Int);
			ResultSet newColumns = columnSet(), differentColumns = columnSet();
			string baseServer = call.Str("@inBaseServer", string.Empty), baseDB = call.Str("@inBaseDB", string.Empty);
			string comparedServer = call.Str("@inComparedServer", string.Empty), comparedDB = call.Str("@inComparedDB", string.Empty);
			int baseVersion = call.Int("@inBaseDBVersion"), comparedVersion = call.Int("@inComparedDBVersion");
			foreach (var t in both)
			{
				List<Catalog.ColumnInfo> colsBase, colsCompared;
				List<Tuple<Catalog.ColumnInfo, Catalog.ColumnInfo>> colsBoth;
				Split(b.Columns.Where(x => cmp.Equals(x.Table, t.Item1)), c.Columns.Where(x => cmp.Equals(x.Table, t.Item2)), x => x.Name, cmp,
					out colsBase, out colsCompared, out colsBoth);
				colsBase.ForEach(x => newColumns.AddRow(baseServer, baseDB, t.Item1, x.Name, baseVersion));
				colsCompared.ForEach(x => newColumns.AddRow(comparedServer, comparedDB, t.Item2, x.Name, comparedVersion));
				foreach (var pair in colsBoth.Where(p => p.Item1.Definition != p.Item2.Definition))
					differentColumns.AddRow(baseServer, baseDB, t.Item1, pair.Item1.Name, baseVersion);
			}
			call.Results.Add(baseTables);
			call.Results.Add(compareTables);
			call.Results.Add(newColumns);
			call.Results.Add(differentColumns);
			call.Results.Add(ArchivedDataTables(call, baseVersion, comparedVersion));
		}

		/// <summary>Only base / only compared / differing, for named objects with a text (views, routines).</summary>
		static void CompareTexts(ProcCall call, string nameColumn, Func<Catalog, IEnumerable<KeyValuePair<string, string>>> objects, bool withId, Func<Catalog, string, int> id = null)
		{
			StringComparer cmp = NameComparer(call);
			Catalog b = LoadSide(call, "Base"), c = LoadSide(call, "Compared");
			HashSet<string> list = NameList(call, "@inList", cmp);
			List<KeyValuePair<string, string>> onlyBase, onlyCompared;
			List<Tuple<KeyValuePair<string, string>, KeyValuePair<string, string>>> both;
			var baseNames = new HashSet<string>(objects(b).Select(o => o.Key), cmp);
			Split(objects(b).Where(o => InList(list, o.Key)), objects(c).Where(o => InList(list, o.Key) || !baseNames.Contains(o.Key)),
				o => o.Key, cmp, out onlyBase, out onlyCompared, out both);
			var r0 = new ResultSet(nameColumn, SqlType.NVarChar);
			onlyBase.ForEach(o => r0.AddRow(o.Key));
			var r1 = new ResultSet(nameColumn, SqlType.NVarChar);
			if (call.Bool("@inShowDeleteFromComparedDB"))
				onlyCompared.ForEach(o => r1.AddRow(o.Key));
			ResultSet r2 = withId ? new ResultSet("ROUTINE_ID", SqlType.Int, nameColumn, SqlType.NVarChar) : new ResultSet(nameColumn, SqlType.NVarChar);
			foreach (var pair in both.Where(p => p.Item1.Value != p.Item2.Value))
				if (withId) r2.AddRow(id(b, pair.Item1.Key), pair.Item1.Key); else r2.AddRow(pair.Item1.Key);
			call.Results.Add(r0);
			call.Results.Add(r1);
			call.Results.Add(r2);
		}

		[Procedure("up_compare_views")]
		static void CompareViews(ProcCall call)
		{
			CompareTexts(call, "VIEW_NAME", cat => cat.Views, false);
		}

		[Procedure("up_compare_stored_procedures")]
		static void CompareStoredProcedures(ProcCall call)
		{
			CompareTexts(call, "ROUTINE_NAME", cat => cat.Procedures.Select(p => new KeyValuePair<string, string>(p.Name, p.Text)), true,
				(cat, name) => cat.Procedures.First(p => p.Name == name).Id);
		}

		[Procedure("up_compare_functions")]
		static void CompareFunctions(ProcCall call)
		{
			CompareTexts(call, "FUNCTION_NAME", cat => cat.Functions.Select(f => new KeyValuePair<string, string>(f.Name, f.Text)), false);
		}

		/// <summary>Table-bound objects of both sides, on the tables of @inTableList: only base, only compared, differing.</summary>
		static void CompareTableBound<T>(ProcCall call, Func<Catalog, IEnumerable<T>> objects, Func<T, string> table, Func<T, string> name,
			Func<T, T, bool> differ, out List<T> onlyBase, out List<T> onlyCompared, out List<Tuple<T, T>> different, Catalog b = null, Catalog c = null)
		{
			StringComparer cmp = NameComparer(call);
			b = b ?? LoadSide(call, "Base");
			c = c ?? LoadSide(call, "Compared");
			HashSet<string> tables = NameList(call, "@inTableList", cmp);
			List<Tuple<T, T>> both;
			Split(objects(b).Where(o => InList(tables, table(o))), objects(c).Where(o => InList(tables, table(o))),
				o => TableKey(table(o), name(o)), cmp, out onlyBase, out onlyCompared, out both);
			different = both.Where(p => differ(p.Item1, p.Item2)).ToList();
		}

		static ResultSet TableNameSet<T>(string nameColumn, IEnumerable<T> items, Func<T, string> table, Func<T, string> name)
		{
			var rs = new ResultSet("TABLE_NAME", SqlType.NVarChar, nameColumn, SqlType.NVarChar);
			foreach (T o in items) rs.AddRow(table(o), name(o));
			return rs;
		}

		/// <summary>Defaults, checks, primary keys, foreign keys only in base / only in compared.</summary>
		[Procedure("up_compare_constraint")]
		static void CompareConstraint(ProcCall call)
		{
			Catalog b = LoadSide(call, "Base"), c = LoadSide(call, "Compared");
			List<Catalog.ColumnInfo> defBase, defCompared;
			List<Tuple<Catalog.ColumnInfo, Catalog.ColumnInfo>> defDiff;
			CompareTableBound(call, cat => cat.Columns.Where(x => x.Default != null && !x.IsIdentity), x => x.Table, x => x.Name, (x, y) => false,
				out defBase, out defCompared, out defDiff, b, c);
			Func<List<Catalog.ColumnInfo>, ResultSet> defaults = cols =>
			{
				var rs = new ResultSet("TABLE_NAME", SqlType.NVarChar, "COLUMN_NAME", SqlType.NVarChar, "CONSTRAINT_NAME", SqlType.NVarChar, "DEFAULT_TEXT", SqlType.NVarChar);
				// PostgreSQL defaults have no names, so this stub builds DF_<table>_<column>; in
				// SQL Server a default is a named constraint, and its stored name, which may be
				// system-generated, can differ from this one.
				cols.ForEach(x => rs.AddRow(x.Table, x.Name, "DF_" + x.Table + "_" + x.Name, x.Default));
				return rs;
			};
			call.Results.Add(defaults(defBase));
			call.Results.Add(defaults(defCompared));
			foreach (string type in new[] { "c", "p", "f" })
			{
				List<Catalog.Constraint> kb, kc;
				List<Tuple<Catalog.Constraint, Catalog.Constraint>> kd;
				CompareTableBound(call, cat => cat.Constraints.Where(k => k.Type == type), k => k.Table, k => k.Name, (x, y) => false, out kb, out kc, out kd, b, c);
				call.Results.Add(TableNameSet("CONSTRAINT_NAME", kb, k => k.Table, k => k.Name));
				call.Results.Add(TableNameSet("CONSTRAINT_NAME", kc, k => k.Table, k => k.Name));
			}
		}

		/// <summary>Same-named check, primary and foreign keys whose definitions differ.</summary>
		[Procedure("up_compare_constraints_diff")]
		static void CompareConstraintsDiff(ProcCall call)
		{
			Catalog b = LoadSide(call, "Base"), c = LoadSide(call, "Compared");
			foreach (string type in new[] { "c", "p", "f" })
			{
				List<Catalog.Constraint> kb, kc;
				List<Tuple<Catalog.Constraint, Catalog.Constraint>> kd;
				CompareTableBound(call, cat => cat.Constraints.Where(k => k.Type == type), k => k.Table, k => k.Name,
					(x, y) => x.Definition != y.Definition, out kb, out kc, out kd, b, c);
				call.Results.Add(TableNameSet("CONSTRAINT_NAME", kd.Select(p => p.Item1), k => k.Table, k => k.Name));
			}
		}

		/// <summary>Plain indexes only in base / only in compared / differing.</summary>
		[Procedure("up_compare_index")]
		static void CompareIndex(ProcCall call)
		{
			List<Catalog.Index> ib, ic;
			List<Tuple<Catalog.Index, Catalog.Index>> id;
			CompareTableBound(call, cat => cat.PlainIndexes, i => i.Table, i => i.Name,
				(x, y) => string.Join(",", x.Columns) != string.Join(",", y.Columns) || x.IsClustered != y.IsClustered || x.Definition != y.Definition,
				out ib, out ic, out id);
			call.Results.Add(TableNameSet("INDEX_NAME", ib, i => i.Table, i => i.Name));
			call.Results.Add(TableNameSet("INDEX_NAME", ic, i => i.Table, i => i.Name));
			call.Results.Add(TableNameSet("INDEX_NAME", id.Select(p => p.Item1), i => i.Table, i => i.Name));
		}

		/// <summary>Unique constraints and unique indexes only in base / only in compared / differing.</summary>
		[Procedure("up_compare_constraint_unique")]
		static void CompareConstraintUnique(ProcCall call)
		{
			List<Tuple<string, string, string, string[]>> ub, uc;
			List<Tuple<Tuple<string, string, string, string[]>, Tuple<string, string, string, string[]>>> ud;
			CompareTableBound(call, cat => cat.Uniques, u => u.Item1, u => u.Item2,
				(x, y) => x.Item3 != y.Item3 || string.Join(",", x.Item4) != string.Join(",", y.Item4), out ub, out uc, out ud);
			Func<IEnumerable<Tuple<string, string, string, string[]>>, ResultSet> set = items =>
			{
				var rs = new ResultSet("TABLE_NAME", SqlType.NVarChar, "INDEX_NAME", SqlType.NVarChar, "UNIQUE_TYPE", SqlType.NVarChar);
				foreach (var u in items) rs.AddRow(u.Item1, u.Item2, u.Item3);
				return rs;
			};
			call.Results.Add(set(ub));
			call.Results.Add(set(uc));
			var diff = new ResultSet("TABLE_NAME", SqlType.NVarChar, "INDEX_NAME", SqlType.NVarChar, "BASE_UNIQUE_TYPE", SqlType.NVarChar, "COMPARED_UNIQUE_TYPE", SqlType.NVarChar);
			foreach (var p in ud) diff.AddRow(p.Item1.Item1, p.Item1.Item2, p.Item1.Item3, p.Item2.Item3);
			call.Results.Add(diff);
		}

		/// <summary>Triggers only in base / only in compared / with differing text.</summary>
		[Procedure("up_compare_triggers")]
		static void CompareTriggers(ProcCall call)
		{
			List<Catalog.Trigger> tb, tc;
			List<Tuple<Catalog.Trigger, Catalog.Trigger>> td;
			CompareTableBound(call, cat => cat.Triggers, t => t.Table, t => t.Name, (x, y) => x.Text != y.Text, out tb, out tc, out td);
			call.Results.Add(TableNameSet("TRIGGER_NAME", tb, t => t.Table, t => t.Name));
			call.Results.Add(TableNameSet("TRIGGER_NAME", tc, t => t.Table, t => t.Name));
			call.Results.Add(TableNameSet("TRIGGER_NAME", td.Select(p => p.Item1), t => t.Table, t => t.Name));
		}

		/// <summary>The unique type, in the compared database, of each "table;unique" of @inList.</summary>
		[Procedure("up_complete_constraints_unique")]
		static void CompleteConstraintsUnique(ProcCall call)
		{
			StringComparer cmp = NameComparer(call);
			Catalog cat = LoadSingle(call);
			var rs = new ResultSet("TABLE_NAME", SqlType.NVarChar, "UNIQUE_NAME", SqlType.NVarChar, "UNIQUE_TYPE", SqlType.NVarChar);
			foreach (string item in call.Str("@inList", string.Empty).Split(','))
			{
				string[] parts = item.Split(';');
				if (parts.Length != 2)
					continue;
				foreach (var u in cat.Uniques.Where(u => cmp.Equals(u.Item1, parts[0].Trim()) && cmp.Equals(u.Item2, parts[1].Trim())))
					rs.AddRow(u.Item1, u.Item2, u.Item3);
			}
			call.Results.Add(rs);
		}
	}
}
