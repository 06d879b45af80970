/*
 * Runs a message queue against several SOAP web services, edits the service settings and sets up
 * the database and license when the program starts. FormCreate runs first: it fills the data
 * module's shared fields, shows the connection form, opens the database, decides demo mode from
 * the activation key, creates or extends tables, then starts the UDP server. BitBtn2Click walks
 * the WSMESAJQUE rows, loads each one's WSMESAJ row by id and moves it on by status, writing the
 * status through MesajDurumu and logging through KonsolaYaz. BitBtn3Click recounts the queue by
 * status at the end of each pass and once at start. All state is shared through the DM1 data
 * module's datasets and fields, and MesajDurumu works on whatever rows the queue and message
 * datasets currently sit on.
 */
using System;
using System.Net;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IdUDPBase;
using IdUDPClient;
using IdUDPServer;
using DataModule1;
using fonksiyonlar;
using formConnection;
using formMesajGoster;
using Kripto;



namespace formMain{
  public partial class TfrmMain : TForm{
    public void BitBtn5Click(object Sender) {
                      // Empties the log that KonsolaYaz writes to; KonsolaYaz also clears it by
                      // itself once it holds more than 100 lines.
                      this.Konsol1.Lines.Clear() ;
                     }

    public void BitBtn4Click(object Sender) {
                      {
                        // The message form is created with this form as owner and kept in its
                        // unit's global variable while shown; the finally block frees it whether
                        // ShowModal returns normally or raises.
                        formMesajGoster.Units.formMesajGoster.frmMesajGoster = new TfrmMesajGoster(this); try {
                          formMesajGoster.Units.formMesajGoster.frmMesajGoster.ShowModal() ;
                        } finally {formMesajGoster.Units.formMesajGoster.frmMesajGoster.Free();}
                      }
                     }

    public void BitBtn3Click(object Sender) {
                      // Closing before opening re-runs the queue query, so the counts include rows
                      // posted since the last open, such as the statuses BitBtn2Click has just
                      // written.
                      DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Close() ;
                      DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Open() ;
                      // Three counters, one per group of statuses; they are filled in a single
                      // walk over the queue and shown only after the walk ends.
                      int CevapAlinacak = 0 ;
                      int HepsiAlindi = 0 ;
                      int GonderilecekMesaj = 0 ;
                      while( ! (DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Eof) ) {
                        // Rows at 10, 12 or 15 still have to be sent, 16 is sent and waiting for
                        // its İşlem text, and 17 to 19 are waiting for an answer. Any other
                        // status, such as 20 or 21, falls through every case and is counted
                        // nowhere. Example: rows at 10, 16, 18 and 20 give 1, 1 and 1.
                        switch(DataModule1.Units.DataModule1.DM1.DsWsMesajQueWSMQSTATU.Value)
                        {
                          case 10 :
                          case 12 :
                          case 15 : 
                                    GonderilecekMesaj++;
                            
                                    break;
                          case 16 : 
                                    HepsiAlindi++;
                            
                                    break;
                          case 17 :
                          case 18 :
                          case 19 : 
                                    CevapAlinacak++;
                            
                                    break;
                        }  
                        // Next is called after every row, counted or not, so the loop always
                        // reaches Eof.
                        DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Next() ;
                      }
                      // Closed after counting so it is not left open between passes; BitBtn2Click
                      // opens it again for its own walk.
                      DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Close() ;
                      this.EditGidecekSayisi.Text = SysUtils.IntToStr( GonderilecekMesaj);
                      // EditGUIDAlinacak shows the rows at status 16, those that have a GUID and
                      // are waiting for their İşlem text.
                      this.EditGUIDAlinacak.Text = SysUtils.IntToStr( HepsiAlindi);
                      this.EditCevapAlinacak.Text = SysUtils.IntToStr( CevapAlinacak);
                     }

