/*
 * Records a voice clip to a temporary .wav file, animates while recording, and offers a send
 * button once recording stops. A click on the record button toggles isRecording and starts or
 * stops UAII recording, then refreshRecordingButtonsState sets the send button's visibility and
 * starts animTimer. Each tick advances the animation frames until recording has stopped, then
 * restores the idle images and stops the timer. Sending raises SendVoiceMessage with the file path
 * and then deletes the file, while rearangeView lays out the controls on every resize.
 */
namespace RennoZa.DraneVex.Message
{
    using System;
    using System.Windows.Forms;
    using System.IO;
    using RennoZa.GarsaRo.Common;

    internal partial class PanelAttVoice : PanelControls.PanelAttControls
    {
        #region Private fields
        /// <summary>
        /// Two frame counters, both starting at 1: m_iBackgroundIndex cycles 1–4 for the record
        /// button's recording images, and attachVoiceRec cycles 1–5 for the animation label.
        /// </summary>
        private int m_iBackgroundIndex = 1;
        private int attachVoiceRec = 1;
        /// <summary>
        /// An empty path means there is nothing to send; the send button's visibility and the send
        /// handler both test this.
        /// </summary>
        private string filepath = "";
        private bool isRecording = false;
        private Random random = new Random();
        #endregion

        #region Contructors ....
        public PanelAttVoice()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties...
        /// <summary>
        /// Raised by the send click with a LabelEditEventArgs carrying index 0 and the recorded
        /// file path as its text.
        /// </summary>
        public event EventHandler<LabelEditEventArgs> SendVoiceMessage;
        #endregion

        /// <summary>
        /// Must be set before the first record click, because starting a recording calls
        /// getFileName on it.
        /// </summary>
        public IVippieIIGlobalAccess VippieGlobal { get; set; }

        public override void rearangeView()
        {
            base.rearangeView();
            if(ShouldReArangeVertically)
            {
                int mh = Math.Max(Height, renderVertMargin());
                // When the panel is shorter than renderVertMargin(), controls are only re-anchored
                // to the top and are not moved or resized.
                if(Height < renderVertMargin())
                {
                    btnAttachVoiceRec.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    btnAttachVoiceStart.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    lblRecordAnim.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                }
                else
                {
                    // Buttons sit 2 * innerVertMargin above the bottom edge; with Height 95, a
                    // 25-pixel button and innerVertMargin 5, Top is 95 - 25 - 10 = 60.
                    btnAttachVoiceRec.Top = Height - btnAttachVoiceRec.Height - 2 * innerVertMargin;
                    btnAttachVoiceStart.Top = btnAttachVoiceRec.Top;

                    lblRecordAnim.Top = innerVertMargin + HDPInnerMargin + cleanOutVertMargin;
                    lblRecordAnim.Height = Height - 2 * HDPInnerMargin - 2 * innerVertMargin - cleanOutVertMargin;

                    btnAttachVoiceRec.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    btnAttachVoiceStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                    lblRecordAnim.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                }
            }
            else
            {
                btnAttachVoiceRec.Top = Height - btnAttachVoiceRec.Height - 2 * innerVertMargin;
                btnAttachVoiceRec.Left = 2 * innerVertMargin;
                btnAttachVoiceStart.Top = btnAttachVoiceRec.Top;
                btnAttachVoiceStart.Left = Width - 2 * innerVertMargin - btnAttachVoiceStart.Width;

                // The label is inset by 3 * innerVertMargin plus one button height at top and
                // bottom; with a 300x95 panel, 25-pixel buttons and innerVertMargin 5, this gives
                // Location (15, 40) and Size (270, 15).
                lblRecordAnim.Location = new System.Drawing.Point(3 * innerVertMargin, 3 * innerVertMargin + btnAttachVoiceStart.Height);
                lblRecordAnim.Size = new System.Drawing.Size(Width - 6 * innerVertMargin, Height - 2 * (3 * innerVertMargin + btnAttachVoiceStart.Height));

                // Repaints after the controls have been placed by hand.
                Refresh();
            }
        }

        private void PanelAttVoiceControls_Resize(object sender, EventArgs e)
        {
            rearangeView();
        }

