// 替身：通用 Web 服务实体的另一个名字（Dorvitec.Generic.WsDorvitecGeneric），及用户实体。
namespace Dorvitec.Generic.WsDorvitecGeneric
{
    public partial class Property : Regent.Generic.WsRegentGeneric.Property
    {
    }

    /// <summary>
    /// 实体在保存时的状态。
    /// </summary>
    public enum ObjectState
    {
        Unchanged,
        Added,
        Modified,
        Deleted
    }

    /// <summary>
    /// 用户（收银员）。
    /// </summary>
    public partial class User
    {
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string ShopId { get; set; }
        public ObjectState ObjectState { get; set; }
    }
}

namespace Dorvitec.Generic.WsDorvitecGeneric
{
    /// <summary>
    /// 字典种类的另一个名字：各值就是 Regent.Generic.WsRegentGeneric.DictType 的值。
    /// </summary>
    public static class DictType
    {
        public const Regent.Generic.WsRegentGeneric.DictType None = Regent.Generic.WsRegentGeneric.DictType.None;
        public const Regent.Generic.WsRegentGeneric.DictType eNonDict = Regent.Generic.WsRegentGeneric.DictType.eNonDict;
        public const Regent.Generic.WsRegentGeneric.DictType Shop = Regent.Generic.WsRegentGeneric.DictType.Shop;
        public const Regent.Generic.WsRegentGeneric.DictType StoreID = Regent.Generic.WsRegentGeneric.DictType.StoreID;
        public const Regent.Generic.WsRegentGeneric.DictType MarketplaceID = Regent.Generic.WsRegentGeneric.DictType.MarketplaceID;
    }
}
