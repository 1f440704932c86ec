namespace Dorvitec.PosOne
{
    public partial class CheckByMsmForm
    {
        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.validationLabel = new DevExpress.XtraEditors.LabelControl();
            this.validationCode = new DevExpress.XtraEditors.TextEdit();
            this.sendSmsBtn = new DevExpress.XtraEditors.SimpleButton();
            this.confirmBtn = new DevExpress.XtraEditors.SimpleButton();
            this.cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.flashTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel：标题一行，校验码一行，按钮一行
            //
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Controls.Add(this.titleLabel, 0, 0);
            this.tableLayoutPanel.SetColumnSpan(this.titleLabel, 3);
            this.tableLayoutPanel.Controls.Add(this.validationLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.validationCode, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.sendSmsBtn, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.confirmBtn, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.cancelBtn, 2, 2);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Text = "会员短信校验";
            this.titleLabel.AutoSize = true;
            this.validationLabel.Name = "validationLabel";
            this.validationLabel.Text = "校验码";
            this.validationCode.Name = "validationCode";
            this.sendSmsBtn.Name = "sendSmsBtn";
            this.sendSmsBtn.Text = "发送校验码";
            this.sendSmsBtn.Click += new System.EventHandler(this.sendSmsBtn_Click);
            this.confirmBtn.Name = "confirmBtn";
            this.confirmBtn.Text = "确定";
            this.confirmBtn.Click += new System.EventHandler(this.confirmBtn_Click);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Text = "取消";
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            //
            // CheckByMsmForm
            //
            this.ClientSize = new System.Drawing.Size(360, 130);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "CheckByMsmForm";
            this.Text = "短信校验";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
