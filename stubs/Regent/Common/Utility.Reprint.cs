// 替身：框架的通用工具类中补打小票用到的：本地库的小票数据、打印前合并明细与付款、会员卡号的显示。
using System;
using System.Data;
using StandIn;

namespace Regent.Common
{
    public partial class Utility
    {
        /// <summary>
        /// 本地库中一张小票（小票号或手工单号）的打印数据。两个补打窗口各按自己的表名读：
        /// ShopSalesMaster/ShopSalesDetail/ShopSalesPayment 与 Shop_SalesCheck/Check_Order/Check_Payment。
        /// </summary>
        public static DataSet GetDataSourceFromLocal(string checkID)
        {
            string key = Convert.ToString(Store.Scalar("select CheckID from ShopCheck where CheckID=@p0 or (ManualID=@p0 and ManualID<>'') limit 1", checkID));
            if (key == "") return null;
            DataSet result = new Regent.Generic.WebServiceRegentModule().GetShopSalesForSizeVertical2(key, "", Regent.Generic.WsRegentModule.OrderType.PreOrder);
            foreach (DataTable table in Torvoza.Fgs.Agent.CheckOrder.GetDataForSizeVertical(key, Torvoza.Fgs.Agent.FgsService.OrderType.SalesCheck).Tables)
            {
                result.Tables.Add(table.Copy());
            }
            return result;
        }

        /// <summary>
        /// 合并销售明细与付款，方便打印：ShopSalesDetail 后接 ShopSalesPayment 的各行。
        /// </summary>
        public static DataSet MergePringData(DataSet data)
        {
            return MergePringData(data, "ShopSalesDetail", "ShopSalesPayment");
        }

        /// <summary>
        /// 合并销售明细与付款，方便打印：返回数据集的副本，明细表后接付款表的各行（付款的列加到明细表上）。
        /// </summary>
        public static DataSet MergePringData(DataSet data, string detailTable, string paymentTable)
        {
            DataSet result = data.Copy();
            DataTable detail = result.Tables[detailTable];
            DataTable payment = result.Tables[paymentTable];
            if (detail == null || payment == null) return result;
            foreach (DataColumn column in payment.Columns)
            {
                if (!detail.Columns.Contains(column.ColumnName)) detail.Columns.Add(column.ColumnName, column.DataType);
            }
            foreach (DataRow row in payment.Rows)
            {
                DataRow line = detail.NewRow();
                foreach (DataColumn column in payment.Columns)
                {
                    line[column.ColumnName] = row[column];
                }
                detail.Rows.Add(line);
            }
            return result;
        }

        /// <summary>
        /// 小票上的会员卡号：选项 ShowVipCardNo 为 1 时原样，否则中间各位以 * 代替（只留前三后四位）。
        /// </summary>
        public static string FormatVip(string vipID)
        {
            if (string.IsNullOrEmpty(vipID) || new Regent.Generic.WebServiceRegentGeneric().GetOptions("ShowVipCardNo") == "1" || vipID.Length <= 7) return vipID;
            return vipID.Substring(0, 3) + new string('*', vipID.Length - 7) + vipID.Substring(vipID.Length - 4);
        }
    }
}
