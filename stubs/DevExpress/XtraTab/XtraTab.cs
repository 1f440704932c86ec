// 替身：DevExpress.XtraTab（建在 System.Windows.Forms.TabControl / TabPage 上）。
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum TabButtonShowMode { Default, Always, WhenNeeded, Never }

    public class XtraTabPage : TabPage
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Hiding a page removes it from TabPages and showing it reinserts it, so TabPages holds
        /// only visible pages; in DevExpress, a hidden page stays in TabPages and only its header
        /// is hidden.
        /// </summary>
        public bool PageVisible
        {
            get { return this.Parent != null; }
            set
            {
                XtraTabControl owner = this.Owner;
                if (owner == null) return;
                if (value && !owner.TabPages.Contains(this))
                {
                    // 插在选中页之前时选中的序号不变，重新选一次原来的页。
                    TabPage selected = owner.SelectedTab;
                    owner.TabPages.Insert(owner.VisibleIndexOf(this), this);
                    if (selected != null) owner.SelectedTab = selected;
                }
                if (!value && owner.TabPages.Contains(this)) owner.TabPages.Remove(this);
            }
        }
        public bool PageEnabled { get { return this.Enabled; } set { this.Enabled = value; } }
        public System.Drawing.Image Image { get; set; }
        internal XtraTabControl Owner { get; set; }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent is XtraTabControl) this.Owner = (XtraTabControl)this.Parent;
        }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { this.PrevPage = prevPage; this.Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        public TabPageCancelEventArgs(XtraTabPage page) { this.Page = page; }
        public XtraTabPage Page { get; private set; }
    }
    public delegate void TabPageCancelEventHandler(object sender, TabPageCancelEventArgs e);

    /// <summary>
    /// 标签页控件：SelectedTabPage、SelectedTabPageIndex 与 SelectedPageChanged 事件。
    /// </summary>
    public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
        private XtraTabPage previous;

        public void BeginInit() { }
        public void EndInit() { }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        /// <summary>
        /// This and the two settings below are only stored and this stub never reads them, so
        /// headers stay at the top and no close buttons appear, unlike DevExpress.
        /// </summary>
        public TabHeaderLocation HeaderLocation { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }
        public TabButtonShowMode ClosePageButtonShowMode { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get { return this.SelectedTab as XtraTabPage; }
            set { this.SelectedTab = value; }
        }

        /// <summary>
        /// 页的序号按全部的页（含隐藏的页）计，如同 DevExpress；选隐藏的页时不变。
        /// </summary>
        public int SelectedTabPageIndex
        {
            get { return this.SelectedTabPage == null ? this.SelectedIndex : this.pages.IndexOf(this.SelectedTabPage); }
            set
            {
                if (this.pages.Count == 0) this.SelectedIndex = value;
                else if (value >= 0 && value < this.pages.Count && this.TabPages.Contains(this.pages[value])) this.SelectedTab = this.pages[value];
            }
        }

        /// <summary>
        /// 加入过的全部页，按加入的顺序（隐藏的页也在内）。
        /// </summary>
        private readonly System.Collections.Generic.List<XtraTabPage> pages = new System.Collections.Generic.List<XtraTabPage>();

        /// <summary>
        /// 页重新显示时在 TabPages 中的位置：排在它前面的可见页之后。
        /// </summary>
        internal int VisibleIndexOf(XtraTabPage page)
        {
            int index = 0;
            foreach (XtraTabPage p in this.pages)
            {
                if (p == page) break;
                if (this.TabPages.Contains(p)) index++;
            }
            return index;
        }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageCancelEventHandler SelectedPageChanging;

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            TabPageCancelEventArgs c = new TabPageCancelEventArgs(e.TabPage as XtraTabPage);
            this.SelectedPageChanging?.Invoke(this, c);
            e.Cancel = c.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            this.SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(this.previous, this.SelectedTabPage));
            this.previous = this.SelectedTabPage;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage) ((XtraTabPage)e.Control).Owner = this;
            if (e.Control is XtraTabPage && !this.pages.Contains((XtraTabPage)e.Control)) this.pages.Add((XtraTabPage)e.Control);
            if (this.previous == null) this.previous = this.SelectedTabPage;
        }
    }
}
