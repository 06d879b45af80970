/*
 * Holds one entry of the BeyannameBilgi.Teminat array: string codes and text plus five decimal
 * values that serialize as 0 when unset.
 */
using System.Xml.Serialization;

namespace gumruk
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Teminat
    {
        public string Teminat_sekli;

        public decimal Teminat_orani;

        public decimal Banka_mektubu_tutari;

        public decimal Nakdi_teminat_tutari;

        public decimal Diger_tutar;

        public string Global_teminat_no;

        public string Aciklama;

        public string Diger_tutar_referansi;
    }
}
