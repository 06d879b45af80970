/*
 * Calls a single SOAP operation, Tescil, through the framework's SoapHttpClientProtocol, sending
 * an arbitrary XML node as the request body and getting one back. The synchronous Tescil method
 * and the BeginTescil/EndTescil pair use the same operation name. The endpoint is fixed in the
 * constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Borland.Delphi;

namespace gumruk1 {
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Gumruk_Biztalk_EImzaTescil_Tescil_PortTescilSoap", Namespace="http://Gumruk.BizTalk.Integration")]
    [Borland.Delphi.TUnitName("gumruk1.Tescil")]
    public class Gumruk_Biztalk_EImzaTescil_Tescil_PortTescil : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Gumruk_Biztalk_EImzaTescil_Tescil_PortTescil() {
            // The endpoint is hardcoded here, and nothing in this class reads it from
            // configuration.
            this.Url = "https://bilgewebservisler.gumruk.gov.tr/Gumruk.Biztalk.Integration/Tescil.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Gumruk.BizTalk.Integration/Gumruk_Biztalk_EImzaTescil_Tescil_PortTescil/Tescil", RequestNamespace="http://Gumruk.BizTalk.Integration", ResponseNamespace="http://Gumruk.BizTalk.Integration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Tescil([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.microsoft.com/BizTalk/2003/Any")] ref System.Xml.XmlNode Root) {
            // Invoke serializes Root as the only wrapped parameter and returns the response parts.
            // The first part replaces the caller's Root, which becomes null if that part is not an
            // XmlNode.
            object[] results = this.Invoke("Tescil", new object[] {
                        Root});
            Root = results[0] as System.Xml.XmlNode;
        }
        
        /// <summary>
        /// Starts the same call without blocking; the IAsyncResult must be passed to EndTescil to
        /// get the reply node.
        /// </summary>
        public System.IAsyncResult BeginTescil(System.Xml.XmlNode Root, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Tescil", new object[] {
                        Root}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call finishes if it has not already, then returns the reply node
        /// through the out parameter.
        /// </summary>
        public void EndTescil(System.IAsyncResult asyncResult, out System.Xml.XmlNode Root) {
            object[] results = this.EndInvoke(asyncResult);
            Root = results[0] as System.Xml.XmlNode;
        }
    }
}
