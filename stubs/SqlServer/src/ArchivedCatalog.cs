// Stand-in for SQL Server, keeping its databases in PostgreSQL: an archived version's schema. At
// check-in (up_check_in_version) the live database's Catalog is stored in the repository's
// tblArchivedObject, one row per catalog item: the objects the program scripts (ObjectType U, V, P,
// FN, UQ, IND, TR, PK, F, C, D, as frmArchiveVersion switches on them), whose CreationScript and
// DeletionScript it then fills through up_archive_object_script, and the rows only the comparison
// needs (COL table columns, VCOL view columns, CIX indexes that back a constraint). CatalogRow holds
// the item as the live catalog computed it (XML of Catalog.ColumnInfo / Routine / Constraint /
// Index / Trigger), so an archived version (@inVersion > 0) loads back into the same Catalog and
// the comparison and detail procedures read either side alike.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Npgsql;

namespace SqlServerStandIn
{
	public static class ArchivedCatalog
	{
		/// <summary>The object types the program scripts (returned by up_check_in_version).</summary>
		public static readonly string[] ScriptedTypes = { "U", "V", "P", "FN", "UQ", "IND", "TR", "PK", "F", "C", "D" };

		const string Column = "COL", ViewColumn = "VCOL", ConstraintIndex = "CIX";

		static readonly Dictionary<string, string> s_constraintTypes = new Dictionary<string, string>
		{
			{ "c", "C" }, { "p", "PK" }, { "f", "F" }, { "u", "UQ" },
		};

		class Item
		{
			public string Source, Name, Type, Owner, Table = string.Empty, ColumnName;
			public object Row;
		}

		/// <summary>Writes the catalog of a live database as the objects of archived version
		/// <paramref name="version"/>; <paramref name="schemaOf"/> gives the schema (owner) of a
		/// relation or routine by name.</summary>
		public static void Store(NpgsqlConnection repository, int version, Catalog cat, Func<string, string> schemaOf)
		{
			var items = new List<Item>();
			foreach (string t in cat.Tables)
				items.Add(new Item { Source = "pg_class", Name = t, Type = "U", Owner = schemaOf(t) });
			foreach (Catalog.ColumnInfo c in cat.Columns)
			{
				items.Add(new Item { Source = "pg_attribute", Name = c.Name, Type = Column, Owner = schemaOf(c.Table), Table = c.Table, ColumnName = c.Name, Row = c });
				if (c.Default != null && !c.IsIdentity)
					items.Add(new Item { Source = "pg_attrdef", Name = "DF_" + c.Table + "_" + c.Name, Type = "D", Owner = schemaOf(c.Table), Table = c.Table, ColumnName = c.Name });
			}
			foreach (KeyValuePair<string, string> v in cat.Views)
				items.Add(new Item { Source = "pg_class", Name = v.Key, Type = "V", Owner = schemaOf(v.Key), Row = new Catalog.Routine { Name = v.Key, Text = v.Value } });
			foreach (Catalog.ColumnInfo c in cat.ViewColumns)
				items.Add(new Item { Source = "pg_attribute", Name = c.Name, Type = ViewColumn, Owner = schemaOf(c.Table), Table = c.Table, ColumnName = c.Name, Row = c });
			foreach (Catalog.Routine p in cat.Procedures)
				items.Add(new Item { Source = "pg_proc", Name = p.Name, Type = "P", Owner = schemaOf(p.Name), Row = p });
			foreach (Catalog.Routine f in cat.Functions)
				items.Add(new Item { Source = "pg_proc", Name = f.Name, Type = "FN", Owner = schemaOf(f.Name), Row = f });
			foreach (Catalog.Constraint k in cat.Constraints)
				items.Add(new Item { Source = "pg_constraint", Name = k.Name, Type = s_constraintTypes[k.Type], Owner = schemaOf(k.Table), Table = k.Table, Row = k });
			foreach (Catalog.Index i in cat.Indexes)
				items.Add(new Item { Source = "pg_class", Name = i.Name, Type = i.IsConstraint ? ConstraintIndex : "IND", Owner = schemaOf(i.Table), Table = i.Table, Row = i });
			foreach (Catalog.Trigger t in cat.Triggers)
				items.Add(new Item { Source = "pg_trigger", Name = t.Name, Type = "TR", Owner = schemaOf(t.Table), Table = t.Table, Row = t });

			ProcCall.Execute(repository,
				"INSERT INTO tblArchivedObject (Version, ObjectSource, ObjectName, ObjectType, OwnerName, TableName, ColumnName, CatalogRow) " +
				"SELECT @v, s, n, t, o, tb, c, r FROM unnest(@s, @n, @t, @o, @tb, @c, @r) WITH ORDINALITY AS x(s, n, t, o, tb, c, r, i) ORDER BY i",
				"v", version, "s", items.Select(x => x.Source).ToArray(), "n", items.Select(x => x.Name).ToArray(),
				"t", items.Select(x => x.Type).ToArray(), "o", items.Select(x => x.Owner).ToArray(), "tb", items.Select(x => x.Table).ToArray(),
				"c", items.Select(x => x.ColumnName).ToArray(), "r", items.Select(x => x.Row == null ? null : ToXml(x.Row)).ToArray());
		}

		/// <summary>The schema of archived version <paramref name="version"/>; SqlServerError 50000 when
		/// the repository has no such version.</summary>
		public static Catalog Load(NpgsqlConnection repository, int version)
		{
			ResultSet v = ProcCall.Query(repository, "SELECT ServerName, DBName, DBCollation FROM tblArchivedVersion WHERE Version = @v", "v", version);
			if (v.Rows.Count == 0)
				throw new SqlServerError(50000, "Archived version " + version + " does not exist in the repository.");
			var cat = new Catalog { ServerName = v.Rows[0][0] as string, DBName = v.Rows[0][1] as string, Collation = v.Rows[0][2] as string, Version = version };
			foreach (object[] r in ProcCall.Query(repository,
				"SELECT ObjectType, ObjectName, CatalogRow FROM tblArchivedObject WHERE Version = @v ORDER BY ObjectID", "v", version).Rows)
			{
				string xml = r[2] as string;
				switch ((string)r[0])
				{
					case "U": cat.Tables.Add((string)r[1]); break;
					case Column: cat.Columns.Add(FromXml<Catalog.ColumnInfo>(xml)); break;
					case ViewColumn: cat.ViewColumns.Add(FromXml<Catalog.ColumnInfo>(xml)); break;
					case "V": cat.Views[(string)r[1]] = FromXml<Catalog.Routine>(xml).Text ?? string.Empty; break;
					case "P": cat.Procedures.Add(FromXml<Catalog.Routine>(xml)); break;
					case "FN": cat.Functions.Add(FromXml<Catalog.Routine>(xml)); break;
					case "C": case "PK": case "F": case "UQ": cat.Constraints.Add(FromXml<Catalog.Constraint>(xml)); break;
					case "IND": case ConstraintIndex: cat.Indexes.Add(FromXml<Catalog.Index>(xml)); break;
					case "TR": cat.Triggers.Add(FromXml<Catalog.Trigger>(xml)); break;
				}
			}
			return cat;
		}

		static string ToXml(object o)
		{
			var writer = new StringWriter();
			new XmlSerializer(o.GetType()).Serialize(writer, o);
			return writer.ToString();
		}

		static T FromXml<T>(string xml)
		{
			return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
		}
	}
}
