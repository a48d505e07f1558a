/*
 * Shows a borderless pop-up text form that closes itself on a timer. The constructor starts a
 * 60-second close timer, and setting the text fits the form's height to the label and restarts
 * that countdown. CloseAfter closes at once on zero and marks the form closed, or otherwise rearms
 * the timer, whose tick closes immediately.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace UiControls
{
	/// <summary>
	/// Summary description for TooltipForm.
	/// </summary>
	class TooltipForm : XtraForm
	{
		private IContainer components;
		private LabelControl lblHider;
		private LabelControl lblTooltip1;
		private Timer closeTimer;
		private string tooltipText;
		private bool inactive;
		private static Color InactiveColor = Color.FromArgb(140, 140, 140);
		private static Color ActiveColor = Color.FromArgb(239, 32, 109);
		private bool closed;

		protected override void Dispose(bool disposing) { 
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new Container();
			this.lblHider = new LabelControl();
			this.lblTooltip1 = new LabelControl();
			this.closeTimer = new Timer(this.components);
			this.SuspendLayout();
			this.lblHider.Appearance.Image = AppResources.Images.GetTooltipHider();
			this.lblHider.AutoSizeMode = LabelAutoSizeMode.None;
			this.lblHider.Location = new Point(0, 0);
			this.lblHider.Name = "lblHider";
			this.lblHider.Size = new Size(20, 250);
			this.lblHider.TabIndex = 0;
			this.lblTooltip1.Appearance.Font = new Font("Century Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.lblTooltip1.Appearance.ForeColor = Color.White;
			this.lblTooltip1.AutoSizeMode = LabelAutoSizeMode.Vertical;
			this.lblTooltip1.Location = new Point(16, 4);
			this.lblTooltip1.Name = "lblTooltip1";
			this.lblTooltip1.Size = new Size(170, 17);
			this.lblTooltip1.TabIndex = 1;
			this.lblTooltip1.Text = "lblTooltip1";
			this.closeTimer.Interval = 60000;
			this.closeTimer.Tick += new EventHandler(this.closeTimer_Tick);
			this.Appearance.BackColor = Color.FromArgb(198, 77, 130);
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(193, 25);
			this.Controls.Add(this.lblTooltip1);
			this.Controls.Add(this.lblHider);
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.None;
			this.MinimumSize = new Size(50, 25);
			this.Name = "TooltipForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.TransparencyKey = Color.FromArgb(139, 139, 139);
			this.ResumeLayout(false);
		}

		public TooltipForm()
		{
			InitializeComponent();
			closeTimer.Start();
		}

		public string GetTooltipText()
		{
			return this.tooltipText;
		}

		public void SetTooltipText(string value)
		{
			tooltipText = value;
			this.lblTooltip1.Text = value;
			// Pads the form equally above and below the label: a top of 4 and a height of 17 give
			// 2*4+17 = 25.
			this.Height = 2 * lblTooltip1.Top + lblTooltip1.Height;
			closeTimer.Stop();
			this.closeTimer.Interval = 60000;
			closeTimer.Start();
		}

		public bool GetInactive()
		{
			return this.inactive;
		}

		public void SetInactive(bool value)
		{
			inactive = value;
			if(value)
				BackColor = InactiveColor;
			else
				BackColor = ActiveColor;
		}

		public bool GetClosed()
		{
			return this.closed;
		}

		public void CloseAfter(int seconds)
		{
			if(seconds == 0) {
				closed = true;
				Close();
			} else {
				// Converts seconds to timer milliseconds, so 5 gives 5000.
				closeTimer.Interval = seconds * 1000;
				closeTimer.Start();
			}
		}

		private void closeTimer_Tick(object sender, EventArgs e)
		{
			CloseAfter(0);
		}
	}
}
