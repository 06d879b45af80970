/*
 * Builds and sends one SOAP request: a caller fills a hatBilgi with four strings and attaches it
 * to a TGelen alongside RefID, KullaniciAdi and Sifre. The caller then passes the TGelen to the
 * port class, which serializes it as a document/literal wrapped call named HatBildir. The reply
 * comes back as a raw XmlNode rather than a typed object, so callers read the response XML
 * themselves. A call can run synchronously through HatBildir, or be split across BeginHatBildir
 * and EndHatBildir on the same proxy instance.
 */
namespace gumruk5 {
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;


		/// <summary>
		/// The parameter attribute on HatBildir uses the same namespace as this XmlType, so the
		/// request element and its type agree.
		/// </summary>
		[TUnitName("gumruk5.TestHatBildir")]
[System.Xml.Serialization.XmlType(Namespace="http://LoginKontrol.TestHatBildirGelen")]
public class TGelen: System.Object {

			  /// <summary>
			  /// The unqualified form writes these three strings with no namespace, unlike
			  /// hatBilgi, which sits in the tempuri namespace.
			  /// </summary>
			  [System.Xml.Serialization.XmlElement(Form=XmlSchemaForm.Unqualified)]
			public String RefID;

			  [System.Xml.Serialization.XmlElement(Form=XmlSchemaForm.Unqualified)]
			public String KullaniciAdi;

			  [System.Xml.Serialization.XmlElement(Form=XmlSchemaForm.Unqualified)]
			public String Sifre;

			  /// <summary>
			  /// IsNullable=true means a null hatBilgi is still sent, as an xsi:nil element, so the
			  /// request always contains this element.
			  /// </summary>
			  [System.Xml.Serialization.XmlElement(Namespace="http://tempuri.org/", IsNullable=true)]
			public hatBilgi hatBilgi;
	/// <summary>
	/// These members forward to TObjectHelper. XmlSerializer ignores methods, so none of them
	/// changes what goes over the wire.
	/// </summary>
	public void Free() {
	TObjectHelper.Free(this);
	}
	public __na21253d601aa31a4612b438b ClassType() {
	return TObjectHelper.ClassType(this);
	}
	[TMethod(4u)]
	static public String ClassName(__na21253d601aa31a4612b438b Self) {
	return TObjectHelper.ClassName(((__na21253d601aa31a4612b438b)(Self)));
	}
	[TMethod(4u)]
	static public bool ClassNameIs(__na21253d601aa31a4612b438b Self,
	[In]String Name) {
	return TObjectHelper.ClassNameIs(((__na21253d601aa31a4612b438b)(Self)), Name);
	}
	[TMethod(4u)]
	static public __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self) {
	return TObjectHelper.ClassParent(((__na21253d601aa31a4612b438b)(Self)));
	}
	[TMethod(4u)]
	static public Type ClassInfo(__na21253d601aa31a4612b438b Self) {
	return TObjectHelper.ClassInfo(((__na21253d601aa31a4612b438b)(Self)));
	}
	[TMethod(4u)]
	static public bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass) {
	return TObjectHelper.InheritsFrom(((__na21253d601aa31a4612b438b)(Self)), AClass);
	}
	[TMethod(4u)]
	static public System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self,
	[In]String AName) {
	return TObjectHelper.MethodAddress(((__na21253d601aa31a4612b438b)(Self)), AName);
	}
	[TMethod(4u)]
	static public String MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
	return TObjectHelper.MethodName(((__na21253d601aa31a4612b438b)(Self)), ACode);
	}
	public object FieldAddress(
	[In]String AName) {
	return TObjectHelper.FieldAddress(this, AName);
	}
	public void Dispatch(ref Object Message) {
	TObjectHelper.Dispatch(this, ref Message);
	}
		
			}

/// <summary>
/// SoapHttpClientProtocol supplies the HTTP post and the XML serialization. DebuggerStepThrough
/// makes the debugger step over these members rather than into them.
/// </summary>
[TUnitName("gumruk5.TestHatBildir")]
[System.Diagnostics.DebuggerStepThrough()]
[System.ComponentModel.DesignerCategory("code")]
[System.Web.Services.WebServiceBinding(Name="Gumruk_Biztalk_EImzaTescil_TestHatBildir_TestHatBildirTalepPortSoap", Namespace="http://Gumruk.BizTalk.Integration")]
public class Gumruk_Biztalk_EImzaTescil_TestHatBildir_TestHatBildirTalepPort: System.Web.Services.Protocols.SoapHttpClientProtocol {

		
	/// <summary>
	/// The constructor sets the test endpoint, or the appSettings value keyed by this class's full
	/// name when one is configured; callers may overwrite Url afterwards to point the same proxy
	/// elsewhere.
	/// </summary>
	public Gumruk_Biztalk_EImzaTescil_TestHatBildir_TestHatBildirTalepPort() {
				// Both assignments run on every construction. For this class, the lookup key is
				// gumruk5.Gumruk_Biztalk_EImzaTescil_TestHatBildir_TestHatBildirTalepPort, and a
				// subclass would be looked up under its own full name. When the key is absent, the
				// ?? operator keeps the hard-coded address.
				this.Url = "https://bilgewebservisler.gumruk.gov.tr/Gumruk.Biztalk.Integration/TestHatBildir." +
				"asmx";
				this.Url = System.Configuration.ConfigurationManager.AppSettings[GetType().FullName] ?? this.Url;
		}
	
