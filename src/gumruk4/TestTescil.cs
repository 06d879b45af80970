/*
 * Defines two XML-serializable classes that form one nested payload: TGelen holds RefID,
 * KullaniciAdi and Sifre as plain strings plus a registerBilgi, whose six strings are written in
 * the tempuri namespace. A caller fills the fields and hands the TGelen object to XmlSerializer or
 * a SOAP client. Each class also carries the same set of members that forward to TObjectHelper.
 * These take no part in serialization, because XmlSerializer reads only public fields and
 * properties.
 */
namespace gumruk4 {
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;


		/// <summary>
		/// With every field public and no constructor declared, the implicit public parameterless
		/// constructor lets XmlSerializer create this object and fill it field by field.
		/// </summary>
		[TUnitName("gumruk4.TestTescil")]
[System.Xml.Serialization.XmlType(Namespace="http://LoginKontrol.TestTescilGelen")]
public class TGelen: System.Object {

			  /// <summary>
			  /// Form=Unqualified writes RefID, KullaniciAdi and Sifre with no namespace, so they
			  /// appear as plain child elements even though the type has its own XmlType namespace.
			  /// </summary>
			  [System.Xml.Serialization.XmlElement(Form=XmlSchemaForm.Unqualified)]
			public String RefID;

			  [System.Xml.Serialization.XmlElement(Form=XmlSchemaForm.Unqualified)]
			public String KullaniciAdi;

			  [System.Xml.Serialization.XmlElement(Form=XmlSchemaForm.Unqualified)]
			public String Sifre;

			  /// <summary>
			  /// Unlike the three strings above, this nested object is written as a qualified
			  /// element in the tempuri namespace. Because of IsNullable=true, a null reference is
			  /// still emitted as an empty element marked xsi:nil rather than dropped.
			  /// </summary>
			  [System.Xml.Serialization.XmlElement(Namespace="http://tempuri.org/", IsNullable=true)]
			public registerBilgi registerBilgi;
	/// <summary>
	/// Free and ClassType pass the instance itself to TObjectHelper. The static members below take
	/// a Self class value instead, so they are called without an instance.
	/// </summary>
	public void Free() {
	TObjectHelper.Free(this);
	}
	public __na21253d601aa31a4612b438b ClassType() {
	return TObjectHelper.ClassType(this);
	}
	[TMethod(4u)]
	static public String ClassName(__na21253d601aa31a4612b438b Self) {
	return TObjectHelper.ClassName(((__na21253d601aa31a4612b438b)(Self)));
	}
	[TMethod(4u)]
	static public bool ClassNameIs(__na21253d601aa31a4612b438b Self,
	[In]String Name) {
	return TObjectHelper.ClassNameIs(((__na21253d601aa31a4612b438b)(Self)), Name);
	}
	[TMethod(4u)]
	static public __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self) {
	return TObjectHelper.ClassParent(((__na21253d601aa31a4612b438b)(Self)));
	}
	[TMethod(4u)]
	static public Type ClassInfo(__na21253d601aa31a4612b438b Self) {
	return TObjectHelper.ClassInfo(((__na21253d601aa31a4612b438b)(Self)));
	}
	[TMethod(4u)]
	static public bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass) {
	return TObjectHelper.InheritsFrom(((__na21253d601aa31a4612b438b)(Self)), AClass);
	}
	[TMethod(4u)]
	static public System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self,
	[In]String AName) {
	return TObjectHelper.MethodAddress(((__na21253d601aa31a4612b438b)(Self)), AName);
	}
	[TMethod(4u)]
	static public String MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
	return TObjectHelper.MethodName(((__na21253d601aa31a4612b438b)(Self)), ACode);
	}
	public object FieldAddress(
	[In]String AName) {
	return TObjectHelper.FieldAddress(this, AName);
	}
	/// <summary>
	/// Message is passed by ref, so TObjectHelper can replace the caller's object in place.
	/// </summary>
	public void Dispatch(ref Object Message) {
	TObjectHelper.Dispatch(this, ref Message);
	}
		
			}

		/// <summary>
		/// Every one of the six strings is IsNullable. A field left null is still written as an
		/// xsi:nil element, so the receiver always sees all six element names.
		/// </summary>
		[TUnitName("gumruk4.TestTescil")]
[System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
public class registerBilgi: System.Object {

			  [System.Xml.Serialization.XmlElement(IsNullable=true)]
			public String KullaniciKodu;

			  [System.Xml.Serialization.XmlElement(IsNullable=true)]
			public String MusavirReferansi;

			  [System.Xml.Serialization.XmlElement(IsNullable=true)]
			public String ReferansNo;

			  [System.Xml.Serialization.XmlElement(IsNullable=true)]
			public String BeyannameNO;

			  [System.Xml.Serialization.XmlElement(IsNullable=true)]
			public String GuidOf;

			  [System.Xml.Serialization.XmlElement(IsNullable=true)]
			public String GumrukIdaresi;
	/// <summary>
	/// These are the same forwarding members as in TGelen, bound here to a registerBilgi instance.
	/// </summary>
	public void Free() {
	TObjectHelper.Free(this);
	}
	public __na21253d601aa31a4612b438b ClassType() {
	return TObjectHelper.ClassType(this);
	}
	[TMethod(4u)]
	static public String ClassName(__na21253d601aa31a4612b438b Self) {
	return TObjectHelper.ClassName(((__na21253d601aa31a4612b438b)(Self)));
	}
	[TMethod(4u)]
	static public bool ClassNameIs(__na21253d601aa31a4612b438b Self,
	[In]String Name) {
	return TObjectHelper.ClassNameIs(((__na21253d601aa31a4612b438b)(Self)), Name);
	}
	[TMethod(4u)]
	static public __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self) {
	return TObjectHelper.ClassParent(((__na21253d601aa31a4612b438b)(Self)));
	}
	[TMethod(4u)]
	static public Type ClassInfo(__na21253d601aa31a4612b438b Self) {
	return TObjectHelper.ClassInfo(((__na21253d601aa31a4612b438b)(Self)));
	}
	[TMethod(4u)]
	static public bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass) {
	return TObjectHelper.InheritsFrom(((__na21253d601aa31a4612b438b)(Self)), AClass);
	}
	[TMethod(4u)]
	static public System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self,
	[In]String AName) {
	return TObjectHelper.MethodAddress(((__na21253d601aa31a4612b438b)(Self)), AName);
	}
	[TMethod(4u)]
	static public String MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
	return TObjectHelper.MethodName(((__na21253d601aa31a4612b438b)(Self)), ACode);
	}
	public object FieldAddress(
	[In]String AName) {
	return TObjectHelper.FieldAddress(this, AName);
	}
	public void Dispatch(ref Object Message) {
	TObjectHelper.Dispatch(this, ref Message);
	}
		
			}
}
