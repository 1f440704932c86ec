// 替身：总部后场盘点（退仓申请）单据服务（Fgs 代理）。
// 单据存在替身库：主表 ScBackstoreApply、货品明细 ScBackstoreApplyGoods、色码明细 ScBackstoreApplySize（每个颜色/长度/尺码一行）；
// 读出时色码明细按尺码序号展开成 SizeValue#1…SizeValue#n 列，保存时再拆回。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;
using Torvoza.Eip;

namespace Torvoza.Fgs.Agent
{
    public class ScBackstoreApply
    {
        public const string dtMainName = "ScBackstoreApply";
        public const string dtMainDetailName = "ScBackstoreApplyGoods";
        public const string dtSizeDetailName = "ScBackstoreApplySize";
        public const string TablePrimaryColumn = "BillID";
        public const string BillTypeCode = "SBA";
        /// <summary>
        /// 货品明细行的编号字段：色码明细以它连到货品行。
        /// </summary>
        public const string Item_No = "DetailId";

        public static class SchemaKey
        {
            public const string BillID = "BillID";
            public const string ShopID = "ShopID";
            public const string ShopName = "ShopName";
            public const string OperateDate = "OperateDate";
            public const string make_Qty = "make_Qty";
            public const string CreateDate = "CreateDate";
            public const string ScCheckName = "ScCheckName";
            public const string DiffQty = "DiffQty";
            public const string CheckCode = "CheckCode";
            public const string customer = "customer";
            public const string salesman = "salesman";
            public const string place = "place";
            public const string Check_Qty = "Check_Qty";
            public const string Remark = "Remark";
            public const string Posted = "Posted";
            public const string Reviewed = "Reviewed";
            public const string UserID = "UserID";
            public const string ReviewedOperatorID = "ReviewedOperatorID";
            public const string Item_No = "Item_No";
            public const string ItemName = "ItemName";
            public const string Make_Qty = "Make_Qty";
            public const string ItemPrice = "ItemPrice";
            public const string StatusCode = "StatusCode";
            public const string diff_sl_count = "diff_sl_count";
            public const string Color = "ColorId";
        }

        private const string MainColumns = "BillID, ShopID, ShopName, OperateDate, make_Qty, CreateDate, ScCheckName, DiffQty, CheckCode, customer, salesman, place, Check_Qty, Remark, Posted, Reviewed, UserID, ReviewedOperatorID";
        private const string GoodsColumns = "BillID, DetailId, Item_No, ItemName, Make_Qty, ItemPrice, StatusCode, Remark";

        /// <summary>
        /// 一张单据的三张表；单号为空或不存在时三表为空（列齐全）。
        /// </summary>
        public static DataSet SelectByID(string billID)
        {
            billID = billID ?? "";
            DataSet ds = new DataSet();
            DataTable main = Store.Query("select " + MainColumns + " from ScBackstoreApply where BillID=@p0", billID);
            main.TableName = dtMainName;
            DataTable goods = Store.Query("select " + GoodsColumns + " from ScBackstoreApplyGoods where BillID=@p0 order by cast(DetailId as integer)", billID);
            goods.TableName = dtMainDetailName;
            ds.Tables.Add(main);
            ds.Tables.Add(goods);
            ds.Tables.Add(SizeTable(billID));
            return ds;
        }

        /// <summary>
        /// 色码明细：每个货品行、颜色、长度一行，尺码数量按尺码序号放在 SizeValue#n 列，total 为合计。
        /// </summary>
        private static DataTable SizeTable(string billID)
        {
            DataTable size = new DataTable(dtSizeDetailName);
            size.Columns.Add("BillID", typeof(string));
            size.Columns.Add(Item_No, typeof(string));
            size.Columns.Add("TotalCount", typeof(int));
            size.Columns.Add("ColorId", typeof(string));
            size.Columns.Add("ColorName", typeof(string));
            size.Columns.Add("SizeId", typeof(string));
            BusinessCommon.BillDetailTableAppendQtyColumn(size, CacheManager.MaxSizeCount);
            DataTable stored = Store.Query("select s.DetailId, s.ColorId, c.ColorName, s.SizeId, s.SizeNo, s.Qty from ScBackstoreApplySize s"
                + " left join Color c on c.ColorID=s.ColorId where s.BillID=@p0 order by cast(s.DetailId as integer), s.ColorId, s.SizeId, s.SizeNo", billID);
            foreach (DataRow r in stored.Rows)
            {
                DataRow row = null;
                foreach (DataRow existing in size.Rows)
                {
                    if (Equals(existing[Item_No], Convert.ToString(r["DetailId"])) && Equals(existing["ColorId"], Convert.ToString(r["ColorId"]))
                        && Equals(existing["SizeId"], Convert.ToString(r["SizeId"])))
                    {
                        row = existing;
                    }
                }
                if (row == null)
                {
                    row = size.NewRow();
                    row["BillID"] = billID;
                    row[Item_No] = Convert.ToString(r["DetailId"]);
                    row["TotalCount"] = size.Rows.Count + 1;
                    row["ColorId"] = Convert.ToString(r["ColorId"]);
                    row["ColorName"] = Convert.ToString(r["ColorName"]);
                    row["SizeId"] = Convert.ToString(r["SizeId"]);
                    foreach (DataColumn column in size.Columns)
                    {
                        if (column.ColumnName.StartsWith("SizeValue#") || column.ColumnName == "total")
                        {
                            row[column] = 0;
                        }
                    }
                    size.Rows.Add(row);
                }
                string qtyColumn = "SizeValue#" + Convert.ToInt32(r["SizeNo"]);
                if (size.Columns.Contains(qtyColumn))
                {
                    row[qtyColumn] = Convert.ToInt32(r["Qty"]);
                    row["total"] = Convert.ToInt32(row["total"]) + Convert.ToInt32(r["Qty"]);
                }
            }
            return size;
        }

