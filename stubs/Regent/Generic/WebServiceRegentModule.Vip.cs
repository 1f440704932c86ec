// 替身：业务模块 Web 服务中会员卡的校验（会员 (VIP)）：有效期、生日、折扣授权权限，都取自替身库。
using System;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 会员卡在营业日期是否在有效期里；isEncrypt 为真时 vipCode 是加密卡号。
        /// 没有这张卡时 ReturnID 为 -1；message 给出有效期。收银的会员卡表（VipCard）中锁定的卡也不能用。
        /// </summary>
        public bool VerifyVip(bool isEncrypt, string vipCode, DateTime shopDate, string shopID, out string message)
        {
            DataTable table = Store.Query("select BeginDate, EndDate from Vip where " + (isEncrypt ? "EncryptVIP" : "VipID") + "=@p0", (vipCode ?? "").Trim());
            if (table.Rows.Count == 0)
            {
                this.ReturnID = -1;
                this.ReturnMessage = "会员卡不存在: " + vipCode;
                message = "";
                return false;
            }
            this.ReturnID = 1;
            this.ReturnMessage = "";
            DateTime begin = Convert.ToDateTime(table.Rows[0]["BeginDate"]);
            DateTime end = Convert.ToDateTime(table.Rows[0]["EndDate"]);
            message = "(" + begin.ToString("yyyy-MM-dd") + " ~ " + end.ToString("yyyy-MM-dd") + ")";
            // 收银的会员卡表记着锁定：锁定的卡不能用。
            if (GenericObject.ConvertToInt(Store.Scalar("select ifnull(max(Locked),0) from VipCard where VipID=@p0", (vipCode ?? "").Trim())) != 0)
            {
                message = "会员卡已锁定: " + vipCode;
                return false;
            }
            return shopDate.Date >= begin.Date && shopDate.Date <= end.Date;
        }

        /// <summary>
        /// 操作员是否有会员卡折扣授权权限（本门店的用户，模块权限 VipDiscountAuthorize）。
        /// </summary>
        public bool IsExistsRightCust(string userID, string shopID)
        {
            this.ReturnID = 1;
            return Convert.ToInt32(Store.Scalar("select count(*) from UserModuleRight r join Users u on u.UserID=r.UserID"
                + " where r.UserID=@p0 and u.ShopID=@p1 and r.ModuleID='VipDiscountAuthorize'", userID, shopID)) > 0;
        }

        /// <summary>
        /// 今天是否在会员生日前后 20 天内。
        /// </summary>
        public bool IsBirthdayByVip(string vipID)
        {
            object birth = Store.Scalar("select BirthDate from Vip where VipID=@p0", vipID);
            if (birth == null || birth == DBNull.Value)
            {
                return false;
            }
            DateTime today = Convert.ToDateTime(Store.Scalar("select date('now','localtime')"));
            DateTime birthDate = Convert.ToDateTime(birth);
            for (int year = today.Year - 1; year <= today.Year + 1; year++)
            {
                DateTime birthday = new DateTime(year, birthDate.Month, birthDate.Month == 2 && birthDate.Day == 29 && !DateTime.IsLeapYear(year) ? 28 : birthDate.Day);
                if (Math.Abs((birthday - today).TotalDays) <= 20)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
