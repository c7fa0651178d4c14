/*
 * A picture box that swaps between a normal and a hover bitmap as the mouse enters and leaves.
 * Setting ImageName loads the normal bitmap and shows it at once. Setting ImageHoverName only
 * loads the hover bitmap, which the enter handler then uses. At design time no mouse handlers are
 * attached, so the designer shows a static image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SelveDex.CustomForms
{
    public class DravovexPictureBox : PictureBox
    {

        private string _ImageName = "";
        private string _ImageHoverName = "";
        private Bitmap ImageNormal;
        private Bitmap ImageHover;

        public DravovexPictureBox() : base()
        {
            // DesignMode is not known yet in a constructor; the usage mode is.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.Image = ImageNormal;
                // Each handler reads the field when the event fires, so bitmaps loaded after
                // construction are still picked up. Without a hover bitmap the image stays.
                MouseEnter += delegate(Object sender, EventArgs e) { this.Image = ImageHover ?? ImageNormal; };
                MouseLeave += delegate(Object sender, EventArgs e) { this.Image = ImageNormal; };
            }
            this.BackColor = Color.Transparent;
        }

        public string ImageName
        {
            set
            {
                // The name is stored before loading, so it keeps the requested value even when the
                // load fails and the previous bitmap stays shown.
                _ImageName = value;
                try
                {
                    Bitmap anOldImage = ImageNormal;
                    ImageNormal = new Bitmap(Util.LoadResource(ImageName));
                    this.Image = ImageNormal;
                    // The old bitmap is disposed only after the new one is shown, so the control
                    // never paints a disposed image.
                    if (anOldImage != null) anOldImage.Dispose();
                }
                catch (Exception e)
                {
                    Console.WriteLine("bitmap loading error:" + e);
                }

            }
            get
            {
                return _ImageName;
            }

        }

        public string ImageHoverName
        {
            set
            {
                _ImageHoverName = value;
                try
                {
                    ImageHover = new Bitmap(Util.LoadResource(ImageHoverName));
                }
                catch (Exception e)
                {
                    Console.WriteLine("bitmap loading error:" + e);
                }

            }
            get
            {
                return _ImageHoverName;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Set before the base paint so that drawing done there and in Paint handlers uses this
            // smoothing mode.
            pe.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            base.OnPaint(pe);
        }


    }
}