    /// <summary>
    /// One pass of the send and receive cycle over the queue. The first call of a cycle marks the
    /// program busy and sets WTRANSPROC to 1, so TimerGonderAlTimer keeps calling until it ends
    /// the cycle after its ticks. Rows to send (10, 12, 15) go to the service their type names and
    /// get their GUID (16); a sent row gets its İşlem text (17); a row waiting for its answer
    /// (17-19) gets it (20). A message that can't be sent ends at 21 and the pass goes on.
    /// </summary>
    public void BitBtn2Click(object Sender) {
                      // The setup below runs only on the first call of a cycle; this method never
                      // sets UygulamaIslemde back to false, so later calls skip straight to the
                      // counter and the walk.
                      if( ! (this.UygulamaIslemde)) {
                        this.UygulamaIslemde = true;
                        // The counter restarts at each new cycle and rises by one per pass; the
                        // progress bar shows it directly, so its range has to fit the number of
                        // passes in a cycle.
                        this.UygulamaIslemdeCount = 0;
                        this.Panel6.Color = TColor.clYellow;
                        this.Panel6.Refresh() ;
                        DataModule1.Units.DataModule1.DM1.DsPelvaLorProc.Open() ;
                        // PELVALOR is kept as a single row: an empty table gets one appended,
                        // otherwise the current, first row is edited.
                        if( DataModule1.Units.DataModule1.DM1.DsPelvaLorProc.RecordCount == 0) {
                          DataModule1.Units.DataModule1.DM1.DsPelvaLorProc.Append() ;
                        } else {
                          DataModule1.Units.DataModule1.DM1.DsPelvaLorProc.Edit() ;
                        }  
                        // Marks the row as busy; FormCreate adds this column with a start value of
                        // 0 when it is missing.
                        DataModule1.Units.DataModule1.DM1.DsPelvaLorProcWTRANSPROC.Value = 1;
                        DataModule1.Units.DataModule1.DM1.DsPelvaLorProc.Post() ;
                        DataModule1.Units.DataModule1.DM1.DsPelvaLorProc.Close() ;
                      }  
                      this.UygulamaIslemdeCount++;
                      this.ProgressBar1.Position = this.UygulamaIslemdeCount;
                      // Reopening re-runs the queue query, so the rows this pass walks are the
                      // ones in the table now.
                      DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Close() ;
                      DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Open() ;
                      while( ! (DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Eof) ) {
                        DataModule1.Units.DataModule1.DM1.DSWsMesaj.Close() ;
                        // Loads the WSMESAJ row this queue row points to. When none is found the
                        // queue row is skipped with its status unchanged and is looked at again on
                        // the next pass.
                        DataModule1.Units.DataModule1.DM1.DSWsMesaj.Parameters.ParamByName( "WSMESAJID").Value = DataModule1.Units.DataModule1.DM1.DsWsMesajQueWSMQWSMESAJID.Value;
                        DataModule1.Units.DataModule1.DM1.DSWsMesaj.Open() ;
                        if( DataModule1.Units.DataModule1.DM1.DSWsMesaj.RecordCount > 0) {
                          // User name, password and reference come from the message row, but the
                          // GUID comes from the queue row, which is where the send step below
                          // writes it first.
                          string Kullanici = DataModule1.Units.DataModule1.DM1.DSWsMesajWSEDIKODU.Value;
                          string Sifre = DataModule1.Units.DataModule1.DM1.DSWsMesajWSPASSWORD.Value;
                          string GUID = DataModule1.Units.DataModule1.DM1.DsWsMesajQueWSMQGUID.Value;
                          string RefID = DataModule1.Units.DataModule1.DM1.DSWsMesajWSREFID.Value;
                          switch(DataModule1.Units.DataModule1.DM1.DsWsMesajQueWSMQSTATU.Value)
                          {
                            case 10 :
                            case 12 :
                            case 15 :
                                      // The server time is taken once and written to both rows
                                      // before the call, so the send time is kept even when the
                                      // call then fails.
                                      System.DateTime GonderimZamani = this.SunucuZamani();
                                      // Status 15 is set before the service is called. Since 15 is
                                      // one of the send statuses, a row still at 15 on a later
                                      // pass is sent again.
                                      this.MesajDurumu(15, "Mesaj Gönderiliyor");
                                      DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Edit() ;
                                      DataModule1.Units.DataModule1.DM1.DsWsMesajQueWSMQMESAJGONDERIMZAMANI.Value = GonderimZamani;
                                      DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Post() ;
                                      DataModule1.Units.DataModule1.DM1.DSWsMesaj.Edit() ;
                                      DataModule1.Units.DataModule1.DM1.DSWsMesajWSMESAJGONDERIMZAMANI.Value = GonderimZamani;
                                      DataModule1.Units.DataModule1.DM1.DSWsMesaj.Post() ;
                                      try {
                                        string Giden = DataModule1.Units.DataModule1.DM1.DSWsMesajWSMESAJXML.Value;
                                        System.Xml.XmlNode Cevap = null;
                                        // WSMQTIPI picks one of four services. A type outside 0 to
                                        // 3 matches no case, so no call is made, Cevap stays null,
                                        // and the row still goes on below to get an empty GUID and
                                        // status 16.
                                        switch(DataModule1.Units.DataModule1.DM1.DsWsMesajQueWSMQTIPI.Value)
                                        {
                                          case 0 : 
                                                   // Each port is made, set up with the proxy and
                                                   // time-out, called once and freed in finally,
                                                   // whether the call returns or raises.
                                                   gumruk6.Gumruk_Biztalk_EImzaTescil_TestKontrol_TestKontrolTalepPort KontrolPort = new gumruk6.Gumruk_Biztalk_EImzaTescil_TestKontrol_TestKontrolTalepPort(); try {
                                                     this.ServisHazirla(KontrolPort);
                                                     gumruk6.TGelen KontrolGelen = new gumruk6.TGelen();
                                                     KontrolGelen.RefID = RefID;
                                                     KontrolGelen.KullaniciAdi = Kullanici;
                                                     KontrolGelen.Sifre = Sifre;
                                                     // The stored message XML is turned into the request
                                                     // part; XML that does not fit the type raises, which
                                                     // the catch below records as status 21.
                                                     KontrolGelen.BeyannameBilgi = (gumruk6.BeyannameBilgi) XmlOku(typeof(gumruk6.BeyannameBilgi), Giden);
                                                     Cevap = KontrolPort.Kontrol(KontrolGelen);
                                                   } finally {TObjectHelper.Free(KontrolPort);}
                                                   break;
                                          case 1 : 
                                                   gumruk3.Gumruk_Biztalk_EImzaTescil_TestGeciciTescil_TestGeciciTescilTalepPort GeciciPort = new gumruk3.Gumruk_Biztalk_EImzaTescil_TestGeciciTescil_TestGeciciTescilTalepPort(); try {
                                                     this.ServisHazirla(GeciciPort);
                                                     // This type sends the signed XML instead of
                                                     // WSMESAJXML. Giden is overwritten, so the signed
                                                     // text is what WSMCGIDENXML keeps after the call.
                                                     Giden = DataModule1.Units.DataModule1.DM1.DSWsMesajWSIMZALANMISXML.AsString;
                                                     System.Xml.XmlDocument ImzaliXml = new System.Xml.XmlDocument();
                                                     ImzaliXml.LoadXml(Giden);
                                                     Cevap = ImzaliXml.DocumentElement;
                                                     // The signed document's root goes in by reference;
                                                     // after the call Cevap holds the element the service
                                                     // returned in its place, which is read for the GUID
                                                     // below.
                                                     GeciciPort.Tescil(ref Cevap);
                                                   } finally {TObjectHelper.Free(GeciciPort);}
                                                   break;
                                          case 2 : 
                                                   gumruk4.Gumruk_Biztalk_EImzaTescil_TestTescil_TestTescilTalepPort TescilPort = new gumruk4.Gumruk_Biztalk_EImzaTescil_TestTescil_TestTescilTalepPort(); try {
                                                     this.ServisHazirla(TescilPort);
                                                     gumruk4.TGelen TescilGelen = new gumruk4.TGelen();
                                                     TescilGelen.RefID = RefID;
                                                     TescilGelen.KullaniciAdi = Kullanici;
                                                     TescilGelen.Sifre = Sifre;
                                                     TescilGelen.registerBilgi = (gumruk4.registerBilgi) XmlOku(typeof(gumruk4.registerBilgi), Giden);
                                                     Cevap = TescilPort.Tescil(TescilGelen);
                                                   } finally {TObjectHelper.Free(TescilPort);}
                                                   break;
                                          case 3 : 
                                                   gumruk5.Gumruk_Biztalk_EImzaTescil_TestHatBildir_TestHatBildirTalepPort HatPort = new gumruk5.Gumruk_Biztalk_EImzaTescil_TestHatBildir_TestHatBildirTalepPort(); try {
                                                     this.ServisHazirla(HatPort);
                                                     gumruk5.TGelen HatGelen = new gumruk5.TGelen();
                                                     HatGelen.RefID = RefID;
                                                     HatGelen.KullaniciAdi = Kullanici;
                                                     HatGelen.Sifre = Sifre;
                                                     HatGelen.hatBilgi = (gumruk5.hatBilgi) XmlOku(typeof(gumruk5.hatBilgi), Giden);
                                                     Cevap = HatPort.HatBildir(HatGelen);
                                                   } finally {TObjectHelper.Free(HatPort);}
                                                   break;
                                        }  
                                        // WSMCGIDENXML is written only after a call that did not
                                        // raise, so a failed send leaves it as it was.
                                        DataModule1.Units.DataModule1.DM1.DSWsMesaj.Edit() ;
                                        DataModule1.Units.DataModule1.DM1.DSWsMesajWSMCGIDENXML.Value = Giden;
                                        DataModule1.Units.DataModule1.DM1.DSWsMesaj.Post() ;
                                        // The answered Root holds the GUID under which the service keeps the message.
                                        GUID = Cevap == null ? "" : Cevap.InnerText.Trim();
                                        // The same GUID goes into the queue row and the message
                                        // row; the queue copy is what the later steps of this
                                        // method pass to the services.
                                        DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Edit() ;
                                        DataModule1.Units.DataModule1.DM1.DsWsMesajQueWSMQGUID.Value = GUID;
                                        DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Post() ;
                                        DataModule1.Units.DataModule1.DM1.DSWsMesaj.Edit() ;
                                        DataModule1.Units.DataModule1.DM1.DSWsMesajWSGUID.Value = GUID;
                                        DataModule1.Units.DataModule1.DM1.DSWsMesaj.Post() ;
                                        // Status 16 is reached even with an empty GUID, so the
                                        // next pass asks for the İşlem text with that empty value.
                                        this.MesajDurumu(16, "Gönderildi");
                                        this.KonsolaYaz("MESAJ GÖNDERİLDİ. REFERANS: " + RefID + " GUID: " + GUID, "YESIL");
                                      } catch(Exception E) {
                                        DataModule1.Units.DataModule1.DM1.DSWsMesaj.Edit() ;
                                        // Copy counts from 1, so at most the first 255 characters
                                        // are kept, the width WSGONDERIMSONUCMESAJI gets in
                                        // FormCreate. The status text keeps at most 100, the width
                                        // of WSSTATUSTR. Example: a 300-character message stores
                                        // 255 characters here and its first 100 as the status
                                        // text.
                                        DataModule1.Units.DataModule1.DM1.DSWsMesajWSGONDERIMSONUCMESAJI.Value = Borland.Delphi.Units.System.Copy( E.Message, 1, 255);
                                        DataModule1.Units.DataModule1.DM1.DSWsMesaj.Post() ;
                                        this.MesajDurumu(21, Borland.Delphi.Units.System.Copy( E.Message, 1, 100));
                                        this.KonsolaYaz("HATA: MESAJ GÖNDERİLEMEDİ. REFERANS: " + RefID + " " + E.Message, "KIRMIZI");
                                      }
                                      break;
                            case 16 : 
                                      try {
                                        // An empty answer leaves the row at 16, so a later pass
                                        // asks again; any other text moves it to 17 with at most
                                        // its first 100 characters as the status text. A call that
                                        // raises is only logged and the status stays as it was.
                                        string Islem = this.IslemSonucGetirDort( GUID);
                                        if( System.String.Compare( Islem, "") != 0) {
                                          this.MesajDurumu(17, Borland.Delphi.Units.System.Copy( Islem, 1, 100));
                                          this.KonsolaYaz("İŞLEM KODU ALINDI. GUID: " + GUID + " " + Islem, "SIYAH");
                                        }  
                                      } catch(Exception E) {
                                        this.KonsolaYaz("HATA: İŞLEM SONUCU ALINAMADI. GUID: " + GUID + " " + E.Message, "KIRMIZI");
                                      }
                                      break;
                            case 17 :
                            case 18 :
                            case 19 : 
                                      try {
                                        // The result service is asked by GUID with the message's
                                        // user name and password; it is freed in finally before
                                        // the result is looked at.
                                        gumruk2.GumrukWS SonucServisi = new gumruk2.GumrukWS();
                                        System.Data.DataSet Sonuc;
                                        try {
                                          this.ServisHazirla(SonucServisi);
                                          Sonuc = SonucServisi.IslemSonucGetir( GUID, Kullanici, Sifre);
                                        } finally {TObjectHelper.Free(SonucServisi);}
                                        // An answer counts only if some table in the returned
                                        // DataSet has at least one row. A null result, or one
                                        // whose tables are all empty, leaves the row at its status
                                        // for the next pass. Example: tables with 0 and 3 rows
                                        // give true.
                                        bool SatirVar = false;
                                        if( Sonuc != null) {
                                          foreach( System.Data.DataTable Tablo in Sonuc.Tables) {
                                            SatirVar = SatirVar || Tablo.Rows.Count > 0;
                                          }
                                        }  
                                        if( SatirVar) {
                                          System.DateTime CevapZamani = this.SunucuZamani();
                                          DataModule1.Units.DataModule1.DM1.DSWsMesaj.Edit() ;
                                          // The whole DataSet is stored as its XML text, and
                                          // WSMCCEVAPTIPI takes the queue row's type, so the
                                          // answer keeps the kind of message it belongs to.
                                          DataModule1.Units.DataModule1.DM1.DSWsMesajWSMCGELENXML.Value = Sonuc.GetXml();
                                          DataModule1.Units.DataModule1.DM1.DSWsMesajWSMCCEVAPALIMZAMANI.Value = CevapZamani;
                                          DataModule1.Units.DataModule1.DM1.DSWsMesajWSMCALINDI.Value = true;
                                          DataModule1.Units.DataModule1.DM1.DSWsMesajWSMCCEVAPTIPI.Value = DataModule1.Units.DataModule1.DM1.DsWsMesajQueWSMQTIPI.Value;
                                          DataModule1.Units.DataModule1.DM1.DSWsMesaj.Post() ;
                                          // Status 20 is outside every case above and is not
                                          // counted by BitBtn3Click, so an answered message is not
                                          // touched again by later passes.
                                          this.MesajDurumu(20, "Sonuc geldi");
                                          this.KonsolaYaz("SONUÇ GELDİ. GUID: " + GUID, "YESIL");
                                        }  
                                      } catch(Exception E) {
                                        this.KonsolaYaz("HATA: SONUÇ ALINAMADI. GUID: " + GUID + " " + E.Message, "KIRMIZI");
                                      }
                                      break;
                          }  
                        }  
                        DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Next() ;
                      }
                      // Both datasets are closed after the walk, and the recount then reopens the
                      // queue to show the new status totals.
                      DataModule1.Units.DataModule1.DM1.DSWsMesaj.Close() ;
                      DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Close() ;
                      this.BitBtn3Click(Sender) ;
                     }

