/*
 * Main window logic that runs a repeating send/receive cycle driven by a timer and by incoming UDP
 * packets, imports a license file, and clears a stuck temporary registration number through the
 * GumrukWS web service. The timer and the UDP handler both end up in BitBtn2Click or BitBtn3Click.
 * The choice depends on a WTRANSPROC flag in DM1.DsPelvaLorProc or on the packet prefix. The busy
 * flag and pass counter below are shared with the timer, which clears them and writes the flag
 * back to 0 when a cycle ends. License import fills DM1 fields and sets DM1.ProgramDemo, which the
 * labels then reflect.
 */
namespace formMain
{
	using System;
	using System.Net;
	using Borland.Delphi;
	using Borland.Vcl;
	using IdUDPServer;
	using IdUDPClient;
	using IdSocketHandle;
	using gumruk2;
	using formGeciciSil;
	using static DataModule1.Units.DataModule1;

	[TUnitNameAttribute("formMain")]
	public partial class TfrmMain : TForm
	{
		public TPanel Panel4;
		public TBitBtn BitBtn1;
		public TLabel Label8;
		public TLabel Label9;
		public TLabel LabelLisans;
		public TPanel Panel55;
		public TPageControl PageControl1;
		public TTabSheet TabSheetIslem;
		public TPanel Panel3;
		public TPanel Panel11;
		public TPanel Panel12;
		public TRadioGroup RadioGroup1;
		public TPanel Panel10;
		public TLabel Label10;
		public TLabel Label11;
		public TLabel Label12;
		public TEdit EditGidecekSayisi;
		public TEdit EditGUIDAlinacak;
		public TEdit EditCevapAlinacak;
		public TBitBtn BitBtn3;
		public TBitBtn BitBtn2;
		public TBitBtn BitBtn4;
		public TBitBtn BitBtn5;
		public TProgressBar ProgressBar1;
		public TPanel Panel6;
		public TRichEdit Konsol1;
		public TTabSheet TabSheetAyarlar;
		public TPanel Panel5;
		public TPanel Panel9;
		public TLabel Label5;
		public TLabel Label6;
		public TLabel Label7;
		public TLabel Label15;
		public TLabel Label24;
		public TLabel Label16;
		public TLabel Label13;
		public TLabel Label14;
		public TLabel Label17;
		public TCheckBox CheckBox1;
		public TEdit EditProxyIP;
		public TEdit EditProxyPort;
		public TEdit EditCevapKontrolSure;
		public TCheckBox CheckBox2;
		public TBitBtn BitBtn9;
		public TBitBtn BitBtn10;
		public TEdit EditIP;
		public TEdit EditPort;
		public TTabSheet TabSheetProgramHakkinda;
		public TPanel Panel7;
		public TGroupBox GroupBox1;
		public TMemo LisansPanel;
		public TGroupBox GroupBox2;
		public TLabel Label4;
		public TLabel LabelGecerlilik;
		public TSpeedButton SpeedButton2;
		public TBitBtn BitBtn11;
		public TPanel Panel1;
		public TPanel Panel2;
		public TImage Image1;
		public TLabel Label1;
		public TLabel Label2;
		public TLabel Label3;
		public TMainMenu MainMenu1;
		public TMenuItem lemler1;
		public TMenuItem Uygula1;
		public TMenuItem N4;
		public TMenuItem azele1;
		public TMenuItem MesajlarGster1;
		public TMenuItem N6;
		public TMenuItem lemdeKalmGeiciTescilNoSil1;
		public TMenuItem N5;
		public TMenuItem WTranssonlandr1;
		public TTrayIcon TrayIcon1;
		public TPopupMenu PopupMenu1;
		public TMenuItem PelvaLor1;
		public TMenuItem N1;
		public TMenuItem GnderAl1;
		public TMenuItem N3;
		public TMenuItem lemler2;
		public TMenuItem Ayarlar1;
		public TMenuItem N2;
		public TMenuItem k1;
		public TImageList ImageList1;
		public TIdUDPServer IdUDPServer1;
		public TIdUDPClient IdUDPClient1;
		public TDataSource DataSource1;
		public TTimer TimerGonderAl;
		public TOpenDialog OpenDialog1;
		internal bool UygulamaIslemde;
		/// <summary>
		/// Passes made in the current cycle; the timer compares this with its tick count and resets
		/// it to 0, together with UygulamaIslemde.
		/// </summary>
		internal int UygulamaIslemdeCount;
		public void lemdeKalmGeiciTescilNoSil1Click(Object Sender)
		{
			// Geçici Tescile bakan ve Kalmış Geçici Tescil numarasını silecek çağrı.
			formGeciciSil.Units.formGeciciSil.frmGeciciSil = new TfrmGeciciSil(this);
			// Freeing in finally releases the dialog even if ShowModal throws; everything after
			// this reads DM1 fields, not the freed dialog.
			try 
			{
				formGeciciSil.Units.formGeciciSil.frmGeciciSil.ShowModal();
			}
			finally
			{formGeciciSil.Units.formGeciciSil.frmGeciciSil.Free();
			}
			if (System.String.Compare(DM1.GeciciTescilNo, "") != 0)
			{
				// Pos is 1-based and returns 0 when absent, so a number holding P or L anywhere
				// qualifies; any other number is skipped without a message.
				if (Borland.Delphi.Units.System.Pos("P", DM1.GeciciTescilNo) > 0 || Borland.Delphi.Units.System.Pos("L", DM1.GeciciTescilNo) > 0)
				{
					GumrukWS _WTransfer_gumruk;
					
					_WTransfer_gumruk = new GumrukWS();
					
					ServisHazirla(_WTransfer_gumruk);
					try
					{
						// The fourth argument is an empty string; the returned text is logged
						// unchanged, and any exception propagates after the finally frees the
						// service.
						string _SonucStr = _WTransfer_gumruk.IslemdeKalmisGeciciNumaraSil(DM1.GeciciEDIKodu, DM1.GeciciSifre, DM1.GeciciTescilNo, "");
						KonsolaYaz("GEÇİCİ TESCİL SİLİNDİ. BEYANNAME NO: " + DM1.GeciciTescilNo + " ", "SIYAH");
						KonsolaYaz("SONUÇ: " + _SonucStr + " ", "SIYAH");
					}
					finally
					{
						Borland.Delphi.TObjectHelper.Free(_WTransfer_gumruk);
					}
				}
			}
			
		}
		public void TimerGonderAlTimer(Object Sender)
		{
			// Default of five timer ticks per cycle when the interval box is empty or holds no
			// whole number above 0. A value of 60 or more gives one tick; otherwise it is 60
			// divided by the value, e.g. 20 gives 3 and 7 gives 8 by integer division.
			int beklet = 5;
			int sure;
			if (int.TryParse(EditCevapKontrolSure.Text, out sure) && sure > 0)
			{
				if (sure >= 60)
					beklet = 1;
				if (sure < 60)
					beklet = 60 / sure;
			}
			
			// The bar's maximum tracks the cycle length, so its position shows how far the current
			// cycle has gone.
			ProgressBar1.Max = beklet;
			// At the end of a cycle (its passes have reached beklet, clicks and notices included) the
			// busy state is cleared and WTRANSPROC is written back to 0, so the next read below sees 0.
			if (UygulamaIslemdeCount >= beklet)
			{
				UygulamaIslemde = false;
				UygulamaIslemdeCount = 0;
				ProgressBar1.Position = 0;
				DM1.DsPelvaLorProc.Open();
				DM1.DsPelvaLorProc.Edit();
				DM1.DsPelvaLorProcWTRANSPROC.Value = 0;
				DM1.DsPelvaLorProc.Post();
				DM1.DsPelvaLorProc.Close();
				Panel6.Color = Borland.Vcl.Units.Graphics.clBtnFace;
				Panel6.Refresh();
				formMain.Units.formMain.frmMain.Refresh();
			}
			
			int TaslakWTRANSPROC;
			TaslakWTRANSPROC = 0;
			DM1.DsPelvaLorProc.Open();
			if (DM1.DsPelvaLorProc.RecordCount > 0)
			{
				TaslakWTRANSPROC = DM1.DsPelvaLorProcWTRANSPROC.Value;
			}
			DM1.DsPelvaLorProc.Close();
			// Only a stored value of exactly 1 selects BitBtn2Click; 0, an empty table (which
			// leaves the default 0) or any other value selects BitBtn3Click.
			if (TaslakWTRANSPROC == 1)
			{
				BitBtn2Click(Sender);
			}
			else
			{
				BitBtn3Click(Sender);
			}
		}
		public void IdUDPServer1UDPRead(Object Sender, byte[] AData, TIdSocketHandle ABinding)
		{
			// Works on a copy of the received bytes.
			AData = (byte[])AData.Clone();
			
			int ib;
			// A fixed 101-char buffer: longer packets are cut at 101 bytes, and shorter ones leave
			// the rest as '\0'. For example, 5 bytes fill chars 0–4 and chars 5–100 stay '\0'. All
			// 101 chars still go to Scrypt.
			char[] bufferc = new char[100 + 1];
			for (ib = 0; ib <= Math.Min(AData != null ? AData.Length : 0, bufferc.Length) - 1; ib++)
			{
				// Each byte is widened straight to the char with the same code, with no text
				// encoding applied.
				bufferc[ib] = (char)AData[ib];
			}
			
			
			string nstr = Kripto.Units.Kripto.Scrypt(new string(bufferc, 0, 100 + 1), DM1.Anahtar, false);
			nstr = fonksiyonlar.Units.fonksiyonlar.KarakterDuzelt(nstr);
			// Copy is 1-based, so this tests the first three chars; an "MSJ" prefix runs the same
			// handler the timer uses for flag 1, and other packets are ignored.
			if (System.String.Compare(Borland.Delphi.Units.System.Copy(nstr, 1, 3), "MSJ") == 0)
				BitBtn2Click(Sender);
			
		}
		public void BitBtn11Click(Object Sender)
		{
			if (OpenDialog1.Execute())
			{
				// The extension is upper-cased first, so ".wtk" and ".WTK" both pass.
				if ((System.String.Compare(OpenDialog1.FileName, "") != 0) && System.String.Compare(Borland.Vcl.Units.SysUtils.UpperCase(Borland.Vcl.Units.SysUtils.ExtractFileExt(OpenDialog1.FileName)), ".WTK") == 0)
				{
					TStringList files = new TStringList();
					files.LoadFromFile(OpenDialog1.FileName);
					// A valid file has at least two lines, and the first starts with WTRANSKEY;
					// otherwise the list is freed here and nothing is stored.
					if (files.Count < 2 || System.String.Compare(Borland.Delphi.Units.System.Copy(files.get_Strings(0), 1, 9), "WTRANSKEY") != 0)
					{
						Borland.Vcl.Units.Dialogs.ShowMessage("Geçersiz lisans dosyası!");
						files.Free();
						return;
					}
					else
					{
						// Close then Open reloads the table; appending only when it is empty keeps
						// a single key row that later imports overwrite.
						DM1.DsPelvaLor.Close();
						DM1.DsPelvaLor.Open();
						if (DM1.DsPelvaLor.RecordCount == 0)
						{
							DM1.DsPelvaLor.Append();
						}
						else
						{
							DM1.DsPelvaLor.Edit();
						}
						
						// The second line is stored as read, still encrypted.
						DM1.DsPelvaLorWTRANSKEY.AsString = files.get_Strings(1);
						DM1.DsPelvaLor.Post();
						DM1.DsPelvaLor.Close();
					}
					
					// Demo mode is cleared first, and each failed check below sets it again.
					DM1.ProgramDemo = false;
					DM1.ActivKey = Kripto.Units.Kripto.Scrypt(files.get_Strings(1), DM1.Anahtar2, false);
					try
					{
						// AnAc fills FirmaKodu, GelenZaman and ValidPrg by reference; a false
						// result or a company code that differs from FirmaKey means demo mode.
						if (!fonksiyonlar.Units.fonksiyonlar.AnAc(DM1.ActivKey, ref DM1.FirmaKodu, ref DM1.GelenZaman, ref DM1.ValidPrg) || System.String.Compare(DM1.FirmaKey, DM1.FirmaKodu) != 0)
						{
							
							DM1.ProgramDemo = true;
						}
						
					}
					catch (Exception E)
					{
						Borland.Vcl.Units.Dialogs.ShowMessage("HATA: Versiyon lisansınız hatalı! Programınız demo modunda çalışıyor...\rLütfen firma ile bağlantıya geçiniz.");
						DM1.ProgramDemo = true;
					}
					
					// && binds tighter than ||. Demo mode follows when the current time is past
					// GelenZaman and ValidPrg is false, when ExeZaman is past GelenZaman, or when
					// the company code equals a fixed decrypted string.
					if (DM1.SuAnkiZaman > DM1.GelenZaman && !DM1.ValidPrg || (DM1.ExeZaman > DM1.GelenZaman || System.String.Compare(Kripto.Units.Kripto.Scrypt("nrt Ar|2U3js5yD>6k;n", "ZAA", false), DM1.FirmaKodu) == 0))
					{
						DM1.ProgramDemo = true;
					}
					
					if (DM1.ProgramDemo)
					{
						LabelLisans.Visible = true;
						LabelGecerlilik.Caption = "Lisans Yok";
					}
					else
					{
						LabelLisans.Visible = false;
						// GelenZaman is treated as a Julian date and shown as a short date.
						LabelGecerlilik.Caption = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.DateUtils.JulianDateToDateTime(DM1.GelenZaman));
						Borland.Vcl.Units.Dialogs.ShowMessage("Program lisansınız yüklenmiştir... Lisans bitiş tarihi: " + LabelGecerlilik.Caption);
					}
					
					files.Free();
				}
				
			}
			
		}
		public void SpeedButton2Click(Object Sender)
		{
			Borland.Vcl.Units.Dialogs.ShowMessage("Lisans tarihi geçmiş ise mevcut Wtransfer.exe programınızı kullanmaya devam edebilirsiniz..." + "\r" + "Lisans bitiş tarihinden sonra yayınlanan yeni Wtransfer.exe programlarını yükleyip çalıştıramazsınız!");
		}
	}
	
}
