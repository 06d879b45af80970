/*
 * Runs a startup form that finds a key manager host over UDP and then asks it for database
 * connection settings, storing the answers in DataModule1.DM1. Timer1 finds the key manager
 * address: loopback when the local address starts with 127, otherwise the first line of
 * connection.ini, otherwise a broadcast on port 16082. Once an address is known, Timer2 keeps
 * sending the database query to that host. IdUDPServer2UDPRead handles the replies and fills the
 * DM1 fields that both timers test, so their shared state lives in DM1 and the static Gidecek.
 * Timer2 closes the form once SunucuAdi is set, and Timer3 closes it when it fires, whichever
 * comes first.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;

namespace formConnection
{
    #region Form Type: TfrmConnection
    [Borland.Delphi.TUnitName("formConnection")]
    public class TfrmConnection: Borland.Vcl.TForm
    {
        #region Designer managed code

        public Borland.Vcl.TPanel Panel1;
        public Borland.Vcl.TImage Image2;
        public Borland.Vcl.TLabel Label3;
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TLabel Label5;
        public Borland.Vcl.TLabel Label2;
        public Borland.Vcl.TLabel Label4;
        public Borland.Vcl.TMemo Memo1;
        public IdUDPServer.TIdUDPServer IdUDPServer2;
        public Borland.Vcl.TTimer Timer1;
        public Borland.Vcl.TTimer Timer2;
        public Borland.Vcl.TTimer Timer3;
        public IdUDPClient.TIdUDPClient IdUDPClient2;
        public Borland.Vcl.TLabel Label6;
        
        #endregion

        /// <summary>
        /// Stops both sockets and all three timers, so no tick or datagram is handled once the form
        /// is closing.
        /// </summary>
        public void FormClose(System.Object Sender,
            ref Borland.Vcl.TCloseAction Action)
        {
            IdUDPServer2.Active = false;
            IdUDPClient2.Active = false;
            Timer1.Enabled = false;
            Timer2.Enabled = false;
            Timer3.Enabled = false;
        }
        
        public void IdUDPServer2UDPRead(System.Object Sender,
            Byte[] AData, IdSocketHandle.TIdSocketHandle ABinding)
        {
            // Works on a copy of the received bytes; each byte then becomes one char, so values 0
            // to 255 map straight to U+0000 to U+00FF.
            AData = (Byte[])AData.Clone();
            
            int i = 0;
            int iHigh = (AData != null ? AData.Length : 0) - 1;
            // The buffer is at least 256 chars and the string is built from the whole buffer. A
            // 20-byte datagram therefore gives a 256-char string whose last 236 chars are '\0',
            // and that string is passed as-is to Kripto.Scrypt.
            char[] chr = new char[Math.Max(256, iHigh + 1)];
            
            int to;
            to = iHigh;
            for (i = 0; i <= to; i++)
            {
                chr[i] = (char)AData[i];
            }
            string TempGelen;
            // The last argument is false here, while the messages this form sends use true;
            // KarakterDuzelt then processes the result before any column is read.
            TempGelen = Kripto.Units.Kripto.Scrypt(new string(chr), DataModule1.Units.DataModule1.DM1.Anahtar, false);
            TempGelen = fonksiyonlar.Units.fonksiyonlar.KarakterDuzelt(TempGelen);
            // Column 1 names the reply kind. Each target is set only while it is still empty, so
            // the first matching reply wins and later duplicates are ignored; an "IP" reply is
            // what lets Timer1 stop broadcasting.
            if ((fonksiyonlar.Units.fonksiyonlar.KolonGetir(TempGelen, 1) == "IP") && string.IsNullOrEmpty(DataModule1.Units.DataModule1.DM1.KEYMANAGERIP))
            {
                DataModule1.Units.DataModule1.DM1.KEYMANAGERIP = fonksiyonlar.Units.fonksiyonlar.KolonGetir(TempGelen, 2);
            }
            if ((fonksiyonlar.Units.fonksiyonlar.KolonGetir(TempGelen, 1) == "SERVER") && string.IsNullOrEmpty(DataModule1.Units.DataModule1.DM1.SunucuAdi))
            {
                // A SERVER reply carries the database settings in columns 2 to 6 and the firm
                // details in 8 and 9. Column 7 is not read, and the phone and PrepareDate come
                // from helpers that take the whole reply rather than a fixed column.
                DataModule1.Units.DataModule1.DM1.SunucuAdi = fonksiyonlar.Units.fonksiyonlar.KolonGetir(TempGelen, 2);
                DataModule1.Units.DataModule1.DM1.DatabaseAdi = fonksiyonlar.Units.fonksiyonlar.KolonGetir(TempGelen, 3);
                DataModule1.Units.DataModule1.DM1.DatabaseKullanici = fonksiyonlar.Units.fonksiyonlar.KolonGetir(TempGelen, 4);
                DataModule1.Units.DataModule1.DM1.DatabaseSifre = fonksiyonlar.Units.fonksiyonlar.KolonGetir(TempGelen, 5);
                DataModule1.Units.DataModule1.DM1.FirmaKey = fonksiyonlar.Units.fonksiyonlar.KolonGetir(TempGelen, 6);
                DataModule1.Units.DataModule1.DM1.FirmaUnvan = fonksiyonlar.Units.fonksiyonlar.KolonGetir(TempGelen, 8);
                DataModule1.Units.DataModule1.DM1.FirmaAdres = fonksiyonlar.Units.fonksiyonlar.KolonGetir(TempGelen, 9);
                DataModule1.Units.DataModule1.DM1.FirmaTelefon = fonksiyonlar.Units.fonksiyonlar.TelefonGetir(TempGelen);
                DataModule1.Units.DataModule1.DM1.PrepareDate = fonksiyonlar.Units.fonksiyonlar.LisansTarihiGetir(TempGelen);
            }
        }
        
        public void Timer2Timer(System.Object Sender)
        {
            // SunucuAdi is filled by a SERVER reply in IdUDPServer2UDPRead. Until then each tick
            // resends the query; once it is set, the form logs the server and database and closes.
            if (!string.IsNullOrEmpty(DataModule1.Units.DataModule1.DM1.SunucuAdi))
            {
                Timer2.Enabled = false;
                Memo1.Lines.Append("Database Server: " + DataModule1.Units.DataModule1.DM1.SunucuAdi);
                Memo1.Lines.Append("Database Adı   : " + DataModule1.Units.DataModule1.DM1.DatabaseAdi);
                Close();
            }
            else
            {
                // The query text is the fixed prefix, the local host name and a colon, passed
                // through Kripto.Scrypt with true and followed by a '\0' char; it goes only to
                // KEYMANAGERIP on port 16082.
                formConnection.Units.formConnection.Gidecek = Kripto.Units.Kripto.Scrypt("DATABASE SERVER NEREDE?:" + fonksiyonlar.Units.fonksiyonlar.GetLocalHostName() + ":",
                    DataModule1.Units.DataModule1.DM1.Anahtar, true) + "\x0";
                // The client is active only for the send and is deactivated right after it.
                IdUDPClient2.Active = true;
                IdUDPClient2.Send(DataModule1.Units.DataModule1.DM1.KEYMANAGERIP, 16082, formConnection.Units.formConnection.Gidecek);
                IdUDPClient2.Active = false;
            }
        }
        
        public void Timer1Timer(System.Object Sender)
        {
            // Once KEYMANAGERIP is known, this timer stops itself and hands over to Timer2,
            // calling Timer2Timer at once so the first query does not wait a full Timer2 interval.
            if (!string.IsNullOrEmpty(DataModule1.Units.DataModule1.DM1.KEYMANAGERIP))
            {
                Timer1.Enabled = false;
                formConnection.Units.formConnection.Gidecek = Kripto.Units.Kripto.Scrypt("DATABASE SERVER NEREDE?:" + fonksiyonlar.Units.fonksiyonlar.GetLocalHostName() + ":",
                    DataModule1.Units.DataModule1.DM1.Anahtar, true) + "\x0";
                IdUDPClient2.Active = true;
                IdUDPClient2.Send(DataModule1.Units.DataModule1.DM1.KEYMANAGERIP, 16082, formConnection.Units.formConnection.Gidecek);
                IdUDPClient2.Active = false;
                Memo1.Lines.Append("KEYMANAGER bulundu. Adres: " + DataModule1.Units.DataModule1.DM1.KEYMANAGERIP);
                Timer2Timer(Sender);
                Timer2.Enabled = true;
            }
            else
            {
                formConnection.Units.formConnection.Gidecek = Kripto.Units.Kripto.Scrypt("KYM", DataModule1.Units.DataModule1.DM1.Anahtar, true) + "\x0";
                formConnection.Units.formConnection.FirstOctet = Borland.Vcl.Units.SysUtils.StrToInt(fonksiyonlar.Units.fonksiyonlar.GetLocalIpAdress().Substring(0, Borland.Delphi.Units.System.Pos(".", fonksiyonlar.Units.fonksiyonlar.GetLocalIpAdress()) - 1));
                if (formConnection.Units.formConnection.FirstOctet != 127)
                {
                    if (!Borland.Vcl.Units.SysUtils.FileExists(formConnection.Units.formConnection.AppPath + "connection.ini"))
                    {
                        IdUDPClient2.Active = true;
                        // Without connection.ini, the "KYM" message is broadcast on port 16082 on
                        // every tick until an IP reply arrives. The log line is written only while
                        // the memo is still empty, so it appears once.
                        IdUDPClient2.Broadcast(formConnection.Units.formConnection.Gidecek, 16082);
                        IdUDPClient2.Active = false;
                        if (string.IsNullOrEmpty(Memo1.Text))
                        {
                            Memo1.Lines.Append("KEYMANAGER aranıyor");
                        }
                    }
                    else
                    {
                        // Only the first line of connection.ini is used, taken as the key manager
                        // address, and the list is freed right after. The next tick then takes the
                        // found-address branch above.
                        formConnection.Units.formConnection.StrList = new Borland.Vcl.TStringList();
                        formConnection.Units.formConnection.StrList.LoadFromFile(formConnection.Units.formConnection.AppPath + "connection.ini");
                        DataModule1.Units.DataModule1.DM1.KEYMANAGERIP = formConnection.Units.formConnection.StrList.get_Strings(0);
                        formConnection.Units.formConnection.StrList.Free();
                        Memo1.Lines.Add("Sunucu adresi connection.ini'den alındı!Key Manager sunucusu IP adresi: " + DataModule1.Units.DataModule1.DM1.KEYMANAGERIP);
                    }
                }
                else
                {
                    DataModule1.Units.DataModule1.DM1.KEYMANAGERIP = "127.0.0.1";
                    Memo1.Lines.Add("Network Yok!Key Manager sunucusu IP adresi: " + DataModule1.Units.DataModule1.DM1.KEYMANAGERIP);
                }
            }
        }
        
        public void Timer3Timer(System.Object Sender)
        {
            // Timer3 sets an overall limit: it stops discovery and closes the form whether or not
            // the settings arrived.
            Timer1.Enabled = false;
            Timer2.Enabled = false;
            Close();
        }
        
        public void FormShow(System.Object Sender)
        {
            // Runs the first discovery step immediately rather than after Timer1's first interval.
            Timer1Timer(Sender);
            Timer1.Enabled = true;
        }
        
        public void FormCreate(System.Object Sender)
        {
            // Timer3 is started at creation, before the form is shown, so its countdown covers the
            // whole discovery.
            Timer3.Enabled = true;
            Label2.Caption = "Uyarlama: " + DataModule1.Units.DataModule1.DM1.Uyarlama + " Derleme: " + DataModule1.Units.DataModule1.DM1.Derleme;
        }
        
        public TfrmConnection(System.ComponentModel.Component AOwner):
            base(AOwner)
        {
        }
        
        /// <summary>
        /// Maps to the form's CreateNew constructor; Dummy and Options pass straight to the base
        /// TForm.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateNew")]
        public TfrmConnection(System.ComponentModel.Component AOwner, int Dummy = 0, 
            Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 Options = 0):
            base(AOwner, Dummy, Options)
        {
        }
        
    }
    #endregion Form Type: TfrmConnection
}
