/*
 * Tracks the state of SIP calls for the application and acts on it. CallStateDelegate queues
 * incoming call-info snapshots, and CallProcessionQueue later merges each one into the ACI
 * dictionary keyed by call id. It then performs any pending actions (reject, hold, answer, audio
 * and video connection), notifies the registered views and history, and drops the entry once the
 * call has ended. The same shared ACI dictionary and the conferenceCallIds list drive the
 * hold/switch, conference, transfer and counting helpers. Views are called through their form's
 * Invoke when that form needs it, unless the view sets ForceNoInvoke.
 */
using System;
using System.Collections.Generic;
using SipEngine;
using RennoZa.App.Enums;
using RennoZa.App.DataTypes;
using RennoZa.Common.Logger;
using RennoZa.App.Interfaces;
using RennoZa.Common;
using RennoZa.Common.Contacts;
using RennoZa.Common.History;
using RennoZa.Common.Interfaces;
using System.Threading;
using System.Windows.Forms;
using System.Collections;//Hashtable
using System.Runtime.CompilerServices;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.IO;//Stream
using System.Management;

namespace RennoZa.App
{
	public partial class AppCenter : IDisposable
	{
		/// <summary>
		/// Untyped entry point for callers that pass a plain object; anything that is not an
		/// AppCallInfo is logged and dropped without touching ACI.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CallProcessionQueue(Object stateObj)
		{
			CommonLogger.Debug("AppCente.CallState, CallStateDelegate(Object): called ");
			AppCallInfo newPjsuaCallInfo = stateObj as AppCallInfo;
			if (newPjsuaCallInfo == null)
			{
				CommonLogger.Debug("AppCente.CallState, CallStateDelegate(Object): called with wrong parameter type, exiting");
				return;
			}
			CallProcessionQueue(newPjsuaCallInfo);
			CommonLogger.Debug("AppCente.CallState, CallStateDelegate(PjsuaCallInfo newPjsuaCallInfo): finished");
		}

		/// <summary>
		/// Does no processing itself: it queues a callChange request under a lock on callStateQueue
		/// and starts the timer. The same lock guards the queue in CallNotifyUpdateAllQueued.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CallStateDelegate(Object stateObj)
		{
			CommonLogger.Debug("AppCente.CallState, CallStateDelegate(PjsuaCallInfo newPjsuaCallInfo): called");
			AppCallInfo newPjsuaCallInfo = stateObj as AppCallInfo;
			if (newPjsuaCallInfo == null)
			{
				CommonLogger.Debug("AppCente.CallState, CallStateDelegate(Object): called with wrong parameter type, exiting");
				return;
			}
			lock (callStateQueue) callStateQueue.Enqueue(new RennoZa.App.DataTypes.CallStateQueueDef(RennoZa.App.DataTypes.CallStateQueueReq.callChange, newPjsuaCallInfo));
			startAimingTimer(true);
		}
		/// <summary>
		/// Order matters: merge the snapshot into ACI, act on it, notify, wait for
		/// threadedProcessing to clear, and only then release the entry. If the merge reports
		/// nothing to do, the flag is simply cleared. Any exception ends the call and clears the
		/// flag so a later pass does not spin on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CallProcessionQueue(AppCallInfo newPjsuaCallInfo)
		{
			{
				if (processStateChange_getACI(ref newPjsuaCallInfo))
				{
					try
					{
						// Switches to the stored dictionary entry, so the action flags that
						// respondToState clears are cleared on the instance kept in ACI and not on
						// the incoming snapshot.
						newPjsuaCallInfo = ACI[newPjsuaCallInfo.call_id]; //refresh ACI
						respondToState(ref newPjsuaCallInfo);
						callStateNotify(ref newPjsuaCallInfo);
						// Polls every 5 ms until other code clears the flag, so an ended call is
						// only removed after that processing has finished.
						while (threadedProcessing == true)
						{
							Thread.Sleep(5);
						}

						processStateChange_relACI(ref newPjsuaCallInfo);
					}
					catch {
						EndCall(newPjsuaCallInfo.call_id, newPjsuaCallInfo);
						threadedProcessing = false;
					}
				}
				else
				{
					threadedProcessing = false;
				}
			}
		}

