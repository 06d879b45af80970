/*
 * Holds the global TfrmMain reference, and its class constructor brings up every unit this class
 * lists. These include VCL UI, database and XML units, the Id* UDP and TCP socket units,
 * DataModule1, formConnection, formEDIKODUGir, formMesajGoster, fonksiyonlar, Kripto,
 * formGeciciSil, all eight gumruk service units and ADODB. PelvaLor's class constructor reaches
 * formMain before DataModule1, so DataModule1's constructor has already run by the time PelvaLor's
 * own entry for it comes up, and that entry then has no further effect.
 */
namespace formMain.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using DataModule1.Units;
    using fonksiyonlar.Units;
    using formConnection.Units;
    using formEDIKODUGir.Units;
    using formMesajGoster.Units;
    using gumruk.Units;
    using gumruk1.Units;
    using gumruk2.Units;
    using gumruk3.Units;
    using gumruk4.Units;
    using gumruk5.Units;
    using gumruk6.Units;
    using gumruk7.Units;
    using IdBaseComponent.Units;
    using IdComponent.Units;
    using IdCustomTCPServer.Units;
    using IdSimpleServer.Units;
    using IdSocketHandle.Units;
    using IdTCPConnection.Units;
    using IdTCPServer.Units;
    using IdUDPBase.Units;
    using IdUDPClient.Units;
    using IdUDPServer.Units;
    using Kripto.Units;
    using System.Runtime.CompilerServices;

    public sealed class formMain
    {
        /// <summary>
        /// PelvaLor.Main assigns this only after CreateForm returns, so it does not yet hold the new
        /// form while that form is being constructed.
        /// </summary>
        public static TfrmMain frmMain;

        /// <summary>
        /// Runs each listed unit's class constructor in order. The CLR runs a class constructor at
        /// most once, so entries already initialized, such as System and Forms from PelvaLor, cost
        /// nothing. Md5Hasher is not listed here, but it is brought up through formGeciciSil's
        /// constructor when that entry is reached. EnsureMainFormInitialized is called last, after
        /// every entry above.
        /// </summary>
        static formMain()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Menus).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ImgList).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DBCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Grids).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DBGrids).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::IdUDPClient.Units.IdUDPClient).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::IdBaseComponent.Units.IdBaseComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::IdComponent.Units.IdComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::IdUDPBase.Units.IdUDPBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::IdUDPServer.Units.IdUDPServer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::IdCustomTCPServer.Units.IdCustomTCPServer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::IdTCPServer.Units.IdTCPServer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::IdTCPConnection.Units.IdTCPConnection).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::IdSimpleServer.Units.IdSimpleServer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DateUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Db).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DBTables).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::IdSocketHandle.Units.IdSocketHandle).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DataModule1.Units.DataModule1).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::fonksiyonlar.Units.fonksiyonlar).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::formConnection.Units.formConnection).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::formEDIKODUGir.Units.formEDIKODUGir).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::formMesajGoster.Units.formMesajGoster).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
            // All eight gumruk service units are initialized here, the same set PelvaLor lists,
            // with Kripto and formGeciciSil interleaved among them.
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk.Units.Kontrol).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk1.Units.Tescil).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Kripto.Units.Kripto).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk2.Units.CustomsWebService).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::formGeciciSil.Units.formGeciciSil).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk3.Units.TestGeciciTescil).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk4.Units.TestTescil).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk5.Units.TestHatBildir).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk6.Units.TestKontrol).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk7.Units.HatBildir).TypeHandle);
            // ADODB is the final unit initialized, after all the gumruk service units.
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ADODB).TypeHandle);
            EnsureMainFormInitialized();
        }

        /// <summary>
        /// Empty body; calling it guarantees that the class constructor, and with it the whole unit
        /// list above, has run.
        /// </summary>
        public static void EnsureMainFormInitialized()
        {
        }

        /// <summary>
        /// Private nested class with one TfrmMain field, visible only inside formMain.
        /// </summary>
        private sealed class MainFormState
        {
            private TfrmMain TfrmMain;
        }
    }
}
