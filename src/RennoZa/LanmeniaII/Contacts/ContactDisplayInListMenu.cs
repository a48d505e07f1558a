/*
 * Shows a row of three icon buttons inside a contact list entry that start an audio or video call,
 * open a chat or send an invite. Two sets of buttons share the same three spots, and SetPaidMode
 * picks which set is visible through UpdateButtonsVisibility. Each click calls a delegate that the
 * owner stores through the setters, and an unset delegate makes the click do nothing. Mouse enter
 * and leave on any button are raised again as the control's own events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RennoZa.LanmeniaII.Properties;
using RennoZa.GarsaRo.Contacts;

namespace RennoZa.LanmeniaII.Contacts
{
	internal partial class ContactDisplayInListMenu : XtraUserControl
	{
		/// <summary>
		/// Starts false, so a new control shows the three non-paid buttons.
		/// </summary>
		private bool paidMode;

		private int contactId;

		private string contactNumber;

		/// <summary>
		/// A null delegate here and in the three fields below turns the matching click into a
		/// no-op.
		/// </summary>
		private requestActionDelegate requestCallAudio;

		private requestActionDelegate requestCallVideo;

		private requestActionDelegate requestShowChat;

		private requestActionDelegate requestInvite;

		private DevExpress.XtraEditors.LabelControl btnCallVideo;

		private DevExpress.XtraEditors.LabelControl btnShowChat;

		private DevExpress.XtraEditors.LabelControl btnInvite;

		private DevExpress.XtraEditors.LabelControl btnCallAudio;

		private DevExpress.XtraEditors.LabelControl btnCallAudioPaid;

		private DevExpress.XtraEditors.LabelControl btnShowChatPaid;

		private IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool b)
		{
			// The components container is disposed only when disposing is true and the container
			// exists; the base control is disposed in every case.
			if (b && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.btnShowChat = new DevExpress.XtraEditors.LabelControl();
			this.btnCallVideo = new DevExpress.XtraEditors.LabelControl();
			this.btnCallAudio = new DevExpress.XtraEditors.LabelControl();
			this.btnInvite = new DevExpress.XtraEditors.LabelControl();
			this.btnCallAudioPaid = new DevExpress.XtraEditors.LabelControl();
			this.btnShowChatPaid = new DevExpress.XtraEditors.LabelControl();

			this.SuspendLayout();

			// btnShowChat

			this.btnShowChat.Appearance.HoverImage		= SkinResources.ContactListMenu.ShowChatHover();
			this.btnShowChat.Appearance.Image			= SkinResources.ContactListMenu.ShowChatNormal();
			this.btnShowChat.Appearance.PressedImage	= SkinResources.ContactListMenu.ShowChatPressed();
			this.btnShowChat.AutoSizeMode				= LabelAutoSizeMode.None;
			this.btnShowChat.BorderStyle				= BorderStyles.NoBorder;
			this.btnShowChat.Location					= new Point(56, 6);
			this.btnShowChat.Margin						= new Padding(0);
			this.btnShowChat.Name						= "btnShowChat";
			this.btnShowChat.Size						= new Size(22, 22);
			this.btnShowChat.TabIndex					= 4;
			this.btnShowChat.Click						+= btnShowChat_Click;
			this.btnShowChat.MouseEnter					+= button_MouseEnter;
			this.btnShowChat.MouseLeave					+= button_MouseLeave;

			// btnCallVideo

			this.btnCallVideo.Appearance.HoverImage		= SkinResources.ContactListMenu.CallVideoHover();
			this.btnCallVideo.Appearance.Image			= SkinResources.ContactListMenu.CallVideoNormal();
			this.btnCallVideo.Appearance.PressedImage	= SkinResources.ContactListMenu.CallVideoPressed();
			this.btnCallVideo.AutoSizeMode				= LabelAutoSizeMode.None;
			this.btnCallVideo.BorderStyle				= BorderStyles.NoBorder;
			this.btnCallVideo.Location					= new Point(6, 6);
			this.btnCallVideo.Margin					= new Padding(0);
			this.btnCallVideo.Name						= "btnCallVideo";
			this.btnCallVideo.Size						= new Size(22, 22);
			this.btnCallVideo.TabIndex					= 4;
			this.btnCallVideo.Click						+= btnCallVideo_Click;
			this.btnCallVideo.MouseEnter				+= button_MouseEnter;
			this.btnCallVideo.MouseLeave				+= button_MouseLeave;

			// btnCallAudio

			this.btnCallAudio.Appearance.HoverImage		= SkinResources.ContactListMenu.CallAudioHover();
			this.btnCallAudio.Appearance.Image			= SkinResources.ContactListMenu.CallAudioNormal();
			this.btnCallAudio.Appearance.PressedImage	= SkinResources.ContactListMenu.CallAudioPressed();
			this.btnCallAudio.AutoSizeMode				= LabelAutoSizeMode.None;
			this.btnCallAudio.BorderStyle				= BorderStyles.NoBorder;
			this.btnCallAudio.Location					= new Point(31, 6);
			this.btnCallAudio.Margin					= new Padding(0);
			this.btnCallAudio.Name						= "btnCallAudio";
			this.btnCallAudio.Size						= new Size(22, 22);
			this.btnCallAudio.TabIndex					= 4;
			this.btnCallAudio.Click						+= btnCallAudio_Click;
			this.btnCallAudio.MouseEnter				+= button_MouseEnter;
			this.btnCallAudio.MouseLeave				+= button_MouseLeave;

			// btnInvite

			this.btnInvite.Appearance.HoverImage		= SkinResources.ContactListMenu.InviteHover();
			this.btnInvite.Appearance.Image				= SkinResources.ContactListMenu.InviteNormal();
			this.btnInvite.Appearance.PressedImage		= SkinResources.ContactListMenu.InvitePressed();
			this.btnInvite.AutoSizeMode					= LabelAutoSizeMode.None;
			this.btnInvite.BorderStyle					= BorderStyles.NoBorder;
			this.btnInvite.Location						= new Point(6, 22);
			this.btnInvite.Margin						= new Padding(0);
			this.btnInvite.Name							= "btnInvite";
			this.btnInvite.Size							= new Size(22, 22);
			this.btnInvite.TabIndex						= 4;
			this.btnInvite.Click						+= btnInvite_Click;
			this.btnInvite.MouseEnter					+= button_MouseEnter;
			this.btnInvite.MouseLeave					+= button_MouseLeave;

			// btnCallAudioPaid

			this.btnCallAudioPaid.Appearance.HoverImage		= SkinResources.ContactListMenu.CallAudioPaidHover();
			this.btnCallAudioPaid.Appearance.Image			= SkinResources.ContactListMenu.CallAudioPaidNormal();
			this.btnCallAudioPaid.Appearance.PressedImage	= SkinResources.ContactListMenu.CallAudioPaidPressed();
			this.btnCallAudioPaid.AutoSizeMode				= LabelAutoSizeMode.None;
			this.btnCallAudioPaid.BorderStyle				= BorderStyles.NoBorder;
			this.btnCallAudioPaid.Location					= new Point(31, 22);
			this.btnCallAudioPaid.Margin					= new Padding(0);
			this.btnCallAudioPaid.Name						= "btnCallAudioPaid";
			this.btnCallAudioPaid.Size						= new Size(22, 22);
			this.btnCallAudioPaid.TabIndex					= 4;
			this.btnCallAudioPaid.Click						+= btnCallAudio_Click;
			this.btnCallAudioPaid.MouseEnter				+= button_MouseEnter;
			this.btnCallAudioPaid.MouseLeave				+= button_MouseLeave;

			// btnShowChatPaid

			this.btnShowChatPaid.Appearance.HoverImage		= SkinResources.ContactListMenu.ShowChatPaidHover();
			this.btnShowChatPaid.Appearance.Image			= SkinResources.ContactListMenu.ShowChatPaidNormal();
			this.btnShowChatPaid.Appearance.PressedImage	= SkinResources.ContactListMenu.ShowChatPaidPressed();
			this.btnShowChatPaid.AutoSizeMode				= LabelAutoSizeMode.None;
			this.btnShowChatPaid.BorderStyle				= BorderStyles.NoBorder;
			this.btnShowChatPaid.Location					= new Point(56, 22);
			this.btnShowChatPaid.Margin						= new Padding(0);
			this.btnShowChatPaid.Name						= "btnShowChatPaid";
			this.btnShowChatPaid.Size						= new Size(22, 22);
			this.btnShowChatPaid.TabIndex					= 4;
			this.btnShowChatPaid.Click						+= btnShowChat_Click;
			this.btnShowChatPaid.MouseEnter					+= button_MouseEnter;
			this.btnShowChatPaid.MouseLeave					+= button_MouseLeave;

			// ContactDisplayInListMenu

			base.Appearance.BackColor = Color.Transparent;
			base.Appearance.Options.UseBackColor = true;
			base.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackgroundImageLayout = ImageLayout.Center;
			base.Controls.Add(this.btnShowChatPaid);
			base.Controls.Add(this.btnShowChat);
			base.Controls.Add(this.btnInvite);
			base.Controls.Add(this.btnCallVideo);
			base.Controls.Add(this.btnCallAudioPaid);
			base.Controls.Add(this.btnCallAudio);
			this.DoubleBuffered = true;
			base.Margin = new Padding(0);
			base.Name = "ContactDisplayInListMenu";
			base.Size = new Size(83, 36);

			this.ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public requestActionDelegate GetRequestCallAudio()
		{
			return this.requestCallAudio;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetRequestCallAudio(requestActionDelegate b)
		{
			this.requestCallAudio = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public requestActionDelegate GetRequestCallVideo()
		{
			return this.requestCallVideo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetRequestCallVideo(requestActionDelegate b)
		{
			this.requestCallVideo = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public requestActionDelegate GetRequestShowChat()
		{
			return this.requestShowChat;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetRequestShowChat(requestActionDelegate b)
		{
			this.requestShowChat = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public requestActionDelegate GetRequestInvite()
		{
			return this.requestInvite;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetRequestInvite(requestActionDelegate b)
		{
			this.requestInvite = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetPaidMode()
		{
			return this.paidMode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPaidMode(bool b)
		{
			// Visibility is recomputed at once, so switching modes takes effect without any other
			// call.
			this.paidMode = b;
			this.UpdateButtonsVisibility();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContactDisplayInListMenu()
		{
			// InitializeComponent must run first, because the tooltip assignments and
			// repositioning below dereference the buttons it creates.
			this.InitializeComponent();
			this.ApplyLocalization();
			// The paid buttons are designed at y=22 and moved here to y=6. Each one then lies
			// exactly on a non-paid button: Invite at x=6 on video, paid audio at x=31 on audio,
			// and paid chat at x=56 on chat. Three 22-pixel buttons spaced 25 apart end at x=78
			// and y=28, inside the 83×36 control.
			this.btnShowChatPaid.Top		= this.btnShowChat.Top;
			this.btnInvite.Top				= this.btnCallVideo.Top;
			this.btnCallAudioPaid.Top		= this.btnCallAudio.Top;
			this.UpdateButtonsVisibility();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyLocalization()
		{
			this.btnShowChat.ToolTip = Resources.ToolTipShowChat();
			this.btnCallAudio.ToolTip = Resources.ToolTipCallAudio();
			this.btnCallVideo.ToolTip = Resources.ToolTipCallVideo();
			this.btnInvite.ToolTip = Resources.ToolTipInvite();
			this.btnCallAudioPaid.ToolTip = Resources.ToolTipCallAudioPaid();
			this.btnShowChatPaid.ToolTip = Resources.ToolTipShowChatPaid();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateButtonsVisibility()
		{
			// Each overlapping pair gets opposite values, so exactly one button shows in each of
			// the three spots.
			this.btnCallAudio.Visible		= !this.paidMode;
			this.btnCallVideo.Visible		= !this.paidMode;
			this.btnShowChat.Visible		= !this.paidMode;
			this.btnCallAudioPaid.Visible	= this.paidMode;
			this.btnInvite.Visible			= this.paidMode;
			this.btnShowChatPaid.Visible	= this.paidMode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button_MouseEnter(object b, EventArgs c)
		{
			// Raising the control's own events lets the owner track hover over the whole menu,
			// even while the pointer is over a child button.
			this.OnMouseEnter(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button_MouseLeave(object b, EventArgs c)
		{
			this.OnMouseLeave(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnCallVideo_Click(object b, EventArgs c)
		{
			if (this.requestCallVideo != null)
			{
				this.requestCallVideo();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnCallAudio_Click(object b, EventArgs c)
		{
			// The paid audio button is also wired to this handler, so both audio buttons invoke
			// the same delegate; chat works the same way.
			if (this.requestCallAudio != null)
			{
				this.requestCallAudio();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnShowChat_Click(object b, EventArgs c)
		{
			if (this.requestShowChat != null)
			{
				this.requestShowChat();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnInvite_Click(object b, EventArgs c)
		{
			if (this.requestInvite != null)
			{
				this.requestInvite();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetContactId(int b)
		{
			this.contactId = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetContactNumber(string b)
		{
			this.contactNumber = b;
		}
	}
}
