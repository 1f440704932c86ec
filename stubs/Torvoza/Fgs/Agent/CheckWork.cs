// 替身：Fgs 服务代理的考勤查询（某人员某天在各门店的考勤记录），取自替身库表 CheckWork。
using System;
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static class CheckWork
    {
        /// <summary>
        /// 人员在该日的考勤记录：CKWORKTTT 为记录最后一次操作时间，DF13VZHID 为门店，DF13NO1 为考勤类别。
        /// </summary>
        public static DataTable GetCheckWorkDataForEmployee(string employeeID, DateTime date)
        {
            return Store.Query("select RecordID, ifnull(OffDutyTime, OnDutyTime) as CKWORKTTT, ShopID as DF13VZHID, CheckType as DF13NO1, EmployeeID as DF13NO,"
                + " OnDutyTime as DF13EntTTT, OffDutyTime as DF13Out from CheckWork where EmployeeID=@p0 and WorkDate=@p1", employeeID, date.ToString("yyyy-MM-dd"));
        }
    }
}
