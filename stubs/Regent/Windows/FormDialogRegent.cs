// 替身：框架的对话窗体基类 Regent.Windows.FormDialogRegent。
// 带会话对象、通用 Web 服务代理、界面语言；窗体文字（GetCaption）取自替身库 Language 表中 "窗体名.键" 的行，
// 没有文字时给回键本身；_FullScreenStyle 决定窗体打开时占满主窗口的工作区或整个屏幕。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Regent.Common;
using Regent.Generic;

namespace Regent.Windows
{
    /// <summary>
    /// 窗体打开时的大小方式：None 按设计大小；Client 占满主窗口的工作区；FullScreen 占满屏幕。
    /// </summary>
    public enum FormFullScreenStyleEnum
    {
        None,
        Client,
        FullScreen
    }

    public class FormDialogRegent : DevExpress.XtraEditors.XtraForm
    {
        private string language;
        private Dictionary<string, string> captions = new Dictionary<string, string>();

        /// <summary>
        /// 通用 Web 服务代理（两个名字指同一个对象）。
        /// </summary>
        protected WebServiceRegentGeneric _RegentGeneric;
        protected Dorvitec.Generic.WebServiceDorvitecGeneric _DorvitecGeneric;

        /// <summary>
        /// 打开时的大小方式。
        /// </summary>
        protected FormFullScreenStyleEnum _FullScreenStyle = FormFullScreenStyleEnum.None;

        /// <summary>
        /// 本窗体的多语言文字（LoadCaptionsProperty 读入，也可由窗体自己设入）。
        /// </summary>
        protected Regent.Generic.WsRegentGeneric.Property[] _FormCaptionsProperty;

        private DevExpress.XtraEditors.PanelControl panelButton;
        private DevExpress.XtraEditors.PanelControl panelBottom;
        private DevExpress.XtraEditors.GroupControl panelSubClient;
        private System.Windows.Forms.Button buttonMin;

        /// <summary>
        /// 框架窗体的按钮区、底部区与工作区（第一次用到时建立并放进窗体）；最小化按钮。
        /// </summary>
        protected DevExpress.XtraEditors.PanelControl Panel_Button
        {
            get { return this.panelButton ?? (this.panelButton = this.AddPanel(new DevExpress.XtraEditors.PanelControl(), DockStyle.Top)); }
        }

        protected DevExpress.XtraEditors.PanelControl PanelControl_Bottom
        {
            get { return this.panelBottom ?? (this.panelBottom = this.AddPanel(new DevExpress.XtraEditors.PanelControl(), DockStyle.Bottom)); }
        }

        protected DevExpress.XtraEditors.GroupControl PanelControl_SubClient
        {
            get { return this.panelSubClient ?? (this.panelSubClient = this.AddPanel(new DevExpress.XtraEditors.GroupControl(), DockStyle.Fill)); }
        }

        protected System.Windows.Forms.Button btnMin
        {
            get { return this.buttonMin ?? (this.buttonMin = new System.Windows.Forms.Button()); }
        }

        /// <summary>
        /// 随窗体滚动的容器。
        /// </summary>
        protected Control AutoscrollContainer { get; set; }

        private T AddPanel<T>(T panel, DockStyle dock) where T : Control
        {
            panel.Dock = dock;
            this.Controls.Add(panel);
            if (dock == DockStyle.Fill) panel.BringToFront();
            return panel;
        }

        public FormDialogRegent()
        {
            this._DorvitecGeneric = new Dorvitec.Generic.WebServiceDorvitecGeneric();
            this._RegentGeneric = this._DorvitecGeneric;
            this.KeyPreview = true;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// 会话对象（程序启动时建立的那一个）。
        /// </summary>
        public GlobalRegent GlobalObject
        {
            get { return GlobalRegent.GlobalRegentObject; }
        }

        /// <summary>
        /// 界面语言；没有设过时取会话对象的语言。
        /// </summary>
        public string Language
        {
            get { return this.language ?? LanguageManager.LanguageID; }
            set { this.language = value; }
        }

        public FormFullScreenStyleEnum FullScreenStyle
        {
            get { return this._FullScreenStyle; }
            set { this._FullScreenStyle = value; }
        }

        /// <summary>
        /// 读入一个窗体（节）的全部文字；以控件名为键的文字成为该控件的标题（设计器里留空的标题由此得到文字）。
        /// </summary>
        public void LoadCaptionsProperty(string formName)
        {
            this.captions = LanguageManager.Section(this.Language, formName);
            List<Regent.Generic.WsRegentGeneric.Property> list = new List<Regent.Generic.WsRegentGeneric.Property>();
            foreach (KeyValuePair<string, string> pair in this.captions)
            {
                list.Add(new Regent.Generic.WsRegentGeneric.Property(pair.Key, pair.Value));
                foreach (Control control in this.Controls.Find(pair.Key, true)) control.Text = pair.Value;
            }
            this._FormCaptionsProperty = list.ToArray();
        }

        /// <summary>
        /// 一个键的文字：先找本窗体读入的文字，再找同名的公共键；都没有时给回键本身。
        /// </summary>
        public string GetCaption(string key)
        {
            if (key == null) return "";
            string text = this.FindCaption(key);
            return text ?? key;
        }

        private string FindCaption(string key)
        {
            if (this._FormCaptionsProperty != null)
            {
                foreach (Regent.Generic.WsRegentGeneric.Property p in this._FormCaptionsProperty)
                {
                    if (p != null && Convert.ToString(p.key) == key && p.value != null) return Convert.ToString(p.value);
                }
            }
            return LanguageManager.Find(this.Language, key);
        }

        /// <summary>
        /// 表格各列的标题：有文字的列（按列名，再按字段名）换成该文字，其余不变。
        /// </summary>
        public void SetGridViewCaptions(GridView gridView)
        {
            if (gridView == null) return;
            foreach (GridColumn column in gridView.Columns)
            {
                string text = (string.IsNullOrEmpty(column.Name) ? null : this.FindCaption(column.Name)) ?? this.FindCaption(column.FieldName);
                if (text != null) column.Caption = text;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            this.ApplyFullScreenStyle();
            base.OnLoad(e);
        }

        private void ApplyFullScreenStyle()
        {
            if (this._FullScreenStyle == FormFullScreenStyleEnum.None) return;
            Form main = this.Owner ?? (Application.OpenForms.Count > 0 && Application.OpenForms[0] != this ? Application.OpenForms[0] : null);
            this.StartPosition = FormStartPosition.Manual;
            if (this._FullScreenStyle == FormFullScreenStyleEnum.Client && main != null)
            {
                this.Bounds = main.RectangleToScreen(main.ClientRectangle);
            }
            else
            {
                this.Bounds = Screen.FromControl(main ?? (Control)this).Bounds;
            }
        }
    }

    /// <summary>
    /// 普通窗体基类：同 FormDialogRegent。
    /// </summary>
    public class FormRegent : FormDialogRegent
    {
    }
}
