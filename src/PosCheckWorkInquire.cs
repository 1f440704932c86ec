/*
 * A dialog that queries check-work records for the current shop, by report type and date range,
 * shows them in a read-only grid and can export the grid to an Excel file. On load, captions are
 * applied, the shop fields are filled from the shared GlobalRegent and both dates are set to now.
 * The query button sends shop ID, report type text and both dates to the web service module, then
 * binds the returned table and retitles its columns. Export works from whatever rows the grid view
 * currently holds. A link opens an on-screen keyboard aimed at the control that was last active.
 */
namespace Dorvitec.PosOne
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Grid;
    using Regent.Common;
    using Regent.Generic;
    using Regent.Windows;
    using ScreenKeyboard;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class PosCheckWorkInquire : FormDialogRegent
    {
        /// <summary>
        /// Reused for every query; ReturnID and ReturnMessage are read after each call to judge the
        /// result.
        /// </summary>
        private WebServiceRegentModule wsModule = new WebServiceRegentModule();
        /// <summary>
        /// Set on mouse move over the keyboard link, so it holds the control that was active before
        /// the click.
        /// </summary>
        private Control sourceControl;
        private global::ScreenKeyboard.ScreenKeyboard screenKeyboard;
        private GlobalRegent globalRegent;
        private IContainer components;
        private DataGridViewRegent dgvQuery;
        private GridView RecordID;
        private PanelRegent pnlTitle;
        private ButtonRegent btnQuery;
        private ButtonRegent bt_Exit;
        private LinkLabel llKeyboard;
        private LabelRegent labelRegent1;
        private LabelRegent labelRegent2;
        private TextBoxRegent tb_ShopName;
        private ComboBoxEdit cbxReportType;
        private LabelRegent labelRegent6;
        private TextBoxRegent tb_ShopID;
        private LabelRegent labelRegent9;
        private ButtonRegent btnPrint;
        private DateEditRegent deEndDate;
        private DateEditRegent deStartDate;
        private LabelRegent labelRegent7;

        public PosCheckWorkInquire(GlobalRegent gr)
        {
            this.InitializeComponent();
            this.globalRegent = gr;
            // Set after InitializeComponent so the language is known before DoLoad looks up
            // captions.
            base.Language = gr.LanguageID;

        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The finally block puts the default cursor back even if the service call throws.
            base.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable checkWorkData = this.wsModule.CheckWorkGetCheckWorkData(tb_ShopID.Text,this.cbxReportType.Text.Trim(),this.deStartDate.DateTime,this.deEndDate.DateTime);
                // A negative ReturnID means the query failed; the grid keeps the data it already
                // had.
                if (this.wsModule.ReturnID < 0)
                {
                    global::System.Windows.Forms.MessageBox.Show(this.wsModule.ReturnMessage, this.Text, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                else
                {
                    this.dgvQuery.DataSource = checkWorkData;
                    // Must follow the DataSource assignment, because the grid's columns come from
                    // the bound table.
                    ReGetCaption();
                }
            }
            finally
            {
                base.Cursor = Cursors.Default;
            }
        }

        private void ReGetCaption()
        {
            // Each of these eight field names must match a column in the returned table.
            this.RecordID.Columns["PartnerID"].Caption = base.GetCaption("GLY_T6291");
            this.RecordID.Columns["PartnerName"].Caption = base.GetCaption("GLY_T6299");
            this.RecordID.Columns["OperationID"].Caption = base.GetCaption("GLY_T2849");
            this.RecordID.Columns["OperationDatetime"].Caption = base.GetCaption("GLY_T9569");
            this.RecordID.Columns["IsCloseCheck"].Caption = base.GetCaption("IsCloseCheck");
            this.RecordID.Columns["ArrivalworkDatetime"].Caption = base.GetCaption("ArrivalworkDatetime");
            this.RecordID.Columns["OffWorkDatetime"].Caption = base.GetCaption("OffWorkDatetime");
            this.RecordID.Columns["CheckWorkDesc"].Caption = base.GetCaption("CheckWorkDesc");

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void DoLoad(object sender, EventArgs e)
        {

            // Captions are loaded before ReGetText and ReGetCaption can resolve their keys.
            LoadCaptionsProperty("PosCheckWorkInquire");
            ReGetText();
            // Both dates include the current time of day and are passed to the service unchanged.
            this.deEndDate.DateTime = DateTime.Now;
            this.deStartDate.DateTime = DateTime.Now;
            this.tb_ShopName.Text = this.globalRegent.ShopName;
            this.tb_ShopID.Text = this.globalRegent.ShopID;
            this.cbxReportType.Focus();
            this.WindowState = FormWindowState.Maximized;
        }

        private void ReGetText()
        {
            this.Text = base.GetCaption("PosCheckWorkInquire");
            this.labelRegent6.Text = base.GetCaption("GLY_T6291");
            this.labelRegent7.Text = base.GetCaption("GLY_T6299");
            this.labelRegent9.Text = base.GetCaption("CheckWorkDesc");
            this.labelRegent2.Text = base.GetCaption("WTH_T2898");
            this.labelRegent1.Text = base.GetCaption("WTH_T2897");
            this.btnQuery.Text = base.GetCaption("GLY_T2896");
            this.btnPrint.Text = base.GetCaption("GLY_T1118");
            llKeyboard.Text = Regent.Common.LanguageManager.GetLanguage("CoverControl", "LnkKeyboard");
        }

        private void DoDialogClose(object sender, EventArgs e)
        {
            base.Close();
        }

        private void DoScreenKeyboardLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A keyboard is created only when none exists or the old one was closed, so an
            // existing one keeps the target control it was built with.
            if ((this.screenKeyboard == null) || this.screenKeyboard.IsDisposed)
            {
                this.screenKeyboard = new global::ScreenKeyboard.ScreenKeyboard(this, this.sourceControl);
            }
            this.screenKeyboard.TopMost = true;
            this.screenKeyboard.Show();
        }

        private void DoScreenKeyboardMouseMove(object sender, MouseEventArgs e)
        {
            this.sourceControl = base.ActiveControl;
        }

        private void DoResultReport(object sender, EventArgs e)
        {
            // The count is zero before any query and after a query that returns no rows.
            if (this.RecordID.RowCount == 0)
            {
                global::System.Windows.Forms.MessageBox.Show("WTH_T3389", "", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                global::System.Windows.Forms.SaveFileDialog dia = new global::System.Windows.Forms.SaveFileDialog();
                // The default name is a fixed prefix plus today's date as eight digits and .xls.
                dia.FileName = "HYJK200_T0501" + System.DateTime.Now.ToString("yyyyMMdd") + ".xls";
                dia.DefaultExt = "*.xls";
                dia.Filter = "EXECL文件(*.xls)|*.xls|所有文件(*.*)|*.*";
                string filePath ="";
                if (dia.ShowDialog() == DialogResult.OK)
                {
                    filePath = dia.FileName;
                    // Exports the grid view as shown, so its column captions become the sheet
                    // headers.
                    this.RecordID.ExportToXls(filePath);
                    global::System.Windows.Forms.MessageBox.Show("WTH_T3445", "", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Builds the layout: a top panel holding the shop, type and date fields plus the buttons,
        /// a grid that fills the rest and a hidden exit button that serves as CancelButton so Esc
        /// closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvQuery = new Regent.Windows.DataGridViewRegent();
            this.RecordID = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlTitle = new Regent.Windows.PanelRegent();
            this.labelRegent7 = new LabelRegent();
            this.deEndDate = new DateEditRegent();
            this.deStartDate = new DateEditRegent();
            this.btnPrint = new Regent.Windows.ButtonRegent();
            this.tb_ShopName = new Regent.Windows.TextBoxRegent();
            this.cbxReportType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelRegent9 = new Regent.Windows.LabelRegent();
            this.tb_ShopID = new Regent.Windows.TextBoxRegent();
            this.labelRegent6 = new Regent.Windows.LabelRegent();
            this.labelRegent2 = new Regent.Windows.LabelRegent();
            this.labelRegent1 = new Regent.Windows.LabelRegent();
            this.llKeyboard = new LinkLabel();
            this.btnQuery = new Regent.Windows.ButtonRegent();
            this.bt_Exit = new Regent.Windows.ButtonRegent();
            ((global::System.ComponentModel.ISupportInitialize)(this.dgvQuery)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RecordID)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pnlTitle)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.VistaTimeProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tb_ShopName.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbxReportType.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tb_ShopID.Properties)).BeginInit();
            this.SuspendLayout();
            this.dgvQuery.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Left|global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.dgvQuery.EmbeddedNavigator.Name = "";
            this.dgvQuery.Location = new global::System.Drawing.Point(2, 95);
            this.dgvQuery.MainView = this.RecordID;
            this.dgvQuery.Name = "dgvQuery";
            this.dgvQuery.Size = new global::System.Drawing.Size(745, 333);
            this.dgvQuery.TabIndex = 2;
            this.dgvQuery.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.RecordID});
            this.RecordID.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.RecordID.Appearance.FooterPanel.Options.UseForeColor = true;
            this.RecordID.GridControl = this.dgvQuery;
            this.RecordID.Name = "FGG";
            this.RecordID.OptionsBehavior.Editable = false;
            this.RecordID.OptionsView.ShowFooter = true;
            this.RecordID.OptionsView.ShowGroupPanel = false;
            this.pnlTitle.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTitle.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.pnlTitle.Controls.Add(this.labelRegent7);
            this.pnlTitle.Controls.Add(this.deEndDate);
            this.pnlTitle.Controls.Add(this.deStartDate);
            this.pnlTitle.Controls.Add(this.btnPrint);
            this.pnlTitle.Controls.Add(this.tb_ShopName);
            this.pnlTitle.Controls.Add(this.cbxReportType);
            this.pnlTitle.Controls.Add(this.labelRegent9);
            this.pnlTitle.Controls.Add(this.tb_ShopID);
            this.pnlTitle.Controls.Add(this.labelRegent6);
            this.pnlTitle.Controls.Add(this.labelRegent2);
            this.pnlTitle.Controls.Add(this.labelRegent1);
            this.pnlTitle.Controls.Add(this.llKeyboard);
            this.pnlTitle.Controls.Add(this.btnQuery);
            this.pnlTitle.Location = new global::System.Drawing.Point(3, 1);
            this.pnlTitle.Margin = new global::System.Windows.Forms.Padding(1);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new global::System.Drawing.Size(745, 90);
            this.pnlTitle.TabIndex = 3;
            this.labelRegent7.BackColor = global::System.Drawing.Color.Transparent;
            this.labelRegent7.ForeColor = global::System.Drawing.Color.FromArgb(0,0,64);
            this.labelRegent7.Location = new global::System.Drawing.Point(196,8);
            this.labelRegent7.Name = "labelRegent7";
            this.labelRegent7.Size = new global::System.Drawing.Size(59,46);
            this.labelRegent7.TabIndex = 54;
            this.labelRegent7.Text = "~";
            this.labelRegent7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.deEndDate.EditValue = null;
            this.deEndDate.EnterMoveNextControl = true;
            this.deEndDate.Location = new global::System.Drawing.Point(454, 60);
            this.deEndDate.Name = "txtSearchEndDate";
            this.deEndDate.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.deEndDate.Size = new global::System.Drawing.Size(116, 21);
            this.deEndDate.TabIndex = 4;
            this.deStartDate.EditValue = null;
            this.deStartDate.EnterMoveNextControl = true;
            this.deStartDate.Location = new global::System.Drawing.Point(263, 60);
            this.deStartDate.Name = "deStartDate";
            this.deStartDate.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.deStartDate.Size = new global::System.Drawing.Size(116, 21);
            this.deStartDate.TabIndex = 3;
            this.btnPrint.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(0,0,64);
            this.btnPrint.Appearance.Options.UseForeColor = true;


            this.btnPrint.ButtonName = "";
            this.btnPrint.Image = global::Dorvitec.PosOne.Properties.Resources._10;
            this.btnPrint.Location = new System.Drawing.Point(659, 16);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(83, 28);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.DoResultReport);
            this.tb_ShopName.EditValue = "";
            this.tb_ShopName.EnterMoveNextControl = true;
            this.tb_ShopName.Location = new global::System.Drawing.Point(263, 21);
            this.tb_ShopName.Name = "TxtCompanyName";
            this.tb_ShopName.Properties.ReadOnly = true;
            this.tb_ShopName.Size = new global::System.Drawing.Size(307, 21);
            this.tb_ShopName.TabIndex = 1;
            this.cbxReportType.EditValue = "简易";
            this.cbxReportType.EnterMoveNextControl = true;
            this.cbxReportType.Location = new global::System.Drawing.Point(69, 60);
            this.cbxReportType.Name = "txtDJLX";
            this.cbxReportType.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxReportType.Properties.Items.AddRange(new object[] {
            "简易",
            "明细",
            "审核",
            "未审核"});
            this.cbxReportType.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbxReportType.Size = new global::System.Drawing.Size(100, 21);
            this.cbxReportType.TabIndex = 2;
            this.labelRegent9.AutoSize = true;
            this.labelRegent9.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent9.ForeColor = global::System.Drawing.Color.FromArgb(0,0,64);
            this.labelRegent9.Location = new global::System.Drawing.Point(24,63);
            this.labelRegent9.Name = "labelRegent9";
            this.labelRegent9.Size = new global::System.Drawing.Size(43,14);
            this.labelRegent9.TabIndex = 53;
            this.labelRegent9.Text = "类型：";
            this.tb_ShopID.EditValue = "";
            this.tb_ShopID.EnterMoveNextControl = true;
            this.tb_ShopID.Location = new global::System.Drawing.Point(69, 21);
            this.tb_ShopID.Name = "txtWarehouseID";
            this.tb_ShopID.Properties.ReadOnly = true;
            this.tb_ShopID.Size = new global::System.Drawing.Size(100, 21);
            this.tb_ShopID.TabIndex = 0;
            this.labelRegent6.AutoSize = true;
            this.labelRegent6.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent6.ForeColor = global::System.Drawing.Color.FromArgb(0,0,64);
            this.labelRegent6.Location = new global::System.Drawing.Point(-1,24);
            this.labelRegent6.Name = "labelRegent6";
            this.labelRegent6.Size = new global::System.Drawing.Size(67,14);
            this.labelRegent6.TabIndex = 50;
            this.labelRegent6.Text = "所属门店：";
            this.labelRegent2.AutoSize = true;
            this.labelRegent2.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent2.Location = new global::System.Drawing.Point(196,63);
            this.labelRegent2.Name = "labelRegent2";
            this.labelRegent2.Size = new global::System.Drawing.Size(67,14);
            this.labelRegent2.TabIndex = 48;
            this.labelRegent2.Text = "开始时间：";
            this.labelRegent1.AutoSize = true;
            this.labelRegent1.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent1.Location = new global::System.Drawing.Point(389,63);
            this.labelRegent1.Name = "labelRegent1";
            this.labelRegent1.Size = new global::System.Drawing.Size(67,14);
            this.labelRegent1.TabIndex = 46;
            this.labelRegent1.Text = "结束时间：";
            this.llKeyboard.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.llKeyboard.AutoSize = true;
            this.llKeyboard.Font = new global::System.Drawing.Font("微软雅黑", 9F);
            this.llKeyboard.LinkColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.llKeyboard.BackColor = global::System.Drawing.Color.Transparent;
            this.llKeyboard.Location = new global::System.Drawing.Point(647,55);
            this.llKeyboard.Name = "LnkKeyboard";
            this.llKeyboard.Size = new global::System.Drawing.Size(55,14);
            this.llKeyboard.TabIndex = 37;
            this.llKeyboard.TabStop = true;
            this.llKeyboard.Text = "软键盘";
            this.llKeyboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DoScreenKeyboardLinkClicked);
            this.llKeyboard.MouseMove+=new MouseEventHandler(DoScreenKeyboardMouseMove);

            this.btnQuery.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnQuery.Appearance.Options.UseForeColor = true;


            this.btnQuery.ButtonName = "";
            this.btnQuery.Image = global::Dorvitec.PosOne.Properties.Resources._011;
            this.btnQuery.Location = new global::System.Drawing.Point(576, 16);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new global::System.Drawing.Size(83, 28);
            this.btnQuery.TabIndex = 5;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.bt_Exit.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(0, 0, 64);
            this.bt_Exit.Appearance.Options.UseForeColor = true;


            this.bt_Exit.ButtonName = "";
            this.bt_Exit.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.bt_Exit.Location = new global::System.Drawing.Point(218,411);
            this.bt_Exit.Name = "btnExit";
            this.bt_Exit.Size = new global::System.Drawing.Size(75,0);
            this.bt_Exit.TabIndex = 6;
            this.bt_Exit.Click += new System.EventHandler(this.DoDialogClose);
            base.AutoScaleDimensions = new global::System.Drawing.SizeF(6F,12F);
            base.CancelButton = this.bt_Exit;
            base.ClientSize = new global::System.Drawing.Size(748,432);
            base.Controls.Add(this.bt_Exit);
            base.Controls.Add(this.dgvQuery);
            base.Controls.Add(this.pnlTitle);
            base.LookAndFeel.UseDefaultLookAndFeel = false;
            base.Name = "PosCheckWorkInquire";
            this.Text = "查询";

            this.Load += new EventHandler(this.DoLoad);
            ((global::System.ComponentModel.ISupportInitialize)(this.dgvQuery)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RecordID)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pnlTitle)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.VistaTimeProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties.VistaTimeProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tb_ShopName.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbxReportType.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tb_ShopID.Properties)).EndInit();
            this.ResumeLayout(false);
        }




    }
}
