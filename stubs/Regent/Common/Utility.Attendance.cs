// 替身：框架的通用工具类中考勤用到的：带操作员的系统日志，写入替身库的 SysLog 表。
using System;
using StandIn;

namespace Regent.Common
{
    public partial class Utility
    {
        /// <summary>
        /// 写一条系统日志：操作员、做了什么、对象与两项说明（如人员指纹签到：人员编号、指纹、是否成功）。
        /// </summary>
        public static void WriteSysLog2(string userID, string action, string target, string detail, string remark)
        {
            Store.Execute("insert into SysLog (UserID, Module, Action, Detail, Remark, LogTime) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                userID, action, target, detail, remark, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }
    }
}
