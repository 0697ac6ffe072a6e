using System;

namespace BackEnd.Tests
{
    /// <summary>The SQL Server stand-in that tests/run.sh starts, with the login it creates.</summary>
    internal static class StandIn
    {
        public static string Server
        {
            get { return "127.0.0.1," + (Environment.GetEnvironmentVariable("STANDIN_PORT") ?? "14331"); }
        }

        /// <summary>The repository database (tests/run.sh: garraNo).</summary>
        public static string Repository
        {
            get { return Environment.GetEnvironmentVariable("STANDIN_REPOSITORY") ?? "garraNo"; }
        }

        public static string ConnectionString(string database)
        {
            return "server=" + Server + ";database=" + database + ";uid=garrano;pwd=garrano;Connect Timeout=10;Integrated Security=False;";
        }
    }
}
