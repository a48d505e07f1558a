/*
 * Keeps an application-side snapshot of one SIP call and works out what the UI and media layers
 * should do when that snapshot changes. copyAppCallInfo fills an existing AppCallInfo from the
 * engine's PjsuaCallInfo and parses the remote party's display name and URI parts along the way.
 * CopyTo clones one AppCallInfo into another, which gives a previous snapshot to compare against.
 * AppCallChange is tied to one call; getActions compares that call with an earlier snapshot and
 * raises action flags, and ClearActions lowers them again. Both copy methods write into objects
 * that already exist, so targets must come from the parameterless AppCallInfo constructor, which
 * creates media, setting, currState and needAction.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using RennoZa.Common.Util;
using RennoZa.App.Enums;
using RennoZa.Common.Contacts;
using RennoZa.Common.DataTypes;
using System.Runtime.Serialization;
using SipEngine;

namespace RennoZa.App.DataTypes
{
    #region AppCallInfo

    /// <summary>
    /// Doubles as a string comparer that ignores case through ToUpperInvariant, and as an
    /// ISerializable that writes only id, role and acc_id.
    /// </summary>
    public class AppCallInfo : IEqualityComparer<string>, ISerializable
    {
        /// <summary>
        /// Stamped when the object is built; Show_time falls back to it until the call connects.
        /// </summary>
        private DateTime create_time = System.DateTime.Now;
        /// <summary>
        /// Stays default(DateTime), year 1, until set. The Year &gt; 1000 and Year &lt; 1000 checks
        /// in this class treat that default as "not connected yet".
        /// </summary>
        private DateTime connect_time;
        public int      id;
        public int      role;
        public int      acc_id;
        public string   local_info;
        public string   local_contact;
        public string   remote_info;
        public string   remote_display_name;
        public string   remote_contact;
        public string   call_id;

        internal PjsuaCallSetting setting;

        public pjsip_inv_state state;
        public string   state_text;

        public int      last_status;
        public string   last_status_text;

        public int      media_status;
        public int      media_dir;
        public int      conf_slot;

        public int      media_cnt;
        internal List<PjsuaMedia> media;

        public double   connect_duration;
        public double   total_duration;

        public bool     rem_offerer;
        public int      rem_aud_cnt;
        public int      rem_vid_cnt;
        public RecordingDataItem rec;

        public bool IsNew;			// Call just created (e.g. for outgoing OR incoming)
        public bool reqIncoming;		// New call requests user input and has not answered or rejected yet
        public bool reqCallState;		// Call state has changed 
        public bool reqMediaState;		// Call media state has changed 
        public bool reqRxOffer;		// Call received SDP offer from remote 

        public string name;
        public string domain;
        public string longName;
        public string dispName;

        /// <summary>
        /// Built with a back-reference to this call, so its flags describe this call's state.
        /// </summary>
        [XmlIgnore]
        public AppCallState currState;
        /// <summary>
        /// Holds the actions that getActions derives for this call; it also carries addToConference
        /// and reject from the engine.
        /// </summary>
        public AppCallChange needAction;

        [XmlIgnore]
        public Contact contact;

        public AppCallInfo()
        {
            // Pre-filled with getMediaMax() entries so the copy loops can assign media[i] fields
            // in place without adding items.
            media = new List<PjsuaMedia>();
            for (int i = 0; i < SipEngine.PjsuaCallInfo.getMediaMax(); ++i)
                media.Add(new PjsuaMedia());
            setting = new PjsuaCallSetting();
            currState = new AppCallState(this);
            needAction = new AppCallChange(this);
        }

        public DateTime Creation_time
        {
            get
            {
                return create_time;
            }
        }

        public DateTime Connect_time
        {
            get
            {
                return connect_time;
            }
        }

        public TimeSpan Show_time
        {
            get
            {
                // Time since connecting if connect_time is set, otherwise time since creation. For
                // example, created 10:00:00, connected 10:00:05, and now 10:01:05 gives one
                // minute.
                if (connect_time.Year > 1000)
                    return DateTime.Now - connect_time;
                else return DateTime.Now - create_time;
            }
        }

        /// <summary>
        /// Overwrites the fields of an existing newACI; the ref parameter is only read, and the
        /// object it points to is changed in place.
        /// </summary>
        public static void copyAppCallInfo(PjsuaCallInfo oldPCI, ref AppCallInfo newACI)
        {
            newACI.id = oldPCI.id;
            newACI.role = oldPCI.role;
            newACI.acc_id = oldPCI.acc_id;
            newACI.local_info = oldPCI.local_info;
            newACI.local_contact = oldPCI.local_contact;
            newACI.remote_info = oldPCI.remote_info;
            newACI.remote_contact = oldPCI.remote_contact;
            newACI.call_id = oldPCI.call_id;

            // Display name is the text between the first two double quotes of remote_info. For
            // "Front desk" <...>, pos1 = 0 and pos2 = 11, so Substring(1, 10) gives Front desk.
            // With no quote, or only one, the name is an empty string.
            int pos1 = newACI.remote_info.IndexOf("\"");
            int pos2 = pos1 >= 0 ? newACI.remote_info.IndexOf("\"", pos1 + 1) : -1;
            if (pos1 >= 0 && pos2 >= 0)
                newACI.remote_display_name = newACI.remote_info.Substring(pos1 + 1, pos2 - pos1 - 1);
            else
                newACI.remote_display_name = "";

            newACI.setting.flag = oldPCI.setting.flag;
            newACI.setting.req_keyframe_method = oldPCI.setting.req_keyframe_method;
            newACI.setting.aud_cnt = oldPCI.setting.aud_cnt;
            newACI.setting.vid_cnt = oldPCI.setting.vid_cnt;

            // Engine state goes through pjsip_inv_state_translator rather than being assigned
            // directly.
            newACI.state = pjsip_inv_state_translator.translate(oldPCI.state);
            newACI.state_text = oldPCI.state_text;

            newACI.last_status = oldPCI.last_status;
            newACI.last_status_text = oldPCI.last_status_text;

            newACI.media_status = oldPCI.media_status;
            newACI.media_dir = oldPCI.media_dir;
            newACI.conf_slot = oldPCI.conf_slot;

            newACI.media_cnt = oldPCI.media_cnt;
            for (int i = 0; i < oldPCI.media.Count; ++i)
            {
                newACI.media[i].index	        = oldPCI.media[i].index;
                newACI.media[i].type	        = oldPCI.media[i].type;
                newACI.media[i].dir		        = oldPCI.media[i].dir;
                newACI.media[i].status	        = oldPCI.media[i].status;
                newACI.media[i].conf_slot	    = oldPCI.media[i].conf_slot;
                newACI.media[i].win_in	        = oldPCI.media[i].win_in;
                newACI.media[i].cap_dev	        = oldPCI.media[i].cap_dev;
            }
            newACI.connect_duration = oldPCI.connect_duration;
            newACI.total_duration = oldPCI.total_duration;
            // Sets connect_time the first time a CONNECTING snapshot arrives. Later updates leave
            // it alone because the year is then past 1000.
            if (newACI.connect_time.Year < 1000 && newACI.state == pjsip_inv_state.PJSIP_INV_STATE_CONNECTING)
                newACI.connect_time = DateTime.Now;

            newACI.rem_offerer = oldPCI.rem_offerer;
            newACI.rem_aud_cnt = oldPCI.rem_aud_cnt;
            newACI.rem_vid_cnt = oldPCI.rem_vid_cnt;
            // The engine info carries no recording, so any recording item on the target is
            // dropped.
            newACI.rec = null;

            newACI.IsNew = oldPCI.isNew;
            newACI.reqIncoming = oldPCI.reqIncoming;
            newACI.reqCallState = oldPCI.reqCallState;
            newACI.reqMediaState = oldPCI.reqMediaState;
            newACI.reqRxOffer = oldPCI.reqRxOffer;

            // AccUri parses remote_info into the name, domain, long name and display name stored
            // below.
            AccUri cntInfo = new AccUri(newACI.remote_info);
            newACI.name = cntInfo.name;
            newACI.domain = cntInfo.domain;
            newACI.longName = cntInfo.longName;
            newACI.dispName = cntInfo.dispName;

            // Only these two action flags come from the engine; getActions derives the rest.
            newACI.needAction.addToConference = oldPCI.addToConference;
            newACI.needAction.reject = oldPCI.reject;
        }

        /// <summary>
        /// Clones this call into an existing target. The recording is deep-copied only when the
        /// source has one; otherwise the target keeps its own rec.
        /// </summary>
        public void CopyTo(ref AppCallInfo newACI)
        {
            newACI.id = id;
            newACI.role = role;
            newACI.acc_id = acc_id;
            newACI.local_info = local_info;
            newACI.local_contact = local_contact;
            newACI.remote_info = remote_info;
            newACI.remote_contact = remote_contact;
            newACI.call_id = call_id;
            if (rec != null)
            {
                if (newACI.rec == null)
                    newACI.rec = new RecordingDataItem();
                rec.CopyTo(newACI.rec);
            }

            newACI.setting.flag = setting.flag;
            newACI.setting.req_keyframe_method = setting.req_keyframe_method;
            newACI.setting.aud_cnt = setting.aud_cnt;
            newACI.setting.vid_cnt = setting.vid_cnt;

            newACI.state = state;
            newACI.state_text = state_text;

            newACI.last_status = last_status;
            newACI.last_status_text = last_status_text;

            newACI.media_status = media_status;
            newACI.media_dir = media_dir;
            newACI.conf_slot = conf_slot;

            newACI.media_cnt = media_cnt;
            // Copies connect_time only when the source has one and the target has none or a later
            // one, so the earliest connect time wins. For example, target 10:00:07 and source
            // 10:00:05 leaves the target at 10:00:05.
            if (connect_time.Year > 1000)
            {
                if (newACI.connect_time.Year < 1000 || newACI.connect_time > connect_time)
                    newACI.connect_time = new DateTime(connect_time.Ticks);
            }

            // Walks the source's media count; both lists were created with getMediaMax() entries
            // by the constructor.
            for (int i = 0; i < media.Count; ++i)
            {
                newACI.media[i].index = media[i].index;
                newACI.media[i].type = media[i].type;
                newACI.media[i].dir = media[i].dir;
                newACI.media[i].status = media[i].status;
                newACI.media[i].conf_slot = media[i].conf_slot;
                newACI.media[i].win_in = media[i].win_in;
                newACI.media[i].cap_dev = media[i].cap_dev;
            }
            newACI.connect_duration = connect_duration;
            newACI.total_duration = total_duration;

            newACI.rem_offerer = rem_offerer;
            newACI.rem_aud_cnt = rem_aud_cnt;
            newACI.rem_vid_cnt = rem_vid_cnt;

            newACI.IsNew = IsNew;
            newACI.reqIncoming = reqIncoming;
            newACI.reqCallState = reqCallState;
            newACI.reqMediaState = reqMediaState;
            newACI.reqRxOffer = reqRxOffer;

            newACI.name = name;
            newACI.domain = domain;
            newACI.longName = longName;
            newACI.dispName = dispName;

            // State and action objects are copied field by field into the target's own instances,
            // which keeps their back-references to the target; contact is shared by reference.
            currState.CopyTo(ref newACI.currState);
            needAction.CopyTo(ref newACI.needAction);
            newACI.contact = contact;

        }

        /// <summary>
        /// Equal only when both strings are non-null and match after ToUpperInvariant, so two nulls
        /// compare unequal.
        /// </summary>
        bool IEqualityComparer<string>.Equals(string x, string y)
        {
            if (x != null && y != null)
                if (x.ToUpperInvariant() == y.ToUpperInvariant())
                    return true;
            return false;
        }

        int IEqualityComparer<string>.GetHashCode(string obj)
        {
            // Hashes the string as given, with no case folding.
            return obj.GetHashCode();
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
        {
            // Only these three values are written.
            info.AddValue("id", id, typeof(string));
            info.AddValue("role", role, typeof(string));
            info.AddValue("acc_id", acc_id, typeof(string));
        }
    }

    #endregion

    #region AppCallChange
    /////////////////////////////////////////////////////////////////////////////

    public class AppCallChange
    {
        /// <summary>
        /// The call whose current state getActions evaluates. It is null after the parameterless
        /// constructor, and getActions then returns false.
        /// </summary>
        private AppCallInfo curConn;

        public bool answerRinging;		// Start ringing both audio and video
        public bool showPad;		// Show Phone window, also display caller id, name (override for conference)
        public bool hidePad;		// Hide Phone window (overrides for conference)
        public bool connectAudio;	// Connect audio
        public bool disconnectAudio;	// disconnect audio
        public bool connectVideo;	// Connect video
        public bool askCanVideo;	// Ask remote to allow video connection to me
        public bool disconnectVideo;	// Disconnect video
        public bool incomingVideoRequest;	// At any time during call it can receive reInvite that requires response
        public bool startRecording;		// Start Recording
        public bool stopRecording;		// Stop Recording

        public bool merge;		// It is MUTI_OWNER, make it merge
        public bool split;		// It was merged, now split it
        public bool doHold;
        public bool addToConference;
        public bool reject;
        public bool holdOthersIfRequired;

        public AppCallChange()
        {
        }

        public AppCallChange(AppCallInfo newConn)
        {
            curConn = newConn;
        }

        /// <summary>
        /// Compares prevConn, an earlier snapshot, with the bound call and raises action flags.
        /// Most flags are only ever set to true here, so earlier values persist until ClearActions.
        /// Returns false without touching flags when no call is bound, or when the remote offerer
        /// role changed while local_info and remote_info are equal strings.
        /// </summary>
        public bool getActions(ref AppCallInfo prevConn)
        {
            if (curConn == null ||
                    (prevConn.rem_offerer != curConn.rem_offerer &&
                     string.Compare(curConn.local_info, curConn.remote_info) == 0))
                return false;
            // A change of remote offerer role asks for both audio and video to be connected.
            if (prevConn.rem_offerer != curConn.rem_offerer)
            {
                connectAudio = true;
                connectVideo = true;
            }
            // A new call always shows the pad; an incoming one also starts ringing and calls
            // KillScreenServerIfActive first.
            if (curConn.currState.IsNew)
            {
                bool showPhone = true;

                if (showPhone)
                {
                    if (curConn.currState.IsIncoming)
                    {
                        answerRinging = true;
                        AppCenter.Instance.KillScreenServerIfActive();
                    }
                    showPad = true;
                }
                else
                {
                    answerRinging = false;
                    showPad = false;
                }

            }
            // doHold fires only on the transition from a confirmed, unheld call to one held
            // locally or remotely.
            if (prevConn.currState.IsConfirmed && !prevConn.currState.IsRemoteHold && !prevConn.currState.IsLocalHold)
            {
                if (curConn.currState.IsLocalHold || curConn.currState.IsRemoteHold)
                    doHold = true;
            }
            // Recomputed on every call, so it is true exactly while the call is connecting.
            if (curConn.currState.IsConnecting)
                holdOthersIfRequired = true;
            else
                holdOthersIfRequired = false;
            if (curConn.currState.IsConnecting || curConn.currState.IsConfirmed)
            {
                // Audio connects only when it is not already active, neither side holds the call,
                // and both local and remote audio exist.
                if (!curConn.currState.IsActiveAudio && !curConn.currState.IsLocalHold && !curConn.currState.IsRemoteHold && curConn.currState.HasLocalAudio && curConn.currState.HasRemoteAudio)
                    connectAudio = true;
                if (!curConn.currState.IsActiveVideo && !curConn.currState.IsLocalHold && !curConn.currState.IsRemoteHold)
                {
                    // Video connects only if it is allowed and this same round did not just detect
                    // a hold.
                    if (curConn.currState.IsVideoAllowed && !doHold)
                        connectVideo = true;
                    // Asks permission when the remote first offers video (remote video count goes
                    // from 0 to above 0) but video is not allowed yet.
                    if (curConn.rem_vid_cnt > 0 && prevConn.rem_vid_cnt == 0 && !curConn.currState.IsVideoAllowed)
                        askCanVideo = true;
                }

                if (curConn.currState.IsActiveVideo)
                {
                    // Active video is torn down on any hold, on a missing local or remote video
                    // stream, or when video is no longer allowed.
                    if (curConn.currState.IsLocalHold ||
                            curConn.currState.IsRemoteHold ||
                            !curConn.currState.HasLocalVideo ||
                            !curConn.currState.HasRemoteVideo ||
                            !curConn.currState.IsVideoAllowed)
                        disconnectVideo = true;
                }
            }
            // An ended call releases whichever media are still active.
            if (curConn.currState.IsEnded)
            {
                if (curConn.currState.IsActiveAudio)
                    disconnectAudio = true;
                if (curConn.currState.IsActiveVideo)
                    disconnectVideo = true;
            }
            if (curConn.currState.IsEnded)
                hidePad = true;

            // A call already in the conference clears addToConference, so it is not added a second
            // time.
            if (curConn.currState.IsInConference)
                addToConference = false;
            return true;
        }


        /// <summary>
        /// Copies the derived action flags; addToConference and reject are not among them and keep
        /// the target's values.
        /// </summary>
        public void CopyTo(ref AppCallChange newACC)
        {
            newACC.answerRinging = answerRinging;
            newACC.showPad = showPad;
            newACC.hidePad = hidePad;
            newACC.connectAudio = connectAudio;
            newACC.disconnectAudio = disconnectAudio;
            newACC.connectVideo = connectVideo;
            newACC.disconnectVideo = disconnectVideo;
            newACC.incomingVideoRequest = incomingVideoRequest;
            newACC.startRecording = startRecording;
            newACC.stopRecording = stopRecording;
            newACC.merge = merge;
            newACC.split = split;
            newACC.doHold = doHold;
            newACC.holdOthersIfRequired = holdOthersIfRequired;
            newACC.askCanVideo = askCanVideo;
        }

        /// <summary>
        /// Lowers the action flags before the next getActions round; addToConference, reject and
        /// askCanVideo keep their values.
        /// </summary>
        public void ClearActions()
        {
            answerRinging = false;
            showPad = false;
            hidePad = false;
            connectAudio = false;
            disconnectAudio = false;
            connectVideo = false;
            disconnectVideo = false;
            startRecording = false;
            incomingVideoRequest = false;
            stopRecording = false;
            merge = false;
            split = false;
            doHold = false;
            holdOthersIfRequired = false;
        }
    }

    #endregion
}
