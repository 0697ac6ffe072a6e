/*
 * Reads database connection settings and an edition flag from the local machine registry, builds a
 * SQL Server connection string from them, and asks an external licensing component whether a valid
 * license with a particular feature bit is present. XMLHandler reads a template path from a
 * settings XML file and rewrites the text of one resource element in another XML file. The
 * licensing check and the XML helpers share no state, and each XML call loads its file again.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Diagnostics;


using QuadeRo;

namespace DeployGarraNoSolution
{
    public class Licensing
    {
        /// <summary>
        /// Returns true only when the licensing call reports Ok, the license type is "Purchase" or
        /// "Trial", and the feature mask has bit 2 set; every other result returns false. Example:
        /// features 6 &amp; 2 = 2 passes, but features 5 &amp; 2 = 0 fails.
        /// </summary>
        public static Boolean CheckLicense()
        {
            Microsoft.Win32.RegistryKey regKey;
            Microsoft.Win32.RegistryKey regKey2;
            
            try
            {
                regKey = Microsoft.Win32.Registry.LocalMachine;
                // If the key is missing, OpenSubKey returns null and the next GetValue throws; the
                // same happens when a value is absent and ToString is called on null. The outer
                // catch rethrows these exceptions.
                regKey2 = regKey.OpenSubKey("SOFTWARE\\Extreme Technologies\\garraNo\\DB Setting", true);
                String serverName = regKey2.GetValue("ServerName").ToString();
                String databaseName = regKey2.GetValue("DBName").ToString();
                String isNTAuth = regKey2.GetValue("IsNTAuthentication").ToString();

                String dbConnStr = "";

                // Only the exact lowercase string "yes" selects Windows integrated security; any
                // other value, including "Yes", uses the SQL login.
                if (isNTAuth == "yes")
                {
                    dbConnStr = "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=" + databaseName + ";Data Source=" + serverName;
                }
                else
                {
                    dbConnStr = "User ID=garraNoUser;Password=<password>;Persist Security Info=True;Initial Catalog=" + databaseName + ";Data Source=" + serverName;
                }

                String Key = "<license-key>";
                String IV = "<license-iv>";
                String errorMsg = "0000";
                string licMsg = string.Empty;

                regKey = Microsoft.Win32.Registry.LocalMachine;
                regKey2 = regKey.OpenSubKey("SOFTWARE\\Extreme Technologies\\garraNo", true);

                enLicAppType Appltype;

                // The edition depends only on whether this value exists, not on what it contains.
                if (regKey2.GetValue("garraNoPro") != null)
                {
                    Appltype = enLicAppType.Pro;
                }
                else
                {
                    Appltype = enLicAppType.Free;
                }

                QuadeRo.Licensing lic = new QuadeRo.Licensing(serverName, dbConnStr, Key, IV, Appltype, errorMsg, TraceLevel.Off);

                licMsg = string.Empty;
                try
                {
                    if (lic.CheckLicense(out licMsg) == enLicRet.Ok)
                    {
                        if ((lic.GetLicenseType == "Purchase" || lic.GetLicenseType == "Trial") && (lic.GetFeatures() & 2) != 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (ExtremeLicenseException elevate)
                {
                    throw elevate;
                }


            }
            catch (Exception envException)
            {
                throw envException;
            }
        }

    }

    public class XMLHandler
    {
        public XMLHandler()
        {


        }

        /// <summary>
        /// This is a relative name, so it resolves against the process's current working directory.
        /// </summary>
        private static string SettingsConfigurationFileName = "DeployerSettings.xml";
        public static string GetScriptTemplatePath()
        {
            string templatePath = "";


            XmlDocument myXmlDocument;
            myXmlDocument = new XmlDocument();
            // A null resolver keeps the loader from fetching external DTDs or entities.
            myXmlDocument.XmlResolver = null;
            try
            {
                myXmlDocument.Load(XMLHandler.SettingsConfigurationFileName);
                // Takes the first child's value of the first TEMPLATEPATH element anywhere in the
                // document. A missing element, or one with no child node, throws, and the catch
                // rewraps only the message.
                templatePath = myXmlDocument.SelectSingleNode("//TEMPLATEPATH").FirstChild.Value.ToString();

                return templatePath;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static void UpdateParameter(string OutputFileName, string ParameterName, string ParameterValue)
        {
            try
            {
                XmlDocument myXmlDocument;
                myXmlDocument = new XmlDocument();
                myXmlDocument.XmlResolver = null;
                myXmlDocument.Load(OutputFileName);
                // If no resource element has this id, node is null and the assignment throws
                // before Save runs, so the file is left unchanged.
                XmlNode node = myXmlDocument.SelectSingleNode("//resource[@id='" + ParameterName + "']");
                node.InnerText = ParameterValue;
                myXmlDocument.Save(OutputFileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }     

    }




}
