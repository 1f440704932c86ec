using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Generic;
using Dorvitec.Windows;

namespace Dorvitec.PosOne
{
    partial class PosCashReceiveInquire
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDorvitec1;
        private DataGridViewDorvitec dataGridViewDorvitec1;
        private ButtonDorvitec buttonDorvitec2;
        private PanelDorvitec panelDorvitec1;
        private ButtonDorvitec buttonDorvitec1;
        private ButtonDorvitec buttonDorvitec3;
        private TableLayoutPanel tableLayoutPanel1;        

        private void InitializeComponent()
        {
            this.dataGridViewDorvitec1 = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gridViewDorvitec1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.buttonDorvitec2 = new Dorvitec.Windows.ButtonDorvitec();
            this.panelDorvitec1 = new Dorvitec.Windows.PanelDorvitec();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonDorvitec1 = new Dorvitec.Windows.ButtonDorvitec();
            this.buttonDorvitec3 = new Dorvitec.Windows.ButtonDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDorvitec1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDorvitec1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).BeginInit();
            this.panelDorvitec1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewDorvitec1
            // 
            this.dataGridViewDorvitec1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDorvitec1.EmbeddedNavigator.Name = "";
            this.dataGridViewDorvitec1.Location = new System.Drawing.Point(0, 33);
            this.dataGridViewDorvitec1.MainView = this.gridViewDorvitec1;
            this.dataGridViewDorvitec1.Name = "dataGridViewDorvitec1";
            this.dataGridViewDorvitec1.Size = new System.Drawing.Size(793, 341);
            this.dataGridViewDorvitec1.TabIndex = 0;
            this.dataGridViewDorvitec1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDorvitec1});
            // 
            // gridViewDorvitec1
            // 
            this.gridViewDorvitec1.Appearance.FooterPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.gridViewDorvitec1.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gridViewDorvitec1.Appearance.FooterPanel.Options.UseFont = true;
            this.gridViewDorvitec1.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewDorvitec1.Appearance.GroupFooter.BackColor = System.Drawing.Color.White;
            this.gridViewDorvitec1.Appearance.GroupFooter.BorderColor = System.Drawing.Color.White;
            this.gridViewDorvitec1.Appearance.GroupFooter.ForeColor = System.Drawing.Color.White;
            this.gridViewDorvitec1.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewDorvitec1.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewDorvitec1.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewDorvitec1.GridControl = this.dataGridViewDorvitec1;
            this.gridViewDorvitec1.Name = "gridViewDorvitec1";
            this.gridViewDorvitec1.OptionsBehavior.Editable = false;
            this.gridViewDorvitec1.OptionsView.ShowFooter = true;
            this.gridViewDorvitec1.OptionsView.ShowGroupPanel = false;
            // 
            // buttonDorvitec2
            // 
            this.buttonDorvitec2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonDorvitec2.Appearance.Options.UseForeColor = true;
            this.buttonDorvitec2.ButtonName = "";
            this.buttonDorvitec2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonDorvitec2.Location = new System.Drawing.Point(26, 339);
            this.buttonDorvitec2.Name = "buttonDorvitec2";
            this.buttonDorvitec2.Size = new System.Drawing.Size(47, 0);
            this.buttonDorvitec2.TabIndex = 1;
            this.buttonDorvitec2.Click += new System.EventHandler(this.buttonDorvitec2_Click);
            // 
            // panelDorvitec1
            // 
            this.panelDorvitec1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panelDorvitec1.Controls.Add(this.tableLayoutPanel1);
            this.panelDorvitec1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDorvitec1.Location = new System.Drawing.Point(0, 0);
            this.panelDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.panelDorvitec1.Name = "panelDorvitec1";
            this.panelDorvitec1.Size = new System.Drawing.Size(793, 33);
            this.panelDorvitec1.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonDorvitec1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonDorvitec3, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(480, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(310, 32);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // buttonDorvitec1
            // 
            this.buttonDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDorvitec1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonDorvitec1.Appearance.Options.UseForeColor = true;
            this.buttonDorvitec1.ButtonName = "";
            this.buttonDorvitec1.Image = global::Dorvitec.PosOne.Properties.Resources._011;
            this.buttonDorvitec1.Location = new System.Drawing.Point(121, 3);
            this.buttonDorvitec1.Name = "buttonDorvitec1";
            this.buttonDorvitec1.Size = new System.Drawing.Size(90, 26);
            this.buttonDorvitec1.TabIndex = 5;
            this.buttonDorvitec1.Text = "刷新";
            this.buttonDorvitec1.Click += new System.EventHandler(this.buttonDorvitec1_Click);
            // 
            // buttonDorvitec3
            // 
            this.buttonDorvitec3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDorvitec3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonDorvitec3.Appearance.Options.UseForeColor = true;
            this.buttonDorvitec3.ButtonName = "";
            this.buttonDorvitec3.Image = global::Dorvitec.PosOne.Properties.Resources._10;
            this.buttonDorvitec3.Location = new System.Drawing.Point(217, 3);
            this.buttonDorvitec3.Name = "buttonDorvitec3";
            this.buttonDorvitec3.Size = new System.Drawing.Size(90, 26);
            this.buttonDorvitec3.TabIndex = 6;
            this.buttonDorvitec3.Text = "导出表格";
            this.buttonDorvitec3.Click += new System.EventHandler(this.buttonDorvitec3_Click);
            // 
            // PosCashReceiveInquire
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.buttonDorvitec2;
            this.ClientSize = new System.Drawing.Size(793, 374);
            this.Controls.Add(this.dataGridViewDorvitec1);
            this.Controls.Add(this.panelDorvitec1);
            this.Controls.Add(this.buttonDorvitec2);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "PosCashReceiveInquire";
            this.Text = "PosCashReceiveInquire";
            this.Load += new System.EventHandler(this.FormDorvitec_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDorvitec1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDorvitec1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).EndInit();
            this.panelDorvitec1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


    }
}
