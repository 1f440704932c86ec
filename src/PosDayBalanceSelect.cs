/*
 * Displays a table of day-balance records in a read-only grid inside a fixed-size, centered
 * dialog. The constructor that takes a DataTable builds the layout first and then binds the table,
 * so rows fill columns matched by field name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Dorvitec.Windows;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Torvoza.DorvitecGeneric;
using Dorvitec.PosOne.BLL;
using Dorvitec.PosOne.DAO;
using Dorvitec.PosOne.Resource;
using Dorvitec.PosOne.Logic;

namespace Dorvitec.PosOne
{
	public class PosDayBalanceSelect : FormDorvitec
	{
		private System.ComponentModel.IContainer components;
		private DataGridViewDorvitec gridBalance;
		private GridView gridView1;
		private GridColumn colId;
		private GridColumn colStorageId;
		private GridColumn colFillerId;
		private GridColumn colStartTime;
		private GridColumn colEndTime;
		private GridColumn colSurplusTotalQuantity;
		private GridColumn colSurplusTotalAmount;
		private GridColumn colPurchasePayAmount;
		private GridColumn colRetailOrderAmount;
		private GridColumn colStoreSalesAmount;
		private GridColumn colRequisitionTotalAmount;
		private GridColumn colDecomposeTotalAmount;
		private GridColumn colSettlementTotalQuantity;
		private GridColumn colSettlementTotalAmount;

		public PosDayBalanceSelect()
		{
			InitializeComponent();
		}

		public PosDayBalanceSelect(DataTable dt)
		{
			InitializeComponent();


			// Binding must follow InitializeComponent, since gridBalance does not exist until
			// then; the parameterless constructor leaves the grid empty.
			gridBalance.DataSource = dt;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds fourteen columns, with captions from LangCodeAdd. Quantities show six decimals
		/// ("n6") and amounts show two ("n2").
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			gridBalance = new DataGridViewDorvitec();
			gridView1 = new GridView();
			colId = new GridColumn();
			colStorageId = new GridColumn();
			colFillerId = new GridColumn();
			colStartTime = new GridColumn();
			colEndTime = new GridColumn();
			colSurplusTotalQuantity = new GridColumn();
			colSurplusTotalAmount = new GridColumn();
			colPurchasePayAmount = new GridColumn();
			colRetailOrderAmount = new GridColumn();
			colStoreSalesAmount = new GridColumn();
			colRequisitionTotalAmount = new GridColumn();
			colDecomposeTotalAmount = new GridColumn();
			colSettlementTotalQuantity = new GridColumn();
			colSettlementTotalAmount = new GridColumn();
			((System.ComponentModel.ISupportInitialize)gridBalance).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
			this.SuspendLayout();

			gridBalance.Location = new System.Drawing.Point(0, 0);
			gridBalance.MainView = gridView1;
			gridBalance.Size = new System.Drawing.Size(800, 400);
			gridBalance.TabIndex = 0;
			gridBalance.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });

			gridView1.Columns.AddRange(new GridColumn[] {
				colId,
				colStorageId,
				colFillerId,
				colStartTime,
				colEndTime,
				colSurplusTotalQuantity,
				colSurplusTotalAmount,
				colPurchasePayAmount,
				colRetailOrderAmount,
				colStoreSalesAmount,
				colRequisitionTotalAmount,
				colDecomposeTotalAmount,
				colSettlementTotalQuantity,
				colSettlementTotalAmount });
			gridView1.GridControl = gridBalance;

			this.gridView1.OptionsBehavior.AllowOnlyOneMasterRowExpanded = true;
			gridView1.OptionsMenu.EnableColumnMenu = false;
			gridView1.OptionsMenu.EnableFooterMenu = false;
			gridView1.OptionsMenu.EnableGroupPanelMenu = false;
			gridView1.OptionsCustomization.AllowColumnMoving = false;
			gridView1.OptionsBehavior.Editable = false;
			gridView1.OptionsBehavior.ReadOnly = true;
			gridView1.OptionsView.ShowGroupPanel = false;
			gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			gridView1.OptionsView.ShowColumnHeaders = true;

			colId.Caption = LangCodeAdd.GetText("WRT_日结Id");
			colId.FieldName = "Id";
			colId.VisibleIndex = 0;

			colStorageId.Caption = LangCodeAdd.GetText("WRT_仓库Id");
			colStorageId.FieldName = "StorageId";
			colStorageId.VisibleIndex = 1;

			colFillerId.Caption = LangCodeAdd.GetText("WRT_制单人Id");
			colFillerId.FieldName = "FillerId";
			colFillerId.VisibleIndex = 2;

			colStartTime.Caption = LangCodeAdd.GetText("WRT_开始时间");
			colStartTime.FieldName = "StartTime";
			colStartTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			colStartTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			colStartTime.GroupFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			colStartTime.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			colStartTime.SummaryItem.DisplayFormat = LangCodeAdd.GetText("baaks3FW5WND8gJLAhRA");
			colStartTime.VisibleIndex = 3;

			colEndTime.Caption = LangCodeAdd.GetText("WRT_结束时间");
			colEndTime.FieldName = "EndTime";
			colEndTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			colEndTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			colEndTime.GroupFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			colEndTime.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			colEndTime.SummaryItem.DisplayFormat = LangCodeAdd.GetText("baaks3FW5WND8gJLAhRA");
			colEndTime.VisibleIndex = 4;

			colSurplusTotalQuantity.Caption = LangCodeAdd.GetText("WRT_上期结存数量");
			colSurplusTotalQuantity.FieldName = "SurplusTotalQuantity";
			colSurplusTotalQuantity.DisplayFormat.FormatString = "n6";
			colSurplusTotalQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colSurplusTotalQuantity.GroupFormat.FormatString = "n6";
			colSurplusTotalQuantity.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colSurplusTotalQuantity.SummaryItem.DisplayFormat = LangCodeAdd.GetText("baaks3FW5WND8gJLAhRA");
			colSurplusTotalQuantity.VisibleIndex = 5;

			colSurplusTotalAmount.Caption = LangCodeAdd.GetText("WRT_上期结存余额");
			colSurplusTotalAmount.FieldName = "SurplusTotalAmount";
			colSurplusTotalAmount.DisplayFormat.FormatString = "n2";
			colSurplusTotalAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colSurplusTotalAmount.GroupFormat.FormatString = "n2";
			colSurplusTotalAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colSurplusTotalAmount.SummaryItem.DisplayFormat = LangCodeAdd.GetText("baaks3FW5WND8gJLAhRA");
			colSurplusTotalAmount.VisibleIndex = 6;

			colPurchasePayAmount.Caption = LangCodeAdd.GetText("WRT_采购付款金额");
			colPurchasePayAmount.FieldName = "PurchasePayAmount";
			colPurchasePayAmount.DisplayFormat.FormatString = "n2";
			colPurchasePayAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colPurchasePayAmount.GroupFormat.FormatString = "n2";
			colPurchasePayAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colPurchasePayAmount.SummaryItem.DisplayFormat = LangCodeAdd.GetText("baaks3FW5WND8gJLAhRA");
			colPurchasePayAmount.VisibleIndex = 7;

			colRetailOrderAmount.Caption = LangCodeAdd.GetText("WRT_零售接单金额");
			colRetailOrderAmount.FieldName = "RetailOrderAmount";
			colRetailOrderAmount.DisplayFormat.FormatString = "n2";
			colRetailOrderAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colRetailOrderAmount.GroupFormat.FormatString = "n2";
			colRetailOrderAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colRetailOrderAmount.SummaryItem.DisplayFormat = LangCodeAdd.GetText("baaks3FW5WND8gJLAhRA");
			colRetailOrderAmount.VisibleIndex = 8;

			colStoreSalesAmount.Caption = LangCodeAdd.GetText("WRT_门店销售金额");
			colStoreSalesAmount.FieldName = "StoreSalesAmount";
			colStoreSalesAmount.DisplayFormat.FormatString = "n2";
			colStoreSalesAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colStoreSalesAmount.GroupFormat.FormatString = "n2";
			colStoreSalesAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colStoreSalesAmount.SummaryItem.DisplayFormat = LangCodeAdd.GetText("baaks3FW5WND8gJLAhRA");
			colStoreSalesAmount.VisibleIndex = 9;

			colRequisitionTotalAmount.Caption = LangCodeAdd.GetText("WRT_领用金额合计");
			colRequisitionTotalAmount.FieldName = "RequisitionTotalAmount";
			colRequisitionTotalAmount.DisplayFormat.FormatString = "n2";
			colRequisitionTotalAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colRequisitionTotalAmount.GroupFormat.FormatString = "n2";
			colRequisitionTotalAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colRequisitionTotalAmount.SummaryItem.DisplayFormat = LangCodeAdd.GetText("baaks3FW5WND8gJLAhRA");
			colRequisitionTotalAmount.VisibleIndex = 10;

			colDecomposeTotalAmount.Caption = LangCodeAdd.GetText("WRT_报损金额合计");
			colDecomposeTotalAmount.FieldName = "DecomposeTotalAmount";
			colDecomposeTotalAmount.DisplayFormat.FormatString = "n2";
			colDecomposeTotalAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colDecomposeTotalAmount.GroupFormat.FormatString = "n2";
			colDecomposeTotalAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colDecomposeTotalAmount.SummaryItem.DisplayFormat = LangCodeAdd.GetText("baaks3FW5WND8gJLAhRA");
			colDecomposeTotalAmount.VisibleIndex = 11;

			colSettlementTotalQuantity.Caption = LangCodeAdd.GetText("WRT_本期结存数量");
			colSettlementTotalQuantity.FieldName = "SettlementTotalQuantity";
			colSettlementTotalQuantity.DisplayFormat.FormatString = "n6";
			colSettlementTotalQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colSettlementTotalQuantity.GroupFormat.FormatString = "n6";
			colSettlementTotalQuantity.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colSettlementTotalQuantity.SummaryItem.DisplayFormat = LangCodeAdd.GetText("baaks3FW5WND8gJLAhRA");
			colSettlementTotalQuantity.VisibleIndex = 12;

			colSettlementTotalAmount.Caption = LangCodeAdd.GetText("WRT_本期结存余额");
			colSettlementTotalAmount.FieldName = "SettlementTotalAmount";
			colSettlementTotalAmount.DisplayFormat.FormatString = "n2";
			colSettlementTotalAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colSettlementTotalAmount.GroupFormat.FormatString = "n2";
			colSettlementTotalAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colSettlementTotalAmount.SummaryItem.DisplayFormat = LangCodeAdd.GetText("baaks3FW5WND8gJLAhRA");
			colSettlementTotalAmount.VisibleIndex = 13;

			this.ClientSize = new System.Drawing.Size(800, 400);
			this.Controls.Add(gridBalance);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)gridBalance).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
			this.ResumeLayout(false);
		}
	}
}