			/// <summary>
			/// Wrapped style puts the Gelen element inside a HatBildir wrapper element in
			/// RequestNamespace. The reply's Root element is read from under the matching wrapper
			/// in ResponseNamespace.
			/// </summary>
			[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Gumruk.BizTalk.Integration/Gumruk_Biztalk_EImzaTescil_TestHatBildir_TestHatBild" +
			"irTalepPort/HatBildir", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://Gumruk.BizTalk.Integration", ResponseNamespace="http://Gumruk.BizTalk.Integration")]
			  [return: System.Xml.Serialization.XmlElementAttribute("Root", Namespace="http://schemas.microsoft.com/BizTalk/2003/Any")]
			public System.Xml.XmlNode HatBildir([System.Xml.Serialization.XmlElementAttribute(Namespace="http://LoginKontrol.TestHatBildirGelen")] TGelen Gelen) {
				// Invoke finds this method by the name string, so the string must stay equal to
				// the method name. It serializes the one-element argument array and deserializes
				// the reply, and a SOAP fault surfaces as a SoapException.
				object[] results = this.Invoke("HatBildir", new object[] {
			  Gelen});
				// The as cast yields null instead of throwing when index 0 is not an XmlNode, so a
				// null return means no usable Root element.
				return (results[0] as System.Xml.XmlNode);
			}
			
			/// <summary>
			/// Starts the same call without blocking. The callback runs once the response arrives,
			/// and asyncState is handed back through the returned IAsyncResult.
			/// </summary>
			public System.IAsyncResult BeginHatBildir(TGelen Gelen, System.AsyncCallback callback, object asyncState) {
				return this.BeginInvoke("HatBildir", new object[] {
			  Gelen}, callback, asyncState);
			}
			
			/// <summary>
			/// Takes the IAsyncResult from BeginHatBildir on this same proxy. EndInvoke waits for
			/// completion and rethrows any failure, then the result is unpacked as in the
			/// synchronous call.
			/// </summary>
			public System.Xml.XmlNode EndHatBildir(System.IAsyncResult asyncResult) {
				object[] results = this.EndInvoke(asyncResult);
				return (results[0] as System.Xml.XmlNode);
			}
		}


		/// <summary>
		/// With IsNullable=true on all four strings, a null field such as Beyanname_no is sent as
		/// an empty element with xsi:nil set to true rather than omitted.
		/// </summary>
		[TUnitName("gumruk5.TestHatBildir")]
[System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
public class hatBilgi: System.Object {

			  [System.Xml.Serialization.XmlElement(IsNullable=true)]
			public String Gumruk_idaresi;

			  [System.Xml.Serialization.XmlElement(IsNullable=true)]
			public String Kullanici_kodu;

			  [System.Xml.Serialization.XmlElement(IsNullable=true)]
			public String Beyanname_no;

			  [System.Xml.Serialization.XmlElement(IsNullable=true)]
			public String GuidOf;
	/// <summary>
	/// These are the same forwarding members as in TGelen, bound here to a hatBilgi instance.
	/// </summary>
	public void Free() {
	TObjectHelper.Free(this);
	}
	public __na21253d601aa31a4612b438b ClassType() {
	return TObjectHelper.ClassType(this);
	}
	[TMethod(4u)]
	static public String ClassName(__na21253d601aa31a4612b438b Self) {
	return TObjectHelper.ClassName(((__na21253d601aa31a4612b438b)(Self)));
	}
	[TMethod(4u)]
	static public bool ClassNameIs(__na21253d601aa31a4612b438b Self,
	[In]String Name) {
	return TObjectHelper.ClassNameIs(((__na21253d601aa31a4612b438b)(Self)), Name);
	}
	[TMethod(4u)]
	static public __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self) {
	return TObjectHelper.ClassParent(((__na21253d601aa31a4612b438b)(Self)));
	}
	[TMethod(4u)]
	static public Type ClassInfo(__na21253d601aa31a4612b438b Self) {
	return TObjectHelper.ClassInfo(((__na21253d601aa31a4612b438b)(Self)));
	}
	[TMethod(4u)]
	static public bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass) {
	return TObjectHelper.InheritsFrom(((__na21253d601aa31a4612b438b)(Self)), AClass);
	}
	[TMethod(4u)]
	static public System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self,
	[In]String AName) {
	return TObjectHelper.MethodAddress(((__na21253d601aa31a4612b438b)(Self)), AName);
	}
	[TMethod(4u)]
	static public String MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
	return TObjectHelper.MethodName(((__na21253d601aa31a4612b438b)(Self)), ACode);
	}
	public object FieldAddress(
	[In]String AName) {
	return TObjectHelper.FieldAddress(this, AName);
	}
	public void Dispatch(ref Object Message) {
	TObjectHelper.Dispatch(this, ref Message);
	}
		
			}
}
