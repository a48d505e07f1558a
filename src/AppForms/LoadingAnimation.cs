using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AppForms
{
    /// <summary>
    /// The splash screen's "loading" animation: a ring of dots, one of them lit, going round while the control is visible.
    /// </summary>
    internal class LoadingAnimation : Control
    {
        private const int Dots = 12;
        private readonly Timer timer = new Timer { Interval = 80 };
        private int lit;

        public LoadingAnimation()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Size = new Size(32, 32);
            timer.Tick += (s, e) => { lit = (lit + 1) % Dots; Invalidate(); };
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            timer.Enabled = Visible;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            float r = System.Math.Min(Width, Height) / 2f, dot = r / 4f;
            for (int i = 0; i < Dots; i++)
            {
                double a = 2 * System.Math.PI * i / Dots;
                int alpha = 255 - ((lit - i + Dots) % Dots) * 200 / Dots;
                using (var brush = new SolidBrush(Color.FromArgb(alpha, Color.White)))
                    e.Graphics.FillEllipse(brush, (float)(r + (r - dot) * System.Math.Cos(a)) - dot / 2, (float)(r + (r - dot) * System.Math.Sin(a)) - dot / 2, dot, dot);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
