using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Borland.Vcl;
using DataModule1;
using formConnection;
using formGeciciSil;
using formMain;
using Xunit;
using WinForms = System.Windows.Forms;

namespace PelvaLor.Tests
{
    /// <summary>The VCL stand-in's work as the program sees it: the licence gate, the views read
    /// into the forms, and the handlers they wire.</summary>
    public class VclTests
    {
        // A fresh application for each test, since one that was terminated ends every modal loop.
        public VclTests()
        {
            Borland.Vcl.Units.Forms.Application = new TApplication(null);
            if (DataModule1.Units.DataModule1.DM1 == null) DataModule1.Units.DataModule1.DM1 = new TDM1(null);
        }

        private static TDM1 DM1 { get { return DataModule1.Units.DataModule1.DM1; } }

        // frmMain as the tests behind the gate build it: CreateNew, then its view read, no FormCreate.
        private static TfrmMain MainForm()
        {
            TfrmMain form = new TfrmMain(null, 0, 0);
            Borland.Vcl.Units.Classes.ReadComponentRes("TfrmMain", form);
            formMain.Units.formMain.frmMain = form;
            return form;
        }

        // Runs an action on the message loop (a modal one) every 100 ms until it returns true.
        private static WinForms.Timer Every(Func<bool> AAction)
        {
            WinForms.Timer timer = new WinForms.Timer { Interval = 100 };
            timer.Tick += (s, e) => { if (AAction()) timer.Dispose(); };
            timer.Start();
            return timer;
        }

        [Fact]
        public void WithoutKeyManagerTheConnectionWindowClosesAndTheProgramEnds()
        {
            // connection.ini beside the program keeps the search on this machine: nothing is broadcast.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(formConnection.Units.formConnection).TypeHandle);
            string appPath = (string)typeof(formConnection.Units.formConnection).GetField("AppPath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Equal("127.0.0.1", File.ReadAllText(appPath + "connection.ini").Trim());
            TfrmMain form = MainForm();
            string memo = "", message = null;
            // The wait for the Key Manager is shortened from the view's 8 s; the licence message is
            // read and closed as a user would.
            Every(() =>
            {
                TfrmConnection connection = formConnection.Units.formConnection.frmConnection;
                if (connection != null && connection.Showing)
                {
                    if (connection.Timer3.Interval > 2500) connection.Timer3.Interval = 2500;
                    memo = connection.Memo1.Lines.Text;
                    return false;
                }
                WinForms.Form box = WinForms.Application.OpenForms.Cast<WinForms.Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<WinForms.Label>().Any());
                if (box == null) return false;
                message = box.Controls.OfType<WinForms.Label>().First().Text;
                box.Close();
                return true;
            });
            form.FormCreate(form);

            Assert.Contains("KEYMANAGER bulundu. Adres: 127.0.0.1", memo);
            Assert.Equal("", DM1.SunucuAdi);
            Assert.Equal("HATA: Key Manager'dan lisans alınmadan uygulama çalışamaz!", message);
            Assert.True(Borland.Vcl.Units.Forms.Application.Terminated);
            form.Free();
        }

        [Fact]
        public void KonsolaYazColoursEachLineAndClearsPastHundredLines()
        {
            TfrmMain form = MainForm();
            WinForms.RichTextBox konsol = (WinForms.RichTextBox)form.Konsol1.Control;
            form.KonsolaYaz("gönderildi", "YESIL");
            form.KonsolaYaz("hata", "kirmizi");
            form.KonsolaYaz("bilgi", "SIYAH");
            Assert.Equal(new[] { "> gönderildi", "> hata", "> bilgi" }, Enumerable.Range(0, 3).Select(form.Konsol1.Lines.get_Strings));
            // The colours are read from the window as it is shown.
            string[] colours = new string[3];
            Every(() =>
            {
                if (!form.Showing) return false;
                for (int i = 0; i < 3; i++)
                {
                    konsol.Select(konsol.Text.IndexOf(form.Konsol1.Lines.get_Strings(i)), 3);
                    colours[i] = konsol.SelectionColor.R + "," + konsol.SelectionColor.G + "," + konsol.SelectionColor.B;
                }
                form.Close();
                return true;
            });
            form.ShowModal();
            Assert.Equal(new[] { "0,128,0", "255,0,0", "0,0,0" }, colours);

            while (form.Konsol1.Lines.Count <= 100) form.KonsolaYaz("satır", "SIYAH");
            form.KonsolaYaz("yeni", "SIYAH");
            Assert.Equal(1, form.Konsol1.Lines.Count);
            form.BitBtn5.OnClick(form.BitBtn5);
            Assert.Equal(0, form.Konsol1.Lines.Count);
            form.Free();
        }

        [Fact]
        public void TrayMenuItemsOpenTheWindowOnTheirPage()
        {
            // frmMain is the application's main form, as CreateForm makes it in the program.
            TfrmMain form = MainForm();
            typeof(TApplication).GetProperty("MainForm").GetSetMethod(true).Invoke(Borland.Vcl.Units.Forms.Application, new object[] { form });
            TTabSheet active = null;
            bool ayarlarOnScreen = false, islemOnScreen = false;
            // Each opening notes what is on screen while the modal window shows, then presses Kapat.
            Action<TMenuItem, TTabSheet> open = (AItem, APage) =>
            {
                Every(() =>
                {
                    if (!form.Showing) return false;
                    active = form.PageControl1.ActivePage;
                    ayarlarOnScreen = form.TabSheetAyarlar.Control.Visible;
                    islemOnScreen = form.TabSheetIslem.Control.Visible;
                    form.BitBtn1.OnClick(form.BitBtn1);
                    return true;
                });
                AItem.OnClick(AItem);
                Assert.Same(APage, active);
                Assert.Equal(APage == form.TabSheetAyarlar, ayarlarOnScreen);
                Assert.Equal(APage == form.TabSheetIslem, islemOnScreen);
            };
            open(form.Ayarlar1, form.TabSheetAyarlar);
            open(form.lemler2, form.TabSheetIslem);
            open(form.Ayarlar1, form.TabSheetAyarlar);
            // Kapat hid the window and the program goes on.
            Assert.False(form.Showing);
            Assert.False(Borland.Vcl.Units.Forms.Application.Terminated);
            form.Free();
        }

        [Fact]
        public void GeciciSilUpperCasesTheNumberAndCancels()
        {
            TfrmGeciciSil form = new TfrmGeciciSil(null, 0, 0);
            Borland.Vcl.Units.Classes.ReadComponentRes("TfrmGeciciSil", form);
            Assert.Same(DM1.DsKullanici, form.DataSource1.DataSet);
            char key = 'p';
            form.Edit1.OnKeyPress(form.Edit1, ref key);
            Assert.Equal('P', key);

            DM1.GeciciTescilNo = "34100P000123";
            Every(() => { if (!form.Showing) return false; ((WinForms.Button)form.BitBtn2.Control).PerformClick(); return true; });
            form.ShowModal();
            Assert.Equal("", DM1.GeciciTescilNo);
            Assert.False(form.Showing);
            form.Free();
        }
    }
}
