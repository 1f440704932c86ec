// 替身：框架全局值中的门店与用户，取自程序建立的会话对象。
namespace Torvoza.Common
{
    public static partial class GlobalObject
    {
        public static string ShopID
        {
            get { return Regent.Generic.GlobalRegent.GlobalRegentObject == null ? "" : Regent.Generic.GlobalRegent.GlobalRegentObject.ShopID; }
        }

        public static string UserID
        {
            get { return Regent.Generic.GlobalRegent.GlobalRegentObject == null ? "" : Regent.Generic.GlobalRegent.GlobalRegentObject.UserID; }
        }
    }
}