        /// <summary>
        /// 保存一张单据（主表第一行、货品明细、色码明细）。isUpdate 为假时是新单：若给的单号已被用，另取新号。返回单号。
        /// </summary>
        public static string Save(DataSet data, bool isUpdate, string billID, string userID)
        {
            DataRow main = data.Tables[dtMainName].Rows[0];
            string id = billID;
            if (!isUpdate && (string.IsNullOrEmpty(id) || Convert.ToInt32(Store.Scalar("select count(*) from ScBackstoreApply where BillID=@p0", id)) > 0))
            {
                id = Generic.GetNewBillNo(BillTypeCode, dtMainName, TablePrimaryColumn, Convert.ToString(main[SchemaKey.ShopID]));
            }
            Store.InTransaction(cn =>
            {
                foreach (string table in new string[] { "ScBackstoreApplySize", "ScBackstoreApplyGoods", "ScBackstoreApply" })
                {
                    Store.Command(cn, "delete from " + table + " where BillID=@p0", new object[] { id }).ExecuteNonQuery();
                }
                decimal total = 0m;
                foreach (DataRow goods in Live(data.Tables[dtMainDetailName]))
                {
                    total += ToDecimal(goods[SchemaKey.Make_Qty]);
                    Store.Command(cn, "insert into ScBackstoreApplyGoods (" + GoodsColumns + ") values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7)",
                        new object[] { id, goods[Item_No], goods[SchemaKey.Item_No], goods[SchemaKey.ItemName], ToDecimal(goods[SchemaKey.Make_Qty]),
                            ToDecimal(goods[SchemaKey.ItemPrice]), Value(goods, SchemaKey.StatusCode, 0), Value(goods, SchemaKey.Remark, "") }).ExecuteNonQuery();
                }
                foreach (DataRow size in Live(data.Tables[dtSizeDetailName]))
                {
                    foreach (DataColumn column in size.Table.Columns)
                    {
                        if (!column.ColumnName.StartsWith("SizeValue#") || ToDecimal(size[column]) == 0m)
                        {
                            continue;
                        }
                        Store.Command(cn, "insert into ScBackstoreApplySize (BillID, DetailId, ColorId, SizeId, SizeNo, Qty) values (@p0,@p1,@p2,@p3,@p4,@p5)",
                            new object[] { id, size[Item_No], Convert.ToString(size["ColorId"]), Convert.ToString(size["SizeId"]),
                                int.Parse(column.ColumnName.Substring("SizeValue#".Length)), ToDecimal(size[column]) }).ExecuteNonQuery();
                    }
                }
                List<object> values = new List<object>();
                foreach (string column in MainColumns.Split(','))
                {
                    string name = column.Trim();
                    object value = main.Table.Columns.Contains(name) ? main[name] : DBNull.Value;
                    if (name == SchemaKey.BillID) value = id;
                    if (name == SchemaKey.make_Qty) value = total;
                    if (name == SchemaKey.UserID && (value == DBNull.Value || Convert.ToString(value) == "")) value = userID;
                    values.Add(value);
                }
                Store.Command(cn, "insert into ScBackstoreApply (" + MainColumns + ") values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17)",
                    values.ToArray()).ExecuteNonQuery();
            });
            return id;
        }

        private static IEnumerable<DataRow> Live(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    yield return row;
                }
            }
        }

        private static object Value(DataRow row, string column, object otherwise)
        {
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? row[column] : otherwise;
        }

        private static decimal ToDecimal(object value)
        {
            decimal d;
            return value == null || value == DBNull.Value || !decimal.TryParse(Convert.ToString(value), out d) ? 0m : d;
        }

        public static void DeleteByID(string billID, string userID)
        {
            Store.InTransaction(cn =>
            {
                foreach (string table in new string[] { "ScBackstoreApplySize", "ScBackstoreApplyGoods", "ScBackstoreApply" })
                {
                    Store.Command(cn, "delete from " + table + " where BillID=@p0", new object[] { billID }).ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// 执行（过账）：单据标为已执行。
        /// </summary>
        public static void Post(string billID, string userID)
        {
            Store.Execute("update ScBackstoreApply set Posted=1 where BillID=@p0", billID);
        }

        /// <summary>
        /// 打印用的数据：与 SelectByID 相同的三张表。
        /// </summary>
        public static DataSet GetPrintDataByID(string billID)
        {
            return SelectByID(billID);
        }

        /// <summary>
        /// 按过滤器（ScBackstoreApplyFilter）的条件查单据列表。替身库没有的字段（送货单号、收货人等）不参与。
        /// </summary>
        public static DataTable Find(DataSet filter)
        {
            FilterSql where = new FilterSql(filter, new Dictionary<string, string>
            {
                { "operateid", "UserID = {0}" },
                { "createid", "UserID = {0}" },
                { "InvoiceNO", "BillID like {0}" },
                { "ShopID", "ShopID = {0}" },
                { "beginorderdate", "date(OperateDate) >= date({0})" },
                { "endorderdate", "date(OperateDate) <= date({0})" },
                { "beginsenddate", "date(CreateDate) >= date({0})" },
                { "endsenddate", "date(CreateDate) <= date({0})" },
                { "invoicestatus", "(case when Reviewed then 'Approve' else '' end = {0} or case when Posted then 'Receive' else '' end = {0})" },
                { "customerid", "customer = {0}" },
                { "remark", "Remark like {0}" },
            });
            DataTable list = Store.Query("select Posted, BillID, OperateDate, ShopID, ShopName, Remark from ScBackstoreApply" + where.Where + " order by BillID", where.Values.ToArray());
            list.TableName = dtMainName;
            return list;
        }
    }
}
