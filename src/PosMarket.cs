/*
 * A fixed-size dialog that edits three text values kept in the first row of the DataTable that a
 * caller can pass in through DataSource. When the form loads, it fills in its captions and copies
 * row 0 into the three boxes. OK runs validation, writes the boxes back into that row, or creates
 * the table and row if needed, and then returns OK. Every close, including one started by OK or
 * Cancel, goes through validation again in FormClosing and is cancelled if validation fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Regent.Common;
using Regent.Generic;
using Dorvitec.PosOne;
using Dorvitec.PosOne.Properties;
using Regent.Windows;
using Torvoza.Eip;
using LanguageManager = Regent.Common.LanguageManager;

namespace Dorvitec.PosOne
{
    public class PosMarket : FormDialogRegent
    {
        private IContainer components = null;
        private PanelRegent panelRegent1;
        private LabelRegent labelFIELD1;
        private LabelRegent labelFIELD2;
        private ButtonRegent cancelButton;
        private ButtonRegent okButton;
        private LinkLabel linkLabel1;
        private TextBoxRegent textBoxFIELD3;
        private TextBoxRegent textBoxFIELD2;
        private TextBoxRegent textBoxFIELD1;
        private LabelRegent labelFIELD3;

        /// <summary>
        /// Holds the values in and out; only Rows[0] is read or written, and columns FIELD1, FIELD2
        /// and FIELD3 are addressed by name.
        /// </summary>
        public DataTable DataSource { get; set; }

        public PosMarket()
        {
            InitializeComponent();
            Language = GlobalRegent.GlobalRegentObject.LanguageID;
        }

        #region -- 初始化数据源 --
        //初始化数据源
        private void EnsureDataSource()
        {
            if (DataSource == null)
            {
                DataSource = new DataTable();
                DataSource.Columns.Add("FIELD1", typeof(string));
                DataSource.Columns.Add("FIELD2", typeof(string));
                DataSource.Columns.Add("FIELD3", typeof(string));
            }
        }
        #endregion

        #region -- 确认保存 --
        //确认保存
        private void OkButton_Click(object sender, EventArgs e)
        {
            //先执行前台验证
            if (!ValiDataShow(ValidatorType.All))
            {
                return;
            }

            // A row is written only when at least one box has non-blank text; if all three are
            // blank, DataSource is left untouched, and may stay null, yet the dialog still closes
            // with OK.
            if (!string.IsNullOrEmpty(textBoxFIELD1.Text.Trim()) || !string.IsNullOrEmpty(textBoxFIELD2.Text.Trim()) || !string.IsNullOrEmpty(textBoxFIELD3.Text.Trim()))
            {
                EnsureDataSource();

                // For example, with two rows, row 0 is overwritten and row 1 is left alone; with
                // no rows, a detached new row is created and appended below.
                DataRow executerow = DataSource.Rows.Count > 0 ? DataSource.Rows[0] : DataSource.NewRow();
                // FIELD1 is stored trimmed, while FIELD2 and FIELD3 keep any leading or trailing
                // spaces as typed.
                executerow["FIELD1"] = textBoxFIELD1.Text.Trim();
                executerow["FIELD2"] = textBoxFIELD2.Text;
                executerow["FIELD3"] = textBoxFIELD3.Text;

                // The first row is updated in place; a row is appended only when the table is
                // empty, matching the load handler, which only ever reads Rows[0].
                if (executerow.RowState == DataRowState.Detached)
                {
                    DataSource.Rows.Add(executerow);
                }
            }


            // On a modal form, setting the result starts closing, so FormClosing validates a
            // second time before the dialog actually closes.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region -- 退出 --
        //退出
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // The caller sees No rather than Cancel from this path; FormClosing still validates,
            // so an invalid form stays open even here.
            this.DialogResult = DialogResult.No;
        }
        #endregion

        #region -- 窗体初始化事件 --
        //窗体初始化事件
        private void PosMarket_Load(object sender, EventArgs e)
        {
            Language = GlobalRegent.GlobalRegentObject.LanguageID;
            
            //Load表头
            LoadCaptionsProperty("posmarket");

            //初始化显示
            ShowInfomation();

            // Nothing is prefilled when no table was given or it is empty, so the boxes keep their
            // empty designer values.
            if (DataSource != null && DataSource.Rows.Count > 0)
            {
                textBoxFIELD1.Focus();
                textBoxFIELD1.Text = GenericObject.ConvertToString(DataSource.Rows[0]["FIELD1"]);
                textBoxFIELD2.Text = GenericObject.ConvertToString(DataSource.Rows[0]["FIELD2"]);
                textBoxFIELD3.Text = GenericObject.ConvertToString(DataSource.Rows[0]["FIELD3"]);
            }
        }
        #endregion

        #region -- 初始化显示 --
        //初始化显示
        private void ShowInfomation()
        {
            this.Text = GetCaption("pagetitle");
            this.labelFIELD1.Text = GetCaption("labelFIELD1");
            this.labelFIELD3.Text = GetCaption("labelFIELD3");
            this.labelFIELD2.Text = GetCaption("labelFIELD2");
            this.okButton.Text = LanguageManager.GetLanguage(LanguageConst.BUTTON, "BUTTON1");
            this.cancelButton.Text = LanguageManager.GetLanguage(LanguageConst.BUTTON, "BUTTON5");
            this.linkLabel1.Text = LanguageManager.GetLanguage(LanguageConst.BUTTON, "linkLabel1");
        }
        #endregion

        #region -- 窗体关闭 --
        //窗体关闭
        private void PosMarket_FormClosing(object sender, FormClosingEventArgs e)
        {
            //先执行前台验证
            if (!ValiDataShow(ValidatorType.All))
            {
                // Cancelling the close keeps the dialog open; the DialogResult already set stays
                // on the form.
                e.Cancel = true;
            }
        }
        #endregion

        #region -- 前台验证逻辑 --
        //前台验证
        private bool ValiDataShow(ValidatorType validatorType)
        {
            //显示错误信息(错误信息检验)
            ValidatorParameters e = new ValidatorParameters();
            e.ModuleID = "detailform";//检验ID
            e.Form = this;
            e.ValidatorType = validatorType;

            Regent.LocalBusiness.CheckBusiness m = new Regent.LocalBusiness.CheckBusiness();
            if (!Validator.ValidateForSave(e, m.GetCheck("").Clone(), false))
            {
                return false;
            }

            return true;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the title, label and button texts set here are placeholders that
        /// ShowInfomation replaces with caption or language strings on load.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelRegent1 = new PanelRegent();
            this.textBoxFIELD3 = new TextBoxRegent();
            this.textBoxFIELD2 = new TextBoxRegent();
            this.textBoxFIELD1 = new TextBoxRegent();
            this.labelFIELD3 = new LabelRegent();
            this.labelFIELD2 = new LabelRegent();
            this.labelFIELD1 = new LabelRegent();
            this.linkLabel1 = new LinkLabel();
            this.cancelButton = new ButtonRegent();
            this.okButton = new ButtonRegent();
            ((ISupportInitialize)(this.panelRegent1)).BeginInit();
            this.panelRegent1.SuspendLayout();
            ((ISupportInitialize)(this.textBoxFIELD3.Properties)).BeginInit();
            ((ISupportInitialize)(this.textBoxFIELD2.Properties)).BeginInit();
            ((ISupportInitialize)(this.textBoxFIELD1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelRegent1
            // 
            this.panelRegent1.Controls.Add(this.textBoxFIELD3);
            this.panelRegent1.Controls.Add(this.textBoxFIELD2);
            this.panelRegent1.Controls.Add(this.textBoxFIELD1);
            this.panelRegent1.Controls.Add(this.labelFIELD3);
            this.panelRegent1.Controls.Add(this.labelFIELD2);
            this.panelRegent1.Controls.Add(this.labelFIELD1);
            this.panelRegent1.Location = new Point(1, 1);
            this.panelRegent1.Margin = new Padding(1);
            this.panelRegent1.Name = "panelRegent1";
            this.panelRegent1.Size = new Size(432, 139);
            this.panelRegent1.TabIndex = 0;
            // 
            // textBoxFIELD3
            // 
            this.textBoxFIELD3.EditValue = "";
            this.textBoxFIELD3.EnterMoveNextControl = true;
            this.textBoxFIELD3.Location = new Point(132, 86);
            this.textBoxFIELD3.Name = "textBoxFIELD3";
            this.textBoxFIELD3.Size = new Size(286, 21);
            this.textBoxFIELD3.TabIndex = 2;
            // 
            // textBoxFIELD2
            // 
            this.textBoxFIELD2.EditValue = "";
            this.textBoxFIELD2.EnterMoveNextControl = true;
            this.textBoxFIELD2.Location = new Point(132, 55);
            this.textBoxFIELD2.Name = "textBoxFIELD2";
            this.textBoxFIELD2.Size = new Size(286, 21);
            this.textBoxFIELD2.TabIndex = 1;
            // 
            // textBoxFIELD1
            // 
            this.textBoxFIELD1.EditValue = "";
            this.textBoxFIELD1.EnterMoveNextControl = true;
            this.textBoxFIELD1.Location = new Point(132, 23);
            this.textBoxFIELD1.Name = "textBoxFIELD1";
            this.textBoxFIELD1.Size = new Size(286, 21);
            this.textBoxFIELD1.TabIndex = 0;
            // 
            // labelFIELD3
            // 
            this.labelFIELD3.BackColor = Color.Transparent;
            this.labelFIELD3.ForeColor = Color.FromArgb(0, 0, 64);
            this.labelFIELD3.Location = new Point(6, 90);
            this.labelFIELD3.Name = "labelFIELD3";
            this.labelFIELD3.Size = new Size(121, 16);
            this.labelFIELD3.TabIndex = 2;
            this.labelFIELD3.Text = "Field 3:";
            this.labelFIELD3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelFIELD2
            // 
            this.labelFIELD2.BackColor = Color.Transparent;
            this.labelFIELD2.ForeColor = Color.FromArgb(0, 0, 64);
            this.labelFIELD2.Location = new Point(6, 58);
            this.labelFIELD2.Name = "labelFIELD2";
            this.labelFIELD2.Size = new Size(121, 16);
            this.labelFIELD2.TabIndex = 2;
            this.labelFIELD2.Text = "Field 2:";
            this.labelFIELD2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelFIELD1
            // 
            this.labelFIELD1.BackColor = Color.Transparent;
            this.labelFIELD1.ForeColor = Color.FromArgb(0, 0, 64);
            this.labelFIELD1.Location = new Point(6, 27);
            this.labelFIELD1.Name = "labelFIELD1";
            this.labelFIELD1.Size = new Size(121, 16);
            this.labelFIELD1.TabIndex = 0;
            this.labelFIELD1.Text = "Field 1:";
            this.labelFIELD1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = Color.Transparent;
            this.linkLabel1.Font = new Font("Tahoma", 9F);
            this.linkLabel1.LinkColor = Color.FromArgb(255, 128, 0);
            this.linkLabel1.Location = new Point(14, 153);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(55, 14);
            this.linkLabel1.TabIndex = 34;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "linkLabel1";
            // 
            // cancelButton
            // 
            this.cancelButton.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.cancelButton.Appearance.Options.UseForeColor = true;
            this.cancelButton.ButtonName = "";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Image = Resources.qx;
            this.cancelButton.Location = new Point(329, 145);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(104, 34);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Visible = false;
            this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.okButton.Appearance.Options.UseForeColor = true;
            this.okButton.ButtonName = "";
            this.okButton.Image = Resources.qr;
            this.okButton.Location = new Point(224, 145);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(104, 34);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // PosMarket
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(444, 191);
            this.ControlBox = false;
            this.Controls.Add(this.panelRegent1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosMarket";
            this.Text = "Market";
            this.Load += new EventHandler(this.PosMarket_Load);
            this.FormClosing += new FormClosingEventHandler(this.PosMarket_FormClosing);
            ((ISupportInitialize)(this.panelRegent1)).EndInit();
            this.panelRegent1.ResumeLayout(false);
            ((ISupportInitialize)(this.textBoxFIELD3.Properties)).EndInit();
            ((ISupportInitialize)(this.textBoxFIELD2.Properties)).EndInit();
            ((ISupportInitialize)(this.textBoxFIELD1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
