namespace gumruk6
{

using System.Xml.Serialization;
using Borland.Delphi;
using System;
[TUnitName("gumruk6.TestKontrol")]
[XmlTypeAttribute(Namespace="http://tempuri.org/")]
public partial class kalem 
{
                    /// <summary>
                    /// A null array becomes a nil wrapper element, while an empty array gives an
                    /// empty wrapper; each entry is written as an item element inside the
                    /// tamamlayici_bilgi wrapper.
                    /// </summary>
                    [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
                    
                    public tamamlayici[] tamamlayici_bilgi;
                    
                    /// <summary>
                    /// Same nullable-wrapper rule as tamamlayici_bilgi; each tcgbacmakapatma entry
                    /// carries its own Kapatilan_kalem_no and Kapatilan_miktar, which default to
                    /// zero like the amounts here.
                    /// </summary>
                    [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
                    
                    public tcgbacmakapatma[] tcgbacmakapatma_bilgi;
                    
                    /// <summary>
                    /// Nothing in this class checks the format or length of this or any other
                    /// string, so callers must supply values already in the form the receiver
                    /// expects.
                    /// </summary>
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Gtip;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Imalatci_firma_bilgisi;
                    
                    /// <summary>
                    /// Starts at 0; because it is a plain int, a line whose sequence number was
                    /// never set looks the same as one numbered 0.
                    /// </summary>
                    public int Kalem_sira_no = 0;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Mensei_ulke;
                    
                    /// <summary>
                    /// Decimal keeps exact digits, so 12.345m stays 12.345 with no binary rounding;
                    /// no relation between Brut_agirlik and Net_agirlik is enforced.
                    /// </summary>
                    public decimal Brut_agirlik = 0m;
                    
                    public decimal Net_agirlik = 0m;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Tamamlayici_olcu_birimi;
                    
                    public decimal Istatistiki_miktar = 0m;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Uluslararasi_anlasma;
                    
                    /// <summary>
                    /// Each Algilama_birimi_N string pairs with the Algilama_miktari_N decimal of
                    /// the same N; the three pairs are independent, so a unit can be null while its
                    /// amount is 0.
                    /// </summary>
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Algilama_birimi_1;
                    
                    public decimal Algilama_miktari_1 = 0m;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Algilama_birimi_2;
                    
                    public decimal Algilama_miktari_2 = 0m;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Muafiyetler_1;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Muafiyetler_2;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Muafiyetler_3;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Algilama_birimi_3;
                    
                    public decimal Algilama_miktari_3 = 0m;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Teslim_sekli;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Ek_kod;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Ozellik;
                    
                    /// <summary>
                    /// Money amounts are paired with a separate currency string (Fatura_miktari
                    /// with Fatura_miktarinin_dovizi, Navlun_miktari with Navlun_miktarinin_dovizi,
                    /// and so on); the class does no conversion, so adding amounts across lines
                    /// only makes sense when those strings match.
                    /// </summary>
                    public decimal Fatura_miktari = 0m;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Fatura_miktarinin_dovizi;
                    
                    /// <summary>
                    /// Sinir_gecis_ucreti and Istatistiki_kiymet have no paired currency field of
                    /// their own.
                    /// </summary>
                    public decimal Sinir_gecis_ucreti = 0m;
                    
                    public decimal Navlun_miktari = 0m;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Navlun_miktarinin_dovizi;
                    
                    public decimal Istatistiki_kiymet = 0m;
                    
                    public decimal Sigorta_miktari = 0m;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Sigorta_miktarinin_dovizi;
                    
                    public decimal Yurt_disi_harcamalar_miktari = 0m;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Yurt_disi_harcamalar_miktarinin_dovizi;
                    
                    public decimal Yurt_ici_harcamalar = 0m;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Yurt_ici_harcamalar_dovizi;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Tarifedeki_tanimi;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Ticari_tanimi;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Marka;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Numara;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Cinsi;
                    
                    /// <summary>
                    /// Adedi is decimal rather than int, so a fractional count such as 2.5 passes
                    /// through unchanged.
                    /// </summary>
                    public decimal Adedi = 0m;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Miktar_birimi;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Mahrece_iade;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Ikincil_islem;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Satir_no; 
                    
                    public decimal Miktar = 0m;
                    
                    /// <summary>
                    /// Kdv_orani is carried as text, not a number, so no arithmetic is done on it
                    /// here.
                    /// </summary>
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Kdv_orani;
                    
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                    
                    public string Kullanilmis_esya; 
        /// <summary>
        /// Reordering fields in this class can change the order of elements in the serialized XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Aciklama_44;
        	//Delphi destructor Free equivalent.
        	//Please note that C# classes use a "Finalize" method
        	//instead, which is non-deterministic.
        	public void Free() {
        		// The object is handed to TObjectHelper; this method adds no logic of its own.
        		TObjectHelper.Free(this);
        	}

        	//Delphi RTTI method ClassType
        	[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        	public __na21253d601aa31a4612b438b ClassType() {
        		return TObjectHelper.ClassType(this);
        	}

        	//Delphi RTTI method ClassName
        	[TMethod(0x00000004)]
        	public static string ClassName(MetaClass Self) {
        		// Static and taking a MetaClass instead of using this, so the answer is for
        		// whatever class Self stands for, not necessarily kalem; the same holds for the
        		// other static helpers below.
        		return TObjectHelper.ClassName(Self);
        	}

        	//Delphi RTTI method ClassNameIs
        	[TMethod(0x00000004)]
        	public static bool ClassNameIs(MetaClass Self, string Name) {
        		// How Name is compared is decided in TObjectHelper, not here.
        		return TObjectHelper.ClassNameIs(Self, Name);
        	}

        	//Delphi RTTI method ClassParent
        	[TMethod(0x00000004)]
        	[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        	public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
        		return TObjectHelper.ClassParent(Self);
        	}

        	//Delphi RTTI method ClassInfo
        	[TMethod(0x00000004)]
        	public static Type ClassInfo(MetaClass Self) {
        		return TObjectHelper.ClassInfo(Self);
        	}

        	//Delphi RTTI method InheritsFrom
        	[TMethod(0x00000004)]
        	public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
        		return TObjectHelper.InheritsFrom(Self, AClass);
        	}

        	//Delphi RTTI method MethodAddress
        	[TMethod(0x00000004)]
        	public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, string AName) {
        		return TObjectHelper.MethodAddress(Self, AName);
        	}

        	//Delphi RTTI method MethodName
        	[TMethod(0x00000004)]
        	public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
        		return TObjectHelper.MethodName(Self, ACode);
        	}

        	//Delphi RTTI method FieldAddress
        	public object FieldAddress(string AName) {
        		// The lookup by name goes through TObjectHelper; the result is typed object, so
        		// callers must cast it.
        		return TObjectHelper.FieldAddress(this, AName);
        	}

        	//Sends a Delphi message to this object
        	public void Dispatch(ref object Message) {
        		// Message is passed by ref so the helper may replace it; read it again after the
        		// call.
        		TObjectHelper.Dispatch(this, ref Message);
        	}

        	//Enforce onetime execution of the class constructor
        	static kalem() {
        		// The runtime runs a type initializer at most once, so Units.TestKontrol is
        		// initialized only on the first such call, even though Dokuman, Soru_Cevap, Vergi,
        		// tamamlayici and tcgbacmakapatma make the same call.
        		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.TestKontrol).TypeHandle);
        	}

        	//Default constructor
        	public kalem() {
        	}
}

}
