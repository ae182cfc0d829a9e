// Stand-in for the DevExpress bar manager: its bars become a MenuStrip, a StatusStrip and context menus.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Top, Bottom }

    public enum BarCanDockStyle { All, Bottom }

    public enum BarStaticItemSize { None, Spring }

    public enum BarItemVisibility { Always, Never }

    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item, bool beginGroup = false)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }

        public bool BeginGroup { get; }
    }

    public class BarItemImageOptions
    {
        public int ImageIndex { get; set; } = -1;
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool DrawSizeGrip { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarOptions OptionsBar { get; } = new BarOptions();
    }

    /// <summary>An item that shows as a ToolStripItem wherever a bar, menu or popup links it.</summary>
    public class BarItem : Component
    {
        protected readonly List<ToolStripItem> Links = new List<ToolStripItem>();
        private string _caption;
        private bool _enabled = true;

        public int Id { get; set; }
        public string Name { get; set; }
        public bool CausesValidation { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public BarItemVisibility Visibility { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        public event EventHandler ItemClick;

        public event EventHandler ItemDoubleClick;

        public string Caption
        {
            get => _caption;
            set
            {
                _caption = value;
                Links.ForEach(l => l.Text = value);
            }
        }

        public bool Enabled
        {
            get => _enabled;
            set
            {
                _enabled = value;
                Links.ForEach(l => l.Enabled = value);
            }
        }

        protected virtual ToolStripItem CreateLink(BarManager manager, bool onStatusBar) =>
            onStatusBar ? new ToolStripButton() : (ToolStripItem)new ToolStripMenuItem { ShortcutKeys = ItemShortcut?.Key ?? Keys.None };

        internal ToolStripItem NewLink(BarManager manager, bool onStatusBar)
        {
            var link = CreateLink(manager, onStatusBar);
            link.Text = Caption;
            link.Enabled = Enabled;
            link.Visible = Visibility != BarItemVisibility.Never;
            var images = manager.Images?.Images;
            if (images != null && ImageOptions.ImageIndex >= 0 && ImageOptions.ImageIndex < images.Count)
            {
                link.Image = images[ImageOptions.ImageIndex];
            }

            link.Click += (s, e) => ItemClick?.Invoke(this, e);
            link.DoubleClick += (s, e) => ItemDoubleClick?.Invoke(this, e);
            Links.Add(link);
            return link;
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; }

        protected override ToolStripItem CreateLink(BarManager manager, bool onStatusBar) =>
            new ToolStripStatusLabel { Spring = AutoSize == BarStaticItemSize.Spring, DoubleClickEnabled = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
    }

    public class BarSubItem : BarItem
    {
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        protected override ToolStripItem CreateLink(BarManager manager, bool onStatusBar)
        {
            var menu = new ToolStripMenuItem();
            manager.AddLinks(menu.DropDownItems, LinksPersistInfo, false);
            return menu;
        }
    }

    public class BarToggleSwitchItem : BarItem
    {
        private bool _checked;

        public bool Checked
        {
            get => _checked;
            set
            {
                _checked = value;
                Links.OfType<ToolStripMenuItem>().ToList().ForEach(l => l.Checked = value);
            }
        }

        protected override ToolStripItem CreateLink(BarManager manager, bool onStatusBar)
        {
            var menu = new ToolStripMenuItem { CheckOnClick = true, Checked = _checked };
            menu.CheckedChanged += (s, e) => _checked = menu.Checked;
            return menu;
        }
    }

    /// <summary>Lists skin names; choosing one sets UserLookAndFeel.Default.SkinName.</summary>
    public class SkinBarSubItem : BarItem
    {
        private static readonly string[] SkinNames = { "DevExpress Style", "DevExpress Dark Style", "Office 2019 Colorful", "Office 2019 Black", "The Bezier", "Basic" };

        protected override ToolStripItem CreateLink(BarManager manager, bool onStatusBar)
        {
            var menu = new ToolStripMenuItem();
            foreach (var name in SkinNames)
            {
                menu.DropDownItems.Add(name, null, (s, e) => UserLookAndFeel.Default.SkinName = name);
            }

            return menu;
        }
    }

    /// <summary>An empty placeholder: the strips dock on the form itself.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl()
        {
            Visible = false;
        }

        public BarManager Manager { get; set; }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, PopupMenu> _popupMenus = new Dictionary<Control, PopupMenu>();

        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public bool AllowCustomization { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public int MaxItemId { get; set; }
        public Control Form { get; set; }
        public ImageCollection Images { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();

        public void SetPopupContextMenu(Control control, PopupMenu popupMenu) => _popupMenus[control] = popupMenu;

        public void BeginInit()
        {
        }

        /// <summary>Builds the strips once the designer has set every bar, item and link.</summary>
        public void EndInit()
        {
            if (MainMenu != null)
            {
                var menuStrip = new MenuStrip();
                AddLinks(menuStrip.Items, MainMenu.LinksPersistInfo, false);
                Form.Controls.Add(menuStrip);
                if (Form is Form form)
                {
                    form.MainMenuStrip = menuStrip;
                }
            }

            if (StatusBar != null)
            {
                var statusStrip = new StatusStrip();
                AddLinks(statusStrip.Items, StatusBar.LinksPersistInfo, true);
                Form.Controls.Add(statusStrip);
            }

            foreach (var pair in _popupMenus)
            {
                var contextMenu = new ContextMenuStrip();
                AddLinks(contextMenu.Items, pair.Value.LinksPersistInfo, false);
                pair.Key.ContextMenuStrip = contextMenu;
            }
        }

        internal void AddLinks(ToolStripItemCollection items, IEnumerable<LinkPersistInfo> links, bool onStatusBar)
        {
            foreach (var link in links)
            {
                if (link.BeginGroup)
                {
                    items.Add(new ToolStripSeparator());
                }

                items.Add(link.Item.NewLink(this, onStatusBar));
            }
        }
    }
}
