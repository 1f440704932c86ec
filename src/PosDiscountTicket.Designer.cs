namespace Dorvitec.PosOne
{
    partial class PosDiscountTicket
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelRegent1 = new Regent.Windows.PanelRegent();
            this.linkVK = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new Regent.Windows.ButtonRegent();
            this.btnOk = new Regent.Windows.ButtonRegent();
            this.tbTicketNO = new Regent.Windows.TextBoxRegent();
            this.lblTicketNO = new Regent.Windows.LabelRegent();
            ((System.ComponentModel.ISupportInitialize)(this.panelRegent1)).BeginInit();
            this.panelRegent1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTicketNO.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelRegent1
            // 
            this.panelRegent1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panelRegent1.Controls.Add(this.linkVK);
            this.panelRegent1.Controls.Add(this.btnCancel);
            this.panelRegent1.Controls.Add(this.btnOk);
            this.panelRegent1.Controls.Add(this.tbTicketNO);
            this.panelRegent1.Controls.Add(this.lblTicketNO);
            this.panelRegent1.Location = new System.Drawing.Point(1, 1);
            this.panelRegent1.Margin = new System.Windows.Forms.Padding(1);
            this.panelRegent1.Name = "panelRegent1";
            this.panelRegent1.Size = new System.Drawing.Size(406, 116);
            this.panelRegent1.TabIndex = 0;
            // 
            // linkVK
            // 
            this.linkVK.AutoSize = true;
            this.linkVK.BackColor = System.Drawing.Color.Transparent;
            this.linkVK.Font = new System.Drawing.Font("Tahoma", 9F);
            this.linkVK.LinkColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.linkVK.Location = new System.Drawing.Point(45, 87);
            this.linkVK.Name = "linkVK";
            this.linkVK.Size = new System.Drawing.Size(55, 14);
            this.linkVK.TabIndex = 34;
            this.linkVK.TabStop = true;
            this.linkVK.Text = "Keyboard";
            this.linkVK.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkVK_LinkClicked);
            this.linkVK.MouseMove += new System.Windows.Forms.MouseEventHandler(this.linkVK_MouseMove);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonName = "";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = Dorvitec.PosOne.Properties.Resources.qx;
            this.btnCancel.Location = new System.Drawing.Point(306, 81);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnOk.Appearance.Options.UseForeColor = true;
            this.btnOk.ButtonName = "";
            this.btnOk.Image = Dorvitec.PosOne.Properties.Resources.qr;
            this.btnOk.Location = new System.Drawing.Point(212, 81);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(89, 27);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tbTicketNO
            // 
            this.tbTicketNO.EditValue = "";
            this.tbTicketNO.EnterMoveNextControl = true;
            this.tbTicketNO.Location = new System.Drawing.Point(158, 30);
            this.tbTicketNO.Name = "tbTicketNO";
            this.tbTicketNO.Size = new System.Drawing.Size(164, 21);
            this.tbTicketNO.TabIndex = 0;
            // 
            // lblTicketNO
            // 
            this.lblTicketNO.BackColor = System.Drawing.Color.Transparent;
            this.lblTicketNO.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.lblTicketNO.Location = new System.Drawing.Point(59, 33);
            this.lblTicketNO.Name = "posdiscountticketno";
            this.lblTicketNO.Size = new System.Drawing.Size(91, 14);
            this.lblTicketNO.TabIndex = 0;
            this.lblTicketNO.Text = "Ticket No:";
            this.lblTicketNO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PosDiscountTicket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(406, 117);
            this.Controls.Add(this.panelRegent1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "posdiscountticket";
            this.Text = "Discount Ticket";
            this.Load += new System.EventHandler(this.PosDiscountTicket_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PosDiscountTicket_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.panelRegent1)).EndInit();
            this.panelRegent1.ResumeLayout(false);
            this.panelRegent1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTicketNO.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Regent.Windows.PanelRegent panelRegent1;
        private Regent.Windows.LabelRegent lblTicketNO;
        private Regent.Windows.TextBoxRegent tbTicketNO;
        private Regent.Windows.ButtonRegent btnCancel;
        private Regent.Windows.ButtonRegent btnOk;
        private System.Windows.Forms.LinkLabel linkVK;
    }
}
