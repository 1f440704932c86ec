/*
 * Declares a single parameterless method whose bool result the implementer defines.
 */
using Dorvitec.Generic;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 显示选择了的生日列表
    /// </summary>
    public interface ISelectBirthdayInfo
    {
        bool Show();
    }
}
