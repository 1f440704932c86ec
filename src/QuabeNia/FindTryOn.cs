/*
 * A search dialog that turns filter fields into a two-column ColumnName/ColumnValue DataSet,
 * exposed through FilterTable. On load it fetches the user's customer list from the web service
 * and shows the current shop. It also seeds three date ranges from the server clock. Store codes
 * typed into the combo are checked against that list. OK or F2 builds the table from non-blank
 * fields, ticked dates and the status choice, then sets DialogResult to OK. FilterTable stays null
 * until that has happened at least once.
 */
namespace QuabeNia
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Regent.Generic;
	using Regent.Generic.WsRegentGeneric;
	using Regent.Windows;
	
	public class FindTryOn: FormDialogRegent
	{
		/// <summary>
		/// Filled only in FindTryOn_Load; GetNameByCode and Validate loop over it, so they rely on
		/// Load having run first.
		/// </summary>
		private Customer[] customer;
		private WebServiceRegentGeneric webServ = new WebServiceRegentGeneric();
		/// <summary>
		/// Set by the MouseMove handler on the keyboard link, so it holds whichever field had focus
		/// just before the link is clicked.
		/// </summary>
		private Control activeCtrl = null;
		/// <summary>
		/// Kept across clicks and rebuilt only once null or disposed, so repeated clicks reuse one
		/// keyboard window.
		/// </summary>
		private ScreenKeyboard.ScreenKeyboard screenKeyboard = null;
		private GlobalRegent globalRegent;
		private DataSet filterTable;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Replaced with a new DataSet on every OK, so a caller holding an earlier instance does
		/// not see later searches.
		/// </summary>
		public DataSet FilterTable {
			get { return filterTable; }
			set { filterTable = value; }
		}
		
		public FindTryOn(GlobalRegent globalRegent)
		{
			customer = null;
			this.InitializeComponent();
			this.globalRegent = globalRegent;
		}
		
		/// <summary>
		/// CreateData reads the checkboxes and date editors, so the date helper runs first and
		/// CreateData runs before DialogResult closes the dialog.
		/// </summary>
		private void eventBtnOK_Click(object sender, System.EventArgs e)
		{
			Common.Utility.SetFindFromDateControl(this.dteModifyDateFrom, this.chkModifyDateFrom);
			CreateData();
			this.DialogResult = DialogResult.OK;
		}
		
		/// <summary>
		/// The store combo is disabled and its dictionary lookup switched off, so the store shown
		/// always comes from globalRegent rather than user choice.
		/// </summary>
		private void FindTryOn_Load(object sender, System.EventArgs e)
		{
			this.cboStoreId.dictSel = false;
			this.cboStoreId.Enabled = false;
			this.txtStoreName.Enabled = false;
			this.customer = this.webServ.GetCustomerListByUser(this.globalRegent.UserID);
			f3Clicked();
		}
		
		private void f3Clicked()
		{
			DefaultScreenValue();
			SetDefaults();
		}
		
		private void DefaultScreenValue()
		{
			//设置店铺编码和店铺名称的显示
			this.cboStoreId.Text = this.globalRegent.ShopID;
			this.txtStoreName.Text = this.globalRegent.ShopName;
		}
		
		/// <summary>
		/// Keeps the text before the first space and matches it against trimmed ids; "S01 Shop"
		/// looks up "S01". Returns the trimmed abbreviation, or "" when nothing matches.
		/// </summary>
		private string GetNameByCode(string code)
		{
			code = code.Split(' ')[0];
			
			foreach (Customer item in this.customer)
			{
				if (code == item.CustomerId.Trim())
				{
					return item.CustomerAbbrev.Trim();
				}
			}
			return "";
		}
		
		/// <summary>
		/// Each From is 30 days before server time and each To is server time. Ticking the two
		/// modify boxes fires their toggle handlers, which enable those editors. The bill and
		/// return ranges stay unticked and unfiltered.
		/// </summary>
		private void SetDefaults()
		{
			DateTime sv = new RegentServer().GetServerDateTime();
			this.dteModifyDateFrom.DateTime = sv.AddDays(-30);
			this.dteBillDateFrom.DateTime = sv.AddDays(-30);
			this.dteReturnDateFrom.DateTime = sv.AddDays(-30);
			this.dteModifyDateTo.DateTime = sv;
			this.dteBillDateTo.DateTime = sv;
			this.dteReturnDateTo.DateTime = sv;
			this.chkModifyDateFrom.Checked = true;
			this.chkModifyDateTo.Checked = true;
		}
		
		/// <summary>
		/// The row is added to the table before its cells are filled. The int 0/1 passed for status
		/// lands in a string column.
		/// </summary>
		private void AddCondition(string columName, object value, DataTable table)
		{
			DataRow row = table.NewRow();
			table.Rows.Add(row);
			row["ColumnName"] = columName;
			row["ColumnValue"] = value;
		}
		
		/// <summary>
		/// Each call starts a fresh DataSet with one table. OperatorUserID is always its first row.
		/// A text field adds a row only when its trimmed text is non-blank, but the untrimmed text
		/// is stored, and each key pairs with the control on its own line. Date rows use
		/// ToShortDateString, so their format follows the current culture.
		/// </summary>
		private void CreateData()
		{
			this.filterTable = new DataSet();
			DataTable table = new DataTable();
			this.filterTable.Tables.Add(table);
			table.Columns.Add("ColumnName", typeof(string));
			table.Columns.Add("ColumnValue", typeof(string));
			AddCondition("OperatorUserID", this.globalRegent.UserID, table);
			if (this.txtCustomerId.Text.Trim() != "")
				AddCondition("TSID", this.txtCustomerId.Text, table);
			if (this.txtCustomerName.Text.Trim() != "")
				AddCondition("TryOnID", this.txtCustomerName.Text, table);
			if (this.cboStoreId.Text.Trim() != "")
				AddCondition("StoreID", this.cboStoreId.Text, table);
			if(this.txtCustomerAddress.Text.Trim() != "")
				AddCondition("Contact", this.txtCustomerAddress.Text, table);
			if(this.txtCustomerPhone.Text.Trim() != "")
				AddCondition("Address", this.txtCustomerPhone.Text, table);
			if(this.chkModifyDateFrom.Checked)
				AddCondition("StartModifyDate", this.dteModifyDateFrom.DateTime.ToShortDateString(), table);
			if(this.chkModifyDateTo.Checked)
				AddCondition("EndModifyDate", this.dteModifyDateTo.DateTime.ToShortDateString(), table);
			if(this.chkBillDateFrom.Checked)
				AddCondition("StartBillDate", this.dteBillDateFrom.DateTime.ToShortDateString(), table);
			if(this.chkBillDateTo.Checked)
				AddCondition("EndBillDate", this.dteBillDateTo.DateTime.ToShortDateString(), table);
			if(this.chkReturnDateFrom.Checked)
				AddCondition("StartReturnDate", this.dteReturnDateFrom.DateTime.ToShortDateString(), table);
			if(this.chkReturnDateTo.Checked)
				AddCondition("EndReturnDate", this.dteReturnDateTo.DateTime.ToShortDateString(), table);
			// Index 0 (not closed) sends IsReturnAll 0 and index 1 (closed) sends 1, as the items'
			// values. Any other index, including the third "all" item, adds no IsReturnAll row, so
			// status is not filtered.
			if(this.rdoStatus.SelectedIndex == 0)
				AddCondition("IsReturnAll", 0, table);
			else if (this.rdoStatus.SelectedIndex == 1)
				AddCondition("IsReturnAll", 1, table);
			if(this.txtBrand.Text.Trim() != "")
				AddCondition("Brand", this.txtBrand.Text, table);
			if(this.txtCommCode1.Text.Trim() != "")
				AddCondition("CommCode1", this.txtCommCode1.Text, table);
			if(this.txtCommCode2.Text.Trim() != "")
				AddCondition("CommCode2", this.txtCommCode2.Text, table);
			if (this.txtCommCode3.Text.Trim() != "")
				AddCondition("CommCode3", this.txtCommCode3.Text, table);
			if(this.txtColorId.Text.Trim() != "")
				AddCondition("ColorID", this.txtColorId.Text, table);
		}
		
		/// <summary>
		/// A picked item like "S01 Shop" leaves only "S01" in the combo and puts the matching name
		/// in txtStoreName.
		/// </summary>
		private void cboStoreId_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string code = this.cboStoreId.Text;
			this.cboStoreId.Text = code.Split(' ')[0];
			this.txtStoreName.Text = GetNameByCode(code);
		}
		
		/// <summary>
		/// Enter runs the same check as leaving the combo.
		/// </summary>
		private void txtCode_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				string code = this.cboStoreId.Text;
				Validate(code);
			}
		}
		
		private void cboStoreId_Leave(object sender, System.EventArgs e)
		{
			string code = this.cboStoreId.Text;
			Validate(code);
		}
		
		/// <summary>
		/// Unlike GetNameByCode, this compares the raw text with untrimmed ids, so padded ids or
		/// codes fail. On a miss it shows the StoreNotFound caption and clears both store fields.
		/// Leaving an empty combo also lands here.
		/// </summary>
		private void Validate(string code)
		{
			bool found = false;
			foreach (Customer item in this.customer)
			{
				if(item.CustomerId == code)
				{
					found = true;
					this.txtStoreName.Text = item.CustomerAbbrev;
					break;
				}
			}
			if(!found)
			{
				MessageBox.Show(GetCaption("StoreNotFound"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.cboStoreId.Text = "";
				this.txtStoreName.Text = "";
			}
		}
		
		/// <summary>
		/// Toggles instead of copying Checked. This keeps the editor's state matched to the box
		/// only because every date editor starts disabled and every box unchecked; the five
		/// handlers below rely on the same pairing.
		/// </summary>
		private void chkModifyDateFrom_CheckedChanged(object sender, System.EventArgs e)
		{
			this.dteModifyDateFrom.Enabled = !this.dteModifyDateFrom.Enabled;
		}
		
		private void chkBillDateFrom_CheckedChanged(object sender, System.EventArgs e)
		{
			this.dteBillDateFrom.Enabled = !this.dteBillDateFrom.Enabled;
		}
		
		private void chkReturnDateFrom_CheckedChanged(object sender, System.EventArgs e)
		{
			this.dteReturnDateFrom.Enabled = !this.dteReturnDateFrom.Enabled;
		}
		
		private void chkModifyDateTo_CheckedChanged(object sender, System.EventArgs e)
		{
			this.dteModifyDateTo.Enabled = !this.dteModifyDateTo.Enabled;
		}
		
		private void chkBillDateTo_CheckedChanged(object sender, System.EventArgs e)
		{
			this.dteBillDateTo.Enabled = !this.dteBillDateTo.Enabled;
		}
		
		private void chkReturnDateTo_CheckedChanged(object sender, System.EventArgs e)
		{
			this.dteReturnDateTo.Enabled = !this.dteReturnDateTo.Enabled;
		}
		
		/// <summary>
		/// F2 runs the OK path, including building FilterTable and setting DialogResult.
		/// </summary>
		private void FindTryOn_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				eventBtnOK_Click(this, e);
			}
		}
		
		/// <summary>
		/// The keyboard is given activeCtrl at construction only, so a reused window keeps the
		/// field captured when it was first created.
		/// </summary>
		private void lnkKeyboard_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (this.screenKeyboard == null || this.screenKeyboard.IsDisposed)
				this.screenKeyboard = new ScreenKeyboard.ScreenKeyboard(this, this.activeCtrl);
			this.screenKeyboard.TopMost = true;
			this.screenKeyboard.Show();
		}
		
		/// <summary>
		/// Wired only to lnkKeyboard.MouseMove, so ActiveControl is read while focus is still on
		/// the field before the link takes it.
		/// </summary>
		private void FindTryOn_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.activeCtrl = this.ActiveControl;
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Radio items carry values "0", "1" and "WE06", but CreateData reads SelectedIndex, not
		/// these values. All six date editors start disabled, which the checkbox toggles depend on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindTryOn));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.lnkKeyboard = new System.Windows.Forms.LinkLabel();
			this.grpStatus = new Regent.Windows.GroupBoxRegent();
			this.rdoStatus = new DevExpress.XtraEditors.RadioGroup();
			this.grpStore = new Regent.Windows.GroupBoxRegent();
			this.cboStoreId = new Regent.Windows.ComboBoxEditRegent();
			this.lblStoreId = new Regent.Windows.LabelRegent();
			this.txtStoreName = new Regent.Windows.TextBoxRegent();
			this.lblStoreName = new Regent.Windows.LabelRegent();
			this.grpDates = new Regent.Windows.GroupBoxRegent();
			this.chkReturnDateFrom = new Regent.Windows.CheckBoxRegent();
			this.chkBillDateFrom = new Regent.Windows.CheckBoxRegent();
			this.chkModifyDateFrom = new Regent.Windows.CheckBoxRegent();
			this.dteReturnDateTo = new Regent.Windows.DateEditRegent();
			this.dteReturnDateFrom = new Regent.Windows.DateEditRegent();
			this.lblReturnDateTo = new Regent.Windows.LabelRegent();
			this.dteBillDateTo = new Regent.Windows.DateEditRegent();
			this.dteBillDateFrom = new Regent.Windows.DateEditRegent();
			this.lblBillDateTo = new Regent.Windows.LabelRegent();
			this.dteModifyDateTo = new Regent.Windows.DateEditRegent();
			this.dteModifyDateFrom = new Regent.Windows.DateEditRegent();
			this.lblModifyDateTo = new Regent.Windows.LabelRegent();
			this.lblReturnDate = new Regent.Windows.LabelRegent();
			this.lblBillDate = new Regent.Windows.LabelRegent();
			this.lblModifyDate = new Regent.Windows.LabelRegent();
			this.chkReturnDateTo = new Regent.Windows.CheckBoxRegent();
			this.chkBillDateTo = new Regent.Windows.CheckBoxRegent();
			this.chkModifyDateTo = new Regent.Windows.CheckBoxRegent();
			this.grpGoods = new Regent.Windows.GroupBoxRegent();
			this.txtCommCode2 = new Regent.Windows.TextBoxRegent();
			this.txtBrand = new Regent.Windows.TextBoxRegent();
			this.lblCommCode2 = new Regent.Windows.LabelRegent();
			this.lblCommCode1 = new Regent.Windows.LabelRegent();
			this.lblCommCode3 = new Regent.Windows.LabelRegent();
			this.lblBrand = new Regent.Windows.LabelRegent();
			this.txtCommCode3 = new Regent.Windows.TextBoxRegent();
			this.txtCommCode1 = new Regent.Windows.TextBoxRegent();
			this.btnCancel = new Regent.Windows.ButtonRegent();
			this.btnOK = new Regent.Windows.ButtonRegent();
			this.grpCustomer = new Regent.Windows.GroupBoxRegent();
			this.txtColorId = new Regent.Windows.TextBoxRegent();
			this.lblColorId = new Regent.Windows.LabelRegent();
			this.txtCustomerId = new Regent.Windows.TextBoxRegent();
			this.lblCustomerAddress = new Regent.Windows.LabelRegent();
			this.lblCustomerPhone = new Regent.Windows.LabelRegent();
			this.lblCustomerName = new Regent.Windows.LabelRegent();
			this.lblCustomerId = new Regent.Windows.LabelRegent();
			this.txtCustomerAddress = new Regent.Windows.TextBoxRegent();
			this.txtCustomerPhone = new Regent.Windows.TextBoxRegent();
			this.txtCustomerName = new Regent.Windows.TextBoxRegent();
			((System.ComponentModel.ISupportInitialize)(this.grpStatus)).BeginInit();
			this.grpStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rdoStatus.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpStore)).BeginInit();
			this.grpStore.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboStoreId.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStoreName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpDates)).BeginInit();
			this.grpDates.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkReturnDateFrom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBillDateFrom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkModifyDateFrom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteReturnDateTo.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteReturnDateTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteReturnDateFrom.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteReturnDateFrom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteBillDateTo.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteBillDateTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteBillDateFrom.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteBillDateFrom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteModifyDateTo.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteModifyDateTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteModifyDateFrom.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteModifyDateFrom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkReturnDateTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBillDateTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkModifyDateTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpGoods)).BeginInit();
			this.grpGoods.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCommCode2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBrand.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCommCode3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCommCode1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpCustomer)).BeginInit();
			this.grpCustomer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtColorId.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomerId.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomerAddress.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomerPhone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			this.imageList.Images.SetKeyName(2, "");
			this.imageList.Images.SetKeyName(3, "");
			this.imageList.Images.SetKeyName(4, "");
			this.imageList.Images.SetKeyName(5, "");
			// 
			// lnkKeyboard
			// 
			this.lnkKeyboard.AutoSize = true;
			this.lnkKeyboard.BackColor = System.Drawing.Color.Transparent;
			this.lnkKeyboard.Font = new System.Drawing.Font("Arial", 9F);
			this.lnkKeyboard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.lnkKeyboard.Location = new System.Drawing.Point(349, 359);
			this.lnkKeyboard.Name = "lnkKeyboard";
			this.lnkKeyboard.Size = new System.Drawing.Size(55, 14);
			this.lnkKeyboard.TabIndex = 34;
			this.lnkKeyboard.TabStop = true;
			this.lnkKeyboard.Text = "虚拟键盘";
			this.lnkKeyboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkKeyboard_LinkClicked);
			this.lnkKeyboard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FindTryOn_MouseMove);
			// 
			// grpStatus
			// 
			this.grpStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.grpStatus.Controls.Add(this.rdoStatus);
			this.grpStatus.Location = new System.Drawing.Point(424, 124);
			this.grpStatus.Name = "grpStatus";
			this.grpStatus.ShowCaption = false;
			this.grpStatus.Size = new System.Drawing.Size(197, 84);
			this.grpStatus.TabIndex = 13;
			this.grpStatus.Text = "WE06";
			// 
			// rdoStatus
			// 
			this.rdoStatus.EditValue = "WE06";
			this.rdoStatus.Location = new System.Drawing.Point(16, 24);
			this.rdoStatus.Name = "rdoStatus";
			this.rdoStatus.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rdoStatus.Properties.Appearance.Options.UseBackColor = true;
			this.rdoStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rdoStatus.Properties.Columns = 3;
			this.rdoStatus.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			                                          	new DevExpress.XtraEditors.Controls.RadioGroupItem("0", "未结案"),
			                                          	new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "已结案"),
			                                          	new DevExpress.XtraEditors.Controls.RadioGroupItem("WE06", "所有")});
			this.rdoStatus.Size = new System.Drawing.Size(185, 37);
			this.rdoStatus.TabIndex = 14;
			// 
			// grpStore
			// 
			this.grpStore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.grpStore.Controls.Add(this.cboStoreId);
			this.grpStore.Controls.Add(this.lblStoreId);
			this.grpStore.Controls.Add(this.txtStoreName);
			this.grpStore.Controls.Add(this.lblStoreName);
			this.grpStore.Location = new System.Drawing.Point(424, 9);
			this.grpStore.Name = "grpStore";
			this.grpStore.ShowCaption = false;
			this.grpStore.Size = new System.Drawing.Size(197, 105);
			this.grpStore.TabIndex = 12;
			this.grpStore.Text = "RC02";
			// 
			// cboStoreId
			// 
			this.cboStoreId.dictSel = true;
			this.cboStoreId.dictType = Regent.Generic.WsRegentGeneric.DictType.StoreID;
			this.cboStoreId.Location = new System.Drawing.Point(66, 19);
			this.cboStoreId.Name = "cboStoreId";
			this.cboStoreId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			                                            	new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboStoreId.Size = new System.Drawing.Size(125, 21);
			this.cboStoreId.TabIndex = 12;
			this.cboStoreId.SelectedIndexChanged += new System.EventHandler(this.cboStoreId_SelectedIndexChanged);
			this.cboStoreId.Leave += new System.EventHandler(this.cboStoreId_Leave);
			this.cboStoreId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyUp);
			// 
			// lblStoreId
			// 
			this.lblStoreId.BackColor = System.Drawing.Color.Transparent;
			this.lblStoreId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblStoreId.Location = new System.Drawing.Point(5, 22);
			this.lblStoreId.Name = "lblStoreId";
			this.lblStoreId.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblStoreId.Size = new System.Drawing.Size(59, 14);
			this.lblStoreId.TabIndex = 9;
			this.lblStoreId.Text = "店铺代号:";
			this.lblStoreId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtStoreName
			// 
			this.txtStoreName.Location = new System.Drawing.Point(66, 46);
			this.txtStoreName.Name = "txtStoreName";
			this.txtStoreName.Size = new System.Drawing.Size(125, 21);
			this.txtStoreName.TabIndex = 7;
			// 
			// lblStoreName
			// 
			this.lblStoreName.BackColor = System.Drawing.Color.Transparent;
			this.lblStoreName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblStoreName.Location = new System.Drawing.Point(5, 49);
			this.lblStoreName.Name = "lblStoreName";
			this.lblStoreName.Size = new System.Drawing.Size(59, 14);
			this.lblStoreName.TabIndex = 11;
			this.lblStoreName.Text = "店铺名称:";
			this.lblStoreName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpDates
			// 
			this.grpDates.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.grpDates.Controls.Add(this.chkReturnDateFrom);
			this.grpDates.Controls.Add(this.chkBillDateFrom);
			this.grpDates.Controls.Add(this.chkModifyDateFrom);
			this.grpDates.Controls.Add(this.dteReturnDateTo);
			this.grpDates.Controls.Add(this.dteReturnDateFrom);
			this.grpDates.Controls.Add(this.lblReturnDateTo);
			this.grpDates.Controls.Add(this.dteBillDateTo);
			this.grpDates.Controls.Add(this.dteBillDateFrom);
			this.grpDates.Controls.Add(this.lblBillDateTo);
			this.grpDates.Controls.Add(this.dteModifyDateTo);
			this.grpDates.Controls.Add(this.dteModifyDateFrom);
			this.grpDates.Controls.Add(this.lblModifyDateTo);
			this.grpDates.Controls.Add(this.lblReturnDate);
			this.grpDates.Controls.Add(this.lblBillDate);
			this.grpDates.Controls.Add(this.lblModifyDate);
			this.grpDates.Controls.Add(this.chkReturnDateTo);
			this.grpDates.Controls.Add(this.chkBillDateTo);
			this.grpDates.Controls.Add(this.chkModifyDateTo);
			this.grpDates.Location = new System.Drawing.Point(12, 124);
			this.grpDates.Name = "grpDates";
			this.grpDates.ShowCaption = false;
			this.grpDates.Size = new System.Drawing.Size(406, 122);
			this.grpDates.TabIndex = 12;
			this.grpDates.Text = "WE04";
			// 
			// chkReturnDateFrom
			// 
			this.chkReturnDateFrom.Location = new System.Drawing.Point(200, 80);
			this.chkReturnDateFrom.Name = "chkReturnDateFrom";
			this.chkReturnDateFrom.Properties.Caption = "";
			this.chkReturnDateFrom.Properties.FullFocusRect = true;
			this.chkReturnDateFrom.Size = new System.Drawing.Size(28, 19);
			this.chkReturnDateFrom.TabIndex = 22;
			this.chkReturnDateFrom.CheckedChanged += new System.EventHandler(this.chkReturnDateFrom_CheckedChanged);
			// 
			// chkBillDateFrom
			// 
			this.chkBillDateFrom.Location = new System.Drawing.Point(200, 53);
			this.chkBillDateFrom.Name = "chkBillDateFrom";
			this.chkBillDateFrom.Properties.Caption = "";
			this.chkBillDateFrom.Properties.FullFocusRect = true;
			this.chkBillDateFrom.Size = new System.Drawing.Size(28, 19);
			this.chkBillDateFrom.TabIndex = 21;
			this.chkBillDateFrom.CheckedChanged += new System.EventHandler(this.chkBillDateFrom_CheckedChanged);
			// 
			// chkModifyDateFrom
			// 
			this.chkModifyDateFrom.Location = new System.Drawing.Point(200, 26);
			this.chkModifyDateFrom.Name = "chkModifyDateFrom";
			this.chkModifyDateFrom.Properties.Caption = "";
			this.chkModifyDateFrom.Properties.FullFocusRect = true;
			this.chkModifyDateFrom.Size = new System.Drawing.Size(28, 19);
			this.chkModifyDateFrom.TabIndex = 20;
			this.chkModifyDateFrom.CheckedChanged += new System.EventHandler(this.chkModifyDateFrom_CheckedChanged);
			// 
			// dteReturnDateTo
			// 
			this.dteReturnDateTo.EditValue = new System.DateTime(2007, 11, 2, 0, 0, 0, 0);
			this.dteReturnDateTo.Enabled = false;
			this.dteReturnDateTo.Location = new System.Drawing.Point(292, 79);
			this.dteReturnDateTo.Name = "dteReturnDateTo";
			this.dteReturnDateTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dteReturnDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			                                            	new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteReturnDateTo.Properties.ShowToday = false;
			this.dteReturnDateTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			                                                                new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dteReturnDateTo.Size = new System.Drawing.Size(100, 21);
			this.dteReturnDateTo.TabIndex = 19;
			// 
			// dteReturnDateFrom
			// 
			this.dteReturnDateFrom.EditValue = new System.DateTime(2007, 11, 2, 0, 0, 0, 0);
			this.dteReturnDateFrom.Enabled = false;
			this.dteReturnDateFrom.Location = new System.Drawing.Point(98, 79);
			this.dteReturnDateFrom.Name = "dteReturnDateFrom";
			this.dteReturnDateFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dteReturnDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			                                            	new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteReturnDateFrom.Properties.ShowToday = false;
			this.dteReturnDateFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			                                                                new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dteReturnDateFrom.Size = new System.Drawing.Size(100, 21);
			this.dteReturnDateFrom.TabIndex = 18;
			// 
			// lblReturnDateTo
			// 
			this.lblReturnDateTo.AutoSize = true;
			this.lblReturnDateTo.BackColor = System.Drawing.Color.Transparent;
			this.lblReturnDateTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblReturnDateTo.Location = new System.Drawing.Point(235, 82);
			this.lblReturnDateTo.Name = "lblReturnDateTo";
			this.lblReturnDateTo.Size = new System.Drawing.Size(19, 14);
			this.lblReturnDateTo.TabIndex = 17;
			this.lblReturnDateTo.Text = "至";
			// 
			// dteBillDateTo
			// 
			this.dteBillDateTo.EditValue = new System.DateTime(2007, 11, 2, 0, 0, 0, 0);
			this.dteBillDateTo.Enabled = false;
			this.dteBillDateTo.Location = new System.Drawing.Point(292, 52);
			this.dteBillDateTo.Name = "dteBillDateTo";
			this.dteBillDateTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dteBillDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			                                            	new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteBillDateTo.Properties.ShowToday = false;
			this.dteBillDateTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			                                                                new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dteBillDateTo.Size = new System.Drawing.Size(100, 21);
			this.dteBillDateTo.TabIndex = 16;
			// 
			// dteBillDateFrom
			// 
			this.dteBillDateFrom.EditValue = new System.DateTime(2007, 11, 2, 0, 0, 0, 0);
			this.dteBillDateFrom.Enabled = false;
			this.dteBillDateFrom.Location = new System.Drawing.Point(98, 52);
			this.dteBillDateFrom.Name = "dteBillDateFrom";
			this.dteBillDateFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dteBillDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			                                            	new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteBillDateFrom.Properties.ShowToday = false;
			this.dteBillDateFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			                                                                new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dteBillDateFrom.Size = new System.Drawing.Size(100, 21);
			this.dteBillDateFrom.TabIndex = 15;
			// 
			// lblBillDateTo
			// 
			this.lblBillDateTo.AutoSize = true;
			this.lblBillDateTo.BackColor = System.Drawing.Color.Transparent;
			this.lblBillDateTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblBillDateTo.Location = new System.Drawing.Point(235, 55);
			this.lblBillDateTo.Name = "lblBillDateTo";
			this.lblBillDateTo.Size = new System.Drawing.Size(19, 14);
			this.lblBillDateTo.TabIndex = 14;
			this.lblBillDateTo.Text = "至";
			// 
			// dteModifyDateTo
			// 
			this.dteModifyDateTo.EditValue = new System.DateTime(2007, 11, 2, 0, 0, 0, 0);
			this.dteModifyDateTo.Enabled = false;
			this.dteModifyDateTo.Location = new System.Drawing.Point(292, 25);
			this.dteModifyDateTo.Name = "dteModifyDateTo";
			this.dteModifyDateTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dteModifyDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			                                             	new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteModifyDateTo.Properties.ShowToday = false;
			this.dteModifyDateTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			                                                                 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dteModifyDateTo.Size = new System.Drawing.Size(100, 21);
			this.dteModifyDateTo.TabIndex = 13;
			// 
			// dteModifyDateFrom
			// 
			this.dteModifyDateFrom.EditValue = new System.DateTime(2007, 11, 2, 0, 0, 0, 0);
			this.dteModifyDateFrom.Enabled = false;
			this.dteModifyDateFrom.Location = new System.Drawing.Point(98, 25);
			this.dteModifyDateFrom.Name = "dteModifyDateFrom";
			this.dteModifyDateFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dteModifyDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			                                            	new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteModifyDateFrom.Properties.ShowToday = false;
			this.dteModifyDateFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			                                                                new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dteModifyDateFrom.Size = new System.Drawing.Size(100, 21);
			this.dteModifyDateFrom.TabIndex = 12;
			// 
			// lblModifyDateTo
			// 
			this.lblModifyDateTo.AutoSize = true;
			this.lblModifyDateTo.BackColor = System.Drawing.Color.Transparent;
			this.lblModifyDateTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblModifyDateTo.Location = new System.Drawing.Point(235, 28);
			this.lblModifyDateTo.Name = "lblModifyDateTo";
			this.lblModifyDateTo.Size = new System.Drawing.Size(19, 14);
			this.lblModifyDateTo.TabIndex = 11;
			this.lblModifyDateTo.Text = "至";
			// 
			// lblReturnDate
			// 
			this.lblReturnDate.BackColor = System.Drawing.Color.Transparent;
			this.lblReturnDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblReturnDate.Location = new System.Drawing.Point(5, 82);
			this.lblReturnDate.Name = "lblReturnDate";
			this.lblReturnDate.Size = new System.Drawing.Size(94, 14);
			this.lblReturnDate.TabIndex = 10;
			this.lblReturnDate.Text = "退货日期(从):";
			this.lblReturnDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBillDate
			// 
			this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
			this.lblBillDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblBillDate.Location = new System.Drawing.Point(5, 55);
			this.lblBillDate.Name = "lblBillDate";
			this.lblBillDate.Size = new System.Drawing.Size(94, 14);
			this.lblBillDate.TabIndex = 9;
			this.lblBillDate.Text = "出货日期(从):";
			this.lblBillDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblModifyDate
			// 
			this.lblModifyDate.BackColor = System.Drawing.Color.Transparent;
			this.lblModifyDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblModifyDate.Location = new System.Drawing.Point(5, 28);
			this.lblModifyDate.Name = "lblModifyDate";
			this.lblModifyDate.Size = new System.Drawing.Size(94, 14);
			this.lblModifyDate.TabIndex = 8;
			this.lblModifyDate.Text = "修改日期(从):";
			this.lblModifyDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkReturnDateTo
			// 
			this.chkReturnDateTo.Location = new System.Drawing.Point(272, 80);
			this.chkReturnDateTo.Name = "chkReturnDateTo";
			this.chkReturnDateTo.Properties.Caption = "";
			this.chkReturnDateTo.Properties.FullFocusRect = true;
			this.chkReturnDateTo.Size = new System.Drawing.Size(28, 19);
			this.chkReturnDateTo.TabIndex = 25;
			this.chkReturnDateTo.CheckedChanged += new System.EventHandler(this.chkReturnDateTo_CheckedChanged);
			// 
			// chkBillDateTo
			// 
			this.chkBillDateTo.Location = new System.Drawing.Point(272, 53);
			this.chkBillDateTo.Name = "chkBillDateTo";
			this.chkBillDateTo.Properties.Caption = "";
			this.chkBillDateTo.Properties.FullFocusRect = true;
			this.chkBillDateTo.Size = new System.Drawing.Size(28, 19);
			this.chkBillDateTo.TabIndex = 24;
			this.chkBillDateTo.CheckedChanged += new System.EventHandler(this.chkBillDateTo_CheckedChanged);
			// 
			// chkModifyDateTo
			// 
			this.chkModifyDateTo.Location = new System.Drawing.Point(272, 26);
			this.chkModifyDateTo.Name = "chkModifyDateTo";
			this.chkModifyDateTo.Properties.Caption = "";
			this.chkModifyDateTo.Properties.FullFocusRect = true;
			this.chkModifyDateTo.Size = new System.Drawing.Size(28, 19);
			this.chkModifyDateTo.TabIndex = 23;
			this.chkModifyDateTo.CheckedChanged += new System.EventHandler(this.chkModifyDateTo_CheckedChanged);
			// 
			// grpGoods
			// 
			this.grpGoods.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.grpGoods.Controls.Add(this.txtCommCode2);
			this.grpGoods.Controls.Add(this.txtBrand);
			this.grpGoods.Controls.Add(this.lblCommCode2);
			this.grpGoods.Controls.Add(this.lblCommCode1);
			this.grpGoods.Controls.Add(this.lblCommCode3);
			this.grpGoods.Controls.Add(this.lblBrand);
			this.grpGoods.Controls.Add(this.txtCommCode3);
			this.grpGoods.Controls.Add(this.txtCommCode1);
			this.grpGoods.Location = new System.Drawing.Point(12, 257);
			this.grpGoods.Name = "grpGoods";
			this.grpGoods.ShowCaption = false;
			this.grpGoods.Size = new System.Drawing.Size(406, 84);
			this.grpGoods.TabIndex = 3;
			this.grpGoods.Text = "WE03";
			// 
			// txtCommCode2
			// 
			this.txtCommCode2.Location = new System.Drawing.Point(98, 44);
			this.txtCommCode2.Name = "txtCommCode2";
			this.txtCommCode2.Size = new System.Drawing.Size(100, 21);
			this.txtCommCode2.TabIndex = 5;
			// 
			// txtBrand
			// 
			this.txtBrand.Location = new System.Drawing.Point(98, 17);
			this.txtBrand.Name = "txtBrand";
			this.txtBrand.Size = new System.Drawing.Size(100, 21);
			this.txtBrand.TabIndex = 4;
			// 
			// lblCommCode2
			// 
			this.lblCommCode2.BackColor = System.Drawing.Color.Transparent;
			this.lblCommCode2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblCommCode2.Location = new System.Drawing.Point(202, 49);
			this.lblCommCode2.Name = "lblCommCode2";
			this.lblCommCode2.Size = new System.Drawing.Size(90, 14);
			this.lblCommCode2.TabIndex = 11;
			this.lblCommCode2.Text = "辅助代码2:";
			this.lblCommCode2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCommCode1
			// 
			this.lblCommCode1.BackColor = System.Drawing.Color.Transparent;
			this.lblCommCode1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblCommCode1.Location = new System.Drawing.Point(204, 22);
			this.lblCommCode1.Name = "lblCommCode1";
			this.lblCommCode1.Size = new System.Drawing.Size(88, 14);
			this.lblCommCode1.TabIndex = 10;
			this.lblCommCode1.Text = "辅助代码1:";
			this.lblCommCode1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCommCode3
			// 
			this.lblCommCode3.BackColor = System.Drawing.Color.Transparent;
			this.lblCommCode3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblCommCode3.Location = new System.Drawing.Point(5, 49);
			this.lblCommCode3.Name = "lblCommCode3";
			this.lblCommCode3.Size = new System.Drawing.Size(94, 14);
			this.lblCommCode3.TabIndex = 9;
			this.lblCommCode3.Text = "辅助代码3:";
			this.lblCommCode3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBrand
			// 
			this.lblBrand.BackColor = System.Drawing.Color.Transparent;
			this.lblBrand.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblBrand.Location = new System.Drawing.Point(5, 22);
			this.lblBrand.Name = "lblBrand";
			this.lblBrand.Size = new System.Drawing.Size(94, 14);
			this.lblBrand.TabIndex = 8;
			this.lblBrand.Text = "品牌:";
			this.lblBrand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCommCode3
			// 
			this.txtCommCode3.Location = new System.Drawing.Point(292, 44);
			this.txtCommCode3.Name = "txtCommCode3";
			this.txtCommCode3.Size = new System.Drawing.Size(100, 21);
			this.txtCommCode3.TabIndex = 7;
			// 
			// txtCommCode1
			// 
			this.txtCommCode1.Location = new System.Drawing.Point(292, 17);
			this.txtCommCode1.Name = "txtCommCode1";
			this.txtCommCode1.Size = new System.Drawing.Size(100, 21);
			this.txtCommCode1.TabIndex = 6;
			// 
			// btnCancel
			// 
			this.btnCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.btnCancel.Appearance.Options.UseForeColor = true;
			this.btnCancel.ButtonName = "";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImageIndex = 5;
			this.btnCancel.ImageList = this.imageList;
			this.btnCancel.Location = new System.Drawing.Point(531, 351);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 30);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Tag = "退　出";
			this.btnCancel.Text = "退　出";
			// 
			// btnOK
			// 
			this.btnOK.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.btnOK.Appearance.Options.UseForeColor = true;
			this.btnOK.ButtonName = "";
			this.btnOK.ImageIndex = 4;
			this.btnOK.ImageList = this.imageList;
			this.btnOK.Location = new System.Drawing.Point(424, 351);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(90, 30);
			this.btnOK.TabIndex = 1;
			this.btnOK.Tag = "确　定";
			this.btnOK.Text = "确　定";
			this.btnOK.Click += new System.EventHandler(this.eventBtnOK_Click);
			// 
			// grpCustomer
			// 
			this.grpCustomer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.grpCustomer.Controls.Add(this.txtColorId);
			this.grpCustomer.Controls.Add(this.lblColorId);
			this.grpCustomer.Controls.Add(this.txtCustomerId);
			this.grpCustomer.Controls.Add(this.lblCustomerAddress);
			this.grpCustomer.Controls.Add(this.lblCustomerPhone);
			this.grpCustomer.Controls.Add(this.lblCustomerName);
			this.grpCustomer.Controls.Add(this.lblCustomerId);
			this.grpCustomer.Controls.Add(this.txtCustomerAddress);
			this.grpCustomer.Controls.Add(this.txtCustomerPhone);
			this.grpCustomer.Controls.Add(this.txtCustomerName);
			this.grpCustomer.Location = new System.Drawing.Point(12, 9);
			this.grpCustomer.Name = "grpCustomer";
			this.grpCustomer.ShowCaption = false;
			this.grpCustomer.Size = new System.Drawing.Size(406, 105);
			this.grpCustomer.TabIndex = 0;
			this.grpCustomer.Text = "WE02";
			// 
			// txtColorId
			// 
			this.txtColorId.Location = new System.Drawing.Point(98, 46);
			this.txtColorId.Name = "txtColorId";
			this.txtColorId.Size = new System.Drawing.Size(100, 21);
			this.txtColorId.TabIndex = 11;
			// 
			// lblColorId
			// 
			this.lblColorId.BackColor = System.Drawing.Color.Transparent;
			this.lblColorId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblColorId.Location = new System.Drawing.Point(20, 49);
			this.lblColorId.Name = "lblColorId";
			this.lblColorId.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblColorId.Size = new System.Drawing.Size(79, 14);
			this.lblColorId.TabIndex = 12;
			this.lblColorId.Text = "颜色编码:";
			this.lblColorId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCustomerId
			// 
			this.txtCustomerId.Location = new System.Drawing.Point(98, 17);
			this.txtCustomerId.Name = "txtCustomerId";
			this.txtCustomerId.Size = new System.Drawing.Size(100, 21);
			this.txtCustomerId.TabIndex = 4;
			// 
			// lblCustomerAddress
			// 
			this.lblCustomerAddress.BackColor = System.Drawing.Color.Transparent;
			this.lblCustomerAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblCustomerAddress.Location = new System.Drawing.Point(19, 78);
			this.lblCustomerAddress.Name = "lblCustomerAddress";
			this.lblCustomerAddress.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblCustomerAddress.Size = new System.Drawing.Size(79, 14);
			this.lblCustomerAddress.TabIndex = 10;
			this.lblCustomerAddress.Text = "客户地址:";
			this.lblCustomerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCustomerPhone
			// 
			this.lblCustomerPhone.BackColor = System.Drawing.Color.Transparent;
			this.lblCustomerPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblCustomerPhone.Location = new System.Drawing.Point(213, 49);
			this.lblCustomerPhone.Name = "lblCustomerPhone";
			this.lblCustomerPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblCustomerPhone.Size = new System.Drawing.Size(79, 14);
			this.lblCustomerPhone.TabIndex = 10;
			this.lblCustomerPhone.Text = "客户电话:";
			this.lblCustomerPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCustomerName
			// 
			this.lblCustomerName.BackColor = System.Drawing.Color.Transparent;
			this.lblCustomerName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblCustomerName.Location = new System.Drawing.Point(213, 20);
			this.lblCustomerName.Name = "lblCustomerName";
			this.lblCustomerName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblCustomerName.Size = new System.Drawing.Size(79, 14);
			this.lblCustomerName.TabIndex = 10;
			this.lblCustomerName.Text = "客户名称:";
			this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCustomerId
			// 
			this.lblCustomerId.BackColor = System.Drawing.Color.Transparent;
			this.lblCustomerId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.lblCustomerId.Location = new System.Drawing.Point(20, 20);
			this.lblCustomerId.Name = "lblCustomerId";
			this.lblCustomerId.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblCustomerId.Size = new System.Drawing.Size(79, 14);
			this.lblCustomerId.TabIndex = 8;
			this.lblCustomerId.Text = "客户编码:";
			this.lblCustomerId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCustomerAddress
			// 
			this.txtCustomerAddress.Location = new System.Drawing.Point(98, 75);
			this.txtCustomerAddress.Name = "txtCustomerAddress";
			this.txtCustomerAddress.Size = new System.Drawing.Size(100, 21);
			this.txtCustomerAddress.TabIndex = 6;
			// 
			// txtCustomerPhone
			// 
			this.txtCustomerPhone.Location = new System.Drawing.Point(292, 46);
			this.txtCustomerPhone.Name = "txtCustomerPhone";
			this.txtCustomerPhone.Size = new System.Drawing.Size(100, 21);
			this.txtCustomerPhone.TabIndex = 6;
			// 
			// txtCustomerName
			// 
			this.txtCustomerName.Location = new System.Drawing.Point(292, 17);
			this.txtCustomerName.Name = "txtCustomerName";
			this.txtCustomerName.Size = new System.Drawing.Size(100, 21);
			this.txtCustomerName.TabIndex = 6;
			// 
			// FindTryOn
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(634, 393);
			this.Controls.Add(this.lnkKeyboard);
			this.Controls.Add(this.grpStatus);
			this.Controls.Add(this.grpStore);
			this.Controls.Add(this.grpDates);
			this.Controls.Add(this.grpGoods);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grpCustomer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindTryOn";
			this.Text = "iSI借试出库-单号查找";
			this.Load += new System.EventHandler(this.FindTryOn_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FindTryOn_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.grpStatus)).EndInit();
			this.grpStatus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rdoStatus.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpStore)).EndInit();
			this.grpStore.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cboStoreId.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStoreName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpDates)).EndInit();
			this.grpDates.ResumeLayout(false);
			this.grpDates.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkReturnDateFrom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBillDateFrom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkModifyDateFrom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteReturnDateTo.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteReturnDateTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteReturnDateFrom.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteReturnDateFrom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteBillDateTo.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteBillDateTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteBillDateFrom.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteBillDateFrom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteModifyDateTo.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteModifyDateTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteModifyDateFrom.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteModifyDateFrom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkReturnDateTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBillDateTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkModifyDateTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpGoods)).EndInit();
			this.grpGoods.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtCommCode2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBrand.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCommCode3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCommCode1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpCustomer)).EndInit();
			this.grpCustomer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtColorId.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomerId.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomerAddress.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomerPhone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		private ImageList imageList;
		private LinkLabel lnkKeyboard;
		private GroupBoxRegent grpStatus;
		private DevExpress.XtraEditors.RadioGroup rdoStatus;
		private GroupBoxRegent grpStore;
		private ComboBoxEditRegent cboStoreId;
		private LabelRegent lblStoreId;
		private TextBoxRegent txtStoreName;
		private LabelRegent lblStoreName;
		private GroupBoxRegent grpDates;
		private CheckBoxRegent chkReturnDateFrom;
		private CheckBoxRegent chkBillDateFrom;
		private CheckBoxRegent chkModifyDateFrom;
		private DateEditRegent dteReturnDateTo;
		private DateEditRegent dteReturnDateFrom;
		private LabelRegent lblReturnDateTo;
		private DateEditRegent dteBillDateTo;
		private DateEditRegent dteBillDateFrom;
		private LabelRegent lblBillDateTo;
		private DateEditRegent dteModifyDateTo;
		private DateEditRegent dteModifyDateFrom;
		private LabelRegent lblModifyDateTo;
		private LabelRegent lblReturnDate;
		private LabelRegent lblBillDate;
		private LabelRegent lblModifyDate;
		private CheckBoxRegent chkReturnDateTo;
		private CheckBoxRegent chkBillDateTo;
		private CheckBoxRegent chkModifyDateTo;
		private GroupBoxRegent grpGoods;
		private TextBoxRegent txtCommCode2;
		private TextBoxRegent txtBrand;
		private LabelRegent lblCommCode2;
		private LabelRegent lblCommCode1;
		private LabelRegent lblCommCode3;
		private LabelRegent lblBrand;
		private TextBoxRegent txtCommCode3;
		private TextBoxRegent txtCommCode1;
		private ButtonRegent btnCancel;
		private ButtonRegent btnOK;
		private GroupBoxRegent grpCustomer;
		private TextBoxRegent txtColorId;
		private LabelRegent lblColorId;
		private TextBoxRegent txtCustomerId;
		private LabelRegent lblCustomerAddress;
		private LabelRegent lblCustomerPhone;
		private LabelRegent lblCustomerName;
		private LabelRegent lblCustomerId;
		private TextBoxRegent txtCustomerAddress;
		private TextBoxRegent txtCustomerPhone;
		private TextBoxRegent txtCustomerName;
	}
}
