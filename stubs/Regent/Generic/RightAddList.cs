// 替身：框架的权限列表：当前会话收银员的模块权限，取自替身库 UserModuleRight。
namespace Regent.Generic
{
    public partial class RightAddList
    {
        public static bool IsHaveModuleRightStatic(string moduleID)
        {
            return GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight(moduleID);
        }
    }
}
