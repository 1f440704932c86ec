/*
 * Shows a fixed-size dialog with an image and three labels in a row along its bottom edge. On
 * load, the version label is filled from the running application's product version, and the third
 * label gets text only when the global VipMode flag is on. Pressing Escape closes the dialog.
 */
namespace Dorvitec.PosOne
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Regent.Windows;

    public class FormAbout : Regent.Windows.FormDialogRegent
    {
        private IContainer components;
        private LabelRegent cmdInfo;
        private PictureBox pictureBox1;
        private LabelRegent ver;
        private LabelRegent miandan;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormAbout()
        {
            this.components = null;
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormAbout_Load(object sender, EventArgs e)
        {
            // Overwrites the design-time text, so the label shows whatever version the running
            // assembly reports.
            this.ver.Text = Application.ProductVersion;
            if (Generic.GlobalRegent.VipMode)
            {
                this.miandan.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x19de);
            }
            else
            {
                // Clears the design-time text so the label shows nothing when the flag is off.
                this.miandan.Text = "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormAbout_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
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
        /// Puts the three labels at the same y of 0x131 (305), just below the 300-high image. The
        /// client height of 0x141 (321) leaves 16 pixels for that row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            this.cmdInfo = new LabelRegent();
            this.pictureBox1 = new PictureBox();
            this.ver = new LabelRegent();
            this.miandan = new LabelRegent();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.cmdInfo.AutoSize = true;
            this.cmdInfo.BackColor = Color.Transparent;
            this.cmdInfo.Font = new Font(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x19ec), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.cmdInfo.ForeColor = Color.FromArgb(0, 0, 0x40);
            this.cmdInfo.Location = new Point(3, 0x131);
            this.cmdInfo.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x19f4);
            this.cmdInfo.Size = new Size(0x26, 12);
            this.cmdInfo.TabIndex = 5;
            this.cmdInfo.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1a0c);
            this.pictureBox1.Image = (Image) resources.GetObject(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1a16));
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1a3c);
            this.pictureBox1.Size = new Size(380, 300);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.ver.AutoSize = true;
            this.ver.BackColor = Color.Transparent;
            this.ver.Font = new Font(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x19ec), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.ver.ForeColor = Color.FromArgb(0, 0, 0x40);
            this.ver.Location = new Point(0x2c, 0x131);
            this.ver.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1a56);
            this.ver.Size = new Size(0x36, 12);
            this.ver.TabIndex = 6;
            this.ver.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1a78);
            this.miandan.AutoSize = true;
            this.miandan.BackColor = Color.Transparent;
            this.miandan.Font = new Font(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x19ec), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.miandan.ForeColor = Color.FromArgb(0, 0, 0x40);
            this.miandan.Location = new Point(0x72, 0x131);
            this.miandan.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1a8a);
            this.miandan.Size = new Size(12, 12);
            this.miandan.TabIndex = 6;
            this.miandan.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1a9a);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.ClientSize = new Size(380, 0x141);
            base.Controls.Add(this.miandan);
            base.Controls.Add(this.ver);
            base.Controls.Add(this.cmdInfo);
            base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.LookAndFeel.UseDefaultLookAndFeel = false;
            base.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1aa0);
            base.ShowInTaskbar = false;
            this.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(0x1ab6);
            base.Load += new EventHandler(this.FormAbout_Load);
            base.KeyDown += new KeyEventHandler(this.FormAbout_KeyDown);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
