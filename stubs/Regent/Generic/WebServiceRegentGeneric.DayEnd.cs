// 替身：通用 Web 服务代理中日结用到的成员：交接班、日结日期（写入、最后一次、列表、删除）。
// 数据在替身库：PosClass（交接班）、PosBalance（总部的日结日期）、Shop.ShopDate（营业日期）。
using System;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// POS 交接班：记下门店、营业日期、班次与时刻。该班已交接过时失败（ReturnID 0）。
        /// </summary>
        public void WritePosClass(string shopID, DateTime busDate, string userShift)
        {
            this.ReturnMessage = "";
            string date = busDate.ToString("yyyy-MM-dd");
            if (Convert.ToInt32(Store.Scalar("select count(*) from PosClass where ShopID=@p0 and BusDate=@p1 and UserShift=@p2", shopID, date, userShift ?? "")) > 0)
            {
                this.ReturnID = 0;
                this.ReturnMessage = shopID + " " + date + " 第 " + userShift + " 班已交接。";
                return;
            }
            this.ReturnID = Store.Execute("insert into PosClass (ShopID, BusDate, UserShift, CloseTime) values (@p0, @p1, @p2, datetime('now','localtime'))", shopID, date, userShift ?? "");
        }

        /// <summary>
        /// 日结：记下门店该营业日期已结账，门店的营业日期移到下一天。
        /// 该日已结过、或不是门店当前的营业日期时拒绝（ReturnID -1，原因在 ReturnMessage）。备用金记在本地的日结记录（PosDayBalanceBusiness）。
        /// </summary>
        public void WritePosBalanceDate2(string shopID, DateTime balanceDate, decimal reserveMoney)
        {
            this.ReturnMessage = "";
            string date = balanceDate.ToString("yyyy-MM-dd");
            string shopDate = Convert.ToString(Store.Scalar("select ShopDate from Shop where ShopID=@p0", shopID));
            if (Convert.ToInt32(Store.Scalar("select count(*) from PosBalance where ShopID=@p0 and BalanceDate=@p1", shopID, date)) > 0)
            {
                this.ReturnID = -1;
                this.ReturnMessage = shopID + " " + date + " 已经日结。";
                return;
            }
            if (shopDate != date)
            {
                this.ReturnID = -1;
                this.ReturnMessage = shopID + " 的营业日期是 " + shopDate + "，不能结 " + date + "。";
                return;
            }
            Store.InTransaction(cn =>
            {
                Store.Command(cn, "insert into PosBalance (ShopID, BalanceDate) values (@p0, @p1)", new object[] { shopID, date }).ExecuteNonQuery();
                Store.Command(cn, "update Shop set ShopDate=@p1 where ShopID=@p0", new object[] { shopID, balanceDate.AddDays(1).ToString("yyyy-MM-dd") }).ExecuteNonQuery();
            });
            this.ReturnID = 1;
        }

        /// <summary>
        /// 门店最后一次日结的日期；没有日结过时为 DateTime.MinValue。
        /// </summary>
        public DateTime GetPosBalaceDate(string shopID)
        {
            object date = Store.Scalar("select max(BalanceDate) from PosBalance where ShopID=@p0", shopID);
            return date == null || date == DBNull.Value ? DateTime.MinValue : DateTime.ParseExact(Convert.ToString(date), "yyyy-MM-dd", null);
        }

        /// <summary>
        /// 门店的日结日期（yyyy-MM-dd），最新的在前。
        /// </summary>
        public string[] GetPosDayBalanceDateList(string shopID)
        {
            DataTable table = Store.Query("select BalanceDate from PosBalance where ShopID=@p0 order by BalanceDate desc", shopID);
            string[] dates = new string[table.Rows.Count];
            for (int i = 0; i < dates.Length; i++) dates[i] = Convert.ToString(table.Rows[i][0]);
            return dates;
        }

        /// <summary>
        /// 删除门店一个日结日期：该日重新营业，门店的营业日期回到该日。
        /// </summary>
        public void RemovePosDayBalance(string shopID, DateTime balanceDate)
        {
            string date = balanceDate.ToString("yyyy-MM-dd");
            int removed = 0;
            Store.InTransaction(cn =>
            {
                removed = Store.Command(cn, "delete from PosBalance where ShopID=@p0 and BalanceDate=@p1", new object[] { shopID, date }).ExecuteNonQuery();
                if (removed > 0)
                    Store.Command(cn, "update Shop set ShopDate=@p1 where ShopID=@p0", new object[] { shopID, date }).ExecuteNonQuery();
            });
            this.ReturnID = removed;
        }
    }
}
