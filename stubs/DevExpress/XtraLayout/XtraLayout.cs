// 替身：DevExpress.XtraLayout（布局控件）。LayoutControl 是一个 Panel；每个 LayoutControlItem 把它的控件
// 放到自己的位置（左边留出标题文字），EmptySpaceItem 只占位。
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutType { Horizontal, Vertical }

    public struct Padding
    {
        public Padding(int all) { this.Left = all; this.Right = all; this.Top = all; this.Bottom = all; }
        public Padding(int left, int right, int top, int bottom) { this.Left = left; this.Right = right; this.Top = top; this.Bottom = bottom; }
        public int Left;
        public int Right;
        public int Top;
        public int Bottom;
    }
}

namespace DevExpress.XtraLayout
{
    using DevExpress.XtraLayout.Utils;

    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, UseParentOptions2 }
    public enum TextAlignMode { AlignInLayoutControl, AlignInGroups, AlignInGroupsRecursive, CustomSize, AutoSize }
    public enum TextLocation { Default, Left, Top, Right, Bottom }

    public class TextOptionsLayout
    {
        public TextAlignMode TextAlignMode { get; set; }
    }

    public class BaseLayoutItem : Component, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public string CustomizationFormText { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; } = new Size(60, 14);
        public int TextToControlDistance { get; set; } = 5;
        public TextAlignModeItem TextAlignMode { get; set; }
        public TextLocation TextLocation { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public LayoutVisibility Visibility { get; set; }
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public LayoutControlGroup Parent { get; set; }
        public bool AllowHotTrack { get; set; }
        public object Tag { get; set; }
        public bool Selected { get; set; }
        public Rectangle Bounds { get { return new Rectangle(this.Location, this.Size); } }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public bool ControlAlignment2 { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    /// <summary>
    /// Draws nothing here; in DevExpress, a SimpleSeparator draws a line and a SplitterItem lets
    /// the user drag to resize its neighbours.
    /// </summary>
    public class SimpleSeparator : BaseLayoutItem
    {
    }

    public class SplitterItem : BaseLayoutItem
    {
    }

    public class LayoutGroupItemCollection : CollectionBase
    {
        public BaseLayoutItem this[int index] { get { return (BaseLayoutItem)this.List[index]; } }
        public int Add(BaseLayoutItem item) { return this.List.Add(item); }
        public void AddRange(BaseLayoutItem[] items) { foreach (BaseLayoutItem i in items) this.List.Add(i); }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutGroupItemCollection Items { get; } = new LayoutGroupItemCollection();
        public bool GroupBordersVisible { get; set; } = true;
        public bool ExpandButtonVisible { get; set; }
        public bool EnableIndentsWithoutBorders2 { get; set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public LayoutType DefaultLayoutType { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        /// <summary>
        /// None of these adders set the new item's Parent, so it stays null here; in DevExpress, an
        /// item added to a group reports that group as its Parent.
        /// </summary>
        public LayoutControlItem AddItem() { LayoutControlItem i = new LayoutControlItem(); this.Items.Add(i); return i; }
        public LayoutControlItem AddItem(string text, Control control) { LayoutControlItem i = new LayoutControlItem { Text = text, Control = control }; this.Items.Add(i); return i; }
        public LayoutControlItem AddItem(BaseLayoutItem item) { this.Items.Add(item); return item as LayoutControlItem; }
        public LayoutControlGroup AddGroup() { LayoutControlGroup g = new LayoutControlGroup(); this.Items.Add(g); return g; }
        /// <summary>
        /// Both are empty here, so a group does not batch changes; in DevExpress, BeginUpdate and
        /// EndUpdate on a group hold back relayout until the update ends.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class OptionsView
    {
        public bool UseDefaultDragAndDropRendering { get; set; }
        public bool HighlightFocusedItem { get; set; }
        public bool DrawItemBorders { get; set; }
    }

    public class OptionsCustomizationForm
    {
        public bool ShowPropertyGrid { get; set; }
        public bool EnableUndoManager { get; set; }
    }

    /// <summary>
    /// 布局控件（Panel）：布局时把各项的控件放到项的位置。
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        public LayoutControl()
        {
            this.Root = new LayoutControlGroup { Name = "Root" };
        }

        public LayoutControlGroup Root { get; set; }
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public TextOptionsLayout OptionsItemText { get; } = new TextOptionsLayout();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Rectangle CustomizationFormBounds { get; set; }
        public bool AllowCustomizationMenu { get; set; }

        public void BeginInit() { }
        public void EndInit() { this.PerformLayout(); }
        public void BeginUpdate() { this.SuspendLayout(); }
        public void EndUpdate() { this.ResumeLayout(true); }
        public void BestFit() { }
        public LayoutControlGroup AddGroup() { return this.Root.AddGroup(); }
        public LayoutControlItem AddItem(string text, Control control) { return this.Root.AddItem(text, control); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (this.Root != null) this.Place(this.Root, Point.Empty);
        }

        private void Place(LayoutControlGroup group, Point origin)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                Point at = new Point(origin.X + item.Location.X, origin.Y + item.Location.Y);
                LayoutControlItem ci = item as LayoutControlItem;
                // Location and Size are used as given, and MinSize, MaxSize, Padding, Spacing and
                // SizeConstraintsType are ignored, so a zero-width item is left unplaced;
                // DevExpress computes item bounds itself.
                if (ci != null && ci.Control != null && item.Size.Width > 0)
                {
                    // The caption space is always reserved on the left, whatever TextLocation
                    // says; DevExpress puts the caption on the side that TextLocation names.
                    int text = ci.TextVisible && !string.IsNullOrEmpty(ci.Text) ? ci.TextSize.Width + ci.TextToControlDistance : 0;
                    ci.Control.Bounds = new Rectangle(at.X + text + 2, at.Y + 2, Math.Max(1, item.Size.Width - text - 4), Math.Max(1, item.Size.Height - 4));
                    ci.Control.Visible = item.Visibility != LayoutVisibility.Never && item.Visibility != LayoutVisibility.OnlyInCustomization;
                }
                LayoutControlGroup g = item as LayoutControlGroup;
                if (g != null) this.Place(g, at);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.Root != null) this.PaintTexts(e.Graphics, this.Root, Point.Empty);
        }

        private void PaintTexts(Graphics g, LayoutControlGroup group, Point origin)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                Point at = new Point(origin.X + item.Location.X, origin.Y + item.Location.Y);
                LayoutControlItem ci = item as LayoutControlItem;
                // Captions use the control's Font and ForeColor and ignore AppearanceItemCaption,
                // and groups get no caption or border, unlike DevExpress.
                if (ci != null && ci.TextVisible && !string.IsNullOrEmpty(ci.Text) && item.Visibility != LayoutVisibility.Never)
                    TextRenderer.DrawText(g, ci.Text, this.Font, new Rectangle(at.X + 2, at.Y + 2, ci.TextSize.Width, Math.Max(ci.TextSize.Height, item.Size.Height - 4)), this.ForeColor, TextFormatFlags.VerticalCenter);
                LayoutControlGroup sub = item as LayoutControlGroup;
                if (sub != null) this.PaintTexts(g, sub, at);
            }
        }
    }
}
