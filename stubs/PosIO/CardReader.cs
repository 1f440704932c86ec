// 替身：收银外设库 PosIO 的读卡器。读卡器是设备，这里没有：GetCardReader 回答 null（没有读卡器）。
namespace PosIO
{
    public partial interface ICardReader
    {
        /// <summary>
        /// 读卡器所接的端口（设置项 CardReaderPort）。
        /// </summary>
        string Port { get; set; }
        string GetCardNo();
        bool IsSucceed { get; }
        string ErrorMessage { get; }
    }

    public static class PosIOFactory
    {
        /// <summary>
        /// 本机没有读卡器：回答 null。
        /// </summary>
        public static ICardReader GetCardReader()
        {
            return null;
        }
    }
}
