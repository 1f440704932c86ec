// 替身：总部通用 Web 服务的字典种类（下拉框按它取字典）。
namespace Regent.Generic.WsRegentGeneric
{
    public enum DictType
    {
        None,
        eNonDict,
        Shop,
        StoreID,
        MarketplaceID
    }
}
