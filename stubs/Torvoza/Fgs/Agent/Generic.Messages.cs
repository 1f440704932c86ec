// 替身：Fgs 服务代理的短信发送。短信不发出，记入替身库表 SmsMessage（号码、内容、筛选条件里的会员与操作员）；
// 没有号码的不记，发送结果在 ReturnID（1 成功，-1 失败）与 ReturnMessage。
using System;
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static partial class Generic
    {
        /// <summary>
        /// 短信的发送类别。
        /// </summary>
        public static class SendType
        {
            public const string New = "New";
        }

        /// <summary>
        /// 上一次发送的结果：1 成功，-1 失败（原因在 ReturnMessage）。
        /// </summary>
        public static int ReturnID { get; private set; }
        public static string ReturnMessage { get; private set; }

        /// <summary>
        /// 记下一条短信；号码为空时不发，ReturnID 为 -1。filters 为筛选条件表（FieldName、FieldValue）：UserId、VipID、VipName、Mobile（发送类别）、OperatorId。
        /// </summary>
        public static void SendSmsMessage(string mobile, string message, DataTable filters)
        {
            if ((mobile ?? "").Trim() == "")
            {
                ReturnID = -1;
                ReturnMessage = "没有手机号码，短信未发送。";
                return;
            }
            Store.Execute("insert into SmsMessage (Mobile, Content, UserID, VipID, VipName, SendType, OperatorID, SendTime) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, datetime('now','localtime'))",
                mobile, message, Filter(filters, "UserId"), Filter(filters, "VipID"), Filter(filters, "VipName"), Filter(filters, "Mobile"), Filter(filters, "OperatorId"));
            ReturnID = 1;
            ReturnMessage = "";
        }

        private static string Filter(DataTable filters, string name)
        {
            if (filters == null) return "";
            foreach (DataRow row in filters.Rows)
            {
                if (string.Equals(Convert.ToString(row["FieldName"]), name, StringComparison.OrdinalIgnoreCase))
                {
                    return Convert.ToString(row["FieldValue"]);
                }
            }
            return "";
        }
    }
}
