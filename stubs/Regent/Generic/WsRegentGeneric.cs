// 替身：通用 Web 服务所用的枚举。
namespace Regent.Generic.WsRegentGeneric
{
    /// <summary>
    /// 字典种类（GetDictList 按它取字典表）。
    /// </summary>
    public enum DictType
    {
        MarketplaceID,
        StoreID
    }
}
