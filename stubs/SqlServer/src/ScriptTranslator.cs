// Stand-in for SQL Server, keeping its databases in PostgreSQL: runs the T-SQL scripts the program's
// own generators write (DBMigrate*, DBDataBaseSql, DBDataBaseGenerate, the SQL-DMO stand-in's
// Script(), and the pieces of up_migrate_data_compare) by translating what they
// write — no more — into PostgreSQL:
//   GO lines                            -> batch ends (";")
//   SET NOCOUNT / QUOTED_IDENTIFIER / ANSI_NULLS / XACT_ABORT / TRANSACTION ISOLATION LEVEL ..., SET
//   IDENTITY_INSERT, USE [db], PRINT,
//   ALTER DATABASE [db] SET <options>   -> nothing: PostgreSQL's behaviour is already so (it has none
//                                          of those database options), identity
//                                          columns made here accept explicit values (BY DEFAULT),
//                                          and the script runs in the database it is sent to
//   the #tmpActionMode / #tmpErrors / @ERROR_NUM error-handling wrapper (DBMigrate.ScriptAssembly/DataMigrationScript) and the
//   schema script's opening IF (@@TRANCOUNT > 0) ROLLBACK -> nothing:
//                                          the whole script is sent as one request, which
//                                          PostgreSQL runs as one transaction, so the first error
//                                          rolls it all back (the wrapper's "transactional" mode)
//   CREATE TABLE / ALTER TABLE ADD|ALTER COLUMN with SQL Server types, IDENTITY(s,i), CLUSTERED,
//   ON [PRIMARY], COLLATE, ADD [CONSTRAINT x] DEFAULT v FOR [c], DROP INDEX [t].[i],
//   EXECUTE sp_rename, sp_addtype / sp_droptype, CONVERT(type, x), LEN(x), GRANT ... AS grantor
//   IF [NOT] EXISTS (SELECT * FROM [dbo.]sysobjects WHERE ... object_id / OBJECTPROPERTY ...) stmt
//                                       -> DO block over a sysobjects of pg_class/pg_proc/pg_constraint
//   the default-drop batch of the SQL-DMO stand-in -> ALTER COLUMN ... DROP DEFAULT
//   sp_xml_preparedocument + OPENXML inserts, and the cursor loops that update/delete by key
//                                       -> INSERT/UPDATE/DELETE over XMLTABLE
// Everything else is left to BatchTranslator ([names], N'', GETDATE(), ...).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
	public static class ScriptTranslator
	{
		const RegexOptions I = RegexOptions.IgnoreCase;
		const RegexOptions IS = RegexOptions.IgnoreCase | RegexOptions.Singleline;
		const RegexOptions IM = RegexOptions.IgnoreCase | RegexOptions.Multiline;

		static readonly Regex s_go = new Regex(@"^[ \t]*GO[ \t]*\r?$", IM);
		static readonly Regex s_scriptStart = new Regex(@"^\s*(?:/\*.*?\*/\s*)*(CREATE|ALTER|DROP|IF|DECLARE|EXEC|EXECUTE|USE|SET|PRINT|GRANT)\b", IS);

		/// <summary>Whether the text is a script (GO lines, or a statement BatchTranslator alone does not serve).</summary>
		public static bool IsScript(string sql)
		{
			return s_go.IsMatch(sql) || s_scriptStart.IsMatch(sql);
		}

		public static string Translate(string sql)
		{
			var parts = new List<string>();
			foreach (string batch in s_go.Split(sql))
			{
				string pg = TranslateBatch(batch).Trim();
				if (pg.Trim(';', ' ', '\r', '\n', '\t').Length > 0)
					parts.Add(pg.TrimEnd(';', ' ', '\r', '\n', '\t'));
			}
			return string.Join(";\n", parts);
		}

		/// <summary>The program's error-handling wrapper and session settings: dropped (see the header).</summary>
		static readonly Regex[] s_dropped =
		{
			new Regex(@"^\s*SET\s+(NOCOUNT|QUOTED_IDENTIFIER|ANSI_NULLS|ANSI_PADDING|ANSI_WARNINGS|ARITHABORT|CONCAT_NULL_YIELDS_NULL|XACT_ABORT|NUMERIC_ROUNDABORT)\s+(ON|OFF)\s*$", IM),
			new Regex(@"^\s*SET\s+TRANSACTION\s+ISOLATION\s+LEVEL\s+[\w ]+?[ \t\r]*$", IM),
			new Regex(@"^\s*SET\s+IDENTITY_INSERT\s+\S+\s+(ON|OFF)\s*$", IM),
			new Regex(@"^\s*USE\s+\S+\s*$", IM),
			new Regex(@"^\s*ALTER\s+DATABASE\s+\S+\s+SET\s+[^\r\n]*", IM),
			new Regex(@"^\s*PRINT\s+N?'(?:[^']|'')*'\s*$", IM),
			new Regex(@"^\s*IF\s+(@@TRANCOUNT\s*=\s*0\s+and\s+)?EXISTS\s*\(\s*select \* from #tmpActionMode where \[Transactional\] = 1\s*\)\s*BEGIN TRANSACTION\s*$", IM),
			new Regex(@"^\s*IF EXISTS \(SELECT \* FROM tempdb\.\.sysobjects WHERE id=OBJECT_ID\('tempdb\.\.#\w+'\)\) DROP TABLE #\w+\s*$", IM),
			new Regex(@"^\s*CREATE TABLE #tmp(ActionMode|Errors) \(.*\)\s*$", IM),
			new Regex(@"^\s*INSERT #tmpActionMode SELECT \[Transactional\] = 1\s*$", IM),
			new Regex(@"^.*@ERROR_NUM.*$", IM),
			new Regex(@"^\s*DROP TABLE #tmpErrors\s*$", IM),
			new Regex(@"^\s*IF\s*\(\s*@@TRANCOUNT\s*>\s*0\s*\)\s*ROLLBACK\s*$", IM),
			new Regex(@"^\s*EXEC\s+sp_xml_removedocument\s+@idoc\s*$", IM),
		};

		static string TranslateBatch(string batch)
		{
			// The closing block of the wrapper (commit or roll back by #tmpErrors) and the permissions
			// block it guards: the GRANTs of the latter stay.
			if (batch.IndexOf("master..sysmessages", StringComparison.OrdinalIgnoreCase) >= 0)
				return string.Empty;
			Match guarded = Regex.Match(batch, @"^\s*IF NOT EXISTS \(SELECT \* FROM #tmpErrors\)\s*BEGIN(.*)END\s*$", IS);
			if (guarded.Success)
				batch = guarded.Groups[1].Value;
			foreach (Regex r in s_dropped)
				batch = r.Replace(batch, string.Empty);
			if (batch.Trim().Length == 0)
				return string.Empty;

			string xml = XmlData(batch);
			if (xml != null)
				return xml;
			string defaultDrop = DmoDefaultDrop(batch);
			if (defaultDrop != null)
				return defaultDrop;
			string guard = Guard(batch);
			if (guard != null)
				return guard;
			return Statements(batch);
		}

		/// <summary>The statements of a batch without control flow, one by one.</summary>
		static string Statements(string batch)
		{
			string s = batch;
			s = Regex.Replace(s, @"\bEXEC(?:UTE)?\s+sp_rename\s+N?'((?:[^']|'')*)'\s*,\s*N?'((?:[^']|'')*)'\s*(,\s*N?'OBJECT')?", m =>
				"ALTER TABLE " + Ident(m.Groups[1].Value.Replace("''", "'")) + " RENAME TO " + Ident(m.Groups[2].Value.Replace("''", "'")), I);
			s = Regex.Replace(s, @"\bEXEC(?:UTE)?\s+sp_addtype\s+N?'((?:[^']|'')*)'\s*,\s*N?'((?:[^']|'')*)'", m =>
				"CREATE DOMAIN " + Ident(m.Groups[1].Value) + " AS " + PgType(m.Groups[2].Value.Replace("''", "'")), I);
			s = Regex.Replace(s, @"\bEXEC(?:UTE)?\s+sp_droptype\s+N?'((?:[^']|'')*)'", m => "DROP DOMAIN " + Ident(m.Groups[1].Value), I);
			s = Regex.Replace(s, @"\bEXEC(?:UTE)?\s*\(\s*N?'((?:[^']|'')*)'\s*\)", m => TranslateBatch(m.Groups[1].Value.Replace("''", "'")), IS);
			s = Regex.Replace(s, @"\bDROP\s+INDEX\s+(\[[^\]]+\]|\w+)\.(\[[^\]]+\]|\w+)", "DROP INDEX $2", I);
			s = Regex.Replace(s, @"\b(PRIMARY\s+KEY|UNIQUE|INDEX)\s+(NON)?CLUSTERED\b", "$1", I);
			s = Regex.Replace(s, @"\bCREATE\s+(UNIQUE\s+)?(NON)?CLUSTERED\s+INDEX\b", "CREATE $1INDEX", I);
			s = Regex.Replace(s, @"\bWITH\s+(NO)?CHECK\s+ADD\b", "ADD", I);
			s = Regex.Replace(s, @"\bWITH\s+FILLFACTOR\s*=\s*\d+", string.Empty, I);
			s = Regex.Replace(s, @"\b(TEXTIMAGE_)?ON\s+\[PRIMARY\]", string.Empty, I);
			s = Regex.Replace(s, @"\bCOLLATE\s+\w+", string.Empty, I);
			s = Regex.Replace(s, @"\bNOT\s+FOR\s+REPLICATION\b", string.Empty, I);
			s = Regex.Replace(s, @"\bROWGUIDCOL\b", string.Empty, I);
			s = Regex.Replace(s, @"\bIDENTITY\s*\(\s*(-?\d+)\s*,\s*(-?\d+)\s*\)", "GENERATED BY DEFAULT AS IDENTITY (START WITH $1 INCREMENT BY $2)", I);
			s = Regex.Replace(s, @"(?<![\w@])IDENTITY\b(?!\s*\()(?!_INSERT)", "GENERATED BY DEFAULT AS IDENTITY", I);
			// ALTER TABLE [t] ADD [CONSTRAINT [x]] DEFAULT v FOR [c]
			s = Regex.Replace(s, @"\bALTER\s+TABLE\s+(\S+)\s+ADD\s+(?:CONSTRAINT\s+(?:\[[^\]]+\]|\w+)\s+)?DEFAULT\s+(.+?)\s+FOR\s+(\[[^\]]+\]|\w+)", "ALTER TABLE $1 ALTER COLUMN $3 SET DEFAULT $2", IS);
			// ALTER TABLE [t] ALTER COLUMN [c] type [NULL|NOT NULL]
			s = Regex.Replace(s, @"\bALTER\s+TABLE\s+(\S+)\s+ALTER\s+COLUMN\s+(\[[^\]]+\]|\w+)\s+(?!SET\b|DROP\b|TYPE\b)(\[?\w+\]?)\s*(\(\s*[\w\s,]+\))?\s*(NOT\s+NULL|NULL)?", m =>
			{
				string type = PgType(m.Groups[3].Value.Trim('[', ']') + m.Groups[4].Value);
				string col = m.Groups[2].Value;
				string result = "ALTER TABLE " + m.Groups[1].Value + " ALTER COLUMN " + col + " TYPE " + type + " USING " + col + "::" + type;
				if (m.Groups[5].Success)
					result += ", ALTER COLUMN " + col + (m.Groups[5].Value.ToUpperInvariant().StartsWith("NOT") ? " SET NOT NULL" : " DROP NOT NULL");
				return result;
			}, I);
			// ALTER TABLE [t] ADD [c] type ... (a column; ADD CONSTRAINT stays)
			s = Regex.Replace(s, @"\bALTER\s+TABLE\s+(\S+)\s+ADD\s+(?!CONSTRAINT\b|COLUMN\b|PRIMARY\b|UNIQUE\b|FOREIGN\b|CHECK\b)(.+)$", m =>
				"ALTER TABLE " + m.Groups[1].Value + " " + string.Join(", ", TopLevel(m.Groups[2].Value, ',').Select(d => "ADD COLUMN " + ColumnDefinition(d))), IS);
			s = Regex.Replace(s, @"\bCREATE\s+TABLE\s+(\S+)\s*\((.*)\)", m =>
				"CREATE TABLE " + m.Groups[1].Value + " (\n" + string.Join(",\n", TopLevel(m.Groups[2].Value, ',').Select(ColumnDefinition)) + "\n)", IS);
			s = Convert(s);
			s = Regex.Replace(s, @"\bLEN\s*\(", "length(", I);
			// GRANT ... AS grantor: the grant is made by the script's login; PUBLIC is a keyword.
			s = Regex.Replace(s, @"\b(GRANT\s+.+?\s+ON\s+\S+\s+TO\s+\S+)\s+AS\s+\S+", "$1", I);
			s = Regex.Replace(s, @"\bTO\s+\[PUBLIC\]", "TO PUBLIC", I);
			// SQL Server's owner dbo: the objects are in the schema PostgreSQL's search path finds.
			s = Regex.Replace(s, @"(\[dbo\]|(?<![\w.""\]])dbo)\.(?=[\[\w""])", string.Empty, I);
			return BatchTranslator.TranslatePlain(s);
		}

		/// <summary>CONVERT(type, expr) -> CAST(expr AS pgtype).</summary>
		static string Convert(string s)
		{
			var re = new Regex(@"\bCONVERT\s*\(\s*(\[?\w+\]?\s*(?:\(\s*[\w\s,]+\))?)\s*,", I);
			Match m;
			int from = 0;
			while ((m = re.Match(s, from)).Success)
			{
				int depth = 1, i = m.Index + m.Length;
				for (; i < s.Length && depth > 0; i++)
					depth += s[i] == '(' ? 1 : s[i] == ')' ? -1 : 0;
				if (depth != 0)
					break;
				string expr = s.Substring(m.Index + m.Length, i - 1 - m.Index - m.Length);
				string replacement = "CAST(" + expr + " AS " + PgType(m.Groups[1].Value.Replace("[", string.Empty).Replace("]", string.Empty)) + ")";
				s = s.Substring(0, m.Index) + replacement + s.Substring(i);
				from = m.Index + replacement.Length;
			}
			return s;
		}

		/// <summary>A column definition "[c] [nvarchar] (50) NOT NULL" with its type made PostgreSQL's;
		/// a table constraint is left as it is.</summary>
		static string ColumnDefinition(string def)
		{
			Match m = Regex.Match(def, @"^(\s*)(\[[^\]]+\]|""[^""]+""|\w+)\s+(\[?[A-Za-z_]\w*\]?(?:\s+(?:varying|precision))?)\s*(\(\s*[\w\s,]+\))?(.*)$", RegexOptions.Singleline);
			if (!m.Success || Regex.IsMatch(m.Groups[2].Value, @"^(CONSTRAINT|PRIMARY|UNIQUE|FOREIGN|CHECK)$", I))
				return def;
			string rest = m.Groups[5].Value;
			if (PgType(m.Groups[3].Value.Trim('[', ']')) == "boolean")
				rest = Regex.Replace(rest, @"\bDEFAULT\s*\(*\s*([01])\s*\)*", d => "DEFAULT " + (d.Groups[1].Value == "1" ? "true" : "false"), I);    // bit defaults (0)/(1)
			return m.Groups[1].Value + m.Groups[2].Value + " " + PgType(m.Groups[3].Value.Trim('[', ']') + m.Groups[4].Value)
				+ (rest.Length > 0 && !char.IsWhiteSpace(rest[0]) && rest[0] != ',' ? " " : string.Empty) + rest;
		}

		/// <summary>"nvarchar(50)", "decimal (18, 2)", "int" -> the PostgreSQL type (as given when it is not SQL Server's).</summary>
		static string PgType(string text)
		{
			Match m = Regex.Match(text.Trim(), @"^(\w+(?:\s+(?:varying|precision))?)\s*(\(.*\))?$", RegexOptions.Singleline);
			if (!m.Success)
				return text;
			return TypeMap.ToPostgres(m.Groups[1].Value, m.Groups[2].Value) ?? text.Trim();
		}

		static string Ident(string name)
		{
			string owner, bare;
			Match m = Regex.Match(name, @"^(?:(\[[^\]]+\]|\w+)\.)?(\[[^\]]+\]|\w+)$");
			bare = m.Success ? m.Groups[2].Value.Trim('[', ']') : name.Trim('[', ']');
			owner = m.Success && m.Groups[1].Success ? m.Groups[1].Value.Trim('[', ']') : null;
			return (owner != null && owner != "dbo" ? "\"" + owner + "\"." : string.Empty) + "\"" + bare.Replace("\"", "\"\"") + "\"";
		}

		/// <summary>Splits on a separator outside parentheses and quotes.</summary>
		static List<string> TopLevel(string text, char separator)
		{
			var parts = new List<string>();
			int depth = 0, start = 0;
			bool quote = false;
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				if (ch == '\'') quote = !quote;
				else if (quote) continue;
				else if (ch == '(') depth++;
				else if (ch == ')') depth--;
				else if (ch == separator && depth == 0) { parts.Add(text.Substring(start, i - start)); start = i + 1; }
			}
			parts.Add(text.Substring(start));
			return parts.Where(p => p.Trim().Length > 0).ToList();
		}

		/// <summary>The objects of the database as SQL Server's sysobjects lists them (name, id, xtype).</summary>
		const string SysObjects =
			"(SELECT c.relname::text AS name, c.oid::bigint AS id, CASE c.relkind WHEN 'v' THEN 'V' WHEN 'i' THEN 'IX' ELSE 'U' END AS xtype " +
			"FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE n.nspname NOT IN ('pg_catalog','information_schema') AND c.relkind IN ('r','p','v','m','i') " +
			"UNION ALL SELECT p.proname::text, p.oid::bigint, CASE p.prokind WHEN 'p' THEN 'P' ELSE 'FN' END FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace " +
			"WHERE n.nspname NOT IN ('pg_catalog','information_schema') " +
			"UNION ALL SELECT conname::text, oid::bigint, CASE contype WHEN 'f' THEN 'F' WHEN 'p' THEN 'PK' WHEN 'u' THEN 'UQ' WHEN 'c' THEN 'C' ELSE 'K' END FROM pg_constraint " +
			"WHERE connamespace NOT IN (SELECT oid FROM pg_namespace WHERE nspname IN ('pg_catalog','information_schema')) " +
			"UNION ALL SELECT tgname::text, oid::bigint, 'TR' FROM pg_trigger WHERE NOT tgisinternal)";

		static readonly Dictionary<string, string> s_objectProperties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "IsForeignKey", "'F'" }, { "IsProcedure", "'P'" }, { "IsView", "'V'" }, { "IsUserTable", "'U'" }, { "IsTrigger", "'TR'" },
			{ "IsTableFunction", "'FN'" }, { "IsInLineFunction", "'FN'" }, { "IsScalarFunction", "'FN'" },
		};

		/// <summary>IF [NOT] EXISTS (SELECT * FROM sysobjects ...) statement -> a DO block that runs the
		/// translated statement when the condition holds.</summary>
		static string Guard(string batch)
		{
			Match m = Regex.Match(batch, @"^\s*IF\s+(NOT\s+)?EXISTS\s*\(", IS);
			if (!m.Success)
				return null;
			int depth = 1, i = m.Index + m.Length;
			for (; i < batch.Length && depth > 0; i++)
				depth += batch[i] == '(' ? 1 : batch[i] == ')' ? -1 : 0;
			string condition = batch.Substring(m.Index + m.Length, i - 1 - m.Index - m.Length);
			if (!Regex.IsMatch(condition, @"\bsysobjects\b", I))
				return null;
			condition = Regex.Replace(condition, @"\bFROM\s+(dbo\.)?sysobjects(\s+(?!where\b)\w+)?", "FROM " + SysObjects + " AS sysobjects", I);
			condition = Regex.Replace(condition, @"\bobject_id\s*\(\s*N?'((?:[^']|'')*)'\s*\)", o =>
			{
				string owner, name;
				Match parts = Regex.Match(o.Groups[1].Value.Replace("''", "'"), @"(?:\[?([^\].]+)\]?\.)?\[?([^\]]+)\]?$");
				name = parts.Groups[2].Value;
				owner = parts.Groups[1].Value;
				return "(SELECT s.id FROM " + SysObjects + " AS s WHERE s.name = '" + name.Replace("'", "''") + "' LIMIT 1)";
			}, I);
			condition = Regex.Replace(condition, @"\bOBJECTPROPERTY\s*\(\s*id\s*,\s*N?'(\w+)'\s*\)\s*=\s*1", p =>
			{
				string xtype;
				return s_objectProperties.TryGetValue(p.Groups[1].Value, out xtype) ? "sysobjects.xtype = " + xtype : "false";
			}, I);
			condition = BatchTranslator.TranslatePlain(condition);
			string statement = TranslateBatch(batch.Substring(i));
			if (statement.Trim().Length == 0)
				return string.Empty;
			return "DO $garrano_do$ BEGIN IF " + (m.Groups[1].Success ? "NOT " : string.Empty) + "EXISTS (" + condition + ") THEN EXECUTE $garrano_stmt$" +
				statement + "$garrano_stmt$; END IF; END $garrano_do$";
		}

		/// <summary>The SQL-DMO stand-in's drop of a column default (found by name in sysobjects).</summary>
		static string DmoDefaultDrop(string batch)
		{
			Match m = Regex.Match(batch, @"SELECT @name = d\.name FROM sysobjects d JOIN syscolumns c ON c\.cdefault = d\.id\s*WHERE c\.id = OBJECT_ID\(N'((?:[^']|'')*)'\) AND c\.name = N'((?:[^']|'')*)'", IS);
			if (!m.Success)
				return null;
			return BatchTranslator.TranslatePlain("ALTER TABLE " + m.Groups[1].Value.Replace("''", "'") + " ALTER COLUMN [" + m.Groups[2].Value.Replace("''", "'").Replace("]", "]]") + "] DROP DEFAULT");
		}

		/// <summary>XMLTABLE('path' PASSING the document COLUMNS ...) for OPENXML (@idoc, 'path', 2) WITH (...).</summary>
		static string XmlTable(string document, string path, string withColumns)
		{
			var columns = TopLevel(withColumns, ',').Select(c =>
			{
				Match m = Regex.Match(c.Trim(), @"^(\[[^\]]+\]|\w+)\s+(\w+\s*(?:\([^)]*\))?)\s*'((?:[^']|'')*)'$", RegexOptions.Singleline);
				string pgType = PgType(m.Groups[2].Value);
				return BatchTranslator.TranslatePlain(m.Groups[1].Value) + " " + pgType + " PATH '" + m.Groups[3].Value + "'";
			});
			return "XMLTABLE('" + path + "' PASSING XMLPARSE(DOCUMENT '" + document.Replace("'", "''") + "') COLUMNS " + string.Join(", ", columns) + ")";
		}

		/// <summary>The data migration pieces of up_migrate_data_compare: an INSERT ... SELECT FROM OPENXML,
		/// or a cursor over OPENXML rows that updates or deletes by key -> one statement over XMLTABLE.</summary>
		static string XmlData(string batch)
		{
			Match doc = Regex.Match(batch, @"EXEC\s+sp_xml_preparedocument\s+@idoc\s+OUTPUT\s*,\s*N'((?:[^']|'')*)'", IS);
			if (!doc.Success)
				return null;
			string document = doc.Groups[1].Value.Replace("''", "'");
			string rest = batch.Substring(doc.Index + doc.Length);
			Match insert = Regex.Match(rest, @"INSERT\s+INTO\s+(\S+)\s*\((.*?)\)\s*SELECT\s+(.*?)\s+FROM\s+OPENXML\s*\(\s*@idoc\s*,\s*'([^']*)'\s*,\s*2\s*\)\s*WITH\s*\((.*)\)", IS);
			if (insert.Success)
				return BatchTranslator.TranslatePlain("INSERT INTO " + insert.Groups[1].Value + " (" + insert.Groups[2].Value + ") SELECT " + insert.Groups[3].Value + " FROM ") +
					XmlTable(document, insert.Groups[4].Value, insert.Groups[5].Value) + " AS x";
			Match cursor = Regex.Match(rest, @"CURSOR\b.*?\bFOR\s+SELECT\s+(.*?)\s+FROM\s+OPENXML\s*\(\s*@idoc\s*,\s*'([^']*)'\s*,\s*2\s*\)\s*WITH\s*\((.*?)\)\s*OPEN\s+\w+\s+FETCH\s+NEXT\s+FROM\s+\w+\s+INTO\s+(.*?)\s+WHILE\s+@@FETCH_STATUS\s*=\s*0\s+BEGIN\s+(.*?)\s+WHERE\s+(.*?)\s+FETCH\s+NEXT", IS);
			if (!cursor.Success)
				return null;
			string[] selected = TopLevel(cursor.Groups[1].Value, ',').Select(c => c.Trim()).ToArray();
			string[] variables = TopLevel(cursor.Groups[4].Value, ',').Select(v => v.Trim()).ToArray();
			Func<string, string> bind = text =>
			{
				for (int k = 0; k < variables.Length && k < selected.Length; k++)
					text = Regex.Replace(text, Regex.Escape(variables[k]) + @"\b", "x." + selected[k]);
				return text;
			};
			string table = XmlTable(document, cursor.Groups[2].Value, cursor.Groups[3].Value) + " AS x";
			string action = cursor.Groups[5].Value.Trim(), where = bind(cursor.Groups[6].Value);
			Match update = Regex.Match(action, @"^UPDATE\s+(\S+)\s+SET\s+(.*)$", IS);
			Match delete = Regex.Match(action, @"^DELETE\s+FROM\s+(\S+)$", IS);
			if (update.Success)
			{
				string target = update.Groups[1].Value;
				return BatchTranslator.TranslatePlain("UPDATE " + target + " SET " + bind(update.Groups[2].Value) + " FROM ") + table +
					BatchTranslator.TranslatePlain(" WHERE " + QualifyLeft(where, target));
			}
			if (delete.Success)
			{
				string target = delete.Groups[1].Value;
				return BatchTranslator.TranslatePlain("DELETE FROM " + target + " USING ") + table + BatchTranslator.TranslatePlain(" WHERE " + QualifyLeft(where, target));
			}
			return null;
		}

		/// <summary>"[k] = x.[k] AND ..." -> "[t].[k] = x.[k] AND ..." (the target's columns named by its table).</summary>
		static string QualifyLeft(string criteria, string table)
		{
			return Regex.Replace(criteria, @"(^|\bAND\s+)(\[[^\]]+\]|\w+)\s*=", m => m.Groups[1].Value + table + "." + m.Groups[2].Value + " =", I);
		}
	}
}
