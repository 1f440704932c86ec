// 替身：框架会话对象的另一个名字；成员都在 Regent.Generic.GlobalRegent。
namespace Dorvitec.Generic
{
    public partial class GlobalDorvitec : Regent.Generic.GlobalRegent
    {
        public static GlobalDorvitec GlobalDorvitecObject { get; set; }
    }
}
