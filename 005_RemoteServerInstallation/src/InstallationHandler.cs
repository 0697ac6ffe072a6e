/*
 * Runs an installation by sharing the installation files folder on the network through
 * InstallationDirectory and then removing that share. Status codes from both calls are discarded,
 * and StartInstallation returns true.
 */
using System.Management;

namespace RemoteServerInstallation
{
    public class InstallationHandler
    {

        public InstallationHandler(string strDBConnectionString)
        {

        }

        /// <summary>
        /// strFilesPath - path to installation files
        /// strShareName - sharing directory
        /// </summary>
        public bool StartInstallation(string strFilesPath, string strDataFile, string strLogFile, string strShareName)
        {
            // The share is created with a limit of two concurrent users and no description or
            // password.
            InstallationDirectory inst = new InstallationDirectory();

            //enabling network visibility to installation files
            inst.shareDirectory(null, 2, strShareName, null, strFilesPath);

            // Deletes the share by the same name used to create it.
            inst.unShareDirectory(strShareName);
            return true;
        }


        private void checkDirectorySharing()
        {
            // Queries the name and path of every share on the local machine through WMI.
            ObjectQuery sq = new ObjectQuery("SELECT Name,Path FROM win32_share");
            ManagementObjectSearcher mos = new ManagementObjectSearcher(sq);
            ManagementObject share;

            foreach (ManagementObject share_loopVariable in mos.Get()) { share = share_loopVariable;
            }

        }

    }
}
