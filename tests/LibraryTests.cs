/*
 * Checks library units through xUnit: a keyed Scrypt round trip, MD5 digests, the colon-separated
 * Key Manager answer and the number and star parsers in fonksiyonlar, and the XML DOM vendor list
 * with its CLR entity and notation wrappers. Only the registration test touches the shared
 * DOMVendors list, which it fills by running the ClrXmlDom static constructor. The list test
 * builds its own TDOMVendorList, so the two tests do not depend on each other's order.
 */
using System;
using System.Xml;
using Borland.Vcl;
using Xunit;

namespace PelvaLor.Tests
{
    public class KriptoTests
    {
        [Fact]
        public void EncryptedTextDecryptsToItselfOnlyWithItsKey()
        {
            // Scrypt encrypts when its third argument is true and decrypts when it is false, as
            // the round trip on the next two lines shows.
            string sifreli = Kripto.Units.Kripto.Scrypt("DATABASE SERVER NEREDE?:makine:", "55555", true);
            Assert.NotEqual("DATABASE SERVER NEREDE?:makine:", sifreli);
            Assert.Equal("DATABASE SERVER NEREDE?:makine:", Kripto.Units.Kripto.Scrypt(sifreli, "55555", false));
            // Decrypting with any key other than "55555" must not give back the plain text.
            Assert.NotEqual("DATABASE SERVER NEREDE?:makine:", Kripto.Units.Kripto.Scrypt(sifreli, "ZAAPP", false));
        }
    }

    public class Md5Tests
    {
        [Theory]
        [InlineData("abc", "900150983cd24fb0d6963f7d28e17f72")]
        // Eighty characters: the padding spills into a second block.
        [InlineData("12345678901234567890123456789012345678901234567890123456789012345678901234567890", "57edf4a22be3c955ac49da2e2107b67a")]
        public void DigestsAreTheStandardOnes(string metin, string ozet)
        {
            // The comparison ignores case, so the digest can come back as upper or lower case hex.
            Assert.Equal(ozet, MD_5.Units.Md5Hasher.MD5(metin), StringComparer.OrdinalIgnoreCase);
        }
    }

    public class FonksiyonlarTests
    {
        /// <summary>
        /// Fields are separated and ended by colons and counted from 1: SERVER is 1, IMPEX is 3,
        /// Istanbul is 9, the phone is 10 and the date is 11.
        /// </summary>
        private const string Cevap = "SERVER:SUNUCU:IMPEX:sa:gizli:FIRMA01:x:Ornek Ltd:Istanbul:0212 555 00 00:01.01.2030:";

        [Fact]
        public void KeyManagerAnswerIsSplitIntoItsColumns()
        {
            Assert.Equal("SERVER", fonksiyonlar.Units.fonksiyonlar.KolonGetir(Cevap, 1));
            Assert.Equal("IMPEX", fonksiyonlar.Units.fonksiyonlar.KolonGetir(Cevap, 3));
            Assert.Equal("Istanbul", fonksiyonlar.Units.fonksiyonlar.KolonGetir(Cevap, 9));
            Assert.Equal("0212 555 00 00", fonksiyonlar.Units.fonksiyonlar.TelefonGetir(Cevap));
            Assert.Equal("01.01.2030", fonksiyonlar.Units.fonksiyonlar.LisansTarihiGetir(Cevap));
        }

        [Fact]
        public void TextWithoutEnoughColonsGivesEmptyPhoneAndDate()
        {
            // "A:B:" has two fields and "AB:" has one, so neither has a tenth or eleventh field to
            // return.
            Assert.Equal("", fonksiyonlar.Units.fonksiyonlar.TelefonGetir("A:B:"));
            Assert.Equal("", fonksiyonlar.Units.fonksiyonlar.LisansTarihiGetir("AB:"));
        }

        [Fact]
        public void KarakterDuzeltTurnsAnsiTurkishLettersIntoUnicode()
        {
            // Each of the six Latin-1 code points is mapped to a Turkish letter, while '-' and 'a'
            // pass through unchanged.
            Assert.Equal("ğŞıĞİş-a", fonksiyonlar.Units.fonksiyonlar.KarakterDuzelt("\u00f0\u00de\u00fd\u00d0\u00dd\u00fe-a"));
        }

        [Fact]
        public void IsNumberAcceptsDigitsAndOneDecimalSeparator()
        {
            // The separator is read from SysUtils so the test passes under any culture.
            string ayirac = Borland.Vcl.Units.SysUtils.DecimalSeparator;
            Assert.True(fonksiyonlar.Units.fonksiyonlar.IsNumber("2456154" + ayirac + "5"));
            Assert.False(fonksiyonlar.Units.fonksiyonlar.IsNumber("1" + ayirac + "2" + ayirac + "3"));
            Assert.False(fonksiyonlar.Units.fonksiyonlar.IsNumber("12a"));
        }

