// Stand-in for the native SIP engine (pjsua wrapper): the records it exchanges with the application
// (account config, credentials, servers, account and call info), its callback delegates and its enums;
// the pjsip/pjmedia enums come as the SWIG wrapper gives them: static methods returning the native numbers.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SipEngine
{
    public static class PJSUA
    {
        public const int SUCCESS = 0;
    }

    public enum PjsuaTransportType { UDP, TCP, TLS }

    public enum EnumSrtp { Disabled, Optional, Mandatory }

    [Flags]
    public enum EnumAppPredefConf { APP_PREDEF_NONE = 0, APP_PREDEF_CALL_RED = 1 }

    public class PjsipCredInfo
    {
        public string realm, scheme, username, data, authorization;
        public int data_type;
        public object custom1, custom2;
    }

    public class PjsuaServerDef
    {
        public string prefix, server, port, suffix;
        public bool enabled;

        public PjsuaServerDef(string server, string port, bool enabled = true) : this("", server, port, "", enabled) { }

        public PjsuaServerDef(string prefix, string server, string port, string suffix, bool enabled = true)
        {
            this.prefix = prefix; this.server = server; this.port = port; this.suffix = suffix; this.enabled = enabled;
        }
    }

    public class PjsuaTurnDef
    {
        public string server, port, realm, user, password;

        public PjsuaTurnDef(string server, string port, string realm, string user, string password)
        {
            this.server = server; this.port = port; this.realm = realm; this.user = user; this.password = password;
        }
    }

    public class PjTunnelConfig
    {
        public string srvIpAddr, srvSipIpAddr, registrarDnsAddr;
        public ushort srvPort, srvSipPort, registrarPort;
    }

    public class PjsuaAccConfig
    {
        public string id, reg_uri, domain, userName, displayName, rfc5626_instance_id;
        public string UserID, AppUser, AppPassword, AppEmail, AppRegCode;
        public bool AppPasswordRem, domainEnabled = true, doRegistation = true, use_ice, use_tunnel;
        public int domainPort = 5060, expires = 300, cred_count;
        public PjsuaTransportType sip_transport;
        public EnumSrtp Srtp;
        public PjTunnelConfig tunnelCfg;
        public List<PjsipCredInfo> cred_info = new List<PjsipCredInfo>();
        public List<PjsuaServerDef> dest_srv = new List<PjsuaServerDef>(), stun_srv = new List<PjsuaServerDef>(), proxy_srv = new List<PjsuaServerDef>();
        public List<PjsuaTurnDef> turn_srv = new List<PjsuaTurnDef>();

        public PjsuaAccConfig() { }

        public PjsuaAccConfig(PjsuaAccConfig source)
        {
            foreach (FieldInfo field in typeof(PjsuaAccConfig).GetFields())
                field.SetValue(this, field.GetValue(source));
            cred_info = new List<PjsipCredInfo>(source.cred_info);
            dest_srv = new List<PjsuaServerDef>(source.dest_srv);
            stun_srv = new List<PjsuaServerDef>(source.stun_srv);
            proxy_srv = new List<PjsuaServerDef>(source.proxy_srv);
            turn_srv = new List<PjsuaTurnDef>(source.turn_srv);
        }

        public int stun_srv_cnt => stun_srv.Count;
        public int turn_srv_cnt => turn_srv.Count;
        public int proxy_srv_cnt => proxy_srv.Count;

        public void AddDest(PjsuaServerDef server) { dest_srv.Add(server); }
        public void ClearDest() { dest_srv.Clear(); }
        public void AddStun(PjsuaServerDef server) { stun_srv.Add(server); }
        public void ClearStun() { stun_srv.Clear(); }
        public void AddProxy(PjsuaServerDef server) { proxy_srv.Add(server); }
        public void ClearProxy() { proxy_srv.Clear(); }
        public void AddTurn(PjsuaTurnDef server) { turn_srv.Add(server); }
        public void ClearTurn() { turn_srv.Clear(); }
    }

    public class PjsuaAccInfo
    {
        public int id, expires, status, reg_last_err;
        public bool is_default, has_registration, online_status;
        public string acc_uri, status_text, online_status_text;
    }

    public class PjsuaCallSetting
    {
        public int flag, req_keyframe_method, aud_cnt, vid_cnt;

        internal PjsuaCallSetting Copy() { return (PjsuaCallSetting)MemberwiseClone(); }
    }

    public class PjsuaMedia
    {
        public int index, type, dir, status, conf_slot, win_in, cap_dev;

        internal PjsuaMedia Copy() { return (PjsuaMedia)MemberwiseClone(); }
    }

    public class PjsuaCallInfo
    {
        public int id, role, acc_id, state, last_status, media_status, media_dir, conf_slot, media_cnt, rem_aud_cnt, rem_vid_cnt;
        public string local_info, local_contact, remote_info, remote_contact, call_id, state_text, last_status_text;
        public PjsuaCallSetting setting = new PjsuaCallSetting();
        public List<PjsuaMedia> media = new List<PjsuaMedia>();
        public double connect_duration, total_duration;
        public bool rem_offerer, isNew, reqIncoming, reqCallState, reqMediaState, reqRxOffer, addToConference, reject;

        public PjsuaCallInfo()
        {
            for (int i = 0; i < getMediaMax(); i++)
                media.Add(new PjsuaMedia { index = i, win_in = -1, cap_dev = -1 });
        }

        public static int getMediaMax() { return 2; }

        internal PjsuaCallInfo Copy()
        {
            PjsuaCallInfo copy = (PjsuaCallInfo)MemberwiseClone();
            copy.setting = setting.Copy();
            copy.media = media.ConvertAll(m => m.Copy());
            return copy;
        }
    }

    public class ConnectionData
    {
        public uint server_addr, interface_addr;
    }

    public class SipVoicemail   // a voicemail left for the user: its id on the server, when and by whom it was left
    {
        public string id, from;
        public DateTime time;
    }

    public delegate void DRegStateDelegate(PjsuaAccInfo accInfo);
    public delegate void DCallStateDelegate(PjsuaCallInfo callInfo);
    public delegate void DConnectVideoDelegate(string call_id, IntPtr vidWindow, IntPtr previewWindow, List<IntPtr> vidList);
    public delegate void DStopVideoDelegate(string call_id, List<IntPtr> vidList);
    public delegate void DLocalCameraPreviewConfigChangedDelegate(IntPtr previewWindow);
    public delegate void DLocalCameraPreviewInActiveCallChangedDelegate(IntPtr previewWindow);
    public delegate bool DcallExistsDelegate(string call_id);
    public delegate void DonRxStateDelegate(string msgBuf);
    public delegate void DChatMessegeFinished(string messageId, int token, string resultText);
    public delegate void DNewChatMessage(string messageId, string fromWhomFull, string message, string to, string timeInfo);
    public delegate void DNewChatMessage2(string messageId, int call_id, string message, string to);
    public delegate void DNewVoicemail(SipVoicemail voicemail);
    public delegate void DNewAccoountBalance(string accountBalance);
    public delegate void DNewContactEvent(string contactEventData);
    public delegate void DChatConfigChanged();
    public delegate void DAlertNotification();
    public delegate void DWavPlayEnded(int player_id);
    public delegate void DAviAnswerEnded(bool videoPort);
    public delegate void DCloseApplication();
    public delegate void DAppInstanceID(int instanceId);
    public delegate void DTypingState(string fromWhom, bool typing);

    public static class e_pjsip_inv_state
    {
        public static int PJSIP_INV_STATE_CALLING() => 1;
        public static int PJSIP_INV_STATE_INCOMING() => 2;
        public static int PJSIP_INV_STATE_EARLY() => 3;
        public static int PJSIP_INV_STATE_CONNECTING() => 4;
        public static int PJSIP_INV_STATE_CONFIRMED() => 5;
        public static int PJSIP_INV_STATE_DISCONNECTED() => 6;
    }

    public static class e_pjsua_call_media_status
    {
        public static int PJSUA_CALL_MEDIA_NONE() => 0;
        public static int PJSUA_CALL_MEDIA_ACTIVE() => 1;
        public static int PJSUA_CALL_MEDIA_LOCAL_HOLD() => 2;
        public static int PJSUA_CALL_MEDIA_REMOTE_HOLD() => 3;
    }

    public static class e_pjmedia_type
    {
        public static int PJMEDIA_TYPE_NONE() => 0;
        public static int PJMEDIA_TYPE_AUDIO() => 1;
        public static int PJMEDIA_TYPE_VIDEO() => 2;
        public static int PJMEDIA_TYPE_APPLICATION() => 3;
    }

    public static class e_pjmedia_dir
    {
        public static int PJMEDIA_DIR_NONE() => 0;
        public static int PJMEDIA_DIR_ENCODING() => 1;
        public static int PJMEDIA_DIR_DECODING() => 2;
        public static int PJMEDIA_DIR_ENCODING_DECODING() => 3;
    }

    public static class e_pjsip_status_code
    {
        public static int PJSIP_SC_TRYING() => 100;
        public static int PJSIP_SC_RINGING() => 180;
        public static int PJSIP_SC_CALL_BEING_FORWARDED() => 181;
        public static int PJSIP_SC_QUEUED() => 182;
        public static int PJSIP_SC_PROGRESS() => 183;
        public static int PJSIP_SC_OK() => 200;
        public static int PJSIP_SC_MULTIPLE_CHOICES() => 300;
        public static int PJSIP_SC_MOVED_PERMANENTLY() => 301;
        public static int PJSIP_SC_MOVED_TEMPORARILY() => 302;
        public static int PJSIP_SC_USE_PROXY() => 305;
        public static int PJSIP_SC_ALTERNATIVE_SERVICE() => 380;
        public static int PJSIP_SC_BAD_REQUEST() => 400;
        public static int PJSIP_SC_UNAUTHORIZED() => 401;
        public static int PJSIP_SC_PAYMENT_REQUIRED() => 402;
        public static int PJSIP_SC_FORBIDDEN() => 403;
        public static int PJSIP_SC_NOT_FOUND() => 404;
        public static int PJSIP_SC_METHOD_NOT_ALLOWED() => 405;
        public static int PJSIP_SC_NOT_ACCEPTABLE() => 406;
        public static int PJSIP_SC_PROXY_AUTHENTICATION_REQUIRED() => 407;
        public static int PJSIP_SC_REQUEST_TIMEOUT() => 408;
        public static int PJSIP_SC_GONE() => 410;
        public static int PJSIP_SC_REQUEST_ENTITY_TOO_LARGE() => 413;
        public static int PJSIP_SC_REQUEST_URI_TOO_LONG() => 414;
        public static int PJSIP_SC_UNSUPPORTED_MEDIA_TYPE() => 415;
        public static int PJSIP_SC_UNSUPPORTED_URI_SCHEME() => 416;
        public static int PJSIP_SC_BAD_EXTENSION() => 420;
        public static int PJSIP_SC_EXTENSION_REQUIRED() => 421;
        public static int PJSIP_SC_SESSION_TIMER_TOO_SMALL() => 422;
        public static int PJSIP_SC_INTERVAL_TOO_BRIEF() => 423;
        public static int PJSIP_SC_TEMPORARILY_UNAVAILABLE() => 480;
        public static int PJSIP_SC_CALL_TSX_DOES_NOT_EXIST() => 481;
        public static int PJSIP_SC_LOOP_DETECTED() => 482;
        public static int PJSIP_SC_TOO_MANY_HOPS() => 483;
        public static int PJSIP_SC_ADDRESS_INCOMPLETE() => 484;
        public static int PJSIP_AC_AMBIGUOUS() => 485;
        public static int PJSIP_SC_BUSY_HERE() => 486;
        public static int PJSIP_SC_REQUEST_TERMINATED() => 487;
        public static int PJSIP_SC_NOT_ACCEPTABLE_HERE() => 488;
        public static int PJSIP_SC_BAD_EVENT() => 489;
        public static int PJSIP_SC_REQUEST_UPDATED() => 490;
        public static int PJSIP_SC_REQUEST_PENDING() => 491;
        public static int PJSIP_SC_UNDECIPHERABLE() => 493;
        public static int PJSIP_SC_INTERNAL_SERVER_ERROR() => 500;
        public static int PJSIP_SC_NOT_IMPLEMENTED() => 501;
        public static int PJSIP_SC_BAD_GATEWAY() => 502;
        public static int PJSIP_SC_SERVICE_UNAVAILABLE() => 503;
        public static int PJSIP_SC_SERVER_TIMEOUT() => 504;
        public static int PJSIP_SC_VERSION_NOT_SUPPORTED() => 505;
        public static int PJSIP_SC_MESSAGE_TOO_LARGE() => 513;
        public static int PJSIP_SC_PRECONDITION_FAILURE() => 580;
        public static int PJSIP_SC_BUSY_EVERYWHERE() => 600;
        public static int PJSIP_SC_DECLINE() => 603;
        public static int PJSIP_SC_DOES_NOT_EXIST_ANYWHERE() => 604;
        public static int PJSIP_SC_NOT_ACCEPTABLE_ANYWHERE() => 606;
        public static int PJSIP_SC_TSX_TIMEOUT() => 408;
        public static int PJSIP_SC_TSX_TRANSPORT_ERROR() => 503;
    }
}
