// 替身：框架通用方法中折扣券窗口用到的部分：把一张表放进数据集（交给服务的参数）。
using System.Data;

namespace Regent.Common
{
    public static partial class GenericCommon
    {
        /// <summary>
        /// 含该表副本的数据集；表为空引用时为空数据集。
        /// </summary>
        public static DataSet GetDataTableDataSet(DataTable table)
        {
            DataSet ds = new DataSet();
            if (table != null)
                ds.Tables.Add(table.Copy());
            return ds;
        }
    }
}
