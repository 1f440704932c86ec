/*
 * Declares a dialog form, derived from FormDialogRegent, whose only state is a DataSet that
 * callers set and read through a public property.
 */
using System.Data;
using System.Windows.Forms;
using Regent.Controls;
using Regent.Generic;
using Regent.General;
using Regent.Localisation;
using Regent.Popups;
using Regent.Popup;
using Regent.Windows;

namespace QuabeNia
{
    public class FindMarketPlaceOrder : Regent.Windows.FormDialogRegent
    {
        #region Variables

        /// <summary>
        /// Stays null until a caller assigns it, since nothing in this class sets it.
        /// </summary>
        public DataSet FilterTable { get; set; }

        #endregion

        #region Constructor
        public FindMarketPlaceOrder(global::Regent.Generic.GlobalRegent globalRegent)
        {
        }
        #endregion
    }
}