		/// <summary>
		/// Same lookup as CallExists, with a debug log.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected bool callExistsDelegate(string CallID)
		{
			CommonLogger.Debug("AppCente.CallState, callExistsDelegate(String CallID): called & finished");
			return ACI.ContainsKey(CallID);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected bool callIsInConference(string CallID)
		{
			CommonLogger.Debug("AppCente.CallState, callIsInConference(String CallID): called & finished");
			return conferenceCallIds.Contains(CallID);
		}
		/// <summary>
		/// Most action flags are cleared only when their phone call returns PJSUA.SUCCESS, so a
		/// failed action stays pending and is tried again on the next processed state change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void respondToState(ref AppCallInfo newACI)
		{


			// Reject wins over everything: the call is ended and no other action is looked at.
			if (newACI.needAction.reject)
			{
				EndCall(newACI.call_id, null);
				return;
			}

			// Adding to a conference waits until the call is confirmed. Until then the flags stay
			// set and the hold-others branch is skipped. Once confirmed, every call not on hold is
			// added, with video allowed, not just this one.
			if (newACI.needAction.addToConference) // Add call to conference if required
			{
				if (newACI.currState.IsConfirmed)
				{
					newACI.needAction.addToConference = false;
					newACI.needAction.holdOthersIfRequired = false;
					ConfAddAllActive(false);
				}
			}
			else
			{
				// Holding the other calls is skipped while this call is in a conference, and the
				// flag then stays set.
				if (newACI.needAction.holdOthersIfRequired)
				if (callIsInConference(newACI.call_id) == false)
				{
					HoldAllButOne(newACI.call_id);
					newACI.needAction.holdOthersIfRequired = false;
				}
			}

			// The hold notice is sent and the flag cleared whatever NoticeHold does.
			if (newACI.needAction.doHold) //Respond to external Call Hold
			{
				NoticeHold(newACI.call_id);
				newACI.needAction.doHold = false;
			}

			// Send Call Answer
			if (newACI.needAction.answerRinging) // Need to answer Ringing
			{
				if (phone.AnswerRinging(newACI.id) == PJSUA.SUCCESS)
				{
					newACI.needAction.answerRinging = false;
				}
			}

			// Send Audio Connection
			if (newACI.needAction.connectAudio) // Need to make audio connection
			{
				// Audio is not connected while the call is ending or has ended, and the flag stays
				// set.
				if (newACI.currState.IsEndingNow != true)
				if (newACI.currState.IsEnded != true)
				if (phone.ConnectCall(newACI.id, 0, newACI.currState.IsIncoming) == PJSUA.SUCCESS)
				{
					newACI.needAction.connectAudio = false;
				}
			}

			if (newACI.needAction.connectVideo)
			{
				if (newACI.currState.IsEndingNow == false)
				if (newACI.currState.IsEnded == false)
				{
					// The flag is cleared before the attempt and restored if the video window
					// fails to start, so a failure is retried later.
					newACI.needAction.connectVideo = false;
					if (phone.InitVideoWindow(newACI.id, newACI.currState.IsIncoming) != PJSUA.SUCCESS)
					{
						newACI.needAction.connectVideo = true;
					}
				}
			}

			if (newACI.needAction.disconnectVideo)
			{
				newACI.needAction.disconnectVideo = false;
				if (phone.StopVideo(newACI.id, newACI.call_id, newACI.currState.IsEnded) != PJSUA.SUCCESS)
				{
					newACI.needAction.connectVideo = true;
				}
			}
		}

		/// <summary>
		/// Maps a pjsip invite state to a display label; any state not listed, including the null
		/// state, gives "No call".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getCallStateText(pjsip_inv_state newCallState)
		{
			switch (newCallState)
			{
				case pjsip_inv_state.PJSIP_INV_STATE_CALLING: return "Calling";
				case pjsip_inv_state.PJSIP_INV_STATE_INCOMING: return "Incomming";
				case pjsip_inv_state.PJSIP_INV_STATE_EARLY: return "Early";
				case pjsip_inv_state.PJSIP_INV_STATE_CONNECTING: return "Connecting";
				case pjsip_inv_state.PJSIP_INV_STATE_CONFIRMED: return "Confirmed";
				case pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED: return "Disconnected";
				default: return "No call";
			}
		}
		

		/// <summary>
		/// Tries sources in a fixed order and stops at the first hit: the pending
		/// _callsWithoutContacts entry, the history engine, then the contacts engine as an
		/// IContactFinder, then the contacts engine by id. An integer ident is looked up with
		/// getContactByInt and any other ident with getContactBySip.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RennoZa.Common.Contacts.Contact getCallInitiationContact(RennoZa.Common.Contacts.ContactExtractor ce)
		{
            RennoZa.Common.Contacts.Contact initiationContact = null;

			// The entry is removed once read, so a contact parked here serves a single call.
			if (_callsWithoutContacts.ContainsKey(ce.Ident))
			{
				initiationContact = _callsWithoutContacts[ce.Ident];
				_callsWithoutContacts.Remove(ce.Ident);
			}
            if (initiationContact == null)
            {
				if ((historyEngine != null) && (historyEngine is IContactFinder))
				{
                    IContactFinder contactFinder = ((IContactFinder)historyEngine);
					if (ce.IsInt)
					{
                        initiationContact = contactFinder.getContactByInt(ce.Ident, false, "");
					}
					else
					{
                        initiationContact = contactFinder.getContactBySip(ce.Ident, false, "");
					}
				}
			}
            if (initiationContact == null)
            {
				if ((contactsEngine != null) && (contactsEngine is IContactFinder))
                {
                    IContactFinder contactFinder = ((IContactFinder)contactsEngine);
					if (ce.IsInt)
					{
                        initiationContact = contactFinder.getContactByInt(ce.Ident, false, "");
					}
					else
					{
                        initiationContact = contactFinder.getContactBySip(ce.Ident, false, "");
					}
				}
			}
            if (initiationContact == null)
            {
                if (contactsEngine != null)
                {
					initiationContact = contactsEngine.itemFindById(ce.Ident);
				}
			}

			// With no match, a placeholder contact is built. Example: ident "1234" with IsInt true
			// gives Id "unknown1234" and one phone labelled "Home" of type Mobile; a SIP ident
			// gets the label "Sip" and type Sip.
			if (initiationContact == null)
			{
				//Create new one, ID is number or url
				initiationContact = new Contact();
				initiationContact.Unknown = true;
				initiationContact.Username = ce.Username;
				initiationContact.Id = "unknown" + ce.Ident;
				initiationContact.DisplayName = initiationContact.Username;
				ContactItemPhone newCIP = new ContactItemPhone(initiationContact.Id,
					ce.IsInt?"Home":"Sip", 
					0, ce.IsInt ? EnumPhoneType.Mobile: EnumPhoneType.Sip, ce.Ident, true, !ce.IsInt, 0d);
				initiationContact.Phones.itemAdd(newCIP);
			}
            return initiationContact;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CallExists(string call_id)
		{
			return ACI.ContainsKey(call_id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public AppCallInfo GetCallInfo(string call_id)
		{
			// Returns null for an unknown id instead of throwing.
			if (ACI.ContainsKey(call_id))
			{
				return ACI[call_id];
			}
			return null;
		}
		/// <summary>
		/// First() throws InvalidOperationException when ACI is empty, so callers must know at
		/// least one call exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AppCallInfo GetFirstCallInfo()
		{
			return ACI.First().Value;
		}




		#region AppCenter call state related methods

		// receives new Call State data via new ACI
		// if data was found in global ACI, then it updates the global ACI data
		// else it creates new ACI data
		[MethodImpl(MethodImplOptions.NoInlining)]
        private bool processStateChange_getACI(ref AppCallInfo newACI)
		{
			Contact currentContact;
			AppCallInfo oldACIptr;

			// Determine if incoming call is either new or existing
			if (ACI.ContainsKey(newACI.call_id) == false)
				if (newACI.IsNew)
				{
					// An unknown call id is only added when the snapshot is marked new, and its
					// contact is resolved once here. A non-new snapshot for an unknown id falls
					// through and returns false.
					currentContact = getCallInitiationContact(new ContactExtractor(newACI.remote_info));
					newACI.contact = currentContact;
					ACI.Add(newACI.call_id, newACI);					
				}

			// Existing call, update with new data and perform required Actions
			if (ACI.TryGetValue(newACI.call_id, out oldACIptr))
			{
				// The stored state is copied into the snapshot before calculateFromConn recomputes
				// it. For a call just added, the stored entry is the snapshot itself. The new data
				// is written back into the stored entry only when getActions reports work to do;
				// otherwise the entry is left unchanged and false is returned.
				oldACIptr.currState.CopyTo(ref newACI.currState);
                newACI.contact = oldACIptr.contact;
				newACI.currState.calculateFromConn();
				if (newACI.needAction.getActions(ref oldACIptr))
                {
					newACI.CopyTo(ref oldACIptr);
                    return true;
                }
			}

			return false;
		}

		// deletes entry from ACI dictionary if call has ended
		// AND SEEMS TO HANDLE ACTION "Unhold the last call" IF NEEDED !!!!!!!!!
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void processStateChange_relACI(ref AppCallInfo newACI)
		{
			// Only ended calls are released. The entry is removed from ACI and from
			// conferenceCallIds, and the newest remaining call that has not ended is taken off
			// local hold if it is held. Example: A is on local hold and B ends, so A is unheld.
			if (newACI.currState.IsEnded)
			{
				newACI.needAction.ClearActions();
				ACI.Remove(newACI.call_id); //Interim fix
			    if (callIsInConference(newACI.call_id))
			    {
			        conferenceCallIds.Remove(newACI.call_id);
			    }

				AppCallInfo lastAci = GetLastACI();
				if (lastAci != null)
				{
					if (lastAci.currState.IsLocalHold == true)
					{
						//unhold last call if on hold
						CallUnHold(lastAci.call_id);
					}
				}
			}
		}

		/// <summary>
		/// Views are shown the new call only while showPad is set. The flag is cleared afterwards
		/// in every case, so each request produces one notification. Null views are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CallNotify_New(ref AppCallInfo newACI)
		{

			if (newACI.needAction.showPad == true)
			{

				foreach (IViewCallState view in views)
				{
					if (view != null)
					{
						if (!view.ForceNoInvoke && view.TheStatusForm.InvokeRequired)
							view.TheStatusForm.Invoke(new Action<AppCallInfo>(view.CallStateNewCall), newACI);
						else
							view.CallStateNewCall(newACI);
					}
				}
			}
			
			newACI.needAction.showPad = false;
		}


		/// <summary>
		/// Same pattern as CallNotify_New, driven by hidePad and CallStateEndCall.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CallNotify_End(ref AppCallInfo newACI)
		{
			if (newACI.needAction.hidePad == true)
			{

				foreach (IViewCallState view in views)
				{
					if (view != null)
					{
						if (!view.ForceNoInvoke && view.TheStatusForm.InvokeRequired)
							view.TheStatusForm.Invoke(new Action<AppCallInfo>(view.CallStateEndCall), newACI);
						else
							view.CallStateEndCall(newACI);
					}
				}
			}

			newACI.needAction.hidePad = false;
		}
		/// <summary>
		/// Sent on every state change that is neither new nor the first sight of an ended call; no
		/// flag gates it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CallNotify_State(ref AppCallInfo newACI)
		{
			foreach (IViewCallState view in views)
			{
				if (view != null)
				{
					if (!view.ForceNoInvoke && view.TheStatusForm.InvokeRequired)
						view.TheStatusForm.Invoke(new Action<AppCallInfo>(view.CallStateChanged), newACI);
					else
						view.CallStateChanged(newACI);
				}
			}
		}

		/// <summary>
		/// Asks each view to redraw its whole call list, using the same Invoke rule as the other
		/// notifications.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CallNotifyUpdateAll()
		{
			foreach (IViewCallState view in views)
			{
				if (!view.ForceNoInvoke && view.TheStatusForm.InvokeRequired)
					view.TheStatusForm.Invoke(new Action(view.CallsViewUpdate));
				else
					view.CallsViewUpdate();
			}
		}
		/// <summary>
		/// Queues a callUpdate request without call info under the same lock as CallStateDelegate,
		/// so the refresh is ordered with pending state changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CallNotifyUpdateAllQueued()
		{
			lock (callStateQueue) callStateQueue.Enqueue(new RennoZa.App.DataTypes.CallStateQueueDef(RennoZa.App.DataTypes.CallStateQueueReq.callUpdate));
			startAimingTimer(true);
		}


		/// <summary>
		/// Exactly one branch runs. The IsEndingNow guard makes the ended-call branch (stop and
		/// destroy recording, end notification) run once per call. History is updated in every
		/// case.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void callStateNotify(ref AppCallInfo newACI)
		{
			if (newACI.IsNew)
			{
				CallNotify_New(ref newACI);
			}
			else if ((newACI.currState.IsEnded == true) && (newACI.currState.IsEndingNow == false))
			{
				newACI.currState.IsEndingNow = true;
				CallRecordStop(newACI.call_id);
				CallRecordDestroy(newACI.call_id);
				CallNotify_End(ref newACI);
			}
			else
			{
				CallNotify_State(ref newACI);
			}

			updateHistoryCallState(ref newACI);
		}

		/// <summary>
		/// True only for a call that is confirmed, held on neither side, and sending local video.
		/// An active audio-only call returns false and writes a console line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HaveActiveCalls()
		{
			AppCallInfo aci;
			foreach (KeyValuePair<string, AppCallInfo> src in ACI)
			{
				aci = src.Value;
				if ((aci.currState.IsConfirmed)
					&& (aci.currState.IsLocalHold == false)
					&& (aci.currState.IsRemoteHold == false)
					)
				{
					if (aci.currState.HasLocalVideo)
					{
						return true;
					}
					else
						Console.WriteLine("Active but no video");
				}
			}
			return false;
		}

		#endregion
		#region Call Action methods

		/// <summary>
		/// Holds every confirmed call not already on local hold except the given id, which is
		/// compared as an ordinal string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HoldAllButOne(string ommitedID)
		{
			foreach (KeyValuePair<string, AppCallInfo> src in ACI)
			{
				if ((String.Equals(src.Key, ommitedID) == false)
					&& (src.Value.currState.IsConfirmed == true)
					&& (src.Value.currState.IsLocalHold == false))
				{
					CallHold(src.Value.call_id);
				}
			}
		}

		/// <summary>
		/// A null or empty id does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SwitchToCall(string callId)
		{
			if (!String.IsNullOrEmpty(callId))
			{
                HoldAllButOne(callId);
                //call to which we switch should be on unhold, to remove problems with a
                //situation if its on local hold and remote hold
				CallUnHold(callId);
			}
		}
		/// <summary>
		/// With a current call given, only that call is held. Otherwise every call not on local
		/// hold is held, confirmed or not. The switch then holds the others and unholds NextCall.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SwitchToCall(string currentCall, string NextCall)
		{
			if (!String.IsNullOrEmpty(currentCall))
			{
				CallHold(currentCall);
			}
			else
			{
				foreach (KeyValuePair<string, AppCallInfo> src in ACI)
				{
					if (src.Value.currState.IsLocalHold == false)
					{
						CallHold(src.Value.call_id);
					}
				}	
			}

			SwitchToCall(NextCall);
		}
		/// <summary>
		/// Needs at least two calls. ACI[currentCall] throws KeyNotFoundException for an unknown
		/// id. If the current call is confirmed and not on hold, it is held and the call enumerated
		/// after it is chosen; otherwise the first entry is chosen. Example: with entries A, B, C,
		/// current B gives C and current C gives A.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SwitchToNextCall(string currentCall)
		{
			if ((ACI.Count < 2) || (String.IsNullOrEmpty(currentCall)))
				return;

			bool restCalls = true;
			AppCallInfo currInfo = ACI[currentCall];
			if ((currInfo.currState.IsConfirmed) && !IsCallOnHold(currentCall))
			{
				//We must hold current call
				CallHold(currentCall);

				foreach (KeyValuePair<string, AppCallInfo> src in ACI)
				{
					if (src.Key == currentCall)
						restCalls = false;
					else 
						if (!restCalls)
					{
						SwitchToCall(src.Key);
						return;
					}
				}
			}

			SwitchToCall(ACI.First().Key);
		}
		/// <summary>
		/// True when the current call is confirmed and not on hold and at least one other call is
		/// on hold. An unknown id throws as in SwitchToNextCall.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CanSwitchCalls(string currentCall)
		{
			if ((ACI.Count < 2) || (String.IsNullOrEmpty(currentCall)))
				return false;

			AppCallInfo currInfo = ACI[currentCall];
			if (currInfo.currState.IsConfirmed && !IsCallOnHold(currentCall))
			{
				foreach (KeyValuePair<string, AppCallInfo> src in ACI)
				{
					if ((src.Key != currentCall) && (IsCallOnHold(src.Key)))
						return true;
				}
			}
			return false;
		}

		/// Add a call to the conference
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ConfAddCall(string call_id, bool audio_only)
		{
			// Prunes ids that are no longer in ACI from conferenceCallIds, walking backwards so
			// RemoveAt does not shift unvisited indexes. The pjsip ids of the remaining members
			// are collected for ConnectToConf.
			List <int>call_ids = new List <int>();	
			for (int i = conferenceCallIds.Count - 1; i >= 0; i--)
			{
				if (ACI.ContainsKey(conferenceCallIds[i]))
				{
					call_ids.Add(ACI[conferenceCallIds[i]].id);
				}
				else
				{
					conferenceCallIds.RemoveAt(i);
				}
			}

			if (conferenceCallIds.Contains(call_id))
				return;

			int call_id_Pjsip = 0;
			if (ACI.ContainsKey(call_id))
			{
				call_id_Pjsip = ACI[call_id].id;
			}
			else
			{
				return;
			}

			// A constant media source is requested only when video is allowed and the call has
			// active video, or has both local and remote video.
			bool const_media_src = !audio_only && (ACI[call_id].currState.IsActiveVideo || ((ACI[call_id].currState.HasLocalVideo && ACI[call_id].currState.HasRemoteVideo)));

			// The call becomes a member, and views are told, only when the phone reports a
			// successful connection.
			if (phone.ConnectToConf(call_ids, call_id_Pjsip, const_media_src) == true)
			{
				conferenceCallIds.Add(call_id);
				AppCallInfo aciToUpdate = ACI[call_id];
				CallNotify_State(ref aciToUpdate);
				aciToUpdate.currState.IsInConference = true;
			}
		}

		/// Add a call to the conference if ommited
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ConfAddAll(bool audio_only)
		{
			// Tries every call, held or not; ConfAddCall skips existing members.
			foreach (KeyValuePair<string, AppCallInfo> src in ACI)
			{
				ConfAddCall(src.Key, audio_only);
			}
		}
		/// Add a call to the conference if ommited
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ConfAddAllActive(bool audio_only)
		{
			// Like ConfAddAll, but calls on hold are left out.
			foreach (KeyValuePair<string, AppCallInfo> src in ACI)
			{
				if (!IsCallOnHold(src.Key))
				{

					ConfAddCall(src.Key, audio_only);
				}
			}
		}

		/// Remove a call from the conference
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ConfRemCall( string call_id)
		{
			// Same pruning as ConfAddCall. Ids that are not members or not in ACI return early.
			List <int>call_ids = new List <int>();	
			for (int i = conferenceCallIds.Count - 1; i >= 0; i--)
			{
				if (ACI.ContainsKey(conferenceCallIds[i]))
				{
					call_ids.Add(ACI[conferenceCallIds[i]].id);
				}
				else
				{
					conferenceCallIds.RemoveAt(i);
				}
			}

			if (!conferenceCallIds.Contains(call_id))
				return;

			int call_id_Pjsip = 0;
			if (ACI.ContainsKey(call_id))
			{
				call_id_Pjsip = ACI[call_id].id;
			}
			else
			{
				return;
			}

		    if (phone.DisconnectFromConf(call_ids, call_id_Pjsip) == true)
		    {
                conferenceCallIds.Remove(call_id);
                AppCallInfo tmpACIInterim = ACI[call_id];
                tmpACIInterim.currState.IsInConference = false;
                CallNotify_State(ref tmpACIInterim);
                // A conference left with one member is dissolved by removing that member too.
                // Example: members A and B, removing B leaves A alone, so A is removed as well.
                if (conferenceCallIds.Count == 1)
                {
                    ConfRemCall(conferenceCallIds.ElementAt(0));
                }
		    }
		}

		/// Remove all calls from conference
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ConfRemAll()
		{
			// Non-members return early inside ConfRemCall, so this is harmless for calls outside
			// the conference.
			foreach (KeyValuePair<string, AppCallInfo> src in ACI)
			{
				ConfRemCall(src.Key);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool WasCallTransferred(int call_id)
		{
			return phone.WasCallTransferred(call_id);
		}
		


		/// <summary>
		/// Does nothing for an unknown call id. A destination containing "@" is transferred with
		/// index -1 whatever destIndex says. Otherwise a destIndex of -1 is replaced by
		/// getDestIndex(callNumber).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void TransferCall(string callNumber, string call_id, int destIndex = -1, int acc_id = 0)
		{
			AppCallInfo callInfo;
			if (ACI.TryGetValue(call_id, out callInfo))
			{
				if (callNumber.IndexOf("@") >= 0)//IndexOf > -1 == Contains
				{
					phone.TransferCall(callNumber, callInfo.id, -1, acc_id);
					return;
				}
				int dest = destIndex;
				if (destIndex == -1)
				{
					dest = getDestIndex(callNumber);
				}
				phone.TransferCall(callNumber, callInfo.id, dest, acc_id);
			}
		}
		/// <summary>
		/// Acts only when both ids are present in ACI; otherwise nothing is sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void TransferCallReplaces(string call_id, string destination_call_id)
		{
			AppCallInfo callInfo;
			AppCallInfo destinationCallInfo;
			if ((ACI.TryGetValue(call_id, out callInfo)) &&
				(ACI.TryGetValue(destination_call_id, out destinationCallInfo)))
			{
				phone.TransferCallReplaces(callInfo.id, destinationCallInfo.id);
			}
		}		
		#endregion


		/// <summary>
		/// Entries that have ended but are still in ACI are not counted. Example: three entries
		/// with one ended gives 2. A null ACI gives 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CountActiveACI()
		{
			int ret = 0;
			if (ACI != null)
			{
				ret = ACI.Count;
				foreach (KeyValuePair<string, AppCallInfo> src in ACI)
				{
					if (src.Value.currState.IsEnded)
					{
						ret--;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Works on a copy of ACI and scans it from the last enumerated entry back to the first,
		/// returning the first call that has not ended. Example: entries A, B, C with C ended gives
		/// B. Returns null when there are no entries or all have ended.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AppCallInfo GetLastACI()
		{
			Dictionary<string, AppCallInfo> ACITmp = new Dictionary<string, AppCallInfo>();
			foreach (KeyValuePair<string, AppCallInfo> aci in ACI)
			{
				ACITmp.Add(aci.Key, aci.Value);
			}

			if (ACITmp != null && ACITmp.Count > 0)
			{
				for (int i = 1; i <= ACITmp.Count; i++)
				{
					AppCallInfo ret = ACITmp.Values.ElementAt(ACITmp.Count - i);
					if (!ret.currState.IsEnded)
					{
						return ret;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Passes straight through to the phone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void sendUpdateAccountBalance()
		{
			phone.sendUpdateAccountBalance();
		}

	}
}
