// 替身：框架的屏幕键盘。一个小的按键窗体，把按下的键送到打开它的窗体上最后拥有焦点的控件。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenKeyboard
{
    public class ScreenKeyboard : Form
    {
        private static readonly string[] Rows = { "1234567890", "QWERTYUIOP", "ASDFGHJKL", "ZXCVBNM.-@" };

        private readonly Form owner;
        private Control target;
        private bool upper;

        /// <summary>
        /// owner：打开键盘的窗体；target：要输入的控件，为 null 时用 owner 当前的焦点控件。
        /// </summary>
        public ScreenKeyboard(Form owner, Control target)
        {
            this.owner = owner;
            this.target = target;
            this.Text = "ScreenKeyboard";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.KeyPreview = false;
            const int size = 36;
            int y = 4;
            foreach (string row in Rows)
            {
                int x = 4;
                foreach (char c in row)
                {
                    this.AddKey(c.ToString(), x, y, size, size);
                    x += size + 2;
                }
                y += size + 2;
            }
            this.AddKey("Shift", 4, y, size * 2, size);
            this.AddKey("Space", 4 + (size + 2) * 2, y, size * 4, size);
            this.AddKey("Back", 4 + (size + 2) * 6, y, size * 2, size);
            this.AddKey("Enter", 4 + (size + 2) * 8, y, size * 2, size);
            this.ClientSize = new Size(4 + (size + 2) * 10 + 2, y + size + 6);
            if (owner != null)
            {
                Rectangle area = Screen.FromControl(owner).WorkingArea;
                this.Location = new Point(Math.Max(area.Left, Math.Min(owner.Left, area.Right - this.Width)), Math.Min(owner.Bottom, area.Bottom - this.Height));
            }
        }

        public ScreenKeyboard(Control target) : this(target == null ? null : target.FindForm(), target) { }
        public ScreenKeyboard(Control owner, Control target) : this(owner == null ? null : owner.FindForm(), target) { }

        /// <summary>
        /// 键盘窗体不抢焦点，按键时焦点留在输入的窗体上。
        /// </summary>
        protected override bool ShowWithoutActivation { get { return true; } }

        private void AddKey(string text, int x, int y, int width, int height)
        {
            Button key = new KeyButton { Text = text, Location = new Point(x, y), Size = new Size(width, height), TabStop = false };
            key.Click += (s, e) => this.Press(text);
            this.Controls.Add(key);
        }

        /// <summary>
        /// 不取焦点的按键。
        /// </summary>
        private class KeyButton : Button
        {
            public KeyButton()
            {
                this.SetStyle(ControlStyles.Selectable, false);
            }
        }

        /// <summary>
        /// 接收按键的控件：打开时给定的，或 owner（及其内层容器）当前的焦点控件。
        /// </summary>
        public Control Target
        {
            get
            {
                if (this.target != null && !this.target.IsDisposed) return this.target;
                Control c = this.owner;
                while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null) c = ((ContainerControl)c).ActiveControl;
                return c == this.owner ? null : c;
            }
            set { this.target = value; }
        }

        /// <summary>
        /// 按一个键：字符插在光标处，Back 删前一个字符，Enter 发回车键。
        /// </summary>
        public void Press(string key)
        {
            Control c = this.Target;
            if (key == "Shift") { this.upper = !this.upper; return; }
            if (c == null) return;
            TextBoxBase box = c as TextBoxBase;
            if (key == "Enter")
            {
                c.Focus();
                if (c.Focused) SendKeys.Send("{ENTER}");
                return;
            }
            if (box == null)
            {
                c.Focus();
                if (c.Focused) SendKeys.Send(key == "Back" ? "{BACKSPACE}" : key == "Space" ? " " : key);
                return;
            }
            if (box.ReadOnly) return;
            if (key == "Back")
            {
                if (box.SelectionLength == 0 && box.SelectionStart > 0) box.Select(box.SelectionStart - 1, 1);
                box.SelectedText = "";
                return;
            }
            string text = key == "Space" ? " " : (this.upper ? key.ToUpperInvariant() : key.ToLowerInvariant());
            if (box.MaxLength > 0 && box.TextLength - box.SelectionLength + text.Length > box.MaxLength) return;
            box.SelectedText = text;
        }
    }
}
