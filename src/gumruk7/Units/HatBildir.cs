/*
 * Initializes the Delphi System unit in the class constructor and then calls the empty
 * EnsureLineNotificationInitialized; LineNotificationState keeps the HatBildir port, a TGelen
 * field and a hatBilgi field.
 */
namespace gumruk7.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System.Runtime.CompilerServices;

    public sealed class HatBildir
    {
        static HatBildir()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            EnsureLineNotificationInitialized();
        }

        public static void EnsureLineNotificationInitialized()
        {
        }

        private sealed class LineNotificationState
        {
            private Gumruk_Biztalk_EImzaTescil_HatBildir_HatBildirTalepPort Gumruk_Biztalk_EImzaTescil_HatBildir_HatBildirTalepPort;
            private TGelen TGelen;
            private hatBilgi hatBilgi;
        }
    }
}
