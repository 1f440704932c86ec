// 替身：通用 Web 服务代理中收银用到的成员：文字、服务器时间、连接、客户、界面文字。数据取自替身库。
using System;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 按键取当前语言的文字（表 Language）；没有时为键本身。
        /// </summary>
        public string this[string key]
        {
            get
            {
                string language = GlobalRegent.GlobalRegentObject == null ? "" : GlobalRegent.GlobalRegentObject.LanguageID;
                object text = Store.Scalar("select Text from Language where LanguageID=@p0 and Key=@p1", language, key);
                return text == null || text == DBNull.Value ? key : Convert.ToString(text);
            }
        }

        /// <summary>
        /// 服务器时间：替身库所在机器的时间。
        /// </summary>
        public DateTime GetServerDate()
        {
            return Convert.ToDateTime(Store.Scalar("select datetime('now','localtime')"));
        }

        /// <summary>
        /// 能否连上服务器：替身库能打开即可。
        /// </summary>
        public bool CanConnected()
        {
            try { using (Store.Open()) { } return true; }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// 客户（门店）资料。
        /// </summary>
        public Dorvitec.Generic.WsDorvitecGeneric.Customer GetCustomer(string customerID)
        {
            DataTable table = Store.Query("select ShopID, ShopName from Shop where ShopID=@p0", customerID);
            Dorvitec.Generic.WsDorvitecGeneric.Customer customer = new Dorvitec.Generic.WsDorvitecGeneric.Customer { CustomerID = customerID };
            if (table.Rows.Count > 0)
                customer.CustomerName = Convert.ToString(table.Rows[0]["ShopName"]);
            customer.NotIntegral = GetOptions("NotIntegral:" + customerID) == "1";
            return customer;
        }

        /// <summary>
        /// 窗体的界面文字（表 Language 中键以 "窗体编号." 开头的行）：键去掉前缀。
        /// </summary>
        public Dorvitec.Generic.WsDorvitecGeneric.Property[] GetLocaleString(string formID, string languageID)
        {
            DataTable table = Store.Query("select Key, Text from Language where LanguageID=@p0 and Key like @p1", languageID, formID + ".%");
            Dorvitec.Generic.WsDorvitecGeneric.Property[] result = new Dorvitec.Generic.WsDorvitecGeneric.Property[table.Rows.Count];
            for (int i = 0; i < result.Length; i++)
                result[i] = new Dorvitec.Generic.WsDorvitecGeneric.Property { key = Convert.ToString(table.Rows[i]["Key"]).Substring(formID.Length + 1), value = Convert.ToString(table.Rows[i]["Text"]) };
            return result;
        }
    }
}

namespace Regent.Generic.WsRegentGeneric
{
    public partial class Customer
    {
        public string CustomerID { get; set; }
        public string CustomerName { get; set; }
        public bool NotIntegral { get; set; }
    }
}

namespace Dorvitec.Generic
{
    public class ObjectEventArgs : Regent.Generic.ObjectEventArgs { }
}
