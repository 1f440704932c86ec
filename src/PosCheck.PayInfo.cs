/*
 * Holds the figures of one payment for PosCheck: change, cash and other amounts as decimals, the
 * amount and paid amount as strings, and an optional table of payment lines. It has no logic of
 * its own; each property reads or writes its field directly.
 */
using System.Windows.Forms;
using Regent.Generic;
using Regent.Common;
using Regent.Windows;
	using DevExpress.XtraEditors;

using Regent.DAL;
using Regent.CommonUI;

namespace Dorvitec.PosOne
{
	/// <summary>
	/// PosCheck 的摘要说明。
	/// </summary>
	public partial class PosCheck : Regent.Windows.FormDialogRegent
	{
		private class PayInfo
		{
			private decimal changeAmount;
			private decimal cashAmount;
			private decimal otherAmount;
			private string amount;
			private string payAmount;
			private System.Data.DataTable payDetail;
			
			/// <summary>
			/// Starts every decimal at zero, both strings empty and the detail table null, so
			/// callers must check PayDetail before using it.
			/// </summary>
			public PayInfo()
			{
			   changeAmount=0;
			   cashAmount=0;
			   otherAmount=0;
			   amount="";
			   payAmount="";;
               payDetail=null;
			}
			public decimal ChangeAmount
			{
				get{return changeAmount;}
				set{changeAmount=value;}
			}

			public string Amount
			{
				get{return amount;}
				set{amount=value;}
			}

			public decimal CashAmount
			{
				get{return cashAmount;}
				set{cashAmount=value;}
			}

			public decimal OtherAmount
			{
				get{return otherAmount;}
				set{otherAmount=value;}
			}

			public string PayAmount
			{
				get{return payAmount;}
				set{payAmount=value;}
			}
			public System.Data.DataTable PayDetail
			{
				get{return payDetail;}
				set{payDetail=value;}
			}
		}
	}
}
