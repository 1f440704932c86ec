using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Dorvitec.PosOne.Tests
{
    /// <summary>
    /// 处理中弹出的消息框：计时器在模态循环里找到它，记下文字，按给定结果关闭。
    /// </summary>
    public static class Dialogs
    {
        /// <summary>
        /// 执行 action；其间每个消息框记下文字后以 answer 关闭。返回各消息框的文字。
        /// </summary>
        public static List<string> Answer(DialogResult answer, Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(OpenForms()))
                {
                    if (form.GetType().FullName.Contains("MessageBox") && form.Visible)
                    {
                        texts.Add(TextOf(form));
                        form.DialogResult = answer;
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms)
            {
                yield return form;
            }
        }

        private static string TextOf(Form form)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (field != null)
                {
                    return Convert.ToString(field.GetValue(form));
                }
            }
            return form.Text;
        }
    }
}
