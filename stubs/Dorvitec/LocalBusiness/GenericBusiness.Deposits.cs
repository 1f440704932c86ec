// 替身：本地业务中按客户（门店）分开保存的值与本地参数，都在替身库上；字段长度业务类的另一个名字。
using System;
using System.Data;
using StandIn;

namespace Dorvitec.LocalBusiness
{
    public partial class GenericBusiness
    {
        /// <summary>
        /// 读某客户名下保存的值（表 LocalGeneric，键为 名称|客户）；没有时为 defaultValue。
        /// </summary>
        public object GetValue(string key, string customerID, object defaultValue)
        {
            return this.GetValue(key + "|" + customerID, defaultValue);
        }

        /// <summary>
        /// 保存某客户名下的值。
        /// </summary>
        public void WriteGeneric(string key, string customerID, string value)
        {
            this.WriteGeneric(key + "|" + customerID, value);
        }
    }

    /// <summary>
    /// 本地参数（表 LocalOptions）。
    /// </summary>
    public partial class OptionsBusiness
    {
        public void WriteOptions(string optionID, string optionValue)
        {
            Store.Execute("insert or replace into LocalOptions (OptionID, OptionValue) values (@p0, @p1)", optionID, optionValue);
        }
    }

    /// <summary>
    /// 字段长度业务类的另一个名字；成员都在 Regent.LocalBusiness.ColumnLengthBusiness。
    /// </summary>
    public partial class ColumnLengthBusiness : Regent.LocalBusiness.ColumnLengthBusiness
    {
    }
}
