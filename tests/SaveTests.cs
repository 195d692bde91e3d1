/*
 * Tests the save window reached by confirming the default crop of a 948x474 test panorama. It
 * covers writing JPEG or BMP files, the question asked on leaving before a save, and where Back
 * and the reupload button lead.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace ImageStitcher.Tests
{
    public class SaveTests
    {
        Frm_Screenshot crop;
        Frm_Save save;

        [SetUp]
        public void SetUp()
        {
            Ui.Reset();
            crop = ScreenshotTests.Show(948, 474);
            Ui.Click(crop, "lab_Yes");
            save = Ui.Open<Frm_Save>();
        }

        [TearDown]
        public void TearDown() { Ui.CloseAll(); }

        string Save(string name)
        {
            // The random name keeps runs apart, and the extension passed in decides the format
            // that must be written.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + name);
            Ui.Pick(path);
            Ui.Click(save, "lab_Save");
            return path;
        }

        /// <summary>
        /// JPEG files begin with the bytes 0xFF 0xD8, and BMP files begin with the letters B and M.
        /// </summary>
        [TestCase(".jpg", 0xFF, 0xD8)]
        [TestCase(".bmp", 'B', 'M')]
        public void Save_WritesTheCrop_AsJpegOrBmp(string extension, int first, int second)
        {
            string path = Save(extension);

            byte[] bytes = File.ReadAllBytes(path);
            Assert.That(new[] { bytes[0], bytes[1] }, Is.EqualTo(new[] { first, second }));
            using (Image written = Image.FromFile(path))
            {
                // The written file must keep the crop's pixel size.
                Assert.That(written.Size, Is.EqualTo(save.Img.Size));
            }
            Assert.That(Ui.Messages, Is.EqualTo(new[] { "Saved！" }));
        }

        [Test]
        public void LeavingUnsaved_Asks_AndNoKeepsTheWindow()
        {
            // With No as the reply, each of the three exits asks the same question once, and none
            // of them closes the window or opens a main window.
            Ui.Reply = DialogResult.No;
            Ui.Click(save, "lab_Close");
            Ui.Click(save, "lab_Back");
            Ui.Click(save, "lab_Return");

            Assert.That(Ui.Messages, Is.EqualTo(new[] { "Sure to quit montaging?", "Sure to quit montaging?", "Sure to quit montaging?" }));
            Assert.That(save.Visible, Is.True);
            Assert.That(Ui.Open<Frm_Main>(), Is.Null);
        }

        [Test]
        public void Back_AnsweredYes_ReturnsToTheCropWindow()
        {
            Ui.Reply = DialogResult.Yes;
            Ui.Click(save, "lab_Back");

            Assert.That(crop.Visible, Is.True);
            Assert.That(save.Visible, Is.False);
        }

        [Test]
        public void ReuploadAfterSaving_AsksNothing_AndOpensANewMainWindow()
        {
            // Once the picture is saved, lab_Return asks nothing, so the only message is the save
            // confirmation.
            Save(".jpg");
            Ui.Click(save, "lab_Return");

            Assert.That(Ui.Messages, Is.EqualTo(new[] { "Saved！" }));
            Assert.That(Ui.Open<Frm_Main>(), Is.Not.Null);
            Assert.That(save.Visible, Is.False);
        }
    }
}
