/*
 * Lets the user line up to five pictures in a row of picture boxes, stitches them into one
 * panorama with Emgu CV on a worker thread, and hands the result to a screenshot form. Pictures
 * come from the images list set before Load or from the add button; SetImage fills the first empty
 * boxes and GetImage rebuilds the list from the filled ones. When a box's image changes, boxes
 * taller than the container are scaled down and, once Load has run, shrunk to fit its width and
 * laid out left to right 5 pixels apart. Starting shows a dimming layer, copies the box images
 * into images, and runs start on a new thread while a three-minute one-shot timer aborts that
 * thread if it is still alive. start keeps the result in oldImg and opens the next form from the
 * UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.Stitching;
using System.Runtime.CompilerServices;

namespace ImageStitcher
{
    public partial class Frm_Stitching : FrmBase
    {
        /// <summary>
        /// Bitmaps to stitch, in order; the picture boxes' Tags hold this same list object, and
        /// GetImage and lab_Start_Click rebuild it in place from the boxes.
        /// </summary>
        private List<Bitmap> _images;
        /// <summary>
        /// Emgu copies of the inputs for one stitch attempt. Both the worker thread and the timeout
        /// handler dispose and clear it, each under its lock.
        /// </summary>
        private List<Image<Emgu.CV.Structure.Bgr, byte>> sourceImages = new List<Image<Emgu.CV.Structure.Bgr, byte>>();
        /// <summary>
        /// The five boxes in fixed order; changedSize and movelocation treat the first images.Count
        /// entries as the ones to size and place.
        /// </summary>
        private MovePictureBox[] movePictureBoxs;
        /// <summary>
        /// Set at the end of Load, so image-change events before it only rescale heights, and the
        /// width fit and layout run once Load has filled the boxes.
        /// </summary>
        private bool isad;
        /// <summary>
        /// 半透明背景遮罩
        /// </summary>
        private MyOpaqueLayer m_OpaqueLayer;
        /// <summary>
        /// Resolution kept from the last input bitmap; it is put back on the stitched bitmap and
        /// passed to the next form.
        /// </summary>
        float HorizontalResolution;
        float VerticalResolution;
        /// <summary>
        /// The stitched result; in start_Old it is also the running result that each merge grows.
        /// </summary>
        private Bitmap oldImg;
        /// <summary>
        /// Pixel format of the last input bitmap, passed on with the result.
        /// </summary>
        private PixelFormat pixelFormat;
        /// <summary>
        /// Allows start one retry with the order reversed per click; lab_Start_Click resets it.
        /// </summary>
        private bool isRetried;

        /// <summary>
        /// Setting this before Load decides which pictures Load places in the boxes.
        /// </summary>
        public List<Bitmap> images
        {
            get { return _images; }
            set { _images = value; }
        }

        /// <summary>
        /// The box array is built after InitializeComponent, because the box fields are null before
        /// it.
        /// </summary>
        public Frm_Stitching()
        {
            _images = new List<Bitmap>();
            InitializeComponent();
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            movePictureBoxs = new MovePictureBox[] { movePictureBox1, movePictureBox2, movePictureBox3, movePictureBox4, movePictureBox5 };
        }

        /// <summary>
        /// Puts images[i] in box i, so images must hold at most five bitmaps here.
        /// </summary>
        private void Frm_Stitching_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < _images.Count; i++)
            {
                movePictureBoxs[i].Image = _images[i];
                movePictureBoxs[i].Tag = images;
            }
            isad = true;
            changedSize();
        }

        /// <summary>
        /// Grows oldImg by merging bitmaps one at a time, making images.Count passes so a bitmap
        /// that fails to stitch early can join once others have widened the result; merged bitmaps
        /// are skipped and exceptions are appended to error.txt.
        /// </summary>
        private void start_Old()
        {
            List<Bitmap> outImages = new List<Bitmap>();
            for (int i = 0; i < images.Count; i++)
            {
                images.ForEach((c) =>
                {
                    if (!outImages.Contains(c))
                    {
                        HorizontalResolution = c.HorizontalResolution;
                        VerticalResolution = c.VerticalResolution;
                        try
                        {
                            merge(c, outImages);
                        }
                        catch (Exception ex)
                        {
                            System.IO.File.AppendAllText("error.txt", ex.ToString() + "\r\n");
                        }
                    }
                });
            }
            // oldImg stays null here only when no bitmap was ever taken as the seed, as with an
            // empty list.
            if (oldImg == null)
            {
                System.Windows.Forms.MessageBox.Show("System Notification！", "请确定你上传的图片是同一张图片且有重合的地方！");
                return;
            }
            oldImg.SetResolution(HorizontalResolution, VerticalResolution);
            try
            {
                // The form switch is posted to the UI thread because this method can run on
                // another thread.
                this.BeginInvoke(new Action(() =>
                {
                    if (m_OpaqueLayer != null)
                    {
                        m_OpaqueLayer.Enabled = false;
                        m_OpaqueLayer.Visible = false;
                    }
                    new Frm_Screenshot()
                    {
                        oldImg = oldImg,
                        HorizontalResolution = HorizontalResolution,
                        VerticalResolution = VerticalResolution,
                    }.Show();
                    this.Hide();
                }));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The first call takes the bitmap itself as the seed; later calls stitch it with the
        /// current result and, only on success, replace oldImg with a copy that outlives the
        /// disposed Mat, returning whether it stitched.
        /// </summary>
        private bool merge(Bitmap Item, List<Bitmap> outImages)
        {
            if (oldImg == null)
            {
                outImages.Add(Item);
                oldImg = Item;
                return true;
            }
            using (Stitcher sticther = new Stitcher(false))
            using (Emgu.CV.Util.VectorOfMat imgVec = new Emgu.CV.Util.VectorOfMat())
            using (Mat imgResult = new Mat())
            using (Image<Bgr, byte> itemImage = new Image<Bgr, byte>(Item), oldImage = new Image<Bgr, byte>(oldImg))
            {
                imgVec.Push<byte>(new Image<Bgr, byte>[] { itemImage, oldImage });
                bool key = sticther.Stitch(imgVec, imgResult);
                if (key)
                {
                    outImages.Add(Item);
                    oldImg = (Bitmap)imgResult.Bitmap.Clone();
                }
                return key;
            }
        }

        /// <summary>
        /// Appends the bitmaps to images and drops them, in order, into empty boxes 1 to 5 found by
        /// name, stopping once all are placed; every box found gets images as its Tag, filled or
        /// not.
        /// </summary>
        private void SetImage(params Bitmap[] imgs)
        {
            images.AddRange(imgs);
            int j = 0;
            for (int i = 1; i <= 5; i++)
            {
                Control[] cs = gup_ImgContainer.Controls.Find("movePictureBox" + i, true);
                if (cs != null && cs.Length > 0)
                {
                    cs[0].Tag = images;
                    MovePictureBox pic = cs[0] as MovePictureBox;
                    if (pic.Image == null)
                    {
                        pic.Image = imgs[j];
                        j++;
                        if (j == imgs.Length)
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds images from the filled boxes in name order and returns their count; with boxes
        /// 1 and 3 filled it yields [b1, b3] and 2.
        /// </summary>
        private int GetImage()
        {
            images.Clear();
            int j = 0;
            for (int i = 1; i <= 5; i++)
            {
                Control[] cs = gup_ImgContainer.Controls.Find("movePictureBox" + i, true);
                if (cs != null && cs.Length > 0)
                {
                    MovePictureBox pic = cs[0] as MovePictureBox;
                    if (pic.Image != null)
                    {
                        images.Add(pic.Image as Bitmap);
                        j++;
                    }
                }
            }
            return j;
        }

        private void lab_minimum_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Ends the message loop of this thread rather than only closing the form.
        /// </summary>
        private void lab_Close_Click(object sender, EventArgs e)
        {
            Application.ExitThread();
        }

        /// <summary>
        /// Needs at least two pictures; the overlay is created once, reused on later clicks, and
        /// painted by DoEvents before the list is rebuilt from the boxes in array order.
        /// </summary>
        private void lab_Start_Click(object sender, EventArgs e)
        {
            if (images.Count <= 1)
            {
                System.Windows.Forms.MessageBox.Show("At least two pictures！", "Operation Tips！");
                return;
            }
            if (m_OpaqueLayer == null)
            {
                m_OpaqueLayer = new MyOpaqueLayer(125, true);
                this.Controls.Add(m_OpaqueLayer);
                m_OpaqueLayer.Dock = DockStyle.Fill;
                m_OpaqueLayer.BringToFront();
            }
            m_OpaqueLayer.Enabled = true;
            m_OpaqueLayer.Visible = true;
            isRetried = false;
            Application.DoEvents();
            images.Clear();

            foreach (MovePictureBox item in movePictureBoxs)
            {
                if (item.Image != null)
                {
                    images.Add(item.Image as Bitmap);
                }
            }
            // Stitching runs off the UI thread so the overlay stays drawn during a long stitch.
            Thread th = new Thread(start);
            th.Start();
            // 180000 ms is three minutes; with AutoReset false the handler fires once and does
            // nothing if the thread already finished.
            System.Timers.Timer timer = new System.Timers.Timer(180000);
            timer.Elapsed += delegate (object source, ElapsedEventArgs args)
            {
                if (th.IsAlive)
                {
                    // The handler runs on a pool thread, so the abort and cleanup are posted to
                    // the UI thread.
                    this.BeginInvoke(new Action(() =>
                    {
                        m_OpaqueLayer.Visible = false;
                        th.Abort();
                        // Locks the same list that start's finally locks, so the two never dispose
                        // the copies at the same time.
                        lock (sourceImages)
                        {
                            foreach (Image<Bgr, byte> image in sourceImages)
                            {
                                image.Dispose();
                            }
                            sourceImages.Clear();
                        }
                        System.Windows.Forms.MessageBox.Show("Timeout！", "System Notification！");
                    }));
                }
            };
            timer.AutoReset = false;
            timer.Enabled = true;
        }

        /// <summary>
        /// Runs on the worker thread; the format and resolutions kept are those of the last bitmap,
        /// and all copies are stitched in one call. If the result is empty, the list is reversed in
        /// place and the method calls itself once, so [A, B, C] is tried again as [C, B, A] and
        /// images stays reversed afterwards.
        /// </summary>
        private void start()
        {
            images.ForEach((c) =>
            {
                pixelFormat = c.PixelFormat;
                HorizontalResolution = c.HorizontalResolution;
                VerticalResolution = c.VerticalResolution;
                // A resolution of 0, as Mono reads for a picture with none in its header, is
                // written up to 96, the default screen resolution, and taken as 96.
                if (HorizontalResolution == 0 || VerticalResolution == 0)
                {
                    HorizontalResolution = HorizontalResolution == 0 ? 96 : HorizontalResolution;
                    VerticalResolution = VerticalResolution == 0 ? 96 : VerticalResolution;
                    c.SetResolution(HorizontalResolution, VerticalResolution);
                }
                // Resolutions above 300 are written down to 300 on the source bitmaps themselves
                // before conversion. The values read first are put back on them after it, so a
                // retry reads them again, and on the result.
                if (HorizontalResolution > 300)
                {
                    c.SetResolution(300, c.VerticalResolution);
                }
                if (VerticalResolution > 300)
                {
                    c.SetResolution(c.HorizontalResolution, 300);
                }
                sourceImages.Add(new Image<Bgr, byte>(c));
                c.SetResolution(HorizontalResolution, VerticalResolution);
            });
            try
            {
                using (Stitcher sticther = new Stitcher(false))
                using (Emgu.CV.Util.VectorOfMat imgVec = new Emgu.CV.Util.VectorOfMat())
                using (Mat imgResult = new Mat())
                {
                    // Failure is read from an empty result bitmap, not from the return value of
                    // Stitch.
                    imgVec.Push<byte>(sourceImages.ToArray());
                    sticther.Stitch(imgVec, imgResult);
                    if (imgResult.Bitmap == null)
                    {
                        if (!isRetried)
                        {
                            // The copies are disposed and cleared before the recursive call
                            // rebuilds them from the reversed list.
                            isRetried = true;
                            foreach (Image<Bgr, byte> image in sourceImages)
                            {
                                image.Dispose();
                            }
                            sourceImages.Clear();
                            images.Reverse();
                            start();
                            return;
                        }
                        // The hide is posted before the modal message box is shown.
                        this.BeginInvoke(new Action(() =>
                         {
                             this.BeginInvoke(new Action(() =>
                             {
                                 m_OpaqueLayer.Visible = false;
                             }));
                             System.Windows.Forms.MessageBox.Show("Montaging failed. Error picturs order, no overlapping, or oversized pictures！", "System Notification！");
                         }));
                        return;
                    }
                    oldImg = (Bitmap)imgResult.Bitmap.Clone();
                    oldImg.SetResolution(HorizontalResolution, VerticalResolution);
                }
            }
            catch (Exception ex)
            {
                // A timer abort ends the thread quietly; the finally block still disposes the
                // copies.
                if (ex is ThreadAbortException)
                {
                    return;
                }
                this.BeginInvoke(new Action(() =>
                {
                    m_OpaqueLayer.Visible = false;
                }));
                // This message box is shown from the worker thread.
                System.Windows.Forms.MessageBox.Show("Montaging failed. Error picturs order, no overlapping, or oversized pictures！", "System Notification！");
                return;
            }
            finally
            {
                // Runs on success, failure, retry and abort; after a retry the inner call has
                // already cleared the list, so this pass finds it empty.
                lock (sourceImages)
                {
                    foreach (Image<Bgr, byte> image in sourceImages)
                    {
                        image.Dispose();
                    }
                    sourceImages.Clear();
                }
                this.BeginInvoke(new Action(() =>
                {
                    m_OpaqueLayer.Visible = false;
                }));
            }

            // Reached only on success, since every failure path returns above.
            ClearMenory.ClearMemory();
            this.BeginInvoke(new Action(() =>
            {
                if (m_OpaqueLayer != null)
                {
                    m_OpaqueLayer.Enabled = false;
                    m_OpaqueLayer.Visible = false;
                }
                // The result form gets this form as its Tag along with the image data.
                new Frm_Screenshot()
                {
                    oldImg = oldImg,
                    HorizontalResolution = HorizontalResolution,
                    VerticalResolution = VerticalResolution,
                    Tag = this,
                    pixelFormat = pixelFormat
                }.Show();
                this.Hide();
            }));
        }

        private void lab_Back_Click(object sender, EventArgs e)
        {
            // Tag must hold the Frm_Main that opened this form, or the cast throws.
            Frm_Main f = (Frm_Main)this.Tag;
            f.Show();
            this.Close();
        }

        private void lab_AddImg_Click(object sender, EventArgs e)
        {
            // Accepts several files at once, limited to BMP, JPG and PNG by extension.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;
            ofd.Filter = "Image Files|*.BMP;*.jpg;*.JPG;*.png;";
            if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // GetImage also refreshes images; with three boxes filled, choosing three files gives
            // 6 > 5 and nothing is added.
            if (ofd.FileNames.Length + GetImage() > 5)
            {
                System.Windows.Forms.MessageBox.Show("Please select at least five pictures at a time ！", "System Notification！");
                return;
            }
            for (int i = 0; i < ofd.FileNames.Length; i++)
            {
                // An unreadable file is refused with the message that the main form gives, and
                // the files before it stay.
                try
                {
                    using (FileStream fs = new FileStream(ofd.FileNames[i], FileMode.Open, FileAccess.Read))
                    {
                        // A bitmap reads its stream for as long as it lives, so it gets a copy in
                        // memory that is never closed.
                        MemoryStream memory = new MemoryStream();
                        fs.CopyTo(memory);
                        Bitmap bmp = Image.FromStream(memory) as Bitmap;
                        fs.Close();
                        SetImage(bmp);
                    }
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Invalid file！", "System Notification！");
                    return;
                }
            }
        }

        /// <summary>
        /// Shared by all five boxes. Any box whose image is taller than the container is sized to
        /// the container height with the image's aspect; with a container 350 high, a 700x1400
        /// image gives res 0.25 and a 175x350 box.
        /// </summary>
        private void movePictureBox1_UserControlImgChanged(object sender)
        {
            decimal res = 0;
            MovePictureBox pic = sender as MovePictureBox;
            if (pic.Image == null)
            {
                return;
            }
            for (int i = 0; i < movePictureBoxs.Length; i++)
            {
                if (movePictureBoxs[i].Image != null)
                {
                    if (gup_ImgContainer.Height < movePictureBoxs[i].Image.Height)
                    {
                        res = Convert.ToDecimal(gup_ImgContainer.Height) / Convert.ToDecimal(movePictureBoxs[i].Image.Height);
                        movePictureBoxs[i].Height = Convert.ToInt32(Math.Round(Convert.ToDecimal(movePictureBoxs[i].Image.Height) * res));
                        movePictureBoxs[i].Width = Convert.ToInt32(Math.Round(Convert.ToDecimal(movePictureBoxs[i].Image.Width) * res));
                    }
                }
            }
            if (!isad)
            {
                return;
            }
            changedSize();
        }

        /// <summary>
        /// Shrinks the boxes in proportion to fit the container width minus 5-pixel gaps, never
        /// widening one. Example: widths 300, 300, 200 in a 735-wide container give a target of
        /// 725, proportions 0.375, 0.375, 0.25, new widths 272, 272, 181, and a 350 height on the
        /// first box becomes 317 at rate 0.90625.
        /// </summary>
        private void changedSize()
        {
            int c = images.Count;
            int[] changedW = new int[c];
            double[] oldProportions = new double[c];
            double totalw = 0;
            int i;
            for (i = 0; i < c; i++)
            {
                changedW[i] = movePictureBoxs[i].Width;
                totalw = totalw + changedW[i];
            }
            // With no images this is the width plus 5, so the zero total fits and only layout
            // runs.
            int newTotalw = gup_ImgContainer.Width - (c - 1) * 5;
            if (totalw <= newTotalw)
            {
                movelocation();
                return;
            }
            for (i = 0; i < changedW.Length; i++)
            {
                oldProportions[i] = changedW[i] / totalw;
            }
            double[] widths = new double[c];
            for (int j = 0; j < c; j++)
            {
                widths[j] = newTotalw * oldProportions[j];
                double changedRate = widths[j] / movePictureBoxs[j].Width;
                int w = Convert.ToInt32(movePictureBoxs[j].Width * changedRate);
                if (w < movePictureBoxs[j].Width)
                {
                    movePictureBoxs[j].Width = w;
                    int h = Convert.ToInt32(movePictureBoxs[j].Height * changedRate);
                    movePictureBoxs[j].Height = h;
                }
            }
            movelocation();
        }

        /// <summary>
        /// Places the first images.Count boxes in a row at y 13 starting from x 0, each 5 pixels
        /// past the previous right edge, and stores each position as oldLocation; widths 272 and
        /// 272 put the boxes at 0, 277 and 554.
        /// </summary>
        private void movelocation()
        {
            int c = images.Count;

            for (int i = 0; i < c; i++)
            {
                if (i != 0)
                {
                    int X = movePictureBoxs[i - 1].Location.X + movePictureBoxs[i - 1].Width + 5;
                    movePictureBoxs[i].oldLocation = movePictureBoxs[i].Location = new Point(X, 13);
                }
                else
                {
                    movePictureBoxs[i].oldLocation = movePictureBoxs[i].Location = new Point(0, 13);
                }
            }
        }
    }
}
