/*
 * Shows a small borderless pop-up menu with four labels: mobile, home, work and other. Clicking a
 * label raises OpenInRequest with the matching EnumPhoneType and then closes the form. Hovering
 * recolours the label under the mouse and pauses closeTimer. Leaving a label or the form restarts
 * the timer, so the menu closes by itself two seconds after the mouse last left it.
 */
namespace VippieII
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using RennoZa.Common.Contacts;
    using RennoZa.Common.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    internal partial class FormPhoneType : XtraForm
    {
        /// <summary>
        /// Backing delegate for OpenInRequest. The click handlers read it directly.
        /// </summary>
        private EventHandler<PhoneTypeEventArgs> openInRequest;
        private IContainer components;
        private LabelControl btnMobile;
        private LabelControl btnWork;
        private LabelControl btnHome;
        private LabelControl btnOther;
        /// <summary>
        /// Belongs to the components container, so Dispose releases it along with that container.
        /// </summary>
        private System.Windows.Forms.Timer closeTimer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormPhoneType()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because the labels are null until it creates them.
            // It replaces their placeholder texts with resource strings.
            this.LoadStrings();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadStrings()
        {
            this.btnHome.Text = RennoZa.GarsaRo.Properties.Resources.PhoneTypeHome;
            this.btnWork.Text = RennoZa.GarsaRo.Properties.Resources.PhoneTypeWork;
            this.btnMobile.Text = RennoZa.GarsaRo.Properties.Resources.PhoneTypeMobile;
            this.btnOther.Text = RennoZa.GarsaRo.Properties.Resources.PhoneTypeOther;
        }
        /// <summary>
        /// Matches the ForeColor set on every label in InitializeComponent, so MouseLeave restores
        /// the original look.
        /// </summary>
        Color normalColor = Color.FromArgb(100, 100, 100);
        Color hoverColor = Color.FromArgb(239, 0x20, 0x6d);

        public event EventHandler<PhoneTypeEventArgs> OpenInRequest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler<PhoneTypeEventArgs> handler;
                // Lock-free subscribe: combine onto a snapshot, then swap it in only if the field
                // still holds that snapshot. Otherwise retry with the value another thread wrote.
                EventHandler<PhoneTypeEventArgs> handler2 = this.openInRequest;
                do
                {
                    handler = handler2;
                    EventHandler<PhoneTypeEventArgs> handler3 = (EventHandler<PhoneTypeEventArgs>) Delegate.Combine(handler, value);
                    handler2 = Interlocked.CompareExchange<EventHandler<PhoneTypeEventArgs>>(ref this.openInRequest, handler3, handler);
                }
                while (handler2 != handler);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler<PhoneTypeEventArgs> handler;
                // Same compare-and-swap retry loop as add, using Delegate.Remove.
                EventHandler<PhoneTypeEventArgs> handler2 = this.openInRequest;
                do
                {
                    handler = handler2;
                    EventHandler<PhoneTypeEventArgs> handler3 = (EventHandler<PhoneTypeEventArgs>) Delegate.Remove(handler, value);
                    handler2 = Interlocked.CompareExchange<EventHandler<PhoneTypeEventArgs>>(ref this.openInRequest, handler3, handler);
                }
                while (handler2 != handler);
            }
        }

        /// <summary>
        /// Stacks the labels 14 pixels apart at y = 4, 18, 32 and 46 inside an 82x65 client area.
        /// Sets the timer interval to 0x7d0, which is 2000 ms. Places the form at (-10000, 10000)
        /// with manual start position, so it opens off-screen unless moved. The form's own
        /// MouseEnter and MouseLeave share the label handlers, which only touch the timer for the
        /// form itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.closeTimer = new System.Windows.Forms.Timer(this.components);
            this.btnOther = new LabelControl();
            this.btnWork = new LabelControl();
            this.btnHome = new LabelControl();
            this.btnMobile = new LabelControl();
            base.SuspendLayout();
            this.closeTimer.Interval = 0x7d0;
            this.closeTimer.Tick += new EventHandler(this.closeTimer_Tick);
            this.btnOther.Appearance.Font = new Font("Century Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.btnOther.Appearance.ForeColor = Color.FromArgb(100, 100, 100);
            this.btnOther.Appearance.HoverImage = Resources.SophiaTransparentImage;
            this.btnOther.Appearance.Image = Resources.MessengerPhoneTypeBackgroundImage;
            this.btnOther.Appearance.PressedImage = Resources.SophiaTransparentImage;
            this.btnOther.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.btnOther.BorderStyle = BorderStyles.NoBorder;
            this.btnOther.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.btnOther.Location = new Point(1, 0x2e);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new Size(0x4f, 14);
            this.btnOther.TabIndex = 0;
            this.btnOther.Text = "other";
            this.btnOther.Click += new EventHandler(this.btnOther_Click);
            this.btnOther.MouseEnter += new EventHandler(this.Item_MouseEnter);
            this.btnOther.MouseLeave += new EventHandler(this.Item_MouseLeave);
            this.btnWork.Appearance.Font = new Font("Century Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.btnWork.Appearance.ForeColor = Color.FromArgb(100, 100, 100);
            this.btnWork.Appearance.HoverImage = Resources.SophiaTransparentImage;
            this.btnWork.Appearance.Image = Resources.MessengerPhoneTypeBackgroundImage;
            this.btnWork.Appearance.PressedImage = Resources.SophiaTransparentImage;
            this.btnWork.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.btnWork.BorderStyle = BorderStyles.NoBorder;
            this.btnWork.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.btnWork.Location = new Point(1, 0x20);
            this.btnWork.Name = "btnWork";
            this.btnWork.Size = new Size(0x4f, 14);
            this.btnWork.TabIndex = 0;
            this.btnWork.Text = "work";
            this.btnWork.Click += new EventHandler(this.btnWork_Click);
            this.btnWork.MouseEnter += new EventHandler(this.Item_MouseEnter);
            this.btnWork.MouseLeave += new EventHandler(this.Item_MouseLeave);
            this.btnHome.Appearance.Font = new Font("Century Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.btnHome.Appearance.ForeColor = Color.FromArgb(100, 100, 100);
            this.btnHome.Appearance.HoverImage = Resources.SophiaTransparentImage;
            this.btnHome.Appearance.Image = Resources.MessengerPhoneTypeBackgroundImage;
            this.btnHome.Appearance.PressedImage = Resources.SophiaTransparentImage;
            this.btnHome.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.btnHome.BorderStyle = BorderStyles.NoBorder;
            this.btnHome.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.btnHome.Location = new Point(1, 0x12);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new Size(0x4f, 14);
            this.btnHome.TabIndex = 0;
            this.btnHome.Text = "home";
            this.btnHome.Click += new EventHandler(this.btnHome_Click);
            this.btnHome.MouseEnter += new EventHandler(this.Item_MouseEnter);
            this.btnHome.MouseLeave += new EventHandler(this.Item_MouseLeave);
            this.btnMobile.Appearance.Font = new Font("Century Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.btnMobile.Appearance.ForeColor = Color.FromArgb(100, 100, 100);
            this.btnMobile.Appearance.HoverImage = Resources.SophiaTransparentImage;
            this.btnMobile.Appearance.Image = Resources.MessengerPhoneTypeBackgroundImage;
            this.btnMobile.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnMobile.Appearance.PressedImage = Resources.SophiaTransparentImage;
            this.btnMobile.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.btnMobile.BorderStyle = BorderStyles.NoBorder;
            this.btnMobile.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.btnMobile.Location = new Point(1, 4);
            this.btnMobile.Name = "btnMobile";
            this.btnMobile.Size = new Size(0x4f, 14);
            this.btnMobile.TabIndex = 0;
            this.btnMobile.Text = "mobile";
            this.btnMobile.Click += new EventHandler(this.btnMobile_Click);
            this.btnMobile.MouseEnter += new EventHandler(this.Item_MouseEnter);
            this.btnMobile.MouseLeave += new EventHandler(this.Item_MouseLeave);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.BackgroundImageLayoutStore = ImageLayout.Tile;
            base.BackgroundImageStore = Resources.menubackground;
            base.ClientSize = new Size(0x52, 0x41);
            base.Controls.Add(this.btnOther);
            base.Controls.Add(this.btnWork);
            base.Controls.Add(this.btnHome);
            base.Controls.Add(this.btnMobile);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Location = new Point(-10000, 0x2710);
            base.LookAndFeel.SkinName = "MainSkin";
            base.Name = "FormPhoneType";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            base.TransparencyKey = Color.FromArgb(0x33, 0xcc, 0x33);
            this.MouseEnter += new EventHandler(this.Item_MouseEnter);
            this.MouseLeave += new EventHandler(this.Item_MouseLeave);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The form closes whether or not anyone subscribed. The other three click handlers differ
        /// only in the EnumPhoneType they pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnMobile_Click(object sender, EventArgs e)
        {
            if (this.openInRequest != null)
            {
                this.openInRequest(this, new PhoneTypeEventArgs(EnumPhoneType.Mobile));
            }
            base.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnHome_Click(object sender, EventArgs e)
        {
            if (this.openInRequest != null)
            {
                this.openInRequest(this, new PhoneTypeEventArgs(EnumPhoneType.Home));
            }
            base.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnWork_Click(object sender, EventArgs e)
        {
            if (this.openInRequest != null)
            {
                this.openInRequest(this, new PhoneTypeEventArgs(EnumPhoneType.Work));
            }
            base.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOther_Click(object sender, EventArgs e)
        {
            if (this.openInRequest != null)
            {
                this.openInRequest(this, new PhoneTypeEventArgs(EnumPhoneType.Other));
            }
            base.Close();
        }
        /// <summary>
        /// Moving from the form onto a label raises the form's leave, which starts the timer, and
        /// then the label's enter, which stops it again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Item_MouseEnter(object sender, EventArgs e)
        {
            this.closeTimer.Stop();
            if (sender is LabelControl)
            {
                (sender as LabelControl).ForeColor = hoverColor;
            }
        }

        /// <summary>
        /// Each leave restarts the full two-second countdown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Item_MouseLeave(object sender, EventArgs e)
        {
            this.closeTimer.Start();
            if (sender is LabelControl)
            {
                (sender as LabelControl).ForeColor = normalColor;
            }
        }

        /// <summary>
        /// Reached only if no MouseEnter stopped the timer within two seconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void closeTimer_Tick(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Disposing components also disposes closeTimer, which was created inside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
