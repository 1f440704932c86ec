/*
 * Shows a given DataTable read-only in a fixed-size dialog. The constructor binds the table and
 * fits column widths, and the Load handler then sets localized captions for the title, button and
 * grid columns. Close or Esc shuts the form, since the close button is also the cancel button.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Regent.Windows;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 订金单明细：每款、系列、颜色一行，各尺码数量与合计（订金单列表中双击订单时显示）
    /// </summary>
    public class FormCheckOrderDetail : FormDialogRegent
    {
        private Regent.Windows.DataGridViewRegent gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private Regent.Windows.ButtonRegent btnClose;

        public FormCheckOrderDetail(DataTable detail)
        {
            InitializeComponent();
            this.gridControl.DataSource = detail;
            this.gridView.OptionsBehavior.Editable = false;
            // Widths are fitted after binding, so they follow the data passed in.
            this.gridView.BestFitColumns();
        }

        private void FormCheckOrderDetail_Load(object sender, EventArgs e)
        {
            this.Text = base.GetCaption("FormCheckOrderDetail");
            this.btnClose.Text = base.GetCaption("关闭");
            base.SetGridViewCaptions(this.gridView);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.gridControl = new Regent.Windows.DataGridViewRegent();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnClose = new Regent.Windows.ButtonRegent();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(2, 2);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(700, 330);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(589, 340);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(113, 36);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormCheckOrderDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(704, 382);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormCheckOrderDetail";
            this.Text = "";
            this.Load += new System.EventHandler(this.FormCheckOrderDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
