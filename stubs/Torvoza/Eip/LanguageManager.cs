// 替身：Eip 多语言管理中给表格列设标题：给定文字的列用给定文字，其余按语言表（没有文字时为列名）。
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Torvoza.Eip
{
    public partial class LanguageManager
    {
        /// <summary>
        /// 设表格各列标题。captions 中有非空文字的列取该文字；其余列在 useLanguage 时按语言表取“节.列名”的文字。
        /// </summary>
        public static void GridViewSetCaption(GridView view, string section, Dictionary<string, string> captions, bool useLanguage)
        {
            foreach (GridColumn column in view.Columns)
            {
                string text;
                if (captions != null && captions.TryGetValue(column.FieldName, out text) && !string.IsNullOrEmpty(text))
                {
                    column.Caption = text;
                }
                else if (useLanguage)
                {
                    column.Caption = string.IsNullOrEmpty(section) ? Regent.Common.LanguageManager.GetLanguage(column.FieldName)
                        : Regent.Common.LanguageManager.GetLanguage(section, column.FieldName);
                }
            }
        }
    }
}
