/*
 * Shows a read-only grid bound to the first table of a supplied DataSet, with summed footers. The
 * constructor binds the table, sets captions on four fixed columns, then asks the web service for
 * a size count. For each numbered size column, it takes the caption from the second table through
 * GetSizeNameBySizeCode and adds a footer sum. The close button is also the form's CancelButton,
 * so it and Escape both end the dialog.
 */
namespace Dorvitec.PosOne
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Regent.Windows;

    public class FormAlertStockDetail : Regent.Windows.FormDialogRegent
    {
        /// <summary>
        /// Within this class it is used only once, in the constructor, to read the size count.
        /// </summary>
        private Generic.WebServiceRegentGeneric webService;
        private IContainer components;
        private ButtonRegent cmdClose;
        private DataGridViewRegent dg;
        private GridView dgDataList;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox _RepositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox _RepositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _RepositoryItemLookUpEdit1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormAlertStockDetail(DataSet dsSource)
        {
            this.webService = new Generic.WebServiceRegentGeneric();
            this.components = null;
            this.InitializeComponent();
            // The captions below address grid columns by name, so the bound table must contain
            // every column named here and each numbered size column up to the count.
            this.dg.DataSource = dsSource.Tables[0];
            this.dgDataList.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x124)].Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x18d0);
            this.dgDataList.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1abe)].Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1ad0);
            this.dgDataList.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1ad8)].Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1ae4);
            this.dgDataList.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1aec)].Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1afa);
            // The loop runs from 1 to this count inclusive. A count of 3 handles the prefix
            // followed by 1, 2 and 3, while a count of 0 or less touches no size columns.
            int maxSizeCount = this.webService.GetMaxSizeCount();
            string sizeField = "";
            for (int i = 1; i <= maxSizeCount; i++)
            {
                sizeField = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1b02) + i.ToString();
                // When the second table has no matching row, the caption falls back to the field
                // name itself.
                this.dgDataList.Columns[sizeField].Caption = this.GetSizeNameBySizeCode(dsSource, sizeField);
                this.dgDataList.Columns[sizeField].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            }
            this.dgDataList.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1aec)].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // Runs after all captions are set, so the column widths fit the final header text.
            this.dgDataList.BestFitColumns();
        }

        /// <summary>
        /// Filters the second table with an expression built around the field name and reads one
        /// column from the first matching row as a string. With no match it returns the field name
        /// unchanged, so a caption is never left blank.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetSizeNameBySizeCode(DataSet dsData, string sizeField)
        {
            string str = sizeField;
            DataRow[] rowArray = dsData.Tables[1].Select(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1b08) + sizeField + xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1b26));
            if (rowArray.Length > 0)
            {
                str = Generic.GenericObject.ConvertToString(rowArray[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1b2c)]);
            }
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormAlertStockDetail_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmdClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Editing and filtering are off and the footer is on, so the grid only displays rows and
        /// their column sums.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.cmdClose = new ButtonRegent();
            this.dg = new DataGridViewRegent();
            this.dgDataList = new GridView();
            this._RepositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this._RepositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this._RepositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((ISupportInitialize)this.dg).BeginInit();
            ((ISupportInitialize)this.dgDataList).BeginInit();
            ((ISupportInitialize)this._RepositoryItemComboBox1).BeginInit();
            ((ISupportInitialize)this._RepositoryItemComboBox2).BeginInit();
            ((ISupportInitialize)this._RepositoryItemLookUpEdit1).BeginInit();
            base.SuspendLayout();
            this.cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdClose.Appearance.ForeColor = Color.FromArgb(0, 0, 0x40);
            this.cmdClose.Appearance.Options.UseForeColor = true;
            this.cmdClose.ButtonName = "";
            this.cmdClose.DialogResult = DialogResult.Cancel;
            this.cmdClose.Image = Properties.Resources.qx;
            this.cmdClose.Location = new Point(0x250, 0x1d5);
            this.cmdClose.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1b38);
            this.cmdClose.Size = new Size(0x54, 0x1f);
            this.cmdClose.TabIndex = 2;
            this.cmdClose.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1b4c);
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.dg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dg.EmbeddedNavigator.Name = "";
            this.dg.Location = new Point(1, 2);
            this.dg.MainView = this.dgDataList;
            this.dg.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1b5c);
            this.dg.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this._RepositoryItemComboBox1, this._RepositoryItemComboBox2, this._RepositoryItemLookUpEdit1 });
            this.dg.Size = new Size(0x2a3, 0x1cd);
            this.dg.TabIndex = 4;
            this.dg.ViewCollection.AddRange(new BaseView[] { this.dgDataList });
            this.dgDataList.GridControl = this.dg;
            this.dgDataList.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1b70);
            this.dgDataList.OptionsBehavior.Editable = false;
            this.dgDataList.OptionsBehavior.FocusLeaveOnTab = true;
            this.dgDataList.OptionsCustomization.AllowFilter = false;
            this.dgDataList.OptionsNavigation.EnterMoveNextColumn = true;
            this.dgDataList.OptionsNavigation.UseTabKey = false;
            this.dgDataList.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.dgDataList.OptionsView.ShowFooter = true;
            this.dgDataList.OptionsView.ShowGroupPanel = false;
            this._RepositoryItemComboBox1.AutoHeight = false;
            this._RepositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._RepositoryItemComboBox1.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1b84);
            this._RepositoryItemComboBox2.AutoHeight = false;
            this._RepositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._RepositoryItemComboBox2.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1bb6);
            this._RepositoryItemLookUpEdit1.AutoHeight = false;
            this._RepositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._RepositoryItemLookUpEdit1.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1be8);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.CancelButton = this.cmdClose;
            base.ClientSize = new Size(0x2a6, 0x1fa);
            base.Controls.Add(this.dg);
            base.Controls.Add(this.cmdClose);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.LookAndFeel.UseDefaultLookAndFeel = false;
            base.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1c1e);
            this.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1c4a);
            base.Load += new EventHandler(this.FormAlertStockDetail_Load);
            ((ISupportInitialize)this.dg).EndInit();
            ((ISupportInitialize)this.dgDataList).EndInit();
            ((ISupportInitialize)this._RepositoryItemComboBox1).EndInit();
            ((ISupportInitialize)this._RepositoryItemComboBox2).EndInit();
            ((ISupportInitialize)this._RepositoryItemLookUpEdit1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
