// 替身：收银机外设层 PosIO 的读卡器接口（只有调用者用到的成员）。
namespace PosIO
{
    public partial interface ICardReader
    {
    }
}
