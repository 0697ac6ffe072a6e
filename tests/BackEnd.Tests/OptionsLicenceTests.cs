/*
 * Drives the options, licence registration, licence details, tree context menu and ad banner
 * features the way a user does: menu items are clicked, or private handlers and fields are reached
 * by reflection. Modal dialogs and message boxes are answered by WinForms timers that
 * ProgramFixture.WhenShown and WhenMessage start, so each answer must be registered before the
 * click or call that opens the dialog, because that call blocks until the answer closes it.
 * Settings travel through the registry keys below and come back through Util.LoadSettings into
 * Util's static fields, which every test shares. Each test calls ProgramFixture.Start first, and
 * that call connects only once per process.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using PelriLix;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Options (J02, and the start without settings), licence registration (J22), the tree's SQL
    /// Namespace tools (J20) and the ad banners (J24), run from the main window's menus and dialogs
    /// as the user runs them, on the SQL Server and web services stand-ins.
    /// </summary>
    public class OptionsLicenceTests
    {
        /// <summary>
        /// Options key: frmOption's OK writes the defaults and thresholds here, SetOptions seeds
        /// it, and the asserts read the saved values from it.
        /// </summary>
        private const string OPTIONS_KEY = @"SOFTWARE\MelneZo\garraNo\DB Setting";
        /// <summary>
        /// Connection key holding ServerName; ProgramFixture.Start writes the same path, so a test
        /// that changes it must put the server back itself.
        /// </summary>
        private const string CONNECTION_KEY = @"SOFTWARE\Fabrikam Labs\garraNo\DB Setting";
        /// <summary>
        /// Message text expected whenever a repository test finds no licence row, both from the
        /// options OK and from the first-run options page.
        /// </summary>
        private const string NO_LICENCE_ROW = "garraNo License ID was not found, Please re-install garraNo server";

        [Fact]
        public void OptionsOkSavesDefaultsAndAlertsWhereTheLoaderReadsThemAtTheNextStart()
        {
            ProgramFixture.Start();
            string message = null;
            bool stillOpen = false;
            // Registered before the menu click at the end of this block, which shows frmOption
            // modally and returns only after this answer closes it.
            ProgramFixture.WhenShown<frmOption>(dialog =>
            {
                Find(dialog, "txtBinary").Text = "0x0";
                Find(dialog, "txtTime").Text = "2020-01-31";
                Find(dialog, "txtNumeric").Text = "7";
                Find(dialog, "txtString").Text = "n/a";
                ((CheckBox)Find(dialog, "chkColumnsOrder")).Checked = true;
                Find(dialog, "txtDataRowsThreshold").Text = "2500";
                ((CheckBox)Find(dialog, "cbRowThreshold")).Checked = true;
                ((CheckBox)Find(dialog, "cbPKCompatibility")).Checked = false;
                // OK then tests the repository on the stand-in, which holds no licence row.
                WhenMessage(text => message = text);
                ((Button)Find(dialog, "cmdOk")).PerformClick();
                // Read before Close: the failed repository test keeps the dialog open after OK,
                // which stillOpen records.
                stillOpen = dialog.Visible;
                dialog.Close();
            });
            // MenuClick disposes this main window once the click returns, so every test builds its
            // own window.
            MenuClick(new frmDBDiff(ProgramFixture.Licence(), new string[0]), "mnuOptions");

            Assert.Equal(NO_LICENCE_ROW, message);
            Assert.True(stillOpen);
            // The next start: the settings loader reads what OK saved.
            Util.m_strDefaultDatetime = Util.m_strDefaultNumeric = null;
            Util.m_IDataRowsThreshold = 0;
            Util.LoadSettings();
            Assert.Equal("0x0", Util.m_strDefaultBinary);
            Assert.Equal("2020-01-31", Util.m_strDefaultDatetime);
            Assert.Equal("7", Util.m_strDefaultNumeric);
            Assert.Equal("n/a", Util.m_strDefaultString);
            Assert.True(Util.m_bColumnsOrder);
            Assert.Equal(2500, Util.m_IDataRowsThreshold);
            Assert.True(Util.m_bCheckRowsThreshold);
            Assert.False(Util.m_BCheckPKCompatibility);
            // Options opened again show what was saved.
            bool columnsOrder = false;
            // Shows the saved checkbox state by reopening the dialog through the same menu path.
            ProgramFixture.WhenShown<frmOption>(dialog =>
            {
                columnsOrder = ((CheckBox)Find(dialog, "chkColumnsOrder")).Checked;
                dialog.Close();
            });
            MenuClick(new frmDBDiff(ProgramFixture.Licence(), new string[0]), "mnuOptions");
            Assert.True(columnsOrder);
        }

        [Fact]
        public void OptionsOkKeepsInvalidDefaultsAndThresholdsOut()
        {
            ProgramFixture.Start();
            // Seeds DataRowsThreshold as "1000", so the final assert shows that "01000" was not
            // written over it.
            SetOptions("DefaultNumeric=1", "DataRowsThreshold=1000");
            bool numericFlagged = false;
            string message = null;
            ProgramFixture.WhenShown<frmOption>(dialog =>
            {
                Find(dialog, "txtTime").Text = "NULL";
                // "seven" is no number: OK shows the picNumeric marker, read straight after the
                // click.
                Find(dialog, "txtNumeric").Text = "seven";
                ((Button)Find(dialog, "cmdOk")).PerformClick();
                numericFlagged = Find(dialog, "picNumeric").Visible;
                // A valid default, but a threshold written otherwise than its number: the
                // defaults are saved, the threshold is not, and the dialog stays.
                Find(dialog, "txtNumeric").Text = "2";
                Find(dialog, "txtDataRowsThreshold").Text = "01000";
                // The using disposes the timer after this click, so message stays null when no box
                // appears, as the assert after the dialog requires.
                using (WhenMessage(text => message = text))
                    ((Button)Find(dialog, "cmdOk")).PerformClick();
                dialog.Close();
            });
            // Opened directly rather than through the main window's menu.
            new frmOption().ShowDialog();

            Assert.True(numericFlagged);
            Assert.Null(message);
            // "NULL" stands as a datetime default and is saved as written; "2" comes from the
            // second OK.
            Assert.Equal("NULL", Registry.LocalMachine.OpenSubKey(OPTIONS_KEY).GetValue("DefaultDatetime"));
            Assert.Equal("2", Registry.LocalMachine.OpenSubKey(OPTIONS_KEY).GetValue("DefaultNumeric"));
            Assert.Equal("1000", Registry.LocalMachine.OpenSubKey(OPTIONS_KEY).GetValue("DataRowsThreshold"));
        }

        [Fact]
        public void WithNoServerSetTheStartOpensOptionsWhoseOkReachesTheRepository()
        {
            ProgramFixture.Start();
            // Defaults the settings loader reads, and an empty ServerName, which the start treats
            // as a first run.
            SetOptions("DefaultBinary=0x0", "DefaultDatetime=1900-01-01", "DefaultNumeric=0", "DefaultString=", "DataRowsThreshold=1000");
            Registry.LocalMachine.OpenSubKey(CONNECTION_KEY, true).SetValue("ServerName", "");
            try
            {
                bool serverPageOnly = false;
                string ok = null;
                // Answered while tryToConnect, further down, opens the options page; OK runs the
                // repository test, then Cancel leaves the page.
                ProgramFixture.WhenShown<frmOption>(dialog =>
                {
                    // The first run shows the server page alone ("Test Server Connection" is
                    // hidden by the designer; OK runs the same test).
                    serverPageOnly = !Find(dialog, "trvOption").Visible;
                    Find(dialog, "cboServers").Text = StandIn.Server;
                    Find(dialog, "txtDBName").Text = StandIn.Repository;
                    WhenMessage(text => ok = text);
                    ((Button)Find(dialog, "cmdOk")).PerformClick();
                    ((Button)Find(dialog, "cmdCancel")).PerformClick();
                });
                // Main: the settings, then the repository connection, which asks for the server.
                Util.LoadSettings();
                // Cancelling the server page makes tryToConnect throw DBNotConnectException with
                // the message checked below.
                DBNotConnectException cancelled = Assert.Throws<DBNotConnectException>(() => SQLDataManager.tryToConnect());

                Assert.True(serverPageOnly);
                Assert.Equal(NO_LICENCE_ROW, ok);
                Assert.Equal("PelriLix not connect", cancelled.Message);
                // OK saved the server name even though its repository test reported no licence
                // row.
                Assert.Equal(StandIn.Server, Registry.LocalMachine.OpenSubKey(CONNECTION_KEY).GetValue("ServerName"));
            }
            finally
            {
                // ProgramFixture.Start does not reconnect after its first call, so the server
                // name, the settings and the connection are restored here for the tests that
                // follow.
                Registry.LocalMachine.OpenSubKey(CONNECTION_KEY, true).SetValue("ServerName", StandIn.Server);
                Util.LoadSettings();
                SQLDataManager.tryToConnect();
            }
        }

        [Fact]
        public void LicenceRegistrationFindsTheLicenceServerAndRefusesAKeyThatIsNoLicence()
        {
            ProgramFixture.Start();
            // The licence server must answer during the dialog's load for the online layout to be
            // chosen.
            WebServices.Start();
            // The installation's licence ID as the server installation holds it; no licence.
            QuadeRo.Licensing licensing = new QuadeRo.Licensing(
                "<licenserestriction><licenese><guid>1F2E</guid><servername>SRV1</servername><macaddress>00 11 22 33 44 55</macaddress></licenese></licenserestriction>",
                "aaaa1111wwwweeee", "aaaassssggggeeee", QuadeRo.enLicAppType.Pro);
            string layout = null, message = null;
            ProgramFixture.WhenShown<frmLicenseRegistration>(dialog =>
            {
                // The title is read when the dialog first shows; it names the layout the load
                // picked.
                layout = dialog.Text;
                // The key box takes no typing: a key file loads it.
                Find(dialog, "txtLicenseDetails").Text = "not a licence key";
                WhenMessage(text => message = text);
                ((Button)Find(dialog, "btnRegisterLicense")).PerformClick();
            });
            DialogResult result = new frmLicenseRegistration(licensing, null).ShowDialog();

            // Load: no licence here, and the licence server answered, so the online layout.
            Assert.Equal("Online Activation", layout);
            // The refusal of a text that is no key ends in "[Err]".
            Assert.EndsWith("[Err]", message);
            Assert.Equal(DialogResult.Cancel, result);
        }

        [Fact]
        public void TheTreeOffersTheSqlServerToolsOfTheLiveSidesAndOpensThemThroughSqlNamespace()
        {
            ProgramFixture.Start();
            using (frmDBDiff main = new frmDBDiff(ProgramFixture.Licence(), new string[0]))
            {
                DBDiff diff = (DBDiff)Get(main, "m_DBDiff");
                // Both sides point at the same server, login and repository, so the context menu
                // gets a live-server section for each side.
                foreach (ServerDB side in new ServerDB[] { diff.Base, diff.Compared })
                {
                    side.ServerName = StandIn.Server;
                    side.UserName = side.Password = "garrano";
                    side.DBName = StandIn.Repository;
                }
                // The tree's root as a compare builds it (buildCompareResult), right-clicked.
                TreeView tree = (TreeView)Get(main, "tvDb");
                tree.Tag = diff;
                tree.Nodes.Add(new DataBaseTreeNode(diff.Base.DBName));
                tree.SelectedNode = tree.Nodes[0];
                Menu menu = (Menu)Get(main, "m_TreeMenu");
                // Call finds the method by name among non-public instance methods only, and any
                // exception comes back wrapped in TargetInvocationException.
                Call(main, "ContextMenuBuilder", tree.Nodes[0]);
                // Each top-level item becomes "text:count of sub-items", so two live sides give
                // BASE_DATABASE:5 and COMPARE_DATABASE:5 joined by a comma.
                string sides = string.Join(",", menu.MenuItems.Cast<MenuItem>().Select(item => item.Text + ":" + item.MenuItems.Count));
                string message = null;
                WhenMessage(text => message = text);
                // Opens Properties from the last side's submenu.
                menu.MenuItems.Cast<MenuItem>().Last().MenuItems.Cast<MenuItem>().First(item => item.Text == "Properties").PerformClick();

                Assert.Equal(Util.BASE_DATABASE + ":5," + Util.COMPARE_DATABASE + ":5", sides);
                // SQL Server's own dialogs do not exist here: the SQL Namespace stand-in refuses.
                Assert.StartsWith("Unable to establish connection to SQLServer", message);

                // An archived version on the compare side has no server tools.
                diff.Compared.DBVersion = 1;
                // Rebuilt once the compared side holds archived version 1; only the base side's
                // section remains.
                Call(main, "ContextMenuBuilder", tree.Nodes[0]);
                Assert.Equal(Util.BASE_DATABASE, string.Join(",", menu.MenuItems.Cast<MenuItem>().Select(item => item.Text)));
            }
        }

        [Fact]
        public void LicenceInformationShowsNoLicenceDataAndTheRepositoryServer()
        {
            ProgramFixture.Start();
            string details = null;
            ProgramFixture.WhenShown<frmLicenseDetail>(dialog =>
            {
                // Each row becomes "label=first sub-item" and the rows are joined by '|'; only the
                // repository server has a value.
                details = string.Join("|", ((ListView)Find(dialog, "lvLicenseDetail")).Items.Cast<ListViewItem>().Select(item => item.Text + "=" + item.SubItems[1].Text));
                dialog.Close();
            });
            MenuClick(new frmDBDiff(ProgramFixture.Licence(), new string[0]), "menuDisplayLicenseDetails");

            Assert.Equal("Licensed to=|License type=|Status=|Expiration date=|Support expiration date=|Clients (left)=|Servers (left)=|CPUs (left)=|License GUID=|Repository server=" + StandIn.Server, details);
        }

        [Fact]
        public void TheBannersGetNoAdsFromTheAdServiceAndShowNone()
        {
            ProgramFixture.Start();
            WebServices.Start();
            // Console output is swapped for a synchronized StringWriter, so the ad service request
            // name printed during the window's load can be searched; the finally block restores
            // the original writer.
            System.IO.TextWriter console = Console.Out;
            System.IO.StringWriter requests = new System.IO.StringWriter();
            Console.SetOut(System.IO.TextWriter.Synchronized(requests));
            try
            {
                // The window asks the ad service for this licence's ads as the program makes it.
                using (frmDBDiff main = new frmDBDiff(ProgramFixture.Licence(), new string[0]))
                {
                    // Showing the main window opens frmConnect at once, and it is closed here so
                    // that Show returns.
                    ProgramFixture.WhenShown<frmConnect>(dialog => dialog.Close());
                    main.Show();
                    // Lets the load and the ad request finish before the asserts.
                    Application.DoEvents();

                    Assert.Contains("RetrieveAdList", requests.ToString());
                    // The default picture stays visible and neither browser gets a Tag, so no ad
                    // was shown.
                    Assert.True(((Control)Get(main, "picAdsDefault")).Visible);
                    Assert.Null(((Control)Get(main, "axWebBrowserAdsUp")).Tag);
                    Assert.Null(((Control)Get(main, "axWebBrowserAdsButtom")).Tag);
                }
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        // --- helpers ---------------------------------------------------------------------------

        private static Control Find(Form form, string name)
        {
            // Searches nested controls as well; a name that matches nothing makes the [0] index
            // throw.
            return form.Controls.Find(name, true)[0];
        }

        private static void MenuClick(Form form, string menuItem)
        {
            // The form is disposed once the click returns, including any modal dialog the click
            // opened and an answer closed.
            using (form)
                ((MenuItem)Get(form, menuItem)).PerformClick();
        }

        private static object Get(object target, string field)
        {
            // Only the runtime type's own fields are searched, not its base classes as in
            // ProgramFixture.Get.
            return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        private static void Call(object target, string method, params object[] arguments)
        {
            // GetMethod by name alone needs a single non-public instance method of that name.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, arguments);
        }

        private static void SetOptions(params string[] values)
        {
            // Each entry splits at its first '=', so "DefaultString=" stores an empty string;
            // CreateSubKey opens the key or creates it.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(OPTIONS_KEY))
                foreach (string value in values)
                    key.SetValue(value.Substring(0, value.IndexOf('=')), value.Substring(value.IndexOf('=') + 1));
        }

        /// <summary>Answers the next message box (OK) and hands over its text; disposing stops waiting.</summary>
        private static IDisposable WhenMessage(Action<string> read)
        {
            // A WinForms timer ticks on the UI thread only while a message loop runs, which a
            // modal dialog or message box provides.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Message boxes are recognised by their type name, and their text is read from
                    // the private msgbox_text field.
                    if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                    {
                        // Stopped before answering, so a later tick cannot answer a second message
                        // box.
                        timer.Stop();
                        timer.Dispose();
                        string text = (string)Get(form, "msgbox_text");
                        form.Close();
                        read(text);
                        return;
                    }
                }
            };
            timer.Start();
            // The timer is returned as the IDisposable; disposing it stops the wait if no box
            // appeared.
            return timer;
        }

        /// <summary>The web services stand-in at the port the program's settings name, started here if none runs.</summary>
        private static class WebServices
        {
            /// <summary>
            /// Server started by this process, kept for the rest of the run.
            /// </summary>
            private static WebServicesStandIn.Server m_Server;

            public static void Start()
            {
                // The port comes from the ExtremeWebService URL in the configuration, the one the
                // program's proxy uses.
                int port = new Uri(ConfigurationManager.AppSettings["garraNo.LicenseGeneratorWS.ExtremeWebService"]).Port;
                if (m_Server != null)
                    return;
                try
                {
                    // If something already accepts connections on that port, it is used and no
                    // server is started.
                    using (new System.Net.Sockets.TcpClient("127.0.0.1", port))
                        return;
                }
                catch (System.Net.Sockets.SocketException)
                {
                }
                // Otherwise a server is started on that port.
                m_Server = WebServicesStandIn.Server.Start(port);
            }
        }
    }
}
