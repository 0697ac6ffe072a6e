// Stand-in for SQL Server, keeping its databases in PostgreSQL: the TDS packet layer. A client
// message (PRELOGIN, LOGIN7, SQL batch, RPC, attention) arrives in one or more packets of an 8-byte
// header and a payload; the answer goes back as "tabular result" packets of the negotiated size.
using System;
using System.IO;

namespace SqlServerStandIn.Tds
{
	public static class PacketType
	{
		public const byte SqlBatch = 0x01;
		public const byte Rpc = 0x03;
		public const byte TabularResult = 0x04;
		public const byte Attention = 0x06;
		public const byte TransactionManager = 0x0E;
		public const byte Login7 = 0x10;
		public const byte PreLogin = 0x12;
	}

	public class TdsMessage
	{
		public byte Type;
		public byte[] Payload;
	}

	public class TdsPacketStream
	{
		readonly Stream m_stream;
		byte m_packetId = 1;

		public int PacketSize = 4096;
		public ushort Spid = 51;

		public TdsPacketStream(Stream stream)
		{
			m_stream = stream;
		}

		/// <summary>Reads one whole message (all packets up to EOM); null when the client has gone.</summary>
		public TdsMessage Read()
		{
			var body = new MemoryStream();
			byte type = 0;
			while (true)
			{
				byte[] header = ReadExactly(8);
				if (header == null)
					return null;
				type = header[0];
				byte status = header[1];
				int length = (header[2] << 8) | header[3];
				if (length < 8)
					throw new InvalidDataException("TDS packet length " + length);
				byte[] data = ReadExactly(length - 8);
				if (data == null)
					return null;
				body.Write(data, 0, data.Length);
				if ((status & 0x01) != 0)
					break;
			}
			return new TdsMessage { Type = type, Payload = body.ToArray() };
		}

		byte[] ReadExactly(int count)
		{
			byte[] buffer = new byte[count];
			int read = 0;
			while (read < count)
			{
				int n = m_stream.Read(buffer, read, count - read);
				if (n <= 0)
					return null;
				read += n;
			}
			return buffer;
		}

		/// <summary>Sends a message, split into packets of the negotiated size.</summary>
		public void Write(byte type, byte[] payload)
		{
			int chunk = PacketSize - 8;
			int offset = 0;
			do
			{
				int n = Math.Min(chunk, payload.Length - offset);
				bool last = offset + n >= payload.Length;
				byte[] packet = new byte[n + 8];
				packet[0] = type;
				packet[1] = (byte)(last ? 0x01 : 0x00);
				packet[2] = (byte)((n + 8) >> 8);
				packet[3] = (byte)((n + 8) & 0xFF);
				packet[4] = (byte)(Spid >> 8);
				packet[5] = (byte)(Spid & 0xFF);
				packet[6] = m_packetId++;
				packet[7] = 0;
				Buffer.BlockCopy(payload, offset, packet, 8, n);
				m_stream.Write(packet, 0, packet.Length);
				offset += n;
			}
			while (offset < payload.Length);
			m_stream.Flush();
		}
	}
}
