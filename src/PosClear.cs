/*
 * Modal dialog that closes with an OK result when Next is clicked, while its key handler swallows
 * every typed character. Constructor text can be swapped for a language.
 */
using System;
using System.Windows.Forms;
using Dorvitec.Common;
using Dorvitec.Windows;
namespace Dorvitec.PosOne
{
    public partial class PosClear : FormDialogDorvitec
    {
        /// <summary>
        /// Write-only, and the value is stored on MyAccessRight rather than on this form.
        /// </summary>
        public bool AllowDeleteOnRecord
        {
            set
            {
                MyAccessRight.AllowDeleteOnRecord = value;
            }
        }

        public PosClear()
        {
            InitializeComponent();
            this.KeyPreview = true;
        }
        public PosClear(string LanguageID)
            : this()
        {
            // Runs after the parameterless constructor, so controls exist before their text is
            // replaced.
            Program.ReplaceLanguage(this, LanguageID);
        }

        private void Next_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            base.DialogResult = DialogResult.OK;
        }

        private void Pnl_Clear_Shown(object sender, EventArgs e)
        {
        }

        private void Pnl_Clear_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only a default branch exists, so every character, such as 'a', is marked handled.
            switch (e.KeyChar)
            {
                default:
                    e.Handled = true;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void PosClear_Shown(object sender, EventArgs e)
        {
        }
    }
}
