/*
 * A Windows Forms dialog takes a member card number, looks it up through a generic web service and
 * checks it through a module service. On success it leaves the member's code, name, grade,
 * discount and remark in public fields for the caller. The OK button, or Load when AutoVip is set,
 * runs ConfirmVip, which fills currentVip and those fields and can ask for an authorizer and an
 * extra discount. btnOK_Click then shows an optional verification dialog and a birthday greeting
 * before closing with OK. The card box's KeyDown, EditValueChanging and Validating handlers share
 * two timestamps to reject card input that arrives too slowly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec.PosOne.Properties;
using Dorvitec.Generic;

namespace Dorvitec.PosOne
{
    #region 会员卡

    /// <summary>
    /// 收银会员卡
    /// </summary>
    public class PosVIP : Dorvitec.Windows.FormDialogDorvitec
    {
        /// <summary>
        /// 持卡人姓名
        /// </summary>
        public string VipName = "";

        /// <summary>
        /// 备注信息
        /// </summary>
        public string sRemark = "";

        /// <summary>
        /// 会员卡折扣
        /// </summary>
        public decimal IDiscount = 1;

        /// <summary>
        /// Set at the end of ConfirmVip from the authorization check box, so it is true only after
        /// the whole authorization path has succeeded.
        /// </summary>
        public bool StrZkz = false; //是否折扣中享受会员卡折扣

        /// <summary>
        /// 折扣中授权的折扣，默认为1
        /// </summary>
        private decimal discountInDiscount = 1;

        /// <summary>
        /// 全局系统对象
        /// </summary>
        private GlobalDorvitec globalSystem;

        /// <summary>
        /// 会员级别
        /// </summary>
        public string VipGrade = "";

        /// <summary>
        /// Null until ConfirmVip runs a lookup. After that it holds the service's result, even if a
        /// later check fails, and callers read it through VipObject.
        /// </summary>
        private Dorvitec.Generic.WsDorvitecGeneric.CustomerVip currentVip = null;

        /// <summary>
        /// 授权人，用于会员卡享受折扣时的授权
        /// </summary>
        private string authorizer = "";

        /// <summary>
        /// 是否自动验证会员卡
        /// </summary>
        private bool autoVerify = false;

        /// <summary>
        /// 上级窗体
        /// </summary>
        private System.Windows.Forms.Form mainForm = null;

        #region 操作选项

        /// <summary>
        /// 屏幕键盘对象
        /// </summary>
        private ScreenKeyboard.ScreenKeyboard screenKeyboard = null;

        /// <summary>
        /// 屏幕键盘的文本控件
        /// </summary>
        private System.Windows.Forms.Control keyboardTarget = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// 窗体构造函数
        /// </summary>
        public PosVIP()
        {
            // Builds only the controls; globalSystem, languageId and localeService stay unset, yet
            // Load and ConfirmVip use them, so working callers go through the four-argument
            // constructor.
            InitializeComponent();
        }

        /// <summary>
        /// 本类构造函数
        /// </summary>
        /// <param name="sVIPCode">会员卡号码</param>
        /// <param name="txtRemark">备注</param>
        /// <param name="LanguageID">语言</param>
        /// <param name="gr">全局类</param>
        public PosVIP(string sVIPCode, string txtRemark, string LanguageID, GlobalDorvitec gr)
        {
            // 此调用是 Windows 窗体设计器所必需的。

            InitializeComponent();

            // Kept for LoadLanguage and for the discount dialog opened during authorization.
            languageId = LanguageID;
            base.Language = LanguageID;
            // Only LoadLanguage uses this service; lookups go through genericService.
            localeService = new WebServiceDorvitecGeneric();	//通用
            // A pre-filled number may be swapped for its encrypted form in PosVIP_Load before any
            // check runs.
            this.txtVipCode.Text = sVIPCode;
            this.memRemark.Text = txtRemark;
            globalSystem = gr;
        }
        #endregion

        #region 窗体属性
        /// <summary>
        /// 设置主窗体
        /// </summary>
        public System.Windows.Forms.Form MainForm
        {
            // Cast to PosFormMain when the dialog closes, so any value given here must be of that
            // type.
            set {mainForm = value;}
        }

        /// <summary>
        /// 设置是否自动验证
        /// </summary>
        public bool AutoVip
        {
            // Read once in PosVIP_Load, so it must be set before the dialog is shown.
            set { autoVerify = value; }
        }

        /// <summary>
        /// 获取会员打折项目的折扣
        /// </summary>
        public decimal DiscountInDiscount
        {
            // Stays 1 unless the authorization path in ConfirmVip completes.
            get { return discountInDiscount; }
        }

        /// <summary>
        /// 获取授权人
        /// </summary>
        public string ShouQuanRen
        {
            // Empty unless the authorization path completed; then it holds the user number the
            // authorizing operator entered.
            get { return authorizer; }
        }

        /// <summary>
        /// 获取当前会员的对象
        /// </summary>
        public Dorvitec.Generic.WsDorvitecGeneric.CustomerVip VipObject
        {
            get { return currentVip; }
        }

        /// <summary>
        /// 返回是否为商场会员卡
        /// </summary>
        public bool IsMarketVip
        {
            // Read straight from the check box; no code in this class acts on it.
            get { return chkIsMarketVip.Checked; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 确定操作
        /// </summary>
        /// <returns></returns>
        private bool ConfirmVip()
        {
            // An empty or all-space number is rejected before any service call.
            if (this.txtVipCode.Text.Trim() == "")
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this.GetCaption("请输入会员卡号，谢谢您的合作"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // Option VipCardMode "1" means the box holds encrypted card numbers; the static
            // VipMode flag then chooses between two lookup variants in each branch.
            if (genericService.GetOptions("VipCardMode").Trim() == "1") //启用加密会员卡
            {
                if (Dorvitec.Generic.GlobalDorvitec.VipMode)
                    currentVip = genericService.GetCustomerVipByEncryptVIP(this.txtVipCode.Text.Trim());
                else
                    currentVip = genericService.GetCustomerVipByEncryptVIP2(this.txtVipCode.Text.Trim());
            }
            else
            {
                if (Dorvitec.Generic.GlobalDorvitec.VipMode)
                    currentVip = genericService.GetCustomerVip(this.txtVipCode.Text.Trim());
                else
                    currentVip = genericService.GetCustomerVip2(this.txtVipCode.Text.Trim());
            }

            // The lookup result is judged by the service's ReturnID, not by currentVip: 0 and -1
            // reject, and any other value goes on.
            if (genericService.ReturnID == 0 ||										//会员卡错误
                genericService.ReturnID == -1)												//会员卡不存在
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this.GetCaption("会员卡错误/不存在，请重试..."), "",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            bool isEnd = false;
            // The encrypted-card mode is passed to VerifyVip as its first argument.
            if (genericService.GetOptions("VipCardMode").Trim() == "1") { isEnd = true; }

            string sMessage = "";
            // The untrimmed box text is sent here, unlike the trimmed text used for the lookup;
            // ShopDate must parse as a date or Convert.ToDateTime throws.
            bool blResult = moduleService.VerifyVip(isEnd, this.txtVipCode.Text, Convert.ToDateTime(globalSystem.ShopDate), globalSystem.ShopID, out sMessage);
            // A negative ReturnID is a service failure and shows the service's own message; only
            // after that is the boolean result treated as a validity answer.
            if (moduleService.ReturnID < 0)
            {
                MessageBox.Show(moduleService.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (!blResult)//判断会员卡是否存在有效期里
            {
                MessageBox.Show(this.GetCaption("该会员卡不在有效期里，不能使用") + sMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            //判断会员卡是否使用会员卡分组，如果是则判断会员卡分组里面会员是否存在
            if (genericService.IsExistColumn("VipGroup", "FOrgGroupID"))
            {
                // The group check runs only when the VipGroup table has the FOrgGroupID column,
                // and it uses the looked-up member's id, not the typed text.
                if (!Torvoza.Fgs.Agent.CustomerVip.IsAccordVipUseGroup(currentVip.VipId, globalSystem.ShopID))
                {
                    MessageBox.Show(this.GetCaption("会员信息不存在在该会员卡分组中"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            
            // These fields are filled only after every check has passed; an authorization failure
            // below still returns false with them already set.
            VipCode = currentVip.VipId.Trim();
            VipName = currentVip.VipName;
            sRemark = this.memRemark.Text;
            IDiscount = currentVip.Discount;
            VipGrade = currentVip.VipGrade;
            birthDate = currentVip.BirthDate;          

            #region 是否授权
            // The authorization path needs three steps in order, any of which can abort: operator
            // login, a permission check on that operator, then the discount dialog.
            if (this.chkVipAuthorize.Checked)
            {
                QuabeNia.PosConfirmUserDiscount UserForm = new QuabeNia.PosConfirmUserDiscount();
                UserForm.ShowDialog();
                if (UserForm.DialogResult != DialogResult.OK) { return false; }
                //验证授权权限

                if (!moduleService.IsExistsRightCust(UserForm.UserNo, globalSystem.ShopID))
                {
                    MessageBox.Show(this.GetCaption("该操作员没有会员卡享受最低折扣中的授权权限"), "",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                PosVipDiscount frm = new PosVipDiscount(languageId);
                if (frm.ShowDialog() != DialogResult.OK) { return false; }
                authorizer = UserForm.UserNo;
                // The extra rate multiplies the card rate: a card discount of 0.9 and an entered
                // 0.8 give IDiscount 0.72, while discountInDiscount keeps 0.8 on its own.
                IDiscount = IDiscount * frm.IDiscount;
                discountInDiscount = frm.IDiscount;
            }
            #endregion

            // Reaching this line means authorization, when checked, succeeded, so the flag matches
            // a completed authorization.
            StrZkz = this.chkVipAuthorize.Checked;

            return true;
        }

        /// <summary>
        /// 会员生日提示
        /// </summary>
        /// <returns></returns>
        private bool IsBirthMonth()
        {
            // Compares only the month of the server date with the month of birthDate from the last
            // successful ConfirmVip; the day is ignored.
            return genericService.GetServerDate().Month.Equals(birthDate.Month);
        }
        #endregion

        #region 界面事件

        /// <summary>
        /// 确定操作
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // A false result leaves the dialog open with its message already shown.
            if (ConfirmVip())
            {
                // When option ShopPOSVerifyVip is "1", the extra verification dialog must not be
                // cancelled; a cancel returns and keeps this dialog open, with the public fields
                // already filled.
                if (genericService.GetOptions("ShopPOSVerifyVip").Trim() == "1") //启用验证会员
                {
                    Dorvitec.Vip.FormVerifyVip frm = new Dorvitec.Vip.FormVerifyVip(currentVip.VipId.Trim());
                    if (frm.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // The service's birthday check wins; the month greeting shows only when it returns
                // false. Placeholders {0} and {1} take the month and day of birthDate.
                if (moduleService.IsBirthdayByVip(VipCode))
                    MessageBox.Show(string.Format("非常感谢你近20天内光临示例门店,示例门店特致生日祝福! 我们会在您生日的当天向您提供我们专享的超值优惠,欢迎你的光临。" +
                        this.GetCaption("(我的生日：{0}月{1}号)"), birthDate.Month, birthDate.Day), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else if (IsBirthMonth())
                {
                    MessageBox.Show(this.GetCaption("非常感谢你近期光临示例门店,示例门店特致生日祝福!我们会持续在您生日当月向您提供我们专享的超值优惠,欢迎你的光临。"),
                        "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Setting DialogResult before Close is how the caller learns the card was
                // accepted.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // Closes with No; callers detect acceptance only by DialogResult.OK.
            this.DialogResult = DialogResult.No;
            this.Close();
        }


        /// <summary>
        /// 按回车自动跳到下一个控件
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">按键参数</param>
        private void txtVipCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter walks focus from the card box to cboJob, then the remark box, then the OK
            // button.
            if (e.KeyChar == '\r')
            {
                this.cboJob.Focus();
            }
        }

        /// <summary>
        /// 按回车自动跳到下一个控件
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">按键参数</param>
        private void cboJob_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.memRemark.Focus();
            }
        }

        /// <summary>
        /// 按回车自动跳到下一个控件
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">按键参数</param>
        private void memRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnOK.Focus();
            }
        }

        /// <summary>
        /// 按回车验证会员卡
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">按键参数</param>
        private void btnOK_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the OK button runs only the lookup and checks; the verification dialog,
            // greetings and closing stay in btnOK_Click.
            if (e.KeyChar == '\r')
            {
                this.ConfirmVip();
            }
        }

        /// <summary>
        /// 选项改变事件
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void chkOption_CheckedChanged(object sender, System.EventArgs e) {}

        /// <summary>
        /// 加载系统语言
        /// </summary>
        private void LoadLanguage()
        {
            // Keys are matched against the controls' designer Name strings, such as "lal操作员" for
            // lblOperator; keys that match none are ignored.
            localeProperties = localeService.GetLocaleString("PosVIP", languageId);
            foreach (Dorvitec.Generic.WsDorvitecGeneric.Property item in localeProperties)
            {
                if (item.key.ToString() == "PosVIP") this.Text = item.value.ToString();
                if (item.key.ToString() == "btnOK") this.btnOK.Text = item.value.ToString();
                if (item.key.ToString() == "btnExit") this.btnExit.Text = item.value.ToString();
                if (item.key.ToString() == "mchkVipAuthorize") this.chkVipAuthorize.Text = item.value.ToString();
                if (item.key.ToString() == "lal操作员") this.lblOperator.Text = item.value.ToString();
                if (item.key.ToString() == "llblRemarks") this.lblRemarks.Text = item.value.ToString();
                if (item.key.ToString() == "lblVIPCode") this.lblVipCode.Text = item.value.ToString();
            }
            // These two captions come from other sources, not from the locale list above.
            linkKeyboard.Text = Dorvitec.Common.LanguageManager.GetLanguage("GYKS", "linkKeyboard");
            chkIsMarketVip.Text = this.GetCaption("chkIsMarketVip");
        }
        #endregion

        #region 零售接口

        /// <summary>
        /// 窗体参数加载
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void PosVIP_Load(object sender, System.EventArgs e)
        {
            // TryParse leaves antiCardEnabled false when the option is missing or not
            // "true"/"false".
            bool.TryParse(_DorvitecGeneric.GetOptions("AntiCard"), out antiCardEnabled);
            if (antiCardEnabled)
            {
                // An empty context menu takes away the right-click paste route, and the lookup
                // button is hidden in anti-card mode.
                txtVipCode.ContextMenu = new ContextMenu();
                btnRead.Visible = false;
            }
            if (this.txtVipCode.Text.Trim() != "")
            {
                // In encrypted mode a pre-filled plain number is looked up with GetCustomerVip,
                // whatever VipMode is, and replaced by its EncryptVIP so ConfirmVip's encrypted
                // lookup gets that form.
                if (genericService.GetOptions("VipCardMode").Trim() == "1")
                {
                    Dorvitec.Generic.WsDorvitecGeneric.CustomerVip vip = genericService.GetCustomerVip(this.txtVipCode.Text);
                    if (vip != null)
                    {
                        this.txtVipCode.Text = vip.EncryptVIP;
                    }
                }
            }

            //后台参数设置是否明文显示会员卡号
            if (_DorvitecGeneric.GetOptions("ShowCardNo") == "1") { this.txtVipCode.Properties.PasswordChar = '\0'; }

            // Captions are loaded before the automatic check, so any message it shows uses
            // translated text.
            this.LoadCaptionsProperty(this.Name);
            this.LoadLanguage();
            // The handler ignores its arguments, so nulls are enough; a successful automatic check
            // closes the dialog during Load.
            if (autoVerify) btnOK_Click(null, null);

            //会员卡号是否修改
            if (_DorvitecGeneric.GetOptions("EditCardNO") == "2")
            {
                // Value "2" leaves the box and button as they are.
                ;
            }
            else if (_DorvitecGeneric.GetOptions("EditCardNO") == "1")
            {
                // These settings run after the anti-card block, so "0" shows btnRead again even
                // when anti-card mode hid it.
                txtVipCode.Properties.ReadOnly = true;
                btnRead.Visible = false;
            }
            else if (_DorvitecGeneric.GetOptions("EditCardNO") == "0")
            {
                txtVipCode.Properties.ReadOnly = false;
                btnRead.Visible = true;
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void PosVIP_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The keyboard window is closed and the reference dropped, so a later open builds a
            // new one.
            if(screenKeyboard!=null && !screenKeyboard.IsDisposed )screenKeyboard.Close();
            screenKeyboard = null;
            // 主窗体重建标题（与 PosVIP.cs 的关闭处理相同）
            if (mainForm != null)
            {
                ((PosFormMain)mainForm).InitialFrameText();
            }
        }

        /// <summary>
        /// 打开屏幕键盘
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void linkKeyboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An existing keyboard is reused, together with the target it was built with; a new
            // one takes the control recorded by the last mouse move.
            if (screenKeyboard == null || screenKeyboard.IsDisposed) screenKeyboard = new ScreenKeyboard.ScreenKeyboard(this, keyboardTarget);
            screenKeyboard.TopMost = true;
            screenKeyboard.Show();
        }

        /// <summary>
        /// 把当前活动的文本控件放到ScreenKeyboard中
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void linkKeyboard_MouseMove(object sender, MouseEventArgs e)
        {
            // Recorded on hover, before a click can move the active control to the link.
            keyboardTarget = this.ActiveControl;
        }

        #region 防串卡代码
        /// <summary>
        /// 验证卡号
        /// 使用的是串口刷卡的时候在扫描枪扫描会有串卡的情况发生，在这里做个串卡的处理，根据时间判断
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">取消事件的参数</param>

        private void txtVipCode_Validating(object sender, CancelEventArgs e)
        {
            // The scan time is set when the box goes from empty to non-empty, and the change time
            // moves on each later edit or key press. Input is rejected when the last change came
            // more than one second after the scan.
            if (antiCardEnabled)
            {
                if (this.txtVipCode.Text.Trim() == "")
                {
                    return;
                }
                // When nothing changed after the first character, the validation moment itself
                // serves as the change time.
                if (cardChangeTime <= cardScanTime)
                {
                    cardChangeTime = DateTime.Now;
                }

                // Example: scan at t and last change at t+0.6 s gives 0.6 s ≤ 1 s and passes; a
                // key pressed at t+2 s is rejected. The box is cleared and e.Cancel keeps focus
                // there.
                if (cardChangeTime.AddSeconds(-1) > cardScanTime)
                {
                    MessageBox.Show(this.GetCaption("禁止发生串卡行为"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtVipCode.Text = ""; e.Cancel = true;
                }
            }
            // The card reader normalizes the text whether or not anti-card mode is on, and also
            // after a rejection, when it gets the cleared text.
            PosIO.ICardReader reader = new PosIO.CardReaderAxicon();
            txtVipCode.Text = reader.GetCardNo(txtVipCode.Text);
        }

        /// <summary>
        /// 改变会员卡号，开始监测会员卡变化的时间
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void txtVipCode_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (antiCardEnabled)
            {
                // Only the step from empty to non-empty restarts timing; every other edit,
                // including clearing the box, moves only the change time.
                if (e.NewValue.ToString().Trim() != "" && e.OldValue.ToString().Trim() == "")
                {

                    cardScanTime = DateTime.Now;
                    cardChangeTime = cardScanTime;
                }
                else
                {
                    cardChangeTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// 键盘按下事件，用于防串卡开始计时
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void txtVipCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (antiCardEnabled)
            {
                // Ctrl+V and Ctrl+C are swallowed, but the key press still counts as a change.
                if ((e.Control && e.KeyCode.Equals(Keys.V)) || (e.Control && e.KeyCode.Equals(Keys.C)))
                {
                    e.SuppressKeyPress = true;
                }
                cardChangeTime = DateTime.Now;
            }
        }
        #endregion

        /// <summary>
        /// 会员查询
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void btnRead_Click(object sender, System.EventArgs e)
        {
            // The chosen member is written in the form the VipCardMode setting expects, encrypted
            // or plain, so ConfirmVip's lookup matches it.
            Dorvitec.Vip.PosVipInquire frm = new Dorvitec.Vip.PosVipInquire(languageId, true, true, globalSystem);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (genericService.GetOptions("VipCardMode").Trim() == "1") //启用加密会员卡
                { this.txtVipCode.Text = frm.EncryptVip; }
                else { this.txtVipCode.Text = frm.VipNo; }
            }
        }
        #endregion

        #region 释放
        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the keyboard window is
            // closed in PosVIP_FormClosed.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 会员卡面板
        /// </summary>
        private Dorvitec.Windows.PanelDorvitec panelVip;

        /// <summary>
        /// 会否卡号标识
        /// </summary>
        private Dorvitec.Windows.LabelDorvitec lblVipCode;

        private Dorvitec.Windows.LabelDorvitec lblRemarks;
        private Dorvitec.Windows.LabelDorvitec lblOperator;
        private Dorvitec.Windows.TextBoxDorvitec txtVipCode;
        private Dorvitec.Windows.CheckBoxDorvitec chkVipAuthorize;
        private Dorvitec.Windows.MemoEditDorvitec memRemark;
        private Dorvitec.Windows.ButtonDorvitec btnExit;
        private Dorvitec.Windows.ButtonDorvitec btnOK;
        /// <summary>
        /// 操作员选项
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboJob;
        private System.Windows.Forms.LinkLabel linkKeyboard;
        private Dorvitec.Windows.ButtonDorvitec btnRead;
        private Dorvitec.Windows.CheckBoxDorvitec chkIsMarketVip;
        #region 变量

        /// <summary>
        /// Regent框架接口
        /// </summary>
        private WebServiceDorvitecGeneric genericService = new WebServiceDorvitecGeneric();	//通用
        
        /// <summary>
        /// 零售模块接口
        /// </summary>
        private WebServiceDorvitecModule moduleService = new WebServiceDorvitecModule();	//零售模块

        /// <summary>
        /// 系统属性
        /// </summary>
        private Dorvitec.Generic.WsDorvitecGeneric.Property[] localeProperties;

        /// <summary>
        /// Regent框架接口
        /// </summary>
        private WebServiceDorvitecGeneric localeService;

        /// <summary>
        /// 语言
        /// </summary>
        private string languageId = "";

        /// <summary>
        /// Set from the AntiCard option in PosVIP_Load; when false, the timing handlers do nothing.
        /// </summary>
        private bool antiCardEnabled = false;//是否开启防串卡

        /// <summary>
        /// 卡扫描时间
        /// </summary>
        private DateTime cardScanTime;

        /// <summary>
        /// 会员卡更改时，文本内容改变时间
        /// </summary>
        private DateTime cardChangeTime;

        /// <summary>
        /// Set by ConfirmVip; IsBirthMonth and the greeting text read it afterwards, so they assume
        /// a successful lookup.
        /// </summary>
        private DateTime birthDate; //生日

        /// <summary>
        /// 会员卡号码
        /// </summary>
        public string VipCode = "";
        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelVip = new Dorvitec.Windows.PanelDorvitec();
            this.btnRead = new Dorvitec.Windows.ButtonDorvitec();
            this.cboJob = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkIsMarketVip = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkVipAuthorize = new Dorvitec.Windows.CheckBoxDorvitec();
            this.lblOperator = new Dorvitec.Windows.LabelDorvitec();
            this.txtVipCode = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblVipCode = new Dorvitec.Windows.LabelDorvitec();
            this.linkKeyboard = new System.Windows.Forms.LinkLabel();
            this.memRemark = new Dorvitec.Windows.MemoEditDorvitec();
            this.lblRemarks = new Dorvitec.Windows.LabelDorvitec();
            this.btnExit = new Dorvitec.Windows.ButtonDorvitec();
            this.btnOK = new Dorvitec.Windows.ButtonDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.panelVip)).BeginInit();
            this.panelVip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboJob.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsMarketVip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVipAuthorize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVipCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memRemark.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelVip
            // 
            this.panelVip.Controls.Add(this.btnRead);
            this.panelVip.Controls.Add(this.cboJob);
            this.panelVip.Controls.Add(this.chkIsMarketVip);
            this.panelVip.Controls.Add(this.chkVipAuthorize);
            this.panelVip.Controls.Add(this.lblOperator);
            this.panelVip.Controls.Add(this.txtVipCode);
            this.panelVip.Controls.Add(this.lblVipCode);
            this.panelVip.Location = new System.Drawing.Point(1, 1);
            this.panelVip.Margin = new System.Windows.Forms.Padding(1);
            this.panelVip.Name = "GroupControl1";
            this.panelVip.Size = new System.Drawing.Size(457, 131);
            this.panelVip.TabIndex = 0;
            // 
            // btnRead
            // 
            this.btnRead.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnRead.Appearance.Options.UseForeColor = true;
            this.btnRead.ButtonName = "";
            this.btnRead.Location = new System.Drawing.Point(275, 17);
            this.btnRead.Name = "mscmdRead";
            this.btnRead.Size = new System.Drawing.Size(29, 22);
            this.btnRead.TabIndex = 35;
            this.btnRead.Text = "读卡";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // cboJob
            // 
            this.cboJob.EditValue = "1:操作员,管理员";
            this.cboJob.EnterMoveNextControl = true;
            this.cboJob.Location = new System.Drawing.Point(110, 52);
            this.cboJob.Name = "drodrpJob";
            this.cboJob.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboJob.Properties.Items.AddRange(new object[] {
            "1:操作员,管理员",
            "2:操作员"});
            this.cboJob.Size = new System.Drawing.Size(164, 20);
            this.cboJob.TabIndex = 1;
            // 
            // chkIsMarketVip
            // 
            this.chkIsMarketVip.Location = new System.Drawing.Point(108, 79);
            this.chkIsMarketVip.Name = "chkIsMarketVip";
            this.chkIsMarketVip.Properties.AutoWidth = true;
            this.chkIsMarketVip.Properties.Caption = "会员卡会员卡会员";
            this.chkIsMarketVip.Size = new System.Drawing.Size(94, 19);
            this.chkIsMarketVip.TabIndex = 2;
            this.chkIsMarketVip.CheckedChanged += new System.EventHandler(this.chkOption_CheckedChanged);
            // 
            // chkVipAuthorize
            // 
            this.chkVipAuthorize.Location = new System.Drawing.Point(280, 53);
            this.chkVipAuthorize.Name = "mchkVipAuthorize";
            this.chkVipAuthorize.Properties.AutoWidth = true;
            this.chkVipAuthorize.Properties.Caption = "折扣授权";
            this.chkVipAuthorize.Size = new System.Drawing.Size(58, 19);
            this.chkVipAuthorize.TabIndex = 2;
            this.chkVipAuthorize.CheckedChanged += new System.EventHandler(this.chkOption_CheckedChanged);
            // 
            // lblOperator
            // 
            this.lblOperator.BackColor = System.Drawing.Color.Transparent;
            this.lblOperator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblOperator.Location = new System.Drawing.Point(4, 51);
            this.lblOperator.Name = "lal操作员";
            this.lblOperator.Size = new System.Drawing.Size(103, 23);
            this.lblOperator.TabIndex = 2;
            this.lblOperator.Text = "操作员：";
            this.lblOperator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVipCode
            // 
            this.txtVipCode.EditValue = "";
            this.txtVipCode.Location = new System.Drawing.Point(110, 18);
            this.txtVipCode.Name = "dteVIPCode";
            this.txtVipCode.Properties.PasswordChar = '*';
            this.txtVipCode.Size = new System.Drawing.Size(164, 20);
            this.txtVipCode.TabIndex = 0;
            // 会员卡安全添加
            this.txtVipCode.Validating += new CancelEventHandler(this.txtVipCode_Validating);
            this.txtVipCode.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtVipCode_EditValueChanging);
            this.txtVipCode.KeyDown += new KeyEventHandler(this.txtVipCode_KeyDown);
            this.txtVipCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVipCode_KeyPress);
            // 
            // lblVipCode
            // 
            this.lblVipCode.BackColor = System.Drawing.Color.Transparent;
            this.lblVipCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblVipCode.Location = new System.Drawing.Point(9, 18);
            this.lblVipCode.Name = "lblVIPCode";
            this.lblVipCode.Size = new System.Drawing.Size(98, 21);
            this.lblVipCode.TabIndex = 0;
            this.lblVipCode.Text = "会员卡号:";
            this.lblVipCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkKeyboard
            // 
            this.linkKeyboard.AutoSize = true;
            this.linkKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.linkKeyboard.Font = new System.Drawing.Font("Tahoma", 9F);
            this.linkKeyboard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.linkKeyboard.Location = new System.Drawing.Point(12, 145);
            this.linkKeyboard.Name = "linkKeyboard";
            this.linkKeyboard.Size = new System.Drawing.Size(55, 14);
            this.linkKeyboard.TabIndex = 34;
            this.linkKeyboard.TabStop = true;
            this.linkKeyboard.Text = "虚拟键盘";
            this.linkKeyboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkKeyboard_LinkClicked);
            this.linkKeyboard.MouseMove += new MouseEventHandler(linkKeyboard_MouseMove);
            // 
            // memRemark
            // 
            this.memRemark.Location = new System.Drawing.Point(37, 169);
            this.memRemark.Name = "memRemoke";
            this.memRemark.Size = new System.Drawing.Size(245, 85);
            this.memRemark.TabIndex = 3;
            this.memRemark.Visible = false;
            this.memRemark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.memRemark_KeyPress);
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.BackColor = System.Drawing.Color.Transparent;
            this.lblRemarks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblRemarks.Location = new System.Drawing.Point(-2, 171);
            this.lblRemarks.Name = "llblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(43, 14);
            this.lblRemarks.TabIndex = 4;
            this.lblRemarks.Text = "备注：";
            this.lblRemarks.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnExit.Appearance.Options.UseForeColor = true;
            this.btnExit.ButtonName = "";
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = global::Dorvitec.PosOne.Properties.Resources.qx;
            this.btnExit.Location = new System.Drawing.Point(345, 138);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(69, 29);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "取消(ESC)";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.ButtonName = "";
            this.btnOK.Image = global::Dorvitec.PosOne.Properties.Resources.qr;
            this.btnOK.Location = new System.Drawing.Point(261, 138);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(69, 29);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确认(F2)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnOK_KeyPress);
            // 
            // PosVIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(457, 170);
            this.Controls.Add(this.panelVip);
            this.Controls.Add(this.linkKeyboard);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.memRemark);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosVIP";
            this.Text = "PosVIP";
            this.Load += new System.EventHandler(this.PosVIP_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PosVIP_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.panelVip)).EndInit();
            this.panelVip.ResumeLayout(false);
            this.panelVip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboJob.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsMarketVip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVipAuthorize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVipCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memRemark.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
    #endregion
}
