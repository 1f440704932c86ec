// 替身：会员查询对话框中发短信用到的部分：确定时带回所选会员的手机号（VipCard 表），
// 发短信方式（VipFromType.ShotMessage）时带回所选的各会员（ResultValue）。
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using StandIn;

namespace Dorvitec.Vip
{
    public partial class PosVipInquire
    {
        /// <summary>
        /// 为发短信而开。
        /// </summary>
        public bool IsShotMess { get; set; }

        public Regent.Vip.VipFromType VipFromType { get; set; }

        /// <summary>
        /// 所选会员的手机号。
        /// </summary>
        public string Mobile { get; private set; }

        /// <summary>
        /// 发短信方式下所选的会员（选中的各行，没有选中时为当前行）：VipGuid、VipDefault（会员的默认卡为 default）、卡号、姓名、门店、余额、积分、手机、卡类。
        /// </summary>
        public DataTable ResultValue { get; private set; }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                this.Mobile = Convert.ToString(Store.Scalar("select VipMobile from VipCard where VipID=@p0", this.VipNo));
                if (this.VipFromType == Regent.Vip.VipFromType.ShotMessage)
                {
                    this.ResultValue = this.Selected();
                }
            }
            base.OnFormClosing(e);
        }

        private DataTable Selected()
        {
            DataTable result = null;
            List<string> seen = new List<string>();
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in this.gridVip.SelectedRows) rows.Add(row);
            if (rows.Count == 0 && this.gridVip.CurrentRow != null) rows.Add(this.gridVip.CurrentRow);
            foreach (DataGridViewRow row in rows)
            {
                string vipID = Convert.ToString(((DataRowView)row.DataBoundItem)["VipID"]);
                if (seen.Contains(vipID)) continue;
                seen.Add(vipID);
                DataTable one = Store.Query("select v.VipID as VipGuid, 'default' as VipDefault, v.VipID as VipId, v.VipName, s.ShopName as AreaName, v.Balance as Amount,"
                    + " 0 as AmountCoupon, v.Points as SumIntegral, 0 as UseIntegral, v.Points as LeaveIntegral, c.VipMobile as Mobile, v.VipGrade as VipTypeName, s.ShopName as OwnStoreName"
                    + " from Vip v left join VipCard c on c.VipID=v.VipID left join Shop s on s.ShopID=v.ShopID where v.VipID=@p0", vipID);
                if (result == null) result = one;
                else result.Merge(one);
            }
            return result;
        }
    }
}
