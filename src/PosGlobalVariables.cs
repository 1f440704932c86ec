/*
 * Keeps checkout lookup data cached for the whole process. Each getter returns its cached array.
 * While that field is still null, the getter loads it through a new module web-service instance:
 * the pay ways directly, and the two key/name lists through ReadItems. The setters replace a
 * cache, and assigning null makes the next read go back to the service.
 */
using System;
using System.Data;
using Dorvitec.Generic;
using Dorvitec.Generic.WsDorvitecModule;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 收银的全局取值：门店的付款方式与两组固定的 键→名称（红蓝单、本地方式），第一次用到时从业务模块服务读入。
    /// </summary>
    public static class PosGlobalVariables
    {
        private static PosPayWay[] _LocalPayWays;
        private static KeyValueItem[] _RedBlues;
        private static KeyValueItem[] _LocalWays;

        public static PosPayWay[] LocalPayWays
        {
            // The ?? stores only a non-null result, so if the service returns null, every get
            // calls it again.
            get { return _LocalPayWays ?? (_LocalPayWays = new WebServiceDorvitecModule().GetPosPayWays()); }
            set { _LocalPayWays = value; }
        }

        public static KeyValueItem[] RedBlues
        {
            get { return _RedBlues ?? (_RedBlues = ReadItems("RedBlue")); }
            set { _RedBlues = value; }
        }

        public static KeyValueItem[] LocalWays
        {
            get { return _LocalWays ?? (_LocalWays = ReadItems("LocalWay")); }
            set { _LocalWays = value; }
        }

        private static KeyValueItem[] ReadItems(string dictName)
        {
            DataTable table = new WebServiceDorvitecModule().GetDictItems(dictName);
            // Each row becomes one item, in row order, so three rows give three items. An empty
            // table gives an empty, non-null array, which then stays cached.
            KeyValueItem[] items = new KeyValueItem[table.Rows.Count];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new KeyValueItem { key = Convert.ToString(table.Rows[i]["ItemKey"]), value = Convert.ToString(table.Rows[i]["ItemValue"]) };
            }
            return items;
        }
    }

    /// <summary>
    /// 一项 键→名称。
    /// </summary>
    public class KeyValueItem
    {
        public string key;
        public string value;
    }
}
