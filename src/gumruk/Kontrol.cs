/*
 * Defines five data classes whose public fields XmlSerializer reads and writes as XML elements in
 * the namespace given by each XmlType attribute, so they can travel inside SOAP messages. None of
 * them holds state beyond those fields, and no method in them reads or writes the fields. Each
 * class repeats the same block of wrapper methods, which pass their arguments unchanged to
 * TObjectHelper. Instance methods pass the object itself, and static methods pass a MetaClass
 * Self. The classes do not reference one another here, so each can be serialized on its own.
 */
namespace gumruk
{
	using System;
	using System.Xml.Serialization;
	using System.Web.Services.Protocols;
	using System.Xml.Schema;
	using System.Runtime.InteropServices;
	using System.Reflection;
	using Borland.Delphi;

	[TUnitName("gumruk.Kontrol")]
	[XmlType(Namespace="http://tempuri.org/")]
	public partial class tamamlayici : Object
	{
		/// <summary>
		/// Element names come from the field names because no XmlElement attribute renames them, so
		/// renaming a field changes the XML it produces. A null string field is left out of the
		/// output rather than written empty.
		/// </summary>
		public string Tamamlayici_bilgi;
		public string Tamamlayici_bilgi_orani;
		/// <summary>
		/// Forwards to TObjectHelper.Free with this instance, and any cleanup happens there, not in
		/// this class.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		/// <summary>
		/// The return type is __na21253d601aa31a4612b438b, matching the type named in TAliasType,
		/// and the value comes straight from TObjectHelper.ClassType for this instance.
		/// </summary>
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// Static members like this one take the class as a MetaClass Self argument instead of an
		/// instance, so they can be called without creating an object.
		/// </summary>
		[TMethod(4U)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		/// <summary>
		/// The comparison of Self's name with Name happens inside TObjectHelper, and this wrapper
		/// adds no case handling of its own.
		/// </summary>
		[TMethod(4U)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4U)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4U)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4U)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		/// <summary>
		/// The name is matched by TObjectHelper, and the result is a reflection MemberInfo rather
		/// than a raw address. MethodName takes such a value back.
		/// </summary>
		[TMethod(4U)]
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4U)]
		public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		/// <summary>
		/// Instance member that passes this and the field name to TObjectHelper and returns
		/// whatever object it produces.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		/// <summary>
		/// Message is passed by ref so that TObjectHelper may replace the caller's object, not just
		/// change its contents.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	[TUnitName("gumruk.Kontrol")]
	[XmlType(Namespace="http://tempuri.org/")]
	public partial class tcgbacmakapatma : Object
	{
		public string Kapatilan_beyanname_no;
		/// <summary>
		/// Kapatilan_kalem_no is an int and Kapatilan_miktar a decimal, both value types, so
		/// XmlSerializer always writes them, as 0 when never set. Only the two strings can be
		/// omitted.
		/// </summary>
		public int Kapatilan_kalem_no;
		public decimal Kapatilan_miktar;
		public string Aciklama;
		/// <summary>
		/// Same forwarding methods as tamamlayici, and each body is one call to TObjectHelper with
		/// this instance or Self.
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
		[TMethod(4U)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4U)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4U)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4U)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4U)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4U)]
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4U)]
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
	}
	[XmlType(Namespace="http://tempuri.org/")]
	[TUnitName("gumruk.Kontrol")]
	public partial class Soru_Cevap : Object
	{
		/// <summary>
		/// Kalem_no appears also in Dokuman and Vergi. Being an int, it is written even when never
		/// assigned, so an unset value goes out as 0.
		/// </summary>
		public int Kalem_no;
		public string Soru_no;
		public string Cevap;
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethod(4U)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4U)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4U)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4U)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4U)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4U)]
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4U)]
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
	}
	[XmlType(Namespace="http://tempuri.org/")]
	[TUnitName("gumruk.Kontrol")]
	public partial class Dokuman : Object
	{
		public int Kalem_no;
		public string Kod;
		public string Dogrulama;
		/// <summary>
		/// Belge_tarihi is a plain string, so XmlSerializer writes whatever text it holds without
		/// any date parsing or formatting.
		/// </summary>
		public string Belge_tarihi;
		public string Referans;
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethod(4U)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4U)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4U)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4U)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4U)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4U)]
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4U)]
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
	}
	[TUnitName("gumruk.Kontrol")]
	[XmlType(Namespace="http://tempuri.org/")]
	public partial class Vergi : Object
	{
		public int Kalem_no;
		public string Kod;
		public string Aciklama;
		/// <summary>
		/// Miktar and Vergi_matrahi are decimals, which XmlSerializer writes as invariant-culture
		/// numbers with a dot as separator. Oran is a string and is written exactly as given.
		/// </summary>
		public decimal Miktar;
		public string Oran;
		public string Odeme_sekli;
		public decimal Vergi_matrahi;
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethod(4U)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4U)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4U)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4U)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4U)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4U)]
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4U)]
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
	}
}
