/*
 * Checks InstallationDirectory and InstallationHandler against the live Windows share list, which
 * ShareCount reads through WMI. The tests create a share and remove it again, and check the return
 * codes for a duplicate name and a missing directory.
 */
using System.IO;
using System.Management;
using RemoteServerInstallation;
using Xunit;

namespace BackEnd.Tests
{
    public class RemoteServerInstallationTests
    {
        private static int ShareCount(string name)
        {
            int count = 0;
            // Queries win32_share and counts only the entries whose Name matches exactly.
            foreach (ManagementObject share in new ManagementObjectSearcher(new ObjectQuery("SELECT Name,Path FROM win32_share")).Get())
                if ((string)share["Name"] == name)
                    count++;
            return count;
        }

        [Fact]
        public void ShareThenUnshareADirectory()
        {
            InstallationDirectory installation = new InstallationDirectory();
            string path = Path.GetTempPath();
            // 0 means success, and the share must show up in the list at once.
            Assert.Equal(0u, installation.shareDirectory("files", 2, "setup$", null, path));
            Assert.Equal(1, ShareCount("setup$"));
            // Sharing again under a name already in use returns 22 rather than replacing the
            // share.
            Assert.Equal(22u, installation.shareDirectory("again", 2, "setup$", null, path));
            Assert.Equal(0u, installation.unShareDirectory("setup$"));
            Assert.Equal(0, ShareCount("setup$"));
            // With the share gone, unsharing again throws instead of returning a code.
            Assert.Throws<ManagementException>(() => installation.unShareDirectory("setup$"));
            // A directory that does not exist gives 24, and no share is made.
            Assert.Equal(24u, installation.shareDirectory("none", 2, "nowhere", null, Path.Combine(path, "no-such-dir-x1")));
        }

        [Fact]
        public void InstallationSharesTheFilesOnlyWhileItRuns()
        {
            // StartInstallation returns true and leaves no install$ share behind once it has
            // returned.
            Assert.True(new InstallationHandler("unused").StartInstallation(Path.GetTempPath(), "data.mdf", "log.ldf", "install$"));
            Assert.Equal(0, ShareCount("install$"));
        }
    }
}
