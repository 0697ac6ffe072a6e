using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using PelriLix;
using PelriLix.Storage;
using Xunit;
using static BackEnd.Tests.ProgramFixture;

namespace BackEnd.Tests
{
    /// <summary>
    /// The central jobs (jobs.md J03-J08) as the user runs them in the main window, on two
    /// PostgreSQL databases behind the stand-in that differ in a table, a column, a view, a
    /// function, an index, a foreign key and a trigger (and share an unchanged view and function); the
    /// compared one also has a table of its own.
    /// </summary>
    public class CompareTests
    {
        private const string BaseDB = "j9_base", ComparedDB = "j9_comp";

        private const string Common =
            "CREATE TABLE customers (id int PRIMARY KEY, name varchar({0}) NOT NULL, email varchar(100));" +
            "CREATE TABLE orders (id int PRIMARY KEY, customer_id int, amount numeric(10,2));" +
            "CREATE VIEW v_orders AS SELECT id, amount{1} FROM orders;" +
            "CREATE VIEW v_same AS SELECT id, name FROM customers;" +
            "CREATE FUNCTION f_total() RETURNS numeric LANGUAGE sql AS $$ SELECT sum(amount){2} FROM orders $$;" +
            "CREATE FUNCTION f_same() RETURNS bigint LANGUAGE sql AS $$ SELECT count(*) FROM customers $$;" +
            "CREATE FUNCTION trg_orders_fn() RETURNS trigger LANGUAGE plpgsql AS $$ BEGIN {3}RETURN NEW; END $$;" +
            "CREATE TRIGGER trg_orders BEFORE INSERT ON orders FOR EACH ROW EXECUTE FUNCTION trg_orders_fn();";

        /// <summary>Each object the two databases differ in, with the status the tree shows for it
        /// (the keys of the changed tables show with theirs).</summary>
        private static readonly string[] Differences =
        {
            "audit_log ONLY_BASE_OBJECT", "audit_log_pkey ONLY_BASE_OBJECT",
            "customers COLUMN_COMPARE_OBJECT", "customers_pkey OBJECT_IS_PRESENT_IN_BOTH_DB",
            "orders OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER", "fk_orders_customers ONLY_BASE_OBJECT", "ix_orders_amount ONLY_BASE_OBJECT",
            "orders_pkey OBJECT_IS_PRESENT_IN_BOTH_DB", "trg_orders OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER",
            "promo ONLY_COMPARE_OBJECT", "promo_pkey ONLY_COMPARE_OBJECT",
            "v_orders OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER", "f_total OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER",
        };

        private static bool s_bCreated;

        private static void CreateDatabases()
        {
            ProgramFixture.Start();
            if (s_bCreated)
                return;
            Create(BaseDB, string.Format(Common, 50, "", "", "") +
                "CREATE TABLE audit_log (id int PRIMARY KEY, note text);" +
                "CREATE INDEX ix_orders_amount ON orders (amount);" +
                "ALTER TABLE orders ADD CONSTRAINT fk_orders_customers FOREIGN KEY (customer_id) REFERENCES customers (id);");
            Create(ComparedDB, string.Format(Common, 80, ", customer_id", " * 1", "NEW.amount := coalesce(NEW.amount, 0); ") +
                "CREATE TABLE promo (code varchar(10) PRIMARY KEY);");
            s_bCreated = true;
        }

        /// <summary>A database made anew, or emptied when it exists: the stand-in keeps pooled
        /// connections to the databases of an earlier run, so they are not dropped.</summary>
        private static void Create(string name, string sql)
        {
            bool bExists;
            using (NpgsqlConnection admin = ProgramFixture.Open("postgres"))
                bExists = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = '" + name + "'", admin).ExecuteScalar() != null;
            if (!bExists)
                ProgramFixture.CreateDatabase(name, sql);
            else
                Run(name, "DROP SCHEMA public CASCADE; CREATE SCHEMA public;" + sql);
        }

        /// <summary>J03 on this class's two databases.</summary>
        private static frmDBDiff OpenConnected()
        {
            CreateDatabases();
            return Connect(BaseDB, ComparedDB);
        }

        /// <summary>J06: Compare Database Schema from the toolbar; in the Objects Selection dialog
        /// Select All, new objects of the compared database included, Compare; then the tree
        /// pane's filter set to every kind of change.</summary>
        private static void Compare(frmDBDiff main)
        {
            Answer<frmCompare>(dialog =>
            {
                Call(dialog, "btnSelectAll_Click", null, EventArgs.Empty);
                Control<CheckBox>(dialog, "chkExcludeDeletedObject").Checked = false;
                Call(dialog, "cmdCompare_Click", null, EventArgs.Empty);
            }, () => Call(main, "compare"));
            ShowChanges(main);
        }

