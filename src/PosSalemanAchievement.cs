/*
 * Lets a user look up a salesperson's sales performance for the current shop and shop date and
 * shows the rows in a read-only grid with a footer. A query runs when the query button is clicked
 * or Enter is pressed in the ID box. Hovering over the soft-keyboard link records the focused
 * control, and the on-screen keyboard opened by clicking the link writes into that control.
 * Captions come from the language tables when the form loads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Regent.Common;
using Regent.Generic;
using Regent.Windows;
using Torvoza.Fgs.Agent;


namespace Dorvitec.PosOne
{
    public class PosSalemanAchievement : Windows.FormDialogRegent
    {
        Control workingControl;
        private ScreenKeyboard.ScreenKeyboard keyboard;
        private GlobalRegent global;
        private System.ComponentModel.IContainer components = null;
        private DataGridViewRegent dataGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private Regent.Windows.PanelRegent panelRegent1;
        private ButtonRegent buttonRegent1;
        private LabelRegent labelRegent1;
        private TextBoxRegent salemanID;
        private ButtonRegent buttonContinue;
        private LinkLabel linkLabel2;

        /// <summary>
        /// Created with the form but not referenced by any method here.
        /// </summary>
        private WebServiceRegentModule webServiceRegentModule1 = new WebServiceRegentModule();
        private WebServiceRegentGeneric webServiceRegentGeneric1 = new WebServiceRegentGeneric();

        public PosSalemanAchievement(GlobalRegent globalRegent)
            : base()
        {
            //
            // Windows.Forms 支持需要此调用
            //
            InitializeComponent();

            global = globalRegent;
            Language = globalRegent.LanguageID;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new Regent.Windows.DataGridViewRegent();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelRegent1 = new Regent.Windows.PanelRegent();
            this.salemanID = new Regent.Windows.TextBoxRegent();
            this.buttonContinue = new Regent.Windows.ButtonRegent();
            this.labelRegent1 = new Regent.Windows.LabelRegent();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.buttonRegent1 = new Regent.Windows.ButtonRegent();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRegent1)).BeginInit();
            this.panelRegent1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salemanID.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.EmbeddedNavigator.Name = "";
            this.dataGridView.Location = new System.Drawing.Point(2, 41);
            this.dataGridView.MainView = this.gridView;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(745, 363);
            this.dataGridView.TabIndex = 2;
            this.dataGridView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.FooterPanel.Font = new System.Drawing.Font("宋体", 12F);
            this.gridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gridView.Appearance.FooterPanel.Options.UseFont = true;
            this.gridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView.GridControl = this.dataGridView;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // panelRegent1
            // 
            this.panelRegent1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRegent1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panelRegent1.Controls.Add(this.salemanID);
            this.panelRegent1.Controls.Add(this.buttonContinue);
            this.panelRegent1.Controls.Add(this.labelRegent1);
            this.panelRegent1.Location = new System.Drawing.Point(3, 1);
            this.panelRegent1.Margin = new System.Windows.Forms.Padding(1);
            this.panelRegent1.Name = "panelRegent1";
            this.panelRegent1.Size = new System.Drawing.Size(745, 64);
            this.panelRegent1.TabIndex = 3;
            // 
            // salemanID
            // 
            this.salemanID.Location = new System.Drawing.Point(111, 7);
            this.salemanID.Name = "salemanID";
            this.salemanID.Size = new System.Drawing.Size(153, 21);
            this.salemanID.TabIndex = 0;
            this.salemanID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // buttonContinue
            // 
            this.buttonContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonContinue.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonContinue.Appearance.Options.UseForeColor = true;
            this.buttonContinue.ButtonName = "";
            this.buttonContinue.Image = global::Dorvitec.PosOne.Properties.Resources._011;
            this.buttonContinue.Location = new System.Drawing.Point(660, 6);
            this.buttonContinue.Name = "buttonContinue";
            this.buttonContinue.Size = new System.Drawing.Size(80, 28);
            this.buttonContinue.TabIndex = 1;
            this.buttonContinue.Text = "查询";
            this.buttonContinue.Click += new System.EventHandler(this.buttonContinue_Click);
            // 
            // labelRegent1
            // 
            this.labelRegent1.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent1.Location = new System.Drawing.Point(4, 10);
            this.labelRegent1.Name = "labelRegent1";
            this.labelRegent1.Size = new System.Drawing.Size(102, 14);
            this.labelRegent1.TabIndex = 0;
            this.labelRegent1.Text = "营业员编号：";
            this.labelRegent1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkLabel2
            // 
            this.linkLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel2.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel2.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.linkLabel2.Location = new System.Drawing.Point(7, 411);
            this.linkLabel2.Name = "linkLabel1";
            this.linkLabel2.Size = new System.Drawing.Size(55, 14);
            this.linkLabel2.TabIndex = 37;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "软键盘";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.linkLabel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.linkLabel2_MouseMove);
            // 
            // buttonRegent1
            // 
            this.buttonRegent1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonRegent1.Appearance.Options.UseForeColor = true;
            this.buttonRegent1.ButtonName = "";
            this.buttonRegent1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonRegent1.Location = new System.Drawing.Point(218, 411);
            this.buttonRegent1.Name = "buttonRegent1";
            this.buttonRegent1.Size = new System.Drawing.Size(75, 0);
            this.buttonRegent1.TabIndex = 6;
            this.buttonRegent1.Click += new System.EventHandler(this.buttonRegent1_Click);
            // 
            // PosSalemanAchievement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.buttonRegent1;
            this.ClientSize = new System.Drawing.Size(748, 432);
            this.Controls.Add(this.buttonRegent1);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelRegent1);
            this.Controls.Add(this.linkLabel2);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "PosSalemanAchievement";
            this.Text = "营业员业绩查询";
            this.Load += new System.EventHandler(this.PosMembershipSearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRegent1)).EndInit();
            this.panelRegent1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.salemanID.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void buttonContinue_Click(object sender, EventArgs e)
        {
            // Shop ID and shop date come from the shared GlobalRegent passed to the constructor;
            // the ID box text is passed unchanged, even when empty.
            DataTable dt = ShopSalesBusiness.GetSalesManPerformance(global.ShopID, Convert.ToDateTime(global.ShopDate), salemanID.Text);
            this.dataGridView.DataSource = dt;

            this.SetGridViewCaptions(this.gridView);
            // Runs after SetGridViewCaptions, so the THJE column ends up with no footer summary
            // whatever the caption setup assigned.
            this.gridView.Columns["THJE"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
        }

        private void PosMembershipSearch_Load(object sender, EventArgs e)
        {
            // Captions are loaded under this form's key before loadLanguage looks them up through
            // GetCaption.
            LoadCaptionsProperty("PosSalemanAchievement");
            loadLanguage();
            salemanID.Select();
        }

        private void loadLanguage()
        {
            this.Text = GetCaption("统计营业额");
            labelRegent1.Text = GetCaption(this.labelRegent1.Name);
            buttonContinue.Text = GetCaption(this.buttonContinue.Name);
            linkLabel2.Text = LanguageManager.GetLanguage("PosMsgKeyBoard", "linkLabel1");
        }

        private void buttonRegent1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The keyboard is reused while it is still open; it is only rebuilt when it was never
            // created or has been closed and disposed.
            if (keyboard == null || keyboard.IsDisposed)
                keyboard = new ScreenKeyboard.ScreenKeyboard(this, workingControl);
            keyboard.TopMost = true;
            keyboard.Show();
        }

        private void linkLabel2_MouseMove(object sender, MouseEventArgs e)
        {
            // The control is captured on hover, because clicking the link would move focus to the
            // link itself.
            workingControl = this.ActiveControl;
        }

        private void keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Nulls are safe because the handler never reads its arguments.
                buttonContinue_Click(null, null);
            }
        }
    }
}
