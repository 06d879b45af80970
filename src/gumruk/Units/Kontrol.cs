/*
 * Its class constructor initializes the Delphi System unit and then calls the empty
 * EnsureInitialized. The private ControlState holds the Kontrol port type and its record types.
 */
namespace gumruk.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System.Runtime.CompilerServices;

    public sealed class Kontrol
    {
        static Kontrol()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            EnsureInitialized();
        }

        /// <summary>
        /// Empty; calling it only ensures that the class constructor has run.
        /// </summary>
        public static void EnsureInitialized()
        {
        }

        /// <summary>
        /// Besides the port and the single TGelen and BeyannameBilgi fields, each of the other
        /// eleven types appears twice, once as a single value and once as an array.
        /// ControlTestState in gumruk6 holds the same set with the test port.
        /// </summary>
        private sealed class ControlState
        {
            private Gumruk_Biztalk_EImzaTescil_Kontrol_KontrolTalepPort Gumruk_Biztalk_EImzaTescil_Kontrol_KontrolTalepPort;
            private TGelen TGelen;
            private firma[] TArrayOffirma;
            private Teminat[] TArrayOfTeminat;
            private Ozetbeyan[] TArrayOfOzetbeyan;
            private kalem[] TArrayOfkalem;
            private Soru_Cevap[] TArrayOfSoru_Cevap;
            private Dokuman[] TArrayOfDokuman;
            private Vergi[] TArrayOfVergi;
            private BeyannameBilgi BeyannameBilgi;
            private firma firma;
            private Vergi Vergi;
            private Dokuman Dokuman;
            private Soru_Cevap Soru_Cevap;
            private tcgbacmakapatma tcgbacmakapatma;
            private tamamlayici tamamlayici;
            private tamamlayici[] TArrayOftamamlayici;
            private tcgbacmakapatma[] TArrayOftcgbacmakapatma;
            private kalem kalem;
            private tasimasatirlari tasimasatirlari;
            private tasimasatirlari[] TArrayOftasimasatirlari;
            private tasimasenetleri tasimasenetleri;
            private tasimasenetleri[] TArrayOftasimasenetleri;
            private Ozetbeyan Ozetbeyan;
            private Teminat Teminat;
        }
    }
}
