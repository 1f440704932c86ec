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
                        if (!form.Modal) continue;
                        seen.Add(form.Text + ": " + Texts(form));
                        form.DialogResult = answer;
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        private static string Texts(Control c)
        {
            string text = "";
            foreach (Control child in c.Controls) text += child.Text + " " + Texts(child);
            return text;
        }
    }
}
