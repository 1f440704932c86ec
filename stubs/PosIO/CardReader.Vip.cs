// 替身：刷卡器（PosIO）的读卡。这里没有刷卡器：读卡号就是收银员输入或扫描枪送入的文本，原样给回。
namespace PosIO
{
    public partial interface ICardReader
    {
        /// <summary>
        /// 由读到的文本得出卡号。
        /// </summary>
        string GetCardNo(string text);
    }

    public partial class CardReaderAxicon : ICardReader
    {
        public string GetCardNo(string text)
        {
            return text;
        }

        /// <summary>
        /// 没有刷卡器：不会自己读到卡，只认送入的文本（见上）。
        /// </summary>
        public string Port { get; set; }
        public string GetCardNo() { return ""; }
        public bool IsSucceed { get { return false; } }
        public string ErrorMessage { get { return "没有刷卡器"; } }
    }
}
