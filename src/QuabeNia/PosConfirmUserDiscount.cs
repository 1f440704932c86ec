/*
 * Authorizer login dialog: the typed number and password go to VerifyUser on the web service, and
 * only when it accepts them is UserNo set and the dialog closed with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec.Generic;

namespace QuabeNia
{
    /// <summary>
    /// 折扣授权人登录：授权人输入工号与密码，密码核对无误后确定，UserNo 为授权人工号。
    /// </summary>
    public class PosConfirmUserDiscount : Form
    {
        /// <summary>
        /// 授权人工号
        /// </summary>
        public string UserNo = "";

        private WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();
        private Label labelUserNo;
        private TextBox textUserNo;
        private Label labelPassword;
        private TextBox textPassword;
        private Label labelMessage;
        private Button buttonOK;
        private Button buttonCancel;

        public PosConfirmUserDiscount()
        {
            this.InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The number is trimmed, but the password is passed exactly as typed.
            if (!this.wsDorvitecGeneric.VerifyUser(this.textUserNo.Text.Trim(), this.textPassword.Text))
            {
                this.labelMessage.Text = "工号或密码错误";
                // A failed try clears just the password and keeps the dialog open; UserNo stays
                // empty until a success.
                this.textPassword.Text = "";
                return;
            }
            this.UserNo = this.textUserNo.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelUserNo = new Label();
            this.textUserNo = new TextBox();
            this.labelPassword = new Label();
            this.textPassword = new TextBox();
            this.labelMessage = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.labelUserNo.Location = new Point(12, 15);
            this.labelUserNo.Name = "labelUserNo";
            this.labelUserNo.Size = new Size(80, 20);
            this.labelUserNo.Text = "授权人:";
            this.textUserNo.Location = new Point(96, 12);
            this.textUserNo.Name = "textUserNo";
            this.textUserNo.Size = new Size(150, 21);
            this.labelPassword.Location = new Point(12, 44);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new Size(80, 20);
            this.labelPassword.Text = "密码:";
            this.textPassword.Location = new Point(96, 41);
            this.textPassword.Name = "textPassword";
            this.textPassword.PasswordChar = '*';
            this.textPassword.Size = new Size(150, 21);
            this.labelMessage.ForeColor = Color.Red;
            this.labelMessage.Location = new Point(12, 70);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(260, 20);
            this.buttonOK.Location = new Point(96, 96);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "确认";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(180, 96);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "取消";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(284, 134);
            this.Controls.Add(this.labelUserNo);
            this.Controls.Add(this.textUserNo);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textPassword);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosConfirmUserDiscount";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "折扣授权";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
