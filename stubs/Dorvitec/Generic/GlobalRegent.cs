// 替身：会话对象在 Dorvitec.Generic 下的名字；成员都在 Regent.Generic.GlobalRegent。
namespace Dorvitec.Generic
{
    public partial class GlobalRegent : Regent.Generic.GlobalRegent
    {
    }
}
