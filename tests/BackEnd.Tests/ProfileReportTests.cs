using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using PelriLix;
using PelriLix.Storage;
using Xunit;

namespace BackEnd.Tests
{
	/// <summary>
	/// J16/J17 (profiles, frmProfiles) and J18/J19 (schema and data reports, frmReports) behind
	/// their licence gates (Features &amp; 2), on the databases of ArchiveTests.
	/// </summary>
	public class ProfileReportTests : IDisposable
	{
		public void Dispose()
		{
			ArchiveTests.StopWatching();
		}

		static frmDBDiff OpenConnected()
		{
			ProgramFixture.Start();
			ArchiveTests.CreateDatabase("j11_base", ArchiveTests.BaseSql);
			ArchiveTests.CreateDatabase("j11_live", ArchiveTests.LiveSql);
			frmDBDiff main = new frmDBDiff(ProgramFixture.Licence(), new string[0]);
			ArchiveTests.Connect(main, "j11_base", 0, "j11_live");
			return main;
		}

		/// <summary>Compare Database Schema: every object, or only the named ones.</summary>
		static void Compare(frmDBDiff main, params string[] only)
		{
			ProgramFixture.WhenShown<frmCompare>(dialog =>
			{
				if (only.Length == 0)
					ProgramFixture.Call(dialog, "btnSelectAll_Click", null, EventArgs.Empty);
				foreach (string name in only)
					Objects(dialog).First(n => n.Text == name).Checked = true;
				ProgramFixture.Call(dialog, "cmdCompare_Click", null, EventArgs.Empty);
				if (dialog.Visible)
					dialog.Close();
			});
			ProgramFixture.Call(main, "compare");
		}

		/// <summary>Opens frmProfiles as the main window does (ArchiveProfile / LoadProfile, what the
		/// gated toolbar buttons call) and picks the profile of that name, if listed.</summary>
		static void Profiles(frmDBDiff main, string open, string name, Action<frmProfiles> answer)
		{
			ProgramFixture.WhenShown<frmProfiles>(dialog =>
			{
				foreach (ListViewItem item in ((ListView)ProgramFixture.Get(dialog, "lvProfiles")).Items)
					item.Selected = item.Text == name;
				answer(dialog);
				if (dialog.Visible)
					dialog.Close();
			});
			ProgramFixture.Call(main, open);
		}

		static System.Collections.Generic.IEnumerable<TreeNode> Descendants(TreeNode node)
		{
			return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(Descendants));
		}

		static System.Collections.Generic.IEnumerable<XElement> Elements(string xml, string name)
		{
			return XDocument.Parse(xml).Descendants().Where(e => e.Name.LocalName == name);
		}

		/// <summary>A data report row: its id and amount.</summary>
		static string Row(XElement row)
		{
			return row.Elements().First(e => e.Name.LocalName == "id").Value + "|" + row.Elements().First(e => e.Name.LocalName == "amount").Value;
		}

		/// <summary>The object nodes of the compare dialog's tree.</summary>
		static System.Collections.Generic.IEnumerable<TreeNode> Objects(frmCompare dialog)
		{
			return ((TreeView)ProgramFixture.Get(dialog, "tvDb")).Nodes.Cast<TreeNode>().SelectMany(Descendants).Where(n => n.Tag is System.Data.DataRow);
		}

