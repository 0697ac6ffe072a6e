// Stand-in for SQL Server, keeping its databases in PostgreSQL: comparison profiles,
// kept in the repository's tblProfile (the settings) and tblProfileObject (the selected objects).
// A user sees the profiles he owns and the ones others did not save as private.
using System;
using System.Linq;
using Npgsql;

namespace SqlServerStandIn
{
	public static partial class Procedures
	{
		static readonly string[] s_profileStrings =
		{
			"ProfileName", "Owner", "Description", "BaseServerName", "BaseUserName", "BasePassword", "BaseDBName",
			"ComparedServerName", "ComparedUserName", "ComparedPassword", "ComparedDBName", "MigrationScriptFile",
		};

		static readonly string[] s_profileFlags =
		{
			"BaseIsNTAuthentication", "ComparedIsNTAuthentication", "IgnoreWhiteSpace", "IgnoreEmptyLine", "IgnoreCaseSensitivity",
			"IgnoreComments", "DisplayCombinedView", "ExcludeComparedDBNewObjects", "SelectInheretedObjects", "IsNoneChanged",
			"IsBaseChanged", "IsCompareChanged", "IsColumnChanged", "IsChildChanged", "MigrateServerInformation", "MigrateDBProperties",
			"MigrateData", "MigrateSchema", "MigrateBaseToCompare", "MigrateDataAdd", "MigrateDataAppend", "MigrateDataDrop",
			"MigrationDBBackup", "SavePasswords",
		};

		/// <summary>The ProfileSettings columns, under their typed names, never NULL.</summary>
		static string ProfileSettingsColumns()
		{
			return "SELECT ProfileID AS \"ProfileID\", CreationDate AS \"CreationDate\", " +
				"COALESCE(BaseVersionID, 0) AS \"BaseVersionID\", COALESCE(ComparedVersionID, 0) AS \"ComparedVersionID\", " +
				string.Join(", ", s_profileStrings.Select(c => "COALESCE(" + c + ", '') AS \"" + c + "\"")) + ", " +
				string.Join(", ", s_profileFlags.Select(c => "COALESCE(" + c + ", false) AS \"" + c + "\"")) + " FROM tblProfile ";
		}

		const string ProfileVisible = "(lower(Owner) = lower(@u) OR NOT COALESCE(SaveAsPrivateProfile, false))";

		const string ProfileObjectColumns =
			"SELECT ProfileID AS \"ProfileID\", ObjectName AS \"ObjectName\", ObjectType AS \"ObjectType\", " +
			"IsSelectedForSchemaComparison AS \"IsSelectedForSchemaComparison\", IsSelectedForSchemaMigration AS \"IsSelectedForSchemaMigration\", " +
			"IsSelectedForDataComparison AS \"IsSelectedForDataComparison\", IsSelectedForDataMigration AS \"IsSelectedForDataMigration\" " +
			"FROM tblProfileObject ";

