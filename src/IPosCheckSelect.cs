/*
 * A plug-in implements this single method, which receives the shared GlobalDorvitec object.
 */
using Dorvitec.Generic;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 插件接口：代替查询菜单的销售单据查询（PosCheckSelect）。没有插件时菜单打开程序自己的 PosCheckSelect。
    /// </summary>
    public interface IPosCheckSelect
    {
        void ShowPosCheckSelect(GlobalDorvitec gr);
    }
}
