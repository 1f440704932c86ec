/*
 * Names the columns of the payment-method table, plus option names and codes used at the till, and
 * builds the table's remaining columns. Several constant classes name one column under different
 * names; for example, PaymentID, PaymentItemID and Id all resolve to "PayWayID". PayWayColumns.Add
 * runs in a fixed order. It first merges in the flag columns from the module service, keyed by
 * PayWayID. It then copies each row's flags, adds the columns that start empty, and finally
 * derives per-row values from PayWayID, PayWayName, FRelationName and FisChange.
 */
namespace Dorvitec.PosOne
{
    // 收银窗口付款方式表（Dictionary.GetDictPaywayDt 给出、PosCheck.FillPaymentData 绑定到表格）的列名与收银用到的代码。
    // 各部分在不同名字下读同一张表，这里把它们指向同一列。

    /// <summary>
    /// 付款方式表的列（按数据模型的名字）。
    /// </summary>
    public static class ModelColumnName
    {
        public static class SaleDetail
        {
            /// <summary>
            /// Holds the same string as PaymentColumns.PaymentItemID and ReceiveFieldName.Id.
            /// PosFormMain also adds a sale-detail column under this name, so changing the value
            /// renames that column as well.
            /// </summary>
            public const string PaymentID = "PayWayID";
            public const string PaymentName = "PayWayName";
            public const string PaymentNameEx = "PayWayNameEx";
            /// <summary>
            /// Has the same value as PaymentColumns.PaymentMoney and ReceiveFieldName.Money, so all
            /// three read and write one column.
            /// </summary>
            public const string PayValue = "Amount";
            public const string AccDiscount = "AccDiscount";
            public const string CashPayment = "FisCash";
            public const string CheckID = "CheckID";
            public const string RelationCustomerID = "RelationCustomerID";
            public const string RelationCustomerName = "RelationCustomerName";
        }

        public static class Payment
        {
            public const string IsDeposit = "IsDeposit";
            public const string IsIntegralPay = "IsIntegralPay";
            public const string IsPaymentVoucher = "IsPaymentVoucher";
        }

        public static class Customer
        {
            public const string CustomerID = "CustomerID";
        }

        public static class CustomStock
        {
            public const string CustomStockID = "CustomStockID";
            public const string ContractNo = "ContractNo";
        }

        public static class SaleExpress
        {
            public const string ExpressInfoID = "ExpressInfoID";
            public const string ExpressAmount = "ExpressAmount";
        }

        public static class Shop
        {
            public const string IsVirtualShop = "IsVirtualShop";
        }
    }

    /// <summary>
    /// 付款方式表的列（按付款行的名字）。
    /// </summary>
    public static class PaymentColumns
    {
        public const string Enable = "Enable";
        public const string EnableBringBack = "EnableBringBack";
        public const string MemeberPoint = "MemeberPoint";
        public const string PaymentItemID = "PayWayID";
        public const string PaymentItemName = "PayWayName";
        public const string PaymentMoney = "Amount";
    }

    /// <summary>
    /// 付款方式表的列（按收款的名字）：Money 收款，IncomeMoney 找零，PosNo2 付款方式编号，
    /// IsToken 可找零的付款方式收下找零时记的付款方式编号（不可找零的为空）。
    /// </summary>
    public static class ReceiveFieldName
    {
        public const string Id = "PayWayID";
        /// <summary>
        /// PayWayColumns.Add fills this column with the row's PayWayID.
        /// </summary>
        public const string PosNo2 = "POSNO_2";
        public const string Money = "Amount";
        public const string IncomeMoney = "ChangeAmount";
        /// <summary>
        /// PayWayColumns.Add sets this to the row's PayWayID when FisChange is true, and to ""
        /// otherwise.
        /// </summary>
        public const string IsToken = "ISTOKEN";
    }

    public static class Constants
    {
        /// <summary>
        /// 收款行：不可找零的付款方式。
        /// </summary>
        public const string ReceivePayFilter = "FisChange=0";
    }

