/*
 * Defines a three-level nesting: each Ozetbeyan holds tasimasenetleri entries, and each of those
 * holds tasimasatirlari entries. All of them are serialized as nested arrays under
 * BeyannameBilgi.Ozetbeyanlar.
 */
using System.Xml.Serialization;

namespace gumruk
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Ozetbeyan
    {
        public tasimasenetleri[] ozbyacma_bilgi;

        public string Ozetbeyan_no;

        public string Ozetbeyan_islem_kapsami;

        public string Ambar_ici;

        public string Baska_rejim;

        public string Aciklama;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class tasimasenetleri
    {
        public string Tasima_senedi_no;

        public tasimasatirlari[] tasimasatir_bilgi;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class tasimasatirlari
    {
        public string Tasima_satir_no;

        public string Ambar_kodu;

        /// <summary>
        /// This is the only numeric field at the lowest level, and as a decimal it is written as 0
        /// when unset.
        /// </summary>
        public decimal Acilacak_miktar;
    }
}
