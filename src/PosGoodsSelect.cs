/*
 * A POS menu dialog whose buttons, in sales, stock and operation sections, each open another form.
 * Some buttons first ask PluginManager for a replacement form or a plugin function. The runtime
 * constructor copies the user, shop and language ids out of globalDorvitec and then fills control
 * captions from the locale web service. The Load handler enables each button by the module rights
 * in globalDorvitec, and offline mode turns most of them off. Load and every click handler read
 * globalDorvitec, and only the runtime constructor sets it.
 */
namespace Dorvitec.PosOne
{
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using Dorvitec.Generic;
    using Dorvitec.Generic.WsDorvitecGeneric;
    using Dorvitec.LocalBusiness;
    using QuabeNia;
    using Dorvitec.Print;
    using Dorvitec.Vip;
    using Dorvitec.Windows;
    using Torvoza.Eip;
    using AccessRightManager = Regent.Common.AccessRightManager;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Child forms open in one of two ways: ShowDialog blocks this dialog until the child closes,
    /// while Show leaves it usable, so a modeless button can open any number of windows.
    /// </summary>
    public class PosGoodsSelect : FormDialogDorvitec
    {
        /// <summary>
        /// Used only by LoadLocaleStrings to fetch captions.
        /// </summary>
        private WebServiceDorvitecGeneric webServiceGeneric;
        private IContainer components;
        private GroupBoxDorvitec groupSales;
        private PictureEditDorvitec pictureSales;
        private ButtonDorvitec buttonChange;
        private ButtonDorvitec buttonOrdering;
        private ButtonDorvitec buttonSales;
        private GroupBoxDorvitec groupStock;
        private ButtonDorvitec buttonAntiCount;
        private ButtonDorvitec buttonWarehouseStock;
        private ButtonDorvitec buttonShopCustom;
        private PictureEditDorvitec pictureStock;
        private ButtonDorvitec buttonCustomerStock;
        private ButtonDorvitec buttonClose;
        private ButtonDorvitec buttonReprint;
        private ButtonDorvitec buttonStatistics;
        private ButtonDorvitec buttonChargeBlade;
        private ButtonDorvitec buttonAchievement;
        private GroupBoxDorvitec groupOperation;
        private ButtonDorvitec buttonVipConsume;
        private ButtonDorvitec buttonVipInquiry;
        private ButtonDorvitec buttonInOutStock;
        private ButtonDorvitec buttonStockChange;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutRoot;
        private LayoutControlItem layoutItemSales;
        private LayoutControlItem layoutItemOperation;
        private LayoutControlGroup layoutGroupSales;
        private LayoutControlGroup layoutGroupStock;
        private LayoutControlItem layoutItemStock;
        private LayoutControlGroup layoutGroupOperation;
        private EmptySpaceItem emptySpaceItem;
        private ButtonDorvitec buttonNearStock;
        /// <summary>
        /// Holds the key/value pairs returned for the "GOOD_LIST" group in languageId; it is filled
        /// once during construction and not read again afterwards.
        /// </summary>
        private Property[] localeStrings;
        /// <summary>
        /// Supplies the module rights for SetButtonRights and is passed on to most child forms; it
        /// is null after the parameterless constructor.
        /// </summary>
        private GlobalDorvitec globalDorvitec;
        /// <summary>
        /// shopId, userId and languageId are copies taken at construction, whereas some handlers
        /// read the same values live from globalDorvitec instead.
        /// </summary>
        private string shopId;
        private string userShift;
        private string languageId;
        private WebServiceDorvitecModule webServiceModule;
        private string userId;

