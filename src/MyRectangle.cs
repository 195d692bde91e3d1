using System;
using System.Drawing;
using System.Windows.Forms;

namespace ImageStitcher
{
    /// <summary>
    /// The crop frame of the screenshot form, in displayed pixels of pb. Dragging inside it moves
    /// it, dragging a side or a corner resizes it.
    /// </summary>
    public class MyRectangle
    {
        /// <summary>
        /// Where the pointer is over the frame: inside, on a side or a corner, or elsewhere.
        /// </summary>
        private enum Zone { None, Inside, Left, Right, Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight }

        /// <summary>
        /// How near a side the pointer must be to grab it, and the size of the handles.
        /// </summary>
        private const int Grip = 4;
        /// <summary>
        /// A resize stops at this size, so the frame never turns inside out.
        /// </summary>
        private const int MinSize = 10;

        private Zone zone = Zone.None;

        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int MaxWidth { get; set; }
        public int MaxHeight { get; set; }
        public int DownPointX { get; set; }
        public int DownPointY { get; set; }
        public PictureBox pb { get; set; }
        public Graphics MainGraphics { get; set; }
        public Cursor MyCursor { get; set; }
        public bool ChangeSizeMode { get; set; }
        public bool MoveMode { get; set; }

        public Rectangle Rect
        {
            get { return new Rectangle(X, Y, Width, Height); }
            set
            {
                X = value.X;
                Y = value.Y;
                Width = value.Width;
                Height = value.Height;
            }
        }

        public MyRectangle()
        {
            MyCursor = Cursors.Default;
        }

        public bool Contains(int x, int y)
        {
            return Rect.Contains(x, y);
        }

        /// <summary>
        /// Without a button held, finds the zone under the pointer and its cursor. With the left
        /// button held, the zone where the drag began stays, so a resize goes on when the pointer
        /// leaves the side it grabbed.
        /// </summary>
        public void CheckMouseLocation(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                zone = GetZone(e.X, e.Y);
                ChangeSizeMode = false;
                MoveMode = false;
            }
            else
            {
                ChangeSizeMode = zone != Zone.None && zone != Zone.Inside;
                MoveMode = zone == Zone.Inside;
            }
            switch (zone)
            {
                case Zone.Left:
                case Zone.Right:
                    MyCursor = Cursors.SizeWE;
                    break;
                case Zone.Top:
                case Zone.Bottom:
                    MyCursor = Cursors.SizeNS;
                    break;
                case Zone.TopLeft:
                case Zone.BottomRight:
                    MyCursor = Cursors.SizeNWSE;
                    break;
                case Zone.TopRight:
                case Zone.BottomLeft:
                    MyCursor = Cursors.SizeNESW;
                    break;
                case Zone.Inside:
                    MyCursor = Cursors.SizeAll;
                    break;
                default:
                    MyCursor = Cursors.Default;
                    break;
            }
        }

        private Zone GetZone(int x, int y)
        {
            if (x < X - Grip || x > X + Width + Grip || y < Y - Grip || y > Y + Height + Grip)
            {
                return Zone.None;
            }
            bool left = Math.Abs(x - X) <= Grip;
            bool right = Math.Abs(x - (X + Width)) <= Grip;
            bool top = Math.Abs(y - Y) <= Grip;
            bool bottom = Math.Abs(y - (Y + Height)) <= Grip;
            if (top && left) return Zone.TopLeft;
            if (top && right) return Zone.TopRight;
            if (bottom && left) return Zone.BottomLeft;
            if (bottom && right) return Zone.BottomRight;
            if (left) return Zone.Left;
            if (right) return Zone.Right;
            if (top) return Zone.Top;
            if (bottom) return Zone.Bottom;
            return Zone.Inside;
        }

        /// <summary>
        /// Moves the grabbed side or sides to the pointer, within the displayed picture.
        /// </summary>
        public void ChangeSize(MouseEventArgs e)
        {
            int left = X, top = Y, right = X + Width, bottom = Y + Height;
            int x = Math.Max(0, Math.Min(e.X, MaxWidth));
            int y = Math.Max(0, Math.Min(e.Y, MaxHeight));
            if (zone == Zone.Left || zone == Zone.TopLeft || zone == Zone.BottomLeft)
            {
                left = Math.Min(x, right - MinSize);
            }
            if (zone == Zone.Right || zone == Zone.TopRight || zone == Zone.BottomRight)
            {
                right = Math.Max(x, left + MinSize);
            }
            if (zone == Zone.Top || zone == Zone.TopLeft || zone == Zone.TopRight)
            {
                top = Math.Min(y, bottom - MinSize);
            }
            if (zone == Zone.Bottom || zone == Zone.BottomLeft || zone == Zone.BottomRight)
            {
                bottom = Math.Max(y, top + MinSize);
            }
            Rect = Rectangle.FromLTRB(left, top, right, bottom);
        }

        /// <summary>
        /// Spans the frame from the down point to the pointer and shows it.
        /// </summary>
        public void Draw(MouseEventArgs e, Color backColor)
        {
            Rect = Rectangle.FromLTRB(Math.Min(DownPointX, e.X), Math.Min(DownPointY, e.Y), Math.Max(DownPointX, e.X), Math.Max(DownPointY, e.Y));
            Draw(backColor);
        }

        /// <summary>
        /// Repaints pb, which wipes out the frame drawn before, then draws the frame and its eight
        /// handles, filled with backColor.
        /// </summary>
        public void Draw(Color backColor)
        {
            pb.Refresh();
            using (Pen pen = new Pen(Color.Red, 1))
            using (SolidBrush brush = new SolidBrush(backColor))
            {
                MainGraphics.DrawRectangle(pen, Rect);
                foreach (Point p in new Point[] {
                    new Point(X, Y), new Point(X + Width / 2, Y), new Point(X + Width, Y),
                    new Point(X, Y + Height / 2), new Point(X + Width, Y + Height / 2),
                    new Point(X, Y + Height), new Point(X + Width / 2, Y + Height), new Point(X + Width, Y + Height) })
                {
                    Rectangle handle = new Rectangle(p.X - Grip, p.Y - Grip, Grip * 2, Grip * 2);
                    MainGraphics.FillRectangle(brush, handle);
                    MainGraphics.DrawRectangle(pen, handle);
                }
            }
        }
    }
}
