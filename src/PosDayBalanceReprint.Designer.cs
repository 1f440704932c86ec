#pragma warning disable
namespace Dorvitec.PosOne
{
    partial class PosDayBalanceReprint
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSelectCustomer = new Regent.Windows.LabelRegent();
            this.labelActualCustomer = new Regent.Windows.LabelRegent();
            this.textActualCustomer = new Regent.Windows.TextBoxRegent();
            this.buttonGetBill = new Regent.Windows.ButtonRegent();
            this.listBoxDates = new Regent.Windows.ListBoxRegent();
            this.customerEdit = new Torvoza.Eip.CustomerTreeButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textActualCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxDates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSelectCustomer
            // 
            this.labelSelectCustomer.AutoSize = true;
            this.labelSelectCustomer.BackColor = System.Drawing.Color.Transparent;
            this.labelSelectCustomer.Location = new System.Drawing.Point(14, 23);
            this.labelSelectCustomer.Name = "labelSelectCustomer";
            this.labelSelectCustomer.Size = new System.Drawing.Size(67, 14);
            this.labelSelectCustomer.TabIndex = 0;
            this.labelSelectCustomer.Text = "选择柜组：";
            // 
            // labelActualCustomer
            // 
            this.labelActualCustomer.AutoSize = true;
            this.labelActualCustomer.BackColor = System.Drawing.Color.Transparent;
            this.labelActualCustomer.Location = new System.Drawing.Point(295, 23);
            this.labelActualCustomer.Name = "labelActualCustomer";
            this.labelActualCustomer.Size = new System.Drawing.Size(67, 14);
            this.labelActualCustomer.TabIndex = 2;
            this.labelActualCustomer.Text = "实际柜组：";
            // 
            // textActualCustomer
            // 
            this.textActualCustomer.Enabled = false;
            this.textActualCustomer.Location = new System.Drawing.Point(380, 20);
            this.textActualCustomer.Name = "textActualCustomer";
            this.textActualCustomer.Size = new System.Drawing.Size(171, 20);
            this.textActualCustomer.TabIndex = 3;
            // 
            // buttonGetBill
            // 
            this.buttonGetBill.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonGetBill.Appearance.Options.UseForeColor = true;
            this.buttonGetBill.ButtonName = "";
            this.buttonGetBill.Location = new System.Drawing.Point(582, 20);
            this.buttonGetBill.Name = "buttonGetBill";
            this.buttonGetBill.Size = new System.Drawing.Size(87, 27);
            this.buttonGetBill.TabIndex = 4;
            this.buttonGetBill.Text = "获取单据";
            this.buttonGetBill.Click += new System.EventHandler(this.buttonGetBill_Click);
            // 
            // listBoxDates
            // 
            this.listBoxDates.Location = new System.Drawing.Point(14, 66);
            this.listBoxDates.Name = "listBoxDates";
            this.listBoxDates.Size = new System.Drawing.Size(656, 395);
            this.listBoxDates.TabIndex = 5;
            // 
            // customerEdit
            // 
            this.customerEdit.EditValue = "";
            this.customerEdit.IsByCustomerGroup = false;
            this.customerEdit.Location = new System.Drawing.Point(76, 20);
            this.customerEdit.Name = "customerEdit";
            this.customerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.customerEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.customerEdit.Properties.UseReadOnlyAppearance = false;
            this.customerEdit.SelectData = null;
            this.customerEdit.Size = new System.Drawing.Size(181, 20);
            this.customerEdit.TabIndex = 6;
            this.customerEdit.EditValueChanged += new System.EventHandler(this.customerEdit_EditValueChanged);
            // 
            // PosDayBalanceReprint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(684, 476);
            this.Controls.Add(this.customerEdit);
            this.Controls.Add(this.listBoxDates);
            this.Controls.Add(this.buttonGetBill);
            this.Controls.Add(this.textActualCustomer);
            this.Controls.Add(this.labelActualCustomer);
            this.Controls.Add(this.labelSelectCustomer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosDayBalanceReprint";
            this.Text = "发现未处理的营业日报";
            ((System.ComponentModel.ISupportInitialize)(this.textActualCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxDates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Regent.Windows.LabelRegent labelSelectCustomer;
        private Regent.Windows.LabelRegent labelActualCustomer;
        private Regent.Windows.TextBoxRegent textActualCustomer;
        private Regent.Windows.ButtonRegent buttonGetBill;
        private Regent.Windows.ListBoxRegent listBoxDates;
        private Torvoza.Eip.CustomerTreeButtonEdit customerEdit;
    }
}
