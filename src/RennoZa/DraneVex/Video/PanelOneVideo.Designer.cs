namespace RennoZa.DraneVex.Video
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using RennoZa.App.DataTypes;

    public class PanelOneVideo : XtraUserControl
    {
        [Flags]
        private enum SetWindowPosFlags : uint
        {
            NoActivate = 0x0010,
            ShowWindow = 0x0040,
            NoCopyBits = 0x0100
        }

        protected IntPtr vidHwnd;
        private AppCallInfo currCall;
        private IContainer components;

        [DllImport("user32.dll", EntryPoint = "SetParent", ExactSpelling = true, CharSet = CharSet.Auto)]
        internal static extern IntPtr NativeSetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        public PanelOneVideo()
        {
            this.InitializeComponent();
        }

        [DllImport("user32.dll", EntryPoint = "DeferWindowPos")]
        private static extern IntPtr DeferWindowPos(IntPtr hWinPosInfo, IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, [MarshalAs(UnmanagedType.U4)] SetWindowPosFlags uFlags);
        [DllImport("user32.dll", EntryPoint = "BeginDeferWindowPos")]
        private static extern IntPtr BeginDeferWindowPos(int nNumWindows);
        [DllImport("user32.dll", EntryPoint = "EndDeferWindowPos")]
        private static extern bool EndDeferWindowPos(IntPtr hWinPosInfo);
        public AppCallInfo CurrCall
        {
            get { return this.currCall; }
            set { this.currCall = value; }
        }

        public void setVidHwnd(IntPtr vidPtr)
        {
            this.vidHwnd = vidPtr;
            PanelOneVideo.NativeSetParent(vidPtr, base.Handle);
        }

        public void SetParent(Panel parent)
        {
            PanelOneVideo.NativeSetParent(base.Handle, parent.Handle);
        }

        public IntPtr getVidHwnd()
        {
            return this.vidHwnd;
        }

        public void resizeVid()
        {
            int i_margin = 0;
            double l_left, l_top, l_width, l_height;
            IntPtr hdwp = IntPtr.Zero;
            int i_left = base.ClientRectangle.Left + i_margin;
            int i_width = base.ClientRectangle.Width - (2 * i_margin);
            int i_top = base.ClientRectangle.Top + i_margin;
            int i_height = base.ClientRectangle.Height - (2 * i_margin);

            if (((double)i_width / (double)i_height) >= 1.3333333333333333) // 4:3 aspect ratio
            {
                l_height = i_height;
                l_width = Math.Truncate(i_height * 32.0 / 24.0);
                l_left = Math.Truncate(0.5 * (i_width - l_width));
                l_top = i_top;
            }
            else
            {
                l_width = i_width;
                l_height = Math.Truncate(i_width * 24.0 / 32.0);
                l_left = i_left;
                l_top = Math.Truncate(0.5 * (i_height - l_height));
            }

            hdwp = PanelOneVideo.BeginDeferWindowPos(1);
            hdwp = PanelOneVideo.DeferWindowPos(
                hdwp, this.vidHwnd, IntPtr.Zero,
                (int)l_left, (int)l_top,
                (int)l_width, (int)l_height,
                SetWindowPosFlags.NoActivate | SetWindowPosFlags.ShowWindow | SetWindowPosFlags.NoCopyBits
                );
            PanelOneVideo.EndDeferWindowPos(hdwp);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.Margin = new Padding(0);
            base.Name = "PnlMainVideo";
            base.Size = new System.Drawing.Size(160, 120);
            base.ResumeLayout(false);
        }

    }
}
