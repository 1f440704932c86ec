// 替身：Eip 业务公共方法：查询条件表（字段、值）与提示信息；渠道选项、客户名称、异常消息与语言文字服务（取自替身库）。
using System.Data;
using System.Windows.Forms;

namespace Torvoza.Eip
{
    public static partial class BusinessCommon
    {
        /// <summary>
        /// 空的查询条件集：一张表，每行一个条件（字段 FieldName、值 FieldValue）。
        /// </summary>
        public static DataSet GetFilterDataSet()
        {
            DataTable table = new DataTable("Filter");
            table.Columns.Add("FieldName", typeof(string));
            table.Columns.Add("FieldValue", typeof(object));
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(table);
            return dataSet;
        }

        public static void AddFilter(string fieldName, object value, DataTable filterTable)
        {
            filterTable.Rows.Add(fieldName, value);
        }

        public static void ShowMessage(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    public static partial class CacheManager
    {
        /// <summary>
        /// 选项值（表 Options）；没有设置时为空串。
        /// </summary>
        public static string GetOption(string optionId)
        {
            return new Regent.Generic.WebServiceRegentGeneric().GetOptions(optionId);
        }
    }
}

namespace Torvoza.Eip
{
    using System;
    using System.Text.RegularExpressions;
    using StandIn;

    public static partial class BusinessCommon
    {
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
        /// 服务器异常消息中的业务消息（"业务消息：" 之后的一行）；没有时为空串。
        /// </summary>
        public static string GetExceptionMessage(string message)
        {
            Match match = Regex.Match(message ?? "", "业务消息[:：](.*)");
            return match.Success ? match.Groups[1].Value.Trim() : "";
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
