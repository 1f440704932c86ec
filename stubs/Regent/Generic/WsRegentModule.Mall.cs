// 替身：业务模块 Web 服务的实体：门店退货单（后场盘点的列表可用退货单填充）。
using System;

namespace Regent.Generic.WsRegentModule
{
    public partial class ShopReturn
    {
        public bool Posted { get; set; }
        public string ReturnId { get; set; }
        public DateTime ReturnDate { get; set; }
        public string CustomerId { get; set; }
        public string CustomerAbbrev { get; set; }
    }
}
