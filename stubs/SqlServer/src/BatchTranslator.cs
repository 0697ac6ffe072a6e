// Stand-in for SQL Server, keeping its databases in PostgreSQL: turns the T-SQL of a batch into
// PostgreSQL's, with only the translations the code's own ad hoc SQL needs (QuadeRo's
// DataManip):
//   [YEAR] = DATEPART(yy,GetDate()), ...   ->  CAST(floor(date_part('year', LOCALTIMESTAMP)) AS int) AS "YEAR", ...
//   GETDATE()                              ->  LOCALTIMESTAMP (the server's local clock)
//   INSERT tblLicense(...) values(...)     ->  INSERT INTO tblLicense(...) values(...)
//   SERVERPROPERTY('ProductVersion'|'Edition'|...)  ->  the value this stand-in reports
//   [name]                                 ->  "name"
//   N'text'                                ->  'text'
//   INFORMATION_SCHEMA.X, DB_NAME(id)      ->  the user objects' rows, SQL Server's type names (CatalogViews)
//   a script (GO lines, DDL, IF/DECLARE/EXEC ...)  ->  ScriptTranslator
// Text inside string literals is never touched.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
	public static class BatchTranslator
	{
		public const string ProductVersion = "11.0.2100.60";
		public const string Edition = "Developer Edition";

		static readonly Dictionary<string, string> s_dateParts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "yy", "year" }, { "yyyy", "year" }, { "year", "year" },
			{ "mm", "month" }, { "m", "month" }, { "month", "month" },
			{ "dd", "day" }, { "d", "day" }, { "day", "day" },
			{ "hh", "hour" }, { "hour", "hour" },
			{ "mi", "minute" }, { "n", "minute" }, { "minute", "minute" },
			{ "ss", "second" }, { "s", "second" }, { "second", "second" },
			{ "ms", "milliseconds" }, { "millisecond", "milliseconds" },
			{ "dw", "dow" }, { "weekday", "dow" }, { "dy", "doy" }, { "y", "doy" }, { "dayofyear", "doy" },
			{ "wk", "week" }, { "ww", "week" }, { "week", "week" }, { "qq", "quarter" }, { "q", "quarter" }, { "quarter", "quarter" },
		};

		public static string Translate(string sql)
		{
			sql = Regex.Replace(sql, @"\bSERVERPROPERTY\s*\(\s*N?'(\w+)'\s*\)", m => "'" + ServerProperty(m.Groups[1].Value) + "'", RegexOptions.IgnoreCase);
			if (ScriptTranslator.IsScript(sql))
				return ScriptTranslator.Translate(sql);
			if (sql.IndexOf('\'') < 0)
				sql = SelectListAliases(sql);
			return TranslatePlain(sql);
		}

		/// <summary>The translations of code outside string literals (also for ScriptTranslator's statements).</summary>
		public static string TranslatePlain(string sql)
		{
			var result = new StringBuilder();
			foreach (KeyValuePair<string, bool> segment in Segments(sql))
			{
				int n = result.Length - 1;
				// N'text' (a national string, any type to SQL Server) -> 'text' (fixed-length character to PostgreSQL).
				if (segment.Value && segment.Key[0] == '\'' && n >= 0 && char.ToUpperInvariant(result[n]) == 'N'
					&& (n == 0 || !(char.IsLetterOrDigit(result[n - 1]) || "_@#$\"".IndexOf(result[n - 1]) >= 0)))
					result.Length = n;
				result.Append(segment.Value ? segment.Key : TranslateCode(segment.Key));
			}
			return result.ToString();
		}

		static string ServerProperty(string name)
		{
			switch (name.ToLowerInvariant())
			{
				case "productversion": return ProductVersion;
				case "edition": return Edition;
				case "productlevel": return "RTM";
				case "collation": return "SQL_Latin1_General_CP1_CI_AS";
				case "machinename":
				case "servername": return Environment.MachineName;
				default: return string.Empty;
			}
		}

		/// <summary>Splits the text into (code, false) and ('literal', true) pieces.</summary>
		static IEnumerable<KeyValuePair<string, bool>> Segments(string sql)
		{
			int start = 0;
			int i = 0;
			while (i < sql.Length)
			{
				Match dollar = sql[i] == '$' ? Regex.Match(sql.Substring(i), @"^\$(\w*)\$") : Match.Empty;
				if (dollar.Success && (i == 0 || !char.IsLetterOrDigit(sql[i - 1])))
				{
					// A PostgreSQL dollar-quoted body ($tag$ ... $tag$) is left as it is.
					int close = sql.IndexOf(dollar.Value, i + dollar.Length, StringComparison.Ordinal);
					int end = close < 0 ? sql.Length : close + dollar.Length;
					if (i > start)
						yield return new KeyValuePair<string, bool>(sql.Substring(start, i - start), false);
					yield return new KeyValuePair<string, bool>(sql.Substring(i, end - i), true);
					start = i = end;
					continue;
				}
				if (sql[i] != '\'')
				{
					i++;
					continue;
				}
				if (i > start)
					yield return new KeyValuePair<string, bool>(sql.Substring(start, i - start), false);
				int j = i + 1;
				while (j < sql.Length)
				{
					if (sql[j] == '\'')
					{
						if (j + 1 < sql.Length && sql[j + 1] == '\'') { j += 2; continue; }
						break;
					}
					j++;
				}
				j = Math.Min(j + 1, sql.Length);
				yield return new KeyValuePair<string, bool>(sql.Substring(i, j - i), true);
				start = i = j;
			}
			if (start < sql.Length)
				yield return new KeyValuePair<string, bool>(sql.Substring(start), false);
		}

		static string TranslateCode(string code)
		{
			code = Regex.Replace(code, @"\bGETDATE\s*\(\s*\)", "LOCALTIMESTAMP", RegexOptions.IgnoreCase);
			code = DatePart(code);
			code = Regex.Replace(code, @"\bINSERT\s+(?!INTO\b)", "INSERT INTO ", RegexOptions.IgnoreCase);
			code = CatalogViews.Translate(code);
			code = Regex.Replace(code, @"\[(?!\d*\])([^\]]*)\]", m => "\"" + m.Groups[1].Value.TrimEnd() + "\"");    // not PostgreSQL's a[1], integer[]
			return code;
		}

		/// <summary>DATEPART(part, expr) -> CAST(floor(date_part('unit', expr)) AS int).</summary>
		static string DatePart(string code)
		{
			var re = new Regex(@"\bDATEPART\s*\(\s*(\w+)\s*,", RegexOptions.IgnoreCase);
			Match m;
			while ((m = re.Match(code)).Success)
			{
				int depth = 1;
				int i = m.Index + m.Length;
				int exprStart = i;
				for (; i < code.Length && depth > 0; i++)
				{
					if (code[i] == '(') depth++;
					else if (code[i] == ')') depth--;
				}
				if (depth != 0)
					break;
				string expr = code.Substring(exprStart, i - 1 - exprStart).Trim();
				string unit;
				if (!s_dateParts.TryGetValue(m.Groups[1].Value, out unit))
					unit = m.Groups[1].Value.ToLowerInvariant();
				string replacement = "CAST(floor(date_part('" + unit + "', " + expr + ")) AS int)";
				code = code.Substring(0, m.Index) + replacement + code.Substring(i);
			}
			return code;
		}

		/// <summary>SELECT [alias] = expr, ... -> SELECT expr AS "alias", ... (the select list only).</summary>
		static string SelectListAliases(string sql)
		{
			Match select = Regex.Match(sql, @"^\s*SELECT\s", RegexOptions.IgnoreCase);
			if (!select.Success)
				return sql;
			int listStart = select.Index + select.Length;
			int listEnd = sql.Length;
			Match from = Regex.Match(sql.Substring(listStart), @"\bFROM\b", RegexOptions.IgnoreCase);
			if (from.Success)
				listEnd = listStart + from.Index;

			var items = new List<string>();
			int depth = 0, itemStart = listStart;
			for (int i = listStart; i < listEnd; i++)
			{
				if (sql[i] == '(') depth++;
				else if (sql[i] == ')') depth--;
				else if (sql[i] == ',' && depth == 0)
				{
					items.Add(sql.Substring(itemStart, i - itemStart));
					itemStart = i + 1;
				}
			}
			items.Add(sql.Substring(itemStart, listEnd - itemStart));

			bool changed = false;
			for (int k = 0; k < items.Count; k++)
			{
				Match a = Regex.Match(items[k], @"^\s*(?:\[([^\]]+)\]|([A-Za-z_]\w*))\s*=(?!=)\s*(.+?)\s*$", RegexOptions.Singleline);
				if (!a.Success)
					continue;
				string alias = a.Groups[1].Success ? a.Groups[1].Value.TrimEnd() : a.Groups[2].Value;
				items[k] = " " + a.Groups[3].Value + " AS \"" + alias + "\" ";
				changed = true;
			}
			if (!changed)
				return sql;
			return sql.Substring(0, listStart) + string.Join(",", items) + sql.Substring(listEnd);
		}
	}
}
