/*
 * Drives the call-pad controls for direct, held and conference calls. UpdateCallButtons reads
 * m_Calls, falling back to m_ConfCalls, plus m_HoldCalls, to decide which groups and panels are
 * visible, then hands the incoming-call state to updateCallPanels. setFreezeVideo builds composite
 * button bitmaps once and starts a timer whose ticks swap them through onSetVideoButtonMode, with
 * m_nFreezeIconIndex holding the current icon. Most click handlers pass through enableClick(500)
 * and then issue one sipAgent command per call key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using DevExpress.XtraEditors;

using RennoZa;
using RennoZa.Common;
using RennoZa.App;
using RennoZa.App.DataTypes;
using RennoZa.GarsaRo;
using RennoZa.ConferenceServer;
using RennoZa.Common.Chat;
using System.Runtime.CompilerServices;


namespace RennoZaApp.Controls
{
	internal partial class DlgCallPads : UserControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateCallButtons()
		{
			// Only m_Calls is checked here; m_ConfCalls and m_HoldCalls are read further down.
			if (m_Calls == null)
				return;

			bool bIsActiveCall = false;
			bool bHasVideo = false;
			bool bIsRecording = false;
			bool bIsHold = false;

			// The working list comes from m_Calls, and conference calls are used only when that
			// yields nothing; for example, an empty m_Calls with two entries in m_ConfCalls gives
			// a list of those two.
			List<AppCallInfo> listCallInfos = new List<AppCallInfo>();
			if (m_Calls.Count > 0)
			{
				foreach (KeyValuePair<string, AppCallInfo> pair in m_Calls)
					listCallInfos.Add(pair.Value);
			}
			if (listCallInfos.Count == 0 && m_ConfCalls.Count > 0)
			{
				foreach (KeyValuePair<string, AppCallInfo> pair in m_ConfCalls)
					listCallInfos.Add(pair.Value);
			}

			// A single confirmed call is enough to treat the pad as being in an active call.
			foreach (AppCallInfo callInfo in listCallInfos)
			{
				if (callInfo.currState.IsConfirmed)
					bIsActiveCall = true;
			}
			
			// Video, recording and hold flags are gathered only while a call is active. Video
			// needs both local and remote video on the same call.
			if (bIsActiveCall)
			{
				foreach (AppCallInfo callInfo in listCallInfos)
				{
					if (callInfo.currState.HasLocalVideo && callInfo.currState.HasRemoteVideo)
						bHasVideo = true;
					if (callInfo.rec != null && callInfo.rec.Is_on)
						bIsRecording = true;
					if (callInfo.currState.IsLocalHold)
						bIsHold = true;
				}
			}

			// With no direct calls, a locally held entry in m_HoldCalls can still set the hold
			// flag, although the resume group below also requires an active call.
			if (m_Calls.Count == 0 && m_HoldCalls.Count > 0)
			{
				foreach (KeyValuePair<string, AppCallInfo> pair in m_HoldCalls)
				{
					if (pair.Value.currState.IsLocalHold)
						bIsHold = true;
				}
			}

			// Leaving the active state stops the freeze animation and restores the plain button
			// images.
			if (!bIsActiveCall)
			{
				setFreezeVideo(false);
			}

			this.btnNoVideoAudio.Visible = bIsActiveCall;

			// The small and large video panels are mutually exclusive, and both are hidden when no
			// call is active.
			this.panelSmallVideo.Visible = bIsActiveCall && !bHasVideo;
			this.panelLargeVideo.Visible = (bIsActiveCall && bHasVideo);

			this.groupBoxAddCall.Visible = bIsActiveCall;
			this.groupBoxRecordCall.Visible = bIsActiveCall;

			this.panelRecordCallImage.Visible = bIsActiveCall && !bIsRecording;
			this.groupBoxRecordCallStarted.Visible = bIsActiveCall && bIsRecording;
			// The call-duration timer runs only while some call is recording.
			if (bIsRecording)
				timerCallDuration.Start();
			else
				timerCallDuration.Stop();

			this.groupBoxMainHold.Visible = bIsActiveCall && !bIsHold;
			this.groupBoxMainResume.Visible = bIsActiveCall && bIsHold;

			// When EnableConference() is true, the hangup group is hidden, so the check-all-users
			// group below ends up visible whether or not a call is active.
			this.groupBoxMainHangup.Visible = bIsActiveCall && !EnableConference();

			this.groupBoxCheckAllUsers.Visible = !this.groupBoxMainHangup.Visible && EnableConference();

			{
				{
					bool bIsIncomingCall = false;
					bool bHasLocalVideo = false;
					{
						// Hang-up-all is offered when a conference is pending but has no
						// conference calls yet.
						bool bShowHangupAll = (m_ConfCalls.Count == 0 && m_PendingConference != null);
						// Ringing incoming calls are only looked for when nothing is active;
						// remote video on such a call sets bHasLocalVideo.
						if (!bIsActiveCall)
						{
							foreach (AppCallInfo callInfo in listCallInfos)
							{
								if (callInfo.currState.IsIncoming && callInfo.currState.IsRinging)
									bIsIncomingCall = true;

								if (callInfo.currState.IsIncoming && callInfo.currState.IsRinging && callInfo.currState.HasRemoteVideo)
									bHasLocalVideo = true;
							}
						}
						this.updateCallPanels(true, bShowHangupAll, bIsIncomingCall, bHasLocalVideo);
					}
				}
			}

		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setFreezeVideo(bool bIsFreeze)
		{
			// Returning when the state is unchanged keeps repeated calls from restarting or
			// resetting the timer.
			if (this.m_bIsFreezeVideo == bIsFreeze)
				return;

			// Six composites are built on first use: the freeze and rectifier overlays are each
			// drawn at the same offset onto the normal, hover and pressed backgrounds. Cloning
			// keeps the resource backgrounds themselves unmarked for the default images.
			if (original_image_for_video_container == null)
			{
				original_image_for_video_container = Properties.Resources.blank_videocontainer_320x240;
				image_for_freeze_video_container = (Bitmap)original_image_for_video_container.Clone();
				Graphics g = Graphics.FromImage(image_for_freeze_video_container);
				g.DrawImage(Properties.Resources.freeze, new Rectangle(EnableAudioNoVideo_Left_Pos, EnableAudioNoVideo_Top_Pos, Properties.Resources.freeze.Width, Properties.Resources.freeze.Height));
				g.Flush();

				image_for_rectifier_video_container = (Bitmap)original_image_for_video_container.Clone();
				g = Graphics.FromImage(image_for_rectifier_video_container);
				g.DrawImage(Properties.Resources.rectifier, new Rectangle(EnableAudioNoVideo_Left_Pos, EnableAudioNoVideo_Top_Pos, Properties.Resources.rectifier.Width, Properties.Resources.rectifier.Height));
				g.Flush();

				original_image_for_video_container_hover = Properties.Resources.blank_videocontainer_hover_320x240;

				image_for_freeze_video_container_hover = (Bitmap)original_image_for_video_container_hover.Clone();
				g = Graphics.FromImage(image_for_freeze_video_container_hover);
				g.DrawImage(Properties.Resources.freeze, new Rectangle(EnableAudioNoVideo_Left_Pos, EnableAudioNoVideo_Top_Pos, Properties.Resources.freeze.Width, Properties.Resources.freeze.Height));
				g.Flush();

				image_for_rectifier_video_container_hover = (Bitmap)original_image_for_video_container_hover.Clone();
				g = Graphics.FromImage(image_for_rectifier_video_container_hover);
				g.DrawImage(Properties.Resources.rectifier, new Rectangle(EnableAudioNoVideo_Left_Pos, EnableAudioNoVideo_Top_Pos, Properties.Resources.rectifier.Width, Properties.Resources.rectifier.Height));
				g.Flush();

				original_image_for_video_container_pressed = Properties.Resources.blank_videocontainer_pressed_320x240;

				image_for_freeze_video_container_pressed = (Bitmap)original_image_for_video_container_pressed.Clone();
				g = Graphics.FromImage(image_for_freeze_video_container_pressed);
				g.DrawImage(Properties.Resources.freeze, new Rectangle(EnableAudioNoVideo_Left_Pos, EnableAudioNoVideo_Top_Pos, Properties.Resources.freeze.Width, Properties.Resources.freeze.Height));
				g.Flush();

				image_for_rectifier_video_container_pressed = (Bitmap)original_image_for_video_container_pressed.Clone();
				g = Graphics.FromImage(image_for_rectifier_video_container_pressed);
				g.DrawImage(Properties.Resources.rectifier, new Rectangle(EnableAudioNoVideo_Left_Pos, EnableAudioNoVideo_Top_Pos, Properties.Resources.rectifier.Width, Properties.Resources.rectifier.Height));
				g.Flush();
			}

			// While frozen, the timer alternates the icons. Unfreezing stops it and resets to
			// index 0, which selects the original images.
			if (bIsFreeze)
			{
				this.freezeIconTimer.Start();
			}
			else
			{
				this.freezeIconTimer.Stop();
				onSetVideoButtonMode(0);
			}

			// The state is stored last, so the guard at the top compares against the previous
			// value.
			this.m_bIsFreezeVideo = bIsFreeze;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onSetVideoButtonMode(int nIconIndex)
		{
			int nIndex = nIconIndex;
			// Index 1 selects the freeze images, 2 the rectifier images, and any other value the
			// originals.
			switch (nIndex)
			{
				case (1):
					this.btnNoVideoAudio.Appearance.Image = image_for_freeze_video_container;
					this.btnNoVideoAudio.Appearance.HoverImage = image_for_freeze_video_container_hover;
					this.btnNoVideoAudio.Appearance.PressedImage = image_for_freeze_video_container_pressed;
					break;
				case (2):
					this.btnNoVideoAudio.Appearance.Image = image_for_rectifier_video_container;
					this.btnNoVideoAudio.Appearance.HoverImage = image_for_rectifier_video_container_hover;
					this.btnNoVideoAudio.Appearance.PressedImage = image_for_rectifier_video_container_pressed;
					break;
				default:
					this.btnNoVideoAudio.Appearance.Image = original_image_for_video_container;
					this.btnNoVideoAudio.Appearance.HoverImage = original_image_for_video_container_hover;
					this.btnNoVideoAudio.Appearance.PressedImage = original_image_for_video_container_pressed;
					break;
			}

			// The raw index is stored even when it falls to the default case. For example, 5 shows
			// the originals but records 5, and the next tick then moves to 2.
			this.m_nFreezeIconIndex = nIconIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void freezeTimer_Tick(object sender, System.EventArgs e)
		{
			// Ticks alternate between the two overlays: starting from 0, the sequence is 2, 1, 2,
			// 1. Any index other than 2 goes to 2.
			if (m_nFreezeIconIndex != 2)
			{
				onSetVideoButtonMode(2);
				return;
			}

			onSetVideoButtonMode(1);

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onIncomingMessage(ChatMessage chatMessage, bool bIsFirstMessage)
		{
			// Because of the short-circuit, the history list sees the message only while
			// conference calls exist.
			if (m_ConfCalls.Count > 0 && m_partnerInfoAndHistoryList.onIncomingMessage(chatMessage))
			{
				if (bIsFirstMessage == true)
				{
					// Only the first message starts the freeze animation, and only if the history
					// list is hidden.
					if (!this.m_partnerInfoAndHistoryList.Visible)
					{
						setFreezeVideo(true);
					}

					// The contact's messages are moved from "New" to "Read" status. True is
					// returned only when every condition above held.
					SQLite3Chat.getInstance().changeStatusForMessage(chatMessage.Contact, "New", "Read");

					return true;
				}
			}

			return false;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnMainHangup_Click(object sender, System.EventArgs e)
		{
			// Clicks within the enableClick(500) window are ignored.
			if (!enableClick(500))
				return;

			Dictionary<string, AppCallInfo> endConferenceCalls = new Dictionary<string, AppCallInfo>();
			// With a conference history, calls in m_Calls and then m_ConfCalls are ended when
			// their contact Id appears in that history. The ContainsKey checks keep a key from
			// being added twice.
			if (m_HistoryForConference.Count > 0)
			{
				foreach (KeyValuePair<string, AppCallInfo> pair in m_Calls)
				{
					if (pair.Value.contact != null)
					{
						for (int i = 0; i < m_HistoryForConference.Count; i++)
						{
							if (m_HistoryForConference[i].Id == pair.Value.contact.Id)
							{
								if (!endConferenceCalls.ContainsKey(pair.Key))
									endConferenceCalls.Add(pair.Key, pair.Value);
							}
						}
					}
				}
				foreach (KeyValuePair<string, AppCallInfo> pair in m_ConfCalls)
				{
					if (!endConferenceCalls.ContainsKey(pair.Key))
					{
						if (pair.Value.contact != null)
						{
							for (int i = 0; i < m_HistoryForConference.Count; i++)
							{
								if (m_HistoryForConference[i].Id == pair.Value.contact.Id)
								{
									if (!endConferenceCalls.ContainsKey(pair.Key))
										endConferenceCalls.Add(pair.Key, pair.Value);
								}
							}
						}
					}
				}
			}
			else if (m_Calls.Count == 0)
			{
				// Without a history, all conference calls are ended, but only when there are no
				// direct calls. An empty history together with direct calls ends nothing.
				foreach (KeyValuePair<string, AppCallInfo> pair in m_ConfCalls)
				{
					endConferenceCalls.Add(pair.Key, pair.Value);
				}
			}
			foreach (KeyValuePair<string, AppCallInfo> pair in endConferenceCalls)
				sipAgent.EndCall(pair.Key, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnMainHold_Click(object sender, System.EventArgs e)
		{
			if (!enableClick(500))
				return;

			// holdAllCalls runs on its own named thread rather than in the click handler.
			System.Threading.Thread oWorkHoldThread = new System.Threading.Thread(new ThreadStart(holdAllCalls));
			oWorkHoldThread.Name = "btnMainHold_Click";
			oWorkHoldThread.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnMainResume_Click(object sender, System.EventArgs e)
		{
			if (!enableClick(500))
				return;

			Dictionary<string, AppCallInfo> targetCallInfos = new Dictionary<string, AppCallInfo>();
			// Only conference calls that are both confirmed and locally held are resumed; m_Calls
			// is not consulted.
			foreach (KeyValuePair<string, AppCallInfo> pair in m_ConfCalls)
			{
				if (pair.Value.currState.IsConfirmed && pair.Value.currState.IsLocalHold)
				{
					targetCallInfos.Add(pair.Key, pair.Value);
				}
			}
			foreach (KeyValuePair<string, AppCallInfo> pair in targetCallInfos)
			{
				sipAgent.CallUnHold(pair.Key);
			}

		}




		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnNoVideoAudio_Click(object sender, System.EventArgs e)
		{
			if (!enableClick(500))
				return;

			// The video panel is enabled, then mute-all is set from the current conference
			// setting.
			enableVideoPanel(true);
			sipAgent.setMuteAll(EnableConference());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnNoVideoNoAudio_Click(object sender, System.EventArgs e)
		{
			if (!enableClick(500))
				return;

			// This mirrors the audio button but disables the video panel.
			enableVideoPanel(false);
			sipAgent.setMuteAll(EnableConference());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnMainStartVideo_Click(object sender, System.EventArgs e)
		{
			if (!enableClick(500))
				return;

			// The keys of m_Calls are copied first, so the loop below enumerates the copy rather
			// than m_Calls while the SIP requests are sent.
			Dictionary<string, AppCallInfo> targetCallInfos = new Dictionary<string, AppCallInfo>();
			foreach (KeyValuePair<string, AppCallInfo> pair in m_Calls)
			{
				targetCallInfos.Add(pair.Key, pair.Value);
			}
			foreach (KeyValuePair<string, AppCallInfo> pair in targetCallInfos)
			{
				sipAgent.requestStartVideo(pair.Key);
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnMainStopVideo_Click(object sender, System.EventArgs e)
		{
			if (!enableClick(500))
				return;

			// Same copy-then-request pattern as start video, covering direct calls only.
			Dictionary<string, AppCallInfo> targetCallInfos = new Dictionary<string, AppCallInfo>();
			foreach (KeyValuePair<string, AppCallInfo> pair in m_Calls)
			{
				targetCallInfos.Add(pair.Key, pair.Value);
			}
			foreach (KeyValuePair<string, AppCallInfo> pair in targetCallInfos)
			{
				sipAgent.requestStopVideo(pair.Key);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnIconRecordStart_Click(object sender, System.EventArgs e)
		{
			if (!enableClick(500))
				return;

			Dictionary<string, AppCallInfo> targetCallInfos = new Dictionary<string, AppCallInfo>();
			foreach (KeyValuePair<string, AppCallInfo> pair in m_Calls)
			{
				targetCallInfos.Add(pair.Key, pair.Value);
			}
			foreach (KeyValuePair<string, AppCallInfo> pair in targetCallInfos)
			{
				string sRecFileName;
				// Each call gets its own new .wav name from the recording folder, so simultaneous
				// calls write separate files.
				sRecFileName = m_FileFolders.getFileName(RennoZa.GarsaRo.Common.FolderType.ftRec, ".wav");
				sipAgent.CallRecordStart(pair.Key, false, sRecFileName, false);
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnIconRecordStop_Click(object sender, System.EventArgs e)
		{
			if (!enableClick(500))
				return;

			// Recording stops for every call in m_Calls, whether or not it was recording.
			Dictionary<string, AppCallInfo> targetCallInfos = new Dictionary<string, AppCallInfo>();
			foreach (KeyValuePair<string, AppCallInfo> pair in m_Calls)
			{
				targetCallInfos.Add(pair.Key, pair.Value);
			}
			foreach (KeyValuePair<string, AppCallInfo> pair in targetCallInfos)
			{
				sipAgent.CallRecordStop(pair.Key);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnMainInviteToConfCall_Click(object sender, System.EventArgs e)
		{
			// Unlike the other handlers, this has no enableClick gate.
			sipAgent.ConfAddAll(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnMainConfRemoteAll_Click(object sender, System.EventArgs e)
		{
			// Also ungated; the whole removal is delegated to sipAgent.ConfRemAll.
			sipAgent.ConfRemAll();
		}
	}
}
