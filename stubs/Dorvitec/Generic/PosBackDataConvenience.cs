// 替身：框架的后台数据便利类（过滤条件表的整理）。
using System;
using System.Data;

namespace Dorvitec.Generic
{
    public class PosBackDataConvenience
    {
        /// <summary>
        /// 去掉过滤表中没有条件的行（FilterID 为空）。
        /// </summary>
        public void RemoveTableNotMatched(DataTable table)
        {
            for (int i = table.Rows.Count - 1; i >= 0; i--)
            {
                if (table.Rows[i].RowState != DataRowState.Deleted && Convert.ToString(table.Rows[i]["FilterID"]).Trim() == "")
                {
                    table.Rows.RemoveAt(i);
                }
            }
        }
    }
}
