/*
 * A modal dialog that checks a member's mobile number with an SMS code before the member's join is
 * completed. The send button logs in to the member REST service, asks it to text a code to the
 * stored mobile, and starts a 60-second countdown that keeps the send button disabled. The confirm
 * button posts the typed code for checking; on success it runs a POS query that returns tokens,
 * saves one against the card, and closes the dialog with OK. The cancel button runs a removal
 * query for the card, stops the countdown and closes with Cancel.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Torvoza.Controls;
using Regent.Generic;
using Regent.WinCom.Lib;
using Torvoza.Eip.BusinessControl.Common;
using Regent.Generic.Common;
using System.Web;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System.Data;

namespace Dorvitec.PosOne
{
    public partial class CheckByMsmForm : Torvoza.Controls.Form
    {
        /// <summary>
        /// The check code, card number, name and mobile all come from the constructors; later
        /// queries send the card, mobile and name.
        /// </summary>
        private string _checkCode;
        private string _vip;
        private string _name;
        private string _mobile;
        private string _url;
        /// <summary>
        /// Both tokens are filled only after the confirm query succeeds.
        /// </summary>
        private string _stoken;
        private string _ftoken;

        /// <summary>
        /// 获取客户端信息
        /// </summary>
        private WebServiceRegentGeneric _wf;
        /// <summary>
        /// Seconds left before the send button is enabled again.
        /// </summary>
        private int _flashTime;

        /// <summary>
        /// The container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label titleLabel;
        private DevExpress.XtraEditors.TextEdit validationCode;
        private DevExpress.XtraEditors.SimpleButton sendSmsBtn;
        private DevExpress.XtraEditors.LabelControl validationLabel;
        /// <summary>
        /// Ticks once a second during the resend countdown, driving FlashTimersMsg.
        /// </summary>
        private System.Windows.Forms.Timer flashTimer;
        private DevExpress.XtraEditors.SimpleButton confirmBtn;
        private DevExpress.XtraEditors.SimpleButton cancelBtn;
        
        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public CheckByMsmForm()
        {
            InitializeComponent();

            // A fixed dialog border stops resizing, and the dialog is centred on the screen.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="checkCode">校验码</param>
        /// <param name="vip">卡号</param>
        /// <param name="name">名字</param>
        /// <param name="mobile">手机</param>
        public CheckByMsmForm(string checkCode,string vip,string name,string mobile)
        {
            // Keeps the member identity that the send, confirm and cancel handlers read later.
            InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;

            this._checkCode = checkCode;
            this._vip = vip;
            this._name = name;
            this._mobile = mobile;
        }

        /// <summary>
        /// Works like the four-argument constructor and also keeps a url.
        /// </summary>
        public CheckByMsmForm(string checkCode, string vip, string name, string mobile,string url)
        {
            InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;

            this._checkCode = checkCode;
            this._vip = vip;
            this._name = name;
            this._mobile = mobile;
            this._url = url;
        }
        #endregion

        #region 验证
        /// <summary>
        /// 取信短信校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sendSmsBtn_Click(object sender, EventArgs e)
        {
            // The app id and key go to RestApiHelper unchecked; only the account and password are
            // tested for blanks.
            string posVipAppId = Config.GetConfigString("PosVipAppId");
            string posVipAppKey = Config.GetConfigString("PosVipAppKey");
           
            //帐号
            string userid = Config.GetConfigString("PosVipControlUserId");
            if (string.IsNullOrWhiteSpace(userid))
            {
                XtraMessageBox.Show("配置项PosVipControlUserId没有设置值，请联系系统管理员!");
                return;
            }

            //密钥
            string password = Config.GetConfigString("PosVipControlPwd");
            if (string.IsNullOrWhiteSpace(password))
            {
                XtraMessageBox.Show("配置项PosVipControlPwd没有设置值，请联系系统管理员!");
                return;
            }

            string phone = this._mobile;
            string postData = JsonConvert.SerializeObject(new { mobile = phone });

            RestApiHelper apiHelper = new RestApiHelper(posVipAppId, posVipAppKey);
            apiHelper.Converters.Add(new IsoDateTimeConverter() { DateTimeFormat = "yyyy-MM-dd HH:mm:ss" });
            
            string path = "yrcrm-base/3rd/user/sendValidationCode";
            string errMsg = string.Empty;

            // Login must succeed before the send request; errMsg is filled by reference and added
            // to the failure message.
            if (!apiHelper.Login(userid, password, ref errMsg))
            {
                XtraMessageBox.Show("登陆失败!" + errMsg);
            }
            else if (apiHelper.Post(path, postData, out errMsg))
            {
                this._flashTime = 60;

                // Removing the handler before adding it keeps exactly one handler attached.
                // Otherwise a second send would add another, and the count would drop twice a
                // second, ending in 30 seconds instead of 60.
                this.flashTimer.Tick -= new System.EventHandler(this.FlashTimersMsg);
                this.flashTimer.Tick += new System.EventHandler(this.FlashTimersMsg);
                this.flashTimer.Interval = 1000;
                this.flashTimer.Enabled = true;

                XtraMessageBox.Show("短信校验码发送成功！");
            }
            else
            {
                XtraMessageBox.Show("短信校验码发送失败!" + errMsg);
            }

        }

        private void confirmBtn_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only code is rejected before any network call.
            if (string.IsNullOrWhiteSpace(this.validationCode.Text))
            {
                XtraMessageBox.Show("请录入短信验证码。");
                return;
            }

            string posVipAppId = Config.GetConfigString("PosVipAppId");
            string posVipAppKey = Config.GetConfigString("PosVipAppKey");

            string path = "yrcrm-base/3rd/user/checkValidationCode";

            string phone = this._mobile;
            // The body pairs the stored mobile with the typed code, trimmed of surrounding spaces.
            string postData = JsonConvert.SerializeObject(new { mobile = phone, validationCode = this.validationCode.Text.Trim() });

            RestApiHelper apiHelper = new RestApiHelper(posVipAppId, posVipAppKey);
            apiHelper.Converters.Add(new IsoDateTimeConverter() { DateTimeFormat = "yyyy-MM-dd HH:mm:ss" });
            string errMsg = string.Empty;

            // The check endpoint is posted directly, without the Login step used when sending.
            if (apiHelper.Post(path, postData, out errMsg))
            {
                // The client is tagged with this machine's MAC and the device name "POS"; the IP
                // from GetMac is not used.
                this._wf = new WebServiceRegentGeneric();
                string ip = string.Empty, mac = string.Empty;
                EnvManager evm = EnvManager.Instance();
                evm.GetMac(out ip, out mac);
                this._wf.Mac = mac;

                string posVipIntroduceUrl = Config.GetConfigString("PosVipIntroduceUrl");
                string saveSrvname = "POS_HYSP";
                string sql = "dbms_output.put_line('test')";
                this._wf.DeviceName = "POS";
                // Only the exact, case-sensitive value "Y" picks service POS_HYSP_1 with the
                // procedure call; any other value, or a missing one, keeps POS_HYSP.
                if (posVipIntroduceUrl != null && posVipIntroduceUrl.Equals("Y"))
                {
                    saveSrvname = "POS_HYSP_1";
                    sql = "POS_FIND_SNMOBIE(:P_USERID)";
                }
                else
                {
                    saveSrvname = "POS_HYSP";
                }
                POSAccess memberPosAccess = (POSAccess)this._wf.CreatePOSQueryDataAccess(saveSrvname, sql, 180);
                if (posVipIntroduceUrl != null && posVipIntroduceUrl.Equals("Y"))
                {
                    // In "Y" mode the SQL text is set again to the same procedure call passed at
                    // creation.
                    memberPosAccess.SetSqlString("POS_FIND_SNMOBIE(:P_USERID)");
                }
                // All three parameters are bound in both modes, and P_USERID carries the member
                // name either way.
                memberPosAccess.AddParameter("P_CARDID", this._vip);
                memberPosAccess.AddParameter("P_PHONE", this._mobile);

                if (posVipIntroduceUrl != null && posVipIntroduceUrl.Equals("Y"))
                {
                    memberPosAccess.AddParameter("P_USERID", this._name);
                }
                else
                {
                    memberPosAccess.AddParameter("P_USERID", this._name);
                }

                System.Data.DataSet dataSet;
                int result = this._wf.Execute(memberPosAccess, out dataSet, 180);

                // Only a zero result counts as success; any other value shows a failure and leaves
                // the dialog open.
                if (result != 0)
                {
                    XtraMessageBox.Show("入会失败！");
                }
                else
                {
                    // This expects the first table to hold at least one row with stoken and ftoken
                    // columns.
                    DataRow dataRow = dataSet.Tables[0].Rows[0];
                    this._stoken =dataRow["stoken"].ToString();
                    this._ftoken = dataRow["ftoken"].ToString();
                    // The ftoken is saved against the card number; the stoken stays only in this
                    // form.
                    POSOperation.ClientTokenSaveVipCard(this._vip, this._ftoken);
                    // Setting DialogResult closes a dialog shown modally, and the caller receives
                    // OK.
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                XtraMessageBox.Show("验证失败：" + errMsg);
            }
        }

        /// <summary>
        /// 校验 - 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Cancelling runs the VIP_DEL_NOENTER service for this card. Its result is not
            // checked, so the dialog closes with Cancel even if the call fails.
            this._wf = new WebServiceRegentGeneric();
            string ip = string.Empty, mac = string.Empty;
            EnvManager evm = EnvManager.Instance();
            evm.GetMac(out ip, out mac);
            this._wf.Mac = mac;

            string saveSrvname = "VIP_DEL_NOENTER";
            string sql = "dbms_output.put_line('Test')";
            this._wf.DeviceName = "POS";
            POSAccess memberPosAccess = (POSAccess)this._wf.CreatePOSQueryDataAccess(saveSrvname, sql, 180);
            
            memberPosAccess.AddParameter("P_CARDNO", this._vip);

            DataSet dataSet;
            this._wf.Execute(memberPosAccess, out dataSet, 180);

            // The countdown is stopped so the timer no longer ticks after the dialog closes.
            this.StopFlashTimer();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 校验 - 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clearBtn_Click(object sender, EventArgs e)
        {
            // This clears only the typed code; a running countdown carries on.
            this.validationCode.Text = "";
        }

        /// <summary>
        /// 重发倒计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlashTimersMsg(object sender, EventArgs e)
        {
            // Each tick removes one second from the countdown.
            this._flashTime--;
            // Starting at 60, the first tick leaves 59 and disables the button. The sixtieth tick
            // reaches 0, which enables the button again and stops the timer.
            this.sendSmsBtn.Enabled = this._flashTime <= 0;
            if (this._flashTime <= 0)
            {
                this.StopFlashTimer();
            }
        }

        #endregion

        #region
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 停止重发倒计时
        /// </summary>
        private void StopFlashTimer()
        {
            // When the timer is already stopped this does nothing, so cancel can call it whether
            // or not a code was sent.
            if (this.flashTimer.Enabled)
            {
                this.flashTimer.Enabled = false;
                this.flashTimer.Stop();
            }
        }
        
        #endregion
        

        #region
        
        public string PosUseVipControl { get; set; }
        #endregion

    }
}
