/*
 * Asks for a discount ticket number and looks it up through DiscountTicket.GetInfo, passing the
 * shop, VIP, shop date and the cart goods. The caller reads the first result row back through
 * read-only properties. Before showing the dialog, the caller sets GoodsTable and may set Vip and
 * DiscountTicketNo; a preset number appears read-only. The UseDiscountTicketNo option decides
 * whether the typed text is sent as a ticket number or as a manual ID, and it also changes the
 * field label. An on-screen keyboard can be opened on the control that was last active, and it is
 * closed when the form closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Regent.Windows;
using System.Data;
using Regent.Generic;
using Torvoza.Eip.Interfaces;
using Torvoza.Common;
using Torvoza.Fgs.Agent;
using Dorvitec.PosOne.Properties;
using GenericCommon = Regent.Common.GenericCommon;

namespace Dorvitec.PosOne
{
    public partial class PosDiscountTicket : FormDialogRegent, IDiscountTicket
    {
        #region ========Variables========
        /// <summary>
        /// Web service client used here only to read the UseDiscountTicketNo option, once on load
        /// and once per OK click.
        /// </summary>
        private WebServiceRegentGeneric wsgClient;
        /// <summary>
        /// Balance from the first lookup row; it keeps its previous value when the lookup returns
        /// no rows.
        /// </summary>
        private decimal discount;
        private int discountByUnitPrice;
        /// <summary>
        /// Either preset by the caller, which makes the box read-only on load, or overwritten with
        /// the number the lookup returns.
        /// </summary>
        private string discountTicketNo;
        private GlobalRegent gr;
        private DataTable DtGoodsTable;
        /// <summary>
        /// Set only when UseDiscountTicketNo is "1", to the trimmed text that was sent as the
        /// manual ID.
        /// </summary>
        private string discountTicketManualID;
        private int priceType;
        private string vip;
        private DataSet dsDiscountTicketInfo;
        /// <summary>
        /// Created on the first click of the keyboard link, and created again if the user has
        /// closed it.
        /// </summary>
        private ScreenKeyboard.ScreenKeyboard screenKeyboard;
        /// <summary>
        /// Control that was active when the pointer last moved over the keyboard link, so the
        /// keyboard targets it rather than the link.
        /// </summary>
        private Control focusedControl;
        #endregion


        #region ========Properties========

        /// <summary>
        /// 使用中的代币券（调用者给出，可整个替换）。
        /// </summary>
        public DataSet DsTokencoil
        {
            get
            {
                return dsTokencoil;
            }
            set
            {
                dsTokencoil = value;
            }
        }


        /// <summary>
        /// Full lookup result from the last successful OK; null until then.
        /// </summary>
        public DataSet DsDiscountTIcketInfo
        {
            get { return dsDiscountTicketInfo; }
        }

        /// <summary>
        /// Sent with the lookup, then replaced by the Vip column of the first result row.
        /// </summary>
        public string Vip                          
        {
            get
            {
                return vip;
            }
            set
            {
                vip = value;
            }
        }


        public int PriceType
        {
            get
            {
                return priceType;
            }
        }
        #endregion


        #region ========Construction and distructor========
        /// <summary>
        /// Leaves gr unset, while btnOk_Click reads gr.ShopID and gr.ShopDate, so a lookup needs
        /// the constructor that takes gr.
        /// </summary>
        public PosDiscountTicket()
        {
            wsgClient = new WebServiceRegentGeneric();
            priceType = 0;
            vip = "";
            dsDiscountTicketInfo = null;
            screenKeyboard = null;
            focusedControl = null;
            this.components = null;
            InitializeComponent();
        }

        public string DiscountTicketNo
        {
            get { return discountTicketNo; }
            set { discountTicketNo = value; }
        }

        public string DiscountTicketManualID
        {
            get { return discountTicketManualID; }
        }

        public decimal Discount
        {
            get { return discount; }
        }

        public int DiscountByUnitPrice
        {
            get { return discountByUnitPrice; }
        }

        /// <summary>
        /// Write-only; it must be set before OK, because it is converted into the DataSet sent to
        /// the lookup.
        /// </summary>
        public DataTable GoodsTable
        {
            set { DtGoodsTable = value; }
        }

        /// <summary>
        /// Takes the language from gr here; Load sets it again from the global object.
        /// </summary>
        public PosDiscountTicket(GlobalRegent gr)
        {
            wsgClient = new WebServiceRegentGeneric();
            priceType = 0;
            vip = "";
            dsDiscountTicketInfo = null;
            screenKeyboard = null;
            focusedControl = null;
            this.components = null;
            InitializeComponent();
            this.gr = gr;
            this.Language = gr.LanguageID;
        }

        #endregion
        

        #region ========Events========
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty: a message is shown and focus returns to the
            // box without any lookup.
            if (tbTicketNO.Text.Trim() == "")
            {
                MessageBox.Show(GetCaption("posmsg020"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tbTicketNO.Focus();
            }
            else
            {
                DataSet ds = null;
                string emsg = "";
                DataSet dsGoods = GenericCommon.GetDataTableDataSet(DtGoodsTable);
                try
                {
                    // With option "1" the text goes in the second argument as a manual ID instead
                    // of the first, so "A12" becomes GetInfo("", "A12", ...).
                    if (wsgClient.GetOptions("UseDiscountTicketNo") != "1")
                    {
                        ds = Torvoza.Fgs.Agent.DiscountTicket.GetInfo(tbTicketNO.Text.Trim(), "", this.gr.ShopID, vip, Convert.ToDateTime(this.gr.ShopDate), dsGoods);                    
                    }
                    else
                    {
                        ds = Torvoza.Fgs.Agent.DiscountTicket.GetInfo("", tbTicketNO.Text.Trim(), this.gr.ShopID, vip, Convert.ToDateTime(this.gr.ShopDate), dsGoods);
                        discountTicketManualID = tbTicketNO.Text.Trim();
                    }
                }
                catch (Exception emex)
                {
                    //处理异常信息
                    emsg = Torvoza.Eip.BusinessCommon.GetExceptionMessage(emex.Message);                    
                    // Any lookup exception is shown and the method returns before the result
                    // fields change, leaving the dialog open for another try.
                    Torvoza.Eip.BusinessCommon.ShowMessage(emsg, "");
                    return;
                }


                dsDiscountTicketInfo = ds;
                DataTable dt = ds.Tables["DiscountTicketInfo"];
                // Only the first row is read; when there are no rows, only discountByUnitPrice is
                // reset and the other fields keep their earlier values.
                if (dt.Rows.Count > 0)
                {
                    discount = GenericObject.ConvertToDecimal(dt.Rows[0]["DiscountTicketBalance"]);
                    discountByUnitPrice = GenericObject.ConvertToInt(dt.Rows[0]["CheckOnlyPrice"]);          
                    discountTicketNo = GenericObject.ConvertToString(dt.Rows[0]["DiscountTicketNo"]);
                    priceType = GenericObject.ConvertToInt(dt.Rows[0]["UnitPriceType"]);
                    vip = GenericObject.ConvertToString(dt.Rows[0]["Vip"]);
                    priceOrder = GenericObject.ConvertToInt(dt.Rows[0]["PriceOrder"]);
                    goodsQuantity = GenericObject.ConvertToInt(dt.Rows[0]["GoodsQuantity"]);
                }
                else
                {
                    discountByUnitPrice = 0;
                }
                // A preset ticket, with a read-only box, closes without this code setting OK; only
                // typed-in entries set DialogResult to OK.
                if (tbTicketNO.Properties.ReadOnly == false)
                {
                    this.DialogResult = DialogResult.OK;
                }
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void PosDiscountTicket_Load(object sender, EventArgs e)
        {
            this.Language = GlobalRegent.GlobalRegentObject.LanguageID;
            LoadCaptionsProperty("posdiscountticket");
            LoadCaptions();
            // Runs after LoadCaptions so that the manual-ID wording replaces the default label.
            if (wsgClient.GetOptions("UseDiscountTicketNo") == "1")
            {
                lblTicketNO.Text = GetCaption("posmsg061");
            }
            if (!string.IsNullOrEmpty(discountTicketNo))
            {
                tbTicketNO.Text = discountTicketNo;
                tbTicketNO.Properties.ReadOnly = true;
            }
            // Puts the caret in the box so that typing or the on-screen keyboard goes there.
            tbTicketNO.Select();
        }

        private void LoadCaptions()
        {
            this.Text = GetCaption("posdiscountticketnopinfo");
            lblTicketNO.Text = GetCaption("posdiscountticketno");
            btnOk.Text = Regent.Common.LanguageManager.GetLanguage("bs0002", "btnOk");
            btnCancel.Text = Regent.Common.LanguageManager.GetLanguage("bs0002", "btnCancel");
            linkVK.Text = Regent.Common.LanguageManager.GetLanguage("bs0002", "linkVK");
        }
        #endregion

        private void linkVK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A new keyboard gets the current focusedControl; a reused one is shown again without
            // a new target being passed.
            if ((screenKeyboard == null) || screenKeyboard.IsDisposed) screenKeyboard = new ScreenKeyboard.ScreenKeyboard(this, focusedControl);
            screenKeyboard.TopMost = true;
            screenKeyboard.Show();
        }

        private void linkVK_MouseMove(object sender, MouseEventArgs e)
        {
            focusedControl = this.ActiveControl;
        }

        /// <summary>
        /// Closes any open keyboard so it does not stay on screen after the dialog has gone.
        /// </summary>
        private void PosDiscountTicket_FormClosed(object sender, FormClosedEventArgs e)
        {
            if ((screenKeyboard != null) && !screenKeyboard.IsDisposed) screenKeyboard.Close();
            screenKeyboard = null;
        }


    }
}
