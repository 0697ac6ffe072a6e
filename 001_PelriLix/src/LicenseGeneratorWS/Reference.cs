/*
 * Client-side proxy for a remote SOAP licensing service that requests licenses, authenticates
 * customers and answers a reachability test. The endpoint comes from the application's
 * configuration settings when the key is present, and otherwise from a built-in default. Each
 * operation has a blocking form and a Begin/End pair, all routed through the inherited Invoke,
 * BeginInvoke and EndInvoke. Every operation sends the AuthHeaderValue field as a SOAP header, so
 * it has to be set first. RequestLicense is the one call with two outputs, which it splits from
 * the response array into a return value and an out parameter.
 */
namespace PelriLix.LicenseGeneratorWS {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ExtremeWebServiceSoap", Namespace="http://vendor.example/webservices/")]
    public class ExtremeWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each SoapHeaderAttribute below refers to this member by name; whatever it holds at call
        /// time is what the header carries.
        /// </summary>
        public AuthHeader AuthHeaderValue;
        
        public ExtremeWebService() {
            // Only a null lookup, meaning the key is absent, selects the fallback; any value found
            // in configuration becomes the Url.
            string urlSetting = System.Configuration.ConfigurationSettings.AppSettings["garraNo.LicenseGeneratorWS.ExtremeWebService"];
            if ((urlSetting != null)) {
                this.Url = urlSetting + "";
            }
            else {
                this.Url = "http://www.vendor.example/exws_test/ws.asmx";
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/webservices/RequestLicense", RequestNamespace="http://vendor.example/webservices/", ResponseNamespace="http://vendor.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RequestLicense(string inXmlEnclicenseId, out string lRet) {
            // The response holds two outputs. Element 0 is returned and element 1 is copied to
            // lRet; both are cast to string, so an absent value comes back as null instead of
            // throwing.
            object[] results = this.Invoke("RequestLicense", new object[] {
                        inXmlEnclicenseId});
            lRet = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginRequestLicense(string inXmlEnclicenseId, System.AsyncCallback callback, object asyncState) {
            // Only the input is sent at Begin; the out value is available only through
            // EndRequestLicense, which must receive this IAsyncResult.
            return this.BeginInvoke("RequestLicense", new object[] {
                        inXmlEnclicenseId}, callback, asyncState);
        }
        
        public string EndRequestLicense(System.IAsyncResult asyncResult, out string lRet) {
            // Unpacks the same two-element array as the blocking form, in the same order.
            object[] results = this.EndInvoke(asyncResult);
            lRet = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/webservices/AuthenticateCustomer", RequestNamespace="http://vendor.example/webservices/", ResponseNamespace="http://vendor.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AuthenticateCustomer(string inXmlEnclicenseId) {
            // Returns nothing, so success shows only as the absence of an exception from Invoke.
            this.Invoke("AuthenticateCustomer", new object[] {
                        inXmlEnclicenseId});
        }
        
        public System.IAsyncResult BeginAuthenticateCustomer(string inXmlEnclicenseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AuthenticateCustomer", new object[] {
                        inXmlEnclicenseId}, callback, asyncState);
        }
        
        public void EndAuthenticateCustomer(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/webservices/WebServiceTest", RequestNamespace="http://vendor.example/webservices/", ResponseNamespace="http://vendor.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WebServiceTest() {
            // Sends an empty argument array and unboxes the boolean reply from element 0.
            object[] results = this.Invoke("WebServiceTest", new object[0]);
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginWebServiceTest(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WebServiceTest", new object[0], callback, asyncState);
        }
        
        public bool EndWebServiceTest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
    
    /// <summary>
    /// Carries the credential fields for the license service's header, serialized in the service
    /// namespace like the ad client's header type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/webservices/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://vendor.example/webservices/", IsNullable=false)]
    public class AuthHeader : System.Web.Services.Protocols.SoapHeader {
        public string Username;

        public string Password;
    }
}
