using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PelriLix;
using PelriLix.Storage;
using Xunit;
using static BackEnd.Tests.ProgramFixture;

namespace BackEnd.Tests
{
	/// <summary>
	/// J14/J15: archiving a database version (frmArchiveVersion) behind the licence gate, and
	/// the unattended archive of the command line.
	/// </summary>
	public class ArchiveTests : IDisposable
	{
		private static Timer m_Watch;

		/// <summary>After each test: its message watcher must not close a later test's messages.</summary>
		public void Dispose()
		{
			StopWatching();
		}

		internal static void StopWatching()
		{
			if (m_Watch != null)
				m_Watch.Dispose();
			m_Watch = null;
		}

		internal const string BaseSql =
			"CREATE TABLE customer (id int PRIMARY KEY, name varchar(50) NOT NULL);" +
			"CREATE TABLE orders (id int PRIMARY KEY, customer_id int REFERENCES customer(id), amount numeric(10,2));" +
			"CREATE INDEX ix_orders_amount ON orders (amount); ALTER TABLE orders ADD CONSTRAINT ck_amount CHECK (amount >= 0);" +
			"CREATE VIEW big_orders AS SELECT id, amount FROM orders WHERE amount > 100;" +
			"INSERT INTO customer VALUES (1, 'Ann'), (2, 'Bob'); INSERT INTO orders VALUES (10, 1, 150), (11, 2, 20);";

		/// <summary>The base database changed: a column added, a row changed and one added.</summary>
		internal const string LiveSql = BaseSql + "ALTER TABLE customer ADD COLUMN email varchar(80);" +
			"UPDATE orders SET amount = 30 WHERE id = 11; INSERT INTO orders VALUES (12, 1, 5);";

		/// <summary>Closes every message box the code shows, recording its text (a job that
		/// shows one has failed).</summary>
		internal static System.Collections.Generic.List<string> WatchMessages()
		{
			var seen = new System.Collections.Generic.List<string>();
			StopWatching();
			Timer timer = m_Watch = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
					if (form.Visible && form.GetType().Name.Contains("MessageBox"))
					{
						string text = form.Text;
						foreach (FieldInfo f in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
							if (f.FieldType == typeof(string))
								text += " | " + f.GetValue(form);
						seen.Add(text);
						form.DialogResult = DialogResult.Yes;
						form.Close();
						return;
					}
			};
			timer.Start();
			return seen;
		}

		/// <summary>ProgramFixture.CreateDatabase once: the tests only read these databases (and the
		/// stand-in keeps sessions open on them).</summary>
		internal static void CreateDatabase(string name, string sql)
		{
			using (Npgsql.NpgsqlConnection admin = ProgramFixture.Open("postgres"))
				if (new Npgsql.NpgsqlCommand("SELECT count(*) FROM pg_database WHERE datname = '" + name + "'", admin).ExecuteScalar().ToString() != "0")
					return;
			ProgramFixture.CreateDatabase(name, sql);
		}

