// 替身：总部通用 Web 服务中与用户、选项有关的方法，在替身库的 Users、PasswordHistory、Options 表上执行。
using System;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 核对用户的密码。用户存在时 ReturnID=1，返回密码是否相符；用户不存在时 ReturnID=0 并给出消息。
        /// </summary>
        public bool VerifyUser(string userID, string password)
        {
            object stored = Store.Scalar("select Password from Users where UserID=@p0", userID);
            if (stored == null)
            {
                this.ReturnID = 0;
                this.ReturnMessage = "用户 " + userID + " 不存在";
                return false;
            }
            this.ReturnID = 1;
            this.ReturnMessage = "";
            return Convert.ToString(stored) == (password ?? "");
        }

        /// <summary>
        /// 改密码：user.Password 是旧密码，user.UserName 带新密码。旧密码相符时保存新密码，旧密码记入历史。
        /// </summary>
        public bool ModifyPwd(Dorvitec.Generic.WsDorvitecGeneric.User user)
        {
            if (!this.VerifyUser(user.UserId, user.Password))
            {
                if (this.ReturnID > 0)
                {
                    this.ReturnID = 0;
                    this.ReturnMessage = "旧密码不对";
                }
                return false;
            }
            Store.InTransaction(cn =>
            {
                using (var cmd = Store.Command(cn, "insert into PasswordHistory (UserID, Password, ChangedAt) values (@p0, @p1, @p2)", new object[] { user.UserId, user.Password, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }))
                {
                    cmd.ExecuteNonQuery();
                }
                using (var cmd = Store.Command(cn, "update Users set Password=@p1 where UserID=@p0", new object[] { user.UserId, user.UserName ?? "" }))
                {
                    cmd.ExecuteNonQuery();
                }
            });
            this.ReturnID = 1;
            this.ReturnMessage = "";
            return true;
        }

        /// <summary>
        /// 新密码是否与该用户最近 12 个历史密码之一相同。
        /// </summary>
        public bool VerifyPasswordHistory(string userID, string password)
        {
            DataTable history = Store.Query("select Password from PasswordHistory where UserID=@p0 order by ChangedAt desc, rowid desc limit 12", userID);
            foreach (DataRow row in history.Rows)
            {
                if (Convert.ToString(row["Password"]) == password) return true;
            }
            return false;
        }

        /// <summary>
        /// 系统选项的值（Options 表），没有时为空串。
        /// </summary>
        public string GetOptions(string optionName)
        {
            object value = Store.Scalar("select OptionValue from Options where OptionName=@p0", optionName);
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }
    }
}
