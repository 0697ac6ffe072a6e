using System;
using System.Xml;
namespace QuadeRo {
	/// <summary>
	/// Creates and maintains the licensing key.
	/// </summary>
	/// 
	public class LicenseFactory :LicenseID
	{
		#region Constants
		private const string ROOT         = "dd";
		private const string CREATEPASS   = "<CREATE_PASSWORD>";
		#endregion

		#region Members
		/// <summary>
		/// Root of the license tree, laid out as licenserestriction with one license child. It
		/// stays null after the LicenseID constructor until CreateLicense or the GetLicense setter
		/// fills it, and every property throws until then. Queries use // and so hit the first
		/// matching node anywhere in the tree.
		/// </summary>
		private XmlNode m_GlobalLiceneseSchema;
		#endregion

		#region Properties
		/// <summary>
		/// Type of license
		/// </summary>
		/// <value><see cref="enLicType"/></value>
		public enLicType Licensetype { 
			get {
				// The integer is cast without a range check, so an unknown number gives an
				// enLicType value that names no member.
				return (enLicType) Convert.ToInt32(m_GlobalLiceneseSchema.SelectSingleNode("//lictype").InnerText);
			}
			set {
				m_GlobalLiceneseSchema.SelectSingleNode("//lictype").InnerText = Convert.ToInt32(value).ToString();
			}
		}

		/// <summary>
		/// Get the number of servers that can be still be added to the
		/// license.
		/// </summary>
		/// <value>int</value>
		public int CountSrv{
			get {
				XmlNodeList nodeList = m_GlobalLiceneseSchema.SelectNodes("//server");
				// This goes negative when there are more server nodes than maxserver allows.
				// Example: maxserver 3 with two server nodes gives 1.
				int iCount = this.Maxserver - nodeList.Count;
				return iCount;
			}
		}
		public int CountCli{
			get {
				XmlNodeList nodeList = m_GlobalLiceneseSchema.SelectNodes("//client");
				// Same rule as CountSrv, counting client nodes against maxclient.
				int iCount = this.Maxclient - nodeList.Count;
				return iCount;
			}
		}

		/// <summary>
		/// Get the number of cpu that can be still be added to the
		/// license.
		/// </summary>
		/// <value>int</value>
		public int CountCpu {
			get {
				//get count of used cpu from server nodes
				int iUsedCpu	= 0;
				// Sums each registered server's maxcpu attribute, and a server without that
				// attribute throws. Example: Maxcpu 8 with servers holding 2 and 4 gives 2.
				XmlNodeList nodeList = m_GlobalLiceneseSchema.SelectNodes("//server");
				foreach (XmlNode n in nodeList) {
					iUsedCpu += Convert.ToInt32(n.Attributes.GetNamedItem("maxcpu").InnerText);
				}
				return Maxcpu - iUsedCpu;
			}
		}

		/// <summary>
		/// Get the complete license
		/// </summary>
		/// <value><b>Xml string license</b></value>
		public string GetLicense { 
			get {
				return m_GlobalLiceneseSchema.OuterXml;
			}
			set {
				XmlDocument xmlDoc = new XmlDocument();
				// No external resources are fetched while parsing. The whole tree is replaced and
				// the previous one is dropped.
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml(value);
				m_GlobalLiceneseSchema = xmlDoc.DocumentElement;
			}
		}
		
		/// <summary>
		/// Get maximum number of clients for this license
		/// </summary>
		/// <value>int</value>
		public int Maxclient { 
			get {
				// Throws when the clients node or its maxclient attribute is missing.
				return Convert.ToInt32(m_GlobalLiceneseSchema.SelectSingleNode("//clients").Attributes.GetNamedItem("maxclient").Value);
			}
			set {
				SetMaxClient(value);
			}
		}
		/// <summary>
		/// Get maximum number of servers for this license
		/// </summary>
		/// <value>int</value>
		public int Maxserver { 
			get {
				return Convert.ToInt32(m_GlobalLiceneseSchema.SelectSingleNode("//servers").Attributes.GetNamedItem("maxserver").Value);
			}
			set {
				SetMaxServers(value);
			}
		}

