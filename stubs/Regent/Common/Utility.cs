// 替身：框架的公共工具类（Regent.Common.Utility）。系统日志写入替身库的 SysLog 表。
using System;
using StandIn;

namespace Regent.Common
{
    public partial class Utility
    {
        /// <summary>
        /// 写一条系统日志：谁、哪个模块、做了什么及两项说明，时间为当前时间。
        /// </summary>
        public static void WriteSysLog(string userID, string module, string action, string detail, string remark)
        {
            Store.Execute("insert into SysLog (UserID, Module, Action, Detail, Remark, LogTime) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                userID, module, action, detail, remark, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }
    }
}
