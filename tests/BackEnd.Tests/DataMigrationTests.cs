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
	/// J09-J13: the rows of one table compared in the main window, the data migration script from
	/// chosen rows, the Compare Data dialog and the migration wizard — each ending in a script that,
	/// run on the compared database through the stand-in, makes it match the base.
	/// </summary>
	public class DataMigrationTests
	{
		const string BaseDB = "j10_base", ComparedDB = "j10_comp";

		const string RunScript = "Run the migration script against the compared database now?";

		/// <summary>What the script's header shows when it asks for the licence's features: none
		/// exists here (the header then names the standard edition).</summary>
		const string NoLicence = "Cannot locate a valid license.\nUnable to load garraNo application.\nPlease contact sales@garraNo.example in order to obtain a license.";

		const string Items = "CREATE TABLE items (id int PRIMARY KEY, name varchar(50) NOT NULL, price numeric(10,2), added date);";

		/// <summary>items: row 2's price and row 5's name changed, row 3 only in the base (added), row 4
		/// only in the compared table (deleted); the table notes only in the base, old_log only in
		/// the compared database.</summary>
		static void CreateDatabases()
		{
			ProgramFixture.Start();
			Create(BaseDB, Items + "INSERT INTO items VALUES (1, 'pen', 1.50, '2024-01-02'), (2, 'ink', 2.00, '2024-03-04'), (3, 'pad', 3.25, '2024-05-06'), (5, 'box', 1.00, '2024-07-08');" +
				"CREATE TABLE notes (id int PRIMARY KEY, body varchar(100));");
			Create(ComparedDB, Items + "INSERT INTO items VALUES (1, 'pen', 1.50, '2024-01-02'), (2, 'ink', 2.50, '2024-03-04'), (4, 'cap', 0.75, '2024-09-10'), (5, 'BOX', 1.00, '2024-07-08');" +
				"CREATE TABLE old_log (id int PRIMARY KEY, line text);");
		}

		/// <summary>The database made anew, or emptied when it exists (the stand-in may hold it open).</summary>
		static void Create(string name, string sql)
		{
			bool exists;
			using (Npgsql.NpgsqlConnection admin = ProgramFixture.Open("postgres"))
				exists = new Npgsql.NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = '" + name + "'", admin).ExecuteScalar() != null;
			if (!exists)
				ProgramFixture.CreateDatabase(name, sql);
			else
				Run(name, "DROP SCHEMA public CASCADE; CREATE SCHEMA public;" + sql);
		}

		/// <summary>The main window as Main makes it: its Connect dialog filled in for both sides
		/// (J03), then Compare Database Schema with every object selected (J06).</summary>
		static frmDBDiff OpenCompared()
		{
			CreateDatabases();
			frmDBDiff main = Connect(BaseDB, ComparedDB);
			Answer<frmCompare>(dialog =>
			{
				Call(dialog, "btnSelectAll_Click", null, EventArgs.Empty);
				Call(dialog, "cmdCompare_Click", null, EventArgs.Empty);
			}, () => Call(main, "compare"));
			// The tree pane's filter: every object, the unchanged ones too.
			foreach (string box in new[] { "chkNoneChanged", "chkBaseChanged", "chkCompareChanged", "chkColumnChanged", "chkChildChanged" })
				((CheckBox)Get(main, box)).Checked = true;
			Call(main, "btnApplyTreeFilter_Click", null, EventArgs.Empty);
			return main;
		}

		static TreeNode Find(TreeNodeCollection nodes, string text)
		{
			foreach (TreeNode n in nodes)
			{
				if (n.Text.Trim() == text && n.Tag is DBDSInitAllObjects.ITablesRow)
					return n;
				TreeNode f = Find(n.Nodes, text);
				if (f != null)
					return f;
			}
			return null;
		}

		/// <summary>The rows of a table as "id|name|price" lines, in key order.</summary>
		static string Rows(string database, string table = "items")
		{
			using (Npgsql.NpgsqlConnection db = ProgramFixture.Open(database))
			using (Npgsql.NpgsqlDataReader r = new Npgsql.NpgsqlCommand("SELECT * FROM " + table + " ORDER BY 1", db).ExecuteReader())
			{
				var lines = new System.Collections.Generic.List<string>();
				while (r.Read())
					lines.Add(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(i => Convert.ToString(r.GetValue(i), System.Globalization.CultureInfo.InvariantCulture))));
				return string.Join("\n", lines);
			}
		}

		/// <summary>J09: the table chosen in the tree, Compare Data: the changed row as its base and
		/// compared versions, the added and the deleted row; the filter shows one kind at a time.</summary>
		static ListView CompareItems(frmDBDiff main)
		{
			TreeView tv = (TreeView)Get(main, "tvDb");
			tv.SelectedNode = Find(tv.Nodes, "items");
			Answer<Form>(null, () => Call(main, "cmdViewSource_Click", null, EventArgs.Empty));
			return (ListView)Get(main, "lvTData");
		}

		static string Shown(ListView lv)
		{
			return string.Join(" ", lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + ":" + i.SubItems[3].Text));
		}

		[Fact]
		public void J09_CompareTheRowsOfOneTable()
		{
			using (frmDBDiff main = OpenCompared())
			{
				ListView lv = CompareItems(main);
				Assert.Equal(new[] { "", "id", "name", "price", "added" }, lv.Columns.Cast<ColumnHeader>().Select(c => c.Text));
				Assert.Equal("2:2.00 2:2.50 3:3.25 4:0.75 5:1.00 5:1.00", Shown(lv));
				foreach (string[] filter in new[] { new[] { "chkChanged", "2:2.00 2:2.50 5:1.00 5:1.00" }, new[] { "chkAdded", "3:3.25" }, new[] { "chkDeleted", "4:0.75" } })
				{
					foreach (string box in new[] { "chkChanged", "chkAdded", "chkDeleted" })
						((CheckBox)Get(main, box)).Checked = box == filter[0];
					Call(main, "btnFilterDataComparison_Click", null, EventArgs.Empty);
					Assert.Equal(filter[1], Shown(lv));
				}
			}
		}

		/// <summary>J10: every row checked, Data Migration: the script from the chosen rows, previewed
		/// and run (Run Script) on the compared database, which then has the base's rows. A script
		/// the server refuses is shown as an error, and the window goes on.</summary>
		[Fact]
		public void J10_MigrationScriptFromTheChosenRows()
		{
			using (frmDBDiff main = OpenCompared())
			{
				CompareItems(main);
				((CheckBox)Get(main, "chkSelectDataComparisonAll")).Checked = true;
				Run(ComparedDB, "ALTER TABLE items ADD CONSTRAINT no_pad CHECK (name <> 'pad')");
				var messages = ArchiveTests.WatchMessages();
				WhenShown<frmPreviewScript>(preview => Call(preview, "cmdRunScript_Click", null, EventArgs.Empty));
				try
				{
					Call(main, "btnDataComparisonMigration_Click", null, EventArgs.Empty);
				}
				finally
				{
					ArchiveTests.StopWatching();
					Run(ComparedDB, "ALTER TABLE items DROP CONSTRAINT no_pad");
				}
				Assert.Contains(messages, m => m.Contains("no_pad"));
				Assert.DoesNotContain("3|pad", Rows(ComparedDB));
				Answer<frmPreviewScript>(preview => Call(preview, "cmdRunScript_Click", null, EventArgs.Empty),
					() => Call(main, "btnDataComparisonMigration_Click", null, EventArgs.Empty), RunScript, NoLicence);
				Assert.Equal(Rows(BaseDB), Rows(ComparedDB));
			}
		}

		/// <summary>J12: Compare Data for the table chosen in the tree, Advanced Options: only the
		/// price compared, the rows with id below 4 — row 2 differs, row 3 is only in the base; row
		/// 5 (name only) and row 4 (filtered out) are not listed.</summary>
		[Fact]
		public void J12_CompareDataDialogWithAdvancedOptions()
		{
			using (frmDBDiff main = OpenCompared())
			{
				TreeView tv = (TreeView)Get(main, "tvDb");
				tv.SelectedNode = Find(tv.Nodes, "items");
				string[] rows = null;
				Answer<frmCompareData>(dialog =>
				{
					Answer<frmCompareDataAdvancedOptions>(advanced =>
					{
						foreach (ListViewItem column in ((ListView)Get(advanced, "lstDifferenceFields")).Items)
							column.Checked = column.SubItems[1].Text == "price";
						Call(advanced, "cmdNext_Click", null, EventArgs.Empty);       // displayed columns
						Call(advanced, "cmdNext_Click", null, EventArgs.Empty);       // criteria
						System.Data.DataTable criteria = (System.Data.DataTable)((DataGrid)Get(advanced, "_DataGrid")).DataSource;
						criteria.Rows.Add("id", " LOWER THEN ", "4");
						Call(advanced, "cmdNext_Click", null, EventArgs.Empty);       // Compare
					}, () => Call(dialog, "cmdAdvanced_Click", null, EventArgs.Empty));
					rows = ((ListView)Get(dialog, "lvResult")).Items.Cast<ListViewItem>()
						.Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).ToArray();
					dialog.Close();
				}, () => Call(main, "compareData"));
				Assert.Equal(new[] { "DifferentBase|2|2.00", "DifferentCompare|2|2.50", "Base|3|3.25" }, rows);
			}
		}

		/// <summary>The tables of a database.</summary>
		static string Tables(string database)
		{
			using (Npgsql.NpgsqlConnection db = ProgramFixture.Open(database))
				return Convert.ToString(new Npgsql.NpgsqlCommand("SELECT string_agg(table_name, ',' ORDER BY table_name) FROM information_schema.tables WHERE table_schema = 'public'", db).ExecuteScalar());
		}

		/// <summary>The migration wizard as the main window opens it: the direction, data of every
		/// comparable table, and (with schema) every object; to the script file chosen last time;
		/// "generate the migration script and migrate": previewed, and run on the compared database
		/// by Run Script or by closing the preview. The Finish page's text.</summary>
		static string Migrate(frmDBDiff main, string direction, bool schema, bool runScript)
		{
			Util.m_strDBSqlScriptFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "j10_migration.sql");
			string finish = null;
			Answer<frmDBMigrate2>(wizard =>
			{
				((CheckBox)Get(wizard, "cb_DataMigration")).Checked = true;
				((CheckBox)Get(wizard, "cb_SchemaMigration")).Checked = schema;
				((RadioButton)Get(wizard, direction)).Checked = true;
				((RadioButton)Get(wizard, "optScriptOnly")).Checked = false;
				((RadioButton)Get(wizard, "optScriptAndMigrate")).Checked = true;
				Call(wizard, "cmdNext_Click", null, EventArgs.Empty);           // data tables
				Call(wizard, "btnShiftToMigrateAll_Click", null, EventArgs.Empty);
				Call(wizard, "cmdNext_Click", null, EventArgs.Empty);           // schema objects / options
				if (schema)
				{
					((TreeView)Get(wizard, "tvDb")).Nodes[0].Checked = true;
					Call(wizard, "cmdNext_Click", null, EventArgs.Empty);       // options
				}
				Answer<frmPreviewScript>(preview =>
				{
					if (runScript)
						Call(preview, "cmdRunScript_Click", null, EventArgs.Empty);
					else
						((Button)Get(preview, "cmdClose")).PerformClick();
				}, () => Call(wizard, "cmdNext_Click", null, EventArgs.Empty), RunScript, NoLicence);   // Migrate
				finish = ((Label)Get(wizard, "lblFinishTitle")).Text + ((Label)Get(wizard, "lblErrorMsg")).Text;
				Call(wizard, "cmdCancel_Click", null, EventArgs.Empty);
			}, () => Call(main, "openMigrateWizard"), RunScript, NoLicence);
			return finish;
		}

		/// <summary>J13: the migration wizard from base to compared, schema and data: the compared
		/// database gets the table notes and the base's rows of items (old_log stays: the schema
		/// compare leaves out tables only in the compared database). Then back, data only, after
		/// the compared rows changed: the base gets the compared rows. Run Script runs the script
		/// once; closing the preview runs it too. A quote in a row's text travels in the script's XML literal.</summary>
		[Fact]
		public void J13_MigrationWizardToComparedAndBack()
		{
			using (frmDBDiff main = OpenCompared())
			{
				Assert.Equal("Migration was Completed successfully.", Migrate(main, "rButtonBaseToComp", true, true));
				Assert.Equal(Tables(BaseDB) + ",old_log", Tables(ComparedDB));
				Assert.Equal(Rows(BaseDB), Rows(ComparedDB));

				Run(ComparedDB, "UPDATE items SET name = 'quill' WHERE id = 1; INSERT INTO items VALUES (9, 'tag', 0.10), (10, 'o''clock', 0.20)");
				Assert.Equal("Migration was Completed successfully.", Migrate(main, "rButtonCompToBase", false, false));
				Assert.Equal(Rows(ComparedDB), Rows(BaseDB));
				Assert.StartsWith("1|quill|1.50", Rows(BaseDB));
			}
		}
	}
}
