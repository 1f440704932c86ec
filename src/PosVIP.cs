/*
 * Relabels this dialog's controls for a chosen language and restores the shared language tables
 * when it closes; it also checks a transfer amount against a balance. The four-argument
 * constructor builds the controls, then either saves the current Global tables into the passed
 * GlobalRegent and installs empty ones, or loads tables for a language ID. It then calls
 * VipChangeLanguage. That method builds a dictionary from dotted keys to default texts by walking
 * the control tree, sends it to GetMultipleResultByKey, and writes returned texts back by
 * rebuilding the same keys. The FormClosed handler copies the tables held in the GlobalRegent back
 * into Global and refreshes the main form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Regent.Generic.WsRegentGeneric;
using Regent.Windows;
using Regent.Generic;
using Torvoza.VipDiscount;

namespace Dorvitec.PosOne
{
    public partial class PosVIP : FormDialogRegent
    {
        /// <summary>
        /// Set through MainForm and read only by the close handler. When it is non-null there, it
        /// is cast to PosFormMain, so any other Form type assigned here makes closing throw
        /// InvalidCastException.
        /// </summary>
        private Form _mainForm;

        /// <summary>
        /// Holds the caller's GlobalRegent, whose five language tables the close handler copies
        /// back into Global. Only the four-argument constructor assigns it, and it does so before
        /// attaching the close handler.
        /// </summary>
        private Regent.Generic.GlobalRegent _globalRegent;

        /// <summary>
        /// Write-only: there is no getter, so the dialog never exposes the form it was given.
        /// </summary>
        public Form MainForm
        {
            set { _mainForm = value; }
        }

        /// <summary>
        /// Does no setup of its own. It neither builds the controls nor attaches the close handler,
        /// so the language restore on close only happens for forms made with the four-argument
        /// constructor, which chains here first.
        /// </summary>
        public PosVIP()
        {
        }

        public bool AutoVip
        {
            // Writes straight through to the checkbox, so the caller can pre-check chSign before
            // showing the dialog. Assigning the value it already has changes nothing.
            set { this.chSign.Checked = value; }
        }

        public decimal DiscountInDiscount
        {
            // Read-only to the caller, so only the form itself changes _tmpRebate1.
            get { return _tmpRebate1; }
        }
        public string ShouQuanRen
        {
            // _shouQuanRen starts as null, so callers must allow for null when nothing has set it.
            get { return _shouQuanRen; }
        }

        private string _shouQuanRen = null;

        #region "语言切换功能"
        /// <summary>
        /// 保存所有控件名称及其文本的集合
        /// </summary>
        Dictionary<string, string> _resultSys_FormName_Item = null;

        /// <summary>
        /// 收集窗体控件的显示文本，按当前语言取回对应文本后更新到控件上
        /// </summary>
        private void VipChangeLanguage()
        {
            // With no control-language table, nothing is collected, looked up or applied, and the
            // form keeps its designer texts. The constructor's empty-language branch installs an
            // empty table that is not null, so that path does not stop here.
            if (Global.CurControlLanguage == null)
            {
                return;
            }
            // Built before the collection pass but used only once, for the GetMultipleResultByKey
            // call inside the try further down.
            EipRegent ofr = new EipRegent(new LoginEipRegent(), Global.CurSysLog);

            // Collection runs only when the dictionary is null, which is only on the first call.
            // The lookup then replaces the field with its result. A second call therefore skips
            // collection and sends that earlier result back as its request.
            if (_resultSys_FormName_Item == null)
            {
                _resultSys_FormName_Item = new Dictionary<string, string>();
                //遍历窗体控件，并把它们加入一个哈希表集合
                foreach (Control ctl in this.Controls)
                {
                    // A non-null AccessibleDescription marks a plain control. It skips the type
                    // checks and is stored at the bottom, keyed by form Name and control Name,
                    // with the description as its default text. A null description sends the
                    // control through the type checks below. Each of those ends in continue, and
                    // any other control falls through to the walk of its children.
                    string showText = ctl.AccessibleDescription;
                    //复杂的控件类型
                    if (showText == null)
                    {
                        if (ctl is DevExpress.XtraGrid.GridControl)
                        {
                            #region DevExpress.XtraGrid.GridControl
                            // Column keys start at the view's Name, not the form's. Two grids
                            // whose views share a Name would therefore build identical column
                            // keys.
                            DevExpress.XtraGrid.GridControl grid = ctl as DevExpress.XtraGrid.GridControl;
                            DevExpress.XtraGrid.Views.Grid.GridView view;
                            // The as-cast gives null when MainView is some other view type. The
                            // loop below reads view.Columns, so this branch expects a GridView.
                            view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                            //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                            foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
                            {
                                showText = c.AccessibleDescription;
                                #region 存值
                                // AccessibleDescription wins over Caption as the default text.
                                // Example: under a view named gvList, a column with AccessibleName
                                // Amt, Caption Amount and no description is stored as key
                                // gvList.Columns.Amt with value Amount.
                                if (showText == null)
                                    showText = c.Caption;
                                // Plain Add, so a key that is already present throws
                                // ArgumentException. Collection runs outside the try further down,
                                // so that exception leaves VipChangeLanguage and the constructor.
                                _resultSys_FormName_Item.Add(view.Name + ".Columns." + c.AccessibleName, showText);
                                // Tool tips are stored only when non-empty, under the column key
                                // plus .ToolTipText. The apply pass reads that suffix to replace
                                // them.
                                if (c.ToolTip != null && c.ToolTip.Length > 0)
                                    _resultSys_FormName_Item.Add(view.Name + ".Columns." + c.AccessibleName + ".ToolTipText", c.ToolTip);
                                #endregion
                            }


                            // continue skips the generic child walk at the end of the loop body,
                            // so nothing inside the grid is visited as a child control.
                            continue;
                            #endregion
                        }
                        else if (ctl is DevExpress.XtraEditors.GroupControl)
                        {
                            #region DevExpress.XtraEditors.GroupControl
                            // Only the group's direct Controls are read here. Each key joins form,
                            // group and child names, e.g. F.Controls.grp.Controls.txtA for child
                            // txtA of group grp on form F. Text is the fallback when there is no
                            // description.
                            foreach (Control ctlShowText in ctl.Controls)
                            {
                                #region 添加窗体控件集合
                                showText = ctlShowText.AccessibleDescription;

                                //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                if (showText == null)
                                    showText = ctlShowText.Text;
                                _resultSys_FormName_Item.Add(this.Name + ".Controls." + ctl.Name + ".Controls." + ctlShowText.Name, showText);
                                // The AccessibleName is stored as a value under its own
                                // .AccessibleName key so the apply pass can replace it too. Empty
                                // names are skipped.
                                if (ctlShowText.AccessibleName != null && ctlShowText.AccessibleName.Length > 0)
                                    _resultSys_FormName_Item.Add(this.Name + ".Controls." + ctl.Name + ".Controls." + ctlShowText.Name + ".AccessibleName", ctlShowText.AccessibleName);
                                #endregion
                            }
                            continue;
                            #endregion
                        }
                        // The unqualified GridControl and GridView resolve through this file's
                        // using directives. This branch is reached only by a control that failed
                        // both checks above.
                        if (ctl is GridControl)
                        {
                            #region if (ctl is DevExpress.XtraGrid.GridControl)
                            GridControl grid = ctl as GridControl;
                            GridView view;
                            // The columns come from CurGridViewDefault here, not MainView. The
                            // as-cast gives null when that view is not this GridView type.
                            view = grid.CurGridViewDefault as GridView;

                            //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                            foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
                            {
                                // Only a view named gv contributes, and within it each column
                                // except the one whose FieldName is ID. For any other view name
                                // the loop runs without storing anything.
                                if (view.Name == "gv")
                                {
                                    if (c.FieldName != "ID")
                                    {
                                        // The Caption is taken directly; this branch does not
                                        // consult the column's AccessibleDescription.
                                        showText = c.Caption;
                                        _resultSys_FormName_Item.Add(view.Name + ".Columns." + c.AccessibleName, showText);
                                        // Besides the caption and tool tip, this branch also
                                        // stores the column's AccessibleName itself as a value
                                        // under the column key plus .AccessibleName.
                                        if (c.AccessibleName != null && c.AccessibleName.Length > 0)
                                            _resultSys_FormName_Item.Add(view.Name + ".Columns." + c.AccessibleName + ".AccessibleName", c.AccessibleName);
                                        if (c.ToolTip != null && c.ToolTip.Length > 0)
                                            _resultSys_FormName_Item.Add(view.Name + ".Columns." + c.AccessibleName + ".ToolTipText", c.ToolTip);
                                    }
                                }
                            }
                            continue;
                            #endregion
                        }
                        else if (ctl is TabControlRegent)
                        {
                            #region ctl is TabControlRegent
                            // Each tab page is handled in one of two ways. A page without an
                            // AccessibleDescription contributes only its grids' columns. A page
                            // with one contributes its own description and name.
                            TabControlRegent page = ctl as TabControlRegent;

                            //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                            foreach (DevExpress.XtraTab.XtraTabPage childPage in page.TabPages)
                            {
                                if (childPage.AccessibleDescription == null)
                                {

                                    // Only the page's direct GridControl children are collected;
                                    // other controls on the page are skipped.
                                    foreach (DevExpress.XtraGrid.GridControl childgC in childPage.Controls.OfType<DevExpress.XtraGrid.GridControl>())
                                    {
                                        DevExpress.XtraGrid.Views.Grid.GridView view;
                                        view = childgC.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                                        //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                        foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
                                        {
                                            showText = c.AccessibleDescription;
                                            if (showText == null)
                                                showText = c.Caption;
                                            // Plain Add with view-name keys: a grid here whose
                                            // view shares a Name with a grid handled earlier makes
                                            // this Add throw.
                                            _resultSys_FormName_Item.Add(view.Name + ".Columns." + c.AccessibleName, showText);
                                            if (c.ToolTip != null && c.ToolTip.Length > 0)
                                                _resultSys_FormName_Item.Add(view.Name + ".Columns." + c.AccessibleName + ".ToolTipText", c.ToolTip);
                                        }
                                    }
                                }
                                else
                                {
                                    showText = childPage.AccessibleDescription;
                                    // Page keys start from the form's Text (the window caption)
                                    // and use the page's AccessibleName, not its Name. Example:
                                    // caption Card and page AccessibleName pgInfo give
                                    // Card.Pages.pgInfo.
                                    _resultSys_FormName_Item.Add(this.Text + ".Pages." + childPage.AccessibleName, showText);
                                    if (childPage.AccessibleName != null && childPage.AccessibleName.Length > 0)
                                        _resultSys_FormName_Item.Add(this.Text + ".Pages." + childPage.AccessibleName + ".AccessibleName", childPage.AccessibleName);
                                }
                            }
                            continue;
                            #endregion
                        }
                        else if (ctl is DevExpress.XtraLayout.LayoutControl)
                        {
                            #region DevExpress.XtraLayout.LayoutControl
                            DevExpress.XtraLayout.LayoutControl lc = ((DevExpress.XtraLayout.LayoutControl)ctl);
                            // Layout captions live on the layout items rather than in the Controls
                            // collection, so the items are read through the layout to give each
                            // caption its own key as well as the editor it hosts.
                            DevExpress.XtraLayout.LayoutControlItem[] items = lc.GetItems<DevExpress.XtraLayout.LayoutControlItem>();
                            foreach (DevExpress.XtraLayout.LayoutControlItem item in items)
                            {
                                // A Tag equal to the string ignore opts an item out of
                                // translation. The same test guards each layout loop in this
                                // method and the generic child walks.
                                if (item.Tag != null && item.Tag.Equals("ignore"))
                                {
                                    continue;
                                }
                                // Items without a hosted control are skipped outright, so every
                                // item past this point has a Control, including any that the
                                // EmptySpaceItem test below then matches.
                                if (item.Control == null) continue;
                                DevExpress.XtraLayout.EmptySpaceItem emptyItem = item as DevExpress.XtraLayout.EmptySpaceItem;
                                if (emptyItem == null)
                                {
                                    // An item with an empty caption is dropped entirely: neither
                                    // its caption nor its hosted control gets a key.
                                    if (item.Text == null || item.Text.Length == 0)
                                        continue;
                                    #region 存值
                                    showText = item.AccessibleDescription;
                                    if (showText == null)
                                    {
                                        showText = item.Text;
                                    }
                                    // Here Add is wrapped so that a repeated key overwrites the
                                    // earlier text instead of throwing. When two items build the
                                    // same key, the later item's text is kept.
                                    try
                                    {
                                        _resultSys_FormName_Item.Add(this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".Text", showText);
                                    }
                                    catch
                                    {
                                        _resultSys_FormName_Item[this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".Text"] = showText;
                                    }
                                    // Only null is excluded here, unlike the control checks, so an
                                    // empty AccessibleName is stored as an empty value.
                                    if (item.AccessibleName != null)
                                        _resultSys_FormName_Item.Add(this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".AccessibleName", item.AccessibleName);

                                    if (item.ToolTip != null && item.ToolTip.Length > 0)
                                        _resultSys_FormName_Item.Add(this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".ToolTipText", item.ToolTip);
                                    #endregion
                                    // The hosted control is wrapped in a one-element array so that
                                    // continue in the grid case simply ends this item's work and
                                    // the outer loop moves to the next item.
                                    foreach (Control childControl in new Control[] { item.Control })
                                    {
                                        #region 添加窗体控件集合
                                        showText = childControl.AccessibleDescription;
                                        if (childControl is DevExpress.XtraGrid.GridControl)
                                        {
                                            DevExpress.XtraGrid.GridControl grid = childControl as DevExpress.XtraGrid.GridControl;
                                            DevExpress.XtraGrid.Views.Grid.GridView view;
                                            // Grids hosted in a layout use the same view-name keys
                                            // as top-level grids. They share one key space with
                                            // them, and this plain Add throws on a repeat.
                                            view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                                            //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                            foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
                                            {
                                                showText = c.AccessibleDescription;
                                                if (showText == null)
                                                    showText = c.Caption;
                                                _resultSys_FormName_Item.Add(view.Name + ".Columns." + c.AccessibleName, showText);
                                                if (c.ToolTip != null && c.ToolTip.Length > 0)
                                                    _resultSys_FormName_Item.Add(view.Name + ".Columns." + c.AccessibleName + ".ToolTipText", c.ToolTip);
                                            }
                                            continue;
                                        }
                                        else
                                        {
                                            //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                            if (showText == null)
                                                showText = childControl.Text;
                                            // Hosted editors are keyed by form, layout and control
                                            // Name with no .Text suffix, which keeps them apart
                                            // from caption keys. Example: form F, layout lc, item
                                            // liCode hosting txtCode gives
                                            // F.Controls.lc.Controls.liCode.Text for the caption
                                            // and F.Controls.lc.Controls.txtCode for the editor.
                                            _resultSys_FormName_Item.Add(this.Name + ".Controls." + lc.Name + ".Controls." + childControl.Name, showText);
                                            if (childControl.AccessibleName != null && childControl.AccessibleName.Length > 0)
                                                _resultSys_FormName_Item.Add(this.Name + ".Controls." + lc.Name + ".Controls." + childControl.Name + ".AccessibleName", childControl.AccessibleName);
                                        }
                                        #endregion
                                    }
                                }
                                else
                                {
                                    #region 存值
                                    // Same storage as the caption block above, but without the
                                    // empty-caption check and without visiting the hosted control.
                                    showText = item.AccessibleDescription;
                                    if (showText == null)
                                    {
                                        showText = item.Text;
                                    }
                                    try
                                    {
                                        _resultSys_FormName_Item.Add(this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".Text", showText);
                                    }
                                    catch
                                    {
                                        _resultSys_FormName_Item[this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".Text"] = showText;
                                    }
                                    if (item.AccessibleName != null)
                                        _resultSys_FormName_Item.Add(this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".AccessibleName", item.AccessibleName);

                                    if (item.ToolTip != null && item.ToolTip.Length > 0)
                                        _resultSys_FormName_Item.Add(this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".ToolTipText", item.ToolTip);
                                    #endregion
                                }
                            }

                            continue;
                            #endregion
                        }

                        // Any other control with a null description, such as a container, has each
                        // control that GetControls returns handled here. Those keys are rooted at
                        // ctl.Name rather than the form's Name.
                        foreach (Control childControl in ctl.GetControls(typeof(Control)))
                        {
                            if (childControl.Tag != null && childControl.Tag.Equals("ignore"))
                            {
                                continue;
                            }
                            #region 添加窗体控件集合
                            showText = childControl.AccessibleDescription;
                            #region DevExpress.XtraGrid.GridControl
                            if (childControl is DevExpress.XtraGrid.GridControl)
                            {
                                DevExpress.XtraGrid.GridControl grid = childControl as DevExpress.XtraGrid.GridControl;
                                DevExpress.XtraGrid.Views.Grid.GridView view;
                                view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                                //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
                                {
                                    showText = c.AccessibleDescription;
                                    #region 存值
                                    if (showText == null)
                                        showText = c.Caption;
                                    // Grids met in this walk are keyed by the grid control's Name,
                                    // not its view's. Example: grid gcList with column
                                    // AccessibleName Qty gives gcList.Columns.Qty. A repeated key
                                    // overwrites the earlier text.
                                    try
                                    {
                                        _resultSys_FormName_Item.Add(childControl.Name + ".Columns." + c.AccessibleName, showText);
                                    }
                                    catch
                                    {
                                        _resultSys_FormName_Item[childControl.Name + ".Columns." + c.AccessibleName] = showText;
                                    }
                                    if (c.ToolTip != null && c.ToolTip.Length > 0)
                                        _resultSys_FormName_Item.Add(childControl.Name + ".Columns." + c.AccessibleName + ".ToolTipText", c.ToolTip);
                                    #endregion
                                }
                            }
                            #endregion
                            else if (childControl is DevExpress.XtraLayout.LayoutControl)
                            {
                                #region DevExpress.XtraLayout.LayoutControl
                                // Layouts nested in a container build keys from container, layout
                                // and item Names. Example: panel pnl, layout lc, item liName give
                                // pnl.Controls.lc.Controls.liName.Text.
                                DevExpress.XtraLayout.LayoutControl lc = ((DevExpress.XtraLayout.LayoutControl)childControl);
                                DevExpress.XtraLayout.LayoutControlItem[] items = lc.GetItems<DevExpress.XtraLayout.LayoutControlItem>();
                                foreach (DevExpress.XtraLayout.LayoutControlItem item in items)
                                {
                                    if (item.Tag != null && item.Tag.Equals("ignore"))
                                    {
                                        continue;
                                    }
                                    // Unlike the top-level layout branch, items with empty
                                    // captions are stored here too. Only the null-control test
                                    // filters them.
                                    if (item.Control != null)
                                    {
                                        DevExpress.XtraLayout.EmptySpaceItem emptyItem = item as DevExpress.XtraLayout.EmptySpaceItem;
                                        if (emptyItem == null)
                                        {
                                            #region 存值
                                            showText = item.AccessibleDescription;
                                            if (showText == null)
                                            {
                                                showText = item.Text;
                                            }
                                            try
                                            {
                                                _resultSys_FormName_Item.Add(ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".Text", showText);
                                            }
                                            catch
                                            {
                                                _resultSys_FormName_Item[ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".Text"] = showText;
                                            }
                                            if (item.AccessibleName != null)
                                                _resultSys_FormName_Item.Add(ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".AccessibleName", item.AccessibleName);

                                            if (item.ToolTip != null && item.ToolTip.Length > 0)
                                                _resultSys_FormName_Item.Add(ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".ToolTipText", item.ToolTip);
                                            #endregion
                                            // Same one-element wrapper as above, so continue in
                                            // the grid case moves straight to the next layout
                                            // item.
                                            foreach (Control itemControl in new Control[] { item.Control })
                                            {
                                                #region 添加窗体控件集合
                                                showText = itemControl.AccessibleDescription;
                                                if (itemControl is DevExpress.XtraGrid.GridControl)
                                                {
                                                    DevExpress.XtraGrid.GridControl grid = itemControl as DevExpress.XtraGrid.GridControl;
                                                    DevExpress.XtraGrid.Views.Grid.GridView view;
                                                    view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                                                    //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                                    foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
                                                    {
                                                        showText = c.AccessibleDescription;
                                                        if (showText == null)
                                                            showText = c.Caption;
                                                        try
                                                        {
                                                            // Wrapped Add: a view-name key already stored by
                                                            // another grid is overwritten here instead of
                                                            // throwing.
                                                            _resultSys_FormName_Item.Add(view.Name + ".Columns." + c.AccessibleName, showText);
                                                        }
                                                        catch
                                                        {
                                                            _resultSys_FormName_Item[view.Name + ".Columns." + c.AccessibleName] = showText;
                                                        }
                                                        if (c.ToolTip != null && c.ToolTip.Length > 0)
                                                            _resultSys_FormName_Item.Add(view.Name + ".Columns." + c.AccessibleName + ".ToolTipText", c.ToolTip);
                                                    }
                                                    continue;
                                                }
                                                else
                                                {
                                                    //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                                    if (showText == null)
                                                        showText = itemControl.Text;
                                                    try
                                                    {
                                                        // Editor keys here are
                                                        // container.Controls.layout.Controls.editor, e.g.
                                                        // pnl.Controls.lc.Controls.txtName. A repeat
                                                        // overwrites instead of throwing.
                                                        _resultSys_FormName_Item.Add(ctl.Name + ".Controls." + childControl.Name + ".Controls." + itemControl.Name, showText);
                                                    }
                                                    catch
                                                    {
                                                        _resultSys_FormName_Item[ctl.Name + ".Controls." + childControl.Name + ".Controls." + itemControl.Name] = showText;
                                                    }
                                                    if (itemControl.AccessibleName != null && itemControl.AccessibleName.Length > 0)
                                                        _resultSys_FormName_Item.Add(ctl.Name + ".Controls." + childControl.Name + ".Controls." + itemControl.Name + ".AccessibleName", itemControl.AccessibleName);
                                                }
                                                #endregion
                                            }
                                        }
                                        else
                                        {
                                            #region 存值
                                            showText = item.AccessibleDescription;
                                            if (showText == null)
                                            {
                                                showText = item.Text;
                                            }
                                            try
                                            {
                                                _resultSys_FormName_Item.Add(ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".Text", showText);
                                            }
                                            catch
                                            {
                                                _resultSys_FormName_Item[ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".Text"] = showText;
                                            }
                                            if (item.AccessibleName != null)
                                                _resultSys_FormName_Item.Add(ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".AccessibleName", item.AccessibleName);

                                            if (item.ToolTip != null && item.ToolTip.Length > 0)
                                                _resultSys_FormName_Item.Add(ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".ToolTipText", item.ToolTip);
                                            #endregion
                                        }
                                    }
                                }

                                continue;
                                #endregion
                            }
                            else
                            {
                                //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                if (showText == null)
                                    showText = childControl.Text;
                                // Plain controls inside a container are keyed
                                // container.Controls.child, e.g. pnl.Controls.btnOK. This Add is
                                // not wrapped, so a repeated key throws out of the method.
                                _resultSys_FormName_Item.Add(ctl.Name + ".Controls." + childControl.Name, showText);
                                if (childControl.AccessibleName != null && childControl.AccessibleName.Length > 0)
                                    _resultSys_FormName_Item.Add(ctl.Name + ".Controls." + childControl.Name + ".AccessibleName", childControl.AccessibleName);
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                        _resultSys_FormName_Item.Add(this.Name + ".Controls." + ctl.Name, showText);
                        // The AccessibleName of a top-level plain control is stored beside its key
                        // when non-empty, so the apply pass can replace it as well as its Text.
                        if (ctl.AccessibleName != null && ctl.AccessibleName.Length > 0)
                            _resultSys_FormName_Item.Add(this.Name + ".Controls." + ctl.Name + ".AccessibleName", ctl.AccessibleName);
                    }
                }

                #region ListView
                // After the main walk, the context-menu entries of each ListViewRegent that
                // GetControls returns are stored under the form Name plus .Tip., e.g.
                // F.Tip.miDelete for menu item miDelete.
                foreach (ListViewRegent ctl in this.GetControls(typeof(ListViewRegent)))
                {
                    #region 存值
                    if (ctl.ContextMenuStrip != null)
                    {
                        // Separators and other non-menu items are skipped.
                        foreach (ToolStripMenuItem item in ctl.ContextMenuStrip.Items.OfType<ToolStripMenuItem>())
                        {
                            // A menu item with empty Text gets no text key, but a non-empty tool
                            // tip is still stored under its own key.
                            if (item.Text.Length > 0)
                                _resultSys_FormName_Item.Add(this.Name + ".Tip." + item.Name, item.Text);
                            if (item.ToolTipText != null && item.ToolTipText.Length > 0)
                                _resultSys_FormName_Item.Add(this.Name + ".Tip." + item.Name + ".ToolTipText", item.ToolTipText);
                        }
                    }
                    #endregion
                }
                #endregion
            }
            // Only the lookup and the apply pass run inside this try. If either throws, the
            // message is shown and the method returns, and any controls already changed keep their
            // new texts.
            try
            {
                //根据上面创建好的语言集合，全部移到语言文本集合中，并替换原有的键值
                _resultSys_FormName_Item = ofr.GetMultipleResultByKey(_resultSys_FormName_Item);
                // A null result becomes an empty dictionary and nothing is applied. Because the
                // field is then no longer null, a later call skips collection and sends that empty
                // map.
                if (_resultSys_FormName_Item == null)
                {
                    _resultSys_FormName_Item = new Dictionary<string, string>();
                }
                else
                {
                    // The apply pass repeats the collection walk's type tests in the same order.
                    // It rebuilds each key and assigns a property only when ContainsKey finds that
                    // key, so a missing key never throws KeyNotFoundException.
                    foreach (Control ctl in this.Controls)
                    {
                        string showText = ctl.AccessibleDescription;
                        //复杂的控件类型
                        if (showText == null)
                        {
                            if (ctl is DevExpress.XtraGrid.GridControl)
                            {
                                #region DevExpress.XtraGrid.GridControl
                                DevExpress.XtraGrid.GridControl grid = ctl as DevExpress.XtraGrid.GridControl;
                                DevExpress.XtraGrid.Views.Grid.GridView view;
                                view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                                //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
                                {
                                    showText = c.AccessibleDescription;
                                    #region 值
                                    if (showText == null)
                                        showText = c.Caption;
                                    // Only the caption and tool tip are written back. The column's
                                    // AccessibleDescription is never changed by this method.
                                    if (_resultSys_FormName_Item.ContainsKey(view.Name + ".Columns." + c.AccessibleName))
                                    {
                                        c.Caption = _resultSys_FormName_Item[view.Name + ".Columns." + c.AccessibleName];
                                    }

                                    if (_resultSys_FormName_Item.ContainsKey(view.Name + ".Columns." + c.AccessibleName + ".ToolTipText"))
                                    {
                                        c.ToolTip = _resultSys_FormName_Item[view.Name + ".Columns." + c.AccessibleName + ".ToolTipText"];
                                    }
                                    #endregion
                                }

                                continue;
                                #endregion
                            }
                            else if (ctl is DevExpress.XtraEditors.GroupControl)
                            {
                                #region DevExpress.XtraEditors.GroupControl
                                foreach (Control ctlShowText in ctl.Controls)
                                {
                                    #region 添加窗体控件集合
                                    //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                    showText = ctlShowText.AccessibleDescription;
                                    if (showText == null)
                                        showText = ctlShowText.Text;
                                    if (_resultSys_FormName_Item.ContainsKey(this.Name + ".Controls." + ctl.Name + ".Controls." + ctlShowText.Name))
                                    {
                                        ctlShowText.Text = _resultSys_FormName_Item[this.Name + ".Controls." + ctl.Name + ".Controls." + ctlShowText.Name];
                                    }
                                    if (_resultSys_FormName_Item.ContainsKey(this.Name + ".Controls." + ctl.Name + ".Controls." + ctlShowText.Name + ".AccessibleName"))
                                    {
                                        ctlShowText.AccessibleName = _resultSys_FormName_Item[this.Name + ".Controls." + ctl.Name + ".Controls." + ctlShowText.Name + ".AccessibleName"];
                                    }
                                    #endregion
                                }
                                continue;
                                #endregion
                            }
                            if (ctl is GridControl)
                            {
                                #region if (ctl is DevExpress.XtraGrid.GridControl)
                                GridControl grid = ctl as GridControl;
                                GridView view;
                                view = grid.CurGridViewDefault as GridView;

                                //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
                                {
                                    showText = c.AccessibleDescription;
                                    #region 值
                                    // Unlike collection, the gv name filter and the ID column
                                    // exclusion are not applied here, so every column of the
                                    // default view is looked up.
                                    if (_resultSys_FormName_Item.ContainsKey(view.Name + ".Columns." + c.AccessibleName))
                                    {
                                        c.Caption = _resultSys_FormName_Item[view.Name + ".Columns." + c.AccessibleName];
                                    }

                                    if (_resultSys_FormName_Item.ContainsKey(view.Name + ".Columns." + c.AccessibleName + ".ToolTipText"))
                                    {
                                        c.ToolTip = _resultSys_FormName_Item[view.Name + ".Columns." + c.AccessibleName + ".ToolTipText"];
                                    }
                                    #endregion
                                }
                                continue;
                                #endregion
                            }
                            else if (ctl is TabControlRegent)
                            {
                                #region ctl is TabControlRegent

                                TabControlRegent page = ctl as TabControlRegent;

                                //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                foreach (DevExpress.XtraTab.XtraTabPage childPage in page.TabPages)
                                {
                                    // A page without a description is handled more broadly here
                                    // than in collection: every control GetControls returns for
                                    // the page is visited, not only grids.
                                    if (childPage.AccessibleDescription == null)
                                    {
                                        #region 添加窗体控件集合
                                        foreach (Control childControl in childPage.GetControls(typeof(Control)))
                                        {
                                            showText = childControl.AccessibleDescription;
                                            #region DevExpress.XtraGrid.GridControl
                                            if (childControl is DevExpress.XtraGrid.GridControl)
                                            {
                                                DevExpress.XtraGrid.GridControl grid = childControl as DevExpress.XtraGrid.GridControl;
                                                DevExpress.XtraGrid.Views.Grid.GridView view;
                                                view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                                                //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                                foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
                                                {
                                                    showText = c.AccessibleDescription;
                                                    #region 值
                                                    if (showText == null)
                                                        showText = c.Caption;
                                                    if (_resultSys_FormName_Item.ContainsKey(view.Name + ".Columns." + c.AccessibleName))
                                                    {
                                                        c.Caption = _resultSys_FormName_Item[view.Name + ".Columns." + c.AccessibleName];
                                                    }

                                                    // Inside tab pages the tool tip is replaced only
                                                    // when the column already has a non-empty one. A
                                                    // column whose tool tip is empty keeps it empty.
                                                    if (c.ToolTip != null && c.ToolTip.Length > 0 && _resultSys_FormName_Item.ContainsKey(view.Name + ".Columns." + c.AccessibleName + ".ToolTipText"))
                                                    {
                                                        c.ToolTip = _resultSys_FormName_Item[view.Name + ".Columns." + c.AccessibleName + ".ToolTipText"];
                                                    }
                                                    #endregion
                                                }
                                            }
                                            #endregion
                                            else
                                            {
                                                //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                                if (showText == null)
                                                    showText = childControl.Text;
                                                // Keys here are rooted at the tab control's Name and
                                                // the page's Name. Example: tab tc, page pg, label
                                                // lbl give tc.Pages.pg.Controls.lbl.
                                                if (_resultSys_FormName_Item.ContainsKey(ctl.Name + ".Pages." + childPage.Name + ".Controls." + childControl.Name))
                                                {
                                                    childControl.Text = _resultSys_FormName_Item[ctl.Name + ".Pages." + childPage.Name + ".Controls." + childControl.Name];
                                                }
                                                if (_resultSys_FormName_Item.ContainsKey(ctl.Name + ".Pages." + childPage.Name + ".Controls." + childControl.Name + ".AccessibleName"))
                                                {
                                                    childControl.AccessibleName = _resultSys_FormName_Item[ctl.Name + ".Pages." + childPage.Name + ".Controls." + childControl.Name + ".AccessibleName"];
                                                }
                                            }
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        #region 添加窗体控件集合
                                        showText = childPage.AccessibleDescription;
                                        // A page with a description gets its Text from a key built
                                        // from the tab control's Name and the page's Name, e.g.
                                        // tc.Pages.pg.
                                        if (_resultSys_FormName_Item.ContainsKey(ctl.Name + ".Pages." + childPage.Name))
                                        {
                                            childPage.Text = _resultSys_FormName_Item[ctl.Name + ".Pages." + childPage.Name];
                                        }
                                        if (_resultSys_FormName_Item.ContainsKey(ctl.Name + ".Pages." + childPage.Name + ".AccessibleName"))
                                        {
                                            childPage.AccessibleName = _resultSys_FormName_Item[ctl.Name + ".Pages." + childPage.Name + ".AccessibleName"];
                                        }
                                        #endregion
                                    }
                                }
                                continue;
                                #endregion
                            }
                            else if (ctl is DevExpress.XtraLayout.LayoutControl)
                            {
                                #region DevExpress.XtraLayout.LayoutControl
                                DevExpress.XtraLayout.LayoutControl lc = ((DevExpress.XtraLayout.LayoutControl)ctl);
                                DevExpress.XtraLayout.LayoutControlItem[] items = lc.GetItems<DevExpress.XtraLayout.LayoutControlItem>();
                                foreach (DevExpress.XtraLayout.LayoutControlItem item in items)
                                {
                                    if (item.Tag != null && item.Tag.Equals("ignore"))
                                    {
                                        continue;
                                    }
                                    // Same filter as in collection: items without a hosted control
                                    // are skipped before the EmptySpaceItem test.
                                    if (item.Control == null) continue;
                                    DevExpress.XtraLayout.EmptySpaceItem emptyItem = item as DevExpress.XtraLayout.EmptySpaceItem;
                                    if (emptyItem == null)
                                    {
                                        #region 值
                                        showText = item.AccessibleDescription;
                                        if (showText == null)
                                        {
                                            showText = item.Text;
                                        }
                                        if (_resultSys_FormName_Item.ContainsKey(this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".Text"))
                                        {
                                            item.Text = _resultSys_FormName_Item[this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".Text"];
                                        }
                                        if (_resultSys_FormName_Item.ContainsKey(this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".AccessibleName"))
                                        {
                                            item.AccessibleName = _resultSys_FormName_Item[this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".AccessibleName"];
                                        }
                                        #endregion
                                        // For each item, every control of the layout's owning
                                        // control is visited, not only item.Control. The keys
                                        // below do not depend on the item, so with n items each
                                        // editor is looked up and assigned n times, with the same
                                        // result each time.
                                        foreach (Control childControl in item.Owner.OwnerOfControl.Controls)
                                        {
                                            #region 添加窗体控件集合
                                            showText = childControl.AccessibleDescription;
                                            if (childControl is DevExpress.XtraGrid.GridControl)
                                            {
                                                DevExpress.XtraGrid.GridControl grid = childControl as DevExpress.XtraGrid.GridControl;
                                                DevExpress.XtraGrid.Views.Grid.GridView view;
                                                view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                                                //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                                foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
                                                {
                                                    showText = c.AccessibleDescription;
                                                    #region 值
                                                    if (showText == null)
                                                        showText = c.Caption;
                                                    if (_resultSys_FormName_Item.ContainsKey(view.Name + ".Columns." + c.AccessibleName))
                                                    {
                                                        c.Caption = _resultSys_FormName_Item[view.Name + ".Columns." + c.AccessibleName];
                                                    }

                                                    if (c.ToolTip != null && c.ToolTip.Length > 0 && _resultSys_FormName_Item.ContainsKey(view.Name + ".Columns." + c.AccessibleName + ".ToolTipText"))
                                                    {
                                                        c.ToolTip = _resultSys_FormName_Item[view.Name + ".Columns." + c.AccessibleName + ".ToolTipText"];
                                                    }
                                                    #endregion
                                                }
                                                // Here continue moves on to the owning control's
                                                // next child, not to the next layout item.
                                                continue;
                                            }
                                            else
                                            {
                                                #region 值
                                                //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                                if (showText == null)
                                                    showText = childControl.Text;
                                                // Editor keys match the collection form
                                                // F.Controls.lc.Controls.txtCode, so a hosted editor
                                                // stored there is found here.
                                                if (_resultSys_FormName_Item.ContainsKey(this.Name + ".Controls." + lc.Name + ".Controls." + childControl.Name))
                                                {
                                                    childControl.Text = _resultSys_FormName_Item[this.Name + ".Controls." + lc.Name + ".Controls." + childControl.Name];
                                                }
                                                if (_resultSys_FormName_Item.ContainsKey(this.Name + ".Controls." + lc.Name + ".Controls." + childControl.Name + ".AccessibleName"))
                                                {
                                                    childControl.AccessibleName = _resultSys_FormName_Item[this.Name + ".Controls." + lc.Name + ".Controls." + childControl.Name + ".AccessibleName"];
                                                }
                                                #endregion
                                            }
                                            #endregion
                                        }
                                    }
                                    else
                                    {
                                        #region 值
                                        // Empty-space items have their caption, accessible name
                                        // and tool tip applied. Here the tool tip is replaced
                                        // whenever its key exists, with no check on its current
                                        // value.
                                        showText = item.AccessibleDescription;
                                        if (showText == null)
                                        {
                                            showText = item.Text;
                                        }
                                        if (_resultSys_FormName_Item.ContainsKey(this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".Text"))
                                        {
                                            item.Text = _resultSys_FormName_Item[this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".Text"];
                                        }
                                        if (_resultSys_FormName_Item.ContainsKey(this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".AccessibleName"))
                                        {
                                            item.AccessibleName = _resultSys_FormName_Item[this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".AccessibleName"];
                                        }
                                        if (_resultSys_FormName_Item.ContainsKey(this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".ToolTipText"))
                                        {
                                            item.ToolTip = _resultSys_FormName_Item[this.Name + ".Controls." + lc.Name + ".Controls." + item.Name + ".ToolTipText"];
                                        }
                                    }
                                    #endregion
                                }
                                continue;
                                #endregion
                            }
                            // Apply side of the generic child walk: controls tagged ignore are
                            // skipped, and keys are rebuilt from ctl.Name exactly as they were
                            // stored.
                            foreach (Control childControl in ctl.GetControls(typeof(Control)))
                            {
                                if (childControl.Tag != null && childControl.Tag.Equals("ignore"))
                                {
                                    continue;
                                }
                                #region 添加窗体控件集合
                                //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                showText = childControl.AccessibleDescription;
                                #region DevExpress.XtraGrid.GridControl
                                if (childControl is DevExpress.XtraGrid.GridControl)
                                {
                                    DevExpress.XtraGrid.GridControl grid = childControl as DevExpress.XtraGrid.GridControl;
                                    DevExpress.XtraGrid.Views.Grid.GridView view;
                                    view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                                    //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                    foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
                                    {
                                        showText = c.AccessibleDescription;
                                        #region 值
                                        if (showText == null)
                                            showText = c.Caption;
                                        if (_resultSys_FormName_Item.ContainsKey(childControl.Name + ".Columns." + c.AccessibleName))
                                        {
                                            c.Caption = _resultSys_FormName_Item[childControl.Name + ".Columns." + c.AccessibleName];
                                        }

                                        // A grid column's tool tip is replaced only when the
                                        // column already has a non-empty one.
                                        if (c.ToolTip != null && c.ToolTip.Length > 0 && _resultSys_FormName_Item.ContainsKey(childControl.Name + ".Columns." + c.AccessibleName + ".ToolTipText"))
                                        {
                                            c.ToolTip = _resultSys_FormName_Item[childControl.Name + ".Columns." + c.AccessibleName + ".ToolTipText"];
                                        }
                                        #endregion
                                    }
                                }
                                #endregion
                                else if (childControl is DevExpress.XtraLayout.LayoutControl)
                                {
                                    #region DevExpress.XtraLayout.LayoutControl
                                    DevExpress.XtraLayout.LayoutControl lc = ((DevExpress.XtraLayout.LayoutControl)childControl);
                                    DevExpress.XtraLayout.LayoutControlItem[] items = lc.GetItems<DevExpress.XtraLayout.LayoutControlItem>();
                                    foreach (DevExpress.XtraLayout.LayoutControlItem item in items)
                                    {
                                        if (item.Tag != null && item.Tag.Equals("ignore"))
                                        {
                                            continue;
                                        }
                                        if (item.Control != null)
                                        {
                                            DevExpress.XtraLayout.EmptySpaceItem emptyItem = item as DevExpress.XtraLayout.EmptySpaceItem;
                                            if (emptyItem == null)
                                            {
                                                #region 值
                                                showText = item.AccessibleDescription;
                                                if (showText == null)
                                                {
                                                    showText = item.Text;
                                                }
                                                if (_resultSys_FormName_Item.ContainsKey(ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".Text"))
                                                {
                                                    item.Text = _resultSys_FormName_Item[ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".Text"];
                                                }
                                                if (_resultSys_FormName_Item.ContainsKey(ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".AccessibleName"))
                                                {
                                                    item.AccessibleName = _resultSys_FormName_Item[ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".AccessibleName"];
                                                }

                                                // Item tool tips in nested layouts are replaced only
                                                // when already non-empty, matching how collection
                                                // stored only non-empty ones.
                                                if (item.ToolTip != null && item.ToolTip.Length > 0 && _resultSys_FormName_Item.ContainsKey(ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".ToolTipText"))
                                                {
                                                    item.ToolTip = _resultSys_FormName_Item[ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".ToolTipText"];
                                                }
                                                #endregion
                                                // As in the top-level layout branch, every child of
                                                // the owning control is revisited once per item. The
                                                // keys depend only on container, layout and child
                                                // Names.
                                                foreach (Control itemControl in item.Owner.OwnerOfControl.Controls)
                                                {
                                                    #region 添加窗体控件集合
                                                    showText = itemControl.AccessibleDescription;
                                                    if (itemControl is DevExpress.XtraGrid.GridControl)
                                                    {
                                                        DevExpress.XtraGrid.GridControl grid = itemControl as DevExpress.XtraGrid.GridControl;
                                                        DevExpress.XtraGrid.Views.Grid.GridView view;
                                                        view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                                                        //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                                        foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
                                                        {
                                                            showText = c.AccessibleDescription;
                                                            #region 值
                                                            if (showText == null)
                                                                showText = c.Caption;
                                                            if (_resultSys_FormName_Item.ContainsKey(view.Name + ".Columns." + c.AccessibleName))
                                                            {
                                                                c.Caption = _resultSys_FormName_Item[view.Name + ".Columns." + c.AccessibleName];
                                                            }

                                                            if (c.ToolTip != null && c.ToolTip.Length > 0 && _resultSys_FormName_Item.ContainsKey(view.Name + ".Columns." + c.AccessibleName + ".ToolTipText"))
                                                            {
                                                                c.ToolTip = _resultSys_FormName_Item[view.Name + ".Columns." + c.AccessibleName + ".ToolTipText"];
                                                            }
                                                            #endregion
                                                        }
                                                        // continue skips to the owning control's next child
                                                        // once a grid's columns are done.
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        #region 值
                                                        //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                                        if (showText == null)
                                                            showText = itemControl.Text;
                                                        if (_resultSys_FormName_Item.ContainsKey(ctl.Name + ".Controls." + childControl.Name + ".Controls." + itemControl.Name))
                                                        {
                                                            itemControl.Text = _resultSys_FormName_Item[ctl.Name + ".Controls." + childControl.Name + ".Controls." + itemControl.Name];
                                                        }
                                                        if (_resultSys_FormName_Item.ContainsKey(ctl.Name + ".Controls." + childControl.Name + ".Controls." + itemControl.Name + ".AccessibleName"))
                                                        {
                                                            itemControl.AccessibleName = _resultSys_FormName_Item[ctl.Name + ".Controls." + childControl.Name + ".Controls." + itemControl.Name + ".AccessibleName"];
                                                        }
                                                        #endregion
                                                    }
                                                    #endregion
                                                }
                                            }
                                            else
                                            {
                                                #region 值
                                                showText = item.AccessibleDescription;
                                                if (showText == null)
                                                {
                                                    showText = item.Text;
                                                }
                                                if (_resultSys_FormName_Item.ContainsKey(ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".Text"))
                                                {
                                                    item.Text = _resultSys_FormName_Item[ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".Text"];
                                                }
                                                if (_resultSys_FormName_Item.ContainsKey(ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".AccessibleName"))
                                                {
                                                    item.AccessibleName = _resultSys_FormName_Item[ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".AccessibleName"];
                                                }

                                                // For nested empty-space items the current tool tip
                                                // need only be non-null before it is replaced.
                                                if (item.ToolTip != null && _resultSys_FormName_Item.ContainsKey(ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".ToolTipText"))
                                                {
                                                    item.ToolTip = _resultSys_FormName_Item[ctl.Name + ".Controls." + childControl.Name + ".Controls." + item.Name + ".ToolTipText"];
                                                }
                                                #endregion
                                            }
                                        }
                                    }
                                    continue;
                                    #endregion
                                }
                                else
                                {
                                    #region 值
                                    //将当前界面上所有控件，根据其键值，从语言文本集合中取出对应的名
                                    if (showText == null)
                                        showText = childControl.Text;
                                    // Container children get their Text from
                                    // container.Controls.child, e.g. pnl.Controls.btnOK, and their
                                    // AccessibleName from the same key plus .AccessibleName.
                                    if (_resultSys_FormName_Item.ContainsKey(ctl.Name + ".Controls." + childControl.Name))
                                    {
                                        childControl.Text = _resultSys_FormName_Item[ctl.Name + ".Controls." + childControl.Name];
                                    }
                                    if (_resultSys_FormName_Item.ContainsKey(ctl.Name + ".Controls." + childControl.Name + ".AccessibleName"))
                                    {
                                        childControl.AccessibleName = _resultSys_FormName_Item[ctl.Name + ".Controls." + childControl.Name + ".AccessibleName"];
                                    }
                                    #endregion
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            // A top-level plain control gets new Text and AccessibleName. Its
                            // AccessibleDescription is left as is, so it still marks the control
                            // as plain.
                            if (_resultSys_FormName_Item.ContainsKey(this.Name + ".Controls." + ctl.Name))
                            {
                                ctl.Text = _resultSys_FormName_Item[this.Name + ".Controls." + ctl.Name];
                            }
                            if (_resultSys_FormName_Item.ContainsKey(this.Name + ".Controls." + ctl.Name + ".AccessibleName"))
                            {
                                ctl.AccessibleName = _resultSys_FormName_Item[this.Name + ".Controls." + ctl.Name + ".AccessibleName"];
                            }
                        }
                    }

                    #region ListView
                    // Context-menu entries are relabelled from F.Tip.item keys. Separators and
                    // other non-menu items are skipped by OfType, as in collection.
                    foreach (ListViewRegent ctl in this.GetControls(typeof(ListViewRegent)))
                    {
                        if (ctl.ContextMenuStrip != null)
                        {
                            #region 值
                            foreach (ToolStripMenuItem item in ctl.ContextMenuStrip.Items.OfType<ToolStripMenuItem>())
                            {
                                if (_resultSys_FormName_Item.ContainsKey(this.Name + ".Tip." + item.Name))
                                {
                                    item.Text = _resultSys_FormName_Item[this.Name + ".Tip." + item.Name];
                                }
                                // A menu tool tip is replaced only when the item's current
                                // ToolTipText is non-null.
                                if (item.ToolTipText != null && _resultSys_FormName_Item.ContainsKey(this.Name + ".Tip." + item.Name + ".ToolTipText"))
                                {
                                    item.ToolTipText = _resultSys_FormName_Item[this.Name + ".Tip." + item.Name + ".ToolTipText"];
                                }
                            }
                            #endregion
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Only the message is shown; nothing is rethrown, so the constructor goes on with
                // whatever texts were applied before the failure.
                Regent.Global.UIManager.ShowMsgBox(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// 是否是市场VIP卡
        /// </summary>
        public bool IsMarketVip
        {
            // Read-only; the backing field starts false.
            get { return _isMarketVip; }
        }

        private bool _isMarketVip = false;

        #region 前期代码

        public CustomerVip VipObject
        {
            // Returns the first entry of _listVip, or null both when the list itself is null and
            // when it is empty, so callers need only one null check.
            get { return this._listVip == null || this._listVip.Count == 0 ? null : this._listVip[0]; }
        }
        #endregion

        /// <summary>
        /// sVIPCode and txtRemark prefill the form, and LanguageID picks which language tables to
        /// install. gr must be non-null: the empty-language branch writes into it at once, and the
        /// close handler reads it in either branch.
        /// </summary>
        public PosVIP(string sVIPCode, string txtRemark, string LanguageID, Regent.Generic.GlobalRegent gr)
            :
            this()
        {
            // Builds the controls first, because VipChangeLanguage walks this.Controls and would
            // find nothing to relabel before this runs.
            InitializeComponent();
            #region 语言转换
            // Null and "" are treated the same: the current tables are saved into gr and then
            // replaced with empty ones.
            if (LanguageID == "" || LanguageID == null)
            {
                // gr keeps the original table objects and Global gets fresh empty tables of the
                // same types, so the close handler copies back the tables as they were.
                gr.CurControlLanguage = Global.CurControlLanguage;
                gr.CurExceptionLanguage = Global.CurExceptionLanguage;
                gr.CurMessageLanguage = Global.CurMessageLanguage;
                gr.CurOtherLanguage = Global.CurOtherLanguage;
                gr.CurSystemLanguage = Global.CurSystemLanguage;
                // NewEmptyTable reads each table's runtime type, so every Global table must be
                // non-null here or this throws NullReferenceException before the form is built.
                Global.CurSystemLanguage = NewEmptyTable(Global.CurSystemLanguage);
                Global.CurOtherLanguage = NewEmptyTable(Global.CurOtherLanguage);
                Global.CurMessageLanguage = NewEmptyTable(Global.CurMessageLanguage);
                Global.CurExceptionLanguage = NewEmptyTable(Global.CurExceptionLanguage);
                // With the control table empty but not null, VipChangeLanguage still runs and
                // looks up the keys against empty language tables.
                Global.CurControlLanguage = NewEmptyTable(Global.CurControlLanguage);
            }
            else
                LanguageAgent.GetConvertLanguage(this.Name, LanguageID, out Global.CurSystemLanguage, out Global.CurOtherLanguage, out Global.CurMessageLanguage,
                    out Global.CurExceptionLanguage, out Global.CurControlLanguage);
            // Called after the tables are set because its first step returns early when
            // Global.CurControlLanguage is null.
            VipChangeLanguage();
            #endregion

            // The info box and sign button start disabled whatever the designer set.
            this.txtVipSimpleInfo.Enabled = false;
            this.btnSign.Enabled = false;
            this.txtVipCode.Text = sVIPCode;
            // this. is needed because the parameter txtRemark hides the control field of the same
            // name. The parameter's string becomes the control's Text.
            this.txtRemark.Text = txtRemark;
            // The save checkbox is forced disabled and unchecked, so the form opens with saving
            // off.
            this.chkSaveVip.Enabled = false;
            this.chkSaveVip.CheckState = System.Windows.Forms.CheckState.Unchecked;
            // Focus starts on the exit button rather than the prefilled code box.
            this.btnExit.Focus();

            // _globalRegent is set before the handler is attached, so the handler always finds it
            // assigned. In the LanguageID branch this constructor does not write gr's tables, so
            // closing restores whatever tables gr carried when it was passed in.
            _globalRegent = gr;
            // Subscribed only here, so the restore happens only for forms built through this
            // constructor.
            FormClosed += PosVIP_FormClosed;
        }

        /// <summary>
        /// Copies all five tables from _globalRegent back into Global, then refreshes the main form
        /// if MainForm was set. Restoring first means InitialFrameText runs while Global already
        /// holds the restored tables.
        /// </summary>
        private void PosVIP_FormClosed(object sender, FormClosedEventArgs e)
        {
            Global.CurControlLanguage = _globalRegent.CurControlLanguage;
            Global.CurExceptionLanguage = _globalRegent.CurExceptionLanguage;
            Global.CurMessageLanguage = _globalRegent.CurMessageLanguage;
            Global.CurOtherLanguage = _globalRegent.CurOtherLanguage;
            Global.CurSystemLanguage = _globalRegent.CurSystemLanguage;
            // The main form is optional; when it is set it must be a PosFormMain for this cast to
            // succeed.
            if (_mainForm != null)
            {
                ((PosFormMain)_mainForm).InitialFrameText();
            }
        }

        /// <summary>
        /// Creates a new empty table of the same runtime type as the given one.
        /// </summary>
        private static T NewEmptyTable<T>(T current)
        {
            // GetType picks the runtime type of the stored table rather than T, so a subclass
            // stays a subclass, and the cast back to T cannot fail. current must be non-null, and
            // that type needs a public parameterless constructor or Activator throws.
            return (T)Activator.CreateInstance(current.GetType());
        }

        /// <summary>
        /// Checks the transfer amount is entered, positive and no higher than the stored-value
        /// balance; focus goes back to the amount box only for a bad entry.
        /// </summary>
        private bool CheckVipBalance()
        {
            // TryParse always writes amount, so this initial 0 only satisfies definite assignment.
            decimal amount = 0;
            // Blank, non-numeric, zero and negative all count as missing.
            if (this.txtRemitAmount.Text.Trim() == "" || !decimal.TryParse(this.txtRemitAmount.Text.Trim(), out amount) || amount <= 0)
            {
                Regent.Windows.UIManager.ShowMsgBox("请输入汇款金额!");
                this.txtRemitAmount.Focus();
                return false;
            }
            // The balance box is parsed with Convert.ToDecimal, which throws FormatException on
            // text it cannot read, such as an empty box. Example: amount 50 against a balance of
            // 30.00 shows the shortage message and returns false without moving focus.
            if (amount > Convert.ToDecimal(this.txtCurrentValue.Text.Trim()))
            {
                Regent.Windows.UIManager.ShowMsgBox("储值卡余额不足!");
                return false;
            }
            // Only amounts with 0 < amount ≤ balance get here; an amount equal to the balance,
            // e.g. 30 against 30, is accepted.
            return true;
        }
    }
}
