/*
 * Normalizes a query form's from-date condition: a checked box without a usable date is unchecked,
 * so no condition applies; otherwise the date is cut to midnight.
 */
namespace QuabeNia.Common
{
	using DevExpress.XtraEditors;

	/// <summary>
	/// 查询条件窗体的公用方法
	/// </summary>
	public static class Utility
	{
		/// <summary>
		/// 起始日期：勾选了却没有日期时取消勾选（不作条件）；有日期时取该日的零点。
		/// </summary>
		public static void SetFindFromDateControl(DateEdit dateFrom, CheckEdit checkFrom)
		{
			if (!checkFrom.Checked)
				return;
			if (dateFrom.EditValue == null || dateFrom.DateTime == System.DateTime.MinValue)
				checkFrom.Checked = false;
			else
				dateFrom.DateTime = dateFrom.DateTime.Date;
		}
	}
}
