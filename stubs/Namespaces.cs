// 替身：src 以 using 引入、却不用其中任何类型的命名空间。每个命名空间放一个内部标记类型，使其存在。
namespace Torvoza.Controls { internal class NamespaceMarker { } }
namespace Regent.WinCom.Lib { internal class NamespaceMarker { } }
namespace Torvoza.Eip.BusinessControl { internal class NamespaceMarker { } }
namespace Torvoza.Eip.BusinessControl.Common { internal class NamespaceMarker { } }
namespace Regent.Controls { internal class NamespaceMarker { } }
namespace Regent.General { internal class NamespaceMarker { } }
namespace Regent.Localisation { internal class NamespaceMarker { } }
namespace Regent.Popups { internal class NamespaceMarker { } }
namespace Regent.Popup { internal class NamespaceMarker { } }
