/*
 * Shows a resource bitmap in a picture box that fills a button, and defines square sizes in pixels
 * for that button. The bitmap is picked by number through AskImageIndex. Setting a new index swaps
 * the image and disables the picture box. AskChgdBit is a write-only switch that turns the picture
 * box back on. AskImageSize sets the width and height together.
 */
using Floware.LINQ;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jaldavia
{
    public enum ImageSize
    {
        x32 = 32,
        x64 = 64,
        x96 = 96,
        x128 = 128,
        x192 = 192,
        x256 = 256,
    }
}

namespace Jaldavia.BIT
{
    [ToolboxItem(true)]
    [DefaultEvent("Click")]
    public class AskBitImage : Button
    {
        const string CAT_ASK = "ASK";

        [Category(CAT_ASK)]
        public string AskName { get; set; }

        int askImageIndex;
        [Category(CAT_ASK)]
        [Description("현재 0~2 지원")]
        public int AskImageIndex
        {
            get { return askImageIndex; }
            set
            {
                try
                {
                    askImageIndex = value;
                    // The resource name is "BitImage" plus the index, so index 2 looks up
                    // "BitImage2". Any exception is swallowed, and askImageIndex keeps the new
                    // value even if no image loads.
                    var bmp = LINQ.resourceBitmap("BitImage" + AskImageIndex);

                    // Protects against the setter running before InitializeComponent has created
                    // pb1.
                    if (bmp != null && pb1 != null)
                    {
                        pb1.Image = bmp;
                        pb1.Enabled = false;
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// This only enables or disables pb1. The AskImageIndex setter turns it off again after
        /// each image swap.
        /// </summary>
        internal bool AskChgdBit
        {
            set
            {
                pb1.Enabled = value;
            }
        }

        [Category(CAT_ASK)]
        public ImageSize AskImageSize
        {
            // The width is cast straight to the enum, so a width of 100 reads back as
            // (ImageSize)100, which has no name.
            get { return (ImageSize)Size.Width; }
            set { Size = new Size(value.intOf(), value.intOf()); }
        }

        public AskBitImage()
        {
            AskName = string.Empty;
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pb1;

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
            this.pb1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb1)).BeginInit();
            this.SuspendLayout();
            // 
            // pb1
            // 
            this.pb1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb1.Enabled = false;
            this.pb1.Image = global::Jaldavia.Properties.Resources.BitImage0;
            this.pb1.Location = new System.Drawing.Point(0, 0);
            this.pb1.Name = "pb1";
            this.pb1.Size = new System.Drawing.Size(128, 128);
            this.pb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb1.TabIndex = 0;
            this.pb1.TabStop = false;
            // 
            // AskBitImage
            // 
            this.Controls.Add(this.pb1);
            this.Name = "AskBitImage";
            this.Size = new System.Drawing.Size(128, 128);
            ((System.ComponentModel.ISupportInitialize)(this.pb1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
