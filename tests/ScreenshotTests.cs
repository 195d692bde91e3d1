/*
 * Tests the crop window on synthetic panoramas: the fitted picture box, the rulers, the initial
 * frame and its size in centimetres, and moving and resizing the frame with the mouse. It also
 * checks that confirming hands the save window exactly the framed pixels, which the
 * self-describing panorama pixels make visible in a crop's corners.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using NUnit.Framework;

namespace ImageStitcher.Tests
{
    public class ScreenshotTests
    {
        Frm_Screenshot s;
        PictureBox pb;
        MyRectangle frame;

        [SetUp]
        public void SetUp()
        {
            Ui.Reset();
            Open(948, 474);
        }

        void Open(int width, int height)
        {
            s = Show(width, height);
            pb = Ui.Get<PictureBox>(s, "pic_resultImageBox");
            frame = Ui.Get<MyRectangle>(s, "myRectangle");
        }

        [TearDown]
        public void TearDown() { Ui.CloseAll(); }

        /// <summary>
        /// A panorama at 96 dpi whose every pixel tells where it stands: red and green are x and
        /// y modulo 256, blue counts the 256s.
        /// </summary>
        internal static Frm_Screenshot Show(int width, int height)
        {
            Bitmap pano = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            pano.SetResolution(96, 96);
            for (int x = 0; x < pano.Width; x++)
            {
                for (int y = 0; y < pano.Height; y++)
                {
                    // For example, pixel (907, 419) gets R 139, G 163 and B 3 * 16 + 1 = 49.
                    // Decoding gives 139 + 3 * 256 = 907 and 163 + 1 * 256 = 419. Blue stays
                    // within 255 only while width and height are under 4096.
                    pano.SetPixel(x, y, Color.FromArgb(x % 256, y % 256, x / 256 * 16 + y / 256));
                }
            }
            Frm_Screenshot s = new Frm_Screenshot { oldImg = pano, HorizontalResolution = 96, VerticalResolution = 96, pixelFormat = PixelFormat.Format24bppRgb };
            s.Show();
            return s;
        }

        void Mouse(string what, MouseButtons button, int x, int y)
        {
            Ui.Mouse(pb, what, button, x, y);
        }

        [TestCase(948, 474)]
        [TestCase(300, 150)]
        public void Load_FitsThePanorama_PaintsTheRulers_InsetsTheFrame_AndShowsItsSizeInCm(int width, int height)
        {
            // 300 px at 96 dpi are 7.94 cm, shown at more than 5 px a mm, so the rulers are in mm.
            Open(width, height);
            // At 96 dpi, one pixel is 2.54 / 96 cm, about 0.0265 cm.
            double cmPerPixel = 2.54 / 96;
            Panel workbench = Ui.Get<Panel>(s, "pan_Workbench");
            using (Bitmap painted = new Bitmap(s.Width, s.Height))
            {
                s.DrawToBitmap(painted, new Rectangle(Point.Empty, s.Size));
                // The middle of the strip 20 px above the workbench must be painted pure red.
                Assert.That(painted.GetPixel(workbench.Left + workbench.Width / 2, workbench.Top - 20).ToArgb(), Is.EqualTo(Color.Red.ToArgb()));
            }
            Assert.That(pb.Height, Is.EqualTo(pb.Width / 2).Within(1));
            // The frame starts 5 px in from the top-left corner and ends 10 px short of the right
            // and bottom edges.
            Assert.That(frame.Rect, Is.EqualTo(new Rectangle(5, 5, pb.Width - 15, pb.Height - 15)));
            // The displayed width is scaled to panorama pixels, then to centimetres. For example,
            // a 200 px frame in a 474 px box showing 948 px covers 400 px, about 10.58 cm.
            Assert.That(double.Parse(Ui.Get<TextBox>(s, "txt_Width").Text), Is.EqualTo(frame.Width * width * cmPerPixel / pb.Width).Within(0.01));
            Assert.That(double.Parse(Ui.Get<TextBox>(s, "txt_Height").Text), Is.EqualTo(frame.Height * height * cmPerPixel / pb.Height).Within(0.01));
        }

        [Test]
        public void DraggingInsideTheFrame_MovesIt_UntilThePictureEdge()
        {
            Mouse("Move", MouseButtons.None, 100, 100);
            Assert.That(pb.Cursor, Is.EqualTo(Cursors.SizeAll));
            Mouse("Down", MouseButtons.Left, 100, 100);
            // A drag of (3, 4) takes the frame from (5, 5) to (8, 9).
            Mouse("Move", MouseButtons.Left, 103, 104);
            Assert.That(frame.Rect.Location, Is.EqualTo(new Point(8, 9)));

            // The right edge is now at pb.Width - 7, so a further 47 px would overshoot by 40. The
            // frame stays at (8, 9), and the buttonless move after Up leaves it there too.
            Mouse("Move", MouseButtons.Left, 150, 104);
            Mouse("Up", MouseButtons.Left, 150, 104);
            Mouse("Move", MouseButtons.None, 200, 50);
            Assert.That(frame.Rect.Location, Is.EqualTo(new Point(8, 9)));
        }

        [Test]
        public void DraggingACorner_ResizesWithinThePicture_AndNeverTurnsItInsideOut()
        {
            Rectangle start = frame.Rect;
            // The frame's bottom-right corner gives the diagonal cursor and starts a resize.
            Mouse("Move", MouseButtons.None, start.Right, start.Bottom);
            Assert.That(pb.Cursor, Is.EqualTo(Cursors.SizeNWSE));
            Mouse("Down", MouseButtons.Left, start.Right, start.Bottom);

            Mouse("Move", MouseButtons.Left, 200, 100);
            Assert.That(frame.Rect, Is.EqualTo(Rectangle.FromLTRB(5, 5, 200, 100)));
            Mouse("Move", MouseButtons.Left, pb.Width + 50, pb.Height + 50);
            Assert.That(frame.Rect, Is.EqualTo(Rectangle.FromLTRB(5, 5, pb.Width, pb.Height)));
            // In MyRectangle.ChangeSize, the pointer is clamped to 0 and the right edge is held at
            // left + MinSize, 5 + 10 = 15.
            Mouse("Move", MouseButtons.Left, -50, -50);
            Assert.That(frame.Rect.X, Is.EqualTo(5));
            Assert.That(frame.Width, Is.GreaterThan(0));
            Assert.That(frame.Height, Is.GreaterThan(0));
        }

        [Test]
        public void Confirm_OpensSaveWithExactlyTheFramedPart()
        {
            // This is displayed pixels per panorama pixel. The crop's size and origin are the
            // frame's values divided by it and rounded.
            decimal multiple = (decimal)pb.Width / 948;

            Ui.Click(s, "lab_Yes");

            Bitmap crop = Ui.Open<Frm_Save>().Img;
            Assert.That(crop.Size, Is.EqualTo(new Size((int)Math.Round(frame.Width / multiple), (int)Math.Round(frame.Height / multiple))));
            Color corner = crop.GetPixel(0, 0);
            // The corner pixel decodes to the frame's 5 px origin in panorama pixels; at a scale
            // of 0.5, that would be column and row 10.
            Assert.That(corner.R + corner.B / 16 * 256, Is.EqualTo((int)Math.Round(5 / multiple)));
            Assert.That(corner.G + corner.B % 16 * 256, Is.EqualTo((int)Math.Round(5 / multiple)));
            Assert.That(s.Visible, Is.False);
        }

        [Test]
        public void Confirm_WithTheFrameAtTheFarEdges_CropsUpToThePanoramasLastPixel()
        {
            // Shown 553 px wide, a 908x420 panorama is 256 px high, and each value of a frame at
            // the bottom edge, rounded on its own, maps to 421 rows.
            Open(908, 420);
            Mouse("Move", MouseButtons.None, 100, 100);
            Mouse("Down", MouseButtons.Left, 100, 100);
            Mouse("Move", MouseButtons.Left, 110, 110);
            // Moving 10 px takes the edges from 10 px short to exactly pb's width and height.
            Assert.That(new[] { frame.Rect.Right, frame.Rect.Bottom }, Is.EqualTo(new[] { pb.Width, pb.Height }));

            Ui.Click(s, "lab_Yes");

            Bitmap crop = Ui.Open<Frm_Save>().Img;
            Color last = crop.GetPixel(crop.Width - 1, crop.Height - 1);
            // 907 and 419 are the last column and row of a 908x420 panorama.
            Assert.That(last.R + last.B / 16 * 256, Is.EqualTo(907));
            Assert.That(last.G + last.B % 16 * 256, Is.EqualTo(419));
        }

        [Test]
        public void Back_OpensANewMainWindow()
        {
            Ui.Click(s, "lab_Back");

            Assert.That(Ui.Open<Frm_Main>(), Is.Not.Null);
            Assert.That(s.Visible, Is.False);
        }
    }
}
