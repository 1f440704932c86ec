using System;

using System.Data;
using System.Data.SqlClient;
using RegentCommon;
using RegentCommon.Business;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using QuabeNia;
using System.Windows.Forms;
using Regent.Generic;
using Torvoza.Eip.AccessRightManager.Local;
using RegentVip;
using RegentFgsClient;
using Torvoza.Fgs.Agent;
using RegentCommon.POS;
using System.Collections.Generic;
using RegentCommon.Security;
using RegentCommon.FunctionPublishes.PosOne;
using PluginManager;
using RegentPrint.Class;
using RegentLibrary;
using RegentLibrary.Animation;
using Newtonsoft.Json;
using Torvoza.SuperDog.Common;
using ReportManager;
using Torvoza.Eip.BusinessCommon;
using Torvoza.Eip.Interfaces;
using Torvoza.Eip.AccessRightManager;
using DevExpress.XtraEditors;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// ShopSales
    /// </summary>
    public class ShopSales
    {
        private static WebServiceRegentModule _RegentModule = new WebServiceRegentModule();
        private static WebServiceRegentGeneric _RegentGeneric = new WebServiceRegentGeneric();
        /// <summary>
        /// Shared by all callers through the static ReturnMessage property.
        /// </summary>
        private static string mReturnMessage = "";

        /// <summary>
        /// 业务2
        /// </summary>
        /// <param name="dt">dtDt</param>
        /// <param name="dt1">dtDt1</param>
        /// <param name="sCustomerId">sCustomerId</param>
        /// <param name="sRemark">sRemark</param>
        /// <param name="sUserId">sUserId</param>
        /// <param name="sVipId">sVipId</param>
        /// <param name="cheng">cheng</param>
        /// <param name="dt2">dt2</param>
        /// <param name="sClassName">sClassName</param>
        /// <param name="dtVipPayment">dtVipPayment</param>
        /// <param name="machineID">machineID</param>
        /// <param name="posBalaceDate">posBalaceDate</param>
        /// <param name="manual_ID">manual_ID</param>
        /// <param name="newManual_ID">newManual_ID</param>
        /// <param name="counteractIntegral">counteractIntegral 抵充积分</param>
        /// <returns></returns>
        public static string Business2(DataTable dt, DataTable dt1, string sCustomerId, string sRemark, string sUserId, string sVipId, string cheng, DataTable dt2, string sClassName, DataTable dtVipPayment, string machineID, DateTime posBalaceDate, string manual_ID, string newManual_ID, decimal counteractIntegral, System.Data.DataTable _DtMarket)
        {
            return null;
        }

        /// <summary>
        ///反馈后台返回的信息
        /// </summary>
        public static string ReturnMessage
        {
            get { return mReturnMessage; }
            set { mReturnMessage = value; }
        }

        /// <summary>
        /// 业务2 Pos
        /// </summary>
        /// <param name="dtCheckDetail">dtCheckDetail</param>
        /// <param name="dtPayment">dtPayment</param>
        /// <param name="drCheck">drCheck</param>
        /// <param name="dtTokenCoil">dtTokenCoil</param>
        /// <param name="dtVipPayment">dtVipPayment</param>
        /// <param name="dtCheckScale">dtCheckScale</param>
        /// <param name="dtDepositCardUse">dtDepositCardUse</param>
        /// <param name="dtPromoList">dtPromoList</param>
        /// <param name="dtLabel">dtLabel</param>
        /// <param name="dtCheckBandCard">dtCheckBandCard</param>
        /// <returns></returns>
        public static string Business2(DataTable dtCheckDetail, DataTable dtPayment, DataRow drCheck, DataTable dtTokenCoil, DataTable dtVipPayment, DataTable dtCheckScale, DataTable dtDepositCardUse, DataTable dtPromoList, DataTable dtLabel, DataTable dtCheckBandCard, DataSet dsEx)
        {
            return Business2(dtCheckDetail, dtPayment, drCheck, dtTokenCoil, dtVipPayment, dtCheckScale, dtDepositCardUse, dtPromoList, dtLabel, dtCheckBandCard, null, 1, dsEx);
        }

        public static string Business2(DataTable dtCheckDetail, DataTable dtPayment, DataRow drCheck, DataTable dtTokenCoil, DataTable dtVipPayment, DataTable dtCheckScale, DataTable dtDepositCardUse, DataTable dtPromoList, DataTable dtLabel, DataTable dtCheckBandCard, DataTable dtReceiverInfo, int paymentStatusID, DataSet dsEx)
        {
            return null;
        }

        /// <summary>
        /// 发送短信和会员卡积分比较
        /// </summary>
        /// <param name="CheckID">单号</param>
        /// <param name="Vip">会员卡</param>
        public static void SendSmsMsgByAddIntegral(string CheckID, string Vip)
        {
            // Receives the message templates as JSON from GetWXInfoByCheckId, then is reused as
            // the error output of the later calls.
            string strMsg;
            CommonPublishingAgent mCPA = new CommonPublishingAgent();
            string strWXInfo = mCPA.GetWXInfoByCheckId(CheckID, out strMsg);
            List<MsgRec> lstMsg = JsonConvert.DeserializeObject<List<MsgRec>>(strMsg);
            List<MsgRec> lstMsgRT = new List<MsgRec>();
            // Fields 1 to 9 of this comma-separated string are read by position below; fewer
            // fields throw IndexOutOfRangeException.
            string[] sWXInfos = strWXInfo.Split(',');
            // strMsg is reused here as the error output of VipCurIntegral, after the message
            // templates were already read from it above.
            string strCurIntegral = mCPA.VipCurIntegral(sWXInfos[3], out strMsg);
            if (string.IsNullOrEmpty(strMsg))
            {
                if (strCurIntegral != "" && strCurIntegral != "ERROR")
                {
                    // Int64.Parse throws on any non-numeric total other than the empty and "ERROR"
                    // values filtered above.
                    Int64 lonIntegral = Int64.Parse(strCurIntegral);
                    // The point total is compared with field 5 of the comma-separated info; below
                    // that, no message is built, though an empty list is still pushed.
                    if (lonIntegral >= int.Parse(sWXInfos[5]))
                    {
                        VipUpGradeInfo vInfo = null;
                        // vInfo is set only when the total also reaches field 9; it stays null
                        // otherwise, which selects the points-earned message below.
                        if (lonIntegral >= Int32.Parse(sWXInfos[9].ToString()))
                        {
                            // The level name from field 7 is kept only when field 9 is above field
                            // 5; otherwise vInfo carries just the level ID from field 6.
                            if (int.Parse(sWXInfos[5]) < Int32.Parse(sWXInfos[9].ToString()))
                            {
                                vInfo = new VipUpGradeInfo
                                {
                                    VipLevelName = sWXInfos[7].ToString(),
                                    VipLevelID = int.Parse(sWXInfos[6])
                                };
                            }
                            else
                            {
                                vInfo = new VipUpGradeInfo
                                {
                                    VipLevelID = int.Parse(sWXInfos[6])
                                };
                            }
                        }

                        // Only records of type "OpencardXF" act as templates; each one yields
                        // exactly one outgoing message, upgrade or points-earned.
                        foreach (MsgRec m in lstMsg)
                        {
                            if (m.MsgType == "OpencardXF")
                            {
                                //推送升级活动消息
                                if (vInfo != null && Int32.Parse(sWXInfos[9].ToString()) > Int32.Parse(sWXInfos[5].ToString()))
                                {
                                    MsgRec mr = new MsgRec();
                                    // The value from field 3 is passed through
                                    // ReplaceVariableByNum with -1 and wrapped in "⑩" markers
                                    // before being substituted into the template.
                                    mr.Content = GlobalModules.GlobalEvt.ReplaceVariable(m.Content, sWXInfos[1], "", "", sWXInfos[2], "⑩" + mCPA.ReplaceVariableByNum(sWXInfos[3], -1) + "⑩", sWXInfos[4], strCurIntegral, vInfo.VipLevelName, "", sWXInfos[8], "", "", "", "", "", "", "", "");
                                    mr.MsgID = m.MsgID;
                                    mr.MsgType = "VipUpgrade";
                                    lstMsgRT.Add(mr);
                                }
                                else
                                {
                                    //添加VIP积分成功
                                    MsgRec mr2 = new MsgRec();
                                    // Unlike the upgrade notice, the points-earned text is passed
                                    // through GetVipMsg after the variables are replaced, and no
                                    // level name is filled in.
                                    mr2.Content = mCPA.GetVipMsg(GlobalModules.GlobalEvt.ReplaceVariable(m.Content, sWXInfos[1], "", "", sWXInfos[2], "⑩" + mCPA.ReplaceVariableByNum(sWXInfos[3], -1) + "⑩", sWXInfos[4], strCurIntegral, "", "", sWXInfos[8], "", "", "", "", "", "", "", "", "")); ;
                                    mr2.MsgID = m.MsgID;
                                    mr2.MsgType = "VipAddIntegral";
                                    lstMsgRT.Add(mr2);
                                }
                            }
                        }
                    }
                }
                // The push runs whenever VipCurIntegral reported no error, even when the list is
                // empty because the total was empty, "ERROR" or below field 5.
                string strJson = JsonConvert.SerializeObject(lstMsgRT);
                mCPA.PushVipWXMsgs(strJson, out strMsg);
            }
        }
    }
}
