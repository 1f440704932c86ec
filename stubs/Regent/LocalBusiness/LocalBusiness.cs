// 替身：本地业务库：渠道选项、促销扩展属性、支付方式特价与折扣、通用表查询、客户与付款方式的不参与促销设置。
// 数据取自替身库（ChannelOption、PayWayProp、PaymentSpecialPrice、PaymentDiscount、PayWay）。
using System;
using System.Data;
using StandIn;

namespace Regent.LocalBusiness
{
    public class ChannelOptions
    {
        public static string GetCustomerValue(string customerID, string optionID)
        {
            return Torvoza.Eip.BusinessCommon.GetChannelOption(optionID, customerID);
        }
    }

    public partial class GenericBusiness
    {
        public static DataTable GetTableData(string table, string fields, string where)
        {
            return Tables.Where(table, fields, where);
        }
    }

    /// <summary>
    /// 付款方式（或促销）的扩展属性：表 PayWayProp。
    /// </summary>
    public class SPromoEx
    {
        public static string GetPropValue(string id, string property)
        {
            return Convert.ToString(Store.Scalar("select PropValue from PayWayProp where PayWayID=@p0 and PropName=@p1", id, property));
        }
    }

    /// <summary>
    /// 支付方式折扣（券）：有效期内、限会员或不限。
    /// </summary>
    public class SPromoEx11
    {
        public static DataTable GetPaymentDiscount(DateTime date, string shopID, string vip)
        {
            return Store.Query("select PaymentID as PAYMENTID, Amount as AMOUNT, case when @p0 between BeginDate and EndDate then '有效' else '无效' end as Status"
                + " from PaymentDiscount where (ShopID=@p1 or ifnull(ShopID,'')='') and (ifnull(Vip,'')='' or Vip=@p2)", date.ToString("yyyy-MM-dd"), shopID, vip ?? "");
        }
    }

    /// <summary>
    /// 买赠：销售明细中不满足用券条件的商品（券所要求的商品不在明细中）。
    /// </summary>
    public class SPromoEx14
    {
        public static DataTable GetMismatchGoodsData(DataTable saleDetail, DataTable tokens)
        {
            DataTable result = new DataTable();
            foreach (string name in new[] { "Barcode", "GoodsName", "GoodsQty", "ProcessCircleFID" })
                result.Columns.Add(name);
            if (tokens == null || !tokens.Columns.Contains("Barcode"))
                return result;
            foreach (DataRow token in tokens.Rows)
            {
                string barcode = Convert.ToString(token["Barcode"]);
                if (barcode != "" && saleDetail.Select("Barcode='" + barcode.Replace("'", "''") + "'").Length == 0)
                    result.Rows.Add(barcode, "", 0, Convert.ToString(token.Table.Columns.Contains("TokenCoilId") ? token["TokenCoilId"] : ""));
            }
            return result;
        }
    }

    /// <summary>
    /// 支付方式特价（类型 18）：表 PaymentSpecialPrice。
    /// </summary>
    public class SPromoEx18
    {
        public static DataSet GetSPromoExSpType18(DateTime date, string shopID)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(Store.Query("select spid, PaymentID, spType, Points from PaymentSpecialPrice where (ShopID=@p0 or ifnull(ShopID,'')='') and @p1 between BeginDate and EndDate",
                shopID, date.ToString("yyyy-MM-dd")));
            return ds;
        }
    }

    /// <summary>
    /// 客户资料。
    /// </summary>
    public class Customer
    {
        public static DataTable SelectData(string customerID, string fields)
        {
            return Tables.ByID("Customer", fields, "CustomerID", customerID);
        }
    }

    public class CustomerBusiness
    {
        /// <summary>
        /// 客户允许的不参与促销付款比例（选项 NoSPromoScale，缺省 1）。
        /// </summary>
        public decimal GetNoSPromoScale(string customerID)
        {
            string value = Torvoza.Eip.BusinessCommon.GetChannelOption("NoSPromoScale", customerID);
            return value == "" ? 1m : Regent.Generic.GenericObject.ConvertToDecimal(value);
        }
    }

    public class RetailPaymentBusiness
    {
        /// <summary>
        /// 付款方式是否不参与促销（PayWayFlag.NoSPromo）。
        /// </summary>
        public bool IsNoSPromo(string paymentID)
        {
            return Regent.Generic.GenericObject.ConvertToInt(Store.Scalar("select NoSPromo from PayWayFlag where ClassID=@p0", paymentID)) == 1;
        }
    }
}

namespace Dorvitec.LocalBusiness
{
    // 本地业务库的另一个名字；成员都在 Regent.LocalBusiness。
    public class ChannelOptions : Regent.LocalBusiness.ChannelOptions { }
    public partial class GenericBusiness : Regent.LocalBusiness.GenericBusiness { }
    public class SPromoEx11 : Regent.LocalBusiness.SPromoEx11 { }
}
