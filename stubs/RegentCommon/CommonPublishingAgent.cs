// 替身：框架的消息发布代理（微信/短信推送）。小票信息取自替身库 ShopCheck，消息模板取自 WxMsgTemplate，
// 推送的消息记入 WxMessage；会员积分取自 Vip（表中没有该会员时回答出错消息）。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;

namespace RegentCommon.POS
{
    /// <summary>
    /// 一条消息（模板或待推送的消息）。
    /// </summary>
    public class MsgRec
    {
        public string MsgID { get; set; }
        public string MsgType { get; set; }
        public string Content { get; set; }
    }

    /// <summary>
    /// 会员升级信息。
    /// </summary>
    public class VipUpGradeInfo
    {
        public int VipLevelID { get; set; }
        public string VipLevelName { get; set; }
    }
}

namespace RegentCommon.FunctionPublishes.PosOne
{
    public class CommonPublishingAgent
    {
        /// <summary>
        /// 小票的推送信息，逗号分隔：0 小票号,1 门店名称,2 营业日期,3 会员卡,4 金额,5 升级所需积分,6 下一等级编号,
        /// 7 下一等级名称,8 保存时刻,9 下一等级积分。msg 为该门店的消息模板（JSON 列表）。
        /// </summary>
        public string GetWXInfoByCheckId(string checkID, out string msg)
        {
            DataTable templates = Store.Query("select MsgID, MsgType, Content from WxMsgTemplate");
            List<RegentCommon.POS.MsgRec> list = new List<RegentCommon.POS.MsgRec>();
            foreach (DataRow row in templates.Rows)
                list.Add(new RegentCommon.POS.MsgRec { MsgID = Convert.ToString(row["MsgID"]), MsgType = Convert.ToString(row["MsgType"]), Content = Convert.ToString(row["Content"]) });
            msg = Newtonsoft.Json.JsonConvert.SerializeObject(list);
            DataTable check = Store.Query("select c.CheckID, s.ShopName, c.CheckDate, ifnull(c.VipID,''), c.TotalAmount, c.OperDate from ShopCheck c left join Shop s on s.ShopID=c.ShopID where c.CheckID=@p0", checkID);
            if (check.Rows.Count == 0)
                return "";
            DataRow r = check.Rows[0];
            DataTable level = Store.Query("select VipLevelID, VipLevelName, MinIntegral from VipLevel where MinIntegral > ifnull((select Points from Vip where VipID=@p0),0) order by MinIntegral limit 1", r[3]);
            string levelID = level.Rows.Count > 0 ? Convert.ToString(level.Rows[0]["VipLevelID"]) : "0";
            string levelName = level.Rows.Count > 0 ? Convert.ToString(level.Rows[0]["VipLevelName"]) : "";
            string levelIntegral = level.Rows.Count > 0 ? Convert.ToString(level.Rows[0]["MinIntegral"]) : "0";
            return string.Join(",", new string[] { Convert.ToString(r[0]), Convert.ToString(r[1]), Convert.ToString(r[2]), Convert.ToString(r[3]),
                Convert.ToString(r[4]), levelIntegral, levelID, levelName, Convert.ToString(r[5]), levelIntegral });
        }

        /// <summary>
        /// 会员当前积分；库中没有该会员时 msg 为出错消息。
        /// </summary>
        public string VipCurIntegral(string vipID, out string msg)
        {
            object value = Store.Scalar("select Points from Vip where VipID=@p0", vipID);
            msg = value == null ? "会员不存在: " + vipID : "";
            return value == null ? "" : Convert.ToString(Convert.ToInt64(value));
        }

        /// <summary>
        /// 数字变量：加上 delta 后的文字（不是数字时原样）。
        /// </summary>
        public string ReplaceVariableByNum(string value, int delta)
        {
            long number;
            return long.TryParse(value, out number) ? (number + delta).ToString() : value;
        }

        /// <summary>
        /// 会员消息正文：去掉变量标记 ⑩。
        /// </summary>
        public string GetVipMsg(string content)
        {
            return (content ?? "").Replace("⑩", "");
        }

        /// <summary>
        /// 推送消息（JSON 列表）：每条记入 WxMessage。
        /// </summary>
        public void PushVipWXMsgs(string json, out string msg)
        {
            List<RegentCommon.POS.MsgRec> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<RegentCommon.POS.MsgRec>>(json);
            foreach (RegentCommon.POS.MsgRec m in list)
                Store.Execute("insert into WxMessage (MsgID, MsgType, Content, SendTime) values (@p0, @p1, @p2, datetime('now','localtime'))", m.MsgID, m.MsgType, m.Content);
            msg = "";
        }
    }
}
