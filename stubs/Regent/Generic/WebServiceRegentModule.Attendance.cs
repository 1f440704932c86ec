// 替身：总部业务模块 Web 服务的考勤方法（签到、签退、考勤查询），在替身库表 CheckWork 上执行。
using System;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        private const string Today = "date('now','localtime')";
        private const string Now = "datetime('now','localtime')";

        /// <summary>
        /// 人员今天在该门店该类考勤已签退（记录已关闭）。
        /// </summary>
        public bool CheckWorkIsOffDuty(string shopID, string checkType, string employeeID)
        {
            return this.CheckWorkCount("ShopID=@p0 and CheckType=@p1 and EmployeeID=@p2 and OffDutyTime is not null", shopID, checkType, employeeID) > 0;
        }

        /// <summary>
        /// 人员今天该类考勤已签到、尚未签退（任一门店）。
        /// </summary>
        public bool CheckWorkIsOnDuty(string shopID, string checkType, string employeeID)
        {
            return this.CheckWorkCount("@p0 is not null and CheckType=@p1 and EmployeeID=@p2 and OnDutyTime is not null and OffDutyTime is null", shopID, checkType, employeeID) > 0;
        }

        private int CheckWorkCount(string where, params object[] values)
        {
            this.ReturnID = 1;
            return Convert.ToInt32(Store.Scalar("select count(*) from CheckWork where WorkDate=" + Today + " and " + where, values));
        }

        /// <summary>
        /// 签到：为人员新建今天的考勤记录。
        /// </summary>
        public void CheckWorkSaveOnDuty(string shopID, string checkType, string employeeID)
        {
            this.CheckWorkSave(delegate
            {
                Store.Execute("insert into CheckWork (ShopID, EmployeeID, CheckType, WorkDate, OnDutyTime, Machine, OperatorID, IsCloseCheck) values (@p0, @p1, @p2, " + Today + ", " + Now + ", @p3, @p4, '0')",
                    shopID, employeeID, checkType, Session("Machine"), Session("UserID"));
            });
        }

        /// <summary>
        /// 签退：关闭人员今天在该门店该类未签退的记录；没有签到记录时新建一条只有签退时间的记录。
        /// </summary>
        public void CheckWorkSaveOffDuty(string shopID, string checkType, string employeeID)
        {
            this.CheckWorkSave(delegate
            {
                int closed = Store.Execute("update CheckWork set OffDutyTime=" + Now + ", IsCloseCheck='1' where WorkDate=" + Today + " and ShopID=@p0 and CheckType=@p1 and EmployeeID=@p2 and OffDutyTime is null",
                    shopID, checkType, employeeID);
                if (closed == 0)
                {
                    Store.Execute("insert into CheckWork (ShopID, EmployeeID, CheckType, WorkDate, OffDutyTime, Machine, OperatorID, IsCloseCheck) values (@p0, @p1, @p2, " + Today + ", " + Now + ", @p3, @p4, '1')",
                        shopID, employeeID, checkType, Session("Machine"), Session("UserID"));
                }
            });
        }

        private void CheckWorkSave(Action save)
        {
            try
            {
                save();
                this.ReturnID = 1;
                this.ReturnMessage = "";
            }
            catch (Exception ex)
            {
                this.ReturnID = -1;
                this.ReturnMessage = ex.Message;
            }
        }

        private static string Session(string name)
        {
            GlobalRegent session = GlobalRegent.GlobalRegentObject;
            if (session == null) return "";
            return name == "Machine" ? session.Machine : session.UserID;
        }

        /// <summary>
        /// 门店在日期范围内的考勤记录。reportType 为空时给签到窗口的列（DF…）；
        /// 否则给查询窗口的列：简易（每人每天一行：最早签到、最晚签退）、明细（每条记录）、审核（已签退）、未审核（未签退）。
        /// </summary>
        public DataTable CheckWorkGetCheckWorkData(string shopID, string reportType, DateTime startDate, DateTime endDate)
        {
            const string from = " from CheckWork w left join SalesMan m on m.SalesManID=w.EmployeeID left join Shop s on s.ShopID=w.ShopID left join Shop o on o.ShopID=m.CustID"
                + " where w.ShopID=@p0 and w.WorkDate between @p1 and @p2";
            string sql;
            switch (reportType)
            {
                case "":
                    sql = "select w.ShopID as DF13VZHID, s.ShopName as DF01, w.EmployeeID as DF13NO, o.ShopName as DF05, w.CheckType as DF13NO1,"
                        + " w.OnDutyTime as DF13EntTTT, w.OffDutyTime as DF13Out, w.Machine as PC" + from + " order by w.RecordID";
                    break;
                case "简易":
                    sql = "select w.EmployeeID as PartnerID, max(m.SalesManName) as PartnerName, max(w.OperatorID) as OperationID, w.WorkDate as OperationDatetime,"
                        + " min(w.IsCloseCheck) as IsCloseCheck, min(w.OnDutyTime) as ArrivalworkDatetime, max(w.OffDutyTime) as OffWorkDatetime, group_concat(w.CheckType) as CheckWorkDesc"
                        + from + " group by w.EmployeeID, w.WorkDate order by w.WorkDate, w.EmployeeID";
                    break;
                default:
                    sql = "select w.EmployeeID as PartnerID, m.SalesManName as PartnerName, w.OperatorID as OperationID, ifnull(w.OffDutyTime, w.OnDutyTime) as OperationDatetime,"
                        + " w.IsCloseCheck, w.OnDutyTime as ArrivalworkDatetime, w.OffDutyTime as OffWorkDatetime, w.CheckType as CheckWorkDesc" + from
                        + (reportType == "审核" ? " and w.IsCloseCheck='1'" : reportType == "未审核" ? " and w.IsCloseCheck='0'" : "") + " order by w.RecordID";
                    break;
            }
            try
            {
                DataTable table = Store.Query(sql, shopID, startDate.ToString("yyyy-MM-dd"), endDate.ToString("yyyy-MM-dd"));
                this.ReturnID = table.Rows.Count;
                this.ReturnMessage = "";
                return table;
            }
            catch (Exception ex)
            {
                this.ReturnID = -1;
                this.ReturnMessage = ex.Message;
                return null;
            }
        }
    }
}
