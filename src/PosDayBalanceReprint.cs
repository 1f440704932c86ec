/*
 * Reprints a point-of-sale daily balance. The constructor passes the shared global settings to the
 * posDay control and runs its kbal step. If that step returns non-zero, the dialog is cancelled.
 * The OK button calls posDay.kpsf for the printer found from the POS info; on a non-zero result it
 * warns and leaves the dialog open. Both buttons set DialogResult and dispose the form.
 */
using System;
using System.Windows.Forms;
using Dorvitec.Generic;
using Dorvitec.Generic.WsDorvitecModule;
using QuabeNia.Data;
using Dorvitec.Print;
using Dorvitec.Windows;

namespace Dorvitec.PosOne
{
    public partial class PosDayBalanceReprint : FormDialogDorvitec
    {
        public PosDayBalanceReprint()
        {
            InitializeComponent();
        }

        public PosDayBalanceReprint(GlobalDorvitec globalDorvitec)
        {
            InitializeComponent();
            posDay.mgrOrder = globalDorvitec.QuabeNiaOrder;
            posDay.kerTech(globalDorvitec.TechUsers);
            posDay.kerCurrency = globalDorvitec.QuabeNiaOrder.CurrencyUsed;
            posDay.LanguageManager = globalDorvitec.LanguageManager;

            this.globalDorvitec = globalDorvitec;

            // kbal runs only after the order manager, tech users, currency and LanguageManager are
            // set on posDay. On a non-zero result the constructor still goes on to set button
            // texts and handlers.
            int result = posDay.kbal(globalDorvitec.PosInfo);
            if (result != 0)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }

            btOk.Text = $"{Cn("印日结单", "Print balance daily")} [F5]";
            btCancel.Text = $"{Cn("关闭", "Close")} [Esc]";

            btOk.Click += new EventHandler(btOk_Click);
            btCancel.Click += new EventHandler(btCancel_Click);

            this.Load += new System.EventHandler(this.PosDayBalanceReprint_Load);
        }

        private void PosDayBalanceReprint_Load(object sender, EventArgs e)
        {
            AcceptButton = btOk;
            CancelButton = btCancel;

            gc_dow.ReadOnly = true;
            gc_date.ReadOnly = true;
        }

        void btOk_Click(object c, EventArgs e)
        {
            var device = PrintHelper.GetPrinterManufacturer(globalDorvitec.PosInfo);
            // Zero means the print succeeded; any other value keeps the dialog open after the
            // warning.
            int result = posDay.kpsf(globalDorvitec.QuabeNiaOrder, device);

            if (result != 0)
            {
                MessageBox.Show(Cn("打印错误!", "Print error!"),
                    Cn("提示", "Note"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult = DialogResult.OK;
            // Disposing ends the dialog; the Dispose override below also closes mgrTax.
            Dispose();
        }

        void btCancel_Click(object c, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // mgrTax is nulled after closing, so a second Dispose call skips it.
                if (mgrTax != null)
                {
                    mgrTax.CloseConn();
                    mgrTax = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
