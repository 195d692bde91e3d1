/*
 * Drives the main window through NUnit: starting the real entry point, dragging the window
 * surface, and adding pictures, which either opens the stitching window or is refused with a
 * message. Every test is wrapped by Ui.Reset and Ui.CloseAll, so messages and open windows do not
 * carry over from one test to the next.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace ImageStitcher.Tests
{
    public class MainTests
    {
        [SetUp]
        public void SetUp() { Ui.Reset(); }

        [TearDown]
        public void TearDown() { Ui.CloseAll(); }

        [Test]
        public void Start_ShowsMainWithItsPictures_HoverSwapsThem_CloseEndsTheProgram()
        {
            // These are filled inside the WhenOpen callback, because Main does not return until
            // the window it runs is closed.
            Color normal = Color.Empty, hover = Color.Empty, left = Color.Empty;
            bool background = false;
            Ui.WhenOpen<Frm_Main>(main =>
            {
                Label add = Ui.Get<Label>(main, "lab__AddImg");
                background = main.BackgroundImage != null;
                // Pixel (1,1) of the add label's picture is read before, during and after a hover.
                // The hover must change it, and leaving must restore it.
                normal = ((Bitmap)add.Image).GetPixel(1, 1);
                Ui.Raise(add, "OnMouseEnter", EventArgs.Empty);
                hover = ((Bitmap)add.Image).GetPixel(1, 1);
                Ui.Raise(add, "OnMouseLeave", EventArgs.Empty);
                left = ((Bitmap)add.Image).GetPixel(1, 1);
                Ui.Click(main, "lab_Close");
            });

            // Main calls Application.Run, which blocks here until the callback clicks lab_Close.
            typeof(Frm_Main).Assembly.EntryPoint.Invoke(null, null);

            Assert.That(background, Is.True);
            Assert.That(hover, Is.Not.EqualTo(normal));
            Assert.That(left, Is.EqualTo(normal));
        }

        [Test]
        public void DraggingTheSurface_RaisesNoError()
        {
            Frm_Main main = new Frm_Main();
            main.Show();

            // A move with no button comes first, then a move with the left button held, 10 px
            // further on each axis. The test only requires that this raises nothing.
            Ui.Mouse(main, "Move", MouseButtons.None, 300, 300);
            Ui.Mouse(main, "Move", MouseButtons.Left, 310, 310);

            Assert.That(main.Visible, Is.True);
        }

        [Test]
        public void AddPictures_OpensStitchingWithThem()
        {
            Frm_Main main = new Frm_Main();
            main.Show();
            int count = 0;
            Ui.Pick(Pictures.Files(Pictures.Crops(0, 380)));
            Ui.WhenOpen<Frm_Stitching>(f => { count = f.images.Count; f.Close(); });

            Ui.Click(main, "lab__AddImg");

            Assert.That(count, Is.EqualTo(2));
            Assert.That(main.Visible, Is.False);
        }

        [TestCase(6, "", "Please select no more than 5 pictures！")]
        [TestCase(1, "garbled", "Invalid file！")]
        [TestCase(1, "locked", "Invalid file！")]
        public void AddPictures_RefusesTooManyOrUnreadable(int count, string unreadable, string message)
        {
            Frm_Main main = new Frm_Main();
            main.Show();
            string[] files = Pictures.Files(Enumerable.Range(0, count).Select(i => new Bitmap(8, 8)).ToArray());
            if (unreadable == "garbled")
            {
                File.WriteAllText(files[0], "not a picture");
            }
            Ui.Pick(files);

            // A using over null disposes nothing. In the locked case, the stream is opened with
            // FileShare.None and held through the click, so the picked file cannot be opened.
            using (unreadable == "locked" ? new FileStream(files[0], FileMode.Open, FileAccess.ReadWrite, FileShare.None) : null)
            {
                Ui.Click(main, "lab__AddImg");
            }

            Assert.That(Ui.Messages, Is.EqualTo(new[] { message }));
            Assert.That(Ui.Open<Frm_Stitching>(), Is.Null);
            Assert.That(main.Visible, Is.True);
        }
    }
}
