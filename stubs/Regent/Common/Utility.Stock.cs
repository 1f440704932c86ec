// 替身：框架工具类 Utility 中库存查询画面所用的成员（条码换算、查询条件、扣减本机未上传的销售）。
using System;
using System.Data;
using StandIn;

namespace Regent.Common
{
    public partial class Utility
    {
        /// <summary>
        /// 按选项换算扫入的条码：选项 BarcodeLength 为正数时只取前这么多位，否则原样。
        /// </summary>
        public static string GetBarcodeByOption(string barcode)
        {
            int length;
            string option = new Regent.Generic.WebServiceRegentGeneric().GetOptions("BarcodeLength");
            return int.TryParse(option, out length) && length > 0 && barcode.Length > length ? barcode.Substring(0, length) : barcode;
        }

        public static DataSet GetFilterDataSet()
        {
            return Torvoza.Eip.BusinessCommon.GetFilterDataSet();
        }

        public static void AddFilter(string fieldName, object value, DataTable filterTable)
        {
            Torvoza.Eip.BusinessCommon.AddFilter(fieldName, value, filterTable);
        }
    }
}
