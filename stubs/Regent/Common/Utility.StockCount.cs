// 替身：框架通用工具类中从文件读入商品目录（盘点的批量上传）。
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Regent.Common
{
    public partial class Utility
    {
        /// <summary>
        /// 让用户选一个文本文件（每行一个商品，逗号或制表符分隔时取第一列），读成一列“商品编号”的表；取消时为空表。
        /// </summary>
        public static DataTable GetGoodsFromFile()
        {
            DataTable table = new DataTable("Goods");
            table.Columns.Add("商品编号", typeof(string));
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "文本文件|*.txt;*.csv|所有文件|*.*";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return table;
                }
                foreach (string line in File.ReadAllLines(dialog.FileName))
                {
                    string goods = line.Split(',', '\t')[0].Trim();
                    if (goods != "" && table.Select("[商品编号]='" + goods.Replace("'", "''") + "'").Length == 0)
                    {
                        table.Rows.Add(goods);
                    }
                }
            }
            return table;
        }
    }
}
