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

        /// <summary>
        /// Mono 的 Label 在框低于一行字时什么也不画（Windows 照样画出，只截去框外的部分）：这时自己按对齐方式画出文字。
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.ClientSize.Height >= TextRenderer.MeasureText(this.Text, this.Font).Height)
            {
                base.OnPaint(e);
                return;
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter;
            if ((this.TextAlign & (System.Drawing.ContentAlignment.TopRight | System.Drawing.ContentAlignment.MiddleRight | System.Drawing.ContentAlignment.BottomRight)) != 0) flags |= TextFormatFlags.Right;
            if ((this.TextAlign & (System.Drawing.ContentAlignment.TopCenter | System.Drawing.ContentAlignment.MiddleCenter | System.Drawing.ContentAlignment.BottomCenter)) != 0) flags |= TextFormatFlags.HorizontalCenter;
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor, flags);
        }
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

    public class ListBoxRegent : ListBox, System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }

        /// <summary>
        /// 所选项的值：没有绑定数据源时是所选项本身（项目由 Items.Add 加入）。
        /// </summary>
        public new object SelectedValue
        {
            get { return this.DataSource == null ? this.SelectedItem : base.SelectedValue; }
            set { if (this.DataSource == null) this.SelectedItem = value; else base.SelectedValue = value; }
        }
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
