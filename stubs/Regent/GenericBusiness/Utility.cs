// 替身：框架业务工具类中的系统日志，与 Regent.Common.Utility 写同一张 SysLog 表。
namespace Regent.GenericBusiness
{
    public partial class Utility
    {
        public static void WriteSysLog(string userID, string moduleID, string program, string content, string remark)
        {
            Regent.Common.Utility.WriteSysLog(userID, moduleID, program, content, remark);
        }
    }
}