		/// <summary>
		/// Get maximum of total cpu for all servers in this license
		/// </summary>
		/// <value>int</value>
		public int Maxcpu { 
			get {
				return Convert.ToInt32(m_GlobalLiceneseSchema.SelectSingleNode("//servers").Attributes.GetNamedItem("maxcpu").Value);
			}
			set {
				SetMaxCPU(value);
			}
		}

		/// <summary>
		/// Get/Sets the status of the license
		/// </summary>
		/// <value><see cref="enLicStatus"/></value>
		public enLicStatus Status { 
			get {
				return (enLicStatus) Convert.ToInt32(m_GlobalLiceneseSchema.SelectSingleNode("//status").InnerText);
			}
			set {
				m_GlobalLiceneseSchema.SelectSingleNode("//status").InnerText = Convert.ToInt32(value).ToString();
			}
		}

		/// <summary>
		/// Get/Set the security expired date.<br>The license is valid from
		/// Date of creation and to the security expired date.<br>
		/// In case of evaluation this is the security expired date.<br>
		/// After x days (7 or 30 days) this license should be override 
		/// with license purchas.
		/// </summary>
		/// <value>DateTime</value>
		public DateTime Dateexpired { 
			get {
				return GetDate(m_GlobalLiceneseSchema.SelectSingleNode("//license"),"dateexpired");
			}
			set {
				// Day, month and year are written as separate unpadded numbers and the time of day
				// is lost. The 5th of month 3 is written as 5 and 3, not 05 and 03.
				m_GlobalLiceneseSchema.SelectSingleNode("//dateexpired//day").InnerText		= value.Day.ToString();
				m_GlobalLiceneseSchema.SelectSingleNode("//dateexpired//month").InnerText	= value.Month.ToString();
				m_GlobalLiceneseSchema.SelectSingleNode("//dateexpired//year").InnerText	= value.Year.ToString();	
			}
		}

		/// <summary>
		/// Get/Set the date the license was created
		/// </summary>
		/// <value>Datetime</value>
		public DateTime Datecreated{ 
			get {
				return GetDate(m_GlobalLiceneseSchema.SelectSingleNode("//license"),"datecreated");
			}
			set {
				m_GlobalLiceneseSchema.SelectSingleNode("//datecreated//day").InnerText		= value.Day.ToString();
				m_GlobalLiceneseSchema.SelectSingleNode("//datecreated//month").InnerText	= value.Month.ToString();
				m_GlobalLiceneseSchema.SelectSingleNode("//datecreated//year").InnerText	= value.Year.ToString();	
			}
		}

		/// <summary>
		/// Get/Set The last access date
		/// </summary>
		/// <value>DateTime</value>
		public DateTime Lastaccess{ 
			get {
				return GetDate(m_GlobalLiceneseSchema.SelectSingleNode("//license"),"lastaccess");
			}
			set {
				m_GlobalLiceneseSchema.SelectSingleNode("//lastaccess//day").InnerText		= value.Day.ToString();
				m_GlobalLiceneseSchema.SelectSingleNode("//lastaccess//month").InnerText	= value.Month.ToString();
				m_GlobalLiceneseSchema.SelectSingleNode("//lastaccess//year").InnerText		= value.Year.ToString();	
			}
		}

		/// <summary>
		/// Get/Set the support expiration date
		/// </summary>
		/// <value>DateTime</value>
		public DateTime SupportExpires{ 
			get {
				return GetDate(m_GlobalLiceneseSchema.SelectSingleNode("//license"),"supportexpires");
			}
			set {
				m_GlobalLiceneseSchema.SelectSingleNode("//supportexpires//day").InnerText		= value.Day.ToString();
				m_GlobalLiceneseSchema.SelectSingleNode("//supportexpires//month").InnerText	= value.Month.ToString();
				m_GlobalLiceneseSchema.SelectSingleNode("//supportexpires//year").InnerText		= value.Year.ToString();	
			}
		}

