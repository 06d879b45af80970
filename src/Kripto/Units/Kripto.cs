/*
 * Encrypts and decrypts printable ASCII text with a keyed stream cipher, where Crypt2 both encodes
 * and decodes. Scrypt is the entry point. When encrypting, it puts a nine-digit random prefix in
 * front of the text, so equal inputs give different outputs. When decrypting, it hands back only
 * the part after that prefix. Crypt2 first runs the key text through the cipher to set the shared
 * static nKey and nSalt, then runs the message with that state.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

#pragma warning disable

namespace Kripto.Units
{
	public sealed class Kripto
	{	//Global Variables
		/// <summary>
		/// Running key state. Crypt2 resets it at the start of each call and both of its loops feed
		/// it.
		/// </summary>
		internal static int nKey;
		internal static int nSalt;
		static Kripto()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			EnsureKriptoInitialized();
		}

		/// <summary>
		/// Takes four bytes from the cryptographic generator and reduces their unsigned value
		/// modulo Ust, giving 0 to Ust−1. An Ust of zero or less gives 0.
		/// </summary>
		internal static int GuvenliRastgele(int Ust)
		{	byte[] Tampon = new byte[4];
			using (System.Security.Cryptography.RNGCryptoServiceProvider Uretec = new System.Security.Cryptography.RNGCryptoServiceProvider())
			{	Uretec.GetBytes(Tampon);
			}
			if (Ust <= 0)
			{	return 0;
			}
			return (int)(BitConverter.ToUInt32(Tampon, 0) % (uint)Ust);
		}
		
		internal static string RandomGenerate()
		{	string result = null;
			byte n;
			byte n2;
			
			string sTemp = Borland.Vcl.Units.SysUtils.IntToStr(GuvenliRastgele(999999999));
			sTemp = Borland.Vcl.Units.SysUtils.IntToStr(GuvenliRastgele(999999999));
			// IntToStr gives 1 to 9 digits for values below 999999999. Zeros are added on the
			// right to make exactly nine, so 4821 becomes 482100000.
			n2 = (byte)(9 - sTemp.Length);
			for (n = (byte)(1); n <= n2; n++)
			{	sTemp = sTemp + "0";
			}
			result = sTemp;
			return result;
		}

		public static String Scrypt(String Text, String KeyText,Boolean Encrypt)
		{	String result = null;
			String S_Result;
			if (Encrypt)
			{	Text = RandomGenerate() + Text;
			}
			S_Result = Crypt2(Text, KeyText);
			if (!Encrypt) 
			{
				// Start 10 and length minus 9 line up with the nine-character prefix that the
				// Encrypt branch adds.
				S_Result = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(S_Result, 10, (S_Result == null ? 0 : S_Result.Length) - 9);
			}
			result = S_Result;
			return result;
		}

		internal static String Crypt2(String cString, String KeyText)
		{	String result = null;
			char cByte;
			int n;
			byte nB;
			byte B;
			nKey = 0;
			nSalt = 0;
			for (n = (int)(1); n <= (KeyText == null ? 0 : KeyText.Length); n++) {
				cByte = (char)KeyText[n - 1];
				if (((uint)cByte >= (uint)32) && ((uint)cByte <= (uint)126))
				{	//Mask the Key with Itself
					// Keeps the low 29 bits and XORs the old bit 29 into bit 0, because 49 keeps
					// only the lowest of the three shifted-down top bits. This keeps nKey
					// non-negative before the division by 95.
					nKey = (nKey & 536870911) ^ (int)(((uint)nKey >> 29) & 49);
					//Get Character to Convert
					B = (byte)cByte;
					//Convert Character
					nB = (byte)(Mod95(nKey / 95 - (B - 32)) + 32);
					//Update Salt
					nSalt = nSalt + 1;
					if (nSalt >= 20857)
					{	nSalt = 0;
					}
					//Update Key
					nKey = nKey + nKey + (nB ^ B) + nSalt;
					//Update KeyText
					Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref KeyText, n - 1, (char)nB);
				}
			}
			// Only codes 32 to 126 are converted and advance the key. The key grows by nB^B, which
			// is the same in both directions, so running Crypt2 again with the same key undoes it.
			// For example, with nKey 0, 'A' (65) gives Mod95(−33)+32 = 94, 94 gives Mod95(−62)+32
			// = 65, and nKey becomes 31+1 = 32 either way.
			for (n = (int)(1); n <= (cString == null ? 0 : cString.Length); n++)
			{	cByte = (char)cString[n - 1];
				if (((uint)cByte >= (uint)32) && ((uint)cByte <= (uint)126))
				{	//Mask the Key with Itself
					nKey = (nKey & 536870911) ^ (int)(((uint)nKey >> 29) & 49);
					//Get Character to Convert
					B = (byte)cByte;
					//Convert Character
					nB = (byte)(Mod95(nKey / 95 - (B - 32)) + 32);
					//Update Salt
					nSalt = nSalt + 1;
					if (nSalt >= 20857)
					{	nSalt = 0;
					}
					//Update Key
					nKey = nKey + nKey + (nB ^ B) + nSalt;
					//Update cString
					Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref cString, n - 1, (char)nB);
				}
			}
			result = cString;
			return result;
		}

		/// <summary>
		/// Reduces into 0..94 by subtracting 9500, then 950, then 95 while possible, and adding 95
		/// while the value is negative. For example, 10000 → 500 → 25, and −33 → 62.
		/// </summary>
		internal static int Mod95(int nVal) 
		{	int result = 0;
			int Val1;
			Val1 = nVal;
			if (Val1 >= 9500)
			{	do 
				{
					Val1 = Val1 - 9500;
				} while (!((Val1) < (9500)));
			}
			if (Val1 >= 950)
			{	do
				{
					Val1 = Val1 - 950;
				} while (!((Val1) < (950)));
			}
			if (Val1 >= 95)
			{	do 
				{
					Val1 = Val1 - 95;
				} while (!((Val1) < (95)));
			}
			if (Val1 < 0)
			{	do
				{
					Val1 = Val1 + 95;
				} while (!((Val1) >= 0));
			}
			result = Val1;
			return result;
		}

		/// <summary>
		/// Has no body. A call still makes the runtime run the static constructor above first.
		/// </summary>
		public static void EnsureKriptoInitialized()
		{
		}
		}
		
		
	}
