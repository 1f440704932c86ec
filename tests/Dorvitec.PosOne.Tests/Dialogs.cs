using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorvitec.PosOne.Tests
{
    /// <summary>
    /// 处理方法里弹出的消息框：一个计时器在模态循环中找到它，记下文字并按给定的按钮关掉。
    /// </summary>
    public static class Dialogs
    {
        public static List<string> Answer(DialogResult answer, Action action)
        {
            List<string> seen = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in new List<Form>(OpenForms()))
                    {
                        if (!form.Modal || !form.Visible) continue;
                        seen.Add(form.Text + ": " + MessageText(form) + Texts(form));
                        form.DialogResult = answer;
                    }
                };
                // 先处理掉队列中前面窗体留下的消息，免得它们结束下一个模态循环。
                Application.DoEvents();
                timer.Start();
                action();
            }
            return seen;
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        /// <summary>
        /// Mono 的消息框把消息画在窗体上（字段 msgbox_text），不放在子控件里。
        /// </summary>
        private static string MessageText(Form form)
        {
            System.Reflection.FieldInfo field = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return field == null ? "" : Convert.ToString(field.GetValue(form)) + " ";
        }

        private static string Texts(Control c)
        {
            string text = "";
            foreach (Control child in c.Controls) text += child.Text + " " + Texts(child);
            return text;
        }
    }
}
