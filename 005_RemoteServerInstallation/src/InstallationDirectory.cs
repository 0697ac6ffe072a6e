/*
 * Creates and removes Windows file shares through WMI's Win32_Share class. Sharing fills the
 * parameters of the class's static Create method and invokes it. Unsharing binds to one share
 * instance by name and calls its Delete method. Both return WMI's numeric status.
 */
using System;
using System.Management;

namespace RemoteServerInstallation
{
    public class InstallationDirectory
    {
        public InstallationDirectory()
        {
        }

        public UInt32 shareDirectory(string inDescription, UInt32 inMaximumAllowed,
            string inShareName, string inPassword, string inPath)
        {
            ManagementBaseObject methodParams = null;
            ManagementClass processClass = new ManagementClass(null, "Win32_Share", null);
            methodParams = processClass.GetMethodParameters("Create");
            methodParams["Access"] = null;
            methodParams["Description"] = inDescription;
            methodParams["MaximumAllowed"] = inMaximumAllowed;
            methodParams["Name"] = inShareName;
            methodParams["Password"] = inPassword;
            methodParams["Path"] = inPath;
            // Type 0 requests a disk drive share.
            methodParams["Type"] = 0;
                    
            ManagementBaseObject outParams = processClass.InvokeMethod("Create", methodParams, null);
            // Converts the ReturnValue out-parameter to the unsigned status returned to the
            // caller.
            return System.Convert.ToUInt32(outParams.Properties["ReturnValue"].Value);
        }

        public UInt32 unShareDirectory(string inShareName)
        {
            // Doubles backslashes and escapes single quotes so the name is a valid quoted key in
            // the object path, and a null name becomes empty; for example a'b becomes a\'b.
            string escapedShareName = (inShareName ?? string.Empty).Replace(@"\", @"\\").Replace("'", @"\'");
            ManagementObject itemClass = new ManagementObject(@"Win32_Share='" + escapedShareName + @"'");
            ManagementBaseObject methodParams = null;

            ManagementBaseObject outMP = itemClass.InvokeMethod("Delete", methodParams, null);
            return System.Convert.ToUInt32(outMP.Properties["ReturnValue"].Value);
        }

    }
}
