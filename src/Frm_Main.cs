/*
 * Opening screen: the add-image label lets the user pick one to five image files. Each file is
 * read fully into memory as a bitmap, and the set goes to a new Frm_Stitching, shown modally while
 * this form hides. Closing this form by any route ends the UI thread's message loop.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace ImageStitcher
{
    public partial class Frm_Main : FrmBase
    {
        public Frm_Main()
        {
            InitializeComponent();
        }

        private void Frm_Main_Load(object sender, EventArgs e)
        {
        
        }


        private void lab_Close_Click(object sender, EventArgs e)
        {
            Application.ExitThread();//退出程序
        }

        private void lab_minimum_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

    
        private void lab__AddImg_Click(object sender, EventArgs e)
        {
            #region
            OpenFileDialog dialog = new OpenFileDialog();
            //设置是否可以选择多个文件
            dialog.Multiselect = true;
            //设置筛选格式
            dialog.Filter = "Image Files|*.BMP;*.jpg;*.JPG;*.png;*.gif;*.icon;*.ico;*.tif;*.tiff;";
            if (dialog.ShowDialog() != DialogResult.OK)  //已经选择图片
            {
                return;
            }
            else if (dialog.FileNames.Length > 0)
            {
                Frm_Stitching from1 = new Frm_Stitching();//这是快速拼接界面

                // More than five files cancels the whole selection, and the stitching form is
                // never shown.
                if (dialog.FileNames.Length > 5)
                {
                    MessageBox.Show("Please select no more than 5 pictures！", "System Notification！");
                    return;
                }
                // Bitmaps are added to the stitching form's images list in the order the dialog
                // returns the file names.
                for (int i = 0; i < dialog.FileNames.Length; i++)
                {
                    try
                    {
                        using (FileStream stream = new FileStream(dialog.FileNames[i], FileMode.Open, FileAccess.Read))
                        {
                            // A bitmap reads its stream for as long as it lives, so it gets a copy in
                            // memory that is never closed.
                            MemoryStream memory = new MemoryStream();
                            stream.CopyTo(memory);
                            Bitmap bmp = Image.FromStream(memory) as Bitmap;
                            stream.Close();
                            from1.images.Add(bmp);
                        }
                    }
                    catch
                    {
                        // One unreadable or undecodable file abandons the whole batch with a
                        // single message, and the stitching form is not shown.
                        MessageBox.Show("Invalid file！", "System Notification！");
                        return;
                    }
                }
                this.Hide();
                // Tag carries a reference to this hidden form into the stitching form. ShowDialog
                // then blocks here until that form closes.
                from1.Tag = this;
                from1.ShowDialog();
        }
            #endregion
        }

        private void lab_minimum_MouseEnter(object sender, EventArgs e)
        {
        }

        private void lab_minimum_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ExitThread ends the message loop even while other forms are only hidden.
        /// </summary>
        private void Frm_Main_FormClosing(object sender, FormClosingEventArgs e)
        {         
                Application.ExitThread();//退出程序
        }


    }
}
