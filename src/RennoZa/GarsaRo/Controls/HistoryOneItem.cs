/*
 * A fixed-size row control shows one call-history entry: an icon for the call type, the call
 * duration, a formatted event time, and play/stop buttons for a recording. SetHistoryItem must run
 * before the play, stop and state methods, because they all read historyItem. Playback is
 * delegated to the AppCenter singleton and keyed by the item's Id. AppCenter's start and stop
 * callbacks swap the play and stop buttons on the UI thread. RemoveVoicemail deletes a record
 * through the SQLite history store and then brings the engine's item collection in line with it.
 */
namespace RennoZa.GarsaRo.Controls
{
	using RennoZa.App;
	using RennoZa.Common.DataTypes;
	using RennoZa.Common.History;
	using RennoZa.Common.Interfaces;
	using ImageResources = Softphone.AppImages;
	using RennoZa.GarsaRo.Properties;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Util = RennoZa.Common.History.SQLite3History;
	internal class HistoryOneItem : DevExpress.XtraEditors.XtraUserControl
	{
		public Pen BorderPen = new Pen(Color.FromArgb(230, 230, 230));
		private IContainer components;
		private DevExpress.XtraEditors.LabelControl btnState;
		private DevExpress.XtraEditors.LabelControl btnPlay;
		private DevExpress.XtraEditors.LabelControl btnStop;
		private DevExpress.XtraEditors.LabelControl lblDuration;
		private DevExpress.XtraEditors.LabelControl lblEventTime;
		private AppCenter appCenter;
		protected HistoryDataItem historyItem;
		protected IItemEngine<HistoryDataItem> historyEngine;
		private bool selected;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.btnStop = new DevExpress.XtraEditors.LabelControl();
			this.btnPlay = new DevExpress.XtraEditors.LabelControl();
			this.btnState = new DevExpress.XtraEditors.LabelControl();
			this.lblDuration = new DevExpress.XtraEditors.LabelControl();
			this.lblEventTime = new DevExpress.XtraEditors.LabelControl();
			base.SuspendLayout();
			this.btnStop.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnStop.Appearance.DisabledImage = ImageResources.StopImage();
			this.btnStop.Appearance.HoverImage = ImageResources.StopHoverImage();
			this.btnStop.Appearance.Image = ImageResources.StopImage();
			this.btnStop.Appearance.PressedImage = ImageResources.StopPressedImage();
			this.btnStop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.btnStop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btnStop.Location = new Point(140, 5);
			this.btnStop.Margin = new Padding(0);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new Size(24, 24);
			this.btnStop.TabIndex = 4;
			this.btnStop.Click += new EventHandler(this.btnStop_Click);
			this.btnPlay.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnPlay.Appearance.DisabledImage = ImageResources.PlayImage();
			this.btnPlay.Appearance.HoverImage = ImageResources.PlayHoverImage();
			this.btnPlay.Appearance.Image = ImageResources.PlayImage();
			this.btnPlay.Appearance.PressedImage = ImageResources.PlayPressedImage();
			this.btnPlay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.btnPlay.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btnPlay.Location = new Point(164, 5);
			this.btnPlay.Margin = new Padding(0);
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Size = new Size(24, 24);
			this.btnPlay.TabIndex = 4;
			this.btnPlay.Click += new EventHandler(this.btnPlay_Click);
			this.btnState.Appearance.DisabledImage = ImageResources.CallNotAnsweredImage();
			this.btnState.Appearance.Image = ImageResources.CallNotAnsweredImage();
			this.btnState.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.btnState.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btnState.Enabled = false;
			this.btnState.Location = new Point(14, 10);
			this.btnState.Margin = new Padding(0);
			this.btnState.Name = "btnState";
			this.btnState.Size = new Size(18, 11);
			this.btnState.TabIndex = 4;
			this.lblDuration.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblDuration.Appearance.Font = new Font("Century Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.lblDuration.Appearance.ForeColor = Color.FromArgb(133, 133, 133);
			this.lblDuration.Location = new Point(40, 8);
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.Size = new Size(65, 17);
			this.lblDuration.TabIndex = 0;
			this.lblDuration.Text = "lblDuration";
			this.lblEventTime.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.lblEventTime.Appearance.Font = new Font("Century Gothic", 7.5f);
			this.lblEventTime.Appearance.ForeColor = Color.FromArgb(133, 133, 133);
			this.lblEventTime.Location = new Point(242, 10);
			this.lblEventTime.Name = "lblEventTime";
			this.lblEventTime.Size = new Size(36, 15);
			this.lblEventTime.TabIndex = 0;
			this.lblEventTime.Text = "lblDate";
			base.Appearance.BackColor = Color.White;
			base.Appearance.Options.UseBackColor = true;
			base.Controls.Add(this.lblDuration);
			base.Controls.Add(this.btnStop);
			base.Controls.Add(this.btnState);
			base.Controls.Add(this.lblEventTime);
			base.Controls.Add(this.btnPlay);
			base.Name = "HistoryOneItem";
			base.Padding = new Padding(6, 3, 6, 3);
			base.Size = new Size(300, 34);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private HistoryOneItem()
		{
			this.InitializeComponent();
			this.ApplyLocalization();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HistoryOneItem(IItemEngine<HistoryDataItem> newHistoryEngine)
		{
			this.InitializeComponent();
			this.ApplyLocalization();
			this.appCenter = AppCenter.Instance;
			this.historyEngine = newHistoryEngine;
			// Stop is moved onto Play's spot so the two buttons swap in place, since
			// ShowPlayingState shows at most one of them.
			this.btnStop.Location = this.btnPlay.Location;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyLocalization()
		{
			this.btnStop.ToolTip = Resources.GetStopToolTip();
			this.btnPlay.ToolTip = Resources.GetPlayToolTip();
		}
		public bool Selected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.selected;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Only a real change updates the appearance and repaints, so setting the same
				// value again does nothing.
				if (this.selected != value)
				{
					this.selected = value;
					this.UpdateSelectionAppearance();
					this.Refresh();
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateSelectionAppearance()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetHistoryItem(HistoryDataItem item)
		{
			this.historyItem = item;
			// Only DisabledImage is set because btnState is disabled, so that image is the one
			// drawn; a call type outside these four keeps the icon already there, which starts as
			// the not-answered image.
			switch (this.historyItem.CallType)
			{
			case CallTypeE.CtCallMissed:
				this.btnState.Appearance.DisabledImage = ImageResources.CallMissedImage();
				break;
			case CallTypeE.CtCallNotAnswered:
				this.btnState.Appearance.DisabledImage = ImageResources.CallNotAnsweredImage();
				break;
			case CallTypeE.CtCallRecieved:
				this.btnState.Appearance.DisabledImage = ImageResources.CallReceivedImage();
				break;
			case CallTypeE.CtCallDialed:
				this.btnState.Appearance.DisabledImage = ImageResources.CallDialedImage();
				break;
			}
			// The "g" TimeSpan format drops zero days, so 42 seconds shows as "0:00:42".
			this.lblDuration.Text = this.historyItem.Duration.ToString("g");
			this.lblEventTime.Text = DateTranslator.getFormatted(this.historyItem.DateAdded, true);
			// Right-aligns the time label 13 pixels from the row's right edge: a 300-wide row and
			// a 36-wide label give Left = 251.
			this.lblEventTime.Left = base.Width - 13 - this.lblEventTime.Width;
			// Asks AppCenter whether this item's recording is already playing, passing the stop
			// callback, so a row that is rebound shows the right button.
			this.ShowPlayingState(this.appCenter.WavFilePlaying(this.historyItem.Id, new Action(this.OnPlaybackStopped)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnPlay_Click(object sender, EventArgs e)
		{
			// The buttons are not switched here; OnPlaybackStarted switches them once AppCenter
			// reports that playback has begun.
			this.appCenter.WAVfilePlay(this.historyItem.Id, new Action(this.OnPlaybackStarted), new Action(this.OnPlaybackStopped), this.historyItem.RecFilename);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnStop_Click(object sender, EventArgs e)
		{
			// Stopping only signals AppCenter; the buttons revert when OnPlaybackStopped is
			// called.
			this.appCenter.WAVFileStop(this.historyItem.Id);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnPlaybackStarted()
		{
			// The callback may arrive on another thread; Invoke re-runs this method on the
			// control's thread and blocks the caller until it finishes.
			if (base.InvokeRequired)
			{
				base.Invoke(new Action(this.OnPlaybackStarted));
				return;
			}
			this.ShowPlayingState(true);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnPlaybackStopped()
		{
			if (base.InvokeRequired)
			{
				base.Invoke(new Action(this.OnPlaybackStopped));
				return;
			}
			this.ShowPlayingState(false);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowPlayingState(bool playing)
		{
			// Entries without a recording (zero RecDuration) hide both buttons, whatever the
			// playing flag says.
			if (this.historyItem.RecDuration.Ticks == 0L)
			{
				this.btnPlay.Visible = false;
				this.btnStop.Visible = false;
				return;
			}
			this.btnPlay.Visible = !playing;
			this.btnStop.Visible = playing;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveVoicemail(string id)
		{
			// Contact and name are read before deletion because the engine lookup below matches on
			// them.
			string contactID = this.historyItem.ContactID;
			string displayName = this.historyItem.DisplayName;
			if (this.historyEngine != null)
			{
				Util instance = Util.getInstance();
				instance.removeVoicemailHistoryOne(id);
				this.historyEngine.updateViews();
				if (!string.IsNullOrEmpty(contactID) && !string.IsNullOrEmpty(displayName))
				{
					HistoryDataItem historyDataItem = null;
					// Items is walked under the engine's mutex, so every ItemsMutWait must be
					// paired with ItemsMutRelease; if several items match, the last one is kept.
					this.historyEngine.ItemsMutWait();
					foreach (KeyValuePair<string, HistoryDataItem> current in this.historyEngine.Items)
					{
						if (string.Compare(current.Value.ContactID, contactID) == 0 && string.Compare(current.Value.DisplayName, displayName) == 0)
						{
							historyDataItem = current.Value;
						}
					}
					this.historyEngine.ItemsMutRelease();
					if (historyDataItem != null)
					{
						// Rebuilds the current-history table for this contact and removes the
						// grouped engine item only when no history rows remain.
						instance.updateHistoryTable(displayName, contactID, EHistoryTableType.httCurrentHistory);
						int historyCount = instance.getHistoryCount();
						if (historyCount == 0)
						{
							this.historyEngine.itemRemove(historyDataItem);
						}
					}
				}
				else
				{
					// Without a contact and name, the engine item is found by the voicemail id and
					// removed directly.
					HistoryDataItem historyDataItem2 = this.historyEngine.itemFindById(id);
					if (historyDataItem2 != null)
					{
						this.historyEngine.itemRemove(historyDataItem2);
					}
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CenterButtons(object sender, EventArgs e)
		{
			// Centers Play in the row: a 300x34 row with a 24x24 button gives (138, 5), and Stop
			// follows it.
			this.btnPlay.Location = new Point((base.Width - this.btnPlay.Width) / 2, (base.Height - this.btnPlay.Height) / 2);
			this.btnStop.Location = this.btnPlay.Location;
		}
	}
}
