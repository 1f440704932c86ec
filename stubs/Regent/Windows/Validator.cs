// 替身：框架的前台验证：按模块的检查规则（替身库 CheckRule：模块、控件名、规则、提示）检查窗体上的输入。
// 规则 required 表示该控件不能为空；不合规则时提示并返回假。
using System;
using System.Data;
using System.Windows.Forms;

namespace Regent.Windows
{
    public enum ValidatorType
    {
        All,
        Single
    }

    public class ValidatorParameters
    {
        public string ModuleID { get; set; }
        public Form Form { get; set; }
        public ValidatorType ValidatorType { get; set; }
    }

    public static class Validator
    {
        public static bool ValidateForSave(ValidatorParameters e, Regent.LocalBusiness.CheckRules rules, bool silent)
        {
            foreach (DataRow rule in rules.Table.Select("ModuleID='" + (e.ModuleID ?? "").Replace("'", "''") + "'"))
            {
                Control[] found = e.Form.Controls.Find(Convert.ToString(rule["ControlName"]), true);
                if (found.Length == 0)
                {
                    continue;
                }
                if (Convert.ToString(rule["Rule"]) == "required" && found[0].Text.Trim() == "")
                {
                    if (!silent)
                    {
                        MessageBox.Show(Convert.ToString(rule["Message"]), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    found[0].Focus();
                    return false;
                }
            }
            return true;
        }
    }
}
