// 替身：业务模块 Web 服务中商场部分的方法：模特（EMULANT）与商品电商说明（USER_Explain），在替身库上读写；色码录入检查的客户库存（CustomerStock）。
using System;
using System.Data;
using System.Text.RegularExpressions;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        private const string EmulantColumns = "IID, NAME, CHI, WZ, DAT, IMEM, X, Y, MCX, MCY, SHOP";
        private const string ExplainColumns = "Explain_id, Explain_name, Explain_content, company_id, company_name, marketplaceId, VALID";

        private DataSet Answer(DataTable table)
        {
            this.ReturnID = 0;
            this.ReturnMessage = "";
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>
        /// 下一个编号：前缀加四位顺序号（取表中该前缀的最大号加一）。
        /// </summary>
        private static string NextID(string table, string column, string prefix)
        {
            object max = Store.Scalar("select max(cast(substr(" + column + ", @p0) as integer)) from " + table + " where " + column + " like @p1",
                prefix.Length + 1, prefix + "%");
            int next = (max == null || max == DBNull.Value ? 0 : Convert.ToInt32(max)) + 1;
            return prefix + next.ToString("0000");
        }

        #region 模特

        /// <summary>
        /// 按编号取一个模特；编号为空或不存在时给出空表（列齐全）。
        /// </summary>
        public DataSet EmulantSelectByID(string iid)
        {
            return this.Answer(Store.Query("select " + EmulantColumns + " from EMULANT where IID=@p0", iid ?? ""));
        }

        /// <summary>
        /// 保存表中第一行。isExisting 为真时按 iid 修改该模特，否则新增并给出新编号。返回编号。
        /// </summary>
        public string EmulantSave(DataSet data, bool isExisting, string iid, string userID)
        {
            DataRow row = data.Tables[0].Rows[0];
            string id = isExisting ? iid : NextID("EMULANT", "IID", "EM");
            Store.InTransaction(cn =>
            {
                Store.Command(cn, "delete from EMULANT where IID=@p0", new object[] { id }).ExecuteNonQuery();
                Store.Command(cn, "insert into EMULANT (" + EmulantColumns + ", EmployeeID) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11)",
                    new object[] { id, row["NAME"], row["CHI"], row["WZ"], row["DAT"], row["IMEM"], row["X"], row["Y"], row["MCX"], row["MCY"], row["SHOP"], userID }).ExecuteNonQuery();
            });
            this.ReturnID = 0;
            this.ReturnMessage = "";
            return id;
        }

        public void EmulantDeleteByID(string iid, string userID)
        {
            Store.Execute("delete from EMULANT where IID=@p0", iid);
        }

        /// <summary>
        /// 按过滤条件查模特列表：SPC_ID_START、SPC_ID_END 为编号的起止（空则不限）。
        /// SIN_NATION 是一段表达式文字（设计器默认 selltype === "BK"），替身库没有对应的列，不参与查询。
        /// </summary>
        public DataSet EmulantFind(DataSet filter)
        {
            string start = "", end = "";
            if (filter != null && filter.Tables.Count > 0 && filter.Tables[0].Rows.Count > 0)
            {
                DataRow row = filter.Tables[0].Rows[0];
                start = Convert.ToString(row["SPC_ID_START"]).Trim();
                end = Convert.ToString(row["SPC_ID_END"]).Trim();
            }
            return this.Answer(Store.Query("select IID, CHI, NAME from EMULANT where (@p0='' or IID>=@p0) and (@p1='' or IID<=@p1) order by IID", start, end));
        }

        #endregion

        #region 商品电商说明

        public DataSet MarketPlaceExplainSelectByID(string explainID)
        {
            return this.Answer(Store.Query("select " + ExplainColumns + " from USER_Explain where Explain_id=@p0", explainID ?? ""));
        }

        /// <summary>
        /// 保存表中第一行。isExisting 为真时按 explainID 修改，否则新增并给出新编号。返回编号。
        /// </summary>
        public string MarketPlaceExplainSave(DataSet data, bool isExisting, string explainID, string userID)
        {
            DataRow row = data.Tables[0].Rows[0];
            string id = isExisting ? explainID : NextID("USER_Explain", "Explain_id", "EX");
            Store.InTransaction(cn =>
            {
                Store.Command(cn, "delete from USER_Explain where Explain_id=@p0", new object[] { id }).ExecuteNonQuery();
                Store.Command(cn, "insert into USER_Explain (" + ExplainColumns + ", EmployeeID) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7)",
                    new object[] { id, row["Explain_name"], row["Explain_content"], row["company_id"], row["company_name"], row["marketplaceId"], row["VALID"], userID }).ExecuteNonQuery();
            });
            this.ReturnID = 0;
            this.ReturnMessage = "";
            return id;
        }

        public void MarketPlaceExplainDeleteByID(string explainID, string userID)
        {
            Store.Execute("delete from USER_Explain where Explain_id=@p0", explainID);
        }

        /// <summary>
        /// 按过滤器（MarketPlaceExplainFilter）给出的条件查列表。条件在过滤表最后一行的 FilterID 中：
        /// 纯数字表示没有条件；否则是过滤器拼好的条件文字（goodsid like 'x%' and marketid like 'y%'），原样使用。
        /// 说明表里商品编码一栏对应 company_id，摊位一栏对应 marketplaceId。
        /// </summary>
        public DataSet MarketPlaceExplainFind(DataSet filter)
        {
            string condition = "";
            if (filter != null && filter.Tables.Count > 0 && filter.Tables[0].Rows.Count > 0)
            {
                DataTable table = filter.Tables[0];
                condition = Convert.ToString(table.Rows[table.Rows.Count - 1]["FilterID"]).Trim();
            }
            string sql = "select Explain_id, Explain_name, company_id, company_name, marketplaceId, VALID from"
                + " (select *, company_id as goodsid, marketplaceId as marketid from USER_Explain)";
            if (condition.Length > 0 && !Regex.IsMatch(condition, "^[0-9]+$"))
            {
                sql += " where " + condition;
            }
            return this.Answer(Store.Query(sql + " order by Explain_id"));
        }

        #endregion

        #region 色码库存

        /// <summary>
        /// 客户某货品某颜色、长度（"-" 为没有长度）、尺码列（SizeValue#n，第 n 个尺码）的库存数量（替身库 CustomerStock）。
        /// </summary>
        public int GetCustomerStockByGoods(string customerID, string goodsID, string colorID, string longID, string sizeColumn)
        {
            int sizeNo;
            int.TryParse((sizeColumn ?? "").Replace("SizeValue#", ""), out sizeNo);
            object qty = Store.Scalar("select sum(Quantity) from CustomerStock where CustomerID=@p0 and GoodsID=@p1 and ColorID=@p2 and ifnull(GoodsLong,'')=@p3"
                + " and SizeID=(select SizeID from Size order by rowid limit 1 offset @p4)",
                customerID, goodsID, colorID, longID == "-" ? "" : (longID ?? ""), sizeNo - 1);
            return qty == null || qty == DBNull.Value ? 0 : Convert.ToInt32(qty);
        }

        /// <summary>
        /// 同上，为可用量；替身库没有未发的订货，可用量即库存。
        /// </summary>
        public int GetCustomerStockByGoodsEx(string customerID, string goodsID, string colorID, string longID, string sizeColumn)
        {
            return this.GetCustomerStockByGoods(customerID, goodsID, colorID, longID, sizeColumn);
        }

        #endregion
    }
}
