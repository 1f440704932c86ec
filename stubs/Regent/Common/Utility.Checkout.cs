// 替身：框架通用工具类中收银用到的成员，以及异常提示。
using System;
using System.Data;
using System.Windows.Forms;
using StandIn;

namespace Regent.Common
{
    public partial class Utility
    {
        /// <summary>
        /// 提示框：提示与标题是语言表的键时显示其文字，否则照原样显示。
        /// </summary>
        public static void ShowMessage(string message, string caption)
        {
            MessageBox.Show(LanguageManager.GetLanguage(message), LanguageManager.GetLanguage(caption), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowMessage(string message)
        {
            ShowMessage(message, "");
        }

        /// <summary>
        /// 会员能否用积分：卡存在且未锁定。
        /// </summary>
        public static bool IsUserVipIntetral(string vip)
        {
            return !string.IsNullOrEmpty(vip) && Convert.ToInt32(Store.Scalar("select count(*) from VipCard where VipID=@p0 and ifnull(Locked,0)=0", vip)) > 0;
        }

        /// <summary>
        /// 会员能否积分（挂单时同样判断）。
        /// </summary>
        public static bool IsUserVipIntetralAllowSaveTemp(string vip)
        {
            return IsUserVipIntetral(vip);
        }

        /// <summary>
        /// 异常消息中给收银员看的部分（去掉服务器堆栈，只留第一行）。
        /// </summary>
        public static string GetExceptionMessage(string message)
        {
            string text = message ?? "";
            int end = text.IndexOfAny(new[] { '\r', '\n' });
            return end < 0 ? text : text.Substring(0, end);
        }

        /// <summary>
        /// 商品的结算价：成交价乘门店结算折扣（表 ShopSettleRate，缺省 1）。
        /// </summary>
        public static decimal GetBalancePrice(DataRow row, string shopID, string goodsID)
        {
            decimal price = 0m;
            foreach (string column in new[] { "Price", "销售价", "unitPrice" })
            {
                if (row.Table.Columns.Contains(column)) { price = Regent.Generic.GenericObject.ConvertToDecimal(row[column]); break; }
            }
            object rate = Store.Scalar("select Rate from ShopSettleRate where ShopID=@p0", shopID);
            return price * (rate == null || rate == DBNull.Value ? 1m : Regent.Generic.GenericObject.ConvertToDecimal(rate));
        }

        /// <summary>
        /// 新促销方式（选项 NewPromotionMode 为 1）。
        /// </summary>
        public static bool IsNewPromotionMode()
        {
            return Convert.ToString(Store.Scalar("select OptionValue from Options where OptionName='NewPromotionMode'")) == "1";
        }

        /// <summary>
        /// 按位数四舍五入。
        /// </summary>
        public static decimal ForamtDecimal(decimal value, int digits)
        {
            return Math.Round(value, digits < 0 ? 0 : digits, MidpointRounding.AwayFromZero);
        }
    }

    public partial class ExceptionManager
    {
        /// <summary>
        /// 异常提示；详细内容写入日志。
        /// </summary>
        public static void ShowMessage(string message, string caption, string detail)
        {
            Regent.Generic.GenericObject.WriteTextLog(detail);
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
