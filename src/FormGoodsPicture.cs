/*
 * Shows a goods picture in a borderless, top-most window sized to fit the image. ShowPicture
 * decodes a base64 image from an XML file and shows the form. It then calls timer1_Tick, which
 * resizes the window to 2 pixels wider and taller than the image and centres it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace Dorvitec.PosOne
{
    public partial class FormGoodsPicture : System.Windows.Forms.Form
    {
        public FormGoodsPicture()
        {
            InitializeComponent();

            pictureBox1.Size = new Size(this.Size.Width - 1, this.Size.Height);
            pictureBox1.Location = new Point(0, 0);

            // No image is loaded yet, so this call only sets TopMost and returns.
            timer1_Tick(null, null);
        }

        /// <summary>
        /// 显示商品图片
        /// </summary>
        /// <param name="PictureUrl">商品图片的URL</param>
        /// <returns></returns>
        public bool ShowPicture(string PictureUrl) {
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(PictureUrl);

                byte[] bytes = Convert.FromBase64String(System.Convert.ToString(ds.Tables[0].Rows[0].ItemArray[1]));
                // Anything under 3 * 1024 = 3072 bytes counts as no picture, so false is returned
                // and the window stays hidden.
                if (bytes.Length < 1024 *3) 
                {
                    return false;
                }

                pictureBox1.Image = new Bitmap(new MemoryStream(bytes));

                this.Show();
                // Called after Show so the form fits the new image; a 400x300 image, for example,
                // gives a 402x302 window, centred on screen.
                timer1_Tick(null, null);


                return true;
            }
            catch (Exception err) 
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }

        /// <summary>
        /// 调节放大窗口的大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.TopMost = true;

            if (pictureBox1.Image == null)
            {
                return;
            }

            if (this.Size.Width != pictureBox1.Image.Width + 2 || this.Size.Height != pictureBox1.Image.Height + 2)
            {
                this.Size = new Size(pictureBox1.Image.Width + 2, pictureBox1.Image.Height + 2);
            }
            this.CenterToScreen();

        }
    }
}
