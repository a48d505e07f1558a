/*
 * Holds a display-ready snapshot of one call: a set of flags plus speaker and microphone volumes,
 * derived from a low-level AppCallInfo record and a per-call history entry. calculateFromConn
 * reads the held AppCallInfo and rewrites most of the flags. It uses the call state, media list,
 * media counts, call settings and media status. The property setters store values and recompute
 * nothing, so derived flags change only when calculateFromConn runs again. CopyTo pushes the
 * flags, volumes and history entry into another instance. GetObjectData writes a subset of the
 * flags into a SerializationInfo.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

using RennoZa.App.Enums;
using RennoZa.Common.History;
using System.Runtime.CompilerServices;

namespace RennoZa.App.DataTypes
{
    public class AppCallState : ISerializable
    {

        /// <summary>
        /// Source record for calculateFromConn. Only the AppCallInfo constructor sets it. CopyTo
        /// does not copy it, and GetObjectData writes only a fixed label in its place.
        /// </summary>
        private AppCallInfo         conn;

        protected bool              isNew;
        protected bool              isIncoming;
        protected bool              isRinging;
        protected bool              isConfirmed;
        protected bool              isConnecting;
        protected bool              isEnded;
        protected bool              isEndingNow;
        protected bool              isRemoteEnded;
        protected bool              isInConference;
        protected bool              isLocalHold;
        protected bool              isRemoteHold;
        protected bool              hasRemoteAudio;
        protected bool              hasRemoteVideo;
        protected bool              hasLocalAudio;
        protected bool              hasLocalVideo;
        protected bool              isActiveAudio;
        protected bool              isActiveVideo;
        protected bool              isVideoAllowed;
        protected bool              isMute;
        protected bool              isMerged;
        protected bool              isAutoAnswered;
        /// <summary>
        /// Both volumes start at 100, and their setters store any int as given, with no clamping.
        /// calculateFromConn never changes them.
        /// </summary>
        protected int               volume = 100;
        protected int               micVolume = 100;

        /// <summary>
        /// Only the AppCallInfo constructor creates this entry. The parameterless constructor
        /// leaves it null, and then CopyTo on that instance throws when it reaches
        /// historyEntry.CopyTo.
        /// </summary>
        public HistoryDataItem      historyEntry;

        /// <summary>
        /// Leaves conn and historyEntry null. calculateFromConn then returns at once, so every flag
        /// stays false and both volumes stay at 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppCallState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppCallState(AppCallInfo newConn)
        {
            conn = newConn;
            historyEntry = new HistoryDataItem();
            historyEntry.Id = newConn.call_id;
        }

        /// <summary>
        /// This and every property below is a plain read/write wrapper over its field, with no
        /// checks or side effects. A value set through one of them can be overwritten by the next
        /// calculateFromConn call if that method derives the same field.
        /// </summary>
        public bool IsNew
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isNew;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isNew = value;
            }
        }

        public bool IsIncoming
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isIncoming;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isIncoming = value;
            }
        }

        public bool IsRinging
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isRinging;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isRinging = value;
            }
        }

        public bool IsConfirmed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isConfirmed;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isConfirmed = value;
            }
        }

        public bool IsConnecting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isConnecting;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isConnecting = value;
            }
        }

        public bool IsEnded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isEnded;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isEnded = value;
            }
        }

        public bool IsEndingNow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isEndingNow;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isEndingNow = value;
            }
        }

        public bool IsRemoteEnded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isRemoteEnded;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isRemoteEnded = value;
            }
        }

        public bool IsInConference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isInConference;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isInConference = value;
            }
        }

        public bool IsLocalHold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isLocalHold;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isLocalHold = value;
            }
        }

        public bool IsRemoteHold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isRemoteHold;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isRemoteHold = value;
            }
        }

        public bool HasRemoteAudio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hasRemoteAudio;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                hasRemoteAudio = value;
            }
        }

        public bool HasRemoteVideo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hasRemoteVideo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                hasRemoteVideo = value;
            }
        }

        public bool HasLocalAudio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hasLocalAudio;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                hasLocalAudio = value;
            }
        }

        public bool HasLocalVideo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hasLocalVideo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                hasLocalVideo = value;
            }
        }

        public bool IsActiveAudio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isActiveAudio;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isActiveAudio = value;
            }
        }

        public bool IsActiveVideo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isActiveVideo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isActiveVideo = value;
            }
        }

        public bool IsVideoAllowed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isVideoAllowed;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isVideoAllowed = value;
            }
        }

        public bool IsMute
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isMute;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isMute = value;
            }
        }

        public int Volume
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return volume;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                volume = value;
            }
        }

        public int MicVolume
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return micVolume;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                micVolume = value;
            }
        }

        public bool IsMerged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isMerged;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isMerged = value;
            }
        }

        public bool IsAutoAnswered
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isAutoAnswered;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isAutoAnswered = value;
            }
        }

        /// <summary>
        /// Copies every flag and both volumes field by field into outACS; conn is not copied. The
        /// ref is never reassigned, so outACS must already be a non-null instance. The copy
        /// overwrites that instance's values but keeps the instance itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(ref AppCallState outACS)
        {
            outACS.isIncoming = isIncoming;
            outACS.isRinging = isRinging;
            outACS.isConfirmed = isConfirmed;
            outACS.isConnecting = isConnecting;
            outACS.isInConference = isInConference;
            outACS.isEnded = isEnded;
            outACS.isEndingNow = isEndingNow;
            outACS.isLocalHold = isLocalHold;
            outACS.isRemoteHold = isRemoteHold;
            outACS.hasRemoteAudio = hasRemoteAudio;
            outACS.hasRemoteVideo = hasRemoteVideo;
            outACS.hasLocalAudio = hasLocalAudio;
            outACS.hasLocalVideo = hasLocalVideo;
            outACS.isActiveAudio = isActiveAudio;
            outACS.isActiveVideo = isActiveVideo;
            outACS.isRemoteEnded = isRemoteEnded;
            outACS.isVideoAllowed = isVideoAllowed;
            outACS.isMute = isMute;
            outACS.volume = volume;
            outACS.micVolume = micVolume;
            outACS.isMerged = isMerged;
            outACS.isAutoAnswered = isAutoAnswered;
            outACS.isNew = isNew;
            // Runs last and is the only step that dereferences historyEntry. If this instance's
            // historyEntry is null, the call throws only after all flags and volumes have already
            // been copied.
            historyEntry.CopyTo(outACS.historyEntry);
        }

        /// <summary>
        /// Recomputes the flags from conn in a fixed order: direction, remote media, local media,
        /// video permission, hold, then call state. Later steps read flags that earlier steps set,
        /// so the order matters. isInConference is always reset to false at the end. isEndingNow,
        /// isActiveAudio, isActiveVideo, isMute, isMerged and both volumes are never touched here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void calculateFromConn()
        {
            if (conn == null) return;

            // Determine whether this is an incoming or outgoing call.
            isNew = conn.IsNew;
            // isIncoming is latched only while the call is new. Once conn.IsNew is false, the
            // direction from an earlier call of this method is kept.
            if (isNew)
            {
                isIncoming = conn.reqIncoming;
            }

            // Ends up holding the status of the last video media entry that has any encode or
            // decode direction. It stays 0 for incoming calls and for outgoing calls without such
            // an entry. Only the hold test reads it.
            int status = 0;
            if (isIncoming)
            {
                // Incoming calls take remote media presence straight from the remote counts; any
                // count above zero means present.
                hasRemoteVideo = conn.rem_vid_cnt > 0;
                hasRemoteAudio = conn.rem_aud_cnt > 0;
            }
            else
            {
                hasRemoteAudio = false;
                hasRemoteVideo = false;

                // Outgoing calls start with no remote media and mark audio or video present if any
                // entry of that type has a usable direction. Example: entries
                // [audio/encoding-decoding, video/none] give hasRemoteAudio true and
                // hasRemoteVideo false.
                for (int i = 0; i < conn.media.Count; i++)
                {
                    if (pjmedia_type.PJMEDIA_TYPE_AUDIO == pjmedia_type_translator.translate(conn.media[i].type))
                    {
                        // The bitwise test passes when the translated direction shares any bit
                        // with ENCODING_DECODING. An encode-only or decode-only stream therefore
                        // also counts as present.
                        if (((int)pjmedia_dir_translator.translate(conn.media[i].dir) & (int)pjmedia_dir.PJMEDIA_DIR_ENCODING_DECODING) > 0)
                        {
                            hasRemoteAudio = true;
                        }
                    }
                    if (pjmedia_type.PJMEDIA_TYPE_VIDEO == pjmedia_type_translator.translate(conn.media[i].type))
                    {
                        if (((int)pjmedia_dir_translator.translate(conn.media[i].dir) & (int)pjmedia_dir.PJMEDIA_DIR_ENCODING_DECODING) > 0)
                        {
                            hasRemoteVideo = true;
                            status = conn.media[i].status;
                        }
                    }
                }
            }

            // Diagnostic output only: it prints the state name and which req flags are set, and
            // changes no field.
            Console.WriteLine(conn.state.ToString());
            if (conn.reqMediaState)  Console.WriteLine("reqMediaState");
            if (conn.reqCallState)   Console.WriteLine("reqCalltate");
            if (conn.reqIncoming)    Console.WriteLine("reqIncoming");

            // Type of local Frame
            if (conn.setting.aud_cnt > 0)
            {
                hasLocalAudio = true;
            }
            else
            {
                hasLocalAudio = false;
            }

            if (conn.setting.vid_cnt > 0)
            {
                hasLocalVideo = true;
                // A new outgoing call with local video provisionally allows video; the
                // remote-video check that follows can still revoke it.
                if (isNew && !isIncoming)
                {
                    isVideoAllowed = true;
                }
            }
            else
            {
                hasLocalVideo = false;
            }

            // Type of other Frame
            if (!hasRemoteVideo)
            {
                // Without remote video, both permission and local video are cleared. Example: a
                // new outgoing call with setting.vid_cnt 1 but no video media entry gets
                // isVideoAllowed true just above, then false here, and hasLocalVideo false. The
                // following step grants permission only when both local and remote video survive.
                isVideoAllowed = false;
                hasLocalVideo = false;
            }

            // Video allowed only when I have video and he has
            if (hasLocalVideo && hasRemoteVideo)
                isVideoAllowed = true;

            // Hold status
            pjsua_call_media_status ms = pjsua_call_media_status_translator.translate(conn.media_status);
            // Remote hold is checked first. Otherwise, a local hold or no media counts as local
            // hold unless the tracked video status is 1. Example: an incoming call with
            // media_status NONE has status 0, so it is marked isLocalHold. An outgoing call whose
            // last active video entry has status 1 and whose media_status is LOCAL_HOLD falls to
            // the else branch instead, which clears both hold flags.
            if (pjsua_call_media_status.PJSUA_CALL_MEDIA_REMOTE_HOLD == ms)
            {
                isLocalHold = false;
                isRemoteHold = true;
            }
            // Local hold 
            else if ((pjsua_call_media_status.PJSUA_CALL_MEDIA_LOCAL_HOLD == ms ||
                      pjsua_call_media_status.PJSUA_CALL_MEDIA_NONE == ms) &&
                     status != 1)
            {
                isLocalHold = true;
                isRemoteHold = false;
            }
            else
            {
                isRemoteHold = isLocalHold = false;
            }

            // State Confirmed
            if (conn.state == pjsip_inv_state.PJSIP_INV_STATE_CONFIRMED)
            {
                // isConfirmed and isConnecting each hold only while the state is exactly CONFIRMED
                // or CONNECTING; every other state clears them.
                isConfirmed = true;
            }
            else
            {
                isConfirmed = false;
            }

            // State Connecting
            if (conn.state == pjsip_inv_state.PJSIP_INV_STATE_CONNECTING)
            {
                isConnecting = true;
            }
            else
            {
                isConnecting = false;
            }

            if (conn.state == pjsip_inv_state.PJSIP_INV_STATE_CALLING)
            {
                // isRemoteEnded is set when the state is CALLING and is never cleared by this
                // method. Once set, it stays true across later recalculations until a setter
                // changes it.
                isRemoteEnded = true;
            }

            if (conn.state == pjsip_inv_state.PJSIP_INV_STATE_CALLING ||
                conn.state == pjsip_inv_state.PJSIP_INV_STATE_INCOMING ||
                conn.state == pjsip_inv_state.PJSIP_INV_STATE_EARLY)
            {
                // Ringing covers CALLING, INCOMING and EARLY. Any other state, including
                // CONNECTING and CONFIRMED, clears it.
                isRinging = true;
            }
            else
            {
                isRinging = false;
            }

            if (conn.state == pjsip_inv_state.PJSIP_INV_STATE_INCOMING)
            {
                // This method only ever clears isAutoAnswered, never sets it. Reaching the
                // INCOMING state resets any earlier auto-answer mark.
                isAutoAnswered = false;
            }


            // State Disconnected
            if (conn.state == pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED)
            {
                // isEnded is true only while the state is DISCONNECTED, so a later recalculation
                // with another state would clear it again.
                isEnded = true;
            }
            else
            {
                isEnded = false;
            }

            // In conference
            isInConference = false;
        }

        /// <summary>
        /// Writes a fixed set of named values. isConfirmed, isConnecting, isEndingNow,
        /// isRemoteEnded and isAutoAnswered are not among them. A reader must use the exact key
        /// names, whose casing varies: IsNew, IsIncoming, IsRinging and IsInConference are
        /// capitalised, the rest are not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Each value is passed with a declared type of String, even though the fields are bool
            // or int.
            info.AddValue("IsNew", isNew, typeof(System.String));
            info.AddValue("IsIncoming", isIncoming, typeof(System.String));
            info.AddValue("IsRinging", isRinging, typeof(System.String));
            info.AddValue("IsInConference", isInConference, typeof(System.String));
            info.AddValue("isEnded", isEnded, typeof(System.String));
            info.AddValue("isLocalHold", isLocalHold, typeof(System.String));
            info.AddValue("isRemoteHold", isRemoteHold, typeof(System.String));
            info.AddValue("hasRemoteAudio", hasRemoteAudio, typeof(System.String));
            info.AddValue("hasRemoteVideo", hasRemoteVideo, typeof(System.String));
            info.AddValue("hasLocalAudio", hasLocalAudio, typeof(System.String));
            info.AddValue("hasLocalVideo", hasLocalVideo, typeof(System.String));
            info.AddValue("isActiveAudio", isActiveAudio, typeof(System.String));
            info.AddValue("isActiveVideo", isActiveVideo, typeof(System.String));
            info.AddValue("isVideoAllowed", isVideoAllowed, typeof(System.String));
            info.AddValue("isMute", isMute, typeof(System.String));
            info.AddValue("volume", volume, typeof(System.String));
            info.AddValue("micVolume", micVolume, typeof(System.String));
            info.AddValue("isMerged", isMerged, typeof(System.String));
            // historyEntry and conn are written as fixed text labels rather than their contents,
            // so their data is not carried in this output.
            info.AddValue("historyEntry", "type HistoryDataItem", typeof(System.String));
            info.AddValue("conn", "type AppCallInfo", typeof(System.String));

        }
    }
}
