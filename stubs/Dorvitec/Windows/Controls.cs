// 替身：框架窗体与控件的另一个名字（Dorvitec.Windows.*Dorvitec）；成员都在 Regent.Windows 的同名类。
namespace Dorvitec.Windows
{
    public class FormDialogDorvitec : Regent.Windows.FormDialogRegent { }
    public class FormDialogRegent : Regent.Windows.FormDialogRegent { }
    public class FormDorvitec : Regent.Windows.FormRegent { }
    public class ButtonDorvitec : Regent.Windows.ButtonRegent { }
    public class LabelDorvitec : Regent.Windows.LabelRegent { }
    public class PanelDorvitec : Regent.Windows.PanelRegent { }
    public class GroupBoxDorvitec : Regent.Windows.GroupBoxRegent { }
    public class TextBoxDorvitec : Regent.Windows.TextBoxRegent { }
    public class ButtonEditDorvitec : Regent.Windows.ButtonEditRegent { }
    public class MemoEditDorvitec : Regent.Windows.MemoEditRegent { }
    public class SpinEditDorvitec : Regent.Windows.SpinEditRegent { }
    public class DateEditDorvitec : Regent.Windows.DateEditRegent { }
    public class CheckBoxDorvitec : Regent.Windows.CheckBoxRegent { }
    public class RadioButtonDorvitec : Regent.Windows.RadioButtonRegent { }
    public class ListBoxDorvitec : Regent.Windows.ListBoxRegent { }
    public class PictureEditDorvitec : Regent.Windows.PictureEditRegent { }
    public class TabControlDorvitec : Regent.Windows.TabControlRegent { }
    public class ComboBoxEditDorvitec : Regent.Windows.ComboBoxEditRegent { }
    public class DataGridViewDorvitec : Regent.Windows.DataGridViewRegent { }
}

namespace Dorvitec.Windows
{
    /// <summary>
    /// 下拉框的一项：键与显示的名称。
    /// </summary>
    public class RepositoryItemComboBoxEx
    {
        public string ItemKey { get; set; }
        public string ItemValue { get; set; }

        public override string ToString()
        {
            return this.ItemValue;
        }
    }
}
