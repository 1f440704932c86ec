namespace Dorvitec.PosOne
{
    partial class MarketPlaceExplainFilter
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelGoodsID = new Dorvitec.Windows.LabelDorvitec();
            this.TalGoodsID = new Dorvitec.Windows.TextBoxDorvitec();
            this.TalMarketID = new Dorvitec.Windows.TextBoxDorvitec();
            this.labelMarketID = new Dorvitec.Windows.LabelDorvitec();
            this.TalGoodsSpell = new Dorvitec.Windows.TextBoxDorvitec();
            this.TalGoodsCode = new Dorvitec.Windows.TextBoxDorvitec();
            this.labelGoodsSpell = new Dorvitec.Windows.LabelDorvitec();
            this.labelGoodsCode = new Dorvitec.Windows.LabelDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(480, 90);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "查询条件";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.labelGoodsID, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.TalGoodsID, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelMarketID, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.TalMarketID, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelGoodsSpell, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.TalGoodsSpell, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelGoodsCode, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.TalGoodsCode, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 21);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(476, 67);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelGoodsID
            // 
            this.labelGoodsID.AutoSize = true;
            this.labelGoodsID.BackColor = System.Drawing.Color.Transparent;
            this.labelGoodsID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGoodsID.Location = new System.Drawing.Point(3, 0);
            this.labelGoodsID.Name = "labelGoodsID";
            this.labelGoodsID.Size = new System.Drawing.Size(74, 33);
            this.labelGoodsID.TabIndex = 0;
            this.labelGoodsID.Text = "商品编码";
            this.labelGoodsID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TalGoodsID
            // 
            this.TalGoodsID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TalGoodsID.Location = new System.Drawing.Point(83, 3);
            this.TalGoodsID.Name = "TalGoodsID";
            this.TalGoodsID.Size = new System.Drawing.Size(152, 21);
            this.TalGoodsID.TabIndex = 1;
            // 
            // labelMarketID
            // 
            this.labelMarketID.AutoSize = true;
            this.labelMarketID.BackColor = System.Drawing.Color.Transparent;
            this.labelMarketID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMarketID.Location = new System.Drawing.Point(241, 0);
            this.labelMarketID.Name = "labelMarketID";
            this.labelMarketID.Size = new System.Drawing.Size(74, 33);
            this.labelMarketID.TabIndex = 2;
            this.labelMarketID.Text = "摊位";
            this.labelMarketID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TalMarketID
            // 
            this.TalMarketID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TalMarketID.Location = new System.Drawing.Point(321, 3);
            this.TalMarketID.Name = "TalMarketID";
            this.TalMarketID.Size = new System.Drawing.Size(152, 21);
            this.TalMarketID.TabIndex = 3;
            // 
            // labelGoodsSpell
            // 
            this.labelGoodsSpell.AutoSize = true;
            this.labelGoodsSpell.BackColor = System.Drawing.Color.Transparent;
            this.labelGoodsSpell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGoodsSpell.Location = new System.Drawing.Point(3, 33);
            this.labelGoodsSpell.Name = "labelGoodsSpell";
            this.labelGoodsSpell.Size = new System.Drawing.Size(74, 34);
            this.labelGoodsSpell.TabIndex = 4;
            this.labelGoodsSpell.Text = "全拼音";
            this.labelGoodsSpell.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TalGoodsSpell
            // 
            this.TalGoodsSpell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TalGoodsSpell.Location = new System.Drawing.Point(83, 36);
            this.TalGoodsSpell.Name = "TalGoodsSpell";
            this.TalGoodsSpell.Size = new System.Drawing.Size(152, 21);
            this.TalGoodsSpell.TabIndex = 5;
            // 
            // labelGoodsCode
            // 
            this.labelGoodsCode.AutoSize = true;
            this.labelGoodsCode.BackColor = System.Drawing.Color.Transparent;
            this.labelGoodsCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGoodsCode.Location = new System.Drawing.Point(241, 33);
            this.labelGoodsCode.Name = "labelGoodsCode";
            this.labelGoodsCode.Size = new System.Drawing.Size(74, 34);
            this.labelGoodsCode.TabIndex = 6;
            this.labelGoodsCode.Text = "快捷辅助码";
            this.labelGoodsCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TalGoodsCode
            // 
            this.TalGoodsCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TalGoodsCode.Location = new System.Drawing.Point(321, 36);
            this.TalGoodsCode.Name = "TalGoodsCode";
            this.TalGoodsCode.Size = new System.Drawing.Size(152, 21);
            this.TalGoodsCode.TabIndex = 7;
            // 
            // MarketPlaceExplainFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "MarketPlaceExplainFilter";
            this.Size = new System.Drawing.Size(480, 90);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Dorvitec.Windows.LabelDorvitec labelGoodsID;
        private Dorvitec.Windows.TextBoxDorvitec TalGoodsID;
        private Dorvitec.Windows.TextBoxDorvitec TalMarketID;
        private Dorvitec.Windows.LabelDorvitec labelMarketID;
        private Dorvitec.Windows.TextBoxDorvitec TalGoodsSpell;
        private Dorvitec.Windows.TextBoxDorvitec TalGoodsCode;
        private Dorvitec.Windows.LabelDorvitec labelGoodsSpell;
        private Dorvitec.Windows.LabelDorvitec labelGoodsCode;
    }
}