    /// <summary>
    /// Gives the queue row and its message row the same status, each posted at once.
    /// </summary>
    internal void MesajDurumu(int Statu, string StatuStr) {
                      // Edits the rows both datasets currently sit on, so callers must have them
                      // open and placed on the same message, as BitBtn2Click does inside its loop.
                      DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Edit() ;
                      DataModule1.Units.DataModule1.DM1.DsWsMesajQueWSMQSTATU.Value = Statu;
                      DataModule1.Units.DataModule1.DM1.DsWsMesajQue.Post() ;
                      DataModule1.Units.DataModule1.DM1.DSWsMesaj.Edit() ;
                      DataModule1.Units.DataModule1.DM1.DSWsMesajWSSTATU.Value = Statu;
                      // Only the message row gets the text; the WSMESAJQUE table created in
                      // FormCreate has no column for it.
                      DataModule1.Units.DataModule1.DM1.DSWsMesajWSSTATUSTR.Value = StatuStr;
                      DataModule1.Units.DataModule1.DM1.DSWsMesaj.Post() ;
                     }

    /// <summary>
    /// The database server's date and time, used in place of the local clock.
    /// </summary>
    internal System.DateTime SunucuZamani() {
                      // The query is opened and closed on each call, so every call reads the
                      // server's time afresh instead of reusing an earlier result.
                      DataModule1.Units.DataModule1.DM1.DsServerDateTime.Open() ;
                      System.DateTime Zaman = DataModule1.Units.DataModule1.DM1.DsServerDateTimeTARIHZAMAN.Value;
                      DataModule1.Units.DataModule1.DM1.DsServerDateTime.Close() ;
                      return Zaman;
                     }

