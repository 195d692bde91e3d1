/*
 * Tests the stitching window: stitching with Start, adding pictures up to five, swapping pictures
 * by dragging one slot onto another, and Back. Show puts the pictures into images before showing
 * the form, and Boxes reads the form's movePictureBoxs array so tests can inspect the slots.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace ImageStitcher.Tests
{
    public class StitchingTests
    {
        [SetUp]
        public void SetUp() { Ui.Reset(); }

        [TearDown]
        public void TearDown() { Ui.CloseAll(); }

        static Frm_Stitching Show(params Bitmap[] pictures)
        {
            Frm_Stitching f = new Frm_Stitching();
            f.images.AddRange(pictures);
            f.Show();
            return f;
        }

        static MovePictureBox[] Boxes(Frm_Stitching f)
        {
            return Ui.Get<MovePictureBox[]>(f, "movePictureBoxs");
        }

        [Test]
        public void Start_StitchesOverlappingPictures_AndOpensTheCropWindow()
        {
            Frm_Stitching f = Show(Pictures.Crops(0, 380));

            Ui.Click(f, "lab_Start");
            // The crop window appears after the click has returned, so the test waits for it.
            Ui.Until(() => Ui.Open<Frm_Screenshot>() != null);

            Bitmap pano = Ui.Open<Frm_Screenshot>().oldImg;
            Assert.That(Ui.Messages, Is.Empty);
            Assert.That(pano.Width, Is.InRange(850, 950));
            Assert.That(pano.Height, Is.InRange(360, 440));
            Assert.That(pano.HorizontalResolution, Is.GreaterThan(0));
            // The dimming layer must be hidden again once stitching ends.
            Assert.That(Ui.Get<MyOpaqueLayer>(f, "m_OpaqueLayer").Visible, Is.False);
            Assert.That(f.Visible, Is.False);
        }

        [Test]
        public void Start_WithPicturesThatDoNotOverlap_FailsAfterOneRetryInReversedOrder()
        {
            Bitmap[] pictures = Pictures.Crops(0, 900);
            Frm_Stitching f = Show(pictures);

            Ui.Click(f, "lab_Start");
            Ui.Until(() => Ui.Messages.Count > 0 && !Ui.Get<MyOpaqueLayer>(f, "m_OpaqueLayer").Visible);

            Assert.That(Ui.Messages, Is.EqualTo(new[] { "Montaging failed. Error picturs order, no overlapping, or oversized pictures！" }));
            // After the failed retry, images stays in reversed order.
            Assert.That(f.images, Is.EqualTo(pictures.Reverse()));
            Assert.That(Ui.Open<Frm_Screenshot>(), Is.Null);
        }

        [Test]
        public void Start_WithOnePicture_IsRefusedWithoutTheLayer()
        {
            Frm_Stitching f = Show(Pictures.Crops(0));

            Ui.Click(f, "lab_Start");

            Assert.That(Ui.Messages, Is.EqualTo(new[] { "At least two pictures！" }));
            // With one picture, the layer is never created, so looking it up gives null.
            Assert.That(Ui.Get<MyOpaqueLayer>(f, "m_OpaqueLayer"), Is.Null);
        }

        [Test]
        public void AddPictures_UpToFiveInAll_RefusingAnUnreadableFile()
        {
            Frm_Stitching f = Show(Pictures.Crops(0, 380));
            string[] files = Pictures.Files(Pictures.Crops(0, 100, 200, 300));
            string garbled = Pictures.Files(new Bitmap(8, 8))[0];
            File.WriteAllText(garbled, "not a picture");
            Ui.Pick(files);
            Ui.Pick(garbled);
            Ui.Pick(files.Take(3).ToArray());

            // Two pictures plus four picked would make six, so the first click is refused. The
            // second click picks the unreadable file, and neither click adds a slot.
            Ui.Click(f, "lab_AddImg");
            Ui.Click(f, "lab_AddImg");
            Assert.That(Ui.Messages, Is.EqualTo(new[] { "Please select at least five pictures at a time ！", "Invalid file！" }));
            Assert.That(Boxes(f).Count(b => b.Visible), Is.EqualTo(2));

            // Two plus three makes five, which is accepted.
            Ui.Click(f, "lab_AddImg");
            Assert.That(Boxes(f).Count(b => b.Visible), Is.EqualTo(5));
        }

        [Test]
        public void DraggingABoxOntoAnother_SwapsTheirPictures_ElsewhereItGoesBack()
        {
            Bitmap[] pictures = Pictures.Crops(0, 380, 760);
            Frm_Stitching f = Show(pictures);
            MovePictureBox[] boxes = Boxes(f);
            Point[] places = boxes.Select(b => b.Location).ToArray();

            // The pointer ends 10 px inside the first slot, so OnMouseUp swaps the third and first
            // pictures and sends both slots back to oldLocation.
            Drag(boxes[2], boxes[0].Left + 10 - boxes[2].Left, 0);
            Assert.That(boxes.Take(3).Select(b => b.Image), Is.EqualTo(new[] { pictures[2], pictures[1], pictures[0] }));
            Assert.That(boxes.Select(b => b.Location), Is.EqualTo(places));

            // Dropped below its own place, where no visible slot lies, the slot keeps its picture
            // and returns.
            Drag(boxes[1], 0, boxes[1].Height + 5);
            Assert.That(boxes[1].Image, Is.SameAs(pictures[1]));
            Assert.That(boxes.Select(b => b.Location), Is.EqualTo(places));
        }

        static void Drag(MovePictureBox box, int dx, int dy)
        {
            Ui.Mouse(box, "Down", MouseButtons.Left, 5, 5);
            Ui.Mouse(box, "Move", MouseButtons.Left, 5 + dx, 5 + dy);
            // OnMouseMove has already shifted the box, possibly clamped, so the Up point subtracts
            // that shift. The drop point Left + e.X then lands at oldLocation.X + 5 + dx; when
            // unclamped, the shift is dx and at.X is 5.
            Point at = new Point(5 + dx - (box.Left - box.oldLocation.X), 5 + dy - (box.Top - box.oldLocation.Y));
            Ui.Mouse(box, "Up", MouseButtons.Left, at.X, at.Y);
        }

        [Test]
        public void Back_ShowsTheMainWindowAgain()
        {
            Frm_Main main = new Frm_Main();
            Frm_Stitching f = Show(Pictures.Crops(0));
            // main is never shown, so if its Visible is true afterwards, Back showed the form held
            // in Tag.
            f.Tag = main;

            Ui.Click(f, "lab_Back");

            Assert.That(main.Visible, Is.True);
            Assert.That(f.IsDisposed, Is.True);
        }
    }
}