        /// <summary>
        /// Designer constructor. The ids stay empty, globalDorvitec stays null and no localized
        /// captions are loaded.
        /// </summary>
        public PosGoodsSelect()
        {
            this.webServiceGeneric = new WebServiceDorvitecGeneric();
            this.shopId = "";
            this.userShift = "";
            this.languageId = "";
            this.webServiceModule = new WebServiceDorvitecModule();
            this.userId = "";
            this.components = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// Runtime constructor. InitializeComponent must run before LoadLocaleStrings, because the
        /// captions are written onto controls created there. The ids are copied out of
        /// globalDorvitec once, so later changes to it are not seen by this dialog.
        /// </summary>
        public PosGoodsSelect(GlobalDorvitec globalDorvitec)
        {
            this.webServiceGeneric = new WebServiceDorvitecGeneric();
            this.shopId = "";
            this.userShift = "";
            this.languageId = "";
            this.webServiceModule = new WebServiceDorvitecModule();
            this.userId = "";
            this.components = null;
            this.InitializeComponent();
            this.shopId = globalDorvitec.ShopID;
            this.userId = globalDorvitec.UserID;
            this.userShift = globalDorvitec.UserShift;
            this.languageId = globalDorvitec.LanguageID;
            this.globalDorvitec = globalDorvitec;
            this.LoadLocaleStrings();
        }

        private void buttonReprint_Click(object sender, EventArgs e)
        {
            Form form = null;
            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            // A plugin may supply a replacement for PosCashReceiveInquire. It is built with the
            // same constructor signature (GlobalDorvitec), and it must be a Form because of the
            // cast below. With no replacement, the built-in form is used.
            object instance = pluginManager.GetInstanceByReplaceModule(typeof(PosCashReceiveInquire), new Type[] { typeof(GlobalDorvitec) }, new object[] { this.globalDorvitec });
            if (instance == null)
            {
                form = new PosCashReceiveInquire(this.globalDorvitec);
            }
            else
            {
                form = (Form) instance;
            }
            // ShowDialog blocks here until the inquiry form closes.
            form.ShowDialog();
        }

        private void buttonStatistics_Click(object sender, EventArgs e)
        {
            // The online and offline member inquiries take the language from different fields. The
            // online one uses the languageId copied at construction; the offline one reads
            // globalDorvitec.LanguageID.
            if (!GenericObject.IsOffline)
            {
                PosVipInquire vipInquire = new PosVipInquire(this.languageId, false, false, this.globalDorvitec);
                // The inquiry is shown only while sReturID is still empty after construction; any
                // other value skips ShowDialog without showing anything.
                if (vipInquire.sReturID == "")
                {
                    vipInquire.ShowDialog();
                }
            }
            else
            {
                PosVipInquireOffline vipInquireOffline = new PosVipInquireOffline(this.globalDorvitec.LanguageID, false, false, this.globalDorvitec);
                vipInquireOffline.ShowDialog();
            }
        }

        private void buttonChargeBlade_Click(object sender, EventArgs e)
        {
            PosVipConsumeInquire consumeInquire = new PosVipConsumeInquire();
            consumeInquire.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here explicitly once the dialog returns.
            consumeInquire.Dispose();
        }

        private void buttonSales_Click(object sender, EventArgs e)
        {
            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            // Precedence runs plugin function IPosCheckSelect, then a replacement module, then the
            // built-in PosCheckSelect; the replacement lookup on the next line runs before that
            // choice is made, whichever branch is taken.
            IPosCheckSelect checkSelect = (IPosCheckSelect) pluginManager.GetPluginFunction(typeof(IPosCheckSelect).Name);
            object instance = pluginManager.GetInstanceByReplaceModule(typeof(PosCheckSelect), new Type[] { typeof(GlobalDorvitec) }, new object[] { this.globalDorvitec });
            if (checkSelect != null)
            {
                checkSelect.ShowPosCheckSelect(this.globalDorvitec);
            }
            else
            {
                Form form = null;
                if (instance == null)
                {
                    form = new PosCheckSelect(this.globalDorvitec);
                }
                else
                {
                    form = (Form) instance;
                }
                // Shown modeless, so each click opens another check-select window while this
                // dialog stays usable.
                form.Show();
            }
        }

        private void buttonChange_Click(object sender, EventArgs e)
        {
            PosGoalLeads goalLeads = new PosGoalLeads(this.shopId, this.languageId);
            // Same pattern as the member inquiry: the goal leads form is shown only when its
            // sRetruID is empty after construction.
            if (goalLeads.sRetruID == "")
            {
                goalLeads.ShowDialog();
            }
        }

        private void buttonOrdering_Click(object sender, EventArgs e)
        {
            Form form = null;
            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            // The replacement module for FormGoodsDetail must accept (string userId,
            // GlobalDorvitec) in that order.
            object instance = pluginManager.GetInstanceByReplaceModule(typeof(FormGoodsDetail), new Type[] { typeof(string), typeof(GlobalDorvitec) }, new object[] { this.userId, this.globalDorvitec });
            if (instance == null)
            {
                form = new FormGoodsDetail(this.userId, this.globalDorvitec);
            }
            else
            {
                form = (Form) instance;
            }
            form.ShowDialog();
            form.Close();
        }

        private void LoadLocaleStrings()
        {
            // Captions arrive as key/value pairs, and any key not matched below leaves the English
            // caption set in InitializeComponent.
            this.localeStrings = this.webServiceGeneric.GetLocaleString("GOOD_LIST", this.languageId);
            // The if blocks have no else, so every block is tested for each property; if the same
            // key comes back twice, the later value is the one that stays.
            foreach (Property property in this.localeStrings)
            {
                // Keys are compared with exact, case-sensitive string equality after ToString, so
                // a key differing only in case is ignored.
                if (property.key.ToString() == "GOOD_LIST")
                {
                    base.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_SALES")
                {
                    this.buttonSales.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_ORDERING")
                {
                    this.buttonOrdering.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_CHANGE")
                {
                    this.buttonChange.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_REPRINT")
                {
                    this.buttonReprint.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_STATISTICS")
                {
                    this.buttonStatistics.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_TRADENO")
                {
                    // The sales, stock and operation headers are set on the layout groups, not on
                    // the GroupBox panels, because the panels have no border and the layout group
                    // captions are the visible section titles.
                    this.layoutGroupSales.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_STOCK")
                {
                    this.layoutGroupStock.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_CUSTOMERSTOCK")
                {
                    this.buttonCustomerStock.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_SHOPCUSTOM")
                {
                    this.buttonShopCustom.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_WARESHOUSESTOCK")
                {
                    this.buttonWarehouseStock.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_ANTICOUNT")
                {
                    this.buttonAntiCount.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_CHARGEBLADE")
                {
                    this.buttonChargeBlade.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_ACHIEVEMENT")
                {
                    this.buttonAchievement.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_OPERATION")
                {
                    this.layoutGroupOperation.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_VIPINQUIRY")
                {
                    this.buttonVipInquiry.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_VIPCONSUME")
                {
                    this.buttonVipConsume.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_INOUTSTOCK")
                {
                    this.buttonInOutStock.Text = property.value.ToString();
                }
                if (property.key.ToString() == "BUTTON_STOCKCHANGE")
                {
                    this.buttonStockChange.Text = property.value.ToString();
                }
            }
        }

        private void buttonCustomerStock_Click(object sender, EventArgs e)
        {
            Form form = null;
            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            object instance = pluginManager.GetInstanceByReplaceModule(typeof(PostCustomerStock), new Type[] { typeof(GlobalDorvitec) }, new object[] { this.globalDorvitec });
            if (instance == null)
            {
                form = new PostCustomerStock(this.globalDorvitec);
            }
            else
            {
                form = (Form) instance;
            }
            // ShowInTaskbar gives this modeless window its own taskbar entry, so it can be found
            // after this dialog is covered.
            form.ShowInTaskbar = true;
            form.Show();
        }

        private void buttonShopCustom_Click(object sender, EventArgs e)
        {
            Form form = null;
            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            object instance = pluginManager.GetInstanceByReplaceModule(typeof(PosshopCustom), new Type[] { typeof(GlobalDorvitec) }, new object[] { this.globalDorvitec });
            if (instance == null)
            {
                form = new PosshopCustom(this.globalDorvitec);
            }
            else
            {
                form = (Form) instance;
            }
            form.ShowInTaskbar = true;
            form.Show();
        }

        private void buttonWarehouseStock_Click(object sender, EventArgs e)
        {
            // Opened modeless, and the warehouse form receives the copied userId and languageId
            // plus globalDorvitec.
            new PosWarehouseStock(this.userId, this.languageId, this.globalDorvitec).Show();
        }

        private void buttonAntiCount_Click(object sender, EventArgs e)
        {
            // PosCompanyStock takes the copied ids only, not globalDorvitec; buttonAntiCount is
            // hidden in PosGoodsSelect_Load.
            PosCompanyStock companyStock = new PosCompanyStock(this.userId, this.shopId, this.languageId);
            companyStock.ShowDialog();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Sets Enabled on each button from module right ids. The ids are fixed per button rather
        /// than taken from the form the button opens: for example, buttonReprint is gated by
        /// "FormOffLineonsumedetail", buttonChargeBlade by "PosCashReceiveInquire" and
        /// buttonNearStock by "PosCompanyStock".
        /// </summary>
        private void SetButtonRights()
        {
            // buttonSales is the only button gated by the same right in both online and offline
            // mode.
            this.buttonSales.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("PosCheckSelect");
            if (!GenericObject.IsOffline)
            {
                this.buttonOrdering.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("FormGoodsDetail");
                this.buttonChange.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("Form_PosFormChange");
                this.buttonCustomerStock.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("PosCustomerStock");
                this.buttonShopCustom.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("PosshopCustom");
                this.buttonWarehouseStock.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("PosWarehouseStock");
                // Each SetCompatibleIDList call comes before the IsHaveModuleRight checks that use
                // the same id, so keep that order when moving lines.
                AccessRightManager.SetCompatibleIDList("PosCompanyStock");
                this.buttonNearStock.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("PosCompanyStock");
                this.buttonReprint.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("FormOffLineonsumedetail");
                this.buttonAchievement.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("PosSalemanAchievement");
                this.buttonStatistics.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("Form_DailyReportQueryByPosId");
                this.buttonChargeBlade.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("PosCashReceiveInquire");
                AccessRightManager.SetCompatibleIDList("PosStatistics");
                AccessRightManager.SetCompatibleIDList("PosVipRegister");
                AccessRightManager.SetCompatibleIDList("FormInShopCount");
                AccessRightManager.SetCompatibleIDList("PosVipAlternative");
                // The operation-group buttons are gated by ids that differ from their handlers'
                // forms; for example, buttonInOutStock needs "FormInShopCount" and
                // buttonStockChange needs "PosVipAlternative".
                this.buttonVipInquiry.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("PosStatistics");
                this.buttonVipConsume.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("PosVipRegister");
                this.buttonInOutStock.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("FormInShopCount");
                this.buttonStockChange.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("PosVipAlternative");
            }
            else
            {
                // In offline mode buttonStatistics and the operation-group buttons are left in
                // their designer state, and buttonStatistics_Click has its own offline branch.
                this.buttonOrdering.Enabled = false;
                this.buttonChange.Enabled = false;
                this.buttonCustomerStock.Enabled = this.globalDorvitec.RightListObject.IsHaveModuleRight("PosCustomerStock");
                this.buttonWarehouseStock.Enabled = false;
                this.buttonAntiCount.Enabled = false;
                this.buttonShopCustom.Enabled = false;
                this.buttonNearStock.Enabled = false;
                GenericBusiness business = new GenericBusiness();
                // Offline, customer stock also needs a local stock table for this shop: with
                // ShopID "S01" the table checked is "tb_Stock_S01". If it is missing, the button
                // is disabled even when the right is held.
                if (!business.ExistsTable("tb_Stock_" + this.globalDorvitec.ShopID))
                {
                    this.buttonCustomerStock.Enabled = false;
                }
                this.buttonReprint.Enabled = false;
                this.buttonChargeBlade.Enabled = false;
                this.buttonAchievement.Enabled = false;
            }
        }

        /// <summary>
        /// Rights are applied first, then visibility. buttonStockChange ends up usable only when
        /// both "PosVipAlternative", which sets Enabled, and "PosCashStockChange", which sets
        /// Visible, are held.
        /// </summary>
        private void PosGoodsSelect_Load(object sender, EventArgs e)
        {
            this.SetButtonRights();
            // buttonAntiCount is hidden whatever SetButtonRights set on it.
            this.buttonAntiCount.Visible = false;
            if (this.globalDorvitec.RightListObject.IsHaveModuleRight("PosCashStockChange"))
            {
                this.buttonStockChange.Visible = true;
            }
            else
            {
                this.buttonStockChange.Visible = false;
            }
        }

        private void buttonAchievement_Click(object sender, EventArgs e)
        {
            PosSalemanAchievement achievement = new PosSalemanAchievement(this.globalDorvitec);
            achievement.ShowDialog();
        }

        private void buttonVipInquiry_Click(object sender, EventArgs e)
        {
            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            // A plugin implementing ICustomerVipInfo replaces the built-in FormCustomerVipInfo
            // completely.
            ICustomerVipInfo customerVipInfo = (ICustomerVipInfo) pluginManager.GetPluginFunction(typeof(ICustomerVipInfo).Name);
            if (customerVipInfo != null)
            {
                // The user id is read from globalDorvitec rather than from the userId copy, while
                // the shop id comes from the copy.
                customerVipInfo.ShouCustomerVipInfoForm(this.globalDorvitec.UserID, this.shopId);
            }
            else
            {
                FormCustomerVipInfo form = new FormCustomerVipInfo(this.globalDorvitec.UserID, this.shopId);
                form.IsOpenBE = true;
                form.ShowDialog();
            }
        }

        private void buttonVipConsume_Click(object sender, EventArgs e)
        {
            // The member consume form gets the same user and shop ids as the member info form, and
            // is modal.
            FormVipOneConsumerCategory form = new FormVipOneConsumerCategory(this.globalDorvitec.UserID, this.shopId);
            form.ShowDialog();
        }

        private void buttonInOutStock_Click(object sender, EventArgs e)
        {
            PosInShopCount form = new PosInShopCount(this.globalDorvitec);
            form.ShowDialog();
        }

        private void buttonStockChange_Click(object sender, EventArgs e)
        {
            // buttonStockChange opens PosVipAlternative modally.
            PosVipAlternative form = new PosVipAlternative(this.globalDorvitec);
            form.ShowDialog();
        }

        private void buttonNearStock_Click(object sender, EventArgs e)
        {
            Form form = null;
            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            // Same replacement-module pattern as the customer and shop stock buttons, with a
            // modeless window that gets its own taskbar entry.
            object instance = pluginManager.GetInstanceByReplaceModule(typeof(PosNearStock), new Type[] { typeof(GlobalDorvitec) }, new object[] { this.globalDorvitec });
            if (instance == null)
            {
                form = new PosNearStock(this.globalDorvitec);
            }
            else
            {
                form = (Form) instance;
            }
            form.ShowInTaskbar = true;
            form.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // components is set to null in both constructors and InitializeComponent never assigns
            // it, so in practice only base.Dispose does any work here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three borderless GroupBox panels, each hosted by one LayoutControlItem inside a
        /// collapsible LayoutControlGroup, stacked in layoutRoot. The group tops follow from the
        /// heights: sales at 0 with height 221, stock at 221 with height 176, operation at 397 with
        /// height 154, then the empty space at 551 with height 12. Several controls use locale keys
        /// as their Name, and BeginInit/SuspendLayout are paired with EndInit/ResumeLayout at the
        /// end so that layout runs once. buttonClose is invisible but still carries DialogResult
        /// Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupSales = new GroupBoxDorvitec();
            this.buttonAchievement = new ButtonDorvitec();
            this.buttonChargeBlade = new ButtonDorvitec();
            this.buttonStatistics = new ButtonDorvitec();
            this.buttonReprint = new ButtonDorvitec();
            this.buttonChange = new ButtonDorvitec();
            this.buttonOrdering = new ButtonDorvitec();
            this.buttonSales = new ButtonDorvitec();
            this.pictureSales = new PictureEditDorvitec();
            this.buttonStockChange = new ButtonDorvitec();
            this.groupStock = new GroupBoxDorvitec();
            this.buttonAntiCount = new ButtonDorvitec();
            this.buttonWarehouseStock = new ButtonDorvitec();
            this.buttonNearStock = new ButtonDorvitec();
            this.buttonShopCustom = new ButtonDorvitec();
            this.pictureStock = new PictureEditDorvitec();
            this.buttonCustomerStock = new ButtonDorvitec();
            this.buttonClose = new ButtonDorvitec();
            this.groupOperation = new GroupBoxDorvitec();
            this.buttonInOutStock = new ButtonDorvitec();
            this.buttonVipConsume = new ButtonDorvitec();
            this.buttonVipInquiry = new ButtonDorvitec();
            this.layoutControl = new LayoutControl();
            this.layoutRoot = new LayoutControlGroup();
            this.layoutGroupSales = new LayoutControlGroup();
            this.layoutItemSales = new LayoutControlItem();
            this.layoutGroupOperation = new LayoutControlGroup();
            this.layoutItemOperation = new LayoutControlItem();
            this.emptySpaceItem = new EmptySpaceItem();
            this.layoutGroupStock = new LayoutControlGroup();
            this.layoutItemStock = new LayoutControlItem();
            ((ISupportInitialize) this.groupSales).BeginInit();
            this.groupSales.SuspendLayout();
            ((ISupportInitialize) this.pictureSales.Properties).BeginInit();
            ((ISupportInitialize) this.groupStock).BeginInit();
            this.groupStock.SuspendLayout();
            ((ISupportInitialize) this.pictureStock.Properties).BeginInit();
            ((ISupportInitialize) this.groupOperation).BeginInit();
            this.groupOperation.SuspendLayout();
            ((ISupportInitialize) this.layoutControl).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize) this.layoutRoot).BeginInit();
            ((ISupportInitialize) this.layoutGroupSales).BeginInit();
            ((ISupportInitialize) this.layoutItemSales).BeginInit();
            ((ISupportInitialize) this.layoutGroupOperation).BeginInit();
            ((ISupportInitialize) this.layoutItemOperation).BeginInit();
            ((ISupportInitialize) this.emptySpaceItem).BeginInit();
            ((ISupportInitialize) this.layoutGroupStock).BeginInit();
            ((ISupportInitialize) this.layoutItemStock).BeginInit();
            base.SuspendLayout();

            this.groupSales.BorderStyle = BorderStyles.NoBorder;
            this.groupSales.Controls.Add(this.buttonAchievement);
            this.groupSales.Controls.Add(this.buttonChargeBlade);
            this.groupSales.Controls.Add(this.buttonStatistics);
            this.groupSales.Controls.Add(this.buttonReprint);
            this.groupSales.Controls.Add(this.buttonChange);
            this.groupSales.Controls.Add(this.buttonOrdering);
            this.groupSales.Controls.Add(this.buttonSales);
            this.groupSales.Controls.Add(this.pictureSales);
            this.groupSales.Location = new Point(24, 44);
            this.groupSales.Name = "BUTTON_TRADENO";
            this.groupSales.Size = new Size(707, 173);
            this.groupSales.TabIndex = 1;

            this.buttonAchievement.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonAchievement.Appearance.Options.UseForeColor = true;
            this.buttonAchievement.ButtonName = "";
            this.buttonAchievement.Image = Properties.Resources._013;
            this.buttonAchievement.Location = new Point(434, 90);
            this.buttonAchievement.Name = "BUTTON_ACHIEVEMENT";
            this.buttonAchievement.Size = new Size(236, 35);
            this.buttonAchievement.TabIndex = 10;
            this.buttonAchievement.Text = "Salesman Achievement";
            this.buttonAchievement.Click += new EventHandler(this.buttonAchievement_Click);

            this.buttonChargeBlade.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonChargeBlade.Appearance.Options.UseForeColor = true;
            this.buttonChargeBlade.ButtonName = "";
            this.buttonChargeBlade.Image = Properties.Resources._013;
            this.buttonChargeBlade.Location = new Point(434, 49);
            this.buttonChargeBlade.Name = "BUTTON_CHARGEBLADE";
            this.buttonChargeBlade.Size = new Size(236, 35);
            this.buttonChargeBlade.TabIndex = 10;
            this.buttonChargeBlade.Text = "Card Consume Inquiry";
            this.buttonChargeBlade.Click += new EventHandler(this.buttonChargeBlade_Click);

            this.buttonStatistics.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonStatistics.Appearance.Options.UseForeColor = true;
            this.buttonStatistics.ButtonName = "";
            this.buttonStatistics.Image = Properties.Resources._013;
            this.buttonStatistics.Location = new Point(434, 7);
            this.buttonStatistics.Name = "BUTTON_STATISTICS";
            this.buttonStatistics.Size = new Size(236, 35);
            this.buttonStatistics.TabIndex = 9;
            this.buttonStatistics.Text = "Member Inquiry";
            this.buttonStatistics.Click += new EventHandler(this.buttonStatistics_Click);

            this.buttonReprint.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonReprint.Appearance.Options.UseForeColor = true;
            this.buttonReprint.ButtonName = "";
            this.buttonReprint.Image = Properties.Resources._013;
            this.buttonReprint.Location = new Point(156, 133);
            this.buttonReprint.Name = "BUTTON_REPRINT";
            this.buttonReprint.Size = new Size(236, 35);
            this.buttonReprint.TabIndex = 8;
            this.buttonReprint.Text = "Cash Receive Inquiry";
            this.buttonReprint.Click += new EventHandler(this.buttonReprint_Click);

            this.buttonChange.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonChange.Appearance.Options.UseForeColor = true;
            this.buttonChange.ButtonName = "";
            this.buttonChange.Image = Properties.Resources._011;
            this.buttonChange.Location = new Point(156, 91);
            this.buttonChange.Name = "BUTTON_CHANGE";
            this.buttonChange.Size = new Size(236, 35);
            this.buttonChange.TabIndex = 7;
            this.buttonChange.Text = "Goal Leads";
            this.buttonChange.Click += new EventHandler(this.buttonChange_Click);

            this.buttonOrdering.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonOrdering.Appearance.Options.UseForeColor = true;
            this.buttonOrdering.ButtonName = "";
            this.buttonOrdering.Image = Properties.Resources._011;
            this.buttonOrdering.Location = new Point(156, 49);
            this.buttonOrdering.Name = "BUTTON_ORDERING";
            this.buttonOrdering.Size = new Size(236, 35);
            this.buttonOrdering.TabIndex = 6;
            this.buttonOrdering.Text = "Goods Detail";
            this.buttonOrdering.Click += new EventHandler(this.buttonOrdering_Click);

            this.buttonSales.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonSales.Appearance.Options.UseForeColor = true;
            this.buttonSales.ButtonName = "";
            this.buttonSales.Image = Properties.Resources._013;
            this.buttonSales.Location = new Point(156, 7);
            this.buttonSales.Name = "BUTTON_SALES";
            this.buttonSales.Size = new Size(236, 35);
            this.buttonSales.TabIndex = 5;
            this.buttonSales.Text = "Sales Check";
            this.buttonSales.Click += new EventHandler(this.buttonSales_Click);

            this.pictureSales.EditValue = Properties.Resources.chax;
            this.pictureSales.Location = new Point(6, 4);
            this.pictureSales.Name = "pictureSales";
            this.pictureSales.Properties.ShowMenu = false;
            this.pictureSales.Size = new Size(138, 169);
            this.pictureSales.TabIndex = 4;

            this.buttonStockChange.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonStockChange.Appearance.Options.UseForeColor = true;
            this.buttonStockChange.ButtonName = "";
            this.buttonStockChange.Image = Properties.Resources._013;
            this.buttonStockChange.Location = new Point(434, 52);
            this.buttonStockChange.Name = "BUTTON_STOCKCHANGE";
            this.buttonStockChange.Size = new Size(238, 34);
            this.buttonStockChange.TabIndex = 11;
            this.buttonStockChange.Text = "Member Alternative";
            this.buttonStockChange.Click += new EventHandler(this.buttonStockChange_Click);

            this.groupStock.BorderStyle = BorderStyles.NoBorder;
            this.groupStock.Controls.Add(this.buttonAntiCount);
            this.groupStock.Controls.Add(this.buttonWarehouseStock);
            this.groupStock.Controls.Add(this.buttonNearStock);
            this.groupStock.Controls.Add(this.buttonShopCustom);
            this.groupStock.Controls.Add(this.pictureStock);
            this.groupStock.Controls.Add(this.buttonCustomerStock);
            this.groupStock.Location = new Point(24, 265);
            this.groupStock.Name = "BUTTON_STOCK";
            this.groupStock.Size = new Size(707, 128);
            this.groupStock.TabIndex = 4;

            this.buttonAntiCount.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonAntiCount.Appearance.Options.UseForeColor = true;
            this.buttonAntiCount.ButtonName = "";
            this.buttonAntiCount.Image = Properties.Resources._10;
            this.buttonAntiCount.Location = new Point(428, 50);
            this.buttonAntiCount.Name = "buttonAntiCount";
            this.buttonAntiCount.Size = new Size(238, 34);
            this.buttonAntiCount.TabIndex = 3;
            this.buttonAntiCount.Text = "Company Stock";
            this.buttonAntiCount.Click += new EventHandler(this.buttonAntiCount_Click);

            this.buttonWarehouseStock.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonWarehouseStock.Appearance.Options.UseForeColor = true;
            this.buttonWarehouseStock.ButtonName = "";
            this.buttonWarehouseStock.Image = Properties.Resources._10;
            this.buttonWarehouseStock.Location = new Point(428, 8);
            this.buttonWarehouseStock.Name = "buttonWarehouseStock";
            this.buttonWarehouseStock.Size = new Size(238, 34);
            this.buttonWarehouseStock.TabIndex = 2;
            this.buttonWarehouseStock.Text = "Warehouse Stock";
            this.buttonWarehouseStock.Click += new EventHandler(this.buttonWarehouseStock_Click);

            this.buttonNearStock.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonNearStock.Appearance.Options.UseForeColor = true;
            this.buttonNearStock.ButtonName = "";
            this.buttonNearStock.Image = Properties.Resources._10;
            this.buttonNearStock.Location = new Point(153, 90);
            this.buttonNearStock.Name = "buttonNearStock";
            this.buttonNearStock.Size = new Size(238, 34);
            this.buttonNearStock.TabIndex = 1;
            this.buttonNearStock.Text = "Nearby Shop Stock";
            this.buttonNearStock.Click += new EventHandler(this.buttonNearStock_Click);

            this.buttonShopCustom.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonShopCustom.Appearance.Options.UseForeColor = true;
            this.buttonShopCustom.ButtonName = "";
            this.buttonShopCustom.Image = Properties.Resources._10;
            this.buttonShopCustom.Location = new Point(155, 50);
            this.buttonShopCustom.Name = "buttonShopCustom";
            this.buttonShopCustom.Size = new Size(238, 34);
            this.buttonShopCustom.TabIndex = 1;
            this.buttonShopCustom.Text = "Shop Stock";
            this.buttonShopCustom.Click += new EventHandler(this.buttonShopCustom_Click);

            this.pictureStock.EditValue = Properties.Resources.kucunchax;
            this.pictureStock.Location = new Point(15, 2);
            this.pictureStock.Name = "pictureStock";
            this.pictureStock.Properties.ShowMenu = false;
            this.pictureStock.Size = new Size(113, 112);
            this.pictureStock.TabIndex = 0;

            this.buttonCustomerStock.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonCustomerStock.Appearance.Options.UseForeColor = true;
            this.buttonCustomerStock.ButtonName = "";
            this.buttonCustomerStock.Image = Properties.Resources._10;
            this.buttonCustomerStock.Location = new Point(154, 8);
            this.buttonCustomerStock.Name = "buttonCustomerStock";
            this.buttonCustomerStock.Size = new Size(238, 34);
            this.buttonCustomerStock.TabIndex = 0;
            this.buttonCustomerStock.Text = "Customer Stock";
            this.buttonCustomerStock.Click += new EventHandler(this.buttonCustomerStock_Click);

            this.buttonClose.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonClose.Appearance.Options.UseForeColor = true;
            this.buttonClose.ButtonName = "";
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(104, 565);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(87, 27);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "buttonClose";
            this.buttonClose.Visible = false;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);

            this.groupOperation.BorderStyle = BorderStyles.NoBorder;
            this.groupOperation.Controls.Add(this.buttonStockChange);
            this.groupOperation.Controls.Add(this.buttonInOutStock);
            this.groupOperation.Controls.Add(this.buttonVipConsume);
            this.groupOperation.Controls.Add(this.buttonVipInquiry);
            this.groupOperation.Location = new Point(24, 441);
            this.groupOperation.Name = "BUTTON_OPERATION";
            this.groupOperation.Size = new Size(707, 106);
            this.groupOperation.TabIndex = 5;

            this.buttonInOutStock.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonInOutStock.Appearance.Options.UseForeColor = true;
            this.buttonInOutStock.ButtonName = "";
            this.buttonInOutStock.Image = Properties.Resources._013;
            this.buttonInOutStock.Location = new Point(434, 10);
            this.buttonInOutStock.Name = "BUTTON_INOUTSTOCK";
            this.buttonInOutStock.Size = new Size(238, 34);
            this.buttonInOutStock.TabIndex = 13;
            this.buttonInOutStock.Text = "In-Shop Count";
            this.buttonInOutStock.Click += new EventHandler(this.buttonInOutStock_Click);

            this.buttonVipConsume.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonVipConsume.Appearance.Options.UseForeColor = true;
            this.buttonVipConsume.ButtonName = "";
            this.buttonVipConsume.Image = Properties.Resources._013;
            this.buttonVipConsume.Location = new Point(153, 52);
            this.buttonVipConsume.Name = "BUTTON_VIPCONSUME";
            this.buttonVipConsume.Size = new Size(238, 34);
            this.buttonVipConsume.TabIndex = 12;
            this.buttonVipConsume.Text = "Member Consume Category";
            this.buttonVipConsume.Click += new EventHandler(this.buttonVipConsume_Click);

            this.buttonVipInquiry.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.buttonVipInquiry.Appearance.Options.UseForeColor = true;
            this.buttonVipInquiry.ButtonName = "";
            this.buttonVipInquiry.Image = Properties.Resources._013;
            this.buttonVipInquiry.Location = new Point(153, 10);
            this.buttonVipInquiry.Name = "BUTTON_VIPINQUIRY";
            this.buttonVipInquiry.Size = new Size(238, 34);
            this.buttonVipInquiry.TabIndex = 11;
            this.buttonVipInquiry.Text = "Customer Member Info";
            this.buttonVipInquiry.Click += new EventHandler(this.buttonVipInquiry_Click);

            this.layoutControl.Controls.Add(this.groupSales);
            this.layoutControl.Controls.Add(this.groupOperation);
            this.layoutControl.Controls.Add(this.groupStock);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new Size(755, 583);
            this.layoutControl.TabIndex = 6;
            this.layoutControl.Text = "layoutControl";

            this.layoutRoot.CustomizationFormText = "layoutRoot";
            this.layoutRoot.Items.AddRange(new BaseLayoutItem[] { this.layoutGroupSales, this.layoutGroupOperation, this.emptySpaceItem, this.layoutGroupStock });
            this.layoutRoot.Location = new Point(0, 0);
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new Size(755, 583);
            this.layoutRoot.Text = "layoutRoot";
            this.layoutRoot.TextVisible = false;

            this.layoutGroupSales.CustomizationFormText = "Sales";
            this.layoutGroupSales.ExpandButtonVisible = true;
            this.layoutGroupSales.Items.AddRange(new BaseLayoutItem[] { this.layoutItemSales });
            this.layoutGroupSales.Location = new Point(0, 0);
            this.layoutGroupSales.Name = "layoutGroupSales";
            this.layoutGroupSales.Size = new Size(735, 221);
            this.layoutGroupSales.Text = "Sales";

            this.layoutItemSales.Control = this.groupSales;
            this.layoutItemSales.CustomizationFormText = "layoutItemSales";
            this.layoutItemSales.Location = new Point(0, 0);
            this.layoutItemSales.Name = "layoutItemSales";
            this.layoutItemSales.Size = new Size(711, 177);
            this.layoutItemSales.Text = "layoutItemSales";
            this.layoutItemSales.TextSize = new Size(0, 0);
            this.layoutItemSales.TextVisible = false;

            this.layoutGroupOperation.CustomizationFormText = "Operation";
            this.layoutGroupOperation.ExpandButtonVisible = true;
            this.layoutGroupOperation.Items.AddRange(new BaseLayoutItem[] { this.layoutItemOperation });
            this.layoutGroupOperation.Location = new Point(0, 397);
            this.layoutGroupOperation.Name = "layoutGroupOperation";
            this.layoutGroupOperation.Size = new Size(735, 154);
            this.layoutGroupOperation.Text = "Operation";

            this.layoutItemOperation.Control = this.groupOperation;
            this.layoutItemOperation.CustomizationFormText = "layoutItemOperation";
            this.layoutItemOperation.Location = new Point(0, 0);
            this.layoutItemOperation.Name = "layoutItemOperation";
            this.layoutItemOperation.Size = new Size(711, 110);
            this.layoutItemOperation.Text = "layoutItemOperation";
            this.layoutItemOperation.TextSize = new Size(0, 0);
            this.layoutItemOperation.TextVisible = false;

            this.emptySpaceItem.AllowHotTrack = false;
            this.emptySpaceItem.CustomizationFormText = "emptySpaceItem";
            this.emptySpaceItem.Location = new Point(0, 551);
            this.emptySpaceItem.Name = "emptySpaceItem";
            this.emptySpaceItem.Size = new Size(735, 12);
            this.emptySpaceItem.Text = "emptySpaceItem";
            this.emptySpaceItem.TextSize = new Size(0, 0);

            this.layoutGroupStock.CustomizationFormText = "Stock";
            this.layoutGroupStock.ExpandButtonVisible = true;
            this.layoutGroupStock.Items.AddRange(new BaseLayoutItem[] { this.layoutItemStock });
            this.layoutGroupStock.Location = new Point(0, 221);
            this.layoutGroupStock.Name = "layoutGroupStock";
            this.layoutGroupStock.Size = new Size(735, 176);
            this.layoutGroupStock.Text = "Stock";

            this.layoutItemStock.Control = this.groupStock;
            this.layoutItemStock.CustomizationFormText = "layoutItemStock";
            this.layoutItemStock.Location = new Point(0, 0);
            this.layoutItemStock.Name = "layoutItemStock";
            this.layoutItemStock.Size = new Size(711, 132);
            this.layoutItemStock.Text = "layoutItemStock";
            this.layoutItemStock.TextSize = new Size(0, 0);
            this.layoutItemStock.TextVisible = false;

            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.ClientSize = new Size(755, 583);
            base.Controls.Add(this.layoutControl);
            base.Controls.Add(this.buttonClose);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "GOOD_LIST";
            this.Text = "Goods Select";
            base.Load += new EventHandler(this.PosGoodsSelect_Load);
            ((ISupportInitialize) this.groupSales).EndInit();
            this.groupSales.ResumeLayout(false);
            ((ISupportInitialize) this.pictureSales.Properties).EndInit();
            ((ISupportInitialize) this.groupStock).EndInit();
            this.groupStock.ResumeLayout(false);
            ((ISupportInitialize) this.pictureStock.Properties).EndInit();
            ((ISupportInitialize) this.groupOperation).EndInit();
            this.groupOperation.ResumeLayout(false);
            ((ISupportInitialize) this.layoutControl).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize) this.layoutRoot).EndInit();
            ((ISupportInitialize) this.layoutGroupSales).EndInit();
            ((ISupportInitialize) this.layoutItemSales).EndInit();
            ((ISupportInitialize) this.layoutGroupOperation).EndInit();
            ((ISupportInitialize) this.layoutItemOperation).EndInit();
            ((ISupportInitialize) this.emptySpaceItem).EndInit();
            ((ISupportInitialize) this.layoutGroupStock).EndInit();
            ((ISupportInitialize) this.layoutItemStock).EndInit();
            base.ResumeLayout(false);
        }
    }
}
