// 替身：报表框架的单选弹出编辑框（PopupEditS）：一个编辑框，ResultValue 为所填的编号；值改变时发出 ValueChangedEvents（新值、旧值）。
using System.Windows.Forms;

namespace Regent.Report.Component
{
    public partial class PopupEditS : UserControl
    {
        private readonly TextBox textEdit;
        private object resultValue = "";

        public event Regent.Report.Define.ReportEvents.ValueChangedEventHandler ValueChangedEvents;

        public PopupEditS()
        {
            this.textEdit = new TextBox();
            this.textEdit.Dock = DockStyle.Fill;
            this.textEdit.Validated += (sender, e) => this.ResultValue = this.textEdit.Text.Trim();
            this.Controls.Add(this.textEdit);
            this.Height = 21;
        }

        public string Caption { get; set; }
        public Regent.Report.Define.ReportHelper.DataValueType DataValueType { get; set; }
        public bool IsExcludeShutout { get; set; }
        public bool IsUseEditRight { get; set; }
        public bool IsUseRight { get; set; }
        public string KeyName { get; set; }
        public string Module { get; set; }
        public bool ShowFilterPanel { get; set; }

        public bool ReadOnly
        {
            get { return this.textEdit.ReadOnly; }
            set { this.textEdit.ReadOnly = value; }
        }

        /// <summary>
        /// 所选的编号；改变时发出 ValueChangedEvents。
        /// </summary>
        public object ResultValue
        {
            get { return this.resultValue; }
            set
            {
                object old = this.resultValue;
                this.resultValue = value;
                this.textEdit.Text = System.Convert.ToString(value);
                if (!Equals(System.Convert.ToString(old), System.Convert.ToString(value)) && this.ValueChangedEvents != null)
                {
                    this.ValueChangedEvents(this, value, old);
                }
            }
        }
    }
}
