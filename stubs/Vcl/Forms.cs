// Stand-in for VCL's Forms and Dialogs units (Borland.Vcl): TCustomForm and TForm on a Windows
// Forms Form, TDataModule, TApplication (CreateForm, Run, Terminate, the modal loops and the
// showing of exceptions), ShowMessage and TOpenDialog. Written from the callers in src.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using WinForms = System.Windows.Forms;

namespace Borland.Vcl
{
    public enum TCloseAction { caNone, caHide, caFree, caMinimize }

    public delegate void TCloseEvent(object Sender, ref TCloseAction Action);

    /// <summary>The data module CreateNew constructor's options; the callers pass only the default.</summary>
    public enum __nd1a772a4158d8e747f033a34 { }

    public class TCustomForm : TWinControl
    {
        /// <summary>The form CreateNew constructor's options; the callers pass only the default.</summary>
        public enum __n42ae3995bb5a27f8201ec102 { }

        private bool FModal;
        public TNotifyEvent OnCreate;
        public TNotifyEvent OnShow;
        public TCloseEvent OnClose;

        /// <summary>Create: reads the view of the form's class, then runs OnCreate.</summary>
        public TCustomForm(Component AOwner) : this(AOwner, 0)
        {
            TReader.ReadView(this);
            TApplication.Invoke(OnCreate, this);
        }

        /// <summary>CreateNew: an empty form; no view is read.</summary>
        public TCustomForm(Component AOwner, int Dummy = 0, __n42ae3995bb5a27f8201ec102 Options = 0) : base(AOwner)
        {
            TReader.Modules.Add(this);
        }

        public WinForms.Form Form { get { return (WinForms.Form)Control; } }

        protected override WinForms.Control CreateControl()
        {
            WinForms.Form form = new WinForms.Form();
            form.StartPosition = WinForms.FormStartPosition.CenterScreen;
            form.VisibleChanged += (s, e) => { if (form.Visible) TApplication.Invoke(OnShow, this); };
            form.FormClosing += FormClosing;
            return form;
        }

        public int ClientWidth { get { return Form.ClientSize.Width; } set { Form.ClientSize = new Size(value, Form.ClientSize.Height); } }
        public int ClientHeight { get { return Form.ClientSize.Height; } set { Form.ClientSize = new Size(Form.ClientSize.Width, value); } }
        public TMainMenu Menu { set { Form.Menu = value == null ? null : value.MainMenu; } }
        public bool Showing { get { return Form.Visible; } }

        public override bool Visible { get { return Form.Visible; } set { Form.Visible = value; } }
        public void Show() { Form.Show(); }

        /// <summary>Closes the form through OnClose; a hidden form (the tray agent's main form) too.</summary>
        public void Close()
        {
            if (Form.Visible) Form.Close();
            else FormClosing(Form, new WinForms.FormClosingEventArgs(WinForms.CloseReason.UserClosing, false));
        }

        /// <summary>Shows the form as a modal dialog until it is closed or the application ends.</summary>
        public int ShowModal()
        {
            FModal = true;
            try { return Units.Forms.Application.RunModal(Form); }
            finally { FModal = false; }
        }

        // VCL's Close: OnClose chooses the action; a modal form ends its dialog, the main form
        // ends the application, any other form hides (or minimises, or is freed).
        private void FormClosing(object ASender, WinForms.FormClosingEventArgs AArgs)
        {
            TApplication application = Units.Forms.Application;
            if (application.Terminated) return;
            TCloseAction action = TCloseAction.caHide;
            if (OnClose != null) TApplication.Invoke(() => OnClose(this, ref action));
            if (action == TCloseAction.caNone) { AArgs.Cancel = true; return; }
            if (FModal) return;
            AArgs.Cancel = true;
            if (application.MainForm == this) application.Terminate();
            else if (action == TCloseAction.caMinimize) Form.WindowState = WinForms.FormWindowState.Minimized;
            else Form.Hide();
            if (action == TCloseAction.caFree) Form.BeginInvoke((Action)Free);
        }

        protected override void Destroy()
        {
            TReader.Modules.Remove(this);
            base.Destroy();
        }
    }

    public class TForm : TCustomForm
    {
        public TForm(Component AOwner) : base(AOwner) { }
        public TForm(Component AOwner, int Dummy = 0, __n42ae3995bb5a27f8201ec102 Options = 0) : base(AOwner, Dummy, Options) { }
    }

    public class TDataModule : TComponent
    {
        public TNotifyEvent OnCreate;
        public TNotifyEvent OnDestroy;

        /// <summary>Create: reads the view of the module's class, then runs OnCreate.</summary>
        public TDataModule(Component AOwner) : this(AOwner, 0)
        {
            TReader.ReadView(this);
            TApplication.Invoke(OnCreate, this);
        }

