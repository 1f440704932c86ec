/*
 * Dialog for splitting a sale among salespeople by entering a share for each one in a grid. On
 * load it binds either the table the caller set through DataSource or, when that is null or empty,
 * a fresh table of the shop's salespeople. It then configures the grid columns. Save requires the
 * nonzero shares to total exactly 1, then accepts the edits and returns OK; Close rejects the
 * edits.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Regent.Generic;
using Regent.Common;
using Regent.Windows;
using DevExpress.XtraEditors;
using ScreenKeyboard;
namespace Dorvitec.PosOne
{
	/// <summary>
	/// PosCheckScale 的摘要说明。
	/// </summary>
	public class PosCheckScale : Regent.Windows.FormDialogRegent
	{

		private GlobalRegent globalRegent = null;

		private System.Data.DataTable salesManTable=null;
		/// <summary>
		/// A caller-supplied table with rows is bound and edited in place, so the caller sees the
		/// accepted shares after the dialog closes.
		/// </summary>
		public System.Data.DataTable DataSource
		{
			get {return salesManTable;}
			set {salesManTable=value;}
		}
		private WebServiceRegentModule webServiceRegentModule = new WebServiceRegentModule();
		/// <summary>
		/// Updated only when the mouse moves over the keyboard link, and handed to the keyboard
		/// when it is created.
		/// </summary>
		private System.Windows.Forms.Control lastActiveControl = null;
		ScreenKeyboard.ScreenKeyboard screenKeyboard = null;

		private System.ComponentModel.IContainer components = null;

		private Regent.Windows.DataGridViewRegent dataGridViewRegent1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewRegent1;


		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxPayType;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxRemark;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditSaleMan;
		private Regent.Windows.ButtonRegent buttonRegentSave;
		private Regent.Windows.ButtonRegent buttonRegentClose;
		private System.Windows.Forms.LinkLabel linkLabelKeyboard;
		
		public PosCheckScale(GlobalRegent gr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			globalRegent = gr;
			this.Language = gr.LanguageID;

		}
		/// <summary>
		/// Looks up columns by name, so it must run after the table is bound to the grid.
		/// </summary>
		private void InitGridView()
		{
			gridViewRegent1.Columns["SalesManID"].Visible=false;
			this.SetGridViewCaptions(gridViewRegent1);

			#region RepositoryItem

			DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			rpTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx; 
			// Accepts digits with optional comma groups and a fraction, for example 0.25; the mask
			// has no minus sign.
			rpTextEdit.Mask.EditMask = @"\d{1,3}(,\d{3})*(\.\d{1,4})*";
			gridViewRegent1.Columns["PayAmount"].ColumnEdit=rpTextEdit;

			#endregion

			gridViewRegent1.Columns["UserID"].OptionsColumn.AllowEdit=false;	
			gridViewRegent1.Columns["UserName"].OptionsColumn.AllowEdit=false;
			gridViewRegent1.BestFitColumns();
		}
		/// <summary>
		/// Builds a table only when none with rows was supplied. Each row gets UserID and UserName
		/// from the shop's salesperson list, while SalesManID and PayAmount stay unset. A null
		/// lookup result leaves the bound table empty.
		/// </summary>
		private void LoadSalesMan()
		{
			if(salesManTable==null || salesManTable.Rows.Count==0)
			{
				salesManTable=new DataTable();
				salesManTable.Columns.Add("SalesManID",typeof(System.String));
				salesManTable.Columns.Add("UserID",typeof(System.String));
				salesManTable.Columns.Add("UserName",typeof(System.String));
				salesManTable.Columns.Add("PayAmount",typeof(System.Decimal));

				Dictionary dictionary = new Dictionary();
				Regent.Generic.WsRegentModule.SalesMan[] sUsers = dictionary.GetSalesManListByCustomer(this.globalRegent.ShopID);
				if(sUsers!=null)
				{
					System.Data.DataRow dr;
					foreach (Regent.Generic.WsRegentModule.SalesMan sUser in sUsers)
					{
						dr=salesManTable.NewRow();
						salesManTable.Rows.Add(dr);
						dr["UserID"] = sUser.SalesManId;
						dr["UserName"] = sUser.SalesManName;
					}
				}
			}
		}
		/// <summary>
		/// Binding comes before InitGridView because the grid creates its columns from the bound
		/// table.
		/// </summary>
		private void PosCheckRemark_Load(object sender, System.EventArgs e)
		{this.LoadCaptionsProperty("PosCheckRemark");	SetLanguage();this.LoadSalesMan();this.dataGridViewRegent1.DataSource=this.salesManTable;
			this.dataGridViewRegent1.Select();
			this.InitGridView();
		}
		private void SetLanguage()
		{
			this.Text = this.GetCaption("DinerEdit.Remark");
			this.buttonRegentClose.Text = Regent.Common.LanguageManager.GetLanguage(LanguageConst.Name,"CloseWindow");
			this.buttonRegentSave.Text = Regent.Common.LanguageManager.GetLanguage(LanguageConst.Name,"Save");
			this.linkLabelKeyboard.Text = Regent.Common.LanguageManager.GetLanguage(LanguageConst.Name,"linkLabelKeyboard");
		}
		private void gridViewRegent1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
		}

		private void buttonRegentClose_Click(object sender, System.EventArgs e)
		{
			// Undoes every edit since the last AcceptChanges, which also reverts a caller-supplied
			// table.
			this.salesManTable.RejectChanges();
			this.Close();
		}


		/// <summary>
		/// Sums PayAmount over all rows, skipping zeros, and passes only when the total is exactly
		/// 1. Decimal arithmetic makes 0.3 + 0.7 equal 1, while three rows of 0.33 give 0.99 and
		/// show the message.
		/// </summary>
		private bool CheckScale()
		{
			System.Data.DataRow dr;
			decimal c = 0;

			for (int i = this.salesManTable.Rows.Count-1; i >= 0; i--)
			{
				dr=this.salesManTable.Rows[i];
				if (GenericObject.ConvertToDecimal(dr["PayAmount"]) == 0)
				{
					continue;
				}
				c+= GenericObject.ConvertToDecimal(dr["PayAmount"]);
			}
			if (c != 1)
			{
				MessageBox.Show("金额总会必须为1!","提示",MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			return true;
			
		}
		private void buttonRegentSave_Click(object sender, System.EventArgs e)
		{
			// Commits the value still in the open cell editor; otherwise the last typed share
			// would be left out of the check.
			this.gridViewRegent1.PostEditor();
			if(!CheckScale())
			{
				return ;
			}
			this.salesManTable.AcceptChanges();
			((System.Windows.Forms.Form)this).DialogResult = DialogResult.OK;
		}

		private void gridViewRegent1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		
		}

		private void gridViewRegent1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
		
		}


		private void linkLabelKeyboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Reuses the existing keyboard window unless it was never created or has already been
			// disposed.
			if(this.screenKeyboard == null || ((System.Windows.Forms.Control)this.screenKeyboard).IsDisposed)
				this.screenKeyboard = new ScreenKeyboard.ScreenKeyboard(this,this.lastActiveControl);
			this.screenKeyboard.TopMost=true;
			this.screenKeyboard.Show();
		}

		private void PosCheckRemarkForm_MouseMove(object sender, MouseEventArgs e)
		{
			this.lastActiveControl = this.ActiveControl;
		}


		
		protected override void Dispose( bool disposing )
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
		private void InitializeComponent()
		{
			this.dataGridViewRegent1 = new Regent.Windows.DataGridViewRegent();
			this.gridViewRegent1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.repositoryItemComboBoxPayType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.repositoryItemComboBoxRemark = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.repositoryItemLookUpEditSaleMan = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.buttonRegentSave = new Regent.Windows.ButtonRegent();
			this.buttonRegentClose = new Regent.Windows.ButtonRegent();
			this.linkLabelKeyboard = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegent1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRegent1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxPayType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxRemark)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditSaleMan)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewRegent1
			// 
			this.dataGridViewRegent1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dataGridViewRegent1.EmbeddedNavigator.Name = "";
			this.dataGridViewRegent1.Location = new System.Drawing.Point(3, 1);
			this.dataGridViewRegent1.MainView = this.gridViewRegent1;
			this.dataGridViewRegent1.Name = "dataGridViewRegent1";
			this.dataGridViewRegent1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxPayType,
            this.repositoryItemComboBoxRemark,
            this.repositoryItemLookUpEditSaleMan});
			this.dataGridViewRegent1.Size = new System.Drawing.Size(532, 232);
			this.dataGridViewRegent1.TabIndex = 1;
			this.dataGridViewRegent1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRegent1});
			// 
			// gridViewRegent1
			// 
			this.gridViewRegent1.GridControl = this.dataGridViewRegent1;
			this.gridViewRegent1.Name = "gridViewRegent1";
			this.gridViewRegent1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
			this.gridViewRegent1.OptionsCustomization.AllowFilter = false;
			this.gridViewRegent1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridViewRegent1.OptionsView.ShowGroupPanel = false;
			this.gridViewRegent1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewRegent1_ValidatingEditor);
			this.gridViewRegent1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewRegent1_CellValueChanged);
			this.gridViewRegent1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewRegent1_KeyDown);
			// 
			// repositoryItemComboBoxPayType
			// 
			this.repositoryItemComboBoxPayType.AutoHeight = false;
			this.repositoryItemComboBoxPayType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBoxPayType.Name = "repositoryItemComboBoxPayType";
			// 
			// repositoryItemComboBoxRemark
			// 
			this.repositoryItemComboBoxRemark.AutoHeight = false;
			this.repositoryItemComboBoxRemark.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBoxRemark.Name = "repositoryItemComboBoxRemark";
			// 
			// repositoryItemLookUpEditSaleMan
			// 
			this.repositoryItemLookUpEditSaleMan.AutoHeight = false;
			this.repositoryItemLookUpEditSaleMan.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditSaleMan.Name = "repositoryItemLookUpEditSaleMan";
			// 
			// buttonRegentSave
			// 
			this.buttonRegentSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRegentSave.Appearance.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(64)));
			this.buttonRegentSave.Appearance.Options.UseForeColor = true;
			this.buttonRegentSave.ButtonName = "";
			this.buttonRegentSave.Image = ((System.Drawing.Image)(Dorvitec.PosOne.Properties.Resources.qx));
			this.buttonRegentSave.Location = new System.Drawing.Point(451, 239);
			this.buttonRegentSave.Name = "buttonRegentSave";
			this.buttonRegentSave.Size = new System.Drawing.Size(84, 27);
			this.buttonRegentSave.TabIndex = 4;
			this.buttonRegentSave.Text = "提交";
			this.buttonRegentSave.Click += new System.EventHandler(this.buttonRegentSave_Click);
			// 
			// buttonRegentClose
			// 
			this.buttonRegentClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRegentClose.Appearance.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(64)));
			this.buttonRegentClose.Appearance.Options.UseForeColor = true;
			this.buttonRegentClose.ButtonName = "";
			this.buttonRegentClose.Image = ((System.Drawing.Image)(Dorvitec.PosOne.Properties.Resources.qr));
			this.buttonRegentClose.Location = new System.Drawing.Point(363, 239);
			this.buttonRegentClose.Name = "buttonRegentClose";
			this.buttonRegentClose.Size = new System.Drawing.Size(84, 27);
			this.buttonRegentClose.TabIndex = 3;
			this.buttonRegentClose.Text = "取消";
			this.buttonRegentClose.Click += new System.EventHandler(this.buttonRegentClose_Click);
			// 
			// linkLabelKeyboard
			// 
			this.linkLabelKeyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelKeyboard.AutoSize = true;
			this.linkLabelKeyboard.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelKeyboard.Font = new System.Drawing.Font("Verdana", 9F);
			this.linkLabelKeyboard.LinkColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(128)), ((byte)(0)));
			this.linkLabelKeyboard.Location = new System.Drawing.Point(20, 245);
			this.linkLabelKeyboard.Name = "linkLabelKeyboard";
			this.linkLabelKeyboard.Size = new System.Drawing.Size(55, 14);
			this.linkLabelKeyboard.TabIndex = 35;
			this.linkLabelKeyboard.TabStop = true;
			this.linkLabelKeyboard.Text = "虚拟键盘";
			this.linkLabelKeyboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKeyboard_LinkClicked);
			this.linkLabelKeyboard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PosCheckRemarkForm_MouseMove);
			// 
			// PosCheckRemark
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(537, 271);
			this.Controls.Add(this.linkLabelKeyboard);
			this.Controls.Add(this.buttonRegentSave);
			this.Controls.Add(this.buttonRegentClose);
			this.Controls.Add(this.dataGridViewRegent1);
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "PosCheckRemark";
			this.Text = "备注";
			this.Load += new System.EventHandler(this.PosCheckRemark_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegent1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRegent1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxPayType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxRemark)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditSaleMan)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
    }
}
