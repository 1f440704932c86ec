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
        /// <summary>
        /// 从读出的磁道数据取卡号。
        /// </summary>
        string GetCardNo(string trackData);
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

    /// <summary>
    /// 磁卡读卡器（键盘口）：设备不在时读不到卡；磁道数据去掉起止符 ; ? % 与分隔符 = 之后的部分即卡号。
    /// </summary>
    public class CardReaderAxicon : ICardReader
    {
        public string Port { get; set; }
        public bool IsSucceed { get; private set; }
        public string ErrorMessage { get; private set; }

        public string GetCardNo()
        {
            this.IsSucceed = false;
            this.ErrorMessage = "本机没有读卡器。";
            return "";
        }

        public string GetCardNo(string trackData)
        {
            string text = (trackData ?? "").Trim().Trim(';', '?', '%');
            int separator = text.IndexOf('=');
            if (separator >= 0) text = text.Substring(0, separator);
            this.IsSucceed = text.Length > 0;
            this.ErrorMessage = this.IsSucceed ? "" : "卡号为空。";
            return text;
        }
    }
}
