// 替身：会话对象中界面用到的部分：会员（免单）模式取自系统选项 VipMode。
using System;
using StandIn;

namespace Regent.Generic
{
    public partial class GlobalRegent
    {
        /// <summary>
        /// 系统选项 VipMode 为 "1" 时是会员模式。
        /// </summary>
        public static bool VipMode
        {
            get { return Convert.ToString(Store.Scalar("select OptionValue from Options where OptionName=@p0", "VipMode")) == Dorvitec.GenericBusiness.KnownStringValue.OptionTrueValue; }
        }
    }
}
