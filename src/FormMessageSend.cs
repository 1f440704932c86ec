/*
 * Lets a clerk send SMS messages, either to one number on the first tab or in bulk to a grid of
 * recipients on the second tab. The single send takes a typed or VIP-filled mobile number and
 * looks up the VIP by the value held in textBoxRegent1. It then passes the message and a filter
 * table from AddFilters to Torvoza.Fgs.Agent.Generic.SendSmsMessage. The bulk send walks the
 * DataTable bound to dataGridViewRegent1, which is filled from a VIP inquiry or by adding mobile
 * numbers one at a time, and writes each outcome into that row's Result column. Both paths read
 * the agent's ReturnID after each call, keep the dialog open on a negative value, and otherwise
 * report success and set DialogResult to OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
   
using Regent.Common;
using Regent.Generic;
using Regent.Windows;
using Regent.Vip;
using WsRegentGeneric = Regent.Generic.WsRegentGeneric;

namespace Dorvitec.PosOne
{
	/// <summary>
	/// FormMessageSend 的摘要描述。
	/// </summary>
	public class FormMessageSend : FormDialogRegent 
	{
		private WebServiceRegentModule m_WmModule = new WebServiceRegentModule();
		/// <summary>
		/// Global context handed in by the constructor; it is only passed on to the VIP inquiry
		/// dialogs, while sends take the user from GlobalRegent.GlobalRegentObject.
		/// </summary>
		private GlobalRegent m_GrGlobalObject;
		/// <summary>
		/// Used to look up the VIP for the single send and to read the Garmentset option.
		/// </summary>
		private WebServiceRegentGeneric m_WmGeneric = new WebServiceRegentGeneric();
		/// <summary>
		/// Screen keyboard window, created on demand by the link click and reused until it is
		/// disposed; closed in FormClosed.
		/// </summary>
		private ScreenKeyboard.ScreenKeyboard m_FormScreenKeyboard = null;
		/// <summary>
		/// Control that was active when the mouse last moved over the keyboard link, handed to the
		/// keyboard as the control it types into.
		/// </summary>
		private System.Windows.Forms.Control m_ControlOldControl = null;
		/// <summary> 
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Regent.Windows.PanelRegent PanelRegent_Input;
		private ButtonRegent ButtonRegent_Cancel;
		private ButtonRegent ButtonRegent_Ok;
		private LinkLabel linkLabelScreenKeyboard;
		private LabelRegent LabelRegent_Detail;
		private MemoEditRegent MemoEditRegent_Detail;
		private ButtonRegent ButtonRegent_Vip;
		/// <summary>
		/// Mobile number for the single send, typed by hand or overwritten from the VIP inquiry.
		/// </summary>
		private TextBoxRegent TextBoxRegent_Mobile;
		private LabelRegent LabelRegent_Mobile;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private PanelRegent panelRegent1;
		private ButtonRegent buttonRegent1;
		private MemoEditRegent memoEditRegent1;
		private LabelRegent labelRegent4;
		private LinkLabel linkLabel1;
		private ButtonRegent buttonRegent4;
		private ButtonRegent buttonRegent3;
		/// <summary>
		/// Read-only, masked VIP number filled by ButtonRegent_Vip_Click; its text is the key
		/// passed to GetCustomerVip in the single send.
		/// </summary>
		private TextBoxRegent textBoxRegent1;
		private LabelRegent labelRegent5;
		/// <summary>
		/// Grid of bulk recipients; its DataSource is the DataTable that buttonRegent3_Click sends
		/// to and writes results into.
		/// </summary>
		private DataGridViewRegent dataGridViewRegent1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private ButtonRegent buttonRegent2;
		/// <summary>
		/// Mobile number that buttonRegent2_Click adds to the bulk grid.
		/// </summary>
		private TextBoxRegent textBoxRegent2;
		private LabelRegent labelRegent6;
		private TableLayoutPanel tableLayoutPanel1;

		/// <summary>
		/// Language is taken from the global object before the form's caption set is loaded; the
		/// captions reach the controls only later, in ShowCaptions at Load.
		/// </summary>
		public  FormMessageSend(GlobalRegent gr)
		{
            InitializeComponent();
			
			this.Language = gr.LanguageID;
			LoadCaptionsProperty("FormMessageSend");
			//指定全域類別
			m_GrGlobalObject=gr;

		}
		/// <summary>
		/// Both tabs share captions: the second tab's message label reuses the LabelRegent_Detail
		/// caption, its exit button reuses the ButtonRegent_Cancel caption, and both keyboard links
		/// take the same LanguageManager entry.
		/// </summary>
		private  void ShowCaptions()
		{
			labelRegent4.Text = GetCaption("labelRegent4");
			LabelRegent_Detail.Text = GetCaption("LabelRegent_Detail");
			labelRegent5.Text = GetCaption("LabelRegent_Detail");
			LabelRegent_Mobile.Text = GetCaption("LabelRegent_Mobile");
			labelRegent6.Text = GetCaption("labelRegent6");
			this.buttonRegent2.Text = GetCaption("buttonRegent2");
			this.ButtonRegent_Cancel.Text = GetCaption("ButtonRegent_Cancel");
			this.ButtonRegent_Ok.Text = GetCaption("ButtonRegent_Ok");
			this.buttonRegent3.Text = GetCaption("buttonRegent3");
			this.buttonRegent1.Text = GetCaption("buttonRegent1");
			this.buttonRegent4.Text = GetCaption("ButtonRegent_Cancel");
			this.xtraTabPage1.Text = GetCaption("xtraTabPage1");
			this.xtraTabPage2.Text = GetCaption("xtraTabPage2");

			this.linkLabelScreenKeyboard.Text = LanguageManager.GetLanguage("T1262","linkLabelScreenKeyboard");
			this.linkLabel1.Text = LanguageManager.GetLanguage("T1262","linkLabelScreenKeyboard");
		}
		private  void FormMessageSend_Load(object sender, System.EventArgs e)
		{
			ShowCaptions();
		
		}

        /// <summary>
        /// Checks run in order, mobile first and then message, each trimmed; an empty one shows a
        /// message, focuses that field and returns before any lookup or send.
        /// </summary>
        private void ButtonRegent_Ok_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(TextBoxRegent_Mobile.Text.Trim()))
                {
                    Utility.ShowMessage("Regent.PosOne.FormMessageSend.MobileIsNull", "Regent.PosOne.FormMessageSend");
                    TextBoxRegent_Mobile.Focus();
                    return;
                }

                string strMess = this.MemoEditRegent_Detail.Text.Trim();
                if (strMess == "")
                {
                    Utility.ShowMessage("Regent.PosOne.FormMessageSend.DetailIsNull", "Regent.PosOne.FormMessageSend");
                    MemoEditRegent_Detail.Focus();
                    return;
                }

                // The VIP is looked up by the masked number in textBoxRegent1, not by the mobile.
                // When nothing is found, for example because the box was never filled from the
                // inquiry, the send goes out with empty VipId and VipName filters.
                WsRegentGeneric.CustomerVip m_wrCustomerVip = m_WmGeneric.GetCustomerVip(textBoxRegent1.Text);

                if (m_wrCustomerVip == null)
                {
                    Torvoza.Fgs.Agent.Generic.SendSmsMessage(TextBoxRegent_Mobile.Text,
                                                                strMess,
                                                                AddFilters(GlobalRegent.GlobalRegentObject.UserID, "", "", Torvoza.Fgs.Agent.Generic.SendType.New, GlobalRegent.GlobalRegentObject.UserID).Tables[0]);
                }
                else
                {
                    Torvoza.Fgs.Agent.Generic.SendSmsMessage(TextBoxRegent_Mobile.Text,
                                                                strMess,
                                                                AddFilters(GlobalRegent.GlobalRegentObject.UserID, m_wrCustomerVip.VipId, m_wrCustomerVip.VipName, Torvoza.Fgs.Agent.Generic.SendType.New, GlobalRegent.GlobalRegentObject.UserID).Tables[0]);
                }

                // The outcome is read from the agent's ReturnID after the send. A negative value
                // shows the returned message and leaves the dialog open, so the clerk can retry.
                if (Torvoza.Fgs.Agent.Generic.ReturnID < 0)
                {
                    Utility.ShowMessageError(Torvoza.Fgs.Agent.Generic.ReturnMessage, null);
                    return;
                }
                Utility.ShowMessage("Regent.PosOne.FormMessageSend.SendOK", null);

                // Setting DialogResult closes a form shown with ShowDialog. Any exception from the
                // lookup or the send is shown instead and leaves the dialog open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Utility.ShowMessageError(ex.Message, null);
            }

        }
		/// <summary>
		/// Builds the filter DataSet that goes with a send: one filter per argument, added in the
		/// fixed order UserId, VipID, VipName, Mobile, OperatorId to the first table from
		/// Utility.GetFilterDataSet. Callers here pass the current user ID as both UserId and
		/// OperatorId, and SendType.New as the fourth argument, which is stored under the Mobile
		/// filter.
		/// </summary>
		private DataSet AddFilters(string UserId,string VipId,string VipName,string MobileNo,string OperatorId)
		{
			DataSet dsMessages = Utility.GetFilterDataSet();
			DataTable dtMessage = dsMessages.Tables[0];
			Utility.AddFilter("UserId",UserId,dtMessage);
			Utility.AddFilter("VipID",VipId,dtMessage);
			Utility.AddFilter("VipName",VipName,dtMessage);
			Utility.AddFilter("Mobile",MobileNo,dtMessage);
			Utility.AddFilter("OperatorId",OperatorId,dtMessage);
			return dsMessages;
		}
		/// <summary>
		/// Only a Yes answer sets Cancel and closes the form; No returns and leaves the dialog as
		/// it was.
		/// </summary>
		private  void ButtonRegent_Cancel_Click(object sender, System.EventArgs e)
		{
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to quit?", "FGS",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)   //退出
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
		}

		/// <summary>
		/// The keyboard is reused while it is alive and recreated once it has been closed, because
		/// closing a form opened with Show disposes it. The keyboard gets the control captured on
		/// MouseMove, so it types into the field that was active before the link was clicked.
		/// </summary>
		private  void linkLabelScreenKeyboard_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (m_FormScreenKeyboard == null || m_FormScreenKeyboard.IsDisposed)
				m_FormScreenKeyboard = new  ScreenKeyboard.ScreenKeyboard(this,m_ControlOldControl);
			m_FormScreenKeyboard.TopMost = true;
			m_FormScreenKeyboard.Show();
		}


		/// <summary>
		/// Captured on each mouse move over the link, before a click can move focus to the link
		/// itself.
		/// </summary>
		private  void linkLabelScreenKeyboard_MouseMove(object sender, MouseEventArgs e)
		{
			m_ControlOldControl =this.ActiveControl;
		}

		/// <summary>
		/// Closes a keyboard that is still open so it does not outlive the dialog, then drops the
		/// reference.
		/// </summary>
		private  void FormMessageSend_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (m_FormScreenKeyboard != null && !m_FormScreenKeyboard.IsDisposed)
				m_FormScreenKeyboard.Close();
			m_FormScreenKeyboard = null;
		}

		/// <summary>
		/// When the Garmentset option is "1", the masked field gets the inquiry's EncryptVip
		/// instead of VipNo. In both cases the mobile box is overwritten with the VIP's mobile.
		/// </summary>
		private  void ButtonRegent_Vip_Click(object sender, System.EventArgs e)
		{
			PosVipInquire VipInquire = new  PosVipInquire(this.Language, true, true, m_GrGlobalObject);
			VipInquire.IsShotMess= true;
			if (VipInquire.ShowDialog() == DialogResult.OK)
			{
                if (m_WmGeneric.GetOptions("Garmentset").Trim() == "1")
                {
                    this.textBoxRegent1.Text = VipInquire.EncryptVip;
                    this.TextBoxRegent_Mobile.Text = VipInquire.Mobile;
                }
                else
                {
                    this.textBoxRegent1.Text = VipInquire.VipNo;
                    this.TextBoxRegent_Mobile.Text = VipInquire.Mobile;
                }
             }
		}

		/// <summary>
		/// Loads bulk recipients from a VIP inquiry opened in ShotMessage mode. Only rows whose
		/// VipDefault is 'default' are kept; they are copied to a new table by DataView.ToTable,
		/// and the VipGuid column is dropped. When rows remain, a Result column is inserted at
		/// ordinal 0 so outcomes show first in the grid. Binding the new table replaces any rows
		/// that were added by hand.
		/// </summary>
		private void buttonRegent1_Click(object sender, System.EventArgs e)
		{
			PosVipInquire VipInquire = new  PosVipInquire(this.Language, true, true, m_GrGlobalObject);
			VipInquire.IsShotMess= true;
			VipInquire.VipFromType = VipFromType.ShotMessage;
			if (VipInquire.ShowDialog() == DialogResult.OK)
			{
                if (VipInquire.ResultValue == null)
                {
                    return;
                }
                System.Data.DataView dv = VipInquire.ResultValue.DefaultView;
                dv.RowFilter = "VipDefault = 'default'";
                System.Data.DataTable dt = dv.ToTable();
                dt.Columns.Remove("VipGuid");
                if (dt != null && dt.Rows.Count > 0)
                {
                    dt.Columns.Add("Result",typeof(System.String));
                    System.Data.DataColumn column = dt.Columns["Result"];
                    column.SetOrdinal(0);
                }
				this.dataGridViewRegent1.DataSource =dt;
                // Auto width is turned off so BestFitAllColumns can size each column to its
                // content; SetColumnNoVisible then limits which columns show.
                this.gridView1.OptionsView.ColumnAutoWidth = false;
				Utility.BestFitAllColumns(gridView1);
				SetColumnNoVisible ();

			}
		}

		/// <summary>
		/// Exit button of the bulk tab, with the same confirmation as ButtonRegent_Cancel_Click.
		/// </summary>
		private void buttonRegent4_Click(object sender, System.EventArgs e)
		{
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to quit?", "FGS",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)   //退出
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
		}

		/// <summary>
		/// Sends the text of memoEditRegent1 to each row of the bound table, one agent call per
		/// row, using that row's Mobile, VipId and VipName.
		/// </summary>
		private void buttonRegent3_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The DataSource is null when the grid was never loaded or filled by hand. That
				// case and an empty table both stop with a message and move focus to the load
				// button.
				DataTable dtExport = (DataTable)this.dataGridViewRegent1.DataSource;
                if (dtExport == null || dtExport.Rows.Count == 0)
                {
                    Utility.ShowMessage("Regent.Vip.PosVipInputForm.NoFile", "Regent.PosOne.FormMessageSend");
                    buttonRegent1.Focus();
                    return;
                }
				string strMess = this.memoEditRegent1.Text.Trim();
				if (strMess == "")
				{
					Utility.ShowMessage("Regent.PosOne.FormMessageSend.DetailIsNull", "Regent.PosOne.FormMessageSend");
					this.memoEditRegent1.Focus();
					return;
				}

                string strMob = "";
                
                string strReturn;
                bool bFailed = false;
                
                foreach (DataRow dr in dtExport.Rows)
                {
                    strMob = GenericObject.ConvertToString(dr["Mobile"]); 
                    Torvoza.Fgs.Agent.Generic.SendSmsMessage(strMob, strMess, AddFilters(GlobalRegent.GlobalRegentObject.UserID,
                                                  GenericObject.ConvertToString(dr["VipId"]),
                                                  GenericObject.ConvertToString(dr["VipName"]),
                                                  Torvoza.Fgs.Agent.Generic.SendType.New, GlobalRegent.GlobalRegentObject.UserID).Tables[0]);
                    // Here a ReturnID of zero also shows the returned message in Result; as in the
                    // single send above, only a negative value counts as failure, which keeps the
                    // dialog open so the results can be read. Every row gets a Result whatever the
                    // outcome, and the loop goes on to the next recipient.
                    strReturn = (Torvoza.Fgs.Agent.Generic.ReturnID<=0)?Torvoza.Fgs.Agent.Generic.ReturnMessage:"Success";
                    if (Torvoza.Fgs.Agent.Generic.ReturnID < 0)
                        bFailed = true;
                    // Any '<br>' in the returned text becomes a space so the message fits on one
                    // line in the grid cell.
                    dr["Result"] = strReturn.Replace("<br>", " ");
                
                }
                // If any row failed, the dialog stays open with the Result column filled in.
                // Success is reported only when no row returned a negative ReturnID.
                if (bFailed)
                    return;
                Utility.ShowMessage("Regent.PosOne.FormMessageSend.SendOK", null);
				this.DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
                // Unlike the single send, this path shows the full exception text from ToString,
                // stack trace included.
                Utility.ShowMessageError(ex.ToString(), null);
			}
		}

        /// <summary>
        /// Hides every grid column by index, then shows the twelve columns named below by name
        /// lookup, and finally applies captions through SetGridViewCaptions.
        /// </summary>
        private void SetColumnNoVisible()
        {
            //先隐藏所有的列
              for (int i = gridView1.Columns.Count - 1; i >= 0; --i)
            {
                gridView1.Columns[i].Visible = false;
            }
            string[] strColumnNames = {
                             "VipId",
                             "VipName",
                             "AreaName",
                             "Amount",
                             "AmountCoupon",
                             "SumIntegral",
                             "UseIntegral",
                             "LeaveIntegral",
                             "Mobile",
                             "VipTypeName",
                             "OwnStoreName",
                             "Result"};
            int length = strColumnNames.Length;
            for (int i = 0; i < length; ++i)
            {
                gridView1.Columns[strColumnNames[i]].Visible = true;
            }
            SetGridViewCaptions(gridView1);
        }

		/// <summary>
		/// Adds the mobile in textBoxRegent2 to the bulk grid as a new recipient. If a grid row
		/// already has the same Mobile, compared after trimming, the method returns without a
		/// message, so duplicates are skipped.
		/// </summary>
		private void buttonRegent2_Click(object sender, System.EventArgs e)
		{
			string strVechileNo = this.textBoxRegent2.Text.Trim();
			int iLength = gridView1.RowCount;
			for (int i = 0; i < iLength; ++i)
				if (strVechileNo == this.gridView1.GetDataRow(i)["Mobile"].ToString().Trim())
					return;

			// When nothing is bound yet, a table is created with the same twelve column names that
			// SetColumnNoVisible shows, all typed as string because that is the DataColumn
			// default, and it is bound before the first row is added.
			if ((DataTable)this.dataGridViewRegent1.DataSource == null)
			{
				//未绑定数据时,表所有列为字符串型
				System.Data.DataTable dt = new System.Data.DataTable();
				string[] strColumnNames = {
                             "VipId",
                             "VipName",
                             "AreaName",
                             "Amount",
                             "AmountCoupon",
                             "SumIntegral",
                             "UseIntegral",
                             "LeaveIntegral",
                             "Mobile",
                             "VipTypeName",
                             "OwnStoreName",
                             "Result"};
				System.Data.DataColumn column;
                foreach (string str in strColumnNames)
                {
                    column = new System.Data.DataColumn(str);
                    dt.Columns.Add(column);
                }

				this.dataGridViewRegent1.DataSource =dt;
                this.gridView1.OptionsView.ColumnAutoWidth = false;
				Utility.BestFitAllColumns(gridView1);
				SetColumnNoVisible ();
			}
			// The new row sets only Mobile; its VipId and VipName stay null and reach the filters
			// through ConvertToString during the bulk send.
			DataTable dt1 = (DataTable)this.dataGridViewRegent1.DataSource;
			DataRow newRow = dt1.NewRow();
			newRow["Mobile"] = strVechileNo;
			dt1.Rows.Add(newRow);
		}

        /// <summary>
        /// 释放所有使用中的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, before the base form
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 表单设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonRegent_Cancel = new Regent.Windows.ButtonRegent();
            this.linkLabelScreenKeyboard = new System.Windows.Forms.LinkLabel();
            this.PanelRegent_Input = new Regent.Windows.PanelRegent();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelRegent_Mobile = new Regent.Windows.LabelRegent();
            this.textBoxRegent1 = new Regent.Windows.TextBoxRegent();
            this.ButtonRegent_Vip = new Regent.Windows.ButtonRegent();
            this.labelRegent6 = new Regent.Windows.LabelRegent();
            this.TextBoxRegent_Mobile = new Regent.Windows.TextBoxRegent();
            this.MemoEditRegent_Detail = new Regent.Windows.MemoEditRegent();
            this.LabelRegent_Detail = new Regent.Windows.LabelRegent();
            this.ButtonRegent_Ok = new Regent.Windows.ButtonRegent();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.panelRegent1 = new Regent.Windows.PanelRegent();
            this.labelRegent4 = new Regent.Windows.LabelRegent();
            this.buttonRegent2 = new Regent.Windows.ButtonRegent();
            this.textBoxRegent2 = new Regent.Windows.TextBoxRegent();
            this.memoEditRegent1 = new Regent.Windows.MemoEditRegent();
            this.dataGridViewRegent1 = new Regent.Windows.DataGridViewRegent();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.buttonRegent1 = new Regent.Windows.ButtonRegent();
            this.labelRegent5 = new Regent.Windows.LabelRegent();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.buttonRegent4 = new Regent.Windows.ButtonRegent();
            this.buttonRegent3 = new Regent.Windows.ButtonRegent();
            ((System.ComponentModel.ISupportInitialize)(this.PanelRegent_Input)).BeginInit();
            this.PanelRegent_Input.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRegent1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxRegent_Mobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditRegent_Detail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelRegent1)).BeginInit();
            this.panelRegent1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRegent2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditRegent1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonRegent_Cancel
            // 
            this.ButtonRegent_Cancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ButtonRegent_Cancel.Appearance.Options.UseForeColor = true;
            this.ButtonRegent_Cancel.ButtonName = "";
            this.ButtonRegent_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonRegent_Cancel.Location = new System.Drawing.Point(610, 406);
            this.ButtonRegent_Cancel.Name = "ButtonRegent_Cancel";
            this.ButtonRegent_Cancel.Size = new System.Drawing.Size(104, 34);
            this.ButtonRegent_Cancel.TabIndex = 1;
            this.ButtonRegent_Cancel.Text = "退  出";
            this.ButtonRegent_Cancel.Click += new System.EventHandler(this.ButtonRegent_Cancel_Click);
            // 
            // linkLabelScreenKeyboard
            // 
            this.linkLabelScreenKeyboard.AutoSize = true;
            this.linkLabelScreenKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelScreenKeyboard.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelScreenKeyboard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.linkLabelScreenKeyboard.Location = new System.Drawing.Point(23, 423);
            this.linkLabelScreenKeyboard.Name = "linkLabelScreenKeyboard";
            this.linkLabelScreenKeyboard.Size = new System.Drawing.Size(55, 14);
            this.linkLabelScreenKeyboard.TabIndex = 34;
            this.linkLabelScreenKeyboard.TabStop = true;
            this.linkLabelScreenKeyboard.Text = "软键盘(&K)";
            this.linkLabelScreenKeyboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelScreenKeyboard_Click);
            this.linkLabelScreenKeyboard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.linkLabelScreenKeyboard_MouseMove);
            // 
            // PanelRegent_Input
            // 
            this.PanelRegent_Input.Controls.Add(this.tableLayoutPanel1);
            this.PanelRegent_Input.Controls.Add(this.MemoEditRegent_Detail);
            this.PanelRegent_Input.Controls.Add(this.LabelRegent_Detail);
            this.PanelRegent_Input.Location = new System.Drawing.Point(7, 17);
            this.PanelRegent_Input.Margin = new System.Windows.Forms.Padding(1);
            this.PanelRegent_Input.Name = "PanelRegent_Input";
            this.PanelRegent_Input.Size = new System.Drawing.Size(709, 384);
            this.PanelRegent_Input.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.LabelRegent_Mobile, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRegent1, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.ButtonRegent_Vip, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelRegent6, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.TextBoxRegent_Mobile, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(13, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(679, 36);
            this.tableLayoutPanel1.TabIndex = 39;
            // 
            // LabelRegent_Mobile
            // 
            this.LabelRegent_Mobile.AutoSize = true;
            this.LabelRegent_Mobile.BackColor = System.Drawing.Color.Transparent;
            this.LabelRegent_Mobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelRegent_Mobile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.LabelRegent_Mobile.Location = new System.Drawing.Point(3, 0);
            this.LabelRegent_Mobile.Name = "LabelRegent_Mobile";
            this.LabelRegent_Mobile.Size = new System.Drawing.Size(67, 36);
            this.LabelRegent_Mobile.TabIndex = 36;
            this.LabelRegent_Mobile.Text = "手 机：";
            this.LabelRegent_Mobile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxRegent1
            // 
            this.textBoxRegent1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxRegent1.EditValue = "";
            this.textBoxRegent1.Location = new System.Drawing.Point(433, 3);
            this.textBoxRegent1.Name = "textBoxRegent1";
            this.textBoxRegent1.Properties.PasswordChar = '*';
            this.textBoxRegent1.Properties.ReadOnly = true;
            this.textBoxRegent1.Size = new System.Drawing.Size(243, 20);
            this.textBoxRegent1.TabIndex = 37;
            // 
            // ButtonRegent_Vip
            // 
            this.ButtonRegent_Vip.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ButtonRegent_Vip.Appearance.Options.UseForeColor = true;
            this.ButtonRegent_Vip.ButtonName = "";
            this.ButtonRegent_Vip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonRegent_Vip.Location = new System.Drawing.Point(325, 3);
            this.ButtonRegent_Vip.Name = "ButtonRegent_Vip";
            this.ButtonRegent_Vip.Size = new System.Drawing.Size(34, 30);
            this.ButtonRegent_Vip.TabIndex = 38;
            this.ButtonRegent_Vip.Text = "+";
            this.ButtonRegent_Vip.Click += new System.EventHandler(this.ButtonRegent_Vip_Click);
            // 
            // labelRegent6
            // 
            this.labelRegent6.AutoSize = true;
            this.labelRegent6.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRegent6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelRegent6.Location = new System.Drawing.Point(365, 0);
            this.labelRegent6.Name = "labelRegent6";
            this.labelRegent6.Size = new System.Drawing.Size(62, 36);
            this.labelRegent6.TabIndex = 36;
            this.labelRegent6.Text = "手机号：";
            this.labelRegent6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBoxRegent_Mobile
            // 
            this.TextBoxRegent_Mobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBoxRegent_Mobile.EditValue = "";
            this.TextBoxRegent_Mobile.Location = new System.Drawing.Point(76, 3);
            this.TextBoxRegent_Mobile.Name = "TextBoxRegent_Mobile";
            this.TextBoxRegent_Mobile.Size = new System.Drawing.Size(243, 20);
            this.TextBoxRegent_Mobile.TabIndex = 37;
            // 
            // MemoEditRegent_Detail
            // 
            this.MemoEditRegent_Detail.EditValue = "";
            this.MemoEditRegent_Detail.EnterMoveNextControl = true;
            this.MemoEditRegent_Detail.Location = new System.Drawing.Point(98, 52);
            this.MemoEditRegent_Detail.Name = "MemoEditRegent_Detail";
            this.MemoEditRegent_Detail.Size = new System.Drawing.Size(605, 325);
            this.MemoEditRegent_Detail.TabIndex = 20;
            // 
            // LabelRegent_Detail
            // 
            this.LabelRegent_Detail.AutoSize = true;
            this.LabelRegent_Detail.BackColor = System.Drawing.Color.Transparent;
            this.LabelRegent_Detail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.LabelRegent_Detail.Location = new System.Drawing.Point(16, 56);
            this.LabelRegent_Detail.Name = "LabelRegent_Detail";
            this.LabelRegent_Detail.Size = new System.Drawing.Size(67, 14);
            this.LabelRegent_Detail.TabIndex = 9;
            this.LabelRegent_Detail.Text = "短信内容：";
            // 
            // ButtonRegent_Ok
            // 
            this.ButtonRegent_Ok.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ButtonRegent_Ok.Appearance.Options.UseForeColor = true;
            this.ButtonRegent_Ok.ButtonName = "";
            this.ButtonRegent_Ok.Location = new System.Drawing.Point(503, 406);
            this.ButtonRegent_Ok.Name = "ButtonRegent_Ok";
            this.ButtonRegent_Ok.Size = new System.Drawing.Size(104, 34);
            this.ButtonRegent_Ok.TabIndex = 0;
            this.ButtonRegent_Ok.Text = "确  认";
            this.ButtonRegent_Ok.Click += new System.EventHandler(this.ButtonRegent_Ok_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(731, 484);
            this.xtraTabControl1.TabIndex = 35;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.PanelRegent_Input);
            this.xtraTabPage1.Controls.Add(this.linkLabelScreenKeyboard);
            this.xtraTabPage1.Controls.Add(this.ButtonRegent_Cancel);
            this.xtraTabPage1.Controls.Add(this.ButtonRegent_Ok);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(725, 455);
            this.xtraTabPage1.Text = "常规";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.panelRegent1);
            this.xtraTabPage2.Controls.Add(this.linkLabel1);
            this.xtraTabPage2.Controls.Add(this.buttonRegent4);
            this.xtraTabPage2.Controls.Add(this.buttonRegent3);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(725, 455);
            this.xtraTabPage2.Text = "查询";
            // 
            // panelRegent1
            // 
            this.panelRegent1.Controls.Add(this.labelRegent4);
            this.panelRegent1.Controls.Add(this.buttonRegent2);
            this.panelRegent1.Controls.Add(this.textBoxRegent2);
            this.panelRegent1.Controls.Add(this.memoEditRegent1);
            this.panelRegent1.Controls.Add(this.dataGridViewRegent1);
            this.panelRegent1.Controls.Add(this.buttonRegent1);
            this.panelRegent1.Controls.Add(this.labelRegent5);
            this.panelRegent1.Location = new System.Drawing.Point(7, 17);
            this.panelRegent1.Margin = new System.Windows.Forms.Padding(1);
            this.panelRegent1.Name = "panelRegent1";
            this.panelRegent1.Size = new System.Drawing.Size(709, 384);
            this.panelRegent1.TabIndex = 36;
            // 
            // labelRegent4
            // 
            this.labelRegent4.AutoSize = true;
            this.labelRegent4.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent4.Location = new System.Drawing.Point(140, 10);
            this.labelRegent4.Name = "labelRegent4";
            this.labelRegent4.Size = new System.Drawing.Size(43, 14);
            this.labelRegent4.TabIndex = 42;
            this.labelRegent4.Text = "会员号";
            // 
            // buttonRegent2
            // 
            this.buttonRegent2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonRegent2.Appearance.Options.UseForeColor = true;
            this.buttonRegent2.ButtonName = "";
            this.buttonRegent2.Location = new System.Drawing.Point(318, 6);
            this.buttonRegent2.Name = "buttonRegent2";
            this.buttonRegent2.Size = new System.Drawing.Size(87, 27);
            this.buttonRegent2.TabIndex = 41;
            this.buttonRegent2.Text = "删除手机号";
            this.buttonRegent2.Click += new System.EventHandler(this.buttonRegent2_Click);
            // 
            // textBoxRegent2
            // 
            this.textBoxRegent2.Location = new System.Drawing.Point(190, 7);
            this.textBoxRegent2.Name = "textBoxRegent2";
            this.textBoxRegent2.Size = new System.Drawing.Size(117, 20);
            this.textBoxRegent2.TabIndex = 40;
            // 
            // memoEditRegent1
            // 
            this.memoEditRegent1.EditValue = "";
            this.memoEditRegent1.EnterMoveNextControl = true;
            this.memoEditRegent1.Location = new System.Drawing.Point(16, 260);
            this.memoEditRegent1.Name = "memoEditRegent1";
            this.memoEditRegent1.Size = new System.Drawing.Size(687, 118);
            this.memoEditRegent1.TabIndex = 20;
            // 
            // dataGridViewRegent1
            // 
            this.dataGridViewRegent1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRegent1.Location = new System.Drawing.Point(16, 38);
            this.dataGridViewRegent1.MainView = this.gridView1;
            this.dataGridViewRegent1.Name = "dataGridViewRegent1";
            this.dataGridViewRegent1.Size = new System.Drawing.Size(687, 198);
            this.dataGridViewRegent1.TabIndex = 39;
            this.dataGridViewRegent1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gridView1.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView1.GridControl = this.dataGridViewRegent1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // buttonRegent1
            // 
            this.buttonRegent1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonRegent1.Appearance.Options.UseForeColor = true;
            this.buttonRegent1.ButtonName = "";
            this.buttonRegent1.Location = new System.Drawing.Point(20, 6);
            this.buttonRegent1.Name = "buttonRegent1";
            this.buttonRegent1.Size = new System.Drawing.Size(75, 26);
            this.buttonRegent1.TabIndex = 38;
            this.buttonRegent1.Text = "获取会员";
            this.buttonRegent1.Click += new System.EventHandler(this.buttonRegent1_Click);
            // 
            // labelRegent5
            // 
            this.labelRegent5.AutoSize = true;
            this.labelRegent5.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelRegent5.Location = new System.Drawing.Point(16, 238);
            this.labelRegent5.Name = "labelRegent5";
            this.labelRegent5.Size = new System.Drawing.Size(67, 14);
            this.labelRegent5.TabIndex = 9;
            this.labelRegent5.Text = "短信内容：";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.linkLabel1.Location = new System.Drawing.Point(20, 418);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(55, 14);
            this.linkLabel1.TabIndex = 38;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "软键盘(&K)";
            // 
            // buttonRegent4
            // 
            this.buttonRegent4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonRegent4.Appearance.Options.UseForeColor = true;
            this.buttonRegent4.ButtonName = "";
            this.buttonRegent4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonRegent4.Location = new System.Drawing.Point(607, 406);
            this.buttonRegent4.Name = "buttonRegent4";
            this.buttonRegent4.Size = new System.Drawing.Size(104, 34);
            this.buttonRegent4.TabIndex = 37;
            this.buttonRegent4.Text = "退  出";
            this.buttonRegent4.Click += new System.EventHandler(this.buttonRegent4_Click);
            // 
            // buttonRegent3
            // 
            this.buttonRegent3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonRegent3.Appearance.Options.UseForeColor = true;
            this.buttonRegent3.ButtonName = "";
            this.buttonRegent3.Location = new System.Drawing.Point(499, 406);
            this.buttonRegent3.Name = "buttonRegent3";
            this.buttonRegent3.Size = new System.Drawing.Size(104, 34);
            this.buttonRegent3.TabIndex = 35;
            this.buttonRegent3.Text = "确  认";
            this.buttonRegent3.Click += new System.EventHandler(this.buttonRegent3_Click);
            // 
            // FormMessageSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.ButtonRegent_Cancel;
            this.ClientSize = new System.Drawing.Size(731, 484);
            this.Controls.Add(this.xtraTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMessageSend";
            this.Text = "发送短信";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMessageSend_FormClosed);
            this.Load += new System.EventHandler(this.FormMessageSend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PanelRegent_Input)).EndInit();
            this.PanelRegent_Input.ResumeLayout(false);
            this.PanelRegent_Input.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRegent1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxRegent_Mobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditRegent_Detail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelRegent1)).EndInit();
            this.panelRegent1.ResumeLayout(false);
            this.panelRegent1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRegent2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditRegent1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

	}
}
