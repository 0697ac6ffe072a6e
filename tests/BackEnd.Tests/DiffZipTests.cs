/*
 * Two tests of the main window and the licence dialog. compareText lines up two scripts in the
 * source list view, marking changed, base-only and compared-only lines with their colours. It
 * returns true while a difference remains, and four check boxes make it ignore the kinds of noise
 * in the second pair of texts. The activation dialog saves an installation id to a .lic file in
 * the License folder under the startup path and reads such a file back into its details box. The
 * static response file name and the folder are restored afterwards.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using PelriLix;
using Xunit;
using static BackEnd.Tests.WindowTests;

namespace BackEnd.Tests
{
    /// <summary>The script diff of the source pane and the zipped licence files of the activation dialog.</summary>
    public class DiffZipTests
    {
        [Fact]
        public void ScriptDiffShowsChangedDeletedAndAddedLinesAndHonoursTheIgnoreOptions()
        {
            ProgramFixture.Start();
            using (frmDBDiff main = new frmDBDiff(ProgramFixture.Licence(), new string[0]))
            {
                // Lined up, these give seven rows: the shared header, a→x changed, print 1, b only
                // in the base, print 2, select c, then d only in the compared text.
                string baseText = "create procedure p as\nselect a from t\nprint 1\nselect b from t\nprint 2\nselect c from t\n";
                string compared = "create procedure p as\nselect x from t\nprint 1\nprint 2\nselect c from t\nselect d from t\n";
                Assert.True(main.compareText(baseText, compared));

                ListView lv = (ListView)Get(main, "lvSource");
                // Subitem 1 holds the base line and subitem 3 the compared line, as in the data
                // list view.
                var rows = lv.Items.Cast<ListViewItem>().Select(i => new { i.ForeColor, Base = i.SubItems[1].Text, Compared = i.SubItems[3].Text }).ToList();
                Assert.Equal(7, rows.Count);
                Assert.Equal(new { ForeColor = frmDBDiff.DIFF_COLOR, Base = "select a from t", Compared = "select x from t" }, rows[1]);
                Assert.Equal(new { ForeColor = frmDBDiff.BASE_COLOR, Base = "select b from t", Compared = "" }, rows[3]);
                Assert.Equal(new { ForeColor = frmDBDiff.COMPARE_COLOR, Base = "", Compared = "select d from t" }, rows[6]);

                // Case, white space, empty lines and comments: each is a difference only until ignored.
                string noisy = "CREATE  procedure p as\n\n/* new */ select a from t -- note\n";
                string clean = "create procedure p as\nselect a from t\n";
                // The noisy text differs from the clean one by case, a doubled space, an empty
                // line, a block comment and a line comment.
                Assert.True(main.compareText(clean, noisy));
                foreach (string box in new[] { "chIc", "chkWs", "chkNl", "chkComment" })
                    ((CheckBox)Get(main, box)).Checked = true;
                // With all four boxes checked every one of those differences is ignored, so no
                // difference is reported and the result is false.
                Assert.False(main.compareText(clean, noisy));
            }
        }

        [Fact]
        public void ActivationDialogZipsTheInstallationIdAndReadsAKeyFileBack()
        {
            ProgramFixture.Start();
            // GetUninitializedObject makes a Licensing instance without running any of its
            // constructors.
            QuadeRo.Licensing licensing = (QuadeRo.Licensing)FormatterServices.GetUninitializedObject(typeof(QuadeRo.Licensing));
            // LICENSE_KEY_RESPONSE_FILE is static and is changed below, so its value is kept for
            // the finally block.
            string responseName = Util.LICENSE_KEY_RESPONSE_FILE;
            string folder = Application.StartupPath + @"\License\";
            // The installation's License folder; under the tests the startup path is the test host's.
            bool made = !Directory.Exists(folder);
            Directory.CreateDirectory(folder);
            using (frmLicenseRegistration dialog = new frmLicenseRegistration(licensing, null))
            {
                try
                {
                    ((TextBox)Get(dialog, "txtEncryptLicense")).Text = "INSTALL-ID-42";
                    // Saving must leave just the .lic file; no .txt file of the same name may
                    // remain beside it.
                    Call(dialog, "saveLicenseIDFile");
                    Assert.True(File.Exists(folder + Util.LICENSE_ID_REQUEST_FILE + ".lic"));
                    Assert.False(File.Exists(folder + Util.LICENSE_ID_REQUEST_FILE + ".txt"));

                    // Read the request back as if it were the emailed key file: unzip, first line, clean up.
                    Util.LICENSE_KEY_RESPONSE_FILE = Util.LICENSE_ID_REQUEST_FILE;
                    Call(dialog, "loadKeyFile");
                    Assert.Equal("INSTALL-ID-42", ((TextBox)Get(dialog, "txtLicenseDetails")).Text);
                    // Once a key text has been loaded, the register button is enabled.
                    Assert.True(((Button)Get(dialog, "btnRegisterLicense")).Enabled);
                    Assert.False(File.Exists(folder + Util.LICENSE_ID_REQUEST_FILE + ".txt"));
                }
                finally
                {
                    Util.LICENSE_KEY_RESPONSE_FILE = responseName;
                    // The .lic file is removed even when an assertion fails, so later runs start
                    // without it.
                    File.Delete(folder + Util.LICENSE_ID_REQUEST_FILE + ".lic");
                    if (made && Directory.GetFileSystemEntries(folder).Length == 0)
                        Directory.Delete(folder);
                }
            }
        }
    }
}
