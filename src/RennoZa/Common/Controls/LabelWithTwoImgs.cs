/*
 * Draws up to two clickable icons over a DevExpress label and turns mouse activity on them into
 * two click events. The mouse handlers wired in InitializeComponent hit-test the cursor against
 * each icon's rectangle and store hover and press flags through properties whose setters repaint
 * the control. On release they raise ImgOneClicked or ImgTwoClicked. OnPaint first lets the label
 * paint itself, then blends the label back colour, its appearance image, icon one and a
 * state-dependent variant of icon two pixel by pixel into one bitmap covering only the icons'
 * bounding box. Icon positions are in client coordinates, and both icons stay hidden until their
 * visibility properties are set to true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RennoZa.Common.Controls
{
    /// <summary>
    /// Icon two has priority over icon one everywhere: it is hit-tested first, pressed first and
    /// painted on top, so where the two rectangles overlap the shared area belongs to icon two.
    /// </summary>
    public class LabelWithTwoImgs : LabelControl
    {
        /// <summary>
        /// 是否显示第一个图标
        /// </summary>
        private bool BoolImgOneVisible;
        /// <summary>
        /// 是否显示第二个图标
        /// </summary>
        private bool BoolImgTwoVisible;

        /// <summary>
        /// 鼠标是否在一区
        /// </summary>
        private bool IsOneMouseover;
        /// <summary>
        /// 鼠标是否在二区
        /// </summary>
        private bool IsTwoMouseover;

        /// <summary>
        /// 第一个图标被点击
        /// </summary>
        private bool BoolOnePressed;
        /// <summary>
        /// 第二个图标被点击
        /// </summary>
        private bool BoolTwoPressed;


        /// <summary>
        /// 第一个图标被点击
        /// </summary>
        private EventHandler ImageOneClickedEvent;
        /// <summary>
        /// 第二个图标被点击
        /// </summary>
        private EventHandler ImageTwoClickedEvent;

        /// <summary>
        /// 第一个图标
        /// </summary>
        private Bitmap BmpOne;
        /// <summary>
        /// 第二个图图标
        /// </summary>
        private Bitmap BmpTwo;
        /// <summary>
        /// 第二个图底部置灰图标
        /// </summary>
        private Bitmap BmpTwoOver;
        /// <summary>
        /// 第二个图底部置亮图标
        /// </summary>
        private Bitmap BmpTwoOn;

        /// <summary>
        /// 第一个图标的位置
        /// </summary>
        private Point PtOne;
        /// <summary>
        /// 第二个图标的位置
        /// </summary>
        private Point PtTwo;

        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose; nothing else is added
        /// to it in this class.
        /// </summary>
        private IContainer components;



        /// <summary>
        /// Designer-style constructor; the two flag assignments write the fields directly, so they
        /// trigger no repaint and only restate the default false values.
        /// </summary>
        public LabelWithTwoImgs()
        {
            this.InitializeComponent();

            this.IsTwoMouseover = false;
            this.BoolTwoPressed = false;
        }

        /// <summary>
        /// Registers the control with the given container so it is disposed along with it; a null
        /// container throws NullReferenceException before any mouse handler is wired.
        /// </summary>
        public LabelWithTwoImgs(IContainer container)
        {
            this.IsTwoMouseover = false;
            this.BoolTwoPressed = false;
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// 图标一是否可见
        /// </summary>
        public bool ImgOneVisible
        {
            get
            {
                return this.BoolImgOneVisible;
            }
            set
            {
                // Repaints only on an actual change, so assigning the same value repeatedly costs
                // no redraw.
                if (value != this.BoolImgOneVisible)
                {
                    this.BoolImgOneVisible = value;
                    base.Refresh();
                }
            }
        }
        /// <summary>
        /// 图标二是否可见
        /// </summary>
        public bool ImgTwoVisible
        {
            get
            {
                return this.BoolImgTwoVisible;
            }
            set
            {
                // Same change check as ImgOneVisible; hiding icon two also stops its clicks, since
                // MouseUp requires this flag, though MouseMove still tracks hover over it.
                if (value != this.BoolImgTwoVisible)
                {
                    this.BoolImgTwoVisible = value;
                    base.Refresh();
                }
            }
        }
        /// <summary>
        /// 鼠标是否在图标一区域
        /// </summary>
        protected bool IsOneOver
        {
            get
            {
                return this.IsOneMouseover;
            }
            set
            {
                // Set on every MouseMove, so the change check keeps motion inside one region from
                // repainting on each event.
                if (this.IsOneMouseover != value)
                {
                    this.IsOneMouseover = value;
                    base.Refresh();
                }
            }
        }
        /// <summary>
        /// 图标一是否被点击
        /// </summary>
        protected bool IsOnePressed
        {
            get
            {
                return this.BoolOnePressed;
            }
            set
            {
                // Set by MouseDown and cleared by MouseUp; each change repaints, though icon one's
                // drawing itself does not depend on this flag or on hover.
                if (this.BoolOnePressed != value)
                {
                    this.BoolOnePressed = value;
                    base.Refresh();
                }
            }
        }
        /// <summary>
        /// 鼠标是否在图标二区域
        /// </summary>
        protected bool IsTwoOver
        {
            get
            {
                return this.IsTwoMouseover;
            }
            set
            {
                // Decides which icon-two image OnPaint picks, so hover feedback appears on the
                // repaint this setter triggers.
                if (this.IsTwoMouseover != value)
                {
                    this.IsTwoMouseover = value;
                    base.Refresh();
                }
            }
        }
        /// <summary>
        /// 图标二是否被点击
        /// </summary>
        protected bool IsTwoPressed
        {
            get
            {
                return this.BoolTwoPressed;
            }
            set
            {
                // While true, OnPaint draws ImgTwoOn, or ImgTwoOver when no ImgTwoOn is set.
                if (this.BoolTwoPressed != value)
                {
                    this.BoolTwoPressed = value;
                    base.Refresh();
                }
            }
        }



        /// <summary>
        /// 图标一点击事件
        /// </summary>
        public event EventHandler ImgOneClicked
        {
            // Lock-free subscription: read the current delegate, build the combined one, and swap
            // it in only if the field still holds what was read; if another thread changed it
            // meanwhile, the loop retries with the newer value.
            add
            {
                EventHandler eventHandler_;
                EventHandler eventHandler = this.ImageOneClickedEvent;
                do
                {
                    eventHandler_ = eventHandler;
                    EventHandler eventHandler1 = (EventHandler)Delegate.Combine(eventHandler_, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.ImageOneClickedEvent, eventHandler1, eventHandler_);
                }
                while ((object)eventHandler != (object)eventHandler_);
            }
            // Same compare-and-swap loop as add; removing a handler that was never added leaves
            // the invocation list unchanged.
            remove
            {
                EventHandler eventHandler_;
                EventHandler eventHandler = this.ImageOneClickedEvent;
                do
                {
                    eventHandler_ = eventHandler;
                    EventHandler eventHandler1 = (EventHandler)Delegate.Remove(eventHandler_, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.ImageOneClickedEvent, eventHandler1, eventHandler_);
                }
                while ((object)eventHandler != (object)eventHandler_);
            }
        }
        /// <summary>
        /// 触发图标一点击事件
        /// </summary>
        protected void OnImgOneClicked(object sender, EventArgs e)
        {
            // Does nothing when no handler is subscribed; MouseUp passes its own sender, which is
            // this control, and a fresh empty EventArgs.
            if (this.ImageOneClickedEvent != null)
            {
                this.ImageOneClickedEvent(sender, e);
            }
        }
        /// <summary>
        /// 图标二点击事件
        /// </summary>
        public event EventHandler ImgTwoClicked
        {
            // Same lock-free add loop as ImgOneClicked, working on icon two's handler field.
            add
            {
                EventHandler eventHandler_;
                EventHandler eventHandler = this.ImageTwoClickedEvent;
                do
                {
                    eventHandler_ = eventHandler;
                    EventHandler eventHandler1 = (EventHandler)Delegate.Combine(eventHandler_, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.ImageTwoClickedEvent, eventHandler1, eventHandler_);
                }
                while ((object)eventHandler != (object)eventHandler_);
            }
            remove
            {
                EventHandler eventHandler_;
                EventHandler eventHandler = this.ImageTwoClickedEvent;
                do
                {
                    eventHandler_ = eventHandler;
                    EventHandler eventHandler1 = (EventHandler)Delegate.Remove(eventHandler_, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.ImageTwoClickedEvent, eventHandler1, eventHandler_);
                }
                while ((object)eventHandler != (object)eventHandler_);
            }
        }
        /// <summary>
        /// 触发图标二点击事件
        /// </summary>
        protected void OnImgTwoClicked(object sender, EventArgs e)
        {
            if (this.ImageTwoClickedEvent != null)
            {
                this.ImageTwoClickedEvent(sender, e);
            }
        }



        /// <summary>
        /// 图标一
        /// </summary>
        public Bitmap ImgOne
        {
            get
            {
                return this.BmpOne;
            }
            set
            {
                // Always repaints, even when the same bitmap is assigned again; the control keeps
                // only a reference and never disposes it.
                this.BmpOne = value;
                base.Refresh();
            }
        }
        /// <summary>
        /// 图标二
        /// </summary>
        public Bitmap ImgTwo
        {
            get
            {
                return this.BmpTwo;
            }
            set
            {
                // Its size also defines icon two's hit area in MouseMove and its share of the
                // paint bounding box, even while a hover or pressed variant is drawn instead.
                this.BmpTwo = value;
                base.Refresh();
            }
        }
        /// <summary>
        /// 图标二底部置灰图标
        /// </summary>
        public Bitmap ImgTwoOver
        {
            get
            {
                return this.BmpTwoOver;
            }
            set
            {
                // Drawn while hovering, and while pressed if ImgTwoOn is null.
                this.BmpTwoOver = value;
                base.Refresh();
            }
        }
        /// <summary>
        /// 图标二底部置亮图标
        /// </summary>
        public Bitmap ImgTwoOn
        {
            get
            {
                return this.BmpTwoOn;
            }
            set
            {
                // Preferred image while icon two is pressed.
                this.BmpTwoOn = value;
                base.Refresh();
            }
        }
        /// <summary>
        /// 设置图标一的位置
        /// </summary>
        public Point PosOne
        {
            get
            {
                return this.PtOne;
            }
            set
            {
                // Top-left corner in client coordinates, used for both hit-testing and drawing; it
                // is not checked against the control size, and any part drawn outside the control
                // is clipped.
                this.PtOne = value;
                base.Refresh();
            }
        }
        /// <summary>
        /// 设置图标二的位置
        /// </summary>
        public Point PosTwo
        {
            get
            {
                return this.PtTwo;
            }
            set
            {
                this.PtTwo = value;
                base.Refresh();
            }
        }


        private void LabelWithTwoImgs_MouseDown(object sender, MouseEventArgs e)
        {
            // Icon two is checked first, so a press inside an overlap marks only icon two; a press
            // outside both icons sets nothing, and any mouse button counts because e.Button is not
            // checked.
            if (this.IsTwoMouseover)
            {
                this.IsTwoPressed = true;
                return;
            }
            if (this.IsOneMouseover)
            {
                this.IsOnePressed = true;
            }
        }


        /// <summary>
        /// 鼠标位置检测
        /// </summary>
        private void LabelWithTwoImgs_MouseMove(object sender, MouseEventArgs e)
        {
            // overTwo lets icon two claim the cursor: once it is hit, icon one is forced off and
            // not tested at all.
            bool overTwo = false;
            if (this.ImgTwo != null)
            {
                // Half-open rectangle test: with PtTwo at (10,5) and a 16x16 image, x from 10 to
                // 25 and y from 5 to 20 are inside, x 26 is not. ImgTwoVisible is not consulted,
                // so a hidden icon two still records hover.
                if (e.X >= this.PtTwo.X && e.X < this.PtTwo.X + this.ImgTwo.Width && e.Y >= this.PtTwo.Y && e.Y < this.PtTwo.Y + this.ImgTwo.Height)
                {
                    this.IsTwoOver = true;
                    this.IsOneOver = false;
                    overTwo = true;
                }
                else
                {
                    this.IsTwoOver = false;
                }
            }

            // When ImgOne is null, IsOneOver keeps its previous value and is cleared only by
            // MouseLeave or by hovering icon two.
            if (overTwo || this.ImgOne == null)
            {
                return;
            }
            if (e.X >= this.PtOne.X && e.X < this.PtOne.X + this.ImgOne.Width && e.Y >= this.PtOne.Y && e.Y < this.PtOne.Y + this.ImgOne.Height)
            {
                this.IsOneOver = true;
                return;
            }
            this.IsOneOver = false;
        }


        /// <summary>
        /// 鼠标离开控件大小
        /// </summary>
        private void LabelWithTwoImgs_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the control clears hover but not the press flags; those are cleared on the
            // next MouseUp this control receives.
            this.IsOneOver = false;
            this.IsTwoOver = false;
        }


        /// <summary>
        /// 鼠标抬起
        /// </summary>
        private void LabelWithTwoImgs_MouseUp(object sender, MouseEventArgs e)
        {
            // A click needs press and release over the same visible icon: pressing icon two,
            // dragging off and releasing fires nothing, because MouseMove has already cleared
            // IsTwoOver.
            if (this.ImgTwoVisible && this.IsTwoMouseover && this.IsTwoPressed)
            {
                this.IsTwoPressed = false;
                this.OnImgTwoClicked(sender, new EventArgs());
                return;
            }
            // Reached when icon two did not click; its press is dropped before icon one is
            // considered, so at most one event fires per release.
            this.IsTwoPressed = false;
            if (this.BoolImgOneVisible && this.IsOneMouseover && this.IsOnePressed)
            {
                this.IsOnePressed = false;
                this.OnImgOneClicked(sender, new EventArgs());
                return;
            }
            // Icon one was pressed but the release happened elsewhere: the press is cancelled
            // without an event.
            this.IsOnePressed = false;
        }


        /// <summary>
        /// Paints on top of the label's own rendering; every canvas pixel ends up fully opaque, so
        /// whatever the label drew inside the icons' bounding box is replaced by the composited
        /// pixels.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int left;
            int top;
            int right;
            int bottom;
            int width;
            int height;

            base.OnPaint(e);

            int imageLeft = 0;
            int imageTop = 0;
            int imageWidth = 0;
            int imageHeight = 0;
            // Recomputes where the label drew its appearance image so the icons can be blended
            // over the same pixels; only TopCenter and MiddleLeft are handled, and any other
            // alignment leaves the image assumed at (0,0).
            if (base.Appearance.Image != null)
            {
                imageWidth = base.Appearance.Image.Width;
                imageHeight = base.Appearance.Image.Height;
                if (base.Appearance.ImageAlign == ContentAlignment.TopCenter)
                {
                    // Integer division happens before the cast, so Truncate changes nothing: a
                    // Width of 100 and an image width of 31 give 69 / 2 = 34.
                    imageLeft = (int)Math.Truncate((double)((this.Width - base.Appearance.Image.Width) / 2));
                    imageTop = 2;
                }
                if (base.Appearance.ImageAlign == ContentAlignment.MiddleLeft)
                {
                    imageLeft = 2;
                    imageTop = (int)Math.Truncate((double)((this.Height - base.Appearance.Image.Height) / 2));
                }
            }

            // Bounding box of the visible icons; if neither icon is both set and visible, nothing
            // extra is drawn. Icon one at (2,2) sized 16x16 and icon two at (30,4) sized 20x20
            // give left 2, top 2, right 50, bottom 24, so a 48x22 canvas.
            if (this.ImgOne != null && this.BoolImgOneVisible)
            {
                if (this.ImgTwo != null && this.BoolImgTwoVisible)
                {
                    left = Math.Min(this.PtOne.X, this.PtTwo.X);
                    top = Math.Min(this.PtOne.Y, this.PtTwo.Y);
                    right = Math.Max(this.PtOne.X + this.ImgOne.Width, this.PtTwo.X + this.ImgTwo.Width);
                    bottom = Math.Max(this.PtOne.Y + this.ImgOne.Height, this.PtTwo.Y + this.ImgTwo.Height);
                }
                else
                {
                    left = this.PtOne.X;
                    top = this.PtOne.Y;
                    right = this.PtOne.X + this.ImgOne.Width;
                    bottom = this.PtOne.Y + this.ImgOne.Height;
                }
            }
            else if (this.ImgTwo != null && this.BoolImgTwoVisible)
            {
                left = this.PtTwo.X;
                top = this.PtTwo.Y;
                right = this.PtTwo.X + this.ImgTwo.Width;
                bottom = this.PtTwo.Y + this.ImgTwo.Height;
            }
            else
            {
                return;
            }
            width = right - left;
            height = bottom - top;
            // Canvas pixel (i, j) corresponds to client point (left + i, top + j).
            Bitmap canvas = new Bitmap(width, height);
            Bitmap backImage = null;
            // The finally block releases both temporary bitmaps on every exit, including the early
            // returns inside the loops.
            try
            {
            if (base.Appearance.Image != null)
            {
                // GetPixel exists only on Bitmap, so the appearance Image is copied into one
                // first.
                backImage = new Bitmap(base.Appearance.Image);
            }
            for (int i = 0; i < width; i++)
            {
                for (int j = 0; j < height; j++)
                {
                    // Every pixel starts as the label back colour forced to full opacity, then
                    // each layer is blended over it in order: appearance image, icon one, icon
                    // two.
                    Color background = Color.FromArgb(255, base.Appearance.BackColor);
                    if (base.Appearance.Image != null && left + i >= imageLeft && left + i < imageLeft + imageWidth && top + j >= imageTop && top + j < imageTop + imageHeight)
                    {
                        int backX = left + i - imageLeft;
                        int backY = top + j - imageTop;
                        Color backPixel = backImage.GetPixel(backX, backY);
                        Color backBlend = Color.FromArgb(backPixel.A, backImage.GetPixel(backX, backY));
                        // Source-over blend per channel: result = src * a/255 + dst * (1 - a/255).
                        // A pixel with R 0 and alpha 128 over a white R of 255 gives 255 * 127/255
                        // = 127.
                        double r1 = backBlend.R * (double)backBlend.A / 255 + background.R * (1 - (double)backBlend.A / 255);
                        double g1 = backBlend.G * (double)backBlend.A / 255 + background.G * (1 - (double)backBlend.A / 255);
                        double b1 = backBlend.B * (double)backBlend.A / 255 + background.B * (1 - (double)backBlend.A / 255);
                        if (r1 < 0 || r1 > 255 || g1 < 0 || g1 > 255 || b1 < 0 || b1 > 255)
                        {
                            return;
                        }
                        // The result is stored opaque, so the next layer blends over a solid
                        // colour and the canvas never carries transparency.
                        background = Color.FromArgb(255, (byte)Math.Round(r1), (byte)Math.Round(g1), (byte)Math.Round(b1));
                    }
                    if (this.ImgOne != null && this.BoolImgOneVisible && left + i >= this.PtOne.X && left + i < this.PtOne.X + this.ImgOne.Width && top + j >= this.PtOne.Y && top + j < this.PtOne.Y + this.ImgOne.Height)
                    {
                        int oneX = left + i - this.PtOne.X;
                        int oneY = top + j - this.PtOne.Y;
                        Color onePixel = this.ImgOne.GetPixel(oneX, oneY);
                        Color oneBlend = Color.FromArgb(onePixel.A, this.ImgOne.GetPixel(oneX, oneY));
                        double r2 = oneBlend.R * (double)oneBlend.A / 255 + background.R * (1 - (double)oneBlend.A / 255);
                        double g2 = oneBlend.G * (double)oneBlend.A / 255 + background.G * (1 - (double)oneBlend.A / 255);
                        double b2 = oneBlend.B * (double)oneBlend.A / 255 + background.B * (1 - (double)oneBlend.A / 255);
                        if (r2 < 0 || r2 > 255 || g2 < 0 || g2 > 255 || b2 < 0 || b2 > 255)
                        {
                            return;
                        }
                        background = Color.FromArgb(255, (byte)Math.Round(r2), (byte)Math.Round(g2), (byte)Math.Round(b2));
                    }
                    // Icon two's image follows its state: pressed uses ImgTwoOn, falling back to
                    // ImgTwoOver and then ImgTwo; hovering uses ImgTwoOver or else ImgTwo;
                    // otherwise ImgTwo, and nothing when hidden. The choice sits inside the loop,
                    // so it is repeated for each pixel.
                    Bitmap imgTwoOver = null;
                    if (this.BoolImgTwoVisible)
                    {
                        imgTwoOver = this.ImgTwo != null ? this.ImgTwo : null;
                        if (this.IsTwoPressed)
                        {
                            if (this.ImgTwoOn != null)
                            {
                                imgTwoOver = this.ImgTwoOn;
                            }
                            else if (this.ImgTwoOver != null)
                            {
                                imgTwoOver = this.ImgTwoOver;
                            }
                        }
                        else if (this.IsTwoMouseover && this.ImgTwoOver != null)
                        {
                            imgTwoOver = this.ImgTwoOver;
                        }
                    }
                    // Bounds come from the chosen image, which may differ in size from ImgTwo; any
                    // part outside the canvas box, which was sized from ImgTwo, is not drawn.
                    if (imgTwoOver != null && left + i >= this.PtTwo.X && left + i < this.PtTwo.X + imgTwoOver.Width && top + j >= this.PtTwo.Y && top + j < this.PtTwo.Y + imgTwoOver.Height)
                    {
                        int twoX = left + i - this.PtTwo.X;
                        int twoY = top + j - this.PtTwo.Y;
                        Color twoBlend = Color.FromArgb(imgTwoOver.GetPixel(twoX, twoY).A, imgTwoOver.GetPixel(twoX, twoY));
                        double r3 = twoBlend.R * (double)twoBlend.A / 255 + background.R * (1 - (double)twoBlend.A / 255);
                        double g3 = twoBlend.G * (double)twoBlend.A / 255 + background.G * (1 - (double)twoBlend.A / 255);
                        double b3 = twoBlend.B * (double)twoBlend.A / 255 + background.B * (1 - (double)twoBlend.A / 255);
                        if (r3 < 0 || r3 > 255 || g3 < 0 || g3 > 255 || b3 < 0 || b3 > 255)
                        {
                            return;
                        }
                        background = Color.FromArgb(255, (byte)Math.Round(r3), (byte)Math.Round(g3), (byte)Math.Round(b3));
                    }
                    canvas.SetPixel(i, j, background);
                }
            }
            // Drawn at its client position without scaling, so canvas pixels map one to one onto
            // the control.
            e.Graphics.DrawImageUnscaled(canvas, left, top);
            }
            finally
            {
                canvas.Dispose();
                if (backImage != null)
                {
                    backImage.Dispose();
                }
            }
        }


        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the icon bitmaps stay with whoever
            // assigned them.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Wires the four mouse handlers that feed the hover and press flags; each constructor
        /// calls it exactly once, so no handler is attached twice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.MouseLeave += this.LabelWithTwoImgs_MouseLeave;
            this.MouseDown += this.LabelWithTwoImgs_MouseDown;
            this.MouseMove += this.LabelWithTwoImgs_MouseMove;
            this.MouseUp += this.LabelWithTwoImgs_MouseUp;
        }
    }
}