        [Fact]
        public void AnAcReadsFirmDateAndValidityBetweenFourStars()
        {
            string firma = "", tarih = "2456000" + Borland.Vcl.Units.SysUtils.DecimalSeparator + "5";
            double gecerlilik = 0;
            bool gecerli = false;
            // The input has the shape *firm*number*flag*. The number between the second and third
            // stars is parsed into gecerlilik.
            Assert.True(fonksiyonlar.Units.fonksiyonlar.AnAc("*FIRMA01*" + tarih + "*0*", ref firma, ref gecerlilik, ref gecerli));
            Assert.Equal("FIRMA01", firma);
            Assert.Equal(2456000.5, gecerlilik);
            Assert.True(gecerli);
        }

        [Fact]
        public void AnAcRejectsAWrongShape()
        {
            string firma = "";
            double gecerlilik = 1;
            bool gecerli = true;
            // The last star is missing here. The outputs start at 1 and true so that the asserts
            // prove AnAc resets them to 0 and false.
            Assert.False(fonksiyonlar.Units.fonksiyonlar.AnAc("*FIRMA01*tarih*1", ref firma, ref gecerlilik, ref gecerli));
            Assert.Equal(0, gecerlilik);
            Assert.False(gecerli);
        }
    }

    public class XmlDomTests
    {
        /// <summary>
        /// This is the smallest vendor the list can hold. The list finds vendors by Description,
        /// and DOMImplementation returns null because no list test calls it.
        /// </summary>
        private class DenemeVendor : TDOMVendor
        {
            private readonly string FAd;
            public DenemeVendor(string AAd) { FAd = AAd; }
            public override string Description() { return FAd; }
            public override IDOMImplementation DOMImplementation() { return null; }
        }

        [Fact]
        public void ClrXmlVendorIsRegisteredWhenItsUnitInitialises()
        {
            // The CLR vendor only enters DOMVendors when this static constructor runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
            TDOMVendor vendor = Borland.Vcl.Units.XmlDom.DOMVendors.Find("CLRXML");
            Assert.IsType<TCLRDOMImplementationFactory>(vendor);
            Assert.IsType<TCLRDOMImplementation>(vendor.DOMImplementation());
            Assert.Throws<Exception>(() => Borland.Vcl.Units.XmlDom.DOMVendors.Add(new TCLRDOMImplementationFactory()));
            Assert.Same(vendor, Borland.Vcl.Units.XmlDom.DOMVendors.Find("CLRXML"));
        }

        [Fact]
        public void VendorListAddsFindsAndRemoves()
        {
            TDOMVendorList liste = new TDOMVendorList();
            DenemeVendor a = new DenemeVendor("A"), b = new DenemeVendor("B"), c = new DenemeVendor("C");
            Assert.Equal(0, liste.Count());
            liste.Add(a);
            liste.Add(b);
            liste.Add(c);
            Assert.Same(b, liste.Find("B"));
            Assert.Null(liste.Find("D"));
            liste.Remove(b);
            Assert.Equal(2, liste.Count());
            // Removing b moves c up to index 1.
            Assert.Same(c, liste[1]);
            // Removal matches by reference, so a new vendor with the same name removes nothing.
            liste.Remove(new DenemeVendor("C"));
            Assert.Equal(2, liste.Count());
            liste.Remove(a);
            liste.Remove(c);
            Assert.Equal(0, liste.Count());
        }

        private static XmlDocument DtdliBelge()
        {
            XmlDocument belge = new XmlDocument();
            // With no resolver, the DTD's system identifiers are never fetched while the internal
            // subset is parsed.
            belge.XmlResolver = null;
            belge.LoadXml("<!DOCTYPE kok [<!NOTATION gif PUBLIC \"-//GIF\" \"gif.exe\"><!ENTITY logo SYSTEM \"logo.gif\" NDATA gif><!ENTITY ad \"PelvaLor\">]><kok><a/></kok>");
            return belge;
        }

        [Fact]
        public void EntityAndNotationWrappersReadTheirClrNodes()
        {
            XmlDocument belge = DtdliBelge();
            TCLRDOMEntity logo = new TCLRDOMEntity(belge.DocumentType.Entities.GetNamedItem("logo"));
            Assert.Equal("gif", logo.CLREntity.NotationName);
            Assert.Equal("logo.gif", logo.CLREntity.SystemId);
            TCLRDOMNotation gif = new TCLRDOMNotation(belge.DocumentType.Notations.GetNamedItem("gif"));
            Assert.Equal("-//GIF", gif.CLRNotation.PublicId);
            // ad is a parsed entity with replacement text, so its node has a text child.
            Assert.True(((IDOMNode)new TCLRDOMEntity(belge.DocumentType.Entities.GetNamedItem("ad"))).hasChildNodes());
            // CLREntity casts the wrapped node, so wrapping an element makes the property throw.
            Assert.Throws<InvalidCastException>(() => new TCLRDOMEntity(belge.DocumentElement).CLREntity);
        }
    }
}
