/*
 * A SOAP client proxy that lets the program call the remote web service methods from .NET code
 * through the base class `SoapHttpClientProtocol`. Each remote operation has three members. The
 * plain method blocks until the reply arrives. The Begin method starts the same request and
 * returns at once. The End method takes the `IAsyncResult` from that Begin call and yields the
 * reply. Every one of these methods packs its arguments into an object array in declaration order
 * and passes the operation name to the base class, which serializes the request, posts it to `Url`
 * and deserializes the reply. Most operations return a `DataSet`; the two cancel/delete style
 * operations return a string. The only state shared between calls is what the base class holds,
 * such as `Url`, timeout and credentials.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System;

using Borland.Delphi;
using Borland.Vcl;

namespace gumruk2
{
    /// <summary>
    /// `DebuggerStepThrough` makes the debugger step over these members instead of into them.
    /// `DesignerCategory("code")` makes the IDE open the class in code view rather than in a
    /// designer. The `WebServiceBinding` name and namespace must match the binding that each
    /// `SoapDocumentMethod` below belongs to.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [TUnitName("gumruk2.GumrukWS")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "GumrukWSSoap", Namespace = "http://tempuri.org/")]
    public class GumrukWS : System.Web.Services.Protocols.SoapHttpClientProtocol
    {

        /// <summary>
        /// The endpoint is set here: the real address, or the appSettings value keyed by this
        /// class's full name when one is configured. Callers may reassign Url on the instance
        /// afterwards, and every later call then goes to the new address.
        /// </summary>
        public GumrukWS() {
            // The real address uses https, so the credentials that each operation sends as ordinary
            // body parameters travel over TLS. No session is kept, so the user name and password
            // are sent again on every call.
            this.Url = "https://bilgewebservisler.gumruk.gov.tr/GumrukSorgulamaWS/GumrukWS.asmx";
            // The lookup key comes from `GetType()`, so for this class it is "gumruk2.GumrukWS". A
            // subclass would read the setting stored under its own full name instead.
            // `AppSettings` yields null for a missing key, which is what lets `??` keep the
            // address set on the line above.
            this.Url = System.Configuration.ConfigurationManager.AppSettings[GetType().FullName] ?? this.Url;
        }
		
        /// <summary>
        /// The first argument is the `SOAPAction` header value the server dispatches on. `Literal`
        /// use with `Bare` style means each parameter is written as its own element directly in the
        /// SOAP body, with no SOAP encoding or wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IslemSorgula", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public System.Data.DataSet IslemSorgula(string KullaniciAdi, string KullaniciSifre, string IslemTipi, string IslemSonucu, string BasIslemGunu)
        {
            // `Invoke` finds this method's SOAP metadata by the name string. That name must
            // therefore equal the name of this attributed method, and the array must list values
            // in the same order as the method's parameters. A SOAP fault comes back as a
            // `SoapException`, and a transport failure as a `WebException`; neither is caught
            // here.
            object[] results = this.Invoke("IslemSorgula", new object[] {KullaniciAdi, KullaniciSifre, IslemTipi, IslemSonucu, BasIslemGunu});
            // `as` yields null instead of throwing when the first return value is missing as a
            // `DataSet`, so callers must check for null before reading tables.
            return (results[0] as System.Data.DataSet);
        }
        
        /// <summary>
        /// Starts the same request as `IslemSorgula` without blocking. `callback` runs when the
        /// reply arrives, and `asyncState` is handed back unchanged through
        /// `IAsyncResult.AsyncState`.
        /// </summary>
        public System.IAsyncResult BeginIslemSorgula(string KullaniciAdi, string KullaniciSifre, string IslemTipi, string IslemSonucu, string BasIslemGunu, System.AsyncCallback callback, object asyncState)
        {
            // The name string here is what ties this Begin call to the synchronous method's SOAP
            // attribute, so it has to stay equal to that method's name.
            return this.BeginInvoke("IslemSorgula", new object[] {KullaniciAdi, KullaniciSifre, IslemTipi, IslemSonucu, BasIslemGunu}, callback, asyncState);
        }
        
        public System.Data.DataSet EndIslemSorgula(System.IAsyncResult asyncResult)
        {
            // `EndInvoke` waits if the request has not finished yet, and rethrows any fault or
            // transport error that occurred. It must receive the `IAsyncResult` returned by the
            // matching Begin call on this same operation.
            object[] results = this.EndInvoke(asyncResult);
            return (results[0] as System.Data.DataSet);
        }
        
        /// <summary>
        /// A separate operation with its own action, not an overload. It sends the same fields as
        /// `IslemSorgula` except `IslemSonucu`, and the server routes it by the distinct action
        /// header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IslemSorgula1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public System.Data.DataSet IslemSorgula1(string KullaniciAdi, string KullaniciSifre, string IslemTipi, string BasIslemGunu)
        {
            // Four values are sent, matching the four declared parameters position for position.
            object[] results = this.Invoke("IslemSorgula1", new object[] {KullaniciAdi, KullaniciSifre, IslemTipi, BasIslemGunu});
            return (results[0] as System.Data.DataSet);
        }
        
        public System.IAsyncResult BeginIslemSorgula1(string KullaniciAdi, string KullaniciSifre, string IslemTipi, string BasIslemGunu, System.AsyncCallback callback, object asyncState)
        {
            // Argument order mirrors `IslemSorgula1`. Swapping two string arguments compiles fine
            // but sends each value under the wrong element.
            return this.BeginInvoke("IslemSorgula1", new object[] {KullaniciAdi, KullaniciSifre, IslemTipi, BasIslemGunu}, callback, asyncState);
        }
        
        public System.Data.DataSet EndIslemSorgula1(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (results[0] as System.Data.DataSet);
        }
        
        /// <summary>
        /// This operation takes only the credentials and `BasIslemGunu`, so it is the narrowest of
        /// the query family.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IslemSorgula2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public System.Data.DataSet IslemSorgula2(string KullaniciAdi, string KullaniciSifre, string BasIslemGunu)
        {
            // With `Bare` style the element names come from these parameter names, so renaming a
            // parameter changes the request the server receives.
            object[] results = this.Invoke("IslemSorgula2", new object[] {KullaniciAdi, KullaniciSifre, BasIslemGunu});
            return (results[0] as System.Data.DataSet);
        }
        
        public System.IAsyncResult BeginIslemSorgula2(string KullaniciAdi, string KullaniciSifre, string BasIslemGunu, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("IslemSorgula2", new object[] {KullaniciAdi, KullaniciSifre, BasIslemGunu}, callback, asyncState);
        }
        
        public System.Data.DataSet EndIslemSorgula2(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (results[0] as System.Data.DataSet);
        }
        
        /// <summary>
        /// Same shape as `IslemSorgula1`, but `RefID` takes the place of `IslemTipi` in the third
        /// position.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IslemSorgula3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public System.Data.DataSet IslemSorgula3(string KullaniciAdi, string KullaniciSifre, string RefID, string BasIslemGunu)
        {
            // The server sees `RefID` as its own element, so passing a type code here would not be
            // treated as one.
            object[] results = this.Invoke("IslemSorgula3", new object[] {KullaniciAdi, KullaniciSifre, RefID, BasIslemGunu});
            return (results[0] as System.Data.DataSet);
        }
        
        public System.IAsyncResult BeginIslemSorgula3(string KullaniciAdi, string KullaniciSifre, string RefID, string BasIslemGunu, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("IslemSorgula3", new object[] {KullaniciAdi, KullaniciSifre, RefID, BasIslemGunu}, callback, asyncState);
        }
        
        /// <summary>
        /// Like the other End methods, this returns null rather than throwing when the reply
        /// carries no `DataSet`.
        /// </summary>
        public System.Data.DataSet EndIslemSorgula3(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (results[0] as System.Data.DataSet);
        }
        
        /// <summary>
        /// Unlike the query methods above, this operation puts its identifier first and the user
        /// name and password after it. Callers copying argument lists from the other methods must
        /// reorder them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IslemSonucGetir", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public System.Data.DataSet IslemSonucGetir(string GUIDof, string KullaniciAdi, string KullaniciSifre)
        {
            // Order here is `GUIDof`, `KullaniciAdi`, `KullaniciSifre`, matching the parameters
            // above; the element names, not positions, are what the server reads.
            object[] results = this.Invoke("IslemSonucGetir", new object[] {GUIDof, KullaniciAdi, KullaniciSifre});
            return (results[0] as System.Data.DataSet);
        }
        
        public System.IAsyncResult BeginIslemSonucGetir(string GUIDof, string KullaniciAdi, string KullaniciSifre, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("IslemSonucGetir", new object[] {GUIDof, KullaniciAdi, KullaniciSifre}, callback, asyncState);
        }
        
        public System.Data.DataSet EndIslemSonucGetir(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (results[0] as System.Data.DataSet);
        }
        
        /// <summary>
        /// Same layout as `IslemSonucGetir`, but it keys the lookup by `RefID` instead of `GUIDof`.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IslemSonucGetir1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public System.Data.DataSet IslemSonucGetir1(string RefID, string KullaniciAdi, string KullaniciSifre)
        {
            // Identifier first, then credentials, as in the other `IslemSonucGetir` operations.
            object[] results = this.Invoke("IslemSonucGetir1", new object[] {RefID, KullaniciAdi, KullaniciSifre});
            return (results[0] as System.Data.DataSet);
        }
        
        public System.IAsyncResult BeginIslemSonucGetir1(string RefID, string KullaniciAdi, string KullaniciSifre, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("IslemSonucGetir1", new object[] {RefID, KullaniciAdi, KullaniciSifre}, callback, asyncState);
        }
        
        public System.Data.DataSet EndIslemSonucGetir1(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (results[0] as System.Data.DataSet);
        }
        
        /// <summary>
        /// Signature identical to `IslemSonucGetir`. Only the action header distinguishes the two,
        /// so calling the wrong one compiles and still reaches the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IslemSonucGetir2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public System.Data.DataSet IslemSonucGetir2(string GUIDof, string KullaniciAdi, string KullaniciSifre)
        {
            object[] results = this.Invoke("IslemSonucGetir2", new object[] {GUIDof, KullaniciAdi, KullaniciSifre});
            return (results[0] as System.Data.DataSet);
        }
        
        public System.IAsyncResult BeginIslemSonucGetir2(string GUIDof, string KullaniciAdi, string KullaniciSifre, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("IslemSonucGetir2", new object[] {GUIDof, KullaniciAdi, KullaniciSifre}, callback, asyncState);
        }
        
        public System.Data.DataSet EndIslemSonucGetir2(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (results[0] as System.Data.DataSet);
        }
        
        /// <summary>
        /// Signature identical to `IslemSonucGetir1`; the action header alone decides which server
        /// method runs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IslemSonucGetir3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public System.Data.DataSet IslemSonucGetir3(string RefID, string KullaniciAdi, string KullaniciSifre)
        {
            object[] results = this.Invoke("IslemSonucGetir3", new object[] {RefID, KullaniciAdi, KullaniciSifre});
            return (results[0] as System.Data.DataSet);
        }
        
        public System.IAsyncResult BeginIslemSonucGetir3(string RefID, string KullaniciAdi, string KullaniciSifre, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("IslemSonucGetir3", new object[] {RefID, KullaniciAdi, KullaniciSifre}, callback, asyncState);
        }
        
        public System.Data.DataSet EndIslemSonucGetir3(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (results[0] as System.Data.DataSet);
        }
        
        /// <summary>
        /// The only operation in this class that sends no user name or password, just `GUIDof`.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IslemSonucGetir4", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public System.Data.DataSet IslemSonucGetir4(string GUIDof)
        {
            // A one-element array still goes through the same `Invoke` path, so a null `GUIDof` is
            // passed to the serializer as is.
            object[] results = this.Invoke("IslemSonucGetir4", new object[] {GUIDof});
            return (results[0] as System.Data.DataSet);
        }
        
        public System.IAsyncResult BeginIslemSonucGetir4(string GUIDof, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("IslemSonucGetir4", new object[] {GUIDof}, callback, asyncState);
        }
        
        public System.Data.DataSet EndIslemSonucGetir4(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (results[0] as System.Data.DataSet);
        }
        
        /// <summary>
        /// Returns a string instead of a `DataSet`. Its meaning is defined by the server and is not
        /// interpreted here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SonuclanmamisIslemdekiMesajiIptalet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public string SonuclanmamisIslemdekiMesajiIptalet(string KullaniciAdi, string KullaniciSifre, string GUID)
        {
            object[] results = this.Invoke("SonuclanmamisIslemdekiMesajiIptalet", new object[] {KullaniciAdi, KullaniciSifre, GUID});
            // `as string` yields null if the reply is empty or not text, so a null result does not
            // by itself show whether the request failed.
            return (results[0] as string);
        }
        
        public System.IAsyncResult BeginSonuclanmamisIslemdekiMesajiIptalet(string KullaniciAdi, string KullaniciSifre, string GUID, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("SonuclanmamisIslemdekiMesajiIptalet", new object[] {KullaniciAdi, KullaniciSifre, GUID}, callback, asyncState);
        }
        
        public string EndSonuclanmamisIslemdekiMesajiIptalet(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (results[0] as string);
        }
        
        /// <summary>
        /// Takes both `Beyanname_No` and `GUID` after the credentials, and returns a plain string
        /// like the operation above.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IslemdeKalmisGeciciNumaraSil", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public string IslemdeKalmisGeciciNumaraSil(string KullaniciAdi, string KullaniciSifre, string Beyanname_No, string GUID)
        {
            // Four values in declaration order. Leaving one of them null still sends the request,
            // with that element handled however the serializer writes null.
            object[] results = this.Invoke("IslemdeKalmisGeciciNumaraSil", new object[] {KullaniciAdi, KullaniciSifre, Beyanname_No, GUID});
            return (results[0] as string);
        }
        
        public System.IAsyncResult BeginIslemdeKalmisGeciciNumaraSil(string KullaniciAdi, string KullaniciSifre, string Beyanname_No, string GUID, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("IslemdeKalmisGeciciNumaraSil", new object[] {KullaniciAdi, KullaniciSifre, Beyanname_No, GUID}, callback, asyncState);
        }
        
        public string EndIslemdeKalmisGeciciNumaraSil(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (results[0] as string);
        }
        
        /// <summary>
        /// The parameter `Müsavir_referansi` contains a non-ASCII letter. Because `Bare` style uses
        /// parameter names as element names, that exact spelling goes on the wire and must not be
        /// changed to ASCII.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TescilSorgula", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public System.Data.DataSet TescilSorgula(string KullaniciAdi, string KullaniciSifre, 
					  string GUID, string Gumruk, 
					  string Müsavir_referansi)
        {
            // Five values, with `GUID` and `Gumruk` between the credentials and the last
            // parameter, in the order the method declares.
            object[] results = this.Invoke("TescilSorgula", new object[] {KullaniciAdi, KullaniciSifre, GUID, Gumruk, Müsavir_referansi});
            return (results[0] as System.Data.DataSet);
        }
        
        public System.IAsyncResult BeginTescilSorgula(string KullaniciAdi, string KullaniciSifre, string GUID, string Gumruk, string Müsavir_referansi, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("TescilSorgula", new object[] {KullaniciAdi, KullaniciSifre, GUID, Gumruk, Müsavir_referansi}, callback, asyncState);
        }
        
        public System.Data.DataSet EndTescilSorgula(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (results[0] as System.Data.DataSet);
        }
        
        /// <summary>
        /// Takes `Gumruk` and `tarih` as plain strings. Any date format is whatever the caller
        /// passes, since nothing here parses or formats it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ozetBeyanTescilSorgula", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public System.Data.DataSet ozetBeyanTescilSorgula(string KullaniciAdi, string KullaniciSifre, string Gumruk, string tarih)
        {
            // `tarih` is forwarded unchanged, so the caller must already have it in the form the
            // server expects.
            object[] results = this.Invoke("ozetBeyanTescilSorgula", new object[] {KullaniciAdi, KullaniciSifre, Gumruk, tarih});
            return (results[0] as System.Data.DataSet);
        }
        
        public System.IAsyncResult BeginozetBeyanTescilSorgula(string KullaniciAdi, string KullaniciSifre, string Gumruk, string tarih, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ozetBeyanTescilSorgula", new object[] {KullaniciAdi, KullaniciSifre, Gumruk, tarih}, callback, asyncState);
        }
        
        public System.Data.DataSet EndozetBeyanTescilSorgula(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (results[0] as System.Data.DataSet);
        }
        
        /// <summary>
        /// Parameters are identical to `ozetBeyanTescilSorgula`; only the action and operation name
        /// differ, so both compile with the same arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ozetBeyanTescilSorgulaEmsg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public System.Data.DataSet ozetBeyanTescilSorgulaEmsg(string KullaniciAdi, string KullaniciSifre, string Gumruk, string tarih)
        {
            // Same four values in the same order as the previous operation; only the operation
            // name string sent to `Invoke` changes.
            object[] results = this.Invoke("ozetBeyanTescilSorgulaEmsg", new object[] {KullaniciAdi, KullaniciSifre, Gumruk, tarih});
            return (results[0] as System.Data.DataSet);
        }
        
        public System.IAsyncResult BeginozetBeyanTescilSorgulaEmsg(string KullaniciAdi, string KullaniciSifre, string Gumruk, string tarih, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ozetBeyanTescilSorgulaEmsg", new object[] {KullaniciAdi, KullaniciSifre, Gumruk, tarih}, callback, asyncState);
        }
        
        public System.Data.DataSet EndozetBeyanTescilSorgulaEmsg(System.IAsyncResult asyncResult)
        {
            // Completes a request started by `BeginozetBeyanTescilSorgulaEmsg`. Passing the result
            // of a different Begin call leaves the base class to fail the call instead of
            // returning a matching `DataSet`.
            object[] results = this.EndInvoke(asyncResult);
            return (results[0] as System.Data.DataSet);
        }
    }
}
