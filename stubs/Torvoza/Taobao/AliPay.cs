// 替身：支付宝网关代理（当面付）。没有网关：交易记入替身库表 PayTrade，
// 支付为付款码记一笔交易，查询、撤销、退款都在该表中查找交易并改它的状态。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;

namespace Torvoza.Taobao.Agent
{
    public class AliPayResponse
    {
        public string TradeNo { get; set; }
        public string BuyerLogonId { get; set; }
        public bool IsError { get; set; }
        public string ErrCode { get; set; }
        public string DetailErrorCode { get; set; }
        public string DetailErrorDes { get; set; }
        public string ResultCode { get; set; }
    }

    public class AlipayAcquireCreateandpayRequest
    {
        public string DynamicIdType { get; set; }
        public string DynamicId { get; set; }
        public decimal TotalFee { get; set; }
        public string ProductCode { get; set; }
        public string Subject { get; set; }
        public string OutTradeNo { get; set; }
        public string OperatorId { get; set; }
        public string Body { get; set; }
        public string Partner { get; set; }
        public string SellerEmail { get; set; }
        public string MD5Key { get; set; }
    }

    public class AlipayAcquireCreateandpayResponse : AliPayResponse { }

    public class AlipayAcquireQueryRequest
    {
        public string OutTradeNo { get; set; }
        public string Partner { get; set; }
        public string MD5Key { get; set; }
    }

    public class AlipayAcquireQueryResponse : AliPayResponse
    {
        public string TradeStatus { get; set; }
    }

    public class AlipayAcquireRefundRequest
    {
        public decimal RefundAmount { get; set; }
        public string OperatorId { get; set; }
        public string OutTradeNo { get; set; }
        public string OutRequestNo { get; set; }
        public string Partner { get; set; }
        public string MD5Key { get; set; }
    }

    public class AlipayAcquireRefundResponse : AliPayResponse { }

    public class AlipayAcquireCancelRequest
    {
        public string OutTradeNo { get; set; }
        public string OperatorId { get; set; }
        public string Partner { get; set; }
        public string MD5Key { get; set; }
    }

    public class AlipayAcquireCancelResponse : AliPayResponse { }

    /// <summary>
    /// 替身库中的交易表。
    /// </summary>
    internal static class Trades
    {
        public static DataRow Pay(string gateway, string outTradeNo, string authCode, decimal amount)
        {
            string tradeNo = gateway + DateTime.Now.ToString("yyyyMMddHHmmss") + Guid.NewGuid().ToString("N").Substring(0, 6);
            Store.Execute("insert into PayTrade (TradeNo, OutTradeNo, Gateway, AuthCode, Amount, RefundAmount, Status, BuyerLogonId, CreateTime) values (@p0, @p1, @p2, @p3, @p4, 0, 'TRADE_FINISHED', @p5, datetime('now','localtime'))",
                tradeNo, outTradeNo, gateway, authCode, amount, authCode);
            return Find(outTradeNo);
        }

        public static DataRow Find(string outTradeNo)
        {
            DataTable table = Store.Query("select * from PayTrade where OutTradeNo=@p0", outTradeNo);
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        public static void SetStatus(string outTradeNo, string status, decimal refund)
        {
            Store.Execute("update PayTrade set Status=@p1, RefundAmount=RefundAmount+@p2 where OutTradeNo=@p0", outTradeNo, status, refund);
        }
    }

    public static class AliPayApi
    {
        public static AlipayAcquireCreateandpayResponse AlipayAcquireCreateandpay(AlipayAcquireCreateandpayRequest request)
        {
            if (string.IsNullOrEmpty(request.DynamicId))
                return new AlipayAcquireCreateandpayResponse { IsError = true, ErrCode = "INVALID_PARAMETER", DetailErrorDes = "付款码为空", ResultCode = "FAIL" };
            DataRow trade = Trades.Pay("ALI", request.OutTradeNo, request.DynamicId, request.TotalFee);
            return new AlipayAcquireCreateandpayResponse { TradeNo = Convert.ToString(trade["TradeNo"]), BuyerLogonId = Convert.ToString(trade["BuyerLogonId"]), ResultCode = "ORDER_SUCCESS_PAY_SUCCESS" };
        }

        public static AlipayAcquireQueryResponse AlipayAcquireQuery(AlipayAcquireQueryRequest request)
        {
            DataRow trade = Trades.Find(request.OutTradeNo);
            if (trade == null)
                return new AlipayAcquireQueryResponse { IsError = true, ErrCode = "TRADE_NOT_EXIST", TradeStatus = "", ResultCode = "FAIL" };
            return new AlipayAcquireQueryResponse { TradeNo = Convert.ToString(trade["TradeNo"]), BuyerLogonId = Convert.ToString(trade["BuyerLogonId"]), TradeStatus = Convert.ToString(trade["Status"]), ResultCode = "SUCCESS" };
        }

        public static AlipayAcquireRefundResponse AlipayAcquireRefund(AlipayAcquireRefundRequest request)
        {
            DataRow trade = Trades.Find(request.OutTradeNo);
            if (trade == null || Convert.ToDecimal(trade["Amount"]) - Convert.ToDecimal(trade["RefundAmount"]) < request.RefundAmount)
                return new AlipayAcquireRefundResponse { IsError = true, ErrCode = "REFUND_AMT_NOT_EQUAL_TOTAL", ResultCode = "FAIL" };
            Trades.SetStatus(request.OutTradeNo, "TRADE_REFUND", request.RefundAmount);
            return new AlipayAcquireRefundResponse { TradeNo = Convert.ToString(trade["TradeNo"]), BuyerLogonId = Convert.ToString(trade["BuyerLogonId"]), ResultCode = "SUCCESS" };
        }

