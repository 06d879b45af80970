/*
 * Its class constructor initializes the Delphi System unit and then calls the empty
 * EnsureLineNotificationTestInitialized. LineNotificationTestState holds the TestHatBildir port
 * with a TGelen and a hatBilgi field, just as HatBildir's state does with its own port.
 */
namespace gumruk5.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System.Runtime.CompilerServices;

    public sealed class TestHatBildir
    {
        static TestHatBildir()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            EnsureLineNotificationTestInitialized();
        }

        public static void EnsureLineNotificationTestInitialized()
        {
        }

        private sealed class LineNotificationTestState
        {
            private Gumruk_Biztalk_EImzaTescil_TestHatBildir_TestHatBildirTalepPort Gumruk_Biztalk_EImzaTescil_TestHatBildir_TestHatBildirTalepPort;
            private TGelen TGelen;
            private hatBilgi hatBilgi;
        }
    }
}
