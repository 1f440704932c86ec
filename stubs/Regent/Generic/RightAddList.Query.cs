// 替身：框架的权限表静态查法：当前收银员（会话）是否有该模块权限（表 UserModuleRight）。
namespace Regent.Generic
{
    public partial class RightAddList
    {
        public static bool IsHaveModuleRightStatic(string moduleID)
        {
            return GlobalRegent.GlobalRegentObject != null && GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight(moduleID);
        }
    }
}

namespace Dorvitec.Generic
{
    public partial class RightAddList : Regent.Generic.RightAddList
    {
    }
}
