// 替身：框架权限管理中的功能编号（模块权限表 UserModuleRight 的 ModuleID）。
namespace Regent.Management
{
    public static class ModuleFunction
    {
        /// <summary>
        /// 超过补打次数仍可补打小票。
        /// </summary>
        public const string MaxReprintCheck = "MaxReprintCheck";
    }
}