        /// <summary>CreateNew: an empty module; no view is read.</summary>
        public TDataModule(Component AOwner, int Dummy = 0, __nd1a772a4158d8e747f033a34 AOption = 0) : base(AOwner)
        {
            TReader.Modules.Add(this);
        }

        protected override void Destroy()
        {
            TApplication.Invoke(OnDestroy, this);
            TReader.Modules.Remove(this);
        }
    }

    public class TApplication : TComponent
    {
        private readonly List<WinForms.Form> FModalForms = new List<WinForms.Form>();
        private bool FRunning;

        public TApplication(Component AOwner) : base(AOwner)
        {
            Title = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly() == null ? "" : Assembly.GetEntryAssembly().Location);
        }

        public bool ShowMainForm = true;
        public string Title;
        public TForm MainForm { get; private set; }
        public bool Terminated { get; private set; }

        public void Initialize() { }

        /// <summary>Creates a form or data module owned by the application; the first form becomes the main form.</summary>
        public void CreateForm(Borland.Delphi.MetaClass AInstanceClass, ref object AReference)
        {
            TComponent instance = ((TComponent.MetaTComponent)AInstanceClass).Create(this);
            AReference = instance;
            if (MainForm == null && instance is TForm) MainForm = (TForm)instance;
        }

        /// <summary>Runs the message loop until Terminate.</summary>
        public void Run()
        {
            if (Terminated) return;
            if (ShowMainForm && MainForm != null) MainForm.Show();
            FRunning = true;
            try { WinForms.Application.Run(); }
            finally { FRunning = false; }
        }

        /// <summary>Ends Run and every modal loop.</summary>
        public void Terminate()
        {
            Terminated = true;
            foreach (WinForms.Form form in FModalForms.ToArray()) form.DialogResult = WinForms.DialogResult.Cancel;
            if (FRunning) WinForms.Application.ExitThread();
        }

        /// <summary>A modal loop; it ends at once when the application has been terminated.</summary>
        internal int RunModal(WinForms.Form AForm)
        {
            if (Terminated) return (int)WinForms.DialogResult.Cancel;
            FModalForms.Add(AForm);
            try { return (int)AForm.ShowDialog(); }
            finally { FModalForms.Remove(AForm); }
        }

        /// <summary>Shows an exception as VCL's Application does: its message in a message box.</summary>
        public void HandleException(Exception E)
        {
            if (E is TargetInvocationException && E.InnerException != null) E = E.InnerException;
            string message = E.Message;
            if (message != "" && message[message.Length - 1] > '.') message += ".";
            Units.Dialogs.ShowMessage(message);
        }

        /// <summary>Runs an event handler; an exception escaping it is shown and the program goes on.</summary>
        internal static void Invoke(Action AHandler)
        {
            try { AHandler(); }
            catch (Exception e) { Units.Forms.Application.HandleException(e); }
        }

        internal static void Invoke(TNotifyEvent AEvent, object ASender)
        {
            if (AEvent != null) Invoke(() => AEvent(ASender));
        }

        /// <summary>A modal message box: the text, an OK button, the application's title.</summary>
        internal void MessageBox(string AText)
        {
            using (WinForms.Form form = new WinForms.Form())
            {
                string text = Regex.Replace(AText ?? "", "\r\n|\r", "\n");
                Size size = WinForms.TextRenderer.MeasureText(text, form.Font, new Size(560, 0), WinForms.TextFormatFlags.WordBreak);
                WinForms.Button ok = new WinForms.Button { Text = "OK", DialogResult = WinForms.DialogResult.OK, Size = new Size(80, 26) };
                form.Text = Title;
                form.FormBorderStyle = WinForms.FormBorderStyle.FixedDialog;
                form.StartPosition = WinForms.FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ClientSize = new Size(Math.Max(size.Width + 40, 220), size.Height + 76);
                form.Controls.Add(new WinForms.Label { Text = text, Location = new Point(20, 20), Size = size + new Size(8, 4) });
                ok.Location = new Point((form.ClientSize.Width - ok.Width) / 2, size.Height + 36);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                RunModal(form);
            }
        }
    }

    public class TOpenDialog : TComponent
    {
        public TOpenDialog(Component AOwner) : base(AOwner) { }

        public string FileName = "";
        public string Filter = "";

        public bool Execute()
        {
            using (WinForms.OpenFileDialog dialog = new WinForms.OpenFileDialog { Filter = Filter, FileName = FileName })
            {
                if (dialog.ShowDialog() != WinForms.DialogResult.OK) return false;
                FileName = dialog.FileName;
                return true;
            }
        }
    }
}

namespace Borland.Vcl.Units
{
    using Borland.Vcl;

    public sealed partial class Forms
    {
        public static TApplication Application = new TApplication(null);
    }

    public sealed partial class Dialogs
    {
        public static void ShowMessage(string Msg) { Forms.Application.MessageBox(Msg); }
    }
}