    /// <summary>
    /// Every service call goes through the system proxy, with the program's time-out. A failure to
    /// read the proxy is only logged, and the call still goes ahead without it.
    /// </summary>
    internal void ServisHazirla(System.Web.Services.Protocols.SoapHttpClientProtocol Servis) {
                      try {
                        // GetDefaultProxy reads the proxy set for the current user in the system's
                        // Internet settings.
                        Servis.Proxy = WebProxy.GetDefaultProxy();
                      } catch(Exception) {
                        this.KonsolaYaz("Hata: Explorer porxy ayarları okunamadı!", "KIRMIZI");
                      }
                      // SoapHttpClientProtocol.Timeout is in milliseconds; FormCreate sets
                      // ServiceTimeOut to 50000, which gives each call 50 seconds.
                      Servis.Timeout = DataModule1.Units.DataModule1.DM1.ServiceTimeOut;
                     }

    /// <summary>
    /// Reads a message part from the XML that Impex wrote.
    /// </summary>
    internal static object XmlOku(System.Type Tip, string Xml) {
                      // Deserialize raises when the XML's root or content does not fit Tip;
                      // BitBtn2Click catches that as a failed send.
                      return new System.Xml.Serialization.XmlSerializer( Tip).Deserialize( new System.IO.StringReader( Xml));
                     }

    public void BitBtn10Click(object Sender) {
                      // WSSETTINGS keeps a single row: it is added when the table is empty and
                      // edited otherwise, as SetActiveSettings does with PELVALOR.
                      DataModule1.Units.DataModule1.DM1.DsWSSETTINGS.Open() ;
                      if( DataModule1.Units.DataModule1.DM1.DsWSSETTINGS.RecordCount == 0) {
                        DataModule1.Units.DataModule1.DM1.DsWSSETTINGS.Append() ;
                      } else {
                        DataModule1.Units.DataModule1.DM1.DsWSSETTINGS.Edit() ;
                      }  
                      DataModule1.Units.DataModule1.DM1.DsWSSETTINGSWSSOTOMATIKGONDERIM.Value = this.CheckBox1.Checked;
                      // Setting the text through AsString converts it to the column's number; text
                      // that is not a whole number raises here, before Post.
                      DataModule1.Units.DataModule1.DM1.DsWSSETTINGSWSSCEVAPKONTROLSURESI.AsString = this.EditCevapKontrolSure.Text;
                      DataModule1.Units.DataModule1.DM1.DsWSSETTINGSWSSPROXYKULLANILACAK.Value = this.CheckBox2.Checked;
                      DataModule1.Units.DataModule1.DM1.DsWSSETTINGSWSSPROXYIP.Value = this.EditProxyIP.Text;
                      DataModule1.Units.DataModule1.DM1.DsWSSETTINGSWSSPROXYPORT.AsString = this.EditProxyPort.Text;
                      DataModule1.Units.DataModule1.DM1.DsWSSETTINGS.Post() ;
                      DataModule1.Units.DataModule1.DM1.DsWSSETTINGS.Close() ;
                      // Locks the settings fields again after saving; BitBtn9Click is what unlocks
                      // them.
                      this.Alanlar(false) ;
                     }

    public void BitBtn9Click(object Sender) {
                      DataModule1.Units.DataModule1.DM1.DsWSSETTINGS.Open() ;
                      // With no settings row the controls keep whatever they showed, and they are
                      // still unlocked below.
                      if( DataModule1.Units.DataModule1.DM1.DsWSSETTINGS.RecordCount > 0) {
                        this.CheckBox1.Checked = DataModule1.Units.DataModule1.DM1.DsWSSETTINGSWSSOTOMATIKGONDERIM.Value;
                        this.EditCevapKontrolSure.Text = DataModule1.Units.DataModule1.DM1.DsWSSETTINGSWSSCEVAPKONTROLSURESI.AsString;
                        this.CheckBox2.Checked = DataModule1.Units.DataModule1.DM1.DsWSSETTINGSWSSPROXYKULLANILACAK.Value;
                        this.EditProxyIP.Text = DataModule1.Units.DataModule1.DM1.DsWSSETTINGSWSSPROXYIP.Value;
                        this.EditProxyPort.Text = DataModule1.Units.DataModule1.DM1.DsWSSETTINGSWSSPROXYPORT.AsString;
                      }  
                      DataModule1.Units.DataModule1.DM1.DsWSSETTINGS.Close() ;
                      // Unlocks the five settings controls so they can be edited and then saved
                      // with BitBtn10Click.
                      this.Alanlar(true) ;
                     }

    public void Ayarlar1Click(object Sender) {
                      // Switches to the settings tab before the form is shown modally, so it opens
                      // on that page. A form already showing only switches, since ShowModal on it
                      // raises (see lemler2Click).
                      this.PageControl1.ActivePage = this.TabSheetAyarlar;
                      // Uses the form's global instance, not this, to check whether the main form
                      // is already showing.
                      if( ! (formMain.Units.formMain.frmMain.Showing) ) {
                        formMain.Units.formMain.frmMain.ShowModal() ;
                      }
                     }

    public void k1Click(object Sender) {
                      // The database connection and both UDP components are shut down before the
                      // form closes, then Terminate ends the program's message loop.
                      DataModule1.Units.DataModule1.DM1.ImpexDB.Close() ;
                      this.IdUDPServer1.Active = false;
                      this.IdUDPClient1.Active = false;
                      this.Close() ;
                      Borland.Vcl.Units.Forms.Application.Terminate() ;
                     }

    public void BitBtn1Click(object Sender) {
                      // Only closes this form; unlike k1Click it does not close the database or
                      // the UDP components itself.
                      this.Close() ;
                     }

