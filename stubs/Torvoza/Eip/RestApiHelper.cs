// 替身：会员中心的 REST 接口代理（短信校验码）。没有短信网关：发送校验码时生成一个 6 位码并记入替身库表 SmsMessage，
// 校验时与该手机最近一次发出的码比较。登录要求账号在 Options 表的 PosVipControlUserId/PosVipControlPwd 中。
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using StandIn;

namespace Torvoza.Eip.BusinessControl.Common
{
    public class RestApiHelper
    {
        private readonly string appId;
        private readonly string appKey;
        private bool loggedIn;

        public RestApiHelper(string appId, string appKey)
        {
            this.appId = appId;
            this.appKey = appKey;
        }

        public IList<JsonConverter> Converters { get; } = new List<JsonConverter>();

        public bool Login(string userID, string password, ref string errMsg)
        {
            string user = Regent.WinCom.Lib.Config.GetConfigString("PosVipControlUserId");
            string pwd = Regent.WinCom.Lib.Config.GetConfigString("PosVipControlPwd");
            this.loggedIn = userID == user && password == pwd;
            errMsg = this.loggedIn ? "" : "账号或密钥不对";
            return this.loggedIn;
        }

        /// <summary>
        /// sendValidationCode：记一条校验码短信；checkValidationCode：比较校验码。其它路径不受理。
        /// </summary>
        public bool Post(string path, string json, out string errMsg)
        {
            JObject data = JObject.Parse(json);
            string mobile = (string)data["mobile"] ?? "";
            if (path.EndsWith("sendValidationCode"))
            {
                string code = new Random().Next(100000, 1000000).ToString();
                Store.Execute("insert into SmsMessage (Mobile, Content, Code, SendTime) values (@p0, @p1, @p2, datetime('now','localtime'))", mobile, "您的校验码是 " + code, code);
                errMsg = "";
                return true;
            }
            if (path.EndsWith("checkValidationCode"))
            {
                object code = Store.Scalar("select Code from SmsMessage where Mobile=@p0 and Code is not null order by rowid desc limit 1", mobile);
                bool ok = code != null && Convert.ToString(code) == (string)data["validationCode"];
                errMsg = ok ? "" : "校验码不对";
                return ok;
            }
            errMsg = "不受理的接口: " + path;
            return false;
        }
    }
}
