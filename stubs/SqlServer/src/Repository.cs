// Stand-in for SQL Server, keeping its databases in PostgreSQL: the repository's tables —
// the licence table, the releases, archived versions with their object scripts and data, profiles,
// reports — created in the repository database when absent. Names are unquoted, so PostgreSQL keeps
// them in lower case and the code's own SQL (e.g. "SELECT * FROM tblLicense WHERE TypeID=1") finds
// them; result columns get their mixed-case names back through CanonicalName.
// No licence record is ever written here: tblLicense is created empty.
using System;
using System.Collections.Generic;
using System.Text;
using Npgsql;

namespace SqlServerStandIn
{
	public static class Repository
	{
		/// <summary>BUILD of the controller and repository releases (up_get_release_details): the client
		/// compares its first two characters with Util.APPLICANION_VERSION_REVISION's.</summary>
		public const string ReleaseBuild = "1000";

		static readonly string[][] s_tables =
		{
			new[] { "tblLicense",
				"TypeID int PRIMARY KEY", "LicenseXML text", "LicenseID bytea" },
			new[] { "tblRelease",
				"Component varchar(50) PRIMARY KEY", "Build varchar(50) NOT NULL", "IssueDate timestamp", "IssuedBy varchar(100)" },
			new[] { "tblArchivedVersion",
				"Version serial PRIMARY KEY", "ServerName varchar(255) NOT NULL", "DBName varchar(255) NOT NULL",
				"ArchivingUser varchar(300)", "VersionDate timestamp NOT NULL DEFAULT localtimestamp", "Label varchar(300)",
				"Description varchar(2000)", "PrivateVersion boolean NOT NULL DEFAULT false",
				"IsDataArchived boolean NOT NULL DEFAULT false", "DBCollation varchar(128)", "ArchiveTables text" },
			new[] { "tblArchivedObject",
				"ObjectID serial PRIMARY KEY", "Version int NOT NULL", "ObjectSource varchar(300)", "ObjectName varchar(300)",
				"ObjectType varchar(10)", "OwnerName varchar(300)", "TableName varchar(300)", "ColumnName varchar(300)",
				"CreationScript text", "DeletionScript text", "CatalogRow text" },
			new[] { "tblArchivedData",
				"Version int NOT NULL", "TableName varchar(300) NOT NULL", "StoredTable varchar(300)",
				"PRIMARY KEY (Version, TableName)" },
			new[] { "tblProfile",
				"ProfileID serial PRIMARY KEY", "ProfileName varchar(255)", "Owner varchar(255)",
				"CreationDate timestamp NOT NULL DEFAULT localtimestamp", "Description varchar(1000)",
				"BaseServerName varchar(255)", "BaseIsNTAuthentication boolean", "BaseUserName varchar(255)",
				"BasePassword varchar(255)", "BaseDBName varchar(255)", "BaseVersionID int",
				"ComparedServerName varchar(255)", "ComparedIsNTAuthentication boolean", "ComparedUserName varchar(255)",
				"ComparedPassword varchar(255)", "ComparedDBName varchar(255)", "ComparedVersionID int",
				"IgnoreWhiteSpace boolean", "IgnoreEmptyLine boolean", "IgnoreCaseSensitivity boolean",
				"IgnoreComments boolean", "DisplayCombinedView boolean", "ExcludeComparedDBNewObjects boolean",
				"SelectInheretedObjects boolean", "IsNoneChanged boolean", "IsBaseChanged boolean",
				"IsCompareChanged boolean", "IsColumnChanged boolean", "IsChildChanged boolean",
				"MigrateServerInformation boolean", "MigrateDBProperties boolean", "MigrateData boolean",
				"MigrateSchema boolean", "MigrateBaseToCompare boolean", "MigrateDataAdd boolean",
				"MigrateDataAppend boolean", "MigrateDataDrop boolean", "MigrationDBBackup boolean",
				"MigrationScriptFile varchar(2000)", "SavePasswords boolean", "SaveAsPrivateProfile boolean" },
			new[] { "tblProfileObject",
				"ProfileID int NOT NULL", "ObjectName varchar(300)", "ObjectType varchar(20)",
				"IsSelectedForSchemaComparison int", "IsSelectedForSchemaMigration int",
				"IsSelectedForDataComparison int", "IsSelectedForDataMigration int" },
			new[] { "tblReport",
				"ReportID serial PRIMARY KEY", "IssueUser varchar(300)", "BaseServer varchar(128)", "BaseDB varchar(128)",
				"BaseDBVersion int", "ComparedServer varchar(128)", "ComparedDB varchar(128)", "ComparedDBVersion int",
				"IssueDate timestamp NOT NULL DEFAULT localtimestamp", "FileName varchar(1000)", "ReportContent text",
				"ReportType int", "PrivateReport boolean", "ReportPublisher varchar(200)" },
			new[] { "tblSupport",
				"ID int PRIMARY KEY DEFAULT 1", "SupportExpirationDate timestamp" },
		};

		static readonly Dictionary<string, string> s_canonical = BuildCanonical();

		static Dictionary<string, string> BuildCanonical()
		{
			var map = new Dictionary<string, string>(StringComparer.Ordinal);
			foreach (string[] t in s_tables)
				for (int i = 0; i < t.Length; i++)
				{
					string name = t[i].Split(' ')[0];
					if (name != "PRIMARY")
						map[name.ToLowerInvariant()] = name;
				}
			return map;
		}

		/// <summary>The mixed-case name of a repository table or column PostgreSQL reports in lower case.</summary>
		public static string CanonicalName(string name)
		{
			string canonical;
			return name != null && s_canonical.TryGetValue(name, out canonical) ? canonical : name;
		}

		public static void Create(NpgsqlConnection conn)
		{
			var sql = new StringBuilder();
			foreach (string[] t in s_tables)
			{
				sql.Append("CREATE TABLE IF NOT EXISTS ").Append(t[0]).Append(" (");
				for (int i = 1; i < t.Length; i++)
					sql.Append(i > 1 ? ", " : string.Empty).Append(t[i]);
				sql.Append(");\n");
			}
			// A repository made before archived versions kept their catalog (ArchivedCatalog) gets the column.
			sql.Append("ALTER TABLE tblArchivedObject ADD COLUMN IF NOT EXISTS CatalogRow text;\n");
			// The releases the client checks its version against.
			sql.Append("INSERT INTO tblRelease (Component, Build, IssueDate, IssuedBy) VALUES " +
				"('Controller', @build, localtimestamp, 'SQL Server stand-in'), " +
				"('Repository', @build, localtimestamp, 'SQL Server stand-in') ON CONFLICT (Component) DO NOTHING;");
			using (var cmd = new NpgsqlCommand(sql.ToString(), conn))
			{
				cmd.Parameters.AddWithValue("build", ReleaseBuild);
				cmd.ExecuteNonQuery();
			}
		}
	}
}
