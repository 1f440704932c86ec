// 替身：框架业务工具类中的系统日志，写入替身库的 SysLog 表。
using System;
using StandIn;

namespace Regent.GenericBusiness
{
    public partial class Utility
    {
        public static void WriteSysLog(string userID, string moduleID, string program, string content, string remark)
        {
            Store.Execute("insert into SysLog (UserID, ModuleID, Program, Content, Remark, LogTime) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                userID, moduleID, program, content, remark, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }
    }
}
