/*
 * Adapts System.Xml entity and notation nodes to the IDOMEntity, IDOMNotation and IDOMNode
 * interfaces, and keeps a registry of DOM vendors. The two node adapters read their own values
 * from the wrapped XmlEntity or XmlNotation. They forward every other node member to TCLRDOMNode,
 * and their explicit IDOMNode implementations route interface calls back through those forwarders.
 * TCLRDOMImplementationFactory is a TDOMVendor whose description string is the key TDOMVendorList
 * uses for lookup and for rejecting duplicates. TDOMVendorList keeps its vendors in an array that
 * is reallocated one slot larger on Add and one slot smaller on Remove. Each static constructor
 * runs a unit class's constructor before the type is first used.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Microsoft.CSharp;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
namespace Borland.Vcl
{
	/// <summary>
	/// Wraps a node that must be a System.Xml.XmlEntity. The base class holds it as CLRNode, and
	/// this class adds only the public id, system id and notation name getters.
	/// </summary>
	[TUnitNameAttribute("Borland.Vcl.ClrXmlDom")]
	public class TCLRDOMEntity : TCLRDOMNode, IDOMEntity, IDOMNode
	{
		/// <summary>
		/// Accepts any XmlNode. The cast to XmlEntity happens only when an entity getter runs, so a
		/// node of another type fails there with InvalidCastException, not here.
		/// </summary>
		public TCLRDOMEntity(System.Xml.XmlNode ANode)
			: base(ANode)
		{
		}

		internal System.Xml.XmlEntity GetCLREntity()
		{
			return (System.Xml.XmlEntity)CLRNode;
		}

		protected internal string get_publicId()
		{
			// All three entity getters go through CLREntity, so each call casts CLRNode again
			// rather than using a stored XmlEntity.
			return CLREntity.PublicId;
		}

		protected internal string get_systemId()
		{
			return CLREntity.SystemId;
		}

		protected internal string get_notationName()
		{
			return CLREntity.NotationName;
		}

		/// <summary>
		/// From here on, each protected internal member only calls the TCLRDOMNode implementation.
		/// The explicit IDOMNode methods below call the same-named members here.
		/// </summary>
		protected internal string get_nodeName()
		{
			return base.get_nodeName();
		}

		protected internal string get_nodeValue()
		{
			return base.get_nodeValue();
		}

		protected internal void set_nodeValue(string value)
		{
			base.set_nodeValue(value);
		}

		protected internal ushort get_nodeType()
		{
			return base.get_nodeType();
		}

		protected internal IDOMNode get_parentNode()
		{
			return base.get_parentNode();
		}

		protected internal IDOMNodeList get_childNodes()
		{
			return base.get_childNodes();
		}

		protected internal IDOMNode get_firstChild()
		{
			return base.get_firstChild();
		}

		protected internal IDOMNode get_lastChild()
		{
			return base.get_lastChild();
		}

		protected internal IDOMNode get_previousSibling()
		{
			return base.get_previousSibling();
		}

		protected internal IDOMNode get_nextSibling()
		{
			return base.get_nextSibling();
		}

		protected internal IDOMNamedNodeMap get_attributes()
		{
			return base.get_attributes();
		}

		protected internal IDOMDocument get_ownerDocument()
		{
			return base.get_ownerDocument();
		}

		protected internal string get_namespaceURI()
		{
			return base.get_namespaceURI();
		}

		protected internal string get_prefix()
		{
			return base.get_prefix();
		}

		protected internal string get_localName()
		{
			return base.get_localName();
		}

		protected internal IDOMNode insertBefore([In] IDOMNode newChild, [In] IDOMNode refChild)
		{
			return base.insertBefore(newChild, refChild);
		}

		protected internal IDOMNode replaceChild([In] IDOMNode newChild, [In] IDOMNode oldChild)
		{
			return base.replaceChild(newChild, oldChild);
		}

		protected internal IDOMNode removeChild([In] IDOMNode childNode)
		{
			return base.removeChild(childNode);
		}

		protected internal IDOMNode appendChild([In] IDOMNode newChild)
		{
			return base.appendChild(newChild);
		}

		protected internal WordBool hasChildNodes()
		{
			return base.hasChildNodes();
		}

		protected internal IDOMNode cloneNode(WordBool deep)
		{
			return base.cloneNode(deep);
		}

		protected internal void normalize()
		{
			base.normalize();
		}

		protected internal WordBool supports([In] string feature, [In] string version)
		{
			return base.supports(feature, version);
		}

		/// <summary>
		/// A call made through an IDOMNode reference lands in one of these explicit
		/// implementations. It is routed to the forwarder above, which calls the base class.
		/// </summary>
		IDOMNode IDOMNode.insertBefore(IDOMNode newChild, IDOMNode refChild)
		{
			return this.insertBefore(newChild, refChild);
		}

		IDOMNode IDOMNode.replaceChild(IDOMNode newChild, IDOMNode oldChild)
		{
			return this.replaceChild(newChild, oldChild);
		}

		IDOMNode IDOMNode.removeChild(IDOMNode childNode)
		{
			return this.removeChild(childNode);
		}

		IDOMNode IDOMNode.appendChild(IDOMNode newChild)
		{
			return this.appendChild(newChild);
		}

		WordBool IDOMNode.hasChildNodes()
		{
			return this.hasChildNodes();
		}

		IDOMNode IDOMNode.cloneNode(WordBool deep)
		{
			return this.cloneNode(deep);
		}

		void IDOMNode.normalize()
		{
			this.normalize();
		}

		WordBool IDOMNode.supports(string feature, string version)
		{
			return this.supports(feature, version);
		}

		/// <summary>
		/// Runs the ClrXmlDom unit class's constructor before TCLRDOMEntity is first used, so that
		/// unit's static setup is in place.
		/// </summary>
		static TCLRDOMEntity()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
		}

		/// <summary>
		/// Browsable(false) keeps the property out of design-time property lists. The getter casts
		/// on every access.
		/// </summary>
		[Browsable(false)]
		public System.Xml.XmlEntity CLREntity
		{
			get
			{
				return GetCLREntity();
			}
		}
	}
}

namespace Borland.Vcl
{
	/// <summary>
	/// Follows the same pattern as TCLRDOMEntity, but for XmlNotation. Public and system ids come
	/// from the wrapped node, and everything else is forwarded to TCLRDOMNode.
	/// </summary>
	[TUnitNameAttribute("Borland.Vcl.ClrXmlDom")]
	public class TCLRDOMNotation : TCLRDOMNode, IDOMNotation, IDOMNode
	{
		public TCLRDOMNotation(System.Xml.XmlNode ANode)
			: base(ANode)
		{
		}

		/// <summary>
		/// Throws InvalidCastException if the node passed to the constructor is not an XmlNotation.
		/// </summary>
		internal System.Xml.XmlNotation GetCLRNotation()
		{
			return (System.Xml.XmlNotation)CLRNode;
		}

		protected internal string get_publicId()
		{
			return CLRNotation.PublicId;
		}

		protected internal string get_systemId()
		{
			return CLRNotation.SystemId;
		}

		protected internal string get_nodeName()
		{
			return base.get_nodeName();
		}

		protected internal string get_nodeValue()
		{
			return base.get_nodeValue();
		}

		protected internal void set_nodeValue(string value)
		{
			base.set_nodeValue(value);
		}

		protected internal ushort get_nodeType()
		{
			return base.get_nodeType();
		}

		protected internal IDOMNode get_parentNode()
		{
			return base.get_parentNode();
		}

		protected internal IDOMNodeList get_childNodes()
		{
			return base.get_childNodes();
		}

		protected internal IDOMNode get_firstChild()
		{
			return base.get_firstChild();
		}

		protected internal IDOMNode get_lastChild()
		{
			return base.get_lastChild();
		}

		protected internal IDOMNode get_previousSibling()
		{
			return base.get_previousSibling();
		}

		protected internal IDOMNode get_nextSibling()
		{
			return base.get_nextSibling();
		}

		protected internal IDOMNamedNodeMap get_attributes()
		{
			return base.get_attributes();
		}

		protected internal IDOMDocument get_ownerDocument()
		{
			return base.get_ownerDocument();
		}

		protected internal string get_namespaceURI()
		{
			return base.get_namespaceURI();
		}

		protected internal string get_prefix()
		{
			return base.get_prefix();
		}

		protected internal string get_localName()
		{
			return base.get_localName();
		}

		protected internal IDOMNode insertBefore([In] IDOMNode newChild, [In] IDOMNode refChild)
		{
			return base.insertBefore(newChild, refChild);
		}

		protected internal IDOMNode replaceChild([In] IDOMNode newChild, [In] IDOMNode oldChild)
		{
			return base.replaceChild(newChild, oldChild);
		}

		protected internal IDOMNode removeChild([In] IDOMNode childNode)
		{
			return base.removeChild(childNode);
		}

		protected internal IDOMNode appendChild([In] IDOMNode newChild)
		{
			return base.appendChild(newChild);
		}

		protected internal WordBool hasChildNodes()
		{
			return base.hasChildNodes();
		}

		protected internal IDOMNode cloneNode(WordBool deep)
		{
			return base.cloneNode(deep);
		}

		protected internal void normalize()
		{
			base.normalize();
		}

		protected internal WordBool supports([In] string feature, [In] string version)
		{
			return base.supports(feature, version);
		}

		/// <summary>
		/// Routes IDOMNode interface calls through the forwarders above to TCLRDOMNode.
		/// </summary>
		IDOMNode IDOMNode.insertBefore(IDOMNode newChild, IDOMNode refChild)
		{
			return this.insertBefore(newChild, refChild);
		}

		IDOMNode IDOMNode.replaceChild(IDOMNode newChild, IDOMNode oldChild)
		{
			return this.replaceChild(newChild, oldChild);
		}

		IDOMNode IDOMNode.removeChild(IDOMNode childNode)
		{
			return this.removeChild(childNode);
		}

		IDOMNode IDOMNode.appendChild(IDOMNode newChild)
		{
			return this.appendChild(newChild);
		}

		WordBool IDOMNode.hasChildNodes()
		{
			return this.hasChildNodes();
		}

		IDOMNode IDOMNode.cloneNode(WordBool deep)
		{
			return this.cloneNode(deep);
		}

		void IDOMNode.normalize()
		{
			this.normalize();
		}

		WordBool IDOMNode.supports(string feature, string version)
		{
			return this.supports(feature, version);
		}

		/// <summary>
		/// Ensures the ClrXmlDom unit class is initialized before this type is used.
		/// </summary>
		static TCLRDOMNotation()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
		}

		[Browsable(false)]
		public System.Xml.XmlNotation CLRNotation
		{
			get
			{
				return GetCLRNotation();
			}
		}
	}
}

namespace Borland.Vcl
{
	[TUnitNameAttribute("Borland.Vcl.ClrXmlDom")]
	public class TCLRDOMImplementationFactory : TDOMVendor
	{
		/// <summary>
		/// Returns a new TCLRDOMImplementation on every call, passing null to its constructor. No
		/// instance is kept between calls.
		/// </summary>
		public override IDOMImplementation DOMImplementation()
		{
			return new TCLRDOMImplementation(null);
		}

		public override string Description()
		{
			// This string is the vendor's identity in TDOMVendorList. Find matches on it, and Add
			// rejects a second vendor that reports the same description.
			return "CLRXML";
		}

		static TCLRDOMImplementationFactory()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
		}

		public TCLRDOMImplementationFactory()
		{
		}
	}
}

namespace Borland.Vcl
{
	[TUnitNameAttribute("Borland.Vcl.XmlDom")]
	public abstract partial class TDOMVendor
	{
		/// <summary>
		/// These instance and class-level helpers all delegate to TObjectHelper. The static ones
		/// take the metaclass as an explicit Self argument.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4)]
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4)]
		public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Subclasses supply the identity string that TDOMVendorList matches on, and the factory
		/// for their DOM implementation.
		/// </summary>
		public abstract string Description();

		public abstract IDOMImplementation DOMImplementation();

		/// <summary>
		/// Runs the XmlDom unit class's constructor before TDOMVendor is first used.
		/// </summary>
		static TDOMVendor()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
		}

		public TDOMVendor()
		{
		}
	}
}

namespace Borland.Vcl
{
	[TUnitNameAttribute("Borland.Vcl.XmlDom")]
	public partial class TDOMVendorList
	{
		/// <summary>
		/// Null until the first Add. After that its length always equals the vendor count, because
		/// Add and Remove reallocate it with no spare capacity.
		/// </summary>
		internal TDOMVendor[] FVendors;

		public void Add([In] TDOMVendor Vendor)
		{
			// Checks for a duplicate by description. If a registered vendor matches, Add throws an
			// exception formatted from the SDuplicateRegistration resource with the new vendor's
			// description, and the list is left unchanged.
			if (Find(Vendor.Description()) != null)
			{
				__na21253d601aa31a4612b438b typeinfo = Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(System.Exception).TypeHandle);
				string methodinfo = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.XmlConst), "Borland.Vcl.XmlConst:SDuplicateRegistration");
				object[] args = new object[1] {Vendor.Description()};
				throw ExceptionHelper.CreateFmt(typeinfo, methodinfo, args);
			}
			// Grows by exactly one slot. With 2 vendors, a 3-slot array is made, indices 0 and 1
			// are copied, and the new vendor goes to index 2. The copy is skipped when the list is
			// empty or still null.
			int vlen = Count();
			TDOMVendor[] grown = new TDOMVendor[vlen+1];
			if (vlen > 0)
			{
				System.Array.Copy(FVendors, grown, vlen);
			}
			FVendors = grown;
			FVendors[vlen] = Vendor;
		}

		public TDOMVendor Find([In] string VendorDesc)
		{
			// Scans in registration order and returns the first vendor for which the comparison
			// routine returns 0. It returns null when none does, including on an empty list.
			TDOMVendor result = null;
			for (int I = 0; I < Count(); I++)
			{
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(VendorDesc, FVendors[I].Description()) == 0)
				{
					result = FVendors[I];
					break;
				}
			}
			return result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4)]
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4)]
		public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TDOMVendorList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
		}

		public TDOMVendorList()
		{
		}

		/// <summary>
		/// Looks for the first entry equal to Vendor under object.Equals. If none matches, Index
		/// stays at Count() and the list is untouched.
		/// </summary>
		public void Remove([In] TDOMVendor Vendor)
		{
			int Index = Count();
			for (int I = 0; I < Count(); I++)
			{
				if (object.Equals(Vendor, FVendors[I]))
				{
					Index = I;
					break;
				}
			}
			if (Index < Count())
			{
				// Shifts later entries left over the removed slot, then copies the first Count()-1
				// into a new array. Example: removing B from [A,B,C] gives Index 1, the shift
				// makes [A,C,C], and the 2-slot copy yields [A,C].
				for (int I = Index; I < Count()-1; I++)
				{
					FVendors[I] = FVendors[I+1];
				}
				int newlen = Count()-1;
				TDOMVendor[] shrunk = new TDOMVendor[newlen];
				// Removing the only vendor leaves a zero-length array rather than null. Count()
				// reports 0 in either case.
				if (newlen > 0)
				{
					System.Array.Copy(FVendors, shrunk, newlen);
				}
				FVendors = shrunk;
			}
		}

		/// <summary>
		/// Index must lie in 0..Count()-1. Otherwise the array access throws, and it also throws if
		/// FVendors is still null.
		/// </summary>
		protected internal TDOMVendor GetVendors(int Index)
		{
			return FVendors[Index];
		}

		/// <summary>
		/// Read-only indexer. IndexerName exposes it under the name Vendors to other .NET
		/// languages.
		/// </summary>
		[Browsable(false)]
		[IndexerName("Vendors")]
		public TDOMVendor this[int Index]
		{
			get
			{
				return GetVendors(Index);
			}
		}

		public int Count()
		{
			// Reads the field once into a local, so the null test and Length see the same array. A
			// list that has never had a vendor added reports 0.
			TDOMVendor[] local = FVendors;
			return local != null ? local.Length : 0;
		}
	}
}
