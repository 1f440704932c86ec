// 替身：框架会话对象中补打用到的：门店的销售方式（选项 CustomerMathod）。
using System;
using StandIn;

namespace Regent.Generic
{
    public partial class GlobalRegent
    {
        /// <summary>
        /// 门店的销售方式（选项 CustomerMathod）；没有设置时为空字符串。
        /// </summary>
        public static string CustomerMathod
        {
            get { return new WebServiceRegentGeneric().GetOptions("CustomerMathod"); }
        }
    }
}
