/*
 * Its class constructor initializes the Delphi System unit and then calls the empty
 * EnsureTempRegistrationTestInitialized, which other units can call just to trigger that
 * constructor; TempRegistrationTestState holds one port field.
 */
namespace gumruk3.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System.Runtime.CompilerServices;

    public sealed class TestGeciciTescil
    {
        static TestGeciciTescil()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            EnsureTempRegistrationTestInitialized();
        }

        public static void EnsureTempRegistrationTestInitialized()
        {
        }

        private sealed class TempRegistrationTestState
        {
            private Gumruk_Biztalk_EImzaTescil_TestGeciciTescil_TestGeciciTescilTalepPort Gumruk_Biztalk_EImzaTescil_TestGeciciTescil_TestGeciciTescilTalepPort;
        }
    }
}
