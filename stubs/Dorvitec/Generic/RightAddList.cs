// 替身：框架的附加权限表：收银员是否有某个模块权限，取自替身库 UserModuleRight。
using System;
using StandIn;

namespace Dorvitec.Generic
{
    public partial class RightAddList
    {
        public static bool IsHaveModuleRightStatic(string moduleID)
        {
            return Convert.ToInt32(Store.Scalar("select count(*) from UserModuleRight where UserID=@p0 and ModuleID=@p1",
                Regent.Generic.GlobalRegent.GlobalRegentObject.UserID, moduleID)) > 0;
        }
    }
}
