using System;
using System.Windows.Forms;
using PelriLix;
using Xunit;
using static BackEnd.Tests.WindowTests;

namespace BackEnd.Tests
{
    /// <summary>Rules of the dialogs the jobs run through.</summary>
    public class DialogTests
    {
        [Fact]
        public void MigrationWizardShowsTheAlertsPageOnlyWhenATableIsAlerted()
        {
            ProgramFixture.Start();
            ProgramFixture.CreateDatabase("t37_mig_base", "create table t1(id int primary key, v int); insert into t1 values (1,1),(2,2),(3,3);");
            ProgramFixture.CreateDatabase("t37_mig_cmp", "create table t1(id int primary key, v int);");
            // These Util fields are static, so changes would leak into other tests unless restored
            // in finally.
            bool pk = Util.m_BCheckPKCompatibility, rows = Util.m_bCheckRowsThreshold;
            int threshold = Util.m_IDataRowsThreshold;
            using (frmDBDiff main = new frmDBDiff(ProgramFixture.Licence(), new string[0]))
            {
                // The window's private DBDiff field is read by reflection, so both sides can point
                // at the test databases.
                DBDiff diff = (DBDiff)Get(main, "m_DBDiff");
                foreach (ServerDB side in new[] { diff.Base, diff.Compared })
                {
                    side.ServerName = StandIn.Server;
                    side.UserName = side.Password = "garrano";
                    side.IsNTAuthentication = false;
                }
                diff.Base.DBName = "t37_mig_base";
                diff.Compared.DBName = "t37_mig_cmp";
                // Registering t1 in the object tree's table list gives the wizard a table to offer
                // for data migration.
                diff.TreeAllObects.ITables.AddITablesRow("t1", 1, true, false, "", false, false, false);
                try
                {
                    // As openMigrateWizard makes it; data and schema migration chosen, t1 moved to the data list.
                    frmDBMigrate2 wizard = new frmDBMigrate2(diff, (TreeView)Get(main, "tvDbFull"), (ArchivedProfile)Get(main, "m_Profile"));
                    ((CheckBox)Get(wizard, "cb_DataMigration")).Checked = true;
                    // Moves every offered table, here only t1, into the list of tables whose data
                    // will be migrated.
                    Call(wizard, "btnShiftToMigrateAll_Click", null, EventArgs.Empty);
                    // Clicks the named handler and returns the step title shown afterwards, so
                    // each assertion names the page the wizard reached.
                    Func<string, string> go = button => { Call(wizard, button, null, EventArgs.Empty); return ((Label)Get(wizard, "lblStepTitle")).Text; };
                    Assert.Equal("Select tables for data Migration", go("cmdNext_Click"));

                    // 3 base rows over a threshold of 2: the alerts page comes in between.
                    Util.m_BCheckPKCompatibility = false;
                    Util.m_bCheckRowsThreshold = true;
                    Util.m_IDataRowsThreshold = 2;
                    // With the threshold check on, t1 is alerted, so Next stops on the alerts page
                    // before object selection, and Back passes through it again.
                    Assert.Equal("Display data migration alerts", go("cmdNext_Click"));
                    Assert.Equal("Select Objects for DB Migration", go("cmdNext_Click"));
                    Assert.Equal("Display data migration alerts", go("cmdBack_Click"));
                    Assert.Equal("Select tables for data Migration", go("cmdBack_Click"));

                    // No check on: nothing is alerted and the page is skipped both ways.
                    Util.m_bCheckRowsThreshold = false;
                    // With every check off, no table is alerted, and Next goes straight from table
                    // selection to object selection.
                    Assert.Equal("Select Objects for DB Migration", go("cmdNext_Click"));
                    Assert.Equal("Select tables for data Migration", go("cmdBack_Click"));
                    // The wizard is disposed here because the using block only covers the main
                    // window.
                    wizard.Dispose();
                }
                finally
                {
                    Util.m_BCheckPKCompatibility = pk;
                    Util.m_bCheckRowsThreshold = rows;
                    Util.m_IDataRowsThreshold = threshold;
                }
            }
        }
    }
}
