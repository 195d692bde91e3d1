namespace ImageStitcher
{
    partial class Frm_Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Main));
            this.lab__AddImg = new System.Windows.Forms.Label();
            this.lab_Close = new System.Windows.Forms.Label();
            this.lab_minimum = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lab__AddImg
            // 
            this.lab__AddImg.BackColor = System.Drawing.Color.Transparent;
            this.lab__AddImg.Image = global::ImageStitcher.Properties.Resources.添加图片_03;
            this.lab__AddImg.Location = new System.Drawing.Point(346, 91);
            this.lab__AddImg.Name = "lab__AddImg";
            this.lab__AddImg.Size = new System.Drawing.Size(226, 102);
            this.lab__AddImg.TabIndex = 5;
            this.lab__AddImg.Tag = "添加图片_03";
            this.lab__AddImg.Click += new System.EventHandler(this.lab__AddImg_Click);
            // 
            // lab_Close
            // 
            this.lab_Close.BackColor = System.Drawing.Color.Transparent;
            this.lab_Close.Image = global::ImageStitcher.Properties.Resources.外框按钮_04;
            this.lab_Close.Location = new System.Drawing.Point(862, 0);
            this.lab_Close.Name = "lab_Close";
            this.lab_Close.Size = new System.Drawing.Size(36, 36);
            this.lab_Close.TabIndex = 4;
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
            this.lab_minimum.TabIndex = 3;
            this.lab_minimum.Tag = "外框按钮_02";
            this.lab_minimum.Click += new System.EventHandler(this.lab_minimum_Click);
            this.lab_minimum.MouseEnter += new System.EventHandler(this.lab_minimum_MouseEnter);
            this.lab_minimum.MouseLeave += new System.EventHandler(this.lab_minimum_MouseLeave);
            // 
            // Frm_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageStitcher.Properties.Resources._1;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.lab__AddImg);
            this.Controls.Add(this.lab_Close);
            this.Controls.Add(this.lab_minimum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gallafen Montaging";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Main_FormClosing);
            this.Load += new System.EventHandler(this.Frm_Main_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lab_minimum;
        private System.Windows.Forms.Label lab_Close;
        private System.Windows.Forms.Label lab__AddImg;
    }
}
