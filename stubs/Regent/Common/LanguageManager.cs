// 替身：框架的多语言管理。文字取自替身库的 Language 表（LanguageID, Key, Text）；找不到时给回键本身。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;

namespace Regent.Common
{
    public class LanguageManager
    {
        /// <summary>
        /// 当前语言：没有设过时取会话对象的语言。
        /// </summary>
        public static string LanguageID
        {
            get { return languageID ?? (Regent.Generic.GlobalRegent.GlobalRegentObject != null ? Regent.Generic.GlobalRegent.GlobalRegentObject.LanguageID : null) ?? ""; }
            set { languageID = value; }
        }

        private static string languageID;

        /// <summary>
        /// 一个键的文字，没有时为 null。
        /// </summary>
        public static string Find(string languageID, string key)
        {
            object text = Store.Scalar("select Text from Language where LanguageID=@p0 and Key=@p1 and ifnull(Text,'')<>''", languageID ?? "", key);
            return text == null || text == DBNull.Value ? null : Convert.ToString(text);
        }

        /// <summary>
        /// 某一节（窗体名等）的全部文字：Key 为 "节.键" 的行，去掉节名后按键存放。
        /// </summary>
        public static Dictionary<string, string> Section(string languageID, string section)
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();
            DataTable table = Store.Query("select Key, Text from Language where LanguageID=@p0 and substr(Key,1,length(@p1)+1)=@p1||'.'", languageID ?? "", section ?? "");
            foreach (DataRow row in table.Rows)
            {
                captions[Convert.ToString(row["Key"]).Substring(section.Length + 1)] = Convert.ToString(row["Text"]);
            }
            return captions;
        }

        /// <summary>
        /// 一节中一项的文字：先找 "节.项"，再找以节名为键的文字，都没有时给回项名。
        /// </summary>
        public static string GetLanguage(string section, string name)
        {
            return Find(LanguageID, section + "." + name) ?? Find(LanguageID, section) ?? name;
        }

        public static string GetLanguage(string key)
        {
            return Find(LanguageID, key) ?? key;
        }

        /// <summary>
        /// 一节中一项的文字，没有时给回默认文字（默认文字为空时给回项名）。
        /// </summary>
        public static string GetLanguage(string section, string name, string defaultText)
        {
            return Find(LanguageID, section + "." + name) ?? Find(LanguageID, name) ?? (string.IsNullOrEmpty(defaultText) ? name : defaultText);
        }

        /// <summary>
        /// 表格列标题：captions 的键是字段名，值是文字的键（没有文字时就是标题本身，空串时不改）；
        /// onlyListed 为真时不在 captions 中的列隐藏。
        /// </summary>
        public static void GridViewSetCaption(DevExpress.XtraGrid.Views.Grid.GridView view, string section, Dictionary<string, string> captions, bool onlyListed)
        {
            if (view == null || captions == null) return;
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in view.Columns)
            {
                string key;
                if (captions.TryGetValue(column.FieldName, out key))
                {
                    if (!string.IsNullOrEmpty(key)) column.Caption = GetLanguage(section, key, key);
                    if (onlyListed && !column.Visible) column.Visible = true;
                }
                else if (onlyListed)
                {
                    column.Visible = false;
                }
            }
        }

        public static void GridViewSetCaption(DevExpress.XtraGrid.Views.Grid.GridView view, string section, string[] fieldNames, string[] captionKeys)
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();
            for (int i = 0; i < fieldNames.Length && i < captionKeys.Length; i++) captions[fieldNames[i]] = captionKeys[i];
            GridViewSetCaption(view, section, captions, false);
        }
    }

    /// <summary>
    /// 多语言的节名。
    /// </summary>
    public static class LanguageConst
    {
        public const string BUTTON = "BUTTON";
        public const string Name = "Name";
    }
}
