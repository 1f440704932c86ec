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
    }
}
