/*
 * Collects goods ID, stall and pinyin text from a user control and turns them into one filter row
 * appended to the first table of the DataSet held in FilterTable. FilterTable must be set before
 * GetFilter is called, because GetFilter changes that DataSet and returns the same instance.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dorvitec.Generic;
using DevExpress.XtraLayout;

using Dorvitec.Windows;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 商场-缴存过滤器
    /// </summary>
    public partial class MarketPlaceExplainFilter : UserControl
    {
        /// <summary>
        /// Backing field for FilterTable; it is null until a caller sets it.
        /// </summary>
        private DataSet _tblFilter;
        public MarketPlaceExplainFilter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public DataSet FilterTable
        {
            // 字段：
            // 商品编码	摊位	商品-制全拼音	商品-快捷辅助码

            get { return _tblFilter; }
            set { _tblFilter = value; }
        }

        /// <summary>
        /// 返回一个商品查询条件集
        /// </summary>
        /// <returns></returns>
        public DataSet GetFilter()
        {
            PosBackDataConvenience tblPbdc = new PosBackDataConvenience();
            tblPbdc.RemoveTableNotMatched(_tblFilter.Tables[0]);

            DataRow drFilter = _tblFilter.Tables[0].NewRow();
            string sFilter = string.Empty;
            if (TalGoodsID.Text != null && TalGoodsID.Text.Length > 0)
            {
                // LIKE 'x%' matches by prefix; each later condition is joined with "and".
                sFilter = string.Format("goodsid like '{0}%'", TalGoodsID.Text.Replace("'", "''"));
            }
            if (TalMarketID.Text != null && TalMarketID.Text.Length > 0)
            {
                if (sFilter.Length > 0) sFilter += " and ";
                sFilter += string.Format("marketid like '{0}%'", TalMarketID.Text.Replace("'", "''"));
            }
            if (TalGoodsSpell.Text != null && TalGoodsSpell.Text.Length > 0)
            {
                if (sFilter.Length > 0) sFilter += " and ";
                // locate(...) > 0 keeps goods whose goodsspell contains the text anywhere.
                sFilter += string.Format("goodsid in (select goodsid from goods where locate('{0}', goodsspell, 1) > 0)", TalGoodsSpell.Text.Replace("'", "''"));
            }
            if (sFilter.Length == 0)
                sFilter = Convert.ToUInt64(_tblFilter.Tables[0].Rows.Count + 1).ToString();
            drFilter["FilterID"] = sFilter;
            _tblFilter.Tables[0].Rows.Add(drFilter);
            return _tblFilter;
        }
    }
}
