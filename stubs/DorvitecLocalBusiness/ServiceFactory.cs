// 替身：本地业务服务工厂（挂单用到的部分）：系统信息取自会话与替身库的系统参数。
using System;
using Regent.Generic;

namespace DorvitecLocalBusiness
{
    public partial class ServiceFactory
    {
        public static readonly ServiceFactory Factory = new ServiceFactory();

        public SYSInformationService GetSYSInformationService()
        {
            return new SYSInformationService();
        }

        public SystemParamService GetSystemParamService()
        {
            return new SystemParamService();
        }
    }

    /// <summary>
    /// 系统信息：当前收银员（会话），零售价显示方式（系统参数 RetailPrice）。
    /// </summary>
    public partial class SYSInformationService
    {
        public string UserID
        {
            get { return GlobalRegent.GlobalRegentObject.UserID; }
        }

        public string RetailPrice
        {
            get { return new WebServiceRegentGeneric().GetOptions("RetailPrice"); }
        }
    }

    /// <summary>
    /// 系统参数（替身库 Options 表）。
    /// </summary>
    public partial class SystemParamService
    {
        /// <summary>
        /// 是否禁用一键收银（参数 BanOneKeyPay 为 1）。
        /// </summary>
        public bool IsBanOneKeyPayFlag
        {
            get { return new WebServiceRegentGeneric().GetOptions("BanOneKeyPay") == "1"; }
        }
    }
}
