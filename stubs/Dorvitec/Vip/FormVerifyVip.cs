// 替身：会员模块的“验证会员”对话框。显示替身库中该卡的持卡人姓名、等级与生日，收银员核对本人后确定，否则取消。
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using StandIn;

namespace Dorvitec.Vip
{
    public partial class FormVerifyVip : Form
    {
        private Label labelVip;
        private Button buttonOK;
        private Button buttonCancel;

        public FormVerifyVip(string vipID)
        {
            this.labelVip = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            DataTable table = Store.Query("select VipName, VipGrade, BirthDate from Vip where VipID=@p0", vipID);
            this.labelVip.Name = "labelVip";
            this.labelVip.Location = new Point(12, 12);
            this.labelVip.Size = new Size(300, 60);
            this.labelVip.Text = table.Rows.Count == 0 ? "会员卡不存在: " + vipID
                : string.Format("{0}\n{1} {2}\n生日 {3}", vipID, table.Rows[0]["VipName"], table.Rows[0]["VipGrade"], table.Rows[0]["BirthDate"]);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "本人";
            this.buttonOK.Location = new Point(130, 80);
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Enabled = table.Rows.Count > 0;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Location = new Point(220, 80);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.labelVip);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(320, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "验证会员";
        }
    }
}
