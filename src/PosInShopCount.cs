/*
 * Records visitor counts for the shop in grMain.ShopID and shows the stored count for a chosen
 * day. On load it reads the server date and time once, fills the date box and clock label, queries
 * the count for that shop and date, and lets the date be changed only when a server option is
 * enabled. Timer1 then moves that stored time forward a second per tick. The OK path joins the
 * chosen date with this clock time before calling InShopCount.Save. The checkbox switches between
 * typing a digit-only head count and recording a single entry of 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Torvoza.Fgs.Agent;
using Dorvitec.Generic;
using Dorvitec.Windows;
using System.Windows.Forms;

namespace Dorvitec.PosOne
{
    public class PosInShopCount : FormDialogDorvitec
    {
        private GlobalDorvitec grMain;
        private Dictionary authorization;
        /// <summary>
        /// Server clock read once on Load and advanced locally by Timer1_Tick; btnOK_Click takes
        /// its time of day from here, so it is default(DateTime) until Load runs.
        /// </summary>
        private DateTime serverTime;
        private ScreenKeyboard.ScreenKeyboard keyboard;
        private Dorvitec.Generic.WebServiceDorvitecGeneric wsCommon;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Timer Timer1;
        private Dorvitec.Windows.PanelDorvitec panelDorvitec1;
        private Dorvitec.Windows.LabelDorvitec lblInShopCount;
        private Dorvitec.Windows.LabelDorvitec lbl06;
        private Dorvitec.Windows.CheckBoxDorvitec chkServiceAdd;
        private Dorvitec.Windows.LabelDorvitec lbl01;
        private Dorvitec.Windows.LabelDorvitec lbl04;
        private Dorvitec.Windows.DateEditDorvitec dtInShopCount;
        private Dorvitec.Windows.LabelDorvitec lbl02;
        private Dorvitec.Windows.TextBoxDorvitec txtTickets;
        private Dorvitec.Windows.LabelDorvitec lbl03;
        private Dorvitec.Windows.ButtonDorvitec btnCancel;
        private Dorvitec.Windows.ButtonDorvitec btnOk;

        /// <summary>
        /// Control captured on mouse-down and handed to a newly created screen keyboard; a reused
        /// keyboard keeps the control it was created with.
        /// </summary>
        private System.Windows.Forms.Control control;
        /// <summary>
        /// InitializeComponent runs before grMain is stored, so control setup cannot read the shop
        /// or the language.
        /// </summary>
        public PosInShopCount(Dorvitec.Generic.GlobalDorvitec gr)
            : base()
        {
            control = null;
            components = null;
            authorization = new Dictionary();
            keyboard = null;
            wsCommon = new Dorvitec.Generic.WebServiceDorvitecGeneric();
            InitializeComponent();
            grMain = gr;
            this.Language = gr.LanguageID;
        } 
 
        private void btnCancel_Click(Object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(Object sender, System.EventArgs e)
        {
            // Blank input is rejected in both modes, though only the checked mode reads the
            // number; the message wording depends on the checkbox.
            if (txtTickets.Text.Trim() == "")
            {
                string message = (chkServiceAdd.Checked) ? "请输入本次进店人数！" : "请输入本次进店客流量!";
                MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtTickets.Focus();
                return;
            }
            // Unchecked, each save records exactly one entry whatever was typed; checked, the
            // typed digits are the count.
            int _Tickets = (chkServiceAdd.Checked) ? GenericObject.ConvertToInt(txtTickets.Text) : 1;
            DateTime _recordTime = dtInShopCount.DateTime;
            // When the date box holds midnight, as it does after Load sets it from a short date
            // string, adding the clock's time of day gives the picked day at the current server
            // time, e.g. picked day 00:00 plus 14:30:05 yields that day at 14:30:05.
            _recordTime = _recordTime.Add(serverTime.TimeOfDay);
            int saved = InShopCount.Save (grMain.ShopID, _Tickets, chkServiceAdd.Checked, _recordTime);
            // The label shows whatever Save returned, including a negative failure value, rather
            // than a fresh GetInShopCount query.
            lblInShopCount.Text = saved.ToString ();
            // Success is judged from the value returned by InShopCount.Save.
            if (saved >= 0)
            {
                MessageBox.Show("数据已保存！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtTickets.Text = "";
                txtTickets.Focus();
                return;
            }
            else
            {
                MessageBox.Show("数据保存失败：" + wsCommon.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        private void chkServiceAdd_CheckedChanged(object sender, EventArgs e)
        {
            if (chkServiceAdd.Checked)
            {
                lbl03.Text = "人数";
                // The label moves 20 pixels left here and 20 back right when unchecked, so each
                // pair of toggles leaves it where it started; this caption replaces the one from
                // SetCaptions.
                lbl03.Left -= 20;
                // A digit-only regex mask keeps the count numeric; the text is cleared on every
                // toggle so no input typed under the other mask remains.
                txtTickets.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                txtTickets.Properties.Mask.EditMask = "\\d+";
                txtTickets.Text = "";
            }
            else
            {
                lbl03.Text = "本次进店客流量：";
                lbl03.Left += 20;
                txtTickets.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
                txtTickets.Properties.Mask.EditMask = "";
                txtTickets.Text = "";
            }
        }

        /// <summary>
        /// Timer1 was created inside components, so disposing the container also disposes the
        /// timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelDorvitec1 = new Dorvitec.Windows.PanelDorvitec();
            this.lblInShopCount = new Dorvitec.Windows.LabelDorvitec();
            this.lbl06 = new Dorvitec.Windows.LabelDorvitec();
            this.chkServiceAdd = new Dorvitec.Windows.CheckBoxDorvitec();
            this.lbl01 = new Dorvitec.Windows.LabelDorvitec();
            this.lbl04 = new Dorvitec.Windows.LabelDorvitec();
            this.dtInShopCount = new Dorvitec.Windows.DateEditDorvitec();
            this.lbl02 = new Dorvitec.Windows.LabelDorvitec();
            this.txtTickets = new Dorvitec.Windows.TextBoxDorvitec();
            this.lbl03 = new Dorvitec.Windows.LabelDorvitec();
            this.btnCancel = new Dorvitec.Windows.ButtonDorvitec();
            this.btnOk = new Dorvitec.Windows.ButtonDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).BeginInit();
            this.panelDorvitec1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkServiceAdd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInShopCount.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInShopCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTickets.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Timer1
            // 
            this.Timer1.Enabled = true;
            this.Timer1.Interval = 1000;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // panelDorvitec1
            // 
            this.panelDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDorvitec1.Controls.Add(this.lblInShopCount);
            this.panelDorvitec1.Controls.Add(this.lbl06);
            this.panelDorvitec1.Controls.Add(this.chkServiceAdd);
            this.panelDorvitec1.Controls.Add(this.lbl01);
            this.panelDorvitec1.Controls.Add(this.lbl04);
            this.panelDorvitec1.Controls.Add(this.dtInShopCount);
            this.panelDorvitec1.Controls.Add(this.lbl02);
            this.panelDorvitec1.Controls.Add(this.txtTickets);
            this.panelDorvitec1.Controls.Add(this.btnOk);
            this.panelDorvitec1.Controls.Add(this.lbl03);
            this.panelDorvitec1.Controls.Add(this.btnCancel);
            this.panelDorvitec1.Location = new System.Drawing.Point(1, 1);
            this.panelDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.panelDorvitec1.Name = "panelDorvitec1";
            this.panelDorvitec1.Size = new System.Drawing.Size(688, 210);
            this.panelDorvitec1.TabIndex = 0;
            // 
            // lblInShopCount
            // 
            this.lblInShopCount.BackColor = System.Drawing.Color.Transparent;
            this.lblInShopCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInShopCount.Font = new System.Drawing.Font("宋体", 12F);
            this.lblInShopCount.ForeColor = System.Drawing.Color.Red;
            this.lblInShopCount.Location = new System.Drawing.Point(136, 59);
            this.lblInShopCount.Name = "lblInShopCount";
            this.lblInShopCount.Size = new System.Drawing.Size(152, 24);
            this.lblInShopCount.TabIndex = 9;
            this.lblInShopCount.Text = "0";
            // 
            // lbl06
            // 
            this.lbl06.BackColor = System.Drawing.Color.Transparent;
            this.lbl06.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl06.Font = new System.Drawing.Font("宋体", 12F);
            this.lbl06.ForeColor = System.Drawing.Color.Black;
            this.lbl06.Location = new System.Drawing.Point(429, 21);
            this.lbl06.Name = "lbl06";
            this.lbl06.Size = new System.Drawing.Size(152, 24);
            this.lbl06.TabIndex = 9;
            this.lbl06.Text = "        ";
            // 
            // chkServiceAdd
            // 
            this.chkServiceAdd.Location = new System.Drawing.Point(134, 128);
            this.chkServiceAdd.Name = "chkServiceAdd";
            this.chkServiceAdd.Properties.Appearance.Font = new System.Drawing.Font("宋体", 12F);
            this.chkServiceAdd.Properties.Appearance.Options.UseFont = true;
            this.chkServiceAdd.Properties.AutoWidth = true;
            this.chkServiceAdd.Properties.Caption = "输入进出服务人数";
            this.chkServiceAdd.Size = new System.Drawing.Size(86, 23);
            this.chkServiceAdd.TabIndex = 10;
            this.chkServiceAdd.CheckedChanged += new System.EventHandler(this.chkServiceAdd_CheckedChanged);
            // 
            // lbl01
            // 
            this.lbl01.BackColor = System.Drawing.Color.Transparent;
            this.lbl01.Font = new System.Drawing.Font("宋体", 12F);
            this.lbl01.ForeColor = System.Drawing.Color.Black;
            this.lbl01.Location = new System.Drawing.Point(339, 20);
            this.lbl01.Name = "lbl01";
            this.lbl01.Size = new System.Drawing.Size(93, 22);
            this.lbl01.TabIndex = 9;
            this.lbl01.Text = "访问时间：";
            this.lbl01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl04
            // 
            this.lbl04.BackColor = System.Drawing.Color.Transparent;
            this.lbl04.Font = new System.Drawing.Font("宋体", 12F);
            this.lbl04.ForeColor = System.Drawing.Color.Black;
            this.lbl04.Location = new System.Drawing.Point(17, 58);
            this.lbl04.Name = "lbl04";
            this.lbl04.Size = new System.Drawing.Size(119, 22);
            this.lbl04.TabIndex = 9;
            this.lbl04.Text = "本日进店客流量：";
            this.lbl04.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtInShopCount
            // 
            this.dtInShopCount.EditValue = "";
            this.dtInShopCount.Location = new System.Drawing.Point(136, 19);
            this.dtInShopCount.Name = "dtInShopCount";
            this.dtInShopCount.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dtInShopCount.Properties.Appearance.Font = new System.Drawing.Font("宋体", 12F);
            this.dtInShopCount.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.dtInShopCount.Properties.Appearance.Options.UseBackColor = true;
            this.dtInShopCount.Properties.Appearance.Options.UseFont = true;
            this.dtInShopCount.Properties.Appearance.Options.UseForeColor = true;
            this.dtInShopCount.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtInShopCount.Size = new System.Drawing.Size(152, 26);
            this.dtInShopCount.TabIndex = 9;
            // 
            // lbl02
            // 
            this.lbl02.AutoSize = true;
            this.lbl02.BackColor = System.Drawing.Color.Transparent;
            this.lbl02.Font = new System.Drawing.Font("宋体", 12F);
            this.lbl02.ForeColor = System.Drawing.Color.Black;
            this.lbl02.Location = new System.Drawing.Point(79, 22);
            this.lbl02.Name = "lbl02";
            this.lbl02.Size = new System.Drawing.Size(57, 19);
            this.lbl02.TabIndex = 9;
            this.lbl02.Text = "         ";
            this.lbl02.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTickets
            // 
            this.txtTickets.EditValue = "";
            this.txtTickets.Location = new System.Drawing.Point(136, 97);
            this.txtTickets.Name = "txtTickets";
            this.txtTickets.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.txtTickets.Size = new System.Drawing.Size(152, 20);
            this.txtTickets.TabIndex = 3;
            this.txtTickets.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTickets_KeyDown);
            // 
            // lbl03
            // 
            this.lbl03.BackColor = System.Drawing.Color.Transparent;
            this.lbl03.Font = new System.Drawing.Font("宋体", 12F);
            this.lbl03.ForeColor = System.Drawing.Color.Black;
            this.lbl03.Location = new System.Drawing.Point(14, 96);
            this.lbl03.Name = "lbl03";
            this.lbl03.Size = new System.Drawing.Size(122, 18);
            this.lbl03.TabIndex = 6;
            this.lbl03.Text = "本次进店客流量：";
            this.lbl03.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonName = "";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::Dorvitec.PosOne.Properties.Resources.qx;
            this.btnCancel.Location = new System.Drawing.Point(572, 159);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 38);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "关闭(&Q)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnOk.Appearance.Options.UseForeColor = true;
            this.btnOk.ButtonName = "";
            this.btnOk.Image = global::Dorvitec.PosOne.Properties.Resources.qr;
            this.btnOk.Location = new System.Drawing.Point(461, 159);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(104, 38);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确定(&R)";
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // PosInShopCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(692, 212);
            this.Controls.Add(this.panelDorvitec1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosInShopCount";
            this.Text = "客流量设置管理";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PosInShopCount_FormClosed);
            this.Load += new System.EventHandler(this.PosInShopCount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).EndInit();
            this.panelDorvitec1.ResumeLayout(false);
            this.panelDorvitec1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkServiceAdd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInShopCount.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInShopCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTickets.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private void lnkKeyboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The keyboard is reused across clicks and rebuilt only after it has been disposed.
            if (keyboard == null || keyboard.IsDisposed)
            {
                keyboard = new ScreenKeyboard.ScreenKeyboard(this, control);
            }
            keyboard.TopMost = true;
            keyboard.Show();
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            control = this.ActiveControl;
        }

        private void PosInShopCount_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the keyboard with the dialog keeps it from outliving the dialog; nulling the
            // field makes any later request build a fresh one.
            if (keyboard != null && !keyboard.IsDisposed)
            {
                keyboard.Close();
            }
            keyboard = null;
        }

        private void PosInShopCount_Load(object sender, EventArgs e)
        {
            // Captions must be loaded before SetCaptions reads them through GetCaption.
            base.LoadCaptionsProperty("PosInShopCount");
            SetCaptions();
            serverTime = wsCommon.GetServerDate();
            // The date box is filled before GetInShopCount, which reads its DateTime to pick the
            // day to count.
            dtInShopCount.Text = serverTime.ToShortDateString();
            lbl06.Text = serverTime.ToShortTimeString();
            GetInShopCount();
            if (wsCommon.GetOptions("INSHOPCOUNT_DATE_OPTION") == "OPTION_ENABLED")
            {
                dtInShopCount.Enabled = true;
                dtInShopCount.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
                // The handler is attached after the initial date is set, so that assignment does
                // not trigger a second count query.
                dtInShopCount.EditValueChanged += new EventHandler(dtInShopCount_EditValueChanged);
            }
            else
            {
                dtInShopCount.Enabled = false;
            }
        }

        private void SetCaptions()
        {
            this.Text = base.GetCaption("FORM_CAPTION");
            lbl03.Text = base.GetCaption("lbl03");
            lbl04.Text = base.GetCaption("lbl04");
            lbl01.Text = base.GetCaption("lbl01");
            lbl02.Text = base.GetCaption("lbl02");
            chkServiceAdd.Text = base.GetCaption("CHK_SERVICE_ADD_CAPTION");
            btnOk.Text = base.GetCaption("btnOk");
            btnCancel.Text = base.GetCaption("btnCancel");
        }

        protected void GetInShopCount()
        {
            DateTime date = dtInShopCount.DateTime;
            lblInShopCount.Text = InShopCount.GetInShopCount(grMain.ShopID, date).ToString();
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            // The clock advances by counting ticks instead of asking the server again, e.g. a Load
            // reading of 09:00:00 shows 09:00:05 after five ticks; Load itself shows the short
            // time format until the first tick.
            serverTime = serverTime.AddSeconds(1);
            lbl06.Text = serverTime.ToLongTimeString();
        }

        private void txtTickets_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter submits as if OK were clicked; the handler never reads the null arguments.
                btnOK_Click(null, null);
            }
        }

        private void dtInShopCount_EditValueChanged(object sender, EventArgs e)
        {
            // Re-queries the stored count for the newly chosen date.
            if (dtInShopCount.Enabled)
            {
                GetInShopCount();
            }
        }
    }
}
