// Stand-in for SQL Server, keeping its databases in PostgreSQL: one client connection. PRELOGIN is
// answered with ENCRYPT_NOT_SUP (Mono's SqlClient then stays in clear text); LOGIN7 is accepted when
// PostgreSQL accepts the user and password, and the login's database is the PostgreSQL database of
// that name; SQL batches run on PostgreSQL after BatchTranslator; RPC requests go to the procedure
// handlers (Procedures), sp_executesql runs its statement with its parameters on PostgreSQL.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using Npgsql;
using SqlServerStandIn.Tds;

namespace SqlServerStandIn
{
	public class Session
	{
		readonly Server m_server;
		readonly TcpClient m_client;
		readonly TdsPacketStream m_tds;

		public Session(Server server, TcpClient client, ushort spid)
		{
			m_server = server;
			m_client = client;
			m_tds = new TdsPacketStream(client.GetStream()) { Spid = spid };
		}

		public Server Server { get { return m_server; } }
		/// <summary>The login (a PostgreSQL role) and its password.</summary>
		public string UserName { get; private set; }
		public string Password { get; private set; }
		/// <summary>The connection to the login's database (the repository, for the program).</summary>
		public NpgsqlConnection Connection { get; private set; }

		public void Close()
		{
			try { m_client.Close(); } catch (Exception) { }
			try { if (Connection != null) Connection.Dispose(); } catch (Exception) { }
		}

		public void Run()
		{
			try
			{
				while (true)
				{
					TdsMessage msg = m_tds.Read();
					if (msg == null)
						break;
					switch (msg.Type)
					{
						case PacketType.PreLogin: PreLogin(); break;
						case PacketType.Login7: if (!Login(msg.Payload)) return; break;
						case PacketType.SqlBatch: Batch(msg.Payload); break;
						case PacketType.Rpc: Rpc(msg.Payload); break;
						case PacketType.Attention:
						{
							var w = new TdsWriter();
							w.Done(DoneStatus.Attention, 0);
							m_tds.Write(PacketType.TabularResult, w.ToArray());
							break;
						}
						default:
						{
							var w = new TdsWriter();
							w.Error(40000, "Requests of TDS type 0x" + msg.Type.ToString("X2") + " (e.g. transactions) are not supported by this SQL Server stand-in.", 16, string.Empty);
							w.Done(DoneStatus.Error, 0);
							m_tds.Write(PacketType.TabularResult, w.ToArray());
							break;
						}
					}
				}
			}
			catch (Exception ex) when (ex is System.IO.IOException || ex is SocketException || ex is ObjectDisposedException)
			{
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("session " + m_tds.Spid + ": " + ex);
			}
			finally
			{
				Close();
			}
		}

		void PreLogin()
		{
			// Options: VERSION (11.0.2100), ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT, THREADID, MARS = off.
			byte[][] values =
			{
				new byte[] { 11, 0, 0x08, 0x34, 0, 0 },
				new byte[] { 0x02 },
				new byte[] { 0x00 },
				new byte[] { 0, 0, 0, 0 },
				new byte[] { 0x00 },
			};
			int headerLength = values.Length * 5 + 1;
			var w = new TdsWriter();
			int offset = headerLength;
			for (int i = 0; i < values.Length; i++)
			{
				w.Byte((byte)i);
				w.Byte((byte)(offset >> 8)); w.Byte((byte)offset);
				w.Byte((byte)(values[i].Length >> 8)); w.Byte((byte)values[i].Length);
				offset += values[i].Length;
			}
			w.Byte(0xFF);
			foreach (byte[] v in values)
				w.Bytes(v);
			m_tds.Write(PacketType.TabularResult, w.ToArray());
		}

