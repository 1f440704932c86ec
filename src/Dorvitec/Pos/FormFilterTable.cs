namespace Dorvitec.Pos
{
	/// <summary>
	/// 公共查找窗体的另一个名字（补货申请等以 Pos.FormFilterTable 调用）；成员在 QuabeNia.FormFilterTable，
	/// 只多一个调用者所设的语言。
	/// </summary>
	public class FormFilterTable : QuabeNia.FormFilterTable
	{
		/// <summary>
		/// 调用者的语言。
		/// </summary>
		public string Language { get; set; }
	}
}
