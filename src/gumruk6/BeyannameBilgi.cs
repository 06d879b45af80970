using System.Xml.Serialization;
namespace gumruk6
{
	[XmlTypeAttribute(Namespace = "http://tempuri.org/")]
	public class BeyannameBilgi
	{
		/// <summary>
		/// IsNullable = true makes a null string serialize as an empty element marked
		/// xsi:nil="true" instead of being left out; every string field marked this way below
		/// behaves the same.
		/// </summary>
		[XmlElementAttribute(IsNullable = true)]
		public string Rejim;
		[XmlElementAttribute(IsNullable = true)]
		public string GUMRUK;
		[XmlElementAttribute(IsNullable = true)]
		public string Basitlestirilmis_usul;
		/// <summary>
		/// Value-type fields carry no nullable marking and are always written; an unset count goes
		/// out as 0, so a real zero cannot be told apart from a value that was never set.
		/// </summary>
		public int Yuk_belgeleri_sayisi;
		public int Kap_adedi;
		[XmlElementAttribute(IsNullable = true)]
		public string Ticaret_ulkesi;
		[XmlElementAttribute(IsNullable = true)]
		public string Referans_no;
		[XmlElementAttribute(IsNullable = true)]
		public string Birlik_kayit_numarasi;
		[XmlElementAttribute(IsNullable = true)]
		public string Birlik_kripto_numarasi;
		[XmlElementAttribute(IsNullable = true)]
		public string Cikis_ulkesi;
		[XmlElementAttribute(IsNullable = true)]
		public string Gidecegi_ulke;
		[XmlElementAttribute(IsNullable = true)]
		public string Gidecegi_sevk_ulkesi;
		[XmlElementAttribute(IsNullable = true)]
		public string Cikistaki_aracin_tipi;
		[XmlElementAttribute(IsNullable = true)]
		public string Cikistaki_aracin_kimligi;
		[XmlElementAttribute(IsNullable = true)]
		public string Cikistaki_aracin_ulkesi;
		[XmlElementAttribute(IsNullable = true)]
		public string Teslim_sekli;
		[XmlElementAttribute(IsNullable = true)]
		public string Teslim_yeri;
		[XmlElementAttribute(IsNullable = true)]
		public string Konteyner;
		[XmlElementAttribute(IsNullable = true)]
		public string Sinirdaki_aracin_tipi;
		[XmlElementAttribute(IsNullable = true)]
		public string Sinirdaki_aracin_kimligi;
		[XmlElementAttribute(IsNullable = true)]
		public string Sinirdaki_aracin_ulkesi;
		/// <summary>
		/// Monetary amounts are decimals paired with a separate string currency field, such as
		/// Toplam_fatura_dovizi for this total.
		/// </summary>
		public decimal Toplam_fatura;
		[XmlElementAttribute(IsNullable = true)]
		public string Toplam_fatura_dovizi;
		public decimal Toplam_navlun;
		[XmlElementAttribute(IsNullable = true)]
		public string Toplan_navlun_dovizi;
		[XmlElementAttribute(IsNullable = true)]
		public string Sinirdaki_tasima_sekli;
		[XmlElementAttribute(IsNullable = true)]
		public string Alici_satici_iliskisi;
		public decimal Toplam_sigorta;
		[XmlElementAttribute(IsNullable = true)]
		public string Toplam_sigorta_dovizi;
		[XmlElementAttribute(IsNullable = true)]
		public string Yukleme_bosaltma_yeri;
		public decimal Toplam_yurt_disi_harcamalar;
		[XmlElementAttribute(IsNullable = true)]
		public string Toplam_yurt_disi_harcamalarin_dovizi;
		public decimal Toplam_yurt_ici_harcamalar;
		[XmlElementAttribute(IsNullable = true)]
		public string Odeme_sekli;
		[XmlElementAttribute(IsNullable = true)]
		public string Banka_kodu;
		[XmlElementAttribute(IsNullable = true)]
		public string Esyanin_bulundugu_yer;
		[XmlElementAttribute(IsNullable = true)]
		public string Varis_gumruk_idaresi;
		[XmlElementAttribute(IsNullable = true)]
		public string Antrepo_kodu;
		[XmlElementAttribute(IsNullable = true)]
		public string Tasarlanan_guzergah;
		public decimal Telafi_edici_vergi;
		[XmlElementAttribute(IsNullable = true)]
		public string Giris_gumruk_idaresi;
		[XmlElementAttribute(IsNullable = true)]
		public string Islemin_niteligi;
		[XmlElementAttribute(IsNullable = true)]
		public string Aciklamalar;
		[XmlElementAttribute(IsNullable = true)]
		public string Kullanici_kodu;
		/// <summary>
		/// The reference date is held as a string, so its text is passed through as written with no
		/// parsing or format check here.
		/// </summary>
		[XmlElementAttribute(IsNullable = true)]
		public string Referans_tarihi;
		[XmlElementAttribute(IsNullable = true)]
		public string Odeme;
		[XmlElementAttribute(IsNullable = true)]
		public string Odeme_araci;
		[XmlElementAttribute(IsNullable = true)]
		public string Musavir_referansi;
		[XmlElementAttribute(IsNullable = true)]
		public string Gonderici_vergi_no;
		[XmlElementAttribute(IsNullable = true)]
		public string Alici_vergi_no;
		[XmlElementAttribute(IsNullable = true)]
		public string Beyan_sahibi_vergi_no;
		[XmlElementAttribute(IsNullable = true)]
		public string Musavir_vergi_no;
		[XmlElementAttribute(IsNullable = true)]
		public string Asil_sorumlu_vergi_no;
		/// <summary>
		/// With XmlArray and IsNullable, a null array is written as a nil Firma_bilgi element; a
		/// non-null array becomes a wrapper element with one child per item, named after the item
		/// type, so two entries give two firma children.
		/// </summary>
		[XmlArrayAttribute(IsNullable = true)]
		public firma[] Firma_bilgi;
		[XmlArrayAttribute(IsNullable = true)]
		public Teminat[] Teminat;
		[XmlArrayAttribute(IsNullable = true)]
		public Ozetbeyan[] Ozetbeyanlar;
		[XmlArrayAttribute(IsNullable = true)]
		public kalem[] Kalemler;
		[XmlArrayAttribute(IsNullable = true)]
		public Soru_Cevap[] Sorular_cevaplar;
		[XmlArrayAttribute(IsNullable = true)]
		public Dokuman[] Dokumanlar;
		[XmlArrayAttribute(IsNullable = true)]
		public Vergi[] Vergiler;
		[XmlElementAttribute(IsNullable = true)]
		public string Onceki_Gecici_BeyannameNo;
	}
	/// <summary>
	/// Item type for Firma_bilgi; every field is a nullable string, so codes and phone or fax
	/// numbers are kept as text exactly as given.
	/// </summary>
	[XmlTypeAttribute(Namespace = "http://tempuri.org/")]
	public class firma
	{
		[XmlElementAttribute(IsNullable = true)]
		public string Tip;
		[XmlElementAttribute(IsNullable = true)]
		public string Ulke_kodu;
		[XmlElementAttribute(IsNullable = true)]
		public string Posta_kodu;
		[XmlElementAttribute(IsNullable = true)]
		public string Kimlik_turu;
		[XmlElementAttribute(IsNullable = true)]
		public string Faks;
		[XmlElementAttribute(IsNullable = true)]
		public string No;
		[XmlElementAttribute(IsNullable = true)]
		public string Adi_unvani;
		[XmlElementAttribute(IsNullable = true)]
		public string Cadde_s_no;
		[XmlElementAttribute(IsNullable = true)]
		public string Telefon;
		[XmlElementAttribute(IsNullable = true)]
		public string Il_ilce;
	}
	/// <summary>
	/// Item type for the Teminat array; the rate and the three amounts are decimals that are always
	/// written and default to 0, while the text references may be nil.
	/// </summary>
	[XmlTypeAttribute(Namespace = "http://tempuri.org/")]
	public class Teminat
	{
		[XmlElementAttribute(IsNullable = true)]
		public string Teminat_sekli;
		public decimal Teminat_orani;
		public decimal Banka_mektubu_tutari;
		public decimal Nakdi_teminat_tutari;
		public decimal Diger_tutar;
		[XmlElementAttribute(IsNullable = true)]
		public string Global_teminat_no;
		[XmlElementAttribute(IsNullable = true)]
		public string Aciklama;
		[XmlElementAttribute(IsNullable = true)]
		public string Diger_tutar_referansi;
	}
	/// <summary>
	/// ozbyacma_bilgi begins the chain Ozetbeyan to tasimasenetleri to tasimasatirlari, and each
	/// level is an array that can be nil independently of the others.
	/// </summary>
	[XmlTypeAttribute(Namespace = "http://tempuri.org/")]
	public class Ozetbeyan
	{
		[XmlArrayAttribute(IsNullable = true)]
		public tasimasenetleri[] ozbyacma_bilgi;
		[XmlElementAttribute(IsNullable = true)]
		public string Ozetbeyan_no;
		[XmlElementAttribute(IsNullable = true)]
		public string Ozetbeyan_islem_kapsami;
		[XmlElementAttribute(IsNullable = true)]
		public string Ambar_ici;
		[XmlElementAttribute(IsNullable = true)]
		public string Baska_rejim;
		[XmlElementAttribute(IsNullable = true)]
		public string Aciklama;
	}
	[XmlTypeAttribute(Namespace = "http://tempuri.org/")]
	public class tasimasenetleri
	{
		[XmlElementAttribute(IsNullable = true)]
		public string Tasima_senedi_no;
		/// <summary>
		/// Each transport document holds its own array of line entries, serialized inside that
		/// document's element.
		/// </summary>
		[XmlArrayAttribute(IsNullable = true)]
		public tasimasatirlari[] tasimasatir_bilgi;
	}
	[XmlTypeAttribute(Namespace = "http://tempuri.org/")]
	public class tasimasatirlari
	{
		/// <summary>
		/// Acilacak_miktar is a decimal, so fractional quantities are kept; like the other value
		/// fields it is written as 0 when unset.
		/// </summary>
		public decimal Acilacak_miktar;
		[XmlElementAttribute(IsNullable = true)]
		public string Ambar_kodu;
		[XmlElementAttribute(IsNullable = true)]
		public string Tasima_satir_no;
	}
}
