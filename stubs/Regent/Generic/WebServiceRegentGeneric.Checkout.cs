// 替身：通用 Web 服务代理中收银用到的成员：文字、连接、客户（服务器时间与界面文字见 WebServiceRegentGeneric.Stock.cs）。数据取自替身库。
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
        public WsRegentGeneric.Customer GetCustomer(string customerID)
        {
            DataTable table = Store.Query("select ShopID, ShopName from Shop where ShopID=@p0", customerID);
            WsRegentGeneric.Customer customer = new WsRegentGeneric.Customer { CustomerID = customerID };
            if (table.Rows.Count > 0)
                customer.CustomerName = Convert.ToString(table.Rows[0]["ShopName"]);
            customer.NotIntegral = GetOptions("NotIntegral:" + customerID) == "1";
            return customer;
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
