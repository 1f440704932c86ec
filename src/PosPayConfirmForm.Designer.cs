namespace Dorvitec.PosOne
{
    partial class PosPayConfirmForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PosPayConfirmForm));
            this.btnCancel = new Dorvitec.Windows.ButtonDorvitec();
            this.btnOK = new Dorvitec.Windows.ButtonDorvitec();
            this.lblTip = new Dorvitec.Windows.LabelDorvitec();
            this.txtTradeNo = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblLengthHint = new System.Windows.Forms.Label();
            this.pictureSample = new DevExpress.XtraEditors.PictureEdit();
            this.lblTradeNo = new System.Windows.Forms.Label();
            this.pictureScan = new DevExpress.XtraEditors.PictureEdit();
            this.groupLength = new DevExpress.XtraEditors.GroupControl();
            this.linkAlipay = new System.Windows.Forms.LinkLabel();
            this.lblClickHint = new Dorvitec.Windows.LabelDorvitec();
            this.linkAlipayPhone = new System.Windows.Forms.LinkLabel();
            this.linkWeiXin = new System.Windows.Forms.LinkLabel();
            this.linkWeiXinPhone = new System.Windows.Forms.LinkLabel();
            this.groupMessage = new DevExpress.XtraEditors.GroupControl();
            this.link135 = new System.Windows.Forms.LinkLabel();
            this.linkWeiXin180 = new System.Windows.Forms.LinkLabel();
            this.linkBoc18 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSample.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLength)).BeginInit();
            this.groupLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupMessage)).BeginInit();
            this.groupMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Window;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DataMode = Dorvitec.FormKeyEntryType.NoKeyEntry;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DoubleBuffering = false;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCancel.Location = new System.Drawing.Point(417, 377);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.SetKeyTitleName = null;
            this.btnCancel.Size = new System.Drawing.Size(186, 42);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCompatibleTextRendering = true;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.Window;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DataMode = Dorvitec.FormKeyEntryType.NoKeyEntry;
            this.btnOK.DoubleBuffering = false;
            this.btnOK.Enabled = false;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnOK.Location = new System.Drawing.Point(224, 377);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOK.Name = "btnOK";
            this.btnOK.SetKeyTitleName = null;
            this.btnOK.Size = new System.Drawing.Size(186, 42);
            this.btnOK.TabIndex = 3;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "确定";
            this.btnOK.UseCompatibleTextRendering = true;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblTip
            // 
            this.lblTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTip.AutoSize = true;
            this.lblTip.DataMode = Dorvitec.FormKeyEntryType.NoKeyEntry;
            this.lblTip.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.lblTip.Location = new System.Drawing.Point(68, 7);
            this.lblTip.Name = "lblTip";
            this.lblTip.SetKeyTitleName = null;
            this.lblTip.Size = new System.Drawing.Size(457, 27);
            this.lblTip.TabIndex = 5;
            this.lblTip.Text = "支付宝支付和微信支付的订单号长度可能不一样，\r\n请扫描客户手机上的付款码确认长度！";
            // 
            // txtTradeNo
            // 
            this.txtTradeNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTradeNo.Font = new System.Drawing.Font("Tahoma", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTradeNo.Location = new System.Drawing.Point(68, 41);
            this.txtTradeNo.Name = "txtTradeNo";
            this.txtTradeNo.SetKeyTitleName = null;
            this.txtTradeNo.Size = new System.Drawing.Size(457, 42);
            this.txtTradeNo.TabIndex = 6;
            this.txtTradeNo.TextChanged += new System.EventHandler(this.txtTradeNo_TextChanged);
            // 
            // lblLengthHint
            // 
            this.lblLengthHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLengthHint.BackColor = System.Drawing.Color.PaleGreen;
            this.lblLengthHint.Font = new System.Drawing.Font("Microsoft YaHei UI", 11.25F);
            this.lblLengthHint.Location = new System.Drawing.Point(68, 241);
            this.lblLengthHint.Name = "lblLengthHint";
            this.lblLengthHint.Size = new System.Drawing.Size(490, 36);
            this.lblLengthHint.TabIndex = 9;
            this.lblLengthHint.Text = "  ↓↓↓以下三种两次长度不一时，↓↓↓";
            this.lblLengthHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureSample
            // 
            this.pictureSample.EditValue = ((object)(resources.GetObject("pictureSample.EditValue")));
            this.pictureSample.Location = new System.Drawing.Point(608, 41);
            this.pictureSample.Name = "pictureSample";
            this.pictureSample.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureSample.Size = new System.Drawing.Size(147, 128);
            this.pictureSample.TabIndex = 11;
            // 
            // lblTradeNo
            // 
            this.lblTradeNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTradeNo.AutoSize = true;
            this.lblTradeNo.Font = new System.Drawing.Font("Microsoft YaHei UI", 11.25F);
            this.lblTradeNo.Location = new System.Drawing.Point(8, 52);
            this.lblTradeNo.Name = "lblTradeNo";
            this.lblTradeNo.Size = new System.Drawing.Size(50, 21);
            this.lblTradeNo.TabIndex = 1;
            this.lblTradeNo.Text = "单号:";
            this.lblTradeNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pictureScan
            // 
            this.pictureScan.EditValue = ((object)(resources.GetObject("pictureScan.EditValue")));
            this.pictureScan.Location = new System.Drawing.Point(437, 41);
            this.pictureScan.Name = "pictureScan";
            this.pictureScan.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureScan.Size = new System.Drawing.Size(147, 128);
            this.pictureScan.TabIndex = 10;
            // 
            // groupLength
            // 
            this.groupLength.Location = new System.Drawing.Point(-1, 278);
            this.groupLength.Name = "groupLength";
            this.groupLength.Size = new System.Drawing.Size(768, 90);
            this.groupLength.TabIndex = 0;
            this.groupLength.Text = "微信/支付宝付款码长度可能不一致，下面几种情况请置0：";
            // 
            // linkAlipay
            // 
            this.linkAlipay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkAlipay.AutoSize = true;
            this.linkAlipay.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkAlipay.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkAlipay.Location = new System.Drawing.Point(74, 53);
            this.linkAlipay.Name = "linkAlipay";
            this.linkAlipay.Size = new System.Drawing.Size(72, 22);
            this.linkAlipay.TabIndex = 5;
            this.linkAlipay.TabStop = true;
            this.linkAlipay.Text = "支付宝●";
            this.linkAlipay.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAlipay_LinkClicked);
            // 
            // lblClickHint
            // 
            this.lblClickHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClickHint.AutoSize = true;
            this.lblClickHint.BackColor = System.Drawing.Color.Transparent;
            this.lblClickHint.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblClickHint.ForeColor = System.Drawing.Color.Blue;
            this.lblClickHint.Location = new System.Drawing.Point(18, 503);
            this.lblClickHint.Name = "lblClickHint";
            this.lblClickHint.SetKeyTitleName = null;
            this.lblClickHint.Size = new System.Drawing.Size(245, 18);
            this.lblClickHint.TabIndex = 8;
            this.lblClickHint.Text = "以上情况请用鼠标单击它们↑↑↑↑";
            // 
            // linkAlipayPhone
            // 
            this.linkAlipayPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkAlipayPhone.AutoSize = true;
            this.linkAlipayPhone.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkAlipayPhone.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkAlipayPhone.Location = new System.Drawing.Point(74, 78);
            this.linkAlipayPhone.Name = "linkAlipayPhone";
            this.linkAlipayPhone.Size = new System.Drawing.Size(93, 22);
            this.linkAlipayPhone.TabIndex = 6;
            this.linkAlipayPhone.TabStop = true;
            this.linkAlipayPhone.Text = "支付宝手机●";
            this.linkAlipayPhone.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAlipayPhone_LinkClicked);
            // 
            // linkWeiXin
            // 
            this.linkWeiXin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkWeiXin.AutoSize = true;
            this.linkWeiXin.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkWeiXin.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkWeiXin.Location = new System.Drawing.Point(253, 53);
            this.linkWeiXin.Name = "linkWeiXin";
            this.linkWeiXin.Size = new System.Drawing.Size(61, 22);
            this.linkWeiXin.TabIndex = 7;
            this.linkWeiXin.TabStop = true;
            this.linkWeiXin.Text = "微信△";
            this.linkWeiXin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWeiXin_LinkClicked);
            // 
            // linkWeiXinPhone
            // 
            this.linkWeiXinPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkWeiXinPhone.AutoSize = true;
            this.linkWeiXinPhone.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkWeiXinPhone.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkWeiXinPhone.Location = new System.Drawing.Point(328, 78);
            this.linkWeiXinPhone.Name = "linkWeiXinPhone";
            this.linkWeiXinPhone.Size = new System.Drawing.Size(72, 22);
            this.linkWeiXinPhone.TabIndex = 12;
            this.linkWeiXinPhone.TabStop = true;
            this.linkWeiXinPhone.Text = "微信手机△";
            this.linkWeiXinPhone.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWeiXinPhone_LinkClicked);
            // 
            // groupMessage
            // 
            this.groupMessage.Location = new System.Drawing.Point(-1, 33);
            this.groupMessage.Name = "groupMessage";
            this.groupMessage.Size = new System.Drawing.Size(768, 152);
            this.groupMessage.TabIndex = 13;
            this.groupMessage.Text = "收到错误信息：待支付状态、支付密码错误约20秒后会自动退出支付界面";
            // 
            // link135
            // 
            this.link135.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link135.AutoSize = true;
            this.link135.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.link135.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.link135.Location = new System.Drawing.Point(7, 303);
            this.link135.Name = "link135";
            this.link135.Size = new System.Drawing.Size(47, 22);
            this.link135.TabIndex = 14;
            this.link135.TabStop = true;
            this.link135.Text = "135●";
            this.link135.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link135_LinkClicked);
            // 
            // linkWeiXin180
            // 
            this.linkWeiXin180.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkWeiXin180.AutoSize = true;
            this.linkWeiXin180.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkWeiXin180.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkWeiXin180.Location = new System.Drawing.Point(455, 303);
            this.linkWeiXin180.Name = "linkWeiXin180";
            this.linkWeiXin180.Size = new System.Drawing.Size(68, 22);
            this.linkWeiXin180.TabIndex = 15;
            this.linkWeiXin180.TabStop = true;
            this.linkWeiXin180.Text = "微信 180△";
            this.linkWeiXin180.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWeiXin180_LinkClicked);
            // 
            // linkBoc18
            // 
            this.linkBoc18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkBoc18.AutoSize = true;
            this.linkBoc18.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkBoc18.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkBoc18.Location = new System.Drawing.Point(250, 303);
            this.linkBoc18.Name = "linkBoc18";
            this.linkBoc18.Size = new System.Drawing.Size(71, 22);
            this.linkBoc18.TabIndex = 16;
            this.linkBoc18.TabStop = true;
            this.linkBoc18.Text = "中行 18△";
            this.linkBoc18.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBoc18_LinkClicked);
            // 
            // PosPayConfirmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 430);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.linkWeiXinPhone);
            this.Controls.Add(this.linkAlipay);
            this.Controls.Add(this.pictureSample);
            this.Controls.Add(this.link135);
            this.Controls.Add(this.linkWeiXin180);
            this.Controls.Add(this.linkBoc18);
            this.Controls.Add(this.lblClickHint);
            this.Controls.Add(this.linkAlipayPhone);
            this.Controls.Add(this.linkWeiXin);
            this.Controls.Add(this.lblLengthHint);
            this.Controls.Add(this.pictureScan);
            this.Controls.Add(this.lblTradeNo);
            this.Controls.Add(this.txtTradeNo);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupLength);
            this.Controls.Add(this.groupMessage);
            this.EditFormStyle = Dorvitec.FormEditFormStyle.NoEdit;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Modal = true;
            this.Name = "PosPayConfirmForm";
            this.Padding = new System.Windows.Forms.Padding(8, 1, 8, 7);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.PosPayConfirmForm_Load);
            this.Controls.SetChildIndex(this.groupMessage, 0);
            this.Controls.SetChildIndex(this.groupLength, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblTip, 0);
            this.Controls.SetChildIndex(this.txtTradeNo, 0);
            this.Controls.SetChildIndex(this.lblTradeNo, 0);
            this.Controls.SetChildIndex(this.pictureScan, 0);
            this.Controls.SetChildIndex(this.lblLengthHint, 0);
            this.Controls.SetChildIndex(this.linkWeiXin, 0);
            this.Controls.SetChildIndex(this.linkAlipayPhone, 0);
            this.Controls.SetChildIndex(this.lblClickHint, 0);
            this.Controls.SetChildIndex(this.linkBoc18, 0);
            this.Controls.SetChildIndex(this.linkWeiXin180, 0);
            this.Controls.SetChildIndex(this.link135, 0);
            this.Controls.SetChildIndex(this.pictureSample, 0);
            this.Controls.SetChildIndex(this.linkAlipay, 0);
            this.Controls.SetChildIndex(this.linkWeiXinPhone, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureSample.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLength)).EndInit();
            this.groupLength.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupMessage)).EndInit();
            this.groupMessage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Dorvitec.Windows.TextBoxDorvitec txtTradeNo;
        private Dorvitec.Windows.LabelDorvitec lblTip;
        private Dorvitec.Windows.ButtonDorvitec btnOK;
        private Dorvitec.Windows.ButtonDorvitec btnCancel;
        private System.Windows.Forms.Label lblLengthHint;
        private DevExpress.XtraEditors.PictureEdit pictureScan;
        private System.Windows.Forms.Label lblTradeNo;
        private DevExpress.XtraEditors.GroupControl groupLength;
        private System.Windows.Forms.LinkLabel linkAlipay;
        private Dorvitec.Windows.LabelDorvitec lblClickHint;
        private System.Windows.Forms.LinkLabel linkAlipayPhone;
        private System.Windows.Forms.LinkLabel linkWeiXin;
        private System.Windows.Forms.LinkLabel linkWeiXinPhone;
        private DevExpress.XtraEditors.PictureEdit pictureSample;
        private DevExpress.XtraEditors.GroupControl groupMessage;
        private System.Windows.Forms.LinkLabel link135;
        private System.Windows.Forms.LinkLabel linkWeiXin180;
        private System.Windows.Forms.LinkLabel linkBoc18;
    }
}
