namespace ImageStitcher
{
    partial class Frm_Save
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Save));
            this.Pic_Main = new System.Windows.Forms.PictureBox();
            this.lab_Save = new System.Windows.Forms.Label();
            this.lab_Close = new System.Windows.Forms.Label();
            this.lab_minimum = new System.Windows.Forms.Label();
            this.lab_Back = new System.Windows.Forms.Label();
            this.lab_Return = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Main)).BeginInit();
            this.SuspendLayout();
            // 
            // Pic_Main
            // 
            this.Pic_Main.Location = new System.Drawing.Point(214, 100);
            this.Pic_Main.Name = "Pic_Main";
            this.Pic_Main.Size = new System.Drawing.Size(474, 474);
            this.Pic_Main.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pic_Main.TabIndex = 0;
            this.Pic_Main.TabStop = false;
            // 
            // lab_Save
            // 
            this.lab_Save.BackColor = System.Drawing.Color.Transparent;
            this.lab_Save.Image = global::ImageStitcher.Properties.Resources.保存图片;
            this.lab_Save.Location = new System.Drawing.Point(789, 47);
            this.lab_Save.Name = "lab_Save";
            this.lab_Save.Size = new System.Drawing.Size(100, 28);
            this.lab_Save.TabIndex = 1;
            this.lab_Save.Tag = "保存图片";
            this.lab_Save.Click += new System.EventHandler(this.lab_Save_Click);
            // 
            // lab_Close
            // 
            this.lab_Close.BackColor = System.Drawing.Color.Transparent;
            this.lab_Close.Image = global::ImageStitcher.Properties.Resources.外框按钮_04;
            this.lab_Close.Location = new System.Drawing.Point(863, 0);
            this.lab_Close.Name = "lab_Close";
            this.lab_Close.Size = new System.Drawing.Size(36, 36);
            this.lab_Close.TabIndex = 6;
            this.lab_Close.Tag = "外框按钮_04";
            this.lab_Close.Click += new System.EventHandler(this.lab_Close_Click);
            // 
            // lab_minimum
            // 
            this.lab_minimum.BackColor = System.Drawing.Color.Transparent;
            this.lab_minimum.Image = global::ImageStitcher.Properties.Resources.外框按钮_02;
            this.lab_minimum.Location = new System.Drawing.Point(823, 0);
            this.lab_minimum.Name = "lab_minimum";
            this.lab_minimum.Size = new System.Drawing.Size(36, 36);
            this.lab_minimum.TabIndex = 5;
            this.lab_minimum.Tag = "外框按钮_02";
            this.lab_minimum.Click += new System.EventHandler(this.lab_minimum_Click);
            // 
            // lab_Back
            // 
            this.lab_Back.BackColor = System.Drawing.Color.Transparent;
            this.lab_Back.Image = global::ImageStitcher.Properties.Resources.返回;
            this.lab_Back.Location = new System.Drawing.Point(69, 47);
            this.lab_Back.Name = "lab_Back";
            this.lab_Back.Size = new System.Drawing.Size(74, 28);
            this.lab_Back.TabIndex = 15;
            this.lab_Back.Tag = "返回";
            this.lab_Back.Click += new System.EventHandler(this.lab_Back_Click);
            // 
            // lab_Return
            // 
            this.lab_Return.BackColor = System.Drawing.Color.Transparent;
            this.lab_Return.Image = global::ImageStitcher.Properties.Resources.重新上传;
            this.lab_Return.Location = new System.Drawing.Point(695, 47);
            this.lab_Return.Name = "lab_Return";
            this.lab_Return.Size = new System.Drawing.Size(86, 28);
            this.lab_Return.TabIndex = 16;
            this.lab_Return.Tag = "重新上传";
            this.lab_Return.Click += new System.EventHandler(this.lab_Return_Click);
            // 
            // Frm_Save
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageStitcher.Properties.Resources._4;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.lab_Return);
            this.Controls.Add(this.lab_Back);
            this.Controls.Add(this.lab_Close);
            this.Controls.Add(this.lab_minimum);
            this.Controls.Add(this.lab_Save);
            this.Controls.Add(this.Pic_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_Save";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gallafen Montaging";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_Save_FormClosed);
            this.Load += new System.EventHandler(this.Frm_Save_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Main)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox Pic_Main;
        private System.Windows.Forms.Label lab_Save;
        private System.Windows.Forms.Label lab_Close;
        private System.Windows.Forms.Label lab_minimum;
        private System.Windows.Forms.Label lab_Back;
        private System.Windows.Forms.Label lab_Return;
    }
}
