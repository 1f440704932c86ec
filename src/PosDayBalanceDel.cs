/*
 * Shows a dialog for choosing a POS customer, listing that customer's day-balance dates from a web
 * service, and deleting one of them. The four-argument constructor loads localized captions and
 * messages first. Picking a customer in the popup editor then refills the date list. The delete
 * button removes the selected date on the remote service and in the local store, rewrites the
 * local balance record from the latest remaining date, processes the sales documents, logs the
 * action and restarts the application.
 */
using System;
using System.Windows.Forms;
using Regent.Windows;
using Regent.Generic;
using Regent.GenericBusiness;
using Regent.LocalBusiness;
using WsRegentGeneric = Regent.Generic.WsRegentGeneric;

namespace Dorvitec.PosOne
{
    public class PosDayBalanceDel : FormDialogRegent
    {
        #region 自用属性 
        
        /// <summary>
        /// Single web service instance used for locale text, customer lookup, the date list,
        /// removal and the latest-date query.
        /// </summary>
        private WebServiceRegentGeneric ws = new WebServiceRegentGeneric();

        string CustomerID = "";
        string ClassName = "";
        private Regent.Generic.WsRegentGeneric.Property[] ResultProperties;

        private WebServiceRegentGeneric wsRegentGeneric;

        string LanguageCode = "";

        string userID = "";
       
        string PosDayBalanceDeleteErroText1 = "";

        string PosDayBalanceDeleteErroText2 = "";

        string DeleteDateFailMessage = "";

        GlobalRegent globalRegent = new GlobalRegent();

        private System.ComponentModel.IContainer components = null;

        #endregion 自用属性

        public PosDayBalanceDel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LanguageCode is assigned before SetWindowLanguageText runs because the locale lookup
        /// reads it.
        /// </summary>
        public PosDayBalanceDel(string CustomerID, string className, string LanguageID, string userID)
        {
            InitializeComponent();

            this.LanguageCode = LanguageID;

            this.wsRegentGeneric = new WebServiceRegentGeneric();

            //添加多语言支持

            SetWindowLanguageText();

            this.CustomerID = CustomerID;

            ClassName = className;

            this.userID = userID;
        }

        //实现多语言

        #region 实现多语言

        /// <summary>
        /// 得到窗体文本的多语言
        /// </summary>
        private void SetWindowLanguageText()
        {
            //根据不同的语言重新设置窗体的文字
            ResultProperties = this.ws.GetLocaleString("PosDayBalanceDel", LanguageCode);

            // Each returned property is checked against every key. Keys that match nothing are
            // ignored, and any key not returned leaves its field or caption at its initial value.
            foreach (WsRegentGeneric.Property prop in ResultProperties)
            {
                if (prop.key.ToString() == "Text")
                {
                    this.Text = prop.value.ToString();
                }
                if (prop.key.ToString() == "ButtonSave")
                {
                    btnDelete.Text = prop.value.ToString();

                }
                if (prop.key.ToString() == "PosDayBalanceGroupLabel")
                {
                    lblGroup.Text = prop.value.ToString();

                }
                if (prop.key.ToString() == "POSCreateWarehouseCodeLabel")
                {
                    lblWarehouse.Text = prop.value.ToString();

                }

                if (prop.key.ToString() == "PosDayBalanceDeleteErroText1")
                {
                    this.PosDayBalanceDeleteErroText1 = prop.value.ToString();

                }
                if (prop.key.ToString() == "PosDayBalanceDeleteErroText2")
                {
                    this.PosDayBalanceDeleteErroText2 = prop.value.ToString();

                }

                // The text stored here is the message shown after a delete has completed.
                if (prop.key.ToString() == "DeleteDateSucceedMessage")
                {
                    this.DeleteDateFailMessage = prop.value.ToString();

                }

            }


        }

        #endregion

