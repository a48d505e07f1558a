/*
 * Shows one voicemail history entry as a row with its duration, its formatted date and a play/stop
 * button pair made from image labels. SetData fills the labels and calls UpdateButtons.
 * UpdateButtons asks the global access object whether a voicemail call for the item's Id is active
 * and shows either play or stop. Play dials the voicemail prefix plus the Id through AppCenter,
 * stop ends that call through the global access object, and OnCallStateChanged refreshes the
 * buttons after either.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RennoZa.App;
using RennoZa.App.DataTypes;
using RennoZa.Common;
using RennoZa.Common.History;
using RennoZa.Common.Interfaces;
using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.Properties;
using RennoZa.Contacts.Beans;
using RennoZa.Network;

namespace RennoZa.GarsaRo.Controls
{
	internal partial class VoicemailOneItem : XtraUserControl
	{
		public Pen borderPen = new Pen(Color.FromArgb(230, 230, 230), 1f);
		/// <summary>
		/// Builds controls and tooltips only; appCenter and voicemailEngine stay null.
		/// </summary>
		private VoicemailOneItem()
		{
			this.InitializeComponent();
			this.InitTooltips();
		}
		public VoicemailOneItem(IItemEngine<HistoryDataItem> newVoicemailEngine)
		{
			this.InitializeComponent();
			this.InitTooltips();
			this.appCenter = RennoZa.App.AppCenter.Instance;
			this.voicemailEngine = newVoicemailEngine;
		}
		/// <summary>
		/// Replaces the placeholder "play"/"stop" tooltips set in InitializeComponent, so it must
		/// run after it.
		/// </summary>
		internal void InitTooltips() // Init tooltips
		{
			this.btnStop.ToolTip = RennoZa.GarsaRo.Properties.Resources.VoicemailStopToolTip();
			this.btnPlay.ToolTip = RennoZa.GarsaRo.Properties.Resources.VoicemailPlayToolTip();
		}
		public RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess GetGlobalAccess()
		{
			return this.globalAccess;
		}
		public void SetGlobalAccess(RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess b)
		{
			this.globalAccess = b;
		}
		public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient GetItemHost()
		{
			return this.itemHost;
		}
		public void SetItemHost(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient b)
		{
			this.itemHost = b;
		}
		public bool GetSelected()
		{
			return this.selected;
		}

		/// <summary>
		/// Relayout and repaint happen only when the value actually changes.
		/// </summary>
		public void SetSelected(bool b)
		{
			if (this.selected != b)
			{
				this.selected = b;
				this.ArrangeAlign();
				Refresh();
			}
		}
		
		public void ArrangeAlign()
		{
		}

		/// <summary>
		/// Right-aligns the date with a 13 px margin: a 300 px row and a 36 px label give Left =
		/// 251. Button state is then refreshed for the new item.
		/// </summary>
		public void SetData(HistoryDataItem b) // Specify history data
		{
			this.historyItem = new HistoryDataItem();
			this.historyItem = b;
			this.lblDuration.Text = this.historyItem.Duration.ToString("g");
			this.lblDate.Text = RennoZa.Common.DataTypes.DateTranslator.getFormatted(this.historyItem.DateAdded, true);
			this.lblDate.Left = base.Width - 13 - this.lblDate.Width;
			this.UpdateButtons();
		}

		/// <summary>
		/// Dials the configured voicemail prefix joined with the item Id; SetData must have run
		/// first.
		/// </summary>
		private void btnPlay_Click(object b, EventArgs c)
		{
			this.appCenter.MakeCall(RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.VOICEMAIL_PREFIX + this.historyItem.Id, false, 1, false, 0);
		}
		/// <summary>
		/// Without data nothing changes; without global access the item is treated as not playing.
		/// </summary>
		public void UpdateButtons()
		{
			if (this.historyItem == null)
			{
				return;
			}
			bool flag = false;
			if (this.globalAccess != null)
			{
				flag = this.globalAccess.vgaCheckVoicemailCall(this.historyItem.Id);
			}

			// While playing, this returns before the icon choice, so the play icons keep their
			// earlier set.
			if (flag)
			{
				this.btnPlay.Visible = false;
				this.btnStop.Visible = true;
				return;
			}
			else
			{
				this.btnPlay.Visible = true;
				this.btnStop.Visible = false;
			}
			// Unheard and new voicemails get the "new" icon set; every other call type gets the
			// plain one.
			if (this.historyItem.CallType == RennoZa.Common.History.CallTypeE.CtVoicemailUnheard || this.historyItem.CallType == RennoZa.Common.History.CallTypeE.CtVoicemailNew)
			{
				this.btnPlay.Appearance.Image = Softphone.AppImages.voicemail_play_new();
				this.btnPlay.Appearance.DisabledImage = Softphone.AppImages.voicemail_play_new();
				this.btnPlay.Appearance.PressedImage = Softphone.AppImages.voicemail_play_new_pressed();
				this.btnPlay.Appearance.HoverImage = Softphone.AppImages.voicemail_play_new_hover();
				return;
			}

			this.btnPlay.Appearance.Image = Softphone.AppImages.voicemail_play();
			this.btnPlay.Appearance.DisabledImage = Softphone.AppImages.voicemail_play();
			this.btnPlay.Appearance.PressedImage = Softphone.AppImages.voicemail_play_pressed();
			this.btnPlay.Appearance.HoverImage = Softphone.AppImages.voicemail_play_hover();
		}
		/// <summary>
		/// Centers play; stop shares its spot so they swap in place. A 300x34 row with 24x24
		/// buttons puts both at (138, 5).
		/// </summary>
		private void VoicemailOneItem_Resize(object b, EventArgs c)
		{
			this.btnPlay.Location = new Point((base.Width - this.btnPlay.Width) / 2, (base.Height - this.btnPlay.Height) / 2);
			this.btnStop.Location = this.btnPlay.Location;
		}

		/// <summary>
		/// The call info is ignored; buttons are recomputed from the current call state.
		/// </summary>
		public void OnCallStateChanged(AppCallInfo b)
		{
			this.UpdateButtons();
		}

		/// <summary>
		/// Does nothing when no global access object is set.
		/// </summary>
		private void btnStop_Click(object b, EventArgs c)
		{
			if (this.globalAccess != null)
			{
				this.globalAccess.vgaEndVoicemailCall(this.historyItem.Id);
			}
		}
		protected override void Dispose(bool b)
		{
			if (b && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(b);
		}

		/// <summary>
		/// btnStop starts hidden, so play shows until UpdateButtons finds an active call.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblDuration = new LabelControl();
			this.lblDate = new LabelControl();
			this.btnPlay = new LabelControl();
			this.btnStop = new LabelControl();
			base.SuspendLayout();
			this.lblDuration.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.lblDuration.Appearance.Font = new Font("Century Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.lblDuration.Appearance.ForeColor = Color.FromArgb(133, 133, 133);
			this.lblDuration.Location = new Point(9, 8);
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.Size = new Size(63, 17);
			this.lblDuration.TabIndex = 0;
			this.lblDuration.Text = "lblContent";
			this.lblDate.Anchor = (((AnchorStyles.Top | AnchorStyles.Right)));
			this.lblDate.Appearance.Font = new Font("Century Gothic", 7.5f);
			this.lblDate.Appearance.ForeColor = Color.FromArgb(133, 133, 133);
			this.lblDate.Location = new Point(242, 10);
			this.lblDate.Name = "lblEventTime";
			this.lblDate.Size = new Size(36, 15);
			this.lblDate.TabIndex = 0;
			this.lblDate.Text = "lblDate";
			this.btnPlay.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnPlay.Appearance.BackColor = Color.Transparent;
			this.btnPlay.Appearance.DisabledImage = Softphone.AppImages.voicemail_play_new();
			this.btnPlay.Appearance.HoverImage = Softphone.AppImages.voicemail_play_new_hover();
			this.btnPlay.Appearance.Image = Softphone.AppImages.voicemail_play_new();
			this.btnPlay.Appearance.PressedImage = Softphone.AppImages.voicemail_play_new_pressed();
			this.btnPlay.AutoSizeMode = LabelAutoSizeMode.None;
			this.btnPlay.BorderStyle = BorderStyles.NoBorder;
			this.btnPlay.Location = new Point(134, 6);
			this.btnPlay.Margin = new System.Windows.Forms.Padding(0);
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Size = new Size(24, 24);
			this.btnPlay.TabIndex = 5;
			this.btnPlay.ToolTip = "play";
			this.btnPlay.Click += new EventHandler(this.btnPlay_Click);
			this.btnStop.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnStop.Appearance.DisabledImage = Softphone.AppImages.voicemail_stop();
			this.btnStop.Appearance.HoverImage = Softphone.AppImages.voicemail_stop_hover();
			this.btnStop.Appearance.Image = Softphone.AppImages.voicemail_stop();
			this.btnStop.Appearance.PressedImage = Softphone.AppImages.voicemail_stop_pressed();
			this.btnStop.AutoSizeMode = LabelAutoSizeMode.None;
			this.btnStop.BorderStyle = BorderStyles.NoBorder;
			this.btnStop.Location = new Point(105, 5);
			this.btnStop.Margin = new System.Windows.Forms.Padding(0);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new Size(24, 24);
			this.btnStop.TabIndex = 6;
			this.btnStop.ToolTip = "stop";
			this.btnStop.Visible = false;
			this.btnStop.Click += new EventHandler(this.btnStop_Click);
			base.Appearance.BackColor = Color.White;
			base.Appearance.Options.UseBackColor = true;
			base.Controls.Add(this.btnStop);
			base.Controls.Add(this.lblDuration);
			base.Controls.Add(this.lblDate);
			base.Controls.Add(this.btnPlay);
			base.Name = "VoicemailOneItem";
			base.Padding = new System.Windows.Forms.Padding(6, 3, 6, 3);
			base.Size = new Size(300, 34);
			this.Resize += new EventHandler(this.VoicemailOneItem_Resize);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private IVippieIIGlobalAccess globalAccess;
		protected HistoryDataItem historyItem; // Data of this item
		protected IItemEngine<HistoryDataItem> voicemailEngine;
		private RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient itemHost;
		private RennoZa.App.AppCenter appCenter;
		private bool selected; // Selected
		private IContainer components;
		private LabelControl btnPlay;
		private LabelControl lblDuration;
		private LabelControl lblDate;
		private LabelControl btnStop;
	}
}
