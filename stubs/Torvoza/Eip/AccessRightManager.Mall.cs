// 替身：框架的权限管理中单据工具条的部分：收银员有没有该单据模块的权限，取自替身库 UserModuleRight。
using System;
using StandIn;
using Torvoza.Controls;

namespace Torvoza.Eip
{
    public static partial class AccessRightManager
    {
        /// <summary>
        /// 本地权限（代码以 using 引入，不用其中成员）。
        /// </summary>
        public static class Local
        {
        }

        /// <summary>
        /// 没有模块权限时，工具条上改动单据的按钮都不可用。
        /// </summary>
        public static void SetAccessRight(ToolbarManager toolbar, string moduleID)
        {
            toolbar.HasRight = Convert.ToInt32(Store.Scalar("select count(*) from UserModuleRight where UserID=@p0 and ModuleID=@p1",
                Regent.Generic.GlobalRegent.GlobalRegentObject.UserID, moduleID)) > 0;
        }
    }
}
