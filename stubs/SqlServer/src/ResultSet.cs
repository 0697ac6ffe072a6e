// Stand-in for SQL Server, keeping its databases in PostgreSQL: a result set as the stand-in sends
// it — named columns of SQL Server types, and rows. Handlers build them by hand or from a
// PostgreSQL reader; the TDS writer turns them into COLMETADATA and ROW tokens.
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace SqlServerStandIn
{
	public enum SqlType
	{
		Int, BigInt, SmallInt, TinyInt, Bit, NVarChar, DateTime, VarBinary, UniqueIdentifier, Float, Real, Decimal
	}

	public class Column
	{
		public string Name;
		public SqlType Type;
		public byte Precision = 38;
		public byte Scale;

		public Column(string name, SqlType type)
		{
			Name = name;
			Type = type;
		}
	}

	public class ResultSet
	{
		public readonly List<Column> Columns = new List<Column>();
		public readonly List<object[]> Rows = new List<object[]>();

		public ResultSet() { }

		/// <summary>Columns given as name/type pairs: ("DB_NAME", SqlType.NVarChar, ...).</summary>
		public ResultSet(params object[] nameTypePairs)
		{
			for (int i = 0; i + 1 < nameTypePairs.Length; i += 2)
				Columns.Add(new Column((string)nameTypePairs[i], (SqlType)nameTypePairs[i + 1]));
		}

		public ResultSet AddRow(params object[] values)
		{
			Rows.Add(values);
			return this;
		}

		/// <summary>
		/// Reads the current result of a PostgreSQL reader. Column names pass through
		/// <paramref name="rename"/> (may be null), e.g. to give repository columns their SQL Server case.
		/// </summary>
		public static ResultSet FromReader(DbDataReader reader, Func<string, string> rename = null)
		{
			var rs = new ResultSet();
			for (int i = 0; i < reader.FieldCount; i++)
			{
				string name = reader.GetName(i);
				if (name == "?column?")
					name = string.Empty;    // SQL Server names an unnamed expression ""
				if (rename != null)
					name = rename(name);
				rs.Columns.Add(new Column(name, TypeOf(reader.GetFieldType(i))));
			}
			while (reader.Read())
			{
				object[] row = new object[reader.FieldCount];
				for (int i = 0; i < row.Length; i++)
				{
					try { row[i] = reader.GetValue(i); }
					catch (Exception) { row[i] = reader.GetProviderSpecificValue(i)?.ToString(); }
				}
				rs.Rows.Add(row);
			}
			return rs;
		}

		public static SqlType TypeOf(Type t)
		{
			if (t == typeof(int)) return SqlType.Int;
			if (t == typeof(long)) return SqlType.BigInt;
			if (t == typeof(short)) return SqlType.SmallInt;
			if (t == typeof(byte)) return SqlType.TinyInt;
			if (t == typeof(bool)) return SqlType.Bit;
			if (t == typeof(DateTime) || t == typeof(DateTimeOffset)) return SqlType.DateTime;
			if (t == typeof(byte[])) return SqlType.VarBinary;
			if (t == typeof(Guid)) return SqlType.UniqueIdentifier;
			if (t == typeof(double)) return SqlType.Float;
			if (t == typeof(float)) return SqlType.Real;
			if (t == typeof(decimal)) return SqlType.Decimal;
			return SqlType.NVarChar;
		}
	}
}
