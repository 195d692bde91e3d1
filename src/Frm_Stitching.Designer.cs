namespace ImageStitcher
{
    partial class Frm_Stitching
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer added container-owned components.
            // base.Dispose must run either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Stitching));
            this.lab_AddImg = new System.Windows.Forms.Label();
            this.lab_Back = new System.Windows.Forms.Label();
            this.lab_Start = new System.Windows.Forms.Label();
            this.lab_Close = new System.Windows.Forms.Label();
            this.lab_minimum = new System.Windows.Forms.Label();
            this.gup_ImgContainer = new System.Windows.Forms.GroupBox();
            this.movePictureBox4 = new MovePictureBox();
            this.movePictureBox3 = new MovePictureBox();
            this.movePictureBox2 = new MovePictureBox();
            this.movePictureBox5 = new MovePictureBox();
            this.movePictureBox1 = new MovePictureBox();
            this.gup_ImgContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_AddImg
            // 
            this.lab_AddImg.BackColor = System.Drawing.Color.Transparent;
            this.lab_AddImg.Image = global::ImageStitcher.Properties.Resources.添加图片2;
            this.lab_AddImg.Location = new System.Drawing.Point(674, 96);
            this.lab_AddImg.Name = "lab_AddImg";
            this.lab_AddImg.Size = new System.Drawing.Size(131, 28);
            this.lab_AddImg.TabIndex = 12;
            this.lab_AddImg.Tag = "添加图片2";
            this.lab_AddImg.Click += new System.EventHandler(this.lab_AddImg_Click);
            // 
            // lab_Back
            // 
            this.lab_Back.BackColor = System.Drawing.Color.Transparent;
            this.lab_Back.Image = global::ImageStitcher.Properties.Resources.返回;
            this.lab_Back.Location = new System.Drawing.Point(72, 58);
            this.lab_Back.Name = "lab_Back";
            this.lab_Back.Size = new System.Drawing.Size(74, 28);
            this.lab_Back.TabIndex = 11;
            this.lab_Back.Tag = "返回";
            this.lab_Back.Click += new System.EventHandler(this.lab_Back_Click);
            // 
            // lab_Start
            // 
            this.lab_Start.BackColor = System.Drawing.Color.Transparent;
            this.lab_Start.Image = global::ImageStitcher.Properties.Resources.开始拼图;
            this.lab_Start.Location = new System.Drawing.Point(674, 58);
            this.lab_Start.Name = "lab_Start";
            this.lab_Start.Size = new System.Drawing.Size(145, 28);
            this.lab_Start.TabIndex = 10;
            this.lab_Start.Tag = "开始拼图";
            this.lab_Start.Click += new System.EventHandler(this.lab_Start_Click);
            // 
            // lab_Close
            // 
            this.lab_Close.BackColor = System.Drawing.Color.Transparent;
            this.lab_Close.Image = ((System.Drawing.Image)(resources.GetObject("lab_Close.Image")));
            this.lab_Close.Location = new System.Drawing.Point(860, -1);
            this.lab_Close.Name = "lab_Close";
            this.lab_Close.Size = new System.Drawing.Size(36, 36);
            this.lab_Close.TabIndex = 9;
            this.lab_Close.Tag = "外框按钮_04";
            this.lab_Close.Click += new System.EventHandler(this.lab_Close_Click);
            // 
            // lab_minimum
            // 
            this.lab_minimum.BackColor = System.Drawing.Color.Transparent;
            this.lab_minimum.Image = ((System.Drawing.Image)(resources.GetObject("lab_minimum.Image")));
            this.lab_minimum.Location = new System.Drawing.Point(820, -1);
            this.lab_minimum.Name = "lab_minimum";
            this.lab_minimum.Size = new System.Drawing.Size(36, 36);
            this.lab_minimum.TabIndex = 8;
            this.lab_minimum.Tag = "外框按钮_02";
            this.lab_minimum.Click += new System.EventHandler(this.lab_minimum_Click);
            // 
            // gup_ImgContainer
            // 
            this.gup_ImgContainer.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gup_ImgContainer.Controls.Add(this.movePictureBox4);
            this.gup_ImgContainer.Controls.Add(this.movePictureBox3);
            this.gup_ImgContainer.Controls.Add(this.movePictureBox2);
            this.gup_ImgContainer.Controls.Add(this.movePictureBox5);
            this.gup_ImgContainer.Controls.Add(this.movePictureBox1);
            this.gup_ImgContainer.Location = new System.Drawing.Point(83, 127);
            this.gup_ImgContainer.Name = "gup_ImgContainer";
            this.gup_ImgContainer.Size = new System.Drawing.Size(735, 350);
            this.gup_ImgContainer.TabIndex = 5;
            this.gup_ImgContainer.TabStop = false;
            // 
            // movePictureBox4
            // 
            this.movePictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.movePictureBox4.Image = null;
            this.movePictureBox4.Location = new System.Drawing.Point(444, 13);
            this.movePictureBox4.Name = "movePictureBox4";
            this.movePictureBox4.oldLocation = new System.Drawing.Point(0, 0);
            this.movePictureBox4.Size = new System.Drawing.Size(122, 331);
            this.movePictureBox4.TabIndex = 0;
            this.movePictureBox4.Visible = false;
            this.movePictureBox4.UserControlImgChanged += new MovePictureBox.ImageChanged(this.movePictureBox1_UserControlImgChanged);
            // 
            // movePictureBox3
            // 
            this.movePictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.movePictureBox3.Image = null;
            this.movePictureBox3.Location = new System.Drawing.Point(298, 13);
            this.movePictureBox3.Name = "movePictureBox3";
            this.movePictureBox3.oldLocation = new System.Drawing.Point(0, 0);
            this.movePictureBox3.Size = new System.Drawing.Size(122, 331);
            this.movePictureBox3.TabIndex = 0;
            this.movePictureBox3.Visible = false;
            this.movePictureBox3.UserControlImgChanged += new MovePictureBox.ImageChanged(this.movePictureBox1_UserControlImgChanged);
            // 
            // movePictureBox2
            // 
            this.movePictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.movePictureBox2.Image = null;
            this.movePictureBox2.Location = new System.Drawing.Point(152, 13);
            this.movePictureBox2.Name = "movePictureBox2";
            this.movePictureBox2.oldLocation = new System.Drawing.Point(0, 0);
            this.movePictureBox2.Size = new System.Drawing.Size(122, 331);
            this.movePictureBox2.TabIndex = 0;
            this.movePictureBox2.Visible = false;
            this.movePictureBox2.UserControlImgChanged += new MovePictureBox.ImageChanged(this.movePictureBox1_UserControlImgChanged);
            // 
            // movePictureBox5
            // 
            this.movePictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.movePictureBox5.Image = null;
            this.movePictureBox5.Location = new System.Drawing.Point(590, 13);
            this.movePictureBox5.Name = "movePictureBox5";
            this.movePictureBox5.oldLocation = new System.Drawing.Point(0, 0);
            this.movePictureBox5.Size = new System.Drawing.Size(122, 331);
            this.movePictureBox5.TabIndex = 0;
            this.movePictureBox5.Visible = false;
            this.movePictureBox5.UserControlImgChanged += new MovePictureBox.ImageChanged(this.movePictureBox1_UserControlImgChanged);
            // 
            // movePictureBox1
            // 
            this.movePictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.movePictureBox1.Image = null;
            this.movePictureBox1.Location = new System.Drawing.Point(6, 13);
            this.movePictureBox1.Name = "movePictureBox1";
            this.movePictureBox1.oldLocation = new System.Drawing.Point(0, 0);
            this.movePictureBox1.Size = new System.Drawing.Size(122, 331);
            this.movePictureBox1.TabIndex = 0;
            this.movePictureBox1.Visible = false;
            this.movePictureBox1.UserControlImgChanged += new MovePictureBox.ImageChanged(this.movePictureBox1_UserControlImgChanged);
            // 
            // Frm_Stitching
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageStitcher.Properties.Resources._2;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.ControlBox = false;
            this.Controls.Add(this.lab_AddImg);
            this.Controls.Add(this.lab_Back);
            this.Controls.Add(this.lab_Start);
            this.Controls.Add(this.lab_Close);
            this.Controls.Add(this.lab_minimum);
            this.Controls.Add(this.gup_ImgContainer);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_Stitching";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gallafen Montaging";
            this.Load += new System.EventHandler(this.Frm_Stitching_Load);
            this.gup_ImgContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox gup_ImgContainer;

        /// <summary>
        /// All five boxes start hidden and share one image-changed handler. The movePictureBoxs
        /// array, not this order, sets the stitching order.
        /// </summary>
        private MovePictureBox movePictureBox4;
        private MovePictureBox movePictureBox3;
        private MovePictureBox movePictureBox2;
        private MovePictureBox movePictureBox1;
        private System.Windows.Forms.Label lab_Close;
        private System.Windows.Forms.Label lab_minimum;
        private System.Windows.Forms.Label lab_Start;
        private System.Windows.Forms.Label lab_Back;
        private MovePictureBox movePictureBox5;
        private System.Windows.Forms.Label lab_AddImg;


    }
}
