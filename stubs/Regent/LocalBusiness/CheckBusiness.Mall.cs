// 替身：框架本地业务层的检查规则（前台验证用），取自替身库 CheckRule。
using System.Data;
using StandIn;

namespace Regent.LocalBusiness
{
    public partial class CheckBusiness
    {
        /// <summary>
        /// 检查规则：moduleID 为空时取全部模块的规则。
        /// </summary>
        public CheckRules GetCheck(string moduleID)
        {
            return new CheckRules(Store.Query("select ModuleID, ControlName, Rule, Message from CheckRule where @p0='' or ModuleID=@p0", moduleID ?? ""));
        }
    }

    public class CheckRules
    {
        public CheckRules(DataTable table)
        {
            this.Table = table;
        }

        public DataTable Table { get; private set; }

        public CheckRules Clone()
        {
            return new CheckRules(this.Table.Copy());
        }
    }
}
