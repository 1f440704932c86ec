// 替身：框架的通用信息（产品版本）。本程序是零售收银，产品类型即 RETAIL。
namespace Common
{
    public static partial class GenericCommon
    {
        public static class Version
        {
            public static DorvitecLibWindows.Version.SctTypeEnum ProductVersion
            {
                get { return DorvitecLibWindows.Version.SctTypeEnum.RETAIL; }
            }
        }
    }
}

// 只以 using 引入、不用其中类型的命名空间（挂单 HangsListXML、挂单清单 PosHangsList）。
namespace Dorvitec.Common.GenericCommon { internal class NamespaceMarker { } }
namespace DorvitecLibGeneric { internal class NamespaceMarker { } }
namespace XmlSettings { internal class NamespaceMarker { } }
