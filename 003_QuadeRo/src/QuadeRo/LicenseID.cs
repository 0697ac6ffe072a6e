/*
 * Parses a license XML string into identity fields: guid, servername, macaddress, rm and the
 * usedcpu, usedclients and usedservers counters. It also reads an AppType value of the form
 * "edition#version". The seven-argument constructor runs the same parse and then replaces those
 * fields with its arguments. It writes them as new elements onto a copy of the document and keeps
 * only that element as the stored scheme. GetLicenseID serializes the stored scheme, and
 * LicenseFactory passes that string to this class's constructor.
 */
using System;
using System.Xml;
using System.IO;

namespace QuadeRo {
	/// <summary>
	/// This class store information about the pc and license related information.
	/// Object of this type identify the client machine. 
	/// </summary>
	public class LicenseID : XMLParam {


		//members
		private enLicAppType appType;
		private string servername = string.Empty;
		private string macaddress = string.Empty;
		private string gUID		= string.Empty;
		private string version	= string.Empty;
		private string remoteAddress = string.Empty;
		private string usedCPU = string.Empty;
		private string usedClients = string.Empty;
		private string usedServers = string.Empty;

		/// <summary>
		/// Holds either the root of the parsed document or, after the seven-argument constructor, a
		/// clone of the licenese element.
		/// </summary>
		private System.Xml.XmlNode m_LicenseIDScheme	= null;


		//properties
		public string Version { get { return version;} }

		public string RemoteAddress { get { return remoteAddress;} }

		public enLicAppType AppType { get { return appType;} }
		public string Servername { get { return servername;} set { servername=value;} }
		public string Macaddress { get { return macaddress;} set { macaddress=value;} }
		public string GUID { get { return gUID;} set { gUID = value;} }
		public string GetLicenseID { get { return m_LicenseIDScheme.OuterXml;} }

		//constructors
		public LicenseID(string sXML) {
			Init(sXML);
		}

		private void Init(string sXML) {
			//build xml structure from string
			System.IO.StringReader xmlSR		= new System.IO.StringReader(sXML);
			System.Xml.XmlTextReader myXmlReader	= new System.Xml.XmlTextReader(xmlSR);
			// A null resolver keeps the reader from fetching external DTDs or entities.
			myXmlReader.XmlResolver				= null;
			System.Xml.XmlDocument xmlD			= new System.Xml.XmlDocument();
			xmlD.Load(myXmlReader);

			// Each lookup takes the first match anywhere in the document. A missing element leaves
			// the field as an empty string.
			XmlNode xmlNode	= xmlD.SelectSingleNode("//guid");
			if (xmlNode != null) gUID = xmlNode.InnerText;
			
			xmlNode	= xmlD.SelectSingleNode("//servername");
			if (xmlNode != null) servername = xmlNode.InnerText;
			
			xmlNode	= xmlD.SelectSingleNode("//macaddress");
			if (xmlNode != null) macaddress = xmlNode.InnerText;

			xmlNode	= xmlD.SelectSingleNode("//rm");
			if (xmlNode != null) {
				remoteAddress = xmlNode.InnerText;
			}
				
			xmlNode	= xmlD.SelectSingleNode("//usedcpu");
			if (xmlNode != null) {
				usedCPU =xmlNode.InnerText;
			}
			xmlNode	= xmlD.SelectSingleNode("//usedclients");
			if (xmlNode != null) {
				usedClients = xmlNode.InnerText;
			}
			xmlNode	= xmlD.SelectSingleNode("//usedservers");
			if (xmlNode != null) {
				usedServers = xmlNode.InnerText;
			}

			
			string sAppType = null;

			try {
				// For "Pro#2.1", the edition is Pro and the version is "2.1". If AppType is
				// missing, the null lookup throws and the catch leaves appType at 0, which is
				// neither Pro nor Free. For "Pro" with no '#', appType is set before indexing [1]
				// throws, so version stays empty.
				sAppType = xmlD.SelectSingleNode("//AppType").InnerText;
				if (sAppType != null) {
					if (sAppType.Split('#')[0].ToString() == enLicAppType.Pro.ToString()) appType = enLicAppType.Pro;
					else appType = enLicAppType.Free;
					version		= sAppType.Split('#')[1];
				}
			}
			catch (Exception exc) { 

			}

			//store license root node
			m_LicenseIDScheme = xmlD.DocumentElement;
		}
		public LicenseID(string sXML,string sVersion,enLicAppType enApptype,string sRemoteMacaddress,string sUsedCPU,string sUsedClients,string sUsedServers) {

			//init
			servername			= string.Empty;
			macaddress			= string.Empty;
			gUID				= string.Empty;
			version				= string.Empty;
			remoteAddress		= string.Empty;
			usedCPU				= string.Empty;
			usedClients			= string.Empty;
			usedServers			= string.Empty;
			m_LicenseIDScheme   = null;

			Init(sXML);

			// These arguments override whatever Init read from the XML.
			version					= sVersion;
			appType					= enApptype;
			remoteAddress			= sRemoteMacaddress;
			usedCPU					= sUsedCPU;
			usedClients				= sUsedClients;
			usedServers				= sUsedServers;
			
			XmlDocument xmlDoc		= new XmlDocument();
			xmlDoc.LoadXml(m_LicenseIDScheme.OuterXml);
			
			// The new elements are appended under the first element named licenese, wherever it
			// sits.
			XmlNode licenseNode = xmlDoc.DocumentElement.SelectSingleNode("//licenese");
			
			XmlElement apptype = xmlDoc.CreateElement("AppType");
			apptype.InnerText = appType.ToString() + "#" + Version;
			licenseNode.AppendChild(apptype);

			XmlElement rm = xmlDoc.CreateElement("rm");
			rm.InnerText = remoteAddress;
			licenseNode.AppendChild(rm);
			
			XmlElement Tcpu = xmlDoc.CreateElement("usedcpu");
			Tcpu.InnerText = usedCPU;
			licenseNode.AppendChild(Tcpu);

			XmlElement Tclient = xmlDoc.CreateElement("usedclients");
			Tclient.InnerText = usedClients;
			licenseNode.AppendChild(Tclient);

			XmlElement Tserver = xmlDoc.CreateElement("usedservers");
			Tserver.InnerText = usedServers;
			licenseNode.AppendChild(Tserver);
			
			// From here on, GetLicenseID returns only this subtree, including the five appended
			// children.
			m_LicenseIDScheme = licenseNode.Clone();

			  
		}

	}
}
