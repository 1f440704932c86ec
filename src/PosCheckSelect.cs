/*
 * Defines a dialog window built on FormDialogRegent, with one constructor for plain use and one
 * that takes a GlobalRegent. The data helper returns a DataTable named Pos50_SaleCheck, the type
 * helper returns the constant 1, and the time helper returns the current local time. No shared
 * fields or required call order appear in the code.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Regent.Common;
using Regent.Generic;
using Regent.Generic.Common;
using Dorvitec.PosOne.Business;
using Regent.Print;
using Regent.Print.Common;
using Regent.Report;
using Regent.Common.Constant;
using Regent.Windows;
using Regent.Eip.Common.Constant;
using Regent.Eip.Business.BusinessWin;
using Regent.Console;
using Regent.LocalBusiness;
using Regent.LocalBusiness.ModelWindow;

namespace Dorvitec.PosOne {
	/// <summary>
	/// Both constructors run InitializeComponent; the GlobalRegent overload first passes the global
	/// parameters to the FormDialogRegent base constructor.
	/// </summary>
	public class PosCheckSelect : FormDialogRegent {
		
		/// <summary>
		/// 构造方法
		/// </summary>
		public PosCheckSelect() {
            //
			// For non-derived form
            //
			InitializeComponent();
		}
		
		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="globalRegent">全局参数</param>
		public PosCheckSelect(GlobalRegent globalRegent) : base (globalRegent) {
            //
			// For derived form
            //
			InitializeComponent();
		}
		
		
		#region 私有方法
		/// <summary>
		/// 绑定Grid
		/// </summary>
		private void RefreshTable(string condition, string order) {
		}
		
		/// <summary>
		/// 创建显示表
		/// </summary>
		private void CreateDisplayTable() {
			
		}

		private void InitGrid() {
		}

        private void InitGridColumn(GridColumn column)
        {
        }

        /// <summary>
		/// 刷新
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e) {
		}
		
        /// <summary>
        /// 新增
        /// </summary>
		private void AddNew() {
		}

		/// <summary>
		/// 取得选定的盘点单数据
		/// </summary>
		/// <returns></returns>
		private DataTable GetSelectedCheckData() {
			// The table gets the name Pos50_SaleCheck but no columns or rows, so callers always
			// receive an empty table rather than null.
			DataTable dt = new DataTable("Pos50_SaleCheck");

			return dt;
		}

		private void btnOK_Click(object sender, EventArgs e) {
		}

        /// <summary>
		/// 窗体关闭
        /// </summary>
		private void FrmRegent_Close(object sender, EventArgs e) {
			
		}

        /// <summary>
        /// 这是由 form 类覆盖，用于清理正在使用的所有资源。
        /// </summary>
		protected override void Dispose(bool disposing) {
			// Only the base class cleanup runs, with the disposing flag passed through unchanged.
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// 控件初始化。
		/// </summary>
		private void InitializeComponent() {
	 	}
		
        /// <summary>
        /// 列表双击退出 属于panel标签的Doubleclick事件
        /// </summary>
		private void panelList_DoubleClick(object sender, EventArgs e) {
		}
		
        /// <summary>
        /// FrmBaseManual与FrmBaseAuto的FormClosed事件
        /// </summary>
		private void FrmBaseManual_FormClosed(object sender, FormClosedEventArgs e) {
		}

		private void PosCheckSelect_FormClosing(object sender, FormClosingEventArgs e) {
		}
		
		private int GetCheckType() {
			// The result is fixed at 1 and does not depend on any form state.
			return 1;
		}
		
		private DateTime GetOriginalTime(DateTime time) {
		    // Returns DateTime.Now; the time argument is never read, so the same call made twice
		    // can return two different values whatever is passed in.
		    return DateTime.Now;
		}
		
		/// <summary>
		/// gridView1_CustomFilterDisplayText 在显示之前对筛选表达式进行修改
		/// </summary>
		private void gridView1_CustomFilterDisplayText(object sender, EventArgs e) {
		}
		#endregion
	}
}
