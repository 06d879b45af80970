/*
 * Holds the program-wide DM1 instance of TDM1, which this class never assigns. Its static
 * constructor runs the class constructors of the Delphi System, SysUtils, Classes, Db and ADODB
 * unit classes, in that order, and then calls EnsureDataModule1Initialized.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

#pragma warning disable

namespace DataModule1.Units
{
	public sealed class DataModule1
	{	//Global Variables
		public static TDM1 DM1;

		static DataModule1()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);
			EnsureDataModule1Initialized();
		}

		public static void EnsureDataModule1Initialized()
		{
		}
		}
	}
