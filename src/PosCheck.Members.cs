/*
 * Holds the shared state of the cashier dialog and the small helpers that the load, check and
 * payment code call. Every option lookup goes through web.GetOptions and returns a raw string,
 * which callers compare with "1". The payment-table helpers work on the grid bound to dgvList and
 * on dt, which SetPosBindingData1 points at that grid's data source. SetGrid relies on
 * paymentSpecialPrices being loaded first. The checks return flags for the confirm step. The
 * payment methods chain a bank-card call and an Alipay call with &&, so a failed first step skips
 * the second.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Regent.Generic;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 收银对话框各部分读写、却没有一个部分声明的字段与方法。
    /// </summary>
    public partial class PosCheck : Regent.Windows.FormDialogRegent
    {
        #region 字段
        /// <summary>
        /// 门店（按门店的构造函数给出）
        /// </summary>
        private string shopID = "";
        /// <summary>
        /// 各付款方式的刷卡明细，每个付款方式编号一张表
        /// </summary>
        private DataSet cardPaymentDetails = new DataSet();
        /// <summary>
        /// 原单的参数（POSParameter、Posquery），退换货时由调用者给出
        /// </summary>
        private DataSet originalBillParameters = null;
        /// <summary>
        /// 收银员在等待付款时按了取消
        /// </summary>
        private bool payWaitCancelled = false;
        /// <summary>
        /// 现金优惠所属的付款方式
        /// </summary>
        private string cashDiscountPaymentID = "";
        /// <summary>
        /// 只收积分（不收现金）
        /// </summary>
        private bool integralOnly = false;
        /// <summary>
        /// 屏幕键盘
        /// </summary>
        private ScreenKeyboard.ScreenKeyboard screenKeyboard = null;
        /// <summary>
        /// 应收已按账户押金改过
        /// </summary>
        private bool amountSetByDeposit = false;
        /// <summary>
        /// 礼券表（Tokdt）
        /// </summary>
        private DataTable giftCardTable = null;
        /// <summary>
        /// 双节促销优惠金额
        /// </summary>
        private decimal doubleFestivalDiscount = 0;
        /// <summary>
        /// 支付方式特价
        /// </summary>
        private DataTable paymentSpecialPrices = null;
        /// <summary>
        /// 积分兑换的赠送与兑换金额
        /// </summary>
        private decimal integralExchangeGift = 0;
        /// <summary>
        /// Holds the exchange amount of the pair named above integralExchangeGift; both start at
        /// zero.
        /// </summary>
        private decimal integralExchangeInput = 0;
        /// <summary>
        /// 销售中有储值付款
        /// </summary>
        private bool hasStoredValuePayment = false;
        /// <summary>
        /// 屏幕键盘输入的目标控件
        /// </summary>
        private Control keyboardTarget = null;
        /// <summary>
        /// 向调用者询问金额（账户押金等）
        /// </summary>
        public event EventHandler<Regent.Generic.ObjectEventArgs> DisplayMessage;
        /// <summary>
        /// 界面文字
        /// </summary>
        private Dorvitec.Generic.WsDorvitecGeneric.Property[] localeStrings = null;
        /// <summary>
        /// 门店的刷卡付款方式
        /// </summary>
        private DataTable shopCardPayments = null;
        /// <summary>
        /// 非吊牌价金额所占比例
        /// </summary>
        private decimal nonTagPriceRatio = 1;
        /// <summary>
        /// 价格与积分只再计算一次
        /// </summary>
        private bool pricesRecalculated = false;
        /// <summary>
        /// 会员本人在场
        /// </summary>
        private bool vipPresent = false;
        /// <summary>
        /// 积分兑换的上限
        /// </summary>
        private decimal integralExchangeLimit = 0;
        /// <summary>
        /// 会员付款所在的行
        /// </summary>
        private int vipPaymentRowHandle = -1;
        /// <summary>
        /// 选项 SOA2
        /// </summary>
        private string optionSOA2 = "";
        /// <summary>
        /// 使用信物券
        /// </summary>
        private bool useTokenCoilDiscount = false;
        /// <summary>
        /// 不收现金
        /// </summary>
        private bool noCash = false;
        /// <summary>
        /// 脱网储值
        /// </summary>
        private bool offlineStoredValue = false;
        /// <summary>
        /// 区域会员积分倍数
        /// </summary>
        private bool useRegionVipIntegral = false;
        #endregion

        #region 选项
        /// <summary>
        /// 系统选项的值
        /// </summary>
        private string GetOptionValue(string optionName)
        {
            // Reads through web on every call, with no caching here, so a changed option is seen
            // at once.
            return this.web.GetOptions(optionName);
        }

        /// <summary>
        /// 控制值：以选项保存的上限、下限等
        /// </summary>
        private string InputControlValue(string key)
        {
            // Does the same lookup as GetOptionValue; the stored limit comes back as an unparsed
            // string, and callers must convert it.
            return this.web.GetOptions(key);
        }

        /// <summary>
        /// C 方案（选项 PlanC）
        /// </summary>
        private bool IsPlanC()
        {
            // Only the exact string "1" counts, so "true" or " 1" give false.
            return this.web.GetOptions("PlanC") == "1";
        }

        /// <summary>
        /// 本机是培训机（选项 TrainingMachines 列出的机器号）
        /// </summary>
        private bool IsTrainingMachine()
        {
            // A null global gives false before the option is read. The list is split on commas
            // without trimming, so "A1, A2" matches machine "A1" but not "A2".
            return this.global != null && this.web.GetOptions("TrainingMachines").Split(',').Contains(this.global.Machine);
        }
        #endregion

        #region 付款表
        /// <summary>
        /// 表格中编辑的付款表即是返回给调用者的 dt
        /// </summary>
        private void SetPosBindingData1()
        {
            // The cast throws if the grid is bound to anything but a DataTable; afterwards, edits
            // in the grid and in dt touch the same rows.
            this.dt = (DataTable)this.dgvList.DataSource;
        }

        /// <summary>
        /// 付款表的标题与可编辑列：只有金额可输入
        /// </summary>
        private void InitGrid()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.gridView1.Columns)
            {
                // Only PayValue stays editable; every other column is locked, including any column
                // added to the grid later.
                column.OptionsColumn.AllowEdit = column.FieldName == ModelColumnName.SaleDetail.PayValue;
            }
            // Each caption is set only when its column exists, so a grid without that column does
            // not throw.
            if (this.gridView1.Columns[ModelColumnName.SaleDetail.PaymentName] != null) this.gridView1.Columns[ModelColumnName.SaleDetail.PaymentName].Caption = "付款方式";
            if (this.gridView1.Columns[ModelColumnName.SaleDetail.PayValue] != null) this.gridView1.Columns[ModelColumnName.SaleDetail.PayValue].Caption = "金额";
            if (this.gridView1.Columns[ReceiveFieldName.IncomeMoney] != null)
            {
                this.gridView1.Columns[ReceiveFieldName.IncomeMoney].Caption = "找零";
            }
        }

        /// <summary>
        /// 有支付方式特价的付款方式：名称后注明
        /// </summary>
        private void SetGrid()
        {
            // Needs both dt and paymentSpecialPrices; PosCheck_Load calls this only after loading
            // the special prices.
            foreach (DataRow row in this.dt.Rows)
            {
                // PaymentNameEx is rebuilt from PaymentName each time, so repeated calls do not
                // stack the suffix.
                if (IsResetRetailPrice(GenericObject.ConvertToString(row[ModelColumnName.SaleDetail.PaymentID])))
                    row[ModelColumnName.SaleDetail.PaymentNameEx] = GenericObject.ConvertToString(row[ModelColumnName.SaleDetail.PaymentName]) + "（特价）";
            }
        }

        /// <summary>
        /// 确认按钮：有付款方式且不是只读时可用
        /// </summary>
        private void SetCloseAccountButtonAbility()
        {
            // Both conditions must hold: an empty grid or the read-only flag disables the button.
            this.btnCurrency.Enabled = this.gridView1.RowCount > 0 && !this.isReadonly;
        }

        /// <summary>
        /// 当前行是现金
        /// </summary>
        private bool IsCashPayment()
        {
            // Reads the focused row, so the answer changes as focus moves. InitGridGuide uses it
            // to choose the cash editor style.
            return GenericObject.ConvertToBoolean(this.gridView1.GetFocusedRowCellValue(ModelColumnName.SaleDetail.CashPayment));
        }

        /// <summary>
        /// 当前行是银行卡（打开刷卡窗口）
        /// </summary>
        private bool cardPayFlag()
        {
            // Needs an exact, case-sensitive match on "CARD" in PosPayCode.
            return GenericObject.ConvertToString(this.gridView1.GetFocusedRowCellValue("PosPayCode")) == "CARD";
        }

        /// <summary>
        /// 清除现金收款
        /// </summary>
        private void btnClearCash_Click(object sender, EventArgs e)
        {
            // Reads the table straight from dgvList.DataSource. Only rows with CashPayment true
            // are cleared; other payments keep their amounts.
            foreach (DataRow row in ((DataTable)this.dgvList.DataSource).Select(ModelColumnName.SaleDetail.CashPayment + "=true"))
            {
                row[ReceiveFieldName.Money] = 0;
                row[ReceiveFieldName.IncomeMoney] = DBNull.Value;
            }
            // Totals are redisplayed once, after every cash row has been cleared.
            ShowPayMoney();
        }

        /// <summary>
        /// 取消会员付款：各付款行的金额与找零清零
        /// </summary>
        private void ReverseInterface()
        {
            // Unlike btnClearCash_Click, this clears every payment row, not only cash rows.
            foreach (DataRow row in ((DataTable)this.dgvList.DataSource).Rows)
            {
                row[ReceiveFieldName.Money] = 0;
                row[ReceiveFieldName.IncomeMoney] = DBNull.Value;
            }
            // vipPayModeData is emptied too, so a member payment must be entered again from
            // scratch.
            this.vipPayModeData.Clear();
            ShowPayMoney();
        }

        /// <summary>
        /// 应收恢复为原应收
        /// </summary>
        private void RestorePaidAmount()
        {
            // Undoes the cash-discount change made during load; for example, a paid amount of 190
            // goes back to 200.
            this.paidAmount = this.oldAmount;
            this.ugPaid.Text = this.paidAmount.ToString();
        }

        /// <summary>
        /// 按 F2 刷新付款金额
        /// </summary>
        private void RefreshPayMoney(object sender, EventArgs e)
        {
            ShowPayMoney();
        }

        /// <summary>
        /// 有该标志（SETAMOUNTTODISVAL、RESETRETAILPRICE）的销售明细的金额合计；明细没有该列时为原应收
        /// </summary>
        private decimal SumAmountOfFlaggedLines(string flag)
        {
            // With no sale, no detail table or no such column, the whole original amount is
            // returned; for example, an oldAmount of 200 gives 200.
            if (this.sale == null || this.sale.SaleDetail == null || !this.sale.SaleDetail.Columns.Contains(flag))
                return this.oldAmount;
            decimal sum = 0;
            foreach (DataRow row in this.sale.SaleDetail.Rows)
            {
                // Only the Amount of flagged lines is summed. If the column exists but no line is
                // flagged, the result is 0, not oldAmount.
                if (GenericObject.ConvertToBoolean(row[flag]))
                    sum += GenericObject.ConvertToDecimal(row["Amount"]);
            }
            return sum;
        }
        #endregion

        #region 确认收银时的检查
        /// <summary>
        /// 退货时同一张关联券只能对应一件商品
        /// </summary>
        private bool CheckTheSameGoodConsumeMore()
        {
            // Blank relateout values are ignored. Only the first value used by more than one row
            // is reported.
            var repeated = this.dt.AsEnumerable().Where(r => GenericObject.ConvertToString(r["relateout"]) != "")
                .GroupBy(r => GenericObject.ConvertToString(r["relateout"])).FirstOrDefault(g => g.Count() > 1);
            if (repeated == null)
                return false;
            Regent.Common.Utility.ShowMessage("同一商品只能有一个关联的抵用券：" + repeated.Key, "");
            // Returns true when a duplicate is found, the opposite sense of the checks below,
            // where true means the sale passes.
            return true;
        }

        /// <summary>
        /// 渠道要求写会员低碳卡时，销售须有会员
        /// </summary>
        private bool VIPDiThanCardWriteCheck()
        {
            // Passes only when a member is on the sale; otherwise shows the prompt and returns
            // false.
            if (this.vip)
                return true;
            Regent.Common.Utility.ShowMessage("请先刷会员卡。", "");
            return false;
        }

        /// <summary>
        /// 要送货的销售明细（IsSendOut）须有收货人（ReceiverName）
        /// </summary>
        private bool CheckDataInSendOut()
        {
            // A detail table without an IsSendOut column passes the check.
            if (this.sale == null || this.sale.SaleDetail == null || !this.sale.SaleDetail.Columns.Contains("IsSendOut"))
                return true;
            foreach (DataRow row in this.sale.SaleDetail.Rows)
            {
                // If IsSendOut is set but the table has no ReceiverName column, the check fails
                // instead of throwing on the missing column.
                if (GenericObject.ConvertToBoolean(row["IsSendOut"]) && (!this.sale.SaleDetail.Columns.Contains("ReceiverName") || GenericObject.ConvertToString(row["ReceiverName"]) == ""))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 付款表中有再次购买的行
        /// </summary>
        private bool Checkhavebuyagain()
        {
            // DataTable.Select throws if dt has no isagain column.
            return this.dt.Select("isagain = true").Length > 0;
        }

        /// <summary>
        /// 销售明细中有赠品行（IsPresentation）
        /// </summary>
        private bool CheckDataInPresentationupdate()
        {
            // The column test short-circuits, so a table without IsPresentation gives false
            // instead of a Select error.
            return this.sale != null && this.sale.SaleDetail != null && this.sale.SaleDetail.Columns.Contains("IsPresentation")
                && this.sale.SaleDetail.Select("IsPresentation = true").Length > 0;
        }

        /// <summary>
        /// 会员的 P2 商品先按会员价打印：明细有 P2Price 列时成交价取它
        /// </summary>
        private void PrintByP2SkusPrior(DataTable saleDetail)
        {
            // Changes Price in place on the table passed in, and only where P2Price is positive; a
            // zero or empty P2Price keeps the old Price.
            if (!saleDetail.Columns.Contains("P2Price"))
                return;
            foreach (DataRow row in saleDetail.Rows)
            {
                if (GenericObject.ConvertToDecimal(row["P2Price"]) > 0)
                    row["Price"] = row["P2Price"];
            }
        }

        /// <summary>
        /// 退货有问题的行放进刷卡明细表，供收银员处理
        /// </summary>
        private void cmdQuickError(object sender, EventArgs e)
        {
            DataRow[] rows = this.dt.Select("isagain = true");
            // Clone keeps the columns with no rows, so dsD is never null after this runs.
            this.dsD = rows.Length > 0 ? rows.CopyToDataTable() : this.dt.Clone();
        }

        /// <summary>
        /// 付款之前，所用的礼券记为已使用
        /// </summary>
        private void fragmentsUsedBeforePayment()
        {
            // Nothing is marked when the table or its TokenCoilId column is missing.
            if (this.giftCardTable == null || !this.giftCardTable.Columns.Contains("TokenCoilId"))
                return;
            // Each coupon is marked in turn; an exception from one call stops the remaining rows.
            foreach (DataRow row in this.giftCardTable.Rows)
                this.posService.UseTokenCoil(GenericObject.ConvertToString(row["TokenCoilId"]));
        }
        #endregion

        #region 付款
        /// <summary>
        /// 销售付款：银行卡，再支付宝
        /// </summary>
        private bool DoPayment()
        {
            // && stops after a failed card step, so Alipay runs only when PayByBankCard returns
            // true.
            return PayByBankCard() && DoAlipayPayment();
        }

        /// <summary>
        /// 销售付款（一步完成的方式）：银行卡，再当面付
        /// </summary>
        private bool DoPaymentOne()
        {
            // Same order as DoPayment, but uses the one-step Alipay call.
            return PayByBankCard() && AlipayCreateandpay();
        }

        /// <summary>
        /// 退货退款：银行卡，再支付宝退款
        /// </summary>
        private bool DoReturnPayment()
        {
            // HandleReturnByBill always runs first, even when the card step then fails.
            HandleReturnByBill();
            return PayByBankCard() && AlipayRefund();
        }

        /// <summary>
        /// 退货退款（一步完成的方式）：银行卡，再当面付退款
        /// </summary>
        private bool DoReturnPaymentOne()
        {
            HandleReturnByBill();
            return PayByBankCard() && alipayfun();
        }

        /// <summary>
        /// 付款后的检查：优惠券的短信验证
        /// </summary>
        private bool CheckData()
        {
            // Only the SMS coupon check is made here; its result is returned unchanged.
            return CheckCouponBySms();
        }
        #endregion
    }
}