		/// <summary>
		/// Get/Set the license owner
		/// </summary>
		/// <value>string</value>
		public string Licenseto { 
			get {
				return m_GlobalLiceneseSchema.SelectSingleNode("//licenseto").InnerText;
			}
			set {
				m_GlobalLiceneseSchema.SelectSingleNode("//licenseto").InnerText=value;
			}
		}

		public string RemoteMacAddress {
			get { 
				// A license without an rm node reads as empty, and the setter then changes
				// nothing.
				try {
					return m_GlobalLiceneseSchema.SelectSingleNode("//rm").InnerText;
				}
				catch {
					return string.Empty;
				}
			}
			set {
				try {
					m_GlobalLiceneseSchema.SelectSingleNode("//rm").InnerText=value;
				}
				catch {
				}
			}
		}

		/// <summary>
		/// Get/Set the features xml of the license
		/// </summary>
		/// <value>string</value>
		public string Feature
		{ 
			get {
				return m_GlobalLiceneseSchema.SelectSingleNode("//features").InnerXml;
			}
			set {
				// A value that is not well-formed XML throws here and leaves features empty.
				m_GlobalLiceneseSchema.SelectSingleNode("//features").InnerXml = string.Empty;
				m_GlobalLiceneseSchema.SelectSingleNode("//features").InnerXml = value;
			}
		}

		#endregion

		#region Constructors
		/// <summary>
		/// Create a license object
		/// </summary>
		/// <param name="m_ID"><see cref="LicenseID"/></param>
		public LicenseFactory(LicenseID m_ID):
			base(m_ID.GetLicenseID)
		{
		}

		/// <summary>
		/// Create a license object
		/// </summary>
		/// <param name="sXML"><see cref="LicenseID"/></param>
		public LicenseFactory(string sXML):base(sXML){
			// The base constructor parses the same string for its own fields. This copy becomes
			// the editable license tree.
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(sXML);
			m_GlobalLiceneseSchema = xmlDoc.DocumentElement;
			
			//for backward compatibility					
			try 
			{
				// These paths are relative to the root, so they expect the
				// licenserestriction/license layout that CreateLicense writes. If license itself
				// is missing, AppendChild throws and the error is only logged. Any defaults not
				// yet added are then skipped.
				if(m_GlobalLiceneseSchema
					.SelectSingleNode("license/usedcpu") == null)
				{
					XmlElement usedCPU = xmlDoc.CreateElement("usedcpu");
					usedCPU.InnerText = "0";
					XmlNode license = m_GlobalLiceneseSchema.SelectSingleNode("license");
					license.AppendChild(usedCPU);
				}
				if(m_GlobalLiceneseSchema
					.SelectSingleNode("license/usedclients") == null)
				{
					XmlElement usedClients = xmlDoc.CreateElement("usedclients");
					usedClients.InnerText = "0";
					XmlNode license = m_GlobalLiceneseSchema.SelectSingleNode("license");
					license.AppendChild(usedClients);
				}
				if(m_GlobalLiceneseSchema
					.SelectSingleNode("license/usedservers") == null)
				{
					XmlElement usedServers = xmlDoc.CreateElement("usedservers");
					usedServers.InnerText = "0";
					XmlNode license = m_GlobalLiceneseSchema.SelectSingleNode("license");
					license.AppendChild(usedServers);
				}
				if(m_GlobalLiceneseSchema
					.SelectSingleNode("license/rm") == null)
				{
					XmlElement RM = xmlDoc.CreateElement("rm");
					RM.InnerText = "00 00 00 00 00 00";
					XmlNode license = m_GlobalLiceneseSchema.SelectSingleNode("license");
					license.AppendChild(RM);
				}
				if(m_GlobalLiceneseSchema
					.SelectSingleNode("license/supportexpires/day") == null)
				{
					XmlElement supportexpiresNode = xmlDoc.CreateElement("supportexpires");
					XmlNode license = m_GlobalLiceneseSchema.SelectSingleNode("license");
					license.AppendChild(supportexpiresNode);

					XmlElement day	= xmlDoc.CreateElement("day");
					XmlElement month	= xmlDoc.CreateElement("month");
					XmlElement year		= xmlDoc.CreateElement("year");

					// Support defaults to today's day and month, one year ahead.
					day.InnerText		= DateTime.Now.Day.ToString();
					month.InnerText		= DateTime.Now.Month.ToString();
					year.InnerText		= DateTime.Now.AddYears(1).Year.ToString();

					supportexpiresNode.AppendChild(day);
					supportexpiresNode.AppendChild(month);
					supportexpiresNode.AppendChild(year);
				}
			}
			catch(Exception exc)
			{
				ApplicationLog.WriteError(exc.Message);
			}
		}
		#endregion

