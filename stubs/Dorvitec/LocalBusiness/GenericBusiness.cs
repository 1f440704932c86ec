// 替身：本地业务（GenericBusiness）：画面选项的本地保存，在替身库上。
using System;
using System.Data;
using StandIn;

namespace Dorvitec.LocalBusiness
{
    public partial class GenericBusiness
    {
        /// <summary>
        /// 读本地保存的值（表 LocalGeneric）；没有时为 defaultValue。
        /// </summary>
        public object GetValue(string key, object defaultValue)
        {
            object value = Store.Scalar("select GenericValue from LocalGeneric where GenericKey=@p0", key);
            return value == null || value == DBNull.Value ? defaultValue : value;
        }

        /// <summary>
        /// 保存本地值。
        /// </summary>
        public void WriteGeneric(string key, string value)
        {
            Store.Execute("insert or replace into LocalGeneric (GenericKey, GenericValue) values (@p0, @p1)", key, value);
        }
    }
}
