// 替身：框架通用转换类的另一个名字；成员都在 Regent.Generic.GenericObject。
namespace Dorvitec.Generic
{
    public class GenericObject : Regent.Generic.GenericObject { }

    public class VersionMode : Regent.Generic.VersionMode { }
}
