/*
 * Looks up member consumption records by card number, memo text, name and an optional date range
 * through a web service module, and shows them in a read-only grid. The query handler checks the
 * input, normalises the start date, calls GetVipConsume, binds the first returned table and adds
 * sum summaries to one column. The grid layout is written to an XML file under the startup folder
 * when the form closes, and read back after each successful query. An on-screen keyboard window
 * can be opened and is given the control that was active when the pointer last moved over the
 * keyboard link.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using Regent.Common;
using Regent.Generic;
using Regent.Windows;
using Regent.Report;
using Regent.Report.POS;
using Regent.GenericBusiness;
using Regent.Report.Generic;
using Dorvitec.PosOne.Properties;
using QuabeNia;
using Regent.GenericBusiness.POS;
using Regent.LocalBusiness;
using RegentLibGeneric;
using QuabeNia;
using ScreenKeyboard;

namespace Dorvitec.PosOne
{
	public class PosVipConsumeInquire : FormDialogRegent
	{
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraGrid.Views.Grid.GridView gridViewSaleDetailMaster;
		private DataGridViewRegent dgvSaleDetail;
		private PanelRegent panelRegent2;
		private ButtonRegent btn_Query;
		private ButtonRegent btn_Exit;
		private LinkLabel linkLabelKeyboard;
        private WebServiceRegentModule posModule;
		private Regent.Report.Component.DateEdit dateM;
		private Regent.Report.Component.DateEdit dateN;
		private LabelRegent nwwlabel12281;
		private LabelRegent nwwlabel11981;
		private TextBoxRegent txtVipName;
		private LabelRegent labelRegent14;
		private TextBoxRegent txtVipCode;
		private LabelRegent nwwlabel5097;
		private TextBoxRegent txtMemo;
		private LabelRegent nwwlabel55;
		private Control myControl = null;
        private ScreenKeyboard.ScreenKeyboard m_ScreenKeyboard = null;
        /// <summary>
        /// The same path is written on close as long as Name stays "PosVipConsumeInquire".
        /// </summary>
        private string strGridViewPresaleTempFileName;

		public PosVipConsumeInquire()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            posModule = new WebServiceRegentModule();

            strGridViewPresaleTempFileName = Application.StartupPath + @"\PosViewLayout\" + @"PosVipConsumeInquire.xml";
		}

		private void btn_Query_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor = System.Windows.Forms.Cursors.WaitCursor;
				// Input is trimmed, so a box holding only spaces counts as empty; if both are
				// empty the query stops before any service call.
				if( (txtVipCode.Text.Trim()== "")
					&&	(txtVipName.Text.Trim() == "") )
				{
					MessageBox.Show(GetCaption("VIP卡号和姓名至少输入一个"),
						Text,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					txtVipCode.Focus();
					return;
				}
				DateTime dtFrom;
                if (dateN.Checked)
                {
					// An unchecked start date passes MinValue, and any non-MinValue result is
					// written back into the box and checks it.
					dtFrom = Utility.GetFromDateByOptions(dateN.DateTime);
                }
				else
				{
					dtFrom = Utility.GetFromDateByOptions(DateTime.MinValue);
				}
				if (!dtFrom.Equals(DateTime.MinValue))
				{
					dateN.Checked = true;	
					dateN.DateTime = dtFrom;
				}
				// Unchecked boxes send MinValue to the service, so an unchecked end date leaves
				// dtTo as MinValue.
				DateTime dtFm  = DateTime.MinValue,dtTo = DateTime.MinValue;
				if (dateN.Checked) dtFm = dateN.DateTime;
				if (dateM.Checked) dtTo = dateM.DateTime;

				DataSet dst = posModule.GetVipConsume(txtVipCode.Text,txtMemo.Text,txtVipName.Text,dtFm,dtTo);
				// A negative ReturnID means the call failed; the message is shown and the grid
				// keeps its previous rows.
				if (posModule.ReturnID < 0)
				{
					MessageBox.Show(posModule.ReturnMessage,Text,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				dgvSaleDetail.DataSource = dst.Tables[0];
				
				SetGridByColumnSum();
			}
			finally
			{
				Cursor = Cursors.Default;
			}

            // This sits after the finally block, so it runs only when the try block finished
            // without returning; sorting and filters are then cleared so only the saved column
            // layout carries over.
            if (File.Exists(strGridViewPresaleTempFileName))
            {
                this.gridViewSaleDetailMaster.RestoreLayoutFromXml(strGridViewPresaleTempFileName);
                this.gridViewSaleDetailMaster.ClearSorting();
                this.gridViewSaleDetailMaster.ClearColumnsFilter();
            }
		}
		private void SetGridByColumnSum()
		{
			DevExpress.XtraGrid.Columns.GridColumn fc;
			// The column is found by name, and its group sums use two decimals, so 1234.5 shows as
			// "1,234.50".
			fc = this.gridViewSaleDetailMaster.Columns["nwwColumn63"];
			fc.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.gridViewSaleDetailMaster.GroupSummary.Add(new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, fc.FieldName, fc, "{0:N2}"));
		}

		private void PosVipConsumeInquire_Load(object sender, System.EventArgs e)
		{
			this.Language = GlobalRegent.GlobalRegentObject.LanguageID;
            this.LoadCaptionsProperty(this.Name);
            
			SetLanguage();
			gridViewSaleDetailMaster.OptionsView.ShowFooter = true;
            gridViewSaleDetailMaster.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
			// Group summaries are cleared once on load, before any query adds one.
			gridViewSaleDetailMaster.GroupSummary.Clear();
			gridViewSaleDetailMaster.OptionsView.ColumnAutoWidth = false;
			dateM.DateTime = DateTime.Now;
			// The default range is one month back from now, so a load on 10 March starts at 10
			// February.
			dateN.DateTime = dateM.DateTime.AddMonths(-1);
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;		
		}
		private void SetLanguage()
		{
			this.Text = GetCaption("会员消费");
			nwwlabel12281.Text = GetCaption("nwwlabel12281");
			nwwlabel11981.Text = GetCaption("nwwlabel11981");
			labelRegent14.Text = GetCaption("labelRegent14");
			nwwlabel5097.Text = GetCaption("nwwlabel5097");
			nwwlabel55.Text = GetCaption("nwwlabel55");
			btn_Query.Text = GetCaption("btn_Query");
			linkLabelKeyboard.Text = LanguageManager.GetLanguage("LanguageScreenKeyboard", "linkLabelKeyboard");
		}
		private void btn_Exit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void linkLabelKeyboard_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The open keyboard is reused; a new one is built, with the current myControl, only
			// when there is none or it was disposed.
			if (m_ScreenKeyboard == null || m_ScreenKeyboard.IsDisposed) m_ScreenKeyboard = new ScreenKeyboard.ScreenKeyboard(this,myControl);
			m_ScreenKeyboard.TopMost = true;
			m_ScreenKeyboard.Show();
		}

		private void LinkLabelSelector(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			 // Recording the active control on mouse move captures the field the user was in
			 // before the click moves focus.
			 myControl = this.ActiveControl;
		}

        private void PosVipConsumeInquire_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The layout is saved on every close, whether or not a query ran.
            this.gridViewSaleDetailMaster.SaveLayoutToXml(Application.StartupPath + @"\PosViewLayout\" + this.Name + @".xml");
        }

		protected override void Dispose( bool disposing )
		{
			// Contained components are disposed only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region "代码生成器生成的代码"

		//注意: 以下的过程是 Windows 窗体设计器所必需的
		//可以使用 Windows 窗体设计器修改此过程。
		//不要使用代码编辑器修改它。
		private void InitializeComponent()
		{
            this.dgvSaleDetail = new Regent.Windows.DataGridViewRegent();
            this.gridViewSaleDetailMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelRegent2 = new Regent.Windows.PanelRegent();
            this.dateM = new Regent.Report.Component.DateEdit();
            this.dateN = new Regent.Report.Component.DateEdit();
            this.nwwlabel12281 = new Regent.Windows.LabelRegent();
            this.nwwlabel11981 = new Regent.Windows.LabelRegent();
            this.txtVipName = new Regent.Windows.TextBoxRegent();
            this.labelRegent14 = new Regent.Windows.LabelRegent();
            this.txtMemo = new Regent.Windows.TextBoxRegent();
            this.nwwlabel5097 = new Regent.Windows.LabelRegent();
            this.txtVipCode = new Regent.Windows.TextBoxRegent();
            this.linkLabelKeyboard = new System.Windows.Forms.LinkLabel();
            this.btn_Query = new Regent.Windows.ButtonRegent();
            this.nwwlabel55 = new Regent.Windows.LabelRegent();
            this.btn_Exit = new Regent.Windows.ButtonRegent();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaleDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSaleDetailMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRegent2)).BeginInit();
            this.panelRegent2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVipName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVipCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSaleDetail
            // 
            this.dgvSaleDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSaleDetail.Location = new System.Drawing.Point(2, 78);
            this.dgvSaleDetail.MainView = this.gridViewSaleDetailMaster;
            this.dgvSaleDetail.Name = "dgvSaleDetail";
            this.dgvSaleDetail.Size = new System.Drawing.Size(869, 423);
            this.dgvSaleDetail.TabIndex = 2;
            this.dgvSaleDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSaleDetailMaster});
            // 
            // gridViewSaleDetailMaster
            // 
            this.gridViewSaleDetailMaster.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gridViewSaleDetailMaster.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewSaleDetailMaster.GridControl = this.dgvSaleDetail;
            this.gridViewSaleDetailMaster.Name = "gridViewSaleDetailMaster";
            this.gridViewSaleDetailMaster.OptionsBehavior.Editable = false;
            this.gridViewSaleDetailMaster.OptionsView.ShowFooter = true;
            this.gridViewSaleDetailMaster.OptionsView.ShowGroupPanel = false;
            // 
            // panelRegent2
            // 
            this.panelRegent2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRegent2.Controls.Add(this.dateM);
            this.panelRegent2.Controls.Add(this.dateN);
            this.panelRegent2.Controls.Add(this.nwwlabel12281);
            this.panelRegent2.Controls.Add(this.nwwlabel11981);
            this.panelRegent2.Controls.Add(this.txtVipName);
            this.panelRegent2.Controls.Add(this.labelRegent14);
            this.panelRegent2.Controls.Add(this.txtMemo);
            this.panelRegent2.Controls.Add(this.nwwlabel5097);
            this.panelRegent2.Controls.Add(this.txtVipCode);
            this.panelRegent2.Controls.Add(this.linkLabelKeyboard);
            this.panelRegent2.Controls.Add(this.btn_Query);
            this.panelRegent2.Controls.Add(this.nwwlabel55);
            this.panelRegent2.Location = new System.Drawing.Point(2, 1);
            this.panelRegent2.Margin = new System.Windows.Forms.Padding(1);
            this.panelRegent2.Name = "panelRegent2";
            this.panelRegent2.Size = new System.Drawing.Size(869, 72);
            this.panelRegent2.TabIndex = 3;
            // 
            // dateM
            // 
            this.dateM.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.dateM.Checked = true;
            this.dateM.DateTime = new System.DateTime(2008, 3, 10, 0, 0, 0, 0);
            this.dateM.Location = new System.Drawing.Point(341, 40);
            this.dateM.Name = "dateM";
            this.dateM.Size = new System.Drawing.Size(143, 27);
            this.dateM.TabIndex = 4;
            // 
            // dateN
            // 
            this.dateN.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.dateN.Checked = true;
            this.dateN.DateTime = new System.DateTime(2008, 3, 10, 0, 0, 0, 0);
            this.dateN.Location = new System.Drawing.Point(80, 40);
            this.dateN.Name = "dateN";
            this.dateN.Size = new System.Drawing.Size(143, 27);
            this.dateN.TabIndex = 3;
            // 
            // nwwlabel12281
            // 
            this.nwwlabel12281.BackColor = System.Drawing.Color.Transparent;
            this.nwwlabel12281.Location = new System.Drawing.Point(1, 44);
            this.nwwlabel12281.Name = "nwwlabel12281";
            this.nwwlabel12281.Size = new System.Drawing.Size(78, 16);
            this.nwwlabel12281.TabIndex = 48;
            this.nwwlabel12281.Text = "销售日期";
            this.nwwlabel12281.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nwwlabel11981
            // 
            this.nwwlabel11981.BackColor = System.Drawing.Color.Transparent;
            this.nwwlabel11981.Location = new System.Drawing.Point(232, 44);
            this.nwwlabel11981.Name = "nwwlabel11981";
            this.nwwlabel11981.Size = new System.Drawing.Size(103, 16);
            this.nwwlabel11981.TabIndex = 46;
            this.nwwlabel11981.Text = "商品编号";
            this.nwwlabel11981.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVipName
            // 
            this.txtVipName.EnterMoveNextControl = true;
            this.txtVipName.Location = new System.Drawing.Point(601, 8);
            this.txtVipName.Name = "txtVipName";
            this.txtVipName.Size = new System.Drawing.Size(144, 21);
            this.txtVipName.TabIndex = 2;
            // 
            // labelRegent14
            // 
            this.labelRegent14.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent14.Location = new System.Drawing.Point(491, 13);
            this.labelRegent14.Name = "labelRegent14";
            this.labelRegent14.Size = new System.Drawing.Size(106, 16);
            this.labelRegent14.TabIndex = 40;
            this.labelRegent14.Text = "卡号简称";
            this.labelRegent14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMemo
            // 
            this.txtMemo.EnterMoveNextControl = true;
            this.txtMemo.Location = new System.Drawing.Point(341, 8);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(143, 21);
            this.txtMemo.TabIndex = 1;
            // 
            // nwwlabel5097
            // 
            this.nwwlabel5097.BackColor = System.Drawing.Color.Transparent;
            this.nwwlabel5097.Location = new System.Drawing.Point(236, 13);
            this.nwwlabel5097.Name = "nwwlabel5097";
            this.nwwlabel5097.Size = new System.Drawing.Size(99, 16);
            this.nwwlabel5097.TabIndex = 38;
            this.nwwlabel5097.Text = "会员姓名";
            this.nwwlabel5097.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVipCode
            // 
            this.txtVipCode.EnterMoveNextControl = true;
            this.txtVipCode.Location = new System.Drawing.Point(80, 8);
            this.txtVipCode.Name = "txtVipCode";
            this.txtVipCode.Size = new System.Drawing.Size(143, 21);
            this.txtVipCode.TabIndex = 0;
            // 
            // linkLabelKeyboard
            // 
            this.linkLabelKeyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelKeyboard.AutoSize = true;
            this.linkLabelKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelKeyboard.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelKeyboard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.linkLabelKeyboard.Location = new System.Drawing.Point(598, 44);
            this.linkLabelKeyboard.Name = "linkLabelKeyboard";
            this.linkLabelKeyboard.Size = new System.Drawing.Size(55, 14);
            this.linkLabelKeyboard.TabIndex = 37;
            this.linkLabelKeyboard.TabStop = true;
            this.linkLabelKeyboard.Text = "屏幕键盘";
            this.linkLabelKeyboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKeyboard_LinkClicked);
            this.linkLabelKeyboard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LinkLabelSelector);
            // 
            // btn_Query
            // 
            this.btn_Query.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Query.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btn_Query.Appearance.Options.UseForeColor = true;
            this.btn_Query.ButtonName = "";
            this.btn_Query.Image = ((System.Drawing.Image)(global::Dorvitec.PosOne.Properties.Resources._011));
            this.btn_Query.Location = new System.Drawing.Point(766, 3);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.Size = new System.Drawing.Size(96, 33);
            this.btn_Query.TabIndex = 5;
            this.btn_Query.Text = "查询(    F5    )";
            this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // nwwlabel55
            // 
            this.nwwlabel55.BackColor = System.Drawing.Color.Transparent;
            this.nwwlabel55.Location = new System.Drawing.Point(2, 13);
            this.nwwlabel55.Name = "nwwlabel55";
            this.nwwlabel55.Size = new System.Drawing.Size(77, 16);
            this.nwwlabel55.TabIndex = 0;
            this.nwwlabel55.Text = "会员卡号";
            this.nwwlabel55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_Exit
            // 
            this.btn_Exit.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btn_Exit.Appearance.Options.UseForeColor = true;
            this.btn_Exit.ButtonName = "";
            this.btn_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Exit.Location = new System.Drawing.Point(254, 479);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(87, 0);
            this.btn_Exit.TabIndex = 6;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // PosVipConsumeInquire
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.btn_Exit;
            this.ClientSize = new System.Drawing.Size(873, 504);
            this.Controls.Add(this.btn_Exit);
            this.Controls.Add(this.dgvSaleDetail);
            this.Controls.Add(this.panelRegent2);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "PosVipConsumeInquire";
            this.Text = "会员消费 -【按 Esc 键关闭】";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PosVipConsumeInquire_FormClosing);
            this.Load += new System.EventHandler(this.PosVipConsumeInquire_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaleDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSaleDetailMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRegent2)).EndInit();
            this.panelRegent2.ResumeLayout(false);
            this.panelRegent2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVipName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVipCode.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
