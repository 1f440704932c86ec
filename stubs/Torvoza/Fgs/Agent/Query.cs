// 替身：Fgs 服务代理中查询菜单所用的部分：会员的代金券（表 TokenCoil 中 Vip 不为空的券）、
// 销售单据列表（收银保存的 ShopCheck / ShopCheckDetail）、经营店铺（业务员所属门店）、营业员业绩。都在替身库上查询。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static partial class CustomerVip
    {
        /// <summary>
        /// 会员代金券：条件表（name、value 两列）的 applydate 为发券日，shop_id 门店（券的 CustomerId 为该店或不限店），
        /// vip_no 卡号，name 券名（含），token 券号。列 vip_no、name（券名）、token、status_notice（未使用/已使用/已过期）、RealName（会员姓名）。
        /// </summary>
        public static DataTable FindTokenCoil(DataSet filter)
        {
            string sql = "select t.Vip as vip_no, t.Remark as name, t.TokenCoilId as token,"
                + " case when ifnull(t.Used,0)=1 then '已使用' when t.FinishDate is not null and substr(t.FinishDate,1,10) < @p0 then '已过期' else '未使用' end as status_notice,"
                + " v.VipName as RealName, t.Amount, t.PostedDate, t.FinishDate"
                + " from TokenCoil t left join Vip v on v.VipID=t.Vip where ifnull(t.Vip,'')<>''";
            List<object> values = new List<object> { DateTime.Now.ToString("yyyy-MM-dd") };
            foreach (DataRow row in filter.Tables[0].Rows)
            {
                string name = Convert.ToString(row[0]);
                object value = row[1];
                string p = "@p" + values.Count;
                switch (name)
                {
                    case "applydate":
                        values[0] = Convert.ToDateTime(value).ToString("yyyy-MM-dd");
                        sql += " and substr(t.PostedDate,1,10)=@p0";
                        continue;
                    case "shop_id": sql += " and (ifnull(t.CustomerId,'')='' or t.CustomerId=" + p + ")"; break;
                    case "vip_no": sql += " and t.Vip=" + p; break;
                    case "name": sql += " and t.Remark like '%' || " + p + " || '%'"; break;
                    case "token": sql += " and t.TokenCoilId=" + p; break;
                    default: throw new ArgumentException("未知的代金券条件: " + name);
                }
                values.Add(Convert.ToString(value));
            }
            return Store.Query(sql + " order by t.Vip, t.TokenCoilId", values.ToArray());
        }

        /// <summary>
        /// 一个会员的全部代金券，列名为 TokenCoil 的各常量；使用时间取自用券的小票（ShopCheckTokenCoil）。
        /// </summary>
        public static DataTable FindTokenCoilByVip(string vip)
        {
            DataTable table = Store.Query("select t.TokenCoilId as " + TokenCoil.TokenCoilCode + ", t.ManualId as " + TokenCoil.StatementNo
                + ", t.TokenCoilType as " + TokenCoil.TokenTypeNo + ", t.Remark as " + TokenCoil.TokenTypeName + ", t.LowerLimit as " + TokenCoil.MinimumAmount
                + ", t.Amount as Quota, t.PostedDate as " + TokenCoil.CreateTime + ", t.PostedDate as " + TokenCoil.ValidStartDate + ", t.FinishDate as " + TokenCoil.ValidEndDate
                + ", (select max(c.OperDate) from ShopCheckTokenCoil u join ShopCheck c on c.CheckID=u.CheckID where u.TokenID=t.TokenCoilId) as " + TokenCoil.UtilizeTime
                + ", case when ifnull(t.Used,0)=0 and (t.FinishDate is null or substr(t.FinishDate,1,10) >= date('now','localtime')) then 1 else 0 end as " + TokenCoil.Valid
                + " from TokenCoil t where t.Vip=@p0 order by t.PostedDate, t.TokenCoilId", vip ?? "");
            DataColumn index = table.Columns.Add(TokenCoil.SheetIndex, typeof(int));
            for (int i = 0; i < table.Rows.Count; i++) table.Rows[i][index] = i + 1;
            return table;
        }
    }

    public static partial class TokenCoil
    {
        // 代金券明细的列名。
        public const string TokenCoilCode = "TokenCoilCode";
        public const string StatementNo = "StatementNo";
        public const string TokenTypeNo = "TokenTypeNo";
        public const string TokenTypeName = "TokenTypeName";
        public const string MinimumAmount = "MinimumAmount";
        public const string CreateTime = "CreateTime";
        public const string ValidStartDate = "ValidStartDate";
        public const string ValidEndDate = "ValidEndDate";
        public const string UtilizeTime = "UtilizeTime";
        public const string Valid = "Valid";
        public const string SheetIndex = "SheetIndex";
    }

    /// <summary>
    /// 销售单据。
    /// </summary>
    public static class Check
    {
        /// <summary>
        /// 销售单据明细：条件表（FieldName、FieldValue）的 SHOP_ID、START_DATE、END_DATE、USER_SHIFT（空为全部班次）、
        /// IS_HAS_ACCOUNT（真时只列赊账即未付清的单，否则只列已付的单）、POTENTIAL_CUSTOMER_ID（经营店铺名，可多个）、USER_NAME（收银员名，可多个）。
        /// 空值的条件不限。每行一条小票明细。
        /// </summary>
        public static DataSet GetSaleList(DataSet filter)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(SaleRows(filter.Tables[0]));
            return ds;
        }

        internal static DataTable SaleRows(DataTable filter)
        {
            string sql = "select printf('%.2f', d.Amount) as STR_AMT, c.CheckID as MAIN_ID, u.UserName as USER_NAME, d.GoodsName as ITEM_NAME, d.Count as COUNT,"
                + " c.Remark as EXIGENCE_DESCRIBE, g.Unit as STANDARD_UNIT, d.GoodsID as ITEM_ID, c.CheckID as CHECK_ID, c.CheckDate as CHECK_DATE,"
                + " ss.SaleStatusName as ACCOUNT_STATUS, c.UserShift as USER_SHIFT, d.Price as PRICE_VIP, co.ColorName as ITEM_COLOR, d.SizeID as ITEM_SIZE,"
                + " d.Barcode as BARCODE, d.RowNo as CHECK_NO, '' as ITEM_BATCH, sm.SalesManName as SALE_USER, cast(d.Count as integer) as CHECK_ITEM_NUM,"
                + " d.Count as ACCOUNT_COUNT, d.Count as CHECK_COUNT, c.PayAmount as client_Money, d.Amount as CHECK_AMT, d.Count * d.Price as PRICE_VIP_AMT,"
                + " d.Amount - d.Count * ifnull(gc.CostPrice, 0) as COST_AMT, '' as ACCOUNT_BATCH_NO, d.Amount - d.Count * d.Price as AMT_ADJUSTMENT, d.Amount as CHANGED_AMT,"
                + " s.ShopName as AGENT_SHOP_NAME, u.UserName as EMPLOYEE_NAME, c.VipID as POTENTIAL_CUSTOMER_NAME, '' as UNIQUECODE, sm.SalesManName as 信用销售人"
                + " from ShopCheck c join ShopCheckDetail d on d.CheckID=c.CheckID left join Users u on u.UserID=c.UserID left join Goods g on g.GoodsID=d.GoodsID"
                + " left join GoodsClass gc on gc.GoodsID=d.GoodsID left join SaleStatus ss on ss.SaleStatusID=c.SaleStatusID left join Color co on co.ColorID=d.ColorID"
                + " left join SalesMan sm on sm.SalesManID=d.SalesManID left join Shop s on s.ShopID=c.ShopID where 1=1";
            List<object> values = new List<object>();
            Dictionary<string, List<string>> lists = new Dictionary<string, List<string>>();
            foreach (DataRow row in filter.Rows)
            {
                string name = Convert.ToString(row[0]);
                object value = row[1];
                if (value == null || value == DBNull.Value || Convert.ToString(value).Trim() == "") continue;
                string p = "@p" + values.Count;
                switch (name)
                {
                    case "SHOP_ID": sql += " and c.ShopID=" + p; values.Add(Convert.ToString(value)); break;
                    case "START_DATE": sql += " and c.CheckDate>=" + p; values.Add(Convert.ToDateTime(value).ToString("yyyy-MM-dd")); break;
                    case "END_DATE": sql += " and c.CheckDate<=" + p; values.Add(Convert.ToDateTime(value).ToString("yyyy-MM-dd")); break;
                    case "USER_SHIFT": sql += " and c.UserShift=" + p; values.Add(Convert.ToString(value)); break;
                    case "IS_HAS_ACCOUNT": sql += Convert.ToBoolean(value) ? " and ifnull(c.PaymentStatusID,0)<>1" : " and ifnull(c.PaymentStatusID,0)=1"; break;
                    case "POTENTIAL_CUSTOMER_ID":
                    case "USER_NAME":
                        if (!lists.ContainsKey(name)) lists[name] = new List<string>();
                        lists[name].Add(Convert.ToString(value));
                        break;
                    default: throw new ArgumentException("未知的单据条件: " + name);
                }
            }
            foreach (KeyValuePair<string, List<string>> list in lists)
            {
                List<string> names = new List<string>();
                foreach (string v in list.Value) { names.Add("@p" + values.Count); values.Add(v); }
                sql += (list.Key == "USER_NAME" ? " and u.UserName in (" : " and s.ShopName in (") + string.Join(",", names.ToArray()) + ")";
            }
            return Store.Query(sql + " order by c.CheckID, d.RowNo", values.ToArray());
        }
    }

    /// <summary>
    /// 业务员。
    /// </summary>
    public static class BuisnessMan
    {
        /// <summary>
        /// 业务员经营的店铺：条件 EMPLOYEE_ID（用户）、FKSHOP_ID（门店）；列 SHOP_NAME、CODE、TEL_NUMBER。用户所属门店与所给门店。
        /// </summary>
        public static DataTable Find(DataSet filter)
        {
            string employee = "", shop = "";
            foreach (DataRow row in filter.Tables[0].Rows)
            {
                if (Convert.ToString(row[0]) == "EMPLOYEE_ID") employee = Convert.ToString(row[1]);
                if (Convert.ToString(row[0]) == "FKSHOP_ID") shop = Convert.ToString(row[1]);
            }
            return Store.Query("select ShopName as SHOP_NAME, ShopID as CODE, '' as TEL_NUMBER from Shop"
                + " where ShopID=@p1 or ShopID in (select ShopID from Users where UserID=@p0) order by ShopID", employee, shop);
        }
    }

    /// <summary>
    /// 门店销售统计。
    /// </summary>
    public static class ShopSalesBusiness
    {
        /// <summary>
        /// 营业员当日业绩（salesManID 为空时全部营业员）：XSSL/XSJE 销售数量与金额，THSL/THJE 退货数量与金额（负数），HJJE 合计。
        /// 有分成（ShopCheckScale）的小票，各行按分成比例（PayAmount）记给分成的营业员；没有分成的，记给行的营业员。
        /// </summary>
        public static DataTable GetSalesManPerformance(string shopID, DateTime shopDate, string salesManID)
        {
            return Store.Query("select d.SalesManID, sm.SalesManName,"
                + " total(case when d.Count>0 then d.Count else 0 end) as XSSL, total(case when d.Count>0 then d.Amount else 0 end) as XSJE,"
                + " total(case when d.Count<0 then d.Count else 0 end) as THSL, total(case when d.Count<0 then d.Amount else 0 end) as THJE,"
                + " total(d.Amount) as HJJE"
                + " from (select ifnull(s.SalesManID, d.SalesManID) as SalesManID, d.Count*ifnull(s.PayAmount,1) as Count, d.Amount*ifnull(s.PayAmount,1) as Amount"
                + " from ShopCheck c join ShopCheckDetail d on d.CheckID=c.CheckID left join ShopCheckScale s on s.CheckID=c.CheckID"
                + " where c.ShopID=@p0 and c.CheckDate=@p1) d left join SalesMan sm on sm.SalesManID=d.SalesManID"
                + " where (@p2='' or d.SalesManID=@p2)"
                + " group by d.SalesManID, sm.SalesManName order by d.SalesManID",
                shopID, shopDate.ToString("yyyy-MM-dd"), (salesManID ?? "").Trim());
        }
    }
}
