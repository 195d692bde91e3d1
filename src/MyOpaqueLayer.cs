using System.Drawing;
using System.Windows.Forms;

namespace ImageStitcher
{
    /// <summary>
    /// A semi-transparent dark layer over the whole window. While it shows, it takes every click,
    /// so nothing under it can be used.
    /// </summary>
    public class MyOpaqueLayer : Control
    {
        /// <summary>
        /// 0 is fully transparent, 255 fully dark.
        /// </summary>
        private int alpha;
        private bool showLoadingImage;

        public MyOpaqueLayer(int alpha, bool showLoadingImage)
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.Transparent;
            this.alpha = alpha;
            this.showLoadingImage = showLoadingImage;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, Color.Black)))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
            if (showLoadingImage)
            {
                // The loading picture sits in the middle of the layer.
                Bitmap loading = global::ImageStitcher.Properties.Resources.loading;
                e.Graphics.DrawImage(loading, (this.Width - loading.Width) / 2, (this.Height - loading.Height) / 2);
            }
        }
    }
}
