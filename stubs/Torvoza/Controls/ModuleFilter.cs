// 替身：框架单据查询条件的基控件：三个并排的条件分组（groupControl1…3），由派生的过滤器放入各自的条件。
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Torvoza.Controls
{
    public class ModuleFilter : UserControl
    {
        protected GroupControl groupControl1;
        protected GroupControl groupControl2;
        protected GroupControl groupControl3;

        /// <summary>
        /// 所属模块与使用者（过滤条件按它们保存与读取）。
        /// </summary>
        public string ModuleID { get; set; }
        public string UserID { get; set; }
        /// <summary>
        /// 过滤器的数据（给派生过滤器的下拉框等用）。
        /// </summary>
        public System.Data.DataSet FilterData { get; set; }
        public bool EnableIXtraResizeableControlInterfaceProxy { get; set; }

        public ModuleFilter()
        {
            this.groupControl1 = new GroupControl();
            this.groupControl2 = new GroupControl();
            this.groupControl3 = new GroupControl();
            this.groupControl1.Name = "groupControl1";
            this.groupControl2.Name = "groupControl2";
            this.groupControl3.Name = "groupControl3";
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
        }
    }
}
