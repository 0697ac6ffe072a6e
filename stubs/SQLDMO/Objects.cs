// Stand-in for SQL-DMO (sqldmo.dll, COM), which these machines lack: a database's objects and their
// scripts, read from the catalog of the server the code names (see SQLServer.cs). Only what
// DBDataBaseSql, DBUtil and frmDBDiff call is here. A collection is read on first use and again
// after Refresh; Item(name, owner) takes the object of that owner, else the one of that name (so
// "dbo" finds a table whatever schema the server reports). Every object is a user object
// (SystemObject false): INFORMATION_SCHEMA lists those.
// Script() writes T-SQL from the catalog: CREATE TABLE with the columns (types, NULL/NOT NULL, and
// with SQLDMOScript_DRI_Defaults their defaults; identity and collation are not in
// INFORMATION_SCHEMA and are left out) followed, unless SQLDMOScript_NoDRI, by the primary and
// unique keys, checks and foreign keys as ALTER TABLE ... ADD CONSTRAINT; CREATE INDEX; procedures,
// functions, views, triggers, rules and defaults as sp_helptext gives their text;
// SQLDMOScript_Drop gives the matching DROP. Users, roles, full-text catalogs and types are
// scripted as the system procedures that make them (sp_grantdbaccess, sp_addrole,
// sp_fulltext_catalog, sp_addtype). Each script ends with a GO line. The ScriptFilePath and
// NewName arguments are not used (the code passes "").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace SQLDMO
{
	[Flags]
	public enum SQLDMO_SCRIPT_TYPE
	{
		SQLDMOScript_Drop = 1,
		SQLDMOScript_Default = 4,
		SQLDMOScript_NoDRI = 512,
		SQLDMOScript_DRI_Defaults = 0x2000000,
	}

	public enum SQLDMO_SCRIPT2_TYPE
	{
		SQLDMOScript2_Default = 0,
	}

	[Flags]
	public enum SQLDMO_INDEX_TYPE
	{
		SQLDMOIndex_DRIPrimaryKey = 2048,
	}

	public enum SQLDMO_KEY_TYPE
	{
		SQLDMOKey_Foreign = 3,
	}

	/// <summary>What every object of a collection has: its name and owner (schema).</summary>
	public abstract class DBObject
	{
		public string Name { get; internal set; }
		internal string Owner;

		internal string FullName
		{
			get { return Sql.Quote(Owner) + "." + Sql.Quote(Name); }
		}
	}

	/// <summary>A collection read from the catalog on first use.</summary>
	public abstract class DBObjects<T> : IEnumerable where T : DBObject
	{
		private readonly Func<List<T>> m_Read;
		private List<T> m_List;

		internal DBObjects(Func<List<T>> read)
		{
			m_Read = read;
		}

		private List<T> List
		{
			get
			{
				if (m_List == null)
					m_List = m_Read();
				return m_List;
			}
		}

		public int Count
		{
			get { return List.Count; }
		}

		/// <summary>Reads the collection again on its next use.</summary>
		public void Refresh(bool ReleaseMemberObjects)
		{
			m_List = null;
		}

		public T Item(string Name, string Owner = null)
		{
			foreach (T item in List)
				if (item.Name == Name && (string.IsNullOrEmpty(Owner) || string.Equals(item.Owner, Owner, StringComparison.OrdinalIgnoreCase)))
					return item;
			foreach (T item in List)
				if (string.Equals(item.Name, Name, StringComparison.OrdinalIgnoreCase))
					return item;
			throw new ArgumentException(string.Format("[SQL-DMO]The name '{0}' was not found in the {1} collection.", Name, GetType().Name));
		}

		public IEnumerator GetEnumerator()
		{
			return List.GetEnumerator();
		}
	}

	/// <summary>A collection the code only takes items from by name: the item is made on request and
	/// the server is asked when it is scripted.</summary>
	public abstract class NamedObjects<T> where T : DBObject
	{
		private readonly Func<string, string, T> m_Make;

		internal NamedObjects(Func<string, string, T> make)
		{
			m_Make = make;
		}

		public T Item(string Name, string Owner = null)
		{
			// Item never fails here: a name that does not exist still gives an object. SQL-DMO
			// raises an error for a missing member. Here any error comes only when Script queries
			// the server, and for users, roles and full-text catalogs not even then.
			return m_Make(Name, string.IsNullOrEmpty(Owner) ? "dbo" : Owner);
		}
	}

	public class Database
	{
		internal readonly Connection Connection;

		internal Database(Connection connection, string name)
		{
			Connection = connection;
			Name = name;
			Tables = new Tables(() => ReadObjects("SELECT TABLE_SCHEMA, TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_SCHEMA, TABLE_NAME",
				(o, n) => new Table(this, o, n)));
			Views = new Views(() => ReadObjects("SELECT TABLE_SCHEMA, TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'VIEW' ORDER BY TABLE_SCHEMA, TABLE_NAME",
				(o, n) => new View(this, o, n)));
			StoredProcedures = new StoredProcedures(() => ReadObjects("SELECT ROUTINE_SCHEMA, ROUTINE_NAME FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_TYPE = 'PROCEDURE' ORDER BY ROUTINE_SCHEMA, ROUTINE_NAME",
				(o, n) => new StoredProcedure(this, o, n)));
			UserDefinedFunctions = new UserDefinedFunctions((n, o) => new UserDefinedFunction(this, o, n));
			Rules = new Rules((n, o) => new Rule(this, o, n));
			Defaults = new Defaults((n, o) => new Default(this, o, n));
			UserDefinedDatatypes = new UserDefinedDatatypes((n, o) => new UserDefinedDatatype(this, o, n));
			Users = new Users((n, o) => new User(n));
			DatabaseRoles = new DatabaseRoles((n, o) => new DatabaseRole(n));
			FullTextCatalogs = new FullTextCatalogs((n, o) => new FullTextCatalog(n));
		}

		public string Name { get; private set; }
		public Tables Tables { get; private set; }
		public Views Views { get; private set; }
		public StoredProcedures StoredProcedures { get; private set; }
		public UserDefinedFunctions UserDefinedFunctions { get; private set; }
		public Rules Rules { get; private set; }
		public Defaults Defaults { get; private set; }
		public UserDefinedDatatypes UserDefinedDatatypes { get; private set; }
		public Users Users { get; private set; }
		public DatabaseRoles DatabaseRoles { get; private set; }
		public FullTextCatalogs FullTextCatalogs { get; private set; }

		internal DataTable Query(string sql, params object[] parameters)
		{
			return Connection.Query(Name, sql, false, parameters);
		}

		internal DataTable Procedure(string name, params object[] parameters)
		{
			return Connection.Query(Name, name, true, parameters);
		}

		/// <summary>The text of a procedure, view, trigger, rule or default, as sp_helptext gives it.</summary>
		internal string HelpText(DBObject obj)
		{
			StringBuilder text = new StringBuilder();
			foreach (DataRow row in Procedure("sp_helptext", "@objname", obj.FullName).Rows)
				text.Append(Convert.ToString(row[0]));
			return text.ToString();
		}

		private List<T> ReadObjects<T>(string sql, Func<string, string, T> make)
		{
			List<T> list = new List<T>();
			foreach (DataRow row in Query(sql).Rows)
				list.Add(make(Convert.ToString(row[0]), Convert.ToString(row[1])));
			return list;
		}
	}

	public class Tables : DBObjects<Table> { internal Tables(Func<List<Table>> read) : base(read) { } }
	public class Views : DBObjects<View> { internal Views(Func<List<View>> read) : base(read) { } }
	public class StoredProcedures : DBObjects<StoredProcedure> { internal StoredProcedures(Func<List<StoredProcedure>> read) : base(read) { } }
	public class Columns : DBObjects<Column> { internal Columns(Func<List<Column>> read) : base(read) { } }
	public class Indexes : DBObjects<Index> { internal Indexes(Func<List<Index>> read) : base(read) { } }
	public class Keys : DBObjects<Key> { internal Keys(Func<List<Key>> read) : base(read) { } }
	public class Checks : DBObjects<Check> { internal Checks(Func<List<Check>> read) : base(read) { } }
	public class Triggers : DBObjects<Trigger> { internal Triggers(Func<List<Trigger>> read) : base(read) { } }
	public class UserDefinedFunctions : NamedObjects<UserDefinedFunction> { internal UserDefinedFunctions(Func<string, string, UserDefinedFunction> make) : base(make) { } }
	public class Rules : NamedObjects<Rule> { internal Rules(Func<string, string, Rule> make) : base(make) { } }
	public class Defaults : NamedObjects<Default> { internal Defaults(Func<string, string, Default> make) : base(make) { } }
	public class UserDefinedDatatypes : NamedObjects<UserDefinedDatatype> { internal UserDefinedDatatypes(Func<string, string, UserDefinedDatatype> make) : base(make) { } }
	public class Users : NamedObjects<User> { internal Users(Func<string, string, User> make) : base(make) { } }
	public class DatabaseRoles : NamedObjects<DatabaseRole> { internal DatabaseRoles(Func<string, string, DatabaseRole> make) : base(make) { } }
	public class FullTextCatalogs : NamedObjects<FullTextCatalog> { internal FullTextCatalogs(Func<string, string, FullTextCatalog> make) : base(make) { } }

	/// <summary>The columns of an index (ListIndexedColumns).</summary>
	public class SQLObjectList : IEnumerable
	{
		private readonly List<Column> m_Columns;

		internal SQLObjectList(List<Column> columns)
		{
			m_Columns = columns;
		}

		public IEnumerator GetEnumerator()
		{
			return m_Columns.GetEnumerator();
		}
	}

	public class Table : DBObject
	{
		private readonly Database m_Database;

		internal Table(Database database, string owner, string name)
		{
			m_Database = database;
			Owner = owner;
			Name = name;
			Columns = new Columns(ReadColumns);
			Indexes = new Indexes(ReadIndexes);
			Keys = new Keys(ReadKeys);
			Checks = new Checks(ReadChecks);
			Triggers = new Triggers(ReadTriggers);
		}

		public bool SystemObject { get { return false; } }
		public Columns Columns { get; private set; }
		public Indexes Indexes { get; private set; }
		public Keys Keys { get; private set; }
		public Checks Checks { get; private set; }
		public Triggers Triggers { get; private set; }

		public string Script(SQLDMO_SCRIPT_TYPE ScriptType, string ScriptFilePath, string NewName, SQLDMO_SCRIPT2_TYPE Script2Type)
		{
			// The DROP here is bare. SQL-DMO guards its drop script with an existence test on
			// sysobjects. So this script fails on a database that lacks the table, and so does the
			// DROP of a TextObject.
			if (Sql.IsDrop(ScriptType))
				return Sql.Batch("DROP TABLE " + FullName);

			bool defaults = (ScriptType & SQLDMO_SCRIPT_TYPE.SQLDMOScript_DRI_Defaults) != 0;
			StringBuilder script = new StringBuilder();
			script.Append("CREATE TABLE ").Append(FullName).Append(" (").Append(Sql.NL);
			bool first = true;
			foreach (Column column in Columns)
			{
				if (!first)
					script.Append(" ,").Append(Sql.NL);
				first = false;
				script.Append('\t').Append(Sql.Quote(column.Name)).Append(' ').Append(column.DataType);
				// The default is written without its constraint name, so the server gives the
				// recreated default a generated name. SQL-DMO scripts the default under its own
				// name.
				if (defaults && column.DRIDefault.Text != null)
					script.Append(" DEFAULT ").Append(column.DRIDefault.Text);
				script.Append(column.AllowNulls ? " NULL" : " NOT NULL");
			}
			script.Append(Sql.NL).Append(')');
			string result = Sql.Batch(script.ToString());

			if ((ScriptType & SQLDMO_SCRIPT_TYPE.SQLDMOScript_NoDRI) == 0)
			{
				SQLDMO_SCRIPT_TYPE create = SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default;
				foreach (Index index in Indexes)
					if (index.IsConstraint)
						result += index.Script(create, string.Empty, Script2Type);
				foreach (Check check in Checks)
					result += check.Script(create, string.Empty, Script2Type);
				foreach (Key key in Keys)
					result += key.Script(create, string.Empty, Script2Type);
			}
			return result;
		}

		private List<Column> ReadColumns()
		{
			List<Column> list = new List<Column>();
			foreach (DataRow row in m_Database.Query(
				"SELECT COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE, IS_NULLABLE, COLUMN_DEFAULT " +
				"FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = @owner AND TABLE_NAME = @table ORDER BY ORDINAL_POSITION",
				"@owner", Owner, "@table", Name).Rows)
			{
				Column column = new Column(Convert.ToString(row["COLUMN_NAME"]));
				column.DataType = Sql.TypeText(Convert.ToString(row["DATA_TYPE"]), row["CHARACTER_MAXIMUM_LENGTH"], row["NUMERIC_PRECISION"], row["NUMERIC_SCALE"]);
				column.AllowNulls = string.Equals(Convert.ToString(row["IS_NULLABLE"]), "YES", StringComparison.OrdinalIgnoreCase);
				column.DRIDefault = new DRIDefault(this, column, row["COLUMN_DEFAULT"] == DBNull.Value ? null : Convert.ToString(row["COLUMN_DEFAULT"]));
				list.Add(column);
			}
			return list;
		}

		/// <summary>sp_helpindex: index_name, index_description ("clustered, unique, primary key
		/// located on PRIMARY"), index_keys ("a, b(-)", (-) marking a descending column).</summary>
		private List<Index> ReadIndexes()
		{
			List<Index> list = new List<Index>();
			foreach (DataRow row in m_Database.Procedure("sp_helpindex", "@objname", FullName).Rows)
			{
				string description = Convert.ToString(row["index_description"]).ToLowerInvariant();
				Index index = new Index(this, Convert.ToString(row["index_name"]));
				index.IsPrimaryKey = description.Contains("primary key");
				index.IsUniqueKey = description.Contains("unique key");
				index.IsUnique = description.Contains("unique");
				index.IsClustered = description.Contains("clustered") && !description.Contains("nonclustered");
				foreach (string key in Convert.ToString(row["index_keys"]).Split(','))
				{
					string column = key.Trim();
					bool descending = column.EndsWith("(-)");
					if (descending)
						column = column.Substring(0, column.Length - 3).TrimEnd();
					index.Keys.Add(new Column(column));
					index.Descending.Add(descending);
				}
				list.Add(index);
			}
			return list;
		}

		private List<Key> ReadKeys()
		{
			List<Key> list = new List<Key>();
			Key key = null;
			foreach (DataRow row in m_Database.Query(
				"SELECT rc.CONSTRAINT_NAME, rc.UPDATE_RULE, rc.DELETE_RULE, fk.COLUMN_NAME, " +
				"pk.TABLE_SCHEMA AS REFERENCED_SCHEMA, pk.TABLE_NAME AS REFERENCED_TABLE, pk.COLUMN_NAME AS REFERENCED_COLUMN " +
				"FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS rc " +
				"JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE fk ON fk.CONSTRAINT_SCHEMA = rc.CONSTRAINT_SCHEMA AND fk.CONSTRAINT_NAME = rc.CONSTRAINT_NAME " +
				"JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE pk ON pk.CONSTRAINT_SCHEMA = rc.UNIQUE_CONSTRAINT_SCHEMA AND pk.CONSTRAINT_NAME = rc.UNIQUE_CONSTRAINT_NAME " +
				"AND pk.ORDINAL_POSITION = fk.ORDINAL_POSITION " +
				"WHERE fk.TABLE_SCHEMA = @owner AND fk.TABLE_NAME = @table ORDER BY rc.CONSTRAINT_NAME, fk.ORDINAL_POSITION",
				"@owner", Owner, "@table", Name).Rows)
			{
				string name = Convert.ToString(row["CONSTRAINT_NAME"]);
				if (key == null || key.Name != name)
				{
					key = new Key(this, name);
					key.ReferencedTable = Sql.Quote(Convert.ToString(row["REFERENCED_SCHEMA"])) + "." + Sql.Quote(Convert.ToString(row["REFERENCED_TABLE"]));
					key.UpdateRule = Convert.ToString(row["UPDATE_RULE"]);
					key.DeleteRule = Convert.ToString(row["DELETE_RULE"]);
					list.Add(key);
				}
				key.Columns.Add(Convert.ToString(row["COLUMN_NAME"]));
				key.ReferencedColumns.Add(Convert.ToString(row["REFERENCED_COLUMN"]));
			}
			return list;
		}

		private List<Check> ReadChecks()
		{
			List<Check> list = new List<Check>();
			foreach (DataRow row in m_Database.Query(
				"SELECT tc.CONSTRAINT_NAME, cc.CHECK_CLAUSE FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc " +
				"JOIN INFORMATION_SCHEMA.CHECK_CONSTRAINTS cc ON cc.CONSTRAINT_SCHEMA = tc.CONSTRAINT_SCHEMA AND cc.CONSTRAINT_NAME = tc.CONSTRAINT_NAME " +
				"WHERE tc.TABLE_SCHEMA = @owner AND tc.TABLE_NAME = @table AND tc.CONSTRAINT_TYPE = 'CHECK' ORDER BY tc.CONSTRAINT_NAME",
				"@owner", Owner, "@table", Name).Rows)
				list.Add(new Check(this, Convert.ToString(row["CONSTRAINT_NAME"]), Convert.ToString(row["CHECK_CLAUSE"])));
			return list;
		}

		private List<Trigger> ReadTriggers()
		{
			List<Trigger> list = new List<Trigger>();
			foreach (DataRow row in m_Database.Procedure("sp_helptrigger", "@tabname", FullName).Rows)
				list.Add(new Trigger(m_Database, Owner, Convert.ToString(row["trigger_name"])));
			return list;
		}

		internal string AlterTable(string action)
		{
			return Sql.Batch("ALTER TABLE " + FullName + " " + action);
		}
	}

	public class Column : DBObject
	{
		internal Column(string name)
		{
			Name = name;
		}

		internal string DataType;
		internal bool AllowNulls;

		public DRIDefault DRIDefault { get; internal set; }
	}

	/// <summary>A column's default: Text is its expression, null when the column has none.</summary>
	public class DRIDefault
	{
		private readonly Table m_Table;
		private readonly Column m_Column;

		internal DRIDefault(Table table, Column column, string text)
		{
			m_Table = table;
			m_Column = column;
			Text = text;
		}

		public string Text { get; private set; }

		/// <summary>The default's own name is not in INFORMATION_SCHEMA, so the drop finds it on the
		/// server it runs on.</summary>
		public string Script(SQLDMO_SCRIPT_TYPE ScriptType, string ScriptFilePath, SQLDMO_SCRIPT2_TYPE Script2Type)
		{
			if (!Sql.IsDrop(ScriptType))
				return m_Table.AlterTable("ADD DEFAULT " + Text + " FOR " + Sql.Quote(m_Column.Name));
			return Sql.Batch(
				"DECLARE @name sysname" + Sql.NL +
				"SELECT @name = d.name FROM sysobjects d JOIN syscolumns c ON c.cdefault = d.id" + Sql.NL +
				"WHERE c.id = OBJECT_ID(" + Sql.Literal(m_Table.FullName) + ") AND c.name = " + Sql.Literal(m_Column.Name) + Sql.NL +
				"IF @name IS NOT NULL EXEC (N'ALTER TABLE " + m_Table.FullName.Replace("'", "''") + " DROP CONSTRAINT [' + @name + N']')");
		}
	}

	public class Index : DBObject
	{
		private readonly Table m_Table;
		internal readonly List<Column> Keys = new List<Column>();
		internal readonly List<bool> Descending = new List<bool>();
		internal bool IsPrimaryKey, IsUniqueKey, IsUnique, IsClustered;

		internal Index(Table table, string name)
		{
			m_Table = table;
			Name = name;
		}

		internal bool IsConstraint
		{
			get { return IsPrimaryKey || IsUniqueKey; }
		}

		public SQLDMO_INDEX_TYPE Type
		{
			// Only the primary-key bit is ever set. SQL-DMO also sets bits in Type for clustered,
			// unique and unique-key indexes, so a test for any of those is false here.
			get { return IsPrimaryKey ? SQLDMO_INDEX_TYPE.SQLDMOIndex_DRIPrimaryKey : 0; }
		}

		public SQLObjectList ListIndexedColumns()
		{
			return new SQLObjectList(Keys);
		}

		public string Script(SQLDMO_SCRIPT_TYPE ScriptType, string ScriptFilePath, SQLDMO_SCRIPT2_TYPE Script2Type)
		{
			if (Sql.IsDrop(ScriptType))
				return IsConstraint
					? m_Table.AlterTable("DROP CONSTRAINT " + Sql.Quote(Name))
					: Sql.Batch("DROP INDEX " + Sql.Quote(m_Table.Name) + "." + Sql.Quote(Name));

			List<string> columns = new List<string>();
			for (int i = 0; i < Keys.Count; i++)
				columns.Add(Sql.Quote(Keys[i].Name) + (Descending[i] ? " DESC" : string.Empty));
			string kind = IsClustered ? "CLUSTERED" : "NONCLUSTERED";
			if (IsConstraint)
				return m_Table.AlterTable("ADD CONSTRAINT " + Sql.Quote(Name) + (IsPrimaryKey ? " PRIMARY KEY " : " UNIQUE ") + kind + Sql.ColumnList(columns));
			// No filegroup or fill factor is written, so the index is created on the default
			// filegroup. SQL-DMO scripts the index's ON filegroup and its fill factor when one is
			// set.
			return Sql.Batch("CREATE " + (IsUnique ? "UNIQUE " : string.Empty) + kind + " INDEX " + Sql.Quote(Name) +
				" ON " + m_Table.FullName + Sql.ColumnList(columns));
		}
	}

	/// <summary>A foreign key (the Keys collection holds only those).</summary>
	public class Key : DBObject
	{
		private readonly Table m_Table;
		internal readonly List<string> Columns = new List<string>();
		internal readonly List<string> ReferencedColumns = new List<string>();
		internal string ReferencedTable, UpdateRule, DeleteRule;

		internal Key(Table table, string name)
		{
			m_Table = table;
			Name = name;
		}

		public SQLDMO_KEY_TYPE Type
		{
			// The Keys collection of SQL-DMO also holds primary and unique keys, typed
			// SQLDMOKey_Primary or SQLDMOKey_Unique. Here those keys appear only among the
			// Indexes, so every Key is foreign.
			get { return SQLDMO_KEY_TYPE.SQLDMOKey_Foreign; }
		}

		public string Script(SQLDMO_SCRIPT_TYPE ScriptType, string ScriptFilePath, SQLDMO_SCRIPT2_TYPE Script2Type)
		{
			if (Sql.IsDrop(ScriptType))
				return m_Table.AlterTable("DROP CONSTRAINT " + Sql.Quote(Name));
			StringBuilder action = new StringBuilder();
			action.Append("ADD CONSTRAINT ").Append(Sql.Quote(Name)).Append(" FOREIGN KEY").Append(Sql.ColumnList(Columns.ConvertAll(Sql.Quote)));
			action.Append(" REFERENCES ").Append(ReferencedTable).Append(Sql.ColumnList(ReferencedColumns.ConvertAll(Sql.Quote)));
			if (!string.IsNullOrEmpty(DeleteRule) && DeleteRule != "NO ACTION")
				action.Append(" ON DELETE ").Append(DeleteRule);
			if (!string.IsNullOrEmpty(UpdateRule) && UpdateRule != "NO ACTION")
				action.Append(" ON UPDATE ").Append(UpdateRule);
			return m_Table.AlterTable(action.ToString());
		}
	}

	public class Check : DBObject
	{
		private readonly Table m_Table;
		private readonly string m_Clause;

		internal Check(Table table, string name, string clause)
		{
			m_Table = table;
			Name = name;
			m_Clause = clause.Trim();
		}

		public string Script(SQLDMO_SCRIPT_TYPE ScriptType, string ScriptFilePath, SQLDMO_SCRIPT2_TYPE Script2Type)
		{
			if (Sql.IsDrop(ScriptType))
				return m_Table.AlterTable("DROP CONSTRAINT " + Sql.Quote(Name));
			string clause = m_Clause.StartsWith("(") ? m_Clause : "(" + m_Clause + ")";
			return m_Table.AlterTable("ADD CONSTRAINT " + Sql.Quote(Name) + " CHECK " + clause);
		}
	}

	/// <summary>An object scripted from its text (sp_helptext) and dropped with DROP kind.</summary>
	public abstract class TextObject : DBObject
	{
		private readonly Database m_Database;
		private readonly string m_Kind;

		internal TextObject(Database database, string owner, string name, string kind)
		{
			m_Database = database;
			Owner = owner;
			Name = name;
			m_Kind = kind;
		}

		public string Script(SQLDMO_SCRIPT_TYPE ScriptType, string ScriptFilePath, SQLDMO_SCRIPT2_TYPE Script2Type)
		{
			if (Sql.IsDrop(ScriptType))
				return Sql.Batch("DROP " + m_Kind + " " + FullName);
			return Sql.Batch(m_Database.HelpText(this).TrimEnd());
		}
	}

	public class StoredProcedure : TextObject
	{
		internal StoredProcedure(Database database, string owner, string name) : base(database, owner, name, "PROCEDURE") { }
		public bool SystemObject { get { return false; } }
	}

	public class View : TextObject
	{
		internal View(Database database, string owner, string name) : base(database, owner, name, "VIEW") { }
		public bool SystemObject { get { return false; } }
	}

	public class Trigger : TextObject
	{
		internal Trigger(Database database, string owner, string name) : base(database, owner, name, "TRIGGER") { }
	}

	public class UserDefinedFunction : TextObject
	{
		internal UserDefinedFunction(Database database, string owner, string name) : base(database, owner, name, "FUNCTION") { }
	}

	public class Rule : TextObject
	{
		internal Rule(Database database, string owner, string name) : base(database, owner, name, "RULE") { }
	}

	public class Default : TextObject
	{
		internal Default(Database database, string owner, string name) : base(database, owner, name, "DEFAULT") { }
	}

	/// <summary>A user-defined data type: its base type from INFORMATION_SCHEMA.DOMAINS.</summary>
	public class UserDefinedDatatype : DBObject
	{
		private readonly Database m_Database;

		internal UserDefinedDatatype(Database database, string owner, string name)
		{
			m_Database = database;
			Owner = owner;
			Name = name;
		}

		public string Script(SQLDMO_SCRIPT_TYPE ScriptType, string ScriptFilePath, SQLDMO_SCRIPT2_TYPE Script2Type)
		{
			if (Sql.IsDrop(ScriptType))
				return Sql.Batch("EXEC sp_droptype " + Sql.Literal(Name));
			DataTable domain = m_Database.Query(
				"SELECT DOMAIN_SCHEMA, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE " +
				"FROM INFORMATION_SCHEMA.DOMAINS WHERE DOMAIN_NAME = @name ORDER BY DOMAIN_SCHEMA",
				"@name", Name);
			if (domain.Rows.Count == 0)
				throw new ArgumentException(string.Format("[SQL-DMO]The name '{0}' was not found in the UserDefinedDatatypes collection.", Name));
			DataRow row = domain.Rows[0];
			foreach (DataRow r in domain.Rows)
				if (string.Equals(Convert.ToString(r["DOMAIN_SCHEMA"]), Owner, StringComparison.OrdinalIgnoreCase))
					row = r;
			string type = Sql.TypeText(Convert.ToString(row["DATA_TYPE"]), row["CHARACTER_MAXIMUM_LENGTH"], row["NUMERIC_PRECISION"], row["NUMERIC_SCALE"]);
			// The nullability argument of sp_addtype is left out, so the type takes the server's
			// default. SQL-DMO's script passes the type's NULL or NOT NULL setting.
			return Sql.Batch("EXEC sp_addtype " + Sql.Literal(Name) + ", " + Sql.Literal(type));
		}
	}

	/// <summary>An object scripted as the system procedures that add and drop it.</summary>
	public abstract class ProcedureScriptedObject : DBObject
	{
		private readonly string m_Create, m_Drop;

		internal ProcedureScriptedObject(string name, string create, string drop)
		{
			Name = name;
			m_Create = create;
			m_Drop = drop;
		}

		public string Script(SQLDMO_SCRIPT_TYPE ScriptType, string ScriptFilePath, SQLDMO_SCRIPT2_TYPE Script2Type)
		{
			return Sql.Batch(Sql.IsDrop(ScriptType) ? m_Drop : m_Create);
		}
	}

	public class User : ProcedureScriptedObject
	{
		/// <summary>
		/// The login is taken to be the user's own name. SQL-DMO scripts the user's Login property,
		/// so a user mapped to a login of another name gets a script here for a login named like
		/// the user.
		/// </summary>
		internal User(string name)
			: base(name, "EXEC sp_grantdbaccess " + Sql.Literal(name) + ", " + Sql.Literal(name), "EXEC sp_revokedbaccess " + Sql.Literal(name)) { }
	}

	public class DatabaseRole : ProcedureScriptedObject
	{
		internal DatabaseRole(string name)
			: base(name, "EXEC sp_addrole " + Sql.Literal(name), "EXEC sp_droprole " + Sql.Literal(name)) { }
	}

	public class FullTextCatalog : ProcedureScriptedObject
	{
		internal FullTextCatalog(string name)
			: base(name, "EXEC sp_fulltext_catalog " + Sql.Literal(name) + ", N'create'", "EXEC sp_fulltext_catalog " + Sql.Literal(name) + ", N'drop'") { }
	}

	internal static class Sql
	{
		public const string NL = "\r\n";

		public static bool IsDrop(SQLDMO_SCRIPT_TYPE type)
		{
			return (type & SQLDMO_SCRIPT_TYPE.SQLDMOScript_Drop) != 0;
		}

		public static string Quote(string name)
		{
			return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
		}

		public static string Literal(string text)
		{
			return "N'" + (text ?? string.Empty).Replace("'", "''") + "'";
		}

		public static string Batch(string statement)
		{
			return statement + NL + "GO" + NL;
		}

		public static string ColumnList(List<string> columns)
		{
			return NL + "(" + NL + "\t" + string.Join("," + NL + "\t", columns.ToArray()) + NL + ")";
		}

		/// <summary>varchar (50), nvarchar (max), decimal (18, 2), int ...</summary>
		public static string TypeText(string dataType, object length, object precision, object scale)
		{
			switch (dataType.ToLowerInvariant())
			{
				case "char":
				case "varchar":
				case "nchar":
				case "nvarchar":
				case "binary":
				case "varbinary":
					if (length == DBNull.Value || length == null)
						return dataType;
					int n = Convert.ToInt32(length);
					return dataType + " (" + (n < 0 ? "max" : n.ToString()) + ")";
				case "decimal":
				case "numeric":
					return dataType + " (" + Convert.ToInt32(precision) + ", " + Convert.ToInt32(scale) + ")";
				default:
					return dataType;
			}
		}
	}
}
