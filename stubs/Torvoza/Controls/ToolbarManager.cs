// 替身：框架单据窗体的工具条管理：按单据类型放入标准按钮（新增、修改、删除、保存、取消、执行、打印……），
// 按编辑状态切换按钮可用，按收银员的模块权限限制改动类按钮。按钮显示在单据窗体上方的工具条里，状态信息在下方状态条。
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Torvoza.Controls
{
    public enum ToolbarItems
    {
        Add,
        New,
        Edit,
        Delete,
        Save,
        Cancel,
        Refresh,
        Cancellation,
        AddArray,
        PrintList,
        Check,
        Post,
        Print,
        Import,
        Export,
        BeforeFirst
    }

    public class ToolbarManager
    {
        private static readonly ConditionalWeakTable<Bar, ToolStrip> Strips = new ConditionalWeakTable<Bar, ToolStrip>();

        private static readonly Dictionary<ToolbarItems, string> Captions = new Dictionary<ToolbarItems, string>
        {
            { ToolbarItems.Add, "新增(&A)" }, { ToolbarItems.New, "新增(&N)" }, { ToolbarItems.Edit, "修改(&M)" },
            { ToolbarItems.Delete, "删除(&D)" }, { ToolbarItems.Save, "保存(&S)" }, { ToolbarItems.Cancel, "取消(&C)" },
            { ToolbarItems.Refresh, "取消(&R)" }, { ToolbarItems.Cancellation, "作废(&V)" }, { ToolbarItems.AddArray, "批量新增" },
            { ToolbarItems.PrintList, "打印列表(&L)" }, { ToolbarItems.Check, "检查(&K)" }, { ToolbarItems.Post, "执行(&P)" },
            { ToolbarItems.Print, "打印(&P)" }, { ToolbarItems.Import, "导入(&I)" }, { ToolbarItems.Export, "导出(&E)" },
            { ToolbarItems.BeforeFirst, "" },
        };

        /// <summary>
        /// 只在浏览时可用的按钮（改动单据的入口）。
        /// </summary>
        private static readonly ToolbarItems[] BrowseOnly = { ToolbarItems.Add, ToolbarItems.New, ToolbarItems.Edit, ToolbarItems.Delete, ToolbarItems.Post, ToolbarItems.Cancellation, ToolbarItems.AddArray };

        /// <summary>
        /// 只在修改、新增时可用的按钮。
        /// </summary>
        private static readonly ToolbarItems[] EditOnly = { ToolbarItems.Save, ToolbarItems.Cancel, ToolbarItems.Refresh };

        /// <summary>
        /// 需要模块权限的按钮。
        /// </summary>
        private static readonly ToolbarItems[] NeedRight = { ToolbarItems.Add, ToolbarItems.New, ToolbarItems.Edit, ToolbarItems.Delete, ToolbarItems.Save, ToolbarItems.Post, ToolbarItems.Cancellation, ToolbarItems.AddArray, ToolbarItems.Import };

        private readonly Bar navigation;
        private readonly Bar status;
        private readonly ImageList images;
        private readonly List<ToolbarItems> order = new List<ToolbarItems>();
        private readonly Dictionary<ToolbarItems, BarItem> items = new Dictionary<ToolbarItems, BarItem>();
        private readonly Dictionary<string, BarStaticItem> statusItems = new Dictionary<string, BarStaticItem>();

        public ToolbarManager(Bar navigation, ImageList images, Bar status)
        {
            this.navigation = navigation;
            this.images = images;
            this.status = status;
            this.HasRight = true;
        }

        /// <summary>
        /// 收银员有这个单据模块的权限（AccessRightManager.SetAccessRight 设置）。
        /// </summary>
        public bool HasRight { get; set; }

        /// <summary>
        /// 单据窗体把工具条（Bar）与显示它的 ToolStrip 连起来。
        /// </summary>
        public static void Attach(Bar bar, ToolStrip strip)
        {
            Strips.Remove(bar);
            Strips.Add(bar, strip);
        }

        /// <summary>
        /// 按各按钮的 Visibility 显示或隐藏。
        /// </summary>
        public static void RefreshStrip(Bar bar)
        {
            foreach (BarItemLink link in bar.ItemLinks)
            {
                if (link.Item.StripItem != null)
                {
                    link.Item.StripItem.Visible = link.Item.Visibility != BarItemVisibility.Never;
                }
            }
        }

        /// <summary>
        /// 基本按钮：新增、修改、删除、保存、取消。
        /// </summary>
        public void InitToolbarBase()
        {
            this.AddItems(ToolbarItems.Add, ToolbarItems.Edit, ToolbarItems.Delete, ToolbarItems.Save, ToolbarItems.Cancel);
        }

        /// <summary>
        /// 基本按钮的第二种：新增、批量新增、修改、保存、取消（Refresh）、作废、打印列表。
        /// </summary>
        public void InitToolbarBase2()
        {
            this.AddItems(ToolbarItems.Add, ToolbarItems.AddArray, ToolbarItems.Edit, ToolbarItems.Save, ToolbarItems.Refresh, ToolbarItems.Cancellation, ToolbarItems.PrintList);
        }

        /// <summary>
        /// 常规单据：新增、修改、删除、保存、取消、执行、检查、导入、导出（横/竖两项下拉）、打印（预览/设置两项下拉）。
        /// </summary>
        public void InitToolbarNormal()
        {
            this.AddItems(ToolbarItems.New, ToolbarItems.Edit, ToolbarItems.Delete, ToolbarItems.Save, ToolbarItems.Cancel, ToolbarItems.Post,
                ToolbarItems.Check, ToolbarItems.Import, ToolbarItems.Export, ToolbarItems.Print);
            this.AddDropDown(ToolbarItems.Export, "横向导出", "竖向导出");
            this.AddDropDown(ToolbarItems.Print, "打印预览", "打印设置");
        }

        private void AddDropDown(ToolbarItems item, params string[] captions)
        {
            PopupMenu menu = new PopupMenu();
            foreach (string caption in captions)
            {
                BarButtonItem sub = new BarButtonItem();
                sub.Caption = caption;
                menu.AddItem(sub);
            }
            BarButtonItem button = (BarButtonItem)this.items[item];
            button.ButtonStyle = BarButtonStyle.DropDown;
            button.DropDownControl = menu;
        }

        private void AddItems(params ToolbarItems[] list)
        {
            foreach (ToolbarItems item in list)
            {
                this.InsertAt(this.order.Count, item);
            }
        }

        /// <summary>
        /// 在 before 之前插入一个按钮（before 不在工具条上时放在最后）。
        /// </summary>
        public void InsertToolBarItem(ToolbarItems before, ToolbarItems item)
        {
            int index = this.order.IndexOf(before);
            this.InsertAt(index < 0 ? this.order.Count : index, item);
        }

        private void InsertAt(int index, ToolbarItems item)
        {
            if (this.items.ContainsKey(item))
            {
                return;
            }
            BarButtonItem button = new BarButtonItem();
            button.Name = "barItem" + item;
            button.Caption = Captions[item];
            this.items[item] = button;
            this.order.Insert(index, item);
            this.navigation.ItemLinks.Add(button);
            ToolStrip strip;
            if (Strips.TryGetValue(this.navigation, out strip))
            {
                ToolStripButton stripButton = new ToolStripButton(button.Caption);
                stripButton.Name = button.Name;
                stripButton.Click += (sender, e) => button.PerformClick();
                strip.Items.Insert(Math.Min(index, strip.Items.Count), stripButton);
                button.StripItem = stripButton;
            }
        }

        public BarItem GetBarItem(ToolbarItems item)
        {
            BarItem found;
            return this.items.TryGetValue(item, out found) ? found : null;
        }

        /// <summary>
        /// 按编辑状态切换按钮：浏览时可新增、修改、删除、执行，修改与新增时可保存、取消；没有模块权限时改动类按钮都不可用。
        /// </summary>
        public void SetBarItemStatus(FormBill.EditStatus status)
        {
            bool editing = status != FormBill.EditStatus.Browse;
            foreach (KeyValuePair<ToolbarItems, BarItem> pair in this.items)
            {
                bool enabled = true;
                if (Array.IndexOf(BrowseOnly, pair.Key) >= 0) enabled = !editing;
                if (Array.IndexOf(EditOnly, pair.Key) >= 0) enabled = editing;
                if (!this.HasRight && Array.IndexOf(NeedRight, pair.Key) >= 0) enabled = false;
                pair.Value.Enabled = enabled;
            }
            RefreshStrip(this.navigation);
        }

        /// <summary>
        /// 状态条上的一项（按名称，没有时加上）。
        /// </summary>
        public BarStaticItem GetStatusItem(string name, string caption)
        {
            BarStaticItem item;
            if (!this.statusItems.TryGetValue(name, out item))
            {
                item = new BarStaticItem();
                item.Name = name;
                item.Caption = caption;
                this.statusItems[name] = item;
                this.status.ItemLinks.Add(item);
                ToolStrip strip;
                if (Strips.TryGetValue(this.status, out strip))
                {
                    ToolStripStatusLabel label = new ToolStripStatusLabel(caption);
                    label.Name = name;
                    strip.Items.Add(label);
                    item.StripItem = label;
                }
            }
            return item;
        }
    }
}
