// 替身：框架本地业务层的小票与会员：本地库即替身库，小票在收银保存的 ShopCheck 表，会员在 Vip 表（有该表时）。
using System;
using System.Data;
using StandIn;

namespace Regent.LocalBusiness
{
    public partial class CheckBusiness
    {
        /// <summary>
        /// 本地库有这张小票（小票号或手工单号）。
        /// </summary>
        public bool IsExistsCheckId(string checkID)
        {
            return Convert.ToInt32(Store.Scalar("select count(*) from ShopCheck where CheckID=@p0 or (ManualID=@p0 and ManualID<>'')", checkID)) > 0;
        }
    }

    public class CustomerVip
    {
        /// <summary>
        /// 会员卡：卡号、姓名、卡类（TypeName）；库中没有会员表时为空表。
        /// </summary>
        public DataTable GetCustomerVip(string vipID)
        {
            if (!Tables.Exists("Vip"))
            {
                DataTable empty = new DataTable();
                empty.Columns.Add("VipID");
                empty.Columns.Add("VipName");
                empty.Columns.Add("TypeName");
                return empty;
            }
            return Store.Query("select VipID, VipName, VipGrade as TypeName from Vip where VipID=@p0", vipID);
        }
    }
}
