/*
 * Shows the calls of the in-call screen and keeps them in one table keyed by call id, regrouped
 * into active, held and conference sets, with contact views, a video area, timer and cost labels
 * and a controls panel built from those sets. UpdateCall is the path for call state changes. It
 * edits Calls under callsMutex, then RefreshCalls regroups the calls, rebuilds views through
 * UpdateCallViews and LayoutCallViews, and refreshes the controls, the timer and the cost.
 * DetachCall moves calls, with their video handles, into FormDetachedCall windows, and AttachForm
 * brings them back. Chat, composing and video events go both to the controls panel and to each
 * detached form.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using RennoZa.Common.Chat;
using RennoZa.Common.Contacts;
using RennoZa.Common.Logger;

using RennoZa.App;
using RennoZa.App.Enums;
using RennoZa.App.DataTypes;

using RennoZa.DraneVex.Video;

using RennoZa.LanmeniaII.Common;
using RennoZa.LanmeniaII.Callpad;
using RennoZa.LanmeniaII.Properties;
using RennoZa.LanmeniaII.WebService;

namespace RennoZa.LanmeniaII.CommClientSplitViewPanel
{
	internal class PanelCallSplitView: DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Active-style view per call id, created in UpdateCallViews for every call and dropped
		/// only when the call leaves Calls; hidden views stay here.
		/// </summary>
		public Dictionary<string, RennoZa.LanmeniaII.Callpad.ICallContactView> ActiveCallViews;

		/// <summary>
		/// Thumb-style view per call id, kept in step with Calls the same way as ActiveCallViews.
		/// </summary>
		public Dictionary<string, RennoZa.LanmeniaII.Callpad.ICallContactView> ThumbCallViews;

		/// <summary>
		/// Single thumb view holding every call in ConferenceCalls; created on the first conference
		/// call and placed on pnlMain only while a member is on local hold.
		/// </summary>
		public CallContactView ConferenceView;

		/// <summary>
		/// Views laid out in the centre row; besides call ids it can hold the reserved keys "-1"
		/// (NewCallActive) and "-2" (lastCallView).
		/// </summary>
		public Dictionary<string, RennoZa.LanmeniaII.Callpad.ICallContactView> VisibleActiveViews;

		/// <summary>
		/// Views laid out left to right along the top; after UpdateCallViews its last entry is
		/// always key "-1" for NewCallThumb.
		/// </summary>
		public Dictionary<string, RennoZa.LanmeniaII.Callpad.ICallContactView> VisibleThumbViews;

		/// <summary>
		/// Master table of calls shown here, keyed by call_id; the three dictionaries below are
		/// rebuilt from it by RefreshCalls.
		/// </summary>
		public Dictionary<string, RennoZa.App.DataTypes.AppCallInfo> Calls;

		/// <summary>
		/// Calls not on local hold that are either the only call or confirmed.
		/// </summary>
		public Dictionary<string, RennoZa.App.DataTypes.AppCallInfo> ActiveCalls;

		/// <summary>
		/// Every call in Calls that did not go into ActiveCalls.
		/// </summary>
		public Dictionary<string, RennoZa.App.DataTypes.AppCallInfo> HeldCalls;

		/// <summary>
		/// Calls whose ids are listed in appCenter.ConfTable; each one is also in ActiveCalls or
		/// HeldCalls.
		/// </summary>
		public Dictionary<string, RennoZa.App.DataTypes.AppCallInfo> ConferenceCalls;

		public NewCallView NewCallThumb;

		public NewCallView NewCallActive;

		/// <summary>
		/// Shows the most recently disconnected call; used as key "-2" when Calls is empty and
		/// cleared when a new pending call arrives.
		/// </summary>
		private CallContactView lastCallView;

		/// <summary>
		/// Flag polled by UpdateSelectedContacts so only one pass at a time rebuilds allContacts
		/// and selectedContacts.
		/// </summary>
		private bool contactsUpdating;

		/// <summary>
		/// Camera preview handle from SetLocalCameraPreview; nonzero makes GetVideoControl return
		/// pnlMain and HasLocalPreview return true.
		/// </summary>
		private IntPtr localPreviewHandle;

		public List<FormDetachedCall> DetachedForms;

		/// <summary>
		/// Copy of the window handle list from the latest connect or disconnect data; passed on to
		/// pnlConfVideo and into data built for detached forms.
		/// </summary>
		private List<IntPtr> videoWindows;

		/// <summary>
		/// Set by RefreshCalls when any conference call is not on local hold; pushed to
		/// pnlCallControls by UpdateCallControls.
		/// </summary>
		public bool IsConferenceActive;

		private AppCenter appCenter;

		private Bitmap backgroundImage;

		protected ILanmeniaIIGlobalAccess globalAccess;

		protected WebServiceAccess serviceAccess;

		/// <summary>
		/// Height reserved under the video panel; read from pnlCallControls at construction and
		/// updated by its HeightChanged event.
		/// </summary>
		private int callControlsHeight;

		private List<Contact> allContacts = new List<Contact>();

		private List<Contact> selectedContacts = new List<Contact>();

		/// <summary>
		/// Guards Calls and the derived tables. A Mutex can be taken again by the thread that owns
		/// it, so nested paths such as DetachCall into RemoveCall into RefreshCalls work, but every
		/// WaitOne needs its own ReleaseMutex.
		/// </summary>
		private Mutex callsMutex = new Mutex();

		public int ThumbMargin = 10;

		/// <summary>
		/// Avatar size and padding passed to SetSizes for every thumb in LayoutCallViews.
		/// </summary>
		public int ThumbAvatarSize = 50;

		public int ThumbPadding = 2;

		/// <summary>
		/// Thumb width for a view with one call; ThumbWidthMulti is used when a thumb carries more
		/// than one call.
		/// </summary>
		public int ThumbWidth = 80;

		public int ThumbWidthMulti = 65;

		/// <summary>
		/// Centre-row view sizes picked by how many views are visible: one, two, three, or more.
		/// </summary>
		public int ActiveSizeOne = 80;

		public int ActiveSizeTwo = 60;

		public int ActiveSizeThree = 50;

		public int ActiveSizeMany = 45;

		/// <summary>
		/// Horizontal gap between centre-row views, also used when centring the row.
		/// </summary>
		public int ActiveSpacing = 3;

		/// <summary>
		/// Shifts the centre row down from mid-height of pnlMain.
		/// </summary>
		public int ActiveVerticalOffset = 27;

		/// <summary>
		/// Top edge of pnlConfVideo; also subtracted from the height given to it.
		/// </summary>
		public int VideoTop = 75;

		/// <summary>
		/// Earliest Connect_time among active calls; zero ticks means no running call, so the timer
		/// label shows callStateText instead.
		/// </summary>
		public DateTime CallStartTime = new DateTime(0L);

		/// <summary>
		/// "Calling", "Incoming" or "On hold" text shown while CallStartTime is zero.
		/// </summary>
		private string callStateText = "";

		/// <summary>
		/// Transient status message; it replaces the timer text while showingStatus is set.
		/// </summary>
		private string statusText = "";

		/// <summary>
		/// Timer ticks a status message stays up; at the 1000 ms interval 4 ticks is about four
		/// seconds.
		/// </summary>
		private int statusDisplayTicks = 4;

		private bool multiVideo;

		/// <summary>
		/// True while pnlConfVideo shows at least one stream; it removes the background image and
		/// moves the labels and detach button to the top right.
		/// </summary>
		private bool videoActive;

		private bool showingStatus;

		/// <summary>
		/// Ticks counted since the current status message was shown; reset by ShowStatus.
		/// </summary>
		private int statusTicks;

		private IContainer components;

		private LabelControl lblTimer;

		private PanelCallControls pnlCallControls;

		private PanelVideoConf pnlConfVideo;

		private LabelControl btnDetachCurrent;

		private PanelVolume pnlVolume;

		private System.Windows.Forms.Timer tmrCall;

		private LabelControl lblCost;

		private PanelControl pnlMain;

		private PanelAskVideo pnlAskVideo;

		/// <summary>
		/// Stores the shared access object and passes it to the controls panel and both new-call
		/// views; views created later in UpdateCallViews and DetachCall read this field, so it
		/// should be set before calls arrive.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetGlobalAccess(ILanmeniaIIGlobalAccess b)
		{
			globalAccess = b;
			pnlCallControls.SetGlobalAccess(globalAccess);
			NewCallThumb.SetGlobalAccess(globalAccess);
			NewCallActive.SetGlobalAccess(globalAccess);
		}

		/// <summary>
		/// Same propagation as SetGlobalAccess, for the web service object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetServiceAccess(WebServiceAccess b)
		{
			serviceAccess = b;
			pnlCallControls.SetServiceAccess(serviceAccess);
			NewCallThumb.SetServiceAccess(serviceAccess);
			NewCallActive.SetServiceAccess(serviceAccess);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PanelCallSplitView()
		{
			// Child controls must exist before anything below touches them.
			InitializeComponent();
			UpdateCallControls();
			ApplyLocalization();
			// The same dictionary instances go to pnlCallControls, so it sees each regrouping by
			// RefreshCalls; RefreshCalls clears them in place, and assigning new instances would
			// break this sharing.
			pnlCallControls.Calls = Calls = new Dictionary<string, AppCallInfo>();
			pnlCallControls.ActiveCalls = ActiveCalls = new Dictionary<string, AppCallInfo>();
			pnlCallControls.HeldCalls = HeldCalls = new Dictionary<string, AppCallInfo>();
			pnlCallControls.ConferenceCalls = ConferenceCalls = new Dictionary<string, AppCallInfo>();
			ThumbCallViews = new Dictionary<string, ICallContactView>();
			VisibleThumbViews = new Dictionary<string, ICallContactView>();
			ActiveCallViews = new Dictionary<string, ICallContactView>();
			VisibleActiveViews = new Dictionary<string, ICallContactView>();
			DetachedForms = new List<FormDetachedCall>();
			videoWindows = new List<IntPtr>();
			SetBackgroundImage();
			appCenter = AppCenter.Instance;
			// Thumb-style view for the top row and active-style view for the centre row; both ask
			// this panel for the stream count through GetVideoCount.
			NewCallThumb = new NewCallView();
			NewCallThumb.IsActiveStyle = false;
			NewCallThumb.VideoCountRequested += GetVideoCount;
			NewCallThumb.Parent = pnlMain;
			NewCallActive = new NewCallView();
			NewCallActive.IsActiveStyle = true;
			NewCallActive.VideoCountRequested += GetVideoCount;
			NewCallActive.Parent = pnlMain;
			// Starts with no call, so an empty panel shows NewCallActive until a call ends.
			lastCallView = new CallContactView(null, CCViewStyleEnum.ccvsDetached);
			lastCallView.Parent = pnlMain;
			// The layout steps need a usable width; with a width of 100 or less they wait for the
			// Resize handler.
			if (pnlMain.Width > 100)
			{
				callControlsHeight = pnlCallControls.Height;
				ResizeVideoPanel(false);
				UpdateTimerLabel();
				LayoutLabels();
				UpdateDetachButton();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyLocalization()
		{
			// Resets the cost label to a zero rate, formatted as ShowCallCost does: two decimals,
			// currency character, "/" and the short minute word.
			lblCost.Text = 0.0.ToString("F2") + ConfigurationSettings.Default.CURRENCY_CHAR + "/" + Resources.MinuteShort();
			btnDetachCurrent.ToolTip = Resources.DetachCallHint();
			pnlAskVideo.BackColor = ConfigurationSettings.Default.POPUP_BACK_COLOR;
		}

		/// <summary>
		/// If any visible active view is selected, only selected views count as selected; if none
		/// is, every view with calls does. Example: views A, B and C all hold calls and only B is
		/// selected, so allContacts gets the contacts of A, B and C and selectedContacts gets B's;
		/// with nothing selected both lists match. Views with null or empty CallsInfo, such as
		/// NewCallActive, are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateSelectedContacts()
		{
			bool b = false;
			foreach (KeyValuePair<string, ICallContactView> c in VisibleActiveViews)
			{
				if (c.Value.IsSelected)
				{
					b = true;
				}
			}
			{
				List<ICallContactView> d = new List<ICallContactView>();
				{
					List<ICallContactView> e = new List<ICallContactView>();
					foreach (KeyValuePair<string, ICallContactView> g in VisibleActiveViews)
					{
						if (g.Value.CallsInfo != null && g.Value.CallsInfo.Count != 0)
						{
							d.Add(g.Value);
							if (g.Value.IsSelected || !b)
							{
								e.Add(g.Value);
							}
						}
					}
					// Waits in 10 ms steps while another pass rebuilds the shared lists, which are
					// then handed to pnlCallControls as they are.
					while (contactsUpdating)
					{
						Thread.Sleep(10);
					}
					contactsUpdating = true;
					allContacts.Clear();
					int l;
					for (l = 0; l < d.Count; l++)
					{
						foreach (KeyValuePair<string, AppCallInfo> m in d[l].CallsInfo)
						{
							allContacts.Add(m.Value.contact);
						}
					}
					selectedContacts.Clear();
					int p;
					for (p = 0; p < e.Count; p++)
					{
						foreach (KeyValuePair<string, AppCallInfo> r in e[p].CallsInfo)
						{
							selectedContacts.Add(r.Value.contact);
						}
					}
					contactsUpdating = false;
					pnlCallControls.SetContacts(allContacts, selectedContacts);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitializeVideoLists()
		{
			pnlConfVideo.initializeVideoLists();
		}

		/// <summary>
		/// Makes a fresh Bitmap copy of the skin background and keeps it in backgroundImage, so
		/// UpdateVideoVisibility can put it back after video hides it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetBackgroundImage(Bitmap b = null)
		{
			backgroundImage = new Bitmap(SkinResources.CallImages.ContentBackground());
			pnlMain.ContentImage = backgroundImage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CloseAllCalls()
		{
			// The mutex is held across the whole shutdown; RemoveCall and RefreshCalls take it
			// again on the same thread.
			callsMutex.WaitOne();
			int b;
			// Walks backwards so the loop stays valid if closing a form shrinks DetachedForms.
			for (b = DetachedForms.Count - 1; b >= 0; b--)
			{
				DetachedForms[b].Close();
			}
			// Keys are copied first because RemoveCall removes entries from Calls, and changing a
			// Dictionary while enumerating it throws.
			List<string> c = new List<string>();
			foreach (KeyValuePair<string, AppCallInfo> d in Calls)
			{
				c.Add(d.Key);
			}
			{
				int e;
				for (e = 0; e < c.Count; e++)
				{
					RemoveCall(c[e]);
				}
				callsMutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// Removes one call and regroups; also dismisses the ask-video popup if it belongs to that
		/// call. An unknown id changes nothing. Returns whether any calls remain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool RemoveCall(string b)
		{
			if (Calls.ContainsKey(b))
			{
				Calls.Remove(b);
				RefreshCalls();
				UpdateCallViews();
				if (pnlAskVideo.GetCallId() == b)
				{
					pnlAskVideo.SetCallInfo(null);
					pnlAskVideo.Hide();
				}
			}
			return Calls.Count > 0;
		}

		/// <summary>
		/// Pending means the invite is in the NULL, EARLY, CALLING or INCOMING state. When c is
		/// true it also sets the state text: rem_offerer gives Incoming, otherwise Calling.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected bool IsCallPending(AppCallInfo b, bool c)
		{
			if (b.state == pjsip_inv_state.PJSIP_INV_STATE_NULL || b.state == pjsip_inv_state.PJSIP_INV_STATE_EARLY || b.state == pjsip_inv_state.PJSIP_INV_STATE_CALLING || b.state == pjsip_inv_state.PJSIP_INV_STATE_INCOMING)
			{
				if (c)
				{
					if (b.rem_offerer)
					{
						SetCallStateText(Resources.Incoming());
					}
					else
					{
						SetCallStateText(Resources.Calling());
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Order: an empty id is ignored; a call owned by a detached form goes to that form only; a
		/// new pending call may be claimed by a form through TryHandleCall. After that a known call
		/// is either removed on DISCONNECTED or refreshed, and an unknown pending call is added. An
		/// unknown call that is not pending, for example already confirmed, is ignored. Returns
		/// whether calls remain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UpdateCall(AppCallInfo b)
		{
			callsMutex.WaitOne();
			if (string.IsNullOrEmpty(b.call_id))
			{
				// Each early return releases the mutex first, keeping WaitOne and ReleaseMutex
				// paired.
				callsMutex.ReleaseMutex();
				return Calls.Count > 0;
			}
			bool c = false;
			foreach (FormDetachedCall d in DetachedForms)
			{
				if (d.OwnsCall(b.call_id))
				{
					d.UpdateCall(b);
					c = true;
				}
			}
			if (c)
			{
				callsMutex.ReleaseMutex();
				return Calls.Count > 0;
			}
			bool g;
			AppCallInfo l, m;
			if (IsCallPending(b, false))
			{
				foreach (FormDetachedCall e in DetachedForms)
				{
					if (e.TryHandleCall(b))
					{
						callsMutex.ReleaseMutex();
						return Calls.Count > 0;
					}
				}
			}
			g = false;
			if (Calls.ContainsKey(b.call_id))
			{
				l = Calls[b.call_id];
				if (b.state == pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED)
				{
					// The ended call moves to lastCallView, which is shown when no calls remain.
					lastCallView.SetLastCall(l);
					pnlCallControls.LastCall = l;
					Calls.Remove(b.call_id);
					g = true;
					// The final status code becomes a short message that expires on the timer.
					ShowStatus(b.last_status, b.last_status_text);
					if (pnlAskVideo.GetCallId() == b.call_id)
					{
						pnlAskVideo.SetCallInfo(null);
						pnlAskVideo.Hide();
					}
				}
				else
				{
					// Copies the new state into the stored record, so views holding that record
					// see it.
					b.CopyTo(ref l);
					g = true;
					if (!IsCallPending(b, false))
					{
						if (b.currState.IsLocalHold || b.currState.IsRemoteHold)
						{
							SetCallStateText(Resources.OnHold());
						}
						else
						{
							// An empty text is stored but SetCallStateText does not redraw for it;
							// the label updates on the next timer tick.
							SetCallStateText("");
						}
					}
				}
			}
			else if (IsCallPending(b, false))
			{
				// The call is stored as a new record filled by CopyTo, after its contact's call
				// channel is chosen from remote_info.
				m = new AppCallInfo();
				b.CopyTo(ref m);
				SelectCallChannel(m);
				Calls.Add(m.call_id, m);
				lastCallView.SetLastCall(null);
				pnlCallControls.LastCall = null;
				g = true;
				// State text is set only for the first call, so a second incoming call does not
				// overwrite the text of a call already running.
				if (Calls.Count == 1)
				{
					if (m.state == pjsip_inv_state.PJSIP_INV_STATE_NULL || m.state == pjsip_inv_state.PJSIP_INV_STATE_EARLY)
					{
						if (m.rem_offerer)
						{
							SetCallStateText(Resources.Incoming());
						}
						else
						{
							SetCallStateText(Resources.Calling());
						}
					}
					if (m.state == pjsip_inv_state.PJSIP_INV_STATE_CALLING)
					{
						SetCallStateText(Resources.Calling());
					}
					if (m.state == pjsip_inv_state.PJSIP_INV_STATE_INCOMING)
					{
						SetCallStateText(Resources.Incoming());
					}
				}
			}
			if (Calls.Count == 0)
			{
				// Zero ticks makes GetCallTimeText fall back to the state text.
				CallStartTime = new DateTime(0L);
			}
			// Released before RefreshCalls, which takes the mutex itself.
			callsMutex.ReleaseMutex();
			if (g)
			{
				return RefreshCalls();
			}
			return Calls.Count > 0;
		}

		/// <summary>
		/// Parses remote_info and sets the contact's CallChannel to the first matching channel. If
		/// IsInt is set, profile logins are checked first, then phone numbers, with UseInt true;
		/// otherwise only profiles are checked, with UseInt false. Example: Ident equals the login
		/// of profile 2, giving UseProfile true and ChanellIndex 2. No contact, no ident or no
		/// match leaves CallChannel as it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SelectCallChannel(AppCallInfo b)
		{
			if (b.contact == null)
			{
				return;
			}
			string c = b.remote_info;
			ContactExtractor d = new ContactExtractor(c);
			if (string.IsNullOrEmpty(d.Ident))
			{
				return;
			}
			Contact e = b.contact;
			if (d.IsInt)
			{
				bool g = false;
				for (int l = 0; l < e.Profiles.Count(); l++)
				{
					ContactItemProfile m = e.Profiles.itemAt(l);
					if (m.Login == d.Ident)
					{
						ContactChanellSelection p = new ContactChanellSelection();
						p.UseProfile = true;
						p.ChanellIndex = l;
						p.UseInt = true;
						e.CallChannel = p;
						g = true;
						break;
					}
				}
				if (!g)
				{
					for (int r = 0; r < e.Phones.Count(); r++)
					{
						ContactItemPhone s = e.Phones.itemAt(r);
						if (s.Number == d.Ident)
						{
							ContactChanellSelection t = new ContactChanellSelection();
							t.UsePhone = true;
							t.ChanellIndex = r;
							t.UseInt = true;
							e.CallChannel = t;
							return;
						}
					}
					return;
				}
			}
			else
			{
				for (int v = 0; v < e.Profiles.Count(); v++)
				{
					ContactItemProfile x = e.Profiles.itemAt(v);
					if (x.Login == d.Ident)
					{
						ContactChanellSelection y = new ContactChanellSelection();
						y.UseProfile = true;
						y.ChanellIndex = v;
						y.UseInt = false;
						e.CallChannel = y;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the derived tables from Calls. Example: two calls, A confirmed and B early; A
		/// becomes active and B held; a single early call is active on its own. Then it updates
		/// views, controls and contacts, starts the timer while calls exist, and requests cost for
		/// outgoing active calls. Returns whether calls remain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool RefreshCalls()
		{
			callsMutex.WaitOne();
			ActiveCalls.Clear();
			HeldCalls.Clear();
			ConferenceCalls.Clear();
			IsConferenceActive = false;
			// Only ids that are also in Calls join ConferenceCalls; one member not on local hold
			// marks the conference active.
			if (appCenter.ConfTable.Count > 0)
			{
				foreach (string b in appCenter.ConfTable)
				{
					if (Calls.ContainsKey(b))
					{
						if (!Calls[b].currState.IsLocalHold)
						{
							IsConferenceActive = true;
						}
						ConferenceCalls.Add(b, Calls[b]);
					}
				}
			}
			AppCallInfo d;
			foreach (KeyValuePair<string, AppCallInfo> c in Calls)
			{
				d = c.Value;
				if (!d.currState.IsLocalHold)
				{
					if (Calls.Count == 1 || d.currState.IsConfirmed)
					{
						ActiveCalls.Add(c.Key, c.Value);
						continue;
					}
				}
				HeldCalls.Add(c.Key, c.Value);
			}
			UpdateCallViews();
			UpdateCallControls();
			UpdateSelectedContacts();
			if (Calls.Count == 0)
			{
				// With no calls left the controls panel goes back to its idle state.
				pnlCallControls.Reset();
			}
			UpdateDetachButton();
			if (Calls.Count > 0)
			{
				UpdateCallStartTime();
				UpdateTimerLabel();
				LayoutLabels();
				tmrCall.Start();
			}
			List<string> e = new List<string>();
			// Outgoing active calls whose name contains INT_PREFIX get a cost lookup; with none,
			// ShowCallCost(-1) hides the label.
			foreach (KeyValuePair<string, AppCallInfo> g in ActiveCalls)
			{
				if (!g.Value.currState.IsIncoming && g.Value.name.IndexOf(ConfigurationSettings.Default.INT_PREFIX) >= 0)
				{
					e.Add(g.Value.name);
				}
			}
			int l;
			if (e.Count > 0)
			{
				for (l = 0; l < e.Count; l++)
				{
					RequestCallCost(e[l]);
				}
			}
			else
			{
				ShowCallCost(-1.0);
			}
			callsMutex.ReleaseMutex();
			return Calls.Count > 0;
		}

		/// <summary>
		/// Brings the view tables in line with Calls and the conference set, then chooses which
		/// views are visible and lays them out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateCallViews()
		{
			List<string> b = new List<string>();
			if (ConferenceView != null)
			{
				// Ids that left the conference are collected first, then removed, so CallsInfo is
				// not changed while it is enumerated.
				foreach (KeyValuePair<string, AppCallInfo> c in ConferenceView.CallsInfo)
				{
					if (!ConferenceCalls.ContainsKey(c.Key))
					{
						b.Add(c.Key);
					}
				}
				foreach (string d in b)
				{
					ConferenceView.RemoveCall(d);
				}
			}
			foreach (KeyValuePair<string, AppCallInfo> e in ConferenceCalls)
			{
				if (ConferenceView == null)
				{
					// The first conference call creates the view; later ones are added to it.
					ConferenceView = new CallContactView(e.Value, CCViewStyleEnum.ccvsThumb);
					ConferenceView.Selected += OnThumbClicked;
					ConferenceView.DetachRequested += OnViewDetach;
					ConferenceView.SetGlobalAccess(globalAccess);
					ConferenceView.SetServiceAccess(serviceAccess);
				}
				else
				{
					ConferenceView.AddCall(e.Value);
				}
			}
			CallContactView v, x;
			{
				bool g;
				if (ConferenceView != null)
				{
					g = false;
					foreach (KeyValuePair<string, AppCallInfo> l in ConferenceView.CallsInfo)
					{
						if (l.Value.currState.IsLocalHold)
						{
							g = true;
						}
					}
					// The conference thumb is shown only while some member is on local hold;
					// otherwise it is taken off pnlMain.
					if (g)
					{
						ConferenceView.Parent = pnlMain;
						ConferenceView.BringToFront();
					}
					else
					{
						ConferenceView.Visible = false;
						ConferenceView.Parent = null;
					}
				}
				// Views of calls no longer in Calls are hidden, unparented and dropped; keys are
				// collected first so the dictionary is not changed while enumerated.
				b.Clear();
				foreach (KeyValuePair<string, ICallContactView> m in ThumbCallViews)
				{
					if (!Calls.ContainsKey(m.Key) && !b.Contains(m.Key))
					{
						b.Add(m.Key);
					}
				}
				foreach (string p in b)
				{
					if (ThumbCallViews.ContainsKey(p))
					{
						ThumbCallViews[p].Visible = false;
						ThumbCallViews[p].Parent = null;
						ThumbCallViews.Remove(p);
					}
				}
				b.Clear();
				foreach (KeyValuePair<string, ICallContactView> r in ActiveCallViews)
				{
					if (!Calls.ContainsKey(r.Key) && !b.Contains(r.Key))
					{
						b.Add(r.Key);
					}
				}
				foreach (string s in b)
				{
					if (ActiveCallViews.ContainsKey(s))
					{
						ActiveCallViews[s].Visible = false;
						ActiveCallViews[s].Parent = null;
						ActiveCallViews.Remove(s);
					}
				}
				// Every call gets both an active and a thumb view; the code below decides which is
				// shown.
				foreach (KeyValuePair<string, AppCallInfo> t in Calls)
				{
					if (!ActiveCallViews.ContainsKey(t.Key))
					{
						v = new CallContactView(t.Value, CCViewStyleEnum.ccvsActive);
						v.Selected += OnActiveViewSelected;
						v.DetachRequested += OnViewDetach;
						v.SetGlobalAccess(globalAccess);
						v.SetServiceAccess(serviceAccess);
						v.Parent = pnlMain;
						ActiveCallViews.Add(t.Key, v);
					}
					if (!ThumbCallViews.ContainsKey(t.Key))
					{
						x = new CallContactView(t.Value, CCViewStyleEnum.ccvsThumb);
						x.Selected += OnThumbClicked;
						x.DetachRequested += OnViewDetach;
						x.SetGlobalAccess(globalAccess);
						x.SetServiceAccess(serviceAccess);
						x.Resize += OnThumbResize;
						x.Parent = pnlMain;
						x.BringToFront();
						ThumbCallViews.Add(t.Key, x);
					}
				}
				VisibleActiveViews.Clear();
				VisibleThumbViews.Clear();
				{
					bool y;
					// No calls: key "-2" (lastCallView) if it holds an ended call, otherwise "-1"
					// (NewCallActive). Several calls: confirmed calls not on hold go to the centre
					// and the rest to thumbs, and NewCallActive is always added. Example: A
					// confirmed and B held gives centre {A, "-1"} and thumbs {B, "-1"}.
					if (Calls.Count == 0)
					{
						if (lastCallView.CallsInfo.Count > 0)
						{
							VisibleActiveViews.Add("-2", lastCallView);
						}
						else
						{
							VisibleActiveViews.Add("-1", NewCallActive);
						}
					}
					else
					{
						y = Calls.Count > 1;
						foreach (KeyValuePair<string, AppCallInfo> al in Calls)
						{
							// A single call is always centred, but NewCallActive joins it only
							// once that call is confirmed and not on local hold.
							if (Calls.Count == 1 && al.Value.currState.IsConfirmed && !al.Value.currState.IsLocalHold)
							{
								y = true;
							}
							if (Calls.Count == 1 || (al.Value.currState.IsConfirmed && !al.Value.currState.IsLocalHold))
							{
								VisibleActiveViews.Add(al.Key, ActiveCallViews[al.Key]);
							}
							else
							{
								VisibleThumbViews.Add(al.Key, ThumbCallViews[al.Key]);
							}
						}
						if (y)
						{
							VisibleActiveViews.Add("-1", NewCallActive);
						}
					}
					VisibleThumbViews.Add("-1", NewCallThumb);
					LayoutCallViews();
				}
			}
		}

		/// <summary>
		/// Packs visible thumbs left to right at y = 0 with no gaps, in dictionary enumeration
		/// order; runs whenever a thumb resizes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ArrangeThumbs()
		{
			List<ICallContactView> b = new List<ICallContactView>();
			foreach (KeyValuePair<string, ICallContactView> c in VisibleThumbViews)
			{
				b.Add(c.Value);
			}
			{
				int d = 0;
				int e;
				for (e = 0; e < b.Count; e++)
				{
					b[e].Location = new Point(d, 0);
					d += b[e].Size.Width;
				}
			}
		}

		/// <summary>
		/// Hides every view not in a visible set, then lays out the thumb row and the centred
		/// active row and syncs video visibility. Returns early if the view tables do not exist
		/// yet.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LayoutCallViews()
		{
			if (ThumbCallViews == null)
			{
				return;
			}
			foreach (KeyValuePair<string, ICallContactView> b in ThumbCallViews)
			{
				if (!VisibleThumbViews.ContainsKey(b.Key))
				{
					b.Value.Visible = false;
				}
			}
			if (!VisibleThumbViews.ContainsKey("-1"))
			{
				NewCallThumb.Visible = false;
			}
			foreach (KeyValuePair<string, ICallContactView> c in ActiveCallViews)
			{
				if (!VisibleActiveViews.ContainsKey(c.Key))
				{
					c.Value.Visible = false;
				}
			}
			if (!VisibleActiveViews.ContainsKey("-2"))
			{
				lastCallView.Visible = false;
			}
			if (!VisibleActiveViews.ContainsKey("-1"))
			{
				NewCallActive.Visible = false;
			}
			int p;
			{
				// Thumbs are placed left to right from x = 0, each after the previous one's width;
				// multi-call thumbs use the narrower ThumbWidthMulti.
				int d = 0;
				foreach (KeyValuePair<string, ICallContactView> e in VisibleThumbViews)
				{
					e.Value.UpdateCallState();
					if (e.Value.CallsInfo != null && e.Value.CallsInfo.Count > 1)
					{
						e.Value.SetSizes(ThumbAvatarSize, ThumbPadding, ThumbWidthMulti);
					}
					else
					{
						e.Value.SetSizes(ThumbAvatarSize, ThumbPadding, ThumbWidth);
					}
					e.Value.Location = new Point(d, 0);
					e.Value.Visible = true;
					d += e.Value.Size.Width;
				}
				{
					int g = ActiveSizeMany;
					{
						{
							int l;
							int x = VisibleActiveViews.Count;
							switch (x)
							{
								case 1:
									g = ActiveSizeOne;
									break;
								case 2:
									g = ActiveSizeTwo;
									break;
								case 3:
									g = ActiveSizeThree;
									break;
								default:
									g = ActiveSizeMany;
									break;
							}
							// Start x centres the row. Example: pnlMain width 566 and two views
							// give size 60 and x = (566 - 66 * 2) / 2 = 217, plus 1 * 3 / 2 = 1,
							// so 218; each later view starts after the previous width plus 3.
							d = (pnlMain.Width - (g + 2 * ActiveSpacing) * VisibleActiveViews.Count) / 2;
							if (VisibleActiveViews.Count > 1)
							{
								d += (VisibleActiveViews.Count - 1) * ActiveSpacing / 2;
							}
							l = 3;
							foreach (KeyValuePair<string, ICallContactView> m in VisibleActiveViews)
							{
								m.Value.UpdateCallState();
								m.Value.SetSizes(g, l, g);
								// p is the view height estimate: size * 5 / 4 + 3 * padding.
								// Example: one view of size 80 gives p = 109, so with height 500,
								// y = 250 + 27 - 109 = 168; a lone NewCallView sits 15 px lower at
								// 183.
								p = (int)(g * 5.0 / 4.0 + 3.0 * l);
								if (VisibleActiveViews.Count == 1 && m.Value is NewCallView)
								{
									m.Value.Location = new Point(d, (int)Math.Round(pnlMain.Height / 2.0 + ActiveVerticalOffset - p + 15.0));
								}
								else
								{
									m.Value.Location = new Point(d, (int)Math.Round(pnlMain.Height / 2.0 + ActiveVerticalOffset - p));
								}
								m.Value.Visible = true;
								d += m.Value.Size.Width + ActiveSpacing;
							}
							UpdateVideoVisibility();
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes the background while video is active, makes pnlConfVideo visibility follow
		/// videoActive, and restores the saved background when video stops; each property is set
		/// only when it needs to change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateVideoVisibility()
		{
			if (videoActive && pnlMain.ContentImage != null)
			{
				pnlMain.ContentImage = null;
			}
			if (pnlConfVideo.Visible != GetVideoActive())
			{
				pnlConfVideo.Visible = GetVideoActive();
			}
			if (!videoActive && pnlMain.ContentImage == null)
			{
				pnlMain.ContentImage = backgroundImage;
			}
			UpdateDetachButton();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateCallControls()
		{
			pnlCallControls.IsConferenceActive = IsConferenceActive;
			pnlCallControls.UpdateButtons();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnActiveViewSelected(object b, LabelEditEventArgs c)
		{
			UpdateSelectedContacts();
		}

		/// <summary>
		/// The event's Label carries the call id; appCenter switches to that call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnThumbClicked(object b, LabelEditEventArgs c)
		{
			appCenter.SwitchToCall(c.Label);
		}

		/// <summary>
		/// The event's Label carries the call id to move into its own window.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnViewDetach(object b, LabelEditEventArgs c)
		{
			DetachCall(c.Label);
		}

		/// <summary>
		/// Progress goes to the controls panel and to each detached form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateChatMessageProgress(ChatMessage b, double c)
		{
			pnlCallControls.UpdateChatMessageProgress(b, c);
			for (int d = 0; d < DetachedForms.Count; d++)
			{
				DetachedForms[d].UpdateChatMessageProgress(b, c);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateChatMessage(ChatMessage b)
		{
			pnlCallControls.UpdateChatMessage(b);
			for (int c = 0; c < DetachedForms.Count; c++)
			{
				DetachedForms[c].UpdateChatMessage(b);
			}
		}

		/// <summary>
		/// Adds the other panel's records by reference without regrouping; Dictionary.Add throws if
		/// an id already exists here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyCallsFrom(PanelCallSplitView b)
		{
			foreach (KeyValuePair<string, AppCallInfo> c in b.Calls)
			{
				Calls.Add(c.Key, c.Value);
			}
		}

		/// <summary>
		/// Detaching a conference member moves the whole conference; any other call moves alone; an
		/// unknown id returns without change. Popups are suspended through globalAccess while the
		/// move runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DetachCall(string b)
		{
			callsMutex.WaitOne();
			if (globalAccess != null)
			{
				globalAccess.SuspendActive = true;
			}
			Dictionary<string, AppCallInfo> c = new Dictionary<string, AppCallInfo>();
			if (ConferenceCalls.ContainsKey(b))
			{
				foreach (KeyValuePair<string, AppCallInfo> d in ConferenceCalls)
				{
					c.Add(d.Key, d.Value);
				}
			}
			else if (Calls.ContainsKey(b))
			{
				c.Add(b, Calls[b]);
			}
			if (c.Count == 0)
			{
				callsMutex.ReleaseMutex();
				return;
			}
			ConnectVideoData l;
			DisconnectVideoData p;
			{
				FormDetachedCall e = new FormDetachedCall();
				e.OnAttach = AttachForm;
				e.SetGlobalAccess(globalAccess);
				e.SetServiceAccess(serviceAccess);
				e.Show();
				// Processes pending window messages so the newly shown form is created before
				// calls and video move into it.
				Application.DoEvents();
				DetachedForms.Add(e);
				foreach (KeyValuePair<string, AppCallInfo> g in c)
				{
					e.AddCall(g.Value);
					// Calls with a stream here get their video moved: connect data is built from
					// the current handles, the stream is disconnected here, then connected in the
					// form. Passing true skips forwarding to detached forms.
					if (pnlConfVideo.VidList != null && pnlConfVideo.VidList.ContainsKey(g.Key))
					{
						l = new ConnectVideoData();
						l.callInfo = Calls[g.Key];
						l.vidPtr = pnlConfVideo.VidList[g.Key].vid;
						l.vidList = new List<IntPtr>();
						foreach (IntPtr m in videoWindows)
						{
							l.vidList.Add(m);
						}
						if (pnlConfVideo.PrevList != null && pnlConfVideo.PrevList.ContainsKey("0"))
						{
							l.prevPtr = pnlConfVideo.PrevList["0"].vid;
						}
						else
						{
							l.prevPtr = IntPtr.Zero;
						}
						p = new DisconnectVideoData();
						p.call_id = g.Key;
						p.vidList = new List<IntPtr>();
						foreach (IntPtr r in videoWindows)
						{
							p.vidList.Add(r);
						}
						DisconnectVideoAction(p, true);
						// The preview handle moves only with the last stream; if streams remain
						// here, the form gets a zero preview. Example: a two-stream conference
						// keeps the preview on the first call and hands it over with the second.
						if (pnlConfVideo.VidList.Count != 0)
						{
							l.prevPtr = IntPtr.Zero;
						}
						e.ConnectVideoAction(l, true);
					}
					// Removal comes after the video move because the connect data read Calls for
					// this id.
					RemoveCall(g.Key);
				}
				// Both sides regroup so each shows its new set of calls.
				RefreshCalls();
				e.RefreshCalls();
				UpdateCallControls();
				if (globalAccess != null)
				{
					globalAccess.SuspendActive = false;
					globalAccess.vgaUpdatePopupsVisibility();
				}
				callsMutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// Reverse of DetachCall: takes the form's conference calls, or its single call,
		/// disconnects each stream in the form and reconnects here with true so it is not routed
		/// back to the form. The form leaves DetachedForms before its calls are re-added, so
		/// UpdateCall handles them here and not in the closed form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AttachForm(FormDetachedCall b)
		{
			callsMutex.WaitOne();
			if (globalAccess != null)
			{
				globalAccess.SuspendActive = true;
			}
			Dictionary<string, AppCallInfo> c = new Dictionary<string, AppCallInfo>();
			if (DetachedForms.Contains(b))
			{
				if (b.GetConferenceCalls().Count > 0)
				{
					foreach (KeyValuePair<string, AppCallInfo> d in b.GetConferenceCalls())
					{
						c.Add(d.Key, d.Value);
					}
				}
				else if (b.GetCall() != null)
				{
					c.Add(b.GetCall().call_id, b.GetCall());
				}
				DisconnectVideoData g;
				ConnectVideoData m;
				foreach (KeyValuePair<string, AppCallInfo> e in c)
				{
					g = new DisconnectVideoData();
					g.vidList = new List<IntPtr>();
					foreach (IntPtr l in videoWindows)
					{
						g.vidList.Add(l);
					}
					g.call_id = e.Key;
					m = b.DisconnectVideoAction(g, true);
					if (m != null)
					{
						ConnectVideoAction(m, true);
					}
					b.RemoveCall(e.Key);
				}
				DetachedForms.Remove(b);
				b.Close();
				foreach (KeyValuePair<string, AppCallInfo> p in c)
				{
					if (!Calls.ContainsKey(p.Key))
					{
						Calls.Add(p.Key, p.Value);
					}
					// UpdateCall runs the normal refresh path, taking the mutex again on this
					// thread.
					UpdateCall(p.Value);
				}
			}
			if (globalAccess != null)
			{
				globalAccess.SuspendActive = false;
				globalAccess.vgaUpdatePopupsVisibility();
			}
			callsMutex.ReleaseMutex();
		}

		/// <summary>
		/// One call: detach it. Several: detach the last key of ActiveCalls in enumeration order.
		/// Nothing is done when no id is found.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnDetachCurrent_Click(object b, EventArgs c)
		{
			pnlVolume.Hide();
			string d = "";
			if (Calls.Count == 1)
			{
				foreach (KeyValuePair<string, AppCallInfo> e in Calls)
				{
					d = e.Key;
				}
			}
			else
			{
				foreach (KeyValuePair<string, AppCallInfo> g in ActiveCalls)
				{
					d = g.Key;
				}
			}
			if (!string.IsNullOrEmpty(d))
			{
				DetachCall(d);
			}
		}

		/// <summary>
		/// Returns true if the controls panel or any detached form accepted the message. Forms are
		/// copied to a snapshot first so the loop stays valid if a form's handling changes
		/// DetachedForms.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AddChatMessage(ChatMessage b, bool c)
		{
			bool d = pnlCallControls.AddChatMessage(b, c);
			List<FormDetachedCall> e = new List<FormDetachedCall>();
			for (int g = 0; g < DetachedForms.Count; g++)
			{
				e.Add(DetachedForms[g]);
			}
			for (int l = 0; l < e.Count; l++)
			{
				if (e[l].AddChatMessage(b, c))
				{
					d = true;
				}
			}
			return d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnThumbResize(object b, EventArgs c)
		{
			ArrangeThumbs();
		}

		/// <summary>
		/// With video, the labels sit left of the detach button, 20 px plus the wider label's width
		/// away and 10 px from the top, with cost below the timer. Without video they are centred
		/// above the controls. Example: height 500, controls 41 and timer 19 give timer top 500 -
		/// 41 - 38 = 421 and cost top 440.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LayoutLabels()
		{
			int b = 20;
			int c = 10;
			int d;
			if (videoActive)
			{
				d = b + Math.Max(lblCost.Width, lblTimer.Width);
				lblTimer.Location = new Point(btnDetachCurrent.Left - d, c);
				lblCost.Location = new Point(lblTimer.Left, 2 * c + lblTimer.Height);
			}
			else
			{
				int e = pnlMain.Width / 2;
				lblTimer.Location = new Point(e - lblTimer.Width / 2, pnlMain.Height - pnlCallControls.Height - 2 * lblTimer.Height);
				lblCost.Location = new Point((pnlMain.Width - lblCost.Width) / 2, lblTimer.Top + lblTimer.Height);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PanelCallSplitView_Resize(object b, EventArgs c)
		{
			LayoutCallViews();
			UpdateDetachButton();
			UpdateCallControls();
			LayoutLabels();
			// true defers the video resize through BeginInvoke until the current resize has been
			// handled.
			ResizeVideoPanel(true);
		}

		/// <summary>
		/// With video the button sits 10 px from the top-right corner and is anchored right;
		/// otherwise it sits at 100 px right of and 100 px above the centre. It is visible only
		/// when calls exist and at least one visible active view is a real call, not just the
		/// reserved "-1" or "-2" entries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateDetachButton()
		{
			if (GetVideoActive())
			{
				btnDetachCurrent.Location = new Point(pnlMain.Width - btnDetachCurrent.Width - 10, 10);
				btnDetachCurrent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			}
			else
			{
				btnDetachCurrent.Anchor = AnchorStyles.Top | AnchorStyles.Left;
				btnDetachCurrent.Location = new Point(pnlMain.Width / 2 + 100, pnlMain.Height / 2 - 100);
			}
			int b = (VisibleActiveViews.ContainsKey("-1") ? 1 : 0) + (VisibleActiveViews.ContainsKey("-2") ? 1 : 0);
			btnDetachCurrent.Visible = Calls.Count > 0 && VisibleActiveViews.Count > b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pnlVolume_VolumeChanged(object b, VolumeEventArgs c)
		{
			// With active calls the level sets both resource playback and call volume; otherwise
			// only playback. Level 0 shows the muted state.
			int d = c.GetLevel();
			if (ActiveCalls.Count > 0)
			{
				appCenter.PlayResourceLevel(d);
				appCenter.setCallVol(d);
			}
			else
			{
				appCenter.PlayResourceLevel(d);
			}
			pnlCallControls.SetMuted(d == 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pnlCallControls_Resize(object b, EventArgs c)
		{
			LayoutLabels();
			pnlVolume.Hide();
			LayoutAskVideo();
		}

		/// <summary>
		/// Opens the slider preset to the controls panel's current volume.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pnlCallControls_VolumeClick(object b, EventArgs c)
		{
			pnlVolume.SetVolume(pnlCallControls.GetVolume());
			pnlVolume.Show();
			pnlVolume.FocusSlider();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pnlVolume_VolumeClick(object b, EventArgs c)
		{
			pnlVolume.Hide();
		}

		/// <summary>
		/// Checks in order: a local preview here gives pnlMain, then the first detached form with a
		/// video control, then the controls panel's control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Control GetVideoControl()
		{
			if (localPreviewHandle != IntPtr.Zero)
			{
				return pnlMain;
			}
			Control c;
			foreach (FormDetachedCall b in DetachedForms)
			{
				c = b.GetVideoControl();
				if (c != null)
				{
					return c;
				}
			}
			return pnlCallControls.GetVideoControl();
		}

		/// <summary>
		/// Only the first detached form is consulted; zero when there is none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IntPtr GetFormVideoHandle()
		{
			foreach (FormDetachedCall b in DetachedForms)
			{
				return b.GetVideoHandle();
			}
			return IntPtr.Zero;
		}

		/// <summary>
		/// The controls panel's preview comes first; otherwise only the first detached form is
		/// asked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IntPtr GetPreviewHandle()
		{
			IntPtr b = pnlCallControls.GetPreviewHandle();
			if (b != IntPtr.Zero)
			{
				return b;
			}
			foreach (FormDetachedCall c in DetachedForms)
			{
				return c.GetPreviewHandle();
			}
			return IntPtr.Zero;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasLocalPreview()
		{
			if (localPreviewHandle != IntPtr.Zero)
			{
				return true;
			}
			foreach (FormDetachedCall b in DetachedForms)
			{
				if (b.HasLocalPreview())
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetVideoActive()
		{
			return videoActive;
		}

		/// <summary>
		/// Setting the flag also applies it to the video panel and background at once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetVideoActive(bool b)
		{
			videoActive = b;
			UpdateVideoVisibility();
		}

		/// <summary>
		/// Zero when the video panel or its stream list is missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetVideoCount()
		{
			if (pnlConfVideo != null && pnlConfVideo.VidList != null)
			{
				return pnlConfVideo.VidList.Count;
			}
			return 0;
		}

		/// <summary>
		/// Takes over the window list from the data. If c is false, a detached form owning the call
		/// gets the data and nothing happens here. A stream already present for the call is
		/// ignored. The first stream also adds the preview under key "0" and turns video on; later
		/// ones ask appCenter to start video for that call and set multiVideo.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ConnectVideoAction(ConnectVideoData b, bool c)
		{
			CommonLogger.Debug("PanelCallSplitView, ConnectVideoAction: called", null);
			if (b == null)
			{
				CommonLogger.Debug("PanelCallSplitView, ConnectVideoAction: newCvd is null, exiting", null);
				return;
			}
			videoWindows.Clear();
			foreach (IntPtr d in b.vidList)
			{
				videoWindows.Add(d);
			}
			{
				bool e;
				if (!c)
				{
					e = false;
					foreach (FormDetachedCall g in DetachedForms)
					{
						if (g.OwnsCall(b.callInfo.call_id))
						{
							e = true;
							g.ConnectVideoAction(b, false);
						}
					}
					if (e)
					{
						CommonLogger.Debug("PanelCallSplitView, ConnectVideoAction: formOwnsCall, exiting", null);
						return;
					}
				}
				if (localPreviewHandle == IntPtr.Zero)
				{
					GetFormVideoHandle();
				}
				{
					int l = GetVideoCount();
					if (pnlConfVideo.VidList.ContainsKey(b.callInfo.call_id))
					{
						CommonLogger.Debug("PanelCallSplitView, ConnectVideoAction: pnlConfVideo.VidList.ContainsKey, exiting", null);
						return;
					}
					if (l == 0)
					{
						pnlConfVideo.addVid(b.callInfo.call_id, b.vidPtr, b.vidList);
						pnlConfVideo.addPrev("0", b.prevPtr, b.vidList);
						pnlConfVideo.resizeVid();
						videoActive = true;
						UpdateVideoVisibility();
					}
					else
					{
						pnlConfVideo.addVid(b.callInfo.call_id, b.vidPtr, b.vidList);
						pnlConfVideo.resizeVid();
						appCenter.requestStartVideo(b.callInfo.call_id);
						multiVideo = true;
					}
					CommonLogger.Debug("PanelCallSplitView, ConnectVideoAction: finished", null);
				}
			}
		}

		/// <summary>
		/// The default form routes the data to a detached form that owns the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ConnectVideoAction(ConnectVideoData b)
		{
			ConnectVideoAction(b, false);
		}

		/// <summary>
		/// Takes over the window list. If c is false, an owning detached form gets the data, and
		/// video here turns off if no stream is left. Otherwise the stream is removed here: one
		/// left goes back to a single-stream layout; none left removes preview "0", clears the
		/// panel and turns video off.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DisconnectVideoAction(DisconnectVideoData b, bool c)
		{
			CommonLogger.Debug("PanelCallSplitView, DisconnectVideoAction: called", null);
			if (b == null)
			{
				CommonLogger.Debug("PanelCallSplitView, DisconnectVideoAction: newDcvd is null, exiting", null);
				return;
			}
			videoWindows.Clear();
			foreach (IntPtr d in b.vidList)
			{
				videoWindows.Add(d);
			}
			{
				bool e;
				if (!c)
				{
					e = false;
					foreach (FormDetachedCall g in DetachedForms)
					{
						if (g.OwnsCall(b.call_id))
						{
							e = true;
							g.DisconnectVideoAction(b, false);
						}
					}
					if (e)
					{
						if (this.GetVideoCount() == 0)
						{
							this.SetVideoActive(false);
						}
						CommonLogger.Debug("PanelCallSplitView, DisconnectVideoAction: formOwnsCall, exiting", null);
						return;
					}
				}
				{
					int l = GetVideoCount();
					if (l == 0)
					{
						CommonLogger.Debug("PanelCallSplitView, DisconnectVideoAction: actCount==0, exiting", null);
						return;
					}
					pnlConfVideo.removeVid(b.call_id, videoWindows);
					l = GetVideoCount();
					if (l == 1)
					{
						multiVideo = false;
						pnlConfVideo.resizeVid();
					}
					else if (l == 0)
					{
						pnlConfVideo.removePrev("0", videoWindows);
						pnlConfVideo.Clear();
						videoActive = false;
						UpdateVideoVisibility();
					}
					CommonLogger.Debug("PanelCallSplitView, DisconnectVideoAction: finished", null);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DisconnectVideoAction(DisconnectVideoData b)
		{
			DisconnectVideoAction(b, false);
		}

		/// <summary>
		/// Acts only if an active call allows video. A zero handle clears the stored preview; a
		/// nonzero one is stored and added as preview key "-1", separate from the "0" preview
		/// handled by the connect path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLocalCameraPreview(IntPtr b)
		{
			CommonLogger.Debug("PanelCallSplitView, SetLocalCameraPreview: called", null);
			bool c = false;
			foreach (KeyValuePair<string, AppCallInfo> d in ActiveCalls)
			{
				if (d.Value.currState.IsVideoAllowed)
				{
					c = true;
				}
			}
			if (!c)
			{
				CommonLogger.Debug("PanelCallSplitView, SetLocalCameraPreview: !isWaitingForVideo, exiting", null);
				return;
			}
			if (IntPtr.Zero == b)
			{
				UpdateVideoVisibility();
				localPreviewHandle = IntPtr.Zero;
				CommonLogger.Debug("PanelCallSplitView, SetLocalCameraPreview: IntPtr.Zero == prevHandle, exiting", null);
				return;
			}
			localPreviewHandle = b;
			pnlConfVideo.addPrev("-1", localPreviewHandle, videoWindows);
			UpdateVideoVisibility();
			CommonLogger.Debug("PanelCallSplitView, SetLocalCameraPreview: finished", null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetRemoteVideo(IntPtr b)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pnlConfVideo_Resize(object b, EventArgs c)
		{
			// Streams are refitted only while video is shown.
			if (GetVideoActive() && pnlConfVideo != null)
			{
				pnlConfVideo.resizeVid();
			}
		}

		/// <summary>
		/// Picks the earliest Connect_time among active calls, treating zero ticks as "none yet".
		/// Example: T1 earlier than T2 gives T1; no active calls give zero, so the label shows the
		/// state text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateCallStartTime()
		{
			DateTime b = new DateTime(0L);
			DateTime d;
			foreach (KeyValuePair<string, AppCallInfo> c in ActiveCalls)
			{
				d = c.Value.Connect_time;
				if (b.Ticks == 0L || d < b)
				{
					b = d;
				}
			}
			if (CallStartTime.Ticks != b.Ticks)
			{
				CallStartTime = new DateTime(b.Ticks);
			}
		}

		/// <summary>
		/// Elapsed time since CallStartTime as zero-padded hh:mm:ss. Example: 1 hour, 2 minutes and
		/// 5 seconds gives "01:02:05". With zero ticks it returns the state text or "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetCallTimeText()
		{
			if (CallStartTime.Ticks == 0L)
			{
				if (!string.IsNullOrEmpty(callStateText))
				{
					return callStateText;
				}
				return "";
			}
			TimeSpan b = DateTime.Now - CallStartTime;
			return string.Format("{0}{1}:{2}{3}:{4}{5}", new object[]
			{
				(b.Hours < 10) ? "0" : "",
				b.Hours,
				(b.Minutes < 10) ? "0" : "",
				b.Minutes,
				(b.Seconds < 10) ? "0" : "",
				b.Seconds
			});
		}

		/// <summary>
		/// Maps the final status code to a message: 183 Calling, 200 and 487 call ended, 402
		/// payment required, 404 not found, 480 unavailable, 486 and 603 busy. Any other code gives
		/// "call failed" followed by the number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowStatus(int b, string c)
		{
			switch (b)
			{
			case 183:
				ShowStatus(Resources.Calling());
				break;
			case 200:
				ShowStatus(Resources.CallEnded());
				break;
			case 402:
				ShowStatus(Resources.PaymentRequired());
				break;
			case 404:
				ShowStatus(Resources.NotFound());
				break;
			case 480:
				ShowStatus(Resources.Unavailable());
				break;
			case 486:
				ShowStatus(Resources.Busy());
				break;
			case 487:
				ShowStatus(Resources.CallEnded());
				break;
			case 603:
				ShowStatus(Resources.Busy());
				break;
			default:
				ShowStatus(Resources.CallFailed() + " " + b.ToString());
				break;
			}
		}

		/// <summary>
		/// Stores the text; only non-empty text redraws the label at once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCallStateText(string b)
		{
			callStateText = b;
			if (!string.IsNullOrEmpty(b))
			{
				UpdateTimerLabel();
				LayoutLabels();
			}
		}

		/// <summary>
		/// Resets the tick count so every new status gets the full display time, and starts the
		/// timer so the status expires even with no calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowStatus(string b)
		{
			statusText = b;
			showingStatus = true;
			statusTicks = 0;
			if (!string.IsNullOrEmpty(b))
			{
				UpdateTimerLabel();
				LayoutLabels();
			}
			tmrCall.Start();
		}

		/// <summary>
		/// Priority: status message, then elapsed time or state text while calls exist, otherwise
		/// empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateTimerLabel()
		{
			if (showingStatus)
			{
				lblTimer.Text = statusText;
				return;
			}
			if (Calls.Count > 0)
			{
				lblTimer.Text = GetCallTimeText();
				return;
			}
			lblTimer.Text = "";
		}

		/// <summary>
		/// Each tick counts status time and ends the status after statusDisplayTicks. The timer
		/// stops once no calls exist and no status is showing; labels and the detach button refresh
		/// every tick.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tmrCall_Tick(object b, EventArgs c)
		{
			if (showingStatus)
			{
				statusTicks++;
				if (statusDisplayTicks == statusTicks)
				{
					showingStatus = false;
					statusText = "";
					if (Calls.Count == 0)
					{
						tmrCall.Stop();
					}
				}
			}
			else if (Calls.Count == 0)
			{
				tmrCall.Stop();
			}
			UpdateTimerLabel();
			LayoutLabels();
			UpdateDetachButton();
		}

		/// <summary>
		/// Adds the known rates of outgoing active calls whose name starts with INT_PREFIX, cut at
		/// "@". Rates below -0.5 count as unknown and are skipped. Example: rates 0.10 and -1 give
		/// 0.10; if none is known the label is hidden.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateCallCost(string b, double c)
		{
			if (globalAccess == null)
			{
				return;
			}
			List<string> d = new List<string>();
			if (ActiveCalls.Count > 0)
			{
				string g;
				int l;
				foreach (KeyValuePair<string, AppCallInfo> e in ActiveCalls)
				{
					if (!e.Value.currState.IsIncoming)
					{
						g = e.Value.name;
						if (g.Length >= ConfigurationSettings.Default.INT_PREFIX.Length && g.IndexOf(ConfigurationSettings.Default.INT_PREFIX) == 0)
						{
							l = g.IndexOf("@");
							if (l > 0)
							{
								g = g.Substring(0, l);
							}
							d.Add(g);
						}
					}
				}
			}
			{
				double m = 0.0;
				{
					bool p = false;
					{
						{
							int r;
							double s;
							for (r = 0; r < d.Count; r++)
							{
								s = globalAccess.vgaCallCostNumber(d[r]);
								if (s > -0.5)
								{
									p = true;
									m += s;
								}
							}
							if (p)
							{
								ShowCallCost(m);
								return;
							}
							ShowCallCost(-1.0);
						}
					}
				}
			}
		}

		/// <summary>
		/// Values below -0.5 hide the label; otherwise it shows the rate with two decimals and
		/// relays out the labels.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowCallCost(double b)
		{
			if (b < -0.5)
			{
				lblCost.Visible = false;
				return;
			}
			lblCost.Visible = true;
			lblCost.Text = b.ToString("F2") + ConfigurationSettings.Default.CURRENCY_CHAR + "/" + Resources.MinuteShort();
			LayoutLabels();
		}

		/// <summary>
		/// Cuts the number at "@": "x@host" becomes "x". A rate already known through globalAccess
		/// updates the label at once; otherwise the web service is asked for it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RequestCallCost(string b)
		{
			if (string.IsNullOrEmpty(b))
			{
				return;
			}
			int c = b.IndexOf("@");
			if (c > 0)
			{
				b = b.Substring(0, c);
			}
			if (globalAccess != null)
			{
				double d = globalAccess.vgaCallCostNumber(b);
				if (d > -0.5)
				{
					UpdateCallCost(b, d);
					return;
				}
			}
			if (serviceAccess != null)
			{
				serviceAccess.getRatesNumber(b, null, null);
			}
		}

		/// <summary>
		/// false sets the bounds now; true queues the same call on pnlMain's message loop. Example:
		/// height 500, VideoTop 75 and controls 41 give a video height of 384.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResizeVideoPanel(bool b)
		{
			if (!b)
			{
				ResizeVideoPanel(pnlMain.Width, pnlMain.Height - VideoTop - callControlsHeight);
				return;
			}
			pnlMain.BeginInvoke(new Action<int, int>(ResizeVideoPanel), new object[]
			{
				pnlMain.Width,
				pnlMain.Height - VideoTop - callControlsHeight
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResizeVideoPanel(int b, int c)
		{
			pnlConfVideo.Bounds = new Rectangle(0, VideoTop, b, c);
		}

		/// <summary>
		/// Item carries the controls panel's new height.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pnlCallControls_HeightChanged(object b, LabelEditEventArgs c)
		{
			callControlsHeight = c.Item;
			pnlVolume.Hide();
			ResizeVideoPanel(false);
		}

		/// <summary>
		/// Dropping a dragged contact on the video area starts a video call with that contact.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pnlConfVideo_VideoPanelMouseUp(object b, EventArgs c)
		{
			if (globalAccess == null)
			{
				return;
			}
			Contact d = globalAccess.vgaDraggedContact;
			if (d == null)
			{
				return;
			}
			globalAccess.vgaCallContactVideo(d, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateComposing(string b, bool c)
		{
			pnlCallControls.UpdateComposing(b, c);
			if (DetachedForms != null)
			{
				for (int d = 0; d < DetachedForms.Count; d++)
				{
					DetachedForms[d].UpdateComposing(b, c);
				}
			}
		}

		/// <summary>
		/// Centres the popup horizontally, 10 px above the controls. Example: width 566 and popup
		/// 260 give x = 153; height 500, controls 41 and popup 70 give y = 379.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LayoutAskVideo()
		{
			pnlAskVideo.Location = new Point((base.Width - pnlAskVideo.Width) / 2, base.Height - pnlCallControls.Height - 10 - pnlAskVideo.Height);
		}

		/// <summary>
		/// Every detached form gets the request; the popup here shows only if this panel holds the
		/// call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AskVideo(AppCallInfo b)
		{
			foreach (FormDetachedCall c in DetachedForms)
			{
				c.AskVideo(b);
			}
			if (Calls.ContainsKey(b.call_id))
			{
				pnlAskVideo.SetCallInfo(b);
				pnlAskVideo.Show();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool b)
		{
			if (b && components != null)
			{
				components.Dispose();
			}
			base.Dispose(b);
		}

		/// <summary>
		/// Builds the child controls inside pnlMain, which fills this control, with pnlCallControls
		/// docked at the bottom; tmrCall ticks every 1000 ms, driving the elapsed-time label and
		/// status expiry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new Container();
			this.tmrCall = new System.Windows.Forms.Timer(this.components);
			this.pnlMain = new PanelControl();
			this.pnlConfVideo = new PanelVideoConf();
			this.lblCost = new LabelControl();
			this.lblTimer = new LabelControl();
			this.btnDetachCurrent = new LabelControl();
			this.pnlAskVideo = new PanelAskVideo();
			this.pnlVolume = new PanelVolume();
			this.pnlCallControls = new PanelCallControls();
			((ISupportInitialize)this.pnlMain).BeginInit();
			this.pnlMain.SuspendLayout();
			base.SuspendLayout();
			this.tmrCall.Interval = 1000;
			this.tmrCall.Tick += new EventHandler(this.tmrCall_Tick);
			this.pnlMain.Appearance.BackColor = Color.White;
			this.pnlMain.Appearance.Image = SkinResources.CallImages.PanelBackground();
			this.pnlMain.Appearance.Options.UseBackColor = true;
			this.pnlMain.Appearance.Options.UseImage = true;
			this.pnlMain.BorderStyle = BorderStyles.NoBorder;
			this.pnlMain.ContentImage = SkinResources.CallImages.ContentBackground();
			this.pnlMain.Controls.Add(this.pnlAskVideo);
			this.pnlMain.Controls.Add(this.pnlVolume);
			this.pnlMain.Controls.Add(this.pnlConfVideo);
			this.pnlMain.Controls.Add(this.pnlCallControls);
			this.pnlMain.Controls.Add(this.lblCost);
			this.pnlMain.Controls.Add(this.lblTimer);
			this.pnlMain.Controls.Add(this.btnDetachCurrent);
			this.pnlMain.Dock = DockStyle.Fill;
			this.pnlMain.Location = new Point(0, 0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new Size(566, 500);
			this.pnlMain.TabIndex = 11;
			this.pnlConfVideo.AllowPanelDrag = false;
			this.pnlConfVideo.Appearance.BackColor = Color.White;
			this.pnlConfVideo.Appearance.Options.UseBackColor = true;
			this.pnlConfVideo.Location = new Point(7, 64);
			this.pnlConfVideo.Margin = new Padding(0);
			this.pnlConfVideo.Name = "pnlConfVideo";
			this.pnlConfVideo.Size = new Size(145, 91);
			this.pnlConfVideo.TabIndex = 7;
			this.pnlConfVideo.VideoPanelMouseUp += new EventHandler(this.pnlConfVideo_VideoPanelMouseUp);
			this.pnlConfVideo.Resize += new EventHandler(this.pnlConfVideo_Resize);
			this.lblCost.Appearance.BackColor = Color.Transparent;
			this.lblCost.Appearance.Font = new Font("Century Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.lblCost.Appearance.ForeColor = Color.FromArgb(251, 49, 106);
			this.lblCost.Location = new Point(412, 63);
			this.lblCost.Name = "lblCost";
			this.lblCost.Size = new Size(57, 17);
			this.lblCost.TabIndex = 5;
			this.lblCost.Text = "0.00$/min";
			this.lblTimer.Appearance.BackColor = Color.Transparent;
			this.lblTimer.Appearance.Font = new Font("Century Gothic", 10.75f);
			this.lblTimer.Appearance.ForeColor = Color.FromArgb(251, 49, 106);
			this.lblTimer.Location = new Point(412, 40);
			this.lblTimer.Name = "lblTimer";
			this.lblTimer.Size = new Size(56, 19);
			this.lblTimer.TabIndex = 5;
			this.lblTimer.Text = "00:00:00";
			this.btnDetachCurrent.Appearance.BackColor = Color.Transparent;
			this.btnDetachCurrent.Appearance.HoverImage = SkinResources.CallImages.DetachHover();
			this.btnDetachCurrent.Appearance.Image = SkinResources.CallImages.Detach();
			this.btnDetachCurrent.Appearance.PressedImage = SkinResources.CallImages.DetachPressed();
			this.btnDetachCurrent.AutoSizeMode = LabelAutoSizeMode.None;
			this.btnDetachCurrent.BorderStyle = BorderStyles.NoBorder;
			this.btnDetachCurrent.Location = new Point(370, 63);
			this.btnDetachCurrent.Margin = new Padding(0);
			this.btnDetachCurrent.Name = "btnDetachCurrent";
			this.btnDetachCurrent.Size = new Size(26, 16);
			this.btnDetachCurrent.TabIndex = 7;
			this.btnDetachCurrent.Click += new EventHandler(this.btnDetachCurrent_Click);
			this.pnlAskVideo.BackColor = Color.Silver;
			this.pnlAskVideo.ForeColor = Color.CornflowerBlue;
			this.pnlAskVideo.Location = new Point(161, 385);
			this.pnlAskVideo.Name = "pnlAskVideo";
			this.pnlAskVideo.Size = new Size(260, 70);
			this.pnlAskVideo.TabIndex = 10;
			this.pnlAskVideo.Visible = false;
			this.pnlVolume.BackColor = Color.Transparent;
			this.pnlVolume.BackgroundImage = SkinResources.CallImages.VolumeBackground();
			this.pnlVolume.Cursor = Cursors.HSplit;
			this.pnlVolume.ForeColor = Color.CornflowerBlue;
			this.pnlVolume.Location = new Point(520, 387);
			this.pnlVolume.Name = "pnlVolume";
			this.pnlVolume.Size = new Size(27, 111);
			this.pnlVolume.TabIndex = 9;
			this.pnlVolume.Visible = false;
			this.pnlVolume.VolumeChanged += new EventHandler<VolumeEventArgs>(this.pnlVolume_VolumeChanged);
			this.pnlVolume.VolumeClick += new EventHandler(this.pnlVolume_VolumeClick);
			this.pnlCallControls.BackColor = Color.FromArgb(136, 136, 136);
			this.pnlCallControls.Dock = DockStyle.Bottom;
			this.pnlCallControls.ForeColor = Color.CornflowerBlue;
			this.pnlCallControls.Location = new Point(0, 459);
			this.pnlCallControls.Margin = new Padding(0);
			this.pnlCallControls.SetVideoEnabled(false);
			this.pnlCallControls.Name = "pnlCallControls";
			this.pnlCallControls.Size = new Size(566, 41);
			this.pnlCallControls.TabIndex = 6;
			this.pnlCallControls.SetMuted(false);
			this.pnlCallControls.HeightChanged += new LabelEditEventHandler(this.pnlCallControls_HeightChanged);
			this.pnlCallControls.VolumeClick += new EventHandler(this.pnlCallControls_VolumeClick);
			this.pnlCallControls.Resize += new EventHandler(this.pnlCallControls_Resize);
			base.Appearance.BackColor = Color.White;
			base.Appearance.ForeColor = Color.CornflowerBlue;
			base.Appearance.Options.UseBackColor = true;
			base.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackgroundImageLayout = ImageLayout.Center;
			base.Controls.Add(this.pnlMain);
			this.DoubleBuffered = true;
			base.Name = "PanelCallSplitView";
			base.Size = new Size(566, 500);
			this.Resize += new EventHandler(this.PanelCallSplitView_Resize);
			((ISupportInitialize)this.pnlMain).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
