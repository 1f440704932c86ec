/*
 * Modal dialog that asks for a discount rate and leaves it in IDiscount. Only OK with a valid
 * value closes it with DialogResult.OK. Cancel or Esc closes it with Cancel and leaves IDiscount
 * at 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 会员卡折扣授权：授权人输入会员本单再享的折扣（0 到 1 之间，1 为不打折）。
    /// </summary>
    public class PosVipDiscount : Form
    {
        /// <summary>
        /// 授权的折扣，默认为1
        /// </summary>
        public decimal IDiscount = 1;

        private string languageId;
        private Label labelDiscount;
        private TextBox textDiscount;
        private Label labelMessage;
        private Button buttonOK;
        private Button buttonCancel;

        public PosVipDiscount(string LanguageID)
        {
            this.languageId = LanguageID;
            this.InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            decimal discount;
            // Accepts 0 < d ≤ 1, parsed with the current culture. For example, "0.85" passes,
            // while "0", "1.2" or non-numbers keep the dialog open with the entry selected for
            // retyping.
            if (!decimal.TryParse(this.textDiscount.Text.Trim(), out discount) || discount <= 0 || discount > 1)
            {
                this.labelMessage.Text = "折扣应在 0 到 1 之间";
                this.textDiscount.SelectAll();
                return;
            }
            this.IDiscount = discount;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelDiscount = new Label();
            this.textDiscount = new TextBox();
            this.labelMessage = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.labelDiscount.Location = new Point(12, 15);
            this.labelDiscount.Name = "labelDiscount";
            this.labelDiscount.Size = new Size(80, 20);
            this.labelDiscount.Text = "授权折扣:";
            this.textDiscount.Location = new Point(96, 12);
            this.textDiscount.Name = "textDiscount";
            this.textDiscount.Size = new Size(120, 21);
            this.textDiscount.Text = "1";
            this.labelMessage.ForeColor = Color.Red;
            this.labelMessage.Location = new Point(12, 42);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(260, 20);
            this.buttonOK.Location = new Point(96, 70);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "确认";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(180, 70);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "取消";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(284, 108);
            this.Controls.Add(this.labelDiscount);
            this.Controls.Add(this.textDiscount);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosVipDiscount";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "会员折扣授权";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
