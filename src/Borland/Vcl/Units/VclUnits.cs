/*
 * Holds unit classes whose static constructors make other unit classes initialize first, plus a
 * table of resource key strings. Each static constructor calls RuntimeHelpers.RunClassConstructor
 * on the units it depends on. That runs each one's static constructor once and does nothing if it
 * has already run, so dependencies are set up in the listed order before the class itself is used.
 * The empty Ensure...Initialized methods give other code a member to touch: calling one makes the
 * runtime run that class's static constructor first.
 */
namespace Borland.Vcl.Units
{
    /// <summary>
    /// ActiveX pulls in System, Messages, Windows and Types in that order; Windows in turn pulls in
    /// System and Types again, and those repeated requests do nothing after the first.
    /// </summary>
    internal sealed class ActiveX
    {
        #region Initialization code from VCL assembly
        /// <summary>
        /// Has no body; its whole effect comes from the call itself, which forces the static
        /// constructor below to have run before it returns.
        /// </summary>
        internal static void EnsureActiveXInitialized(){}
        static ActiveX()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            // Called from inside the static constructor, this is a plain empty call, since type
            // initialization is already under way.
            EnsureActiveXInitialized();
        }
        #endregion Initialization code from VCL assembly
    }
    internal sealed class Windows
    {
        #region Initialization code from VCL assembly
        internal static void EnsureWindowsInitialized(){}
        /// <summary>
        /// Windows needs only System and Types to be initialized before it.
        /// </summary>
        static Windows()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            EnsureWindowsInitialized();
        }
        #endregion Initialization code from VCL assembly
    }
    /// <summary>
    /// Each constant's value is the class's full name, a colon and the constant's own name, and
    /// TResourceKeyString marks it as a resource key rather than display text. Being const, these
    /// values are copied into calling code at compile time, so reading one does not run the static
    /// constructor below; EnsureXmlConstInitialized is the member that does.
    /// </summary>
    public sealed class XmlConst
    {
        [Borland.Delphi.TResourceKeyString()] public const string SDuplicateRegistration = "Borland.Vcl.XmlConst:SDuplicateRegistration";
        [Borland.Delphi.TResourceKeyString()] public const string SNoMatchingDOMVendor = "Borland.Vcl.XmlConst:SNoMatchingDOMVendor";
        [Borland.Delphi.TResourceKeyString()] public const string SNoDOMNodeEx = "Borland.Vcl.XmlConst:SNoDOMNodeEx";
        [Borland.Delphi.TResourceKeyString()] public const string SDOMNotSupported = "Borland.Vcl.XmlConst:SDOMNotSupported";
        [Borland.Delphi.TResourceKeyString()] public const string SNodeExpected = "Borland.Vcl.XmlConst:SNodeExpected";
        [Borland.Delphi.TResourceKeyString()] public const string SNotActive = "Borland.Vcl.XmlConst:SNotActive";
        [Borland.Delphi.TResourceKeyString()] public const string SNodeNotFound = "Borland.Vcl.XmlConst:SNodeNotFound";
        [Borland.Delphi.TResourceKeyString()] public const string SMissingNode = "Borland.Vcl.XmlConst:SMissingNode";
        [Borland.Delphi.TResourceKeyString()] public const string SNoAttributes = "Borland.Vcl.XmlConst:SNoAttributes";
        [Borland.Delphi.TResourceKeyString()] public const string SInvalidNodeType = "Borland.Vcl.XmlConst:SInvalidNodeType";
        [Borland.Delphi.TResourceKeyString()] public const string SMismatchedRegItems = "Borland.Vcl.XmlConst:SMismatchedRegItems";
        [Borland.Delphi.TResourceKeyString()] public const string SNotSingleTextNode = "Borland.Vcl.XmlConst:SNotSingleTextNode";
        [Borland.Delphi.TResourceKeyString()] public const string SNoDOMParseOptions = "Borland.Vcl.XmlConst:SNoDOMParseOptions";
        [Borland.Delphi.TResourceKeyString()] public const string SNotOnHostedNode = "Borland.Vcl.XmlConst:SNotOnHostedNode";
        [Borland.Delphi.TResourceKeyString()] public const string SMissingItemTag = "Borland.Vcl.XmlConst:SMissingItemTag";
        [Borland.Delphi.TResourceKeyString()] public const string SNodeReadOnly = "Borland.Vcl.XmlConst:SNodeReadOnly";
        [Borland.Delphi.TResourceKeyString()] public const string SNoRefresh = "Borland.Vcl.XmlConst:SNoRefresh";
        [Borland.Delphi.TResourceKeyString()] public const string SMissingFileName = "Borland.Vcl.XmlConst:SMissingFileName";
        [Borland.Delphi.TResourceKeyString()] public const string SLine = "Borland.Vcl.XmlConst:SLine";
        #region Initialization code from VCL assembly
        public static void EnsureXmlConstInitialized(){}
        static XmlConst()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            EnsureXmlConstInitialized();
        }
        #endregion Initialization code from VCL assembly
    }
}
