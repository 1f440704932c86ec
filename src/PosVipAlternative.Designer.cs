namespace Dorvitec.PosOne
{
    partial class PosVipAlternative
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbToken = new Regent.Windows.LabelRegent();
            this.lbName = new Regent.Windows.LabelRegent();
            this.lbShopID = new Regent.Windows.LabelRegent();
            this.btnSearch = new Regent.Windows.ButtonRegent();
            this.linkKeyboard = new System.Windows.Forms.LinkLabel();
            this.txtVipNo = new Regent.Windows.TextBoxRegent();
            this.txtName = new Regent.Windows.TextBoxRegent();
            this.txtToken = new Regent.Windows.TextBoxRegent();
            this.panelTop = new Regent.Windows.PanelRegent();
            this.tableLayoutFilter = new System.Windows.Forms.TableLayoutPanel();
            this.gridVip = new Regent.Windows.DataGridViewRegent();
            this.gridViewVip = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnCancel = new Regent.Windows.ButtonRegent();
            ((System.ComponentModel.ISupportInitialize)(this.txtVipNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToken.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            this.tableLayoutFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewVip)).BeginInit();
            this.SuspendLayout();
            // 
            // lbShopID
            // 
            this.lbShopID.AutoSize = true;
            this.lbShopID.BackColor = System.Drawing.Color.Transparent;
            this.lbShopID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbShopID.Location = new System.Drawing.Point(3, 0);
            this.lbShopID.Name = "lbShopID";
            this.lbShopID.Size = new System.Drawing.Size(62, 28);
            this.lbShopID.TabIndex = 0;
            this.lbShopID.Text = "Shop ID";
            this.lbShopID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnSearch.Appearance.Options.UseForeColor = true;
            this.btnSearch.ButtonName = "";
            this.btnSearch.Image = global::Dorvitec.PosOne.Properties.Resources._011;
            this.btnSearch.Location = new System.Drawing.Point(612, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(83, 28);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // linkKeyboard
            // 
            this.linkKeyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkKeyboard.AutoSize = true;
            this.linkKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.linkKeyboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.linkKeyboard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.linkKeyboard.Location = new System.Drawing.Point(715, 12);
            this.linkKeyboard.Name = "linkKeyboard";
            this.linkKeyboard.Size = new System.Drawing.Size(55, 14);
            this.linkKeyboard.TabIndex = 37;
            this.linkKeyboard.TabStop = true;
            this.linkKeyboard.Text = "Chinese";
            this.linkKeyboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkKeyboard_LinkClicked);
            this.linkKeyboard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.linkKeyboard_MouseMove);
            // 
            // txtVipNo
            // 
            this.txtVipNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVipNo.EnterMoveNextControl = true;
            this.txtVipNo.Location = new System.Drawing.Point(71, 3);
            this.txtVipNo.Name = "txtVipNo";
            this.txtVipNo.Size = new System.Drawing.Size(123, 21);
            this.txtVipNo.TabIndex = 0;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbName.Location = new System.Drawing.Point(200, 0);
            this.lbName.Name = "name";
            this.lbName.Size = new System.Drawing.Size(43, 28);
            this.lbName.TabIndex = 38;
            this.lbName.Text = "name";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtName.EnterMoveNextControl = true;
            this.txtName.Location = new System.Drawing.Point(249, 3);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(123, 21);
            this.txtName.TabIndex = 1;
            // 
            // lbToken
            // 
            this.lbToken.AutoSize = true;
            this.lbToken.BackColor = System.Drawing.Color.Transparent;
            this.lbToken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbToken.Location = new System.Drawing.Point(378, 0);
            this.lbToken.Name = "lbToken";
            this.lbToken.Size = new System.Drawing.Size(67, 28);
            this.lbToken.TabIndex = 40;
            this.lbToken.Text = "Fty Appl No.";
            this.lbToken.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtToken
            // 
            this.txtToken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtToken.EnterMoveNextControl = true;
            this.txtToken.Location = new System.Drawing.Point(451, 3);
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new System.Drawing.Size(125, 21);
            this.txtToken.TabIndex = 2;
            // 
            // panelTop
            // 
            this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panelTop.Controls.Add(this.tableLayoutFilter);
            this.panelTop.Controls.Add(this.linkKeyboard);
            this.panelTop.Controls.Add(this.btnSearch);
            this.panelTop.Location = new System.Drawing.Point(1, 1);
            this.panelTop.Margin = new System.Windows.Forms.Padding(1);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(795, 45);
            this.panelTop.TabIndex = 4;
            // 
            // tableLayoutFilter
            // 
            this.tableLayoutFilter.ColumnCount = 6;
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutFilter.Controls.Add(this.lbShopID, 0, 0);
            this.tableLayoutFilter.Controls.Add(this.txtToken, 5, 0);
            this.tableLayoutFilter.Controls.Add(this.txtVipNo, 1, 0);
            this.tableLayoutFilter.Controls.Add(this.lbToken, 4, 0);
            this.tableLayoutFilter.Controls.Add(this.lbName, 2, 0);
            this.tableLayoutFilter.Controls.Add(this.txtName, 3, 0);
            this.tableLayoutFilter.Location = new System.Drawing.Point(5, 6);
            this.tableLayoutFilter.Name = "tableLayoutFilter";
            this.tableLayoutFilter.RowCount = 1;
            this.tableLayoutFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutFilter.Size = new System.Drawing.Size(579, 28);
            this.tableLayoutFilter.TabIndex = 41;
            // 
            // gridVip
            // 
            this.gridVip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridVip.EmbeddedNavigator.Name = "";
            this.gridVip.Location = new System.Drawing.Point(1, 40);
            this.gridVip.MainView = this.gridViewVip;
            this.gridVip.Name = "gridVip";
            this.gridVip.Size = new System.Drawing.Size(775, 400);
            this.gridVip.TabIndex = 5;
            this.gridVip.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewVip});
            this.gridVip.DoubleClick += new System.EventHandler(this.gridVip_DoubleClick);
            // 
            // gridViewVip
            // 
            this.gridViewVip.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gridViewVip.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewVip.GridControl = this.gridVip;
            this.gridViewVip.Name = "gridViewVip";
            this.gridViewVip.OptionsBehavior.Editable = false;
            this.gridViewVip.OptionsView.ShowFooter = true;
            this.gridViewVip.OptionsView.ShowGroupPanel = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonName = "";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(159, 417);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 10);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PosVipAlternative
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(777, 439);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gridVip);
            this.Controls.Add(this.panelTop);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "PosVipAlternative";
            this.Text = "Search Token Coil";
            this.Load += new System.EventHandler(this.PosVipAlternative_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtVipNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToken.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.tableLayoutFilter.ResumeLayout(false);
            this.tableLayoutFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewVip)).EndInit();
            this.ResumeLayout(false);

        }

        private Regent.Windows.LabelRegent lbShopID;
        private Regent.Windows.ButtonRegent btnSearch;
        private System.Windows.Forms.LinkLabel linkKeyboard;
        private Regent.Windows.TextBoxRegent txtVipNo;
        private Regent.Windows.LabelRegent lbName;
        private Regent.Windows.TextBoxRegent txtName;
        private Regent.Windows.LabelRegent lbToken;
        private Regent.Windows.TextBoxRegent txtToken;
        private Regent.Windows.PanelRegent panelTop;
        private Regent.Windows.DataGridViewRegent gridVip;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewVip;
        private Regent.Windows.ButtonRegent btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutFilter;
    }
}
