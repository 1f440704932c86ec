// 替身：总部通用 Web 服务中会员卡的部分（表结构在 POSAccess.cs）（会员 (VIP)），都在替身库上查询；服务器时间在收银的部分。
using System;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 按会员卡号取会员卡。
        /// </summary>
        public WsRegentGeneric.CustomerVip GetCustomerVip(string vipID)
        {
            return this.ReadCustomerVip<WsRegentGeneric.CustomerVip>("VipID", vipID);
        }

        /// <summary>
        /// 读一张会员卡：找到时 ReturnID 为 1；没有这张卡时 ReturnID 为 -1，返回 null；卡号为空时 ReturnID 为 0。
        /// </summary>
        protected T ReadCustomerVip<T>(string column, string code) where T : WsRegentGeneric.CustomerVip, new()
        {
            // 没给卡号不是查卡出错：ReturnID 为 0（无数据），如发短信时不选会员。
            if ((code ?? "").Trim() == "")
            {
                this.ReturnID = 0;
                this.ReturnMessage = "";
                return null;
            }
            DataTable table = Store.Query("select VipID, EncryptVIP, VipName, VipGrade, Discount, Points, BirthDate from Vip where "
                + (column == "EncryptVIP" ? "EncryptVIP" : "VipID") + "=@p0", (code ?? "").Trim());
            if (table.Rows.Count == 0)
            {
                this.ReturnID = -1;
                this.ReturnMessage = "会员卡不存在: " + code;
                return null;
            }
            DataRow row = table.Rows[0];
            T vip = new T();
            vip.VipId = Convert.ToString(row["VipID"]);
            vip.EncryptVIP = Convert.ToString(row["EncryptVIP"]);
            vip.VipName = Convert.ToString(row["VipName"]);
            vip.VipGrade = Convert.ToString(row["VipGrade"]);
            vip.Discount = Convert.ToDecimal(row["Discount"]);
            vip.Points = Convert.ToDecimal(row["Points"]);
            vip.BirthDate = row["BirthDate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["BirthDate"]);
            this.ReturnID = 1;
            this.ReturnMessage = "";
            return vip;
        }
    }
}
