// 替身：框架全局值中收银用到的成员：本店是否开办会员储值（表 VipStoredValue 有行）。
namespace Torvoza.Common
{
    public static partial class GlobalObject
    {
        public static bool IsHaveStoreValue
        {
            get { return StandIn.Tables.Exists("VipStoredValue") && System.Convert.ToInt32(StandIn.Store.Scalar("select count(*) from VipStoredValue")) > 0; }
        }
    }
}
