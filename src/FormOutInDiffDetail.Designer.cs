namespace Dorvitec.PosOne
{
    partial class FormOutInDiffDetail
    {
        #region 컨테이너 생성 코드

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonRegent_Cancel = new Regent.Windows.ButtonRegent();
            this.gridControlEx = new Regent.Report.Component.GridControlEx();
            this.SuspendLayout();
            // 
            // buttonRegent_Cancel
            // 
            this.buttonRegent_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRegent_Cancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonRegent_Cancel.Appearance.Options.UseForeColor = true;
            this.buttonRegent_Cancel.ButtonName = "";
            this.buttonRegent_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonRegent_Cancel.Image = global::Dorvitec.PosOne.Properties.Resources.qx;
            this.buttonRegent_Cancel.Location = new System.Drawing.Point(592, 469);
            this.buttonRegent_Cancel.Name = "buttonRegent_Cancel";
            this.buttonRegent_Cancel.Size = new System.Drawing.Size(84, 31);
            this.buttonRegent_Cancel.TabIndex = 2;
            this.buttonRegent_Cancel.Text = "关闭(&X)";
            this.buttonRegent_Cancel.Click += new System.EventHandler(this.buttonRegent_Cancel_Click);
            // 
            // gridControlEx
            // 
            this.gridControlEx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlEx.ClearZero = true;
            this.gridControlEx.DataSource = null;
            this.gridControlEx.ExceptClearZeroColumns = "";
            this.gridControlEx.ExceptGroupSummaryColumns = "";
            this.gridControlEx.GoodsNo = "";
            this.gridControlEx.GoodsNoFieldName = "商品编号";
            this.gridControlEx.GoodsTable = "";
            this.gridControlEx.HeaderGroupSeparation = '$';
            this.gridControlEx.Location = new System.Drawing.Point(0, 0);
            this.gridControlEx.Name = "gridControlEx";
            this.gridControlEx.NeedHeaderGroup = true;
            this.gridControlEx.NeedSummary = true;
            this.gridControlEx.Size = new System.Drawing.Size(676, 451);
            this.gridControlEx.SizeCount = 0;
            this.gridControlEx.SizeList = null;
            this.gridControlEx.TabIndex = 65;
            // 
            // FormOutInDiffDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.buttonRegent_Cancel;
            this.ClientSize = new System.Drawing.Size(678, 506);
            this.Controls.Add(this.gridControlEx);
            this.Controls.Add(this.buttonRegent_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormOutInDiffDetail";
            this.Text = "到货单与进货单明细对比";
            this.Load += new System.EventHandler(this.FormOutInDiffDetail_Load);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private Regent.Windows.ButtonRegent buttonRegent_Cancel;
        private Regent.Generic.WebServiceRegentGeneric webServiceRegentGeneric = new Regent.Generic.WebServiceRegentGeneric();
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Main;
        private Regent.Report.Component.GridControlEx gridControlEx;
        #endregion
    }
}
