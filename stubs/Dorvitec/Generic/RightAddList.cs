// 替身：框架权限列表的另一个名字；成员都在 Regent.Generic.RightAddList。
namespace Dorvitec.Generic
{
    public partial class RightAddList : Regent.Generic.RightAddList
    {
    }
}
