// 替身：src 以 using 引入、却不用其中任何类型的命名空间。每个命名空间放一个内部标记类型，使其存在。
namespace Torvoza.Controls { internal class NamespaceMarker { } }
namespace Regent.WinCom.Lib { internal class NamespaceMarker { } }
namespace Torvoza.Eip.BusinessControl { internal class NamespaceMarker { } }
namespace Torvoza.Eip.BusinessControl.Common { internal class NamespaceMarker { } }
namespace RegentCommon { internal class NamespaceMarker { } }
namespace RegentCommon.Business { internal class NamespaceMarker { } }
namespace RegentCommon.Security { internal class NamespaceMarker { } }
namespace Torvoza.Eip.AccessRightManager { internal class NamespaceMarker { } }
namespace Torvoza.Eip.AccessRightManager.Local { internal class NamespaceMarker { } }
namespace Torvoza.Eip.Interfaces { internal class NamespaceMarker { } }
namespace RegentVip { internal class NamespaceMarker { } }
namespace RegentFgsClient { internal class NamespaceMarker { } }
namespace RegentPrint.Class { internal class NamespaceMarker { } }
namespace RegentLibrary.Animation { internal class NamespaceMarker { } }
namespace ReportManager { internal class NamespaceMarker { } }
namespace QuabeNia { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors { internal class NamespaceMarker { } }
