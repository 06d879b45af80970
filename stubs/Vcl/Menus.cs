// Stand-in for VCL's Menus unit and ExtCtrls' non-visual components (Borland.Vcl): the main and
// pop-up menus with their items, the tray icon (a blank icon: no art files) and the timer, on
// Windows Forms' MainMenu, ContextMenu, MenuItem, NotifyIcon and Timer.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using WinForms = System.Windows.Forms;

namespace Borland.Vcl
{
    public class TMenu : TComponent
    {
        internal readonly WinForms.Menu Menu;
        public TMenu(Component AOwner, WinForms.Menu AMenu) : base(AOwner) { Menu = AMenu; }
    }

    public class TMainMenu : TMenu
    {
        public TMainMenu(Component AOwner) : base(AOwner, new WinForms.MainMenu()) { }
        internal WinForms.MainMenu MainMenu { get { return (WinForms.MainMenu)Menu; } }
    }

    public class TPopupMenu : TMenu
    {
        public TPopupMenu(Component AOwner) : base(AOwner, new WinForms.ContextMenu()) { }
    }

    /// <summary>A menu item; the caption `-` makes a separator.</summary>
    public class TMenuItem : TComponent
    {
        internal readonly WinForms.MenuItem Item = new WinForms.MenuItem();
        public TNotifyEvent OnClick;

        public TMenuItem(Component AOwner) : base(AOwner)
        {
            Item.Click += (s, e) => TApplication.Invoke(OnClick, this);
        }

        public string Caption { get { return Item.Text; } set { Item.Text = value; } }
        public bool Default { get { return Item.DefaultItem; } set { Item.DefaultItem = value; } }

        protected internal override void SetParentComponent(TComponent AParent)
        {
            if (AParent is TMenuItem) ((TMenuItem)AParent).Item.MenuItems.Add(Item);
            else if (AParent is TMenu) ((TMenu)AParent).Menu.MenuItems.Add(Item);
        }
    }

    public class TTrayIcon : TComponent
    {
        private readonly WinForms.NotifyIcon FIcon = new WinForms.NotifyIcon();
        public TNotifyEvent OnDblClick;

        public TTrayIcon(Component AOwner) : base(AOwner)
        {
            FIcon.Icon = BlankIcon();
            FIcon.DoubleClick += (s, e) => TApplication.Invoke(OnDblClick, this);
        }

        public bool Visible { get { return FIcon.Visible; } set { FIcon.Visible = value; } }
        public string Hint { get { return FIcon.Text; } set { FIcon.Text = value; } }
        public TPopupMenu PopupMenu { set { FIcon.ContextMenu = value == null ? null : (WinForms.ContextMenu)value.Menu; } }

        // A 16x16 icon file, 32 bits a pixel, every pixel transparent.
        private static Icon BlankIcon()
        {
            MemoryStream file = new MemoryStream();
            BinaryWriter w = new BinaryWriter(file);
            w.Write((short)0); w.Write((short)1); w.Write((short)1);
            w.Write((byte)16); w.Write((byte)16); w.Write((byte)0); w.Write((byte)0);
            w.Write((short)1); w.Write((short)32); w.Write(40 + 16 * 16 * 4 + 16 * 4); w.Write(22);
            w.Write(40); w.Write(16); w.Write(32); w.Write((short)1); w.Write((short)32);
            w.Write(new byte[24 + 16 * 16 * 4]);
            for (int i = 0; i < 16 * 4; i++) w.Write((byte)0xFF);
            file.Position = 0;
            return new Icon(file);
        }

        protected override void Destroy()
        {
            FIcon.Visible = false;
            FIcon.Dispose();
        }
    }

    /// <summary>A timer on the message loop: it ticks while Enabled, Interval is positive and OnTimer is set.</summary>
    public class TTimer : TComponent
    {
        private readonly WinForms.Timer FTimer = new WinForms.Timer();
        private bool FEnabled = true;
        private int FInterval = 1000;
        private TNotifyEvent FOnTimer;

        public TTimer(Component AOwner) : base(AOwner)
        {
            FTimer.Tick += (s, e) => TApplication.Invoke(FOnTimer, this);
        }

        public bool Enabled { get { return FEnabled; } set { FEnabled = value; Update(); } }
        public int Interval { get { return FInterval; } set { FInterval = value; Update(); } }
        public TNotifyEvent OnTimer { get { return FOnTimer; } set { FOnTimer = value; Update(); } }

        // Restarts the count, as VCL's timer does whenever one of its properties is set.
        private void Update()
        {
            FTimer.Enabled = false;
            if (FInterval > 0) FTimer.Interval = FInterval;
            FTimer.Enabled = FEnabled && FInterval > 0 && FOnTimer != null;
        }

        protected override void Destroy() { FTimer.Dispose(); }
    }
}
