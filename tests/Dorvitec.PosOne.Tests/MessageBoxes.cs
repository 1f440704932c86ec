/*
 * Answers message boxes for as long as the instance lives. A 30 ms Windows Forms timer, which also
 * ticks inside a message box's modal loop, finds open forms of type MessageBoxForm. It reads their
 * private text and button fields by reflection, appends the text to Shown and sets the form's
 * DialogResult, which ends ShowDialog. Dispose stops the timer, so boxes raised after the using
 * block are no longer answered.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Dorvitec.PosOne.Tests
{
    /// <summary>
    /// 测试期间自动回答窗体弹出的消息框（是/确定），并记下消息文字。
    /// 消息框是模态的：它的消息循环里，本计时器照常触发。
    /// </summary>
    public sealed class MessageBoxes : IDisposable
    {
        private readonly Timer timer = new Timer();
        private readonly DialogResult yesNoAnswer;

        public readonly List<string> Shown = new List<string>();

        public MessageBoxes(DialogResult yesNoAnswer = DialogResult.Yes)
        {
            this.yesNoAnswer = yesNoAnswer;
            this.timer.Interval = 30;
            this.timer.Tick += this.Answer;
            this.timer.Start();
        }

        private void Answer(object sender, EventArgs e)
        {
            // The open forms are copied because answering a box removes it from that collection.
            foreach (Form form in new List<Form>(EnumerateOpenForms()))
            {
                if (form.GetType().Name != "MessageBoxForm")
                {
                    continue;
                }
                Type type = form.GetType();
                string text = (string)type.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                MessageBoxButtons buttons = (MessageBoxButtons)type.GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                this.Shown.Add(text);
                // YesNo and YesNoCancel boxes get the constructor's answer (Yes by default); any
                // other button set gets OK.
                form.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? this.yesNoAnswer : DialogResult.OK;
            }
        }

        private static IEnumerable<Form> EnumerateOpenForms()
        {
            foreach (Form form in Application.OpenForms)
            {
                yield return form;
            }
        }

        public void Dispose()
        {
            this.timer.Stop();
            this.timer.Dispose();
        }
    }
}