		/// <summary>The connect dialog (J03) filled in as the user fills it: server, SQL login and
		/// the typed database of each side (its Connect link would count the server against the
		/// licence); a side given a version number is switched to the archive as the "Archived"
		/// radio does after its licence gate, and the version is picked from its lists.</summary>
		internal static DBDiff Connect(frmDBDiff main, string baseDb, int baseVersion, string comparedDb)
		{
			DBDiff diff = (DBDiff)Get(main, "m_DBDiff");
			Exception error = null;
			ProgramFixture.WhenShown<frmConnect>(dialog =>
			{
				try
				{
					foreach (string side in new[] { "1", "2" })
					{
						ServerDB server = side == "1" ? diff.Base : diff.Compared;
						server.ServerName = StandIn.Server;
						server.UserName = "garrano";
						server.Password = "garrano";
						server.IsNTAuthentication = false;
						((ComboBox)Get(dialog, "cboServers" + side)).Text = StandIn.Server;
						((RadioButton)Get(dialog, "optSQLAuth" + side)).Checked = true;
						((TextBox)Get(dialog, "txtUser" + side)).Text = "garrano";
						((TextBox)Get(dialog, "txtPassword" + side)).Text = "garrano";
						// The Connect link: the server's databases, listed in the combo once the
						// licence has counted the server.
						int iRet = 0;
						dialog.GetType().GetField(side == "1" ? "m_dtBaseDBList" : "m_dtCompareDBList", BindingFlags.Instance | BindingFlags.NonPublic)
							.SetValue(dialog, SQLDataManager.SPGetDataBaseList(StandIn.Server, "garrano", "garrano", false, false, ref iRet).DBList);
						ComboBox databases = (ComboBox)Get(dialog, "cboDatabase" + side);
						databases.SelectedIndex = databases.Items.Add(side == "1" ? baseDb : comparedDb);
					}
					if (baseVersion > 0)
					{
						dialog.GetType().GetField("m_enBaseConnectionType", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, ConnectionType.Version);
						Call(dialog, "EnableBaseVersionMode");
						Call(dialog, "VersionBaseFill");
						((ComboBox)Get(dialog, "cboServers1")).SelectedItem = StandIn.Server;
						((ComboBox)Get(dialog, "cboDatabase1")).SelectedItem = baseDb;
						ComboBox versions = (ComboBox)Get(dialog, "cboVersionBase");
						for (int i = 0; i < versions.Items.Count && diff.Base.DBVersion != baseVersion; i++)
							versions.SelectedIndex = i;
					}
					Call(dialog, "cmdConnect_Click", null, EventArgs.Empty);
				}
				catch (Exception e)
				{
					error = e;
				}
				if (dialog.Visible)
					dialog.Close();
			});
			// The window asks for the databases when it opens.
			main.Show();
			Application.DoEvents();
			Assert.Null(error);
			Assert.True(diff.Base.IsLogin && diff.Compared.IsLogin);
			Assert.Equal(baseVersion, diff.Base.DBVersion);
			return diff;
		}

		/// <summary>The Finish page's title of the last Archive.</summary>
		internal static string Finish;

		/// <summary>Archives the base side as frmArchiveVersion's wizard does when its buttons are
		/// pressed (ArchiveVersion, what the licence-gated toolbar button opens), with or without
		/// all tables' data, and returns the new version as the repository lists it.</summary>
		internal static DBDSArchivedVersion.ArchivedVersionRow Archive(frmDBDiff main, bool withData)
		{
			string label = "j11 " + Guid.NewGuid().ToString("N").Substring(0, 8);
			Exception error = null;
			ProgramFixture.WhenShown<frmArchiveVersion>(dialog =>
			{
				try
				{
					Call(dialog, "cmdNext_Click", null, EventArgs.Empty);          // the database
					((CheckBox)Get(dialog, "cb_DataArchive")).Checked = withData;
					Call(dialog, "cmdNext_Click", null, EventArgs.Empty);          // its tables, or the version
					if (withData)
					{
						Call(dialog, "btnArchiveAll_Click", null, EventArgs.Empty);
						Call(dialog, "cmdNext_Click", null, EventArgs.Empty);
					}
					((TextBox)Get(dialog, "txtVersionName")).Text = label;
					((TextBox)Get(dialog, "txtDescription")).Text = withData ? "with data" : "schema only";
					Call(dialog, "cmdNext_Click", null, EventArgs.Empty);          // Archive
					Finish = ((Label)Get(dialog, "lblFinishTitle")).Text;
				}
				catch (Exception e)
				{
					error = e;
				}
				dialog.Close();
			});
			Call(main, "ArchiveVersion", DataBaseSide.Base);
			Assert.Null(error);
			foreach (DBDSArchivedVersion.ArchivedVersionRow row in SQLDataManager.SPGetArchivedVersions().ArchivedVersion.Rows)
				if (row.Label == label)
					return row;
			return null;
		}

