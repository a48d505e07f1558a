/*
 * Paints a horizontally stretchable background from one source bitmap, with the left and right
 * margin strips drawn once at the ends and the middle strip repeated between them. Changing a
 * margin, assigning the image or resizing the control calls Draw. Draw stops early when checkCan
 * finds sizes that cannot be cut or when checkShould finds nothing to change. Otherwise it builds
 * a new bitmap of the control's size and assigns it to the appearance image.
 */
using System;
using System.Drawing;
using
   DevExpress.XtraEditors;
namespace RennoZa.Common.Controls
{
    // This control allows to set it's width dynamically.
    // To do so you need to specify two properties - height and margins.
    // Image will be divided into 3 parts:
    //            |----|------------|-----|
    //    |  LP  |    |  Center    |     |  RP  |
    //    |-------------------------------------|  
    // First, Last parts will remain intact, while central part will be cyclically traversed over the area's width.
    public class PanelTilesFromImageHor:PanelControl
    {
        /// <summary>
        /// Set from the bitmap produced by Draw, and compared in checkShould with the hash code of
        /// the current source image.
        /// </summary>
        int imageHashCode;
        int marginLeft;
        int marginRight;
        Bitmap img;
        public PanelTilesFromImageHor()
        {
            // Double buffering, plus redrawing on every Resize, keeps the tiled image sized to the
            // control's current width and height.
            DoubleBuffered = true;
            Resize += (object b, EventArgs ev) => {
                Draw();
            };
        }
        public int MarginLeft
        {
            get
            {
                return marginLeft;
            }
            set
            {
                if (marginLeft == value)
                {
                    return;
                }
                marginLeft = value;
                Draw();
            }
        }
        public int MarginRight
        {
            get
            {
                return marginRight;
            }
            set
            {
                if (marginRight == value)
                {
                    return;
                }
                marginRight = value;
                Draw();
            }
        }
        public Bitmap WholeImage
        {
            get
            {
                return img;
            }
            set
            {
                img = value;
                Draw();
            }
        }
        /// <summary>
        /// Returns false when there is no image, when either margin is zero or negative, or when
        /// the margins together exceed the control width. It also returns false when the height is
        /// not positive or the image is no wider than both margins, since any of these would leave
        /// no middle strip or give Clone an invalid rectangle.
        /// </summary>
        protected bool checkCan()
        {
            if (img == null)
            {
                return false;
            }
            if (marginLeft <= 0)
            {
                return false;
            }
            if (marginRight <= 0)
            {
                return false;
            }

            if (marginLeft + marginRight > Width)
            {
                return false;
            }
            if (Height <= 0)
            {
                return false;
            }

            if (img.Width <= marginLeft + marginRight)
            {
                return false;
            }
            if (img.Height <= 0)
            {
                return false;
            }
            return true;
        }
        protected bool checkShould()
        {
            if (imageHashCode != img.GetHashCode())
            {
                return true;
            }
            if (BackgroundImage == null)
            {
                return true;
            }
            if (Width != BackgroundImage.Width)
            {
                return true;
            }
            if (Height != BackgroundImage.Height)
            {
                return true;
            }
            return false;
        }
        void Draw()
        {
            if (!checkCan())
            {
                return;
            }
            if (!checkShould())
            {
                return;
            }
            Bitmap res = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(res);
            Bitmap lp = img.Clone(new Rectangle(0, 0, marginLeft, img.Height), img.PixelFormat);
            Bitmap cntr = img.Clone(new Rectangle(marginLeft, 0, img.Width - marginLeft - marginRight, img.Height), img.PixelFormat);
            Bitmap rp = img.Clone(new Rectangle(img.Width - marginRight, 0, marginRight, img.Height), img.PixelFormat);


            g.DrawImage(lp, new Rectangle(0, 0, lp.Width, lp.Height));

            // Tiles start right after the left strip and continue while x is left of the right
            // strip. With Width 100, margins of 10 and a 15-pixel middle strip, tiles land at 10,
            // 25, 40, 55, 70 and 85, and the last one reaches 100.
            int cnx = lp.Width;
            while (cnx < Width - marginRight)
            {
                g.DrawImage(cntr, new Rectangle(cnx, 0, cntr.Width, cntr.Height));
                cnx += cntr.Width;
            }

            // The right strip is drawn last so it covers whatever the final middle tile drew past
            // Width minus marginRight, which is 90 to 100 in that example.
            g.DrawImage(rp, new Rectangle(Width - rp.Width, 0, rp.Width, rp.Height));

            g.Flush();
            imageHashCode = res.GetHashCode();
            Appearance.Image = res;
        }
    }
}
