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
