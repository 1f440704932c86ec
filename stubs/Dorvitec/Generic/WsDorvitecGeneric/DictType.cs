// 替身：字典种类在 Dorvitec 下的名字。枚举不能派生，这里是取值为 Regent.Generic.WsRegentGeneric.DictType 的常量，
// 可直接赋给下拉框的 dictType。
namespace Dorvitec.Generic.WsDorvitecGeneric
{
    public static partial class DictType
    {
        public const Regent.Generic.WsRegentGeneric.DictType None = Regent.Generic.WsRegentGeneric.DictType.None;
        public const Regent.Generic.WsRegentGeneric.DictType Shop = Regent.Generic.WsRegentGeneric.DictType.Shop;
        public const Regent.Generic.WsRegentGeneric.DictType eNonDict = Regent.Generic.WsRegentGeneric.DictType.eNonDict;
    }
}
