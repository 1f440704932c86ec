// 替身：DevExpress.XtraEditors.Controls（编辑器按钮、下拉项、事件参数、样式枚举）。
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Delete, OK, Plus, Minus, Redo, Undo, SpinUp, SpinDown, DropDown, Search, Clear }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum ExceptionMode { Default, DisplayError, ThrowException, NoAction, Ignore }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
    public enum CheckStyles { Standard, Radio }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum SearchMode { None, OnlyInPopup, AutoComplete, AutoFilter }
    public enum PopupFilterMode { Default, StartsWith, Contains }

    /// <summary>
    /// 编辑器右侧的按钮。
    /// </summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { this.Kind = kind; this.Visible = true; this.Enabled = true; }
        /// <summary>
        /// imageLocation, appearance, superTip and enableImageTransparency are accepted but not
        /// stored in this stub, unlike DevExpress, where the button keeps them as properties.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.ImageLocation imageLocation, Image image, DevExpress.Utils.KeyShortcut shortcut, DevExpress.Utils.SerializableAppearanceObject appearance, string toolTip, object tag, DevExpress.Utils.SuperToolTip superTip, bool enableImageTransparency)
        {
            this.Kind = kind; this.Caption = caption; this.Width = width; this.Enabled = enabled; this.Visible = visible; this.IsLeft = isLeft;
            this.Image = image; this.Shortcut = shortcut; this.ToolTip = toolTip; this.Tag = tag;
        }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.ImageLocation imageLocation, Image image, DevExpress.Utils.KeyShortcut shortcut, DevExpress.Utils.SerializableAppearanceObject appearance, string toolTip, object tag, DevExpress.Utils.SuperToolTip superTip)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut, appearance, toolTip, tag, superTip, true) { }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.ImageLocation imageLocation, Image image, DevExpress.Utils.KeyShortcut shortcut, DevExpress.Utils.SerializableAppearanceObject appearance, string toolTip)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut, appearance, toolTip, null, null, true) { }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.ImageLocation imageLocation, Image image)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, null, null, "", null, null, true) { }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public DevExpress.Utils.KeyShortcut Shortcut { get; set; }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public int Index { get; internal set; }
    }

    public class EditorButtonCollection : CollectionBase
    {
        public EditorButton this[int index] { get { return (EditorButton)this.List[index]; } }
        /// <summary>
        /// Index is fixed when the button is added and is not renumbered when an earlier button is
        /// removed; in DevExpress Index follows the button's current position in the collection.
        /// </summary>
        public int Add(EditorButton button) { button.Index = this.List.Count; return this.List.Add(button); }
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) this.Add(b); }
        public int IndexOf(EditorButton button) { return this.List.IndexOf(button); }
    }

    /// <summary>
    /// 下拉框的项目列表。
    /// </summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        internal event EventHandler Changed;

        public object this[int index]
        {
            get { return this.List[index]; }
            set { this.List[index] = value; }
        }
        public int Add(object item) { return this.List.Add(item); }
        public void AddRange(object[] items) { foreach (object o in items) this.List.Add(o); }
        public void AddRange(ICollection items) { foreach (object o in items) this.List.Add(o); }
        public bool Contains(object item) { return this.List.Contains(item); }
        public int IndexOf(object item) { return this.List.IndexOf(item); }
        public void Insert(int index, object item) { this.List.Insert(index, item); }
        public void Remove(object item) { this.List.Remove(item); }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing here, so Changed fires after each single insert,
        /// remove or clear, while DevExpress holds change notifications until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        protected override void OnClearComplete() { this.Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) { this.Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnRemoveComplete(int index, object value) { this.Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value) { this.Description = description; this.Value = value; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : this(description, value) { this.ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() { return this.Description; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { this.Value = value; }
        public CheckedListBoxItem(object value, string description) { this.Value = value; this.Description = description; }
        public CheckedListBoxItem(object value, bool isChecked) { this.Value = value; this.CheckState = isChecked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; }
        public object Value { get; set; }
        public string Description { get; set; }
        public System.Windows.Forms.CheckState CheckState { get; set; }
        public override string ToString() { return this.Description ?? System.Convert.ToString(this.Value); }
    }

    /// <summary>
    /// 单选组中的一项。
    /// </summary>
    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { this.Value = value; this.Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class RadioGroupItemCollection : CollectionBase
    {
        internal event EventHandler Changed;
        public RadioGroupItem this[int index] { get { return (RadioGroupItem)this.List[index]; } }
        public int Add(RadioGroupItem item) { return this.List.Add(item); }
        public void AddRange(RadioGroupItem[] items) { foreach (RadioGroupItem i in items) this.List.Add(i); }
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < this.Count; i++) if (object.Equals(this[i].Value, value)) return i;
            return -1;
        }
        protected override void OnClearComplete() { this.Changed?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// Removing an item raises no Changed here, so a RadioGroup keeps its old buttons until the
        /// next insert or clear; DevExpress updates the group after removals too.
        /// </summary>
        protected override void OnInsertComplete(int index, object value) { this.Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>
    /// 下拉查找编辑器的列。
    /// </summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { this.FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { this.FieldName = fieldName; this.Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { this.Width = width; }
        /// <summary>
        /// alignment is ignored here, as is sortOrder in the next constructor, while DevExpress
        /// keeps both on the column.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType, string formatString, bool visible, DevExpress.Utils.HorzAlignment alignment)
            : this(fieldName, caption, width) { this.Visible = visible; this.FormatType = formatType; this.FormatString = formatString; }
        public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType, string formatString, bool visible, DevExpress.Utils.HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment) { }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public DevExpress.Utils.FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    public class LookUpColumnInfoCollection : CollectionBase
    {
        public LookUpColumnInfo this[int index] { get { return (LookUpColumnInfo)this.List[index]; } }
        public LookUpColumnInfo this[string fieldName]
        {
            get { foreach (LookUpColumnInfo c in this.List) if (c.FieldName == fieldName) return c; return null; }
        }
        public int Add(LookUpColumnInfo column) { return this.List.Add(column); }
        public void AddRange(LookUpColumnInfo[] columns) { foreach (LookUpColumnInfo c in columns) this.List.Add(c); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { this.Button = button; }
        public EditorButton Button { get; private set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { this.OldValue = oldValue; this.NewValue = newValue; }
        public ChangingEventArgs(object oldValue, object newValue, bool cancel) : this(oldValue, newValue) { this.Cancel = cancel; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>
    /// 表格单元编辑器的验证参数：Value 可改，Valid=false 时拒绝。
    /// </summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { this.Value = value; this.Valid = true; }
        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(string errorText, Exception exception) { this.ErrorText = errorText; this.Exception = exception; }
        public string ErrorText { get; set; }
        public Exception Exception { get; private set; }
        public ExceptionMode ExceptionMode { get; set; }
        public string WindowCaption { get; set; }
        public string WindowText { get; set; }
    }

    public class InvalidValueExceptionEventArgs : ExceptionEventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, Exception exception, object value) : base(errorText, exception) { this.Value = value; }
        public object Value { get; private set; }
    }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { this.Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { this.Value = value; this.DisplayText = displayText; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { this.Value = value; this.AcceptValue = true; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue) { this.DisplayValue = displayValue; }
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);
}
namespace DevExpress.XtraEditors.ViewInfo { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Drawing { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Registrator { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Popup { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>
    /// 错误提示（System.Windows.Forms.ErrorProvider）。
    /// </summary>
    public class DXErrorProvider : System.Windows.Forms.ErrorProvider
    {
        public DXErrorProvider() { }
        public DXErrorProvider(System.ComponentModel.IContainer container) : base(container) { }
        /// <summary>
        /// HasErrors reflects only the last SetError call: clearing one control's error sets it
        /// false even while another control still shows an error, whereas DevExpress reports
        /// whether any control has one.
        /// </summary>
        public bool HasErrors { get; private set; }
        /// <summary>
        /// This method hides ErrorProvider.SetError rather than overriding it, so a call made
        /// through an ErrorProvider reference skips the HasErrors update.
        /// </summary>
        public new void SetError(System.Windows.Forms.Control control, string errorText) { base.SetError(control, errorText); this.HasErrors = !string.IsNullOrEmpty(errorText); }
        public void ClearErrors() { this.Clear(); this.HasErrors = false; }
    }
}
namespace DevExpress.XtraEditors.Container { internal class NamespaceMarker { } }
namespace DevExpress.XtraPrinting { internal class NamespaceMarker { } }