		#region ClassMethods

		/// <summary>
		/// Builds a placeholder license: first-install status, type None, owner UNKNOWN, one
		/// client, one server, cpu 0, and expiry one month from now. With maxcpu 0, IncreaseServer
		/// places no cpu limit.
		/// </summary>
		public static string CreateTemplate(LicenseID lID)
		{
			LicenseFactory LF = new LicenseFactory(lID);
			string ret = LF.CreateLicense(lID,enLicStatus.FirstInstall,enLicType.None,"UNKNOWN",1,1,0,DateTime.Now.AddMonths(1));
			return ret;
		}

		/// <summary>
		/// Validate license for servermode ( listener service). 
		/// If returns FALSE, and inShowMessage=FALSE then the server ca not increase the license.
		/// If returns FALSE, and inShowMessage=TRUE then license allows to increase the license.
		/// </summary>
		/// <param name="inServername">server that asks for license</param>
		/// <param name="outDescreption">string describing the licensel issure if exists</param>
		/// <returns>True if this server is licensed, or FALSE if not</returns>
		public int IncreaseServer(string inServername, int inCpu,bool inShowMessage,out string inDescreption) {

			// The description is always returned empty. Return codes: 0 when maxserver is 0; 2
			// when the server count is reached; 4 when the cpu total would exceed maxcpu; 6 when
			// inShowMessage only asks whether a new server fits; 7 after adding a server; 1 after
			// updating one; -1 when the XML edit throws.
			inDescreption = string.Empty;

			int		icpu=0, usedCpu=0;
			
			//node particulars
			string serverName	= string.Empty;
			string serverCpu	= string.Empty;
			bool bAdd						= false;	//set to TRUE if server found, and need to update it
			int iIndex						= 0;		//if server found in xml, try to increment it's pruches ( cpu) to this index

			System.Xml.XmlNode n			= null;

			if (Maxserver == 0 && Maxserver == 0)	return 0;
			
			//get count of used cpu from server nodes
			usedCpu = 0;
			XmlNodeList nodeList = m_GlobalLiceneseSchema.SelectNodes("//server");
			int iCount = nodeList.Count;
			for (int i=0;i<iCount;i++) {

				n = nodeList[i];
				serverName = n.Attributes.GetNamedItem("name").Value;
			
				//if the server is already registers, update it cpu count
				if (serverName == inServername.ToUpper()) {
					bAdd	= true;
					iIndex	= i;
					usedCpu	+= inCpu;
				} else {

					//count used cpu
					usedCpu += Convert.ToInt32(n.Attributes.GetNamedItem("maxcpu").Value);
				}
				// icpu counts every registered server, whether matched or not.
				icpu++;
			}
						
			// Changes go to a copy, and the tree is replaced only on success, so any failure
			// leaves it untouched.
			XmlDocument xmlDoc		= new XmlDocument();
			xmlDoc.LoadXml(m_GlobalLiceneseSchema.OuterXml);
			
			//if need to increment, otherwise update only
			if (bAdd == false) {

				if (icpu >= Maxserver && Maxserver !=0)	{
					return 2;	//max servers reached ( can not increment )
				}

				//can increase server, check for cpu
				if (Maxcpu >= (usedCpu + inCpu) || Maxcpu == 0)
				{
					// Only reports that the server would fit; nothing is written.
					if (inShowMessage) {
						return 6;
					}
					else {
						try {
							XmlNode t1			= xmlDoc.SelectSingleNode("//servers");
							t1.AppendChild(CreateServerNode(xmlDoc,inServername,inCpu));
							m_GlobalLiceneseSchema = xmlDoc.Clone();
							return 7;
						}
						catch {
							return -1;
						}
					}
				}

				//cant increase max cpu for locked server
				else {						
					return 4;
				}
			}

			//update cpu and servername
			//Validate cpu with max cpu, done above
			else {
				if (Maxcpu >= (usedCpu) || Maxcpu == 0) {			
					try {
						string t			= "//server[@name=\"" + inServername.ToUpper() + "\"]";
						XmlNode xlicense	= xmlDoc.SelectSingleNode(t);
				
						xlicense.Attributes.GetNamedItem("maxcpu").Value    = inCpu.ToString();
						m_GlobalLiceneseSchema								= xmlDoc.Clone();
						return 1;
					}
					catch {
						return -1;
					}
				}
				else {
					return 4;
				}
			}
		}

