// 替身：DevExpress.XtraEditors.Repository（编辑器的 Properties 与表格列的编辑器）。
// 影响行为的属性（只读、密码字符、长度、下拉项、数据源等）转给所属编辑器；只管样式的是普通属性。
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        /// <summary>
        /// 使用这组属性的编辑器（表格列的编辑器没有）。
        /// </summary>
        public Control OwnerEdit { get; internal set; }

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public string NullText { get; set; } = "";
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public ExportMode ExportMode { get; set; }

        public bool ReadOnly
        {
            get { return this.readOnly; }
            set
            {
                this.readOnly = value;
                TextBoxBase box = this.OwnerEdit as TextBoxBase;
                if (box != null) box.ReadOnly = value;
                else if (this.OwnerEdit is CheckBox || this.OwnerEdit is RadioGroup) this.OwnerEdit.Enabled = !value;
            }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event KeyEventHandler KeyUp;
        public event EventHandler Leave;
        public event EventHandler Enter;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event CancelEventHandler Validating;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        internal void RaiseEditValueChanged(object sender) { this.EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { this.EditValueChanging?.Invoke(sender, e); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { this.KeyDown?.Invoke(sender, e); }
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { this.KeyPress?.Invoke(sender, e); }

        /// <summary>
        /// 值的显示文字（表格单元格也用它）。
        /// </summary>
        public virtual string GetDisplayText(object editValue)
        {
            return this.DisplayFormat.GetDisplayText(editValue);
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public virtual RepositoryItem Clone() { return (RepositoryItem)this.MemberwiseClone(); }
        public virtual void Assign(RepositoryItem item) { }
    }

    public enum ExportMode { Default, Value, DisplayText }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        /// <summary>
        /// 编辑框的右键菜单。
        /// </summary>
        public ContextMenu ContextMenu { get; set; }

        private char passwordChar;
        private int maxLength;
        private CharacterCasing characterCasing;

        public char PasswordChar
        {
            get { return this.passwordChar; }
            set { this.passwordChar = value; TextBox box = this.OwnerEdit as TextBox; if (box != null) box.PasswordChar = value; }
        }
        public int MaxLength
        {
            get { return this.maxLength; }
            set { this.maxLength = value; TextBoxBase box = this.OwnerEdit as TextBoxBase; if (box != null) box.MaxLength = value > 0 ? value : 32767; }
        }
        public CharacterCasing CharacterCasing
        {
            get { return this.characterCasing; }
            set { this.characterCasing = value; TextBox box = this.OwnerEdit as TextBox; if (box != null) box.CharacterCasing = value; }
        }
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public int EditValueChangedDelay { get; set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public HorzAlignment HorzAlignment { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public bool AutoHeightInternal { get; set; }
        public bool ValidateOnEnterKey { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            this.Buttons.Add(new EditorButton(this.DefaultButtonKind));
        }

        protected virtual ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Ellipsis; } }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle
        {
            get { return this.textEditStyle; }
            set
            {
                this.textEditStyle = value;
                TextBoxBase box = this.OwnerEdit as TextBoxBase;
                if (box != null && value != TextEditStyles.Standard) box.ReadOnly = true;
            }
        }
        public BorderStyles ButtonsStyle { get; set; }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            this.ButtonPressed?.Invoke(sender, e);
            this.ButtonClick?.Invoke(sender, e);
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Combo; } }
        public bool ShowPopupCloseButton { get; set; } = true;
        public bool PopupSizeable { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool ImmediatePopup { get; set; }
        public System.Drawing.Size PopupFormSize { get; set; }
        public System.Drawing.Size PopupFormMinSize { get; set; }
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Closed;
        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { this.CloseUp?.Invoke(sender, e); this.Closed?.Invoke(sender, EventArgs.Empty); }
        internal bool RaiseQueryPopUp(object sender) { CancelEventArgs e = new CancelEventArgs(); this.QueryPopUp?.Invoke(sender, e); if (!e.Cancel) this.Popup?.Invoke(sender, EventArgs.Empty); return !e.Cancel; }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public int DropDownItemHeight { get; set; }
        public bool Sorted { get; set; }
        public bool CycleOnDblClick { get; set; }
        public bool UseCtrlScroll { get; set; }
        public bool AutoComplete { get; set; }
        public bool HighlightedItemStyle { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public event ProcessNewValueEventHandler ProcessNewValue;
        internal void RaiseSelectedIndexChanged(object sender)
        {
            this.SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
            this.SelectedValueChanged?.Invoke(sender, EventArgs.Empty);
        }

        public override string GetDisplayText(object editValue)
        {
            return editValue == null || editValue == DBNull.Value ? "" : Convert.ToString(editValue);
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public object SmallImages { get; set; }
        public override string GetDisplayText(object editValue)
        {
            foreach (object o in this.Items)
            {
                ImageComboBoxItem i = o as ImageComboBoxItem;
                if (i != null && object.Equals(i.Value, editValue)) return i.Description;
            }
            return base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemMRUEdit : RepositoryItemComboBox
    {
    }

    /// <summary>
    /// 下拉查找：按 ValueMember 找行，显示 DisplayMember。
    /// </summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource;

        public object DataSource
        {
            get { return this.dataSource; }
            set { this.dataSource = value; (this.OwnerEdit as LookUpEditBase)?.RefreshText(); }
        }
        public string ValueMember { get; set; } = "";
        public string DisplayMember { get; set; } = "";
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public PopupFilterMode PopupFilterMode { get; set; }
        public int DropDownRows { get; set; } = 7;
        public int PopupWidth { get; set; }
        public bool AutoSearchColumnIndex { get; set; }
        public object KeyMember { get; set; }

        /// <summary>
        /// 数据源的行（DataTable、DataView 或列表）。
        /// </summary>
        public System.Collections.IList GetRows()
        {
            object source = this.dataSource;
            DataSet ds = source as DataSet;
            if (ds != null && ds.Tables.Count > 0) source = ds.Tables[0];
            DataTable dt = source as DataTable;
            if (dt != null) return dt.DefaultView;
            return source as System.Collections.IList ?? new object[0];
        }

        public static object GetField(object row, string field)
        {
            if (row == null) return null;
            DataRowView drv = row as DataRowView;
            if (drv != null) return string.IsNullOrEmpty(field) || !drv.Row.Table.Columns.Contains(field) ? null : drv[field];
            DataRow dr = row as DataRow;
            if (dr != null) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            if (string.IsNullOrEmpty(field)) return row;
            System.Reflection.PropertyInfo p = row.GetType().GetProperty(field);
            if (p != null) return p.GetValue(row, null);
            System.Reflection.FieldInfo f = row.GetType().GetField(field);
            return f != null ? f.GetValue(row) : null;
        }

        public object GetRowByKeyValue(object keyValue)
        {
            foreach (object row in this.GetRows())
            {
                object v = GetField(row, this.ValueMember);
                if (object.Equals(v, keyValue) || (v != null && keyValue != null && Convert.ToString(v) == Convert.ToString(keyValue))) return row;
            }
            return null;
        }

        public override string GetDisplayText(object editValue)
        {
            object row = this.GetRowByKeyValue(editValue);
            if (row == null) return editValue == null || editValue == DBNull.Value ? this.NullText : Convert.ToString(editValue);
            return Convert.ToString(GetField(row, string.IsNullOrEmpty(this.DisplayMember) ? this.ValueMember : this.DisplayMember));
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public void PopulateColumns()
        {
            this.Columns.Clear();
            DataTable dt = this.DataSource as DataTable ?? (this.DataSource as DataView)?.Table;
            if (dt != null) foreach (DataColumn c in dt.Columns) this.Columns.Add(new LookUpColumnInfo(c.ColumnName, c.Caption));
        }
        public int GetDataSourceRowIndex(string fieldName, object value)
        {
            System.Collections.IList rows = this.GetRows();
            for (int i = 0; i < rows.Count; i++) if (Convert.ToString(GetField(rows[i], fieldName)) == Convert.ToString(value)) return i;
            return -1;
        }
        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            System.Collections.IList rows = this.GetRows();
            return rowIndex >= 0 && rowIndex < rows.Count ? GetField(rows[rowIndex], fieldName) : null;
        }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            this.DisplayFormat.FormatType = FormatType.DateTime;
            this.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.EditFormat.FormatType = FormatType.DateTime;
            this.EditFormat.FormatString = "yyyy-MM-dd";
        }
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
        public RepositoryItemButtonEdit VistaTimeProperties { get; } = new RepositoryItemButtonEdit();
        public bool ShowToday { get; set; } = true;
        public bool ShowClear { get; set; } = true;
        public bool ShowWeekNumbers { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public DateTime NullDate { get; set; }
        public override string GetDisplayText(object editValue)
        {
            if (editValue is DateTime) return ((DateTime)editValue).ToString(string.IsNullOrEmpty(this.DisplayFormat.FormatString) ? "yyyy-MM-dd" : this.DisplayFormat.FormatString);
            return base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.SpinUp; } }
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1;
        public bool IsFloatValue { get; set; } = true;
        public bool AllowNullInput { get; set; }
        public System.Windows.Forms.Orientation SpinStyle { get; set; }
        public bool UseCtrlIncrement { get; set; }
    }

    public class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        public int Precision { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public int LinesCount { get; set; }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public ScrollBars ScrollBars { get; set; }
        public bool ShowIcon { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value; if (this.OwnerEdit != null) this.OwnerEdit.Text = value; }
        }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public bool AutoWidth { get; set; }
        public bool FullFocusRect { get; set; }
        public bool AllowGrayed { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public HorzAlignment GlyphAlignment { get; set; }
        public System.Drawing.Image PictureChecked { get; set; }
        public System.Drawing.Image PictureUnchecked { get; set; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        internal void RaiseCheckedChanged(object sender) { this.CheckedChanged?.Invoke(sender, EventArgs.Empty); this.CheckStateChanged?.Invoke(sender, EventArgs.Empty); }

        public override string GetDisplayText(object editValue)
        {
            return object.Equals(editValue, this.ValueChecked) ? "√" : "";
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode
        {
            get { return this.sizeMode; }
            set
            {
                this.sizeMode = value;
                PictureBox box = this.OwnerEdit as PictureBox;
                if (box != null) box.SizeMode = value == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : value == PictureSizeMode.Zoom || value == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.StretchImage;
            }
        }
        public bool ShowMenu { get; set; } = true;
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public HorzAlignment PictureAlignment { get; set; }
        public System.Drawing.Image ErrorImage { get; set; }
        public System.Drawing.Image InitialImage { get; set; }
    }

    public class RepositoryItemImageEdit : RepositoryItemPopupBase
    {
        public PictureSizeMode SizeMode { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender) { this.SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); }
        public override string GetDisplayText(object editValue)
        {
            int i = this.Items.GetItemIndexByValue(editValue);
            return i >= 0 ? this.Items[i].Description : base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public string Caption { get; set; }
        public event DevExpress.XtraEditors.Controls.OpenLinkEventHandler OpenLink;
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
    }

    /// <summary>
    /// 表格或编辑器共享的编辑器集合。
    /// </summary>
    public class RepositoryItemCollection : System.Collections.CollectionBase
    {
        public RepositoryItem this[int index] { get { return (RepositoryItem)this.List[index]; } }
        public int Add(RepositoryItem item) { return this.List.Add(item); }
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) this.List.Add(i); }
        public bool Contains(RepositoryItem item) { return this.List.Contains(item); }
    }

    public class PersistentRepository : Component
    {
        public PersistentRepository() { }
        public PersistentRepository(IContainer container) { container.Add(this); }
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { this.EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool BeepOnError { get; set; }
        public char PlaceHolder { get; set; } = '_';
        public AutoCompleteType AutoComplete { get; set; }
    }
}
