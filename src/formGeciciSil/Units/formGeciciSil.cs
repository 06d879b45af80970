/*
 * Holds the shared reference to the TfrmGeciciSil form. Its class constructor initializes the
 * listed VCL units, the DataModule1 unit and the MD5 unit before any member of this class is used.
 */
namespace formGeciciSil.Units
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DataModule1.Units;
    using MD_5.Units;
    using System.Runtime.CompilerServices;

    public sealed class formGeciciSil
    {
        /// <summary>
        /// Shared form reference; it is null until assigned, because this class does not create the
        /// form.
        /// </summary>
        public static TfrmGeciciSil frmGeciciSil;

        /// <summary>
        /// Initialization follows the list: the runtime and Windows units come first, then the UI
        /// and data-aware control units, then DataModule1 and Md5Hasher. EnsureFormInitialized runs
        /// only after all of them.
        /// </summary>
        static formGeciciSil()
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
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Db).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DBCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Grids).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DBGrids).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DataModule1.Units.DataModule1).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::MD_5.Units.Md5Hasher).TypeHandle);
            EnsureFormInitialized();
        }

        /// <summary>
        /// Empty; calling it from another unit only guarantees that this class constructor has run.
        /// </summary>
        public static void EnsureFormInitialized()
        {
        }

        /// <summary>
        /// Private nested class holding one TfrmGeciciSil field; it cannot be reached from outside
        /// formGeciciSil.
        /// </summary>
        private sealed class TempDeleteFormState
        {
            private TfrmGeciciSil TfrmGeciciSil;
        }
    }
}
