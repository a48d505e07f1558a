/*
 * Shows a placeholder panel with a single invite label, used as a button, kept centered. Clicking
 * it raises InviteClick, and hovering changes its text color. The constructor builds the control,
 * swaps in localized text and then centers the label, and every later resize centers it again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RennoZa;
using RennoZa.LanmeniaII;
using RennoZa.LanmeniaII.Properties;
namespace AppPanels
{
	internal partial class PnlContactsEmptyList : DevExpress.XtraEditors.XtraUserControl
	{
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.LabelControl btnInvite;

		public event EventHandler InviteClick;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			btnInvite = new DevExpress.XtraEditors.LabelControl();
			base.SuspendLayout();
			btnInvite.Appearance.ForeColor = Color.FromArgb(179, 179, 179);
			btnInvite.Appearance.HoverImage = AppResources.Images.GetInviteHoverImage();
			btnInvite.Appearance.Image = AppResources.Images.GetInviteImage();
			btnInvite.Appearance.PressedImage = AppResources.Images.GetInvitePressedImage();
			btnInvite.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			btnInvite.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
			btnInvite.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			btnInvite.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			btnInvite.Location = new Point(47, 51);
			btnInvite.Margin = new Padding(0);
			btnInvite.Name = "btnInvite";
			btnInvite.Size = new Size(173, 149);
			btnInvite.TabIndex = 0;
			btnInvite.Text = "Invite to Lanmenia";
			btnInvite.Click += btnInvite_Click;
			btnInvite.MouseEnter += btnInvite_MouseEnter;
			btnInvite.MouseLeave += btnInvite_MouseLeave;
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.Controls.Add(btnInvite);
			base.DoubleBuffered = true;
			base.Name = "PnlContactsEmptyList";
			base.Size = new Size(265, 303);
			base.Resize += PnlContactsEmptyList_Resize;
			base.ResumeLayout(false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PnlContactsEmptyList()
		{
			InitializeComponent();
			Localize();
			// Runs after InitializeComponent has set both sizes, and replaces the designer
			// location (47,51).
			CenterInviteButton();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void Localize()
		{
			// Replaces the $APPLICATION_NAME_SHORT token in the resource text with the configured
			// short name, overriding the fixed designer text.
			btnInvite.Text = Resources.GetInviteText().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void CenterInviteButton()
		{
			// With the designer sizes 265x303 and 173x149, this gives ((265-173)/2, (303-149)/2) =
			// (46, 77). Integer division drops an odd pixel, and a panel smaller than the label
			// gives negative coordinates.
			btnInvite.Location = new Point((base.Width - btnInvite.Width) / 2, (base.Height - btnInvite.Height) / 2);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void PnlContactsEmptyList_Resize(object sender, EventArgs e)
		{
			CenterInviteButton();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnInvite_Click(object sender, EventArgs e)
		{
			// Without this check, raising the event with no subscribers would throw.
			if (InviteClick != null)
			{
				InviteClick(this, e);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnInvite_MouseEnter(object sender, EventArgs e)
		{
			btnInvite.ForeColor = Color.FromArgb(239, 32, 109);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnInvite_MouseLeave(object sender, EventArgs e)
		{
			// Restores the grey that InitializeComponent sets on Appearance.ForeColor.
			btnInvite.ForeColor = Color.FromArgb(179, 179, 179);
		}
	}
}
