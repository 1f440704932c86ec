// 替身：框架的按键定义配置（按键名 → 显示文字），取自替身库 KeyDefine。
using System;
using System.Data;
using StandIn;

namespace Regent.Windows
{
    public interface KeyDefineInterface
    {
        string KeyName { get; }
        string KeyLabel { get; }
    }

    public class AllKeyDefineConfigDaoImpl
    {
        private class KeyDefine : KeyDefineInterface
        {
            public string KeyName { get; set; }
            public string KeyLabel { get; set; }
        }

        /// <summary>
        /// 一个按键的定义；库中没有时为 null。
        /// </summary>
        public KeyDefineInterface GetKeyDefine(string keyName)
        {
            DataTable table = Store.Query("select KeyName, KeyLabel from KeyDefine where KeyName=@p0", keyName);
            if (table.Rows.Count == 0)
            {
                return null;
            }
            return new KeyDefine { KeyName = Convert.ToString(table.Rows[0]["KeyName"]), KeyLabel = Convert.ToString(table.Rows[0]["KeyLabel"]) };
        }
    }
}
