/*
 * Runs a dialog for a held sale: register a new hold number, or take back an existing one from the
 * list that HangsListXML.GetHangNoList returns. The data constructor loads the translated texts
 * and the list. The two radio buttons switch the combo between free typing and pick-only. OK
 * matches the part of the entry before '/' against the list. It leaves that part in NumbID and
 * closes with OK for a new hold or Yes for taking one. An on-screen keyboard can be opened from
 * the link, and it is closed together with the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Dorvitec.Generic.WsDorvitecGeneric;
using static Dorvitec.Generic.GlobalDorvitec;
using Dorvitec.Windows;
using Dorvitec.Generic;
using Dorvitec.Common;
using XmlSettings;
using DevExpress.XtraEditors;
using System.Collections;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 挂单清单
    /// </summary>
    public partial class PosHangsList : FormDialogDorvitec
    {
        /// <summary>
        /// 选择的单号
        /// </summary>
        public string NumbID;
        /// <summary>
        /// POS数据
        /// </summary>
        private DataTable posData;
        /// <summary>
        /// 多语言
        /// </summary>
        private Property[] languageProperties;
        /// <summary>
        /// 多语言获取
        /// </summary>
        private WebServiceDorvitecGeneric webServiceGeneric;
        /// <summary>
        /// Language id passed to the locale web service in LoadLanguage.
        /// </summary>
        private string languageId;

        private ScreenKeyboard.ScreenKeyboard screenKeyboard;
        /// <summary>
        /// Control that had focus when the mouse last moved over the keyboard link; the keyboard is
        /// created to type into it.
        /// </summary>
        private System.Windows.Forms.Control lastActiveControl;

        /// <summary>
        /// Leaves webServiceGeneric unset and loads neither the texts nor the list; the list is
        /// first filled when take mode is chosen.
        /// </summary>
        public PosHangsList()
        {
            NumbID = "";
            posData = new DataTable();
            languageId = "";
            screenKeyboard = null;
            lastActiveControl = null;
            components = null;
            InitializeComponent();
        }
        /// <summary>
        /// 挂单清单
        /// </summary>
        /// <param name="dt1">POS数据</param>
        /// <param name="LanguageID">语言ID</param>
        public PosHangsList(DataTable dt1, string LanguageID)
        {
            NumbID = "";
            posData = new DataTable();
            languageId = "";
            screenKeyboard = null;
            lastActiveControl = null;
            components = null;
            InitializeComponent();
            // InitializeComponent must run first, because LoadLanguage and LoadHangNoList write
            // into the controls it creates.
            posData = dt1;
            languageId = LanguageID;
            webServiceGeneric = new WebServiceDorvitecGeneric();
            LoadLanguage();
            LoadHangNoList();
            // Starts with an empty box even though the list is filled, so the cashier types or
            // picks a number.
            cmbHangNo.Text = "";
        }
        /// <summary>
        /// 取挂单数据XML
        /// </summary>
        private void LoadHangNoList()
        {
            // Replaces the whole item list, so calling this again during a mode switch gives no
            // duplicates.
            ArrayList al = HangsListXML.GetHangNoList();
            this.cmbHangNo.Properties.Items.Clear();
            this.cmbHangNo.Properties.Items.AddRange(al);
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Same result the designer gives this button, so Esc through CancelButton and a click
            // both end as Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Returning without setting DialogResult keeps the dialog open for a correction, and
            // the same holds for every check below.
            if (this.cmbHangNo.Text == "")
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this.GetCaption("请输入或选择单号"), this.GetCaption("提示"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //取单号
            string inputNo = this.cmbHangNo.Text.Trim();
            // Only the text before the first '/' is the number, so "A12/x" sets NumbID to "A12".
            // Split always yields at least one element.
            string[] arrInput = inputNo.Split('/');
            if (arrInput.Length >= 1)
            {
                NumbID = arrInput[0];
            }
            if (this.rbNewHang.Checked == true)
            {//是新挂单
                // A new hold needs sale rows to hold, and a null table counts as empty.
                if (posData == null || posData.Rows.Count == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this.GetCaption("没有前台交易数据"), this.GetCaption("提示"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                //挂单号不能重复
                for (int i = 0; i < this.cmbHangNo.Properties.Items.Count; i++)
                {
                    // List entries are trimmed and cut at '/' the same way as the input, so an
                    // entry "A12/x" blocks the new number "A12".
                    if (NumbID == this.cmbHangNo.Properties.Items[i].ToString().Trim().Split('/')[0])
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(this.GetCaption("挂单号不能重复"), this.GetCaption("提示"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
            else
            {
                // Taking a hold requires the typed or picked number to match an existing entry.
                bool isCheck = false;
                for (int i = 0; i < this.cmbHangNo.Properties.Items.Count; i++)
                {
                    if (NumbID == this.cmbHangNo.Properties.Items[i].ToString().Trim().Split('/')[0])
                    {
                        isCheck = true;
                        break;
                    }
                }
                if (!isCheck)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this.GetCaption("请选择单号"), this.GetCaption("提示"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cmbHangNo.Focus();
                    return;
                }
            }
            // The caller tells the two successful outcomes apart by result: OK for a new hold and
            // Yes for a take. NumbID holds the number in both cases.
            if (this.rbNewHang.Checked == true)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
            
        }
        /// <summary>
        /// 单选翻转事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbTakeHang_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbTakeHang.Checked)
            {
                // Turns off typing so the number can only come from the list.
                cmbHangNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                //强制选单号
                if (System.Windows.Forms.MessageBox.Show(this.GetCaption("您已选择了取单功能,降低单号不可编辑!"), "",
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                {
                    // Checking the other radio button unchecks this one and fires
                    // rbNewHang_CheckedChanged, which makes the box editable again.
                    rbNewHang.Checked = true;
                }
                else
                {
                    //重新加载
                    LoadHangNoList();
                    // With no stored holds there is nothing to take, so the dialog falls back to
                    // new mode.
                    if (cmbHangNo.Properties.Items.Count == 0)
                    {
                        rbNewHang.Checked = true;
                        DevExpress.XtraEditors.XtraMessageBox.Show(this.GetCaption("没有前台交易数据"), this.GetCaption("提示"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // Preselects the first entry so OK can succeed at once.
                        cmbHangNo.SelectedIndex = 0;
                        cmbHangNo.Focus();
                    }
                }
            }
        }


        private void rbNewHang_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbNewHang.Checked)
            {
                cmbHangNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }
        }
        /// <summary>
        /// 语言包
        /// </summary>
        private void LoadLanguage()
        {
            // Results are matched by key against the designer Name values of the controls and the
            // form. Renaming a control's Name stops its translation.
            languageProperties = webServiceGeneric.GetLocaleString("frm/PosHangsList.tsx", languageId);
            foreach (Property l in languageProperties)
            {
                // Every entry is checked against every key, so when two entries share a key, the
                // later one wins.
                if (l.key.ToString() == "frm/PosHangsList.tsx")
                    this.Text = l.value.ToString();
                if (l.key.ToString() == "btn/OK")
                    this.btnOK.Text = l.value.ToString();
                if (l.key.ToString() == "btn/Cancel")
                    this.btnCancel.Text = l.value.ToString();
                if (l.key.ToString() == "Frm/txtno")
                    this.labelNo.Text = l.value.ToString();
                if (l.key.ToString() == "Frm/newTabPage")
                    this.rbNewHang.Text = l.value.ToString();
                if (l.key.ToString() == "Frm/othorTabPage")
                    this.rbTakeHang.Text = l.value.ToString();
            }
            linkKeyboard.Text = LanguageManager.GetLanguage("w14e0idjvekmcnmu", "kb");
        }

        private void PosHangsList_Load(object sender, EventArgs e)
        {
            // this.Name is the same key that LoadLanguage uses for the title.
            Language = GlobalDorvitecObject.LanguageID;
            LoadCaptionsProperty(this.Name);
            cmbHangNo.Select();
        }
        /// <summary>
        /// 键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkKeyboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reuses the open keyboard and creates a new one only after it was closed or never
            // opened.
            if (screenKeyboard == null || screenKeyboard.IsDisposed)
                screenKeyboard = new ScreenKeyboard.ScreenKeyboard(this, lastActiveControl);
            screenKeyboard.TopMost = true;
            screenKeyboard.Show();
        }
        private void PosHangsList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The keyboard is a separate window, so it would stay open after this dialog closes
            // without this step.
            if (screenKeyboard != null && !screenKeyboard.IsDisposed)
                screenKeyboard.Close();
            screenKeyboard = null;
        }

        private void linkKeyboard_MouseMove(object sender, MouseEventArgs e)
        {
            // Recorded on hover, before a click can move focus onto the link, so the keyboard
            // targets the input the cashier was using.
            lastActiveControl = this.ActiveControl;
        }

        private void cmbHangNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks typing '/', since '/' splits the number from the rest of the entry and would
            // cut the typed number short in btnOK_Click.
            if (e.KeyChar == '/')
            {
                e.Handled = true;
            }
        }
    }
}
