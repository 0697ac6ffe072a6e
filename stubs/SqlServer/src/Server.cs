// Stand-in for SQL Server, keeping its databases in PostgreSQL: the listener. It accepts TDS
// clients on 127.0.0.1 and runs a Session for each; every SQL Server login is a PostgreSQL role,
// every SQL Server database a PostgreSQL database of the same name. Usable in-process:
//   var s = new SqlServerStandIn.Server("Host=127.0.0.1;Port=5432"); s.Start(port); ... s.Stop();
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Npgsql;

namespace SqlServerStandIn
{
	public class Server
	{
		public const string DefaultRepository = "garraNo";

		readonly string m_pgConnectionString;
		readonly List<Session> m_sessions = new List<Session>();
		static readonly object m_repositoryLock = new object();
		TcpListener m_listener;
		Thread m_acceptThread;
		int m_nextSpid = 51;

		/// <param name="pgConnectionString">Where PostgreSQL is (Host, Port, ...); user name, password and
		/// database come from each login.</param>
		/// <param name="repositoryDatabase">The repository database (the registry's DBName): the stand-in
		/// creates the repository tables in it when they are absent.</param>
		public Server(string pgConnectionString, string repositoryDatabase = DefaultRepository)
		{
			m_pgConnectionString = pgConnectionString;
			RepositoryDatabase = repositoryDatabase;
		}

		public string RepositoryDatabase { get; private set; }
		public int Port { get; private set; }

		/// <summary>Listens on 127.0.0.1:port (0 = any free port; Port tells which).</summary>
		public void Start(int port)
		{
			m_listener = new TcpListener(IPAddress.Loopback, port);
			m_listener.Start();
			Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
			m_acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "tds-accept" };
			m_acceptThread.Start();
		}

		public void Stop()
		{
			if (m_listener == null)
				return;
			m_listener.Stop();
			m_listener = null;
			lock (m_sessions)
			{
				foreach (Session s in m_sessions)
					s.Close();
				m_sessions.Clear();
			}
		}

		void AcceptLoop()
		{
			TcpListener listener = m_listener;
			while (true)
			{
				TcpClient client;
				try { client = listener.AcceptTcpClient(); }
				catch (Exception) { return; }
				client.NoDelay = true;
				Session session;
				lock (m_sessions)
				{
					session = new Session(this, client, (ushort)m_nextSpid++);
					m_sessions.Add(session);
				}
				var t = new Thread(() =>
				{
					try { session.Run(); }
					finally { lock (m_sessions) m_sessions.Remove(session); }
				}) { IsBackground = true, Name = "tds-session" };
				t.Start();
			}
		}

		/// <summary>
		/// Opens a PostgreSQL connection as a SQL Server login would: the user and password must be
		/// accepted by PostgreSQL, and the database name is matched as SQL Server matches it (without
		/// regard to case; "master" and an empty name mean PostgreSQL's "postgres").
		/// Failures are SQL Server's: 18456 (login failed), 4060 (cannot open database), 17 (no server).
		/// </summary>
		public NpgsqlConnection Open(string user, string password, string database)
		{
			string db = string.IsNullOrEmpty(database) || database.Equals("master", StringComparison.OrdinalIgnoreCase) ? "postgres" : database;
			try
			{
				return OpenExactly(user, password, db);
			}
			catch (PostgresException ex) when (ex.SqlState == "3D000")
			{
				string found = FindDatabase(user, password, db);
				if (found == null)
					throw new SqlServerError(4060, "Cannot open database \"" + database + "\" requested by the login. The login failed.", 11);
				return OpenExactly(user, password, found);
			}
		}

		NpgsqlConnection OpenExactly(string user, string password, string db)
		{
			var csb = new NpgsqlConnectionStringBuilder(m_pgConnectionString)
			{
				Username = user ?? string.Empty,
				Password = password ?? string.Empty,
				Database = db,
				Timeout = 5,
				CommandTimeout = 0,
			};
			var conn = new NpgsqlConnection(csb.ConnectionString);
			try
			{
				conn.Open();
				return conn;
			}
			catch (PostgresException ex) when (ex.SqlState == "28P01" || ex.SqlState == "28000")
			{
				conn.Dispose();
				throw new SqlServerError(18456, "Login failed for user '" + user + "'.", 14);
			}
			catch (PostgresException)
			{
				conn.Dispose();
				throw;
			}
			catch (Exception ex) when (ex is NpgsqlException || ex is SocketException || ex is TimeoutException)
			{
				conn.Dispose();
				throw new SqlServerError(17, "SQL Server does not exist or access denied. (" + ex.Message + ")", 16);
			}
		}

		/// <summary>The database whose name equals <paramref name="db"/> without regard to case, or null.</summary>
		string FindDatabase(string user, string password, string db)
		{
			using (NpgsqlConnection c = OpenExactly(user, password, "postgres"))
			using (var cmd = new NpgsqlCommand("SELECT datname FROM pg_database WHERE lower(datname) = lower(@n) AND datallowconn ORDER BY datname LIMIT 1", c))
			{
				cmd.Parameters.AddWithValue("n", db);
				return cmd.ExecuteScalar() as string;
			}
		}

		/// <summary>Creates the repository tables that are absent, on a login to the repository database.</summary>
		internal void PrepareRepository(NpgsqlConnection conn)
		{
			if (!conn.Database.Equals(RepositoryDatabase, StringComparison.OrdinalIgnoreCase))
				return;
			lock (m_repositoryLock)
				Repository.Create(conn);
		}
	}
}
