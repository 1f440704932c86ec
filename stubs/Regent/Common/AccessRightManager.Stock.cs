// 替身：框架的权限管理：登记"兼容"的权限编号（随后以同一编号检查模块权限）。
using System.Collections.Generic;

namespace Regent.Common
{
    public static partial class AccessRightManager
    {
        /// <summary>
        /// 已登记的兼容权限编号。
        /// </summary>
        public static List<string> CompatibleIDList { get; } = new List<string>();

        public static void SetCompatibleIDList(string moduleId)
        {
            if (!CompatibleIDList.Contains(moduleId)) CompatibleIDList.Add(moduleId);
        }
    }
}