    public void lemler2Click(object Sender) {
                      // Unlike Ayarlar1Click, the tab is switched only when the form is not
                      // showing yet; an open form stays on its current page.
                      if( ! (formMain.Units.formMain.frmMain.Showing) ) {
                        this.PageControl1.ActivePage = this.TabSheetIslem;
                        formMain.Units.formMain.frmMain.ShowModal() ;
                      }
                     }

    public void FormCreate(object Sender) {
                      // Derleme is later read with StrToFloat into SABITLER.WTRVERSION, so it has
                      // to stay a plain number.
                      DataModule1.Units.DataModule1.DM1.Uyarlama = "3.0";
                      DataModule1.Units.DataModule1.DM1.Derleme = "30";
                      // Read by ServisHazirla as the web service time-out in milliseconds.
                      DataModule1.Units.DataModule1.DM1.ServiceTimeOut = 50000;
                      this.UygulamaIslemde = false;
                      this.UygulamaIslemdeCount = 0;
                      this.Label9.Caption = "Uyarlama " + DataModule1.Units.DataModule1.DM1.Uyarlama + " Derleme " + DataModule1.Units.DataModule1.DM1.Derleme;
                      this.Label17.Caption = this.Label9.Caption;
                      // Fixed key strings kept on the data module; Anahtar2 is the one used below
                      // to decode the activation key.
                      DataModule1.Units.DataModule1.DM1.AnahtarFirmaKey = "1234567890";
                      DataModule1.Units.DataModule1.DM1.Anahtar2 = "ZAAPP";
                      DataModule1.Units.DataModule1.DM1.Anahtar = "55555";
                      // A Julian date number, compared below with GelenZaman from the license: a
                      // license whose GelenZaman is earlier than this puts the program in demo
                      // mode.
                      DataModule1.Units.DataModule1.DM1.ExeZaman = 2456154.5f;
                      // Today's date as a Julian date number, taken from Date, which has no time
                      // part; it is compared with GelenZaman below.
                      DataModule1.Units.DataModule1.DM1.SuAnkiZaman = Borland.Vcl.Units.DateUtils.DateTimeToJulianDate( Borland.Vcl.Units.SysUtils.Date());
                      DataModule1.Units.DataModule1.DM1.ProgramDemo = false;
                      // These fields are cleared before the connection form is shown, so anything
                      // read after it returns is only what that form wrote into them.
                      DataModule1.Units.DataModule1.DM1.KEYMANAGERIP = "";
                      DataModule1.Units.DataModule1.DM1.SunucuAdi = "";
                      DataModule1.Units.DataModule1.DM1.DatabaseAdi = "";
                      DataModule1.Units.DataModule1.DM1.DatabaseKullanici = "";
                      DataModule1.Units.DataModule1.DM1.DatabaseSifre = "";
                      DataModule1.Units.DataModule1.DM1.FirmaKey = "";
                      DataModule1.Units.DataModule1.DM1.FirmaUnvan = "";
                      DataModule1.Units.DataModule1.DM1.FirmaAdres = "";
                      DataModule1.Units.DataModule1.DM1.FirmaTelefon = "";
                      {
                        formConnection.Units.formConnection.frmConnection = new TfrmConnection(this); try {
                          formConnection.Units.formConnection.frmConnection.ShowModal() ;
                        } finally {formConnection.Units.formConnection.frmConnection.Free();}
                      }
                      // With no server name the program shows an error and asks to terminate; the
                      // else branch is skipped, so no database or table work is done.
                      if( string.IsNullOrEmpty( DataModule1.Units.DataModule1.DM1.SunucuAdi)) {
                        Borland.Vcl.Units.Dialogs.ShowMessage( "HATA: Key Manager'dan lisans alınmadan uygulama çalışamaz!");
                        Borland.Vcl.Units.Forms.Application.Terminate() ;
                      } else {
                        try {
                          // The password is put in double quotes inside the OLE DB connection
                          // string, and Workstation ID names this program to the SQL Server.
                          DataModule1.Units.DataModule1.DM1.ImpexDB.ConnectionString = "Provider=SQLOLEDB.1;Password=" + '"' + DataModule1.Units.DataModule1.DM1.DatabaseSifre + '"' + ";Persist Security Info=True;User ID=" + DataModule1.Units.DataModule1.DM1.DatabaseKullanici + ";Initial Catalog=" + DataModule1.Units.DataModule1.DM1.DatabaseAdi + ";Data Source=" + DataModule1.Units.DataModule1.DM1.SunucuAdi + ";Use Procedure for Prepare=1;Auto Translate=True;Packet Size=4096;Workstation ID=ETRANSFER;Use Encryption for Data=False;Tag with column collation when possible=False";
                          DataModule1.Units.DataModule1.DM1.ImpexDB.Open() ;
                        } catch(Exception) {
                          Borland.Vcl.Units.Dialogs.ShowMessage( "HATA: Veritabanı bağlantısı kurulamadı! Lütfen bağlantı ayarlarınızı kontrol ediniz...");
                          // Terminate only posts a quit, so FormCreate ends here rather than go on
                          // with a closed connection.
                          Borland.Vcl.Units.Forms.Application.Terminate() ;
                          return;
                        }
                        // The license panel lists the firm key, title, address, telephone and
                        // PrepareDate, with blank lines between the groups.
                        this.LisansPanel.Clear() ;
                        this.LisansPanel.Lines.Append( DataModule1.Units.DataModule1.DM1.FirmaKey);
                        this.LisansPanel.Lines.Append( "");
                        this.LisansPanel.Lines.Append( DataModule1.Units.DataModule1.DM1.FirmaUnvan);
                        this.LisansPanel.Lines.Append( DataModule1.Units.DataModule1.DM1.FirmaAdres);
                        this.LisansPanel.Lines.Append( "Tel: " + DataModule1.Units.DataModule1.DM1.FirmaTelefon);
                        this.LisansPanel.Lines.Append( "");
                        this.LisansPanel.Lines.Append( DataModule1.Units.DataModule1.DM1.PrepareDate);
                        // When FirmaKey differs from this fixed decoded value, the activation key
                        // is read from the first PELVALOR row and decoded with Anahtar2. Otherwise
                        // the built-in key is used.
                        if( Kripto.Units.Kripto.Scrypt("nrt Ar|2U3js5yD>6k;n", "ZAA", false) != DataModule1.Units.DataModule1.DM1.FirmaKey) {
                          DataModule1.Units.DataModule1.DM1.DsPelvaLor.Open() ;
                          if( DataModule1.Units.DataModule1.DM1.DsPelvaLor.RecordCount > 0) {
                            // After Open the dataset sits on its first row, so the stored key is
                            // taken from that row and decoded with Anahtar2.
                            DataModule1.Units.DataModule1.DM1.ActivKey = Kripto.Units.Kripto.Scrypt( DataModule1.Units.DataModule1.DM1.DsPelvaLorWTRANSKEY.AsString, DataModule1.Units.DataModule1.DM1.Anahtar2, false);
                          } else {
                            DataModule1.Units.DataModule1.DM1.ActivKey = "";
                          }  
                          // When no row exists or the stored key decodes to nothing, the built-in
                          // key used in the else branch below is taken instead.
                          if( string.IsNullOrEmpty( DataModule1.Units.DataModule1.DM1.ActivKey)) {
                            DataModule1.Units.DataModule1.DM1.ActivKey = Kripto.Units.Kripto.Scrypt("p|4^O>uw(r^ j:GTsQb9R`lDMteKQ^fVsE@Y>,27S_98($c773r_;=[ c|kS)zA]]IFpDK(G{Ag#^r2N)?sz!6>\"D6v6$aYx!upkffeWB\"\">YF", DataModule1.Units.DataModule1.DM1.Anahtar2, false);
                          }  
                          DataModule1.Units.DataModule1.DM1.DsPelvaLor.Close() ;
                        } else {
                          DataModule1.Units.DataModule1.DM1.ActivKey = Kripto.Units.Kripto.Scrypt("p|4^O>uw(r^ j:GTsQb9R`lDMteKQ^fVsE@Y>,27S_98($c773r_;=[ c|kS)zA]]IFpDK(G{Ag#^r2N)?sz!6>\"D6v6$aYx!upkffeWB\"\">YF", DataModule1.Units.DataModule1.DM1.Anahtar2, false);
                        }
                        try {
                          // AnAc fills FirmaKodu, GelenZaman and ValidPrg through its ref
                          // arguments. A false result, or a firm code from the key that differs
                          // from FirmaKey, means demo mode; an exception gives a message and demo
                          // mode too.
                          if( ! (fonksiyonlar.Units.fonksiyonlar.AnAc( DataModule1.Units.DataModule1.DM1.ActivKey, ref DataModule1.Units.DataModule1.DM1.FirmaKodu, ref DataModule1.Units.DataModule1.DM1.GelenZaman, ref DataModule1.Units.DataModule1.DM1.ValidPrg)) || DataModule1.Units.DataModule1.DM1.FirmaKey != DataModule1.Units.DataModule1.DM1.FirmaKodu) {
                            DataModule1.Units.DataModule1.DM1.ProgramDemo = true;
                          }  
                        } catch(Exception) {
                          Borland.Vcl.Units.Dialogs.ShowMessage( "HATA: Versiyon lisansınız hatalı! Programınız demo modunda çalışıyor..." + "\r" + "Lütfen firma ile bağlantıya geçiniz.");
                          DataModule1.Units.DataModule1.DM1.ProgramDemo = true;
                        }
                        // && binds tighter than ||, so demo mode follows when today is after
                        // GelenZaman and ValidPrg is false, or when FirmaKodu equals the fixed
                        // decoded value. Example: an expired GelenZaman with ValidPrg true does
                        // not turn demo mode on through this test.
                        if( DataModule1.Units.DataModule1.DM1.SuAnkiZaman > DataModule1.Units.DataModule1.DM1.GelenZaman && ! (DataModule1.Units.DataModule1.DM1.ValidPrg) || Kripto.Units.Kripto.Scrypt("nrt Ar|2U3js5yD>6k;n", "ZAA", false) == DataModule1.Units.DataModule1.DM1.FirmaKodu) {
                          DataModule1.Units.DataModule1.DM1.ProgramDemo = true;
                        }  
                        // Unlike the test above, this one also shows a message, so a license too
                        // old for this build is reported to the user.
                        if( DataModule1.Units.DataModule1.DM1.ExeZaman > DataModule1.Units.DataModule1.DM1.GelenZaman) {
                          DataModule1.Units.DataModule1.DM1.ProgramDemo = true;
                          Borland.Vcl.Units.Dialogs.ShowMessage( "HATA: Progam lisansınız PelvaLor.exe \'nin bu uyarlamasını çalıştıramaz! Programınız demo modunda çalışıyor...");
                        }  
                        this.PageControl1.ActivePageIndex = 0;
                        // The existence test and the CREATE TABLE are sent as one batch, so the
                        // table is made only when missing and a later start leaves an existing
                        // table as it is.
                        DataModule1.Units.DataModule1.DM1.ImCommand.CommandText = "if not exists (select 1 from  sysobjects where  id = object_id(\'WSMESAJ\') and   type = \'U\')";
                        DataModule1.Units.DataModule1.DM1.ImCommand.CommandText += ("create table WSMESAJ (WSMESAJID int identity,DOSYAID int null,WSTIPI int null,WSREFID varchar(50) null,WSEDIKODU varchar(20) null,");
                        DataModule1.Units.DataModule1.DM1.ImCommand.CommandText += ("WSPASSWORD varchar(50) null,WSMESAJZAMANI datetime null,WSKACINCI int null,WSSTATU int null,WSSTATUSTR varchar(100) null,WSMESAJXML text null,WSMESAJGONDERIMZAMANI datetime null," + "WSGONDERENKULLANICI varchar(20) null,WSGONDERENIP varchar(15) null,WSGONDERIMSONUCMESAJI varchar(255) null,WSGUID varchar(40) null,");
                        DataModule1.Units.DataModule1.DM1.ImCommand.CommandText += ("WSIMZAKULLANICI varchar(20) null,WSIMZATARIHI datetime null,");
                        DataModule1.Units.DataModule1.DM1.ImCommand.CommandText += ("WSIMZALANMISXML image null,WSMCCEVAPTIPI int null,WSMCCEVAPALIMZAMANI datetime null,WSMCTESCILTARIHI varchar(10) null,WSMCTESCILNO varchar(20) null,WSMCGIDENXML text null,");
                        DataModule1.Units.DataModule1.DM1.ImCommand.CommandText += ("WSMCGELENXML text null,WSMCISLEMEZAMANI datetime null,WSMCALINDI bit null,WSMCOKUNDU bit null,WSCEVAPID int null," + "WSSORGUSAYAC int null,WSGUMRUKKODU varchar(6) null,WSMUSAVIRREFERANSI varchar(40) null,WSTESCILSORGULA bit null,WSSONUCLANMAMISISLEMDEKIMESAJIPTAL bit null,");
                        DataModule1.Units.DataModule1.DM1.ImCommand.CommandText += ("constraint PK_WSMESAJ primary key  (WSMESAJID))");
                        DataModule1.Units.DataModule1.DM1.ImCommand.Execute() ;
                        DataModule1.Units.DataModule1.DM1.IMQuery.Close() ;
                        DataModule1.Units.DataModule1.DM1.IMQuery.SQL.Clear() ;
                        // WSMESAJCEVAP is looked up here, and when present its foreign key
                        // constraint is dropped first and then the table itself, on every start
                        // where the table exists.
                        DataModule1.Units.DataModule1.DM1.IMQuery.SQL.Add( "select 1 from  sysobjects where  id = object_id(\'WSMESAJCEVAP\') and   type = \'U\'");
                        DataModule1.Units.DataModule1.DM1.IMQuery.Open() ;
                        bool CevapTablosuVar = DataModule1.Units.DataModule1.DM1.IMQuery.RecordCount > 0;
                        DataModule1.Units.DataModule1.DM1.IMQuery.Close() ;
                        if( CevapTablosuVar) {
                          DataModule1.Units.DataModule1.DM1.ImCommand.CommandText = "alter table WSMESAJCEVAP drop constraint FK_WSMESAJC_REFERENCE_WSMESAJ";
                          DataModule1.Units.DataModule1.DM1.ImCommand.Execute() ;
                          DataModule1.Units.DataModule1.DM1.ImCommand.CommandText = "drop table WSMESAJCEVAP";
                          DataModule1.Units.DataModule1.DM1.ImCommand.Execute() ;
                        }  
                        // WSMESAJQUE holds the queue rows BitBtn2Click and BitBtn3Click walk; its
                        // WSMQWSMESAJID points at a WSMESAJ row.
                        DataModule1.Units.DataModule1.DM1.ImCommand.CommandText = "if not exists (select 1 from  sysobjects where  id = object_id(\'WSMESAJQUE\') and   type = \'U\')";
                        DataModule1.Units.DataModule1.DM1.ImCommand.CommandText += ("create table WSMESAJQUE (WSMESAJQUEID int identity,WSMQWSMESAJID int null,WSMQREFID varchar(50) null,WSMQGUID varchar(40) null,WSMQSTATU int null,WSMQTIPI int null,");
                        DataModule1.Units.DataModule1.DM1.ImCommand.CommandText += ("WSMQGONDERENKULLANICI varchar(20) null,WSMQMESAJZAMANI datetime null,WSMQMESAJGONDERIMZAMANI datetime null,constraint PK_WSMESAJQUE primary key  (WSMESAJQUEID))");
                        DataModule1.Units.DataModule1.DM1.ImCommand.Execute() ;
                        // WSSETTINGS holds the one settings row that BitBtn9Click reads and
                        // BitBtn10Click writes.
                        DataModule1.Units.DataModule1.DM1.ImCommand.CommandText = "if not exists (select 1 from  sysobjects where  id = object_id(\'WSSETTINGS\') and   type = \'U\')";
                        DataModule1.Units.DataModule1.DM1.ImCommand.CommandText += ("create table WSSETTINGS (WSSETTINGSID int identity,WSSOTOMATIKGONDERIM bit null,WSSCEVAPKONTROLSURESI int null,WSSPROXYKULLANILACAK bit null," + "WSSPROXYIP varchar(50) null,WSSPROXYPORT int null,constraint PK_WSSETTINGS primary key  (WSSETTINGSID))");
                        DataModule1.Units.DataModule1.DM1.ImCommand.Execute() ;
                        // PELVALOR holds the activation key read above and the WTRANSPROC flag
                        // that BitBtn2Click sets.
                        DataModule1.Units.DataModule1.DM1.ImCommand.CommandText = "if not exists (select 1 from  sysobjects where  id = object_id(\'PELVALOR\') and   type = \'U\')";
                        DataModule1.Units.DataModule1.DM1.ImCommand.CommandText += ("create table PELVALOR (WTRANSID int identity,WTRANSKEY varchar(512) null,WTRANSIP varchar(20) null,WTRANSIPPORT int null,WTRANSPROC int null,constraint PK_PELVALOR primary key (WTRANSID))");
                        DataModule1.Units.DataModule1.DM1.ImCommand.Execute() ;
                        // These calls run on every start; several name columns that the CREATE
                        // TABLE text above already has, so a freshly created table already carries
                        // them.
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSMESAJGONDERIMZAMANI", "datetime", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJQUE", "WSMQMESAJGONDERIMZAMANI", "datetime", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSIMZALANMISXML", "image", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSMCCEVAPTIPI", "int", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSMCCEVAPALIMZAMANI", "datetime", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSMCTESCILTARIHI", "varchar(10)", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSMCTESCILNO", "varchar(20)", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSMCGIDENXML", "text", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSMCGELENXML", "text", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSMCALINDI", "bit", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSMCOKUNDU", "bit", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSCEVAPID", "int", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkleWithValues( "DOSYACEVAP", "CEVAPALIMTIPI", "int", "null", "1");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "KALEMVERGILER", "VERGININORANISTR", "varchar(10)", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloStringKolonGuncelle( "KALEMTARIFEMESAJLARI", "MESAJ", 400, 600, "null", false, "");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "KALEMTARIFEMESAJLARI", "KOD", "varchar(6)", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloStringKolonGuncelle( "WSMESAJ", "WSGONDERIMSONUCMESAJI", 100, 255, "NULL", false, "");
                        fonksiyonlar.Units.fonksiyonlar.TabloStringKolonGuncelle( "DOSYACEVAP", "MESAJREFERANSNO", 24, 32, "NULL", false, "");
                        fonksiyonlar.Units.fonksiyonlar.TabloStringKolonGuncelle( "HATALARCEVAP", "MESAJREFERANSNO", 24, 32, "NULL", false, "");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkleWithValues( "HATALARCEVAP", "CEVAPALIMTIPI", "int", "null", "1");
                        // WTRANSPROC gets a start value of 0 here; BitBtn2Click sets it to 1 at
                        // the start of a cycle.
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkleWithValues( "PELVALOR", "WTRANSPROC", "int", "null", "0");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkleWithValues( "WSMESAJ", "WSSORGUSAYAC", "int", "null", "0");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSGUMRUKKODU", "varchar(6)", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSMUSAVIRREFERANSI", "varchar(40)", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSTESCILSORGULA", "bit", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSSONUCLANMAMISISLEMDEKIMESAJIPTAL", "bit", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkleWithValues( "WSMESAJ", "WSTESCILSORGULASAYAC", "int", "null", "0");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJQUE", "WSMQTESCILSORGULA", "bit", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJQUE", "WSMQSONUCLANMAMISISLEMDEKIMESAJIPTAL", "bit", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSGECICITESCILIPTAL", "bit", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJQUE", "WSMQGECICITESCILIPTAL", "bit", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkleWithValues( "SABITLER", "WTRVERSION", "numeric(6,2)", "null", "0");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkleWithValues( "SABITLER", "OCAK2010", "bit", "null", "0");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkleWithValues( "WSMESAJ", "WSYENISISTEMMESAJTIPI", "int", "null", "0");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSHSTESLIMTARIHI", "varchar(10)", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSHSHATSONUCU", "varchar(120)", "null");
                        fonksiyonlar.Units.fonksiyonlar.TabloStringKolonGuncelle( "WSMESAJ", "WSHSTESLIMTARIHI", 10, 20, "NULL", false, "");
                        fonksiyonlar.Units.fonksiyonlar.TabloKolonEkle( "WSMESAJ", "WSSIMESAJIPTALEDILDI", "bit", "null");
                        // The settings controls start locked; the first count fills the three
                        // queue boxes before any pass has run.
                        this.Alanlar(false) ;
                        this.BitBtn3Click(Sender) ;
                        // Only the first address the host lookup returns is shown in EditIP; the
                        // lookup object is freed once that text is taken.
                        string LocalHostName = Dns.GetHostName();
                        IPHostEntry IPHostEntryLocal = Dns.GetHostByName( LocalHostName );
                        IPAddress [] IPAddressList = IPHostEntryLocal.AddressList;
                        {
                          this.EditIP.Text = IPAddressList[0].ToString();
                        }
                        Borland.Delphi.TObjectHelper.Free( IPHostEntryLocal);
                        // The port is tried as 40410, then 40411, then 40412, and finally 0, each
                        // used only if activating the server on the previous one raised (a port in use).
                        try {
                          this.IdUDPServer1.DefaultPort = 40410;
                          this.IdUDPServer1.Active = true;
                        } catch(Exception) {
                          try {
                            this.IdUDPServer1.DefaultPort = 40411;
                            this.IdUDPServer1.Active = true;
                          } catch(Exception) {
                            try {
                              this.IdUDPServer1.DefaultPort = 40412;
                              this.IdUDPServer1.Active = true;
                            } catch(Exception) {
                              this.IdUDPServer1.DefaultPort = 0;
                            }
                          }
                        }
                        // Activation runs again after whichever branch ran. EditPort shows
                        // DefaultPort, so after the last branch it shows 0.
                        this.IdUDPServer1.Active = true;
                        this.EditPort.Text = Borland.Vcl.Units.SysUtils.IntToStr( this.IdUDPServer1.DefaultPort);
                        this.SetActiveSettings() ;
                        if( DataModule1.Units.DataModule1.DM1.ProgramDemo) {
                          this.LabelLisans.Visible = true;
                          this.LabelGecerlilik.Caption = "Lisans Yok";
                        } else {
                          this.LabelLisans.Visible = false;
                          // GelenZaman is a Julian date number, turned back into a date and shown
                          // as the license's end date.
                          this.LabelGecerlilik.Caption = Borland.Vcl.Units.SysUtils.DateToStr( Borland.Vcl.Units.DateUtils.JulianDateToDateTime( DataModule1.Units.DataModule1.DM1.GelenZaman));
                        }  
                        DataModule1.Units.DataModule1.DM1.DsSabitler.Open() ;
                        if( DataModule1.Units.DataModule1.DM1.DsSabitler.RecordCount > 0) {
                          // Without the OCAK2010 flag the program stops: the dataset and database
                          // are closed and Terminate is called, and the version write below is
                          // skipped.
                          if( ! (DataModule1.Units.DataModule1.DM1.DsSabitlerOCAK2010.AsBoolean)) {
                            Borland.Vcl.Units.Dialogs.ShowMessage( "HATA: Impex uygulaması üzerinden OCAK 2010 düzenlemeleri devreye alınmamış!" + "\r" + "PelvaLor ın bu derlemesi OCAK 2010 düzenlemeleri Impex->Sabitler üzerinden devreye alındıktan sonra çalıştırılabilir..." + "\r" + "Uygulama kapatılacaktır..." + "\r" + "PelvaLor Uyarlama: " + DataModule1.Units.DataModule1.DM1.Uyarlama + " Derleme: " + DataModule1.Units.DataModule1.DM1.Derleme);
                            DataModule1.Units.DataModule1.DM1.DsSabitler.Close() ;
                            DataModule1.Units.DataModule1.DM1.ImpexDB.Close() ;
                            Borland.Vcl.Units.Forms.Application.Terminate() ;
                          } else {
                            DataModule1.Units.DataModule1.DM1.DsSabitler.Edit() ;
                            // Derleme is parsed as a float and stored as Currency; with Derleme
                            // "30" WTRVERSION becomes 30 in its numeric(6,2) column.
                            DataModule1.Units.DataModule1.DM1.DsSabitlerWTRVERSION.Value = (Borland.Delphi.Currency) Borland.Vcl.Units.SysUtils.StrToFloat( DataModule1.Units.DataModule1.DM1.Derleme );
                            DataModule1.Units.DataModule1.DM1.DsSabitler.Post() ;
                          }  
                        }  
                        // Runs in every case; in the terminate branch the dataset is already
                        // closed.
                        DataModule1.Units.DataModule1.DM1.DsSabitler.Close() ;
                      }  
                     }

