// 替身：DevExpress.Utils（外观、格式、对齐、等待窗口等）。只做界面样式的普通属性，等待窗口是一个简单的提示窗。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum Locations { Default, Left, Top, Right, Bottom }

    /// <summary>
    /// 显示格式：按 FormatType 与 FormatString 把值变为文字。
    /// </summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (string.IsNullOrEmpty(this.FormatString)) return Convert.ToString(value);
            IFormattable f = value as IFormattable;
            if (this.FormatString.Contains("{")) return string.Format(this.FormatString, value);
            return f != null ? f.ToString(this.FormatString, null) : Convert.ToString(value);
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
    }

    /// <summary>
    /// 外观：颜色、字体、文字对齐，普通属性。
    /// </summary>
    public class AppearanceObject
    {
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public Image Image { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        /// <summary>
        /// Copies only ForeColor, BackColor and Font in this stub; DevExpress's Assign copies the
        /// whole appearance, options included.
        /// </summary>
        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            this.ForeColor = source.ForeColor; this.BackColor = source.BackColor; this.Font = source.Font;
        }
        /// <summary>
        /// Clears only those three values, unlike DevExpress, which resets every appearance
        /// setting.
        /// </summary>
        public void Reset() { this.ForeColor = Color.Empty; this.BackColor = Color.Empty; this.Font = null; }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>
    /// 快捷键。
    /// </summary>
    public class KeyShortcut
    {
        public Keys Key { get; private set; }
        public KeyShortcut() { }
        public KeyShortcut(Keys key) { this.Key = key; }
        public static KeyShortcut Empty { get { return new KeyShortcut(); } }
    }

    public class SuperToolTip
    {
    }

    public class ToolTipController : System.ComponentModel.Component
    {
    }

    /// <summary>
    /// 等待窗口：显示一行提示文字，Close 时关闭。
    /// </summary>
    public class WaitDialogForm : Form
    {
        private readonly Label label;

        public WaitDialogForm() : this("", "") { }
        public WaitDialogForm(string caption) : this(caption, "") { }
        public WaitDialogForm(string caption, string title) : this(caption, title, new Size(260, 60)) { }
        /// <summary>
        /// Builds the window without showing it; the DevExpress WaitDialogForm shows itself from
        /// its constructor, while this one appears only if Show is called.
        /// </summary>
        public WaitDialogForm(string caption, string title, Size size)
        {
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.ClientSize = size;
            this.Text = title;
            this.label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = caption };
            this.Controls.Add(this.label);
        }

        public string Caption
        {
            get { return this.label.Text; }
            set { this.label.Text = value; }
        }

        public void SetCaption(string caption)
        {
            this.label.Text = caption;
        }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public string Caption { get; set; }
        public event EventHandler Click;
        public DXMenuItem() { }
        public DXMenuItem(string caption) { this.Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) { this.Caption = caption; this.Click += click; }
        public void PerformClick() { this.Click?.Invoke(this, EventArgs.Empty); }
    }
}
