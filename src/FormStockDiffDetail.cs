/*
 * Shows a stock count difference table that the caller passes in. The constructor builds the
 * controls and binds the first table of the given DataSet to the grid. It then relabels, hides and
 * sizes the grid's columns. The close button dismisses the dialog, and so does Esc, since that
 * button is also the form's CancelButton.
 */
using System;
using System.Windows.Forms;
using Regent.Generic;
using Regent.Windows;
using System.Data;

namespace Dorvitec.PosOne
{
    public class FormStockDiffDetail : FormDialogRegent
    {
        private ButtonRegent buttonRegentClose;
        private System.ComponentModel.IContainer components = null;
        private Regent.Report.Component.GridControlEx gridControlEx1;
        /// <summary>
        /// Not created in InitializeComponent; the constructor assigns it from the grid control
        /// once the data is bound.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private ButtonRegent buttonRegent;

        WebServiceRegentGeneric rpt = new WebServiceRegentGeneric();
        
        //构造函数
        public FormStockDiffDetail(DataSet dsSource)
            : base()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the grid and sets this property to
            // a caption text; this points it at the GoodsNo field of the bound table instead.
            this.gridControlEx1.GoodsNoFieldName = "GoodsNo";

            gridControlEx1.DataSource = dsSource.Tables[0];
            // Read after DataSource is set, so the view already holds one column per field of the
            // table.
            gridView1 = gridControlEx1.GridView;//获取gridview
            // Columns are looked up by field name, so the bound table has to contain GoodsNo,
            // ItemCount, ItemWeight, DiffWeight, DiffCost and StockDetailId.
            this.gridView1.Columns["GoodsNo"].Caption = "商品编号";
            this.gridView1.Columns["ItemCount"].Caption = "原始数量";
            this.gridView1.Columns["ItemWeight"].Caption = "实际数量";
            this.gridView1.Columns["DiffWeight"].Caption = "差异数量";
            this.gridView1.Columns["DiffCost"].Caption = "差异成本";
            gridView1.Columns["StockDetailId"].Visible = false;
            gridView1.BestFitColumns();
            this.gridControlEx1.GridView.OptionsView.ShowGroupPanel = false;
        }

        private void buttonRegentClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FormContractLossReportExport_Load(object sender, EventArgs e)
        {
        }

        private void buttonRegent_Click(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// 窗口控件初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlEx1 = new Regent.Report.Component.GridControlEx();
            this.buttonRegentClose = new Regent.Windows.ButtonRegent();
            this.buttonRegent = new Regent.Windows.ButtonRegent();
            this.SuspendLayout();
            // 
            // gridControlEx1
            // 
            this.gridControlEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlEx1.ClearZero = true;
            this.gridControlEx1.DataSource = null;
            this.gridControlEx1.ExceptClearZeroColumns = "";
            this.gridControlEx1.ExceptGroupSummaryColumns = "";
            this.gridControlEx1.GoodsNo = "";
            this.gridControlEx1.GoodsNoFieldName = "商品编号";
            this.gridControlEx1.GoodsTable = "";
            this.gridControlEx1.HeaderGroupSeparation = '$';
            this.gridControlEx1.Location = new System.Drawing.Point(0, 0);
            this.gridControlEx1.Name = "gridControlEx1";
            this.gridControlEx1.NeedHeaderGroup = true;
            this.gridControlEx1.NeedSummary = true;
            this.gridControlEx1.Size = new System.Drawing.Size(856, 379);
            this.gridControlEx1.SizeCount = 0;
            this.gridControlEx1.SizeList = null;
            this.gridControlEx1.TabIndex = 65;
            // 
            // buttonRegentClose
            // 
            this.buttonRegentClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRegentClose.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonRegentClose.Appearance.Options.UseForeColor = true;
            this.buttonRegentClose.ButtonName = "";
            this.buttonRegentClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonRegentClose.Image = global::Dorvitec.PosOne.Properties.Resources.qx;
            this.buttonRegentClose.Location = new System.Drawing.Point(758, 400);
            this.buttonRegentClose.Name = "buttonRegentClose";
            this.buttonRegentClose.Size = new System.Drawing.Size(98, 36);
            this.buttonRegentClose.TabIndex = 2;
            this.buttonRegentClose.Text = "关闭(&X)";
            this.buttonRegentClose.Click += new System.EventHandler(this.buttonRegentClose_Click);
            // 
            // buttonRegent
            // 
            this.buttonRegent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRegent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonRegent.Appearance.Options.UseForeColor = true;
            this.buttonRegent.ButtonName = "";
            this.buttonRegent.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonRegent.Image = global::Dorvitec.PosOne.Properties.Resources.qr;
            this.buttonRegent.Location = new System.Drawing.Point(645, 400);
            this.buttonRegent.Name = "buttonRegent";
            this.buttonRegent.Size = new System.Drawing.Size(98, 36);
            this.buttonRegent.TabIndex = 66;
            this.buttonRegent.Text = "导出(&Q)";
            this.buttonRegent.Click += new System.EventHandler(this.buttonRegent_Click);
            // 
            // FormStockDiffDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.buttonRegentClose;
            this.ClientSize = new System.Drawing.Size(859, 443);
            this.Controls.Add(this.buttonRegent);
            this.Controls.Add(this.gridControlEx1);
            this.Controls.Add(this.buttonRegentClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormStockDiffDetail";
            this.Text = "盘点差异列表";
            this.Load += new System.EventHandler(this.FormContractLossReportExport_Load);
            this.ResumeLayout(false);
        }
    }
}