    public void Alanlar(bool AcKapa) {
                      // True enables the five settings controls for editing, false locks them;
                      // BitBtn9Click passes true, BitBtn10Click and FormCreate pass false.
                      if( AcKapa) {
                        this.CheckBox1.Enabled = true;
                        this.EditCevapKontrolSure.Enabled = true;
                        this.CheckBox2.Enabled = true;
                        this.EditProxyIP.Enabled = true;
                        this.EditProxyPort.Enabled = true;
                      } else {
                        this.CheckBox1.Enabled = false;
                        this.EditCevapKontrolSure.Enabled = false;
                        this.CheckBox2.Enabled = false;
                        this.EditProxyIP.Enabled = false;
                        this.EditProxyPort.Enabled = false;
                      }  
                     }

    public void KonsolaYaz(string Mesaj, string Renk) {
                      // Once the log holds more than 100 lines it is emptied before the next line
                      // is written. Example: at 101 lines the next call clears it and leaves only
                      // its own line.
                      if( this.Konsol1.Lines.Count > 100) {
                        this.Konsol1.Lines.Clear() ;
                      }  
                      // Names are compared in upper case, so "yesil" and "YESIL" both give green;
                      // a name matching none of the three keeps the colour last set.
                      if( SysUtils.UpperCase( Renk) == "KIRMIZI") {
                        this.Konsol1.SelAttributes.Color = TColor.clRed;
                      }  
                      if( SysUtils.UpperCase( Renk) == "YESIL") {
                        this.Konsol1.SelAttributes.Color = TColor.clGreen;
                      }  
                      if( SysUtils.UpperCase( Renk) == "SIYAH") {
                        this.Konsol1.SelAttributes.Color = TColor.clBlack;
                      }  
                      this.Konsol1.Lines.Append( "> " + Mesaj);
                      string KonsolMetni = this.Konsol1.Lines.Text;
                      // The caret is moved to the end of the text after each write, so the colour
                      // the next call sets applies where its line goes.
                      this.Konsol1.SelStart = KonsolMetni == null ? 0 : KonsolMetni.Length;
                     }
  }

}
