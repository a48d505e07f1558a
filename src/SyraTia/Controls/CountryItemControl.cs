/*
 * Shows one fixed-size row with a flag image, a name label and a number label, and stores an extra
 * code string that is never displayed. InitializeComponent wires MouseEnter and MouseLeave on the
 * row and on each of its three labels to shared handlers. Those handlers shade the background and
 * forward the event to subscribers, and a click on any label is re-raised as the row's own Click.
 * Each custom event keeps its subscribers in a private delegate field, which the accessors update
 * lock-free and the On… handlers read before invoking.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SyraTia.Controls
{
	internal partial class CountryItemControl : DevExpress.XtraEditors.XtraUserControl
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CountryItemControl()
		{
			this.InitializeComponent();
		}

		public event EventHandler ItemMouseEnter
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add
			{
				// The loop snapshots the current list, builds a combined list, and stores it only
				// if the field still holds the snapshot; if another thread changed it in between,
				// CompareExchange returns the newer list and the loop retries with that one.
				EventHandler eventHandler = this.itemMouseEnter;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.itemMouseEnter, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove
			{
				// This is the same retry loop using Delegate.Remove; removing a handler that was
				// never added leaves the list unchanged, so the first compare succeeds.
				EventHandler eventHandler = this.itemMouseEnter;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.itemMouseEnter, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		public event EventHandler ItemMouseLeave
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add
			{
				EventHandler eventHandler = this.itemMouseLeave;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.itemMouseLeave, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = this.itemMouseLeave;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.itemMouseLeave, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		public event EventHandler<System.Windows.Forms.KeyEventArgs> ItemKeyDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add
			{
				// This uses the same compare-and-swap pattern as ItemMouseEnter, typed for
				// KeyEventArgs.
				EventHandler<System.Windows.Forms.KeyEventArgs> eventHandler = this.itemKeyDown;
				EventHandler<System.Windows.Forms.KeyEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<System.Windows.Forms.KeyEventArgs> value2 = (EventHandler<System.Windows.Forms.KeyEventArgs>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<System.Windows.Forms.KeyEventArgs>>(ref this.itemKeyDown, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<System.Windows.Forms.KeyEventArgs> eventHandler = this.itemKeyDown;
				EventHandler<System.Windows.Forms.KeyEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<System.Windows.Forms.KeyEventArgs> value2 = (EventHandler<System.Windows.Forms.KeyEventArgs>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<System.Windows.Forms.KeyEventArgs>>(ref this.itemKeyDown, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		public Bitmap Flag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The getter returns a clone, so the caller owns the result and may dispose it
				// without affecting the label; it returns null while no image has been set.
				if (this.lblFlag.Appearance.Image != null)
				{
					return (Bitmap)this.lblFlag.Appearance.Image.Clone();
				}
				return null;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// A null value is ignored, so this setter cannot clear the image. Otherwise the
				// input is redrawn into a new bitmap sized to the label (16×11 from
				// InitializeComponent), and the caller's bitmap is not kept.
				if (value != null)
				{
					this.lblFlag.Appearance.Image = new Bitmap(value, this.lblFlag.Width, this.lblFlag.Height);
				}
			}
		}

		public string CountryName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.lblName.Text;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.lblName.Text = value;
			}
		}

		public string Number
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.lblNumber.Text;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.lblNumber.Text = value;
			}
		}

		public string Code
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The code is only stored here; nothing in this control shows or uses it.
				return this.code;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.code = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnItemMouseEnter(object b, EventArgs c)
		{
			// The sender passed on is whichever label or the row itself raised MouseEnter, not
			// necessarily this control. Moving between a label and the row can raise a leave
			// followed by an enter, so subscribers may see such pairs within one row.
			this.BackColor = Color.WhiteSmoke;
			if (this.itemMouseEnter != null)
			{
				this.itemMouseEnter(b, c);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnItemMouseLeave(object b, EventArgs c)
		{
			// White restores the background set through Appearance.BackColor in
			// InitializeComponent.
			this.BackColor = Color.White;
			if (this.itemMouseLeave != null)
			{
				this.itemMouseLeave(b, c);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnChildClick(object b, EventArgs c)
		{
			// The original EventArgs are passed on so that Click handlers attached to the row fire
			// when any label is clicked; the sender becomes this control.
			base.OnClick(c);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnChildKeyDown(object b, System.Windows.Forms.KeyEventArgs c)
		{
			// When there are no subscribers the key event is dropped.
			if (this.itemKeyDown != null)
			{
				this.itemKeyDown(b, c);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetNumberVisible(bool b)
		{
			// numberVisible records the last requested state and starts as true to match the
			// label's initial visibility; a repeated value returns early without touching the
			// label.
			if (b == this.numberVisible)
			{
				return;
			}
			this.numberVisible = b;
			this.lblNumber.Visible = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool b)
		{
			// The components container is disposed only on explicit disposal; base.Dispose handles
			// the child labels added to Controls.
			if (b && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.lblFlag = new LabelControl();
			this.lblName = new LabelControl();
			this.lblNumber = new LabelControl();
			base.SuspendLayout();
			this.lblFlag.AutoSizeMode = LabelAutoSizeMode.None;
			this.lblFlag.Location = new System.Drawing.Point(11, 6);
			this.lblFlag.Name = "lblFlag";
			this.lblFlag.Size = new System.Drawing.Size(16, 11);
			this.lblFlag.TabIndex = 0;
			this.lblFlag.Click += new EventHandler(this.OnChildClick);
			this.lblFlag.MouseEnter += new EventHandler(this.OnItemMouseEnter);
			this.lblFlag.MouseLeave += new EventHandler(this.OnItemMouseLeave);
			this.lblName.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblName.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblName.Appearance.ForeColor = Color.FromArgb(91, 91, 91);
			this.lblName.AutoSizeMode = LabelAutoSizeMode.Vertical;
			this.lblName.Location = new System.Drawing.Point(44, 5);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(111, 14);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "Poland";
			this.lblName.Click += new EventHandler(this.OnChildClick);
			this.lblName.MouseEnter += new EventHandler(this.OnItemMouseEnter);
			this.lblName.MouseLeave += new EventHandler(this.OnItemMouseLeave);
			this.lblNumber.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.lblNumber.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblNumber.Appearance.ForeColor = Color.FromArgb(91, 91, 91);
			this.lblNumber.Location = new System.Drawing.Point(169, 4);
			this.lblNumber.Name = "lblNumber";
			this.lblNumber.Size = new System.Drawing.Size(21, 14);
			this.lblNumber.TabIndex = 1;
			this.lblNumber.Text = "+00";
			this.lblNumber.Click += new EventHandler(this.OnChildClick);
			this.lblNumber.MouseEnter += new EventHandler(this.OnItemMouseEnter);
			this.lblNumber.MouseLeave += new EventHandler(this.OnItemMouseLeave);
			base.Appearance.BackColor = Color.White;
			base.Appearance.Options.UseBackColor = true;
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.Controls.Add(this.lblNumber);
			base.Controls.Add(this.lblName);
			base.Controls.Add(this.lblFlag);
			base.Name = "pnlOneCountry";
			base.Size = new System.Drawing.Size(210, 22);
			this.MouseEnter += new EventHandler(this.OnItemMouseEnter);
			this.MouseLeave += new EventHandler(this.OnItemMouseLeave);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// This is the backing delegate list for ItemMouseEnter, replaced by the add and remove
		/// accessors and read by OnItemMouseEnter.
		/// </summary>
		private EventHandler itemMouseEnter;

		private EventHandler itemMouseLeave;

		private EventHandler<System.Windows.Forms.KeyEventArgs> itemKeyDown;

		/// <summary>
		/// This must start true because lblNumber is visible by default; otherwise the first
		/// SetNumberVisible(true) would be skipped incorrectly only if the states diverged.
		/// </summary>
		private bool numberVisible = true;

		private string code;

		private IContainer components;

		private LabelControl lblFlag;

		private LabelControl lblName;

		private LabelControl lblNumber;
	}
}