        private static void ShowChanges(frmDBDiff main)
        {
            Control<CheckBox>(main, "chkNoneChanged").Checked = false;
            foreach (string box in new[] { "chkBaseChanged", "chkCompareChanged", "chkColumnChanged", "chkChildChanged" })
                Control<CheckBox>(main, box).Checked = true;
            Call(main, "btnApplyTreeFilter_Click", null, EventArgs.Empty);
        }

        /// <summary>The objects of the compared tree, "name status".</summary>
        private static List<string> Tree(TreeNodeCollection nodes)
        {
            List<string> lines = new List<string>();
            foreach (TreeNode node in nodes)
            {
                System.Data.DataRow row = node.Tag as System.Data.DataRow;
                if (row != null && row.Table.Columns.Contains("Status"))
                    lines.Add(node.Text + " " + (ObjectCompareResultStatus)row["Status"]);
                lines.AddRange(Tree(node.Nodes));
            }
            return lines;
        }

        [Fact]
        public void J03_ConnectSetsBothSidesFromTheDialog()
        {
            using (frmDBDiff main = OpenConnected())
            {
                DBDiff diff = Field<DBDiff>(main, "m_DBDiff");
                Assert.True(diff.Base.IsLogin && diff.Compared.IsLogin);
                Assert.Equal(BaseDB + "/" + ComparedDB, diff.Base.DBName + "/" + diff.Compared.DBName);
                Assert.False(string.IsNullOrEmpty(diff.Base.DBCollation));
            }
        }

        [Fact]
        public void J04_ARegisteredServerIsOfferedInTheConnectDialog()
        {
            CreateDatabases();
            using (frmDBDiff main = new frmDBDiff(ProgramFixture.Licence(), new string[0]))
            {
                List<object> servers = null;
                bool registered = false;
                // Connect dialog: Register Server, a name, Ok.
                Answer<frmConnect>(dialog =>
                {
                    Answer<frmServerRegistration>(registration =>
                    {
                        Control<TextBox>(registration, "txtServer").Text = "J9SERVER";
                        Call(registration, "cmdOk_Click", null, EventArgs.Empty);
                    }, () => Call(dialog, "btnRegisterServer_Click", null, EventArgs.Empty));
                    servers = Control<ComboBox>(dialog, "cboServers2").Items.Cast<object>().ToList();
                    // A server registered in lower case counts as registered when it is chosen.
                    Answer<frmServerRegistration>(registration =>
                    {
                        Control<TextBox>(registration, "txtServer").Text = "j9local";
                        Call(registration, "cmdOk_Click", null, EventArgs.Empty);
                    }, () => Call(dialog, "btnRegisterServer_Click", null, EventArgs.Empty));
                    Control<ComboBox>(dialog, "cboServers1").Text = Control<ComboBox>(dialog, "cboServers2").Text = "j9local";
                    Answer<frmServerRegistration>(registration => registration.Close(), () => registered = (bool)Call(dialog, "CheckServerRegistration"));
                    dialog.Close();
                }, () => { main.Show(); Application.DoEvents(); });
                Assert.Contains("J9SERVER", servers);
                Assert.Contains(StandIn.Server, servers);
                Assert.True(registered);
            }
        }

        [Fact]
        public void J05_ServerInformationShowsBothServers()
        {
            using (frmDBDiff main = OpenConnected())
            {
                List<string> rows = null, databases = null;
                Answer<frmServersInfo>(dialog =>
                {
                    rows = Rows(Control<ListView>(dialog, "lvServer"));
                    databases = Rows(Control<ListView>(dialog, "lvDatabases"));
                    dialog.Close();
                }, () => Call(main, "compareServersInformation"));
                // Both sides are on the one server: its settings, none of them different, and no
                // database on one side only.
                Assert.Contains(rows, r => r.StartsWith("Collation | "));
                Assert.DoesNotContain(rows, r => r.EndsWith("(changed)"));
                Assert.Empty(databases);
            }
        }

        [Fact]
        public void J06_CompareShowsEachDifferenceWithItsStatus()
        {
            using (frmDBDiff main = OpenConnected())
            {
                Compare(main);
                Assert.Equal(Differences.OrderBy(x => x), Tree(Control<TreeView>(main, "tvDb").Nodes).OrderBy(x => x));
            }
        }

