namespace gumruk6
{

using System.Xml.Serialization;
using Borland.Delphi;
using System;
[TUnitName("gumruk6.TestKontrol")]
[XmlTypeAttribute(Namespace="http://tempuri.org/")]
public partial class Soru_Cevap 
{
        /// <summary>
        /// Links this answer to a line item; always sent, 0 when not set.
        /// </summary>
        public int Kalem_no = 0;
        
        /// <summary>
        /// Question number held as text; null goes out as an element marked xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Soru_no;
        
        /// <summary>
        /// Answer text; null is sent as nil rather than omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Cevap;
        	//Delphi destructor Free equivalent.
        	//Please note that C# classes use a "Finalize" method
        	//instead, which is non-deterministic.
        	public void Free() {
        		// Delphi-style release entry point for callers using the Delphi object model.
        		TObjectHelper.Free(this);
        	}

        	//Delphi RTTI method ClassType
        	[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        	public __na21253d601aa31a4612b438b ClassType() {
        		return TObjectHelper.ClassType(this);
        	}

        	//Delphi RTTI method ClassName
        	[TMethod(0x00000004)]
        	public static string ClassName(MetaClass Self) {
        		return TObjectHelper.ClassName(Self);
        	}

        	//Delphi RTTI method ClassNameIs
        	[TMethod(0x00000004)]
        	public static bool ClassNameIs(MetaClass Self, string Name) {
        		return TObjectHelper.ClassNameIs(Self, Name);
        	}

        	//Delphi RTTI method ClassParent
        	[TMethod(0x00000004)]
        	[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        	public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
        		return TObjectHelper.ClassParent(Self);
        	}

        	//Delphi RTTI method ClassInfo
        	[TMethod(0x00000004)]
        	public static Type ClassInfo(MetaClass Self) {
        		return TObjectHelper.ClassInfo(Self);
        	}

        	//Delphi RTTI method InheritsFrom
        	[TMethod(0x00000004)]
        	public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
        		return TObjectHelper.InheritsFrom(Self, AClass);
        	}

        	//Delphi RTTI method MethodAddress
        	[TMethod(0x00000004)]
        	public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, string AName) {
        		return TObjectHelper.MethodAddress(Self, AName);
        	}

        	//Delphi RTTI method MethodName
        	[TMethod(0x00000004)]
        	public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
        		return TObjectHelper.MethodName(Self, ACode);
        	}

        	//Delphi RTTI method FieldAddress
        	public object FieldAddress(string AName) {
        		return TObjectHelper.FieldAddress(this, AName);
        	}

        	//Sends a Delphi message to this object
        	public void Dispatch(ref object Message) {
        		TObjectHelper.Dispatch(this, ref Message);
        	}

        	//Enforce onetime execution of the class constructor
        	static Soru_Cevap() {
        		// Makes sure the TestKontrol unit initializer has run before this type is used;
        		// later calls do nothing.
        		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.TestKontrol).TypeHandle);
        	}

        	//Default constructor
        	public Soru_Cevap() {
        	}
}

}
