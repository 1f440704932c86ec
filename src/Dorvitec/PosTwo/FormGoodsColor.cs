/*
 * A dialog that shows, and in some view states edits, a grid of quantities for one goods item,
 * with one row for each color and size pair and one column for each size. The caller sets the work
 * type, the negative flags, the customer and goods ids and the view state. Then it fills the color
 * and size lists, builds the size columns, assigns the table and applies the grid state. WorkType
 * must be set before SetGoodsSizeHeader and ViewState before SetGridState, because those methods
 * read them. Each edit passes through DetailControl_ValidatingEditor, which checks colors, sizes,
 * duplicates and quantities, may call web services or plug-in checks, and rewrites the row's
 * "total". OK and Cancel either set DialogResult when the form is modal or only hide it.
 */
namespace Dorvitec.PosTwo
{
    using Dorvitec.Generic;
    using Dorvitec.Generic.WsDorvitecGeneric;
    using Dorvitec.Windows;
    using Torvoza.Fgs.Agent;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Container;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    public class FormGoodsColor : FormDialogDorvitec
    {
        /// <summary>
        /// Row handle of the row last focused or edited. Focus changes, validation, color combo
        /// selection and added rows all update it, and the Down-key check compares it with the last
        /// row.
        /// </summary>
        private int _editingRowHandle;
        private GridColumn _focusedColumn;
        private DataRow _focusedDataRow;
        /// <summary>
        /// Copied from the focused row's "TotalCount" cell, or 0 on the new-item row.
        /// </summary>
        private int _focusedRowTotalCount;
        private DataGridViewDorvitec _goodsColorSizeGrid;
        private GridView _goodsColorSizeGridView;
        private ScreenKeyboard.ScreenKeyboard _screenKeyboard;
        private bool allowMinusStock;
        private IContainer components;
        private Control controlFocus;
        private string customerId;
        private string detailId;
        /// <summary>
        /// Counter that gridView_KeyDown increments for each added row and writes into that row's
        /// "TotalCount", so new rows are numbered after the caller's starting value.
        /// </summary>
        private int detailIdCount;
        private GoodsColor[] goodsColorArray;
        private string goodsId;
        /// <summary>
        /// Allowed SizeId values, null until SetGoodsLongEditor runs. Validating a SizeId edit
        /// looks values up here, so that method must be called before sizes are edited.
        /// </summary>
        private string[] goodsLongArray;
        private ImageList imageList;
        private bool isBackGoods;
        private bool isExportGoods;
        private bool isForceInputNegative;
        private bool isModal;
        private bool isNegative;
        private LinkLabel linkLabelInput;
        /// <summary>
        /// Number of size columns actually shown, taken from the size list length in
        /// SetGoodsSizeHeader rather than from its maxSizeCount argument.
        /// </summary>
        private int maxSizeCount;
        private AreaWorkBase parentForm;
        /// <summary>
        /// Text passed to the plug-in quantity check; that check runs only when this is non-blank
        /// and the work type is 7.
        /// </summary>
        private string patternValue;
        private ButtonDorvitec dorvitecButtonOK;
        private ButtonDorvitec dorvitecButtonCancel;
        private WebServiceDorvitecModule dorvitecModuleWebService;
        private WebServiceDorvitecGeneric dorvitecWebService;
        private RepositoryItemComboBox repositoryItemComboBoxColor;
        private RepositoryItemComboBox repositoryItemComboBoxLong;
        private ShopWorkType shopWorkType;
        private DataTable tableToDisplay;
        /// <summary>
        /// 0 shows the grid read-only, 1 lets only quantities be edited, and 2 also lets colors and
        /// sizes be edited and lets the Down key add rows. Any value above 0 shows the delete
        /// button and enables the Delete key.
        /// </summary>
        private int viewState;

        /// <summary>
        /// Unlike the other constructor, this one skips InitializeControl and leaves parentForm
        /// unset. The color and size combo editors therefore stay null, so SetGoodsColorEditor and
        /// SetGoodsLongEditor need the other constructor.
        /// </summary>
        public FormGoodsColor()
        {
            this._editingRowHandle = 0;
            this._focusedColumn = null;
            this.goodsLongArray = null;
            this.dorvitecModuleWebService = new WebServiceDorvitecModule();
            this.dorvitecWebService = new WebServiceDorvitecGeneric();
            this.shopWorkType = (ShopWorkType) 0x2c;
            this.controlFocus = null;
            this._screenKeyboard = null;
            this.patternValue = "";
            this.isForceInputNegative = false;
            this.isNegative = false;
            this.isBackGoods = false;
            this.allowMinusStock = true;
            this.isExportGoods = false;
            this.viewState = 0;
            this.isModal = false;
            this.components = null;
            this.InitializeComponent();
        }

        public FormGoodsColor(AreaWorkBase awb)
        {
            this._editingRowHandle = 0;
            this._focusedColumn = null;
            this.goodsLongArray = null;
            this.dorvitecModuleWebService = new WebServiceDorvitecModule();
            this.dorvitecWebService = new WebServiceDorvitecGeneric();
            this.shopWorkType = (ShopWorkType) 0x2c;
            this.controlFocus = null;
            this._screenKeyboard = null;
            this.patternValue = "";
            this.isForceInputNegative = false;
            this.isNegative = false;
            this.isBackGoods = false;
            this.allowMinusStock = true;
            this.isExportGoods = false;
            this.viewState = 0;
            this.isModal = false;
            this.components = null;
            this.InitializeComponent();
            this.parentForm = awb;
            // Runs after InitializeComponent because it adds editors to the grid created there.
            this.InitializeControl();
        }

        public ShopWorkType WorkType
        {
            set
            {
                this.shopWorkType = value;
            }
        }

        public bool IsNegative
        {
            get
            {
                return this.isNegative;
            }
            set
            {
                this.isNegative = value;
            }
        }

        public bool IsForceInputNegative
        {
            set
            {
                this.isForceInputNegative = value;
            }
        }

        public string Pattern
        {
            set
            {
                this.patternValue = value;
            }
        }

        public DataTable TableToDisplay
        {
            get
            {
                return this.tableToDisplay;
            }
            // For each row that is not deleted, recomputes "total" as the sum of its non-null size
            // cells before binding, so the bound table must have a "total" column. IsNegative must
            // be set before this assignment to take effect. Example: with isNegative set, cells 3
            // and -2 become "-3" and "-2", and total is -5.
            set
            {
                if (value != null)
                {
                    foreach (DataRow row in value.Rows)
                    {
                        int total = 0;
                        if (row.RowState != DataRowState.Deleted)
                        {
                            foreach (DataColumn column in value.Columns)
                            {
                                if (this.IsSizeCol(column.ColumnName) && (row[column.ColumnName] != DBNull.Value))
                                {
                                    if (this.isNegative)
                                    {
                                        // Prefixing "-" to the absolute value makes every cell
                                        // non-positive; 0 becomes "-0", which still converts to 0.
                                        row[column.ColumnName] = "-" + Math.Abs(GenericObject.ConvertToInt(row[column.ColumnName]));
                                    }
                                    total += Convert.ToInt32(row[column.ColumnName]);
                                }
                            }
                            row["total"] = total;
                        }
                    }
                }
                this.tableToDisplay = value;
                this._goodsColorSizeGrid.DataSource = this.tableToDisplay;
                // "total" is always computed here and in validation, so the user may not type into
                // it.
                this._goodsColorSizeGridView.Columns["total"].OptionsColumn.AllowEdit = false;
            }
        }

        public bool IsBackGoods
        {
            get
            {
                return this.isBackGoods;
            }
            set
            {
                this.isBackGoods = value;
            }
        }

        public bool AllowMinusStock
        {
            get
            {
                return this.allowMinusStock;
            }
            set
            {
                this.allowMinusStock = value;
            }
        }

        public bool IsExportGoods
        {
            get
            {
                return this.isExportGoods;
            }
            set
            {
                this.isExportGoods = value;
            }
        }

        public string CustomerID
        {
            get
            {
                return this.customerId;
            }
            set
            {
                this.customerId = value;
            }
        }

        public string GoodsID
        {
            get
            {
                return this.goodsId;
            }
            set
            {
                this.goodsId = value;
            }
        }

        public int ViewState
        {
            set
            {
                this.viewState = value;
            }
        }

        public string DetailID
        {
            set
            {
                this.detailId = value;
            }
        }

        public int DetailIDCount
        {
            get
            {
                return this.detailIdCount;
            }
            set
            {
                this.detailIdCount = value;
            }
        }

        public bool IsModal
        {
            set
            {
                this.isModal = value;
            }
        }

        public bool IsSizeCol(string colName)
        {
            // True only for "SizeValue#" followed by one or more digits. For example,
            // "SizeValue#12" is true, while "SizeValue#" and "SizeValue#1a" are false.
            if (colName.Length > 1)
            {
                if (colName.StartsWith("SizeValue#") && Regex.IsMatch(colName.Substring("SizeValue#".Length), "^[0-9]+$"))
                {
                    return true;
                }
            }
            return false;
        }

        private void InitializeControl()
        {
            // Creates the two combo editors that SetGridState attaches to ColorId and SizeId in
            // view state 2. The color combo trims its selection down to the id as soon as it
            // changes.
            this._goodsColorSizeGrid.RepositoryItems.Clear();
            this.repositoryItemComboBoxColor = new RepositoryItemComboBox();
            this.repositoryItemComboBoxColor.SelectedIndexChanged += new EventHandler(this.BindComboBoxDataSource);
            this._goodsColorSizeGrid.RepositoryItems.Add(this.repositoryItemComboBoxColor);
            this.repositoryItemComboBoxLong = new RepositoryItemComboBox();
            this._goodsColorSizeGrid.RepositoryItems.Add(this.repositoryItemComboBoxLong);
        }

        private void BindComboBoxDataSource(object sender, EventArgs e)
        {
            // Replaces the editing value with the text before its first space, so "A01 Red"
            // becomes "A01". ColorId validation applies the same split, so both paths store only
            // the id.
            this._editingRowHandle = this._goodsColorSizeGridView.FocusedRowHandle;
            string colorId = this._goodsColorSizeGridView.EditingValue.ToString().Trim().Split(new char[] { ' ' })[0];
            this._goodsColorSizeGridView.EditingValue = colorId;
        }

        private void Detail_Load(object sender, EventArgs e)
        {
            // Starts on the first size column, because quantities are the usual input.
            this._goodsColorSizeGridView.FocusedColumn = this._goodsColorSizeGridView.Columns["SizeValue#1"];
            this.dorvitecButtonCancel.Visible = this.viewState > 0;
            // Captions are loaded under the "ColorSizeDialog" key before any GetCaption call reads
            // them.
            base.LoadCaptionsProperty("ColorSizeDialog");
            base.SetGridViewCaptions(this._goodsColorSizeGridView);
            this.dorvitecButtonOK.Text = base.GetCaption("dorvitecButton2");
            this.dorvitecButtonCancel.Text = base.GetCaption("dorvitecButtonDelete");
            this.linkLabelInput.Text = base.GetCaption("labelInput");
        }

        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The focused cell is left alone so the value being typed stays visible even when it
            // is 0.
            if ((e.RowHandle == this._goodsColorSizeGridView.FocusedRowHandle) && (e.Column == this._goodsColorSizeGridView.FocusedColumn))
            {
                return;
            }
            // Other zero cells in visible size columns draw as blank. Empty or whitespace values
            // are skipped so Convert.ToInt32 is never handed an empty string.
            if ((e.Column.VisibleIndex >= 0) && e.Column.FieldName.StartsWith("SizeValue#"))
            {
                if ((e.CellValue != DBNull.Value) && (e.CellValue.ToString().Trim() != "") && (Convert.ToInt32(e.CellValue) == 0))
                {
                    e.DisplayText = "";
                }
            }
        }

