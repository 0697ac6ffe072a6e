// Stand-in for SQL Server, keeping its databases in PostgreSQL: archived comparison reports
// kept in the repository's tblReport. A user sees the reports he published and the ones others
// did not mark private.

namespace SqlServerStandIn
{
	public static partial class Procedures
	{
		/// <summary>Stores a report (its XML content, type 1 schema, other data) with the two
		/// sides it was made from.</summary>
		[Procedure("up_record_report")]
		static void RecordReport(ProcCall call)
		{
			ProcCall.Execute(call.Repository,
				"INSERT INTO tblReport (IssueUser, BaseServer, BaseDB, BaseDBVersion, ComparedServer, ComparedDB, ComparedDBVersion, " +
				"FileName, ReportContent, ReportType, PrivateReport, ReportPublisher) VALUES (@iu, @bs, @bd, @bv, @cs, @cd, @cv, @f, @rc, @rt, @p, @rp)",
				"iu", call.Str("@inIssueUser"), "bs", call.Str("@inBaseServer"), "bd", call.Str("@inBaseDB"), "bv", call.Int("@inBaseDBVersion"),
				"cs", call.Str("@inComparedServer"), "cd", call.Str("@inComparedDB"), "cv", call.Int("@inComparedDBVersion"),
				"f", call.Str("@inFileName"), "rc", call.Str("@inReportContent"), "rt", call.Int("@inReportType"),
				"p", call.Bool("@inPrivateReport"), "rp", call.Str("@inReportPublisher"));
		}

		/// <summary>T0 ArchivedReports, the reports @inReportPublisher may open, newest first.</summary>
		[Procedure("up_get_archived_reports")]
		static void GetArchivedReports(ProcCall call)
		{
			call.Results.Add(ProcCall.Query(call.Repository,
				"SELECT ReportID AS \"ReportID\", BaseServer AS \"BaseServer\", BaseDB AS \"BaseDB\", BaseDBVersion AS \"BaseDBVersion\", " +
				"ComparedServer AS \"ComparedServer\", ComparedDB AS \"ComparedDB\", ComparedDBVersion AS \"ComparedDBVersion\", " +
				"IssueDate AS \"IssueDate\", ReportType AS \"ReportType\", ReportContent AS \"ReportContent\", " +
				"COALESCE(PrivateReport, false) AS \"PrivateReport\" FROM tblReport " +
				"WHERE lower(ReportPublisher) = lower(@u) OR NOT COALESCE(PrivateReport, false) ORDER BY IssueDate DESC, ReportID DESC",
				"u", call.Str("@inReportPublisher", string.Empty)));
		}

		/// <summary>The content of report @inReportID (sent as text), one row.</summary>
		[Procedure("up_get_archived_report_content")]
		static void GetArchivedReportContent(ProcCall call)
		{
			call.Results.Add(ProcCall.Query(call.Repository,
				"SELECT COALESCE(ReportContent, '') AS \"ReportContent\" FROM tblReport WHERE ReportID = @id", "id", call.Int("@inReportID")));
		}

		/// <summary>Removes report @inReportID.</summary>
		[Procedure("up_drop_archived_report")]
		static void DropArchivedReport(ProcCall call)
		{
			ProcCall.Execute(call.Repository, "DELETE FROM tblReport WHERE ReportID = @id", "id", call.Int("@inReportID"));
		}
	}
}
