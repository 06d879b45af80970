// Stand-in for VCL's Controls unit (Borland.Vcl): TControl and TWinControl, each wrapping a
// System.Windows.Forms control, with the alignment, colour and event plumbing the views and the
// program use. Written from the callers in src and the views.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using WinForms = System.Windows.Forms;

namespace Borland.Vcl
{
    public enum TAlign { alNone, alTop, alBottom, alLeft, alRight, alClient }

    public delegate void TKeyPressEvent(object Sender, ref char Key);

    /// <summary>A visual component: it hands on to the Windows Forms control CreateControl makes.</summary>
    public class TControl : TComponent
    {
        private WinForms.Control FControl;
        private TWinControl FParent;
        private TAlign FAlign;
        private TColor FColor = TColor.clBtnFace;
        private TNotifyEvent FOnClick;
        private bool FVisible = true, FEnabled = true;

        public TControl(Component AOwner) : base(AOwner) { }

        /// <summary>Makes the Windows Forms control this component stands for.</summary>
        protected virtual WinForms.Control CreateControl() { return new WinForms.Control(); }

        public WinForms.Control Control
        {
            get
            {
                if (FControl == null)
                {
                    FControl = CreateControl();
                    FControl.Click += (s, e) => TApplication.Invoke(FOnClick, this);
                }
                return FControl;
            }
        }

        public int Left { get { return Control.Left; } set { Control.Left = value; } }
        public int Top { get { return Control.Top; } set { Control.Top = value; } }
        public int Width { get { return Control.Width; } set { Control.Width = value; } }
        public int Height { get { return Control.Height; } set { Control.Height = value; } }
        // VCL's Visible and Enabled are the control's own; Windows Forms' getters also look at the parents.
        public virtual bool Visible { get { return FVisible; } set { FVisible = value; Control.Visible = value; } }
        public bool Enabled { get { return FEnabled; } set { FEnabled = value; Control.Enabled = value; } }
        public string Hint { get; set; }
        public virtual string Text { get { return Control.Text; } set { Control.Text = value; } }
        public string Caption { get { return Text; } set { Text = value; } }
        public TNotifyEvent OnClick { get { return FOnClick; } set { FOnClick = value; } }

        public TColor Color
        {
            get { return FColor; }
            set { FColor = value; Control.BackColor = Units.Graphics.ToColor(value); }
        }

        public TAlign Align
        {
            get { return FAlign; }
            set
            {
                FAlign = value;
                WinForms.DockStyle[] docks = { WinForms.DockStyle.None, WinForms.DockStyle.Top, WinForms.DockStyle.Bottom, WinForms.DockStyle.Left, WinForms.DockStyle.Right, WinForms.DockStyle.Fill };
                Control.Dock = docks[(int)value];
                if (FParent != null) FParent.Arrange();
            }
        }

        public TWinControl Parent
        {
            get { return FParent; }
            set
            {
                if (FParent == value) return;
                if (FParent != null) FParent.RemoveChild(this);
                FParent = value;
                if (FParent != null) FParent.InsertChild(this);
            }
        }

        public void Refresh() { Control.Refresh(); }

        protected internal override void SetParentComponent(TComponent AParent)
        {
            Parent = AParent as TWinControl;
        }

        protected override void Destroy()
        {
            if (FControl != null) FControl.Dispose();
        }
    }

    /// <summary>A control that holds other controls.</summary>
    public class TWinControl : TControl
    {
        private readonly List<TControl> FChildren = new List<TControl>();

        public TWinControl(Component AOwner) : base(AOwner) { }

        /// <summary>The Windows Forms control the children go into.</summary>
        protected virtual WinForms.Control ClientControl { get { return Control; } }

        protected internal virtual void InsertChild(TControl AChild)
        {
            FChildren.Add(AChild);
            ClientControl.Controls.Add(AChild.Control);
            Arrange();
        }

        protected internal virtual void RemoveChild(TControl AChild)
        {
            FChildren.Remove(AChild);
            ClientControl.Controls.Remove(AChild.Control);
        }

        /// <summary>Orders the docked children as VCL aligns them: in the order they came, the
        /// client-aligned ones taking what is left (Windows Forms docks from the back).</summary>
        internal void Arrange()
        {
            foreach (TControl child in FChildren)
                if (child.Align != TAlign.alNone && child.Align != TAlign.alClient) child.Control.BringToFront();
            foreach (TControl child in FChildren)
                if (child.Align == TAlign.alClient) child.Control.BringToFront();
        }
    }
}
