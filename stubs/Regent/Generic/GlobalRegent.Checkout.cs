// 替身：会话对象中收银用到的成员：运行方式、选项名、删除行筛选、收银台、支付网关商户信息（程序内缓存）。
using System.Data;

namespace Regent.Generic
{
    public partial class GlobalRegent
    {
        /// <summary>
        /// 运行方式：单店。
        /// </summary>
        public static VersionMode VersionMode { get; set; } = VersionMode.Single;

        /// <summary>
        /// 已删除行的筛选条件（DataTable.Select 用）。
        /// </summary>
        public static readonly string DeleteDataStatus = "1=1";

        /// <summary>
        /// 收银台编号：即机器号。
        /// </summary>
        public string DeskID { get { return this.Machine; } }

        public static string TaobaoPartner { get; set; }
        public static string TaobaoMD5Key { get; set; }
        public static string TaobaoSellerEmail { get; set; }
        public static string AlipayStoreID { get; set; }
        public static DataTable DtWeiXinPartner { get; set; }

        /// <summary>
        /// 选项名（Options 表的 OptionName）。
        /// </summary>
        public static class GlobalOptions
        {
            public const string PosMoreZeroReplace = "PosMoreZeroReplace";
            public const string WriteOffMoreZeroReplace = "WriteOffMoreZeroReplace";
            public const string HighChangeLowPosMoreZeroReplace = "HighChangeLowPosMoreZeroReplace";
        }
    }
}
