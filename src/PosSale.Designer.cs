using Regent.Windows;

namespace Dorvitec.PosOne
{
	partial class PosSale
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

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.btnCheck = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.btnChecking = new DevExpress.XtraEditors.SimpleButton();
            this.btnSellCoin = new DevExpress.XtraEditors.SimpleButton();
            this.btnConsume = new DevExpress.XtraEditors.SimpleButton();
            this.btnExchange = new DevExpress.XtraEditors.SimpleButton();
            this.btnPay = new DevExpress.XtraEditors.SimpleButton();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.btnCheckingNoVip = new DevExpress.XtraEditors.SimpleButton();
            this.btnQuit = new DevExpress.XtraEditors.SimpleButton();
            this.btnVipInfo = new DevExpress.XtraEditors.SimpleButton();
            this.lbYingShou = new DevExpress.XtraEditors.LabelControl();
            this.lbShiShou = new DevExpress.XtraEditors.LabelControl();
            this.lbFindZero = new DevExpress.XtraEditors.LabelControl();
            this.btnMoneyReturn = new DevExpress.XtraEditors.SimpleButton();
            this.btnlanguage = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnprint = new DevExpress.XtraEditors.SimpleButton();
            this.solePrint = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChecking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSellCoin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConsume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckingNoVip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbYingShou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbShiShou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFindZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoneyReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnVipInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnlanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnprint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solePrint.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Button
            // 
            this.Panel_Button.Enabled = false;
            this.Panel_Button.Visible = false;
            // 
            // PanelControl_Bottom
            // 
            this.PanelControl_Bottom.Size = new System.Drawing.Size(842, 48);
            // 
            // PanelControl_SubClient
            // 
            this.PanelControl_SubClient.Appearance.Options.UseTextOptions = true;
            this.PanelControl_SubClient.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.PanelControl_SubClient.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.PanelControl_SubClient.AppearanceCaption.Options.UseTextOptions = true;
            this.PanelControl_SubClient.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.PanelControl_SubClient.AppearanceCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Default;
            this.PanelControl_SubClient.Controls.Add(this.btnMoneyReturn);
            this.PanelControl_SubClient.Controls.Add(this.solePrint);
            this.PanelControl_SubClient.Controls.Add(this.labelControl3);
            this.PanelControl_SubClient.Controls.Add(this.labelControl2);
            this.PanelControl_SubClient.Controls.Add(this.labelControl1);
            this.PanelControl_SubClient.Controls.Add(this.lbFindZero);
            this.PanelControl_SubClient.Controls.Add(this.lbShiShou);
            this.PanelControl_SubClient.Controls.Add(this.lbYingShou);
            this.PanelControl_SubClient.Controls.Add(this.btnVipInfo);
            this.PanelControl_SubClient.Controls.Add(this.btnCheckingNoVip);
            this.PanelControl_SubClient.Controls.Add(this.btnPay);
            this.PanelControl_SubClient.Controls.Add(this.btnExchange);
            this.PanelControl_SubClient.Controls.Add(this.btnConsume);
            this.PanelControl_SubClient.Controls.Add(this.btnSellCoin);
            this.PanelControl_SubClient.Controls.Add(this.btnChecking);
            this.PanelControl_SubClient.Controls.Add(this.btnQuit);
            this.PanelControl_SubClient.Controls.Add(this.btnCheck);
            this.PanelControl_SubClient.Controls.Add(this.btnlanguage);
            this.PanelControl_SubClient.Controls.Add(this.btnprint);
            this.PanelControl_SubClient.Size = new System.Drawing.Size(842, 650);
            // 位置：应收、实收、找零一列；打印机与打印；各付款按钮一行
            this.labelControl1.Text = "应收";
            this.labelControl1.AutoSize = true;
            this.labelControl1.Location = new System.Drawing.Point(40, 40);
            this.lbYingShou.Location = new System.Drawing.Point(120, 40);
            this.lbYingShou.Size = new System.Drawing.Size(200, 24);
            this.labelControl2.Text = "实收";
            this.labelControl2.AutoSize = true;
            this.labelControl2.Location = new System.Drawing.Point(40, 80);
            this.lbShiShou.Location = new System.Drawing.Point(120, 80);
            this.lbShiShou.Size = new System.Drawing.Size(200, 24);
            this.labelControl3.Text = "找零";
            this.labelControl3.AutoSize = true;
            this.labelControl3.Location = new System.Drawing.Point(40, 120);
            this.lbFindZero.Location = new System.Drawing.Point(120, 120);
            this.lbFindZero.Size = new System.Drawing.Size(200, 24);
            this.solePrint.Location = new System.Drawing.Point(40, 170);
            this.solePrint.Size = new System.Drawing.Size(180, 24);
            this.btnprint.Location = new System.Drawing.Point(230, 166);
            this.btnprint.Size = new System.Drawing.Size(100, 30);
            this.btnQuit.Location = new System.Drawing.Point(340, 166);
            this.btnQuit.Size = new System.Drawing.Size(100, 30);
            int left = 40;
            foreach (System.Windows.Forms.Control button in new System.Windows.Forms.Control[] { this.btnCheck, this.btnCheckingNoVip, this.btnChecking, this.btnSellCoin,
                this.btnConsume, this.btnExchange, this.btnPay, this.btnVipInfo, this.btnMoneyReturn, this.btnlanguage })
            {
                button.SetBounds(left, 220, 76, 30);
                left += 80;
            }
            // 
            // btnMin
            // 
            this.btnMin.Visible = false;
            // 
            // btnprint
            // 
            this.btnprint.Click += new System.EventHandler(this.btnprint_Click);
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // PosSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoscrollContainer = this.PanelControl_SubClient;
            this.ClientSize = new System.Drawing.Size(842, 698);            
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PosSale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PosSale";
            this.Load += new System.EventHandler(this.PosSale_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PosSale_KeyDown);
            this.PanelControl_SubClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChecking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSellCoin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConsume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckingNoVip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbYingShou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbShiShou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFindZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoneyReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnVipInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnlanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnprint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solePrint.Properties)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private DevExpress.XtraBars.BarDockControl barDockControl1;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private System.Windows.Forms.ImageList imageList;
		private DevExpress.XtraEditors.SimpleButton btnMoneyReturn;
		private DevExpress.XtraEditors.ComboBoxEdit solePrint;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl lbFindZero;
		private DevExpress.XtraEditors.LabelControl lbShiShou;
		private DevExpress.XtraEditors.LabelControl lbYingShou;
		private DevExpress.XtraEditors.SimpleButton btnVipInfo;
		private DevExpress.XtraEditors.SimpleButton btnCheckingNoVip;
		private DevExpress.XtraEditors.SimpleButton btnPay;
		private DevExpress.XtraEditors.SimpleButton btnExchange;
		private DevExpress.XtraEditors.SimpleButton btnConsume;
		private DevExpress.XtraEditors.SimpleButton btnSellCoin;
		private DevExpress.XtraEditors.SimpleButton btnChecking;
		private DevExpress.XtraEditors.SimpleButton btnQuit;
		private DevExpress.XtraEditors.SimpleButton btnCheck;
        private DevExpress.XtraEditors.SimpleButton btnlanguage;
        private DevExpress.XtraEditors.SimpleButton btnprint;

	}
}