        //回调函数
        private void f7Group_EditValueChanged(object sender, object oldValue, object newValue)
        {
            // A null value leaves the list unchanged. Any other value clears the list before
            // reloading it for the newly chosen customer.
            if (newValue != null)
            {
                //清空查询条件
                lvwItems.Items.Clear();
                ///返回的是仓储对应的结算日
                WsRegentGeneric.Customer cus = ws.GetCustomer(newValue.ToString().Trim());
                this.txtCustomerAbbrev.Text = cus.CustomerAbbrev;
                string[] strDate = ws.GetPosDayBalanceDateList(newValue.ToString());
                if (strDate != null)
                {
                    foreach (string date in strDate)
                    {
                        // Dates are shown in the current culture's short date format. The delete
                        // handler parses this displayed text back with Convert.ToDateTime, so both
                        // steps depend on the same culture.
                        this.lvwItems.Items.Add(Convert.ToDateTime(date).ToShortDateString());
                    }
                }

            }

        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // Without a selection, a warning is shown and nothing is removed.
            if (this.lvwItems.SelectedValue == null)
            {
                MessageBox.Show(PosDayBalanceDeleteErroText1, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // No is the default button, so pressing Enter cancels the delete.
            if (MessageBox.Show("" + this.lvwItems.SelectedValue.ToString() + "", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            // Only the first listed date (index 0) can be deleted. Selecting any other entry only
            // shows a message.
            if (this.lvwItems.SelectedIndex != 0)
            {
                MessageBox.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                //删除poscustomer对应的结算日期
                ws.RemovePosDayBalance(f7Group.ResultValue.ToString(), Convert.ToDateTime(this.lvwItems.SelectedValue.ToString()));

                //删除地方端相应的记录
                PosDayBalanceBusiness localBusiness = new PosDayBalanceBusiness();
                // The remote removal runs first, so that GetPosBalaceDate below returns the latest
                // date still on the service. That date is then written locally and used to process
                // the earlier sales documents.
                localBusiness.DeletePosDayBalanceDate(f7Group.ResultValue.ToString(), Convert.ToDateTime(this.lvwItems.SelectedValue.ToString()));

                //获取删除结算日后的最后一次结算时间
                System.DateTime DateTime = ws.GetPosBalaceDate(f7Group.ResultValue.ToString());
                //写入一条新的结算日记录到地方端数据库
                localBusiness.WritePosDayBalanceDate(f7Group.ResultValue.ToString(), DateTime);

                //处理之前的销售单据
                localBusiness.DealPosDayBalance(f7Group.ResultValue.ToString(), DateTime);

                //写工作日志
                Utility.WriteSysLog(userID, "", "", "" + f7Group.ResultValue.ToString() + "" + this.lvwItems.SelectedValue.ToString(), "");

                //提示信息

                MessageBox.Show(DeleteDateFailMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // A new instance of the executable is started and the current process then exits
                // with code 0, so this handler never returns after a successful delete.
                System.Diagnostics.Process.Start(Application.ExecutablePath);
                System.Environment.Exit(0);
            }


        }

        /// <summary>
        /// InitializeComponent never assigns components, so here it stays null and only the base
        /// disposal runs.
        /// </summary>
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
            this.lvwItems = new Regent.Windows.ListBoxRegent();
            this.btnDelete = new Regent.Windows.ButtonRegent();
            this.txtCustomerAbbrev = new Regent.Windows.TextBoxRegent();
            this.lblWarehouse = new Regent.Windows.LabelRegent();
            this.f7Group = new Regent.Report.Component.PopupEditS();
            this.lblGroup = new Regent.Windows.LabelRegent();
            ((System.ComponentModel.ISupportInitialize)(this.lvwItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerAbbrev.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lvwItems
            // 
            this.lvwItems.Location = new System.Drawing.Point(12, 57);
            this.lvwItems.Name = "lvwItems";
            this.lvwItems.Size = new System.Drawing.Size(562, 339);
            this.lvwItems.TabIndex = 5;
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnDelete.Appearance.Options.UseForeColor = true;
            this.btnDelete.ButtonName = "";
            this.btnDelete.Location = new System.Drawing.Point(499, 17);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删  除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtCustomerAbbrev
            // 
            this.txtCustomerAbbrev.Enabled = false;
            this.txtCustomerAbbrev.Location = new System.Drawing.Point(326, 17);
            this.txtCustomerAbbrev.Name = "txtCustomerAbbrev";
            this.txtCustomerAbbrev.Size = new System.Drawing.Size(147, 21);
            this.txtCustomerAbbrev.TabIndex = 3;
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.AutoSize = true;
            this.lblWarehouse.BackColor = System.Drawing.Color.Transparent;
            this.lblWarehouse.Location = new System.Drawing.Point(253, 20);
            this.lblWarehouse.Name = "POSCreateWarehouseCodeLabel";
            this.lblWarehouse.Size = new System.Drawing.Size(67, 14);
            this.lblWarehouse.TabIndex = 2;
            this.lblWarehouse.Text = "仓    库：";
            // 
            // f7Group
            // 
            this.f7Group.Caption = "";
            this.f7Group.DataValueType = Regent.Report.Define.ReportHelper.DataValueType.AppID;
            this.f7Group.IsExcludeShutout = true;
            this.f7Group.IsUseEditRight = true;
            this.f7Group.IsUseRight = true;
            this.f7Group.KeyName = "";
            this.f7Group.Location = new System.Drawing.Point(85, 17);
            this.f7Group.Module = "DAT_POSCUSTOMER";
            this.f7Group.Name = "f7Group";
            this.f7Group.ReadOnly = true;
            this.f7Group.ShowFilterPanel = true;
            this.f7Group.Size = new System.Drawing.Size(162, 21);
            this.f7Group.TabIndex = 1;
            this.f7Group.ValueChangedEvents += new Regent.Report.Define.ReportEvents.ValueChangedEventHandler(this.f7Group_EditValueChanged);
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.BackColor = System.Drawing.Color.Transparent;
            this.lblGroup.Location = new System.Drawing.Point(12, 20);
            this.lblGroup.Name = "PosDayBalanceGroupLabel";
            this.lblGroup.Size = new System.Drawing.Size(67, 14);
            this.lblGroup.TabIndex = 0;
            this.lblGroup.Text = "部    门：";
            // 
            // PosDayBalanceDel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(586, 408);
            this.Controls.Add(this.lvwItems);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.txtCustomerAbbrev);
            this.Controls.Add(this.lblWarehouse);
            this.Controls.Add(this.f7Group);
            this.Controls.Add(this.lblGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosDayBalanceDel";
            this.Text = "日结删除";
            ((System.ComponentModel.ISupportInitialize)(this.lvwItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerAbbrev.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Regent.Windows.LabelRegent lblGroup;
        /// <summary>
        /// Its ResultValue is the customer key passed to every remote and local call in the delete
        /// handler.
        /// </summary>
        private Regent.Report.Component.PopupEditS f7Group;
        private Regent.Windows.LabelRegent lblWarehouse;
        private Regent.Windows.TextBoxRegent txtCustomerAbbrev;
        private Regent.Windows.ButtonRegent btnDelete;
        /// <summary>
        /// Holds one short-date string per balance date of the chosen customer.
        /// </summary>
        private Regent.Windows.ListBoxRegent lvwItems;

    }
}
