/*
 * Helpers for windows that a form under test opens while a test step runs. During and SaveFileAs
 * pass an action to Watch, which starts a 30 ms UI timer before the action and stops and disposes
 * it afterwards. On each tick the timer offers the open forms to a handler and remembers the ones
 * the handler claims. Query and WaitUntil instead poll in their own loop for at most 20 seconds,
 * pumping messages with Application.DoEvents and sleeping 10 ms on each pass.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Dorvitec.PosOne.Tests
{
    /// <summary>
    /// 画面弹出的模式窗口：消息框（MessageBox / XtraMessageBox）记下文字并按"确定"关闭；保存文件对话框填入路径并保存。
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// 执行 action，返回其间弹出的每个消息框的文字。
        /// </summary>
        public static List<string> During(Action action, Form owner = null)
        {
            // Filled on the UI thread by timer ticks while action runs; the caller gets the list
            // only after action has returned.
            List<string> seen = new List<string>();
            Watch(action, form =>
            {
                // Only forms whose type name contains MessageBox are claimed; for any other form
                // the handler returns false, so Watch leaves it unmarked and offers it again on
                // later ticks.
                if (!form.GetType().Name.Contains("MessageBox")) return false;
                // When the type has no msgbox_text field, the window caption is recorded in place
                // of the message.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                lock (seen) seen.Add(text == null ? form.Text : Convert.ToString(text.GetValue(form)));
                // The close is posted, not done here, so it runs after the tick handler returns
                // and not while Watch is still enumerating Application.OpenForms.
                form.BeginInvoke(new Action(() => { form.DialogResult = DialogResult.OK; form.Close(); }));
                return true;
            });
            return seen;
        }

        /// <summary>
        /// 执行 action；其间弹出的保存文件对话框填入 path 并保存。
        /// </summary>
        public static void SaveFileAs(string path, Action action)
        {
            Watch(action, form =>
            {
                // The dialog is matched on the full type name, so a namespace or type name
                // containing CommonDialog is enough.
                if (!form.GetType().FullName.Contains("CommonDialog")) return false;
                foreach (Control control in form.Controls)
                {
                    // Combo boxes whose text contains "(*." (a file-type filter such as "Text
                    // (*.txt)") keep their value; every other combo box gets the path.
                    if (control is ComboBox && !control.Text.Contains("(*.")) control.Text = path;
                }
                foreach (Control control in form.Controls)
                {
                    // The Save button is found by its English or Chinese caption. Returning true
                    // marks the dialog as handled, so it gets exactly this one pass.
                    if (control is Button && (control.Text == "Save" || control.Text == "保存")) ((Button)control).PerformClick();
                }
                return true;
            });
        }

        /// <summary>
        /// 点按钮开始画面的后台查询，处理界面消息直到按钮重新可用（查询完成），返回查询线程弹出的消息框的文字。
        /// 查询线程在它自己的线程上弹出消息框（量字、画字），而 Mono 的 libgdiplus 经不起两个线程同时画字，所以本线程避开它：
        /// 查询期间表格 grid 藏起（重新绑定后不画）；消息框让本窗体变灰期间本线程不处理界面消息，消息框在它自己的线程上关掉。
        /// </summary>
        public static List<string> Query(Button button, Control grid)
        {
            Form form = button.FindForm();
            List<string> seen = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            // The grid is hidden and pending messages are flushed before the click.
            grid.Visible = false;
            Application.DoEvents();
            button.PerformClick();
            // Update repaints the button at once, so its disabled state is drawn now rather than
            // from inside the loop.
            button.Update();
            DateTime end = DateTime.Now.AddSeconds(20);
            // The loop ends when the button is enabled again or after 20 seconds. A timeout is not
            // reported; the caller notices it only through what it checks next.
            while (!button.Enabled && DateTime.Now < end)
            {
                // While a message box from the query thread keeps this form disabled, no messages
                // are pumped here.
                if (form.Enabled)
                {
                    Application.DoEvents();
                }
                // Iterates over a copy, because closing boxes changes Application.OpenForms.
                foreach (Form box in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    // A box without a handle is skipped until a later pass, because BeginInvoke
                    // needs a handle. HashSet.Add returns false for a box already handled on an
                    // earlier pass that is still listed.
                    if (box == form || !box.GetType().Name.Contains("MessageBox") || !box.IsHandleCreated || !handled.Add(box)) continue;
                    seen.Add(Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box)));
                    // BeginInvoke runs the close on the thread that owns the box.
                    box.BeginInvoke(new Action(() => { box.DialogResult = DialogResult.OK; box.Close(); }));
                }
                Thread.Sleep(10);
            }
            // The grid is shown again even after a timeout.
            grid.Visible = true;
            return seen;
        }

        /// <summary>
        /// 后台工作完成前一直处理界面消息（最多 20 秒）。
        /// </summary>
        public static void WaitUntil(Func<bool> done)
        {
            // done is checked before each pump, so a job that is already finished returns at once;
            // on timeout the method simply returns.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static void Watch(Action action, Func<Form, bool> handle)
        {
            // Forms a handler has claimed are never offered to it again.
            HashSet<Form> handled = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 30 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!handled.Contains(form) && handle(form))
                    {
                        handled.Add(form);
                        // At most one form is claimed per tick; returning also ends the
                        // enumeration of OpenForms right after the claim.
                        return;
                    }
                }
            };
            // The timer is started before action so that dialogs action opens modally are found
            // from inside their own message loops. A Windows Forms timer ticks only while a
            // message loop is running.
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The finally block stops and disposes the timer even when action throws.
                timer.Stop();
                timer.Dispose();
            }
        }
    }
}
