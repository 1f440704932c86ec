// 替身：本地业务 GenericBusiness 的另一个名字；成员都在 Dorvitec.LocalBusiness.GenericBusiness。
namespace Regent.LocalBusiness
{
    public partial class GenericBusiness : Dorvitec.LocalBusiness.GenericBusiness
    {
    }
}
