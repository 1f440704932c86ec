// 替身：框架通用方法：按字段编号与标题两组数组设置表格列标题，并可按一列分组。
using DevExpress.XtraGrid.Views.Grid;

namespace Regent.Common
{
    public static partial class GenericCommon
    {
        public static void GridViewSetCaption(GridView gridView, string groupFieldId, string[] fieldIds, string[] captions)
        {
            for (int i = 0; i < fieldIds.Length && i < captions.Length; i++)
            {
                if (gridView.Columns[fieldIds[i]] != null)
                {
                    gridView.Columns[fieldIds[i]].Caption = captions[i];
                }
            }
            if (!string.IsNullOrEmpty(groupFieldId) && gridView.Columns[groupFieldId] != null)
            {
                gridView.Columns[groupFieldId].GroupIndex = 0;
            }
        }
    }
}
