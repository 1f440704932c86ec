// 替身：业务模块 Web 服务中查询菜单所用的方法：服务器时间、门店销售目标完成率、会员消费、当日收款统计，都取自替身库
// （目标 SaleTarget；销售为收银保存的 ShopCheck、ShopCheckDetail、ShopCheckPayment）。
using System;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 服务器时间（替身库所在机器的时间）。
        /// </summary>
        public DateTime GetServerDate()
        {
            return Convert.ToDateTime(Store.Scalar("select datetime('now','localtime')"));
        }

        /// <summary>
        /// 门店 customerID 在 date 所在月的销售目标与实际：目标取自 SaleTarget，实际为该月小票应收合计，折扣额为该月折让合计，
        /// 任务差额 = 目标 − 实际，完成比例 = 实际 / 目标。该月没有目标时 ReturnID 为 0。
        /// </summary>
        public Dorvitec.Generic.WsDorvitecModule.PosCompleteRate GetPosCompleteRate(string customerID, DateTime date)
        {
            string month = date.ToString("yyyy-MM");
            object target = Store.Scalar("select TargetAmount from SaleTarget where ShopID=@p0 and TargetMonth=@p1", customerID, month);
            Dorvitec.Generic.WsDorvitecModule.PosCompleteRate rate = new Dorvitec.Generic.WsDorvitecModule.PosCompleteRate();
            if (target == null || target == DBNull.Value)
            {
                this.ReturnID = 0;
                this.ReturnMessage = "门店 " + customerID + " 没有 " + month + " 的销售目标";
                return rate;
            }
            DataRow sales = Store.Query("select total(TotalAmount) as Actual, total(DiscountAmount) as Discount from ShopCheck where ShopID=@p0 and substr(CheckDate,1,7)=@p1",
                customerID, month).Rows[0];
            decimal actual = Convert.ToDecimal(sales["Actual"]);
            rate.SaleTargetAmount = Convert.ToDecimal(target);
            rate.DiscountAmount = Convert.ToDecimal(sales["Discount"]);
            rate.BalanceAmount = rate.SaleTargetAmount - actual;
            rate.CompleteRate = rate.SaleTargetAmount == 0m ? 0m : actual / rate.SaleTargetAmount;
            this.ReturnID = 1;
            this.ReturnMessage = "";
            return rate;
        }

        /// <summary>
        /// 会员消费明细：卡号 vipCode（空为不限）、姓名 vipName（含，空为不限）、备注 memo（小票备注含，空为不限），
        /// 营业日期从 from 到 to（DateTime.MinValue 为不限）。列 nwwColumn63 为金额。卡号与姓名都空时 ReturnID 为 -1。
        /// </summary>
        public DataSet GetVipConsume(string vipCode, string memo, string vipName, DateTime from, DateTime to)
        {
            vipCode = (vipCode ?? "").Trim();
            vipName = (vipName ?? "").Trim();
            memo = (memo ?? "").Trim();
            DataSet ds = new DataSet();
            if (vipCode == "" && vipName == "")
            {
                this.ReturnID = -1;
                this.ReturnMessage = "VIP卡号和姓名至少输入一个";
                ds.Tables.Add(new DataTable());
                return ds;
            }
            ds.Tables.Add(Store.Query("select c.VipID, v.VipName, c.CheckID, c.CheckDate, c.ShopID, d.GoodsID, d.GoodsName, d.ColorID, d.SizeID,"
                + " d.Count, d.Price, d.Amount as nwwColumn63, c.Remark"
                + " from ShopCheck c join ShopCheckDetail d on d.CheckID=c.CheckID left join Vip v on v.VipID=c.VipID"
                + " where ifnull(c.VipID,'')<>'' and (@p0='' or c.VipID=@p0) and (@p1='' or v.VipName like '%' || @p1 || '%')"
                + " and (@p2='' or c.Remark like '%' || @p2 || '%') and (@p3='' or c.CheckDate>=@p3) and (@p4='' or c.CheckDate<=@p4)"
                + " order by c.CheckDate, c.CheckID, d.RowNo",
                vipCode, vipName, memo, from == DateTime.MinValue ? "" : from.ToString("yyyy-MM-dd"), to == DateTime.MinValue ? "" : to.ToString("yyyy-MM-dd")));
            this.ReturnID = ds.Tables[0].Rows.Count;
            this.ReturnMessage = "";
            return ds;
        }

        /// <summary>
        /// 门店一个营业日的收款统计：一行，ShopID、E_ReceiptNo（小票数），再每种付款方式一列（收银保存的付款额，现金已除去找零）。
        /// 当日有小票时 ReturnID 为 1，否则为 0。
        /// </summary>
        public DataSet GetPosPayment(string shopID, string shopDate)
        {
            return this.PosPayment(shopID, shopDate, false);
        }

        /// <summary>
        /// 同 GetPosPayment（A5 纸的统计），另加一列 TotalAmount 收款合计。
        /// </summary>
        public DataSet GetPosPaymentEx(string shopID, string shopDate)
        {
            return this.PosPayment(shopID, shopDate, true);
        }

        private DataSet PosPayment(string shopID, string shopDate, bool withTotal)
        {
            string day = Convert.ToDateTime(shopDate).ToString("yyyy-MM-dd");
            DataTable table = new DataTable("PosPayment");
            table.Columns.Add("ShopID", typeof(string));
            table.Columns.Add("E_ReceiptNo", typeof(int));
            int receipts = Convert.ToInt32(Store.Scalar("select count(*) from ShopCheck where ShopID=@p0 and CheckDate=@p1", shopID, day));
            DataRow row = table.NewRow();
            row["ShopID"] = shopID;
            row["E_ReceiptNo"] = receipts;
            decimal total = 0m;
            foreach (DataRow pay in Store.Query("select p.PayWayName, total(p.Amount) as Amount"
                + " from ShopCheckPayment p join ShopCheck c on c.CheckID=p.CheckID"
                + " where c.ShopID=@p0 and c.CheckDate=@p1 group by p.PayWayID, p.PayWayName order by p.PayWayID", shopID, day).Rows)
            {
                string name = Convert.ToString(pay["PayWayName"]);
                if (!table.Columns.Contains(name)) table.Columns.Add(name, typeof(decimal));
                row[name] = Convert.ToDecimal(pay["Amount"]);
                total += Convert.ToDecimal(pay["Amount"]);
            }
            if (withTotal)
            {
                table.Columns.Add("TotalAmount", typeof(decimal));
                row["TotalAmount"] = total;
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            if (receipts > 0) table.Rows.Add(row);
            this.ReturnID = receipts > 0 ? 1 : 0;
            this.ReturnMessage = receipts > 0 ? "" : "当日没有小票";
            return ds;
        }
    }
}
