/*
 * Calls a remote SOAP operation named Kontrol through a client proxy and defines TGelen, the
 * request object sent to it. Kontrol and the BeginKontrol/EndKontrol pair each wrap one TGelen in
 * an argument array and let SoapHttpClientProtocol serialize it as a document-literal, wrapped
 * request. They hand back the response's Root element as an XmlNode without mapping it to a type.
 * TGelen carries three strings and a BeyannameBilgi object, whose XML namespace differs from
 * TGelen's own.
 */
namespace gumruk6
{
	using System;
	using System.Diagnostics;
	using System.Xml;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Web.Services;
	using System.Web.Services.Description;
	using System.Web.Services.Protocols;
	using System.Xml.Schema;
	using System.Runtime.InteropServices;
	using System.Reflection;
	using Borland.Delphi;

	/// <summary>
	/// This proxy posts SOAP 1.1 over HTTPS to the real address that the constructor sets, or to the
	/// appSettings value keyed by this class's full name when one is configured; Url can be set
	/// again on an instance before calling Kontrol.
	/// </summary>
	[TUnitName("gumruk6.TestKontrol")]
	[DesignerCategory("code")]
	[WebServiceBinding(Name="Gumruk_Biztalk_EImzaTescil_TestKontrol_TestKontrolTalepPortSoap", Namespace="http://Gumruk.BizTalk.Integration")]
	[DebuggerStepThrough()]
	public class Gumruk_Biztalk_EImzaTescil_TestKontrol_TestKontrolTalepPort : System.Web.Services.Protocols.SoapHttpClientProtocol
	{
		public Gumruk_Biztalk_EImzaTescil_TestKontrol_TestKontrolTalepPort()
		{
			Url = "https://bilgewebservisler.gumruk.gov.tr/Gumruk.Biztalk.Integration/TestKon" +
				"trol.asmx";
			// GetType() gives the runtime type, so a subclass is looked up under its own full
			// name. When no key exists, the ?? keeps the address assigned on the line above.
			Url = System.Configuration.ConfigurationManager.AppSettings[GetType().FullName] ?? Url;
		}
		[SoapDocumentMethod("http://Gumruk.BizTalk.Integration/Gumruk_Biztalk_EImzaTescil_TestKontrol_Tes" +
			"tKontrolTalepPort/Kontrol", RequestNamespace="http://Gumruk.BizTalk.Integration", ResponseNamespace="http://Gumruk.BizTalk.Integration", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[return: XmlElement("Root", Namespace="http://schemas.microsoft.com/BizTalk/2003/Any")]
		public XmlNode Kontrol([XmlElement(Namespace="http://LoginKontrol.TestKontrolGelen")] TGelen Gelen)
		{
			object[] results = Invoke("Kontrol", new object[] {Gelen});
			// The wrapped response yields one return value at index 0. The as operator turns
			// anything that is not an XmlNode into null instead of throwing.
			return results[0] as XmlNode;
		}
		/// <summary>
		/// Returns at once. The result and any SOAP or network fault only surface when the
		/// IAsyncResult is passed to EndKontrol.
		/// </summary>
		public System.IAsyncResult BeginKontrol(TGelen Gelen, System.AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("Kontrol", new object[] {Gelen}, callback, asyncState);
		}
		public XmlNode EndKontrol(System.IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return results[0] as XmlNode;
		}
	}
	[TUnitName("gumruk6.TestKontrol")]
	[XmlType(Namespace="http://LoginKontrol.TestKontrolGelen")]
	public partial class TGelen : Object
	{
		/// <summary>
		/// Unqualified form writes these three elements without a namespace, unlike the wrapper
		/// element and BeyannameBilgi. A null value here is left out entirely.
		/// </summary>
		[XmlElement(Form=XmlSchemaForm.Unqualified)]
		public string RefID;
		[XmlElement(Form=XmlSchemaForm.Unqualified)]
		public string KullaniciAdi;
		[XmlElement(Form=XmlSchemaForm.Unqualified)]
		public string Sifre;
		/// <summary>
		/// IsNullable makes a null BeyannameBilgi go out as an empty element marked xsi:nil rather
		/// than being dropped.
		/// </summary>
		[XmlElement(IsNullable=true, Namespace="http://tempuri.org/")]
		public BeyannameBilgi BeyannameBilgi;
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethod(4U)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4U)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4U)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4U)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4U)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4U)]
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4U)]
		public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
