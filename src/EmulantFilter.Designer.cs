using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Regent.Windows;

namespace Dorvitec.PosOne
{
    public partial class EmulantFilter
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            groupFilter = new GroupControl();
            tableLayout = new TableLayoutPanel();
            txtNation = new TextBoxRegent();
            txtEnd = new TextBoxRegent();
            lblNation = new LabelRegent();
            txtStart = new TextBoxRegent();
            lblEnd = new LabelRegent();
            lblStart = new LabelRegent();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).BeginInit();
            this.groupFilter.SuspendLayout();
            this.tableLayout.SuspendLayout();
            this.SuspendLayout();
            // groupFilter
            // 
            this.groupFilter.AppearanceCaption.Font = new System.Drawing.Font("宋体", 12.75F);
            this.groupFilter.AppearanceCaption.Options.UseFont = true;
            this.groupFilter.Controls.Add(this.tableLayout);
            this.groupFilter.Location = new System.Drawing.Point(29, 50);
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.ShowCaption = false;
            this.groupFilter.Size = new System.Drawing.Size(263, 154);
            this.groupFilter.TabIndex = 1;
            this.groupFilter.Text = "过滤条件";
            // 
            // tableLayout
            // 
            this.tableLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayout.ColumnCount = 3;
            this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.7069F));
            this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67.29309F));
            this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayout.Controls.Add(this.txtNation, 1, 2);
            this.tableLayout.Controls.Add(this.txtEnd, 1, 1);
            this.tableLayout.Controls.Add(this.lblNation, 0, 2);
            this.tableLayout.Controls.Add(this.txtStart, 1, 0);
            this.tableLayout.Controls.Add(this.lblEnd, 0, 1);
            this.tableLayout.Controls.Add(this.lblStart, 0, 0);
            this.tableLayout.Location = new System.Drawing.Point(6, 25);
            this.tableLayout.Name = "tableLayout";
            this.tableLayout.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayout.RowCount = 3;
            this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayout.Size = new System.Drawing.Size(248, 120);
            this.tableLayout.TabIndex = 1;
            // 
            // txtNation
            // 
            this.txtNation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNation.Location = new System.Drawing.Point(84, 63);
            this.txtNation.Name = "txtNation";
            this.txtNation.Size = new System.Drawing.Size(154, 51);
            this.txtNation.TabIndex = 2;
            this.txtNation.TabStop = false;
            this.txtNation.Text = "selltype === \"BK\"";
            // 
            // txtEnd
            // 
            this.txtEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEnd.Location = new System.Drawing.Point(84, 6);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(154, 51);
            this.txtEnd.TabIndex = 1;
            // 
            // lblNation
            // 
            this.lblNation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNation.AutoSize = true;
            this.lblNation.Font = new System.Drawing.Font("宋体", 12F);
            this.lblNation.Location = new System.Drawing.Point(23, 72);
            this.lblNation.Name = "lblNation";
            this.lblNation.Size = new System.Drawing.Size(55, 24);
            this.lblNation.TabIndex = 4;
            this.lblNation.Text = "过滤条件";
            this.lblNation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStart
            // 
            this.txtStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStart.Location = new System.Drawing.Point(84, 63);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(154, 51);
            this.txtStart.TabIndex = 0;
            // 
            // lblEnd
            // 
            this.lblEnd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEnd.AutoSize = true;
            this.lblEnd.Font = new System.Drawing.Font("宋体", 12F);
            this.lblEnd.Location = new System.Drawing.Point(43, 129);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(35, 24);
            this.lblEnd.TabIndex = 3;
            this.lblEnd.Text = "结尾";
            this.lblEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStart
            // 
            this.lblStart.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStart.AutoSize = true;
            this.lblStart.Font = new System.Drawing.Font("宋体", 12F);
            this.lblStart.Location = new System.Drawing.Point(43, 15);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(35, 24);
            this.lblStart.TabIndex = 2;
            this.lblStart.Text = "开头";
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EmulantFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Cornsilk;
            this.Controls.Add(this.groupFilter);
            this.Name = "EmulantFilter";
            this.Size = new System.Drawing.Size(322, 230);
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).EndInit();
            this.groupFilter.ResumeLayout(false);
            this.tableLayout.ResumeLayout(false);
            this.tableLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        private GroupControl groupFilter;
        private TableLayoutPanel tableLayout;
        private TextBoxRegent txtStart;
        private TextBoxRegent txtEnd;
        private LabelRegent lblNation;
        private TextBoxRegent txtNation;
        private LabelRegent lblEnd;
        private LabelRegent lblStart;
    }
}
