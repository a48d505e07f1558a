/*
 * A pop-up volume control made of a vertical track bar (0 to 100, starting at 100) with an image
 * button below it. Moving the slider swaps the button to mute images when the value reaches 0 and
 * raises VolumeChanged with the new value, while clicking the button raises VolumeButtonClick.
 * StartHideTimer starts a 500 ms timer that hides the panel after four ticks, about two seconds.
 * Moving the mouse over the panel, slider or button resets that count. SetButtonLocation places
 * the whole panel so that its button lands on a given point.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

namespace RennoZa.GarsaRo
{
    partial class PanelVolume : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised after every slider change with the slider's new value, which lies between 0 and
        /// 100.
        /// </summary>
        public event EventHandler<VolumeChangedEventArgs> VolumeChanged;
        public event EventHandler VolumeButtonClick;
        /// <summary>
        /// Counts timer ticks since the last reset; together with hideTicks and the 500 ms interval
        /// it delays hiding by 4 × 500 = 2000 ms of no mouse movement.
        /// </summary>
        int tickCount = 0;
        int hideTicks = 4;
        private IContainer components;
        private DevExpress.XtraEditors.TrackBarControl trackBarVolume;
        private DevExpress.XtraEditors.LabelControl btnMainVolume;
        private System.Windows.Forms.Timer timer1;

        public PanelVolume()
        {
            InitializeComponent();
            // InitializeComponent always assigns the background image, so the panel takes that
            // image's size rather than the designer size.
            if (this.BackgroundImage != null)
            {

                this.Width = this.BackgroundImage.Width;
                this.Height = this.BackgroundImage.Height;
            }
        }

        private void SetMuteImages(bool mute)
        {
            // Marshals the call onto the control's UI thread before the images are changed.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(SetMuteImages), new object[] { mute });
                return;
            }

            btnMainVolume.Appearance.Image = mute ? global::RennoZa.GarsaRo.Properties.Resources.VolumeMute : global::RennoZa.GarsaRo.Properties.Resources.Volume;
            this.btnMainVolume.Appearance.HoverImage = mute ? global::RennoZa.GarsaRo.Properties.Resources.VolumeMuteHover : global::RennoZa.GarsaRo.Properties.Resources.VolumeHover;
            this.btnMainVolume.Appearance.PressedImage = mute ? global::RennoZa.GarsaRo.Properties.Resources.VolumeMutePressed : global::RennoZa.GarsaRo.Properties.Resources.VolumePressed;
        }

        private void trackBarVolume_ValueChanged(object sender, EventArgs e)
        {
            SetMuteImages(trackBarVolume.Value == 0);
            if (VolumeChanged != null)
            {
                VolumeChanged(this, new VolumeChangedEventArgs(trackBarVolume.Value));
            }
        }

        public void SetButtonLocation(System.Drawing.Point point)
        {
            // Subtracts the button's offset inside the panel. For example, point (200, 300) with
            // the button at (0, 70) puts the panel at (200, 230), so the button's top-left corner
            // sits on the point.
            this.Location = new System.Drawing.Point(point.X - this.btnMainVolume.Left, point.Y - this.btnMainVolume.Top);
        }

        private void btnMainVolume_Click(object sender, EventArgs e)
        {
            if (VolumeButtonClick != null)
            {
                VolumeButtonClick(this, e);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            tickCount++;
            // Equality works because every path that resets the count sets it back to 0.
            if (hideTicks == tickCount)
            {
                timer1.Stop();
                tickCount = 0;
                this.Hide();
            }
        }

        public void StartHideTimer()
        {
            // Resetting before Start gives a restarted timer the full delay.
            tickCount = 0;
            timer1.Start();
        }

        private void Control_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            tickCount = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.trackBarVolume = new DevExpress.XtraEditors.TrackBarControl();
            this.btnMainVolume = new DevExpress.XtraEditors.LabelControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolume.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // trackBarVolume
            //
            this.trackBarVolume.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.trackBarVolume.EditValue = 100;
            this.trackBarVolume.Location = new System.Drawing.Point(4, 3);
            this.trackBarVolume.Name = "trackBarVolume";
            this.trackBarVolume.Properties.Alignment = DevExpress.Utils.VertAlignment.Center;
            this.trackBarVolume.Properties.Appearance.Image = global::RennoZa.GarsaRo.Properties.Resources.VolumeBackground;
            this.trackBarVolume.Properties.Appearance.Options.UseImage = true;
            this.trackBarVolume.Properties.AutoSize = false;
            this.trackBarVolume.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.trackBarVolume.Properties.Maximum = 100;
            this.trackBarVolume.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarVolume.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarVolume.Size = new System.Drawing.Size(27, 76);
            this.trackBarVolume.TabIndex = 9;
            this.trackBarVolume.Value = 100;
            this.trackBarVolume.ValueChanged += new EventHandler(trackBarVolume_ValueChanged);
            this.trackBarVolume.MouseMove += new MouseEventHandler(Control_MouseMove);
            //
            // btnMainVolume
            //
            this.btnMainVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMainVolume.Appearance.HoverImage = global::RennoZa.GarsaRo.Properties.Resources.VolumeHover;
            this.btnMainVolume.Appearance.Image = global::RennoZa.GarsaRo.Properties.Resources.Volume;
            this.btnMainVolume.Appearance.PressedImage = global::RennoZa.GarsaRo.Properties.Resources.VolumePressed;
            this.btnMainVolume.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMainVolume.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMainVolume.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.btnMainVolume.Location = new System.Drawing.Point(0, 70);
            this.btnMainVolume.Margin = new System.Windows.Forms.Padding(0);
            this.btnMainVolume.Name = "btnMainVolume";
            this.btnMainVolume.Size = new System.Drawing.Size(27, 41);
            this.btnMainVolume.TabIndex = 10;
            this.btnMainVolume.Click += new EventHandler(btnMainVolume_Click);
            this.btnMainVolume.MouseMove += new MouseEventHandler(Control_MouseMove);
            //
            // timer1
            //
            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(timer1_Tick);
            //
            // PanelVolume
            //
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::RennoZa.GarsaRo.Properties.Resources.VolumeBackground;
            this.Controls.Add(this.btnMainVolume);
            this.Controls.Add(this.trackBarVolume);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Name = "PanelVolume";
            this.Size = new System.Drawing.Size(27, 111);
            this.MouseMove += new MouseEventHandler(Control_MouseMove);

            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolume.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    internal partial class VolumeChangedEventArgs : EventArgs
    {
        int volume;

        public VolumeChangedEventArgs(int volume)
        {
            this.volume = volume;
        }

        public int Volume
        {
            get
            {
                return volume;
            }
        }
    }
}
