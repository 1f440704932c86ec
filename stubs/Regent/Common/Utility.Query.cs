// 替身：框架通用工具中查询画面的日期限制：有权限 M_POS_GENERIC_FILTER 时，单据只能查到营业日期前
// POSONE_FIND_BILL_FILTER_DATE 天（选项，取自替身库）。Regent.GenericBusiness.Utility 派生自这里。
using System;
using Regent.Generic;

namespace Regent.Common
{
    public partial class Utility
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

        /// <summary>
        /// 按天数限制后的起始日期：不限时原样给回；date 为 DateTime.MinValue 或早于最早可查日（营业日期前若干天）时给最早可查日。
        /// </summary>
        public static DateTime GetFromDateByOptions(DateTime date)
        {
            int days = GetFindBillFilterDays();
            if (days == 0) return date;
            DateTime minDate = Convert.ToDateTime(GlobalRegent.GlobalRegentObject.ShopDate).Date.AddDays(-days);
            return date == DateTime.MinValue || date.Date < minDate ? minDate : date;
        }
    }
}
