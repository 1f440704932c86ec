// 替身：尺码组实体的另一个名字；成员都在 Regent.Generic.WsRegentGeneric.GoodsSizeClass。
namespace Dorvitec.Generic.WsDorvitecGeneric
{
    public partial class GoodsSizeClass : Regent.Generic.WsRegentGeneric.GoodsSizeClass
    {
    }
}
