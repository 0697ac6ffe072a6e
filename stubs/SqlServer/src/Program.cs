// Stand-in for SQL Server, keeping its databases in PostgreSQL: the command line.
//   mono SqlServerStandIn.exe --port N [--pg "Host=127.0.0.1;Port=5432"] [--repository garraNo]
// Serves TDS on 127.0.0.1:N until it is stopped (Ctrl-C or a signal).
using System;
using System.Threading;

namespace SqlServerStandIn
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port = 0;
			string pg = "Host=127.0.0.1;Port=5432";
			string repository = Server.DefaultRepository;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--port": port = int.Parse(args[i + 1]); break;
					case "--pg": pg = args[i + 1]; break;
					case "--repository": repository = args[i + 1]; break;
					default:
						Console.Error.WriteLine("unknown option " + args[i]);
						return 2;
				}
			}
			if (port <= 0)
			{
				Console.Error.WriteLine("usage: SqlServerStandIn.exe --port N [--pg \"Host=127.0.0.1;Port=5432\"] [--repository garraNo]");
				return 2;
			}

			var server = new Server(pg, repository);
			server.Start(port);
			Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + server.Port + " (PostgreSQL: " + pg + ", repository: " + repository + ")");

			var stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
			stop.WaitOne();
			server.Stop();
			return 0;
		}
	}
}