        public static AlipayAcquireCancelResponse AlipayAcquireCancel(AlipayAcquireCancelRequest request)
        {
            DataRow trade = Trades.Find(request.OutTradeNo);
            if (trade == null)
                return new AlipayAcquireCancelResponse { IsError = true, ErrCode = "TRADE_NOT_EXIST", ResultCode = "FAIL" };
            Trades.SetStatus(request.OutTradeNo, "TRADE_CLOSED", 0);
            return new AlipayAcquireCancelResponse { TradeNo = Convert.ToString(trade["TradeNo"]), ResultCode = "SUCCESS" };
        }
    }

    /// <summary>
    /// 网关服务的连接设置。
    /// </summary>
    public class Service
    {
        private static readonly Service service = new Service();
        public int Timeout { get; set; }
        public static Service GetTaobaoService() { return service; }
    }

    public class Alipay2TradePayContentBuilder
    {
        public string scene, auth_code, total_amount, subject, out_trade_no, operator_id, body, store_id, terminal_id, seller_id, alipay_store_id;
    }

    public class Alipay2TradeRefundContentBuilder
    {
        public string refund_amount, out_trade_no, out_request_no;
    }

    public class Alipay2Response
    {
        public string code, msg, sub_code, sub_msg, trade_no, buyer_logon_id, trade_status;
    }

    public class Alipay2F2FPayResult { public Alipay2Response response = new Alipay2Response(); }
    public class Alipay2F2FQueryResult { public Alipay2Response response = new Alipay2Response(); }
    public class Alipay2F2FRefundResult { public Alipay2Response response = new Alipay2Response(); }
    public class Alipay2F2FCancelResult { public Alipay2Response response = new Alipay2Response(); }

    /// <summary>
    /// 新版当面付接口：成功码 10000，交易不存在 40004。
    /// </summary>
    public static class Alipay2API
    {
        private static Alipay2Response FromTrade(DataRow trade)
        {
            if (trade == null)
                return new Alipay2Response { code = "40004", msg = "Business Failed", sub_code = "ACQ.TRADE_NOT_EXIST", sub_msg = "交易不存在", trade_status = "" };
            string status = Convert.ToString(trade["Status"]) == "TRADE_FINISHED" ? "TRADE_SUCCESS" : Convert.ToString(trade["Status"]);
            return new Alipay2Response { code = "10000", msg = "Success", trade_no = Convert.ToString(trade["TradeNo"]), buyer_logon_id = Convert.ToString(trade["BuyerLogonId"]), trade_status = status };
        }

        public static Alipay2F2FPayResult alipay_trade_pay(Alipay2TradePayContentBuilder builder, Dictionary<string, string> systemParams)
        {
            decimal amount;
            if (string.IsNullOrEmpty(builder.auth_code) || !decimal.TryParse(builder.total_amount, out amount))
                return new Alipay2F2FPayResult { response = new Alipay2Response { code = "40004", msg = "Business Failed", sub_code = "ACQ.INVALID_PARAMETER", sub_msg = "参数无效" } };
            return new Alipay2F2FPayResult { response = FromTrade(Trades.Pay("ALI", builder.out_trade_no, builder.auth_code, amount)) };
        }

        public static Alipay2F2FQueryResult alipay_trade_query(string outTradeNo, Dictionary<string, string> systemParams)
        {
            return new Alipay2F2FQueryResult { response = FromTrade(Trades.Find(outTradeNo)) };
        }

        public static Alipay2F2FRefundResult alipay_trade_refund(Alipay2TradeRefundContentBuilder builder, Dictionary<string, string> systemParams)
        {
            DataRow trade = Trades.Find(builder.out_trade_no);
            decimal amount;
            decimal.TryParse(builder.refund_amount, out amount);
            if (trade == null || Convert.ToDecimal(trade["Amount"]) - Convert.ToDecimal(trade["RefundAmount"]) < amount)
                return new Alipay2F2FRefundResult { response = new Alipay2Response { code = "40004", msg = "Business Failed", sub_code = "ACQ.REFUND_AMT_NOT_EQUAL_TOTAL", sub_msg = "退款金额超限" } };
            Trades.SetStatus(builder.out_trade_no, "TRADE_REFUND", amount);
            return new Alipay2F2FRefundResult { response = FromTrade(Trades.Find(builder.out_trade_no)) };
        }

        public static Alipay2F2FCancelResult alipay_trade_cancel(string outTradeNo, Dictionary<string, string> systemParams)
        {
            if (Trades.Find(outTradeNo) == null)
                return new Alipay2F2FCancelResult { response = FromTrade(null) };
            Trades.SetStatus(outTradeNo, "TRADE_CLOSED", 0);
            return new Alipay2F2FCancelResult { response = FromTrade(Trades.Find(outTradeNo)) };
        }
    }
}

namespace Torvoza.Taobao.Agent.CommonWS { internal class NamespaceMarker { } }
namespace Torvoza.Taobao.Agent.TaobaoService { internal class NamespaceMarker { } }
