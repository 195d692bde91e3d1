/*
 * Base form for borderless windows: a left-button drag over its own empty area moves the window,
 * and on load each direct child label with a string Tag and an image gets a hover swap. Derived
 * forms add their labels in their own InitializeComponent, which runs in their constructor before
 * Load fires, so the scan in FrmBase_Load sees them.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ImageStitcher
{
    public class FrmBase : Form
	{
        private System.ComponentModel.IContainer components;
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern bool ReleaseCapture();
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        extern static IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, uint wParam, uint lParam);

        /// <summary>
        /// Win32 message and command values; SC_MOVE plus HTCAPTION is the move command that acts
        /// like dragging the title bar.
        /// </summary>
        readonly uint WM_SYSCOMMAND = 0x0112;
        readonly uint SC_MOVE = 0xF010;
        readonly uint HTCAPTION = 0x0002;

        public FrmBase()
		{
			
			InitializeComponent();
        }


        /// <summary>
        /// Only moves over the form itself reach this handler, so dragging over a child control
        /// does not move the window. A move without the left button held starts no drag.
        /// </summary>
        private void FrmBase_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // The form holds mouse capture while the button is down; releasing it first lets the
            // system's move loop take over the mouse.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void FrmBase_Load(object sender, EventArgs e)
        {
            // Only direct children are scanned, so labels inside a panel or other container get no
            // hover effect.
            foreach (Control c in this.Controls)  
            {  
                if (c is Label && c.Tag is string)  //判断lab类型及lab的Tag是不是为string
                {  
                    Label myLab = c as Label;  
                    if (myLab.Image != null)  //检测是否已经设置了图片
                    {  
                        myLab.MouseEnter += new EventHandler(lab_MouseEnter);  
                        myLab.MouseLeave += new EventHandler(lab_MouseLeave);  
                    }  
                }  
            }  
        }

        #region Dispose
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBase));
            this.SuspendLayout();
            // 
            // FrmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBase";
            this.Text = "FrmBase";
            this.Load += new System.EventHandler(this.FrmBase_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmBase_MouseMove);
            this.ResumeLayout(false);

        }
        private void lab_MouseEnter(object sender, EventArgs e)
        {
            Label myLab = sender as Label;
            // For Tag "X" the hover image is the resource "X_change", and MouseLeave restores "X";
            // a name with no resource yields null and the label shows no image.
            myLab.Image = (System.Drawing.Bitmap)ImageStitcher.Properties.Resources.ResourceManager.GetObject(myLab.Tag.ToString() + "_change");
        }


        private void lab_MouseLeave(object sender, EventArgs e)
        {
            Label myLab = sender as Label;
            myLab.Image = (System.Drawing.Bitmap)ImageStitcher.Properties.Resources.ResourceManager.GetObject(myLab.Tag.ToString());
        }
        
    }
}
