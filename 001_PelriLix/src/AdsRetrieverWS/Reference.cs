/*
 * Client-side proxy that talks to a remote SOAP ad service over HTTP. It can fetch ad lists,
 * either all of them or by location, log usage and ad clicks, and run a reachability test. Each
 * operation comes as a blocking method plus a Begin/End pair, and every one is routed through the
 * inherited Invoke, BeginInvoke or EndInvoke with the operation name and an argument array in
 * parameter order. The AdsAuthHeaderValue field is the shared state: every operation is marked to
 * send it as a SOAP header, so callers fill it before calling.
 */
namespace PelriLix.AdsRetrieverWS {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ExFreewareAdsSoap", Namespace="http://vendor.example/webservices/")]
    public class ExFreewareAds : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each SoapHeaderAttribute below names this member by its exact string, so renaming the
        /// field without updating those strings breaks the header binding.
        /// </summary>
        public AdsAuthHeader AdsAuthHeaderValue;
        
        public ExFreewareAds() {
            // The endpoint is fixed here with no configuration lookup; a caller that needs another
            // endpoint must assign Url after construction.
            this.Url = "http://vendor.example/ExCompaniesAds/ExFreewareAds.asmx";
        }
        
        /// <summary>
        /// Document/literal wrapped: the arguments become child elements of a request element named
        /// after the operation, so the order of the array below must follow the service contract.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AdsAuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/webservices/RetrieveAdListByLocation", RequestNamespace="http://vendor.example/webservices/", ResponseNamespace="http://vendor.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DSAds RetrieveAdListByLocation(int iLocation, string strGUID) {
            // Invoke returns the response's outputs as an array; element 0 holds the return value,
            // which is cast to DSAds.
            object[] results = this.Invoke("RetrieveAdListByLocation", new object[] {
                        iLocation,
                        strGUID});
            return ((DSAds)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking; callback and asyncState pass straight through,
        /// and the returned IAsyncResult must later go to EndRetrieveAdListByLocation.
        /// </summary>
        public System.IAsyncResult BeginRetrieveAdListByLocation(int iLocation, string strGUID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveAdListByLocation", new object[] {
                        iLocation,
                        strGUID}, callback, asyncState);
        }
        
        public DSAds EndRetrieveAdListByLocation(System.IAsyncResult asyncResult) {
            // Blocks until the call started by the matching Begin method completes; a failure of
            // that call surfaces here rather than in Begin.
            object[] results = this.EndInvoke(asyncResult);
            return ((DSAds)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AdsAuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/webservices/RetrieveAdList", RequestNamespace="http://vendor.example/webservices/", ResponseNamespace="http://vendor.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DSAds RetrieveAdList(string strGUID) {
            // Same pattern as the location variant, with the GUID as the only argument.
            object[] results = this.Invoke("RetrieveAdList", new object[] {
                        strGUID});
            return ((DSAds)(results[0]));
        }
        
        public System.IAsyncResult BeginRetrieveAdList(string strGUID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveAdList", new object[] {
                        strGUID}, callback, asyncState);
        }
        
        public DSAds EndRetrieveAdList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DSAds)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AdsAuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/webservices/LogUsageData", RequestNamespace="http://vendor.example/webservices/", ResponseNamespace="http://vendor.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogUsageData(string strGUID, string strLicenseUsage) {
            // There is no output, so the results array from Invoke is discarded; a SOAP fault
            // still arrives as an exception from Invoke.
            this.Invoke("LogUsageData", new object[] {
                        strGUID,
                        strLicenseUsage});
        }
        
        public System.IAsyncResult BeginLogUsageData(string strGUID, string strLicenseUsage, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LogUsageData", new object[] {
                        strGUID,
                        strLicenseUsage}, callback, asyncState);
        }
        
        public void EndLogUsageData(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AdsAuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/webservices/LogAdClick", RequestNamespace="http://vendor.example/webservices/", ResponseNamespace="http://vendor.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogAdClick(string strGUID, string inStrURL) {
            // The clicked address travels as the second argument, after the GUID, matching the
            // order of the parameters.
            this.Invoke("LogAdClick", new object[] {
                        strGUID,
                        inStrURL});
        }
        
        public System.IAsyncResult BeginLogAdClick(string strGUID, string inStrURL, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LogAdClick", new object[] {
                        strGUID,
                        inStrURL}, callback, asyncState);
        }
        
        public void EndLogAdClick(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AdsAuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/webservices/WebServiceTest", RequestNamespace="http://vendor.example/webservices/", ResponseNamespace="http://vendor.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WebServiceTest() {
            // Takes no arguments, so an empty array is passed; the boolean answer is unboxed from
            // element 0.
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
    /// Serialized as a header element in the service namespace, with its two public fields written
    /// as child elements of that header.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/webservices/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://vendor.example/webservices/", IsNullable=false)]
    public class AdsAuthHeader : System.Web.Services.Protocols.SoapHeader {
        public string Username;

        public string Password;
    }
}
