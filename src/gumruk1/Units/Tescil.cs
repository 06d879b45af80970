/*
 * Initializes the Delphi System unit in the class constructor, then calls the empty
 * EnsureRegistrationInitialized; the private RegistrationState holds one field of the Tescil port
 * type.
 */
namespace gumruk1.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System.Runtime.CompilerServices;

    public sealed class Tescil
    {
        static Tescil()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            EnsureRegistrationInitialized();
        }

        public static void EnsureRegistrationInitialized()
        {
        }

        private sealed class RegistrationState
        {
            private Gumruk_Biztalk_EImzaTescil_Tescil_PortTescil Gumruk_Biztalk_EImzaTescil_Tescil_PortTescil;
        }
    }
}
