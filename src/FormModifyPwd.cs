/*
 * Shows a dialog where the user passed to the constructor changes their login password, with an
 * optional on-screen keyboard. Captions are loaded on Load. Each new-password box is checked on
 * Validating against rules switched on by _DorvitecGeneric options and against the password
 * history. btnOK_Click then compares the two boxes, verifies the old password and calls ModifyPwd.
 * On success it writes a log entry, ends this thread's message loop and starts the executable
 * again, so a successful change ends in a fresh process rather than a DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Dorvitec.GenericBusiness;
using Dorvitec.Common;
using Dorvitec.Generic.WsDorvitecGeneric;
using Dorvitec.Generic;
using Dorvitec.PosOne.Workers;
using QuabeNia;
using ScreenKeyboard;

namespace Dorvitec.PosOne
{
    public class FormModifyPwd : Dorvitec.Windows.FormDialogDorvitec
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.TextEdit teOldPassword;
        private DevExpress.XtraEditors.TextEdit teNewPassword2;
        private DevExpress.XtraEditors.TextEdit teNewPassword1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;

        /// <summary>
        /// Empty when the parameterless constructor is used; it is the id sent to VerifyUser,
        /// ModifyPwd, VerifyPasswordHistory and the log entry.
        /// </summary>
        private string _UserID = "";
        private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// The control that had focus when the mouse last moved over the keyboard link; it is
        /// handed to a newly created ScreenKeyboard.
        /// </summary>
        private Control m_control = null;
        private ScreenKeyboard.ScreenKeyboard m_keyboardform = null;

        private bool _IsShowCancelButton = true;

        private System.Windows.Forms.LinkLabel linkLabelKeyBoard;


        /// <summary>
        /// Write-only, and read only in the Load handler, so it must be set before the form is
        /// shown to take effect.
        /// </summary>
        public bool IsShowCancelButton
        {
            set { _IsShowCancelButton = value; }
        }
        public FormModifyPwd()
        {
            _UserID = "";
            m_control = null;
            m_keyboardform = null;
            _IsShowCancelButton = true;
            InitializeComponent();
        }

        /// <summary>
        /// _UserID is assigned after InitializeComponent, so nothing that runs during construction
        /// sees the caller's id.
        /// </summary>
        public FormModifyPwd(string sLanguage, string sUserID)
        {
            _UserID = "";
            m_control = null;
            m_keyboardform = null;
            _IsShowCancelButton = true;
            InitializeComponent();

            this.Language = sLanguage;
            _UserID = sUserID;
        }

        private void FormModifyPassword_Load(object sender, EventArgs e)
        {

            this.LoadCaptionsProperty(this.Name);
            this.SetCaption();
            // btnClose is also the form's CancelButton with DialogResult.Cancel, and ControlBox is
            // off, so hiding it leaves the user no button to close the dialog without a successful
            // change.
            this.btnClose.Visible = _IsShowCancelButton;
        }
        private void SetCaption()
        {
            this.Text = this.GetCaption("修改密码窗宰");
            this.labelControl5.Text = this.GetCaption("labelControl5");
            this.labelControl6.Text = this.GetCaption("labelControl6");
            this.labelControl7.Text = this.GetCaption("labelControl7");
            this.btnOK.Text = this.GetCaption("确宰");
            this.btnClose.Text = this.GetCaption("btnClose");
            this.labelCaption.Text = this.GetCaption("labelCaption");
            this.linkLabelKeyBoard.Text = Dorvitec.Common.LanguageManager.GetLanguage("玑开或关闭键盘", "linkLabelKeyBoard");
        }



        private void ButtonClose_Click(object  sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The comparison is exact with no trimming, so "abc1 " and "abc1" count as different
            // and focus goes back to the first box.
            if (this.teNewPassword1.Text != this.teNewPassword2.Text)
            {
                MessageBox.Show(this.GetCaption("ヂ次输入的新登陆密砑一致"), this.GetCaption( "璣靳"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.teNewPassword1.Focus();
                this.teNewPassword1.SelectAll();
                return;
            }
            else
            {
                // Only whitespace counts as blank here. Answering Yes gives up the change without
                // verifying or saving anything.
                if (this.teNewPassword1.Text.Trim() == "")
                {
                    if (MessageBox.Show(this.GetCaption("您没有输入新的登陆密礃定放弃都"), this.GetCaption("璣靳"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.No)
                    {
                        this.teNewPassword1.Focus();
                        return;
                    }
                    return;
                }
                // The old password is checked only after both new-password entries agree and are
                // not blank.
                bool blnOldPasswordco = _DorvitecGeneric.VerifyUser(this._UserID, this.teOldPassword.Text);

                // The boolean result is used only when ReturnID is above zero; otherwise
                // ReturnMessage is shown and the old-password box gets focus again.
                if (_DorvitecGeneric.ReturnID > 0)
                {
                    if (blnOldPasswordco)
                    {
                        // The old password goes in Password and the new one in UserName; ModifyPwd
                        // receives both in this one User object, marked Modified.
                        Dorvitec.Generic.WsDorvitecGeneric.User sUser = new Dorvitec.Generic.WsDorvitecGeneric.User();
                        sUser.UserId = this._UserID;
                        sUser.Password = this.teOldPassword.Text;
                        sUser.ObjectState = Dorvitec.Generic.WsDorvitecGeneric.ObjectState.Modified;
                        sUser.UserName = this.teNewPassword1.Text;

                        bool bo = _DorvitecGeneric.ModifyPwd(sUser);
                        if (bo == true)
                        {
                            Utility.WriteSysLog(this._UserID, "修改密码", "修改密码", "", "");
                            // ExitThread ends this UI thread's message loop before Process.Start
                            // launches the same executable, so the user carries on in a new
                            // instance.
                            System.Windows.Forms.Application.ExitThread();
                            System.Diagnostics.Process.Start(System.Windows.Forms.Application.ExecutablePath);
                        }
                        else
                        {
                            // On failure the dialog stays open with every entry kept, so the user
                            // can try again.
                            MessageBox.Show(_DorvitecGeneric.ReturnMessage, this.GetCaption("璣靳"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this.GetCaption("ヂ旧密码不对"), this.GetCaption("璣靳"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.teOldPassword.Focus();
                        this.teOldPassword.SelectAll();
                    }
                }
                else
                {
                    MessageBox.Show(_DorvitecGeneric.ReturnMessage, this.GetCaption( "璣靳"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    this.teOldPassword.Focus();
                    this.teOldPassword.SelectAll();
                }
            }
        }
        /// <summary>
        /// Returns whatever the first new-password box holds, whether or not a change was made.
        /// </summary>
        public string NewPassword
        {
            get { return this.teNewPassword1.Text; }
        }

        private void teOldPassword_Enter(object sender, EventArgs e)
        {
            this.teOldPassword.SelectAll();

        }

        private void teNewPassword1_Enter(object sender, EventArgs e)
        {
            this.teNewPassword1.SelectAll();
        }

        private void teNewPassword2_Enter(object sender, EventArgs e)
        {
            this.teNewPassword2.SelectAll();
        }


        /// <summary>
        /// Enter moves focus to the next tab stop (old, new, confirm, OK). Leaving a new-password
        /// box this way raises its Validating check.
        /// </summary>
        private void teOldPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        private void teNewPassword1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        private void teNewPassword2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        private void linkLabelKeyBoard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reuses the keyboard window until it has been disposed. The target control is fixed
            // when the window is created, so later changes to m_control do not reach an existing
            // keyboard.
            if (m_keyboardform == null || m_keyboardform.IsDisposed)
                this.m_keyboardform = new ScreenKeyboard.ScreenKeyboard(this, m_control);

            this.m_keyboardform.TopMost = true;
            this.m_keyboardform.Show();
        }

        /// <summary>
        /// Wired to the link label's MouseMove, so ActiveControl is still the text box the user was
        /// typing in before clicking the link.
        /// </summary>
        private void FormModifyPassword_MouseMove(object sender, MouseEventArgs e)
        {
            m_control = ActiveControl;//记录当前得到焦点的控件
        }

        /// <summary>
        /// Runs for both new-password boxes. The checks run in order, and the first to fail shows
        /// its message and sets e.Cancel, which keeps focus in the box.
        /// </summary>
        private void txtBox_Validating(object sender, CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit te = (DevExpress.XtraEditors.TextEdit)sender;

            // An empty box passes every rule here; btnOK_Click deals with blank entries.
            if (te.Text == "")
                return;

            if (_DorvitecGeneric.GetOptions("铴嘲8洿透需包含卸贸3咆久姿").Trim()==Dorvitec.GenericBusiness.KnownStringValue.OptionTrueValue)
            {
                // Passes when at least one character of the text falls in the bracket class; the
                // text need not consist only of such characters.
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"[0-9a-zA-Z_@-~]");
                if (!reg.IsMatch(te.Text))
                {
                    MessageBox.Show(this.GetCaption("铴嘲8洿透需包含卸贸3咆久姿"), this.GetCaption("璣靳"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                    return;
                }
            }
            if (_DorvitecGeneric.GetOptions("铴嘲8洿透需包含2戾4己7馍3咆久姿").Trim()==Dorvitec.GenericBusiness.KnownStringValue.OptionTrueValue)
            {
                
                // Needs at least one digit, at least one ASCII letter and at least six characters
                // in all. For example "abc123" passes and "abcdefg" fails because it has no digit.
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^(?=.*[0-9])(?=.*[a-zA-Z])(.{6,})$");
                if (!reg.IsMatch(te.Text))
                {
                    MessageBox.Show(this.GetCaption("铴嘲8洿透需包含2戾4己7馍3咆久姿"), this.GetCaption("璣靳"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                    return;
                }

            }
            if (_DorvitecGeneric.GetOptions("铴嘲8洿透需包含数4字3咆久姿").Trim()==Dorvitec.GenericBusiness.KnownStringValue.OptionTrueValue)
            {
                 System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"[0-9]");
                if (!reg.IsMatch(te.Text))
                {
                    MessageBox.Show(this.GetCaption("铴嘲8洿透需包含数4字3咆久姿"), this.GetCaption("璣靳"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                    return;
                }

            }
            if (_DorvitecGeneric.GetOptions("铴嘲8洿透需包含大6屑娱3咆久姿").Trim()==Dorvitec.GenericBusiness.KnownStringValue.OptionTrueValue)
            {
                 System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"[A-Z]");
                if (!reg.IsMatch(te.Text))
                {
                    MessageBox.Show(this.GetCaption("铴嘲8洿透需包含大6屑娱3咆久姿"), this.GetCaption("璣靳"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                    return;
                }

            }
            // The minimum length comes from a second option, converted with Convert.ToInt32. With
            // "8", a 6-character entry fails (6 < 8) and "8" is appended to the message.
            if (_DorvitecGeneric.GetOptions("铴嘲8登陆密码8位数有最小长度限制").Trim()==Dorvitec.GenericBusiness.KnownStringValue.OptionTrueValue)
            {
                string ss=_DorvitecGeneric.GetOptions("铴嘲8登陆密码最小12长度得到");
                if (te.Text.Length <Convert.ToInt32(ss))
                {
                    MessageBox.Show(this.GetCaption("铴嘲8登陆密码8位数有最小长度限制")+ss, this.GetCaption("璣靳"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                    return;
                }
            }
            // A true result from the history check means the entry is rejected; unlike the rules
            // above, it is applied whatever the options say.
            if (_DorvitecGeneric.VerifyPasswordHistory(_UserID, te.Text))
            {
                MessageBox.Show(this.GetCaption("铴嘲8丌包括历史最近登陆密碓前12个码丌允许输入相同的登陆密马"), this.GetCaption("璣靳"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }          

           
        }




        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; disposing it is left to this override
            // before the base form cleans up.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }   

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.teOldPassword = new DevExpress.XtraEditors.TextEdit();
            this.teNewPassword1 = new DevExpress.XtraEditors.TextEdit();
            this.teNewPassword2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelCaption = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkLabelKeyBoard = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.teOldPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNewPassword1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNewPassword2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(73, 183);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确宰";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(183, 183);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "取消";
            this.btnClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // teOldPassword
            // 
            this.teOldPassword.Location = new System.Drawing.Point(135, 62);
            this.teOldPassword.Name = "teOldPassword";
            this.teOldPassword.Properties.PasswordChar = '*';
            this.teOldPassword.Size = new System.Drawing.Size(140, 21);
            this.teOldPassword.TabIndex = 0;
            this.teOldPassword.Enter += new System.EventHandler(this.teOldPassword_Enter);
            this.teOldPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teOldPassword_KeyDown);
            // 
            // teNewPassword1
            // 
            this.teNewPassword1.Location = new System.Drawing.Point(135, 95);
            this.teNewPassword1.Name = "teNewPassword1";
            this.teNewPassword1.Properties.PasswordChar = '*';
            this.teNewPassword1.Size = new System.Drawing.Size(140, 21);
            this.teNewPassword1.TabIndex = 1;
            this.teNewPassword1.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            this.teNewPassword1.Enter += new System.EventHandler(this.teNewPassword1_Enter);
            this.teNewPassword1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teNewPassword1_KeyDown);
            // 
            // teNewPassword2
            // 
            this.teNewPassword2.Location = new System.Drawing.Point(135, 127);
            this.teNewPassword2.Name = "teNewPassword2";
            this.teNewPassword2.Properties.PasswordChar = '*';
            this.teNewPassword2.Size = new System.Drawing.Size(140, 21);
            this.teNewPassword2.TabIndex = 2;
            this.teNewPassword2.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            this.teNewPassword2.Enter += new System.EventHandler(this.teNewPassword2_Enter);
            this.teNewPassword2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teNewPassword2_KeyDown);
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.Location = new System.Drawing.Point(4, 65);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(125, 14);
            this.labelControl7.TabIndex = 7;
            this.labelControl7.Text = "新登陆密码:";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.Location = new System.Drawing.Point(4, 98);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(125, 14);
            this.labelControl6.TabIndex = 8;
            this.labelControl6.Text = "确认新登陆密码:";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Location = new System.Drawing.Point(4, 130);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(125, 14);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "登陆密码:";
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.Location = new System.Drawing.Point(65, 23);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(251, 14);
            this.labelCaption.TabIndex = 11;
            this.labelCaption.Text = "您可以更改用户登陆密码:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Dorvitec.PosOne.Properties.Resources._181;
            this.pictureBox1.Location = new System.Drawing.Point(23, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 28);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // linkLabelKeyBoard
            // 
            this.linkLabelKeyBoard.AutoSize = true;
            this.linkLabelKeyBoard.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelKeyBoard.Font = new System.Drawing.Font("宋斠", 9F);
            this.linkLabelKeyBoard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.linkLabelKeyBoard.Location = new System.Drawing.Point(113, 155);
            this.linkLabelKeyBoard.Name = "linkLabelKeyBoard";
            this.linkLabelKeyBoard.Size = new System.Drawing.Size(55, 14);
            this.linkLabelKeyBoard.TabIndex = 39;
            this.linkLabelKeyBoard.TabStop = true;
            this.linkLabelKeyBoard.Text = "打开或关闭键宝";
            this.linkLabelKeyBoard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKeyBoard_LinkClicked);
            this.linkLabelKeyBoard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormModifyPassword_MouseMove);
            // 
            // FormModifyPwd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(326, 224);
            this.ControlBox = false;
            this.Controls.Add(this.linkLabelKeyBoard);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.teNewPassword2);
            this.Controls.Add(this.teNewPassword1);
            this.Controls.Add(this.teOldPassword);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifyPwd";
            this.Text = "修改密码";
            this.Load += new System.EventHandler(this.FormModifyPassword_Load);
            ((System.ComponentModel.ISupportInitialize)(this.teOldPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNewPassword1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNewPassword2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

	}
}
