// Stand-in for SQL Server, keeping its databases in PostgreSQL: reads the client's messages —
// little-endian numbers, TDS strings, and the parameters of an RPC request (TYPE_INFO and value) for
// the types SqlClient sends: int/bigint/smallint/tinyint, bit, nvarchar/varchar/nchar/char (also
// MAX), ntext/text, varbinary/binary/image, datetime/smalldatetime/date/datetime2, uniqueidentifier,
// decimal/numeric, float/real, money.
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn.Tds
{
	/// <summary>
	/// Reads little-endian values from one received message through a cursor that each instance
	/// read moves forward, throwing InvalidDataException when too few bytes remain; Parameter reads
	/// the name, status and type byte, then TypedValue turns the TYPE_INFO and value into a .NET
	/// object or DBNull. Unlike SQL Server, which also takes table-valued and sql_variant
	/// parameters, any type code not handled here gives error 8016.
	/// </summary>
	public class TdsReader
	{
		readonly byte[] m_data;
		int m_pos;

		// varchar/text parameters are encoded by the client in the server's default collation,
		// which this stand-in announces as SQL_Latin1_General_CP1_CI_AS (code page 1252).
		static readonly Encoding s_ansi = GetAnsi();

		static Encoding GetAnsi()
		{
			try { return Encoding.GetEncoding(1252); }
			catch { return Encoding.GetEncoding("iso-8859-1"); }
		}

		public TdsReader(byte[] data, int pos = 0)
		{
			m_data = data;
			m_pos = pos;
		}

		public int Position { get { return m_pos; } set { m_pos = value; } }
		public bool AtEnd { get { return m_pos >= m_data.Length; } }
		public int Remaining { get { return m_data.Length - m_pos; } }

		public byte Byte() { Need(1); return m_data[m_pos++]; }
		public ushort UShort() { Need(2); ushort v = BitConverter.ToUInt16(m_data, m_pos); m_pos += 2; return v; }
		public short Short() { Need(2); short v = BitConverter.ToInt16(m_data, m_pos); m_pos += 2; return v; }
		public int Int() { Need(4); int v = BitConverter.ToInt32(m_data, m_pos); m_pos += 4; return v; }
		public uint UInt() { Need(4); uint v = BitConverter.ToUInt32(m_data, m_pos); m_pos += 4; return v; }
		public long Long() { Need(8); long v = BitConverter.ToInt64(m_data, m_pos); m_pos += 8; return v; }
		public ulong ULong() { Need(8); ulong v = BitConverter.ToUInt64(m_data, m_pos); m_pos += 8; return v; }
		public byte[] Bytes(int n) { Need(n); byte[] b = new byte[n]; Buffer.BlockCopy(m_data, m_pos, b, 0, n); m_pos += n; return b; }
		public void Skip(int n) { Need(n); m_pos += n; }

		/// <summary>UCS-2 text of a given number of characters.</summary>
		public string Unicode(int chars) { Need(chars * 2); string s = Encoding.Unicode.GetString(m_data, m_pos, chars * 2); m_pos += chars * 2; return s; }
		public string BVarChar() { return Unicode(Byte()); }

		void Need(int n)
		{
			if (n < 0 || m_pos + n > m_data.Length)
				throw new InvalidDataException("TDS message ends too early");
		}

		/// <summary>UCS-2 text at an offset of the message (LOGIN7's offset/length pairs).</summary>
		public static string UnicodeAt(byte[] data, int offset, int chars)
		{
			if (chars == 0 || offset + chars * 2 > data.Length)
				return string.Empty;
			return Encoding.Unicode.GetString(data, offset, chars * 2);
		}

		/// <summary>One RPC parameter: name, status flags, TYPE_INFO and value (DBNull for NULL).</summary>
		public RpcParameter Parameter()
		{
			var p = new RpcParameter();
			p.Name = BVarChar();
			p.Status = Byte();
			byte type = Byte();
			p.TypeCode = type;
			p.Value = TypedValue(type);
			return p;
		}

		object TypedValue(byte type)
		{
			switch (type)
			{
				// fixed-length types
				case 0x1F: return DBNull.Value;                          // NULL
				case 0x30: return (int)Byte();                           // tinyint
				case 0x32: return Byte() != 0;                           // bit
				case 0x34: return (int)Short();                          // smallint
				case 0x38: return Int();                                 // int
				case 0x7F: return Long();                                // bigint
				case 0x3B: return (double)BitConverter.ToSingle(Bytes(4), 0);  // real
				case 0x3E: return BitConverter.ToDouble(Bytes(8), 0);   // float
				case 0x3D: return DateTimeValue(8);                      // datetime
				case 0x3A: return DateTimeValue(4);                      // smalldatetime
				case 0x3C: return MoneyValue(8);                         // money
				case 0x7A: return MoneyValue(4);                         // smallmoney

				// BYTELEN types
				case 0x26: { Byte(); int n = Byte(); return n == 0 ? DBNull.Value : IntValue(n); }
				case 0x68: { Byte(); int n = Byte(); return n == 0 ? (object)DBNull.Value : Byte() != 0; }
				case 0x6D: { Byte(); int n = Byte(); if (n == 0) return DBNull.Value; return n == 4 ? (double)BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0); }
				case 0x6E: { Byte(); int n = Byte(); return n == 0 ? (object)DBNull.Value : MoneyValue(n); }
				case 0x6F: { Byte(); int n = Byte(); return n == 0 ? (object)DBNull.Value : DateTimeValue(n); }
				case 0x24: { Byte(); int n = Byte(); return n == 0 ? (object)DBNull.Value : new Guid(Bytes(16)); }
				case 0x6A:
				case 0x6C:
				{
					Byte(); Byte(); int scale = Byte();
					int n = Byte();
					return n == 0 ? (object)DBNull.Value : DecimalValue(n, scale);
				}
				case 0x28: { int n = Byte(); return n == 0 ? (object)DBNull.Value : DateValue(); }
				case 0x29: { int scale = Byte(); int n = Byte(); return n == 0 ? (object)DBNull.Value : TimeValue(n, scale); }
				case 0x2A: { int scale = Byte(); int n = Byte(); if (n == 0) return DBNull.Value; TimeSpan t = TimeValue(n - 3, scale); return DateValue().Add(t); }
				case 0x2B: { int scale = Byte(); int n = Byte(); if (n == 0) return DBNull.Value; TimeSpan t = TimeValue(n - 5, scale); DateTime d = DateValue().Add(t); short offset = Short(); return new DateTimeOffset(d.AddMinutes(offset), TimeSpan.FromMinutes(offset)); }

				// USHORTLEN types
				case 0xE7:
				case 0xEF:
				{
					int max = UShort(); Skip(5);
					byte[] b = max == 0xFFFF ? Plp() : UShortBytes();
					return b == null ? (object)DBNull.Value : Encoding.Unicode.GetString(b);
				}
				case 0xA7:
				case 0xAF:
				{
					// The five collation bytes are skipped, so varchar and char text is always
					// decoded as code page 1252, whereas SQL Server decodes it by the collation
					// the client sent.
					int max = UShort(); Skip(5);
					byte[] b = max == 0xFFFF ? Plp() : UShortBytes();
					return b == null ? (object)DBNull.Value : s_ansi.GetString(b);
				}
				case 0xA5:
				case 0xAD:
				{
					int max = UShort();
					byte[] b = max == 0xFFFF ? Plp() : UShortBytes();
					return b == null ? (object)DBNull.Value : b;
				}

				// LONGLEN types
				case 0x63:
				case 0x23:
				case 0x22:
				{
					Int();
					if (type != 0x22) Skip(5);
					int n = Int();
					if (n < 0) return DBNull.Value;
					byte[] b = Bytes(n);
					if (type == 0x63) return Encoding.Unicode.GetString(b);
					if (type == 0x23) return s_ansi.GetString(b);
					return b;
				}
				case 0xF1:   // xml
				{
					if (Byte() != 0) { BVarChar(); BVarChar(); Unicode(UShort()); }
					byte[] b = Plp();
					return b == null ? (object)DBNull.Value : Encoding.Unicode.GetString(b);
				}
			}
			throw new SqlServerError(8016, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter type 0x" + type.ToString("X2") + " is not supported by this stand-in.");
		}

		byte[] UShortBytes()
		{
			int n = UShort();
			return n == 0xFFFF ? null : Bytes(n);
		}

		byte[] Plp()
		{
			ulong total = ULong();
			if (total == 0xFFFFFFFFFFFFFFFF)
				return null;
			var ms = new MemoryStream();
			while (true)
			{
				int chunk = Int();
				if (chunk == 0)
					break;
				byte[] b = Bytes(chunk);
				ms.Write(b, 0, b.Length);
			}
			return ms.ToArray();
		}

		object IntValue(int n)
		{
			switch (n)
			{
				case 1: return (int)Byte();
				case 2: return (int)Short();
				case 4: return Int();
				default: return Long();
			}
		}

		DateTime DateTimeValue(int n)
		{
			var origin = new DateTime(1900, 1, 1);
			if (n == 4)
			{
				int days = UShort();
				int minutes = UShort();
				return origin.AddDays(days).AddMinutes(minutes);
			}
			int d = Int();
			uint ticks = UInt();
			return origin.AddDays(d).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
		}

		decimal MoneyValue(int n)
		{
			if (n == 4)
				return Int() / 10000m;
			long high = Int();
			long low = UInt();
			return ((high << 32) | low) / 10000m;
		}

		decimal DecimalValue(int n, int scale)
		{
			bool positive = Byte() == 1;
			// Bytes past the twelfth are read but not used, so magnitudes beyond the 96 bits of a
			// .NET decimal, which SQL Server's decimal(38) can hold, are not kept.
			byte[] b = Bytes(n - 1);
			int lo = b.Length > 0 ? BitConverter.ToInt32(Pad(b, 0), 0) : 0;
			int mid = b.Length > 4 ? BitConverter.ToInt32(Pad(b, 4), 0) : 0;
			int hi = b.Length > 8 ? BitConverter.ToInt32(Pad(b, 8), 0) : 0;
			return new decimal(lo, mid, hi, !positive, (byte)scale);
		}

		static byte[] Pad(byte[] b, int from)
		{
			byte[] r = new byte[4];
			for (int i = 0; i < 4 && from + i < b.Length; i++)
				r[i] = b[from + i];
			return r;
		}

		DateTime DateValue()
		{
			byte[] b = Bytes(3);
			int days = b[0] | (b[1] << 8) | (b[2] << 16);
			return new DateTime(1, 1, 1).AddDays(days);
		}

		TimeSpan TimeValue(int n, int scale)
		{
			byte[] b = Bytes(n);
			long v = 0;
			for (int i = n - 1; i >= 0; i--)
				v = (v << 8) | b[i];
			for (int i = scale; i < 7; i++)
				v *= 10;
			return new TimeSpan(v);
		}
	}

	public class RpcParameter
	{
		public string Name;
		public byte Status;
		public byte TypeCode;
		public object Value;

		public bool IsOutput { get { return (Status & 0x01) != 0; } }
	}
}
