// 替身：总部营销活动服务（Fgs 代理）。活动主表 MarketActivity 与货品明细 MarketActivityDetail 存在替身库中。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static class MarketActivity
    {
        private const string MainColumns = "ActivityID, ActivityName, ActivityDescription, BeginDate, EndDate, MaxPrice, CustomerID, EmployeeID";

        /// <summary>
        /// 一个活动：表 MarketActivity（主）与 MarketActivityDetail（货品）；编号为空或不存在时两表为空。
        /// </summary>
        public static DataSet SelectByID(string activityID)
        {
            DataSet ds = new DataSet();
            DataTable main = Store.Query("select " + MainColumns + " from MarketActivity where ActivityID=@p0", activityID ?? "");
            main.TableName = "MarketActivity";
            DataTable detail = Store.Query("select ActivityID, ProductID, ProductStatus from MarketActivityDetail where ActivityID=@p0 order by rowid", activityID ?? "");
            detail.TableName = "MarketActivityDetail";
            ds.Tables.Add(main);
            ds.Tables.Add(detail);
            return ds;
        }

        /// <summary>
        /// 保存主表第一行与全部明细。isExisting 为真时沿用 activityID，否则给出新编号。返回编号。
        /// </summary>
        public static string Save(DataSet data, bool isExisting, string activityID, string userID)
        {
            string id = activityID;
            if (!isExisting)
            {
                object max = Store.Scalar("select max(cast(substr(ActivityID, 3) as integer)) from MarketActivity where ActivityID like 'MA%'");
                id = "MA" + ((max == null || max == DBNull.Value ? 0 : Convert.ToInt32(max)) + 1).ToString("0000");
            }
            DataRow row = data.Tables["MarketActivity"].Rows[0];
            Store.InTransaction(cn =>
            {
                Store.Command(cn, "delete from MarketActivity where ActivityID=@p0", new object[] { id }).ExecuteNonQuery();
                Store.Command(cn, "delete from MarketActivityDetail where ActivityID=@p0", new object[] { id }).ExecuteNonQuery();
                Store.Command(cn, "insert into MarketActivity (" + MainColumns + ") values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7)",
                    new object[] { id, row["ActivityName"], row["ActivityDescription"], row["BeginDate"], row["EndDate"], row["MaxPrice"], row["CustomerID"], userID }).ExecuteNonQuery();
                foreach (DataRow detail in data.Tables["MarketActivityDetail"].Rows)
                {
                    if (detail.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    Store.Command(cn, "insert into MarketActivityDetail (ActivityID, ProductID, ProductStatus) values (@p0,@p1,@p2)",
                        new object[] { id, detail["ProductID"], detail["ProductStatus"] }).ExecuteNonQuery();
                }
            });
            return id;
        }

        public static void DeleteByID(string activityID, string userID)
        {
            Store.InTransaction(cn =>
            {
                Store.Command(cn, "delete from MarketActivityDetail where ActivityID=@p0", new object[] { activityID }).ExecuteNonQuery();
                Store.Command(cn, "delete from MarketActivity where ActivityID=@p0", new object[] { activityID }).ExecuteNonQuery();
            });
        }

        /// <summary>
        /// 按过滤条件（编号、名称、日期起止、客户）查活动列表。
        /// </summary>
        public static DataSet Find(DataSet filter)
        {
            FilterSql where = new FilterSql(filter, new Dictionary<string, string>
            {
                { "ActivityID", "ActivityID like {0}" },
                { "ActivityName", "ActivityName like {0}" },
                { "BeginDate", "date(EndDate) >= date({0})" },
                { "EndDate", "date(BeginDate) <= date({0})" },
                { "CustomerID", "CustomerID = {0}" },
            });
            DataSet ds = new DataSet();
            ds.Tables.Add(Store.Query("select ActivityID, ActivityName, BeginDate, EndDate, MaxPrice, CustomerID from MarketActivity" + where.Where + " order by ActivityID", where.Values.ToArray()));
            return ds;
        }
    }
}
