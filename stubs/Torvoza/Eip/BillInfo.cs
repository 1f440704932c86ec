// 替身：框架单据公用方法（导入、导出、检查）所用的单据描述：数据集、各表名与关键字段。
using System.Data;

namespace Torvoza.Eip
{
    public class BillInfo
    {
        public DataSet DsMain { get; set; }
        public string MainTableName { get; set; }
        public string GoodsDetailTableName { get; set; }
        public string SizeDetailTableName { get; set; }
        public string BillIDFieldName { get; set; }
        public string BillDateFieldName { get; set; }
        public string GoodsDetailIDFieldName { get; set; }
        public string BillID { get; set; }
        public string BillCaption { get; set; }
    }
}
