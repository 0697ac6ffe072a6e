// Stand-in for SQL Server, keeping its databases in PostgreSQL: an error that reaches the client as
// a SQL Server error (ERROR token, so SqlClient raises SqlException with this number and message).
using System;

namespace SqlServerStandIn
{
	public class SqlServerError : Exception
	{
		public readonly int Number;
		public readonly byte Severity;

		public SqlServerError(int number, string message, byte severity = 16) : base(message)
		{
			Number = number;
			Severity = severity;
		}
	}
}
