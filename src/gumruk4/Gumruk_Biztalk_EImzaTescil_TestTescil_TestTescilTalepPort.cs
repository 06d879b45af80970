/*
 * Client proxy that posts a TGelen value as a SOAP document-literal request to a registration
 * operation and returns the reply's Root element as an XmlNode. Callers either use Tescil, which
 * blocks until the reply arrives, or start the call with BeginTescil and later pass the returned
 * IAsyncResult to EndTescil to collect the same result. The target address is fixed when the
 * object is built, and the static constructor first forces the Units.TestTescil type initializer
 * to run.
 */
namespace gumruk4
{

using System;
using System.Web.Services;
using Borland.Delphi;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using System.ComponentModel;
/// <summary>
/// DebuggerStepThrough makes the debugger step over these members rather than into them.
/// </summary>
[DebuggerStepThrough]
[DesignerCategory("code")]
[WebServiceBinding(Name="Gumruk_Biztalk_EImzaTescil_TestTescil_TestTescilTalepPortSoap", Namespace="http://Gumruk.BizTalk.Integration")]
[TUnitName("gumruk4.TestTescil")]
public class Gumruk_Biztalk_EImzaTescil_TestTescil_TestTescilTalepPort : SoapHttpClientProtocol {
            /// <summary>
            /// Every new instance targets the live endpoint below, or the appSettings value keyed by
            /// this class's full name when one is configured; set Url after construction to point
            /// elsewhere.
            /// </summary>
            public Gumruk_Biztalk_EImzaTescil_TestTescil_TestTescilTalepPort() {
                this.Url = "https://bilgewebservisler.gumruk.gov.tr/Gumruk.Biztalk.Integration/TestTescil.asmx";
                // The ?? operator only replaces a null, so a missing key keeps the address above,
                // while a key present with an empty value still overwrites it.
                this.Url = System.Configuration.ConfigurationManager.AppSettings[GetType().FullName] ?? this.Url;
            }

            /// <remarks/>
            /// 
            [SoapDocumentMethod("http://Gumruk.BizTalk.Integration/Gumruk_Biztalk_EImzaTescil_TestTescil_TestTescilTalepPort/Te" +
                "scil", RequestNamespace="http://Gumruk.BizTalk.Integration", ResponseNamespace="http://Gumruk.BizTalk.Integration", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
            [return: XmlElement("Root", Namespace="http://schemas.microsoft.com/BizTalk/2003/Any")]
            public System.Xml.XmlNode Tescil([XmlElementAttribute(Namespace="http://LoginKontrol.TestTescilGelen")] TGelen Gelen) {
                // Invoke serializes Gelen into the request body, sends it and throws on a SOAP
                // fault, so the return below is reached only for a normal reply.
                object[] results = this.Invoke("Tescil", new object[] {
                            Gelen});
                // results[0] holds the operation's return value; the as cast gives null instead of
                // throwing if it is not an XmlNode.
                return results[0] as System.Xml.XmlNode;
            }
            
            /// <remarks/>
            public System.IAsyncResult BeginTescil(TGelen Gelen, System.AsyncCallback callback, object asyncState) {
                // Returns at once; the reply can be read only through EndTescil with this same
                // IAsyncResult.
                return this.BeginInvoke("Tescil", new object[] {
                            Gelen}, callback, asyncState);
            }
            
            /// <remarks/>
            public System.Xml.XmlNode EndTescil(System.IAsyncResult asyncResult) {
                // EndInvoke waits for the call to finish if it has not yet, and rethrows any error
                // the call met.
                object[] results = this.EndInvoke(asyncResult);
                return results[0] as System.Xml.XmlNode;
            }
            
            //Enforce onetime execution of the class constructor
            static Gumruk_Biztalk_EImzaTescil_TestTescil_TestTescilTalepPort() {
            	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.TestTescil).TypeHandle);
            }
}

}
