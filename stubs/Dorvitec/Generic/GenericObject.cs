// 替身：GenericObject 的另一个名字；成员都在 Regent.Generic.GenericObject。
namespace Dorvitec.Generic
{
    public partial class GenericObject : Regent.Generic.GenericObject
    {
    }
}
