// 替身：总部通用 Web 服务的实体：尺码组。
namespace Regent.Generic.WsRegentGeneric
{
    public partial class GoodsSizeClass
    {
        public string SizeClass { get; set; }
        /// <summary>
        /// 横排的尺码，依次对应 SizeQty1、SizeQty2…
        /// </summary>
        public string[] SizeHorz { get; set; }
    }
}
