// 替身：Eip 的插件接口：代替销售单据查询的数据与表格设置（插件实现；本机没有插件，查询走程序自己的路）。
using System;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace Torvoza.Eip.Interfaces
{
    public interface IShopSalesData
    {
        DataSet GetSaleData(string shopID, DateTime beginDate, DateTime endDate, string userShift, bool isHasAccount, string isOffline, string extend);

        void SetView(GridView gridView);
    }
}