        [Fact]
        public void J07_RefreshComparesTheSelectionAgain()
        {
            using (frmDBDiff main = OpenConnected())
            {
                // Only the table orders and the function f_total selected, new objects of the
                // compared database included.
                Answer<frmCompare>(dialog =>
                {
                    TreeView objects = Control<TreeView>(dialog, "tvDb");
                    foreach (string name in new[] { "orders", "f_total" })
                        Find(objects.Nodes, name).Checked = true;
                    Control<CheckBox>(dialog, "chkExcludeDeletedObject").Checked = false;
                    Call(dialog, "cmdCompare_Click", null, EventArgs.Empty);
                }, () => Call(main, "compare"));
                ShowChanges(main);
                Run(ComparedDB, "CREATE INDEX ix_orders_amount ON orders (amount)");
                try
                {
                    Answer<frmRecompareOptions>(dialog =>
                    {
                        Control<RadioButton>(dialog, "optReCompareSelected").Checked = true;
                        Call(dialog, "cmdOk_Click", null, EventArgs.Empty);
                    }, () => Call(main, "DoRefresh"));
                }
                finally
                {
                    Run(ComparedDB, "DROP INDEX ix_orders_amount");
                }
                // The index is now on both sides: it shows unchanged under its changed table. Of the
                // objects left out only promo shows, which the base lacks.
                string[] selected = { "orders", "fk_orders_customers", "orders_pkey", "trg_orders", "f_total", "promo", "promo_pkey" };
                Assert.Equal(Differences.Where(x => selected.Contains(x.Split(' ')[0])).Concat(new[] { "ix_orders_amount OBJECT_IS_PRESENT_IN_BOTH_DB" }).OrderBy(x => x),
                    Tree(Control<TreeView>(main, "tvDb").Nodes).OrderBy(x => x));
            }
        }

        [Fact]
        public void J08_EachObjectShowsItsDetailsAndScriptDiff()
        {
            using (frmDBDiff main = OpenConnected())
            {
                Compare(main);
                Assert.Contains(Select(main, BaseDB, "lvDBProperty"), r => r.StartsWith("Collation | ") && !r.EndsWith("(changed)"));
                Assert.Contains("name | character varying | 50 | NO (changed)", Select(main, "customers", "lvTableData"));
                Assert.Contains("email | character varying | 100 | YES", Select(main, "customers", "lvTableData"));
                Assert.Contains("Foreign Column 0 | customer_id | ", Select(main, "fk_orders_customers", "lvCheckData"));
                Assert.Contains("Column Name 0 | amount | ", Select(main, "ix_orders_amount", "lvCheckData"));
                // The side-by-side script diff: only the line that differs is marked.
                List<string> trigger = Select(main, "trg_orders", "lvSource");
                Assert.Equal(new[] { "4 | AS $function$ BEGIN RETURN NEW; END $function$ | 4 | AS $function$ BEGIN NEW.amount := coalesce(NEW.amount, 0); RETURN NEW; END $function$ (changed)" },
                    trigger.Where(r => r.EndsWith("(changed)")));
                Assert.Contains("3 | AS $function$ SELECT sum(amount) FROM orders $function$ | 3 | AS $function$ SELECT sum(amount) * 1 FROM orders $function$ (changed)",
                    Select(main, "f_total", "lvSource"));
                Assert.Contains(" | customer_id (only compared)", Select(main, "v_orders", "lvViewDataColumn").Select(r => r.Replace("Column Name  | ", "")));
                // View pane: View Source >>.
                Call(main, "cmdViewSourceForView_Click", null, EventArgs.Empty);
                Assert.Contains(Rows(Control<ListView>(main, "lvSource")), r => r.Contains("customer_id") && r.EndsWith("(changed)"));
            }
        }

        /// <summary>Clicks the object in the tree and returns the rows of the list view it fills.</summary>
        private static List<string> Select(frmDBDiff main, string name, string listView)
        {
            TreeView tree = Control<TreeView>(main, "tvDb");
            tree.SelectedNode = Find(tree.Nodes, name);
            Application.DoEvents();
            return Rows(Control<ListView>(main, listView));
        }

        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNode found = node.Text == text ? node : Find(node.Nodes, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>The rows of a list view, "a | b | c", with the difference colours named.</summary>
        private static List<string> Rows(ListView list)
        {
            List<string> rows = new List<string>();
            foreach (ListViewItem item in list.Items)
            {
                string row = string.Join(" | ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text));
                if (item.ForeColor == frmDBDiff.DIFF_COLOR)
                    row += " (changed)";
                else if (item.ForeColor == frmDBDiff.COMPARE_COLOR)
                    row += " (only compared)";
                rows.Add(row);
            }
            return rows;
        }


        private static T Field<T>(object o, string name)
        {
            return (T)Get(o, name);
        }

        private static T Control<T>(object o, string name) where T : Control
        {
            return Field<T>(o, name);
        }

    }
}