		bool Login(byte[] p)
		{
			var r = new TdsReader(p);
			r.Skip(4);                 // length
			r.Skip(4);                 // TDS version
			int packetSize = r.Int();
			r.Skip(12);                // client program version, PID, connection id
			r.Skip(3);
			byte optionFlags3 = r.Byte();
			r.Skip(8);                 // time zone, LCID
			Func<int, string> field = at => TdsReader.UnicodeAt(p, BitConverter.ToUInt16(p, at), BitConverter.ToUInt16(p, at + 2));
			string user = field(40);
			string database = field(68);
			int pwOffset = BitConverter.ToUInt16(p, 44), pwChars = BitConverter.ToUInt16(p, 46);
			byte[] pw = new byte[pwChars * 2];
			for (int i = 0; i < pw.Length && pwOffset + i < p.Length; i++)
			{
				int b = p[pwOffset + i] ^ 0xA5;
				pw[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
			}
			string password = Encoding.Unicode.GetString(pw);

			var w = new TdsWriter();
			try
			{
				Connection = m_server.Open(user, password, database);
				try { m_server.PrepareRepository(Connection); }
				catch (Exception ex) { throw new SqlServerError(50000, "The repository tables could not be created in \"" + Connection.Database + "\": " + ex.Message); }
			}
			catch (Exception ex)
			{
				var err = ex as SqlServerError ?? new SqlServerError(18456, "Login failed for user '" + user + "'. " + ex.Message, 14);
				w.Error(err.Number, err.Message, err.Severity, string.Empty);
				w.Done(DoneStatus.Error, 0);
				m_tds.Write(PacketType.TabularResult, w.ToArray());
				return false;
			}
			UserName = user;
			Password = password;

			string dbName = string.IsNullOrEmpty(database) ? "master" : database;
			w.EnvChange(1, dbName, "master");
			w.Info(5701, "Changed database context to '" + dbName + "'.");
			w.EnvChangeCollation();
			w.EnvChange(2, "us_english", string.Empty);
			w.LoginAck();
			int size = packetSize >= 512 && packetSize <= 32767 ? packetSize : 4096;
			w.EnvChange(4, size.ToString(), "4096");
			if ((optionFlags3 & 0x10) != 0)
				w.FeatureExtAck();
			w.Done(DoneStatus.Final, 0);
			m_tds.Write(PacketType.TabularResult, w.ToArray());
			m_tds.PacketSize = size;
			return true;
		}

		static int SkipAllHeaders(byte[] p)
		{
			if (p.Length < 4)
				return 0;
			int total = BitConverter.ToInt32(p, 0);
			return total >= 4 && total <= p.Length ? total : 0;
		}

		void Batch(byte[] p)
		{
			int start = SkipAllHeaders(p);
			string text = Encoding.Unicode.GetString(p, start, p.Length - start);
			var w = new TdsWriter();
			try
			{
				ExecuteOnPostgres(w, BatchTranslator.Translate(text), null, false);
				w.Done(DoneStatus.Final, 0);
			}
			catch (Exception ex)
			{
				WriteError(w, ex, string.Empty);
				w.Done(DoneStatus.Error, 0);
			}
			m_tds.Write(PacketType.TabularResult, w.ToArray());
		}

		/// <summary>
		/// Runs PostgreSQL text and writes each result set (COLMETADATA, ROWs) and each statement's
		/// DONE/DONEINPROC with its row count.
		/// </summary>
		void ExecuteOnPostgres(TdsWriter w, string sql, List<RpcParameter> parameters, bool inProc)
		{
			using (var cmd = new NpgsqlCommand(sql, Connection))
			{
				if (parameters != null)
					foreach (RpcParameter prm in parameters)
						cmd.Parameters.AddWithValue(prm.Name.TrimStart('@'), prm.Value ?? DBNull.Value);
				using (NpgsqlDataReader reader = cmd.ExecuteReader())
				{
					do
					{
						if (reader.FieldCount == 0)
							continue;
						ResultSet rs = ResultSet.FromReader(reader, Repository.CanonicalName);
						w.Results(rs);
						w.Done(inProc ? (byte)0xFF : (byte)0xFD, (ushort)(DoneStatus.More | DoneStatus.Count), rs.Rows.Count, TdsWriter.CommandSelect);
					}
					while (reader.NextResult());
				}
				// Npgsql's reader passes over statements without rows; their counts are known once it is
				// closed. SqlClient adds up the counts of INSERT/UPDATE/DELETE for ExecuteNonQuery.
				foreach (NpgsqlStatement st in cmd.Statements)
				{
					bool counted = st.StatementType == StatementType.Insert || st.StatementType == StatementType.Update || st.StatementType == StatementType.Delete;
					if (st.StatementType != StatementType.Select)
						w.Done(inProc ? (byte)0xFF : (byte)0xFD, (ushort)(DoneStatus.More | (counted ? DoneStatus.Count : 0)), (long)st.Rows, TdsWriter.CommandUpdate);
				}
			}
		}

		static void WriteError(TdsWriter w, Exception ex, string procName)
		{
			var sqlError = ex as SqlServerError;
			var pgError = ex as PostgresException;
			if (sqlError != null)
				w.Error(sqlError.Number, sqlError.Message, sqlError.Severity, procName);
			else if (pgError != null)
				w.Error(PostgresNumber(pgError.SqlState), pgError.MessageText + (pgError.Detail != null ? " (" + pgError.Detail + ")" : string.Empty), 16, procName);
			else
				w.Error(50000, ex.Message, 16, procName);
		}

		/// <summary>SQL Server's number for the commonest PostgreSQL errors.</summary>
		static int PostgresNumber(string sqlState)
		{
			switch (sqlState)
			{
				case "42P01": return 208;     // Invalid object name
				case "42703": return 207;     // Invalid column name
				case "42883": return 195;     // not a recognized built-in function name
				case "42601": return 102;     // Incorrect syntax
				case "23505": return 2627;    // Violation of PRIMARY KEY / UNIQUE KEY constraint
				case "23503": return 547;     // conflicted with the FOREIGN KEY constraint
				case "23502": return 515;     // Cannot insert the value NULL
				case "3D000": return 911;     // Database does not exist
				case "42501": return 229;     // permission was denied
				default: return 50000;
			}
		}

		void Rpc(byte[] p)
		{
			var r = new TdsReader(p, SkipAllHeaders(p));
			var w = new TdsWriter();
			while (!r.AtEnd)
			{
				string name;
				int nameLength = r.UShort();
				if (nameLength == 0xFFFF)
				{
					int procId = r.UShort();
					name = procId == 10 ? "sp_executesql" : "#" + procId;
				}
				else
					name = r.Unicode(nameLength);
				r.UShort();    // option flags

				var parameters = new List<RpcParameter>();
				try
				{
					while (!r.AtEnd)
					{
						byte next = r.Byte();
						if (next == 0x80 || next == 0xFF)
							break;
						r.Position--;
						parameters.Add(r.Parameter());
					}
				}
				catch (Exception ex)
				{
					WriteError(w, ex, name);
					w.DoneProc(DoneStatus.Error, 0);
					break;
				}
				RunProcedure(w, name, parameters);
			}
			m_tds.Write(PacketType.TabularResult, w.ToArray());
		}

		void RunProcedure(TdsWriter w, string rawName, List<RpcParameter> parameters)
		{
			string name = Procedures.NormalizeName(rawName);
			try
			{
				if (name == "sp_executesql")
				{
					ExecuteSql(w, parameters);
					return;
				}
				Action<ProcCall> handler = Procedures.Find(name);
				if (handler == null)
					throw new SqlServerError(2812, "Could not find stored procedure '" + rawName.Trim('[', ']', ' ') + "'.");

				var call = new ProcCall(this, name, parameters);
				handler(call);

				var body = new TdsWriter();
				foreach (ResultSet rs in call.Results)
				{
					body.Results(rs);
					body.DoneInProc((ushort)(DoneStatus.More | DoneStatus.Count), rs.Rows.Count);
				}
				body.ReturnStatus(call.ReturnValue);
				for (int i = 0; i < parameters.Count; i++)
					if (parameters[i].IsOutput)
					{
						object value;
						if (!call.Outputs.TryGetValue(ProcCall.Key(parameters[i].Name), out value))
							value = parameters[i].Value;
						body.ReturnValue(i, parameters[i].Name, value);
					}
				body.DoneProc(DoneStatus.Final, 0);
				w.Bytes(body.ToArray());
			}
			catch (Exception ex)
			{
				if (!(ex is SqlServerError) && !(ex is PostgresException))
					Console.Error.WriteLine("procedure " + name + ": " + ex);
				WriteError(w, ex, name);
				w.DoneProc(DoneStatus.Error, 0);
			}
		}

		/// <summary>sp_executesql @stmt, @params, @p1 = ..., ...: the statement runs on PostgreSQL with
		/// its parameters bound by name (@p1 stays @p1 for Npgsql).</summary>
		void ExecuteSql(TdsWriter w, List<RpcParameter> parameters)
		{
			if (parameters.Count == 0)
				throw new SqlServerError(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
			string sql = BatchTranslator.Translate(Convert.ToString(parameters[0].Value));
			var values = parameters.GetRange(Math.Min(2, parameters.Count), Math.Max(0, parameters.Count - 2));
			var body = new TdsWriter();
			ExecuteOnPostgres(body, sql, values, true);
			body.ReturnStatus(0);
			body.DoneProc(DoneStatus.Final, 0);
			w.Bytes(body.ToArray());
		}
	}
}
