/*
 * Implements a camera-capture attachment panel that registers as a preview-type video view and
 * receives the local preview window handle through setConfHandle, which marks it initialized only
 * while a preview is active. startPreview and stopPreview turn the local camera preview on and
 * off. btnPhoto_Click copies the screen pixels under the video panel into a temp JPEG, and
 * ShowsPhotoSelection then swaps the live video for a still preview with Retake and Send buttons.
 * Send raises RecorderCancelled with the file path and then deletes the file. Retake deletes it
 * and returns to live video.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RennoZa.GarsaRo.Common;
using RennoZa.App;
using RennoZa.App.Interfaces;
using RennoZa.Common.Enumerations;
using RennoZa.Common;
using RennoZa.App.DataTypes;
using RennoZa.GarsaRo;

namespace RennoZa.DraneVex.Message
{
    partial class EditAttPhotoControlsII : CommonMsgAttachControl, IViewConnectVideo
    {
        /// <summary>
        /// Backing delegate for the RecorderCancelled event; null while nobody is subscribed.
        /// </summary>
        private EventHandler<LabelEditEventArgs> OnRecorderCancelled;
        protected System.Drawing.Bitmap bitmap;
        private IVippieIIGlobalAccess _VippieII;
        private bool _InList;
        private bool _Inited;
        /// <summary>
        /// Full path of the latest captured temp JPEG, or empty when there is none.
        /// </summary>
        private string _strMediaAude = "";
        /// <summary>
        /// Native preview window handle, set only while _Inited is true; Init hands it back and
        /// clears it.
        /// </summary>
        private IntPtr _LocViewHandle = IntPtr.Zero;

        public EditAttPhotoControlsII()
        {
            this.InitializeComponent();
            // _AppCenter comes from the base class; if it is null here, this view is never
            // registered as a listener, even though startPreview fills it in later.
            if (_AppCenter != null)
                _AppCenter.addConnectVideoListener(this);
        }

        public IVippieIIGlobalAccess VippieII
        {
            get { return this._VippieII; }
            set { this._VippieII = value; }
        }

        #region Methods

        public override void rearangeView()
        {
            base.rearangeView();

            if (_horizLayout)
            {
                int hW = Math.Max(this.Height, this.RecommendedHeight());
                // When the control is shorter than the recommended height, the buttons are only
                // re-anchored to the top, not repositioned.
                if (this.Height < this.RecommendedHeight())
                {
                    this.btnPhoto.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    this.btnRetake.Anchor = this.btnPhoto.Anchor;
                    this.btnSend.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    this.pnlVideo.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                }
                else
                {
                    this.btnPhoto.Top = this.Height - this.btnPhoto.Height - 2 * defMargin;
                    this.btnPhoto.Left = 2 * defMargin;
                    this.btnRetake.Location = this.btnPhoto.Location;
                    this.btnSend.Top = this.btnPhoto.Top;
                    this.btnSend.Left = this.Width - 2 * defMargin - this.btnSend.Width;
                    this.btnPhoto.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    this.btnRetake.Anchor = this.btnPhoto.Anchor;
                    this.btnSend.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                    this.pnlVideo.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    // The video area takes the height left after margins and the label band and is
                    // given a 4:3 width centred horizontally; for example, h = 120 gives w = 160
                    // and a left edge of (Width - 160) / 2.
                    int h = this.Height - 2 * defSmallMargin - 2 * defMargin - labelSpace;
                    int w = (int)(h * 4.0 / 3.0);
                    this.pnlVideo.Bounds = new System.Drawing.Rectangle((Width - w) / 2, defMargin + defSmallMargin + labelSpace, w, h);
                }
            }
            else
            {
                this.btnPhoto.Top = this.Height - this.btnPhoto.Height - 2 * defMargin;
                this.btnPhoto.Left = 2 * defMargin;
                this.btnRetake.Location = this.btnPhoto.Location;
                this.btnSend.Top = this.btnPhoto.Top;
                this.btnSend.Left = this.Width - 2 * defMargin - this.btnSend.Width;
                // In the vertical layout the video fills the space between a top and a bottom
                // band, each 3 * defMargin plus one button height tall.
                this.pnlVideo.Location = new System.Drawing.Point(3 * defMargin, 3 * defMargin + this.btnSend.Height);
                this.pnlVideo.Size = new System.Drawing.Size(this.Width - 6 * defMargin, this.Height - 2 * (3 * defMargin + this.btnSend.Height));
                // Resizing the native video is only meaningful once a preview handle is attached.
                if (_Inited)
                    this.pnlVideo.resizeVid();
                Refresh();
            }
        }

        private void OnThisResize(object sender, EventArgs e)
        {
            this.rearangeView();
        }

        #endregion

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            // Clicks are ignored until a non-zero preview handle has arrived through
            // setConfHandle.
            if (!_Inited) return;

            try
            {
                // The previous capture is removed before a new temp name is taken; a failed delete
                // is swallowed and leaves the old file behind.
                if (!string.IsNullOrEmpty(_strMediaAude))
                    System.IO.File.Delete(_strMediaAude);
            }
            catch { }

            _strMediaAude = _VippieII.getFileName(FolderType.ftTemp, ".jpg");
            // CopyFromScreen copies whatever is visible at the panel's screen rectangle, so any
            // window overlapping the panel ends up in the photo.
            System.Drawing.Rectangle bounds = this.pnlVideo.RectangleToScreen(this.pnlVideo.ClientRectangle);
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(bounds.Width, bounds.Height);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
            g.CopyFromScreen(bounds.Location, new System.Drawing.Point(0, 0), bounds.Size);
            g.Flush();
            // The bitmap is kept because ShowsPhotoSelection refuses selection mode while it is
            // null.
            this.bitmap = bmp;

            bmp.Save(_strMediaAude, System.Drawing.Imaging.ImageFormat.Jpeg);
            ShowsPhotoSelection(true, true);
        }

        public event EventHandler<LabelEditEventArgs> RecorderCancelled
        {
            add { OnRecorderCancelled += value; }
            remove { OnRecorderCancelled -= value; }
        }

        public bool isInited
        {
            get { return _Inited; }
        }

        /// <summary>
        /// Resets to the uninitialized state and returns the old handle so the caller can reclaim
        /// it.
        /// </summary>
        public IntPtr Init()
        {
            IntPtr tmp = _LocViewHandle;
            _Inited = false;
            _LocViewHandle = IntPtr.Zero;
            _InList = false;
            return tmp;
        }

        public void startPreview()
        {
            // _InList is set before the preview starts so that setConfHandle accepts the handle
            // the preview produces.
            _InList = true;
            pnlVideo.Show();

            if (_AppCenter == null)
                _AppCenter = AppCenter.Instance;

            ShowsPhotoSelection(true, false);

            _AppCenter.StartLocalCameraPreview();
        }

        public void stopPreview()
        {
            // Cleared first, so a handle callback fired during the stop resets the view to
            // uninitialized.
            _InList = false;

            _AppCenter.StopLocalCameraPreview();
            ShowsPhotoSelection(false, false);
        }

        private void setConfHandle(IntPtr hVid)
        {
            // A handle is passed to the panel only while listed, and a zero handle or an unlisted
            // view clears _Inited; for example, hVid = 0 during a preview detaches the video and
            // disables the photo button.
            if (_InList) this.pnlVideo.setVidHwnd(hVid);

            if (_InList && hVid != IntPtr.Zero)
            {
                pnlVideo.resizeVid();
                _LocViewHandle = hVid;
                _Inited = true;
            }
            else
            {
                _LocViewHandle = IntPtr.Zero;
                _Inited = false;
            }
        }

        #region IViewConnectVideo Members

        Control IViewConnectVideo.TheVideoForm
        {
            get { return this; }
        }

        /// <summary>
        /// Call video is not shown in this view; only the two preview-handle callbacks act.
        /// </summary>
        void IViewConnectVideo.ConnectVideo(ConnectVideoData vidCallData)
        { }

        void IViewConnectVideo.DisconnectVideo(DisconnectVideoData vidCallData)
        { }

        void IViewConnectVideo.LocalCameraPreviewConfigChanged(IntPtr hVid)
        {
            setConfHandle(hVid);
        }

        void IViewConnectVideo.LocalCameraPreviewInActiveCallChanged(IntPtr hVid)
        {
            setConfHandle(hVid);
        }

        RennoZa.Common.Enumerations.EnumVidInterfaceType IViewConnectVideo.InterfaceType
        {
            get { return RennoZa.Common.Enumerations.EnumVidInterfaceType.vitPreview; }
        }

        #endregion

        private void pnlVideo_Resize(object sender, EventArgs e)
        {
            if (_Inited) this.pnlVideo.resizeVid();
        }

        public override int VertMargin()
        {
            // Reserves one button height plus three margins for the button row.
            return this.btnSend.Height + 3 * defMargin;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // The event is raised before the file is deleted, so handlers must read or copy it
            // during the call; the path is cleared only if the delete succeeds.
            if (OnRecorderCancelled != null)
                OnRecorderCancelled(this, new LabelEditEventArgs(0, _strMediaAude));

            try
            {
                System.IO.File.Delete(_strMediaAude);
                _strMediaAude = "";
            }
            catch { }

            this.btnSend.Visible = false;
        }

        private void btnRetake_Click(object sender, EventArgs e)
        {
            ShowsPhotoSelection(true, false);

            if (!string.IsNullOrEmpty(_strMediaAude))
            {
                try
                {
                    System.IO.File.Delete(_strMediaAude);
                }
                catch { }
                _strMediaAude = "";
            }

            bitmap = null;
        }

        /// <summary>
        /// (true, false) shows live video with the photo button; (true, true) with a bitmap shows
        /// the still image with Retake and Send; (false, false) hides both video and still while
        /// leaving the photo button visible.
        /// </summary>
        public void ShowsPhotoSelection(bool showPhoto, bool showPhotoSelections)
        {

            // Without a captured bitmap, a request for selection mode falls back to the live-video
            // state.
            if (showPhotoSelections && bitmap == null)
                showPhotoSelections = false;

            if (showPhotoSelections)
            {
                this.pnlPrev.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                this.pnlPrev.Location = this.pnlVideo.Location;
                this.pnlPrev.Size = this.pnlVideo.Size;
                this.pnlPrev.ContentImage = this.bitmap;
            }

            // Buttons shows only when photo was not taken
            this.btnPhoto.Visible = !showPhotoSelections;

            // "Retake" and "Send/Done" buttons shows only after photo taken
            this.btnRetake.Visible = showPhotoSelections;
            this.btnSend.Visible = showPhotoSelections;

            // Photo control doesn't shows when photo taken
            this.pnlVideo.Visible = showPhoto && !showPhotoSelections;
            // Photo preview shows only when photo taken
            this.pnlPrev.Visible = !showPhoto ? false : showPhotoSelections;
        }
    }
}
