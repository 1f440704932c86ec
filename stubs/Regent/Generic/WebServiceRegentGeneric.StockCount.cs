// 替身：总部通用 Web 服务代理中盘点用到的方法（尺码组、模块、POS 日结、未记账单据）。都在替身库上执行 SQL。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;
using Dorvitec.Generic.WsDorvitecGeneric;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 各尺码组的横排尺码（按 SizeNo 顺序）。
        /// </summary>
        public GoodsSizeClass[] GetGoodsSizeClassHorzList()
        {
            DataTable table = Store.Query("select SizeClass, SizeID from SizeClassSize order by SizeClass, SizeNo");
            List<GoodsSizeClass> list = new List<GoodsSizeClass>();
            List<string> sizes = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                string sizeClass = Convert.ToString(table.Rows[i]["SizeClass"]);
                sizes.Add(Convert.ToString(table.Rows[i]["SizeID"]));
                if (i == table.Rows.Count - 1 || Convert.ToString(table.Rows[i + 1]["SizeClass"]) != sizeClass)
                {
                    GoodsSizeClass item = new GoodsSizeClass();
                    item.SizeClass = sizeClass;
                    item.SizeHorz = sizes.ToArray();
                    list.Add(item);
                    sizes.Clear();
                }
            }
            this.ReturnID = list.Count;
            return list.ToArray();
        }

        /// <summary>
        /// 尺码组中最多的尺码个数。
        /// </summary>
        public int GetMaxSizeCount()
        {
            return Convert.ToInt32(Store.Scalar("select ifnull(max(n), 0) from (select count(*) n from SizeClassSize group by SizeClass)"));
        }

        /// <summary>
        /// 模块是否存在。
        /// </summary>
        public bool IsExistsModule(string moduleID)
        {
            return Convert.ToInt32(Store.Scalar("select count(*) from Module where ModuleID=@p0", moduleID)) > 0;
        }

        /// <summary>
        /// 该客户所在门店的 POS 是否已日结（同步）到该日期。
        /// </summary>
        public bool IsPosBalance(string customerID, DateTime date)
        {
            return Convert.ToInt32(Store.Scalar("select count(*) from PosBalance b join Customer c on c.ShopID=b.ShopID where c.CustomerID=@p0 and b.BalanceDate>=@p1", customerID, date.ToString("yyyy-MM-dd"))) > 0;
        }

        /// <summary>
        /// 该客户到该日期为止未记账的单据：列有盘点所查的（bill_type_name, bill_no, bill_date, BILL_TYPE），
        /// 也有日结所查的（ShopID 为客户所属的门店，门店自己时即客户本身；BillNo, BillType, CustomerID, BillDate）。
        /// </summary>
        public DataSet GetUnPostedBillByCustomer(string customerID, DateTime date)
        {
            DataTable table = Store.Query("select BillTypeName as bill_type_name, BillNo as bill_no, BillDate as bill_date, BillType as BILL_TYPE,"
                + " ifnull((select ShopID from Customer where Customer.CustomerID=Bill.CustomerID), CustomerID) as ShopID, BillNo, BillType, CustomerID, BillDate"
                + " from Bill where CustomerID=@p0 and BillDate<=@p1 and Posted=0 order by BillDate, BillNo", customerID, date.ToString("yyyy-MM-dd"));
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            this.ReturnID = table.Rows.Count;
            return ds;
        }
    }
}
