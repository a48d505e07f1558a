using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoZa.Common.AnyShape
{
    /// <summary>
    /// Fills a borderless form: fades the form in and out, and moves it when dragged.
    /// </summary>
    public class AnyShapeFormTransformer : Panel
    {
        private Point dragStart;
        private bool dragging;

        public bool CanDrag { get; set; }

        public bool DragEnabled
        {
            get { return CanDrag; }
            set { CanDrag = value; }
        }

        /// <summary>Milliseconds between two moves of the form while it is dragged.</summary>
        public uint DragSleep { get; set; }

        /// <summary>Shapes the form after its background; here the form keeps its rectangle and size.</summary>
        public void TransformForm(int borderWidth)
        {
            Form form = FindForm();
            if (form != null && BackgroundImage != null && Dock == DockStyle.Fill && form.BackgroundImage == null)
                form.ClientSize = BackgroundImage.Size;
        }

        /// <summary>Fades the form's opacity in or out over the given time; waits for the end when asked, and closes the form after a fade-out when asked.</summary>
        public void Fade(FadeType type, bool waitUntilDone, bool closeWhenDone, int milliseconds)
        {
            Form form = FindForm();
            if (form == null)
                return;
            double target = type == FadeType.FadeIn ? 1.0 : 0.0;
            int steps = Math.Max(1, milliseconds / 20);
            double step = (target - form.Opacity) / steps;
            if (waitUntilDone)
            {
                for (int i = 0; i < steps; i++)
                {
                    form.Opacity += step;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                form.Opacity = target;
                if (closeWhenDone && type == FadeType.FadeOut)
                    form.Close();
                return;
            }
            var timer = new Timer { Interval = 20 };
            int done = 0;
            timer.Tick += (s, e) =>
            {
                if (form.IsDisposed || ++done >= steps)
                {
                    timer.Dispose();
                    if (form.IsDisposed)
                        return;
                    form.Opacity = target;
                    if (closeWhenDone && type == FadeType.FadeOut)
                        form.Close();
                    return;
                }
                form.Opacity += step;
            };
            timer.Start();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragging = CanDrag && e.Button == MouseButtons.Left;
            dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form form = FindForm();
            if (!dragging || form == null)
                return;
            form.Location = new Point(form.Left + e.X - dragStart.X, form.Top + e.Y - dragStart.Y);
            if (DragSleep > 0)
                System.Threading.Thread.Sleep((int)Math.Min(DragSleep, 100));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }
    }
}
