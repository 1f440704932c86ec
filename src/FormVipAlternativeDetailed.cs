/*
 * Shows the vouchers held by one member card in a maximized grid. The constructor keeps the card
 * number. When the form loads, that number goes to CustomerVip.FindTokenCoilByVip and the returned
 * table is bound to the grid. ShowCoilType then walks the columns the binding produced, captions
 * the known fields and hides all others. The view's OptionsBehavior.Editable is false, so the grid
 * only displays the data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Regent.Generic;
using Regent.Windows;
using Torvoza.Fgs.Agent;
using Torvoza.Vip.Agent;
using CustomerVip = Torvoza.Fgs.Agent.CustomerVip;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 窗口FormVipAlternativeDetailed 代金券明细
    /// </summary>
    public class FormVipAlternativeDetailed : FormDialogRegent
    {
        /// <summary>
        /// Set once in the constructor and read on Load as the lookup key for the voucher query.
        /// </summary>
        private string vipcardno;
        WebServiceRegentModule rpt = new WebServiceRegentModule();
        private System.ComponentModel.IContainer components = null;
        private DataGridViewRegent dataGridViewRegent;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private ButtonRegent buttonRegentClose;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="vip">会员卡</param>
        public FormVipAlternativeDetailed(string vip)
        {
            vipcardno = vip;
            InitializeComponent();
        }

        private void buttonRegentClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormVipAlternativeDetailed_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            // The data has to be bound first, because ShowCoilType walks only the columns that
            // this binding created.
            GetPaperMoneyDetailed();
            ShowCoilType();
        }

        /// <summary>
        /// 获取代金券明细
        /// </summary>
        private void GetPaperMoneyDetailed()
        {
            DataTable dtSource = CustomerVip.FindTokenCoilByVip(vipcardno);
            dataGridViewRegent.DataSource = dtSource;
        }

        private void ShowCoilType()
        {
            string ColumnCaption = "";

            bool visible = true;
            bool editable = false;
            bool Allow = false;

            // The flags are reset for each column, so no setting carries over from the previous
            // one.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridView.Columns)
            {
                visible = true;
                // Every column gets AllowEdit true, but the view's OptionsBehavior.Editable is
                // false, so cells still cannot be edited.
                editable = true;
                Allow = false;

                switch (col.FieldName)
                {
                    case TokenCoil.TokenCoilCode: ColumnCaption = "代金券编码"; break;
                    case TokenCoil.StatementNo: ColumnCaption = "单号"; break;
                    case TokenCoil.TokenTypeNo: ColumnCaption = "类型编号"; break;
                    case TokenCoil.TokenTypeName: ColumnCaption = "类型名称"; break;
                    case TokenCoil.MinimumAmount: ColumnCaption = "最低消费金额"; break;
                    // Matched by a literal field name, where every other case uses a TokenCoil
                    // constant.
                    case "Quota": ColumnCaption = "面额"; break;
                    case TokenCoil.CreateTime: ColumnCaption = "创建时间"; break;
                    case TokenCoil.ValidStartDate: ColumnCaption = "有效期(起)"; break;
                    case TokenCoil.ValidEndDate: ColumnCaption = "有效期(止)"; break;
                    case TokenCoil.UtilizeTime: ColumnCaption = "使用时间"; break;
                    case TokenCoil.Valid: ColumnCaption = "有效"; break;
                    case TokenCoil.SheetIndex: ColumnCaption = "序号"; break;
                    // Any field not listed above is hidden.
                    default: visible = false; break;
                }
                col.Caption = ColumnCaption;
                col.OptionsColumn.AllowEdit = editable;
                col.Visible = visible;
                // Incremental search is turned off for every column, visible or not.
                col.OptionsColumn.AllowIncrementalSearch = Allow;
            }
            gridView.BestFitColumns();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 初始化组件
        private void InitializeComponent()
        {
            this.dataGridViewRegent = new Regent.Windows.DataGridViewRegent();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.buttonRegentClose = new Regent.Windows.ButtonRegent();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewRegent
            // 
            this.dataGridViewRegent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRegent.EmbeddedNavigator.Name = "";
            this.dataGridViewRegent.Location = new System.Drawing.Point(0, 1);
            this.dataGridViewRegent.MainView = this.gridView;
            this.dataGridViewRegent.Name = "dataGridViewRegent";
            this.dataGridViewRegent.Size = new System.Drawing.Size(711, 415);
            this.dataGridViewRegent.TabIndex = 6;
            this.dataGridViewRegent.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView.GridControl = this.dataGridViewRegent;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // buttonRegentClose
            // 
            this.buttonRegentClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRegentClose.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonRegentClose.Appearance.Options.UseForeColor = true;
            this.buttonRegentClose.ButtonName = "";
            this.buttonRegentClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonRegentClose.Location = new System.Drawing.Point(121, 392);
            this.buttonRegentClose.Name = "buttonRegent";
            this.buttonRegentClose.Size = new System.Drawing.Size(75, 10);
            this.buttonRegentClose.TabIndex = 8;
            this.buttonRegentClose.Visible = false;
            this.buttonRegentClose.Click += new System.EventHandler(this.buttonRegentClose_Click);
            // 
            // FormVipAlternativeDetailed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonRegentClose;
            this.ClientSize = new System.Drawing.Size(709, 414);
            this.Controls.Add(this.buttonRegentClose);
            this.Controls.Add(this.dataGridViewRegent);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormVipAlternativeDetailed";
            this.Text = "代金券明细";
            this.Load += new System.EventHandler(this.FormVipAlternativeDetailed_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
