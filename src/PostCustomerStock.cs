/*
 * Declares a partial dialog form, derived from FormDialogDorvitec, whose constructors both build
 * their controls through InitializeComponent, one first handing a GlobalDorvitec object to the
 * base form; it also offers a helper that closes another form, and it frees its component
 * container on disposal.
 */
using DorvitecCommon;
using DorvitecCommon.Instance;
using DorvitecLibGeneric;
using DorvitecLibGenericBusiness;
using Torvoza.Common.Instance;
using Dorvitec.Controls;
using Dorvitec.Generic;
using Dorvitec.Report.Components.Standard;
using Dorvitec.Report.Designer;
using Dorvitec.Report.Designer.Util;
using Dorvitec.Report.Define;
using Dorvitec.Report.Generic;
using Dorvitec.Report.POS.Components;
using Dorvitec.Windows;
using DorvitecLib.Common.Generic;
using DorvitecLib.Common.Instance;
using DorvitecLib.Common.IO;
using DorvitecLib.Common.Windows;
using DorvitecLibGeneric;
using QuabeNia.Agent;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using NPOI.HSSF.UserModel;
using Torvoza.Eip.Interfaces;
using Torvoza.Fgs.Agent;
using System.Windows.Forms;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 岗点库存
    /// </summary>
    public partial class PostCustomerStock : FormDialogDorvitec
    {
        /// <summary>
        /// Holds a column's Chinese and English captions together with its position index.
        /// </summary>
        protected class ColName
        {
            public string ColNameCN { get; set; }
            public string ColNameEN { get; set; }
            public int ColIndex { get; set; }
        }

        public PostCustomerStock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The GlobalDorvitec object goes to the base constructor, which runs before
        /// InitializeComponent.
        /// </summary>
        public PostCustomerStock(GlobalDorvitec globalDorvitec)
            : base(globalDorvitec)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Acts only on a visible form, activating it and then closing it; a hidden form is left
        /// alone.
        /// </summary>
        public void CloseParentForm(Form frm)
        {
            if (frm.Visible)
            {
                frm.Activate();
                frm.Close();
            }
        }

        /// <summary>
        /// Frees the component container only on an explicit dispose and only when it exists, then
        /// lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
