// 替身：会员代理的储值转卡与积分转卡记录，取自替身库 RechargeTurnCard、IntegralTurnCard。
using System.Data;
using StandIn;

namespace Torvoza.Vip.Agent
{
    public static partial class RechargeTurnCard
    {
        /// <summary>
        /// 一张储值转卡单；编号为空时得到只有列的空表（报表设计用）。
        /// </summary>
        public static DataSet SelectByID(string id)
        {
            DataSet result = new DataSet();
            result.Tables.Add(Store.Query("select * from RechargeTurnCard where ID=@p0", id));
            result.Tables[0].TableName = "RechargeTurnCard";
            return result;
        }
    }

    public static partial class IntegralTurnCard
    {
        /// <summary>
        /// 一张积分转卡单；编号为空时得到只有列的空表（报表设计用）。
        /// </summary>
        public static DataSet SelectByID(string id)
        {
            DataSet result = new DataSet();
            result.Tables.Add(Store.Query("select * from IntegralTurnCard where ID=@p0", id));
            result.Tables[0].TableName = "IntegralTurnCard";
            return result;
        }
    }
}