        private void btnAttachVoiceRec_Click(object sender, EventArgs e)
        {
            if (!isRecording)
            {
                // Each new recording gets a fresh temporary file name, which replaces the stored
                // path.
                filepath = VippieGlobal.getFileName(FolderType.ftTemp, ".wav");
                UAII.NoCallRecordStart(filepath);
                isRecording = true;
            }
            else
            {
                UAII.NoCallRecordStop();
                isRecording = false;
            }
            // Runs after either toggle, so the send button is hidden while recording and is shown
            // once recording stops with a path set.
            refreshRecordingButtonsState();
        }

        public void refreshRecordingButtonsState()
        {
            updateSendButtonState();
            if (isRecording)
            {
                // The timer is started only here and stops itself in animTimer_Tick once recording
                // has ended.
                animTimer.Start();
            }
        }

        public void updateSendButtonState()
        {
            btnAttachVoiceStart.Visible = (!isRecording && !String.IsNullOrEmpty(filepath));
        }

        private void animTimer_Tick(object sender, EventArgs e)
        {
            // Fast exit when idle with the label already on frame 1. Otherwise the label advances
            // one frame before the stop check below; for example, stopping on frame 3 shows frame
            // 4 on the next tick, and the timer then stops.
            if (!isRecording && attachVoiceRec == 1)
            {
                animTimer.Stop();

                btnAttachVoiceRec.Appearance.Image = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_record;
                btnAttachVoiceRec.Appearance.HoverImage = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_record_hover;
                btnAttachVoiceRec.Appearance.PressedImage = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_record_pressed;
                return;
            }

            // Wraps 5 back to 1, so frame 5 is followed by anim1.
            attachVoiceRec += 1;

            if (attachVoiceRec > 5)
                attachVoiceRec = 1;

            switch (attachVoiceRec)
            {
                case 1:
                    lblRecordAnim.Appearance.Image = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.voice_record_anim1;
                    break;
                case 2:
                    lblRecordAnim.Appearance.Image = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.voice_record_anim2;
                    break;
                case 3:
                    lblRecordAnim.Appearance.Image = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.voice_record_anim3;
                    break;
                case 4:
                    lblRecordAnim.Appearance.Image = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.voice_record_anim4;
                    break;
                case 5:
                    lblRecordAnim.Appearance.Image = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.voice_record_anim5;
                    break;
            }

            // Once recording has stopped, the timer is stopped and the record button gets its idle
            // images back; the label keeps the frame just set.
            if (!isRecording)
            {
                animTimer.Stop();

                btnAttachVoiceRec.Appearance.Image = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_record;
                btnAttachVoiceRec.Appearance.HoverImage = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_record_hover;
                btnAttachVoiceRec.Appearance.PressedImage = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_record_pressed;
                return;
            }
            
            // Cycles 1–4, so after frame 4 the next tick shows attach_recording1.
            m_iBackgroundIndex += 1;

            if (m_iBackgroundIndex > 4)
                m_iBackgroundIndex = 1;

            switch (m_iBackgroundIndex)
            {
                case 1:
                    btnAttachVoiceRec.Appearance.Image = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_recording1;
                    break;
                case 2:
                    btnAttachVoiceRec.Appearance.Image = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_recording2;
                    break;
                case 3:
                    btnAttachVoiceRec.Appearance.Image = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_recording3;
                    break;
                case 4:
                    btnAttachVoiceRec.Appearance.Image = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_recording4;
                    break;
            }
            // Hover and pressed images copy the current frame, so the button keeps animating
            // whatever the mouse state.
            btnAttachVoiceRec.Appearance.HoverImage = btnAttachVoiceRec.Appearance.Image;
            btnAttachVoiceRec.Appearance.PressedImage = btnAttachVoiceRec.Appearance.Image;
        }

        /// <summary>
        /// Vertical space reserved for this panel: one button height plus three inner margins, e.g.
        /// 25 + 3 * 5 = 40.
        /// </summary>
        public override int VertMargin()
        {
            return btnAttachVoiceStart.Height + 3 * innerVertMargin;
        }

        private void btnAttachVoiceStart_Click(object sender, EventArgs e)
        {
            // The event fires only when a path exists and there is a subscriber; deletion follows
            // after the handlers return.
            if (!String.IsNullOrEmpty(filepath) && SendVoiceMessage != null)
                SendVoiceMessage(this, new LabelEditEventArgs(0, filepath));

            // Any exception from File.Delete is swallowed, and in that case filepath keeps its old
            // value.
            try
            {
                File.Delete(filepath);
                filepath = "";
            }
            catch
            {

            }
            // Hidden whether or not the deletion succeeded.
            btnAttachVoiceStart.Visible = false;
        }
    }
}
