// 替身：库存查询画面以 using 引入、却不用其中任何类型的命名空间。每个命名空间放一个内部标记类型，使其存在。
namespace Dorvitec.ApplicationUpdate { internal class NamespaceMarker { } }
namespace Dorvitec.Generic.WsDorvitecRightPosOne { internal class NamespaceMarker { } }
namespace Dorvitec.Generic.JSON { internal class NamespaceMarker { } }
namespace Dorvitec.Generic.Smx { internal class NamespaceMarker { } }
namespace Dorvitec.Vip.Agent { internal class NamespaceMarker { } }
namespace Dorvitec.Worship { internal class NamespaceMarker { } }
namespace Pos.Utility { internal class NamespaceMarker { } }
