// 替身：框架的控件（Regent.Windows.*Regent），各自建在对应的 DevExpress 编辑器或 System.Windows.Forms 控件上，
// 多出的只是框架的几个属性（ButtonName、DataMode、SetKeyTitleName 等，普通属性）。
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Regent.Windows
{
    public class ButtonRegent : SimpleButton
    {
        public string ButtonName { get; set; } = "";
        public Dorvitec.FormKeyEntryType DataMode { get; set; }
        public bool DoubleBuffering { get; set; }
        public string SetKeyTitleName { get; set; }
    }

    public class LabelRegent : Label
    {
        public Dorvitec.FormKeyEntryType DataMode { get; set; }
        public string SetKeyTitleName { get; set; }
    }

    public class PanelRegent : PanelControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupBoxRegent : GroupControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextBoxRegent : TextEdit
    {
        public Dorvitec.FormKeyEntryType DataMode { get; set; }
        public string SetKeyTitleName { get; set; }
    }

    public class ButtonEditRegent : ButtonEdit
    {
        public string SetKeyTitleName { get; set; }
    }

    public class MemoEditRegent : MemoEdit
    {
    }

    public class SpinEditRegent : SpinEdit
    {
    }

    public class DateEditRegent : DateEdit
    {
    }

    public class CheckBoxRegent : CheckEdit
    {
    }

    public class RadioButtonRegent : RadioButton
    {
    }

    public class ListBoxRegent : ListBox
    {
    }

    public class PictureEditRegent : PictureEdit
    {
    }

    public class TabControlRegent : DevExpress.XtraTab.XtraTabControl
    {
    }

    /// <summary>
    /// 下拉框；dictSel 为真时按 dictType 从字典填项目（由调用者填）。
    /// </summary>
    public class ComboBoxEditRegent : ComboBoxEdit
    {
        public bool dictSel { get; set; }
        public Regent.Generic.WsRegentGeneric.DictType dictType { get; set; }
        public bool IsInited { get; set; }
        public bool OnlyInitOneTime { get; set; }
    }

    /// <summary>
    /// 表格控件：承载 GridView 的 GridControl。
    /// </summary>
    public class DataGridViewRegent : DevExpress.XtraGrid.GridControl
    {
    }
}

namespace Dorvitec
{
    /// <summary>
    /// 控件的键盘输入方式。
    /// </summary>
    public enum FormKeyEntryType
    {
        NoKeyEntry,
        KeyEntry,
        NumberEntry
    }
}
