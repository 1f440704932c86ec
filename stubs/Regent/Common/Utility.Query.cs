// 替身：框架通用工具中查询画面的起始日期限制（天数见 Regent.GenericBusiness.Utility.GetFindBillFilterDays）。
using System;
using Regent.Generic;

namespace Regent.Common
{
    public partial class Utility
    {
        /// <summary>
        /// 按天数限制后的起始日期：不限时原样给回；date 为 DateTime.MinValue 或早于最早可查日（营业日期前若干天）时给最早可查日。
        /// </summary>
        public static DateTime GetFromDateByOptions(DateTime date)
        {
            int days = Regent.GenericBusiness.Utility.GetFindBillFilterDays();
            if (days == 0) return date;
            DateTime minDate = Convert.ToDateTime(GlobalRegent.GlobalRegentObject.ShopDate).Date.AddDays(-days);
            return date == DateTime.MinValue || date.Date < minDate ? minDate : date;
        }
    }
}
