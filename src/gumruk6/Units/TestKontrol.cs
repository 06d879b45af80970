/*
 * Its class constructor initializes the Delphi System unit and then calls the empty
 * EnsureControlTestInitialized. The private ControlTestState holds the test control port and its
 * record types.
 */
namespace gumruk6.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System.Runtime.CompilerServices;

    public sealed class TestKontrol
    {
        static TestKontrol()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            EnsureControlTestInitialized();
        }

        /// <summary>
        /// Empty; calling it only ensures that the class constructor above has run.
        /// </summary>
        public static void EnsureControlTestInitialized()
        {
        }

        /// <summary>
        /// Holds the same field set as ControlState in gumruk.Units.Kontrol, differing only in the
        /// port type. Eleven record types appear both singly and as arrays, while TGelen and
        /// BeyannameBilgi appear only singly.
        /// </summary>
        private sealed class ControlTestState
        {
            private Gumruk_Biztalk_EImzaTescil_TestKontrol_TestKontrolTalepPort Gumruk_Biztalk_EImzaTescil_TestKontrol_TestKontrolTalepPort;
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
