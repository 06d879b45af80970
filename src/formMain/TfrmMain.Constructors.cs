/*
 * Builds the main form, either through the metaclass that Application.CreateForm uses or directly,
 * and provides two operations. SetActiveSettings stores the current IP and UDP port in the
 * settings dataset. IslemSonucGetirDort fetches a result for a GUID from the customs web service.
 * The static constructor runs before either operation.
 */
using Borland.Delphi;

namespace formMain {
    public partial class TfrmMain : Borland.Vcl.TForm
    {
        /// <summary>
        /// Runs formMain.Units.formMain's class constructor first, so that unit's static state is
        /// set up before any TfrmMain member runs.
        /// </summary>
        static TfrmMain()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(formMain.Units.formMain).TypeHandle);
        }

        /// <summary>
        /// The metaclass PelvaLor.Main hands to Application.CreateForm: it creates a TfrmMain with
        /// the owner it is given.
        /// </summary>
        public class MetaTfrmMain : Borland.Vcl.TComponent.MetaTComponent
        {
            public static new readonly MetaTfrmMain Instance = new MetaTfrmMain();

            public MetaTfrmMain() : base(typeof(TfrmMain))
            {
            }

            public override Borland.Vcl.TComponent Create(System.ComponentModel.Component AOwner)
            {
                return new TfrmMain(AOwner);
            }
        }

        public TfrmMain(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        [TIdentifier("CreateNew")]
        public TfrmMain(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 Options = default(Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102))
            : base(AOwner, Dummy, Options)
        {
        }

        /// <summary>
        /// Restarts the send/receive timer at 15000 ms, then inserts or updates the single settings
        /// row.
        /// </summary>
        public void SetActiveSettings()
        {
            TimerGonderAl.Interval = 15000;
            TimerGonderAl.Enabled = true;
            DataModule1.Units.DataModule1.DM1.DsPelvaLor.Open();
            // An empty dataset gets a new row; otherwise the current row after Open is
            // overwritten.
            if (DataModule1.Units.DataModule1.DM1.DsPelvaLor.RecordCount == 0) {
                DataModule1.Units.DataModule1.DM1.DsPelvaLor.Append();
            }
            else {
                DataModule1.Units.DataModule1.DM1.DsPelvaLor.Edit();
            }
            DataModule1.Units.DataModule1.DM1.DsPelvaLorWTRANSIP.AsString = EditIP.Text;
            DataModule1.Units.DataModule1.DM1.DsPelvaLorWTRANSIPPORT.AsInteger = IdUDPServer1.DefaultPort;
            // Post must come before Close so the edit is written.
            DataModule1.Units.DataModule1.DM1.DsPelvaLor.Post();
            DataModule1.Units.DataModule1.DM1.DsPelvaLor.Close();
        }

        /// <summary>
        /// Returns the Islem value of the last row in the last table whose first column caption is
        /// "Islem", or "" when none match.
        /// </summary>
        public string IslemSonucGetirDort(string GUID)
        {
            int i;
            System.Data.DataSet sonuc;
            int j;
            string result;
            gumruk2.GumrukWS GumrukWS = new gumruk2.GumrukWS();
            // ServisHazirla configures the client before the call; the client is freed right after
            // it.
            ServisHazirla(GumrukWS);

            try {
                sonuc = GumrukWS.IslemSonucGetir4(GUID);
            }
            finally {
                // Freed whether or not the service call raised.
                TObjectHelper.Free(GumrukWS);
            }
            result = "";
            for (i = 0; i < sonuc.Tables.Count; i++) {
                if ((sonuc.Tables[i].Columns.Count > 0) && (string.CompareOrdinal(sonuc.Tables[i].Columns[0].Caption, "Islem") == 0)) {
                    for (j = 0; j < sonuc.Tables[i].Rows.Count; j++) {
                        // Each row overwrites result, so with matching tables of 3 rows and then 2
                        // rows, the second table's last row wins.
                        result = sonuc.Tables[i].Rows[j]["Islem"].ToString();
                    }
                }
            }
            return result;
        }
    }
}
