/*
 * A full-screen dialog that shows the amount due, the amount received and the change, captions its
 * buttons from a payment DataSet, and prints that payment list. The DataSet constructor applies
 * resource captions first, then replaces the first three button captions with the payment rows and
 * picks the printer name from the template setting. PosSale_Load runs after the constructor, so
 * its caption changes win. Printing builds text with getLable from dtSource. Escape and the quit
 * button share one close path.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Regent.Windows;
using Regent.IO;

namespace Dorvitec.PosOne
{
	public partial class PosSale:FormDialogRegent
	{
		/// <summary>
		/// These resource captions are read when the form is built, but only the DataSet
		/// constructor puts them on the buttons.
		/// </summary>
		readonly string btnCheckText = Regent.Res.Get("SetButtonText.SwitchVipKey");
		readonly string btnCheckingText = Regent.Res.Get("SetButtonText.InputKey");
		readonly string btnCheckingNoVipText = Regent.Res.Get("SetButtonText.InputKeyCopy");
		readonly string btnVipInfoText = Regent.Res.Get("SetButtonText.VipInfo");
		readonly string btnSaleText = Regent.Res.Get("SetButtonText.SellCoin");
		readonly string btnReferText = Regent.Res.Get("SetButtonText.Quit");
		readonly string btnConsumeText = Regent.Res.Get("SetButtonText.Consume");
		readonly string btnExchangeText = Regent.Res.Get("SetButtonText.Exchange");
		readonly string btnOwnText = Regent.Res.Get("SetButtonText.PayOff");
		readonly string btnprintText = Regent.Res.Get("SetButtonText.PrintingConfig");
		readonly string btnMoneyRefer = Regent.Res.Get("SetButtonText.CashReturn");

		private void PosSale_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Cancel replaces the OK result that InitializeComponent sets, so the caller sees
				// the dialog as dismissed.
				this.DialogResult = DialogResult.Cancel;
				this.Close();
				// Owner is hidden while this dialog is open, so the owner is shown again here.
				if (this.Owner != null)
					this.Owner.Visible = true;
			}
		}

		/// <summary>
		/// 退出：与按 Esc 相同。
		/// </summary>
		private void btnQuit_Click(object sender, EventArgs e)
		{
			// A made-up Escape key event sends the quit button down the same close path.
			PosSale_KeyDown(sender, new KeyEventArgs(Keys.Escape));
		}

		/// <summary>
		/// 将column的内容作为标题头
		/// </summary>
		string getLable()
		{
			// A DataSet with no tables makes Tables[0] throw, and btnprint_Click swallows that
			// throw.
			DataSet dsclone = dtSource.Copy();

			System.Text.StringBuilder values = new System.Text.StringBuilder();

			// The bracketed header line comes first, then one ModeName=Amount line per payment.
			values.Append("[" + DbTableName.PosSalePayment.Description + "]").Append('\n');
			//  该格式的目的是为了打印模板的参数名id对应该格式

			DataRow[] ara1 = dsclone.Tables[0].Select("", "PaymentTime asc");
			// Example: a Card row of 20 at 09:00 and a Cash row of 50 at 10:00 give the header
			// line, then "Card=20", then "Cash=50".
			foreach (DataRow dr in ara1)
			{
				values.AppendFormat("{0}=", dr["ModeName"]).AppendFormat("{0}", dr["Amount"]).Append('\n');
			}
			return values.ToString();
		}

		/// <summary>
		/// Used here only to read the template setting that names the printer.
		/// </summary>
		PrintHelper printCls = new PrintHelper(2);

		/// <summary>
		/// Starts with no tables; the DataSource setter or the payment constructor replaces it.
		/// </summary>
		DataSet dtSource = new DataSet();

		/// <summary>
		/// Loaded only when the payment DataSet has rows.
		/// </summary>
		DataSet dtSourceLanguage ;

		/// <summary>
		/// When above zero, PosSale_Load gives two buttons new captions.
		/// </summary>
		decimal CreateFee=0;

		/// <summary>
		/// Set to true only by the constructor that takes plain amounts.
		/// </summary>
		bool isNone;

		/// <summary>
		/// The setter only replaces the data that getLable reads at print time.
		/// </summary>
		public DataSet DataSource
		{
			set
			{
				dtSource=value;
			}
		}

		public PosSale()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This constructor takes no payment data, so the buttons keep their designer captions and
		/// dtSource stays without tables.
		/// </summary>
		public PosSale(string YingShou, string ShiShou, string FindZero, decimal createFee)
		{
			CreateFee = createFee;
			isNone = true;
			_FullScreenStyle = FormFullScreenStyleEnum.Client;
            InitializeComponent();

			lbYingShou.Text = YingShou;
			lbShiShou.Text = ShiShou;
			lbFindZero.Text = FindZero;
        }

		public PosSale(string YingShou, string ShiShou, DataSet dsPayment, decimal createFee)
		{
			CreateFee = createFee;
			_FullScreenStyle = FormFullScreenStyleEnum.Client;
			InitializeComponent();

			lbYingShou.Text = YingShou;
			lbShiShou.Text = ShiShou;

			dtSource = dsPayment;

			#region 初始化按钮文本,以便支持多语言
			btnCheck.Text = btnCheckText;
			btnChecking.Text = btnCheckingText;
			btnCheckingNoVip.Text = btnCheckingNoVipText;
			btnSellCoin.Text = btnSaleText;
			btnConsume.Text = btnConsumeText;
			btnExchange.Text = btnExchangeText;
			btnPay.Text = btnOwnText;
			btnCheckingNoVip.Text = btnCheckingNoVipText;
			btnQuit.Text = btnReferText;
			btnprint.Text = btnprintText;
			btnMoneyReturn.Text = btnMoneyRefer;
			btnVipInfo.Text = btnVipInfoText;
			#endregion
            // The language button gets its caption from the translator; row 0, column 3 of the
            // language data can replace it below.
            btnlanguage.Text = GlobalVariables.RegentLanguage.FieldTranslator("ModeName", "Finance").GetModuleValue();
			#region 初始化支付方式按钮
			//获得结算方式
			if (dtSource != null && dtSource.Tables.Count > 0 && dtSource.Tables[0].Rows.Count > 0)
			{
				// Rows 0, 1 and 2 give the captions of the three payment buttons (column 1), as far
				// as there are payment rows.
				btnCheck.Text = ((DataRow)(dtSource.Tables[0].Rows[0]))[1].ToString();
				if (dtSource.Tables[0].Rows.Count > 1)
					btnCheckingNoVip.Text = ((DataRow)(dtSource.Tables[0].Rows[1]))[1].ToString();
				if (dtSource.Tables[0].Rows.Count > 2)
					btnChecking.Text = ((DataRow)(dtSource.Tables[0].Rows[2]))[1].ToString();
                
				//获取语言设置           
                dtSourceLanguage = Get.ResType("PosOnePreView");
                // Only the first language row is used.
                if (dtSourceLanguage.Tables[0].Rows.Count>0)
                {
                    btnlanguage.Text = dtSourceLanguage.Tables[0].Rows[0][3].ToString();
                }

				//设置打印选项卡			
				solePrint.Text = (string)printCls.ReadPrintSetting(LocalSetting.Current.Setting.TemplateConfig.GetTemplateConfig("ConsumePrintPayment")).RowFilter.Tables[1].Rows[0].ItemArray[4];
				
             }
			#endregion
		}

		private void PosSale_Load(object sender, EventArgs e)
		{
			LanguageManagementPos.DealContral(this);
            // Example: a CreateFee of 5 replaces the captions on the consume and VIP-info buttons,
            // even if data rows set them earlier.
            if (CreateFee>0) {
                this.btnConsume.Text = "扣款开卡";
                this.btnVipInfo.Text = "地址注册";
            }
		}

        private void btnprint_Click(object sender, EventArgs e)
        {
            // Any failure here is swallowed, so the dialog stays open and nothing prints.
            try
            {
                // The printer name chosen in the combo is passed with the "PrintName#" prefix.
                PosPrintCls.PreviewPrint(string.Format("PrintName#{0}", solePrint.Text), getLable());
            }
            catch (Exception ex)
            {
                //捕获异常后打印不会成功，但是不影响程序的继续往下执行		
            }
        }
	}
}
