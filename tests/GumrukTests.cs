using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Borland.Vcl;
using Borland.Vcl.SqlServer;
using Xunit;
using WinForms = System.Windows.Forms;

namespace PelvaLor.Tests
{
    /// <summary>The customs stand-in, started on the loopback port that tests/xunit.console.exe.config names.</summary>
    public sealed class GumrukServisi : IDisposable
    {
        private Process FServis;

        public GumrukServisi()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GumrukServis.exe");
            for (int deneme = 1; ; deneme++)
            {
                // The path is quoted so a folder with spaces reaches mono as one argument.
                FServis = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 127.0.0.1:48081") { UseShellExecute = false, RedirectStandardOutput = true });
                string satir = FServis.StandardOutput.ReadLine();
                if (satir != null || deneme == 40)
                {
                    Assert.Equal("listening 127.0.0.1:48081", satir);
                    return;
                }
                // The port is still held by an earlier run's closed connections: wait and try again.
                FServis.WaitForExit();
                System.Threading.Thread.Sleep(2000);
            }
        }

        public void Dispose()
        {
            FServis.Kill();
            FServis.WaitForExit();
        }
    }

    /// <summary>The send and receive cycle and the deletion of a temporary number, behind the
    /// licence gate, against the customs stand-in.</summary>
    public class GumrukTests : BehindTheGate, IClassFixture<GumrukServisi>
    {
        /// <summary>
        /// A direct handle on DM1.ImpexDB's catalog, opened from its connection string, so rows are
        /// written without the program's datasets.
        /// </summary>
        private readonly SqlCatalog FKatalog;

        public GumrukTests(GumrukServisi AServis)
        {
            // The catalog's own queue rows are set aside (30, which the pass leaves alone).
            FKatalog = SqlCatalog.Open(DM1.ImpexDB.ConnectionString);
            SqlResult kuyruk = FKatalog.Execute("select * from WSMESAJQUE", null);
            foreach (int satir in kuyruk.RowIds)
                FKatalog.Update("WSMESAJQUE", satir, new Dictionary<string, object> { { "WSMQSTATU", 30 } });
            // A 60 s answer interval, on which the timer test's tick counts rest.
            frmMain.EditCevapKontrolSure.Text = "60";
        }

        /// <summary>
        /// Written without an XML declaration so the text can sit inside another element, as
        /// GeciciTescil puts it.
        /// </summary>
        private static string Xml(object ANesne)
        {
            StringWriter metin = new StringWriter();
            using (XmlWriter yazici = XmlWriter.Create(metin, new XmlWriterSettings { OmitXmlDeclaration = true }))
                new XmlSerializer(ANesne.GetType()).Serialize(yazici, ANesne);
            return metin.ToString();
        }

        private static string Beyanname(string AGtip)
        {
            return Xml(new gumruk6.BeyannameBilgi { GUMRUK = "340100", Kalemler = new[] { new gumruk6.kalem { Kalem_sira_no = 1, Gtip = AGtip } } });
        }

        // Queues a message as Impex does: its WSMESAJ row and its WSMESAJQUE row.
        private int Kuyruga(int ATipi, int AStatu, string AXml, string AImzali = null, string ASifre = "sifre")
        {
            // WSMESAJ is written first because its new id goes into the queue row's WSMQWSMESAJID;
            // the reference is REF plus the type, so type 3 is REF3.
            object mesajId, kuyrukId;
            FKatalog.Insert("WSMESAJ", new Dictionary<string, object> { { "WSTIPI", ATipi }, { "WSREFID", "REF" + ATipi }, { "WSEDIKODU", "EDI1" }, { "WSPASSWORD", ASifre }, { "WSSTATU", AStatu }, { "WSMESAJXML", AXml }, { "WSIMZALANMISXML", AImzali } }, out mesajId);
            FKatalog.Insert("WSMESAJQUE", new Dictionary<string, object> { { "WSMQWSMESAJID", mesajId }, { "WSMQREFID", "REF" + ATipi }, { "WSMQSTATU", AStatu }, { "WSMQTIPI", ATipi } }, out kuyrukId);
            return (int)kuyrukId;
        }

        /// <summary>
        /// Reads the table afresh on each call, so every check sees what the last pass wrote.
        /// </summary>
        private static Dictionary<string, object> Kuyruk(int AId) { return Rows("WSMESAJQUE").Single(r => (int)r["WSMESAJQUEID"] == AId); }

        private static Dictionary<string, object> Mesaj(int AKuyrukId) { return Rows("WSMESAJ").Single(r => (int)r["WSMESAJID"] == (int)Kuyruk(AKuyrukId)["WSMQWSMESAJID"]); }

        // The three passes a message takes to its answer: GUID (16), İşlem text (17), answer (20).
        private void UcGecis(params int[] AKuyruk)
        {
            // First pass: each message is sent and gets status 16 and a GUID, copied into its
            // WSMESAJ row.
            frmMain.BitBtn2Click(frmMain.BitBtn2);
            foreach (int id in AKuyruk)
            {
                Assert.Equal(16, Kuyruk(id)["WSMQSTATU"]);
                Assert.NotEqual("", Kuyruk(id)["WSMQGUID"]);
                Assert.Equal(Kuyruk(id)["WSMQGUID"], Mesaj(id)["WSGUID"]);
            }
            frmMain.BitBtn2Click(frmMain.BitBtn2);
            foreach (int id in AKuyruk) Assert.Equal(17, Mesaj(id)["WSSTATU"]);
            // Third pass: the answer is taken, the queue row reaches 20, WSMCALINDI is set and the
            // answer type equals the queue type.
            frmMain.BitBtn2Click(frmMain.BitBtn2);
            foreach (int id in AKuyruk)
            {
                Assert.Equal(20, Kuyruk(id)["WSMQSTATU"]);
                Assert.Equal(true, Mesaj(id)["WSMCALINDI"]);
                Assert.Equal(Kuyruk(id)["WSMQTIPI"], Mesaj(id)["WSMCCEVAPTIPI"]);
            }
        }

        private static string Cevap(int AKuyrukId, string AAlan)
        {
            XmlDocument cevap = new XmlDocument();
            cevap.LoadXml((string)Mesaj(AKuyrukId)["WSMCGELENXML"]);
            // The first element of that name anywhere in the answer; Hat/Hat picks a Hat element
            // inside a Hat element.
            return cevap.SelectSingleNode("//" + AAlan).InnerText;
        }

        private int GeciciTescil()
        {
            // Type 1 is queued at 12 with only signed XML, the declaration wrapped in Imzali.
            return Kuyruga(1, 12, null, "<Beyanname><Imzali>" + Beyanname("847130000000") + "</Imzali></Beyanname>");
        }

        [Fact]
        public void EachMessageTypeGoesFromTheQueueToItsAnswer()
        {
            int kontrol = Kuyruga(0, 10, Beyanname("847130000000"));
            int gecici = GeciciTescil();
            UcGecis(kontrol, gecici);
            Assert.Equal("847130000000", Cevap(kontrol, "Gtip"));
            // The temporary number from the type 1 answer holds a P and feeds the type 2 message,
            // whose answer gives the registered number for the type 3 query.
            string geciciNo = Cevap(gecici, "Beyanname_no");
            Assert.Contains("P", geciciNo);

            int onay = Kuyruga(2, 10, Xml(new gumruk4.registerBilgi { BeyannameNO = geciciNo, KullaniciKodu = "EDI1" }));
            UcGecis(onay);
            string tescilNo = Cevap(onay, "Beyanname_no");
            Assert.Equal(geciciNo, Cevap(onay, "Gecici_beyanname_no"));

            int hat = Kuyruga(3, 10, Xml(new gumruk5.hatBilgi { Beyanname_no = tescilNo, Kullanici_kodu = "EDI1" }));
            UcGecis(hat);
            Assert.Equal("YESIL", Cevap(hat, "Hat/Hat"));
            Assert.Equal("0", frmMain.EditGidecekSayisi.Text);
            Assert.Contains("SONUÇ GELDİ", frmMain.Konsol1.Lines.Text);
        }

        [Fact]
        public void ARefusedAndAnUnreadableMessageEndAt21WithTheirReason()
        {
            // An empty password, XML cut off, and a valid message showing the two failures do not
            // stop the pass.
            int sifresiz = Kuyruga(0, 10, Beyanname("847130000000"), null, "");
            int bozuk = Kuyruga(3, 10, "<hatBilgi");
            int gecerli = Kuyruga(0, 10, Beyanname("847130000000"));
            frmMain.BitBtn2Click(frmMain.BitBtn2);
            foreach (int id in new[] { sifresiz, bozuk })
            {
                Assert.Equal(21, Kuyruk(id)["WSMQSTATU"]);
                Assert.Equal(21, Mesaj(id)["WSSTATU"]);
                Assert.NotEqual("", Mesaj(id)["WSGONDERIMSONUCMESAJI"]);
            }
            Assert.Equal(16, Kuyruk(gecerli)["WSMQSTATU"]);
            Assert.Contains("HATA: MESAJ GÖNDERİLEMEDİ. REFERANS: REF3", frmMain.Konsol1.Lines.Text);
            WinForms.RichTextBox konsol = (WinForms.RichTextBox)frmMain.Konsol1.Control;
            // HATA, the error line's first four characters, is selected to read its colour, whose
            // red channel is 255.
            konsol.Select(konsol.Text.IndexOf("HATA: MESAJ"), 4);
            Assert.Equal(255, konsol.SelectionColor.R);
        }

        /// <summary>
        /// The cycle sets WTRANSPROC to 1 while running and back to 0 when it ends.
        /// </summary>
        private static object Proc() { return Rows("PELVALOR").Single()["WTRANSPROC"]; }

        [Fact]
        public void TheTimerSendsWhileTheCycleRunsAndEndsItAfterItsTicks()
        {
            int id = Kuyruga(0, 10, Beyanname("847130000000"));
            frmMain.SetActiveSettings();
            // With no cycle running the tick only counts: the row stays at 10 and shows as one to
            // send.
            frmMain.TimerGonderAlTimer(frmMain.TimerGonderAl);
            Assert.Equal(10, Kuyruk(id)["WSMQSTATU"]);
            Assert.Equal("1", frmMain.EditGidecekSayisi.Text);

            frmMain.BitBtn2Click(frmMain.BitBtn2);
            Assert.Equal(1, Proc());
            Assert.Equal(1, frmMain.ProgressBar1.Position);
            // One tick a cycle with a 60 s interval: the tick ends the cycle and, with WTRANSPROC
            // back at 0, only counts.
            frmMain.TimerGonderAlTimer(frmMain.TimerGonderAl);
            Assert.Equal(0, Proc());
            Assert.Equal(0, frmMain.ProgressBar1.Position);
            Assert.Equal(16, Kuyruk(id)["WSMQSTATU"]);
            Assert.Equal("1", frmMain.EditGUIDAlinacak.Text);

            // WTRANSPROC set to 1 in the table makes the next tick run a pass, taking the row from
            // 16 to 17.
            FKatalog.Update("PELVALOR", FKatalog.Execute("select * from PELVALOR", null).RowIds[0], new Dictionary<string, object> { { "WTRANSPROC", 1 } });
            frmMain.TimerGonderAlTimer(frmMain.TimerGonderAl);
            Assert.Equal(17, Kuyruk(id)["WSMQSTATU"]);

            // Passes that are no tick (a click, an MSJ notice) can outnumber the cycle's ticks: the
            // next tick still ends it, and the pass after that starts a new one.
            frmMain.BitBtn2Click(frmMain.BitBtn2);
            frmMain.BitBtn2Click(frmMain.BitBtn2);
            frmMain.TimerGonderAlTimer(frmMain.TimerGonderAl);
            Assert.Equal(0, Proc());
            Assert.Equal(0, frmMain.ProgressBar1.Position);
            Assert.Equal(TColor.clBtnFace, frmMain.Panel6.Color);
            frmMain.BitBtn2Click(frmMain.BitBtn2);
            Assert.Equal(1, Proc());
            Assert.Equal(TColor.clYellow, frmMain.Panel6.Color);

            // An interval that is no whole number above 0 counts as none: five ticks a cycle.
            foreach (string sure in new[] { "0", "-5", "abc" })
            {
                frmMain.EditCevapKontrolSure.Text = sure;
                frmMain.TimerGonderAlTimer(frmMain.TimerGonderAl);
                Assert.Equal(5, frmMain.ProgressBar1.Max);
            }
        }

        // Sends a datagram to frmMain's UDP port and lets the message loop run for a while.
        private void Bildir(string AMetin)
        {
            IdUDPClient.TIdUDPClient istemci = new IdUDPClient.TIdUDPClient(null);
            istemci.Active = true;
            // Encrypted with Kripto.Scrypt under DM1.Anahtar and sent to port 48082, the one the
            // notice test opens.
            istemci.Send("127.0.0.1", 48082, Kripto.Units.Kripto.Scrypt(AMetin, DM1.Anahtar, true));
            istemci.Free();
            // About 1.5 s of pumping, 30 rounds of 50 ms, so events delivered through the message
            // loop run before the caller checks rows.
            for (int i = 0; i < 30; i++) { WinForms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }

        [Fact]
        public void AnMsjNoticeStartsAPassAndAnyOtherDatagramIsIgnored()
        {
            int id = Kuyruga(0, 10, Beyanname("847130000000"));
            frmMain.IdUDPServer1.DefaultPort = 48082;
            frmMain.IdUDPServer1.Active = true;
            // A datagram other than an MSJ notice leaves the row at 10; the MSJ notice below runs
            // a pass.
            Bildir("KYM");
            Assert.Equal(10, Kuyruk(id)["WSMQSTATU"]);
            Bildir("MSJ:12");
            Assert.Equal(16, Kuyruk(id)["WSMQSTATU"]);
            frmMain.IdUDPServer1.Active = false;
        }

        // Deletes through the program's menu item, the number typed into the window.
        private void Sil(string ANumara)
        {
            // Fills the number, EDI1 and sifre, the code and default password Kuyruga queues
            // under, and confirms; the menu handler opens the window modally.
            Every(() =>
            {
                formGeciciSil.TfrmGeciciSil pencere = formGeciciSil.Units.formGeciciSil.frmGeciciSil;
                if (pencere == null || !pencere.Showing) return false;
                pencere.Edit1.Text = ANumara;
                pencere.Edit2.Text = "EDI1";
                pencere.Edit3.Text = "sifre";
                pencere.BitBtn1Click(pencere.BitBtn1);
                return true;
            });
            frmMain.lemdeKalmGeiciTescilNoSil1Click(frmMain.lemdeKalmGeiciTescilNoSil1);
        }

        [Fact]
        public void AStuckTemporaryNumberIsDeletedAndOneWithoutPOrLIsNotSent()
        {
            int gecici = GeciciTescil();
            UcGecis(gecici);
            string geciciNo = Cevap(gecici, "Beyanname_no");
            Sil(geciciNo);
            Assert.Contains("SONUÇ: " + geciciNo + " numaralı işlemde kalmış geçici tescil silindi.", frmMain.Konsol1.Lines.Text);

            // The zero count below shows this empties the console, so the second deletion, of a
            // number with neither P nor L, writes nothing.
            frmMain.BitBtn5Click(frmMain.BitBtn5);
            Sil("34010026T000001");
            Assert.Equal(0, frmMain.Konsol1.Lines.Count);
        }
    }
}