        private void Detail_TextBarcode_DisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Display-text counterpart of the custom draw: any size value that
            // GenericObject.ConvertToInt turns into 0 shows as blank.
            if (e.Column.FieldName.StartsWith("SizeValue#") && (GenericObject.ConvertToInt(e.Value) == 0))
            {
                e.DisplayText = "";
            }
        }

        private void Detail_ValidateEditor(object sender, InvalidValueExceptionEventArgs e)
        {
            // Raised after ValidatingEditor marks a value invalid. The on-screen keyboard is
            // hidden around the message box so it does not cover the message, then shown again.
            GenericObject.ScreenKeyboardHide();
            MessageBox.Show(e.ErrorText, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            e.ExceptionMode = ExceptionMode.Ignore;
            GenericObject.ScreenKeyboardShow();
        }

        private void DetailControl_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // A blank entry is treated as "0" before any check runs.
            if (this._goodsColorSizeGridView.EditingValue.ToString().Trim() == "")
            {
                this._goodsColorSizeGridView.EditingValue = "0";
            }
            this._focusedColumn = this._goodsColorSizeGridView.FocusedColumn;
            this._editingRowHandle = this._goodsColorSizeGridView.FocusedRowHandle;
            // A quantity, or any column other than ColorId and SizeId, may only be entered once
            // the row already has both a color and a size.
            if ((this._focusedColumn.FieldName != "ColorId") && (this._focusedColumn.FieldName != "SizeId"))
            {
                if (this._goodsColorSizeGridView.GetRowCellValue(this._editingRowHandle, "ColorId").ToString() == "")
                {
                    e.ErrorText = base.GetCaption("error0001");
                    e.Valid = false;
                    return;
                }
                if (this._goodsColorSizeGridView.GetRowCellValue(this._editingRowHandle, "SizeId").ToString() == "")
                {
                    e.ErrorText = base.GetCaption("error0002");
                    e.Valid = false;
                    return;
                }
            }
            string colorId;
            string sizeId;
            if (this._focusedColumn.FieldName == "ColorId")
            {
                // The color id is the text before the first space, as in the combo selection. The
                // color and size pair must not appear in any other row; the row being edited is
                // excluded so it does not match itself.
                colorId = this._goodsColorSizeGridView.EditingValue.ToString().Trim().Split(new char[] { ' ' })[0];
                sizeId = this._goodsColorSizeGridView.GetRowCellValue(this._editingRowHandle, "SizeId").ToString().Trim();
                int duplicateRowHandle = this.FindGridRow(this._goodsColorSizeGridView, new string[] { "ColorId", "SizeId" }, new object[] { colorId, sizeId }, this._editingRowHandle);
                if (duplicateRowHandle == GridControl.InvalidRowHandle)
                {
                    string colorName = this.GetGoodsColorName(colorId);
                    // GetGoodsColorName returns this fixed text when the id is not in the loaded
                    // color list, so the comparison rejects unknown ids. A known id fills
                    // ColorName in the same row.
                    if (colorName == "不存在")
                    {
                        e.ErrorText = base.GetCaption("error0001");
                        e.Value = colorId;
                        e.Valid = false;
                    }
                    else
                    {
                        this._goodsColorSizeGridView.SetRowCellValue(this._editingRowHandle, "ColorName", colorName);
                        e.Value = colorId;
                        e.Valid = true;
                    }
                }
                else
                {
                    e.ErrorText = base.GetCaption("error0003");
                    e.Value = "";
                    e.Valid = false;
                    MessageBox.Show(base.GetCaption("error0003"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // On a duplicate the value is cleared and a message box is shown. The Tab key
                    // is then sent to move on from the cell.
                    SendKeys.Send("{TAB}");
                }
            }
            if (this._focusedColumn.FieldName == "SizeId")
            {
                sizeId = e.Value.ToString();
                // The size must be one of the values given to SetGoodsLongEditor, and the color
                // and size pair must be unique across the other rows.
                if (Array.IndexOf<string>(this.goodsLongArray, sizeId) < 0)
                {
                    e.ErrorText = base.GetCaption("error0002");
                    e.Valid = false;
                }
                else
                {
                    colorId = this._goodsColorSizeGridView.GetRowCellValue(this._editingRowHandle, "ColorId").ToString().Trim();
                    int duplicateRowHandle = this.FindGridRow(this._goodsColorSizeGridView, new string[] { "ColorId", "SizeId" }, new object[] { colorId, sizeId }, this._editingRowHandle);
                    if (duplicateRowHandle != GridControl.InvalidRowHandle)
                    {
                        e.ErrorText = base.GetCaption("error0003");
                        e.Valid = false;
                    }
                }
            }
            else if (this._focusedColumn.FieldName.IndexOf("SizeValue#") >= 0)
            {
                // Length counts characters, so a minus sign counts too: "-123456" has seven
                // characters and is rejected, and "123456" is accepted.
                if (this._goodsColorSizeGridView.EditingValue.ToString().Length > 6)
                {
                    e.ErrorText = base.GetCaption("error0004");
                    e.Valid = false;
                }
                else
                {
                    int enteredQuantity;
                    string filename;
                    if (this.isForceInputNegative)
                    {
                        // The quantity is forced negative: 5 becomes -5, and -5 stays -5.
                        e.Value = -Math.Abs(GenericObject.ConvertToInt(e.Value));
                    }
                    colorId = GenericObject.ConvertToString(this._goodsColorSizeGridView.GetFocusedRowCellValue("ColorId"));
                    sizeId = GenericObject.ConvertToString(this._goodsColorSizeGridView.GetFocusedRowCellValue("SizeId"));
                    if (this.shopWorkType == ((ShopWorkType) 7))
                    {
                        // For work type 7, a stock check plug-in is loaded from a DLL in the
                        // application folder. It is built from an empty string, the goods id, the
                        // color, the size, the size column name and the quantity. If the DLL or
                        // the type is missing, the check is skipped. A failed check rejects the
                        // value and stops validation.
                        filename = Application.StartupPath + @"\" + @"PosInterface.dll";
                        if (File.Exists(filename))
                        {
                            Assembly assembly = Assembly.LoadFile(filename);
                            if (assembly != null)
                            {
                                object[] args = new object[] { "", this.GoodsID, colorId, sizeId, this._goodsColorSizeGridView.FocusedColumn.FieldName, GenericObject.ConvertToInt(e.Value) };
                                object stockCheckObject = assembly.CreateInstance("PosInterface.CheckStockByOrder", false, BindingFlags.ExactBinding, null, args, null, null);
                                if (stockCheckObject != null)
                                {
                                    PosInterface.ICheckStockOfOrder stockCheck = stockCheckObject as PosInterface.ICheckStockOfOrder;
                                    base.Cursor = Cursors.WaitCursor;
                                    bool isStockOfOrderValid = stockCheck.CheckStockOfOrder();
                                    base.Cursor = Cursors.Default;
                                    e.Valid = isStockOfOrderValid;
                                    if (!isStockOfOrderValid)
                                    {
                                        e.ErrorText = "没有进货单记录！";
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // availableQuantity is the available amount the entry is compared against, and
                    // enteredQuantity is the amount entered. For ordinary sales the available amount is set
                    // equal to the entry, so the shortage message below cannot fire for them.
                    int availableQuantity = 0;
                    enteredQuantity = 0;
                    // Return goods, export goods and work type 0x2b compare the entry against
                    // stock fetched per customer, goods, row and size column. The row is passed by
                    // its first and third positional cells, not by column name. A server option
                    // equal to "是" selects the Ex variant of the lookup.
                    if ((this.IsBackGoods || this.IsExportGoods) || (this.shopWorkType == ((ShopWorkType) 0x2b)))
                    {
                        if (this.dorvitecWebService.GetOptions("订单尺码量不能超过数据库中可用量（防止单据保存不了）").Trim() == "是")
                        {
                            availableQuantity = this.dorvitecModuleWebService.GetCustomerStockByGoodsEx(this.CustomerID, this.GoodsID, ((DataRowView) this._goodsColorSizeGridView.GetFocusedRow())[0].ToString(), ((DataRowView) this._goodsColorSizeGridView.GetFocusedRow())[2].ToString(), this._focusedColumn.FieldName);
                        }
                        else
                        {
                            availableQuantity = this.dorvitecModuleWebService.GetCustomerStockByGoods(this.CustomerID, this.GoodsID, ((DataRowView) this._goodsColorSizeGridView.GetFocusedRow())[0].ToString(), ((DataRowView) this._goodsColorSizeGridView.GetFocusedRow())[2].ToString(), this._focusedColumn.FieldName);
                        }
                    }
                    else if (e.Value.ToString().Trim() != "")
                    {
                        availableQuantity = Convert.ToInt32(e.Value);
                    }
                    // Both quantities stay 0 for a blank value, so a blank entry never triggers
                    // the shortage message.
                    if (e.Value.ToString().Trim() != "")
                    {
                        enteredQuantity = Convert.ToInt32(e.Value);
                    }
                    // Sums every size column in the view, hidden ones included. The new value is
                    // used for the focused column because it is not yet in the row. Example: other
                    // sizes 2 and 3 and a new entry of 4 give a total of 9. The total is written
                    // before the stock comparison, so it updates even when the warning appears.
                    int rowTotal = 0;
                    foreach (GridColumn column in this._goodsColorSizeGridView.Columns)
                    {
                        if (this.IsSizeCol(column.FieldName))
                        {
                            if (column.Equals(this._goodsColorSizeGridView.FocusedColumn))
                            {
                                rowTotal += GenericObject.ConvertToInt(e.Value);
                            }
                            else
                            {
                                rowTotal += GenericObject.ConvertToInt(this._goodsColorSizeGridView.GetFocusedRowCellValue(column));
                            }
                        }
                    }
                    this._goodsColorSizeGridView.SetFocusedRowCellValue(this._goodsColorSizeGridView.Columns.ColumnByFieldName("total"), rowTotal);
                    // A shortage only warns with the available amount appended; Valid is not set
                    // false here, so the entry is kept. Example: available 3 and entered 5 show
                    // the warning, while entered -2 does not.
                    if ((availableQuantity < enteredQuantity) && (enteredQuantity != 0))
                    {
                        GenericObject.ScreenKeyboardHide();
                        MessageBox.Show(base.GetCaption("messageCheckStock") + availableQuantity, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        GenericObject.ScreenKeyboardShow();
                    }
                    else
                    {
                        if ((this.shopWorkType == ((ShopWorkType) 7)) && (this.patternValue.Trim() != ""))
                        {
                            filename = Application.StartupPath + @"\" + @"PosInterface.dll";
                            if (File.Exists(filename))
                            {
                                Assembly assembly = Assembly.LoadFile(filename);
                                if (assembly != null)
                                {
                                    object[] args = new object[] { this.patternValue, GenericObject.ConvertToInt(e.Value) };
                                    object quantityCheckObject = assembly.CreateInstance("PosInterface.CheckQuantityOfOrder", false, BindingFlags.ExactBinding, null, args, null, null);
                                    if (quantityCheckObject != null)
                                    {
                                        PosInterface.ICheckQuantityOfOrder quantityCheck = quantityCheckObject as PosInterface.ICheckQuantityOfOrder;
                                        bool isQuantityOfOrderValid = quantityCheck.CheckQuantityOfOrder();
                                        e.Valid = isQuantityOfOrderValid;
                                        // ErrorText is set whatever the result, but it is only
                                        // shown when the plug-in returned false.
                                        e.ErrorText = "订单数量大于进货单数量！";
                                    }
                                }
                            }
                        }
                        // For work type 11 with the option set to "是", a nonzero quantity already
                        // stored for this shop, goods, color, size and size column rejects the
                        // entry.
                        if ((this.shopWorkType == ((ShopWorkType) 11)) && (this.dorvitecWebService.GetOptions("销售调换必须将调出色码数量和调入色码数量相等（True or False）") == "是"))
                        {
                            int storedQuantity = CustomerExchange.GetColorSizeQuantity(GlobalDorvitec.GlobalDorvitecObject.ShopID, this.GoodsID, colorId, sizeId, this._focusedColumn.FieldName);
                            if (storedQuantity != 0)
                            {
                                e.Valid = false;
                                e.ErrorText = "调出和调入的色码数量相加不能为0";
                            }
                        }
                    }
                }
            }
        }

        private int FindGridRow(GridView gridview, string[] fieldLookUp, object[] valueLookUp, int excludedRowHandle)
        {
            // Mismatched field and value arrays match nothing.
            if (fieldLookUp.Length != valueLookUp.Length)
            {
                return GridControl.InvalidRowHandle;
            }
            // Returns the first row index, counted from 0 up to DataRowCount, other than the
            // excluded one whose cells all equal the lookup values. Deleted rows are skipped.
            // Comparison uses object.Equals, so a value must have the same type as the cell to
            // match: the string "5" does not equal the int 5.
            for (int i = 0; i < gridview.DataRowCount; i++)
            {
                if ((i == excludedRowHandle) || (gridview.GetDataRow(i).RowState == DataRowState.Deleted))
                {
                    continue;
                }
                bool isMatch = true;
                for (int j = 0; j < fieldLookUp.Length; j++)
                {
                    object rowCellValue = gridview.GetRowCellValue(i, fieldLookUp[j]);
                    if (!rowCellValue.Equals(valueLookUp[j]))
                    {
                        isMatch = false;
                        break;
                    }
                }
                if (isMatch)
                {
                    return i;
                }
            }
            return GridControl.InvalidRowHandle;
        }

        private string GetGoodsColorName(string colorId)
        {
            // Linear search over the array filled by SetGoodsColorEditor, which must have run
            // first.
            foreach (GoodsColor color in this.goodsColorArray)
            {
                if (color.ColorId == colorId)
                {
                    return color.ColorName;
                }
            }
            return "不存在";
        }

        private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName.StartsWith("SizeValue#"))
            {
                // Once a size value is committed, IsNegative rewrites it in the focused row the
                // same way TableToDisplay does. The footer sums are then refreshed.
                if (this.isNegative)
                {
                    DataRow dataRow = this._goodsColorSizeGridView.GetDataRow(this._goodsColorSizeGridView.FocusedRowHandle);
                    dataRow[e.Column.FieldName] = "-" + Math.Abs(GenericObject.ConvertToInt(e.Value));
                }
                this._goodsColorSizeGridView.UpdateTotalSummary();
            }
        }

        /// <summary>
        /// int.MinValue (no row) is ignored. The new-item row (GridControl.NewItemRowHandle) has no data row, so its
        /// TotalCount is taken as 0 instead of being read.
        /// </summary>
        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle != GridControl.InvalidRowHandle)
            {
                this._editingRowHandle = e.FocusedRowHandle;
                this._focusedColumn = this._goodsColorSizeGridView.FocusedColumn;
                // This cached row is the one the Delete key removes in gridView_KeyDown.
                this._focusedDataRow = this._goodsColorSizeGridView.GetDataRow(this._editingRowHandle);
                if (e.FocusedRowHandle == GridControl.NewItemRowHandle)
                {
                    this._focusedRowTotalCount = 0;
                }
                else if (this._goodsColorSizeGridView.Columns.Count > 0)
                {
                    this._focusedRowTotalCount = Convert.ToInt32(this._focusedDataRow["TotalCount"]);
                }
            }
        }

        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            // The three key checks are independent. Only view state 2 can add rows, and only from
            // the last row or an empty grid.
            if (this.viewState == 2)
            {
                if (e.KeyCode == Keys.Down)
                {
                    if ((this._editingRowHandle == (this._goodsColorSizeGridView.RowCount - 1)) || (this._goodsColorSizeGridView.RowCount == 0))
                    {
                        // The new row gets the dialog's DetailId and the next counter value. For
                        // example, a counter at 4 gives TotalCount 5. ColorId is set empty and
                        // ColorName to "-", and every size cell starts at 0, so the totals and the
                        // color and size checks see defined values.
                        this._goodsColorSizeGridView.AddNewRow();
                        this.detailIdCount++;
                        this._editingRowHandle = this._goodsColorSizeGridView.FocusedRowHandle;
                        DataRow dataRow = this._goodsColorSizeGridView.GetDataRow(this._editingRowHandle);
                        dataRow["DetailId"] = this.detailId;
                        dataRow["TotalCount"] = this.detailIdCount;
                        dataRow["ColorId"] = "";
                        dataRow["ColorName"] = "-";
                        foreach (GridColumn column in this._goodsColorSizeGridView.Columns)
                        {
                            if (column.FieldName.StartsWith("SizeValue#"))
                            {
                                dataRow[column.FieldName] = 0;
                            }
                        }
                    }
                }
            }
            if ((this.viewState > 0) && (e.KeyCode == Keys.Delete))
            {
                if (MessageBox.Show(base.GetCaption("error0016"),
                    base.GetCaption("messageConfirmTitle"), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Deletes the row cached by gridView_FocusedRowChanged. Reassigning
                    // TableToDisplay then reruns the total calculation and rebinds the grid.
                    this._focusedDataRow.Delete();
                    this._goodsColorSizeGridView.RefreshData();
                    this.TableToDisplay = (DataTable)this._goodsColorSizeGrid.DataSource;
                }
                else
                {
                    // Declining the confirmation ends key handling here.
                    return;
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                // Return on the last row's "total" cell moves to the OK button; anywhere else it
                // acts as Tab, stepping through the cells.
                if ((this._goodsColorSizeGridView.FocusedRowHandle == (this._goodsColorSizeGridView.RowCount - 1)) &&
                    (this._goodsColorSizeGridView.FocusedColumn.FieldName == "total"))
                {
                    this.dorvitecButtonOK.Focus();
                }
                else
                {
                    SendKeys.Send("{TAB}");
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and event wiring for the grid, buttons and keyboard link. Both buttons carry
        /// DialogResult.Cancel, and the click handlers decide the outcome.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGoodsColor));
            this._goodsColorSizeGrid = new Dorvitec.Windows.DataGridViewDorvitec();
            this._goodsColorSizeGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.dorvitecButtonOK = new Dorvitec.Windows.ButtonDorvitec();
            this.dorvitecButtonCancel = new Dorvitec.Windows.ButtonDorvitec();
            this.linkLabelInput = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this._goodsColorSizeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._goodsColorSizeGridView)).BeginInit();
            base.SuspendLayout();
            // _goodsColorSizeGrid
            this._goodsColorSizeGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._goodsColorSizeGrid.EmbeddedNavigator.Name = "";
            this._goodsColorSizeGrid.Location = new System.Drawing.Point(0, 0);
            this._goodsColorSizeGrid.MainView = this._goodsColorSizeGridView;
            this._goodsColorSizeGrid.Name = "_goodsColorSizeGrid";
            this._goodsColorSizeGrid.Size = new System.Drawing.Size(749, 343);
            this._goodsColorSizeGrid.TabIndex = 0;
            this._goodsColorSizeGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._goodsColorSizeGridView});
            // _goodsColorSizeGridView
            this._goodsColorSizeGridView.GridControl = this._goodsColorSizeGrid;
            this._goodsColorSizeGridView.Name = "_goodsColorSizeGridView";
            this._goodsColorSizeGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this._goodsColorSizeGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.DetailControl_ValidatingEditor);
            this._goodsColorSizeGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this._goodsColorSizeGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            this._goodsColorSizeGridView.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.Detail_ValidateEditor);
            this._goodsColorSizeGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView_KeyDown);
            this._goodsColorSizeGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.Detail_TextBarcode_DisplayText);
            this._goodsColorSizeGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this._goodsColorSizeGridView.ShownEditor += new System.EventHandler(this.colorSizeView_ShowEditor);
            // imageList
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "dorvitecButton2.Button.BackgroundImage.bmp");
            this.imageList.Images.SetKeyName(1, "dorvitecButtonAdd.Button.BackgroundImage.bmp");
            this.imageList.Images.SetKeyName(2, "dorvitecButtonDelete.Button.BackgroundImage.bmp");
            // dorvitecButtonOK
            this.dorvitecButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dorvitecButtonOK.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dorvitecButtonOK.Appearance.Options.UseForeColor = true;
            this.dorvitecButtonOK.ButtonName = "";
            this.dorvitecButtonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.dorvitecButtonOK.ImageIndex = 0;
            this.dorvitecButtonOK.ImageList = this.imageList;
            this.dorvitecButtonOK.Location = new System.Drawing.Point(532, 353);
            this.dorvitecButtonOK.Name = "dorvitecButtonOK";
            this.dorvitecButtonOK.Size = new System.Drawing.Size(90, 30);
            this.dorvitecButtonOK.TabIndex = 3;
            this.dorvitecButtonOK.Tag = "";
            this.dorvitecButtonOK.Text = "确认";
            this.dorvitecButtonOK.Click += new System.EventHandler(this.btnOK_Click);
            // dorvitecButtonCancel
            this.dorvitecButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dorvitecButtonCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dorvitecButtonCancel.Appearance.Options.UseForeColor = true;
            this.dorvitecButtonCancel.ButtonName = "";
            this.dorvitecButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.dorvitecButtonCancel.ImageIndex = 2;
            this.dorvitecButtonCancel.ImageList = this.imageList;
            this.dorvitecButtonCancel.Location = new System.Drawing.Point(638, 353);
            this.dorvitecButtonCancel.Name = "dorvitecButtonCancel";
            this.dorvitecButtonCancel.Size = new System.Drawing.Size(90, 30);
            this.dorvitecButtonCancel.TabIndex = 4;
            this.dorvitecButtonCancel.Tag = "";
            this.dorvitecButtonCancel.Text = "删除";
            this.dorvitecButtonCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // linkLabelInput
            this.linkLabelInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelInput.AutoSize = true;
            this.linkLabelInput.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.linkLabelInput.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.linkLabelInput.Location = new System.Drawing.Point(392, 361);
            this.linkLabelInput.Name = "labelInput";
            this.linkLabelInput.Size = new System.Drawing.Size(55, 14);
            this.linkLabelInput.TabIndex = 36;
            this.linkLabelInput.TabStop = true;
            this.linkLabelInput.Text = "软键盘(F9)";
            this.linkLabelInput.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelInput_LinkClicked);
            this.linkLabelInput.MouseMove += new System.Windows.Forms.MouseEventHandler(this.linkLabelInput_MouseMove);
            // FormGoodsColor
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(749, 391);
            this.Controls.Add(this.linkLabelInput);
            this.Controls.Add(this.dorvitecButtonCancel);
            this.Controls.Add(this.dorvitecButtonOK);
            this.Controls.Add(this._goodsColorSizeGrid);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGoodsColor";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.Detail_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Detail_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this._goodsColorSizeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._goodsColorSizeGridView)).EndInit();
            base.ResumeLayout(false);
            this.PerformLayout();

        }

        private void Detail_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 acts as OK. Focus moves to the OK button first, taking it out of the grid before
            // the OK logic runs.
            if (e.KeyCode == Keys.F2)
            {
                this.dorvitecButtonOK.Focus();
                this.btnOK_Click(null, null);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // This button is labelled with the delete caption. When modal it ends the dialog with
            // Cancel; otherwise the form only hides and keeps its grid.
            if (this.isModal)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                base.Hide();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // ShowDialog callers receive OK; otherwise the form hides and can be shown again with
            // its state intact.
            if (this.isModal)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                base.Hide();
            }
        }

        public void SetGoodsColorEditor(GoodsColor[] goodsColorList)
        {
            // Copies the colors into the array that GetGoodsColorName searches, and refills the
            // color combo with one item per color: the id, a separator, then the name.
            this.goodsColorArray = new GoodsColor[goodsColorList.Length];
            int index = 0;
            this.repositoryItemComboBoxColor.Items.Clear();
            foreach (GoodsColor color in goodsColorList)
            {
                this.goodsColorArray[index++] = color;
                this.repositoryItemComboBoxColor.Items.Add(color.ColorId + "　" + color.ColorName);
            }
        }

        public void SetGoodsFilter(string filter)
        {
            // Applies the filter string to the view; rows that do not match are hidden, not
            // removed.
            this._goodsColorSizeGridView.ActiveFilterString = filter;
        }

        public void SetGoodsLongEditor(string[] goodsLongList)
        {
            // Keeps the caller's array itself as the allowed SizeId set and lists the same values
            // in the size combo.
            this.goodsLongArray = goodsLongList;
            this.repositoryItemComboBoxLong.Items.Clear();
            for (int i = 0; i < goodsLongList.Length; i++)
            {
                this.repositoryItemComboBoxLong.Items.Add(goodsLongList[i]);
            }
        }

        public void SetGoodsSizeHeader(string[] goodsSizeList, int maxSizeCount)
        {
            // Columns "SizeValue#1" up to "SizeValue#" plus maxSizeCount must exist. The first
            // ones, one per size name, are shown from position 3 with those names as captions, and
            // the rest are hidden. Example: 3 names with a maxSizeCount of 5 show #1 to #3 at
            // positions 3 to 5 and hide #4 and #5.
            for (int i = 1; i <= maxSizeCount; i++)
            {
                if (i <= goodsSizeList.Length)
                {
                    this._goodsColorSizeGridView.Columns["SizeValue#" + i.ToString()].VisibleIndex = i + 2;
                    this._goodsColorSizeGridView.Columns["SizeValue#" + i.ToString()].Caption = goodsSizeList[i - 1];
                }
                else
                {
                    this._goodsColorSizeGridView.Columns["SizeValue#" + i.ToString()].VisibleIndex = -1;
                }
            }
            this.maxSizeCount = goodsSizeList.Length;
            // Each shown size column gets a footer sum, numeric formatting and its own masked text
            // editor.
            for (int j = 1; j <= this.maxSizeCount; j++)
            {
                this._goodsColorSizeGridView.Columns["SizeValue#" + j.ToString()].SummaryItem.FieldName = "SizeValue#" + j.ToString();
                this._goodsColorSizeGridView.Columns["SizeValue#" + j.ToString()].SummaryItem.SummaryType = SummaryItemType.Sum;
                this._goodsColorSizeGridView.Columns["SizeValue#" + j.ToString()].DisplayFormat.FormatType = FormatType.Numeric;
                RepositoryItemTextEdit edit = new RepositoryItemTextEdit();
                this._goodsColorSizeGridView.Columns["SizeValue#" + j.ToString()].ColumnEdit = edit;
                edit.Mask.MaskType = MaskType.RegEx;
                // Where the current work type lacks its module right, the mask allows only one to
                // six digits, so quantities cannot be negative. The final branch allows an
                // optional leading minus followed by digits with no length limit; validation's
                // six-character check bounds that case.
                if (((this.shopWorkType == ((ShopWorkType) 0)) || (this.shopWorkType == ((ShopWorkType) 1))) && !RightAddList.IsHaveModuleRightStatic("电脑小票录入：录入色码"))
                {
                    edit.Mask.EditMask = "\\d{1,6}";
                }
                else if ((this.shopWorkType == ((ShopWorkType) 2)) && !RightAddList.IsHaveModuleRightStatic("电脑小票查询：修改色码"))
                {
                    edit.Mask.EditMask = "\\d{1,6}";
                }
                else if (((this.shopWorkType == ((ShopWorkType) 4)) || (this.shopWorkType == ((ShopWorkType) 5))) && !RightAddList.IsHaveModuleRightStatic("电脑小票录入-类型柜台：录入色码"))
                {
                    edit.Mask.EditMask = "\\d{1,6}";
                }
                else if ((this.shopWorkType == ((ShopWorkType) 3)) && !RightAddList.IsHaveModuleRightStatic("电脑小票录入-订货-类型柜台：录入色码"))
                {
                    edit.Mask.EditMask = "\\d{1,6}";
                }
                else if ((this.shopWorkType == ((ShopWorkType) 6)) && !RightAddList.IsHaveModuleRightStatic("电脑小票录入-类型退货：录入色码"))
                {
                    edit.Mask.EditMask = "\\d{1,6}";
                }
                else if ((this.shopWorkType == ((ShopWorkType) 11)) && !RightAddList.IsHaveModuleRightStatic("电脑小票录入-调换折扣货品：录入色码"))
                {
                    edit.Mask.EditMask = "\\d{1,6}";
                }
                else if ((this.shopWorkType == ((ShopWorkType) 0x2b)) && !RightAddList.IsHaveModuleRightStatic("网购进度：修改色码"))
                {
                    edit.Mask.EditMask = "\\d{1,6}";
                }
                else
                {
                    edit.Mask.EditMask = "^(\\-?|[0-9])[0-9]*$";
                }
            }
            this._goodsColorSizeGridView.OptionsView.ColumnAutoWidth = false;
        }

        public void SetGridState()
        {
            // These settings apply in every view state: the bookkeeping columns are hidden,
            // ColorName is derived, and the footer sums "total".
            this._goodsColorSizeGridView.Columns["TotalCount"].VisibleIndex = -1;
            this._goodsColorSizeGridView.Columns["DetailId"].VisibleIndex = -1;
            this._goodsColorSizeGridView.Columns["ColorName"].OptionsColumn.AllowEdit = false;
            this._goodsColorSizeGridView.OptionsCustomization.AllowFilter = false;
            this._goodsColorSizeGridView.OptionsCustomization.AllowGroup = false;
            this._goodsColorSizeGridView.OptionsNavigation.AutoFocusNewRow = true;
            this._goodsColorSizeGridView.OptionsView.ColumnAutoWidth = false;
            this._goodsColorSizeGridView.OptionsView.ShowGroupPanel = false;
            this._goodsColorSizeGridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this._goodsColorSizeGridView.HorzScrollVisibility = ScrollVisibility.Auto;
            this._goodsColorSizeGridView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this._goodsColorSizeGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._goodsColorSizeGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this._goodsColorSizeGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            this._goodsColorSizeGridView.OptionsView.ShowFooter = true;
            this._goodsColorSizeGridView.Columns["total"].SummaryItem.FieldName = "total";
            this._goodsColorSizeGridView.Columns["total"].SummaryItem.SummaryType = SummaryItemType.Sum;
            // Other viewState values leave editability as it already was.
            switch (this.viewState)
            {
                case 0:
                    this._goodsColorSizeGridView.OptionsBehavior.Editable = false;
                    this._goodsColorSizeGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
                    this._goodsColorSizeGridView.Columns["ColorId"].OptionsColumn.AllowEdit = false;
                    this._goodsColorSizeGridView.Columns["SizeId"].OptionsColumn.AllowEdit = false;
                    this._goodsColorSizeGridView.Columns["ColorId"].ColumnEdit = null;
                    this._goodsColorSizeGridView.Columns["SizeId"].ColumnEdit = null;
                    break;

                case 1:
                    this._goodsColorSizeGridView.Columns["ColorId"].OptionsColumn.AllowEdit = false;
                    this._goodsColorSizeGridView.Columns["SizeId"].OptionsColumn.AllowEdit = false;
                    this._goodsColorSizeGridView.Columns["ColorId"].ColumnEdit = null;
                    this._goodsColorSizeGridView.Columns["SizeId"].ColumnEdit = null;
                    this._goodsColorSizeGridView.OptionsBehavior.Editable = true;
                    break;

                case 2:
                    this._goodsColorSizeGridView.Columns["ColorId"].OptionsColumn.AllowEdit = true;
                    this._goodsColorSizeGridView.Columns["SizeId"].OptionsColumn.AllowEdit = true;
                    // Only view state 2 attaches the combos created in InitializeControl, so
                    // colors and sizes are picked from the lists loaded earlier.
                    this._goodsColorSizeGridView.Columns["ColorId"].ColumnEdit = this.repositoryItemComboBoxColor;
                    this._goodsColorSizeGridView.Columns["SizeId"].ColumnEdit = this.repositoryItemComboBoxLong;
                    this._goodsColorSizeGridView.OptionsBehavior.Editable = true;
                    break;
            }
        }

        private void linkLabelInput_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The keyboard is created lazily and reused until it is disposed. It targets the
            // control that was active when the pointer last moved over the link, captured before
            // the click can move focus.
            if (this._screenKeyboard == null || this._screenKeyboard.IsDisposed)
            {
                this._screenKeyboard = new ScreenKeyboard.ScreenKeyboard(this, this.controlFocus);
            }
            this._screenKeyboard.TopMost = true;
            this._screenKeyboard.Show();
        }

        private void linkLabelInput_MouseMove(object sender, MouseEventArgs e)
        {
            this.controlFocus = base.ActiveControl;
        }

        private void colorSizeView_ShowEditor(object sender, EventArgs e)
        {
            // Opening an editor on a zero size cell clears it, so the user types into an empty
            // box; ValidatingEditor turns a blank back into "0".
            if (this.IsSizeCol(this._goodsColorSizeGridView.FocusedColumn.FieldName))
            {
                if (GenericObject.ConvertToInt(this._goodsColorSizeGridView.FocusedValue) == 0)
                {
                    this._goodsColorSizeGridView.SetFocusedValue(System.DBNull.Value);
                }
            }
        }
    }
}