    /// <summary>
    /// 销售明细的列。
    /// </summary>
    public static class SalesColumns
    {
        public const string DepositIntegral = "DepositIntegral";
        public const string SalesPromoExchangeProperty = "SalesPromoExchangeProperty";
    }

    /// <summary>
    /// 收银用到的选项名（Options 表）。
    /// </summary>
    public static class CodeOption
    {
        public const string CashDrawerType = "CashDrawerType";
        public const string DisableCashDrawer = "DisableCashDrawer";
        public const string IsHeadOffice = "IsHeadOffice";
        public const string IsOfficial = "IsOfficial";
        public const string ModifyByPlanC = "ModifyByPlanC";
        public const string NotModifyPayPriceByReturnBill = "NotModifyPayPriceByReturnBill";
        // 客显类型与钱箱类型的代码
        public const string BCEL = "2";
        public const string XIRE = "3";
        public const string SQI = "4";
    }

    public static class MessageTerm
    {
        /// <summary>
        /// The two values are strings, so callers compare them as text rather than as numbers or
        /// bools.
        /// </summary>
        public const string YES = "1";
        public const string NO = "0";
        public const string CASHLESSINTEGRALNORECONPUTEXCHANGE = "CashlessIntegralNoRecomputeExchange";
        public const string SALEDISCOUNTTYPEFIELD = "SaleDiscountType";
        public const string SALEDETAILALIAS = "SaleDetail";
    }

    public static class SALETYPE
    {
        public const string TOKENCOILUNAME = "TokenCoil";
    }

    public static class PaymentIDCode
    {
        /// <summary>
        /// 储值付款。
        /// </summary>
        public const string CZFK = "CZFK";
    }

    public static class PromoDef
    {
        /// <summary>
        /// 定金抵扣的付款方式。
        /// </summary>
        public const string PromoZK = "ZK";
        public const string ModuleIDPromoCard = "PromoCard";
    }

    public static class CouponCommonFunction
    {
        /// <summary>
        /// 优惠券商品的类别码（销售明细 ccode 列）。
        /// </summary>
        public const string PromoCouponStyle = "COUPON";
    }

    public static class TableNameConsts
    {
        public const string RetailPayment = "PayWayFlag";
    }

    public static class PosPay
    {
        public const string Alipay = "ALIPAY";
    }
}

namespace Dorvitec.PosOne
{
    using System;
    using System.Data;
    using Dorvitec.Generic;

