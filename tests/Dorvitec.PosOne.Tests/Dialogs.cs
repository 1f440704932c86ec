/*
 * Runs a UI action while a Windows Forms timer checks the open forms every 50 ms. A modal dialog
 * pumps the same thread's messages, so the timer fires inside the dialog's loop and can read and
 * close it. Answer records the title, message and child control texts of each modal form that
 * matches, sets the given result and closes it. OnOpen hands the first visible form of a type to a
 * callback and then closes it. In both, a running flag is cleared in finally, so a Tick that
 * arrives after the action has returned does nothing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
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
            // Any modal form matches, so an open modal dialog that is not a message box is also
            // answered and closed.
            return Answer(answer, action, form => form.Modal);
        }

        /// <summary>
        /// 同 Answer，但只处理消息框，不关其间开着的其它模态窗口（如在模态对话框里按钮弹出的提示）。
        /// </summary>
        public static List<string> AnswerMessages(DialogResult answer, Action action)
        {
            return Answer(answer, action, form => form.Modal && form.GetType().FullName.Contains("MessageBox"));
        }

        /// <summary>
        /// which decides which open forms are answered; both public overloads share this body.
        /// </summary>
        private static List<string> Answer(DialogResult answer, Action action, Predicate<Form> which)
        {
            List<string> seen = new List<string>();
            bool running = true;
            using (Timer timer = new Timer { Interval = 50 })
            {
                // 计时器停下后仍可能有一次已排队的 Tick 在之后的模态循环里到来：running 让它什么也不做。
                timer.Tick += (s, e) =>
                {
                    if (!running) return;
                    // The open-forms collection is copied first because closing a form removes it
                    // from that collection while it is being walked.
                    foreach (Form form in new List<Form>(OpenForms()))
                    {
                        if (!which(form)) continue;
                        // Example entry: title T, message M and one child button OK give "T: M OK
                        // ".
                        seen.Add(form.Text + ": " + Message(form) + Texts(form));
                        form.DialogResult = answer;
                        form.Close();
                    }
                };
                timer.Start();
                try { action(); }
                finally { running = false; }
            }
            // Entries keep the order in which the forms were found; the list is empty when nothing
            // matched.
            return seen;
        }

        /// <summary>
        /// 执行 trigger；其间打开的 T 窗口（模态）出现后交给 act，然后关闭。返回是否出现过。
        /// </summary>
        public static bool OnOpen<T>(Action trigger, Action<T> act) where T : Form
        {
            bool seen = false;
            bool running = true;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    if (!running) return;
                    foreach (Form form in new List<Form>(OpenForms()))
                    {
                        T found = form as T;
                        // Once seen is set, later ticks skip every form, so act runs at most once
                        // per call even if another T turns up.
                        if (found == null || !found.Visible || seen) continue;
                        seen = true;
                        try { act(found); }
                        finally { found.Close(); }
                    }
                };
                timer.Start();
                try { trigger(); }
                finally { running = false; }
            }
            return seen;
        }

        /// <summary>
        /// Mono 的消息框自己画出消息文字（字段 msgbox_text），不放在子控件里。
        /// </summary>
        private static string Message(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            // If the form type has no such field, the message part is empty.
            return field == null ? "" : field.GetValue(form) + " ";
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        private static string Texts(Control c)
        {
            string text = "";
            // Depth-first over all descendants, each text followed by a space.
            foreach (Control child in c.Controls) text += child.Text + " " + Texts(child);
            return text;
        }
    }
}
