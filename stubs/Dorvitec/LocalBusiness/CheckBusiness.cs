// 替身：本地业务层小票的另一个名字；成员都在 Regent.LocalBusiness.CheckBusiness。
namespace Dorvitec.LocalBusiness
{
    public partial class CheckBusiness : Regent.LocalBusiness.CheckBusiness
    {
    }
}
