namespace Dorvitec.PosOne
{
    partial class PosClear
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Regent.Windows.PanelRegent panel1;
        private Regent.Windows.ButtonRegent btnNo;
        private Regent.Windows.ButtonRegent btnYes;
        private Regent.Windows.RadioButtonRegent radioNo;
        private Regent.Windows.RadioButtonRegent radioYes;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //窗口初始化，控件初始化		
		private void InitializeComponent()
		{
			this.panel1 = new Regent.Windows.PanelRegent();
			this.btnNo = new Regent.Windows.ButtonRegent();
			this.btnYes = new Regent.Windows.ButtonRegent();
			this.radioNo = new Regent.Windows.RadioButtonRegent();
			this.radioYes = new Regent.Windows.RadioButtonRegent();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.panel1.Controls.Add(this.btnNo);
			this.panel1.Controls.Add(this.btnYes);
			this.panel1.Controls.Add(this.radioNo);
			this.panel1.Controls.Add(this.radioYes);
			this.panel1.Location = new System.Drawing.Point(1, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(340, 142);
			this.panel1.TabIndex = 0;
			// 
			// btnNo
			// 
			this.btnNo.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.btnNo.Appearance.Options.UseForeColor = true;
			this.btnNo.ButtonName = "";
			this.btnNo.Image = global::Dorvitec.PosOne.Properties.Resources.qx;			
			this.btnNo.Location = new System.Drawing.Point(200, 57);
			this.btnNo.Name = "NXo7VaiXU9";
			this.btnNo.Size = new System.Drawing.Size(112, 32);
			this.btnNo.TabIndex = 3;
			this.btnNo.Text = "否(&No)";
			this.btnNo.Click += new System.EventHandler(this.Cancel__Click);
			// 
			// btnYes
			// 
			this.btnYes.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.btnYes.Appearance.Options.UseForeColor = true;
			this.btnYes.ButtonName = "";
			this.btnYes.Image = global::Dorvitec.PosOne.Properties.Resources.qr;
			this.btnYes.Location = new System.Drawing.Point(40, 57);
			this.btnYes.Name = "vBk7kMVHDe";
			this.btnYes.Size = new System.Drawing.Size(121, 32);
			this.btnYes.TabIndex = 2;
			this.btnYes.Text = "是(&Yes)";
			this.btnYes.Click += new System.EventHandler(this.Ok__Click);
			// 
			// radioNo
			// 
			this.radioNo.AutoSize = true;
			this.radioNo.Location = new System.Drawing.Point(138, 12);
			this.radioNo.Name = "rcC7qZrJ9K";
			this.radioNo.Size = new System.Drawing.Size(73, 18);
			this.radioNo.TabIndex = 1;
			this.radioNo.Text = "否(&No)";
			this.radioNo.UseVisualStyleBackColor = true;
			this.radioNo.Visible = false;
			// 
			// radioYes
			// 
			this.radioYes.AutoSize = true;
			this.radioYes.Checked = true;
			this.radioYes.Location = new System.Drawing.Point(40, 12);
			this.radioYes.Name = "YGM7oQFfWl";
			this.radioYes.Size = new System.Drawing.Size(73, 18);
			this.radioYes.TabIndex = 0;
			this.radioYes.TabStop = true;
			this.radioYes.Text = "是(&Yes)";
			this.radioYes.UseVisualStyleBackColor = true;
			this.radioYes.Visible = false;
			// 
			// PosClear
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(341, 142);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_PosClear";
			this.Text = "提示(Prompt)";
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Set_KeyPress);
			this.Load += new System.EventHandler(this.Set_Load);
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
    }
}
