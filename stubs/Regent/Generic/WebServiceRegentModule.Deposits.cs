// 替身：业务模块 Web 服务中门店补货（待补汇总、补货明细），在替身库上执行。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 门店截至 endDate 的待补汇总（表 ShopReplenish）：每款一行，待发数量合计。
        /// </summary>
        public DataSet GetStoreToRepairSummaryData(string shopID, DateTime endDate)
        {
            DataSet result = new DataSet();
            result.Tables.Add(Store.Query("select r.GoodsID as StyleNo, g.GoodsName, null as BrandName, g.Unit as UnitDesc, g.UnitPrice as RetailPrice, g.UnitPrice as SalePrice,"
                + " null as SizeGroupName, null as GoodsSex, sum(r.WaitSendQty) as WaitSendQty"
                + " from ShopReplenish r left join Goods g on g.GoodsID=r.GoodsID where r.ShopID=@p0 and r.BillDate<=@p1 group by r.GoodsID order by r.GoodsID",
                shopID, endDate.ToString("yyyy-MM-dd")));
            this.ReturnID = result.Tables[0].Rows.Count;
            this.ReturnMessage = "";
            return result;
        }

        /// <summary>
        /// 门店从仓库 warehouseID 补货的明细：每张发货单、款、颜色一行，各尺码的建议数、待发数与订货数（初为 0）。
        /// 表 1 是尺码名称，表 2 是尺码数。regional 给出时只取其第一列中的门店；不显示零值时略去建议数为 0 的行。
        /// </summary>
        public DataSet GetStoreToRepairDetailData(string userID, string shopID, string warehouseID, DateTime startDate, DateTime endDate,
            DataSet regional, bool showSizeInfo, bool zeroDisplay)
        {
            DataTable sizes = Store.Query("select SizeID, SizeName from Size order by rowid");
            int sizeCount = sizes.Rows.Count;
            List<object> values = new List<object> { shopID, warehouseID, startDate.ToString("yyyy-MM-dd"), endDate.ToString("yyyy-MM-dd") };
            string shops = "r.ShopID=@p0";
            if (regional != null && regional.Tables.Count > 0 && regional.Tables[0].Rows.Count > 0)
            {
                shops = "r.ShopID in (";
                foreach (DataRow row in regional.Tables[0].Rows)
                {
                    shops += (values.Count > 4 ? ", " : "") + "@p" + values.Count;
                    values.Add(Convert.ToString(row[0]));
                }
                shops += ")";
            }
            DataTable lines = Store.Query("select r.SendBillNo, r.GoodsID, g.GoodsName, r.ColorID, c.ColorName, r.SizeID, r.SuggestQty, r.WaitSendQty, r.AssistantName"
                + " from ShopReplenish r left join Goods g on g.GoodsID=r.GoodsID left join Color c on c.ColorID=r.ColorID"
                + " where " + shops + " and r.WarehouseID=@p1 and r.BillDate between @p2 and @p3 order by r.SendBillNo, r.GoodsID, r.ColorID", values.ToArray());

            DataTable detail = new DataTable("Detail");
            detail.Columns.Add("SendBillNo", typeof(string));
            detail.Columns.Add("GoodsNo", typeof(string));
            detail.Columns.Add("GoodsName", typeof(string));
            detail.Columns.Add("ColorSizeNo", typeof(string));
            detail.Columns.Add("ColorName", typeof(string));
            detail.Columns.Add("AssistantName", typeof(string));
            foreach (string kind in new string[] { "SuggestSizeQty", "WaitSendSizeQty", "OrderSizeQty" })
            {
                for (int i = 1; i <= sizeCount; i++)
                {
                    detail.Columns.Add(kind + i, typeof(int));
                }
            }
            detail.Columns.Add("OrderQty", typeof(decimal));
            detail.Columns.Add("OrderSummaryQty", typeof(decimal));
            foreach (DataRow line in lines.Rows)
            {
                DataRow row = null;
                foreach (DataRow each in detail.Rows)
                {
                    if (Equals(each["SendBillNo"], line["SendBillNo"]) && Equals(each["GoodsNo"], line["GoodsID"]) && Equals(each["ColorSizeNo"], line["ColorID"]))
                    {
                        row = each;
                    }
                }
                if (row == null)
                {
                    row = detail.NewRow();
                    row["SendBillNo"] = line["SendBillNo"];
                    row["GoodsNo"] = line["GoodsID"];
                    row["GoodsName"] = line["GoodsName"];
                    row["ColorSizeNo"] = line["ColorID"];
                    row["ColorName"] = line["ColorName"];
                    row["AssistantName"] = line["AssistantName"];
                    for (int i = 1; i <= sizeCount; i++)
                    {
                        row["SuggestSizeQty" + i] = 0;
                        row["WaitSendSizeQty" + i] = 0;
                        row["OrderSizeQty" + i] = 0;
                    }
                    row["OrderQty"] = 0m;
                    row["OrderSummaryQty"] = 0m;
                    detail.Rows.Add(row);
                }
                for (int i = 0; i < sizeCount; i++)
                {
                    if (Equals(sizes.Rows[i]["SizeID"], line["SizeID"]))
                    {
                        row["SuggestSizeQty" + (i + 1)] = (int)row["SuggestSizeQty" + (i + 1)] + Convert.ToInt32(line["SuggestQty"]);
                        row["WaitSendSizeQty" + (i + 1)] = (int)row["WaitSendSizeQty" + (i + 1)] + Convert.ToInt32(line["WaitSendQty"]);
                    }
                }
                row["OrderSummaryQty"] = (decimal)row["OrderSummaryQty"] + Convert.ToDecimal(line["SuggestQty"]);
            }
            if (!zeroDisplay)
            {
                for (int i = detail.Rows.Count - 1; i >= 0; i--)
                {
                    if ((decimal)detail.Rows[i]["OrderSummaryQty"] == 0m)
                    {
                        detail.Rows.RemoveAt(i);
                    }
                }
            }
            detail.AcceptChanges();

            DataTable captions = new DataTable("SizeCaption");
            captions.Columns.Add("SizeName", typeof(string));
            foreach (DataRow size in sizes.Rows)
            {
                captions.Rows.Add(showSizeInfo ? Convert.ToString(size["SizeName"]) : Convert.ToString(size["SizeID"]));
            }
            DataTable count = new DataTable("SizeCount");
            count.Columns.Add("SizeCount", typeof(int));
            count.Rows.Add(sizeCount);

            DataSet result = new DataSet();
            result.Tables.Add(detail);
            result.Tables.Add(captions);
            result.Tables.Add(count);
            this.ReturnID = detail.Rows.Count;
            this.ReturnMessage = "";
            return result;
        }
    }
}
