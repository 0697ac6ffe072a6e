// Stand-in for SQL Server, keeping its databases in PostgreSQL: the details of listed objects of one
// database, read from its PostgreSQL catalogs (Catalog). Texts come as one row
// each (SQL Server's syscomments would split them in chunks; the client joins them in row order).
// Length, precision, scale, default, identity seed/increment and collation are never NULL (0 or an empty
// string): the client reads them unguarded.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
	public static partial class Procedures
	{
		/// <summary>The names of @inList (a comma list, trailing comma allowed); all when it was not sent.</summary>
		static Func<string, bool> Listed(ProcCall call, string parameter = "@inList")
		{
			HashSet<string> list = NameList(call, parameter, NameComparer(call));
			return name => InList(list, name);
		}

		/// <summary>The columns of the listed tables.</summary>
		[Procedure("up_retrieve_table_details")]
		static void RetrieveTableDetails(ProcCall call)
		{
			Catalog cat = LoadSingle(call);
			Func<string, bool> listed = Listed(call);
			var rs = new ResultSet("TABLE_SERVER", SqlType.NVarChar, "TABLE_CATALOG", SqlType.NVarChar, "TABLE_NAME", SqlType.NVarChar,
				"COLUMN_NAME", SqlType.NVarChar, "DATA_TYPE", SqlType.NVarChar, "CHARACTER_MAX_LEN", SqlType.Int, "IS_NULLABLE", SqlType.NVarChar,
				"COLUMN_DEFAULT", SqlType.NVarChar, "NUMERIC_PRECISION", SqlType.Int, "NUMERIC_SCALE", SqlType.Int, "IS_IDENTITY", SqlType.Bit,
				"IDENTITY_SEED", SqlType.Int, "IDENTITY_INCR", SqlType.Int, "ORDINAL_POSITION", SqlType.Int, "COLLATION_NAME", SqlType.NVarChar,
				"FORMULA", SqlType.NVarChar, "DESCRIPTION", SqlType.NVarChar);
			foreach (Catalog.ColumnInfo c in cat.Columns.Where(c => listed(c.Table)))
				rs.AddRow(call.Str("@inServerName", string.Empty), call.Str("@inDBName", string.Empty), c.Table, c.Name, c.DataType, c.CharMaxLength ?? 0,
					c.IsNullable, c.Default ?? string.Empty, c.NumericPrecision ?? 0, c.NumericScale ?? 0, c.IsIdentity, c.IdentitySeed ?? 0, c.IdentityIncrement ?? 0,
					c.Ordinal, c.Collation ?? string.Empty, c.Formula ?? string.Empty, null);
			call.Results.Add(rs);
		}

		static IEnumerable<Catalog.Constraint> ListedConstraints(ProcCall call, Catalog cat, string type)
		{
			Func<string, bool> listed = Listed(call);
			return cat.Constraints.Where(k => k.Type == type && listed(k.Name));
		}

		/// <summary>One row per column of the listed primary keys.</summary>
		[Procedure("up_retrieve_constraint_pk_details")]
		static void RetrievePrimaryKeyDetails(ProcCall call)
		{
			Catalog cat = LoadSingle(call);
			var rs = new ResultSet("TABLE_NAME", SqlType.NVarChar, "CONSTRAINT_NAME", SqlType.NVarChar, "COLUMN_NAME", SqlType.NVarChar,
				"CLUSTERED_KEY", SqlType.Int, "COMPOSITE", SqlType.Int);
			foreach (Catalog.Constraint k in ListedConstraints(call, cat, "p"))
			{
				bool clustered = cat.Indexes.Any(i => i.IsConstraint && i.Name == k.Name && i.IsClustered);
				foreach (string col in k.Columns)
					rs.AddRow(k.Table, k.Name, col, clustered ? 1 : 0, k.Columns.Length > 1 ? 1 : 0);
			}
			call.Results.Add(rs);
		}

		/// <summary>The listed check constraints, their column ('' for a table-level check)
		/// and clause.</summary>
		[Procedure("up_retrieve_constraint_check_details")]
		static void RetrieveCheckDetails(ProcCall call)
		{
			Catalog cat = LoadSingle(call);
			var rs = new ResultSet("TABLE_NAME", SqlType.NVarChar, "CONSTRAINT_NAME", SqlType.NVarChar, "COLUMN_NAME", SqlType.NVarChar, "CHECK_CLAUSE", SqlType.NVarChar);
			foreach (Catalog.Constraint k in ListedConstraints(call, cat, "c"))
				rs.AddRow(k.Table, k.Name, k.Columns.Length == 1 ? k.Columns[0] : string.Empty, k.Definition);
			call.Results.Add(rs);
		}

		/// <summary>The columns of the listed unique constraints / unique indexes.</summary>
		[Procedure("up_retrieve_constraint_unique_details")]
		static void RetrieveUniqueDetails(ProcCall call)
		{
			Catalog cat = LoadSingle(call);
			Func<string, bool> listed = Listed(call);
			var rs = new ResultSet("TABLE_NAME", SqlType.NVarChar, "CONSTRAINT_NAME", SqlType.NVarChar, "COLUMN_NAME", SqlType.NVarChar,
				"ISCLUSTERED", SqlType.Int, "FILL FACTOR", SqlType.Int, "ISAUTOSTATISTICS", SqlType.Bit);
			foreach (var u in cat.Uniques.Where(u => listed(u.Item2)))
			{
				Catalog.Index index = cat.Indexes.FirstOrDefault(i => i.Name == u.Item2 && i.Table == u.Item1);
				foreach (string col in u.Item4)
					rs.AddRow(u.Item1, u.Item2, col, index != null && index.IsClustered ? 1 : 0, index != null ? index.FillFactor : 0, false);
			}
			call.Results.Add(rs);
		}

		/// <summary>The columns of the listed indexes (of the tables of @inTableList when sent).</summary>
		[Procedure("up_retrieve_index_details")]
		static void RetrieveIndexDetails(ProcCall call)
		{
			Catalog cat = LoadSingle(call);
			Func<string, bool> listed = Listed(call), tables = Listed(call, "@inTableList");
			var rs = new ResultSet("TABLE_NAME", SqlType.NVarChar, "INDEX_NAME", SqlType.NVarChar, "COLUMN_NAME", SqlType.NVarChar,
				"ISCLUSTERED", SqlType.Int, "FILLFACTOR", SqlType.Int, "ISAUTOSTATISTICS", SqlType.Bit);
			foreach (Catalog.Index i in cat.PlainIndexes.Where(i => listed(i.Name) && tables(i.Table)))
				foreach (string col in i.Columns)
					rs.AddRow(i.Table, i.Name, col, i.IsClustered ? 1 : 0, i.FillFactor, false);
			call.Results.Add(rs);
		}

		/// <summary>One row per column pair of the listed foreign keys; TableName (the
		/// referencing table, unmapped, so it fills the typed column of that name) is what the schema
		/// report looks the keys of a table up by.</summary>
		[Procedure("up_retrieve_constraint_fk_details")]
		static void RetrieveForeignKeyDetails(ProcCall call)
		{
			Catalog cat = LoadSingle(call);
			var rs = new ResultSet("CONSTRAINT_NAME", SqlType.NVarChar, "TABLE_NAME1", SqlType.NVarChar, "COLUMN_NAME1", SqlType.NVarChar,
				"TABLE_NAME2", SqlType.NVarChar, "COLUMN_NAME2", SqlType.NVarChar, "ISDELETE", SqlType.Bit, "ISDISABLED", SqlType.Bit,
				"ISNOTTRUSTED", SqlType.Bit, "ISNOTREPL", SqlType.Bit, "ISUPDATE", SqlType.Bit, "TableName", SqlType.NVarChar);
			foreach (Catalog.Constraint k in ListedConstraints(call, cat, "f"))
				for (int n = 0; n < k.Columns.Length; n++)
					rs.AddRow(k.Name, k.Table, k.Columns[n], k.ReferencedTable, n < k.ReferencedColumns.Length ? k.ReferencedColumns[n] : null,
						k.OnDelete == "c", false, !k.Validated, false, k.OnUpdate == "c", k.Table);
			call.Results.Add(rs);
		}

		/// <summary>The text of the listed triggers (the trigger and its function).</summary>
		[Procedure("up_retrieve_trigger_details")]
		static void RetrieveTriggerDetails(ProcCall call)
		{
			Catalog cat = LoadSingle(call);
			Func<string, bool> listed = Listed(call);
			var rs = new ResultSet("TRIGGER_ID", SqlType.Int, "ColId", SqlType.Int, "TABLE_NAME", SqlType.NVarChar, "TRIGGER_NAME", SqlType.NVarChar, "TRIGGER_TEXT", SqlType.NVarChar);
			foreach (Catalog.Trigger t in cat.Triggers.Where(t => listed(t.Name)))
				rs.AddRow(t.Id, 1, t.Table, t.Name, t.Text);
			call.Results.Add(rs);
		}

		static void RoutineText(ProcCall call, Func<Catalog, IEnumerable<KeyValuePair<string, string>>> objects)
		{
			Catalog cat = LoadSingle(call);
			Func<string, bool> listed = Listed(call);
			var rs = new ResultSet("RoutineName", SqlType.NVarChar, "RoutineText", SqlType.NVarChar, "RoutineEncrypted", SqlType.Bit);
			foreach (var o in objects(cat).Where(o => listed(o.Key)))
				rs.AddRow(o.Key, o.Value, false);
			call.Results.Add(rs);
		}

		/// <summary>The text of the listed procedures.</summary>
		[Procedure("up_retrieve_stored_procedure_details")]
		static void RetrieveStoredProcedureDetails(ProcCall call)
		{
			RoutineText(call, cat => cat.Procedures.Select(p => new KeyValuePair<string, string>(p.Name, p.Text)));
		}

		/// <summary>The text of the listed functions.</summary>
		[Procedure("up_retrieve_function_details")]
		static void RetrieveFunctionDetails(ProcCall call)
		{
			RoutineText(call, cat => cat.Functions.Select(f => new KeyValuePair<string, string>(f.Name, f.Text)));
		}

		/// <summary>The text of the listed views.</summary>
		[Procedure("up_retrieve_view_text_details")]
		static void RetrieveViewTextDetails(ProcCall call)
		{
			RoutineText(call, cat => cat.Views);
		}

		/// <summary>The columns of the listed views (no identity: seed and increment 0,
		/// which the schema report reads as numbers).</summary>
		[Procedure("up_retrieve_view_structure_details")]
		static void RetrieveViewStructureDetails(ProcCall call)
		{
			Catalog cat = LoadSingle(call);
			Func<string, bool> listed = Listed(call);
			var rs = new ResultSet("VIEW_NAME", SqlType.NVarChar, "COLUMN_NAME", SqlType.NVarChar, "DATA_TYPE", SqlType.NVarChar,
				"CHARACTER_MAXIMUM_LENGTH", SqlType.Int, "IS_NULLABLE", SqlType.NVarChar, "COLUMN_DEFAULT", SqlType.NVarChar,
				"NUMERIC_PRECISION", SqlType.Int, "NUMERIC_SCALE", SqlType.Int, "IDENTITY_SEED", SqlType.Int, "IDENTITY_INCR", SqlType.Int);
			foreach (Catalog.ColumnInfo c in cat.ViewColumns.Where(c => listed(c.Table)))
				rs.AddRow(c.Table, c.Name, c.DataType, c.CharMaxLength ?? 0, c.IsNullable, c.Default ?? string.Empty, c.NumericPrecision ?? 0, c.NumericScale ?? 0,
					c.IdentitySeed ?? 0, c.IdentityIncrement ?? 0);
			call.Results.Add(rs);
		}
	}
}
