/*
 * Holds one record of the BeyannameBilgi.Firma_bilgi array as ten string fields, and the
 * serializer omits any field left null.
 */
using System.Xml.Serialization;

namespace gumruk
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class firma
    {
        public string Tip;

        public string Ulke_kodu;

        public string Posta_kodu;

        public string Kimlik_turu;

        public string Faks;

        public string No;

        public string Adi_unvani;

        public string Cadde_s_no;

        public string Telefon;

        public string Il_ilce;
    }
}
