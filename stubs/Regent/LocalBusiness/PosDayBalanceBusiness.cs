// 替身：本地业务库中日结用到的部分：本地的日结记录（PosDayBalanceLocal：日期与备用金）、按最后日结日期处理的小票
// （ShopCheckBalanced：已日结的小票）、删除本地保存的值（LocalGeneric，如登录时输入的备用金）。数据在替身库。
using System;
using System.Data;
using StandIn;

namespace Regent.LocalBusiness
{
    public class PosDayBalanceBusiness
    {
        /// <summary>
        /// 本地最后一次日结的日期；没有时为 DateTime.MinValue。
        /// </summary>
        public DateTime GetPosDayBalanceDate(string shopID)
        {
            object date = Store.Scalar("select max(BalanceDate) from PosDayBalanceLocal where ShopID=@p0", shopID);
            return date == null || date == DBNull.Value ? DateTime.MinValue : DateTime.ParseExact(Convert.ToString(date), "yyyy-MM-dd", null);
        }

        /// <summary>
        /// 写一条本地日结记录（日期与备用金）；DateTime.MinValue 表示没有日结日期，不写。
        /// </summary>
        public void WritePosDayBalanceDate(string shopID, DateTime balanceDate, decimal reserveMoney)
        {
            if (balanceDate == DateTime.MinValue) return;
            Store.Execute("insert or replace into PosDayBalanceLocal (ShopID, BalanceDate, ReserveMoney, WriteTime) values (@p0, @p1, @p2, datetime('now','localtime'))",
                shopID, balanceDate.ToString("yyyy-MM-dd"), reserveMoney);
        }

        public void WritePosDayBalanceDate(string shopID, DateTime balanceDate)
        {
            this.WritePosDayBalanceDate(shopID, balanceDate, 0m);
        }

        /// <summary>
        /// 删除本地该日的日结记录。
        /// </summary>
        public void DeletePosDayBalanceDate(string shopID, DateTime balanceDate)
        {
            Store.Execute("delete from PosDayBalanceLocal where ShopID=@p0 and BalanceDate=@p1", shopID, balanceDate.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// 按最后日结日期处理门店的小票：营业日期不晚于该日的为已日结，其后的（如删除日结后重开的那天）为未日结。
        /// </summary>
        public void DealPosDayBalance(string shopID, DateTime lastBalanceDate)
        {
            string date = lastBalanceDate == DateTime.MinValue ? "" : lastBalanceDate.ToString("yyyy-MM-dd");
            Store.InTransaction(cn =>
            {
                Store.Command(cn, "delete from ShopCheckBalanced where CheckID in (select CheckID from ShopCheck where ShopID=@p0)", new object[] { shopID }).ExecuteNonQuery();
                Store.Command(cn, "insert into ShopCheckBalanced (CheckID, BalanceDate) select CheckID, CheckDate from ShopCheck where ShopID=@p0 and CheckDate<=@p1",
                    new object[] { shopID, date }).ExecuteNonQuery();
            });
        }
    }

    public partial class GenericBusiness
    {
        /// <summary>
        /// 删除某客户名下保存的值（键为 名称|客户，同 GetValue）。
        /// </summary>
        public void DeleteGeneric(string key, string customerID)
        {
            Store.Execute("delete from LocalGeneric where GenericKey=@p0", key + "|" + customerID);
        }
    }
}
