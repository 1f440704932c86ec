/*
 * Locks the screen with a small password dialog that closes only once the password typed for the
 * stored user ID is verified. Pressing Enter in the password box or clicking OK runs the same
 * verification path. An Alt+F4 key press sets a flag that makes the next closing attempt be
 * cancelled. A link opens an on-screen keyboard, which is kept in a field, reused while it is
 * still alive, and closed together with this form. Captions are loaded in the Load handler from
 * language resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Regent.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using ScreenKeyboard;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 锁屏窗口
    /// </summary>
    public class FormLock : Regent.Windows.FormDialogRegent
    {
        #region field

        /// <summary>
        /// 用户ID
        /// </summary>
        private string _sUserID;

        /// <summary>
        /// 控制F4使不起作用
        /// </summary>
        private bool _IsAltF4;

        /// <summary>
        /// 当前窗体的虚拟键盘窗体指针
        /// </summary>
        private ScreenKeyboard.ScreenKeyboard _Keyboard;

        /// <summary>
        /// 当前拥有输入焦点的对象指针
        /// </summary>
        private System.Windows.Forms.Control _CurrentControl;
        #endregion

        #region constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormLock()
        {
            // With this constructor the user ID stays empty, so verification runs against an empty
            // user ID unless the two-argument constructor is used.
            this._sUserID = "";
            this._IsAltF4 = false;
            this._Keyboard = null;
            this._CurrentControl = null;
            this.InitializeComponent();
        }

#region 构造函数 public FormLock(string sLanguage, string sUserID)
        /// <summary>
        /// 构造函数 public FormLock(string sLanguage, string sUserID)
        /// </summary>
        /// <param name="sLanguage">语言</param>
        /// <param name="sUserID">用户编号</param>
        public FormLock(string sLanguage, string sUserID)
        {
            this._sUserID = "";
            this._IsAltF4 = false;
            this._Keyboard = null;
            this._CurrentControl = null;
            this.InitializeComponent();
            // Language is assigned after InitializeComponent, so the designer's default captions
            // exist first and are replaced when Load runs.
            this.Language = sLanguage;
            this._sUserID = sUserID;
        }
#endregion
        #endregion

#region method

#region 窗口Form Load事件 FormLock_Load(object sender, EventArgs e)
        /// <summary>
        /// 窗口Form Load事件
        /// </summary>
        /// <param name="sender">引发的对象</param>
        /// <param name="e">窗口的事件</param>
        private void FormLock_Load(object sender, EventArgs e)
        {
            // Runs before LoadLanguageFromOutside, which reads captions through GetCaption.
            this.LoadCaptionsProperty(this.Name);
            this.LoadLanguageFromOutside();
        }
#endregion

#region 加载多语言处理函数 LoadLanguageFromOutside()
        /// <summary>
        /// 加载多语言处理函数
        /// </summary>
        private void LoadLanguageFromOutside()
        {
            // The numeric arguments are resource keys that resolve to caption names; GetCaption
            // then maps each name to text in the current language.
            this.Text = GetCaption(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(17464));
            this.PasswordLabel.Text = GetCaption(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(46640));
            this.OKSimpleButton.Text = GetCaption(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(46666));
            // The second argument is passed along with the key for this one link label, which uses
            // the shared language manager instead of GetCaption.
            this.ScreenkeyboardLabel.Text = LanguageManager.GetLanguage("$UserControlUserLogin_keyboard_BTN_showScreenKeyboard", "ScreenkeyboardLabel");
        }
#endregion

#region 登录窗口 TextBox KeyDown事件 PasswordTextBox_KeyDown(object sender, KeyEventArgs e)
        /// <summary>
        /// 登录窗口 TextBox KeyDown事件
        /// </summary>
        /// <param name="sender">引发的对象</param>
        /// <param name="e">窗口的键盘事件</param>
        private void PasswordTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key other than Enter is left to the text box as normal input.
            if (e.KeyCode == Keys.Enter)
            {
                // A null EventArgs is passed, which the click handler accepts because it never
                // reads e.
                OKSimpleButton_Click(this.OKSimpleButton, null);
            }
        }
#endregion

#region 登录窗口 OK Button Click事件 OKSimpleButton_Click(object sender, EventArgs e)
        /// <summary>
        /// 登录窗口 OK Button Click事件
        /// </summary>
        /// <param name="sender">引发的对象</param>
        /// <param name="e">窗口的事件</param>
        private void OKSimpleButton_Click(object sender, EventArgs e)
        {
            // The result is only trusted when ReturnID is positive; otherwise the call's
            // ReturnMessage is shown instead of the wrong-password text.
            bool bRes = _RegentGeneric.VerifyUser(this._sUserID, this.PasswordTextBox.Text);
            if (_RegentGeneric.ReturnID > 0)
            {
                if (bRes == true)
                {
                    this.Close();
                }
                else
                {
                    // After a rejected password, focus returns to the box and its text is
                    // selected, so the next keystroke replaces the whole entry.
                    MessageBox.Show(GetCaption(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(46680)), GetCaption(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(46702)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.PasswordTextBox.Focus();
                    this.PasswordTextBox.SelectAll();
                }
            }
            else
            {
                // Shares the title caption with the wrong-password box, but the body text comes
                // from the verifier's own message.
                MessageBox.Show(_RegentGeneric.ReturnMessage, GetCaption(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(46702)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.PasswordTextBox.Focus();
                this.PasswordTextBox.SelectAll();
            }
        }
#endregion

#region 使窗口Alt+F4键失效 FormLock_KeyDown(object sender, KeyEventArgs e)
        /// <summary>
        /// 使窗口Alt+F4键失效
        /// </summary>
        /// <param name="sender">引发的对象</param>
        /// <param name="e">窗口的键盘事件</param>
        private void FormLock_KeyDown(object sender, KeyEventArgs e)
        {
            // Only records the key press; the close itself is stopped later in
            // FormLock_FormClosing.
            if ((e.KeyCode == Keys.F4) && (e.Alt == true))
            {
                this._IsAltF4 = true;
            }
        }

#region 窗口结束时事件 FormLock_FormClosing(object sender, FormClosingEventArgs e)
        /// <summary>
        /// 窗口结束时事件
        /// </summary>
        /// <param name="sender">引发的对象</param>
        /// <param name="e">窗口的事件</param>
        private void FormLock_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels exactly one close after Alt+F4 was seen.
            if (this._IsAltF4)
            {
                // The flag is cleared so that a later close, such as the this.Close() after a
                // correct password, is not cancelled as well.
                this._IsAltF4 = false;
                e.Cancel = true;
            }
        }
#endregion
#endregion

#region LinkLabel处理区

#region 显示虚拟键盘 linkLblScreenKeyboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        /// <summary>
        /// 显示虚拟键盘
        /// </summary>
        /// <param name="sender">引发的对象</param>
        /// <param name="e">窗口的事件</param>
        private void linkLblScreenKeyboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A keyboard closed by the user is disposed, so a new one is built rather than showing
            // a dead form; the control captured by uc_MouseMove is passed in for input.
            if ((this._Keyboard == null) || (this._Keyboard.IsDisposed))//判断是否显示过键盘
                this._Keyboard = new ScreenKeyboard.ScreenKeyboard(this, this._CurrentControl);
            // TopMost keeps the keyboard above this dialog while the user taps keys.
            this._Keyboard.TopMost = true;
            this._Keyboard.Show();
        }
#endregion

#region 当前窗体结束后，关闭虚拟键盘窗体 FormLogin_FormClosed(object sender, FormClosedEventArgs e)
        /// <summary>
        /// 当前窗体结束后，关闭虚拟键盘窗体
        /// </summary>
        /// <param name="sender">引发的对象</param>
        /// <param name="e">窗口的事件</param>
        private void FormLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes the keyboard so it does not stay open after the lock dialog is gone; the
            // field is cleared in every case.
            if ((this._Keyboard != null) && (!this._Keyboard.IsDisposed))
                this._Keyboard.Close();
            this._Keyboard = null;
        }
#endregion

#region 设置当前拥有输入焦点的对象指针 uc_MouseMove(object sender, MouseEventArgs e)
        /// <summary>
        /// 设置当前拥有输入焦点的对象指针
        /// </summary>
        /// <param name="sender">引发的对象</param>
        /// <param name="e">窗口的事件</param>
        private void uc_MouseMove(object sender, MouseEventArgs e)
        {
            // Records whichever control is active while the mouse moves over the keyboard link, so
            // a keyboard created on the next click targets it.
            this._CurrentControl = this.ActiveControl;
        }
#endregion

#endregion

#endregion

#region Designer
#region Dispose(bool disposing)
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components, and
            // base.Dispose still runs for the controls either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endregion
#region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.OKSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.PasswordTextBox = new DevExpress.XtraEditors.TextEdit();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.ScreenkeyboardLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.PasswordTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // OKSimpleButton
            // 
            this.OKSimpleButton.Location = new System.Drawing.Point(220, 76);
            this.OKSimpleButton.Name = "OKSimpleButton";
            this.OKSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.OKSimpleButton.TabIndex = 1;
            this.OKSimpleButton.Text = "OK";
            this.OKSimpleButton.Click += new System.EventHandler(this.OKSimpleButton_Click);
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Location = new System.Drawing.Point(49, 77);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.Properties.PasswordChar = '*';
            this.PasswordTextBox.Size = new System.Drawing.Size(165, 21);
            this.PasswordTextBox.TabIndex = 0;
            this.PasswordTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PasswordTextBox_KeyDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Dorvitec.PosOne.Properties.Resources._181;
            this.pictureBox1.Location = new System.Drawing.Point(35, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 28);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.AutoSize = true;
            this.PasswordLabel.Location = new System.Drawing.Point(83, 37);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(226, 14);
            this.PasswordLabel.TabIndex = 3;
            this.PasswordLabel.Text = "$FormLock_PasswordLabel_Text";
            // 
            // ScreenkeyboardLabel
            // 
            this.ScreenkeyboardLabel.AutoSize = true;
            this.ScreenkeyboardLabel.BackColor = System.Drawing.Color.Transparent;
            this.ScreenkeyboardLabel.Font = new System.Drawing.Font("宋体", 9F);
            this.ScreenkeyboardLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.ScreenkeyboardLabel.Location = new System.Drawing.Point(46, 106);
            this.ScreenkeyboardLabel.Name = "ScreenkeyboardLabel";
            this.ScreenkeyboardLabel.Size = new System.Drawing.Size(55, 14);
            this.ScreenkeyboardLabel.TabIndex = 34;
            this.ScreenkeyboardLabel.TabStop = true;
            this.ScreenkeyboardLabel.Text = "虚拟键盘";
            this.ScreenkeyboardLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblScreenKeyboard_LinkClicked);
            this.ScreenkeyboardLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uc_MouseMove);
            // 
            // FormLock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 129);
            this.ControlBox = false;
            this.Controls.Add(this.ScreenkeyboardLabel);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.PasswordTextBox);
            this.Controls.Add(this.OKSimpleButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLock";
            this.Text = "Password";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormLock_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLogin_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLock_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormLock_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.PasswordTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
#endregion
        private System.ComponentModel.IContainer components = null;

        private SimpleButton OKSimpleButton;
        /// <summary>
        /// Password characters are masked with '*', and this box is first in the tab order, so
        /// typing can begin at once.
        /// </summary>
        private TextEdit PasswordTextBox;
        private PictureBox pictureBox1;
        private Label PasswordLabel;
        /// <summary>
        /// Wired to both LinkClicked and MouseMove; the MouseMove handler supplies the target
        /// control for the keyboard.
        /// </summary>
        private LinkLabel ScreenkeyboardLabel;
#endregion
    }
}
