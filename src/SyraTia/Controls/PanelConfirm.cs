/*
 * A dark, dashed-bordered confirmation panel that shows a message and up to two image buttons,
 * sized and centred inside its parent. Callers set the text with SetMessage and the callbacks with
 * SetHandlers or the two events, then call ShowConfirm. ShowConfirm reads the handler fields and
 * the label height, so both must be set before it runs. A click on either button runs only that
 * button's handler, then clears both handlers and the IsShowing flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SyraTia.Controls
{
    internal class PanelConfirm : DevExpress.XtraEditors.XtraUserControl
	{
		public Pen BorderPen;
		private bool isShowing;

		private EventHandler okHandler;

		private EventHandler cancelHandler;

		private IContainer components;

		private LabelControl lblMessage;

		private LabelControl btnCancel;

		private LabelControl btnOK;

		public Color BorderColor = Color.FromArgb(145, 140, 140);

		public int BorderMargin = 4;

		public int BorderWidth = 3;

        /// <summary>
        /// Lock-free add: if another thread swaps okHandler between the read and the
        /// CompareExchange, the returned value differs and the combine is retried on the new list.
        /// </summary>
        public event EventHandler OkClicked
        {
            add
            {
                EventHandler eventHandler = this.okHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.okHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != (object)eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this.okHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.okHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != (object)eventHandler2);
            }
        }

        /// <summary>
        /// Same compare-and-retry scheme as OkClicked, on cancelHandler.
        /// </summary>
        public event EventHandler CancelClicked
        {
            add
            {
                EventHandler eventHandler = this.cancelHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.cancelHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != (object)eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this.cancelHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.cancelHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != (object)eventHandler2);
            }
        }

		/// <summary>
		/// Replaces whole invocation lists, dropping handlers added through the events; passing
		/// null hides that button at the next ShowConfirm.
		/// </summary>
		public void SetHandlers(EventHandler onOk, EventHandler onCancel)
		{
			this.okHandler = onOk;
			this.cancelHandler = onCancel;
		}

		/// <summary>
		/// Text is stored even when empty, but the label is then hidden.
		/// </summary>
		public void SetMessage(string message)
		{
			this.lblMessage.Text = message;
			this.lblMessage.Visible = !string.IsNullOrEmpty(message);
		}

		public bool IsShowing
		{
			get
			{
				return this.isShowing;
			}
		}

		public void ShowConfirm()
		{
			if (base.Parent == null)
			{
				return;
			}
			base.Width = 160;
			// Height is the label's bottom plus twice the gap under the buttons plus one button
			// height; from the designer size, 8+16+2*(100-61-24)+24 = 78. Buttons anchored Bottom
			// keep that 15-pixel gap after resizing, so repeated calls yield the same layout.
			base.Height = this.lblMessage.Top + this.lblMessage.Height + 2 * (base.Height - this.btnCancel.Top - this.btnCancel.Height) + this.btnCancel.Height;
			this.isShowing = true;
			// Centred in the parent; a parent smaller than the panel gives negative coordinates.
			base.Location = new Point((base.Parent.Width - base.Width) / 2, (base.Parent.Height - base.Height) / 2);
			bool flag = this.okHandler != null;
			bool flag2 = this.cancelHandler != null;
			this.btnCancel.Visible = flag2;
			this.btnOK.Visible = flag;
			// With both buttons, each is centred in its half: half width 80, Cancel at (80-24)/2 =
			// 28 and OK at 80+28 = 108.
			if (flag2 && flag)
			{
				this.btnCancel.Left = (base.Width / 2 - this.btnCancel.Width) / 2;
				this.btnOK.Left = base.Width / 2 + (base.Width / 2 - this.btnOK.Width) / 2;
			}
			else
			{
				// Only one button is visible here, and both are placed at (160-24)/2 = 68;
				// btnCancel.Width serves for both since they share a 24-pixel size.
				this.btnOK.Left = (base.Width - this.btnCancel.Width) / 2;
				this.btnCancel.Left = (base.Width - this.btnCancel.Width) / 2;
			}
			base.Show();
		}

        public PanelConfirm()
        {
            // The pen copies BorderColor and BorderWidth once, so later changes to those fields
            // need a new BorderPen.
            this.BorderPen = new Pen(this.BorderColor, BorderWidth);
            this.BorderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.InitializeComponent();
        }

        /// <summary>
        /// Draws four separate dashed lines inset by BorderMargin; the -1 keeps the right and
        /// bottom edges inside the client area, e.g. x from 4 to 155 at width 160.
        /// </summary>
        private void PanelConfirm_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(this.BorderPen, this.BorderMargin, this.BorderMargin, base.Width - this.BorderMargin - 1, this.BorderMargin);
            e.Graphics.DrawLine(this.BorderPen, base.Width - this.BorderMargin - 1, this.BorderMargin, base.Width - this.BorderMargin - 1, base.Height - this.BorderMargin - 1);
            e.Graphics.DrawLine(this.BorderPen, this.BorderMargin, base.Height - this.BorderMargin - 1, base.Width - this.BorderMargin - 1, base.Height - this.BorderMargin - 1);
            e.Graphics.DrawLine(this.BorderPen, this.BorderMargin, this.BorderMargin, this.BorderMargin, base.Height - this.BorderMargin - 1);
        }

        /// <summary>
        /// The handler runs before the fields are cleared, so handlers it sets through SetHandlers
        /// are wiped when it returns.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.okHandler != null)
            {
                this.okHandler(this, e);
            }
            this.okHandler = null;
            this.cancelHandler = null;
            this.isShowing = false;
        }

        /// <summary>
        /// Mirrors btnOK_Click with the cancel callback.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.cancelHandler != null)
            {
                this.cancelHandler(this, e);
            }
            this.okHandler = null;
            this.cancelHandler = null;
            this.isShowing = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons are anchored to the bottom so the gap below them survives the height change
        /// in ShowConfirm; the label stretches horizontally and grows vertically with its text.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new LabelControl();
            this.btnCancel = new LabelControl();
            this.btnOK = new LabelControl();
            base.SuspendLayout();
            this.lblMessage.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            this.lblMessage.Appearance.Font = new Font("Century Gothic", 8f);
            this.lblMessage.Appearance.ForeColor = Color.White;
            this.lblMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMessage.Location = new Point(11, 8);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(156, 16);
            this.lblMessage.TabIndex = 11;
            this.lblMessage.Text = "_";
            this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btnCancel.Appearance.HoverImage = Properties.Resources.CancelHover();
            this.btnCancel.Appearance.Image = Properties.Resources.Cancel();
            this.btnCancel.Appearance.PressedImage = Properties.Resources.CancelPressed();
            this.btnCancel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnCancel.Location = new Point(112, 61);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(24, 24);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btnOK.Appearance.HoverImage = Properties.Resources.OkHover();
            this.btnOK.Appearance.Image = Properties.Resources.Ok();
            this.btnOK.Appearance.PressedImage = Properties.Resources.OkPressed();
            this.btnOK.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnOK.Location = new Point(36, 61);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(24, 24);
            this.btnOK.TabIndex = 12;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AllowDrop = true;
            base.Appearance.BackColor = Color.FromArgb(77, 77, 77);
            base.Appearance.Options.UseBackColor = true;
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.lblMessage);
            this.DoubleBuffered = true;
            base.Margin = new Padding(0);
            base.Name = "PanelConfirm";
            base.Size = new Size(179, 100);
            this.Paint += new PaintEventHandler(this.PanelConfirm_Paint);
            base.ResumeLayout(false);
        }
    }
}
