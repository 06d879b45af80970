// Stand-in for VCL's StdCtrls, ExtCtrls, Buttons, ComCtrls and ImgList controls (Borland.Vcl):
// labels, edits, memos, the rich edit console, check boxes, group boxes, buttons, panels, images,
// page controls, the progress and status bars, each on its Windows Forms control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using WinForms = System.Windows.Forms;

namespace Borland.Vcl
{
    public enum TFontStyle { fsBold = 1, fsItalic = 2, fsUnderline = 4, fsStrikeOut = 8 }

    /// <summary>A control's font: its colour and style.</summary>
    public class TFont : TPersistent
    {
        private readonly WinForms.Control FControl;
        private TColor FColor = TColor.clWindowText;
        internal TFont(WinForms.Control AControl) { FControl = AControl; }

        public TColor Color { get { return FColor; } set { FColor = value; FControl.ForeColor = Units.Graphics.ToColor(value); } }
        /// <summary>
        /// This property is write-only here, while VCL's TFont.Style can also be read. Setting it
        /// replaces the control's font with a copy carrying exactly these style flags.
        /// </summary>
        public TFontStyle Style { set { FControl.Font = new Font(FControl.Font, (FontStyle)value); } }
    }

    /// <summary>A text box's lines as TStrings: each line ends with a line break, as in a VCL memo.</summary>
    internal class TBoxLines : TStrings
    {
        protected readonly WinForms.TextBoxBase FBox;
        internal TBoxLines(WinForms.TextBoxBase ABox) { FBox = ABox; }

        private string[] Lines
        {
            get
            {
                string text = FBox.Text.Replace("\r\n", "\n");
                if (text.EndsWith("\n")) text = text.Substring(0, text.Length - 1);
                return FBox.Text.Length == 0 ? new string[0] : text.Split('\n');
            }
            set { FBox.Text = value.Length == 0 ? "" : string.Join("\r\n", value) + "\r\n"; }
        }

        public override int Count { get { return Lines.Length; } }
        public override string get_Strings(int AIndex) { return Lines[AIndex]; }
        public override void Clear() { FBox.Clear(); }

        public override int Add(string S)
        {
            int index = Count;
            string text = FBox.Text;
            FBox.AppendText((text.Length > 0 && !text.EndsWith("\n") ? "\r\n" : "") + S + "\r\n");
            return index;
        }
    }

    public class TLabel : TControl
    {
        public TLabel(Component AOwner) : base(AOwner) { }
        protected override WinForms.Control CreateControl() { return new WinForms.Label { AutoSize = true }; }
        /// <summary>
        /// Each read builds a new TFont, so Font.Color reads back clWindowText whatever colour was
        /// set before. VCL's label keeps one font object instead.
        /// </summary>
        public TFont Font { get { return new TFont(Control); } }
    }

    public class TEdit : TWinControl
    {
        public TKeyPressEvent OnKeyPress;
        public TEdit(Component AOwner) : base(AOwner) { }

        protected override WinForms.Control CreateControl()
        {
            WinForms.TextBox box = new WinForms.TextBox();
            // The handler may change the key: the changed key is typed instead, #0 swallows it.
            box.KeyPress += (s, e) =>
            {
                if (OnKeyPress == null) return;
                char key = e.KeyChar;
                TApplication.Invoke(() => OnKeyPress(this, ref key));
                if (key == e.KeyChar) return;
                e.Handled = true;
                if (key != '\0') box.SelectedText = key.ToString();
            };
            return box;
        }

        public bool ReadOnly { get { return ((WinForms.TextBox)Control).ReadOnly; } set { ((WinForms.TextBox)Control).ReadOnly = value; } }
    }

    public class TMemo : TWinControl
    {
        private TStrings FLines;
        public TMemo(Component AOwner) : base(AOwner) { }

        protected override WinForms.Control CreateControl()
        {
            // The memo is always read-only with a vertical scroll bar, unlike VCL's TMemo, which
            // by default is editable and has no scroll bars.
            WinForms.TextBox box = new WinForms.TextBox { Multiline = true, ReadOnly = true, BackColor = SystemColors.Window, ScrollBars = WinForms.ScrollBars.Vertical };
            // The window is made at once: Mono's memo made later on a hidden page keeps one line's height.
            IntPtr handle = box.Handle;
            return box;
        }

        public TStrings Lines { get { return FLines ?? (FLines = new TBoxLines((WinForms.TextBoxBase)Control)); } }
        public void Clear() { Lines.Clear(); }
    }

    /// <summary>The attributes of a rich edit's selection and of the text typed at the caret.</summary>
    public class TTextAttributes : TPersistent
    {
        private readonly WinForms.RichTextBox FBox;
        internal TColor FColor = TColor.clBlack;
        internal TTextAttributes(WinForms.RichTextBox ABox) { FBox = ABox; }

        public TColor Color
        {
            // The getter returns the last colour set through this object (clBlack at first), not
            // the colour of the current selection as VCL reads it.
            get { return FColor; }
            set { FColor = value; FBox.SelectionColor = Units.Graphics.ToColor(value); }
        }
    }

    public class TRichEdit : TWinControl
    {
        private TStrings FLines;
        private TTextAttributes FSelAttributes;
        public TRichEdit(Component AOwner) : base(AOwner) { }

        // The window is made at once: Mono's rich text box drops the colours of text added before.
        protected override WinForms.Control CreateControl()
        {
            // The box is read-only from the start, unlike VCL's rich edit, which is editable by
            // default.
            WinForms.RichTextBox box = new WinForms.RichTextBox { ReadOnly = true, BackColor = SystemColors.Window };
            IntPtr handle = box.Handle;
            return box;
        }

