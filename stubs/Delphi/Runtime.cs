// Stand-in for the Borland Delphi for .NET runtime (Borland.Delphi): the attributes the
// compiler puts on units and methods, the TObject helpers, metaclasses and the TClass type,
// WordBool, Currency, ExceptionHelper and the System unit's functions that the program calls.
// Written from the callers in src; the hashed names are the runtime's own and stay as they are.
using System;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Borland.Delphi
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TUnitNameAttribute : Attribute
    {
        public TUnitNameAttribute(string AUnitName) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TMethodAttribute : Attribute
    {
        public TMethodAttribute(uint AKind) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TAliasTypeAttribute : Attribute
    {
        public TAliasTypeAttribute(Type AType) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TIdentifierAttribute : Attribute
    {
        public TIdentifierAttribute(string AIdentifier) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TResourceKeyStringAttribute : Attribute
    {
    }

    /// <summary>TClass: a class reference, the type an instance belongs to.</summary>
    public class __na21253d601aa31a4612b438b
    {
        public readonly Type InstanceType;
        public __na21253d601aa31a4612b438b(Type AType) { InstanceType = AType; }
    }

    /// <summary>Base of the compiler's metaclasses (TComponent.MetaTComponent and its descendants).</summary>
    public class MetaClass : __na21253d601aa31a4612b438b
    {
        public MetaClass(Type AType) : base(AType) { }
    }

    /// <summary>Delphi's WordBool: a 16-bit boolean, 0 false and any other value true.</summary>
    public struct WordBool
    {
        private readonly ushort FValue;
        private WordBool(bool AValue) { FValue = (ushort)(AValue ? 0xFFFF : 0); }
        public static implicit operator bool(WordBool AValue) { return AValue.FValue != 0; }
        public static implicit operator WordBool(bool AValue) { return new WordBool(AValue); }
    }

    /// <summary>Delphi's Currency: a fixed-point number with four decimals.</summary>
    public struct Currency
    {
        private readonly decimal FValue;
        public Currency(decimal AValue) { FValue = Math.Round(AValue, 4); }
        public static explicit operator Currency(double AValue) { return new Currency((decimal)AValue); }
        public static implicit operator Currency(decimal AValue) { return new Currency(AValue); }
        public static implicit operator decimal(Currency AValue) { return AValue.FValue; }
        public override string ToString() { return FValue.ToString(); }
    }

    /// <summary>TObject's methods, for classes that are plain CLR objects.</summary>
    public static class TObjectHelper
    {
        /// <summary>Frees an object: a disposable one (a component, a web service proxy) is disposed.</summary>
        public static void Free(object AObject)
        {
            IDisposable disposable = AObject as IDisposable;
            if (disposable != null) disposable.Dispose();
        }

        public static __na21253d601aa31a4612b438b ClassType(object AObject) { return new __na21253d601aa31a4612b438b(AObject.GetType()); }
        public static string ClassName(__na21253d601aa31a4612b438b AClass) { return AClass.InstanceType.Name; }
        public static bool ClassNameIs(__na21253d601aa31a4612b438b AClass, string AName) { return string.Equals(AClass.InstanceType.Name, AName, StringComparison.OrdinalIgnoreCase); }
        public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b AClass)
        {
            Type parent = AClass.InstanceType.BaseType;
            return parent == null ? null : new __na21253d601aa31a4612b438b(parent);
        }
        public static Type ClassInfo(__na21253d601aa31a4612b438b AClass) { return AClass.InstanceType; }
        public static bool InheritsFrom(__na21253d601aa31a4612b438b AClass, __na21253d601aa31a4612b438b AParent) { return AParent != null && AParent.InstanceType.IsAssignableFrom(AClass.InstanceType); }
        public static MemberInfo MethodAddress(__na21253d601aa31a4612b438b AClass, string AName) { return AClass.InstanceType.GetMethod(AName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase); }
        public static string MethodName(__na21253d601aa31a4612b438b AClass, MemberInfo ACode) { return ACode == null ? "" : ACode.Name; }
        public static object FieldAddress(object AObject, string AName)
        {
            FieldInfo field = AObject.GetType().GetField(AName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return field == null ? null : field.GetValue(AObject);
        }
        // No message handlers exist, so a message goes to the default handler, which does nothing.
        public static void Dispatch(object AObject, ref object AMessage) { }
    }

    public static class ExceptionHelper
    {
        /// <summary>Creates an exception of the given class with a Delphi Format message.</summary>
        public static Exception CreateFmt(__na21253d601aa31a4612b438b AClass, string AFormat, object[] AArgs)
        {
            return (Exception)Activator.CreateInstance(AClass.InstanceType, Borland.Delphi.Units.System.Format(AFormat, AArgs));
        }
    }
}

namespace Borland.Delphi.Units
{
    using Borland.Delphi;

    public sealed class System
    {
        /// <summary>The exception being handled.</summary>
        public static object __n27183e02080b4dd4d85181a9;

        static System() { }

        public static int Pos(string ASub, string AText)
        {
            if (string.IsNullOrEmpty(ASub) || AText == null) return 0;
            return AText.IndexOf(ASub, StringComparison.Ordinal) + 1;
        }

        public static string Copy(string AText, int AIndex, int ACount)
        {
            if (AText == null) return "";
            if (AIndex < 1) AIndex = 1;
            if (AIndex > AText.Length || ACount <= 0) return "";
            return AText.Substring(AIndex - 1, Math.Min(ACount, AText.Length - AIndex + 1));
        }

        public static char UpCase(char AChar) { return AChar >= 'a' && AChar <= 'z' ? (char)(AChar - 32) : AChar; }

        /// <summary>Copy(S, Index, Count), Index counted from 1.</summary>
        public static string __n96faef23f3f411bd0cf79c45(string AText, int AIndex, int ACount) { return Copy(AText, AIndex, ACount); }

        /// <summary>Sets the character at a 0-based index of a string.</summary>
        public static void __ncafe2d68e7e29d260da0ace1(ref string AText, int AIndex, char AChar)
        {
            char[] chars = AText.ToCharArray();
            chars[AIndex] = AChar;
            AText = new string(chars);
        }

        /// <summary>Compares two strings ordinally, nil as empty; 0 when equal.</summary>
        public static int __n5c13c701d68c16d38d30a747(string ALeft, string ARight) { return string.CompareOrdinal(ALeft ?? "", ARight ?? ""); }

        public static string __n52585a4b315c98648166f32b(char AChar) { return new string(AChar, 1); }

        /// <summary>String to ShortString: a length byte, then one byte per character, at most AMax.</summary>
        public static void __nf957b88e6f47dace8bdf982e(ref byte[] ADest, int AMax, string ASource)
        {
            int len = Math.Min(Math.Min(ASource == null ? 0 : ASource.Length, AMax), ADest.Length - 1);
            ADest[0] = (byte)len;
            for (int i = 0; i < len; i++) ADest[i + 1] = (byte)ASource[i];
        }

        /// <summary>ShortString to a shorter ShortString of at most AMax characters.</summary>
        public static void __n11de0bb93e63e39de11bec31(ref byte[] ADest, byte[] ASource, int AMax)
        {
            int len = Math.Min(Math.Min(ASource[0], AMax), ADest.Length - 1);
            ADest[0] = (byte)len;
            Array.Copy(ASource, 1, ADest, 1, len);
        }

        /// <summary>ShortString to string.</summary>
        public static string __n433a4fb8f6cf7cb9320e9275(byte[] ASource)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 1; i <= ASource[0]; i++) text.Append((char)ASource[i]);
            return text.ToString();
        }

        /// <summary>The class of a type handle.</summary>
        public static __na21253d601aa31a4612b438b __nd4cd7ea24a2e75b168225417(RuntimeTypeHandle AHandle) { return new __na21253d601aa31a4612b438b(Type.GetTypeFromHandle(AHandle)); }

        /// <summary>Loads a resource string. No resources are shipped, so the key is returned.</summary>
        public static string __n1ed976cf218efd4876055e6d(Type AUnit, string AKey) { return AKey; }

        /// <summary>Delphi's Format for the %s, %d and %% specifiers.</summary>
        public static string Format(string AFormat, object[] AArgs)
        {
            int next = 0;
            return Regex.Replace(AFormat ?? "", "%(%|[sdSD])", m => m.Value == "%%" ? "%" : (AArgs != null && next < AArgs.Length ? Convert.ToString(AArgs[next++]) : ""));
        }
    }
}
