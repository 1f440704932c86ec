// 替身：云 POS 进销存的常量（单据状态）。
namespace CloudPos
{
    internal class NamespaceMarker { }
}

namespace CloudPos.JXC
{
    public static partial class Keys
    {
        public static class DocumentStatus
        {
            /// <summary>已审核</summary>
            public const string Approve = "Approve";
            /// <summary>已收货</summary>
            public const string Receive = "Receive";
        }
    }
}
