/*
 * Shows a borderless, always-on-top window that hosts a PopUpBackDrop filling its client area, and
 * passes call data and button subscriptions through to it. The public constructor builds the
 * backdrop from a pop-up index and call info, sizes the window to match it, and routes the
 * backdrop's body mouse events into the form's own mouse handlers. Activation events keep HasFocus
 * in step with whether the window is active.
 */
using System;
using System.Windows.Forms;
using CallPopUpPainting;
using RennoZa.App.DataTypes;
namespace CallPopUps
{
	/// <summary>The pop up dialog that contains the call information background</summary>
	internal class PopUpForm : Form
	{
		private System.ComponentModel.IContainer components;
		private PopUpBackDrop m_BackDrop; //Back drop background drawing
		/// <summary>
		/// Set true on Activated and false on Deactivate, and read directly by outside code as a
		/// public field.
		/// </summary>
		public bool HasFocus; //Flags if the pop up form has focus
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// With a Manual start position, the window appears wherever the caller sets Location, not
		/// where Windows would place it.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			BackColor = System.Drawing.Color.FromArgb(216, 217, 219);
			ClientSize = new System.Drawing.Size(127, 166);
			DoubleBuffered = true;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			Name = "PopUpForm";
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "Lanmenia for Windows";
			TopMost = true;
			Activated += new System.EventHandler(PopUpForm_Activated);
			Deactivate += new System.EventHandler(PopUpForm_Deactivate);
			MouseDown += new System.Windows.Forms.MouseEventHandler(PopUpForm_MouseDown);
			MouseEnter += new System.EventHandler(PopUpForm_MouseEnter);
			MouseLeave += new System.EventHandler(PopUpForm_MouseLeave);
			MouseMove += new System.Windows.Forms.MouseEventHandler(PopUpForm_MouseMove);
			MouseUp += new System.Windows.Forms.MouseEventHandler(PopUpForm_MouseUp);
			ResumeLayout(false);
		}
		/// <summary>
		/// Leaves m_BackDrop null. It runs only through chaining from the public constructor, which
		/// then creates the backdrop.
		/// </summary>
		private PopUpForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Each Add method subscribes the handler to the matching button event on the backdrop, so
		/// the backdrop raises the clicks rather than the form.
		/// </summary>
		public void AddFirstButtonHandler(PopUpButtonHandler handler) { m_BackDrop.FirstButtonClicked += handler; }
		public void AddSecondButtonHandler(PopUpButtonHandler handler) { m_BackDrop.SecondButtonClicked += handler; }
		public void AddThirdButtonHandler(PopUpButtonHandler handler) { m_BackDrop.ThirdButtonClicked += handler; }
		public void AddFourthButtonHandler(PopUpButtonHandler handler) { m_BackDrop.FourthButtonClicked += handler; }
		public void AddFifthButtonHandler(PopUpButtonHandler handler) { m_BackDrop.FifthButtonClicked += handler; }
		public void AddSixthButtonHandler(PopUpButtonHandler handler) { m_BackDrop.SixthButtonClicked += handler; }
		/// <summary>
		/// When no backdrop exists, the getters fall back to "", null or -1 and the setter does
		/// nothing.
		/// </summary>
		public string GetCallerName() { if (m_BackDrop != null) return m_BackDrop.GetCallerName(); return ""; }
		public void SetCallerName(string value) { if (m_BackDrop != null) m_BackDrop.SetCallerName(value); }
		public AppCallInfo GetCallInfo() { if (m_BackDrop != null) return m_BackDrop.GetCallInfo(); return null; }
		public void SetCallInfo(AppCallInfo value) { if (m_BackDrop != null) m_BackDrop.SetCallInfo(value); }
		public int GetCallId() { if (m_BackDrop != null) return m_BackDrop.GetCallId(); return -1; }
		public string GetStatusText() { if (m_BackDrop != null) return m_BackDrop.GetStatusText(); return ""; }
		public int GetPopUpIndex() { if (m_BackDrop != null) return m_BackDrop.GetPopUpIndex(); return -1; }
		public PopUpForm(int popUpIndex, AppCallInfo callInfo) : this()
		{
			m_BackDrop = new PopUpBackDrop(popUpIndex, callInfo);			
			// The window size is copied from the backdrop's own width and height before docking,
			// so the backdrop decides how large the pop-up is.
			Size = new System.Drawing.Size(m_BackDrop.Width, m_BackDrop.Height);
			m_BackDrop.Parent = this;
			m_BackDrop.Dock = System.Windows.Forms.DockStyle.Fill;
			//Mouse events forwarded from the child dialogs
			m_BackDrop.BodyMouseDown += new MouseEventHandler(PopUpForm_MouseDown);
			m_BackDrop.BodyMouseUp += new MouseEventHandler(PopUpForm_MouseUp);
			m_BackDrop.BodyMouseMove += new MouseEventHandler(PopUpForm_MouseMove);
			m_BackDrop.BodyMouseEnter += new EventHandler(PopUpForm_MouseEnter);
			m_BackDrop.BodyMouseLeave += new EventHandler(PopUpForm_MouseLeave);
			// Capping MaximumSize at the current size stops the window from growing beyond the
			// backdrop's size.
			MaximumSize = Size;
		}
		private void PopUpForm_Activated(object sender, System.EventArgs e) { HasFocus = true; }
		private void PopUpForm_Deactivate(object sender, System.EventArgs e) { HasFocus = false; }
		//Pop up form mouse events
		private void PopUpForm_MouseDown(object sender, MouseEventArgs e)
		{
			Control ctl = sender as Control;
			if (ctl != null) ctl.PointToScreen(e.Location);
		}
		private void PopUpForm_MouseMove(object sender, MouseEventArgs e)
		{
		}
		private void PopUpForm_MouseUp(object sender, MouseEventArgs e)
		{
		}
		private void PopUpForm_MouseEnter(object sender, EventArgs e)
		{
		}
		private void PopUpForm_MouseLeave(object sender, EventArgs e)
		{
		}
	}
}
