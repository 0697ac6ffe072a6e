using System;
using System.Linq;
using System.Reflection;
using Xunit;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Microsoft.Win32;
using Npgsql;
using PelriLix;
using PelriLix.Storage;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    /// <summary>
    /// The program as its start leaves it behind the licence check: the registry settings that
    /// start.sh writes (in the test run's own registry folder), Util's settings loaded and the
    /// repository connected (SQLDataManager.tryToConnect) on the SQL Server stand-in.
    /// </summary>
    internal static class ProgramFixture
    {
        private static bool m_bStarted;

        public static void Start()
        {
            if (m_bStarted)
                return;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Fabrikam Labs\garraNo\DB Setting"))
            {
                key.SetValue("ServerName", StandIn.Server);
                key.SetValue("DBName", StandIn.Repository);
                key.SetValue("TimeOut", "30");
                key.SetValue("IS_SQL_AUTHENTICATION_ONLY", "yes");
                key.SetValue("IsNTAuthentication", "no");
                key.SetValue("DB_USER_NAME", "garrano");
                key.SetValue("DB_Password", "garrano");
            }
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MelneZo\garraNo\DB Setting").Close();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Extreme Technologies\garraNo\DB Setting"))
            {
                key.SetValue("LogEnabled", "0");
                key.SetValue("TracingEnabled", "0");
                key.SetValue("LogLevel", "1");
                key.SetValue("TraceLevel", "0");
            }
            Util.LoadSettings();
            SQLDataManager.tryToConnect();
            // Mono's web service client swaps the process's configuration for System.Web's at its
            // first proxy, and in the test host that one misses the tests' .config (the program's
            // own process reads its .config either way): the first proxy is made here and the
            // configuration put back, before the main window asks the ads service.
            FieldInfo configuration = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            object tests = configuration.GetValue(null);
            Activator.CreateInstance(typeof(frmDBDiff).Assembly.GetType("PelriLix.LicenseGeneratorWS.ExtremeWebService"));
            configuration.SetValue(null, tests);
            m_bStarted = true;
        }

        /// <summary>
        /// The licence object the main window is handed. No licence exists here, so this is the
        /// object as it stands when none was loaded: every feature query finds no licence.
        /// </summary>
        public static PelriLixLicense Licence()
        {
            return (PelriLixLicense)FormatterServices.GetUninitializedObject(typeof(PelriLixLicense));
        }

        /// <summary>
        /// Answers the next modal dialog of type T that the code opens: the answer runs on the
        /// dialog once it shows (typically to read it and close it), so the code goes on.
        /// </summary>
        public static void WhenShown<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T && form.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        answer((T)form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Runs the action; answers the next dialog of type T with the answer, a question
        /// in <paramref name="yes"/> with Yes; closes any other message box and fails with its text.</summary>
        internal static void Answer<T>(Action<T> answer, Action action, params string[] yes) where T : Form
        {
            Exception error = null;
            var messages = new System.Collections.Generic.List<string>();
            Timer watch = new Timer { Interval = 200 };
            watch.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        string message = text == null ? form.Text : (string)text.GetValue(form);
                        if (yes.Contains(message))
                        {
                            form.DialogResult = DialogResult.Yes;
                            continue;
                        }
                        messages.Add(message);
                        form.Close();
                    }
            };
            watch.Start();
            if (answer != null)
                ProgramFixture.WhenShown<T>(dialog =>
                {
                    try { answer(dialog); }
                    catch (Exception e) { error = e; dialog.Close(); }
                });
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                watch.Stop();
                watch.Dispose();
            }
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            Assert.Empty(messages);
        }

        /// <summary>J03: the main window as Main makes it, which opens its Connect dialog at once;
        /// the user fills in both sides and presses Ok.</summary>
        internal static frmDBDiff Connect(string baseDB, string comparedDB)
        {
            frmDBDiff main = new frmDBDiff(Licence(), new string[0]);
            Answer<frmConnect>(dialog =>
            {
                Choose(dialog, "1", baseDB);
                Choose(dialog, "2", comparedDB);
                Call(dialog, "cmdConnect_Click", null, EventArgs.Empty);
            }, () => { main.Show(); Application.DoEvents(); });
            return main;
        }

        /// <summary>One side of the Connect dialog: server, SQL login, and the database picked from
        /// the list its Connect link fetches (the link itself counts the server against the
        /// licence, which does not exist here).</summary>
        private static void Choose(frmConnect dialog, string side, string database)
        {
            ((ComboBox)Get(dialog, "cboServers" + side)).Text = StandIn.Server;
            ((RadioButton)Get(dialog, "optSQLAuth" + side)).Checked = true;
            ((TextBox)Get(dialog, "txtUser" + side)).Text = "garrano";
            ((TextBox)Get(dialog, "txtPassword" + side)).Text = "garrano";
            DBDiff diff = (DBDiff)Get(dialog, "m_DBDiff");
            ServerDB server = side == "1" ? diff.Base : diff.Compared;
            server.ServerName = StandIn.Server;
            server.UserName = "garrano";
            server.Password = "garrano";
            server.IsNTAuthentication = false;
            int iRet = 0;
            DBDSDataBaseList.DBListDataTable list = SQLDataManager.SPGetDataBaseList(StandIn.Server, "garrano", "garrano", false, false, ref iRet).DBList;
            typeof(frmConnect).GetField(side == "1" ? "m_dtBaseDBList" : "m_dtCompareDBList", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, list);
            ComboBox databases = (ComboBox)Get(dialog, "cboDatabase" + side);
            foreach (DBDSDataBaseList.DBListRow row in list.Rows)
                databases.Items.Add(row.DBName.Trim());
            databases.Enabled = true;
            databases.SelectedItem = database;
        }

        /// <summary>A field of the object or of one of its base classes, private ones too.</summary>
        internal static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Calls the object's method of that name and arity, private ones too; what it
        /// throws is thrown as it was.</summary>
        internal static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try
            {
                return m.Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Creates (anew) a PostgreSQL database behind the stand-in and runs the SQL in it.</summary>
        public static void CreateDatabase(string name, string sql)
        {
            using (NpgsqlConnection admin = Open("postgres"))
            {
                new NpgsqlCommand("DROP DATABASE IF EXISTS \"" + name + "\"", admin).ExecuteNonQuery();
                new NpgsqlCommand("CREATE DATABASE \"" + name + "\"", admin).ExecuteNonQuery();
            }
            if (!string.IsNullOrEmpty(sql))
                using (NpgsqlConnection db = Open(name))
                    new NpgsqlCommand(sql, db).ExecuteNonQuery();
        }

        /// <summary>Runs the SQL in a PostgreSQL database behind the stand-in.</summary>
        public static void Run(string database, string sql)
        {
            using (NpgsqlConnection db = Open(database))
                new NpgsqlCommand(sql, db).ExecuteNonQuery();
        }

        public static NpgsqlConnection Open(string database)
        {
            NpgsqlConnection connection = new NpgsqlConnection("Host=127.0.0.1;Username=garrano;Password=garrano;Pooling=false;Database=" + database);
            connection.Open();
            return connection;
        }
    }
}