		/// <summary>
		/// Returns 1 when the name is already registered (compared case-insensitively), 0 after
		/// adding it, and 2 when maxclient is reached. Unlike cpu, maxclient 0 admits no new
		/// client. Names are stored as given, not upper-cased.
		/// </summary>
		public int IncreaseClient(string clientname) {
			int iClientCount = 0;
			XmlNodeList nodeList = m_GlobalLiceneseSchema.SelectNodes("//client");
			foreach(XmlNode n in nodeList) {
				if ( n.Attributes.GetNamedItem("name").InnerText.ToUpper() == clientname.ToUpper() ) return 1;	//client name exsits
				iClientCount++;
			}
			if (iClientCount < Maxclient) {
				XmlDocument xmlDoc		= new XmlDocument();
				xmlDoc.LoadXml(m_GlobalLiceneseSchema.OuterXml);
				XmlElement client		= xmlDoc.CreateElement("client");		//create client node
				client.SetAttribute("name",clientname);
				XmlNode xlicense		= xmlDoc.SelectSingleNode("//clients");
				xlicense.AppendChild(client);
				
				m_GlobalLiceneseSchema = xmlDoc.Clone();
				return 0;
			}
			return 2;					//no space for additional client
		}

		/// <summary>
		/// Set the maximum number of client connections.
		/// </summary>
		/// <param name="maxclient">client count</param>
		private void SetMaxClient(int maxclient){
			m_GlobalLiceneseSchema.SelectSingleNode("//clients").Attributes.GetNamedItem("maxclient").Value=maxclient.ToString();
		}

		/// <summary>
		/// Set the maximum number of server connections.
		/// </summary>
		/// <param name="maxserver">server count</param>
		private void SetMaxServers(int maxserver){
			m_GlobalLiceneseSchema.SelectSingleNode("//servers").Attributes.GetNamedItem("maxserver").Value=maxserver.ToString();
		}

		/// <summary>
		/// Set the maximum cpu usage on a seperate computer
		/// </summary>
		/// <param name="maxcpu">cpu count</param>
		/// <param name="servername">computer where to set new maxcpu settings</param>
		public void SetMaxCPU(int maxcpu, string servername) {

			// Throws when no server of that name is registered.
			string	t	= "//server[@name=\"" + servername.ToUpper() + "\"]";
			m_GlobalLiceneseSchema.SelectSingleNode(t).Attributes.GetNamedItem("maxcpu").Value=maxcpu.ToString();
		}

		/// <summary>
		/// Set total maximum cpu usage for this license
		/// </summary>
		/// <param name="maxcpu">cpu count</param>
		public void SetMaxCPU(int maxcpu) {
			m_GlobalLiceneseSchema.SelectSingleNode("//servers").Attributes.GetNamedItem("maxcpu").Value=maxcpu.ToString();
		}

