// 替身：查询菜单及其画面以 using 引入、却不用其中任何类型的命名空间。每个命名空间放一个内部标记类型，使其存在。
namespace Torvoza.Vip.Agent { internal class QueryNamespaceMarker { } }
namespace Regent.GenericBusiness.POS { internal class QueryNamespaceMarker { } }
namespace RegentLibGeneric { internal class QueryNamespaceMarker { } }
namespace Dorvitec.Manager { internal class QueryNamespaceMarker { } }
namespace Dorvitec.Manager.Function { internal class QueryNamespaceMarker { } }
namespace Dorvitec.Manager.Grid { internal class QueryNamespaceMarker { } }
