// 替身：业务模块 Web 服务代理中的门店盘点：盘点日期、库存校正日期、盘点与账面的差异汇总。都在替身库上执行 SQL。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 客户（门店机构）有盘点单的停盘日期，新的在前。
        /// </summary>
        public string[] GetShopStocktakeDateList(string customerID)
        {
            DataTable table = Store.Query("select distinct StocktakeDate from ShopStocktake where CustomerID=@p0 order by StocktakeDate desc", customerID);
            List<string> dates = new List<string>();
            foreach (DataRow row in table.Rows)
            {
                dates.Add(Convert.ToString(row[0]));
            }
            this.ReturnID = dates.Count;
            return dates.ToArray();
        }

        /// <summary>
        /// 客户最近一次库存校正的日期；从未校正时为 DateTime.MinValue。
        /// </summary>
        public DateTime GetCustomerHStockMaxDate(string customerID)
        {
            object date = Store.Scalar("select max(CorrectDate) from StockCorrection where CustomerID=@p0", customerID);
            this.ReturnID = 1;
            return date == null || date == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(date).Date;
        }

        /// <summary>
        /// 盘点与账面库存的差异：每个商品、颜色一行，列为账面数量、盘点数量、各尺码的差异 SizeQty1…（按商品的尺码组横排）
        /// 与差异合计。dsGoods 不为 null 时只比较其第一个表第一列的商品。
        /// </summary>
        public DataSet GetShopStocktakeSummary(string customerID, string stocktakeDate, DataSet dsGoods)
        {
            DataTable lines = StocktakeLines(customerID, stocktakeDate, dsGoods);
            if (lines == null)
            {
                this.ReturnID = -1;
                this.ReturnMessage = "客户[" + customerID + "]停盘日期[" + stocktakeDate + "]没有盘点单";
                return null;
            }
            int sizeCount = Convert.ToInt32(Store.Scalar("select ifnull(max(n), 0) from (select count(*) n from SizeClassSize group by SizeClass)"));
            DataTable result = new DataTable("StocktakeSummary");
            result.Columns.Add("商品编号", typeof(string));
            result.Columns.Add("商品名称", typeof(string));
            result.Columns.Add("颜色", typeof(string));
            result.Columns.Add("颜色名称", typeof(string));
            result.Columns.Add("SizeClass", typeof(string));
            result.Columns.Add("账面数量", typeof(decimal));
            result.Columns.Add("盘点数量", typeof(decimal));
            for (int i = 1; i <= sizeCount; i++)
            {
                result.Columns.Add("SizeQty" + i, typeof(decimal));
            }
            result.Columns.Add("差异", typeof(decimal));
            DataRow current = null;
            foreach (DataRow line in lines.Rows)
            {
                if (current == null || Convert.ToString(current["商品编号"]) != Convert.ToString(line["GoodsID"]) || Convert.ToString(current["颜色"]) != Convert.ToString(line["ColorID"]))
                {
                    current = result.NewRow();
                    current["商品编号"] = line["GoodsID"];
                    current["商品名称"] = line["GoodsName"];
                    current["颜色"] = line["ColorID"];
                    current["颜色名称"] = line["ColorName"];
                    current["SizeClass"] = line["SizeClass"];
                    current["账面数量"] = 0m;
                    current["盘点数量"] = 0m;
                    current["差异"] = 0m;
                    result.Rows.Add(current);
                }
                decimal book = Convert.ToDecimal(line["BookQty"]);
                decimal count = Convert.ToDecimal(line["CountQty"]);
                current["账面数量"] = (decimal)current["账面数量"] + book;
                current["盘点数量"] = (decimal)current["盘点数量"] + count;
                current["差异"] = (decimal)current["差异"] + count - book;
                if (line["SizeNo"] != DBNull.Value)
                {
                    string column = "SizeQty" + Convert.ToInt32(line["SizeNo"]);
                    current[column] = (current[column] == DBNull.Value ? 0m : (decimal)current[column]) + count - book;
                }
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(result);
            this.ReturnID = result.Rows.Count;
            this.ReturnMessage = "";
            return ds;
        }

        /// <summary>
        /// 盘点单与账面库存按商品、颜色、尺码对齐后的行（BookQty、CountQty、尺码组与尺码序号）；
        /// 盘点范围内账面有而未盘到的记为盘点 0。该日期没有盘点单时返回 null。
        /// </summary>
        internal static DataTable StocktakeLines(string customerID, string stocktakeDate, DataSet dsGoods)
        {
            if (Convert.ToInt32(Store.Scalar("select count(*) from ShopStocktake where CustomerID=@p0 and StocktakeDate=@p1", customerID, stocktakeDate)) == 0)
            {
                return null;
            }
            DataTable lines = Store.Query(
                "select k.GoodsID, g.GoodsName, k.ColorID, c.ColorName, k.SizeID, k.GoodsLong, gs.SizeClass, sc.SizeNo,"
                + " ifnull((select Quantity from CustomerStock s where s.CustomerID=@p0 and s.GoodsID=k.GoodsID and s.ColorID=k.ColorID and s.SizeID=k.SizeID and s.GoodsLong=k.GoodsLong), 0) as BookQty,"
                + " ifnull((select Quantity from ShopStocktake t where t.CustomerID=@p0 and t.StocktakeDate=@p1 and t.GoodsID=k.GoodsID and t.ColorID=k.ColorID and t.SizeID=k.SizeID and t.GoodsLong=k.GoodsLong), 0) as CountQty"
                + " from (select GoodsID, ColorID, SizeID, GoodsLong from ShopStocktake where CustomerID=@p0 and StocktakeDate=@p1"
                + " union select GoodsID, ColorID, SizeID, GoodsLong from CustomerStock where CustomerID=@p0) k"
                + " left join Goods g on g.GoodsID=k.GoodsID left join Color c on c.ColorID=k.ColorID"
                + " left join GoodsSizeClass gs on gs.GoodsID=k.GoodsID left join SizeClassSize sc on sc.SizeClass=gs.SizeClass and sc.SizeID=k.SizeID"
                + " order by k.GoodsID, k.ColorID, sc.SizeNo, k.GoodsLong", customerID, stocktakeDate);
            if (dsGoods != null && dsGoods.Tables.Count > 0)
            {
                List<string> goods = new List<string>();
                foreach (DataRow row in dsGoods.Tables[0].Rows)
                {
                    goods.Add(Convert.ToString(row[0]).Trim());
                }
                for (int i = lines.Rows.Count - 1; i >= 0; i--)
                {
                    if (!goods.Contains(Convert.ToString(lines.Rows[i]["GoodsID"])))
                    {
                        lines.Rows.RemoveAt(i);
                    }
                }
            }
            return lines;
        }
    }
}
