/*
 * Runs an action while a 50 ms UI timer answers the modal windows it opens. Each tick takes the
 * first visible modal form in Application.OpenForms and records its message text, or its caption.
 * It then lets answer act on the form and closes the form if DialogResult is still None. The text
 * of every window handled this way is returned in order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Dorvitec.PosOne.Tests
{
    /// <summary>
    /// 处理测试中弹出的模态窗口（消息框、授权对话框）：定时找出打开的模态窗口，记下其文字，
    /// 交给 answer 处理；answer 不关它时就关掉。
    /// </summary>
    public static class Modal
    {
        public static List<string> Answer(Action action, Action<Form> answer = null)
        {
            List<string> shown = new List<string>();
            bool running = true;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // 停下后仍可能到来的一次已排队的 Tick 不再处理窗口。
                if (!running) return;
                foreach (Form form in Application.OpenForms)
                {
                    if (!form.Modal || !form.Visible)
                    {
                        continue;
                    }
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    shown.Add(text != null ? Convert.ToString(text.GetValue(form)) : form.Text);
                    if (answer != null)
                    {
                        answer(form);
                    }
                    // Setting a DialogResult on a modal form ends its modal loop, so only a form
                    // that answer left unanswered is closed here.
                    if (form.DialogResult == DialogResult.None)
                    {
                        form.Close();
                    }
                    // Only one form per tick; closing it changes the OpenForms collection being
                    // enumerated.
                    break;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                running = false;
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }
    }
}
