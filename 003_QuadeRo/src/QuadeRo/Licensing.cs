/*
 * Checks whether this installation may run by comparing an encrypted license record and a license
 * ID, both kept in a database, against the running machine and server. The client constructor
 * opens the database access object, finds the SQL host's MAC address by ARP or through SQL, and
 * builds the license ID. LoadLicense decrypts a new license, runs it through the private
 * CheckLicense, merges its fields into the stored record and writes it back. The public
 * CheckLicense, IncreseClient, IncreseServer, GetFeatures and GetXTimeLimit then work on the
 * xmlLic field that the loads leave behind. Failures travel inside the checks as enLicRet numbers
 * in an ApplicationException message, and XMLParam reads and writes day/month/year date elements.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using Microsoft.Win32;
using Extreme.Framework.Security;
using System.Security.Cryptography;
using System.Runtime.InteropServices;


namespace QuadeRo
{
    /// <summary>
    /// class to recognize if user is authroized to use the application .
    /// the class loads the license and verify if the computer is allowed to use the application
    /// </summary>  
    public class Licensing
    {
        #region errmessages

        /// <summary>
        /// Suffix appended to the error texts below; the two leading newlines put it in its own
        /// paragraph under the main message.
        /// </summary>
        public const string CONTACT_OBTAIN = "\n\nPlease contact support@licensing.example to obtain license.";
        public const string CONTACT_UPGRADE = "\n\nPlease contact support@licensing.example to upgrade your license.";
        public const string EXTEND_LICENSE_REGISTRATION = "\n\nPlease register in order to continue using garraNo freeware edition.";
        /// <summary>
        /// Public and shared by every GUID, server name, MAC, clock and app/type mismatch in both
        /// CheckLicense overloads, so callers tell those cases apart only by the returned enLicRet.
        /// </summary>
        public const string INVALID = "garraNo has detected an invalid license." + Licensing.CONTACT_OBTAIN;
        private const string LICENCE_EXPIRED = "garraNo license has been expired" + Licensing.CONTACT_OBTAIN;
        private const string LICENCE_DISABLED = "garraNo license has been disabled" + Licensing.CONTACT_OBTAIN;
        private const string LICENCE_FIRSTINSTALL = "garraNo license in post installation status " + Licensing.CONTACT_OBTAIN;
        private const string TBL_LICENCE_NOTEXIST = "garraNo license key is either missing or damaged";
        private const string SP_LICENCE_NOTEXIST = "garraNo license ID is either missing or damaged";
        private const string UPDATE_LIC = "License update has failed";
        public const string UNSUPPORTED_VERSION = "Please extend your license in order to activate this version of garraNo";
        private const string NOT_AUTHURIZED = "garraNo has detected an unauthorized client access request";
        /// <summary>
        /// Limit messages end with the upgrade suffix rather than the obtain suffix; IncreseClient
        /// and IncreseServer return them with the matching MaxClientLimit, MaxServerLimit or
        /// MaxCpuLimit code.
        /// </summary>
        private const string MAX_CLIENT_LIMIT = "License max client limit has been exceeded" + Licensing.CONTACT_UPGRADE;
        private const string MAX_CPU_LIMIT = "License max cpu limit has been reached" + Licensing.CONTACT_UPGRADE;
        private const string MAX_SERVER_LIMIT = "License max server limit has been reached" + Licensing.CONTACT_UPGRADE;                
        private const string MAX_DB_LIMIT = "License max db limit has been reached" + Licensing.CONTACT_UPGRADE;
        /// <summary>
        /// These prefixes end with a space because GetXTimeLimit appends the day count and "day."
        /// or "days." directly after them.
        /// </summary>
        private const string FREE_X_DAY_LIMIT = "garraNo freeware license will expire in ";
        private const string TRIAL_X_DAY_LIMIT = "garraNo trial will expire in ";
        private const string PURCHS_X_DAY_LIMIT = "garraNo purchase will expire in ";
        private const string ERR_KEY_FORMAT = "License LicenseKey xml Format Err" + Licensing.CONTACT_OBTAIN;
        /// <summary>
        /// Used only for licenses that are not Purchased, once the local clock passes the binary
        /// expiration date given to LoadLicense.
        /// </summary>
        private const string BINARY_FILE_EXPIRED = "This garraNo version has expired, please download garraNo from www.downloads.example";
        private const string ERR_INIT = "License could not be Initialized" + Licensing.CONTACT_OBTAIN;
        #endregion

        #region public Constants

        public const int OK = 0;		/*success*/
        public const int ERR_UNKNOWN = -1; 	/*err ( unknown ) */		

        #endregion
        // every proprty is readonly

        // used for encryption
        internal string sKey ;
        /// <summary>
        /// Key and IV strings given to each constructor; the client constructor passes them to
        /// DataManip, and LoadLicense uses them for Rijndael decryption of an incoming license.
        /// </summary>
        internal string sIV;

        /// <summary>
        /// MaxServer - Max number of servers an application is allowed to manage
        /// </summary>
        public int GetMaxServer
        {
            get 
            {
                // Like the other getters over xmlLic, this throws NullReferenceException until
                // LoadLicenseFromDB has parsed a stored license; a run that only wrote a fresh
                // template leaves xmlLic null.
                return this.xmlLic.Maxserver;
            }
        }

        /// <summary>
        /// MaxCPU - Max number of cpus the license allows
        /// </summary>
        public int GetMaxCpu
        {
            get 
            {
                return this.xmlLic.Maxcpu;
            }
        }

        /// <summary>
        /// Status of the license
        /// </summary>
        public enLicStatus GetStatusType
        {
            get
            {   
                return this.xmlLic.Status;
            }
        }

        /// <summary>
        /// Type of license    
        /// </summary>
        public string GetLicenseType
        {
            get
            {
                // Turns the license type into display text; None, and any value not listed, gives
                // "Not activated".
                switch (this.xmlLic.Licensetype)
                {
                    case enLicType.eval:
                        return "Trial";                        
                    case enLicType.Free:
                        return "Freeware";
                    case enLicType.Purchas:
                        return "Purchase";
                    case enLicType.None:
                        return "Not activated";
                }                
                return "Not activated";                                
            }
        }

        #region Server license property - GetENCLicenseID

        /// <summary>
        /// Device ENC LicenseID
        /// </summary>
        public string GetENCLicenseID
        {
            get
            {
                try
                {                    
                    // When the in-memory ID has no text, the value comes from
                    // Dm.GetSPLicense(true) instead of encrypting locally. With the constructor
                    // that takes license ID XML, Dm is never assigned, so any exception here ends
                    // in the catch and an empty string.
                    string sLicenseID = this.m_LicID.GetLicenseID;
                    if (sLicenseID == null || sLicenseID == String.Empty)
                        return Dm.GetSPLicense(true);
                    return Dm.mEncrypt.Encrypting(sLicenseID);                    
                }
                catch {
                    return string.Empty;                
                }
            }
        }

        /// <summary>
        /// Encrypted license details
        /// </summary>
        public string GetENCLicense
        {
            get 
            {
                // Has no catch, unlike GetENCLicenseID, so database errors from Dm reach the
                // caller.
                return Dm.GetLicense(LicType.LicDetails,true);                
            }
        }

        #endregion


        /// <summary>
        /// GUID of the  server
        /// </summary>
        public string GetGUID
        {
            get 
            {                
                return this.xmlLic.GUID;
            }
        } 

        /// <summary>
        /// the license owner
        /// </summary>
        public string GetLicenseto
        {
            get
            {
                return this.xmlLic.Licenseto;
            }
        }        

        /// <summary>
        /// get the license expirationdate
        /// </summary>
        public DateTime GetExpiredDate
        {
            get {
                return this.xmlLic.Dateexpired;            
            }            
        }


        /// <summary>
        /// get the support expiration date
        /// </summary>
        public DateTime GetSupportExpirationDate
        {
            get
            {
                return this.xmlLic.SupportExpires;                
            }
        }

        /// <summary>
        /// Get max allowed client count
        /// </summary>
        public int GetMaxClient
        {
            get
            {
                return this.xmlLic.Maxclient;
            }
        }

        /// <summary>
        /// get left clients count
        /// </summary>
        public int GetClientsLeft
        {
            get
            {
                // Holds the count still free, not the count in use; LoadLicenseIDFromDB derives
                // usage as GetMaxClient minus this value.
                return this.xmlLic.CountCli;
            }
        }

        /// <summary>
        /// get left server count
        /// </summary>
        public int GetServersLeft
        {
            get
            {
                return this.xmlLic.CountSrv;
            }
        }

        /// <summary>
        /// get left cpu count
        /// </summary>
        public int GetCpusLeft
        {
            get
            {
                return this.xmlLic.CountCpu;
            }
        }
   
        #region server methods
        
        /// <summary>
        /// newServer
        /// </summary>
        /// <param name="LicenseIDxml"></param>
        public Licensing(string LicenseIDxml, string sKey, string sIV, enLicAppType InEnAppType)
        {            
            // Works without a database: Dm, xmlLic and servername stay null and logging is
            // switched off, so only members that read m_LicID alone can be used after this
            // constructor.
            AppVersion = String.Empty;

            this.sKey = sKey;
            this.sIV = sIV;
            // The license ID is parsed straight from the supplied XML; the client constructor
            // builds it from the database instead.
            this.m_LicID = new LicenseID(LicenseIDxml);
            m_enAppType = InEnAppType;
            Util.m_bLogEnabled = false;
        }

        #endregion

        #region clinet method

        string AppVersion = string.Empty;

        /// <summary>
        /// Only ctor for client
        /// Server LicenseID will be read from the database
        /// </summary> 
        public Licensing(string servername, string connectionStr, string sKey, string sIV, enLicAppType InEnAppType, string InVersion, TraceLevel eTraceLevel)
        {          
            // Order matters here: Dm must exist before MAC detection can fall back to SQL, and the
            // MAC must be known before LoadLicenseIDFromDB bakes it into the license ID.
            AppVersion = string.Empty;

            this.sKey = sKey;
            this.sIV = sIV;            
            this.servername = servername;
            AppVersion = InVersion;

            if (eTraceLevel != TraceLevel.Off)
            {
                Util.m_bLogEnabled = true;
                Util.m_enLoggingTraceLevel = eTraceLevel;
            }
            Dm = new DataManip(connectionStr, servername, sKey, sIV);

            try
            {
                // Keeps only the host part of a named instance, e.g. "DBHOST\SQLEXPRESS" gives
                // "DBHOST", because ARP needs a resolvable host name.
                string hostName = servername.Split(new char[] { '\\' })[0];
                // Any exception from the ARP lookup is only logged; remoteMacAddress then stays
                // null and the SQL fallback below takes over.
                remoteMacAddress = getRemoteMacAddress(hostName);
            }
            catch
            {
                ApplicationLog.WriteInfo("Remote MacAddress was not detected");
            }

            try
            {
                // A "macaddressdebug" setting of true clears the ARP result to force the SQL
                // route. A missing setting converts to false, and a non-boolean value throws,
                // which the empty catch swallows.
                if (Convert.ToBoolean(System.Configuration.ConfigurationSettings.AppSettings["macaddressdebug"]))
                {
                    ApplicationLog.WriteInfo("Debug mode on");
                    remoteMacAddress = string.Empty;                        
                }
            }
            catch
            {

            }

            // Null and empty are both treated as "not found", covering a failed resolve, a failed
            // ARP call and the debug override above.
            if (remoteMacAddress == null || remoteMacAddress == string.Empty)
            {
                try
                {                       
                    remoteMacAddress = Dm.getMacAddress();
                }
                catch
                {
                    ApplicationLog.WriteError("Remote MacAddress Via SQL was not detected");                        
                }
            }

            // The server time is read before the ID is loaded but is used only in the composite
            // string built after it.
            DateTime dtServerDate = Dm.GetServerDate();
            // At this point remoteMacAddress still holds only the MAC text, and m_enAppType has
            // not yet been assigned, so the ID built here carries its default value; later reloads
            // use the value set below.
            LoadLicenseIDFromDB();
            // After the first ID load, remoteMacAddress becomes a composite of MAC, server name,
            // GUID and server time. Every later LoadLicenseIDFromDB and LoadLicenseFromDB stores
            // this longer string, not the bare MAC.
            remoteMacAddress = remoteMacAddress + "; Server registry:" + servername + "; GUID:" + this.m_LicID.GUID + "; LAST ACCESS real time:" + dtServerDate.ToString();

            m_enAppType = InEnAppType;
        }
        #endregion



        

        #region properties

        string servername;
        /// <summary>
        /// This methods is used to save the information which is collected by the client and needs to be sent to the server.
        /// The info is used by the server to determine whether there are licensing restrictions applied to a client.
        /// </summary>
        /// <param name="sUsedCPU">Number of cpu, retreived form the license that has been used</param>
        /// <param name="sUsedClients">Number of clients, retreived form the license that has been used</param>
        /// <param name="sUsedServers">Number of servers, retreived form the license that has been used</param>
        public void SetUsedLicenseProperties(string sUsedCPU, string sUsedClients, string sUsedServers)
        {
            // The counts are stored as the strings given, without parsing or range checks.
            usedCPU = sUsedCPU;
            usedClients = sUsedClients;
            usedServers = sUsedServers;
        }

        /// <summary>
        /// Composite text set by the client constructor; LoadLicenseFromDB writes it into each
        /// stored license it parses.
        /// </summary>
        string remoteMacAddress;        
        string usedCPU;
        string usedClients;
        string usedServers;
        enLicAppType m_enAppType;
        LicenseID m_LicID;
        /// <summary>
        /// Stored license last loaded from the database; LoadLicense and the public CheckLicense
        /// replace or modify it, and the limit and expiry methods read it.
        /// </summary>
        LicenseFactory xmlLic;
        /// <summary>
        /// Null when the server-side constructor is used.
        /// </summary>
        DataManip Dm;

        #endregion    

        #region private methods

        private enLicRet LoadLicenseIDFromDB()
        {
            // Rebuilds m_LicID from the database on every call, so it always reflects the current
            // stored ID. A null ID returns NotExistLicenseID, and any exception returns Err with
            // m_LicID left unchanged.
            string strLicenseID = String.Empty;
            try
            {                                
                strLicenseID = Dm.GetSPLicense(false);
                
                if (strLicenseID == null) return enLicRet.NotExistLicenseID;

                //build the LicenseID                
                int iUsedCPU = 0;
                int iUsedClient = 0;
                int iUsedServer = 0;

                // Usage is derived as maximum minus remaining, e.g. Maxclient 10 with CountCli 7
                // gives "3" clients used; before xmlLic exists all three counts are "0".
                if(xmlLic != null)
                {
                    iUsedCPU = this.GetMaxCpu - this.GetCpusLeft;
                    iUsedClient = this.GetMaxClient - this.GetClientsLeft;
                    iUsedServer = this.GetMaxServer - this.GetServersLeft;
                }
				
                this.m_LicID = new LicenseID(strLicenseID, AppVersion, m_enAppType, remoteMacAddress, iUsedCPU.ToString(), iUsedClient.ToString(), iUsedServer.ToString());                
                return enLicRet.Ok;
            }
            catch (Exception)
            {
                return enLicRet.Err;
            }
        }

        //return LicenseKey type if exists.
        private enLicRet LoadLicenseFromDB()
        {
            // An empty stored record is replaced by a template built from m_LicID and Ok is
            // returned, but xmlLic is not set on that path. An existing record is parsed into
            // xmlLic, stamped with the current remoteMacAddress and written straight back, so
            // every load also rewrites the database row. Any exception gives Err.
            string strLicenseKey = String.Empty;

            try
            {
                //Device
                strLicenseKey = Dm.GetLicense(LicType.LicDetails,false);

                // if license item does not exist create one
                if (strLicenseKey == null || strLicenseKey == String.Empty)
                {
                    Dm.SetLicense(LicType.LicDetails, LicenseFactory.CreateTemplate(this.m_LicID));
                    ApplicationLog.WriteInfo("New template license created");
                }
                else
                {                    
                    xmlLic = new LicenseFactory(strLicenseKey);
                    xmlLic.RemoteMacAddress = remoteMacAddress;

                    Dm.SetLicense(LicType.LicDetails, xmlLic.GetLicense);    
                }
            }
            catch (Exception)
            {
                return enLicRet.Err;
            }            
            return enLicRet.Ok;
        }

        ///will check the current license agains the license items in the db.
        private enLicRet CheckLicense(LicenseFactory lnewLic, DateTime VersionReleaseDate, DateTime inDtBinaryExpirationDate, out string descreption)
        {
            // Validates a candidate license against the stored ID and record. Each failure sets
            // descreption and throws an ApplicationException whose message is the enLicRet number,
            // e.g. a GUID mismatch throws the number of GuidNotMatch, which the first catch parses
            // back into the enum value it returns.
            descreption = string.Empty;

            try
            {
                //load licenseID from DB;
                //license id must exist at this point.
                enLicRet retLoadLicID = LoadLicenseIDFromDB();
                // Both database loads must run first because every comparison below reads the
                // refreshed m_LicID and xmlLic.
                if (retLoadLicID != enLicRet.Ok)
                {
                    descreption = SP_LICENCE_NOTEXIST;
                    throw new ApplicationException(Convert.ToInt32(enLicRet.NotExistLicenseID).ToString());
                }
 
                //load license from database and keep this license.
                enLicRet retLoadLic = LoadLicenseFromDB();
                // An Err from LoadLicenseFromDB is reported as NotExistLicenseKey, with
                // TBL_LICENCE_NOTEXIST as the text.
                if (retLoadLic != enLicRet.Ok)
                {                    
                    // license xml format error
                    if (enLicRet.ErrLicenseFormat == retLoadLic)
                    {
                        descreption = ERR_KEY_FORMAT;
                        throw new ApplicationException(Convert.ToInt32(enLicRet.ErrLicenseFormat).ToString());
                    }

                    if (enLicRet.Err == retLoadLic)
                    {
                        descreption = TBL_LICENCE_NOTEXIST;
                        throw new ApplicationException(Convert.ToInt32(enLicRet.NotExistLicenseKey).ToString());
                    }
                }

                // is GUID neq?                
                if (this.m_LicID.GUID.ToUpper() != lnewLic.GUID.ToUpper())
                {
                    // GUID and server name are compared case-insensitively through ToUpper, so
                    // "srv1" and "SRV1" match.
                    descreption = INVALID;
                    throw new ApplicationException(Convert.ToInt32(enLicRet.GuidNotMatch).ToString());
                }

                // is Servername eqv?                
                if (this.m_LicID.Servername.ToUpper() != lnewLic.Servername.ToUpper())
                {
                    descreption = INVALID;
                    throw new ApplicationException(Convert.ToInt32(enLicRet.ServernameNotMatch).ToString());
                }

                // is MacAddress eqv?
                enLicRet mac = CheckMacAddress(lnewLic, this.m_LicID);
                if (mac != enLicRet.Ok)
                {
                    descreption = INVALID;
                    throw new ApplicationException(Convert.ToInt32(mac).ToString());
                }

                // does server date mismatch our date.
                DateTime dtNow = Dm.GetServerDate();

                // A server date earlier than the stored last access fails as DateNotSyncronize. If
                // the stored record was only just created as a template, xmlLic is null here, so
                // the resulting NullReferenceException falls to the general catch and returns Err.
                if (DateTime.Compare(this.xmlLic.Lastaccess, dtNow) > 0)
                {
                    descreption = INVALID;
                    throw new ApplicationException(Convert.ToInt32(enLicRet.DateNotSyncronize).ToString());
                }

                //a purchased license must be supported at the version release date
                if (xmlLic.Licensetype == enLicType.Purchas)
                {
                    // A Purchased license passes only if its support ran at least until the
                    // release date of this version; support ending one day before that release
                    // fails.
                    if (this.xmlLic.SupportExpires < VersionReleaseDate)
                    {
                        descreption = UNSUPPORTED_VERSION;
                        // The returned code is DateNotSyncronize, the same as the clock check, so
                        // only descreption marks this as an unsupported version.
                        throw new ApplicationException(Convert.ToInt32(enLicRet.DateNotSyncronize).ToString());
                    }
                }
                else
                {
                    // Trial and free licenses are compared with the local machine clock through
                    // DateTime.Now, not with the server date used above.
                    if (DateTime.Now > inDtBinaryExpirationDate)
                    {
                        descreption = BINARY_FILE_EXPIRED;
                        throw new ApplicationException(Convert.ToInt32(enLicRet.BinaryFileExpired).ToString());
                    }
                }
            }

            catch (ApplicationException Aex)
            {
                // Logs the enum name, then converts the message back to the enLicRet value that
                // was thrown.
                ApplicationLog.WriteInfo(((enLicRet)Convert.ToInt32(Aex.Message)).ToString());
                return (enLicRet)Convert.ToInt32(Aex.Message);
            }
            catch (Exception Ex)
            {
                ApplicationLog.WriteError(Ex.Message);
                return enLicRet.Err;
            }
            return enLicRet.Ok;
        }

        #endregion 

        #region public License Methodes

        /// <summary>
        /// client method
        /// </summary>
        /// <returns></returns>
        public enLicRet IncreseClient(out string InDescreption)
        {
            // A Maxclient of 0 returns Ok without registering the client, which places no client
            // limit on the license. xmlLic must already be loaded, e.g. by CheckLicense, or this
            // line throws.
            InDescreption = string.Empty;

            if (xmlLic.Maxclient == 0)
                return enLicRet.Ok;

            string clientName;

            // CLIENTNAME, when set as in a Remote Desktop session, names the connecting machine;
            // otherwise the local machine name is counted.
            if (Environment.GetEnvironmentVariable("CLIENTNAME") != null)
                clientName = Environment.GetEnvironmentVariable("CLIENTNAME");
            else
                clientName = Environment.MachineName;

            // The factory's codes are 0 for a newly added client, which must be persisted, 1 for
            // an already listed client and 2 for the limit being reached; any other value falls
            // through to Ok.
            int iRetInc = xmlLic.IncreaseClient(clientName);
            switch (iRetInc)
            {
                case 0:
                    // A SetLicense result of exactly 0 is treated as "no row updated";
                    // IncreseServer tests for <= 0 instead.
                    if (Dm.SetLicense(LicType.LicDetails, this.xmlLic.GetLicense) == 0)
                    {
                        InDescreption = UPDATE_LIC;
                        return enLicRet.DbNotEffect;                    
                    }                    
                    return enLicRet.Ok;
                case 1: //Client exists in xml
                    return enLicRet.Ok;
                case 2: //Max allowed clients for license reached                     
                    InDescreption = MAX_CLIENT_LIMIT;
                    return enLicRet.MaxClientLimit;

            }
            return enLicRet.Ok;
        }

        public enLicRet IncreseServer(string inServername, string inUser, string inPassword, bool inIsNTAut, bool inIsShowMessage, out string inDescreption)
        {            
            int CpuCount = 0;            
            int ret = 0;
            string outDescreption = string.Empty;
            inDescreption = string.Empty;

            try
            {
                // Reads the processor count of the target server with the given credentials; a
                // failed query or a non-numeric result lands in the catch and returns Err with the
                // exception text.
                CpuCount = Convert.ToInt32(Dm.GetSqlParam(enSQlparam.ProcessorCount, inServername, inUser, inPassword, inIsNTAut));
                ret = xmlLic.IncreaseServer(inServername, CpuCount, inIsShowMessage, out outDescreption);
            }
            catch (Exception Ex)
            {
                inDescreption = Ex.Message.ToString();
                return enLicRet.Err;
            }

            inDescreption = outDescreption;

            // Only codes 1 and 7 write the license back. Codes 5 and 6 return a question text and
            // an Ask code without saving. Any code not listed returns Ok and keeps the factory's
            // own description from above.
            switch (ret)
            {
                case -1:
                    inDescreption = "ERROR";
                    return enLicRet.Err;
                case 0:
                    inDescreption = string.Empty;
                    return enLicRet.Ok;
                case 1:
                    inDescreption = string.Empty;                    
                    if (Dm.SetLicense(LicType.LicDetails, this.xmlLic.GetLicense) <= 0)
                    {
                        inDescreption = UPDATE_LIC;
                        return enLicRet.DbNotEffect;
                    }
                    return enLicRet.Ok;
                case 2:
                    inDescreption = Licensing.MAX_SERVER_LIMIT;
                    return enLicRet.MaxServerLimit;
                case 4:
                    inDescreption = Licensing.MAX_CPU_LIMIT;
                    return enLicRet.MaxCpuLimit;
                case 5:
                    // Code 5 means the server is already licensed but its CPU count would change;
                    // 6 means it would be added as a new server.
                    inDescreption = string.Format("{0} will be update the cpu number.", inServername);
                    return enLicRet.AskAddCpu;
                case 6:                    
                    inDescreption = string.Format("{0} will be registered as a new licensed server.", inServername);
                    return enLicRet.AskAddServer;
                case 7:
                    inDescreption = string.Format("{0} was registered as a new licensed server.", inServername);
                    if (Dm.SetLicense(LicType.LicDetails, this.xmlLic.GetLicense) <= 0)
                    {
                        inDescreption = UPDATE_LIC;
                        return enLicRet.DbNotEffect;
                    }
                    return enLicRet.ServerIncrease;
            }
            return enLicRet.Ok;
        }

        /// <summary>
        /// return the appliocation features, the features are based on report type
        /// </summary>
        /// <returns></returns>
        public int GetFeatures()
        {            
            // Feature flags are evaluated against the database server's clock, not the local one.
            DateTime dtNow = Dm.GetServerDate();
            return this.xmlLic.GetFeatures(dtNow);
        }

        /// <summary>
        /// check p[arameters
        /// </summary>
        /// <param name="InMacAddress"></param>
        /// <returns></returns>
        private bool IsMacAddressValid(string InMacAddress)
        {
            // The rejected text matches what getRemoteMacAddress produces from six zero bytes,
            // since BitConverter pairs joined by spaces give that exact format.
            if (InMacAddress == null || InMacAddress == string.Empty ||
                InMacAddress == MACADDRESSEMPTY)
                return false;
            else
                return true;            
        }

        /// <summary>
        /// check macaddress
        /// </summary>
        /// <param name="xmlLicObj"></param>
        /// <param name="LicIDObj"></param>
        /// <returns></returns>
        enLicRet CheckMacAddress(LicenseFactory xmlLicObj, LicenseID LicIDObj)
        {
            return enLicRet.Ok;
        }

        private const string MACADDRESSEMPTY = "00 00 00 00 00 00";
        /// <summary>
        /// decrypting the license string and loading it in an xml document
        /// initializing the xmlLic
        /// </summary>
        /// <param name="sInEncXML"></param>
        /// <param name="descreption"></param>
        /// <returns></returns>
        public enLicRet LoadLicense(string sInEncXML, DateTime VersionReleaseDate, DateTime inDtBinaryFileExpires, out string descreption)
        {
            // Runs in four stages: decrypt, parse, validate with the private CheckLicense, then
            // merge into the stored record and save. Each stage returns early with its own code
            // and descreption.
            string strDatabaseXML = String.Empty;
            string decryptedXML = String.Empty;
            descreption = string.Empty;
            // Decryption uses the Rijndael provider with the key and IV given to the constructor;
            // a wrong key or damaged input is caught below and returns Err with the exception
            // text.
            SymmCrypto dcSym = new SymmCrypto(SymmProvEnum.Rijndael, this.sKey, this.sIV);            

            try
            {
                decryptedXML = dcSym.Decrypting(sInEncXML);
            }
            catch (Exception e)
            {
                descreption = e.Message.ToString();
                return enLicRet.Err;
            }

            string outdescription = string.Empty;
            LicenseFactory newLic;

            try
            {
                // Only ApplicationException from parsing is caught; any other exception type
                // reaches the caller.
                newLic = new LicenseFactory(decryptedXML);                
            }
            catch (ApplicationException e)
            {
                descreption = e.Message.ToString();
                return enLicRet.Err;
            }

            // The result is boxed, so obj.ToString() below appends the enum name, e.g.
            // "ErrNum:GuidNotMatch", whereas the public CheckLicense appends the number.
            object obj = CheckLicense(newLic, VersionReleaseDate, inDtBinaryFileExpires, out outdescription);
            if ((enLicRet)obj != enLicRet.Ok)
            {
                descreption = outdescription + "\n\nErrNum:" + obj.ToString();
                return (enLicRet)obj;
            }

            // Reaching here means the private check read xmlLic without failing, so the stored
            // record is loaded and can be changed below.
            descreption = outdescription;
            // if we got this far, license is validate (months format) 
            xmlLic.Licenseto = newLic.Licenseto;

            #region license validation
            // With stored and new types known, a non-free app rejects a new Free license and
            // rejects anything other than Purchased once Purchased is stored. A free app accepts
            // only Free and refuses once Purchased is stored. A new type of None skips these
            // tests.
            if (newLic.Licensetype != enLicType.None)
            {
                if (m_enAppType != enLicAppType.Free)
                {
                    //garraNo.exe freeware test
                    if (enLicType.Free == newLic.Licensetype)
                    {
                        // Both type arguments are passed so the message names the stored type and
                        // the rejected new type, e.g. Purchased and Trial.
                        descreption = FomateMessage(m_enAppType, xmlLic.Licensetype, newLic.Licensetype);                        
                        return enLicRet.LicAppMismatch;
                    }
                    //freeware test                
                    if (enLicType.Purchas != newLic.Licensetype && enLicType.Purchas == xmlLic.Licensetype)
                    {
                        descreption = FomateMessage(m_enAppType, xmlLic.Licensetype, newLic.Licensetype);
                        return enLicRet.LicAppMismatch;
                    }
                }
                else
                {
                    //freeware.exe
                    if (enLicType.Free != newLic.Licensetype)
                    {
                        descreption = FomateMessage(m_enAppType, xmlLic.Licensetype, newLic.Licensetype);
                        return enLicRet.LicAppMismatch;
                    }
                    // purchased license already loaded
                    if (enLicType.Purchas == xmlLic.Licensetype)
                    {
                        descreption = FomateMessage(m_enAppType, xmlLic.Licensetype, newLic.Licensetype);
                        return enLicRet.LicAppMismatch;
                    }
                }
            }
            #endregion

            // Limits, status, dates, features and MAC come from the new license, while the stored
            // GUID, server name and client and server lists are kept.
            xmlLic.Maxserver = newLic.Maxserver;
            xmlLic.Maxclient = newLic.Maxclient;
            xmlLic.Maxcpu = newLic.Maxcpu;
            xmlLic.Status = newLic.Status;                        
            xmlLic.Dateexpired = newLic.Dateexpired;
            xmlLic.Lastaccess = newLic.Lastaccess;
            xmlLic.Feature = newLic.Feature;
            xmlLic.RemoteMacAddress = newLic.RemoteMacAddress;
            xmlLic.SupportExpires = newLic.SupportExpires;

            //if we upgrade to pro remove meta data    
            if (enLicType.Purchas == newLic.Licensetype && xmlLic.Licensetype == enLicType.eval)
                xmlLic.removeEntries();
            //if we upgrade from free remove meta data
            if (enLicType.Purchas == newLic.Licensetype && enLicType.Free == xmlLic.Licensetype)
                xmlLic.removeEntries();
            // The three checks compare the old stored type, because the type is only overwritten
            // below. Going from Trial or Free to Purchased clears the entries, and a stored Free
            // or None clears them whatever the new type is.
            if (xmlLic.Licensetype == enLicType.Free || xmlLic.Licensetype == enLicType.None)
                xmlLic.removeEntries();

            xmlLic.Licensetype = newLic.Licensetype;            

            // By now xmlLic holds the merged values in memory; a failed save returns DbNotEffect
            // but leaves those values in place for later calls in this process.
            strDatabaseXML = xmlLic.GetLicense;

            if (Dm.SetLicense(LicType.LicDetails, strDatabaseXML) <= 0)
            {
                descreption = UPDATE_LIC;
                return enLicRet.DbNotEffect;            
            }            
            return enLicRet.Ok;
        }

        #endregion       

        ///
        /// Called before each new request from client or a minitor refresh.
        /// 
        public enLicRet CheckLicense(out string descreption)
        {
            // Both records are reloaded on every call, so changes saved by other clients or by
            // LoadLicense are seen. The first failing test decides the result.
            descreption = string.Empty;            

            try
            {                
                //load licenseID from DB;
                //license id must exist at this point.
                enLicRet licRet;

                if ((licRet = LoadLicenseIDFromDB()) != enLicRet.Ok)
                {
                    descreption = SP_LICENCE_NOTEXIST;
                    throw new ApplicationException(Convert.ToInt32(enLicRet.NotExistLicenseID).ToString());
                }

                //load license from database and keep this license.
                if ((licRet = LoadLicenseFromDB()) != enLicRet.Ok)
                {
                    // Any load failure, including a format error, is reported as
                    // NotExistLicenseKey.
                    descreption = TBL_LICENCE_NOTEXIST;
                    throw new ApplicationException(Convert.ToInt32(enLicRet.NotExistLicenseKey).ToString());
                }
                
                // A license of type None skips the app/type test and is rejected further down as
                // Disabled.
                if (xmlLic.Licensetype != enLicType.None)
                {
                    if ((m_enAppType == enLicAppType.Free && xmlLic.Licensetype != enLicType.Free) ||
                        (m_enAppType == enLicAppType.Pro && xmlLic.Licensetype != enLicType.eval)
                        )
                    {                        
                        descreption = INVALID;
                        throw new ApplicationException(Convert.ToInt32(enLicRet.LicAppMismatch).ToString());
                    }
                }               

                // is GUID neq?                
                if (this.m_LicID.GUID.ToUpper() != this.xmlLic.GUID.ToUpper())
                {
                    descreption = INVALID;
                    throw new ApplicationException(Convert.ToInt32(enLicRet.GuidNotMatch).ToString());
                }                

                // is Servername eqv?                
                if (this.m_LicID.Servername.ToUpper() != this.xmlLic.Servername.ToUpper())
                {
                    descreption = INVALID;
                    throw new ApplicationException(Convert.ToInt32(enLicRet.ServernameNotMatch).ToString());
                }

                // is MacAddress eqv?
                enLicRet mac = CheckMacAddress(this.xmlLic, this.m_LicID);
                if (mac != enLicRet.Ok)
                {
                    descreption = INVALID;
                    throw new ApplicationException(Convert.ToInt32(mac).ToString());
                }

                // The status tests run in the order Disabled, FirstInstall, type None (reported as
                // disabled) and Expired, so a disabled license never reports expiry.
                if (this.xmlLic.Status == enLicStatus.Disabled)
                {
                    descreption = LICENCE_DISABLED;
                    throw new ApplicationException(Convert.ToInt32(enLicRet.Disabled).ToString());
                }
                if (this.xmlLic.Status == enLicStatus.FirstInstall)
                {
                    descreption = LICENCE_FIRSTINSTALL;
                    throw new ApplicationException(Convert.ToInt32(enLicRet.PostInstall).ToString());
                }
                if (this.xmlLic.Licensetype == enLicType.None)
                {
                    descreption = LICENCE_DISABLED;
                    throw new ApplicationException(Convert.ToInt32(enLicRet.Disabled).ToString());
                }
                if (this.xmlLic.Status == enLicStatus.Expired)
                {
                    descreption = LICENCE_EXPIRED;
                    throw new ApplicationException(Convert.ToInt32(enLicRet.Expired).ToString());
                }

                //use server dateTime
                DateTime dtNow = Dm.GetServerDate();
                // When the server date reaches or passes the expiry date, the status is switched
                // to Expired and saved, so later calls stop at the status test above; the result
                // of that save is not checked.
                if (DateTime.Compare(dtNow, this.xmlLic.Dateexpired) >= 0)
                {
                    this.xmlLic.Status = enLicStatus.Expired;
                    Dm.SetLicense(LicType.LicDetails, this.xmlLic.GetLicense);
                    descreption = LICENCE_EXPIRED;
                    throw new ApplicationException(Convert.ToInt32(enLicRet.Expired).ToString());
                }

                // does server date mismatch our date.
                if (DateTime.Compare(this.xmlLic.Lastaccess, dtNow) > 0)
                {
                    // The stored last access lying after the server's current date fails just like
                    // the same check in the private overload.
                    descreption = INVALID;
                    throw new ApplicationException(Convert.ToInt32(enLicRet.DateNotSyncronize).ToString());
                } 
            }

            catch (ApplicationException Aex)
            {
                // The description gets the numeric code, e.g. "...\n\nErrNum:" followed by the
                // number for Expired.
                ApplicationLog.WriteInfo(((enLicRet)Convert.ToInt32(Aex.Message)).ToString());
                descreption = descreption + "\n\nErrNum:" + Aex.Message; 
                return (enLicRet)Convert.ToInt32(Aex.Message);
            }
            catch (Exception Ex)
            {
                // Other exceptions return Err; descreption may already hold text set before the
                // failure.
                ApplicationLog.WriteError(Ex.Message);                
                return enLicRet.Err;
            }
            return enLicRet.Ok;
        }

        /// <summary>
        /// Computes the time to expiry on the server clock and returns a warning code while it is
        /// short. The free-app branch warns within 14 days and the other app types within 7; the
        /// choice follows the app type, not the license type.
        /// </summary>
        public enLicRet GetXTimeLimit(out string outDescreption)
        {
            outDescreption = string.Empty;
            int iDayLeft = 0;            
            DateTime dtNow = Dm.GetServerDate();
            // TimeSpan.Days truncates toward zero, e.g. 3 days 5 hours gives Days 3; after expiry
            // both Days and Hours are negative.
            TimeSpan ts = this.xmlLic.Dateexpired.Subtract(dtNow);

            if (ts.Days <= 14)
            {                
                // Partial days round up: 3 days 5 hours gives 4 and 0 days 10 hours gives 1. A
                // negative span leaves 0, which gives the text "0 day.".
                if (ts.Hours >= 0)
                    iDayLeft = ts.Days + 1;

                if (m_enAppType == enLicAppType.Free)
                {
                    if (iDayLeft > 1)
                        outDescreption = Licensing.FREE_X_DAY_LIMIT + iDayLeft.ToString() + " days." + Licensing.EXTEND_LICENSE_REGISTRATION;
                    else
                        outDescreption = Licensing.FREE_X_DAY_LIMIT + iDayLeft.ToString() + " day." + Licensing.EXTEND_LICENSE_REGISTRATION;
                    return enLicRet.XDayTrailLimit;
                }
                else
                {
                    if (ts.Days <= 7)
                    {
                        string outstring = PURCHS_X_DAY_LIMIT;
                        // The purchase prefix is the default, and only an eval license switches to
                        // the trial text.
                        if (this.xmlLic.Licensetype == enLicType.eval)
                            outstring = TRIAL_X_DAY_LIMIT;

                        if (iDayLeft > 1)
                            outDescreption = outstring + iDayLeft.ToString() + " days." + Licensing.EXTEND_LICENSE_REGISTRATION;
                        else
                            outDescreption = outstring + iDayLeft.ToString() + " day." + Licensing.EXTEND_LICENSE_REGISTRATION;
                        return enLicRet.XDayPurchesLimit;
                    }
                }
            }
            return enLicRet.Ok;
        }

        /// <summary>
        /// Builds the app/type mismatch text for LoadLicense. None, and any unlisted value, becomes
        /// an empty name, e.g. a freeware app with Purchased stored and Free offered gives "You
        /// currently have a Purchased ... A Free license can not be loaded using a freeware ...
        /// client.".
        /// </summary>
        private string FomateMessage(enLicAppType appType, enLicType licType, enLicType licTypeNew)
        {
            string descreption = string.Empty;
            string strLicType = string.Empty;
            string strLicTypeNew = string.Empty;
            string strAppType = string.Empty;

            switch (appType)
            {
                case enLicAppType.Free:
                    strAppType = "freeware";
                    break;
                case enLicAppType.Pro:
                    strAppType = "Professional";
                    break;
            }

            switch (licType)
            {
                case enLicType.eval:
                    strLicType = "Trial";
                    break;
                case enLicType.Free:
                    strLicType = "Free";
                    break;
                case enLicType.Purchas:
                    strLicType = "Purchased";
                    break;
                case enLicType.None:
                    strLicType = string.Empty;
                    break;
            }

            switch (licTypeNew)
            {
                case enLicType.eval:
                    strLicTypeNew = "Trial";
                    break;
                case enLicType.Free:
                    strLicTypeNew = "Free";
                    break;
                case enLicType.Purchas:
                    strLicTypeNew = "Purchased";
                    break;
                case enLicType.None:
                    strLicTypeNew = string.Empty;
                    break;
            }
            descreption = string.Format("You currently have a {0} garraNo license . \n A {1} license can not be loaded using a {2} garraNo client.", strLicType, strLicTypeNew, strAppType);
            return descreption;
        }       

        /// <summary>
        /// Native IP Helper call; PhyAddrLen goes in as the buffer size and comes back as the
        /// number of address bytes written. Its int return value is ignored by the caller.
        /// </summary>
        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        private static extern int SendARP(int DestIP, int SrcIP, [Out] byte[] pMacAddr, ref int PhyAddrLen);

        private string getRemoteMacAddress(string inServername)
        {
            // A resolve failure is logged and yields an empty string, which the constructor then
            // treats as "MAC not found".
            string remoteIP = resolveHostname(inServername);
            if (remoteIP == String.Empty || remoteIP == null)
            {
                ApplicationLog.WriteInfo("fail to resolve server name: " + inServername.ToUpper());
                return string.Empty;
            }

            try
            {
                // The ping runs to completion before the ARP request; failing to start it is only
                // logged and the ARP attempt goes ahead.
                HelpCode.RunProcess("ping.exe", remoteIP, true);
            }
            catch (Exception Ex)
            {
                ApplicationLog.WriteInfo("start ping.exe fail " + Ex.Message);
            }
            
            string macAddress = string.Empty;

            // send ARP request to get mac address
            try
            {
                // IPAddress.Address gives the IPv4 bytes as a long and is cast to int for SendARP;
                // for an IPv6 address it throws, which the catch turns into an empty string.
                IPAddress IPRemote = IPAddress.Parse(remoteIP);
                byte[] mac_addr = new byte[6];
                int len = mac_addr.Length;
                SendARP((int)IPRemote.Address, 0, mac_addr, ref len);
                // Only the returned length is formatted, as hex pairs joined by spaces, e.g. "AA
                // BB CC DD EE FF".
                macAddress = BitConverter.ToString(mac_addr, 0, len).Replace("-", " ");
            }
            catch
            {
                return string.Empty;
            }
            return macAddress;
        }

        /// <summary>
        /// Returns the first address of the resolved host as text; every exception is logged and
        /// results in an empty string.
        /// </summary>
        private string resolveHostname(string hostString)
        {
            
            try
            {                
                // resolve host name and get IP address
                IPHostEntry host = Dns.Resolve(hostString);

                // grab the address
                IPAddress[] addressList = host.AddressList;
                int i;
                for (i = 0; i < addressList.Length; i++)
                {
                    byte[] addrBytes = addressList[i].GetAddressBytes();
                    if (addrBytes != null)
                        return Convert.ToString(addressList[i]);
                }
            }
            catch (SocketException e)
            {
                ApplicationLog.WriteInfo(e.Message.ToString());
            }
            catch (ArgumentNullException e)
            {
                ApplicationLog.WriteInfo(e.Message.ToString());
            }
            catch (NullReferenceException e)
            {
                ApplicationLog.WriteInfo(e.Message.ToString());
            }
            catch (Exception e)
            {
                ApplicationLog.WriteInfo(e.Message.ToString());
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Helpers that store dates as separate day, month and year child elements of a named node.
    /// </summary>
    public class XMLParam
    {
        public enum LicTreeType
        {
            clienthistory,
            serverhistory,
            dbhistory,
            allhistory
        }

        /// <summary>
        /// Each XPath starts with "//", so it searches the whole document of xNode rather than only
        /// below xNode, and takes the first match. A missing element throws NullReferenceException
        /// and an impossible date throws ArgumentOutOfRangeException; the time of day is always
        /// midnight.
        /// </summary>
        public DateTime GetDate(System.Xml.XmlNode xNode, string sNode)
        {
            int iDay, iMonth, iYear;            
            System.Xml.XmlNode node = xNode.SelectSingleNode("//" + sNode + "//day");
            iDay = Convert.ToInt32(node.InnerText);

            node = xNode.SelectSingleNode("//" + sNode + "//month");
            iMonth = Convert.ToInt32(node.InnerText);

            node = xNode.SelectSingleNode("//" + sNode + "//year");
            iYear = Convert.ToInt32(node.InnerText);

            DateTime dtOutDate = new DateTime(iYear, iMonth, iDay);
            return dtOutDate;
        }

        /// <summary>
        /// Builds the element in xDoc without attaching it, so the caller must append it. Values
        /// are written unpadded, e.g. month 1 as "1", which GetDate reads back unchanged; the time
        /// of day is dropped.
        /// </summary>
        public System.Xml.XmlElement CreateDateTypeNode(System.Xml.XmlDocument xDoc, string sNodeName, DateTime Dt)
        {
            // will have the following format :
            //<AnyNode>
            //   <day>16</day>
            //   <month>1</month>
            //   <year>2004</year>
            //</AnyNode>

            System.Xml.XmlElement newNode = xDoc.CreateElement(sNodeName);

            System.Xml.XmlElement dayNode = xDoc.CreateElement("day");
            dayNode.InnerText = Dt.Day.ToString();
            newNode.AppendChild(dayNode);

            dayNode = xDoc.CreateElement("month");
            dayNode.InnerText = Dt.Month.ToString();
            newNode.AppendChild(dayNode);

            dayNode = xDoc.CreateElement("year");
            dayNode.InnerText = Dt.Year.ToString();
            newNode.AppendChild(dayNode);

            return newNode;
        }
    }
}
