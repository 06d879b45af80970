// Stands in for the Turkish customs web services (the GumrukWS query service and the
// Gumruk.Biztalk.Integration test ports TestKontrol, TestGeciciTescil, TestTescil and
// TestHatBildir), for tests and tries on this machine. It answers SOAP 1.1 over HTTP on a loopback
// address only, for the operations PelvaLor calls, whatever the URL path. It keeps every submission
// in memory under a new GUID and computes each answer from what it was sent.
//
// Start: mono GumrukServis.exe 127.0.0.1:PORT
// It prints "listening 127.0.0.1:PORT" when ready and runs until it is killed.

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;

namespace GumrukServis
{
    /// <summary>
    /// A refused request; it goes back as a SOAP fault.
    /// </summary>
    class SoapHatasi : Exception
    {
        public readonly string Kod;
        public SoapHatasi(string kod, string mesaj) : base(mesaj) { Kod = kod; }
    }

    /// <summary>
    /// One submission and the answers computed from it when it arrived.
    /// </summary>
    class Gonderim
    {
        public string Islem;   // IslemSonucGetir4's text
        public DataSet Sonuc;  // IslemSonucGetir's answer
    }

    static class Program
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string XsiNs = "http://www.w3.org/2001/XMLSchema-instance";
        const string XsdNs = "http://www.w3.org/2001/XMLSchema";
        const string TempuriNs = "http://tempuri.org/";
        const string BizTalkAnyNs = "http://schemas.microsoft.com/BizTalk/2003/Any";

        static readonly Dictionary<string, Gonderim> gonderimler = new Dictionary<string, Gonderim>();
        // Pending temporary numbers and their customs office.
        static readonly Dictionary<string, string> bekleyenGeciciler = new Dictionary<string, string>();
        // Registered numbers and their registration date.
        static readonly Dictionary<string, string> tescilliler = new Dictionary<string, string>();
        static int geciciSira, tescilSira;

