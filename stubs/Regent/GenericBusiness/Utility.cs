// 替身：框架业务层的查询日期限制：有权限 M_POS_GENERIC_FILTER 时，单据只能查到营业日期前 POSONE_FIND_BILL_FILTER_DATE 天（选项，取自替身库）。
using System;
using Regent.Generic;

namespace Regent.GenericBusiness
{
    public static partial class Utility
    {
        /// <summary>
        /// 可往前查的天数；0 为不限。
        /// </summary>
        public static int GetFindBillFilterDays()
        {
            GlobalRegent global = GlobalRegent.GlobalRegentObject;
            if (global == null || !global.RightListObject.IsHaveModuleRight("M_POS_GENERIC_FILTER")) return 0;
            return GenericObject.ConvertToInt(new WebServiceRegentGeneric().GetOptions("POSONE_FIND_BILL_FILTER_DATE").Trim());
        }
    }
}
