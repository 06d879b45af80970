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
    /// <summary>Tests behind the licence gate: DM1 read from its view and
    /// opened on a fresh copy of the test catalog (tests/data/sqlserver/IMPEXSQL/IMPEX.xml: the
    /// tables as FormCreate leaves them, Impex's SABITLER and KULLANICI, and a queue row of each
    /// status), frmMain built with CreateNew and its view read, and the values FormCreate sets.</summary>
    public abstract class BehindTheGate : IDisposable
    {
        private static int FCatalogs;
        protected readonly TfrmMain frmMain;
        private readonly string FCatalogFile;

        protected static TDM1 DM1 { get { return DataModule1.Units.DataModule1.DM1; } }

        protected BehindTheGate()
        {
            // A fresh application, since one that was terminated ends every modal loop.
            Borland.Vcl.Units.Forms.Application = new TApplication(null);
            if (DM1 == null) DataModule1.Units.DataModule1.DM1 = (TDM1)TDM1.MetaTDM1.Instance.Create(null);
            frmMain = new TfrmMain(null, 0, 0);
            Borland.Vcl.Units.Classes.ReadComponentRes("TfrmMain", frmMain);
            formMain.Units.formMain.frmMain = frmMain;
            // Each test gets its own copy of the catalog, in the stand-in's default folder
            // ("sqlserver" beside the program) under the server IMPEXSQL; Dispose deletes it.
            string server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sqlserver", "IMPEXSQL");
            Directory.CreateDirectory(server);
            string catalog = "IMPEX" + System.Diagnostics.Process.GetCurrentProcess().Id + "_" + ++FCatalogs;
            FCatalogFile = Path.Combine(server, catalog + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sqlserver", "IMPEXSQL", "IMPEX.xml"), FCatalogFile, true);
            DM1.ImpexDB.Close();
            DM1.ImpexDB.ConnectionString = "Provider=SQLOLEDB.1;Password=\"\";Persist Security Info=True;User ID=sa;Initial Catalog=" + catalog + ";Data Source=IMPEXSQL";
            DM1.ImpexDB.Open();
            // What FormCreate sets before the gate.
            DM1.Uyarlama = "3.0";
            DM1.Derleme = "30";
            DM1.ServiceTimeOut = 50000;
            DM1.AnahtarFirmaKey = "1234567890";
            DM1.Anahtar2 = "ZAAPP";
            DM1.Anahtar = "55555";
            DM1.ExeZaman = 2456154.5f;
            DM1.SuAnkiZaman = Borland.Vcl.Units.DateUtils.DateTimeToJulianDate(Borland.Vcl.Units.SysUtils.Date());
            DM1.ProgramDemo = false;
            DM1.FirmaKey = "";
        }

        public virtual void Dispose()
        {
            frmMain.TimerGonderAl.Enabled = false;
            frmMain.Free();
            DM1.ImpexDB.Close();
            File.Delete(FCatalogFile);
        }

        // Runs an action on the message loop (a modal one) every 100 ms until it returns true.
        protected static void Every(Func<bool> AAction)
        {
            WinForms.Timer timer = new WinForms.Timer { Interval = 100 };
            timer.Tick += (s, e) => { if (AAction()) timer.Dispose(); };
            timer.Start();
        }

        // Reads and closes each message box that the action shows, as a user would.
        protected static List<string> Messages(Action AAction)
        {
            List<string> messages = new List<string>();
            WinForms.Timer timer = new WinForms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                WinForms.Form box = WinForms.Application.OpenForms.Cast<WinForms.Form>().FirstOrDefault(f => f.Visible && f.Controls.Count == 2 && f.Controls.OfType<WinForms.Label>().Any() && f.Controls.OfType<WinForms.Button>().Any(b => b.Text == "OK"));
                if (box == null) return;
                messages.Add(box.Controls.OfType<WinForms.Label>().First().Text);
                box.Close();
            };
            timer.Start();
            try { AAction(); }
            finally { timer.Dispose(); }
            return messages;
        }

        // Rows of a table through a query of the data module's own kind, with its default fields.
        protected static List<Dictionary<string, object>> Rows(string ATable)
        {
            TADOQuery query = new TADOQuery(null) { Connection = DM1.ImpexDB };
            query.SQL.Text = "select * from " + ATable;
            query.Open();
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            for (; !query.Eof; query.Next())
                rows.Add(Enumerable.Range(0, query.FieldCount).Select(query.get_Fields).ToDictionary(f => f.FieldName, f => f.AsVariant, StringComparer.OrdinalIgnoreCase));
            query.Free();
            return rows;
        }
    }
}
