/*
 * Runs a dialog where staff sign on or off duty at the current shop. The operator picks a check
 * type and a category, then enters or scans a staff number, or a fingerprint reader supplies it.
 * Accept calls objPosOne to check the staff member's existing state and then save the record. On
 * load the form fills in the shop and the server date and shows that day's records in the grid;
 * when fingerprint sign-in is enabled, it also starts the reader, whose feature event feeds the
 * same accept path. The timing fields LastScanTime and ScanTime are shared by the edit, key and
 * validating handlers, so that numbers entered too slowly can be rejected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Regent.Windows;
using Regent.Generic;
using DevExpress.XtraGrid.Columns;
using Regent.Common;
using PosIO;
using Regent.GenericBusiness;
using Torvoza.WeiXin.Agent;
namespace Dorvitec.PosOne
{
	public class PosCheckWork: FormDialogRegent
	{
		#region 变量
		/// <summary>
		/// Server module for the sign-on calls; after each call, ReturnID (negative on failure) and
		/// ReturnMessage describe the outcome of that call.
		/// </summary>
		private WebServiceRegentModule objPosOne = new WebServiceRegentModule();
		private WebServiceRegentGeneric ws = new WebServiceRegentGeneric();
		private GlobalRegent _global;
        /// <summary>
        /// Used only in validation, to look up the salesman tied to an entered number for this
        /// shop.
        /// </summary>
        private Dictionary _mapNameToUnity = new Dictionary();
        /// <summary>
        /// Time of the most recent edit or Enter press in tbxCustomerID; compared with ScanTime to
        /// measure how long entry took.
        /// </summary>
        private DateTime LastScanTime;
        /// <summary>
        /// Time the number box went from empty to non-empty, which starts the entry timer.
        /// </summary>
        private DateTime ScanTime;
        /// <summary>
        /// Set on load from the registry, and true only when the stored value equals "是".
        /// </summary>
        private bool _isFingerprints = false;								//是否指纹签到
        private PosIO.IFingerprint obj_fingerprint = null;
        private ScreenKeyboard.ScreenKeyboard _svkb = null;

        /// <summary>
        /// Control that was active when the pointer last moved over linkLabel1; it becomes the
        /// target of the on-screen keyboard.
        /// </summary>
        private Control _focusControl = null;

        private System.ComponentModel.IContainer components = null;
        private Regent.Windows.PanelRegent UI_GUPanel;
        private Regent.Windows.LabelRegent lblYYY;
        private Regent.Windows.LabelRegent lblCheckType;
        private Regent.Windows.TextBoxRegent tbxShopID;
        private Regent.Windows.ButtonRegent btnExit;
        private Regent.Windows.ButtonRegent btnAccept;
        private DevExpress.XtraEditors.ComboBoxEdit cbxCheckType;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private Regent.Windows.TextBoxRegent tbxVZHID;
        private Regent.Windows.LabelRegent lblEmployee;
        private Regent.Windows.ButtonRegent btnShortcut;
        private Regent.Windows.TextBoxRegent tbxDepartmentName;
        private Regent.Windows.LabelRegent lblDepartment;
        private Regent.Windows.TextBoxRegent tbxCustomerID;
        private Regent.Windows.LabelRegent lblCustomerID;
        private DevExpress.XtraEditors.ComboBoxEdit cbxEmployee;
        private Regent.Windows.LabelRegent lblZTM;
        private Regent.Windows.TextBoxRegent dtbStartDate;
        private Regent.Windows.LabelRegent lblSYU;
        private Regent.Windows.DataGridViewRegent dataGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Regent.Windows.LabelRegent lblFingerprint;

		#endregion
		#region 构造函数
		public PosCheckWork(GlobalRegent gr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			
			base.Language = gr.LanguageID;
			base.LoadCaptionsProperty("CalneRen.PosCheckWork");	//加载多语言信息

			// Kept for the shop id, shop name and user id used by load, lookups and logging.
			_global = gr;
		}
		#endregion
		
		#region 事件方法

		/// <summary>
		/// Entered by the button, by Enter in the number box, and by fingerprint matches through
		/// Invoke; sender and e are not read, so null is accepted. Every check uses the shop id,
		/// the category text in cbxEmployee and the entered number.
		/// </summary>
		private void btnAccept_Click(object sender, EventArgs e)
		{
			if (tbxCustomerID.Text.Trim() == "")
			{
				MessageBox.Show(base.GetCaption("miZJRYBNWK请输入人员编号"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
				tbxCustomerID.Focus();
				return;
			}
			// Only this exact text takes the sign-on branch; any other selection, in practice the
			// second combo item, is handled as sign-off.
			if (cbxCheckType.Text.Trim() == "上班签到")
			{
			    // Sign-on is refused when an off-duty record already exists, and again when an
			    // on-duty record exists; only otherwise is the sign-on saved.
			    if (objPosOne.CheckWorkIsOffDuty(tbxShopID.Text, cbxEmployee.Text.Trim(), tbxCustomerID.Text))
				{
					MessageBox.Show(base.GetCaption("miGYRYYQWNDSBQDBNJCD您今天已签到不能重复签到"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				if (objPosOne.CheckWorkIsOnDuty(tbxShopID.Text, cbxEmployee.Text.Trim(), tbxCustomerID.Text))
				{
					MessageBox.Show(base.GetCaption("miGYRYYJJDBBCZCSKQDYSD您今日已进键店不能从此处签到开其它店"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			    objPosOne.CheckWorkSaveOnDuty(tbxShopID.Text, cbxEmployee.Text.Trim(), tbxCustomerID.Text);
			}
			else
			{
			    // Signing off without an on-duty record asks for confirmation, with No as the
			    // default button; answering No leaves without saving.
			    if (!objPosOne.CheckWorkIsOnDuty(tbxShopID.Text, cbxEmployee.Text.Trim(), tbxCustomerID.Text))
			    {
			        if (DevExpress.XtraEditors.XtraMessageBox.Show(Torvoza.Eip.LanguageManager.GetLanguage("", "miGSYQDZZJFBQDQCMB是否由签到追踪记分办签到签出面板", "是否由签到追踪记分办签到签出面板"), Torvoza.Eip.LanguageManager.GetLanguage("miCYY操作员", "miQDQCMB签到签出面板", ""), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
			        {
			            return;
			        }
			    }
			    if (objPosOne.CheckWorkIsOffDuty(tbxShopID.Text, cbxEmployee.Text.Trim(), tbxCustomerID.Text))
				{
					MessageBox.Show(base.GetCaption("miGYRYYJJDBBCZCSQCDYSQ您今日已进键店不能从此处签出店无权签出"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
                // Sign-off also requires the employee's newest record for the shown date to belong
                // to this shop and category.
                if (!CheckSignDate(tbxCustomerID.Text.Trim()))
                {
                    MessageBox.Show(base.GetCaption("miZJSJBBSBQWNFBQDQC请检查上班日期不是本签退自己记分办签签出"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
			    objPosOne.CheckWorkSaveOffDuty(tbxShopID.Text, cbxEmployee.Text.Trim(), tbxCustomerID.Text);
			}
			// Checked after either save; on failure the server message is shown and the entered
			// number is kept so the attempt can be repeated.
			if (objPosOne.ReturnID < 0)
			{
				MessageBox.Show(objPosOne.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// On success the box is cleared for the next person and the grid is reloaded to show
			// the new record.
			tbxCustomerID.Focus();
            tbxCustomerID.Text = "";
		    reflashGrid();
		}

        /// <summary>
        /// Returns true when the employee has no records on the date in dtbStartDate. Otherwise it
        /// sorts the records by CKWORKTTT, newest first, and returns true only if the newest row's
        /// DF13VZHID equals the shop id and its DF13NO1 equals the selected category. For example,
        /// if the newest row has a different DF13VZHID than tbxShopID, the result is false and
        /// sign-off is refused.
        /// </summary>
        private bool CheckSignDate(string employeeID)
        {
            // The text was written on load from the server date's short form; Convert.ToDateTime
            // throws if it cannot be parsed back.
            DateTime curDate = Convert.ToDateTime(dtbStartDate.Text);
            DataRow row = null;
            DataTable dt = Torvoza.Fgs.Agent.CheckWork.GetCheckWorkDataForEmployee(employeeID, curDate);
            if (dt != null && dt.Rows.Count > 0)
            {
                DataView view = dt.DefaultView;
                view.Sort = "CKWORKTTT DESC";
                row = view[0].Row;
            }
            else
            {
                return true;
            }

            if (row != null)
            {
                if (tbxShopID.Text.Trim() == GenericObject.ConvertToString(row["DF13VZHID"])
                    && cbxEmployee.Text.Trim() == GenericObject.ConvertToString(row["DF13NO1"]))
                {
                    return true;
                }
            }
            return false;
        }

		private void btnExit_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.No;
			this.Close();
		}
		
		/// <summary>
		/// Loads every record for this shop, with an empty employee filter, for the single date
		/// shown; that date is passed as both start and end.
		/// </summary>
		private void reflashGrid()
		{
            DateTime curDate = Convert.ToDateTime(dtbStartDate.Text);
            DataTable dt = objPosOne.CheckWorkGetCheckWorkData(tbxShopID.Text, "", curDate, curDate);
			// On failure the message is shown and the grid keeps its previous data, with captions
			// unchanged.
			if (objPosOne.ReturnID < 0)
			{
				MessageBox.Show(objPosOne.ReturnMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			dataGridView.DataSource = dt;
		    // Captions are set after binding because the grid columns come from the bound table;
		    // that table must contain all eight named columns, or the lookups below return null.
		    SetGridColumnText();
		}
		
		private void SetGridColumnText()
		{
			gridView1.Columns["DF13VZHID"].Caption = base.GetCaption("DF13VZHID");
			gridView1.Columns["DF01"].Caption = base.GetCaption("DF01");
			gridView1.Columns["DF13EntTTT"].Caption = base.GetCaption("DF13EntTTT");
			gridView1.Columns["DF13NO"].Caption = base.GetCaption("lblCustomerID编号");
			gridView1.Columns["DF05"].Caption = base.GetCaption("colDF05所属机构");
			gridView1.Columns["DF13Out"].Caption = base.GetCaption("DF13Out");
			gridView1.Columns["PC"].Caption = base.GetCaption("PC");
			gridView1.Columns["DF13NO1"].Caption = base.GetCaption("DF13NO1");
		}
		
		/// <summary>
		/// Fills label and button texts from the caption set and the language manager; the values
		/// in the designer are replaced each time the form loads.
		/// </summary>
		private void SetLabeCaptionText()
		{
			lblEmployee.Text = base.GetCaption("DF01");
			lblYYY.Text = base.GetCaption("lblYYY营业员");
			lblSYU.Text = base.GetCaption("lblSYU");
			lblCustomerID.Text = base.GetCaption("lblCustomerID编号");
			lblDepartment.Text = base.GetCaption("colDF05所属机构");
			lblCheckType.Text = base.GetCaption("miCLlx处理类型");
			lblZTM.Text = base.GetCaption("lblZTM账套");
			linkLabel1.Text = LanguageManager.GetLanguage("miCYY操作员", "linkLabel1");
			btnExit.Text = LanguageManager.GetLanguage("miCYY操作员", "miTC退出");
			btnShortcut.Text = LanguageManager.GetLanguage("miCYY操作员", "miKJQD快捷签到");
			btnAccept.Text = LanguageManager.GetLanguage("miCYY操作员", "miSQ授权");
		}

        #region 初期设置
        /// <summary>
        /// The order matters: shop fields and the server date must be filled before reflashGrid,
        /// which reads both.
        /// </summary>
        private void PosCheckWork_Load(object sender, EventArgs e)
		{
            SetLabeCaptionText();

            tbxVZHID.Text = _global.ShopName;
			tbxShopID.Text = _global.ShopID;
            dtbStartDate.Text = ws.GetServerDate().ToShortDateString();
			cbxEmployee.Focus();

            reflashGrid();

            //是否指纹签到
            _isFingerprints = GenericObject.GetRegeditValue(@"CheckIn", "IsFingerprints").ToString() == "是";

            // With fingerprints enabled, manual entry is disabled, so the number can only come
            // from the reader.
            if (_isFingerprints)
            {
                lblFingerprint.Visible = true;
                tbxCustomerID.Enabled = false;
                obj_fingerprint = new FingerprintFRT610();
                string str = ws.GetOptions("fingerprints").Trim();
                // The match threshold defaults to 60 and is replaced only when the "fingerprints"
                // option is non-empty.
                int num = 60;
                if (!string.IsNullOrEmpty(str)) num = GenericObject.ConvertToInt(str);
                obj_fingerprint.VerifyReferenceValue = num;
                int result = obj_fingerprint.Init();

                // A non-zero result from Init only shows the device message and a failure notice;
                // the code still goes on to start capture.
                if (result != 0)
                {
                    Regent.Common.Utility.ShowMessage(obj_fingerprint.Message);
                    Regent.Common.Utility.ShowMessage("指纹设备初始化失败！");
                }

                obj_fingerprint.StartGetFeature();
                obj_fingerprint.GetFeature += new EventHandler<FingerprintEventArgs>(obj_fingerprint_GetFeature);
            }
        }

        #region 指纹签到 已测 ok FRT指纹仪
        /// <summary>
        /// Raised by the reader after it captures a feature. The shop's server verifies the
        /// feature, and the first matching row's NM27SUB becomes the staff number, which is
        /// submitted through btnAccept_Click. Each path that ends this handler, including failures,
        /// calls StartGetFeature again so the reader keeps listening.
        /// </summary>
        void obj_fingerprint_GetFeature(object sender, FingerprintEventArgs e)
        {

            try
            {
                string fingerprint = obj_fingerprint.Feature;
                DataTable dtCust = null;
                try
                {
                    // A failed verification call is logged and reported, and the reader is
                    // restarted before returning.
                    dtCust = Torvoza.Fgs.Agent.BuisnessManFingerprint.Verify(_global.ShopID, fingerprint).Tables[0];
                }
                catch (System.Exception ex2)
                {
                    GenericObject.WriteTextLog((ex2.ToString()));
                    Regent.Common.Utility.ShowMessage("获取指纹信息失败，请与工程师联系");
                    obj_fingerprint.StartGetFeature();
                    return;
                }
                bool isSuccess = false;
                string empID = "";
                if (dtCust != null && dtCust.Rows.Count > 0)
                {
                    isSuccess = true;
                    empID = GenericObject.ConvertToString(dtCust.Rows[0]["NM27SUB"]);
                }
                if (isSuccess)
                {

                       tbxCustomerID.Text = empID;
                     EventHandler eventHandler = new EventHandler(btnAccept_Click);
                    // Invoke runs the accept handler on the form's UI thread, because this event
                    // may arrive from the device.
                    this.Invoke(eventHandler);
                }
                else
                {
                    Regent.Common.Utility.ShowMessage("登录失败（指纹未匹配）");
                    tbxCustomerID.Text = "";
                }


                // Every attempt is logged with the user, the resulting staff number, the feature
                // and "success -- VerifyValue".
                Regent.GenericBusiness.Utility.WriteSysLog2(_global.UserID, "人员指纹签到", tbxCustomerID.Text, fingerprint, isSuccess.ToString() + "-- " + obj_fingerprint.VerifyValue.ToString());

                obj_fingerprint.StartGetFeature();
            }
            catch (System.Exception ex)
            {
                ExceptionManager.ShowMessage(ex.Message, this.Text);
                obj_fingerprint.StartGetFeature();
            }
        }
        #endregion

        

        #region 快捷签到
        /// <summary>
        /// Reuses the existing keyboard unless it has been disposed, and shows it on top, aimed at
        /// the control captured on mouse move.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if ((_svkb == null) || (_svkb.IsDisposed))
                _svkb = new ScreenKeyboard.ScreenKeyboard(this, _focusControl);
            _svkb.TopMost = true;
            _svkb.Show();
        }
        #endregion

        #region 快捷签到输入框获得公共聚点
        /// <summary>
        /// Captured while the pointer is over the link, before a click could move focus, so the
        /// keyboard types into the field the user was using.
        /// </summary>
        private void linkLabel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _focusControl = this.ActiveControl;
        }
        #endregion

        #region 窗体关闭事件
        /// <summary>
        /// Closes the keyboard and the reader; errors from closing the reader are swallowed so the
        /// form still finishes closing.
        /// </summary>
        private void PosCheckWork_FormClosed(object sender, FormClosedEventArgs e)
        {
            if ((_svkb != null) && (!_svkb.IsDisposed)) _svkb.Close();
            _svkb = null;
            try
            {
                if (this.obj_fingerprint != null) this.obj_fingerprint.Close();
            }
            catch
            {
            }
        }
        #endregion

        #endregion

        #region 查询签到签出信息
        /// <summary>
        /// Opens the query form modally with the same global data and disposes it once it is
        /// closed.
        /// </summary>
        private void btnShortcut_Click(object sender, EventArgs e)
        {
            PosCheckWorkInquire form = new PosCheckWorkInquire(_global);
            form.ShowDialog();
            form.Dispose();
        }
        #endregion

        private void tbxCustomerID_EditValueChanged(object sender, EventArgs e)
        {

        }

        #region 输入会员编号，光标离开编辑框，获取与顾客关联的营业员编号
        /// <summary>
        /// Empty input passes in both branches, and e.Cancel is never set, so focus always leaves;
        /// a rejected number is cleared instead.
        /// </summary>
        private void tbxCustomerID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When this option is "是", entry is also timed. If the first character arrived at
            // 10:00:00.0 and the last edit or Enter at 10:00:01.5, then 01.5 minus 1s is later
            // than 00.0, so the number is cleared. Input taking one second or less passes.
            if (ws.GetOptions("TheControlEmployeeWOrCBCheckWork").Trim() == "是")
            {
                if (tbxCustomerID.Text.Trim() != "")
                {
                    // If no edit has happened since the timer started, the end time is set to now.
                    if (LastScanTime <= ScanTime)
                    {
                        LastScanTime = DateTime.Now;
                    }
                    if (LastScanTime.AddSeconds(-1.0) > ScanTime)
                    {
                        if (tbxCustomerID.Text != "")
                            MessageBox.Show("请检查扫入编号的速度，控制速度参数为   是,请慢速操作", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tbxCustomerID.Text = "";
                        tbxCustomerID.Focus();
                        return;
                    }

                    // A number with no salesman mapped for this shop is rejected and cleared.
                    string EmployeeID = _mapNameToUnity.GetSalesManByCustomer(tbxCustomerID.Text, tbxShopID.Text);
                    if (EmployeeID == null)
                    {
                        MessageBox.Show(base.GetCaption("miGYRYBNYSWBZCDRYFLCDJMCBQDBCQX该人员编号无设为人员分类的姓名不出如该营业员编号排斥请登录程序备注权限"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tbxCustomerID.Text = "";
                        tbxCustomerID.Focus();
                        return;
                    }
                }
            }
            else
            {
                if (tbxCustomerID.Text.Trim() == "")
                {
                    return;
                }
                string EmployeeID = _mapNameToUnity.GetSalesManByCustomer(tbxCustomerID.Text, tbxShopID.Text);
                if (EmployeeID == null)
                {
                    MessageBox.Show(base.GetCaption("miGYRYBNYSWBZCDRYFLCDJMCBQDBCQX该人员编号无设为人员分类的姓名不出如该营业员编号排斥请登录程序备注权限"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tbxCustomerID.Text = "";
                    tbxCustomerID.Focus();
                    return;
                }
            }
        }
        #endregion

        #region 输入编号光标 Edit控件 按回车键
        /// <summary>
        /// Enter stamps the end time, then moves focus to the accept button so Validating runs
        /// first and can clear the number. Accept then runs only if text remains.
        /// </summary>
        private void tbxCustomerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Return))
            {
                LastScanTime = DateTime.Now;
                btnAccept.Focus();
                if (tbxCustomerID.Text.Trim() != "")
                {
                    btnAccept_Click(null, null);
                }
                else
                {
                    tbxCustomerID.Focus();
                }
            }
        }
        #endregion

        #region 修改扫描条码输入框被修改的值，进行英文扫描时间的保存
        /// <summary>
        /// The transition from empty to non-empty starts the timer. Every later change, including a
        /// change back to empty, only moves the end time.
        /// </summary>
        private void tbxCustomerID_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue.ToString().Trim() != "" && e.OldValue.ToString().Trim() == "")
            {
                ScanTime = DateTime.Now;
                LastScanTime = ScanTime;
            }
            else
            {
                LastScanTime = DateTime.Now;
            }
        }
        #endregion

        #region 窗体销毁事件
        /// <summary>
        /// Releases the designer components; the keyboard and the reader are shut down in
        /// FormClosed instead.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
		{
            this.UI_GUPanel = new Regent.Windows.PanelRegent();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDepartment = new Regent.Windows.LabelRegent();
            this.tbxDepartmentName = new Regent.Windows.TextBoxRegent();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tbxShopID = new Regent.Windows.TextBoxRegent();
            this.lblYYY = new Regent.Windows.LabelRegent();
            this.tbxCustomerID = new Regent.Windows.TextBoxRegent();
            this.cbxCheckType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblZTM = new Regent.Windows.LabelRegent();
            this.tbxVZHID = new Regent.Windows.TextBoxRegent();
            this.cbxEmployee = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCheckType = new Regent.Windows.LabelRegent();
            this.lblCustomerID = new Regent.Windows.LabelRegent();
            this.lblEmployee = new Regent.Windows.LabelRegent();
            this.lblSYU = new Regent.Windows.LabelRegent();
            this.dtbStartDate = new Regent.Windows.TextBoxRegent();
            this.btnShortcut = new Regent.Windows.ButtonRegent();
            this.btnAccept = new Regent.Windows.ButtonRegent();
            this.btnExit = new Regent.Windows.ButtonRegent();
            this.dataGridView = new Regent.Windows.DataGridViewRegent();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblFingerprint = new Regent.Windows.LabelRegent();
            ((System.ComponentModel.ISupportInitialize)(this.UI_GUPanel)).BeginInit();
            this.UI_GUPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxDepartmentName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCustomerID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCheckType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxVZHID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxShopID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtbStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // UI_GUPanel
            // 
            this.UI_GUPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI_GUPanel.Controls.Add(this.lblFingerprint);
            this.UI_GUPanel.Controls.Add(this.tableLayoutPanel1);
            this.UI_GUPanel.Controls.Add(this.tableLayoutPanel3);
            this.UI_GUPanel.Controls.Add(this.tableLayoutPanel2);
            this.UI_GUPanel.Controls.Add(this.btnShortcut);
            this.UI_GUPanel.Controls.Add(this.btnAccept);
            this.UI_GUPanel.Controls.Add(this.btnExit);
            this.UI_GUPanel.Location = new System.Drawing.Point(1, 1);
            this.UI_GUPanel.Margin = new System.Windows.Forms.Padding(1);
            this.UI_GUPanel.Name = "UI_GUPanel";
            this.UI_GUPanel.Size = new System.Drawing.Size(688, 148);
            this.UI_GUPanel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.linkLabel1, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(17, 105);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(78, 31);
            this.tableLayoutPanel1.TabIndex = 37;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabel1.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.linkLabel1.Location = new System.Drawing.Point(3, 8);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(72, 23);
            this.linkLabel1.TabIndex = 34;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "快捷签到..";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.linkLabel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.linkLabel1_MouseMove);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblDepartment, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tbxDepartmentName, 1, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(110, 105);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(199, 34);
            this.tableLayoutPanel3.TabIndex = 36;
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.BackColor = System.Drawing.Color.Transparent;
            this.lblDepartment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDepartment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblDepartment.Location = new System.Drawing.Point(3, 0);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(79, 34);
            this.lblDepartment.TabIndex = 7;
            this.lblDepartment.Text = "0000所属机构";
            this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDepartment.Visible = false;
            // 
            // tbxDepartmentName
            // 
            this.tbxDepartmentName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxDepartmentName.EditValue = "";
            this.tbxDepartmentName.Location = new System.Drawing.Point(88, 3);
            this.tbxDepartmentName.Name = "tbxDepartmentName";
            this.tbxDepartmentName.Properties.ReadOnly = true;
            this.tbxDepartmentName.Size = new System.Drawing.Size(108, 21);
            this.tbxDepartmentName.TabIndex = 4;
            this.tbxDepartmentName.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.lblSYU, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblZTM, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.dtbStartDate, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbxEmployee, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblCheckType, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.tbxCustomerID, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbxCheckType, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblYYY, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCustomerID, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.tbxShopID, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblEmployee, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.tbxVZHID, 5, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(23, 12);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(657, 62);
            this.tableLayoutPanel2.TabIndex = 35;
            // 
            // tbxShopID
            // 
            this.tbxShopID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxShopID.EditValue = "";
            this.tbxShopID.EnterMoveNextControl = true;
            this.tbxShopID.Location = new System.Drawing.Point(294, 3);
            this.tbxShopID.Name = "tbxShopID";
            this.tbxShopID.Properties.ReadOnly = true;
            this.tbxShopID.Size = new System.Drawing.Size(134, 21);
            this.tbxShopID.TabIndex = 7;
            // 
            // lblYYY
            // 
            this.lblYYY.AutoSize = true;
            this.lblYYY.BackColor = System.Drawing.Color.Transparent;
            this.lblYYY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblYYY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblYYY.Location = new System.Drawing.Point(216, 0);
            this.lblYYY.Name = "lblYYY";
            this.lblYYY.Size = new System.Drawing.Size(72, 31);
            this.lblYYY.TabIndex = 0;
            this.lblYYY.Text = "营业930员";
            this.lblYYY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxCustomerID
            // 
            this.tbxCustomerID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxCustomerID.EditValue = "";
            this.tbxCustomerID.Location = new System.Drawing.Point(519, 34);
            this.tbxCustomerID.Name = "tbxCustomerID";
            this.tbxCustomerID.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxCustomerID.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.tbxCustomerID.Size = new System.Drawing.Size(135, 21);
            this.tbxCustomerID.TabIndex = 3;
            this.tbxCustomerID.Validating += new System.ComponentModel.CancelEventHandler(this.tbxCustomerID_Validating);
            this.tbxCustomerID.EditValueChanged += new System.EventHandler(this.tbxCustomerID_EditValueChanged);
            this.tbxCustomerID.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.tbxCustomerID_EditValueChanging);
            this.tbxCustomerID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxCustomerID_KeyDown);
            // 
            // cbxCheckType
            // 
            this.cbxCheckType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxCheckType.EditValue = "上班签到";
            this.cbxCheckType.EnterMoveNextControl = true;
            this.cbxCheckType.Location = new System.Drawing.Point(294, 34);
            this.cbxCheckType.Name = "cbxCheckType";
            this.cbxCheckType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxCheckType.Properties.Items.AddRange(new object[] {
            "上班签到",
            "下班签退"});
            this.cbxCheckType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxCheckType.Size = new System.Drawing.Size(134, 21);
            this.cbxCheckType.TabIndex = 2;
            // 
            // lblZTM
            // 
            this.lblZTM.AutoSize = true;
            this.lblZTM.BackColor = System.Drawing.Color.Transparent;
            this.lblZTM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblZTM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblZTM.Location = new System.Drawing.Point(3, 31);
            this.lblZTM.Name = "lblZTM";
            this.lblZTM.Size = new System.Drawing.Size(67, 31);
            this.lblZTM.TabIndex = 7;
            this.lblZTM.Text = "账套也34";
            this.lblZTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxVZHID
            // 
            this.tbxVZHID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxVZHID.EditValue = "";
            this.tbxVZHID.EnterMoveNextControl = true;
            this.tbxVZHID.Location = new System.Drawing.Point(519, 3);
            this.tbxVZHID.Name = "tbxVZHID";
            this.tbxVZHID.Properties.ReadOnly = true;
            this.tbxVZHID.Size = new System.Drawing.Size(135, 21);
            this.tbxVZHID.TabIndex = 8;
            // 
            // cbxEmployee
            // 
            this.cbxEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxEmployee.EditValue = "上班签退";
            this.cbxEmployee.EnterMoveNextControl = true;
            this.cbxEmployee.Location = new System.Drawing.Point(76, 34);
            this.cbxEmployee.Name = "cbxEmployee";
            this.cbxEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxEmployee.Properties.Items.AddRange(new object[] {
            "上班签退",
            "下班签退",
            "中途签退",
            "中途返回"});
            this.cbxEmployee.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxEmployee.Size = new System.Drawing.Size(134, 21);
            this.cbxEmployee.TabIndex = 1;
            // 
            // lblCheckType
            // 
            this.lblCheckType.AutoSize = true;
            this.lblCheckType.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCheckType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblCheckType.Location = new System.Drawing.Point(216, 31);
            this.lblCheckType.Name = "lblCheckType";
            this.lblCheckType.Size = new System.Drawing.Size(72, 31);
            this.lblCheckType.TabIndex = 2;
            this.lblCheckType.Text = "处理(&T̲)";
            this.lblCheckType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCustomerID
            // 
            this.lblCustomerID.AutoSize = true;
            this.lblCustomerID.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomerID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblCustomerID.Location = new System.Drawing.Point(434, 31);
            this.lblCustomerID.Name = "lblCustomerID";
            this.lblCustomerID.Size = new System.Drawing.Size(79, 31);
            this.lblCustomerID.TabIndex = 6;
            this.lblCustomerID.Text = "编号(&I)";
            this.lblCustomerID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.BackColor = System.Drawing.Color.Transparent;
            this.lblEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmployee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblEmployee.Location = new System.Drawing.Point(434, 0);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(79, 31);
            this.lblEmployee.TabIndex = 3;
            this.lblEmployee.Text = "店号(&E)";
            this.lblEmployee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSYU
            // 
            this.lblSYU.AutoSize = true;
            this.lblSYU.BackColor = System.Drawing.Color.Transparent;
            this.lblSYU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSYU.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblSYU.Location = new System.Drawing.Point(3, 0);
            this.lblSYU.Name = "lblSYU";
            this.lblSYU.Size = new System.Drawing.Size(67, 31);
            this.lblSYU.TabIndex = 9;
            this.lblSYU.Text = "签到(&K)";
            this.lblSYU.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtbStartDate
            // 
            this.dtbStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtbStartDate.EditValue = "";
            this.dtbStartDate.EnterMoveNextControl = true;
            this.dtbStartDate.Location = new System.Drawing.Point(76, 3);
            this.dtbStartDate.Name = "dtbStartDate";
            this.dtbStartDate.Properties.ReadOnly = true;
            this.dtbStartDate.Size = new System.Drawing.Size(134, 21);
            this.dtbStartDate.TabIndex = 6;
            // 
            // btnShortcut
            // 
            this.btnShortcut.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnShortcut.Appearance.Options.UseForeColor = true;
            this.btnShortcut.ButtonName = "";
            this.btnShortcut.Image = global::Dorvitec.PosOne.Properties.Resources._012;
            this.btnShortcut.Location = new System.Drawing.Point(350, 99);
            this.btnShortcut.Name = "btnShortcut";
            this.btnShortcut.Size = new System.Drawing.Size(104, 38);
            this.btnShortcut.TabIndex = 9;
            this.btnShortcut.Text = "快以捷签到J";
            this.btnShortcut.Click += new System.EventHandler(this.btnShortcut_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnAccept.Appearance.Options.UseForeColor = true;
            this.btnAccept.ButtonName = "";
            this.btnAccept.Image = global::Dorvitec.PosOne.Properties.Resources.qr;
            this.btnAccept.Location = new System.Drawing.Point(461, 99);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(104, 38);
            this.btnAccept.TabIndex = 4;
            this.btnAccept.Text = "签退(&L)";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnExit
            // 
            this.btnExit.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnExit.Appearance.Options.UseForeColor = true;
            this.btnExit.ButtonName = "";
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = global::Dorvitec.PosOne.Properties.Resources.qx;
            this.btnExit.Location = new System.Drawing.Point(572, 99);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(104, 38);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "退出(&T)";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.Location = new System.Drawing.Point(1, 154);
            this.dataGridView.MainView = this.gridView1;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(688, 272);
            this.dataGridView.TabIndex = 3;
            this.dataGridView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gridView1.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView1.GridControl = this.dataGridView;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // lblFingerprint
            // 
            this.lblFingerprint.AutoSize = true;
            this.lblFingerprint.BackColor = System.Drawing.Color.Transparent;
            this.lblFingerprint.ForeColor = System.Drawing.Color.Blue;
            this.lblFingerprint.Location = new System.Drawing.Point(78, 79);
            this.lblFingerprint.Name = "lblFingerprint";
            this.lblFingerprint.Size = new System.Drawing.Size(175, 14);
            this.lblFingerprint.TabIndex = 39;
            this.lblFingerprint.Text = "请输入编号或者扫描枪入编号";
            this.lblFingerprint.Visible = false;
            // 
            // PosCheckWork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(692, 427);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.UI_GUPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosCheckWork";
            this.Text = "签到签出操作";
            this.Load += new System.EventHandler(this.PosCheckWork_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PosCheckWork_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.UI_GUPanel)).EndInit();
            this.UI_GUPanel.ResumeLayout(false);
            this.UI_GUPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxDepartmentName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCustomerID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCheckType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxVZHID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxShopID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtbStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
