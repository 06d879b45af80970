// Stand-in for VCL's component streaming (Classes' TReader, InitInheritedComponent and
// ReadComponentRes): reads the text view (.nfm, Delphi's text form format) embedded for a form's
// or data module's class, creating its components, setting their properties, wiring the events
// and resolving the component references, also across modules (`DM1.ImpexDB`).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Borland.Vcl
{
    internal sealed class TReader
    {
        /// <summary>The forms and data modules alive, searched by Name for `Module.Component` references.</summary>
        internal static readonly List<TComponent> Modules = new List<TComponent>();
        private static readonly Dictionary<string, Type> FClasses = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase;

        private sealed class Node
        {
            public string Name, ClassName;
            public readonly List<KeyValuePair<string, object>> Properties = new List<KeyValuePair<string, object>>();
            public readonly List<Node> Children = new List<Node>();
        }

        private sealed class Ident { public string Text; }
        private sealed class SetOf : List<string> { }
        private sealed class Fixup { public object Target; public MemberInfo Member; public string Reference; }

        private readonly string FText;
        private int FPos;
        private readonly TComponent FRoot;
        private readonly List<Fixup> FFixups = new List<Fixup>();
        private readonly List<TComponent> FLoaded = new List<TComponent>();

        private TReader(string AText, TComponent ARoot) { FText = AText; FRoot = ARoot; }

        /// <summary>Reads the view named after the instance's class (what the Create constructors do).</summary>
        internal static void ReadView(TComponent ARoot) { Read(ARoot.GetType().Name, ARoot); }

        internal static void Read(string AResName, TComponent ARoot)
        {
            Stream stream = ARoot.GetType().Assembly.GetManifestResourceStream(AResName + ".nfm");
            // A missing resource throws a plain Exception here, while VCL's ReadComponentRes
            // raises EResNotFound.
            if (stream == null) throw new Exception("Resource " + AResName + " not found");
            using (StreamReader text = new StreamReader(stream, Encoding.UTF8))
                new TReader(text.ReadToEnd(), ARoot).ReadRoot();
        }

        private void ReadRoot()
        {
            Node node = ReadObject();
            FRoot.Name = node.Name;
            FLoaded.Add(FRoot);
            foreach (KeyValuePair<string, object> property in node.Properties) SetProperty(FRoot, property.Key, property.Value);
            ReadChildren(FRoot, node);
            foreach (Fixup fixup in FFixups) SetMember(fixup.Target, fixup.Member, Resolve(fixup.Reference));
            foreach (TComponent component in FLoaded) component.Loaded();
        }

        // Creates each child object into the root's field of its name, sets its properties, nests it.
        private void ReadChildren(TComponent AParent, Node ANode)
        {
            foreach (Node child in ANode.Children)
            {
                FieldInfo field = FRoot.GetType().GetField(child.Name, Members);
                Type type = FindClass(child.ClassName, field == null ? null : field.FieldType);
                TComponent component = (TComponent)type.GetConstructor(new[] { typeof(Component) }).Invoke(new object[] { FRoot });
                component.Name = child.Name;
                if (field != null) field.SetValue(FRoot, component);
                FLoaded.Add(component);
                foreach (KeyValuePair<string, object> property in child.Properties) SetProperty(component, property.Key, property.Value);
                component.SetParentComponent(AParent);
                ReadChildren(component, child);
            }
        }

        private static Type FindClass(string AName, Type AFieldType)
        {
            if (AFieldType != null && AFieldType.Name == AName) return AFieldType;
            Type type;
            if (FClasses.TryGetValue(AName, out type)) return type;
            // Every non-dynamic assembly loaded is searched for a TComponent type with this name.
            // VCL's reader only finds classes that are registered with RegisterClass or declared
            // as fields of the root, and it raises EClassNotFound where this throws a plain
            // Exception.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic) continue;
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                type = types.FirstOrDefault(t => t.Name == AName && typeof(TComponent).IsAssignableFrom(t));
                if (type != null) return FClasses[AName] = type;
            }
            throw new Exception("Class " + AName + " not found");
        }

        // `A.B.C = value`: follows the dotted path, then converts the value to the member's type.
        private void SetProperty(object ATarget, string APath, object AValue)
        {
            string[] parts = APath.Split('.');
            for (int i = 0; i < parts.Length - 1; i++) ATarget = GetMember(ATarget, parts[i]);
            MemberInfo member = FindMember(ATarget, parts[parts.Length - 1]);
            Type type = member is PropertyInfo ? ((PropertyInfo)member).PropertyType : ((FieldInfo)member).FieldType;
            Ident ident = AValue as Ident;
            if (ident != null && typeof(Delegate).IsAssignableFrom(type))
            {
                MethodInfo method = FRoot.GetType().GetMethod(ident.Text, Members);
                if (method == null) throw new Exception("Method " + ident.Text + " not found in " + FRoot.GetType().Name);
                SetMember(ATarget, member, Delegate.CreateDelegate(type, FRoot, method));
            }
            else if (ident != null && !type.IsEnum && ident.Text != "Null")
                FFixups.Add(new Fixup { Target = ATarget, Member = member, Reference = ident.Text });
            else
                SetMember(ATarget, member, Convert(AValue, type));
        }

        private static object Convert(object AValue, Type AType)
        {
            Type type = Nullable.GetUnderlyingType(AType) ?? AType;
            if (AValue is Ident)
            {
                string text = ((Ident)AValue).Text;
                return text == "Null" ? null : Enum.Parse(type, text, true);
            }
            if (AValue is SetOf)
            {
                long bits = 0;
                foreach (string name in (SetOf)AValue) bits |= System.Convert.ToInt64(Enum.Parse(type, name, true));
                return Enum.ToObject(type, bits);
            }
            if (AValue is List<object>) return ((List<object>)AValue).Select(v => System.Convert.ToString(v, CultureInfo.InvariantCulture)).ToArray();
            if (type.IsEnum) return Enum.ToObject(type, System.Convert.ToInt64(AValue));
            if (type == typeof(object)) return AValue;
            return System.Convert.ChangeType(AValue, type, CultureInfo.InvariantCulture);
        }

        private object Resolve(string AReference)
        {
            int dot = AReference.IndexOf('.');
            TComponent module = FRoot;
            if (dot > 0)
            {
                string moduleName = AReference.Substring(0, dot);
                module = Modules.LastOrDefault(m => string.Equals(m.Name, moduleName, StringComparison.OrdinalIgnoreCase));
                // A module that is not alive yet gives null here, which is set at once and never
                // retried. VCL instead keeps such a cross-module reference pending and fills it in
                // when a module of that name is created later.
                if (module == null) return null;
                AReference = AReference.Substring(dot + 1);
            }
            return string.Equals(module.Name, AReference, StringComparison.OrdinalIgnoreCase) ? module : module.FindComponent(AReference);
        }

        private static MemberInfo FindMember(object ATarget, string AName)
        {
            MemberInfo member = (MemberInfo)ATarget.GetType().GetProperty(AName, Members) ?? ATarget.GetType().GetField(AName, Members);
            if (member == null) throw new Exception("Property " + AName + " does not exist in " + ATarget.GetType().Name);
            return member;
        }

        private static object GetMember(object ATarget, string AName)
        {
            MemberInfo member = FindMember(ATarget, AName);
            return member is PropertyInfo ? ((PropertyInfo)member).GetValue(ATarget) : ((FieldInfo)member).GetValue(ATarget);
        }

        private static void SetMember(object ATarget, MemberInfo AMember, object AValue)
        {
            if (AMember is PropertyInfo) ((PropertyInfo)AMember).SetValue(ATarget, AValue);
            else ((FieldInfo)AMember).SetValue(ATarget, AValue);
        }

        // The text form: `object Name: TClass`, `Name = value` lines, nested objects, `end`.
        private Node ReadObject()
        {
            Word();
            Node node = new Node { Name = Word() };
            Expect(':');
            node.ClassName = Word();
            if (Peek('[')) FPos = FText.IndexOf(']', FPos) + 1;
            for (string next = PeekWord(); next != "end"; next = PeekWord())
            {
                // An inherited object is created anew here, just like an object one. VCL's reader
                // instead looks up the component that the ancestor's view already created and only
                // changes its properties.
                if (next == "object" || next == "inherited" || next == "inline") { node.Children.Add(ReadObject()); continue; }
                node.Properties.Add(ReadProperty());
            }
            Word();
            return node;
        }

        private KeyValuePair<string, object> ReadProperty()
        {
            string name = Word();
            Expect('=');
            return new KeyValuePair<string, object>(name, ReadValue());
        }

        private object ReadValue()
        {
            SkipBlanks();
            char c = FText[FPos];
            if (c == '\'' || c == '#') return ReadString();
            if (c == '-' || char.IsDigit(c)) return ReadNumber();
            if (c == '[')
            {
                FPos++;
                SetOf set = new SetOf();
                while (!Peek(']')) { set.Add(Word()); if (Peek(',')) FPos++; }
                FPos++;
                return set;
            }
            if (c == '(')
            {
                FPos++;
                List<object> list = new List<object>();
                while (!Peek(')')) list.Add(ReadValue());
                FPos++;
                return list;
            }
            string word = Word();
            if (word == "True" || word == "False") return word == "True";
            return new Ident { Text = word };
        }

        // Quoted parts ('' for a quote) and #NNN character codes written next to each other, and `+`
        // joining the lines of a long text. Quoted lines without `+` are separate items of a list.
        private string ReadString()
        {
            StringBuilder text = new StringBuilder();
            SkipBlanks();
            while (FPos < FText.Length)
            {
                char c = FText[FPos];
                if (c == '\'')
                {
                    for (FPos++; ; FPos++)
                    {
                        if (FText[FPos] != '\'') { text.Append(FText[FPos]); continue; }
                        if (FPos + 1 < FText.Length && FText[FPos + 1] == '\'') { text.Append('\''); FPos++; continue; }
                        FPos++;
                        break;
                    }
                }
                else if (c == '#')
                {
                    int start = ++FPos;
                    while (char.IsDigit(FText[FPos])) FPos++;
                    text.Append((char)int.Parse(FText.Substring(start, FPos - start)));
                }
                else break;
                int end = FPos;
                SkipBlanks();
                if (FPos < FText.Length && FText[FPos] == '+') { FPos++; SkipBlanks(); }
                else if (FPos != end) { FPos = end; break; }
            }
            return text.ToString();
        }

        private object ReadNumber()
        {
            int start = FPos++;
            while (FPos < FText.Length && (char.IsDigit(FText[FPos]) || FText[FPos] == '.' || FText[FPos] == 'E' || FText[FPos] == 'e')) FPos++;
            string number = FText.Substring(start, FPos - start);
            if (number.IndexOfAny(new[] { '.', 'E', 'e' }) >= 0) return double.Parse(number, CultureInfo.InvariantCulture);
            long value = long.Parse(number, CultureInfo.InvariantCulture);
            return value >= int.MinValue && value <= int.MaxValue ? (object)(int)value : value;
        }

        private void SkipBlanks() { while (FPos < FText.Length && char.IsWhiteSpace(FText[FPos])) FPos++; }

        private bool Peek(char AChar) { SkipBlanks(); return FPos < FText.Length && FText[FPos] == AChar; }

        private void Expect(char AChar)
        {
            if (!Peek(AChar)) throw new Exception("'" + AChar + "' expected at " + FPos + " in the view of " + FRoot.GetType().Name);
            FPos++;
        }

        private string Word()
        {
            SkipBlanks();
            int start = FPos;
            while (FPos < FText.Length && (char.IsLetterOrDigit(FText[FPos]) || FText[FPos] == '_' || FText[FPos] == '.')) FPos++;
            if (FPos == start) throw new Exception("Identifier expected at " + FPos + " in the view of " + FRoot.GetType().Name);
            return FText.Substring(start, FPos - start);
        }

        private string PeekWord()
        {
            int pos = FPos;
            string word = Word();
            FPos = pos;
            return word;
        }
    }
}

namespace Borland.Vcl.Units
{
    using Borland.Vcl;

    public sealed partial class Classes
    {
        /// <summary>Reads the view resource ResName into Instance: its components, properties,
        /// events and references, then Loaded. Unlike the Create constructors it runs no OnCreate.</summary>
        public static TComponent ReadComponentRes(string ResName, TComponent Instance)
        {
            TReader.Read(ResName, Instance);
            return Instance;
        }
    }
}
