/*
 * Sends one SOAP request built from two XML-serializable classes: a caller fills hatBilgi with
 * four strings and attaches it to a TGelen alongside RefID, KullaniciAdi and Sifre. The caller
 * then passes it to HatBildir, or to BeginHatBildir followed by EndHatBildir on the same port
 * instance. The port serializes the request as a document/literal wrapped call and returns the
 * reply as an untyped XmlNode. The endpoint is set in the constructor and is not read from
 * configuration, so callers change it by assigning Url. Both data classes also expose
 * TObjectHelper forwarding members that XmlSerializer ignores.
 */
namespace gumruk7 {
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
		[TUnitName("gumruk7.HatBildir")]
[System.Xml.Serialization.XmlType(Namespace="http://LoginKontrol.HatBildirGelen")]
public class TGelen: System.Object {

			  /// <summary>
			  /// The unqualified form writes these three strings with no namespace.
			  /// </summary>
			  [System.Xml.Serialization.XmlElement(Form=XmlSchemaForm.Unqualified)]
			public String RefID;

			  [System.Xml.Serialization.XmlElement(Form=XmlSchemaForm.Unqualified)]
			public String KullaniciAdi;

			  [System.Xml.Serialization.XmlElement(Form=XmlSchemaForm.Unqualified)]
			public String Sifre;

			  /// <summary>
			  /// IsNullable=true means a null hatBilgi is still sent, as an xsi:nil element in the
			  /// tempuri namespace.
			  /// </summary>
			  [System.Xml.Serialization.XmlElement(Namespace="http://tempuri.org/", IsNullable=true)]
			public hatBilgi hatBilgi;
	/// <summary>
	/// Free and ClassType pass this instance to TObjectHelper. The static members take a Self class
	/// value and need no instance.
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
		/// These fields carry no XmlElement attribute, so they get default serialization: each
		/// element name equals the field name, and a null string is left out of the request rather
		/// than sent as xsi:nil.
		/// </summary>
		[TUnitName("gumruk7.HatBildir")]
[System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
public class hatBilgi: System.Object {

			/// <summary>
			/// For example, with Beyanname_no left null and the other three fields set, the
			/// serialized hatBilgi holds only three child elements.
			/// </summary>
			public String Gumruk_idaresi;

			public String Kullanici_kodu;

			public String Beyanname_no;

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
	/// <summary>
	/// Message is passed by ref, so TObjectHelper can replace the caller's object in place.
	/// </summary>
	public void Dispatch(ref Object Message) {
	TObjectHelper.Dispatch(this, ref Message);
	}
		
			}


/// <summary>
/// SoapHttpClientProtocol supplies the HTTP post and the XML serialization. DebuggerStepThrough
/// makes the debugger step over these members rather than into them.
/// </summary>
[TUnitName("gumruk7.HatBildir")]
[System.Diagnostics.DebuggerStepThrough()]
[System.ComponentModel.DesignerCategory("code")]
[System.Web.Services.WebServiceBinding(Name="Gumruk_Biztalk_EImzaTescil_HatBildir_HatBildirTalepPortSoap", Namespace="http://Gumruk.BizTalk.Integration")]
public class Gumruk_Biztalk_EImzaTescil_HatBildir_HatBildirTalepPort: System.Web.Services.Protocols.SoapHttpClientProtocol {

	public Gumruk_Biztalk_EImzaTescil_HatBildir_HatBildirTalepPort() {
				// Url is assigned only here, with no configuration lookup, so each new instance
				// starts at this endpoint until a caller sets Url.
				this.Url = "https://bilgewebservisler.gumruk.gov.tr/Gumruk.Biztalk.Integration/HatBildir.as" +
				"mx";
		}
	
			/// <summary>
			/// Wrapped style puts the Gelen element inside a HatBildir wrapper element in
			/// RequestNamespace. The reply's Root element is read from under the matching wrapper
			/// in ResponseNamespace.
			/// </summary>
			[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Gumruk.BizTalk.Integration/Gumruk_Biztalk_EImzaTescil_HatBildir_HatBildirTalep" +
			"Port/HatBildir", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://Gumruk.BizTalk.Integration", ResponseNamespace="http://Gumruk.BizTalk.Integration")]
			  [return: System.Xml.Serialization.XmlElementAttribute("Root", Namespace="http://schemas.microsoft.com/BizTalk/2003/Any")]
			public System.Xml.XmlNode HatBildir([System.Xml.Serialization.XmlElementAttribute(Namespace="http://LoginKontrol.HatBildirGelen")] TGelen Gelen) {
				// Invoke finds this method by the name string, so the string must stay equal to
				// the method name. A SOAP fault surfaces as a SoapException rather than as a
				// return value.
				object[] results = this.Invoke("HatBildir", new object[] {
			  Gelen});
				// The as cast yields null instead of throwing when index 0 is not an XmlNode.
				return (results[0] as System.Xml.XmlNode);
			}
			
			/// <summary>
			/// Starts the same call without blocking. The callback fires on completion, and
			/// asyncState comes back through the IAsyncResult.
			/// </summary>
			public System.IAsyncResult BeginHatBildir(TGelen Gelen, System.AsyncCallback callback, object asyncState) {
				return this.BeginInvoke("HatBildir", new object[] {
			  Gelen}, callback, asyncState);
			}
			
			/// <summary>
			/// Takes the IAsyncResult from BeginHatBildir on this same proxy. EndInvoke waits for
			/// the call to finish and rethrows any failure before the result is unpacked.
			/// </summary>
			public System.Xml.XmlNode EndHatBildir(System.IAsyncResult asyncResult) {
				object[] results = this.EndInvoke(asyncResult);
				return (results[0] as System.Xml.XmlNode);
			}
		}
}