		/// <summary>
		/// Get total maximum cpu usage for this license
		/// </summary>
		/// <return> number of cpu usage ( server )</return>
		public int GetMaxCPU() {
			XmlNode n = m_GlobalLiceneseSchema.SelectSingleNode("//servers");
			return Convert.ToInt32(n.Attributes.GetNamedItem("maxcpu").Value);

		}

		/// <summary>
		/// Get maximum cpu usages for a computer
		/// </summary>
		/// <param name="servername">computer where to get the maxcpu settings from</param>
		/// <returns>count of cpu</returns>
		public int GetMaxCPU(string servername) {
			XmlNodeList nodeList = m_GlobalLiceneseSchema.SelectNodes("//server");
			foreach(XmlNode n in nodeList) {
				if (n.Attributes.GetNamedItem("name").InnerText.ToUpper() == servername.ToUpper() ) {
					return Convert.ToInt32(n.Attributes.GetNamedItem("maxcpu").Value);
				}
			}
			// Returns 0 both for an unknown server and for one registered with 0 cpu.
			return 0;
		}

		/// <summary>
		/// Builds a feature with an active flag and a featureexpired date. SetFeature and
		/// GetFeatureStatus read this exact layout.
		/// </summary>
		private XmlElement CreateFeatureNode(XmlDocument xDoc,int isactive, string featurename, DateTime expired) {
			XmlElement feature		= xDoc.CreateElement("feature");
			feature.SetAttribute("name",featurename);
			XmlElement active		= xDoc.CreateElement("active");
			active.InnerText		= isactive.ToString();
			feature.AppendChild(active);
			active					= CreateDateTypeNode(xDoc,"featureexpired",expired);
			feature.AppendChild(active);
			return feature;
		}

		private XmlElement CreateclientsNode(XmlDocument xDoc, int maxclient) {
			XmlElement client		= xDoc.CreateElement("clients");
			client.SetAttribute("maxclient",maxclient.ToString());
			client.InnerText = string.Empty;
			return client;
		}

		/// <summary>
		/// Create a server node
		/// </summary>
		/// <param name="xDoc">Xml document</param>
		/// <param name="maxserver">number of server to register to licnese</param>
		/// <param name="maxcpu">the cpu usage by all the servers hosts</param>
		private XmlElement CreateServersNode(XmlDocument xDoc, int maxserver,int maxcpu) {

			XmlElement server = xDoc.CreateElement("servers");//createing server node
			server.SetAttribute("maxserver",maxserver.ToString());
			server.SetAttribute("maxcpu",maxcpu.ToString());
			server.InnerText = string.Empty;

			return server;
		}

		private XmlElement CreateServerNode(XmlDocument xDoc, string servername,int maxcpu) {

			XmlElement childs	= xDoc.CreateElement("server");		//createing server node
			// IncreaseServer and SetMaxCPU compare upper-cased names exactly, so stored names must
			// be upper case too.
			childs.SetAttribute("name",servername.ToUpper());
			childs.SetAttribute("maxcpu",maxcpu.ToString());
			
			return childs;
		}

		/// <summary>
		/// A feature counts only when active is exactly 1 and dateTime is strictly before its
		/// expiry. A missing node or a bad date yields false rather than an exception.
		/// </summary>
		private bool GetFeatureStatus(XmlNode InNode,DateTime dateTime) {

			XmlNode node = InNode.SelectSingleNode("active");
			
			try {

				if (node.InnerText.ToString() == "1") {
					if (dateTime.CompareTo(GetDate(node,"featureexpired")) < 0 ) return true;
					else return false;
				}
				else return false;
			}
			catch(Exception e) {
				string	s = e.Message.ToString();
				return false;
			}	
		}
		
		/// <summary>
		/// Init a general license
		/// </summary>
		public string CreateLicense(LicenseID	LicID,enLicStatus eLicStatus,enLicType eLicenseType, string sLicenseTo, int imaxclient, int imaxserver, int imaxcpu,DateTime dexpired) {

			// Support defaults to one year from now.
			DateTime supportexpires = DateTime.Now.AddYears(1);
			return CreateLicense(LicID,eLicStatus,eLicenseType,sLicenseTo,imaxclient,imaxserver,imaxcpu,dexpired,supportexpires);
		}

