// 替身：框架的会话对象（门店、机器、收银员、语言、营业日期、模块权限），数据取自替身库。
using System;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class GlobalRegent
    {
        /// <summary>
        /// 程序启动时建立的会话对象。
        /// </summary>
        public static GlobalRegent GlobalRegentObject { get; set; }

        public string ShopID { get; set; }
        public string ShopName { get; set; }
        public string UserID { get; set; }
        public string UserName { get; set; }
        public string Machine { get; set; }
        public string LanguageID { get; set; }
        /// <summary>
        /// 营业日期 yyyy-MM-dd。
        /// </summary>
        public string ShopDate { get; set; }
        public string UserShift { get; set; }
        public RightList RightListObject { get; private set; }

        public GlobalRegent()
        {
            this.RightListObject = new RightList(this);
        }

        /// <summary>
        /// 按设置读入会话：门店名称、收银员、该门店的营业日期。
        /// </summary>
        public void LoadSession(string shopID, string machine, string userID, string languageID)
        {
            this.ShopID = shopID;
            this.Machine = machine;
            this.UserID = userID;
            this.LanguageID = languageID;
            this.ShopName = Convert.ToString(Store.Scalar("select ShopName from Shop where ShopID=@p0", shopID));
            this.UserName = Convert.ToString(Store.Scalar("select UserName from Users where UserID=@p0", userID));
            this.ShopDate = Convert.ToString(Store.Scalar("select ShopDate from Shop where ShopID=@p0", shopID));
            this.UserShift = Convert.ToString(Store.Scalar("select ifnull(max(UserShift),'1') from Shop where ShopID=@p0", shopID));
        }
    }

    /// <summary>
    /// 收银员的模块权限，取自替身库 UserModuleRight。
    /// </summary>
    public partial class RightList
    {
        private readonly GlobalRegent owner;

        public RightList(GlobalRegent owner)
        {
            this.owner = owner;
        }

        public bool IsHaveModuleRight(string moduleID)
        {
            return Convert.ToInt32(Store.Scalar("select count(*) from UserModuleRight where UserID=@p0 and ModuleID=@p1", this.owner.UserID, moduleID)) > 0;
        }
    }
}
