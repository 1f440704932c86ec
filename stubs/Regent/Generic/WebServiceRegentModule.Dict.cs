// 替身：业务模块 Web 服务中字典用到的方法：售货员列表、付款方式。
using System;
using System.Collections.Generic;
using System.Data;
using Dorvitec.Generic.WsDorvitecModule;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 按给定的查询（SalesManID, SalesManName 两列）取售货员。
        /// </summary>
        public SalesMan[] SalesManList(string sql)
        {
            List<SalesMan> list = new List<SalesMan>();
            foreach (DataRow row in Store.Query(sql).Rows)
            {
                list.Add(new SalesMan { SalesManId = Convert.ToString(row["SalesManID"]), SalesManName = Convert.ToString(row["SalesManName"]) });
            }
            this.ReturnID = 1;
            return list.ToArray();
        }

        /// <summary>
        /// 门店的付款方式（PayWay 表）。
        /// </summary>
        public PosPayWay[] GetPosPayWays()
        {
            List<PosPayWay> list = new List<PosPayWay>();
            foreach (DataRow row in Store.Query("select ClassID, ClassName, Display from PayWay order by ClassID").Rows)
            {
                list.Add(new PosPayWay { ClassID = Convert.ToString(row["ClassID"]), ClassName = Convert.ToString(row["ClassName"]), Display = Convert.ToInt32(row["Display"]) });
            }
            return list.ToArray();
        }

        /// <summary>
        /// 一组固定的 键→名称（DictItem 表中 DictName 的各项）。
        /// </summary>
        public DataTable GetDictItems(string dictName)
        {
            return Store.Query("select ItemKey, ItemValue from DictItem where DictName=@p0 order by ItemKey", dictName);
        }
    }
}