		/// <summary>
		/// Init a general license
		/// </summary>
		public string CreateLicense(LicenseID	LicID,enLicStatus eLicStatus,enLicType eLicenseType, string sLicenseTo, int imaxclient, int imaxserver, int imaxcpu,DateTime dexpired, DateTime dsupportexpires) {
			// These element names and this layout are what the properties, the string constructor
			// and LicenseID read back. All five features start active and share the license
			// expiry.
			XmlDocument xmlDoc	 = new XmlDocument();
			XmlElement licenserestrictionNode = xmlDoc.CreateElement("licenserestriction");//createing licenserestrictionnode
			XmlElement licenseNode = xmlDoc.CreateElement("license");//createing license node
		
			XmlNode guid = xmlDoc.CreateElement("guid");//creating root element
			guid.InnerText=LicID.GUID;
			licenseNode.AppendChild(guid);//appending child

			guid = xmlDoc.CreateElement("servername");//creating root element
			guid.InnerText=LicID.Servername;
			licenseNode.AppendChild(guid);//appending child

			XmlNode macaddress	= xmlDoc.CreateElement("macaddress");//creating root element
			macaddress.InnerText=LicID.Macaddress;
			licenseNode.AppendChild(macaddress);//appending child

		
			XmlNode licstatus = xmlDoc.CreateElement("status");//creating root element
			licstatus.InnerText=Convert.ToInt32(eLicStatus).ToString();
			licenseNode.AppendChild(licstatus);//appending child

			
			XmlNode licensetypeNode = xmlDoc.CreateElement("lictype");//creating root element
			licensetypeNode.InnerText=Convert.ToInt32(eLicenseType).ToString();
			licenseNode.AppendChild(licensetypeNode);//appending child

	
			XmlNode licensetoNode = xmlDoc.CreateElement("licenseto");//creating root element
			licensetoNode.InnerText= sLicenseTo;
			licenseNode.AppendChild(licensetoNode);//appending child

			guid = xmlDoc.CreateElement("rm");//creating root element
			guid.InnerText=LicID.RemoteAddress;
			licenseNode.AppendChild(guid);//appending child
      

			// lastaccess and datecreated both get the current time.
			XmlNode lastaccess		= CreateDateTypeNode(xmlDoc,"lastaccess",DateTime.Now);
			licenseNode.AppendChild(lastaccess);//appending child

			XmlNode datecreate		= CreateDateTypeNode(xmlDoc,"datecreated",DateTime.Now);
			licenseNode.AppendChild(datecreate);//appending child

			XmlNode dateexpired		= CreateDateTypeNode(xmlDoc,"dateexpired",dexpired);
			licenseNode.AppendChild(dateexpired);//appending child
			XmlNode supportexpires		= CreateDateTypeNode(xmlDoc,"supportexpires",dsupportexpires);
			licenseNode.AppendChild(supportexpires);//appending child

			XmlElement features		= xmlDoc.CreateElement("features");//creating features node
			features.AppendChild(CreateFeatureNode(xmlDoc,1,"Compare",dexpired));
			features.AppendChild(CreateFeatureNode(xmlDoc,1,"MigrateData",dexpired));
			features.AppendChild(CreateFeatureNode(xmlDoc,1,"MigrateScheme",dexpired));
			features.AppendChild(CreateFeatureNode(xmlDoc,1,"Version",dexpired));
			features.AppendChild(CreateFeatureNode(xmlDoc,1,"Report",dexpired));
			licenseNode.AppendChild(features);//appending child
			
			licenseNode.AppendChild(CreateclientsNode(xmlDoc,imaxclient));//appending child
			licenseNode.AppendChild(CreateServersNode(xmlDoc,imaxserver,imaxcpu));//appending child

			/* backward compatibility */
			XmlElement usedCPU = xmlDoc.CreateElement("usedcpu");
			usedCPU.InnerText = "0";
			licenseNode.AppendChild(usedCPU);

			XmlElement usedClients = xmlDoc.CreateElement("usedclients");
			usedClients.InnerText = "0";
			licenseNode.AppendChild(usedClients);

			XmlElement usedServers = xmlDoc.CreateElement("usedservers");
			usedServers.InnerText = "0";
			licenseNode.AppendChild(usedServers);

			licenserestrictionNode.AppendChild(licenseNode);
			// The new tree replaces any license already loaded.
			m_GlobalLiceneseSchema = licenserestrictionNode.Clone();

			return m_GlobalLiceneseSchema.OuterXml;
		}

