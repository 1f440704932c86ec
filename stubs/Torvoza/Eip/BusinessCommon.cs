// 替身：业务公共方法（提示、渠道选项、客户名称、异常消息）与语言文字服务。数据取自替身库。
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using StandIn;

namespace Torvoza.Eip
{
    public partial class BusinessCommon
    {
        public static void ShowMessage(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 渠道（客户）选项：表 ChannelOption；没有时为空串。
        /// </summary>
        public static string GetChannelOption(string optionID, string customerID)
        {
            return Convert.ToString(Store.Scalar("select OptionValue from ChannelOption where CustomerID=@p0 and OptionID=@p1", customerID, optionID));
        }

        public static string GetCustomerName(string customerID)
        {
            return Convert.ToString(Store.Scalar("select ShopName from Shop where ShopID=@p0", customerID));
        }

        /// <summary>
        /// 服务器异常消息中的业务消息（"业务消息：" 之后的一行）；没有时为消息的第一行（替身的服务直接以消息说明原因）。
        /// </summary>
        public static string GetExceptionMessage(string message)
        {
            Match match = Regex.Match(message ?? "", "业务消息[:：](.*)");
            return match.Success ? match.Groups[1].Value.Trim() : Regent.Common.Utility.GetExceptionMessage(message);
        }
    }

    /// <summary>
    /// 公共服务：语言文字。
    /// </summary>
    public static class CommonService
    {
        public static readonly LanguageService WebService = new LanguageService();
    }

    public class LanguageService
    {
        /// <summary>
        /// 当前语言中某类别的文字（表 Language 的键 "类别.键"）；没有时为键本身。
        /// </summary>
        public string GetLanguageInfoString(string category, string key)
        {
            string language = Regent.Generic.GlobalRegent.GlobalRegentObject == null ? "" : Regent.Generic.GlobalRegent.GlobalRegentObject.LanguageID;
            object text = Store.Scalar("select Text from Language where LanguageID=@p0 and Key=@p1", language, category + "." + key);
            return text == null || text == DBNull.Value ? key : Convert.ToString(text);
        }
    }
}
