// 替身：通用 Web 服务代理中商场部分用到的方法（字典），取自替身库。
using System;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 取一种字典：第一列为编号，第二列为名称。
        /// </summary>
        public DataSet GetDictList(WsRegentGeneric.DictType dictType)
        {
            DataSet ds = new DataSet();
            switch (dictType)
            {
                case WsRegentGeneric.DictType.MarketplaceID:
                    ds.Tables.Add(Store.Query("select MarketplaceID, MarketplaceName from Marketplace order by MarketplaceID"));
                    break;
                case WsRegentGeneric.DictType.StoreID:
                    ds.Tables.Add(Store.Query("select ShopID, ShopName from Shop order by ShopID"));
                    break;
                default:
                    return null;
            }
            return ds;
        }
    }
}
