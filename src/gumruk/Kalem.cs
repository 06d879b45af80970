/*
 * Holds one entry of BeyannameBilgi.Kalemler, mixing string codes and text with decimal quantities
 * and amounts, and opening with two nested arrays. The serializer writes fields in declaration
 * order, so those two arrays appear before Gtip in the XML.
 */
using System.Xml.Serialization;

namespace gumruk
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class kalem 
    {
        public tamamlayici[] tamamlayici_bilgi;

        public tcgbacmakapatma[] tcgbacmakapatma_bilgi;

        public string Gtip;

        public string Imalatci_firma_bilgisi;

        /// <summary>
        /// Kalem_sira_no is an int, so a missing element reads back as 0, and nothing in the class
        /// makes the values unique or ordered across entries.
        /// </summary>
        public int Kalem_sira_no;

        public string Mensei_ulke;

        /// <summary>
        /// Decimal fields are always serialized even when zero, so an unset weight or amount is
        /// written as 0 rather than left out.
        /// </summary>
        public decimal Brut_agirlik;

        public decimal Net_agirlik;

        public string Tamamlayici_olcu_birimi;

        public decimal Istatistiki_miktar;

        public string Uluslararasi_anlasma;

        public string Algilama_birimi_1;

        public decimal Algilama_miktari_1;

        public string Algilama_birimi_2;

        public decimal Algilama_miktari_2;

        public string Muafiyetler_1;

        public string Muafiyetler_2;

        public string Muafiyetler_3;

        public string Algilama_birimi_3;

        public decimal Algilama_miktari_3;

        public string Teslim_sekli;

        public string Ek_kod;

        public string Ozellik;

        public decimal Fatura_miktari;

        public string Fatura_miktarinin_dovizi;

        public decimal Sinir_gecis_ucreti;

        public decimal Navlun_miktari;

        public string Navlun_miktarinin_dovizi;

        public decimal Istatistiki_kiymet;

        public decimal Sigorta_miktari;

        public string Sigorta_miktarinin_dovizi;

        public decimal Yurt_disi_harcamalar_miktari;

        public string Yurt_disi_harcamalar_miktarinin_dovizi;

        public decimal Yurt_ici_harcamalar;

        public string Yurt_ici_harcamalar_dovizi;

        public string Tarifedeki_tanimi;

        public string Ticari_tanimi;

        public string Marka;

        public string Numara;

        public string Cinsi;

        public decimal Adedi;

        public string Miktar_birimi;

        public string Mahrece_iade;

        public string Ikincil_islem;

        /// <summary>
        /// Satir_no is a string while Kalem_sira_no is an int, so the serializer neither parses nor
        /// checks its content.
        /// </summary>
        public string Satir_no;

        public decimal Miktar;

        public string Kdv_orani;

        public string Kullanilmis_esya;

        public string Aciklama_44;

        public string Imalatci_Vergino;
    }
}
