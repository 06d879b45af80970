// Stand-in for VCL's Classes unit (Borland.Vcl): TPersistent, TComponent with its owner and
// metaclass, TStrings and TStringList, and the notify event. Written from the callers in src.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl
{
    public delegate void TNotifyEvent(object Sender);

    public class TPersistent
    {
    }

    public class TComponent : System.ComponentModel.Component
    {
        /// <summary>The metaclass of TComponent: creates an instance of its class with an owner.</summary>
        public class MetaTComponent : MetaClass
        {
            public static readonly MetaTComponent Instance = new MetaTComponent(typeof(TComponent));
            public MetaTComponent(Type AType) : base(AType) { }
            public virtual TComponent Create(System.ComponentModel.Component AOwner)
            {
                return (TComponent)Activator.CreateInstance(InstanceType, AOwner);
            }
        }

        private readonly List<TComponent> FComponents = new List<TComponent>();
        private TComponent FOwner;
        private bool FDestroying;
        public string Name = "";

        public TComponent(System.ComponentModel.Component AOwner)
        {
            FOwner = AOwner as TComponent;
            if (FOwner != null) FOwner.FComponents.Add(this);
        }

        public TComponent FindComponent(string AName)
        {
            foreach (TComponent component in FComponents)
                if (string.Equals(component.Name, AName, StringComparison.OrdinalIgnoreCase)) return component;
            return null;
        }

        /// <summary>Sets the component that holds this one in a view (the parent control, menu or dataset).</summary>
        protected internal virtual void SetParentComponent(TComponent AParent)
        {
        }

        /// <summary>Runs once the view has been read and every property set.</summary>
        protected internal virtual void Loaded()
        {
        }

        /// <summary>Destroys the owned components first, then this one.</summary>
        public void Free()
        {
            Dispose();
        }

        protected virtual void Destroy()
        {
        }

        protected override void Dispose(bool ADisposing)
        {
            if (ADisposing && !FDestroying)
            {
                FDestroying = true;
                Destroy();
                for (int i = FComponents.Count - 1; i >= 0; i--) FComponents[i].Free();
                if (FOwner != null) FOwner.FComponents.Remove(this);
            }
            base.Dispose(ADisposing);
        }
    }

    public abstract class TStrings : TPersistent
    {
        public abstract int Count { get; }
        public abstract string get_Strings(int AIndex);
        public abstract int Add(string S);
        public abstract void Clear();

        public void Append(string S) { Add(S); }

        /// <summary>The lines joined, each followed by a line break.</summary>
        public virtual string Text
        {
            get
            {
                StringBuilder text = new StringBuilder();
                for (int i = 0; i < Count; i++) text.Append(get_Strings(i)).Append("\r\n");
                return text.ToString();
            }
            set
            {
                Clear();
                if (string.IsNullOrEmpty(value)) return;
                string[] lines = value.Replace("\r\n", "\n").Split('\n');
                int last = lines.Length - (value.EndsWith("\n") ? 1 : 0);
                for (int i = 0; i < last; i++) Add(lines[i]);
            }
        }

        /// <summary>Replaces the lines (a view's `Strings = (...)` list).</summary>
        public string[] Strings
        {
            set
            {
                Clear();
                foreach (string line in value) Add(line);
            }
        }
    }

    public class TStringList : TStrings
    {
        private readonly List<string> FItems = new List<string>();
        public override int Count { get { return FItems.Count; } }
        public override string get_Strings(int AIndex) { return FItems[AIndex]; }
        public override int Add(string S) { FItems.Add(S); return FItems.Count - 1; }
        public override void Clear() { FItems.Clear(); }

        /// <summary>Reads a text file, one line a string, in the system's ANSI code page as VCL does.</summary>
        public void LoadFromFile(string AFileName)
        {
            Text = File.ReadAllText(AFileName, Encoding.Default);
        }

        public void Free() { }
    }
}
