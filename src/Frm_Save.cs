/*
 * Final screen: shows the stitched bitmap from Img, shrinks the picture box to the image's aspect
 * ratio when the image is larger than the box, and saves it as JPEG or BMP. IsSav records a save;
 * until one happens, leaving by back, close or re-upload asks for confirmation first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;




namespace ImageStitcher
{
    public partial class Frm_Save : FrmBase
    {
        /// <summary>
        /// Set only after a successful save and never cleared, so every later exit skips the
        /// prompt.
        /// </summary>
        private bool IsSav;

        public Frm_Save()
        {
            InitializeComponent();
        }

        private void changsize()
        {
            int width = this.Img.Width;
            int height = this.Img.Height;

            // An image that already fits leaves the box at its designer size, and StretchImage
            // stretches the image to fill it.
            if (width <= Pic_Main.Width && height <= Pic_Main.Height)//不大于图片框的宽和高则直接显示图片，否则就得缩小图片
            {
                return;
            }

            // Both sides are divided by 1.002 per step until each fits, which keeps the aspect
            // ratio. Example: a 948 by 474 image in the 474 by 474 box needs 347 steps and ends
            // near 474 by 237, so the second loop does nothing.
            decimal set = width;
            decimal se = height;
            while (set > Pic_Main.Width)
            {
                set = set / (decimal)(100.2 / 100);
                se = se / (decimal)(100.2 / 100);
            }
            while (se > Pic_Main.Height)
            {
                set = set / (decimal)(100.2 / 100);
                se = se / (decimal)(100.2 / 100);
            }

            this.Pic_Main.Height = height = (int)Math.Round(se);
            this.Pic_Main.Width = width = (int)Math.Round(set);

            // Centres the box horizontally on the form. On the 900-wide form a 474-wide box lands
            // at x = 450 - 237 = 213; the top edge stays where it was.
            int i = this.Width / 2 - this.Pic_Main.Width / 2;

            this.Pic_Main.Location = new Point(i, this.Pic_Main.Location.Y);
        }

        public Bitmap Img { get; set; }
        public Bitmap OldImag { get; set; }

        private void lab_Save_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "image format|*.jpg|image format|*.bmp";
            save.FileName = @"default montaging";

            if (save.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string extension = Path.GetExtension(save.FileName);
            // Any extension other than .jpg (compared without regard to case) is saved as BMP.
            ImageFormat format = string.Equals(extension, ".jpg", StringComparison.OrdinalIgnoreCase) ? ImageFormat.Jpeg : ImageFormat.Bmp;

            this.Pic_Main.Image.Save(save.FileName, format);
            this.IsSav = true;
            MessageBox.Show("Saved！", "System Notification！");
        }

        private void Frm_Save_Load(object sender, EventArgs e)
        {
            // Img must be assigned before the form is shown, because Load reads it.
            this.Pic_Main.Image = Img;
            changsize();
        }

        private void lab_Back_Click(object sender, EventArgs e)
        {
            if (!this.IsSav && MessageBox.Show("Sure to quit montaging?", "Operation Tips!",
                                                MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            Frm_Screenshot frm1 = this.Tag as Frm_Screenshot;
            frm1.Show();
            this.Hide();
        }

        private void lab_minimum_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void lab_Close_Click(object sender, EventArgs e)
        {
            if (!this.IsSav && MessageBox.Show("Sure to quit montaging?", "Operation Tips!",
                                                MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            Application.ExitThread();
        }

        private void lab_Return_Click(object sender, EventArgs e)
        {
            if (!this.IsSav && MessageBox.Show("Sure to quit montaging?", "Operation Tips!",
                                                MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            Frm_Main frm = new Frm_Main();
            frm.Show();
            this.Hide();
        }

        private void Frm_Save_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.ExitThread();
        }
    }
}