        static int Main(string[] args)
        {
            IPEndPoint adres = args.Length == 1 ? AdresOku(args[0]) : null;
            if (adres == null) {
                Console.Error.WriteLine("usage: GumrukServis.exe 127.0.0.1:PORT (a loopback address only)");
                return 2;
            }
            string ad = adres.Address + ":" + adres.Port;
            HttpListener dinleyici = new HttpListener();
            dinleyici.Prefixes.Add("http://" + ad + "/");
            try {
                dinleyici.Start();
            }
            catch (Exception e) {
                Console.Error.WriteLine("cannot listen on " + ad + ": " + e.Message);
                return 1;
            }
            Console.WriteLine("listening " + ad);
            Console.Out.Flush();
            while (true) {
                HttpListenerContext baglam;
                try {
                    baglam = dinleyici.GetContext();
                }
                catch (Exception e) {
                    Console.Error.WriteLine("listener stopped: " + e.Message);
                    return 1;
                }
                try {
                    Cevapla(baglam);
                }
                catch (Exception e) {
                    Console.Error.WriteLine("request failed: " + e.Message);
                    try { baglam.Response.Abort(); } catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// "127.0.0.1:PORT" read into an end point; null for anything but an IPv4 loopback address
        /// with a valid port.
        /// </summary>
        static IPEndPoint AdresOku(string metin)
        {
            int i = metin.LastIndexOf(':');
            IPAddress ip;
            int port;
            if (i <= 0 || !IPAddress.TryParse(metin.Substring(0, i), out ip)
                || ip.AddressFamily != AddressFamily.InterNetwork || !IPAddress.IsLoopback(ip))
                return null;
            if (!int.TryParse(metin.Substring(i + 1), NumberStyles.None, CultureInfo.InvariantCulture, out port)
                || port < 1 || port > 65535)
                return null;
            return new IPEndPoint(ip, port);
        }

        static void Cevapla(HttpListenerContext baglam)
        {
            int durum = 200;
            string cevap;
            if (baglam.Request.HttpMethod != "POST") {
                durum = 405;
                cevap = Hata("soap:Client", "Yalnızca SOAP POST istekleri yanıtlanır.");
            }
            else {
                try {
                    XmlDocument istek = new XmlDocument();
                    istek.Load(baglam.Request.InputStream);
                    cevap = Isle(baglam.Request.Headers["SOAPAction"], istek);
                }
                catch (SoapHatasi h) {
                    durum = 500;
                    cevap = Hata(h.Kod, h.Message);
                }
                catch (XmlException x) {
                    durum = 500;
                    cevap = Hata("soap:Client", "İstek okunamadı: " + x.Message);
                }
            }
            byte[] baytlar = new UTF8Encoding(false).GetBytes(cevap);
            HttpListenerResponse yanit = baglam.Response;
            yanit.StatusCode = durum;
            yanit.ContentType = "text/xml; charset=utf-8";
            yanit.ContentLength64 = baytlar.Length;
            yanit.OutputStream.Write(baytlar, 0, baytlar.Length);
            yanit.OutputStream.Close();
            yanit.Close();
        }

        /// <summary>
        /// Tells the operation by the SOAPAction's last segment (the body when there is none) and
        /// answers it.
        /// </summary>
        static string Isle(string soapAction, XmlDocument istek)
        {
            XmlElement zarf = istek.DocumentElement;
            XmlElement govde = zarf != null && zarf.LocalName == "Envelope" && zarf.NamespaceURI == SoapNs ? Cocuk(zarf, "Body") : null;
            List<XmlElement> ogeler = govde == null ? new List<XmlElement>() : Cocuklar(govde);
            if (ogeler.Count == 0)
                throw new SoapHatasi("soap:Client", "SOAP 1.1 zarfı ve gövdesi bekleniyordu.");
            string islem = (soapAction ?? "").Trim().Trim('"');
            islem = islem.Substring(islem.LastIndexOf('/') + 1);
            if (islem == "")
                islem = IslemBul(ogeler);
            lock (gonderimler) {
                switch (islem) {
                    case "IslemSonucGetir4":
                        return DataSetCevabi(islem, IslemSonucGetir4(Deger(ogeler, "GUIDof")));
                    case "IslemSonucGetir":
                        return DataSetCevabi(islem, IslemSonucGetir(Deger(ogeler, "GUIDof")));
                    case "IslemdeKalmisGeciciNumaraSil":
                        return MetinCevabi(islem, GeciciSil(Deger(ogeler, "Beyanname_No")));
                    case "Kontrol":
                    case "Tescil":
                    case "HatBildir":
                        return RootCevabi(ogeler[0], Gonder(islem, ogeler[0]));
                }
            }
            throw new SoapHatasi("soap:Client", "Bilinmeyen işlem: " + islem);
        }

        /// <summary>
        /// The operation of a request without SOAPAction: the wrapper element of the Wrapped
        /// operations, or the parameter elements of the Bare ones.
        /// </summary>
        static string IslemBul(List<XmlElement> ogeler)
        {
            string ilk = ogeler[0].LocalName;
            if (ilk == "Kontrol" || ilk == "Tescil" || ilk == "HatBildir")
                return ilk;
            if (Oge(ogeler, "Beyanname_No") != null)
                return "IslemdeKalmisGeciciNumaraSil";
            if (Oge(ogeler, "GUIDof") != null)
                return Oge(ogeler, "KullaniciAdi") != null ? "IslemSonucGetir" : "IslemSonucGetir4";
            return ilk;
        }

        /// <summary>
        /// Kontrol, Tescil (TestGeciciTescil's with Root, TestTescil's with Gelen) and HatBildir:
        /// checks the submission, computes its answers and keeps them under a new GUID.
        /// </summary>
        static string Gonder(string islem, XmlElement sarmal)
        {
            Gonderim g = new Gonderim();
            XmlElement gelen = Cocuk(sarmal, "Gelen");
            if (islem == "Tescil" && gelen == null) {
                XmlElement root = Cocuk(sarmal, "Root");
                XmlElement beyan = root == null ? null : Bul(root, "BeyannameBilgi");
                if (beyan == null)
                    throw new SoapHatasi("soap:Client", "Root bir beyanname değil: BeyannameBilgi bulunamadı.");
                GeciciTescil(g, beyan);
            }
            else {
                if (gelen == null || Nil(gelen))
                    throw new SoapHatasi("soap:Client", "Gelen bilgisi gönderilmedi.");
                if (string.IsNullOrEmpty(Deger(gelen, "KullaniciAdi")) || string.IsNullOrEmpty(Deger(gelen, "Sifre")))
                    throw new SoapHatasi("soap:Client", "Kullanıcı adı veya şifre gönderilmedi.");
                string bilgiAdi = islem == "Kontrol" ? "BeyannameBilgi" : islem == "Tescil" ? "registerBilgi" : "hatBilgi";
                XmlElement bilgi = Cocuk(gelen, bilgiAdi);
                if (bilgi == null || Nil(bilgi))
                    throw new SoapHatasi("soap:Client", bilgiAdi + " gönderilmedi: beyanname yok.");
                if (islem == "Kontrol")
                    Kontrol(g, bilgi);
                else if (islem == "Tescil")
                    TescilOnay(g, bilgi);
                else
                    HatSorgu(g, bilgi);
            }
            string guid = Guid.NewGuid().ToString();
            gonderimler[guid] = g;
            return guid;
        }

        /// <summary>
        /// Kalemler: one row for each item; Hatalar: one row for each item without Gtip, or one
        /// for a declaration without items.
        /// </summary>
        static void Kontrol(Gonderim g, XmlElement beyan)
        {
            DataSet ds = YeniSonuc("Kalemler", "Kalem_sira_no", "Gtip");
            XmlElement kalemler = Cocuk(beyan, "Kalemler");
            int sayi = 0;
            if (kalemler != null) {
                foreach (XmlElement kalem in Cocuklar(kalemler)) {
                    sayi++;
                    string sira = Deger(kalem, "Kalem_sira_no") ?? sayi.ToString(CultureInfo.InvariantCulture);
                    string gtip = Deger(kalem, "Gtip") ?? "";
                    ds.Tables["Kalemler"].Rows.Add(sira, gtip);
                    if (gtip == "")
                        ds.Tables["Hatalar"].Rows.Add(sira, "Kalemin Gtip bilgisi yok.");
                }
            }
            if (sayi == 0)
                ds.Tables["Hatalar"].Rows.Add("0", "Beyannamede kalem yok.");
            g.Islem = "Kontrol tamamlandı";
            g.Sonuc = ds;
        }

        /// <summary>
        /// A new pending temporary number: customs office, year, "P", running number.
        /// </summary>
        static void GeciciTescil(Gonderim g, XmlElement beyan)
        {
            DataSet ds = YeniSonuc("GeciciTescil", "Beyanname_no", "Gumruk_idaresi", "Tarih");
            string gumruk = Deger(beyan, "GUMRUK") ?? "";
            if (gumruk == "") {
                ds.Tables["Hatalar"].Rows.Add("0", "Beyannamede gümrük idaresi yok.");
            }
            else {
                string no = gumruk + Yil() + "P" + (++geciciSira).ToString("D6", CultureInfo.InvariantCulture);
                bekleyenGeciciler[no] = gumruk;
                ds.Tables["GeciciTescil"].Rows.Add(no, gumruk, Bugun());
            }
            g.Islem = "Geçici tescil tamamlandı";
            g.Sonuc = ds;
        }

        /// <summary>
        /// The pending temporary number in BeyannameNO registered under a new number (customs
        /// office, year, "T", running number) with today's date; no longer pending afterwards.
        /// </summary>
        static void TescilOnay(Gonderim g, XmlElement bilgi)
        {
            DataSet ds = YeniSonuc("Tescil", "Beyanname_no", "Gecici_beyanname_no", "Tescil_tarihi");
            string gecici = Deger(bilgi, "BeyannameNO") ?? "";
            string gumruk;
            if (bekleyenGeciciler.TryGetValue(gecici, out gumruk)) {
                bekleyenGeciciler.Remove(gecici);
                string no = gumruk + Yil() + "T" + (++tescilSira).ToString("D6", CultureInfo.InvariantCulture);
                string tarih = Bugun();
                tescilliler[no] = tarih;
                ds.Tables["Tescil"].Rows.Add(no, gecici, tarih);
            }
            else {
                ds.Tables["Hatalar"].Rows.Add("0", gecici + " numaralı işlemde bekleyen geçici tescil yok.");
            }
            g.Islem = "Tescil onayı tamamlandı";
            g.Sonuc = ds;
        }

        /// <summary>
        /// For a number registered here, the line YESIL with its registration date.
        /// </summary>
        static void HatSorgu(Gonderim g, XmlElement bilgi)
        {
            DataSet ds = YeniSonuc("Hat", "Beyanname_no", "Hat", "Tescil_tarihi");
            string no = Deger(bilgi, "Beyanname_no") ?? "";
            string tarih;
            if (tescilliler.TryGetValue(no, out tarih))
                ds.Tables["Hat"].Rows.Add(no, "YESIL", tarih);
            else
                ds.Tables["Hatalar"].Rows.Add("0", no + " numaralı tescilli beyanname yok.");
            g.Islem = "Hat sorgusu tamamlandı";
            g.Sonuc = ds;
        }

        /// <summary>
        /// Table "Table" with the column Islem: no row for an unknown GUID.
        /// </summary>
        static DataSet IslemSonucGetir4(string guid)
        {
            DataSet ds = new DataSet("NewDataSet");
            DataTable tablo = ds.Tables.Add("Table");
            tablo.Columns.Add("Islem", typeof(string));
            Gonderim g;
            if (guid != null && gonderimler.TryGetValue(guid, out g))
                tablo.Rows.Add(g.Islem);
            return ds;
        }

        static DataSet IslemSonucGetir(string guid)
        {
            Gonderim g;
            if (guid == null || !gonderimler.TryGetValue(guid, out g))
                throw new SoapHatasi("soap:Client", "GUID bulunamadı: " + guid);
            return g.Sonuc;
        }

        static string GeciciSil(string no)
        {
            if (no != null && bekleyenGeciciler.Remove(no))
                return no + " numaralı işlemde kalmış geçici tescil silindi.";
            return no + " numaralı işlemde kalmış geçici tescil bulunamadı.";
        }

        /// <summary>
        /// DataSet "Sonuc": the operation's own table and Hatalar (Kalem_sira_no, Aciklama), all
        /// columns strings.
        /// </summary>
        static DataSet YeniSonuc(string tabloAdi, params string[] kolonlar)
        {
            DataSet ds = new DataSet("Sonuc");
            DataTable tablo = ds.Tables.Add(tabloAdi);
            foreach (string kolon in kolonlar)
                tablo.Columns.Add(kolon, typeof(string));
            DataTable hatalar = ds.Tables.Add("Hatalar");
            hatalar.Columns.Add("Kalem_sira_no", typeof(string));
            hatalar.Columns.Add("Aciklama", typeof(string));
            return ds;
        }

        static string Yil()
        {
            return DateTime.Now.ToString("yy", CultureInfo.InvariantCulture);
        }

        static string Bugun()
        {
            return DateTime.Now.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
        }

        // ---- SOAP answers ----

        static string Zarf(Action<XmlWriter> icerik)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings ayar = new XmlWriterSettings();
            ayar.OmitXmlDeclaration = true;
            using (XmlWriter w = XmlWriter.Create(sb, ayar)) {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, XsiNs);
                w.WriteAttributeString("xmlns", "xsd", null, XsdNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                icerik(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + sb;
        }

        static string Hata(string kod, string mesaj)
        {
            return Zarf(w => {
                w.WriteStartElement("soap", "Fault", SoapNs);
                w.WriteElementString("faultcode", kod);
                w.WriteElementString("faultstring", mesaj);
                w.WriteStartElement("detail");
                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        /// <summary>
        /// Bare style: the DataSet as an inline schema and a diffgram (what DataSet's own
        /// IXmlSerializable writes) inside the OperationResult element.
        /// </summary>
        static string DataSetCevabi(string islem, DataSet ds)
        {
            return Zarf(w => {
                w.WriteStartElement(islem + "Result", TempuriNs);
                ds.WriteXmlSchema(w);
                ds.WriteXml(w, XmlWriteMode.DiffGram);
                w.WriteEndElement();
            });
        }

        static string MetinCevabi(string islem, string metin)
        {
            return Zarf(w => w.WriteElementString(islem + "Result", TempuriNs, metin));
        }

        /// <summary>
        /// Wrapped style: OperationResponse in the request wrapper's namespace, holding
        /// Root (BizTalk Any namespace) with one Guid element in the same namespace.
        /// </summary>
        static string RootCevabi(XmlElement sarmal, string guid)
        {
            return Zarf(w => {
                w.WriteStartElement(sarmal.LocalName + "Response", sarmal.NamespaceURI);
                w.WriteStartElement("Root", BizTalkAnyNs);
                w.WriteElementString("Guid", BizTalkAnyNs, guid);
                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        // ---- reading requests, by local names ----

        static List<XmlElement> Cocuklar(XmlElement ust)
        {
            List<XmlElement> liste = new List<XmlElement>();
            foreach (XmlNode n in ust.ChildNodes)
                if (n is XmlElement)
                    liste.Add((XmlElement)n);
            return liste;
        }

        static XmlElement Cocuk(XmlElement ust, string ad)
        {
            return Oge(Cocuklar(ust), ad);
        }

        static XmlElement Oge(List<XmlElement> ogeler, string ad)
        {
            foreach (XmlElement e in ogeler)
                if (e.LocalName == ad)
                    return e;
            return null;
        }

        static XmlElement Bul(XmlElement e, string ad)
        {
            if (e.LocalName == ad)
                return e;
            foreach (XmlElement c in Cocuklar(e)) {
                XmlElement b = Bul(c, ad);
                if (b != null)
                    return b;
            }
            return null;
        }

        static bool Nil(XmlElement e)
        {
            string nil = e.GetAttribute("nil", XsiNs);
            return nil == "true" || nil == "1";
        }

        /// <summary>
        /// The trimmed text of the named child; null when it is missing or nil.
        /// </summary>
        static string Deger(XmlElement ust, string ad)
        {
            return Deger(Cocuklar(ust), ad);
        }

        static string Deger(List<XmlElement> ogeler, string ad)
        {
            XmlElement e = Oge(ogeler, ad);
            return e == null || Nil(e) ? null : e.InnerText.Trim();
        }
    }
}