		/// <summary>
		/// inFeature must be a single flag other than None. A combined value prints as a
		/// comma-separated list and matches no feature node, so the lookup returns null and the
		/// next line throws.
		/// </summary>
		public void SetFeature(enLicFeaturs inFeature,int inIsActive,DateTime IndateTime) {

			XmlNode		features		= null;
			features					=	m_GlobalLiceneseSchema.SelectSingleNode("//feature[@name=\"" + inFeature.ToString() + "\"]");
			
			features.SelectSingleNode("active").InnerText					= inIsActive.ToString();
			features.SelectSingleNode("featureexpired/day").InnerText		= IndateTime.Day.ToString();
			features.SelectSingleNode("featureexpired/month").InnerText		= IndateTime.Month.ToString();
			features.SelectSingleNode("featureexpired/year").InnerText		= IndateTime.Year.ToString();	


		}

		/// <summary>
		/// Returns the mask of features active on dateTime. Example: only Compare and Report active
		/// gives 1 | 16 = 17. Feature nodes with other names are ignored.
		/// </summary>
		public int GetFeatures(DateTime	dateTime) {

			int features=0;
			string fename;

			XmlDocument xmlDoc	 = new XmlDocument();

			XmlNodeList	ret = m_GlobalLiceneseSchema.SelectNodes("//feature");
			
			int g = ret.Count;
			for (int i=0;i<g;i++) {
                fename = ret[i].Attributes.GetNamedItem("name").Value.ToString();
				if ( fename == Convert.ToString(enLicFeaturs.Compare)	 && GetFeatureStatus(ret[i],dateTime) == true) features |= (int)enLicFeaturs.Compare;
				if ( fename == Convert.ToString(enLicFeaturs.MigrateData)&& GetFeatureStatus(ret[i],dateTime) == true) features |= (int)enLicFeaturs.MigrateData;
				if ( fename == Convert.ToString(enLicFeaturs.MigrateScheme)&& GetFeatureStatus(ret[i],dateTime) == true) features |= (int)enLicFeaturs.MigrateScheme;
				if ( fename == Convert.ToString(enLicFeaturs.Version)	 && GetFeatureStatus(ret[i],dateTime) == true) features |= (int)enLicFeaturs.Version;
				if ( fename == Convert.ToString(enLicFeaturs.Report)	 && GetFeatureStatus(ret[i],dateTime) == true) features |= (int)enLicFeaturs.Report;
			}

			return features;
		}

		/// <summary>
		/// Removes every registered client and server but keeps maxclient, maxserver and maxcpu,
		/// because clearing InnerXml leaves the attributes in place.
		/// </summary>
		public void removeEntries() {

			int IncpuMax		= this.Maxcpu;
			int	IncpuMaxclient	= this.Maxclient;
			int IncpuMaxserver	= this.Maxserver;
			
			XmlDocument xmlDoc	 = new XmlDocument();
			xmlDoc.LoadXml(m_GlobalLiceneseSchema.OuterXml);
			XmlElement licensedoc	= xmlDoc.DocumentElement;

			if (licensedoc.SelectNodes("//client").Count > 0)
				licensedoc.SelectSingleNode("//clients").InnerXml=string.Empty;
				 
			if (licensedoc.SelectNodes("//server").Count > 0)
				licensedoc.SelectSingleNode("//servers").InnerXml=string.Empty;

			// The edit is done on a copy, which is swapped in at the end.
			m_GlobalLiceneseSchema = licensedoc.Clone();
		}

		#endregion
	}
}