    /// <summary>
    /// 付款方式表的其余各列：付款标志取自业务模块服务（按 PayWayID），金额、找零与收银各部分读的列为空值起步。
    /// </summary>
    public static class PayWayColumns
    {
        /// <summary>
        /// Extends a payment-method table in place. The table must already have a PayWayID column
        /// and must not yet have any of the columns added after the flag merge; otherwise
        /// DataColumnCollection.Add throws a DuplicateNameException. FRelationName and FisChange
        /// must exist by the final loop, either in dt or copied from the flag table.
        /// </summary>
        public static void Add(DataTable dt)
        {
            // The flag table is fetched once, and every row is matched against this single copy.
            DataTable flags = new WebServiceDorvitecModule().GetPayWayFlags();
            foreach (DataColumn column in flags.Columns)
            {
                // Flag columns that dt already has are kept with their own type. New ones get a
                // mapped type: "sorter" and "RegisterGUID" become int, any other long column
                // becomes bool, and all remaining columns keep the service's type.
                if (!dt.Columns.Contains(column.ColumnName))
                    dt.Columns.Add(column.ColumnName, column.ColumnName == "sorter" || column.ColumnName == "RegisterGUID" ? typeof(int) : column.DataType == typeof(long) ? typeof(bool) : column.DataType);
            }
            foreach (DataRow row in dt.Rows)
            {
                // Single quotes in the id are doubled so the id stays one literal inside the
                // filter. For example, an id of A'1 becomes the filter PayWayID='A''1'.
                DataRow[] found = flags.Select("PayWayID='" + Convert.ToString(row["PayWayID"]).Replace("'", "''") + "'");
                // A row with no flag entry keeps DBNull in every flag column.
                if (found.Length == 0) continue;
                foreach (DataColumn column in flags.Columns)
                {
                    // PayWayID is the join key and is never overwritten, and null flags are
                    // skipped so the row keeps DBNull. When the target column is bool, the value
                    // goes through Convert.ToInt64 first: 0 becomes false, and 1 or 2 become true.
                    // Only the first matching flag row is used.
                    if (column.ColumnName != "PayWayID" && found[0][column] != DBNull.Value)
                        row[column.ColumnName] = dt.Columns[column.ColumnName].DataType == typeof(bool) ? (object)(Convert.ToInt64(found[0][column]) != 0) : found[0][column];
                }
            }
            // Change starts as DBNull on every row; nothing in Add fills it.
            dt.Columns.Add(ReceiveFieldName.IncomeMoney, typeof(decimal));
            // These bool columns start as DBNull. Of them, only Enable is set below.
            foreach (string name in new[] { PaymentColumns.Enable, PaymentColumns.EnableBringBack, PaymentColumns.MemeberPoint, ModelColumnName.Payment.IsDeposit,
                ModelColumnName.Payment.IsIntegralPay, ModelColumnName.Payment.IsPaymentVoucher, "isreturn", "isbackprice", "isgift", "isagain" })
                dt.Columns.Add(name, typeof(bool));
            // These string columns start empty. PaymentNameEx is the only one filled below, with a
            // copy of PayWayName.
            foreach (string name in new[] { ModelColumnName.SaleDetail.PaymentNameEx, ModelColumnName.SaleDetail.CheckID, ModelColumnName.CustomStock.CustomStockID,
                ModelColumnName.Customer.CustomerID, ModelColumnName.CustomStock.ContractNo, ModelColumnName.SaleExpress.ExpressInfoID,
                ModelColumnName.SaleDetail.RelationCustomerID, ModelColumnName.SaleDetail.RelationCustomerName, "relateout", "Barcode" })
                dt.Columns.Add(name, typeof(string));
            foreach (string name in new[] { ModelColumnName.SaleDetail.AccDiscount, ModelColumnName.SaleExpress.ExpressAmount, "backintegral", "notpromoexorpromo" })
                dt.Columns.Add(name, typeof(decimal));
            // PosNo2 and IsToken are filled per row in the final loop.
            dt.Columns.Add(ReceiveFieldName.PosNo2, typeof(string));
            dt.Columns.Add(ReceiveFieldName.IsToken, typeof(string));
            dt.Columns.Add("PaymentID", typeof(string));
            dt.Columns.Add("PaymentTime", typeof(DateTime));
            // ModeName and PaymentItemID are expression columns. They are read-only and always
            // follow PayWayName and PayWayID, so a later rename or re-id of a row shows up in them
            // too.
            dt.Columns.Add("ModeName", typeof(string), "PayWayName");
            dt.Columns.Add("PaymentItemID", typeof(string), "PayWayID");
            // This loop runs after all columns exist, because it writes to Enable, PaymentNameEx,
            // POSNO_2, PaymentID and ISTOKEN.
            foreach (DataRow row in dt.Rows)
            {
                // 会员卡一类（有关联名称的）付款方式在付款时打开它的付款窗口。
                row[PaymentColumns.Enable] = Convert.ToString(row["FRelationName"]) != "";
                row[ModelColumnName.SaleDetail.PaymentNameEx] = row["PayWayName"];
                row[ReceiveFieldName.PosNo2] = row["PayWayID"];
                row["PaymentID"] = row["PayWayID"];
                // The "is bool" test makes a DBNull FisChange, or one of any other type, count as
                // not giving change. For example, PayWayID "03" with FisChange true gives ISTOKEN
                // "03"; with FisChange false or null it gives "".
                row[ReceiveFieldName.IsToken] = row["FisChange"] is bool && (bool)row["FisChange"] ? row["PayWayID"] : "";
            }
        }
    }
}
