// 替身：通用 Web 服务的会员卡与多语言查询（会员 (VIP)），给出 Dorvitec 名下的实体；查询在 Regent.Generic.WebServiceRegentGeneric。
using System.Collections.Generic;
using System.Data;
using Dorvitec.Generic.WsDorvitecGeneric;
using StandIn;

namespace Dorvitec.Generic
{
    public partial class WebServiceDorvitecGeneric
    {
        /// <summary>
        /// 按会员卡号取会员卡。
        /// </summary>
        public new CustomerVip GetCustomerVip(string vipID)
        {
            return this.ReadCustomerVip<CustomerVip>("VipID", vipID);
        }

        /// <summary>
        /// 按会员卡号取会员卡（非会员模式下的取法，同一张表）。
        /// </summary>
        public CustomerVip GetCustomerVip2(string vipID)
        {
            return this.ReadCustomerVip<CustomerVip>("VipID", vipID);
        }

        /// <summary>
        /// 按加密卡号取会员卡。
        /// </summary>
        public CustomerVip GetCustomerVipByEncryptVIP(string encryptVip)
        {
            return this.ReadCustomerVip<CustomerVip>("EncryptVIP", encryptVip);
        }

        /// <summary>
        /// 按加密卡号取会员卡（非会员模式下的取法，同一张表）。
        /// </summary>
        public CustomerVip GetCustomerVipByEncryptVIP2(string encryptVip)
        {
            return this.ReadCustomerVip<CustomerVip>("EncryptVIP", encryptVip);
        }

        /// <summary>
        /// 一个窗体的多语言文本：Language 表中键为“窗体.控件”的行，键去掉“窗体.”；键就是窗体名的行给出窗体标题。
        /// </summary>
        public Property[] GetLocaleString(string formName, string languageID)
        {
            DataTable table = Store.Query("select Key, Text from Language where LanguageID=@p0 and (Key=@p1 or substr(Key, 1, length(@p1) + 1)=@p1 || '.')",
                languageID ?? "", formName);
            List<Property> properties = new List<Property>();
            foreach (DataRow row in table.Rows)
            {
                string key = (string)row["Key"];
                Property property = new Property();
                property.key = key == formName ? key : key.Substring(formName.Length + 1);
                property.value = row["Text"];
                properties.Add(property);
            }
            return properties.ToArray();
        }
    }
}
