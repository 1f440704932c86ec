// 替身：框架会员库的两个对话框：会员密码验证、积分兑换。会员与积分取自替身库 VipCard、Vip。
using System;
using System.Drawing;
using System.Windows.Forms;
using StandIn;

namespace Regent.Vip
{
    /// <summary>
    /// 会员密码验证：输入的密码与库中该会员的密码相同时确定。
    /// </summary>
    public class FormVerifyVip : Form
    {
        private readonly string vip;
        private readonly TextBox textPassword = new TextBox { Name = "textPassword", UseSystemPasswordChar = true };

        public FormVerifyVip(string vip)
        {
            this.vip = vip;
            this.Text = "会员验证 " + vip;
            this.ClientSize = new Size(300, 90);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.textPassword.SetBounds(12, 12, 276, 24);
            Button ok = new Button { Name = "buttonOK", Text = "确定" };
            ok.SetBounds(132, 50, 75, 28);
            ok.Click += (s, e) =>
            {
                object password = Store.Scalar("select Password from VipCard where VipID=@p0", this.vip);
                if (password != null && Convert.ToString(password) == this.textPassword.Text) this.DialogResult = DialogResult.OK;
                else MessageBox.Show("会员密码不对。");
            };
            Button cancel = new Button { Name = "buttonCancel", Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(213, 50, 75, 28);
            this.Controls.AddRange(new Control[] { this.textPassword, ok, cancel });
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }
    }

    /// <summary>
    /// 积分兑换：输入要用的积分（不超过会员现有积分），确定时 Integral 为该积分。
    /// </summary>
    public class FormReduceIntegral : Form
    {
        private readonly TextBox textIntegral = new TextBox { Name = "textIntegral" };
        private readonly decimal available;

        public FormReduceIntegral(string vip, Regent.Generic.GlobalRegent global, bool isOwner, decimal limit)
        {
            this.available = Regent.Generic.GenericObject.ConvertToDecimal(Store.Scalar("select Points from Vip where VipID=@p0", vip));
            this.Text = "积分兑换 " + vip + " 现有积分 " + this.available.ToString("0");
            this.ClientSize = new Size(300, 90);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.textIntegral.SetBounds(12, 12, 276, 24);
            Button ok = new Button { Name = "buttonOK", Text = "确定" };
            ok.SetBounds(132, 50, 75, 28);
            ok.Click += (s, e) =>
            {
                decimal integral = Regent.Generic.GenericObject.ConvertToDecimal(this.textIntegral.Text);
                if (integral <= 0 || integral > this.available) { MessageBox.Show("积分不足或输入不对。"); return; }
                this.Integral = integral;
                this.DialogResult = DialogResult.OK;
            };
            Button cancel = new Button { Name = "buttonCancel", Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(213, 50, 75, 28);
            this.Controls.AddRange(new Control[] { this.textIntegral, ok, cancel });
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        public decimal DefExchangeItem { get; set; }
        public decimal OptionValue { get; set; }
        public decimal CurrAmount { get; set; }
        public decimal Integral { get; private set; }
    }
}
