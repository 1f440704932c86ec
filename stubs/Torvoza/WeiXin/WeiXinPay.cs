// 替身：微信/支付宝聚合支付代理。请求表的列名来自隐藏字符串（替身只得到 "#编号"），无法按列解读：
// 支付把请求行原样记入替身库表 PayTrade（Gateway=WX，AuthCode 为请求行内容）并原样返回；查询与退款按该记录回答。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;

namespace Torvoza.WeiXin.Agent
{
    public class Service
    {
        private static readonly Service service = new Service();
        public int Timeout { get; set; }
        public static Service GetWeiXinService() { return service; }
    }

    public static class AliPayApi
    {
        private static string Content(DataTable request)
        {
            List<string> parts = new List<string>();
            if (request != null && request.Rows.Count > 0)
                foreach (DataColumn column in request.Columns)
                    parts.Add(column.ColumnName + "=" + Convert.ToString(request.Rows[0][column]));
            return string.Join(";", parts.ToArray());
        }

        private static DataSet Answer(DataTable request)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(request == null ? new DataTable() : request.Copy());
            return ds;
        }

        /// <summary>
        /// 支付：记一笔交易，返回请求表。
        /// </summary>
        public static DataSet Pay(DataTable request)
        {
            string content = Content(request);
            Store.Execute("insert into PayTrade (TradeNo, OutTradeNo, Gateway, AuthCode, Amount, RefundAmount, Status, BuyerLogonId, CreateTime) values (@p0, @p0, 'WX', @p1, 0, 0, 'TRADE_FINISHED', '', datetime('now','localtime'))",
                "WX" + Guid.NewGuid().ToString("N"), content);
            return Answer(request);
        }

        /// <summary>
        /// 查询：请求行记过交易时 flag 为 true。
        /// </summary>
        public static DataSet Query(DataTable request, ref bool flag)
        {
            flag = Convert.ToInt32(Store.Scalar("select count(*) from PayTrade where Gateway='WX' and AuthCode=@p0", Content(request))) > 0;
            return Answer(request);
        }

        /// <summary>
        /// 退款：记一笔退款记录，返回请求表。
        /// </summary>
        public static DataSet Refund(DataTable request)
        {
            Store.Execute("insert into PayTrade (TradeNo, OutTradeNo, Gateway, AuthCode, Amount, RefundAmount, Status, BuyerLogonId, CreateTime) values (@p0, @p0, 'WX', @p1, 0, 0, 'TRADE_REFUND', '', datetime('now','localtime'))",
                "WXR" + Guid.NewGuid().ToString("N"), Content(request));
            return Answer(request);
        }
    }
}
