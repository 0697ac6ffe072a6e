// Stand-in for SQL Server, keeping its databases in PostgreSQL: builds the server's answer tokens
// (TDS 7.4): LOGINACK, ENVCHANGE, INFO/ERROR, COLMETADATA/ROW, RETURNSTATUS, RETURNVALUE,
// DONE/DONEPROC/DONEINPROC. Strings go out as nvarchar(max) (PLP), binaries as varbinary(max).
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn.Tds
{
	/// <summary>
	/// Builds answer tokens in a memory buffer taken with ToArray; a length-prefixed token is first
	/// built in a separate writer so its USHORT size is known. Unlike SQL Server, every result
	/// column is declared nullable with user type 0, and date values all go out as datetime.
	/// </summary>
	public static class DoneStatus
	{
		public const ushort Final = 0x0000;
		public const ushort More = 0x0001;
		public const ushort Error = 0x0002;
		public const ushort Count = 0x0010;
		public const ushort Attention = 0x0020;
	}

	public class TdsWriter
	{
		readonly MemoryStream m_buffer = new MemoryStream();

		// SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, case-insensitive, sort id 52.
		public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		public const string ServerName = "SqlServerStandIn";

		public byte[] ToArray() { return m_buffer.ToArray(); }
		public int Length { get { return (int)m_buffer.Length; } }

		public void Byte(byte b) { m_buffer.WriteByte(b); }
		public void Bytes(byte[] b) { m_buffer.Write(b, 0, b.Length); }
		public void UShort(int v) { Bytes(BitConverter.GetBytes((ushort)v)); }
		public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
		public void UInt(uint v) { Bytes(BitConverter.GetBytes(v)); }
		public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
		public void ULong(ulong v) { Bytes(BitConverter.GetBytes(v)); }
		public void Unicode(string s) { Bytes(Encoding.Unicode.GetBytes(s ?? string.Empty)); }
		public void BVarChar(string s) { s = s ?? string.Empty; if (s.Length > 255) s = s.Substring(0, 255); Byte((byte)s.Length); Unicode(s); }
		public void USVarChar(string s) { s = s ?? string.Empty; UShort(s.Length); Unicode(s); }

		/// <summary>Writes a token whose body starts with a USHORT length.</summary>
		void LengthPrefixed(byte token, Action<TdsWriter> body)
		{
			var inner = new TdsWriter();
			body(inner);
			byte[] b = inner.ToArray();
			Byte(token);
			UShort(b.Length);
			Bytes(b);
		}

		public void EnvChange(byte type, string newValue, string oldValue)
		{
			LengthPrefixed(0xE3, w => { w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue); });
		}

		public void EnvChangeCollation()
		{
			LengthPrefixed(0xE3, w => { w.Byte(7); w.Byte((byte)Collation.Length); w.Bytes(Collation); w.Byte(0); });
		}

		public void LoginAck()
		{
			LengthPrefixed(0xAD, w =>
			{
				w.Byte(1);                               // SQL_TSQL
				w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });   // TDS 7.4
				w.BVarChar("Microsoft SQL Server");
				// The version is fixed, where SQL Server reports its own build.
				w.Bytes(new byte[] { 11, 0, 0x08, 0x34 }); // 11.0.2100
			});
		}

		public void FeatureExtAck()
		{
			// Only the terminator is sent, acknowledging no feature, where SQL Server acknowledges
			// each requested feature it supports.
			Byte(0xAE);
			Byte(0xFF);
		}

		public void Info(int number, string message, byte severity = 0)
		{
			Message(0xAB, number, message, severity, string.Empty);
		}

		public void Error(int number, string message, byte severity, string procName)
		{
			Message(0xAA, number, message, severity, procName);
		}

		void Message(byte token, int number, string message, byte severity, string procName)
		{
			if (message != null && message.Length > 4000)
				message = message.Substring(0, 4000);
			LengthPrefixed(token, w =>
			{
				w.Int(number);
				// State and line number are fixed at 1, where SQL Server reports the real ones.
				w.Byte(1);            // state
				w.Byte(severity);
				w.USVarChar(message);
				w.BVarChar(ServerName);
				w.BVarChar(procName);
				w.Int(1);             // line number
			});
		}

		public const ushort CommandSelect = 0xC1;
		public const ushort CommandUpdate = 0xC5;
		public const ushort CommandExecute = 0xE0;

		/// <summary>DONE-type token; SqlClient counts rows affected only when the command is not SELECT.</summary>
		public void Done(byte token, ushort status, long rowCount, ushort command)
		{
			Byte(token);
			UShort(status);
			UShort(command);
			Long(rowCount);
		}

		public void Done(byte token, ushort status, long rowCount)
		{
			Done(token, status, rowCount, token == 0xFD ? CommandSelect : CommandExecute);
		}

		public void Done(ushort status, long rowCount) { Done(0xFD, status, rowCount); }
		public void DoneProc(ushort status, long rowCount) { Done(0xFE, status, rowCount); }
		public void DoneInProc(ushort status, long rowCount) { Done(0xFF, status, rowCount); }

		public void ReturnStatus(int value)
		{
			Byte(0x79);
			Int(value);
		}

		/// <summary>RETURNVALUE of an OUTPUT parameter.</summary>
		public void ReturnValue(int ordinal, string name, object value)
		{
			var col = new Column(name, SqlServerStandIn.ResultSet.TypeOf(value == null || value is DBNull ? typeof(string) : value.GetType()));
			Byte(0xAC);
			UShort(ordinal);
			BVarChar(name);
			Byte(0x01);
			UInt(0);
			UShort(0x0001);
			TypeInfo(col);
			Value(col, value);
		}

		public void Results(ResultSet rs)
		{
			// Scale is the largest among the row values, capped at 18, rather than the declared
			// scale SQL Server would send.
			foreach (Column c in rs.Columns)
				if (c.Type == SqlType.Decimal)
					c.Scale = DecimalScale(rs, rs.Columns.IndexOf(c));

			Byte(0x81);
			UShort(rs.Columns.Count);
			foreach (Column c in rs.Columns)
			{
				UInt(0);              // user type
				UShort(0x0001);       // nullable
				TypeInfo(c);
				BVarChar(c.Name);
			}
			foreach (object[] row in rs.Rows)
			{
				Byte(0xD1);
				for (int i = 0; i < rs.Columns.Count; i++)
					Value(rs.Columns[i], i < row.Length ? row[i] : null);
			}
		}

		static byte DecimalScale(ResultSet rs, int index)
		{
			int scale = 0;
			foreach (object[] row in rs.Rows)
				if (index < row.Length && row[index] is decimal)
					scale = Math.Max(scale, (decimal.GetBits((decimal)row[index])[3] >> 16) & 0xFF);
			return (byte)Math.Min(scale, 18);
		}

		void TypeInfo(Column c)
		{
			switch (c.Type)
			{
				case SqlType.Int: Byte(0x26); Byte(4); break;
				case SqlType.BigInt: Byte(0x26); Byte(8); break;
				case SqlType.SmallInt: Byte(0x26); Byte(2); break;
				case SqlType.TinyInt: Byte(0x26); Byte(1); break;
				case SqlType.Bit: Byte(0x68); Byte(1); break;
				case SqlType.Float: Byte(0x6D); Byte(8); break;
				case SqlType.Real: Byte(0x6D); Byte(4); break;
				case SqlType.DateTime: Byte(0x6F); Byte(8); break;
				case SqlType.UniqueIdentifier: Byte(0x24); Byte(16); break;
				case SqlType.Decimal: Byte(0x6A); Byte(17); Byte(c.Precision); Byte(c.Scale); break;
				case SqlType.VarBinary: Byte(0xA5); UShort(0xFFFF); break;
				default: Byte(0xE7); UShort(0xFFFF); Bytes(Collation); break;
			}
		}

		void Value(Column c, object v)
		{
			bool isNull = v == null || v is DBNull;
			switch (c.Type)
			{
				case SqlType.Int:
				case SqlType.BigInt:
				case SqlType.SmallInt:
				case SqlType.TinyInt:
				{
					if (isNull) { Byte(0); break; }
					long l = Convert.ToInt64(v);
					switch (c.Type)
					{
						case SqlType.Int: Byte(4); Int((int)l); break;
						case SqlType.BigInt: Byte(8); Long(l); break;
						case SqlType.SmallInt: Byte(2); UShort((ushort)(short)l); break;
						default: Byte(1); Byte((byte)l); break;
					}
					break;
				}
				case SqlType.Bit:
					if (isNull) Byte(0); else { Byte(1); Byte((byte)(Convert.ToBoolean(v) ? 1 : 0)); }
					break;
				case SqlType.Float:
					if (isNull) Byte(0); else { Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); }
					break;
				case SqlType.Real:
					if (isNull) Byte(0); else { Byte(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); }
					break;
				case SqlType.DateTime:
				{
					if (isNull) { Byte(0); break; }
					// A DateTimeOffset becomes this machine's local time, and values below the
					// datetime minimum are raised to it, where SQL Server would send
					// datetimeoffset or datetime2 values as stored.
					DateTime d = v is DateTimeOffset ? ((DateTimeOffset)v).LocalDateTime : Convert.ToDateTime(v);
					var origin = new DateTime(1900, 1, 1);
					if (d < new DateTime(1753, 1, 1)) d = new DateTime(1753, 1, 1);
					int days = (int)Math.Floor((d - origin).TotalDays);
					double ms = (d - origin.AddDays(days)).TotalMilliseconds;
					uint ticks = (uint)Math.Round(ms * 3 / 10);
					if (ticks >= 25920000) { days++; ticks = 0; }
					Byte(8); Int(days); UInt(ticks);
					break;
				}
				case SqlType.UniqueIdentifier:
					if (isNull) Byte(0); else { Byte(16); Bytes(v is Guid ? ((Guid)v).ToByteArray() : new Guid(v.ToString()).ToByteArray()); }
					break;
				case SqlType.Decimal:
				{
					if (isNull) { Byte(0); break; }
					decimal m = Math.Round(Convert.ToDecimal(v), c.Scale);
					decimal scaled = Math.Abs(m);
					for (int i = 0; i < c.Scale; i++) scaled *= 10;
					scaled = decimal.Truncate(scaled);
					int[] bits = decimal.GetBits(scaled);
					Byte(17); Byte((byte)(m < 0 ? 0 : 1));
					Int(bits[0]); Int(bits[1]); Int(bits[2]); Int(0);
					break;
				}
				case SqlType.VarBinary:
					Plp(isNull ? null : (v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString())));
					break;
				default:
					Plp(isNull ? null : Encoding.Unicode.GetBytes(Text(v)));
					break;
			}
		}

		static string Text(object v)
		{
			if (v is bool) return (bool)v ? "1" : "0";
			if (v is IFormattable) return ((IFormattable)v).ToString(null, System.Globalization.CultureInfo.InvariantCulture);
			if (v is Array && !(v is byte[]))
			{
				var sb = new StringBuilder("{");
				foreach (object o in (Array)v) { if (sb.Length > 1) sb.Append(','); sb.Append(o); }
				return sb.Append('}').ToString();
			}
			return v.ToString();
		}

		void Plp(byte[] b)
		{
			if (b == null)
			{
				ULong(0xFFFFFFFFFFFFFFFF);
				return;
			}
			ULong((ulong)b.Length);
			if (b.Length > 0)
			{
				Int(b.Length);
				Bytes(b);
			}
			Int(0);
		}
	}
}
