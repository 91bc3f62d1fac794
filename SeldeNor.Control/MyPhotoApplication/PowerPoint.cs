/*
 * Runs a full-screen slideshow and holds the size arithmetic for placing and panning an image
 * inside a picture box. A PowerPoint form advances through a list of image files on a 1500 ms
 * timer, and a click closes it. A Picture compares the image size with the box size to compute
 * centring margins. It also clamps a pan offset so that it stays within the image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;



namespace MyPhotoApplication
{
    public class windowSize
    {
        public int Width;
        public int Height;
        public double ratio;

        /// <summary>
        /// ratio is width divided by height, so 800x600 gives 1.333; a zero height gives Infinity,
        /// or NaN when both are zero.
        /// </summary>
        public windowSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            this.ratio = (double) (this.Width) / (double)(this.Height);
        }
    }

    public class myPoint
    {
        public int x = 0;
        public int y = 0;
        
        public myPoint()
        {
        }
    }

    public class Shift
    {
        public int x;
        public int y;

        public Shift()
        {
        }
    }

    /// <summary>
    /// local holds the image size, pictureBox the box size, actaul the centring margins and
    /// localPoint the current pan offset.
    /// </summary>
    class Picture
    {
        private Image image;
        public windowSize local;
        public windowSize pictureBox;
        private windowSize actaul;
        public myPoint localPoint;

        public Picture(Image image, PictureBox pic)
        {
            this.image = image;
            
            this.local = new windowSize(image.Width, image.Height);
            this.pictureBox = new windowSize(pic.Width, pic.Height);
            this.initializeActual();
            this.localPoint = new myPoint();
        }
        
        /// <summary>
        /// Width and Height of actaul hold the horizontal and vertical margins. A 600x400 image in
        /// a 1000x800 box gives (200, 200), and an axis where the image is larger gets 0.
        /// </summary>
        public void initializeActual()
        {
            int localHeight = this.local.Height;
            int width = this.pictureBox.Width;
            int height = this.pictureBox.Height;
            int localWidth = this.local.Width;

            int y = (width - localWidth) > 0 ? (width - localWidth) / 2 : 0;
            int y1 = (height - localHeight) > 0 ? (height - localHeight) / 2 : 0;
            this.actaul = new windowSize(y, y1);
        }

        public windowSize getLocal()
        {
            return this.local;
        }

        public windowSize getPictureBox()
        {
            return this.pictureBox;
        }

        public windowSize getActual()
        {
            return this.actaul;
        }

        /// <summary>
        /// The result is localPoint plus the shift, clamped per axis to the range 0 to image size
        /// minus box size. An axis where the image fits in the box stays 0. With a 1200 wide image
        /// in a 1000 wide box and x at 150, a shift of 100 gives 200 and a shift of -200 gives 0.
        /// localPoint itself is not changed; pass the result to setLocalPoin.
        /// </summary>
        public myPoint getChange(Shift sft)
        {
            int y = sft.y;
            int x = sft.x;

            bool xlocalUP = this.localPoint.x + x < 0 ? true : false;
            bool xlocalDown = this.localPoint.x + x > this.local.Width - this.pictureBox.Width ? true : false;
            bool ylocalUP = this.localPoint.y + y < 0 ? true : false;
            bool ylocalDown = this.localPoint.y + y > this.local.Height - this.pictureBox.Height ? true : false;
            bool xoff = sft.x < 0 ? true : false;
            bool yoff = sft.y < 0 ? true : false;
            bool xpicture = this.image.Width > this.pictureBox.Width ? true : false;
            bool ypicture = this.image.Height > this.pictureBox.Height ? true : false;

            myPoint mp = new myPoint();
            
            if (ypicture)
            {
                if (yoff)
                {
                    if (ylocalUP)
                    {
                        mp.y = 0;
                    }
                    else
                    {
                        mp.y = localPoint.y + y;
                    }
                }
                else
                {
                    if (ylocalDown)
                    {
                        mp.y = this.local.Height - this.pictureBox.Height;
                    }
                    else
                    {
                        mp.y = this.localPoint.y + y;
                    }
                }
            }

            if (xpicture)
            {
                if (xoff)
                {
                    if (xlocalUP)
                    {
                        mp.x = 0;
                    }
                    else
                    {
                        mp.x = this.localPoint.x + x;
                    }
                }
                else
                {
                    if (xlocalDown)
                    {
                        mp.x = local.Width - pictureBox.Width;
                    }
                    else
                    {
                        mp.x = this.localPoint.x + x;
                    }
                }
            }

            return mp;
        }

        public void setLocalPoin(myPoint mp)
        {
            this.localPoint = mp;
        }

        /// <summary>
        /// Width and Height are updated in place, the margins are recomputed, and ratio keeps its
        /// constructor value.
        /// </summary>
        public void setPictureBox(PictureBox pic)
        {
            this.pictureBox.Width = pic.Width;
            this.pictureBox.Height = pic.Height;

            initializeActual();
        }
    }

    public class PowerPoint : System.Windows.Forms.Form
    {
        private int index = 0;
        Bitmap myBitmap;
        string[] files;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The form is maximised, borderless and topmost, and the timer is started so showPicture
        /// runs on each tick.
        /// </summary>
        public PowerPoint(string[] files)
        {
            
            this.InitializeComponent();
            this.files = files;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.TopMost = true;
            this.timer1.Enabled = true;
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            this.showPicture();
        }

        /// <summary>
        /// Each call shows one file. A file the Bitmap constructor rejects with ArgumentException
        /// is skipped without changing the display for that tick. Once index passes the end, a tick
        /// only resets it to 0, so three files show 0, 1, 2, then a pause tick, then 0.
        /// </summary>
        public void showPicture()
        {
            bool flag = this.index < this.files.Length;
            if (flag)
            {
                try
                {
                    this.myBitmap = new Bitmap(this.files[this.index]);
                }
                catch (ArgumentException)
                {
                    this.index++;
                    return;
                }
                // The previous bitmap is disposed before it is replaced so each tick does not keep
                // another image and its file handle alive.
                bool flag2 = this.pictureBox1.Image != null;
                if (flag2)
                {
                    this.pictureBox1.Image.Dispose();
                }
                this.pictureBox1.Image = this.myBitmap;
                this.index++;
            }
            else
            {
                this.index = 0;
            }
        }

        /// <summary>
        /// Both the form and the picture box route their clicks here.
        /// </summary>
        private void Form_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// components owns the timer, so disposing it also stops the ticks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                bool flag = this.components != null;
                if (flag)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The picture box fills the form and uses Zoom, which scales each image to fit while
        /// keeping its aspect ratio.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(539, 411);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.Form_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1500;
            this.timer1.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // PowerPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 411);
            this.Controls.Add(this.pictureBox1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PowerPoint";
            this.ShowIcon = false;
            this.Text = "电子相册";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Click += new System.EventHandler(this.Form_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
