/*
 * Starts the VCL application. The class constructor forces a fixed list of units to initialize.
 * Main then creates the data module and the main form through Application.CreateForm and enters
 * the message loop. The data module is created before the main form, and the main form is not
 * shown automatically at startup.
 */
namespace PelvaLor.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DataModule1.Units;
    using formConnection.Units;
    using formGeciciSil.Units;
    using formMain.Units;
    using formMesajGoster.Units;
    using fonksiyonlar.Units;
    using gumruk.Units;
    using gumruk1.Units;
    using gumruk2.Units;
    using gumruk3.Units;
    using gumruk4.Units;
    using gumruk5.Units;
    using gumruk6.Units;
    using gumruk7.Units;
    using Kripto.Units;
    using MD_5.Units;
    using System;
    using System.Runtime.CompilerServices;

    public sealed class PelvaLor
    {
        /// <summary>
        /// Forces the listed units' class constructors to run in this order before Main executes. A
        /// unit that was already initialized, for example through another unit's own list, is not
        /// initialized again.
        /// </summary>
        static PelvaLor()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::formMain.Units.formMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DataModule1.Units.DataModule1).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::formConnection.Units.formConnection).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::fonksiyonlar.Units.fonksiyonlar).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::formMesajGoster.Units.formMesajGoster).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Kripto.Units.Kripto).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::formGeciciSil.Units.formGeciciSil).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::MD_5.Units.Md5Hasher).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk3.Units.TestGeciciTescil).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk4.Units.TestTescil).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk5.Units.TestHatBildir).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk.Units.Kontrol).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk1.Units.Tescil).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk2.Units.CustomsWebService).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk6.Units.TestKontrol).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::gumruk7.Units.HatBildir).TypeHandle);
        }

        /// <summary>
        /// STAThread puts the main thread in a single-threaded COM apartment before any form is
        /// created.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            global::Borland.Vcl.Units.Forms.Application.Initialize();
            // With ShowMainForm false, Run does not make the main form visible on its own.
            global::Borland.Vcl.Units.Forms.Application.ShowMainForm = false;

            // CreateForm constructs an instance of the given metaclass and writes it back through
            // the ref argument. The next line copies it into the unit's static field; because it
            // uses as, a mismatched type yields null rather than an exception.
            object dataModule = global::DataModule1.Units.DataModule1.DM1;
            global::Borland.Vcl.Units.Forms.Application.CreateForm(global::DataModule1.TDM1.MetaTDM1.Instance, ref dataModule);
            global::DataModule1.Units.DataModule1.DM1 = dataModule as global::DataModule1.TDM1;

            // DM1 already exists at this point, so the data module is available while the main
            // form is being built.
            object mainForm = global::formMain.Units.formMain.frmMain;
            global::Borland.Vcl.Units.Forms.Application.CreateForm(global::formMain.TfrmMain.MetaTfrmMain.Instance, ref mainForm);
            global::formMain.Units.formMain.frmMain = mainForm as global::formMain.TfrmMain;

            // Runs the message loop and returns only when the application terminates.
            global::Borland.Vcl.Units.Forms.Application.Run();
        }
    }
}
