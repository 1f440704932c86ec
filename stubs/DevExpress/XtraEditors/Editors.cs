// 替身：DevExpress.XtraEditors 的编辑器，各自建在最接近的 System.Windows.Forms 控件上：
// TextEdit/ButtonEdit/ComboBoxEdit/DateEdit/LookUpEdit/SpinEdit/MemoEdit 建在 TextBox 上，
// CheckEdit 建在 CheckBox 上，PictureEdit 建在 PictureBox 上，RadioGroup 建在 Panel 上。
// EditValue、SelectedIndex、DateTime、Value 及其事件按控件内容工作；外观属性只是普通属性。
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum SplitFixedPanel { None, Panel1, Panel2 }

    /// <summary>
    /// 文本编辑器（TextBox）。EditValue 是最后设入的值，输入文字后为文字本身。
    /// </summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItem properties;
        private object editValue;
        private bool settingValue;

        public TextEdit()
        {
            this.properties = this.CreateRepositoryItem();
            this.properties.OwnerEdit = this;
            this.editValue = null;
        }

        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }

        protected RepositoryItem PropertiesCore { get { return this.properties; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)this.properties; } }

        public bool EnterMoveNextControl { get; set; }
        public bool IsModified { get; set; }
        public string ErrorText { get; set; }
        public string ToolTip { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return this.properties.LookAndFeel; } }
        public BorderStyles BorderStyle2 { get; set; }
        public bool InplaceType { get; set; }

        [Browsable(false)]
        public virtual object EditValue
        {
            get { return this.editValue; }
            set { this.SetEditValue(value, true); }
        }

        public object OldEditValue { get; private set; }

        /// <summary>
        /// 设值：先发 EditValueChanging（可取消），再改文字，再发 EditValueChanged。
        /// </summary>
        protected void SetEditValue(object value, bool updateText)
        {
            if (object.Equals(value, this.editValue) && (!updateText || this.Text == this.FormatText(value))) return;
            ChangingEventArgs e = new ChangingEventArgs(this.editValue, value);
            this.OnEditValueChanging(e);
            if (e.Cancel) return;
            this.OldEditValue = this.editValue;
            this.editValue = e.NewValue;
            if (updateText)
            {
                this.settingValue = true;
                try { base.Text = this.FormatText(this.editValue); }
                finally { this.settingValue = false; }
            }
            this.IsModified = true;
            this.OnEditValueChanged();
        }

        protected virtual string FormatText(object value)
        {
            return this.properties.GetDisplayText(value);
        }

        /// <summary>
        /// 文字被输入时得到的值（各编辑器把文字变为自己的值）。
        /// </summary>
        protected virtual object ParseText(string text) { return text; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (this.settingValue) return;
            object value = this.ParseText(base.Text);
            if (object.Equals(value, this.editValue)) return;
            ChangingEventArgs c = new ChangingEventArgs(this.editValue, value);
            this.OnEditValueChanging(c);
            if (c.Cancel)
            {
                this.settingValue = true;
                try { base.Text = this.FormatText(this.editValue); }
                finally { this.settingValue = false; }
                return;
            }
            this.OldEditValue = this.editValue;
            this.editValue = c.NewValue;
            // 只有用户在框里输入（框有焦点）才算改过；程序设的文字不算。
            if (this.Focused) this.IsModified = true;
            this.OnEditValueChanged();
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            this.EditValueChanging?.Invoke(this, e);
            if (!e.Cancel) this.properties.RaiseEditValueChanging(this, e);
        }

        protected virtual void OnEditValueChanged()
        {
            this.EditValueChanged?.Invoke(this, EventArgs.Empty);
            this.properties.RaiseEditValueChanged(this);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled) this.properties.RaiseKeyDown(this, e);
            if (!e.Handled && this.EnterMoveNextControl && e.KeyCode == Keys.Enter && this.Parent != null)
            {
                this.Parent.SelectNextControl(this, true, true, true, true);
                e.Handled = true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled) this.properties.RaiseKeyPress(this, e);
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event InvalidValueExceptionEventHandler InvalidValue;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        public bool DoValidate()
        {
            CancelEventArgs e = new CancelEventArgs();
            this.OnValidating(e);
            if (!e.Cancel) this.OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }

        public void Reset() { this.EditValue = null; }
        public void SelectAllText() { this.SelectAll(); }
        public virtual void ShowToolTip() { }
        public void SendKey(object message, KeyPressEventArgs e) { this.OnKeyPress(e); }
    }

    /// <summary>
    /// 带按钮的文本编辑器：按钮画在框内右侧，按下时发 ButtonClick。
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        private Panel buttonPanel;

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)this.PropertiesCore; } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>
        /// 按下一个按钮（界面点击与代码调用同一路径）。
        /// </summary>
        public virtual void PerformClick(EditorButton button)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
            this.ButtonPressed?.Invoke(this, e);
            // ButtonPressed and ButtonClick fire together here, after the click is complete; in
            // DevExpress ButtonPressed fires when the button goes down and ButtonClick after it is
            // released.
            this.ButtonClick?.Invoke(this, e);
            this.Properties.RaiseButtonClick(this, e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The buttons are built once, when the handle is first created, so buttons added or
            // changed later are not shown; DevExpress redraws them after every change to
            // Properties.Buttons.
            if (this.buttonPanel != null || !this.ShowButtons) return;
            this.buttonPanel = new Panel { Dock = DockStyle.Right, Width = 0 };
            foreach (EditorButton b in this.Properties.Buttons)
            {
                if (!b.Visible) continue;
                EditorButton button = b;
                Button child = new Button { Dock = DockStyle.Right, Width = 18, Text = string.IsNullOrEmpty(b.Caption) ? (b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.Down || b.Kind == ButtonPredefines.DropDown ? "▼" : "…") : b.Caption, Enabled = b.Enabled, TabStop = false, FlatStyle = FlatStyle.Flat, Image = b.Image };
                child.Click += (s, a) => this.PerformClick(button);
                this.buttonPanel.Controls.Add(child);
                this.buttonPanel.Width += child.Width;
            }
            this.Controls.Add(this.buttonPanel);
        }

        protected virtual bool ShowButtons { get { return true; } }
    }

    /// <summary>
    /// 有下拉窗口的编辑器：下拉按钮与 Alt+Down 打开 ShowPopup。
    /// </summary>
    public class PopupBaseEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }

        public bool IsPopupOpen { get; protected set; }

        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Closed;

        public override void PerformClick(EditorButton button)
        {
            base.PerformClick(button);
            if (button != null && (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.Down || button.Kind == ButtonPredefines.DropDown)) this.ShowPopup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.Down) { this.ShowPopup(); e.Handled = true; return; }
            base.OnKeyDown(e);
        }

        public virtual void ShowPopup()
        {
            CancelEventArgs e = new CancelEventArgs();
            this.QueryPopUp?.Invoke(this, e);
            if (e.Cancel || !((RepositoryItemPopupBase)this.PropertiesCore).RaiseQueryPopUp(this)) return;
            // Popup is raised before any window exists, and even when CreatePopup gives null, as
            // in this class and in ColorEdit; DevExpress raises it once the drop-down is open.
            this.Popup?.Invoke(this, EventArgs.Empty);
            ToolStripDropDown drop = this.CreatePopup();
            if (drop == null || !this.IsHandleCreated) return;
            this.IsPopupOpen = true;
            drop.Closed += (s, a) => { this.IsPopupOpen = false; };
            drop.Show(this, new Point(0, this.Height));
        }

        protected virtual ToolStripDropDown CreatePopup() { return null; }

        /// <summary>
        /// ClosePopup and CancelPopup only clear IsPopupOpen and leave an open drop-down on screen,
        /// unlike DevExpress, where both close it, ClosePopup accepting and CancelPopup discarding
        /// the value.
        /// </summary>
        public virtual void ClosePopup() { this.IsPopupOpen = false; }
        public void CancelPopup() { this.IsPopupOpen = false; }

        protected void RaiseCloseUp(object value)
        {
            CloseUpEventArgs e = new CloseUpEventArgs(value);
            this.CloseUp?.Invoke(this, e);
            ((RepositoryItemPopupBase)this.PropertiesCore).RaiseCloseUp(this, e);
            this.Closed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 下拉框：项目在 Properties.Items；选中项即 EditValue。
    /// </summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        private int selectedIndex = -1;

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)this.PropertiesCore; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public int SelectedIndex
        {
            get { return this.selectedIndex; }
            set
            {
                if (value < -1 || value >= this.Properties.Items.Count) value = -1;
                this.EditValue = value >= 0 ? this.Properties.Items[value] : null;
            }
        }

        public object SelectedItem
        {
            get { return this.selectedIndex >= 0 && this.selectedIndex < this.Properties.Items.Count ? this.Properties.Items[this.selectedIndex] : null; }
            set { this.EditValue = value; }
        }

        public string SelectedText2 { get { return Convert.ToString(this.SelectedItem); } }

        protected override string FormatText(object value)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }

        protected override object ParseText(string text)
        {
            foreach (object item in this.Properties.Items) if (Convert.ToString(item) == text) return item;
            return text;
        }

        protected override void OnEditValueChanged()
        {
            int index = this.IndexOfValue(this.EditValue);
            bool changed = index != this.selectedIndex;
            this.selectedIndex = index;
            base.OnEditValueChanged();
            if (changed)
            {
                this.SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                this.SelectedValueChanged?.Invoke(this, EventArgs.Empty);
                this.Properties.RaiseSelectedIndexChanged(this);
            }
        }

        private int IndexOfValue(object value)
        {
            if (value == null) return -1;
            int i = this.Properties.Items.IndexOf(value);
            if (i >= 0) return i;
            for (int j = 0; j < this.Properties.Items.Count; j++) if (Convert.ToString(this.Properties.Items[j]) == Convert.ToString(value)) return j;
            return -1;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!e.Alt && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && this.Properties.Items.Count > 0)
            {
                int i = this.selectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                if (i >= 0 && i < this.Properties.Items.Count) this.SelectedIndex = i;
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override ToolStripDropDown CreatePopup()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            for (int i = 0; i < this.Properties.Items.Count; i++)
            {
                int index = i;
                menu.Items.Add(Convert.ToString(this.Properties.Items[i]), null, (s, a) => { this.SelectedIndex = index; this.RaiseCloseUp(this.EditValue); });
            }
            return menu;
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)this.PropertiesCore; } }
    }

    public class MRUEdit : ComboBoxEdit
    {
    }

    /// <summary>
    /// 日期编辑器：DateTime 与 EditValue（空时为 null）；文字按 yyyy-MM-dd。
    /// </summary>
    public class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)this.PropertiesCore; } }

        public event EventHandler DateTimeChanged;

        [Browsable(false)]
        public DateTime DateTime
        {
            get { return this.EditValue is DateTime ? (DateTime)this.EditValue : DateTime.MinValue; }
            set { this.EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value is string) value = this.ParseText((string)value);
                base.EditValue = value == DBNull.Value ? null : value;
            }
        }

        protected override object ParseText(string text)
        {
            DateTime d;
            if (string.IsNullOrWhiteSpace(text)) return null;
            return DateTime.TryParse(text, out d) ? (object)d : this.EditValue;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            this.DateTimeChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            string text = this.FormatText(this.EditValue);
            if (this.Text != text) this.EditValue = this.EditValue;
        }

        protected override ToolStripDropDown CreatePopup()
        {
            MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (this.EditValue is DateTime) calendar.SetDate(this.DateTime);
            ToolStripDropDown drop = new ToolStripDropDown();
            drop.Items.Add(new ToolStripControlHost(calendar));
            calendar.DateSelected += (s, a) => { this.DateTime = a.Start.Date.Add(this.DateTime.TimeOfDay); drop.Close(); this.RaiseCloseUp(this.EditValue); };
            return drop;
        }
    }

    public class TimeEdit : DateEdit
    {
        public DateTime Time { get { return this.DateTime; } set { this.DateTime = value; } }
    }

    /// <summary>
    /// 下拉查找编辑器的共同部分：EditValue 是 ValueMember 的值，文字是 DisplayMember。
    /// </summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }

        protected RepositoryItemLookUpEditBase LookUpProperties { get { return (RepositoryItemLookUpEditBase)this.PropertiesCore; } }

        internal void RefreshText()
        {
            this.EditValue = this.EditValue;
        }

        protected override object ParseText(string text)
        {
            foreach (object row in this.LookUpProperties.GetRows())
            {
                string display = Convert.ToString(RepositoryItemLookUpEditBase.GetField(row, string.IsNullOrEmpty(this.LookUpProperties.DisplayMember) ? this.LookUpProperties.ValueMember : this.LookUpProperties.DisplayMember));
                if (display == text) return RepositoryItemLookUpEditBase.GetField(row, this.LookUpProperties.ValueMember);
            }
            return string.IsNullOrEmpty(text) ? null : this.EditValue;
        }

        /// <summary>
        /// 当前值所在的数据源行（DataRowView 或对象）。
        /// </summary>
        public object GetSelectedDataRow()
        {
            return this.LookUpProperties.GetRowByKeyValue(this.EditValue);
        }

        public object GetColumnValue(string fieldName)
        {
            return RepositoryItemLookUpEditBase.GetField(this.GetSelectedDataRow(), fieldName);
        }

        public int ItemIndex
        {
            get { return this.LookUpProperties.GetRows().IndexOf(this.GetSelectedDataRow()); }
            set
            {
                System.Collections.IList rows = this.LookUpProperties.GetRows();
                this.EditValue = value >= 0 && value < rows.Count ? RepositoryItemLookUpEditBase.GetField(rows[value], this.LookUpProperties.ValueMember) : null;
            }
        }

        protected override ToolStripDropDown CreatePopup()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (object row in this.LookUpProperties.GetRows())
            {
                object value = RepositoryItemLookUpEditBase.GetField(row, this.LookUpProperties.ValueMember);
                menu.Items.Add(this.LookUpProperties.GetDisplayText(value), null, (s, a) => { this.EditValue = value; this.RaiseCloseUp(value); });
            }
            return menu;
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)this.PropertiesCore; } }
    }

    public class GridLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEdit(); }
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)this.PropertiesCore; } }
    }

    /// <summary>
    /// 数字编辑器：Value 为 decimal；上下键按 Increment 增减，限于 MinValue..MaxValue（两者都为 0 时不限）。
    /// </summary>
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit()
        {
            this.EditValue = 0m;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)this.PropertiesCore; } }

        /// <summary>
        /// No spin buttons are drawn in this stub and only the Up and Down keys step the value,
        /// whereas DevExpress shows spin buttons beside the text.
        /// </summary>
        protected override bool ShowButtons { get { return false; } }

        public event EventHandler ValueChanged;

        public decimal Value
        {
            get { return this.EditValue == null || this.EditValue == DBNull.Value ? 0m : Convert.ToDecimal(this.EditValue); }
            set { this.EditValue = this.Limit(value); }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                decimal d;
                if (value != null && value != DBNull.Value && !(value is decimal) && decimal.TryParse(Convert.ToString(value), out d)) value = d;
                base.EditValue = value;
            }
        }

        private decimal Limit(decimal value)
        {
            RepositoryItemSpinEdit p = this.Properties;
            if (p.MinValue != 0 || p.MaxValue != 0)
            {
                if (value < p.MinValue) value = p.MinValue;
                if (value > p.MaxValue) value = p.MaxValue;
            }
            return value;
        }

        protected override object ParseText(string text)
        {
            decimal d;
            return decimal.TryParse(text, out d) ? (object)d : (string.IsNullOrWhiteSpace(text) ? null : this.EditValue);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            this.ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                this.Value = this.Value + (e.KeyCode == Keys.Up ? this.Properties.Increment : -this.Properties.Increment);
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }
    }

    /// <summary>
    /// No calculator opens here: CreatePopup is not overridden, so it gives null, and Value is
    /// parsed from Text rather than read from EditValue; DevExpress shows a calculator drop-down.
    /// </summary>
    public class CalcEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCalcEdit(); }
        public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)this.PropertiesCore; } }
        public decimal Value
        {
            get { decimal d; return decimal.TryParse(this.Text, out d) ? d : 0m; }
            set { this.EditValue = value; }
        }
    }

    /// <summary>
    /// 多行文本编辑器。
    /// </summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            this.Multiline = true;
            this.AcceptsReturn = true;
            this.ScrollBars = ScrollBars.Vertical;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)this.PropertiesCore; } }
    }

    public class MemoExEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoExEdit(); }
        public new RepositoryItemMemoExEdit Properties { get { return (RepositoryItemMemoExEdit)this.PropertiesCore; } }
    }

    /// <summary>
    /// Clicking the text does not open the link in this stub; DevExpress starts the link when it is
    /// clicked.
    /// </summary>
    public class HyperLinkEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemHyperLinkEdit(); }
        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)this.PropertiesCore; } }
    }

    public class ColorEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemColorEdit(); }
        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)this.PropertiesCore; } }

        public Color Color
        {
            get { return this.EditValue is Color ? (Color)this.EditValue : Color.Empty; }
            set { this.EditValue = value; }
        }

        protected override object ParseText(string text)
        {
            return string.IsNullOrEmpty(text) ? Color.Empty : Color.FromName(text);
        }

        protected override string FormatText(object value)
        {
            return value is Color ? ((Color)value).Name : Convert.ToString(value);
        }

        protected override ToolStripDropDown CreatePopup()
        {
            // A modal ColorDialog takes the place of DevExpress's color palette drop-down; the
            // method returns null, so ShowPopup never sets IsPopupOpen and CloseUp is not raised.
            using (ColorDialog dialog = new ColorDialog { Color = this.Color })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) this.Color = dialog.Color;
            }
            return null;
        }
    }

    public class FontEdit : ComboBoxEdit
    {
        public FontEdit()
        {
            foreach (FontFamily f in FontFamily.Families) this.Properties.Items.Add(f.Name);
        }
    }

    /// <summary>
    /// 复选框：EditValue 在 Properties.ValueChecked 与 ValueUnchecked 之间。
    /// </summary>
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties;

        public CheckEdit()
        {
            this.properties = new RepositoryItemCheckEdit();
            this.properties.OwnerEdit = this;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckEdit Properties { get { return this.properties; } }

        public bool EnterMoveNextControl { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return this.properties.LookAndFeel; } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        [Browsable(false)]
        public object EditValue
        {
            get { return this.Checked ? this.properties.ValueChecked : this.properties.ValueUnchecked; }
            set
            {
                // Any value other than ValueChecked, null included, unchecks the box; the stub has
                // no grayed state, while DevExpress can map a third value to an indeterminate
                // check.
                bool on = object.Equals(value, this.properties.ValueChecked) || (value != null && Convert.ToString(value) == Convert.ToString(this.properties.ValueChecked));
                this.Checked = on;
            }
        }

        /// <summary>
        /// EditValueChanging fires only for clicks, so setting Checked or EditValue in code changes
        /// the state with no chance to cancel, whereas DevExpress raises it for those changes too.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            ChangingEventArgs c = new ChangingEventArgs(this.EditValue, this.Checked ? this.properties.ValueUnchecked : this.properties.ValueChecked);
            this.EditValueChanging?.Invoke(this, c);
            if (!c.Cancel) this.properties.RaiseEditValueChanging(this, c);
            if (c.Cancel) return;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            this.properties.RaiseCheckedChanged(this);
            this.EditValueChanged?.Invoke(this, EventArgs.Empty);
            this.properties.RaiseEditValueChanged(this);
        }
    }

    /// <summary>
    /// 图片编辑器：EditValue 是图片或图片的字节。
    /// </summary>
    public class PictureEdit : PictureBox
    {
        private readonly RepositoryItemPictureEdit properties;
        private object editValue;

        public PictureEdit()
        {
            this.properties = new RepositoryItemPictureEdit();
            this.properties.OwnerEdit = this;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemPictureEdit Properties { get { return this.properties; } }

        public event EventHandler EditValueChanged;

        [Browsable(false)]
        public object EditValue
        {
            get { return this.editValue; }
            set
            {
                this.editValue = value;
                byte[] bytes = value as byte[];
                if (bytes != null && bytes.Length > 0) this.Image = Image.FromStream(new System.IO.MemoryStream(bytes));
                else this.Image = value as Image;
                this.EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// LoadImage does nothing here; in DevExpress it opens a file dialog and loads the chosen
        /// picture.
        /// </summary>
        public void LoadImage() { }
    }

    /// <summary>
    /// 单选组：每个 Properties.Items 项一个 RadioButton；EditValue 是选中项的 Value。
    /// </summary>
    public class RadioGroup : Panel
    {
        private readonly RepositoryItemRadioGroup properties;
        private int selectedIndex = -1;

        public RadioGroup()
        {
            this.properties = new RepositoryItemRadioGroup();
            this.properties.OwnerEdit = this;
            this.properties.Items.Changed += (s, e) => this.BuildButtons();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemRadioGroup Properties { get { return this.properties; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public bool EnterMoveNextControl { get; set; }

        public int SelectedIndex
        {
            get { return this.selectedIndex; }
            set
            {
                if (value == this.selectedIndex) return;
                ChangingEventArgs c = new ChangingEventArgs(this.EditValue, value >= 0 && value < this.properties.Items.Count ? this.properties.Items[value].Value : null);
                this.EditValueChanging?.Invoke(this, c);
                if (c.Cancel) return;
                this.selectedIndex = value;
                for (int i = 0; i < this.Controls.Count; i++) ((RadioButton)this.Controls[this.Controls.Count - 1 - i]).Checked = i == value;
                this.SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                this.properties.RaiseSelectedIndexChanged(this);
                this.EditValueChanged?.Invoke(this, EventArgs.Empty);
                this.properties.RaiseEditValueChanged(this);
            }
        }

        [Browsable(false)]
        public object EditValue
        {
            get { return this.selectedIndex >= 0 && this.selectedIndex < this.properties.Items.Count ? this.properties.Items[this.selectedIndex].Value : null; }
            set { this.SelectedIndex = this.properties.Items.GetItemIndexByValue(value); }
        }

        private void BuildButtons()
        {
            this.Controls.Clear();
            for (int i = 0; i < this.properties.Items.Count; i++)
            {
                int index = i;
                RadioButton r = new RadioButton { Text = this.properties.Items[i].Description, Dock = DockStyle.Left, AutoSize = true, Checked = i == this.selectedIndex };
                r.CheckedChanged += (s, e) => { if (r.Checked) this.SelectedIndex = index; };
                this.Controls.Add(r);
                r.BringToFront();
            }
        }
    }

    /// <summary>
    /// 按钮（System.Windows.Forms.Button），多一个 Appearance。
    /// </summary>
    public class SimpleButton : Button, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Appearance and LookAndFeel are held but never applied to painting in this stub.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public BorderStyles ButtonStyle { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public bool AllowFocus { get; set; } = true;
        public string ToolTip { get; set; }
        public int ImageIndex2 { get; set; }
    }

    public class DropDownButton : SimpleButton
    {
        /// <summary>
        /// Clicking the button does not show DropDownControl here; DevExpress opens it as a
        /// drop-down.
        /// </summary>
        public object DropDownControl { get; set; }
    }

    public class CheckButton : SimpleButton
    {
        /// <summary>
        /// Checked is a plain property: clicks do not toggle it and no change event fires, unlike
        /// DevExpress, where each click toggles it.
        /// </summary>
        public bool Checked { get; set; }
    }

    /// <summary>
    /// 文字标签（System.Windows.Forms.Label）。
    /// </summary>
    public class LabelControl : Label, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new LabelAutoSizeMode AutoSizeMode { get; set; }
        public bool LineVisible { get; set; }
        public bool ShowLineShadow { get; set; }
        public BorderStyles BorderStyle2 { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    }

    public class HyperlinkLabelControl : LabelControl
    {
        /// <summary>
        /// This event is never raised in this stub; DevExpress raises it when a link in the label
        /// text is clicked.
        /// </summary>
        public event EventHandler<EventArgs> HyperlinkClick;
    }

    /// <summary>
    /// 面板（System.Windows.Forms.Panel）。
    /// </summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public ContentAlignment ContentImageAlignment { get; set; }
        public Image ContentImage { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// 带标题的面板（System.Windows.Forms.GroupBox）。
    /// </summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// ShowCaption is only stored: the GroupBox still draws Text as its caption when this is
        /// false, unlike DevExpress, which then hides the caption.
        /// </summary>
        public bool ShowCaption { get; set; } = true;
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public Locations CaptionLocation { get; set; }
    }

    /// <summary>
    /// 分隔容器（System.Windows.Forms.SplitContainer）。
    /// </summary>
    public class SplitContainerControl : SplitContainer
    {
        private SplitPanelVisibility panelVisibility;

        public bool Horizontal
        {
            get { return this.Orientation == Orientation.Vertical; }
            set { this.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }
        public int SplitterPosition
        {
            get { return this.SplitterDistance; }
            set { try { this.SplitterDistance = value; } catch (Exception) { } }
        }
        /// <summary>
        /// Hides SplitContainer.FixedPanel and is not passed on, so no panel keeps its size on
        /// resize in this stub, unlike DevExpress.
        /// </summary>
        public new SplitFixedPanel FixedPanel { get; set; }
        public SplitPanelVisibility PanelVisibility
        {
            get { return this.panelVisibility; }
            set
            {
                this.panelVisibility = value;
                this.Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                this.Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }
        public bool ShowCaption { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>
    /// 窗体（System.Windows.Forms.Form），多一个 LookAndFeel。
    /// </summary>
    public class XtraForm : Form
    {
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class XtraUserControl : UserControl
    {
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class XtraScrollableControl : ScrollableControl
    {
    }

    /// <summary>
    /// 消息框：交给 System.Windows.Forms.MessageBox。
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
    }
}
