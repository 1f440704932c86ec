/*
 * Shows a dialog listing the sale's detail lines that have an entry in tblPosIntegralExchange and
 * lets the user tick lines to redeem with points. On load it builds a grid table from
 * tblPosSalesDetail and stores each row's position in that table. Each tick adds the line's
 * quantity times its highest CreditRatio to a running points total, and each untick subtracts it.
 * On OK the selection is checked against the single-choice flag, the points given to the
 * constructor and an optional share limit. It then reprices the chosen detail rows in place and
 * returns OK.
 */
namespace Dorvitec.PosOne
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Regent.Common;
    using Regent.Generic;
    using Regent.Windows;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class SelectExchangeGoods : FormDialogRegent
    {
        private GridControl dataGridGoods;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private IContainer components;
        private DataSet dsSource;
        /// <summary>
        /// Running points cost of the ticked rows. It starts at 0 and only the cell-change handler
        /// alters it; callers read it through ExchangeIntegral.
        /// </summary>
        private decimal exchangeIntegral;
        private GridView gridViewGoods;
        private GridView gridViewSource;
        private bool isJudge;
        private bool isSingle;
        /// <summary>
        /// Highest allowed fraction of the sale's total RealPay that the ticked rows may make up,
        /// used only when isJudge is set.
        /// </summary>
        private decimal perExchange;
        private decimal storeIntegral;

        public SelectExchangeGoods(DataSet dsSource, decimal vipIntegral)
        {
            this.InitializeComponent();
            this.dsSource = dsSource;
            this.storeIntegral = vipIntegral;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataTable dataSource = this.dataGridGoods.DataSource as DataTable;
            // The rows to exchange; an empty result means nothing was ticked and the dialog just
            // closes.
            DataRow[] selectedRows = dataSource.Select("IsSelected = true");
            if (selectedRows.Length > 0)
            {
                // When only one line may be chosen, more than one ticked row is refused with a
                // message and the dialog stays open.
                if (this.isSingle && (GenericObject.ConvertToInt(dataSource.Compute("count(IsSelected)", "IsSelected = true")) > 1))
                {
                    Regent.Common.Utility.ShowMessage(base.GetCaption("OnlyCheckSingle"), base.GetCaption("osi"));
                }
                else if (this.exchangeIntegral > this.storeIntegral)
                {
                    // The accumulated cost is above the points passed in, so the exchange is
                    // refused and nothing is changed.
                    Regent.Common.Utility.ShowMessage(base.GetCaption("IntegralNotEnough"), base.GetCaption("osi"));
                }
                else
                {
                    if (this.isJudge)
                    {
                        decimal saleRealPayTotal = GenericObject.ConvertToDecimal(this.dsSource.Tables["tblPosSalesDetail"].Compute("sum(RealPay)", ""));
                        decimal selectedRealPayTotal = GenericObject.ConvertToDecimal(dataSource.Compute("sum(RealPay)", "IsSelected = true"));
                        decimal selectedShare = 0M;
                        // A zero sale total leaves the share at 0, so the share check always
                        // passes in that case.
                        if (saleRealPayTotal != 0M)
                        {
                            selectedShare = selectedRealPayTotal / saleRealPayTotal;
                        }
                        // Example: a sale total of 200 with 80 ticked gives a share of 0.4; with
                        // PerExchange 0.3 this is refused, while with 0.5 it passes.
                        if (selectedShare > this.perExchange)
                        {
                            Regent.Common.Utility.ShowMessage(base.GetCaption("IntegralExchangeOverflow"), base.GetCaption("osi"));
                            return;
                        }
                    }
                    foreach (DataRow selectedRow in selectedRows)
                    {
                        // Index is the row's position in tblPosSalesDetail at load time, so the
                        // detail rows must not be reordered or removed while the dialog is open.
                        int detailIndex = GenericObject.ConvertToInt(selectedRow["Index"]);
                        DataRow detailRow = this.dsSource.Tables["tblPosSalesDetail"].Rows[detailIndex];
                        // The line's paid price becomes the discount-rounded CreditRatio, and
                        // SalesMoney and BasicMoney are set to match it.
                        detailRow["RealPay"] = Utility.GetDiscountPriceByOptions(GenericObject.ConvertToDecimal(selectedRow["CreditRatio"]));
                        detailRow["SalesMoney"] = detailRow["RealPay"];
                        decimal unitCoefficient = GenericObject.ConvertToDecimal(detailRow["UnitCoefficientTxt"]);
                        // Discount is RealPay divided by UnitCoefficientTxt, or 0 when the
                        // coefficient is 0, which avoids a division by zero.
                        detailRow["Discount"] = Utility.GetDiscountDigitByOptions((unitCoefficient == 0M) ? 0M : (GenericObject.ConvertToDecimal(detailRow["RealPay"]) / unitCoefficient));
                        // Option on the detail row holds the line amount: quantity times the new
                        // RealPay, for example 2 × 15 = 30.
                        detailRow["Option"] = GenericObject.ConvertToInt(detailRow["AssistQuantity"]) * GenericObject.ConvertToDecimal(detailRow["RealPay"]);
                        detailRow["BalanceMoney"] = Utility.GetDpDiscount(detailRow["RealPay"], detailRow["DpRate"]);
                        detailRow["BasicMoney"] = detailRow["RealPay"];
                    }
                    // Setting DialogResult on a modal form closes it; the caller can then read
                    // ExchangeIntegral.
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            else
            {
                // Closing a modal form without a result reports Cancel, so the caller sees the
                // same outcome as the Cancel button.
                base.Close();
            }
        }

        /// <summary>
        /// Keeps exchangeIntegral in step with the ticks. IsSelected is the only editable column,
        /// so e.Value is the new tick state.
        /// </summary>
        private void gridViewGoods_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (this.gridViewGoods.RowCount > 0)
            {
                bool isSelected = GenericObject.ConvertToBoolean(e.Value);
                string goodsCode = GenericObject.ConvertToString(this.gridViewGoods.GetRowCellValue(e.RowHandle, "IntegralTxt")).Trim();
                // The goods code is quoted for the filter with single quotes doubled. If several
                // exchange rows share the code, the largest CreditRatio is used.
                decimal maxCreditRatio = GenericObject.ConvertToDecimal(this.dsSource.Tables["tblPosIntegralExchange"].Compute("max(CreditRatio)", string.Format("ExchangeGoodsCode = '{0}'", goodsCode.Replace("'", "''"))));
                // Example: quantity 2 and a maximum CreditRatio of 150 add 300 points when ticked
                // and remove 300 when unticked.
                decimal rowIntegral = GenericObject.ConvertToInt(this.gridViewGoods.GetRowCellValue(e.RowHandle, "AssistQuantity")) * maxCreditRatio;
                if (isSelected)
                {
                    this.exchangeIntegral += rowIntegral;
                }
                else
                {
                    this.exchangeIntegral -= rowIntegral;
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
        /// Builds the grid's table with one row for each sales detail line whose goods code has a
        /// matching exchange row; other lines are left out.
        /// </summary>
        private DataTable GetSourceData()
        {
            DataTable table = new DataTable();
            table.Columns.Add("IsSelected", typeof(bool)).DefaultValue = false;
            table.Columns.Add("IntegralTxt", typeof(string));
            table.Columns.Add("GoodsTxt", typeof(string));
            table.Columns.Add("AssistQuantity", typeof(int));
            table.Columns.Add("RealPay", typeof(decimal));
            // Computed unit price. It is hidden in the grid and is not the detail row's Option,
            // which btnOK_Click sets to a line total.
            table.Columns.Add("Option", typeof(decimal)).Expression = "RealPay/AssistQuantity";
            table.Columns.Add("Index", typeof(int));
            table.Columns.Add("CreditRatio", typeof(decimal));
            DataTable salesDetail = this.dsSource.Tables["tblPosSalesDetail"];
            for (int i = 0; i < salesDetail.Rows.Count; i++)
            {
                DataRow detailRow = salesDetail.Rows[i];
                string goodsCode = GenericObject.ConvertToString(detailRow["GoodsCode"]).Trim();
                DataRow exchangeRow = GenericObject.GetDataRowByDataTableSelect(this.dsSource.Tables["tblPosIntegralExchange"], "ExchangeGoodsCode = '" + goodsCode.Replace("'", "''") + "'");
                if (exchangeRow != null)
                {
                    DataRow gridRow = table.NewRow();
                    gridRow["GoodsTxt"] = detailRow["GoodsTxt"];
                    gridRow["IntegralTxt"] = detailRow["GoodsCode"];
                    gridRow["RealPay"] = detailRow["RealPay"];
                    gridRow["AssistQuantity"] = detailRow["AssistQuantity"];
                    gridRow["CreditRatio"] = exchangeRow["CreditRatio"];
                    // Saves the detail row position so btnOK_Click can write back to the right
                    // sales line.
                    gridRow["Index"] = i;
                    table.Rows.Add(gridRow);
                }
            }
            return table;
        }

        /// <summary>
        /// Creates the grid, its two views and both buttons, and wires the cell-change, click and
        /// load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridGoods = new GridControl();
            this.gridViewGoods = new GridView();
            this.gridViewSource = new GridView();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.dataGridGoods.BeginInit();
            this.gridViewGoods.BeginInit();
            this.gridViewSource.BeginInit();
            base.SuspendLayout();
            this.dataGridGoods.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridGoods.EmbeddedNavigator.Name = "";
            this.dataGridGoods.Location = new Point(12, 12);
            this.dataGridGoods.MainView = this.gridViewGoods;
            this.dataGridGoods.Name = "dataGridGoods";
            this.dataGridGoods.Size = new Size(0x197, 260);
            this.dataGridGoods.TabIndex = 0;
            this.dataGridGoods.ViewCollection.AddRange(new BaseView[] { this.gridViewGoods, this.gridViewSource });
            this.gridViewGoods.GridControl = this.dataGridGoods;
            this.gridViewGoods.Name = "gridViewGoods";
            this.gridViewGoods.OptionsCustomization.AllowFilter = false;
            this.gridViewGoods.OptionsView.ShowGroupPanel = false;
            this.gridViewGoods.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewGoods_CellValueChanging);
            this.gridViewSource.GridControl = this.dataGridGoods;
            this.gridViewSource.Name = "gridViewSource";
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(0x107, 0x120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(0x158, 0x120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1af, 0x143);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.dataGridGoods);
            base.LookAndFeel.UseDefaultLookAndFeel = false;
            base.Name = "SelectExchangeGoods";
            this.Text = "兑换选择界面";
            base.Load += new EventHandler(this.SelectExchangeGoods_Load);
            this.dataGridGoods.EndInit();
            this.gridViewGoods.EndInit();
            this.gridViewSource.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Loads localized captions and binds the grid once the form is shown.
        /// </summary>
        private void SelectExchangeGoods_Load(object sender, EventArgs e)
        {
            base.LoadCaptionsProperty("SelectExchangeGoods");
            this.Text = base.GetCaption("osi");
            this.btnOK.Text = base.GetCaption("Defined");
            this.btnCancel.Text = base.GetCaption("Cancel");
            // If no data set was given, the grid gets no data source.
            if (this.dsSource != null)
            {
                this.dataGridGoods.DataSource = this.GetSourceData();
                // Hides internal columns and locks the text and quantity columns, so only the tick
                // column can be edited.
                this.gridViewGoods.Columns["RealPay"].Visible = false;
                this.gridViewGoods.Columns["Option"].Visible = false;
                this.gridViewGoods.Columns["Index"].Visible = false;
                this.gridViewGoods.Columns["CreditRatio"].Visible = false;
                this.gridViewGoods.Columns["GoodsTxt"].OptionsColumn.AllowEdit = false;
                this.gridViewGoods.Columns["IntegralTxt"].OptionsColumn.AllowEdit = false;
                this.gridViewGoods.Columns["AssistQuantity"].OptionsColumn.AllowEdit = false;
                this.gridViewGoods.Columns["GoodsTxt"].Caption = base.GetCaption("GoodsTxt");
                this.gridViewGoods.Columns["IntegralTxt"].Caption = base.GetCaption("IntegralTxt");
                this.gridViewGoods.Columns["AssistQuantity"].Caption = base.GetCaption("AssistQuantity");
                this.gridViewGoods.Columns["IsSelected"].Caption = base.GetCaption("Selected");
            }
        }

        /// <summary>
        /// Turns on the RealPay share check against PerExchange on OK.
        /// </summary>
        public bool IsJudgePer
        {
            set
            {
                this.isJudge = value;
            }
        }

        /// <summary>
        /// When true, OK accepts at most one ticked row.
        /// </summary>
        public bool IsSingle
        {
            set
            {
                this.isSingle = value;
            }
        }

        /// <summary>
        /// Share limit used with IsJudgePer; set it before the user presses OK.
        /// </summary>
        public decimal PerExchange
        {
            set
            {
                this.perExchange = value;
            }
        }

        /// <summary>
        /// Points cost of the current selection, read after the dialog returns.
        /// </summary>
        public decimal ExchangeIntegral
        {
            get
            {
                return this.exchangeIntegral;
            }
        }
    }
}
