/*
 * A borderless crop window shows a bitmap shrunk to fit a picture box, lets the user move or
 * resize a selection frame over it, and passes the chosen region of the source bitmap to a save
 * form. Load first fits the image, which sets the display-to-source ratio. It then draws the
 * rulers, which set the pixels-per-unit values that GetCm and GetPixel divide and multiply by, and
 * only then fills the size boxes. The mouse handlers move or resize the frame through a
 * MyRectangle object that shares the picture box and its Graphics with this form. On confirm, the
 * frame is divided by the same ratio to get source pixels. The caller must set oldImg, and should
 * set pixelFormat and both resolutions, before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;


namespace ImageStitcher
{
    public class Frm_Screenshot : FrmBase
    {

        #region Fields

        /// <summary>
        /// Pixel format of the cropped copy made in lab_Yes_Click; it is set from outside and read
        /// only there.
        /// </summary>
        public PixelFormat pixelFormat;

        private Graphics MainPainter;
        private bool isDowned = false;
        private bool RectReady = false;

        private Image baseImage;
        private Point moveModeDownPoint;

        private MyRectangle myRectangle;

        private bool moveMode;
        private bool changeSizeMode;

        private int CurX;
        private int CurY;
        public Control UserParent;

        /// <summary>
        /// After changsize runs, these hold the displayed size of the picture box, not the size of
        /// the source image.
        /// </summary>
        int oldpicWitch;
        int oldpicHeight;
        /// <summary>
        /// Displayed size divided by source size; lab_Yes_Click divides frame coordinates by it to
        /// get source pixels.
        /// </summary>
        decimal multiple;
        /// <summary>
        /// Displayed pixels per ruler unit, set by Ruler; the unit is a millimetre, or a centimetre
        /// when isCm is true.
        /// </summary>
        private double WunitSize; //水平
        private double HunitSize;//垂直
        private bool isCm;

        /// <summary>
        /// Applied with SetResolution to the cropped bitmap before it is handed on.
        /// </summary>
        public float HorizontalResolution{ get; set; }
        public float VerticalResolution { get; set; }

        #endregion

        private void Frm_Screenshot_FormClosed(object sender, FormClosedEventArgs e)
        {
           Application.ExitThread();
        }

        private void btnFullScreen_Click(object sender, EventArgs e)
        {
        }

        private void SaveImage(Image image)
        {
            image.Save("1.jpg");
        }


        #region 构造和加载

        private IContainer components;

        private PictureBox pic_resultImageBox;

        private Panel pan_Workbench;

        private TrackBar trackb_Enlarge;       


        #endregion

        /// <summary>
        /// The source image; Load, changsize, Ruler and lab_Yes_Click all read it, so it must be
        /// set before the form loads.
        /// </summary>
        public Bitmap oldImg { get; set; }
        public Frm_Screenshot()
        {
           
            InitializeComponent();
            myRectangle = new MyRectangle();
            moveModeDownPoint = new Point();
            pic_resultImageBox.Cursor = myRectangle.MyCursor;
            // Double buffering for the form's own painting; the frame is drawn separately, through
            // CreateGraphics on the picture box.
            this.SetStyle(ControlStyles.UserPaint
                            | ControlStyles.AllPaintingInWmPaint
                            | ControlStyles.OptimizedDoubleBuffer, true);
        }
        
        private void Frm_Screenshot_Load(object sender, EventArgs e)
        {
            pic_resultImageBox.Image = oldImg;
            changsize();
            MainPainter = pic_resultImageBox.CreateGraphics();
            myRectangle.pb = pic_resultImageBox;
            myRectangle.MainGraphics = MainPainter;
            isDowned = false;
            RectReady = true;
            // The first frame covers nearly the whole displayed image, inset 5 px at the top and
            // left; RectReady is already true, so the mouse moves or resizes this frame rather
            // than starting a new one.
            myRectangle.Rect = new Rectangle(5, 5, oldpicWitch- 15, oldpicHeight- 15);
            baseImage = pic_resultImageBox.Image;
            changeSizeMode = false;
            moveMode = false;
            myRectangle.Draw(this.BackColor);
            // Ruler must run before GetCm below, because it sets WunitSize and HunitSize, which
            // GetCm divides by.
            using (Graphics g = CreateGraphics())
            {
                Ruler(15, 15, g);
            }

           
            UserParent = pic_resultImageBox.Parent;

            myRectangle.MaxHeight = oldpicHeight;
            myRectangle.MaxWidth = oldpicWitch;

            txt_Width.Text = GetCm(myRectangle.Width,true).ToString();
            txt_Height.Text = GetCm(myRectangle.Height, false).ToString();
 
        }
        /// <summary>
        /// Scales by the longer side so the image keeps its aspect ratio. Example: 1000x500 in a
        /// 474-wide box gives multiple 0.474 and a 474x237 display; a 500x1000 image uses the 474
        /// height and gives 237x474.
        /// </summary>
        private void changsize()
        {
            oldpicWitch = oldImg.Width;
            oldpicHeight = oldImg.Height;
            decimal oP_width = oldpicWitch;
            decimal oP_height = oldpicHeight;

            if(oldImg.Width >= oldImg.Height)
            {
                multiple = (decimal)pic_resultImageBox.Width / oldImg.Width;
                  oP_height = oldImg.Height * multiple;
                  oP_width = oldImg.Width * multiple;

            }
            else
            {
                multiple = (decimal)pic_resultImageBox.Height / oldImg.Height;
                oP_width = oldpicWitch * multiple;
                oP_height = oldImg.Height * multiple;
            }

            // Both the picture box and the stored sizes take the rounded display size, so the
            // frame limits set in Load match what is shown.
            pic_resultImageBox.Height= oldpicHeight =(int) System.Math.Round(oP_height);
            pic_resultImageBox.Width = oldpicWitch = (int)System.Math.Round(oP_width);


        }
        
        
        #region 图片框鼠标关联事件

        private void pic_resultImageBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CurX = e.X;
                CurY = e.Y;

                isDowned = true;
                // A new frame starts at the press point only when no frame is ready; otherwise the
                // press point becomes the anchor for moving the frame.
                if (!RectReady)
                {
                    myRectangle.DownPointX = e.X;
                    myRectangle.DownPointY = e.Y;
                    myRectangle.X = e.X;
                    myRectangle.Y = e.Y;
                }
                if (RectReady)
                {
                    moveModeDownPoint = new Point(e.X, e.Y);
                }

            }

        }

        private void pic_resultImageBox_MouseMove(object sender, MouseEventArgs e)
        {
            // The size boxes are refreshed on every move, even when nothing changes.
            txt_Width.Text = GetCm(myRectangle.Width, true).ToString();
            txt_Height.Text = GetCm(myRectangle.Height, false).ToString();
            if (!RectReady)
            {
                if (isDowned)
                {
                    myRectangle.Draw(e, pic_resultImageBox.BackColor);
                }

            }
            else
            {
                myRectangle.CheckMouseLocation(e);

                pic_resultImageBox.Cursor = myRectangle.MyCursor;
                changeSizeMode = myRectangle.ChangeSizeMode;
                // Moving needs both MyRectangle's move state and a press point inside the frame,
                // so a drag that starts outside the frame does not move it.
                moveMode = myRectangle.MoveMode && myRectangle.Contains(moveModeDownPoint.X, moveModeDownPoint.Y);

                if (changeSizeMode)
                {
                    moveMode = false;
                    myRectangle.Draw(this.BackColor);
                    myRectangle.ChangeSize(e);
                    myRectangle.Draw(this.BackColor);
                }

                if (moveMode)
                {

                    int resultLocationX = myRectangle.X + e.X - moveModeDownPoint.X;
                    int resultLocationY = myRectangle.Y + e.Y - moveModeDownPoint.Y;

                    // A move that would push any edge outside the picture box is dropped whole,
                    // and the anchor stays put. Example: X 100, width 200, box 474, pointer 200 px
                    // right of the anchor gives 300 + 200 > 474, so the frame does not move.
                    if ((resultLocationX < 0) ||
                        (resultLocationY < 0) ||
                        (resultLocationX + myRectangle.Width > pic_resultImageBox.Width) ||
                        (resultLocationY + myRectangle.Height > pic_resultImageBox.Height))
                    {
                        return;
                    }

                    // The previous Graphics, first the one made in Load, is disposed, and a new
                    // one is taken for this move.
                    myRectangle.MainGraphics.Dispose();
                    myRectangle.MainGraphics = pic_resultImageBox.CreateGraphics();
                    changeSizeMode = false;
                    myRectangle.Draw(this.BackColor);

                    myRectangle.X = resultLocationX;
                    myRectangle.Y = resultLocationY;
                    // The anchor follows the pointer, so each move adds only the change since the
                    // last event.
                    moveModeDownPoint.X = e.X;
                    moveModeDownPoint.Y = e.Y;

                    myRectangle.Draw(this.BackColor);

                }
            }
        }


        private void pic_resultImageBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isDowned = false;
                RectReady = true;
            }

        }

        #endregion
        private void Frm_Screenshot_Activated(object sender, EventArgs e)
        {
        }

        private void Frm_Screenshot_Resize(object sender, EventArgs e)
        {
        }

        //调整图片大小
        private void trackb_Enlarge_Scroll(object sender, EventArgs e)
        {
            // The track bar's Maximum is 5, so size runs from 1 to 6. Value 5 shows the source
            // image at full size; otherwise the display is scaled by size, so 474x237 at value 2
            // becomes 1422x711.
            int size = trackb_Enlarge.Value + 1;
            myRectangle.MainGraphics = pic_resultImageBox.CreateGraphics();

            if (size == trackb_Enlarge.Maximum + 1)
            {
                this.pic_resultImageBox.Width = oldImg.Width;
                this.pic_resultImageBox.Height = oldImg.Height;
            }
            else
            {
                this.pic_resultImageBox.Width = oldpicWitch * size;
                this.pic_resultImageBox.Height = oldpicHeight * size;
            }

            // The frame limits follow the new box size, and the rulers are redrawn because their
            // unit size depends on the box size.
            myRectangle.MaxHeight = pic_resultImageBox.Height;
            myRectangle.MaxWidth = pic_resultImageBox.Width;
            myRectangle.Draw(this.BackColor);
            this.pic_resultImageBox.Location = new Point(0, 0);
            this.Refresh();
            using (Graphics g = CreateGraphics())
            {
                Ruler(15, 15, g);
            }
        }

        private void lab_Yes_Click(object sender, EventArgs e)
        {
            try
            {
                Frm_Save fsave = new Frm_Save();

                // Maps display coordinates to source pixels. Example: multiple 0.474 and a frame
                // at (5,5) sized 459x222 give (11,11) sized 968x468.
                Rectangle rect = new Rectangle(new Point(Convert.ToInt32(myRectangle.Rect.X / multiple), Convert.ToInt32(myRectangle.Rect.Y / multiple)),
                    new Size(Convert.ToInt32(myRectangle.Rect.Width / multiple), Convert.ToInt32(myRectangle.Rect.Height / multiple)));

                // Each value is rounded on its own, so a frame at the picture's far edges can map
                // a pixel or two past them: the rectangle is kept within the picture for Clone.
                // Any exception is appended to error.txt and the window stays open.
                rect.Intersect(new Rectangle(Point.Empty, oldImg.Size));
                Bitmap bitmap = oldImg.Clone(rect, pixelFormat);
                bitmap.SetResolution(HorizontalResolution, VerticalResolution);
                // Tag hands this window to the save form, and this window is hidden, not closed.
                fsave.Tag = this; fsave.Img = bitmap; fsave.Show();
                this.Hide();
            }
            catch (Exception exx)
            {
                File.AppendAllText(Application.StartupPath + "/error.txt", exx.ToString());
            }
        }

        /// <summary>  
        /// 按指定大小缩小图片  
        /// </summary>  
        /// <param name="originalImage">原始图片</param>  
        /// <param name="toWidth">要保存的图片宽度</param>  
        /// <param name="toHeight">要保存的图片高度</param>  
        /// <returns>返回要保存的图片</returns>  
        public Bitmap ReduceImage(Bitmap originalImage, int toWidth, int toHeight)
        {
            // The source image is given the default resolution of a new 1x1 bitmap before any
            // early return, so images returned unchanged are changed too.
            Bitmap bitmap = new Bitmap(1, 1);
            originalImage.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);
            if (toWidth <= 0 && toHeight <= 0)
            {
                return originalImage;
            }

            // When both limits are set, the image is scaled to exactly that size, ignoring aspect
            // ratio, unless it is smaller than both.
            if (toWidth > 0 && toHeight > 0)
            {
                if (originalImage.Width < toWidth && originalImage.Height < toHeight)
                {
                    return originalImage;
                }
            }
            else if (toWidth <= 0 && toHeight > 0)
            {
                if (originalImage.Height < toHeight)
                {
                    return originalImage;
                }
                // Only one limit is given, so the other comes from the aspect ratio. Example:
                // 2000x1000 with height 250 gives width 2000*250/1000 = 500.
                toWidth = originalImage.Width * toHeight / originalImage.Height;
            }
            else if (toHeight <= 0 && toWidth > 0)
            {
                if (originalImage.Width < toWidth)
                {
                    return originalImage;
                }
                toHeight = originalImage.Height * toWidth / originalImage.Width;
            }

            Bitmap pReducedImage = new Bitmap(toWidth, toHeight);
            using (Graphics g = Graphics.FromImage(pReducedImage))
            {
                g.InterpolationMode = InterpolationMode.High;
                g.SmoothingMode = SmoothingMode.HighQuality;

                g.Clear(Color.Transparent);
                g.DrawImage(originalImage, new Rectangle(0, 0, toWidth, toHeight),
                    new Rectangle(0, 0, originalImage.Width, originalImage.Height), GraphicsUnit.Pixel);
                // Once a reduced copy exists, the source bitmap is disposed, so callers must use
                // only the returned bitmap; when no copy is made, the same object comes back.
                originalImage.Dispose();

                return pReducedImage;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        //获取厘米值
        private double GetCm(double pixel,bool IsWidth)
        {
            double cm = 0;
   
            if (IsWidth)
            {
                cm = pixel / WunitSize;
            }
            else
            {
                cm = pixel / HunitSize;
            }

            if(!isCm)
            {
                cm = cm / 10;
            }
            return Math.Round(cm,2);
        }

        Label label1;
        Label label2;
        TextBox txt_Width;
        TextBox txt_Height;
        Label lab_Yes;
        Label label3;
        Label label4;
        Label lab_Back;
        Label lab_Close;
        Label lab_minimum;
        Label label5;

        //测量图片
        private void Ruler(int wSize, int ySize, Graphics g)
        {

            //ruler1.  X
            double oldImg_W_CM = (oldImg.Width / oldImg.HorizontalResolution) * 2.54 * 10;

            //ruler2.  Y
            double oldImg_H_CM = (oldImg.Height / oldImg.VerticalResolution) * 2.54 * 10;

            WunitSize = pic_resultImageBox.Width / oldImg_W_CM;

            HunitSize = pic_resultImageBox.Height / oldImg_H_CM;

            if (WunitSize < 5 || HunitSize<5)
            {
                HunitSize = HunitSize * 10;
                WunitSize = WunitSize * 10;

                isCm = true;
            }

            // 150 ticks at most on each axis; a loop stops early once a tick would reach the
            // panel's far edge.
            wSize = wSize * 10;
            ySize = ySize * 10;
            // The rulers are drawn on the form surface, 20 px above and left of the panel, not on
            // the picture box, with g, which the caller owns.
            Point point = pan_Workbench.Location;

            //绘制水平和垂直线  
            Pen pen = new Pen(Color.Red, 1);
            Font zeroFont = new Font("Arial", 7);
            Font font = new Font("Arial", 6);
            SolidBrush brush = new SolidBrush(Color.Red);
            g.DrawLine(pen, new Point(point.X, point.Y - 20), new Point(point.X + pan_Workbench.Width, point.Y - 20));
            g.DrawLine(pen, new Point(point.X - 20, point.Y), new Point(point.X - 20, point.Y + pan_Workbench.Height));
            g.DrawString("0", zeroFont, brush, new PointF(point.X, point.Y - 20));
            g.DrawString("0", zeroFont, brush, new PointF(point.X - 20, point.Y));
            //绘制刻度  
            for (int i = 1; i <= wSize; i++)
            {
                if (point.X + Convert.ToInt32(i * WunitSize) >= point.X + pan_Workbench.Width)
                {
                    break;
                }
                // Every fifth tick is medium and every tenth is long and labelled; in cm mode the
                // label is i itself, in mm mode it is i/10, so both modes label centimetres.
                if (i % 5 == 0 && i % 10 != 0)
                {
                    g.DrawLine(pen, new Point(point.X + Convert.ToInt32(i * WunitSize), point.Y - 25), new Point(point.X + Convert.ToInt32(i * WunitSize), point.Y - 15));

                }
                else if (i % 10 == 0)
                {
                    g.DrawLine(pen, new Point(point.X + Convert.ToInt32(i * WunitSize), point.Y - 27), new Point(point.X + Convert.ToInt32(i * WunitSize), point.Y - 12));

                    if (isCm)
                    {
                        g.DrawString((i).ToString(), font, brush, new PointF((point.X + Convert.ToInt32(i * WunitSize) - 3), point.Y - 12));
                    }
                    else
                    {
                        g.DrawString((i / 10).ToString(), font, brush, new PointF((point.X + Convert.ToInt32(i * WunitSize) - 3), point.Y - 12));
                    }
                }
                else
                {
                    g.DrawLine(pen, new Point(point.X + Convert.ToInt32(i * WunitSize), point.Y - 23), new Point(point.X + Convert.ToInt32(i * WunitSize), point.Y - 17));
                }
            }
            for (int i = 1; i <= ySize; i++)
            {
                if (point.Y + pan_Workbench.Height <= (point.Y + Convert.ToInt32(HunitSize * i)))
                {
                    break;
                }
                if (i % 5 == 0 && i % 10 != 0)
                {
                    g.DrawLine(pen, new Point(point.X - 25, point.Y + Convert.ToInt32(HunitSize * i)), new Point(point.X - 15, point.Y + Convert.ToInt32(HunitSize * i)));

                }
                else if (i % 10 == 0)
                {
                    g.DrawLine(pen, new Point(point.X - 27, point.Y + Convert.ToInt32(HunitSize * i)), new Point(point.X - 12, point.Y + Convert.ToInt32(HunitSize * i)));
                    if (isCm)
                    {
                        g.DrawString((i).ToString(), font, brush, new PointF(point.X - 12, (point.Y + Convert.ToInt32(HunitSize * i) - 3)));
                    }
                    else
                    {
                        g.DrawString((i / 10).ToString(), font, brush, new PointF(point.X - 12, (point.Y + Convert.ToInt32(HunitSize * i) - 3)));
                    }
                }
                else
                {
                    g.DrawLine(pen, new Point(point.X - 23, point.Y + Convert.ToInt32(HunitSize * i)), new Point(point.X - 17, point.Y + Convert.ToInt32(HunitSize * i)));
                }
               
            }
            pen.Dispose();
            zeroFont.Dispose();
            font.Dispose();
            brush.Dispose();
        }


        //返回像素
        private double GetPixel(double cm, bool IsWidth)
        {
            double pixel = 0;

            if (IsWidth)
            {
                pixel = cm * WunitSize;
            }
            else
            {
                pixel = HunitSize * cm;
            }

            if (!isCm)
            {
                pixel = pixel * 10;
            }

            return pixel;
             
        }

        
         //按输入框大小变化
        private void txt_Size_TextChanged(object sender, EventArgs e)
        {
          double width = 0;
          double height = 0;
          if(!double.TryParse(txt_Width.Text.Trim(),out width) || !double.TryParse(txt_Height.Text.Trim(),out height))
          {
              MessageBox.Show("温馨提示！","请输入数字！");
              return;
          }

          width = GetPixel(width, true);
          height = GetPixel(height, false);
          if (width ==0 || height == 0 || width == myRectangle.Width && myRectangle.Height == height)
          {
              return;
          }

          // The handler is detached while the boxes are rewritten below, so writing the clamped
          // values does not call it again.
          txt_Width.TextChanged -= new EventHandler(txt_Size_TextChanged);
          txt_Height.TextChanged -= new EventHandler(txt_Size_TextChanged);
          // Clamps so the frame stays within the limits. Example: Y 5, MaxHeight 237 and a 300 px
          // request give height 232.
          height = myRectangle.Y + height > myRectangle.MaxHeight ? myRectangle.MaxHeight - myRectangle.Y : height;
          
          //根据X的位置判断 裁剪宽度的最大宽度
          width = myRectangle.X + width > myRectangle.MaxWidth ? myRectangle.MaxWidth - myRectangle.X : width;

          myRectangle.Width = Convert.ToInt32(width);
          myRectangle.Height = Convert.ToInt32(height);
          myRectangle.Draw(this.BackColor);

          txt_Width.Text = GetCm(width,true).ToString();
          txt_Height.Text = GetCm(height,false).ToString();

          txt_Width.TextChanged += new EventHandler(txt_Size_TextChanged);
          txt_Height.TextChanged += new EventHandler(txt_Size_TextChanged);
         
        }

        //返回主页操作
        private void lab_Back_Click(object sender, EventArgs e)
        {
            // A new main form is made and shown each time, and this one is only hidden.
            Frm_Main m = new Frm_Main();
            m.Show();

            this.Hide();
        }

        private void lab_minimum_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized; 
        }

        private void lab_Close_Click(object sender, EventArgs e)
        {
            // Ends the message loop on this thread, as closing the form also does.
            Application.ExitThread();
        }

        private void Frm_Screenshot_Shown(object sender, EventArgs e)
        {
        }

        private void Frm_Screenshot_Paint(object sender, PaintEventArgs e)
        {
            // The rulers are drawn into the form's paint buffer and the frame straight onto the
            // picture box, so every paint of the form has to draw them again.
            Ruler(15, 15, e.Graphics);
            myRectangle.Draw(this.BackColor);
        }

        private void pic_resultImageBox_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Messages with id 0x14 are dropped before the base handler sees them; all others pass
        /// through.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            
            if (m.Msg == 0x14) return;
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) { this.components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: a 474x474 stretching picture box inside a 637x478 panel at (36,114), a hidden
        /// track bar with Maximum 5, and read-only width and height boxes with cm labels.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Screenshot));
            this.pic_resultImageBox = new System.Windows.Forms.PictureBox();
            this.pan_Workbench = new System.Windows.Forms.Panel();
            this.trackb_Enlarge = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Width = new System.Windows.Forms.TextBox();
            this.txt_Height = new System.Windows.Forms.TextBox();
            this.lab_Yes = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lab_Back = new System.Windows.Forms.Label();
            this.lab_Close = new System.Windows.Forms.Label();
            this.lab_minimum = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_resultImageBox)).BeginInit();
            this.pan_Workbench.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackb_Enlarge)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_resultImageBox
            // 
            this.pic_resultImageBox.Location = new System.Drawing.Point(3, 0);
            this.pic_resultImageBox.Name = "pic_resultImageBox";
            this.pic_resultImageBox.Size = new System.Drawing.Size(474, 474);
            this.pic_resultImageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_resultImageBox.TabIndex = 6;
            this.pic_resultImageBox.TabStop = false;
            this.pic_resultImageBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_resultImageBox_Paint);
            this.pic_resultImageBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_resultImageBox_MouseDown);
            this.pic_resultImageBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_resultImageBox_MouseMove);
            this.pic_resultImageBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_resultImageBox_MouseUp);
            // 
            // pan_Workbench
            // 
            this.pan_Workbench.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pan_Workbench.Controls.Add(this.pic_resultImageBox);
            this.pan_Workbench.Location = new System.Drawing.Point(36, 114);
            this.pan_Workbench.Name = "pan_Workbench";
            this.pan_Workbench.Size = new System.Drawing.Size(637, 478);
            this.pan_Workbench.TabIndex = 7;
            // 
            // trackb_Enlarge
            // 
            this.trackb_Enlarge.Location = new System.Drawing.Point(196, 51);
            this.trackb_Enlarge.Maximum = 5;
            this.trackb_Enlarge.Name = "trackb_Enlarge";
            this.trackb_Enlarge.Size = new System.Drawing.Size(104, 45);
            this.trackb_Enlarge.TabIndex = 8;
            this.trackb_Enlarge.Visible = false;
            this.trackb_Enlarge.Scroll += new System.EventHandler(this.trackb_Enlarge_Scroll);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(694, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "width:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(689, 194);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "height:";
            // 
            // txt_Width
            // 
            this.txt_Width.Location = new System.Drawing.Point(734, 149);
            this.txt_Width.Name = "txt_Width";
            this.txt_Width.ReadOnly = true;
            this.txt_Width.Size = new System.Drawing.Size(64, 21);
            this.txt_Width.TabIndex = 10;
            // 
            // txt_Height
            // 
            this.txt_Height.Location = new System.Drawing.Point(734, 194);
            this.txt_Height.Name = "txt_Height";
            this.txt_Height.ReadOnly = true;
            this.txt_Height.Size = new System.Drawing.Size(64, 21);
            this.txt_Height.TabIndex = 10;
            // 
            // lab_Yes
            // 
            this.lab_Yes.BackColor = System.Drawing.Color.Transparent;
            this.lab_Yes.Image = global::ImageStitcher.Properties.Resources.确认截图_03;
            this.lab_Yes.Location = new System.Drawing.Point(700, 57);
            this.lab_Yes.Name = "lab_Yes";
            this.lab_Yes.Size = new System.Drawing.Size(145, 28);
            this.lab_Yes.TabIndex = 12;
            this.lab_Yes.Tag = "确认截图_03";
            this.lab_Yes.Click += new System.EventHandler(this.lab_Yes_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(801, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "cm";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(801, 194);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "cm";
            // 
            // lab_Back
            // 
            this.lab_Back.BackColor = System.Drawing.Color.Transparent;
            this.lab_Back.Image = global::ImageStitcher.Properties.Resources.返回;
            this.lab_Back.Location = new System.Drawing.Point(50, 57);
            this.lab_Back.Name = "lab_Back";
            this.lab_Back.Size = new System.Drawing.Size(74, 28);
            this.lab_Back.TabIndex = 14;
            this.lab_Back.Tag = "返回";
            this.lab_Back.Click += new System.EventHandler(this.lab_Back_Click);
            // 
            // lab_Close
            // 
            this.lab_Close.BackColor = System.Drawing.Color.Transparent;
            this.lab_Close.Image = global::ImageStitcher.Properties.Resources.外框按钮_04;
            this.lab_Close.Location = new System.Drawing.Point(862, 0);
            this.lab_Close.Name = "lab_Close";
            this.lab_Close.Size = new System.Drawing.Size(36, 36);
            this.lab_Close.TabIndex = 16;
            this.lab_Close.Tag = "外框按钮_04";
            this.lab_Close.Click += new System.EventHandler(this.lab_Close_Click);
            // 
            // lab_minimum
            // 
            this.lab_minimum.BackColor = System.Drawing.Color.Transparent;
            this.lab_minimum.Image = global::ImageStitcher.Properties.Resources.外框按钮_02;
            this.lab_minimum.Location = new System.Drawing.Point(822, 0);
            this.lab_minimum.Name = "lab_minimum";
            this.lab_minimum.Size = new System.Drawing.Size(36, 36);
            this.lab_minimum.TabIndex = 15;
            this.lab_minimum.Tag = "外框按钮_02";
            this.lab_minimum.Click += new System.EventHandler(this.lab_minimum_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(699, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(160, 16);
            this.label5.TabIndex = 17;
            this.label5.Text = "Crop Size of Images";
            // 
            // Frm_Screenshot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageStitcher.Properties.Resources._3;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lab_Close);
            this.Controls.Add(this.lab_minimum);
            this.Controls.Add(this.lab_Back);
            this.Controls.Add(this.lab_Yes);
            this.Controls.Add(this.txt_Height);
            this.Controls.Add(this.txt_Width);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trackb_Enlarge);
            this.Controls.Add(this.pan_Workbench);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_Screenshot";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gallafen Montaging";
            this.Activated += new System.EventHandler(this.Frm_Screenshot_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_Screenshot_FormClosed);
            this.Load += new System.EventHandler(this.Frm_Screenshot_Load);
            this.Shown += new System.EventHandler(this.Frm_Screenshot_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Frm_Screenshot_Paint);
            this.Resize += new System.EventHandler(this.Frm_Screenshot_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pic_resultImageBox)).EndInit();
            this.pan_Workbench.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackb_Enlarge)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
