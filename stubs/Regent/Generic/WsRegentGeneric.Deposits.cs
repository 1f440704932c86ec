// 替身：通用 Web 服务的实体：仓库、客户编号与简称、模块权限（订金、补货、选项所用）。
namespace Regent.Generic.WsRegentGeneric
{
    /// <summary>
    /// 仓库。
    /// </summary>
    public partial class Warehouse
    {
        public string WarehouseId { get; set; }
        public string WarehouseName { get; set; }
    }

    /// <summary>
    /// 收银员对一个模块的增、改、删、查、过账权限。
    /// </summary>
    public partial class RightAdd
    {
        public bool AddNew { get; set; }
        public bool Modify { get; set; }
        public bool DeleteRec { get; set; }
        public bool ReadRec { get; set; }
        public bool Post { get; set; }
    }
}

namespace Dorvitec.Generic.WsDorvitecGeneric
{
    /// <summary>
    /// 仓库的另一个名字；成员都在 Regent.Generic.WsRegentGeneric.Warehouse。
    /// </summary>
    public partial class Warehouse : Regent.Generic.WsRegentGeneric.Warehouse
    {
    }
}
