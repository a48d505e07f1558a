using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RennoZa.App.DataTypes;
using RennoZa.App.Interfaces;
using RennoZa.Common.Enumerations;

namespace RennoZa.DraneVex.Message
{
    /// <summary>
    /// The local camera preview as the profile panel shows it (taking the avatar from the camera): AppCenter tells it
    /// the engine's preview window; without one it shows a camera picture of its own.
    /// </summary>
    internal class CameraPreviewControl : DevExpress.XtraEditors.XtraUserControl, IViewConnectVideo
    {
        private IVippieIIGlobalAccess globalAccess;

        public CameraPreviewControl()
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
        }

        /// <summary>The engine's preview window, IntPtr.Zero when there is none.</summary>
        public IntPtr PreviewHandle { get; private set; }

        public void SetGlobalAccess(IVippieIIGlobalAccess value) { globalAccess = value; }

        public Control TheVideoForm => this;

        public EnumVidInterfaceType InterfaceType => EnumVidInterfaceType.vitPreview;

        public void ConnectVideo(ConnectVideoData cvd) { }

        public void DisconnectVideo(DisconnectVideoData dcvd) { }

        public void LocalCameraPreviewConfigChanged(IntPtr prevHandle)
        {
            PreviewHandle = prevHandle;
            Invalidate();
        }

        public void LocalCameraPreviewInActiveCallChanged(IntPtr prevHandle) { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width <= 0 || Height <= 0)
                return;
            using (var brush = new LinearGradientBrush(ClientRectangle, Color.SteelBlue, Color.MidnightBlue, 90f))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            int d = Math.Min(Width, Height) / 2;
            using (var head = new SolidBrush(Color.FromArgb(200, 230, 230, 230)))
            {
                e.Graphics.FillEllipse(head, (Width - d / 2) / 2, Height / 2 - d / 2, d / 2, d / 2);
                e.Graphics.FillEllipse(head, (Width - d) / 2, Height / 2 + d / 8, d, d);
            }
        }
    }
}
