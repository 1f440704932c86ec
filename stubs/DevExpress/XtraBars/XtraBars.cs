// 替身：DevExpress.XtraBars（工具条按钮、弹出菜单、停靠区），建在 ToolStrip / ContextMenuStrip 上。
// 按钮的 ItemClick 事件可以由 PerformClick 触发；其余为普通属性。
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { this.Item = item; this.Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemLink
    {
        public BarItemLink(BarItem item) { this.Item = item; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class BarItemLinkCollection : CollectionBase
    {
        public BarItemLink this[int index] { get { return (BarItemLink)this.List[index]; } }
        public BarItemLink Add(BarItem item) { BarItemLink link = new BarItemLink(item); this.List.Add(link); return link; }
        public BarItemLink Add(BarItem item, bool beginGroup) { BarItemLink link = this.Add(item); link.BeginGroup = beginGroup; return link; }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) this.Add(i); }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { this.Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { this.Item = item; this.BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; private set; }
    }

    /// <summary>
    /// 工具条或菜单中的一项。
    /// </summary>
    public class BarItem : Component
    {
        private bool enabled = true;
        private string caption = "";

        public string Name { get; set; } = "";
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public BarShortcut ItemShortcut { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemVisibility Visibility { get; set; }
        public BarManager Manager { get; set; }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public BarItemLinkCollection Links { get; } = new BarItemLinkCollection();
        internal ToolStripItem StripItem { get; set; }

        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value; if (this.StripItem != null) this.StripItem.Text = value; }
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; if (this.StripItem != null) this.StripItem.Enabled = value; }
        }

        public event ItemClickEventHandler ItemClick;

        /// <summary>
        /// 按下这一项：发 ItemClick（界面点击走同一路径）。
        /// </summary>
        public void PerformClick()
        {
            if (!this.enabled) return;
            this.ItemClick?.Invoke(this, new ItemClickEventArgs(this, null));
            if (this.Manager != null) this.Manager.RaiseItemClick(this);
        }
    }

    public class BarShortcut
    {
        public BarShortcut() { }
        public BarShortcut(Keys key) { this.Key = key; }
        public Keys Key { get; private set; }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { this.Manager = manager; this.Caption = caption; if (manager != null) manager.Items.Add(this); }
        public BarButtonStyle ButtonStyle { get; set; }
        public bool Down { get; set; }
        public PopupMenu DropDownControl { get; set; }
    }

    public class BarStaticItem : BarItem
    {
        public bool AutoSize2 { get; set; }
        public StringAlignment TextAlignment { get; set; }
    }

    public class BarSubItem : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public void AddItem(BarItem item) { this.ItemLinks.Add(item); }
        public void LinksPersistInfoAddRange(LinkPersistInfo[] infos) { foreach (LinkPersistInfo i in infos) this.ItemLinks.Add(i.Item, i.BeginGroup); }
    }

    public class BarEditItem : BarItem
    {
        public object EditValue { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItem Edit { get; set; }
        public int Width { get; set; }
    }

    public class BarItems : CollectionBase
    {
        public BarItem this[int index] { get { return (BarItem)this.List[index]; } }
        public int Add(BarItem item) { return this.List.Add(item); }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) this.List.Add(i); }
    }

    /// <summary>
    /// 一条工具条。
    /// </summary>
    public class Bar
    {
        public Bar() { }
        public Bar(BarManager manager, string name) { this.BarName = name; if (manager != null) manager.Bars.Add(this); }
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public bool Visible { get; set; } = true;
        public BarOptions OptionsBar { get; } = new BarOptions();
        /// <summary>
        /// Links added to a Bar are only stored in this stub and nothing draws them, unlike
        /// DevExpress, where the bar manager renders each bar and its items in a dock control.
        /// </summary>
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public void AddItem(BarItem item) { this.ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { this.ItemLinks.AddRange(items); }
        public void LinksPersistInfoAddRange(LinkPersistInfo[] infos) { foreach (LinkPersistInfo i in infos) this.ItemLinks.Add(i.Item, i.BeginGroup); }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawSizeGrip { get; set; }
    }

    public class Bars : CollectionBase
    {
        public Bar this[int index] { get { return (Bar)this.List[index]; } }
        public int Add(Bar bar) { return this.List.Add(bar); }
        public void AddRange(Bar[] bars) { foreach (Bar b in bars) this.List.Add(b); }
    }

    /// <summary>
    /// 工具条管理器：持有工具条与项目；任一项被按下时发 ItemClick。
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container.Add(this); }
        public Bars Bars { get; } = new Bars();
        public BarItems Items { get; } = new BarItems();
        public Control Form { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(BarItem item) { this.ItemClick?.Invoke(this, new ItemClickEventArgs(item, null)); }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Right-click display is left to Windows Forms here: the control's ContextMenuStrip is set
        /// to the menu's strip as built from the links at this moment, so links added afterwards
        /// are missing until ShowPopup rebuilds it; DevExpress handles the right click itself and
        /// shows the current links.
        /// </summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu) { if (control != null && menu != null) control.ContextMenuStrip = menu.Strip; }
    }

    public class BarDockControls : CollectionBase
    {
        public int Add(BarDockControl control) { return this.List.Add(control); }
    }

    /// <summary>
    /// 工具条的停靠区（一个 Panel）。
    /// </summary>
    public class BarDockControl : Panel
    {
        public bool CausesValidation2 { get; set; }
        public BarManager Manager { get; set; }
    }

    /// <summary>
    /// 弹出菜单（ContextMenuStrip）：每项按下时发该项的 ItemClick。
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private readonly ContextMenuStrip strip = new ContextMenuStrip();

        public PopupMenu() { }
        public PopupMenu(IContainer container) { container.Add(this); }
        public PopupMenu(BarManager manager) { this.Manager = manager; }

        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        internal ContextMenuStrip Strip { get { this.Build(); return this.strip; } }

        public void AddItem(BarItem item) { this.ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { this.ItemLinks.AddRange(items); }
        public void LinksPersistInfoAddRange(LinkPersistInfo[] infos) { foreach (LinkPersistInfo i in infos) this.ItemLinks.Add(i.Item, i.BeginGroup); }

        private void Build()
        {
            this.strip.Items.Clear();
            foreach (BarItemLink link in this.ItemLinks)
            {
                BarItem item = link.Item;
                if (link.BeginGroup && this.strip.Items.Count > 0) this.strip.Items.Add(new ToolStripSeparator());
                ToolStripItem t = this.strip.Items.Add(item.Caption, item.Glyph, (s, e) => item.PerformClick());
                t.Enabled = item.Enabled;
                // Only Never hides an entry here and link.Visible is not read, whereas DevExpress
                // also hides a link whose Visible is false.
                t.Visible = item.Visibility != BarItemVisibility.Never;
                item.StripItem = t;
            }
        }

        public void ShowPopup(Point screenPoint) { this.Strip.Show(screenPoint); }
        /// <summary>
        /// The manager argument is ignored in this stub; DevExpress shows the menu through the
        /// given manager.
        /// </summary>
        public void ShowPopup(BarManager manager, Point screenPoint) { this.ShowPopup(screenPoint); }
        public void HidePopup() { this.strip.Close(); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public class DockManager : Component
    {
        public DockManager() { }
        public DockManager(IContainer container) { container.Add(this); }
        public ContainerControl Form { get; set; }
    }
}
