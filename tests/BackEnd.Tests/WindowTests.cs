/*
 * Drives the private state of frmDBDiff through reflection. One test checks how command-line
 * switches fill the base and compared connections and pick the command. The other checks how the
 * toolbar follows the diff state and the licensed feature bits. Get and Call reach non-public
 * members by name, so renaming one turns into a failure at run time here instead of a build error.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using PelriLix;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>The main window's rules behind the unattended archive and the toolbar gates (jobs.md §1.4-§1.5).</summary>
    public class WindowTests
    {
        /// <summary>
        /// Covers private instance and static members, so Get also reaches static fields such as
        /// m_bAutoScenario.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;

        internal static object Get(object o, string name)
        {
            return o.GetType().GetField(name, Private).GetValue(o);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            // The arguments must match the method's parameters, or Invoke throws.
            return o.GetType().GetMethod(name, Private).Invoke(o, args);
        }

        [Fact]
        public void CommandLineSwitchesFillBothSidesAndTheAction()
        {
            ProgramFixture.Start();
            // Side two gets no -dbs2 and no -usr2, which exercises the defaults checked below.
            string[] args = { "-srv1:h1", "-srv2:h2", "-dbs1:db1", "-usr1:u", "-pwd1:p", "-pwd2:q", "-ath1:t", "-ath2:f", "-actn:archive", "-what:x" };
            frmDBDiff main = new frmDBDiff(ProgramFixture.Licence(), args);
            try
            {
                // The constructor sets the auto-scenario flag from these arguments.
                Assert.True((bool)Get(main, "m_bAutoScenario"));
                // Copies the parsed switches into m_DBDiff, which is read back below.
                Call(main, "SetAutoScenarioSettings");
                DBDiff diff = (DBDiff)Get(main, "m_DBDiff");
                // -ath1:t turns NT authentication on for the base side.
                Assert.Equal(new object[] { "h1", "db1", "u", "p", true }, new object[] { diff.Base.ServerName, diff.Base.DBName, diff.Base.UserName, diff.Base.Password, diff.Base.IsNTAuthentication });
                // Missing switches fall back: the database to master and the user to side one's u,
                // while -ath2:f leaves NT authentication off.
                Assert.Equal(new object[] { "h2", "master", "u", "q", false }, new object[] { diff.Compared.ServerName, diff.Compared.DBName, diff.Compared.UserName, diff.Compared.Password, diff.Compared.IsNTAuthentication });
                // Only "archive" makes a command.
                Assert.IsType<ArchiveCommand>(Call(main, "StartMacroCommand"));
            }
            finally
            {
                main.Dispose();
                // One window per process in the program: the switch is static.
                typeof(frmDBDiff).GetField("m_bAutoScenario", Private).SetValue(null, false);
            }
        }

        [Fact]
        public void ToolbarFollowsStateAndFeatureBits()
        {
            ProgramFixture.Start();
            using (frmDBDiff main = new frmDBDiff(ProgramFixture.Licence(), new string[0]))
            {
                FieldInfo state = typeof(frmDBDiff).GetField("_enDiffState", Private);
                // The bit mask of licensed features that decides which buttons are shown.
                FieldInfo features = typeof(frmDBDiff).GetField("m_iFeatures", Private);
                Func<string, ToolBarButton> button = name => (ToolBarButton)Get(main, name);

                // Before and after logging in to two live servers, with compare and migrate licensed.
                features.SetValue(main, 1 | 8);
                // The state enum is not public, so its value is parsed from the field's own type.
                state.SetValue(main, Enum.Parse(state.FieldType, "Not_Login"));
                // Buttons are only recomputed on this call, so it follows each change of state or
                // features.
                main.UpdateToolBarButtons();
                Assert.False(main.isToolBarButtonEnable(button("tbbCompare")) || main.isToolBarButtonEnable(button("tbbArchiveBase")));
                state.SetValue(main, Enum.Parse(state.FieldType, "Login"));
                main.UpdateToolBarButtons();
                Assert.True(button("tbbCompare").Visible && button("tbbDBMigrate").Visible);
                Assert.True(main.isToolBarButtonEnable(button("tbbCompare")));
                // Migrate is shown because its bit is set, yet stays disabled in the Login state.
                Assert.False(main.isToolBarButtonEnable(button("tbbDBMigrate")));
                // Refresh is also off right after login.
                Assert.False(main.isToolBarButtonEnable(button("tbbRefresh")));
                Assert.True(main.isToolBarButtonEnable(button("tbbArchiveBase")) && main.isToolBarButtonEnable(button("tbbArchiveCompare")));
                // The base archive menu item is enabled together with the archive buttons.
                Assert.True(((MenuItem)Get(main, "mnuBaseArchiving")).Enabled);

                // During a compare everything but exit is off.
                state.SetValue(main, Enum.Parse(state.FieldType, "Disable_All"));
                main.UpdateToolBarButtons();
                Assert.False(main.isToolBarButtonEnable(button("tbbConnect")) || main.isToolBarButtonEnable(button("tbbCompare")) || main.isToolBarButtonEnable(button("tbbArchiveBase")));
                Assert.True(main.isToolBarButtonEnable(button("tbbExit")));

                // No feature bits: the compare and migrate buttons go and only Not_Login's are left.
                features.SetValue(main, 0);
                main.UpdateToolBarButtons();
                // Visibility follows the feature bits, so with none set both buttons are hidden.
                Assert.False(button("tbbCompare").Visible || button("tbbDBMigrate").Visible);
                Assert.True(main.isToolBarButtonEnable(button("tbbConnect")) && main.isToolBarButtonEnable(button("tbbOptions")));
                // Archiving stays off, as it was before login.
                Assert.False(main.isToolBarButtonEnable(button("tbbArchiveBase")));
            }
        }
    }
}
