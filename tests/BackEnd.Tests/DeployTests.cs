/*
 * Checks the deploy helpers against temporary files and settings. The template path is read from
 * DeployerSettings.xml in the current working directory and throws while that file is missing.
 * UpdateParameter rewrites the text of the first resource element with a matching id and throws
 * when no id matches. The licence check throws when no licence settings are found.
 */
using System;
using System.IO;
using System.Xml;
using DeployGarraNoSolution;
using Xunit;

namespace BackEnd.Tests
{
    public class DeployTests
    {
        [Fact]
        public void TemplatePathComesFromDeployerSettingsInTheWorkingDirectory()
        {
            // A folder with a fresh GUID name is used, so no earlier settings file is found, and
            // the whole folder can be removed at the end.
            string dir = Path.Combine(Path.GetTempPath(), "deploy-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string cwd = Environment.CurrentDirectory;
            try
            {
                // The working directory belongs to the whole process, so it is put back in finally
                // before the folder is deleted.
                Environment.CurrentDirectory = dir;
                // Assert.Throws passes only for the exact type Exception, not for a subclass of
                // it.
                Assert.Throws<Exception>(() => XMLHandler.GetScriptTemplatePath());
                // The relative name lands in the temp folder just made the working directory,
                // which is where the lookup reads.
                File.WriteAllText("DeployerSettings.xml", "<settings><TEMPLATEPATH>C:\\templates\\deploy.xml</TEMPLATEPATH></settings>");
                Assert.Equal("C:\\templates\\deploy.xml", XMLHandler.GetScriptTemplatePath());
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void UpdateParameterChangesOnlyTheFirstMatchingResource()
        {
            string file = Path.GetTempFileName();
            try
            {
                // Two resources share the id 'db'. Only the first may change, so the third must
                // still read "second".
                File.WriteAllText(file, "<resources><resource id='db'>old</resource><resource id='srv'>s</resource><resource id='db'>second</resource></resources>");
                XMLHandler.UpdateParameter(file, "db", "new");
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                XmlNodeList nodes = doc.SelectNodes("//resource");
                Assert.Equal(new[] { "new", "s", "second" }, new[] { nodes[0].InnerText, nodes[1].InnerText, nodes[2].InnerText });
                // An id that matches no resource throws exactly Exception.
                Assert.Throws<Exception>(() => XMLHandler.UpdateParameter(file, "missing", "x"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void LicenceCheckFailsWhenTheSettingsKeyIsAbsent()
        {
            // The tests run with MONO_REGISTRY_PATH pointing at an empty folder: no licence settings.
            Assert.ThrowsAny<Exception>(() => Licensing.CheckLicense());
        }
    }
}