		[Fact]
		public void J14_ArchiveTheBaseWithAndWithoutDataThenCompareTheVersionWithTheChangedDatabase()
		{
			ProgramFixture.Start();
			var messages = WatchMessages();
			CreateDatabase("j11_base", BaseSql);
			CreateDatabase("j11_live", LiveSql);
			int version;
			using (frmDBDiff main = new frmDBDiff(ProgramFixture.Licence(), new string[0]))
			{
				Connect(main, "j11_base", 0, "j11_live");
				DBDSArchivedVersion.ArchivedVersionRow schemaOnly = Archive(main, false), withData = Archive(main, true);
				Assert.Equal(new[] { "j11_base", "j11_base" }, new[] { schemaOnly.DBName, withData.DBName });
				Assert.False(schemaOnly.IsDataArchived);
				Assert.True(withData.IsDataArchived);
				version = withData.Version;
				// A version that the repository refuses to store is reported as an error.
				ProgramFixture.Run(StandIn.Repository, "ALTER TABLE tblArchivedVersion ADD CONSTRAINT j11_refused CHECK (false) NOT VALID");
				try
				{
					Assert.Null(Archive(main, false));
				}
				finally
				{
					ProgramFixture.Run(StandIn.Repository, "ALTER TABLE tblArchivedVersion DROP CONSTRAINT j11_refused");
				}
				Assert.Equal("Error Occuerd.", Finish);
			}
			using (frmDBDiff main = new frmDBDiff(ProgramFixture.Licence(), new string[0]))
			{
				DBDiff diff = Connect(main, "j11_base", version, "j11_live");
				Assert.Equal(ConnectionType.Version, diff.Base.GetConnectionType);
				// The version keeps the scripts made at check-in.
				Assert.StartsWith("CREATE TABLE", new DBDataBaseHelper(diff.Base).BaseDBScript.GetTableScript(ScriptAction.Create, "customer", "dbo"));
				ProgramFixture.WhenShown<frmCompare>(dialog =>
				{
					Call(dialog, "btnSelectAll_Click", null, EventArgs.Empty);
					Call(dialog, "cmdCompare_Click", null, EventArgs.Empty);
				});
				Call(main, "compare");
				Assert.Contains(diff.CompareTable.NewColumn.Rows.Cast<DBDSCompareTable.NewColumnRow>(), r => r.TableName == "customer" && r.ColumnName == "email");
				Assert.Equal(new[] { "customer", "orders" }, diff.CompareTable.ArchivedDataTable.Rows.Cast<DBDSCompareTable.ArchivedDataTableRow>().Select(r => r.TableName).OrderBy(n => n));
			}
			// The one message: the repository's refusal.
			Assert.Contains("j11_refused", Assert.Single(messages));
		}

		private static void RunUnattended()
		{
			ProgramFixture.Start();
			System.Collections.Generic.List<string> messages = WatchMessages();
			frmDBDiff main = new frmDBDiff(ProgramFixture.Licence(), (string[])AppDomain.CurrentDomain.GetData("args"));
			// Run as Main runs it; Load runs ArchiveCommand: connect (its database list stops at the
			// licence, which counts the server), archive the base side, quit (the window is gone).
			Exception error = Record.Exception(() => Application.Run(main));
			AppDomain.CurrentDomain.SetData("error", error == null ? null : error.ToString());
			AppDomain.CurrentDomain.SetData("quit", main.IsDisposed);
			AppDomain.CurrentDomain.SetData("messages", messages.ToArray());
		}

		[Fact]
		public void J15_TheCommandLineArchivesTheBaseDatabaseUnattended()
		{
			ProgramFixture.Start();
			CreateDatabase("j11_base", BaseSql);
			int before = SQLDataManager.SPGetArchivedVersions().ArchivedVersion.Count;
			string[] args = { "-srv1:" + StandIn.Server, "-dbs1:j11_base", "-usr1:garrano", "-pwd1:garrano", "-ath1:f", "-actn:archive" };
			// The program runs in a domain of its own, as in its own process: its quit
			// (Application.Exit) closes that domain's windows only.
			AppDomain program = AppDomain.CreateDomain("garraNo", null, AppDomain.CurrentDomain.SetupInformation);
			program.SetData("args", args);
			program.DoCallBack(RunUnattended);
			bool quit = (bool)program.GetData("quit");
			string[] messages = (string[])program.GetData("messages");
			Assert.Null(program.GetData("error"));
			Assert.True(quit);
			DBDSArchivedVersion versions = SQLDataManager.SPGetArchivedVersions();
			Assert.Equal(before + 1, versions.ArchivedVersion.Count);
			DBDSArchivedVersion.ArchivedVersionRow row = (DBDSArchivedVersion.ArchivedVersionRow)versions.ArchivedVersion.Select("", "Version DESC")[0];
			Assert.Equal(new[] { StandIn.Server, "j11_base", Environment.UserName, "" }, new[] { row.ServerName, row.DBName, row.ArchivingUser, row.Label });
			// The only messages are the licence's refusal and the connect check that follows it.
			Assert.All(messages, m => Assert.True(m.Contains("Object reference") || m.Contains("Please connect"), m));
		}
	}
}
