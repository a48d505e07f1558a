/*
 * Gives a borderless user control a background that blends into its parent. It copies the part of
 * the parent's background image that lies under the control, or fills with the parent's back
 * colour, and then draws an overlay bitmap at an offset on top. getBackground runs three steps in
 * order: prepareBackground builds bckImage, WeldOverlay draws onto it and putBackground shows it,
 * so the later two rely on the first. getBackgroundThread starts the same work from a worker
 * thread and marshals it back to the parent's thread.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;


namespace RennoZa.Common.Controls
{
    public class PanelBackgroundFormCopier : UserControl
    {
        public delegate void getBackgroundDel();

        private Control bckParent;

        protected Bitmap overlayBckImage = null;
        private Point overlayBckOffset = Point.Empty;

        private Bitmap bckImage;

        private IContainer components;

        public PanelBackgroundFormCopier()
            : base()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Parent must be set before getBackground runs, because prepareBackground reads the
        /// parent's background and the control's current bounds.
        /// </summary>
        public PanelBackgroundFormCopier(Form parentForm, Bitmap bckImage, Point bckOffset)
            : this()
        {
            BorderStyle = BorderStyle.None;
            Parent = parentForm;
            overlayBckImage = bckImage;
            overlayBckOffset = bckOffset;
            getBackground();
        }

        public Control BckParent
        {
            get
            {
                return bckParent;
            }
            set
            {
                bckParent = value;
            }
        }

        public Bitmap OverlayBckImage
        {
            get
            {
                return overlayBckImage;
            }
            set
            {
                overlayBckImage = value;
            }
        }

        public Point OverlayBckOffset
        {
            get
            {
                return overlayBckOffset;
            }
            set
            {
                overlayBckOffset = value;
            }
        }

        public Bitmap BckImage
        {
            get
            {
                return bckImage;
            }
            set
            {
                bckImage = value;
            }
        }

        /// <summary>
        /// imgFrame is in parent coordinates, and its Left and Top pick where in the parent's image
        /// the copy starts. The loops stop on the control's own Width and Height, which match
        /// imgFrame when called from getBackground.
        /// </summary>
        public Bitmap prepareBackground(Rectangle imgFrame)
        {
            if (Parent == null)
            {
                return null;
            }

            if (Parent.BackgroundImage == null)
            {

                Bitmap imgTmp = new Bitmap(imgFrame.Width, imgFrame.Height);
                Graphics g = Graphics.FromImage(imgTmp);

                g.FillRectangle(new SolidBrush(Parent.BackColor),
                    new Rectangle(0, 0, imgTmp.Width, imgTmp.Height));
                g.Flush();
                return imgTmp;
            }

            // The parent's BackgroundImage must be a Bitmap, because the cast throws for other
            // Image types.
            Bitmap backgroundImage = (Bitmap)Parent.BackgroundImage;
            int backgroundImageLeft = imgFrame.Left;
            int backgroundImageWidth = backgroundImage.Width;
            int backgroundImageTop = imgFrame.Top;
            int backgroundImageHeight = backgroundImage.Height;

            Bitmap bmp = new Bitmap(imgFrame.Width, imgFrame.Height);

            Graphics gr = Graphics.FromImage(bmp);

            int posX = 0;
            // The parent image is treated as tiled from its origin. With a 100-pixel-wide image
            // and Left 250, src0 is 50, so the first column is 50 pixels taken from x 50, and
            // later columns are full tiles at x 50, 150 and so on until posX passes Width.
            int src0 = backgroundImageLeft % backgroundImageWidth;
            int width = backgroundImage.Width - src0;
            do
            {
                int posY = 0;
                int src1 = backgroundImageTop % backgroundImageHeight;
                int height = backgroundImage.Height - src1;
                do
                {
                    gr.DrawImage(
                        backgroundImage,
                        new Rectangle(posX, posY, width, height),
                        new Rectangle(src0, src1, width, height),
                        GraphicsUnit.Pixel);
                    posY += height;
                    src1 = 0;
                    height = backgroundImage.Height;
                } while (posY <= Height);
                posX += width;
                src0 = 0;
                width = backgroundImage.Width;
            } while (posX <= Width);
            return bmp;
        }

        /// <summary>
        /// Requires bckImage to be set already. The overlay is drawn at its own size, without
        /// scaling, at overlayBckOffset from the control's top-left.
        /// </summary>
        public void WeldOverlay()
        {
            Graphics g = Graphics.FromImage(bckImage);
            if (overlayBckImage != null)
            {
                g.DrawImage(overlayBckImage,
                    new Rectangle(overlayBckOffset.X, overlayBckOffset.Y,
                        overlayBckImage.Width, overlayBckImage.Height));
            }
            
        }

        public void putBackground()
        {
            BackgroundImage = bckImage;
			// Refresh repaints at once instead of waiting for the next paint message.
			Refresh();
        }

        public void getBackground()
        {
            bckImage = prepareBackground(new Rectangle(Left, Top, Width, Height));
            WeldOverlay();
            putBackground();
        }

        public void getBackgroundThread()
        {
            if (Parent == null)
            {
                return;
            }

            Thread setBackgroundThread = new Thread(new ThreadStart(getBackgroundWorker));
            setBackgroundThread.Name = "getBackgroundThread thread";
            setBackgroundThread.Start();
        }
       
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Because this method is virtual and called from the constructor, an override runs before
        /// any derived constructor body.
        /// </summary>
        protected virtual void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PanelBackgroundCopier
            // 
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PanelBackgroundCopier";
            this.ResumeLayout(false);
        }

        private void getBackgroundWorker()
        {
            // Invoke blocks this worker until getBackground finishes on the parent's thread.
            // InvokeRequired reads false on that thread, or when the parent has no handle yet, and
            // then getBackground runs here directly.
            if (Parent.InvokeRequired)
            {
                getBackgroundD = new getBackgroundDel(this.getBackground);
                Parent.Invoke(getBackgroundD);
            }
            else
            {
                getBackground();
            }
        }
        protected getBackgroundDel getBackgroundD;
    }
}
