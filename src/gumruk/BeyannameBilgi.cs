/*
 * Defines the root of a nested object graph for System.Xml.Serialization: BeyannameBilgi holds
 * scalar fields plus arrays of firma, Teminat, Ozetbeyan, kalem and other gumruk types, and
 * several of those types hold arrays of their own. The classes have no methods, so all behaviour
 * comes from the serializer. It maps each public field to an element of the same name, in
 * declaration order. Renaming or reordering fields therefore changes the XML that is exchanged.
 */
using System.Xml.Serialization;

namespace gumruk
{
    /// <summary>
    /// Every gumruk type shown uses this same XML namespace, and changing it changes the qualified
    /// names the serializer writes and expects.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class BeyannameBilgi
    {
        public string Rejim;

        public string GUMRUK;

        public string Basitlestirilmis_usul;

        /// <summary>
        /// Int and decimal fields are value types, so the serializer always writes them, and an
        /// absent element reads back as 0; a zero value and a missing one look the same.
        /// </summary>
        public int Yuk_belgeleri_sayisi;

        public int Kap_adedi;

        public string Ticaret_ulkesi;

        public string Referans_no;

        public string Birlik_kayit_numarasi;

        public string Birlik_kripto_numarasi;

        public string Cikis_ulkesi;

        public string Gidecegi_ulke;

        public string Gidecegi_sevk_ulkesi;

        public string Cikistaki_aracin_tipi;

        public string Cikistaki_aracin_kimligi;

        public string Cikistaki_aracin_ulkesi;

        public string Teslim_sekli;

        public string Teslim_yeri;

        public string Konteyner;

        public string Sinirdaki_aracin_tipi;

        public string Sinirdaki_aracin_kimligi;

        public string Sinirdaki_aracin_ulkesi;

        public decimal Toplam_fatura;

        public string Toplam_fatura_dovizi;

        public decimal Toplam_navlun;

        public string Toplan_navlun_dovizi;

        public string Sinirdaki_tasima_sekli;

        public string Alici_satici_iliskisi;

        public decimal Toplam_sigorta;

        public string Toplam_sigorta_dovizi;

        public string Yukleme_bosaltma_yeri;

        public decimal Toplam_yurt_disi_harcamalar;

        public string Toplam_yurt_disi_harcamalarin_dovizi;

        public decimal Toplam_yurt_ici_harcamalar;

        public string Odeme_sekli;

        public string Banka_kodu;

        public string Esyanin_bulundugu_yer;

        public string Varis_gumruk_idaresi;

        public string Antrepo_kodu;

        public string Tasarlanan_guzergah;

        public decimal Telafi_edici_vergi;

        public string Giris_gumruk_idaresi;

        public string Islemin_niteligi;

        public string Aciklamalar;

        public string Kullanici_kodu;

        public string Referans_tarihi;

        public string Odeme;

        public string Odeme_araci;

        public string Musavir_referansi;

        public string Gonderici_vergi_no;

        public string Alici_vergi_no;

        public string Beyan_sahibi_vergi_no;

        public string Musavir_vergi_no;

        public string Asil_sorumlu_vergi_no;

        /// <summary>
        /// Each array becomes a wrapper element named after the field, with one child per entry
        /// named after its type, such as firma; a null array is left out of the output.
        /// </summary>
        public firma[] Firma_bilgi;

        public Teminat[] Teminat;

        public Ozetbeyan[] Ozetbeyanlar;

        public kalem[] Kalemler;

        public Soru_Cevap[] Sorular_cevaplar;

        public Dokuman[] Dokumanlar;

        public Vergi[] Vergiler;
    }
}