		[Fact]
		public void J16_J17_SaveAProfileOpenItOpenTheLastOneAndDeleteIt()
		{
			var messages = ArchiveTests.WatchMessages();
			string name = "j11 profile " + Guid.NewGuid().ToString("N").Substring(0, 8);
			using (frmDBDiff main = OpenConnected())
			{
				ArchivedProfile profile = (ArchivedProfile)ProgramFixture.Get(main, "m_Profile");
				// The profile holds the two tables compared; then every object is compared.
				Compare(main, "customer", "orders");
				CheckBox column = (CheckBox)ProgramFixture.Get(main, "chkColumnChanged");
				column.Checked = true;
				// The migration wizard's backup option and the inherited objects' are saved too.
				profile.Settings[0].MigrationDBBackup = profile.Settings[0].SelectInheretedObjects = true;
				Profiles(main, "ArchiveProfile", null, dialog =>
				{
					((TextBox)ProgramFixture.Get(dialog, "txtName")).Text = name;
					((TextBox)ProgramFixture.Get(dialog, "txtDescription")).Text = "j11";
					((CheckBox)ProgramFixture.Get(dialog, "chkSavePasswords")).Checked = true;
					ProgramFixture.Call(dialog, "cmdOk_Click", null, EventArgs.Empty);
				});
				column.Checked = false;
				Compare(main);
				profile.Settings[0].BaseDBName = "changed";
				profile.Settings[0].MigrationDBBackup = profile.Settings[0].SelectInheretedObjects = false;

				Profiles(main, "LoadProfile", name, dialog => ProgramFixture.Call(dialog, "cmdOk_Click", null, EventArgs.Empty));
				Assert.Equal(new[] { name, "j11", "j11_base", "j11_live" },
					new[] { profile.Settings[0].ProfileName, profile.Settings[0].Description, profile.Settings[0].BaseDBName, profile.Settings[0].ComparedDBName });
				Assert.True(column.Checked);
				Assert.True(profile.Settings[0].MigrationDBBackup && profile.Settings[0].SelectInheretedObjects);
				// The compare dialog selects the profile's objects, and only them.
				string[] selected = null;
				ProgramFixture.WhenShown<frmCompare>(dialog =>
				{
					selected = Objects(dialog).Where(n => n.Checked && (bool)((System.Data.DataRow)n.Tag)["isCompared"]).Select(n => n.Text).ToArray();
					dialog.Close();
				});
				ProgramFixture.Call(main, "compare");
				Assert.Contains("orders", selected);
				Assert.DoesNotContain("big_orders", selected);

				// frmConnect's "Load Last Profile", after its licence gate, in a second window.
				DBDSArchivedProfiles last = SQLDataManager.SPGetLastArchivedProfile();
				Assert.Equal(name, last.ProfileSettings[0].ProfileName);
				frmDBDiff second = new frmDBDiff(ProgramFixture.Licence(), new string[0]);
				string server = null;
				ProgramFixture.WhenShown<frmConnect>(dialog =>
				{
					dialog.SetArchivedProfile(last, last.ProfileSettings[0].ProfileID);
					server = ((ComboBox)ProgramFixture.Get(dialog, "cboServers2")).Text;
					dialog.Close();
				});
				ProgramFixture.Call(second, "connect");
				Assert.Equal(name, ((ArchivedProfile)ProgramFixture.Get(second, "m_Profile")).Settings[0].ProfileName);
				Assert.Equal(StandIn.Server, server);

				int left = -1;
				Profiles(main, "LoadProfile", name, dialog =>
				{
					ProgramFixture.Call(dialog, "cmdDelete_Click", null, EventArgs.Empty);
					left = ((ListView)ProgramFixture.Get(dialog, "lvProfiles")).Items.Cast<ListViewItem>().Count(i => i.Text == name);
				});
				Assert.Equal(0, left);
				Assert.DoesNotContain(SQLDataManager.SPGetArchivedProfiles().ProfileSettings.Rows.Cast<DBDSArchivedProfiles.ProfileSettingsRow>(), r => r.ProfileName == name);
			}
			// The messages: the delete's question, and the licence's refusal to count the profile's
			// servers when frmConnect lists their databases.
			Assert.Contains(messages, m => m.Contains("Delete the selected profile?"));
			Assert.All(messages, m => Assert.True(m.Contains("Delete the selected profile?") || m.Contains("Object reference"), m));
		}

