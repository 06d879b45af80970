/*
 * Drives frmMain's handlers directly on the fixture BehindTheGate builds for each test, then
 * checks the edits, labels and datasets they change and the rows they leave in the copied catalog,
 * read back through Rows. A handler that opens a modal window or dialog blocks until that window
 * closes, so such a test first schedules its answer with Every, which polls on the modal loop
 * until the window shows, and wraps the click in Messages where message boxes must be read and
 * dismissed. ColumnSize reads column widths through DM1.IMQuery for the checks on fonksiyonlar's
 * schema helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Borland.Vcl;
using DataModule1;
using formMain;
using formMesajGoster;
using Xunit;
using WinForms = System.Windows.Forms;

namespace PelvaLor.Tests
{
    /// <summary>The work on the Impex database, behind the licence gate.</summary>
    public class DataTests : BehindTheGate
    {
        [Fact]
        public void TazeleCountsTheQueueByStatusGroup()
        {
            // The catalog's queue holds one row of each of 10, 11, 12, 15, 16, 17, 18, 19, 20, 21, 30.
            frmMain.azele1.OnClick(frmMain.azele1);
            // The edits are read as to send, GUID to take and answer to take; the expected 3, 1
            // and 3 rest on the catalog's fixed queue, so changing its rows changes them.
            Assert.Equal(new[] { "3", "1", "3" }, new[] { frmMain.EditGidecekSayisi.Text, frmMain.EditGUIDAlinacak.Text, frmMain.EditCevapAlinacak.Text });
            Assert.False(DM1.DsWsMesajQue.Active);
        }

        [Fact]
        public void DegistirReadsTheSettingsAndKaydetWritesThemAsOneRow()
        {
            // No row yet: Değiştir leaves the fields as they are and opens them.
            frmMain.EditCevapKontrolSure.Text = "20";
            // BitBtn9 is Değiştir: with no WSSETTINGS row it keeps the typed 20 and only enables
            // the fields, as EditProxyIP shows.
            frmMain.BitBtn9.OnClick(frmMain.BitBtn9);
            Assert.True(frmMain.EditProxyIP.Enabled);
            Assert.Equal("20", frmMain.EditCevapKontrolSure.Text);

            frmMain.CheckBox1.Checked = true;
            frmMain.CheckBox2.Checked = true;
            frmMain.EditProxyIP.Text = "127.0.0.1";
            frmMain.EditProxyPort.Text = "8080";
            // BitBtn10 is Kaydet: it disables the fields again and inserts exactly one WSSETTINGS
            // row when none exists.
            frmMain.BitBtn10.OnClick(frmMain.BitBtn10);
            Assert.False(frmMain.EditProxyIP.Enabled);
            Dictionary<string, object> row = Assert.Single(Rows("WSSETTINGS"));
            // Texts are stored typed: 20 and 8080 come back as integers, the check boxes as
            // booleans.
            Assert.Equal(new object[] { true, 20, true, "127.0.0.1", 8080 },
                new[] { row["WSSOTOMATIKGONDERIM"], row["WSSCEVAPKONTROLSURESI"], row["WSSPROXYKULLANILACAK"], row["WSSPROXYIP"], row["WSSPROXYPORT"] });

            // The second Kaydet edits that row; an empty number is stored as NULL.
            frmMain.CheckBox2.Checked = false;
            frmMain.EditProxyPort.Text = "";
            frmMain.BitBtn10.OnClick(frmMain.BitBtn10);
            row = Assert.Single(Rows("WSSETTINGS"));
            Assert.Equal(false, row["WSSPROXYKULLANILACAK"]);
            Assert.Null(row["WSSPROXYPORT"]);

            // Değiştir on a fresh screen reads the row back.
            frmMain.CheckBox1.Checked = false;
            // Chained assignment puts x in all three edits, so every value read back below must
            // come from the stored row.
            frmMain.EditCevapKontrolSure.Text = frmMain.EditProxyIP.Text = frmMain.EditProxyPort.Text = "x";
            frmMain.BitBtn9.OnClick(frmMain.BitBtn9);
            Assert.True(frmMain.CheckBox1.Checked);
            Assert.False(frmMain.CheckBox2.Checked);
            Assert.Equal(new[] { "20", "127.0.0.1", "" }, new[] { frmMain.EditCevapKontrolSure.Text, frmMain.EditProxyIP.Text, frmMain.EditProxyPort.Text });
        }

        [Fact]
        public void SetActiveSettingsAddsThePelvaLorRowOnceThenEditsIt()
        {
            frmMain.EditIP.Text = "127.0.0.1";
            frmMain.IdUDPServer1.DefaultPort = 40410;
            // The first call inserts the PELVALOR row with WTRANSID 1, the IP from EditIP and the
            // port from IdUDPServer1.DefaultPort.
            frmMain.SetActiveSettings();
            // Stopped after each call so that no tick can start a pass while the row is read back.
            frmMain.TimerGonderAl.Enabled = false;
            Dictionary<string, object> row = Assert.Single(Rows("PELVALOR"));
            Assert.Equal(new object[] { 1, "127.0.0.1", 40410 }, new[] { row["WTRANSID"], row["WTRANSIP"], row["WTRANSIPPORT"] });

            frmMain.IdUDPServer1.DefaultPort = 40411;
            frmMain.SetActiveSettings();
            // The second call updates the same row, keeping WTRANSID 1 and taking port 40411, and
            // leaves the interval at 15000 ms.
            Assert.Equal(15000, frmMain.TimerGonderAl.Interval);
            frmMain.TimerGonderAl.Enabled = false;
            row = Assert.Single(Rows("PELVALOR"));
            Assert.Equal(new object[] { 1, 40411 }, new[] { row["WTRANSID"], row["WTRANSIPPORT"] });
        }

        // Loads a licence file through Lisans yükle: the open dialog is answered with the file.
        private List<string> LisansYukle(string AText)
        {
            string file = Path.Combine(Path.GetTempPath(), "pelvalor-deneme.wtk");
            File.WriteAllText(file, AText);
            frmMain.OpenDialog1.FileName = file;
            // Scheduled before the click, because the click blocks in the dialog's modal loop; the
            // action returns false, and so keeps polling, until a visible form has an Open button.
            Every(() =>
            {
                // Every visible form's whole control tree is searched, as the button can sit in
                // nested containers; the & mnemonic marker is stripped before the match.
                WinForms.Button open = WinForms.Application.OpenForms.Cast<WinForms.Form>().Where(f => f.Visible).SelectMany(Descendants)
                    .OfType<WinForms.Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                if (open == null) return false;
                open.PerformClick();
                return true;
            });
            // Any message box the load shows is read and closed, and those texts are the result.
            try { return Messages(() => frmMain.BitBtn11.OnClick(frmMain.BitBtn11)); }
            finally { File.Delete(file); }
        }

        private static IEnumerable<WinForms.Control> Descendants(WinForms.Control AControl)
        {
            // Depth-first, parents before children: a form holding a panel with a button yields
            // the panel, then the button, then the form's next child.
            foreach (WinForms.Control child in AControl.Controls)
            {
                yield return child;
                foreach (WinForms.Control grandChild in Descendants(child)) yield return grandChild;
            }
        }

        [Fact]
        public void ALicenceFileWithoutItsHeaderIsRefused()
        {
            // The first line is LISANS, not the WTRANSKEY header the next test's files begin with,
            // so the file is refused with one message and nothing is stored.
            List<string> messages = LisansYukle("LISANS\nBIR-SATIR\n");
            Assert.Equal(new[] { "Geçersiz lisans dosyası!" }, messages);
            Assert.Empty(Rows("PELVALOR"));
        }

        [Fact]
        public void AMadeUpKeyIsStoredAndLeavesTheProgramInDemoMode()
        {
            // A made-up line, not a key: it is kept as read and the demo checks run as written.
            // The window is on the screen, as when the button is pressed.
            frmMain.Show();
            LisansYukle("WTRANSKEY\nBU-SATIR-BIR-ANAHTAR-DEGIL\n");
            Dictionary<string, object> row = Assert.Single(Rows("PELVALOR"));
            Assert.Equal("BU-SATIR-BIR-ANAHTAR-DEGIL", row["WTRANSKEY"]);
            // As the stored line is no real key, DM1 turns to demo mode, LabelLisans shows and the
            // validity caption reads Lisans Yok.
            Assert.True(DM1.ProgramDemo);
            Assert.True(frmMain.LabelLisans.Visible);
            Assert.Equal("Lisans Yok", frmMain.LabelGecerlilik.Caption);

            // A second file replaces the key in that row.
            LisansYukle("WTRANSKEY\nBASKA-BIR-SATIR\n");
            // Still one row: the second load overwrites the key rather than adding a row.
            Assert.Equal("BASKA-BIR-SATIR", Assert.Single(Rows("PELVALOR"))["WTRANSKEY"]);
        }

        [Fact]
        public void TheLicenceNoteShowsItsText()
        {
            string note = Assert.Single(Messages(() => frmMain.SpeedButton2.OnClick(frmMain.SpeedButton2)));
            Assert.StartsWith("Lisans tarihi geçmiş ise", note);
        }

        [Fact]
        public void TheExitClosesTheDatabaseAndTheUdpServerAndEndsTheProgram()
        {
            // The constants dataset is opened and the UDP server started so that the exit handler
            // has something to close.
            DM1.DsSabitler.Open();
            frmMain.IdUDPServer1.DefaultPort = 48082;
            frmMain.IdUDPServer1.Active = true;
            // "Çıkış" in the tray and "PelvaLor'u sonlandır" in the window's menu run the same handler.
            Assert.Equal(frmMain.k1.OnClick, frmMain.WTranssonlandr1.OnClick);
            frmMain.k1.OnClick(frmMain.k1);
            Assert.False(DM1.DsSabitler.Active);
            Assert.False(frmMain.IdUDPServer1.Active);
            Assert.True(Borland.Vcl.Units.Forms.Application.Terminated);
        }

        [Fact]
        public void TheMessageWindowListsTheQueueWithItsTypeAndStatusTexts()
        {
            List<string[]> shown = null, renewed = null;
            int moved = 0;
            // Reads reference, type text and status text of each row from the DataGridView behind
            // DBGrid1.
            Func<TfrmMesajGoster, List<string[]>> cells = form =>
            {
                WinForms.DataGridView grid = (WinForms.DataGridView)form.DBGrid1.Control;
                return grid.Rows.Cast<WinForms.DataGridViewRow>().Select(r => new[] { (string)r.Cells["WSMQREFID"].Value, (string)r.Cells["WSMQTipiStr"].Value, (string)r.Cells["WSMQStatuStr"].Value }).ToList();
            };
            // Scheduled before BitBtn4 opens the window modally; all is captured inside that loop
            // and the window closed with BitBtn1, so the asserts below run after the click
            // returns.
            Every(() =>
            {
                TfrmMesajGoster form = formMesajGoster.Units.formMesajGoster.frmMesajGoster;
                if (form == null || !form.Showing) return false;
                shown = cells(form);
                // The navigator moves the current record; Yenile reads a row queued meanwhile, whose
                // status has no name: its text is empty, not the row before's.
                form.DBNavigator1.BtnClick(TNavigateBtn.nbLast);
                form.DBNavigator1.BtnClick(TNavigateBtn.nbPrior);
                // With 11 rows, nbLast goes to index 10 and nbPrior back to 9, the value checked
                // below.
                moved = ((WinForms.DataGridView)form.DBGrid1.Control).CurrentRow.Index;
                // The row goes in through DM1.DsWsMesajQue, not the form's query, so only Yenile
                // (BitBtn2) brings it into the grid.
                DM1.DsWsMesajQue.Open();
                DM1.DsWsMesajQue.Append();
                DM1.DsWsMesajQueWSMQREFID.Value = "YENI";
                DM1.DsWsMesajQueWSMQSTATU.Value = 13;
                DM1.DsWsMesajQueWSMQTIPI.Value = 3;
                DM1.DsWsMesajQue.Post();
                DM1.DsWsMesajQue.Close();
                form.BitBtn2.OnClick(form.BitBtn2);
                renewed = cells(form);
                form.BitBtn1.OnClick(form.BitBtn1);
                return true;
            });
            frmMain.BitBtn4.OnClick(frmMain.BitBtn4);

            Assert.Equal(11, shown.Count);
            Assert.Equal(new[] { "12345600IM100", "Kontrol", "10-Kuyrukta(Kont/Tes/Hat)" }, shown[0]);
            Assert.Equal(new[] { "Kontrol", "Tescil/Geçici", "Tescil Onay", "Hat Sorgu" }, shown.Take(4).Select(r => r[1]));
            Assert.Equal(new[] { "10-Kuyrukta(Kont/Tes/Hat)", "11-İmza için bekliyor", "12-İmzalandı Kuyrukta", "15-Mesaj Gönderiliyor", "16-Gönderildi", "17-İşlem Kodu alındı", "18-İşlem Kodu alındı", "19-İşlem hatalı", "20-Sonuc geldi", "21-Hatalı mesaj gönderilemez", "30-İşlem iptal" },
                shown.Select(r => r[2]));
            Assert.Equal(9, moved);
            Assert.Equal(12, renewed.Count);
            // The new row is last: type 3 reads Hat Sorgu and the unnamed status 13 gives empty
            // text.
            Assert.Equal(new[] { "YENI", "Hat Sorgu", "" }, renewed[11]);
            Assert.False(formMesajGoster.Units.formMesajGoster.frmMesajGoster.ADOQuery1.Active);
        }

        [Fact]
        public void GeciciSilTakesTheSelectedUserAndHashesThePassword()
        {
            Every(() =>
            {
                formGeciciSil.TfrmGeciciSil form = formGeciciSil.Units.formGeciciSil.frmGeciciSil;
                if (form == null || !form.Showing) return false;
                // The users are listed by logon name: AHMET, AYSE, MEHMET. The second is chosen.
                WinForms.DataGridView grid = (WinForms.DataGridView)form.DBGrid1.Control;
                grid.CurrentCell = grid.Rows[1].Cells["LOGONADI"];
                form.BitBtn3.OnClick(form.BitBtn3);
                form.CheckBox1.Checked = true;
                form.BitBtn1.OnClick(form.BitBtn1);
                return true;
            });
            // With no number typed, nothing is sent to the customs service.
            DM1.GeciciTescilNo = "";
            // The menu item opens the window modally, where the scheduled action picks AYSE and
            // confirms.
            frmMain.lemdeKalmGeiciTescilNoSil1.OnClick(frmMain.lemdeKalmGeiciTescilNoSil1);
            Assert.Equal("", DM1.GeciciTescilNo);
            // DM1 gets the chosen user's EDI code and the MD5 hash of that user's password, not
            // the password itself.
            Assert.Equal("ayse.ws", DM1.GeciciEDIKodu);
            Assert.Equal(MD_5.Units.Md5Hasher.MD5("Gizli-2"), DM1.GeciciSifre);
            Assert.False(DM1.DsKullanici.Active);
        }

        private static int ColumnSize(string ATable, string AColumn)
        {
            DM1.IMQuery.Close();
            DM1.IMQuery.SQL.Text = "select * from " + ATable;
            DM1.IMQuery.Open();
            TField field = DM1.IMQuery.FindField(AColumn);
            DM1.IMQuery.Close();
            // The width comes from the field found while the query was open; -1 means no such
            // column.
            return field == null ? -1 : field.Size;
        }

        [Fact]
        public void TabloKolonEkleAddsAColumnOnceAndNotTwice()
        {
            fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle("KULLANICI", "WSGUMRUKKODU", "varchar(6)", "null");
            // The second call, with a wider type, finds the column there and changes nothing, so
            // the width stays 6 and existing rows hold NULL.
            fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle("KULLANICI", "WSGUMRUKKODU", "varchar(8)", "null");
            Assert.Equal(6, ColumnSize("KULLANICI", "WSGUMRUKKODU"));
            Assert.All(Rows("KULLANICI"), r => Assert.Null(r["WSGUMRUKKODU"]));
        }

        [Fact]
        public void WithValuesFillsTheRowsThatWereThere()
        {
            fonksiyonlar.Units.fonksiyonlar.TabloKolonEkleWithValues("KULLANICI", "CEVAPALIMTIPI", "int", "null", "1");
            // The second call finds the column and neither retypes nor refills it, so all three
            // rows keep the 1 of the first.
            fonksiyonlar.Units.fonksiyonlar.TabloKolonEkleWithValues("KULLANICI", "CEVAPALIMTIPI", "int", "null", "2");
            Assert.Equal(new object[] { 1, 1, 1 }, Rows("KULLANICI").Select(r => r["CEVAPALIMTIPI"]));
        }

        [Fact]
        public void AVarcharIsWidenedOnlyAtItsOldLength()
        {
            // FormCreate left WSHSTESLIMTARIHI at 20; a call that expects 10 changes nothing.
            fonksiyonlar.Units.fonksiyonlar.TabloStringKolonGuncelle("WSMESAJ", "WSHSTESLIMTARIHI", 10, 40, "NULL", false, "");
            Assert.Equal(20, ColumnSize("WSMESAJ", "WSHSTESLIMTARIHI"));
            // The expected old length now matches, so the column becomes 40 wide and the 11 rows
            // stay.
            fonksiyonlar.Units.fonksiyonlar.TabloStringKolonGuncelle("WSMESAJ", "WSHSTESLIMTARIHI", 20, 40, "NULL", false, "");
            Assert.Equal(40, ColumnSize("WSMESAJ", "WSHSTESLIMTARIHI"));
            Assert.Equal(11, Rows("WSMESAJ").Count);
        }

        [Fact]
        public void HelpersOnATableThatDoesNotExistDoNothing()
        {
            // DOSYACEVAP, HATALARCEVAP and KALEMTARIFEMESAJLARI are Impex tables this catalog lacks.
            fonksiyonlar.Units.fonksiyonlar.TabloKolonEkleWithValues("DOSYACEVAP", "CEVAPALIMTIPI", "int", "null", "1");
            fonksiyonlar.Units.fonksiyonlar.TabloStringKolonGuncelle("HATALARCEVAP", "MESAJREFERANSNO", 24, 32, "NULL", false, "");
            fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle("KALEMTARIFEMESAJLARI", "KOD", "varchar(6)", "null");
            // sysobjects lists tables by name: WSMESAJ gives one row and the three missing tables
            // still none, so no helper created its table.
            DM1.IMQuery.SQL.Text = "select id from sysobjects where name = :AD";
            foreach (string tablo in new[] { "DOSYACEVAP", "HATALARCEVAP", "KALEMTARIFEMESAJLARI", "WSMESAJ" })
            {
                DM1.IMQuery.Parameters.ParamByName("AD").Value = tablo;
                DM1.IMQuery.Open();
                Assert.Equal(tablo == "WSMESAJ" ? 1 : 0, DM1.IMQuery.RecordCount);
                DM1.IMQuery.Close();
            }
        }
    }
}
