/*
 * Reflection helpers that let tests drive forms without showing them modally. Find returns the
 * first control with the given name anywhere in the form's control tree. Call and Field walk from
 * the runtime type up through every base type, since private members are only visible on the type
 * that declares them. Call picks a method by name and argument count and rethrows the handler's
 * own exception. TypeAndEnter and TypeIntoCell build on these to mimic typing.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Dorvitec.PosOne.Tests
{
    /// <summary>
    /// 像收银员一样驱动窗体：按名称找控件，调用设计器挂上的事件处理方法，读私有字段。
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Public and non-public, instance and static; used with DeclaredOnly so each level of the
        /// type chain is searched once.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Find<T>(Control form, string name) where T : Control
        {
            // true searches nested containers; the cast fails if the first match is not a T.
            Control[] found = form.Controls.Find(name, true);
            if (found.Length == 0)
            {
                throw new ArgumentException("no control " + name);
            }
            return (T)found[0];
        }

        public static object Call(object target, string handler, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(Any | BindingFlags.DeclaredOnly))
                {
                    // Matches only name and parameter count, not parameter types; the first
                    // fitting method on the most derived type wins.
                    if (method.Name == handler && method.GetParameters().Length == args.Length)
                    {
                        try
                        {
                            return method.Invoke(target, args);
                        }
                        catch (TargetInvocationException e)
                        {
                            // Unwraps reflection's wrapper so a test sees the handler's own
                            // exception type.
                            throw e.InnerException;
                        }
                    }
                }
            }
            throw new ArgumentException("no method " + handler);
        }

        public static object Field(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                // GetField does not return private fields of base types, so the loop climbs the
                // hierarchy by hand.
                FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field.GetValue(target);
                }
            }
            throw new ArgumentException("no field " + name);
        }

        /// <summary>
        /// 在文本框里输入并按回车。
        /// </summary>
        public static void TypeAndEnter(Control form, string textBox, string handler, string text)
        {
            Find<Control>(form, textBox).Text = text;
            // The text box is passed as sender together with an Enter key event.
            Call(form, handler, Find<Control>(form, textBox), new KeyEventArgs(Keys.Enter));
        }

        /// <summary>
        /// 在表格的一格里输入：点到该格（字段 field 的列），开始编辑，在编辑框里打字，再离开编辑（如 Tab）。
        /// </summary>
        public static void TypeIntoCell(DataGridView grid, int row, string field, string text)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                // Without a break, the last column bound to field wins; if none matches, editing
                // starts at the current cell.
                if (column.DataPropertyName == field)
                {
                    grid.CurrentCell = grid.Rows[row].Cells[column.Index];
                }
            }
            // BeginEdit(true) selects the cell's text; it returns false when the cell cannot be
            // edited.
            if (!grid.BeginEdit(true))
            {
                throw new InvalidOperationException("the cell " + field + " cannot be edited");
            }
            grid.EditingControl.Text = text;
            // Ending the edit commits the typed text to the cell's value.
            grid.EndEdit();
        }
    }
}
