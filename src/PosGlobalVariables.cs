using System;
using System.Collections.Generic;
using System.Data;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 本店的付款方式
    /// </summary>
    public class PosPayWay
    {
        public string ClassID;
        public string ClassName;
        public int Display;
    }

    /// <summary>
    /// 键值对（红蓝单、本地方式）
    /// </summary>
    public class PosKeyValue
    {
        public string key;
        public string value;
    }

    /// <summary>
    /// POS 全局变量：付款方式及固定选择列表，由后台服务取自库（表 PayWay、PosWay）
    /// </summary>
    public static class PosGlobalVariables
    {
        /// <summary>
        /// 付款方式，按排序号从大到小
        /// </summary>
        public static PosPayWay[] LocalPayWays
        {
            get
            {
                List<PosPayWay> list = new List<PosPayWay>();
                foreach (DataRow row in DorvitecService.PosBackService.ExecCommand("select PayWayID, PayWayName, ifnull(Display, 1) as Display from PayWay order by Sorter desc, PayWayID").Tables[0].Rows)
                {
                    PosPayWay payWay = new PosPayWay();
                    payWay.ClassID = Convert.ToString(row["PayWayID"]);
                    payWay.ClassName = Convert.ToString(row["PayWayName"]);
                    payWay.Display = Convert.ToInt32(row["Display"]);
                    list.Add(payWay);
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// 红蓝单的选择列表
        /// </summary>
        public static PosKeyValue[] RedBlues
        {
            get { return Ways("select WayKey, WayValue from PosWay where WayType='RedBlue' order by rowid"); }
        }

        /// <summary>
        /// 本地方式的选择列表
        /// </summary>
        public static PosKeyValue[] LocalWays
        {
            get { return Ways("select WayKey, WayValue from PosWay where WayType='Local' order by rowid"); }
        }

        private static PosKeyValue[] Ways(string sql)
        {
            List<PosKeyValue> list = new List<PosKeyValue>();
            foreach (DataRow row in DorvitecService.PosBackService.ExecCommand(sql).Tables[0].Rows)
            {
                PosKeyValue each = new PosKeyValue();
                each.key = Convert.ToString(row["WayKey"]);
                each.value = Convert.ToString(row["WayValue"]);
                list.Add(each);
            }
            return list.ToArray();
        }
    }
}
