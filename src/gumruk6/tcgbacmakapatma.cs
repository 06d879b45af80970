namespace gumruk6
{

using System.Xml.Serialization;
using Borland.Delphi;
using System;
[TUnitName("gumruk6.TestKontrol")]
[XmlTypeAttribute(Namespace="http://tempuri.org/")]
public partial class tcgbacmakapatma 
{
        /// <summary>
        /// Number of the earlier declaration being closed; a null value is sent as xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kapatilan_beyanname_no;
        
        /// <summary>
        /// Line of the earlier declaration being closed; always written, 0 when unset.
        /// </summary>
        public int Kapatilan_kalem_no = 0;
        
        /// <summary>
        /// Quantity closed against that line; always written, so an unset value closes 0.
        /// </summary>
        public decimal Kapatilan_miktar = 0m;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Aciklama;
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
        	static tcgbacmakapatma() {
        		// Forces the TestKontrol unit initializer to run first; the runtime guarantees it
        		// runs only once.
        		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.TestKontrol).TypeHandle);
        	}

        	//Default constructor
        	public tcgbacmakapatma() {
        	}
}

}
