/*
 * Initializes the Delphi System unit before calling the empty EnsureWebServiceInitialized; the
 * private CustomsWebServiceState holds one field of the gumruk2.GumrukWS type.
 */
namespace gumruk2.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System.Runtime.CompilerServices;

    public sealed class CustomsWebService
    {
        static CustomsWebService()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            EnsureWebServiceInitialized();
        }

        public static void EnsureWebServiceInitialized()
        {
        }

        private sealed class CustomsWebServiceState
        {
            private global::gumruk2.GumrukWS GumrukWS;
        }
    }
}
