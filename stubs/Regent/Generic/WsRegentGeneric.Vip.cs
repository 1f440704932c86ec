// 替身：总部通用 Web 服务的会员卡实体（会员 (VIP)），由替身库 Vip 表的一行填成。
using System;

namespace Regent.Generic.WsRegentGeneric
{
    public partial class CustomerVip
    {
        /// <summary>
        /// 会员卡号。
        /// </summary>
        public string VipId { get; set; }
        /// <summary>
        /// 加密卡号。
        /// </summary>
        public string EncryptVIP { get; set; }
        public string VipName { get; set; }
        /// <summary>
        /// 会员级别。
        /// </summary>
        public string VipGrade { get; set; }
        /// <summary>
        /// 会员折扣，1 为不打折。
        /// </summary>
        public decimal Discount { get; set; }
        /// <summary>
        /// 积分。
        /// </summary>
        public decimal Points { get; set; }
        public DateTime BirthDate { get; set; }
    }
}
