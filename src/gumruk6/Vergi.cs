namespace gumruk6
{

using System.Xml.Serialization;
using Borland.Delphi;
using System;
[TUnitName("gumruk6.TestKontrol")]
[XmlTypeAttribute(Namespace="http://tempuri.org/")]
public partial class Vergi 
{
        /// <summary>
        /// Ties the tax entry to a line item; always serialized, 0 when unset.
        /// </summary>
        public int Kalem_no = 0;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kod;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Aciklama;
        
        /// <summary>
        /// Tax amount; always written, so an unset amount is sent as 0.
        /// </summary>
        public decimal Miktar = 0m;
        
        /// <summary>
        /// Rate carried as text, so no numeric range is enforced here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Oran;
        
        /// <summary>
        /// Payment method code as text; null goes out as nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Odeme_sekli;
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
        	static Vergi() {
        		// Forces the TestKontrol unit initializer to run first; later calls have no
        		// further effect.
        		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.TestKontrol).TypeHandle);
        	}

        	//Default constructor
        	public Vergi() {
        	}
}

}