        private WinForms.RichTextBox Box { get { return (WinForms.RichTextBox)Control; } }
        public TStrings Lines { get { return FLines ?? (FLines = new TRichLines(this)); } }
        public TTextAttributes SelAttributes { get { return FSelAttributes ?? (FSelAttributes = new TTextAttributes(Box)); } }
        public int SelStart { get { return Box.SelectionStart; } set { Box.Select(Math.Min(value, Box.TextLength), 0); } }

        // Lines added take the attributes set at the caret, as VCL's rich edit inserts them there.
        private sealed class TRichLines : TBoxLines
        {
            private readonly TRichEdit FEdit;
            public TRichLines(TRichEdit AEdit) : base(AEdit.Box) { FEdit = AEdit; }

            public override int Add(string S)
            {
                int start = FBox.TextLength;
                int index = base.Add(S);
                FBox.Select(start, FBox.TextLength - start);
                ((WinForms.RichTextBox)FBox).SelectionColor = Units.Graphics.ToColor(FEdit.SelAttributes.FColor);
                FBox.Select(FBox.TextLength, 0);
                return index;
            }
        }
    }

    public class TCheckBox : TWinControl
    {
        public TCheckBox(Component AOwner) : base(AOwner) { }
        protected override WinForms.Control CreateControl() { return new WinForms.CheckBox { AutoSize = true }; }
        public bool Checked { get { return ((WinForms.CheckBox)Control).Checked; } set { ((WinForms.CheckBox)Control).Checked = value; } }
    }

    public class TGroupBox : TWinControl
    {
        public TGroupBox(Component AOwner) : base(AOwner) { }
        protected override WinForms.Control CreateControl() { return new WinForms.GroupBox(); }
    }

    public class TRadioGroup : TGroupBox
    {
        /// <summary>
        /// This is only a group box: VCL's TRadioGroup has Items and ItemIndex, which this stub
        /// lacks.
        /// </summary>
        public TRadioGroup(Component AOwner) : base(AOwner) { }
    }

    public class TPanel : TWinControl
    {
        public TPanel(Component AOwner) : base(AOwner) { }
        protected override WinForms.Control CreateControl() { return new WinForms.Panel { BorderStyle = WinForms.BorderStyle.FixedSingle }; }
    }

    public class TBitBtn : TWinControl
    {
        public TBitBtn(Component AOwner) : base(AOwner) { }
        protected override WinForms.Control CreateControl() { return new WinForms.Button(); }
    }

    public class TSpeedButton : TControl
    {
        public TSpeedButton(Component AOwner) : base(AOwner) { }
        protected override WinForms.Control CreateControl() { return new WinForms.Button { FlatStyle = WinForms.FlatStyle.Flat }; }
    }

    /// <summary>An image control; no picture files are shipped, so it stays blank.</summary>
    public class TImage : TControl
    {
        public TImage(Component AOwner) : base(AOwner) { }
        /// <summary>
        /// There is no Picture property here, unlike VCL's TImage.
        /// </summary>
        protected override WinForms.Control CreateControl() { return new WinForms.PictureBox(); }
    }

    public class TImageList : TComponent
    {
        public TImageList(Component AOwner) : base(AOwner) { }
    }

    public class TProgressBar : TWinControl
    {
        public TProgressBar(Component AOwner) : base(AOwner) { }
        protected override WinForms.Control CreateControl() { return new WinForms.ProgressBar(); }
        private WinForms.ProgressBar Bar { get { return (WinForms.ProgressBar)Control; } }
        public int Max { get { return Bar.Maximum; } set { Bar.Maximum = value; } }
        public int Position { get { return Bar.Value; } set { Bar.Value = Math.Max(Bar.Minimum, Math.Min(value, Bar.Maximum)); } }
    }

    public class TStatusBar : TWinControl
    {
        public TStatusBar(Component AOwner) : base(AOwner) { }
        protected override WinForms.Control CreateControl() { return new WinForms.StatusBar(); }
        public string SimpleText { get { return Control.Text; } set { Control.Text = value; } }
    }

    public class TTabSheet : TWinControl
    {
        public TTabSheet(Component AOwner) : base(AOwner) { }
        protected override WinForms.Control CreateControl() { return new WinForms.TabPage(); }
    }

    public class TPageControl : TWinControl
    {
        private readonly List<TTabSheet> FPages = new List<TTabSheet>();
        public TPageControl(Component AOwner) : base(AOwner) { }
        protected override WinForms.Control CreateControl() { return new WinForms.TabControl(); }

        private WinForms.TabControl Tabs { get { return (WinForms.TabControl)Control; } }

        protected internal override void InsertChild(TControl AChild)
        {
            if (AChild is TTabSheet) FPages.Add((TTabSheet)AChild);
            base.InsertChild(AChild);
        }

        public TTabSheet ActivePage
        {
            get { return FPages.Find(page => page.Control == Tabs.SelectedTab); }
            set { Tabs.SelectedTab = (WinForms.TabPage)value.Control; ShowSelected(); }
        }

        public int ActivePageIndex { get { return Tabs.SelectedIndex; } set { Tabs.SelectedIndex = value; ShowSelected(); } }

        // Under Mono a tab selected while the form is hidden is not the page shown, so the pages are set
        // here, through Control, since TabPage.Visible ignores what it is set to.
        private void ShowSelected() { foreach (WinForms.Control page in Tabs.TabPages) page.Visible = page == Tabs.SelectedTab; }
    }
}
