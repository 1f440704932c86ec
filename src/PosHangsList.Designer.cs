namespace Dorvitec.PosOne
{
    partial class PosHangsList
    {
        private System.ComponentModel.IContainer components;
        private Dorvitec.Windows.LabelDorvitec labelNo;
        private Dorvitec.Windows.ButtonDorvitec btnCancel;
        private Dorvitec.Windows.ButtonDorvitec btnOK;
        private Dorvitec.Windows.RadioButtonDorvitec rbTakeHang;
        private Dorvitec.Windows.RadioButtonDorvitec rbNewHang;
        private Dorvitec.Windows.PanelDorvitec panelMain;
        private Dorvitec.Windows.PanelDorvitec panelInput;
        private DevExpress.XtraEditors.ComboBoxEdit cmbHangNo;
        private System.Windows.Forms.LinkLabel linkKeyboard;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rbTakeHang = new Dorvitec.Windows.RadioButtonDorvitec();
            this.rbNewHang = new Dorvitec.Windows.RadioButtonDorvitec();
            this.btnCancel = new Dorvitec.Windows.ButtonDorvitec();
            this.btnOK = new Dorvitec.Windows.ButtonDorvitec();
            this.labelNo = new Dorvitec.Windows.LabelDorvitec();
            this.panelMain = new Dorvitec.Windows.PanelDorvitec();
            this.linkKeyboard = new System.Windows.Forms.LinkLabel();
            this.panelInput = new Dorvitec.Windows.PanelDorvitec();
            this.cmbHangNo = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelInput)).BeginInit();
            this.panelInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHangNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rbTakeHang
            // 
            this.rbTakeHang.AutoSize = true;
            this.rbTakeHang.Location = new System.Drawing.Point(269, 43);
            this.rbTakeHang.Name = "Frm/othorTabPage";
            this.rbTakeHang.Size = new System.Drawing.Size(49, 18);
            this.rbTakeHang.TabIndex = 1;
            this.rbTakeHang.Text = "取单";
            this.rbTakeHang.UseVisualStyleBackColor = true;
            this.rbTakeHang.CheckedChanged += new System.EventHandler(this.rbTakeHang_CheckedChanged);
            // 
            // rbNewHang
            // 
            this.rbNewHang.AutoSize = true;
            this.rbNewHang.Checked = true;
            this.rbNewHang.Location = new System.Drawing.Point(107, 43);
            this.rbNewHang.Name = "Frm/newTabPage";
            this.rbNewHang.Size = new System.Drawing.Size(49, 18);
            this.rbNewHang.TabIndex = 0;
            this.rbNewHang.TabStop = true;
            this.rbNewHang.Text = "挂单";
            this.rbNewHang.UseVisualStyleBackColor = true;
            this.rbNewHang.CheckedChanged += new System.EventHandler(this.rbNewHang_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonName = "";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = Dorvitec.PosOne.Properties.Resources.qx;
            this.btnCancel.Location = new System.Drawing.Point(296, 192);
            this.btnCancel.Name = "btn/Cancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 31);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.ButtonName = "";
            this.btnOK.Image = Dorvitec.PosOne.Properties.Resources.qr;
            this.btnOK.Location = new System.Drawing.Point(194, 192);
            this.btnOK.Name = "btn/OK";
            this.btnOK.Size = new System.Drawing.Size(98, 31);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labelNo
            // 
            this.labelNo.BackColor = System.Drawing.Color.Transparent;
            this.labelNo.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.labelNo.Location = new System.Drawing.Point(6, 43);
            this.labelNo.Name = "Frm/txtno";
            this.labelNo.Size = new System.Drawing.Size(118, 16);
            this.labelNo.TabIndex = 0;
            this.labelNo.Text = "单号:";
            this.labelNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.linkKeyboard);
            this.panelMain.Controls.Add(this.panelInput);
            this.panelMain.Controls.Add(this.rbTakeHang);
            this.panelMain.Controls.Add(this.rbNewHang);
            this.panelMain.Controls.Add(this.btnCancel);
            this.panelMain.Controls.Add(this.btnOK);
            this.panelMain.Location = new System.Drawing.Point(0, 1);
            this.panelMain.Margin = new System.Windows.Forms.Padding(1);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(415, 239);
            this.panelMain.TabIndex = 0;
            // 
            // linkKeyboard
            // 
            this.linkKeyboard.AutoSize = true;
            this.linkKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.linkKeyboard.Font = new System.Drawing.Font("宋体", 9F);
            this.linkKeyboard.LinkColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.linkKeyboard.Location = new System.Drawing.Point(13, 197);
            this.linkKeyboard.Name = "kb";
            this.linkKeyboard.Size = new System.Drawing.Size(55, 14);
            this.linkKeyboard.TabIndex = 35;
            this.linkKeyboard.TabStop = true;
            this.linkKeyboard.Text = "软键盘";
            this.linkKeyboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkKeyboard_LinkClicked);
            this.linkKeyboard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.linkKeyboard_MouseMove);
            // 
            // panelInput
            // 
            this.panelInput.Controls.Add(this.cmbHangNo);
            this.panelInput.Controls.Add(this.labelNo);
            this.panelInput.Location = new System.Drawing.Point(3, 66);
            this.panelInput.Margin = new System.Windows.Forms.Padding(1);
            this.panelInput.Name = "panelInput";
            this.panelInput.Size = new System.Drawing.Size(400, 100);
            this.panelInput.TabIndex = 5;
            // 
            // cmbHangNo
            // 
            this.cmbHangNo.Location = new System.Drawing.Point(127, 40);
            this.cmbHangNo.Name = "cmbHangNo";
            this.cmbHangNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbHangNo.Size = new System.Drawing.Size(217, 21);
            this.cmbHangNo.TabIndex = 2;
            this.cmbHangNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbHangNo_KeyPress);
            // 
            // PosHangsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(415, 241);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm/PosHangsList.tsx";
            this.Text = "挂单清单";
            this.Load += new System.EventHandler(this.PosHangsList_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PosHangsList_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelInput)).EndInit();
            this.panelInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbHangNo.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
