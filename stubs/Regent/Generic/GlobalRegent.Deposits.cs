// 替身：框架权限列表中按模块取增删改查权限，取自替身库 UserRightAdd。
using System;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class RightList
    {
        /// <summary>
        /// 当前收银员对该模块的权限；库中没有时各项都没有。
        /// </summary>
        public WsRegentGeneric.RightAdd GetRightAddObject(string moduleID)
        {
            WsRegentGeneric.RightAdd right = new WsRegentGeneric.RightAdd();
            DataTable table = Store.Query("select AddNew, Modify, DeleteRec, ReadRec, Post from UserRightAdd where UserID=@p0 and ModuleID=@p1", this.owner.UserID, moduleID);
            if (table.Rows.Count > 0)
            {
                DataRow row = table.Rows[0];
                right.AddNew = Convert.ToInt32(row["AddNew"]) == 1;
                right.Modify = Convert.ToInt32(row["Modify"]) == 1;
                right.DeleteRec = Convert.ToInt32(row["DeleteRec"]) == 1;
                right.ReadRec = Convert.ToInt32(row["ReadRec"]) == 1;
                right.Post = Convert.ToInt32(row["Post"]) == 1;
            }
            return right;
        }
    }
}
