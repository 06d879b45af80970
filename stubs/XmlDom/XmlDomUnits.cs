// Stand-in for VCL's XmlDom and ClrXmlDom unit classes. They hold TDOMVendorList and
// TCLRDOMImplementationFactory, which live in src/Borland/Vcl, so PelvaLor.csproj compiles this
// file into the program beside them.
using System.Runtime.CompilerServices;

namespace Borland.Vcl.Units
{
    public sealed class XmlDom
    {
        /// <summary>The registered DOM vendors, found by their Description.</summary>
        public static TDOMVendorList DOMVendors;

        static XmlDom()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XmlConst).TypeHandle);
            DOMVendors = new TDOMVendorList();
        }
    }

    public sealed class ClrXmlDom
    {
        /// <summary>The System.Xml vendor, registered when this unit initialises.</summary>
        public static TCLRDOMImplementationFactory CLRDOMVendor;

        static ClrXmlDom()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
            CLRDOMVendor = new TCLRDOMImplementationFactory();
            XmlDom.DOMVendors.Add(CLRDOMVendor);
        }
    }
}