		[Fact]
		public void J18_J19_TheSchemaAndDataReportsAreWrittenArchivedListedAndReopened()
		{
			var messages = ArchiveTests.WatchMessages();
			// The program runs in its own folder, where the report pages are.
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			using (frmDBDiff main = OpenConnected())
			{
				Compare(main);
				ProgramFixture.WhenShown<frmReportInformation>(dialog =>
				{
					((CheckBox)ProgramFixture.Get(dialog, "chkSaveReport")).Checked = true;
					ProgramFixture.Call(dialog, "cmdOk_Click", null, EventArgs.Empty);
				});
				ProgramFixture.Call(main, "GenerateSchemaReport");
				string schema = File.ReadAllText(Util.REPORT_DATABASE);
				// A table with each column's details from both sides, its keys, index and check.
				XElement orders = Elements(schema, "Table").Single(t => t.Elements().First().Value == "orders");
				Assert.Equal(2, orders.Elements().Single(c => c.Name.LocalName == "Column" && c.Elements().First().Value == "amount").Elements().Count(d => d.Name.LocalName == "ColumnDetail"));
				foreach (string part in new[] { "PrimaryKey", "ForeignKey", "Index", "CheckConstraint" })
					Assert.Contains(orders.Elements(), e => e.Name.LocalName == part);
				Assert.Contains(Util.REPORT_DATABASE, File.ReadAllText(Util.REPORT_HTML_TABLE));

				// The data report of one table's rows (J09, then what the gated report button does:
				// write the XML, open its page, archive it as frmReportInformation's "Ok" asks).
				((CheckBox)ProgramFixture.Get(main, "chkNoneChanged")).Checked = true;
				ProgramFixture.Call(main, "btnApplyTreeFilter_Click", null, EventArgs.Empty);
				TreeView tree = (TreeView)ProgramFixture.Get(main, "tvDb");
				tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(Descendants).First(n => n.Text.Trim() == "orders" && n.Tag is DBDSInitAllObjects.ITablesRow);
				ProgramFixture.Call(main, "cmdViewSource_Click", null, EventArgs.Empty);
				DBDiff diff = (DBDiff)ProgramFixture.Get(main, "m_DBDiff");
				DataComparisonEntity rows = (DataComparisonEntity)ProgramFixture.Get(main, "m_dcEntity");
				DBReportHelper report = new DBReportHelper(diff);
				main.GetType().GetField("m_dbReportHelper", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(main, report);
				report.SetReportDataCustomTables(rows.DataComparisonResult.Tables[0], (ListView)ProgramFixture.Get(main, "lvTData"),
					diff.Base.GetVersionName(), diff.Base.DBVersion, diff.Base.ServerName, diff.Base.DBName, rows.BaseTableName,
					diff.Compared.GetVersionName(), diff.Compared.DBVersion, diff.Compared.ServerName, diff.Compared.DBName, rows.ComparedTableName);
				string data = File.ReadAllText(Util.REPORT_DATA_CONTENT);
				// The row only in the compared table, and both sides of the changed one.
				Assert.Equal(new[] { "12|5.00" }, Elements(data, "CompareData").Select(Row));
				Assert.Equal(diff.Compared.DBName, Elements(data, "CompareData").Single().Elements().First(e => e.Name.LocalName == "DBName").Value);
				Assert.Equal(new[] { "11|20.00", "11|30.00" }, Elements(data, "DifferentData").Select(Row));
				Assert.Contains(Util.REPORT_DATA_CONTENT, File.ReadAllText(Util.REPORT_HTML_DATA));
				main.GetType().GetField("m_iReportType", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(main, 2);
				ProgramFixture.Call(main, "ArchiveReport", true, false);

				// frmReports as its gated toolbar button opens it (the unattached menu handler does
				// just that): the two newest reports reopen as they were written.
				foreach (string file in new[] { Util.REPORT_DATA_CONTENT, Util.REPORT_DATABASE })
				{
					int index = file == Util.REPORT_DATA_CONTENT ? 0 : 1;
					File.Delete(file);
					ProgramFixture.WhenShown<frmReports>(dialog =>
					{
						((ListView)ProgramFixture.Get(dialog, "lvReports")).Items[index].Selected = true;
						ProgramFixture.Call(dialog, "cmdOpen_Click", null, EventArgs.Empty);
						dialog.Close();
					});
					ProgramFixture.Call(main, "mnuDisplayReports_Click", null, EventArgs.Empty);
					Assert.Equal(XDocument.Parse(index == 0 ? data : schema).ToString(), XDocument.Parse(File.ReadAllText(file)).ToString());
				}
			}
			Assert.Empty(messages);
		}
	}
}
