// 替身：会话对象中库存查询画面所用的成员。
namespace Dorvitec.Generic
{
    public partial class GlobalDorvitec
    {
        /// <summary>
        /// 当前会话的收银员编号。
        /// </summary>
        public static string StaticUserID
        {
            get { return GlobalDorvitecObject == null ? "" : GlobalDorvitecObject.UserID; }
        }
    }
}
