/*
 * Initializes the Delphi System unit in the class constructor, then calls the empty
 * EnsureRegistrationTestInitialized. RegistrationTestState holds the TestTescil port along with
 * single TGelen and registerBilgi fields.
 */
namespace gumruk4.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System.Runtime.CompilerServices;

    public sealed class TestTescil
    {
        static TestTescil()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            EnsureRegistrationTestInitialized();
        }

        public static void EnsureRegistrationTestInitialized()
        {
        }

        private sealed class RegistrationTestState
        {
            private Gumruk_Biztalk_EImzaTescil_TestTescil_TestTescilTalepPort Gumruk_Biztalk_EImzaTescil_TestTescil_TestTescilTalepPort;
            private TGelen TGelen;
            private registerBilgi registerBilgi;
        }
    }
}
