using System;
using System.Xml.Serialization;

namespace QuadeRo {

	/// <summary>
	/// Exception raised by the licensing component.
	/// </summary>
	[Serializable()]
	[XmlType(Namespace = "http://vendor.example/webservice")]
	public class ExtremeLicenseException : ApplicationException	{
		/// <summary>
		/// Carries only a message; there is no inner exception or extra data.
		/// </summary>
		public ExtremeLicenseException(string Message) : base(Message){

		}
	}
}
