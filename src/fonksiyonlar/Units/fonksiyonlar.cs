/*
 * Holds shared helpers for SQL Server schema changes and for pulling fields out of delimited
 * strings. The schema helpers reuse the data module's IMQuery: they close it, clear it and reopen
 * it to read a table id from SYSOBJECTS or a row from syscolumns. They then send one batch through
 * ImCommand, and its if [not] exists guard makes the change happen only when the column is missing
 * or has the expected length. The string helpers count '*' or ':' separators, and AnAc uses
 * IsNumber.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using DataModule1.Units;
using Borland.Vcl.Units;

#pragma warning disable

namespace fonksiyonlar.Units
{
	public sealed class fonksiyonlar
	{	static fonksiyonlar()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModule1.Units.DataModule1).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			EnsureFonksiyonlarInitialized();
		}

		/// <summary>
		/// Doubles each apostrophe so a value can sit inside a quoted SQL literal. Null becomes an
		/// empty string.
		/// </summary>
		private static string TirnakKacir(string Deger)
		{
			if (Deger == null)
			{
				return "";
			}
			return Deger.Replace("'", "''");
		}

		public static void TabloKolonEkleWithValues(string TabloAdi, string KolonAdi, string Tipi, string NullDurumu, string StandartDeger)
		{
			DataModule1.Units.DataModule1.DM1.IMQuery.Close();
			DataModule1.Units.DataModule1.DM1.IMQuery.SQL.Clear();
			DataModule1.Units.DataModule1.DM1.IMQuery.SQL.Append("SELECT id FROM SYSOBJECTS WHERE name = '" + TirnakKacir(TabloAdi) + "'");
			DataModule1.Units.DataModule1.DM1.IMQuery.Open();
			if (DataModule1.Units.DataModule1.DM1.IMQuery.RecordCount > 0)
			{
				// The id must be read while IMQuery is still open. The guard and the ALTER go out
				// as one batch, so an existing column is left as it is and repeat calls change
				// nothing.
				DataModule1.Units.DataModule1.DM1.ImCommand.CommandText = "if not exists (select 1 from syscolumns where name = '" + TirnakKacir(KolonAdi) + "' AND id = " + DataModule1.Units.DataModule1.DM1.IMQuery.FieldByName("id").AsString + ")";
				// WITH VALUES makes SQL Server write the default into rows that already exist.
				DataModule1.Units.DataModule1.DM1.ImCommand.CommandText = DataModule1.Units.DataModule1.DM1.ImCommand.CommandText + " ALTER TABLE " + TabloAdi + " ADD " + KolonAdi + " " + Tipi + " " + NullDurumu + " DEFAULT " + StandartDeger + " WITH VALUES";
				DataModule1.Units.DataModule1.DM1.ImCommand.Execute();
			}
			DataModule1.Units.DataModule1.DM1.IMQuery.Close();
		}

		/// <summary>
		/// Accepts only digits and at most one DecimalSeparator. With '.' as the separator, '12.5'
		/// passes while '1.2.3' and '-5' fail. Null or empty text passes, because the loop never
		/// runs.
		/// </summary>
		public static bool IsNumber(string Deger)
		{
			bool result = false;
			ushort i;
			byte[] sayi = new byte[2];
			ushort NoktaKacKez = 0;
			bool HataVarmi = false;
			for (i = (ushort)(1); i <= (ushort)(Deger == null ? 0 : Deger.Length); i++)
			{
				byte[] TempStr = new byte[256];
				Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref TempStr, 255, Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(Deger[i - 1]));
				Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref sayi, TempStr, 1);
				// The current character, copied into sayi, is compared with each digit and with
				// the separator. Matching none of them marks an error, and scanning goes on but
				// never clears the flag.
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(sayi),"0")!=0&&Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(sayi),"1")!=0&&Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(sayi),"2")!=0&&Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(sayi),"3")!=0&&Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(sayi),"4")!=0&&Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(sayi),"5")!=0&&Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(sayi),"6")!=0&&Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(sayi),"7")!=0&&Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(sayi),"8")!=0&&Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(sayi),"9")!=0&&Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(sayi),Borland.Vcl.Units.SysUtils.DecimalSeparator)!=0)
				{
					HataVarmi = true;
				}
				else
				{
					if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(sayi),Borland.Vcl.Units.SysUtils.DecimalSeparator)==0) 
					{
						NoktaKacKez = (ushort)(NoktaKacKez + 1);
						if (NoktaKacKez > 1) 
						{
							HataVarmi = true;
						}
					}
				}
			}
			result = !HataVarmi;
			return result;
		}

		/// <summary>
		/// Splits Gelen on '*'. Text after the first star becomes FirmaKod, text after the second
		/// is the number, and text after the third is the flag. Anything before the first star or
		/// after the fourth is dropped. For example, 'X*ABC*12*0*' gives FirmaKod ABC, Gecerlilik
		/// 12 and ValidPrg true, and returns true.
		/// </summary>
		public static bool AnAc(string Gelen, ref string FirmaKod, ref double Gecerlilik, ref bool ValidPrg)
		{
			bool result = false;
			byte YildizSayisi;
			byte i;
			string firmaKod1;
			string Kod2;
			string Kod3;
			YildizSayisi = 0;
			firmaKod1 = "";
			Kod2 = "";
			Kod3 = "";
			for (i = (byte)(1); i<= (byte)(Gelen == null ? 0 : Gelen.Length); i++)
			{
				if (Gelen[i - 1] == '*')
				{
					YildizSayisi = (byte)(YildizSayisi + 1);
				}
				else
				{
					if (YildizSayisi == 1)
					{
						firmaKod1 = firmaKod1 + Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(Gelen[i - 1]);
					}
					if (YildizSayisi == 2)
					{
						Kod2 = Kod2 + Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(Gelen[i - 1]);
					}
					if (YildizSayisi == 3)
					{
						Kod3 = Kod3 + Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(Gelen[i - 1]);
					}
				}
			}
			FirmaKod = firmaKod1;
			// The ref outputs are filled before the star count is checked, so they hold partial
			// fields when the result is false.
			if (fonksiyonlar.IsNumber(Kod2))
			{
				Gecerlilik = Borland.Vcl.Units.SysUtils.StrToFloat(Kod2);
			}
			else
			{
				Gecerlilik = 0;
			}
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Kod3,"0")==0) 
			{
				ValidPrg = true;
			}
			else
			{
				ValidPrg = false;
			}
			// Exactly four stars are needed. Three stars still fill every field but return false.
			if (YildizSayisi == 4) 
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Changes a varchar column to YeniUzunluk only while its length is still EskiUzunluk. With
		/// KonstSil set, it drops KonstName before the ALTER and re-adds it afterwards as a primary
		/// key on the column, so the column is not held by it while it changes.
		/// </summary>
		public static void TabloStringKolonGuncelle(string TabloAdi, string KolonAdi, ushort EskiUzunluk, ushort YeniUzunluk, string NullDurumu, bool KonstSil, string KonstName)
		{
			bool EskiKolonVarmi;
			string id;
			EskiKolonVarmi = false;
			DataModule1.Units.DataModule1.DM1.IMQuery.Close();
			DataModule1.Units.DataModule1.DM1.IMQuery.SQL.Clear();
			DataModule1.Units.DataModule1.DM1.IMQuery.SQL.Append("SELECT id FROM SYSOBJECTS WHERE name = '" + TirnakKacir(TabloAdi) + "'");
			DataModule1.Units.DataModule1.DM1.IMQuery.Open();
			id = "";
			if (DataModule1.Units.DataModule1.DM1.IMQuery.RecordCount > 0)
			{
				id = DataModule1.Units.DataModule1.DM1.IMQuery.FieldByName("id").AsString;
			}
			DataModule1.Units.DataModule1.DM1.IMQuery.Close();
			// An empty id means no table row was found, so nothing more runs.
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(id, "") != 0) 
			{
				DataModule1.Units.DataModule1.DM1.IMQuery.Close();
				DataModule1.Units.DataModule1.DM1.IMQuery.SQL.Clear();
				// Matching on the old length means a second call with the same arguments finds no
				// row and does nothing.
				DataModule1.Units.DataModule1.DM1.IMQuery.SQL.Append("select 1 from  syscolumns where  name = '" + TirnakKacir(KolonAdi) + "' AND id = " + id + " and length = " + Borland.Vcl.Units.SysUtils.IntToStr(EskiUzunluk));
				DataModule1.Units.DataModule1.DM1.IMQuery.Open();
				if (DataModule1.Units.DataModule1.DM1.IMQuery.RecordCount > 0)
				{
					EskiKolonVarmi = true;
				}
				DataModule1.Units.DataModule1.DM1.IMQuery.Close();
			}
			if (EskiKolonVarmi)
			{
				if (KonstSil)
				{
					DataModule1.Units.DataModule1.DM1.ImCommand.CommandText = "if exists (select 1 from  sysobjects where  id = object_id('" + TirnakKacir(TabloAdi) + "') and type = 'U') " +
					" ALTER TABLE " + TabloAdi + " DROP constraint " + KonstName;
					DataModule1.Units.DataModule1.DM1.ImCommand.Execute();
				}
				// The id is looked up again because IMQuery was closed after the first lookup. The
				// batch repeats the length check on the server.
				DataModule1.Units.DataModule1.DM1.IMQuery.Close();
				DataModule1.Units.DataModule1.DM1.IMQuery.SQL.Clear();
				DataModule1.Units.DataModule1.DM1.IMQuery.SQL.Append("SELECT id FROM SYSOBJECTS WHERE name = '" + TirnakKacir(TabloAdi) + "'");
				DataModule1.Units.DataModule1.DM1.IMQuery.Open();
				if (DataModule1.Units.DataModule1.DM1.IMQuery.RecordCount > 0)
				{
					DataModule1.Units.DataModule1.DM1.ImCommand.CommandText = "if exists (select 1 from  syscolumns where  name = '" + TirnakKacir(KolonAdi) + "' AND id = " + DataModule1.Units.DataModule1.DM1.IMQuery.FieldByName("id").AsString + " and length = " + Borland.Vcl.Units.SysUtils.IntToStr(EskiUzunluk) + ")";
					DataModule1.Units.DataModule1.DM1.ImCommand.CommandText = DataModule1.Units.DataModule1.DM1.ImCommand.CommandText + " ALTER TABLE " + TabloAdi + " ALTER COLUMN " + KolonAdi + " varchar(" + Borland.Vcl.Units.SysUtils.IntToStr(YeniUzunluk) + ") " + NullDurumu;
					DataModule1.Units.DataModule1.DM1.ImCommand.Execute();
				}
				DataModule1.Units.DataModule1.DM1.IMQuery.Close();
				if (KonstSil)
				{
					DataModule1.Units.DataModule1.DM1.ImCommand.CommandText = "if exists (select 1 from  sysobjects where  id = object_id('" + TirnakKacir(TabloAdi) + "') and type = 'U') " +
					" ALTER TABLE " + TabloAdi + " ADD constraint " + KonstName + " primary key (" + KolonAdi + ")";
					DataModule1.Units.DataModule1.DM1.ImCommand.Execute();
				}
			}
		}

		/// <summary>
		/// Same guarded add as TabloKolonEkleWithValues, but without a DEFAULT clause.
		/// </summary>
		public static void TabloKolonEkle(string TabloAdi, string KolonAdi, string Tipi, string NullDurumu)
		{
			DataModule1.Units.DataModule1.DM1.IMQuery.Close();
			DataModule1.Units.DataModule1.DM1.IMQuery.SQL.Clear();
			DataModule1.Units.DataModule1.DM1.IMQuery.SQL.Append("SELECT id FROM SYSOBJECTS WHERE name = '" + TirnakKacir(TabloAdi) + "'");
			DataModule1.Units.DataModule1.DM1.IMQuery.Open();
			if (DataModule1.Units.DataModule1.DM1.IMQuery.RecordCount > 0)
			{
				DataModule1.Units.DataModule1.DM1.ImCommand.CommandText = "if not exists (select 1 from syscolumns where name = '" + TirnakKacir(KolonAdi) + "' AND id = " + DataModule1.Units.DataModule1.DM1.IMQuery.FieldByName("id").AsString + ")";
				DataModule1.Units.DataModule1.DM1.ImCommand.CommandText = DataModule1.Units.DataModule1.DM1.ImCommand.CommandText + " ALTER TABLE " + TabloAdi + " ADD " + KolonAdi + " " + Tipi + " " + NullDurumu;
				DataModule1.Units.DataModule1.DM1.ImCommand.Execute();
			}
			DataModule1.Units.DataModule1.DM1.IMQuery.Close();
		}

		/// <summary>
		/// Replaces codes 240, 222, 253, 208, 221 and 254 with ğ, Ş, ı, Ğ, İ and ş, and copies
		/// every other character as it is. For example, code 253 becomes ı. Gelen must not be null,
		/// because its Length is read without a check.
		/// </summary>
		public static string KarakterDuzelt(String Gelen) 
		{	String result = null;
			int i;
			String Output = "";
			result = Output;
			for (i = 1; i <= Gelen.Length; i++) 
			{
				switch (Gelen[i - 1])
				{
					case (char)240 :
					     Output = Output + "ğ";
					     break;
					case (char)222 :
					     Output = Output + "Ş";
					     break;
					case (char)253 :
					     Output = Output + "ı";
					     break;
					case (char)208 :
					     Output = Output + "Ğ";
					     break;
					case (char)221 :
					     Output = Output + "İ";
					     break;
					case (char)254 :
					     Output = Output + "ş";
					     break;
					default:
					     Output = Output + Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(Gelen[i - 1]);
					     break;
				}
			}
			result = Output;
			return result;
		}

		public static string GetLocalHostName()
		{
			string result = null;
			result = System.Net.Dns.GetHostName();
			return result;
		}

		public static string GetLocalIpAdress()
		{
			string result = null;
			string adr;
			// Only the first address is returned. An empty list throws inside the try and gives
			// "". The lookup itself sits outside the try, so its failures reach the caller.
			System.Net.IPHostEntry adress = System.Net.Dns.GetHostByName(System.Net.Dns.GetHostName());
			try
			{	adr = adress.AddressList[0].ToString();
			}
			catch(Exception E)
			{	object E2 = E;
				// A non-Exception throw arrives wrapped. It is unwrapped and kept in the System
				// unit field only for the length of the handler.
				if (E2 is System.Runtime.CompilerServices.RuntimeWrappedException) E2 = ((System.Runtime.CompilerServices.RuntimeWrappedException)E2).WrappedException;
				Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E2;
				adr = "";
				Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
			}
			result = adr;
			return result;
		}

		/// <summary>
		/// Returns field KolonNo (counted from 1) of a ':'-separated string, using the span between
		/// colon KolonNo−1 and colon KolonNo. For example, 'a:bb:c:' with KolonNo 2 has colons at
		/// 2, 5 and 7, so KolonNo1 is 2, Son is 5, and start 3 with length 2 gives 'bb'. For
		/// KolonNo 1 no count equals 0, so KolonNo1 stays 0.
		/// </summary>
		public static String KolonGetir(String GelenStr,int KolonNo)
		{	String result = null;
			ushort i;
			ushort KolonNo1 = 0;
			ushort NoktaSayisi = 0;
			ushort Son = 0;
			if (KolonNo==1) 
			{
				KolonNo1 = (ushort)(0);
			}
			NoktaSayisi = (ushort)(0);
			for (i = (ushort)(1); i <= (ushort)(GelenStr == null ? 0 : GelenStr.Length); i++)
			{
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(GelenStr, i, 1), ":") == 0)
				{
					NoktaSayisi = (ushort)(NoktaSayisi + 1);
					if (NoktaSayisi == (KolonNo - 1)) 
					{
						KolonNo1 = i;
					}
					if (NoktaSayisi == KolonNo) 
					{
						Son = i;
					}
				}
			}
			// A field is found only if a colon follows it. Otherwise Son stays 0 and the length
			// passed is not positive.
			result = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(GelenStr, KolonNo1 + 1, Son - (KolonNo1 + 1));
			return result;
		}

		/// <summary>
		/// Takes the text from just after the ninth colon from the left up to just before the
		/// second colon from the right. If either colon is missing, the result is empty.
		/// </summary>
		public static String TelefonGetir(String Mesaj) 
		{	String result = null;
			ushort i;
			ushort NoktaSayisi = 0;
			ushort Ilk = 0;
			ushort Son = 0;
			NoktaSayisi = (ushort)(0);
			for (i = (ushort)(1); i<= (ushort)(Mesaj == null ? 0 : Mesaj.Length); i++) 
			{
				if (Mesaj[i - 1] == ':') 
				{
					NoktaSayisi = (ushort)(NoktaSayisi + 1);
					if (NoktaSayisi == 9) 
					{
						Ilk = (ushort)(i + 1);
					}
				}
			}
			NoktaSayisi = (ushort)(0);
			// The counter is unsigned, so the loop ends after i reaches 1, and an empty string
			// skips it.
			for (i = (ushort)(Mesaj == null ? 0 : Mesaj.Length); i>= 1; i--) 
			{
				if (Mesaj[i - 1] == ':') 
				{
					NoktaSayisi = (ushort)(NoktaSayisi + 1);
					if (NoktaSayisi == 2) 
					{
						Son = (ushort)(i - 1);
					}
				}
			}
			if ((Ilk!=0)&&(Son!=0)) 
			{
				result = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Mesaj, Ilk, Son - Ilk + 1);
			}
			else
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Returns what follows the second colon from the right. The length Mesaj.Length − Ilk
		/// stops one character short of the end, so 'a:bcd:' (Ilk 3, length 3) gives 'bcd'. If
		/// there is no such colon, the result is empty.
		/// </summary>
		public static String LisansTarihiGetir(String Mesaj) 
		{	String result = null;
			ushort i;
			ushort NoktaSayisi = 0;
			ushort Ilk = 0;
			for (i = (ushort)(Mesaj == null ? 0 : Mesaj.Length); i>= 1; i--) 
			{
				if (Mesaj[i - 1] == ':') 
				{
					NoktaSayisi = (ushort)(NoktaSayisi + 1);
					if (NoktaSayisi == 2)
					{
						Ilk = (ushort)(i + 1);
					}
				}
			}
			if (Ilk!=0) 
			{
				result = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Mesaj, Ilk, Mesaj.Length - Ilk);
			}
			else
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Has no body. A call makes the runtime run the static constructor above first.
		/// </summary>
		public static void EnsureFonksiyonlarInitialized()
		{
		}
		}
		
		
	}
