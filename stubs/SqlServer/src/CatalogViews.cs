// Stand-in for SQL Server, keeping its databases in PostgreSQL: the INFORMATION_SCHEMA views and
// DB_NAME() as the SQL-DMO stand-in reads them (stubs/SQLDMO: tables, views, procedures, columns,
// keys, checks, domains of a database). PostgreSQL has the same views; here they list, as SQL
// Server's do, the user objects only (not pg_catalog's and information_schema's own, nor the NOT NULL
// checks PostgreSQL counts as constraints), and COLUMNS / DOMAINS give SQL Server's type names
// (TypeMap), CHARACTER_MAXIMUM_LENGTH -1 for (max), and defaults as SQL Server shows them.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
	public static class CatalogViews
	{
		const string NotSystem = " NOT IN ('pg_catalog','information_schema')";

		static string Length(string dataType, string length)
		{
			return "CASE WHEN " + TypeMap.SqlCase(dataType) + " IN ('nvarchar','nchar','varbinary') THEN COALESCE(" + length + "::int, -1) END";
		}

		static string View(string name)
		{
			switch (name.ToUpperInvariant())
			{
				case "TABLES":
					return "(SELECT * FROM information_schema.tables WHERE table_schema" + NotSystem + ")";
				case "ROUTINES":
					return "(SELECT * FROM information_schema.routines WHERE routine_schema" + NotSystem + ")";
				case "COLUMNS":
					return "(SELECT table_catalog, table_schema, table_name, column_name, ordinal_position, " +
						"CASE WHEN column_default IS NULL OR column_default LIKE 'nextval(%' THEN NULL " +
						" ELSE '(' || regexp_replace(column_default, '::[a-z ]+(\\(\\d+(,\\d+)?\\))?', '', 'g') || ')' END AS column_default, " +
						"is_nullable, " + TypeMap.SqlCase("data_type") + " AS data_type, " + Length("data_type", "character_maximum_length") + " AS character_maximum_length, " +
						"character_octet_length, numeric_precision, numeric_scale, datetime_precision, collation_name, domain_name " +
						"FROM information_schema.columns WHERE table_schema" + NotSystem + ")";
				case "DOMAINS":
					return "(SELECT domain_catalog, domain_schema, domain_name, " + TypeMap.SqlCase("data_type") + " AS data_type, " +
						Length("data_type", "character_maximum_length") + " AS character_maximum_length, numeric_precision, numeric_scale, domain_default " +
						"FROM information_schema.domains WHERE domain_schema" + NotSystem + ")";
				case "TABLE_CONSTRAINTS":
				case "CHECK_CONSTRAINTS":
					return "(SELECT * FROM information_schema." + name.ToLowerInvariant() + " WHERE constraint_schema" + NotSystem +
						" AND constraint_name NOT LIKE '%\\_not\\_null')";
				default:
					return "(SELECT * FROM information_schema." + name.ToLowerInvariant() + " WHERE constraint_schema" + NotSystem + ")";
			}
		}

		static readonly Regex s_view = new Regex(@"\bINFORMATION_SCHEMA\.(\w+)(\s+(?:AS\s+)?(\w+))?", RegexOptions.IgnoreCase);
		static readonly HashSet<string> s_notAlias = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"WHERE", "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "ON", "ORDER", "GROUP", "UNION", "HAVING", "LIMIT",
		};

		public static string Translate(string code)
		{
			code = s_view.Replace(code, m =>
			{
				bool alias = m.Groups[3].Success && !s_notAlias.Contains(m.Groups[3].Value);
				return View(m.Groups[1].Value) + (alias ? m.Groups[2].Value : " AS " + m.Groups[1].Value.ToLowerInvariant() + m.Groups[2].Value);
			});
			code = Regex.Replace(code, @"\bDB_NAME\s*\(\s*\)", "current_database()", RegexOptions.IgnoreCase);
			code = Regex.Replace(code, @"\bDB_NAME\s*\(\s*(@\w+|\d+)\s*\)", "(SELECT datname::text FROM pg_database WHERE oid = ($1)::oid)", RegexOptions.IgnoreCase);
			return code;
		}
	}
}
