/*
 * Holds unit-wide state for the TfrmConnection form. Its static constructor makes sure the Delphi
 * runtime, the VCL, the UDP component units, DataModule1, Kripto and fonksiyonlar are initialized,
 * and then it records the program folder in AppPath. Of the static fields, only AppPath is set
 * here. The empty EnsureFormConnectionInitialized gives other units a call that sets off this
 * setup.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IdBaseComponent.Units;
using IdComponent.Units;
using IdUDPBase.Units;
using IdUDPClient.Units;
using IdUDPServer.Units;
using IdSocketHandle.Units;
using DataModule1.Units;
using formConnection.Units;
using fonksiyonlar.Units;
using Kripto.Units;

#pragma warning disable

namespace formConnection.Units
{
	public sealed class formConnection
	{	
		//Globale Degersel Variables
		public static TfrmConnection frmConnection;

		/// <summary>
		/// FirstOctet, StrList and Gidecek are left at their defaults (0 and null) by the
		/// constructor.
		/// </summary>
		internal static int FirstOctet;
		internal static string AppPath;
		internal static TStringList StrList;
		internal static string Gidecek;

		/// <summary>
		/// Runs the dependent units' static constructors in the order listed, each only once, so
		/// Kripto and fonksiyonlar are ready before AppPath is set or any member here is used.
		/// </summary>
		static formConnection()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdUDPClient.Units.IdUDPClient).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdBaseComponent.Units.IdBaseComponent).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdComponent.Units.IdComponent).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdUDPBase.Units.IdUDPBase).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdUDPServer.Units.IdUDPServer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdSocketHandle.Units.IdSocketHandle).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModule1.Units.DataModule1).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Kripto.Units.Kripto).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(fonksiyonlar.Units.fonksiyonlar).TypeHandle);
			// The assembly's directory plus a trailing separator, so a file name can be added
			// straight on to build a path beside the program.
			AppPath = System.IO.Path.GetDirectoryName(typeof(formConnection).Assembly.Location) + System.IO.Path.DirectorySeparatorChar;
			EnsureFormConnectionInitialized();
		}
		
		
		
		
		/// <summary>
		/// Has no body. Calling it from another unit is enough to start the static constructor.
		/// </summary>
		public static void EnsureFormConnectionInitialized()
		{
		}
		}
		
		
	}
