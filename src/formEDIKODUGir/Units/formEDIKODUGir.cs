/*
 * Makes sure the runtime, VCL control, masked edit, data-aware control, database and DataModule1
 * units this form depends on are initialized. It also offers an empty method that other units can
 * call to set this off. It keeps no state of its own.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataModule1.Units;
using formEDIKODUGir.Units;

#pragma warning disable

namespace formEDIKODUGir.Units
{
	public sealed class formEDIKODUGir
	{	static formEDIKODUGir()
		{
			// Each RunClassConstructor call runs that unit's static constructor now if it has not
			// already run. This way DataModule1 and the control units are set up before
			// EnsureFormEDIKODUGirInitialized returns.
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Mask).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DBCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModule1.Units.DataModule1).TypeHandle);
			EnsureFormEDIKODUGirInitialized();
		}
		
		
		
		
		/// <summary>
		/// Has no body. A call is still enough to make the runtime run the static constructor above
		/// before it returns.
		/// </summary>
		public static void EnsureFormEDIKODUGirInitialized()
		{
		}
		}
}
