// Stand-in for SQL Server, keeping its databases in PostgreSQL: the SQL Server data type a
// PostgreSQL column type is shown as (procedures, INFORMATION_SCHEMA), and back (the T-SQL scripts
// the program writes, ScriptTranslator). Both directions keep to the types the two sides have.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
	public static class TypeMap
	{
		/// <summary>information_schema.columns.data_type -> SQL Server type name.</summary>
		static readonly Dictionary<string, string> s_toSqlServer = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "integer", "int" }, { "bigint", "bigint" }, { "smallint", "smallint" }, { "numeric", "decimal" },
			{ "real", "real" }, { "double precision", "float" }, { "money", "money" },
			{ "character varying", "nvarchar" }, { "character", "nchar" }, { "text", "nvarchar" }, { "name", "nvarchar" },
			{ "boolean", "bit" }, { "timestamp without time zone", "datetime" }, { "timestamp with time zone", "datetimeoffset" },
			{ "date", "date" }, { "time without time zone", "time" }, { "bytea", "varbinary" }, { "uuid", "uniqueidentifier" },
			{ "xml", "xml" },
		};

		/// <summary>The SQL Server name of a PostgreSQL type; a type SQL Server lacks (json, arrays,
		/// intervals, enums, ...) is shown as nvarchar, the text it converts to.</summary>
		public static string SqlServerName(string pgDataType)
		{
			string name;
			return pgDataType != null && s_toSqlServer.TryGetValue(pgDataType, out name) ? name : "nvarchar";
		}

		/// <summary>SQL that shows a data_type column of information_schema as SqlServerName does.</summary>
		public static string SqlCase(string column)
		{
			var sb = new System.Text.StringBuilder("CASE " + column);
			foreach (KeyValuePair<string, string> kv in s_toSqlServer)
				sb.Append(" WHEN '").Append(kv.Key).Append("' THEN '").Append(kv.Value).Append('\'');
			return sb.Append(" ELSE 'nvarchar' END").ToString();
		}

		/// <summary>The character length SQL Server gives: -1 for (max), i.e. PostgreSQL text and
		/// unbounded varchar/bytea.</summary>
		public static int? SqlServerLength(string pgDataType, int? charMaxLength)
		{
			string t = SqlServerName(pgDataType);
			if (t == "nvarchar" || t == "nchar" || t == "varbinary")
				return charMaxLength ?? -1;
			return null;
		}

		/// <summary>The SQL Server declaration of a column type: nvarchar(50), nvarchar(max), decimal(18,2), int.</summary>
		public static string Declaration(Catalog.ColumnInfo c)
		{
			string t = SqlServerName(c.DataType);
			switch (t)
			{
				case "nvarchar":
				case "nchar":
				case "varbinary":
					int? n = SqlServerLength(c.DataType, c.CharMaxLength);
					return t + "(" + (n == null || n < 0 || n > 4000 ? "max" : n.ToString()) + ")";
				case "decimal":
					return c.NumericPrecision != null ? "decimal(" + c.NumericPrecision + "," + (c.NumericScale ?? 0) + ")" : "decimal(38,10)";
				default:
					return t;
			}
		}

		/// <summary>How the program quotes a value of the type in a script: "string" (N'...'), "numeric",
		/// "binary". Dates, times, bits (written as True/False) and GUIDs are quoted, so "string".</summary>
		public static string Category(string pgDataType)
		{
			switch (SqlServerName(pgDataType))
			{
				case "int": case "bigint": case "smallint": case "decimal": case "real": case "float": case "money":
					return "numeric";
				case "varbinary":
					return "binary";
				default:
					return "string";
			}
		}

		/// <summary>SQL Server base types -> PostgreSQL, for scripts (ScriptTranslator).</summary>
		static readonly Dictionary<string, string> s_toPostgres = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "int", "integer" }, { "integer", "integer" }, { "bigint", "bigint" }, { "smallint", "smallint" }, { "tinyint", "smallint" },
			{ "bit", "boolean" }, { "decimal", "numeric" }, { "numeric", "numeric" }, { "money", "numeric(19,4)" },
			{ "smallmoney", "numeric(10,4)" }, { "float", "double precision" }, { "real", "real" },
			{ "datetime", "timestamp" }, { "smalldatetime", "timestamp" }, { "datetime2", "timestamp" }, { "date", "date" },
			{ "time", "time" }, { "datetimeoffset", "timestamptz" },
			{ "char", "char" }, { "nchar", "char" }, { "varchar", "varchar" }, { "nvarchar", "varchar" },
			{ "text", "text" }, { "ntext", "text" }, { "sysname", "varchar(128)" }, { "sql_variant", "text" },
			{ "binary", "bytea" }, { "varbinary", "bytea" }, { "image", "bytea" }, { "timestamp", "bytea" }, { "rowversion", "bytea" },
			{ "uniqueidentifier", "uuid" }, { "xml", "xml" },
		};

		/// <summary>A SQL Server type as a script writes it ("nvarchar", "(50)" or "(max)" or "(18, 2)")
		/// -> the PostgreSQL type; null when <paramref name="name"/> is no SQL Server type (the text is
		/// then left as it is, e.g. a PostgreSQL type name).</summary>
		public static string ToPostgres(string name, string arguments)
		{
			string pg;
			if (!s_toPostgres.TryGetValue(name, out pg))
				return null;
			string args = (arguments ?? string.Empty).Trim();
			if (args.Length == 0 || pg.Contains("("))
				return pg;
			if (pg == "bytea" || pg == "text" || pg == "integer" || pg == "smallint" || pg == "bigint" || pg == "boolean"
				|| pg == "timestamp" || pg == "uuid" || pg == "double precision" || pg == "real" || pg == "date" || pg == "xml")
				return pg;
			if (Regex.IsMatch(args, @"^\(\s*max\s*\)$", RegexOptions.IgnoreCase))
				return pg == "char" ? "text" : "text";
			return pg + Regex.Replace(args, @"\s+", string.Empty);
		}
	}
}