		/// <summary>Saves a profile (replacing the owner's profile of that name) and its
		/// @ObjectList, "name;type;schemaComparison;schemaMigration;dataComparison;dataMigration," per object.</summary>
		[Procedure("up_save_profile")]
		static void SaveProfile(ProcCall call)
		{
			string[] columns = s_profileStrings.Concat(s_profileFlags).Concat(new[] { "BaseVersionID", "ComparedVersionID", "SaveAsPrivateProfile" }).ToArray();
			var args = new System.Collections.Generic.List<object>();
			foreach (string c in s_profileStrings)
				args.AddRange(new object[] { c, call.Str("@" + c) });
			foreach (string c in s_profileFlags.Concat(new[] { "SaveAsPrivateProfile" }))
				args.AddRange(new object[] { c, call.Has("@" + c) ? (object)call.Bool("@" + c) : null });
			args.AddRange(new object[] { "BaseVersionID", call.Int("@BaseVersionID"), "ComparedVersionID", call.Int("@ComparedVersionID") });

			using (NpgsqlTransaction tx = call.Repository.BeginTransaction())
			{
				ProcCall.Execute(call.Repository,
					"DELETE FROM tblProfileObject WHERE ProfileID IN (SELECT ProfileID FROM tblProfile WHERE ProfileName = @n AND Owner = @o); " +
					"DELETE FROM tblProfile WHERE ProfileName = @n AND Owner = @o", "n", call.Str("@ProfileName"), "o", call.Str("@Owner"));
				int id = Convert.ToInt32(ProcCall.Scalar(call.Repository,
					"INSERT INTO tblProfile (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select(c => "@" + c)) + ") RETURNING ProfileID",
					args.ToArray()));
				foreach (string item in call.Str("@ObjectList", string.Empty).Split(','))
				{
					string[] f = item.Split(';');
					if (f.Length < 6 || f[0].Trim().Length == 0)
						continue;
					Func<string, int> flag = s => { int i; return int.TryParse(s.Trim(), out i) ? i : 0; };
					ProcCall.Execute(call.Repository,
						"INSERT INTO tblProfileObject (ProfileID, ObjectName, ObjectType, IsSelectedForSchemaComparison, IsSelectedForSchemaMigration, " +
						"IsSelectedForDataComparison, IsSelectedForDataMigration) VALUES (@id, @n, @t, @a, @b, @c, @d)",
						"id", id, "n", f[0], "t", f[1], "a", flag(f[2]), "b", flag(f[3]), "c", flag(f[4]), "d", flag(f[5]));
				}
				tx.Commit();
			}
		}

		/// <summary>T0 ProfileSettings, the profiles @inOwner may open.</summary>
		[Procedure("up_get_archived_profiles")]
		static void GetArchivedProfiles(ProcCall call)
		{
			call.Results.Add(ProcCall.Query(call.Repository,
				ProfileSettingsColumns() + "WHERE " + ProfileVisible + " ORDER BY ProfileName, ProfileID", "u", call.Str("@inOwner", string.Empty)));
		}

		/// <summary>T0 ProfileObjects, the objects of profile @ProfileID (when @UserName may open it).</summary>
		[Procedure("up_get_archived_profile_object_list")]
		static void GetArchivedProfileObjectList(ProcCall call)
		{
			call.Results.Add(ProcCall.Query(call.Repository,
				ProfileObjectColumns + "WHERE ProfileID IN (SELECT ProfileID FROM tblProfile WHERE ProfileID = @id AND " + ProfileVisible + ")",
				"id", call.Int("@ProfileID"), "u", call.Str("@UserName", string.Empty)));
		}

		/// <summary>T0 ProfileSettings, T1 ProfileObjects of the profile @inUserName saved last
		/// (no rows when he has none).</summary>
		[Procedure("up_get_archived_profile_last")]
		static void GetArchivedProfileLast(ProcCall call)
		{
			object id = ProcCall.Scalar(call.Repository,
				"SELECT ProfileID FROM tblProfile WHERE lower(Owner) = lower(@u) ORDER BY CreationDate DESC, ProfileID DESC LIMIT 1",
				"u", call.Str("@inUserName", string.Empty));
			int profile = id == null ? 0 : Convert.ToInt32(id);
			call.Results.Add(ProcCall.Query(call.Repository, ProfileSettingsColumns() + "WHERE ProfileID = @id", "id", profile));
			call.Results.Add(ProcCall.Query(call.Repository, ProfileObjectColumns + "WHERE ProfileID = @id", "id", profile));
		}

		/// <summary>Removes profile @ProfileID and its objects.</summary>
		[Procedure("up_drop_profile")]
		static void DropProfile(ProcCall call)
		{
			ProcCall.Execute(call.Repository,
				"DELETE FROM tblProfileObject WHERE ProfileID = @id; DELETE FROM tblProfile WHERE ProfileID = @id", "id", call.Int("@ProfileID"));
		}
	}
}
