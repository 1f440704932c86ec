// 替身：Excel 自动化接口（Microsoft.Office.Interop.Excel）中订金单导出所用的部分。没有 Excel：
// 工作簿在内存中记下各单元格的值，SaveCopyAs 把工作表写成制表符分隔的文本；合并、对齐、字体、边框只记下设置。
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108
    }

    public enum XlVAlign
    {
        xlVAlignCenter = -4108
    }

    public class Application
    {
        private readonly Workbooks workbooks;

        public Application()
        {
            this.workbooks = new Workbooks(this);
        }

        public string Caption { get; set; }
        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks
        {
            get { return this.workbooks; }
        }

        /// <summary>
        /// 当前工作表的单元格。
        /// </summary>
        public Range Cells
        {
            get { return this.ActiveSheet.Cells; }
        }

        /// <summary>
        /// 当前工作表的列。
        /// </summary>
        public Range Columns
        {
            // Columns gives all cells here, so Columns[i, Missing] is the single cell in row i,
            // column 1, unlike Excel, where Columns[i] is the whole column i.
            get { return this.ActiveSheet.Cells; }
        }

        internal Worksheet ActiveSheet { get; set; }

        public void Quit()
        {
            this.workbooks.Items.Clear();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly Application application;
        internal readonly List<Workbook> Items = new List<Workbook>();

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        /// <summary>
        /// The template argument is ignored here: the new workbook always has one worksheet, and
        /// that sheet becomes the active one.
        /// </summary>
        public Workbook Add(object template)
        {
            Workbook workbook = new Workbook();
            this.Items.Add(workbook);
            this.application.ActiveSheet = workbook.Sheets[1] as Worksheet;
            return workbook;
        }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> Items = new List<Worksheet>();

        /// <summary>
        /// 第 index 张工作表（从 1 起）。
        /// </summary>
        public object this[object index]
        {
            // Excel also takes a sheet name here; this stub converts the index to a number, so a
            // name throws.
            get { return this.Items[Convert.ToInt32(index) - 1]; }
        }
    }

    public class Workbook
    {
        private readonly Sheets sheets = new Sheets();

        public Workbook()
        {
            this.sheets.Items.Add(new Worksheet());
        }

        public Sheets Sheets
        {
            get { return this.sheets; }
        }

        /// <summary>
        /// 把第一张工作表写成文本文件：每行一行，单元格以制表符分隔。
        /// </summary>
        public void SaveCopyAs(object fileName)
        {
            Worksheet sheet = this.sheets.Items[0];
            StringBuilder text = new StringBuilder();
            for (int row = 1; row <= sheet.MaxRow; row++)
            {
                StringBuilder line = new StringBuilder();
                for (int column = 1; column <= sheet.MaxColumn; column++)
                {
                    if (column > 1) line.Append('\t');
                    object value;
                    if (sheet.Values.TryGetValue(new KeyValuePair<int, int>(row, column), out value))
                    {
                        line.Append(Convert.ToString(value));
                    }
                }
                text.AppendLine(line.ToString());
            }
            File.WriteAllText(Convert.ToString(fileName), text.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Close does nothing here and ignores its arguments, unlike Excel, which closes the
        /// workbook.
        /// </summary>
        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<KeyValuePair<int, int>, object> Values = new Dictionary<KeyValuePair<int, int>, object>();
        internal int MaxRow;
        internal int MaxColumn;
        private readonly Range cells;

        public Worksheet()
        {
            this.cells = new Range(this, 1, 1, int.MaxValue, int.MaxValue);
        }

        public Range Cells
        {
            get { return this.cells; }
        }

        public Range Rows
        {
            get { return this.cells; }
        }

        /// <summary>
        /// 两个单元格之间的区域；第二个单元格的列为 Missing 时到最后一列。
        /// </summary>
        public Range get_Range(object cell1, object cell2)
        {
            Range first = (Range)cell1;
            Range last = cell2 as Range ?? first;
            // Excel returns just cell1 when cell2 is missing, not a range that reaches the last
            // used column.
            return new Range(this, first.Row, first.Column, last.Row, cell2 is Range ? last.Column : Math.Max(this.MaxColumn, first.Column));
        }

        internal void Set(int row, int column, object value)
        {
            this.Values[new KeyValuePair<int, int>(row, column)] = value;
            this.MaxRow = Math.Max(this.MaxRow, row);
            this.MaxColumn = Math.Max(this.MaxColumn, column);
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        internal readonly int Row;
        internal readonly int Column;
        internal readonly int LastRow;
        internal readonly int LastColumn;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            this.Row = row;
            this.Column = column;
            this.LastRow = lastRow;
            this.LastColumn = lastColumn;
            this.Font = new Font();
            this.Borders = new Borders();
        }

        /// <summary>
        /// 区域内第 row 行、第 column 列的单元格（从 1 起）；列为 Missing 时为该行第一列。设值即写入单元格。
        /// </summary>
        public object this[object row, object column]
        {
            get
            {
                int r = this.Row + Convert.ToInt32(row) - 1;
                // Excel counts a single index across the row and then down, so Cells[2] is B1
                // there, not A2.
                int c = column is System.Reflection.Missing ? this.Column : this.Column + Convert.ToInt32(column) - 1;
                return new Range(this.sheet, r, c, r, c);
            }
            set
            {
                this.sheet.Set(this.Row + Convert.ToInt32(row) - 1, this.Column + Convert.ToInt32(column) - 1, value);
            }
        }

        public object RowHeight { get; set; }
        public object HorizontalAlignment { get; set; }
        public object VerticalAlignment { get; set; }
        public Font Font { get; private set; }
        public Borders Borders { get; private set; }

        /// <summary>
        /// Merge does nothing here, unlike Excel, which merges the range into one cell.
        /// </summary>
        public object Merge(object across)
        {
            return null;
        }

        public object AutoFit()
        {
            return null;
        }
    }

    public class Font
    {
        public object Size { get; set; }
        public object Bold { get; set; }
    }

    public class Borders
    {
        public object Color { get; set; }
    }
}
