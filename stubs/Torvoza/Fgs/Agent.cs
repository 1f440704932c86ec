// 替身：总部 Fgs 服务代理：通用表查询、代币券、会员兑换资格。数据取自替身库（TokenCoil、VipCard）。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent.FgsService
{
    public partial class TokenCoil
    {
        public string TokenCoilId { get; set; }
        public string PaymentId { get; set; }
        public string PaymentName { get; set; }
        public decimal Amount { get; set; }
        public string Remark { get; set; }
        public string TokenCoilType { get; set; }
        public string ManualId { get; set; }
        public DateTime PostedDate { get; set; }
        public string CustomerId { get; set; }
        public string CustomerAbbrev { get; set; }
        public string Vip { get; set; }
        public string LowerLimit { get; set; }
        public bool IsOverlay { get; set; }
    }
}

namespace Torvoza.Fgs.Agent
{
    public static partial class Generic
    {
        public static DataTable SelectTableDataByID(string table, string fields, string keyField, object keyValue)
        {
            return Tables.ByID(table, fields, keyField, keyValue);
        }

        /// <summary>
        /// select fields from table where 条件，结果放在数据集的第一张表。
        /// </summary>
        public static DataSet GetTableData(string table, string fields, string where)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(Tables.Where(table, fields, where));
            return ds;
        }

        /// <summary>
        /// 发短信：记入表 SmsMessage（没有短信网关）。
        /// </summary>
        public static void SendMessage(string mobile, string content)
        {
            Store.Execute("insert into SmsMessage (Mobile, Content, SendTime) values (@p0, @p1, datetime('now','localtime'))", mobile, content);
        }

        /// <summary>
        /// 执行调用者给的查询（经方言转换）；出错时为空表。
        /// </summary>
        public static DataTable GetTableData(string sql)
        {
            try { return Store.Query(sql); }
            catch (Exception) { return new DataTable(); }
        }
    }

    /// <summary>
    /// 短信模板（表 SmsTemplate）；没有时为模板编号本身。
    /// </summary>
    public static class Sms_MessageTemplate
    {
        public static string GetMessageTemplate(string templateID)
        {
            object content = Store.Scalar("select Content from SmsTemplate where TemplateID=@p0", templateID);
            return content == null || content == DBNull.Value ? templateID : Convert.ToString(content);
        }
    }

    public static partial class TokenCoil
    {
        private static FgsService.TokenCoil[] Read(DataTable table)
        {
            List<FgsService.TokenCoil> list = new List<FgsService.TokenCoil>();
            foreach (DataRow row in table.Rows)
            {
                list.Add(new FgsService.TokenCoil
                {
                    TokenCoilId = Convert.ToString(row["TokenCoilId"]), PaymentId = Convert.ToString(row["PaymentId"]), PaymentName = Convert.ToString(row["PaymentName"]),
                    Amount = Regent.Generic.GenericObject.ConvertToDecimal(row["Amount"]), Remark = Convert.ToString(row["Remark"]), TokenCoilType = Convert.ToString(row["TokenCoilType"]),
                    ManualId = Convert.ToString(row["ManualId"]), PostedDate = Convert.ToDateTime(row["PostedDate"]), CustomerId = Convert.ToString(row["CustomerId"]),
                    CustomerAbbrev = Convert.ToString(row["CustomerAbbrev"]), Vip = Convert.ToString(row["Vip"]), LowerLimit = Convert.ToString(row["LowerLimit"]),
                    IsOverlay = Regent.Generic.GenericObject.ConvertToBoolean(row["IsOverlay"])
                });
            }
            return list.ToArray();
        }

        private const string ValidCondition = " and ifnull(Used,0)=0 and (FinishDate is null or FinishDate >= date('now','localtime'))";

        /// <summary>
        /// 客户可用的代币券（tokenCoilId 为空时全部）；会员券只给该会员。
        /// </summary>
        public static FgsService.TokenCoil[] GetValidTokenCoilList2(string customerID, string tokenCoilId, string vip)
        {
            return Read(Store.Query("select * from TokenCoil where (CustomerId=@p0 or ifnull(CustomerId,'')='') and (@p1='' or TokenCoilId=@p1) and (ifnull(Vip,'')='' or Vip=@p2)" + ValidCondition,
                customerID ?? "", tokenCoilId ?? "", vip ?? ""));
        }

        /// <summary>
        /// 一张可用的代币券；没有时抛出异常（调用者显示其消息）。
        /// </summary>
        public static FgsService.TokenCoil GetValidTokenCoil2(string customerID, string tokenCoilId, string vip)
        {
            FgsService.TokenCoil[] found = GetValidTokenCoilList2(customerID, tokenCoilId ?? "", vip);
            if (found.Length == 0 || string.IsNullOrEmpty(tokenCoilId))
                throw new ApplicationException("代币券不存在或已使用: " + tokenCoilId);
            return found[0];
        }
    }

    public static partial class CustomerVip
    {
        /// <summary>
        /// 会员可兑换：卡存在且未锁定。
        /// </summary>
        public static bool IsCanExchange(string vip, DateTime date)
        {
            return Convert.ToInt32(Store.Scalar("select count(*) from VipCard where VipID=@p0 and ifnull(Locked,0)=0", vip)) > 0;
        }
    }
}
