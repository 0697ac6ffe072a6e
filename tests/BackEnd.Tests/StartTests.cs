using System;
using System.Windows.Forms;
using PelriLix;
using Xunit;

namespace BackEnd.Tests
{
    public class StartTests
    {
        [Fact]
        public void WithNoLicenceTheLicenceObjectCannotBeMadeAndStartStopsWithItsMessage()
        {
            ProgramFixture.Start();
            // Main: dbLicense = PelriLixLicense.InitSingelton() throws, its catch finds no licence
            // object, shows "Cannot locate a valid license..." and exits.
            Exception error = Record.Exception(() => PelriLixLicense.InitSingelton());
            Assert.NotNull(error);
        }

        [Fact]
        public void TheMainWindowOpensBehindTheLicenceWithTheRepositoryConnected()
        {
            ProgramFixture.Start();
            using (frmDBDiff main = new frmDBDiff(ProgramFixture.Licence(), new string[0]))
            {
                // With no arguments the window asks at once which databases to compare, on the
                // repository's server.
                string server = null;
                ProgramFixture.WhenShown<frmConnect>(dialog => { server = SQLDataManager.ServerName; dialog.Close(); });
                main.Show();
                Application.DoEvents();
                Assert.True(main.Visible);
                Assert.Equal(StandIn.Server, server);
            }
        }
    }
}
