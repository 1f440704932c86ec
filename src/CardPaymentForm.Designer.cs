namespace Dorvitec.PosOne
{
    partial class CardPaymentForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardPaymentForm));
            this.gridControlGiftCardPayment = new Regent.Windows.DataGridViewRegent();
            this.gridViewGiftCardPayment = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.btnCancel = new Regent.Windows.ButtonRegent();
            this.btnRead = new Regent.Windows.ButtonRegent();
            this.btnOK = new Regent.Windows.ButtonRegent();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGiftCardPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGiftCardPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlGiftCardPayment
            // 
            this.gridControlGiftCardPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlGiftCardPayment.Location = new System.Drawing.Point(3, 1);
            this.gridControlGiftCardPayment.MainView = this.gridViewGiftCardPayment;
            this.gridControlGiftCardPayment.Name = "gridControlGiftCardPayment";
            this.gridControlGiftCardPayment.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2,
            this.repositoryItemLookUpEdit1});
            this.gridControlGiftCardPayment.Size = new System.Drawing.Size(724, 391);
            this.gridControlGiftCardPayment.TabIndex = 1;
            this.gridControlGiftCardPayment.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewGiftCardPayment});
            this.gridControlGiftCardPayment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewGiftCardPayment_KeyDown);
            // 
            // gridViewGiftCardPayment
            // 
            this.gridViewGiftCardPayment.GridControl = this.gridControlGiftCardPayment;
            this.gridViewGiftCardPayment.Name = "gridViewGiftCardPayment";
            this.gridViewGiftCardPayment.OptionsCustomization.AllowFilter = false;
            this.gridViewGiftCardPayment.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewGiftCardPayment.OptionsView.ShowGroupPanel = false;
            this.gridViewGiftCardPayment.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridViewGiftCardPayment_InitNewRow);
            this.gridViewGiftCardPayment.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.RowChangedHandle);
            this.gridViewGiftCardPayment.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewGiftCardPayment_CellValueChanged);
            this.gridViewGiftCardPayment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewGiftCardPayment_KeyUp);
            this.gridViewGiftCardPayment.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewGiftCardPayment_ValidatingEditor);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonName = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(115, 398);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 31);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Visible = false;
            // 
            // btnRead
            // 
            this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnRead.Appearance.Options.UseForeColor = true;
            this.btnRead.ButtonName = "";
            this.btnRead.Image = ((System.Drawing.Image)(resources.GetObject("btnRead.Image")));
            this.btnRead.Location = new System.Drawing.Point(520, 399);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(98, 31);
            this.btnRead.TabIndex = 3;
            this.btnRead.Text = "读卡";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.ButtonName = "";
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(623, 398);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(98, 31);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // CardPaymentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(729, 436);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.gridControlGiftCardPayment);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "CardPaymentForm";
            this.Text = "银行卡付款单";
            this.Load += new System.EventHandler(this.CardPaymentForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGiftCardPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGiftCardPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        private Regent.Windows.DataGridViewRegent gridControlGiftCardPayment;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewGiftCardPayment;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private Regent.Windows.ButtonRegent btnCancel;
        private Regent.Windows.ButtonRegent btnRead;
        private Regent.Windows.ButtonRegent btnOK;
    }
}
