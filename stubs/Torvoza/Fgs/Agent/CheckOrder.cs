// 替身：Fgs 代理的订金单（定单）与补货申请：查询、取消（冲销）、明细，补货单保存；收银保存的小票按补打所用的表名给出。都在替身库上执行。
using System;
using System.Data;
using System.Text.RegularExpressions;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// 订金单：表 CheckOrder（P）、明细 CheckOrderDetail、顾客 DepositCustomer（C）。
    /// </summary>
    public static class CheckOrder
    {
        private const string HeadSelect = "select P.ID, P.CheckSeriesID, P.ShopID, P.Date, P.TakeDate, P.CustomerID, C.CustomerName, P.VipCardID, P.SalesMan,"
            + " P.Amount, P.Deposit, P.Canceled, P.CancelRecord, P.SourceID, P.ModifyDate"
            + " from CheckOrder P left join DepositCustomer C on C.CustomerID=P.CustomerID";

        /// <summary>
        /// 列表的列：订金单列表只显示 ID 与 Column2…Column7（日期、预计提货日、顾客、营业员、金额、订金），
        /// 取消与冲销两个标志列随行读取。
        /// </summary>
        private const string ListSelect = "select P.ID, P.Date as Column2, P.TakeDate as Column3, C.CustomerName as Column4, P.SalesMan as Column5,"
            + " P.Amount as Column6, P.Deposit as Column7, P.Canceled, P.CancelRecord"
            + " from CheckOrder P left join DepositCustomer C on C.CustomerID=P.CustomerID";

        /// <summary>
        /// 按条件表查询订金单。条件表每行：字段、值、是否精确（1 为等于，0 为包含）；字段为空的行不算。
        /// </summary>
        public static DataSet Find(DataSet filter)
        {
            string where = "";
            System.Collections.Generic.List<object> values = new System.Collections.Generic.List<object>();
            foreach (DataRow row in filter.Tables[0].Rows)
            {
                string field = Convert.ToString(row[0]).Trim();
                if (field == "")
                {
                    continue;
                }
                if (!Regex.IsMatch(field, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)?$"))
                {
                    throw new ArgumentException("条件字段不合法: " + field);
                }
                if (field.IndexOf('.') < 0)
                {
                    field = "P." + field;
                }
                bool exact = Convert.ToInt32(row[2]) == 1;
                where += (where == "" ? " where " : " and ") + field + (exact ? " = @p" : " like @p") + values.Count;
                values.Add(exact ? row[1] : (object)("%" + Convert.ToString(row[1]) + "%"));
            }
            DataSet result = new DataSet();
            DataTable table = Store.Query(ListSelect + where + " order by P.Date desc, P.ID", values.ToArray());
            table.TableName = "CheckOrder";
            foreach (string flag in new string[] { "Canceled", "CancelRecord" })
            {
                // 标志列以布尔值交给界面。
                DataColumn column = table.Columns.Add(flag + "_", typeof(bool));
                foreach (DataRow row in table.Rows)
                {
                    row[column] = Convert.ToInt32(row[flag] == DBNull.Value ? 0 : row[flag]) == 1;
                }
                int ordinal = table.Columns[flag].Ordinal;
                table.Columns.Remove(flag);
                column.ColumnName = flag;
                column.SetOrdinal(ordinal);
            }
            table.AcceptChanges();
            result.Tables.Add(table);
            return result;
        }

        /// <summary>
        /// 取消一张订金单：原单标为已取消，并存一张冲销单（金额、数量取负，来源为原单）。
        /// </summary>
        public static void Cancel(string checkOrderID, string userID)
        {
            Store.InTransaction(cn =>
            {
                string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string reversalID = checkOrderID + "-C";
                Store.Command(cn, "update CheckOrder set Canceled=1, ModifyDate=@p1 where ID=@p0", new object[] { checkOrderID, now }).ExecuteNonQuery();
                Store.Command(cn, "insert into CheckOrder (ID, CheckSeriesID, ShopID, Date, TakeDate, ModifyDate, CustomerID, VipCardID, SalesMan, Amount, Deposit, Canceled, CancelRecord, SourceID, UserID)"
                    + " select @p1, CheckSeriesID, ShopID, @p2, TakeDate, @p2, CustomerID, VipCardID, SalesMan, -Amount, -Deposit, 0, 1, ID, @p3 from CheckOrder where ID=@p0",
                    new object[] { checkOrderID, reversalID, now.Substring(0, 10), userID }).ExecuteNonQuery();
                Store.Command(cn, "insert into CheckOrderDetail (CheckOrderID, SeriesID, GoodsID, ColorID, SizeID, Quantity, RetailPrice)"
                    + " select @p1, SeriesID, GoodsID, ColorID, SizeID, -Quantity, RetailPrice from CheckOrderDetail where CheckOrderID=@p0",
                    new object[] { checkOrderID, reversalID }).ExecuteNonQuery();
            });
        }

        /// <summary>
        /// 一张订金单：表 CheckOrder（单头）与 GoodsField（商品明细）。
        /// </summary>
        public static DataSet SelectByID(string checkOrderID)
        {
            DataSet result = new DataSet();
            DataTable head = Store.Query(HeadSelect + " where P.ID=@p0", checkOrderID);
            head.TableName = "CheckOrder";
            result.Tables.Add(head);
            DataTable goods = Store.Query("select D.GoodsID, G.GoodsName, D.SeriesID, ifnull(R.SeriesName, D.SeriesID) as SeriesName, D.ColorID, C.ColorName, D.SizeID, S.SizeName,"
                + " D.Quantity, D.RetailPrice, D.Quantity*D.RetailPrice as RetailValue"
                + " from CheckOrderDetail D left join Goods G on G.GoodsID=D.GoodsID left join CheckSeries R on R.SeriesID=D.SeriesID left join Color C on C.ColorID=D.ColorID left join Size S on S.SizeID=D.SizeID"
                + " where D.CheckOrderID=@p0 order by D.rowid", checkOrderID);
            goods.TableName = "GoodsField";
            result.Tables.Add(goods);
            return result;
        }

        /// <summary>
        /// 打印用数据：订金单（DepositOrder）为单头与按尺码横排的明细；其它类别为收银保存的小票。
        /// </summary>
        public static DataSet GetDataForSizeVertical(string checkID, FgsService.OrderType orderType)
        {
            return orderType == FgsService.OrderType.DepositOrder ? DepositForSizeVertical(checkID, orderType) : SalesCheckForSizeVertical(checkID);
        }

        /// <summary>
        /// 小票数据：Shop_SalesCheck 表头、Check_Order 明细（ProductID、ColorID、SizeID、Type 条码类型）、Check_Payment 付款。
        /// </summary>
        private static DataSet SalesCheckForSizeVertical(string checkID)
        {
            DataSet result = new DataSet();
            DataTable master = Store.Query("select c.CheckID, c.ShopID, s.ShopName, c.MachineID, c.CheckDate, c.OperDate, c.UserID, u.UserName, c.VipID, c.ManualID,"
                + " c.TotalCount, c.TotalAmount, c.DiscountAmount, c.PayAmount, c.ChangeAmount, '' as ReponseINFO"
                + " from ShopCheck c left join Shop s on s.ShopID=c.ShopID left join Users u on u.UserID=c.UserID where c.CheckID=@p0", checkID);
            master.TableName = "Shop_SalesCheck";
            DataTable order = Store.Query("select d.RowNo, d.GoodsID as ProductID, d.GoodsName as ProductName, d.ColorID, c.ColorName, d.SizeID, z.SizeName, '1' as Type,"
                + " d.Count as Quantity, d.RetailPrice, d.Price, d.Amount, d.SalesManID"
                + " from ShopCheckDetail d left join Color c on c.ColorID=d.ColorID left join Size z on z.SizeID=d.SizeID where d.CheckID=@p0 order by d.RowNo", checkID);
            order.TableName = "Check_Order";
            DataTable payment = Store.Query("select RowNo, PayWayID, PayWayName, Amount, CardNo from ShopCheckPayment where CheckID=@p0 order by RowNo", checkID);
            payment.TableName = "Check_Payment";
            result.Tables.Add(master);
            result.Tables.Add(order);
            result.Tables.Add(payment);
            return result;
        }

        /// <summary>
        /// 门店最近的 count 张小票，供选择补打。
        /// </summary>
        public static DataSet GetCheckOrderListForRePrint(string shopID, int count)
        {
            DataSet result = new DataSet();
            result.Tables.Add(Store.Query("select CheckID, ManualID, OperDate, UserID, TotalCount, TotalAmount from ShopCheck where ShopID=@p0 order by OperDate desc, CheckID desc limit @p1", shopID, count));
            return result;
        }

        /// <summary>
        /// 订金单的打印数据：单头与按尺码横排的明细（尺码列 s1…sN，N 为尺码数）。
        /// </summary>
        private static DataSet DepositForSizeVertical(string checkOrderID, FgsService.OrderType orderType)
        {
            DataSet source = SelectByID(checkOrderID);
            DataTable sizes = Store.Query("select SizeID from Size order by rowid");
            DataTable vertical = new DataTable("GoodsSize");
            vertical.Columns.Add("GoodsID", typeof(string));
            vertical.Columns.Add("GoodsName", typeof(string));
            vertical.Columns.Add("ColorName", typeof(string));
            for (int i = 1; i <= sizes.Rows.Count; i++)
            {
                vertical.Columns.Add("s" + i, typeof(int));
            }
            vertical.Columns.Add("Quantity", typeof(int));
            vertical.Columns.Add("RetailPrice", typeof(decimal));
            foreach (DataRow line in source.Tables["GoodsField"].Rows)
            {
                DataRow row = null;
                foreach (DataRow each in vertical.Rows)
                {
                    if (Equals(each["GoodsID"], line["GoodsID"]) && Equals(each["ColorName"], line["ColorName"]))
                    {
                        row = each;
                    }
                }
                if (row == null)
                {
                    row = vertical.NewRow();
                    row["GoodsID"] = line["GoodsID"];
                    row["GoodsName"] = line["GoodsName"];
                    row["ColorName"] = line["ColorName"];
                    row["Quantity"] = 0;
                    row["RetailPrice"] = line["RetailPrice"];
                    vertical.Rows.Add(row);
                }
                for (int i = 0; i < sizes.Rows.Count; i++)
                {
                    if (Equals(sizes.Rows[i]["SizeID"], line["SizeID"]))
                    {
                        string column = "s" + (i + 1);
                        row[column] = (row[column] == DBNull.Value ? 0 : (int)row[column]) + Convert.ToInt32(line["Quantity"]);
                    }
                }
                row["Quantity"] = (int)row["Quantity"] + Convert.ToInt32(line["Quantity"]);
            }
            DataSet result = new DataSet(orderType.ToString());
            result.Tables.Add(source.Tables["CheckOrder"].Copy());
            result.Tables.Add(vertical);
            return result;
        }
    }

    /// <summary>
    /// 门店向总仓的补货申请：表 BuOrder 与 BuOrderDetail。
    /// </summary>
    public static class Orders
    {
        /// <summary>
        /// 保存一张补货申请，返回单号（未给单号时按日期编号）。没有明细行的申请不保存。
        /// </summary>
        public static string SaveBuOrder(string warehouseID, string billNo, DateTime billDate, string userID, string comment, DataSet orders, bool isDraft, bool confirm)
        {
            DataTable lines = orders.Tables[0];
            if (lines.Rows.Count == 0)
            {
                throw new ArgumentException("补货申请没有明细");
            }
            string no = (billNo ?? "").Trim();
            if (no == "")
            {
                string prefix = "BU" + billDate.ToString("yyyyMMdd");
                object count = Store.Scalar("select count(*) from BuOrder where BillNo like @p0", prefix + "%");
                no = prefix + (Convert.ToInt32(count) + 1).ToString("000");
            }
            Store.InTransaction(cn =>
            {
                Store.Command(cn, "insert into BuOrder (BillNo, WarehouseID, BillDate, UserID, Comment, IsDraft, Confirmed, CreateTime) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                    new object[] { no, warehouseID, billDate.ToString("yyyy-MM-dd"), userID, comment, isDraft ? 1 : 0, confirm ? 1 : 0, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }).ExecuteNonQuery();
                int rowNo = 0;
                foreach (DataRow line in lines.Rows)
                {
                    rowNo++;
                    int sizeNo = 0;
                    foreach (DataColumn column in lines.Columns)
                    {
                        if (!column.ColumnName.StartsWith("OrderSize") || line[column] == DBNull.Value || Convert.ToInt32(line[column]) == 0)
                        {
                            continue;
                        }
                        sizeNo = int.Parse(column.ColumnName.Substring("OrderSize".Length));
                        Store.Command(cn, "insert into BuOrderDetail (BillNo, RowNo, RefuseBillNo, GoodsID, ColorSizeNo, SizeNo, Quantity, ExpectArriveDate) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                            new object[] { no, rowNo, line["RefuseBillNo"], line["GoodsNo"], line["ColorSizeNo"], sizeNo, Convert.ToInt32(line[column]),
                                line["ExpectArriveDate"] == DBNull.Value ? null : Convert.ToDateTime(line["ExpectArriveDate"]).ToString("yyyy-MM-dd") }).ExecuteNonQuery();
                    }
                }
            });
            return no;
        }
    }
}
