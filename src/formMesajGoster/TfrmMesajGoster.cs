/*
 * Shows rows of a message queue table in a grid with a navigator, read through ADOQuery1 and
 * DataSource1. The query is opened when the form is created and closed when the form closes.
 * BitBtn2 re-runs it by closing and reopening it, and BitBtn1 closes the form. ADOQuery1CalcFields
 * turns the numeric type and status columns into two text fields for display.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;

namespace formMesajGoster
{
    #region Form Type: TfrmMesajGoster
    [Borland.Delphi.TUnitName("formMesajGoster")]
    public class TfrmMesajGoster: Borland.Vcl.TForm
    {
        #region Designer managed code

        public Borland.Vcl.TStatusBar StatusBar1;
        public Borland.Vcl.TPanel Panel1;
        public Borland.Vcl.TPanel Panel2;
        public Borland.Vcl.TPanel Panel4;
        public Borland.Vcl.TDBNavigator DBNavigator1;
        public Borland.Vcl.TBitBtn BitBtn1;
        public Borland.Vcl.TDBGrid DBGrid1;
        public Borland.Vcl.TADOQuery ADOQuery1;
        public Borland.Vcl.TAutoIncField ADOQuery1WSMESAJQUEID;
        public Borland.Vcl.TIntegerField ADOQuery1WSMQWSMESAJID;
        public Borland.Vcl.TStringField ADOQuery1WSMQREFID;
        public Borland.Vcl.TStringField ADOQuery1WSMQGUID;
        public Borland.Vcl.TIntegerField ADOQuery1WSMQSTATU;
        public Borland.Vcl.TIntegerField ADOQuery1WSMQTIPI;
        public Borland.Vcl.TStringField ADOQuery1WSMQGONDERENKULLANICI;
        public Borland.Vcl.TDateTimeField ADOQuery1WSMQMESAJZAMANI;
        public Borland.Vcl.TDataSource DataSource1;
        /// <summary>
        /// These two are calculated fields, filled per record by ADOQuery1CalcFields rather than
        /// read from the database.
        /// </summary>
        public Borland.Vcl.TStringField ADOQuery1WSMQTipiStr;
        public Borland.Vcl.TStringField ADOQuery1WSMQStatuStr;
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TBitBtn BitBtn2;
        
        #endregion

        public void BitBtn2Click(System.Object Sender)
        {
            // Closing before opening makes the query run again, so the grid shows rows added or
            // changed since the form opened.
            ADOQuery1.Close();
            ADOQuery1.Open();
        }
        
        public void BitBtn1Click(System.Object Sender)
        {
            Close();
        }
        
        public void FormClose(System.Object Sender,
            ref Borland.Vcl.TCloseAction Action)
        {
            // Closes the dataset along with the form; FormCreate opens it again for the next form
            // instance.
            ADOQuery1.Close();
        }
        
        public void FormCreate(System.Object Sender)
        {
            ADOQuery1.Open();
        }
        
        /// <summary>
        /// Called by the dataset for each record it computes. Type codes 0 to 3 get a label; any
        /// other code leaves ADOQuery1WSMQTipiStr unassigned by this handler.
        /// </summary>
        public void ADOQuery1CalcFields(Borland.Vcl.TDataSet DataSet)
        {
            switch(ADOQuery1WSMQTIPI.Value)
            {
                case 0:
                    ADOQuery1WSMQTipiStr.Value = "Kontrol";
                    break;
                case 1:
                    ADOQuery1WSMQTipiStr.Value = "Tescil/Geçici";
                    break;
                case 2:
                    ADOQuery1WSMQTipiStr.Value = "Tescil Onay";
                    break;
                case 3:
                    ADOQuery1WSMQTipiStr.Value = "Hat Sorgu";
                    break;
            }
            // Status codes 10 to 12, 15 to 21 and 30 get labels, and each label starts with its
            // own code, so status 19 displays as "19-İşlem hatalı". The order of the cases has no
            // effect. Codes 13, 14 and any other value get no label here.
            switch(ADOQuery1WSMQSTATU.Value)
            {
                case 10:
                    ADOQuery1WSMQStatuStr.Value = "10-Kuyrukta(Kont/Tes/Hat)";
                    break;
                case 11:
                    ADOQuery1WSMQStatuStr.Value = "11-İmza için bekliyor";
                    break;
                case 12:
                    ADOQuery1WSMQStatuStr.Value = "12-İmzalandı Kuyrukta";
                    break;
                case 15:
                    ADOQuery1WSMQStatuStr.Value = "15-Mesaj Gönderiliyor";
                    break;
                case 16:
                    ADOQuery1WSMQStatuStr.Value = "16-Gönderildi";
                    break;
                case 17:
                    ADOQuery1WSMQStatuStr.Value = "17-İşlem Kodu alındı";
                    break;
                case 18:
                    ADOQuery1WSMQStatuStr.Value = "18-İşlem Kodu alındı";
                    break;
                case 19:
                    ADOQuery1WSMQStatuStr.Value = "19-İşlem hatalı";
                    break;
                case 30:
                    ADOQuery1WSMQStatuStr.Value = "30-İşlem iptal";
                    break;
                case 20:
                    ADOQuery1WSMQStatuStr.Value = "20-Sonuc geldi";
                    break;
                case 21:
                    ADOQuery1WSMQStatuStr.Value = "21-Hatalı mesaj gönderilemez";
                    break;
            }
        }
        
        public TfrmMesajGoster(System.ComponentModel.Component AOwner):
            base(AOwner)
        {
        }
        
        [Borland.Delphi.TIdentifier("CreateNew")]
        public TfrmMesajGoster(System.ComponentModel.Component AOwner, int Dummy = 0, 
            Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 Options = 0):
            base(AOwner, Dummy, Options)
        {
        }
        
    }
    #endregion Form Type: TfrmMesajGoster
}
