using System;
using System.Drawing;
using System.Windows.Forms;

namespace ImageStitcher
{
    /// <summary>
    /// One picture slot of the stitching form. The user drags it within its container; dropped on
    /// another slot, the two swap their pictures, else it goes back to oldLocation.
    /// </summary>
    public class MovePictureBox : PictureBox
    {
        public delegate void ImageChanged(object sender);

        /// <summary>
        /// Raised whenever Image is set, so the form can size and lay out the slots.
        /// </summary>
        public event ImageChanged UserControlImgChanged;

        /// <summary>
        /// The laid-out place that the slot returns to after a drag.
        /// </summary>
        public Point oldLocation { get; set; }

        private bool isMoving;
        private Point downPoint;

        public MovePictureBox()
        {
            this.SizeMode = PictureBoxSizeMode.Zoom;
        }

        /// <summary>
        /// Setting a picture shows the slot, and null hides it.
        /// </summary>
        public new Image Image
        {
            get { return base.Image; }
            set
            {
                base.Image = value;
                this.Visible = value != null;
                if (UserControlImgChanged != null)
                {
                    UserControlImgChanged(this);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                isMoving = true;
                downPoint = e.Location;
                this.BringToFront();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!isMoving)
            {
                return;
            }
            // The slot stays within its container.
            int x = this.Left + e.X - downPoint.X;
            int y = this.Top + e.Y - downPoint.Y;
            x = Math.Max(0, Math.Min(x, this.Parent.ClientSize.Width - this.Width));
            y = Math.Max(0, Math.Min(y, this.Parent.ClientSize.Height - this.Height));
            this.Location = new Point(x, y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!isMoving)
            {
                return;
            }
            isMoving = false;
            Point drop = new Point(this.Left + e.X, this.Top + e.Y);
            foreach (Control c in this.Parent.Controls)
            {
                MovePictureBox other = c as MovePictureBox;
                if (other != null && other != this && other.Visible && other.Bounds.Contains(drop))
                {
                    Image image = other.Image;
                    other.Image = this.Image;
                    this.Image = image;
                    other.Location = other.oldLocation;
                    break;
                }
            }
            this.Location = this.oldLocation;
        }
    }
}
