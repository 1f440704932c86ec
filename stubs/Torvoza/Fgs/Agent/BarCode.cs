// 替身：Fgs 服务代理的批量取条码：按条件表每行的商品、颜色、尺码在替身库 Barcode 表中找条码。
using System;
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static class BarCode
    {
        /// <summary>
        /// 条件表（第一张表）每行一行结果：条件各列、QualityFlag（条件有 QualityGoodsFlag 时）与找到的 BarCode。
        /// 商品列为 UnitId 或 ProductID，颜色 ColorId/ColorID，尺码 SizeId/SizeID（列名不分大小写）。
        /// </summary>
        public static DataSet GetBarcodeByBatch(DataSet conditions)
        {
            DataTable condition = conditions.Tables[0];
            DataTable result = condition.Clone();
            if (condition.Columns.Contains("QualityGoodsFlag") && !result.Columns.Contains("QualityFlag")) result.Columns.Add("QualityFlag", typeof(string));
            if (!result.Columns.Contains("BarCode")) result.Columns.Add("BarCode", typeof(string));
            string goodsColumn = condition.Columns.Contains("UnitId") ? "UnitId" : "ProductID";
            foreach (DataRow row in condition.Rows)
            {
                DataRow found = result.NewRow();
                foreach (DataColumn column in condition.Columns) found[column.ColumnName] = row[column];
                if (result.Columns.Contains("QualityFlag") && condition.Columns.Contains("QualityGoodsFlag")) found["QualityFlag"] = row["QualityGoodsFlag"];
                found["BarCode"] = Convert.ToString(Store.Scalar("select Barcode from Barcode where GoodsID=@p0 and ColorID=@p1 and SizeID=@p2 order by Barcode limit 1",
                    Convert.ToString(row[goodsColumn]).Trim(), Convert.ToString(row["ColorID"]).Trim(), Convert.ToString(row["SizeID"]).Trim()));
                result.Rows.Add(found);
            }
            DataSet set = new DataSet();
            set.Tables.Add(result);
            return set;
        }
    }
}
