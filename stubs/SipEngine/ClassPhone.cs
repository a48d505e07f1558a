// Stand-in for the native SIP engine (pjsua wrapper): ClassPhone, the phone object the application drives.
// No network. An account with a user name registers (200 OK); an outgoing call rings (180) and the far end
// answers it (200, CONFIRMED) a moment later; hang-up ends a call, hold changes its media status; a call or
// message to the user's own SIP name comes back as an incoming call or message. Every event reaches the
// application through the callback fields, raised in order from one engine thread, as pjsua raises them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using static SipEngine.e_pjsip_inv_state;
using static SipEngine.e_pjsua_call_media_status;
using static SipEngine.e_pjmedia_dir;

namespace SipEngine
{
    public partial class ClassPhone : IDisposable
    {
        public DRegStateDelegate regStateDelegate;
        public DCallStateDelegate callStateDelegate;
        public DConnectVideoDelegate connectVideoDelegate;
        public DStopVideoDelegate stopVideoDelegate;
        public DLocalCameraPreviewConfigChangedDelegate localCameraPreviewConfigChangedDelegate;
        public DLocalCameraPreviewInActiveCallChangedDelegate localCameraPreviewInActiveCallChangedDelegate;
        public DcallExistsDelegate callExistsDelegate, callIsInConference;
        public DonRxStateDelegate onRxStateDelegate;
        public DChatMessegeFinished chatMessageFinished;
        public DNewChatMessage newChatMessage;
        public DNewChatMessage2 newChatMessage2;
        public DNewVoicemail newVoicemail;
        public DNewAccoountBalance newAccountBalance;
        public DNewContactEvent newContactEventAdd, newContactEventDel;
        public DChatConfigChanged chatConfigChangedDelegate;
        public DAlertNotification alertNotification;
        public DWavPlayEnded WavPlayEnded;
        public DAviAnswerEnded aviAnswerEnded;
        public DCloseApplication closeApplication;
        public DAppInstanceID appInstanceIDdelegate;
        public DTypingState typingStateDelegate;

        public EnumAppPredefConf AppPredefConf { get; set; }
        public string CurrentStatus { get; set; }
        public DateTime CurrentStatusTime { get; set; }
        public DateTime CurrentALC { get; set; }

        public static string AppFolder { get; private set; }
        public static string DataFolder { get; private set; }
        public static string MainDataFolder { get; private set; }
        public static string LogDataFolder { get; private set; }
        public static void setAppFolder(string folder) { AppFolder = folder; }
        public static void setDataFolder(string folder) { DataFolder = folder; }
        public static void setMainDataFolder(string folder) { MainDataFolder = folder; }
        public static void setLogDataFolder(string folder) { LogDataFolder = folder; }

        static readonly string[] stateNames = { "NULL", "CALLING", "INCOMING", "EARLY", "CONNECTING", "CONFIRMED", "DISCONNCTD" };

        class Call
        {
            public readonly PjsuaCallInfo info = new PjsuaCallInfo();
            public Call peer;   // the other end of a call to the user's own SIP name
            public bool hold;
            public readonly DateTime created = DateTime.Now;
            public DateTime connected;
        }

        readonly List<KeyValuePair<DateTime, Action>> events = new List<KeyValuePair<DateTime, Action>>();
        readonly List<PjsuaAccConfig> accounts = new List<PjsuaAccConfig>();
        readonly Dictionary<int, Call> calls = new Dictionary<int, Call>();
        readonly HashSet<int> transferred = new HashSet<int>(), players = new HashSet<int>();
        readonly Dictionary<string, int> audioCodecs = new Dictionary<string, int>
            { ["PCMU/8000/1"] = 130, ["PCMA/8000/1"] = 129, ["G722/16000/1"] = 128, ["T140/1000/1"] = 0, ["red/1000/1"] = 0 };
        readonly Dictionary<string, int> videoCodecs = new Dictionary<string, int> { ["H264/97"] = 128, ["VP8/96"] = 127 };
        bool disposed, aviAnswerActive;
        int defaultAccount, nextCallId, nextRecordId, nextPlayerId, webcamId = -1, audioInId, audioOutId;
        int rtChatMode, activeChatCallId = -1, dtmfType, resourceLevel, vidFps = 15, vidBandwidth = 256000;
        float micLevel = 1, volLevel = 1;
        string vidQuality = "Medium", aviAnswerFile;

        public ClassPhone(int logLevel)
        {
            new Thread(EventLoop) { IsBackground = true, Name = "SipEngine events" }.Start();
        }

        public void Dispose()
        {
            lock (events) { disposed = true; events.Clear(); Monitor.Pulse(events); }
            lock (calls) calls.Clear();
        }

        // ---- the engine thread: runs posted actions in time order ----
        void Post(int delayMs, Action action)
        {
            lock (events)
            {
                DateTime due = DateTime.UtcNow.AddMilliseconds(delayMs);
                events.Insert(events.FindLastIndex(e => e.Key <= due) + 1, new KeyValuePair<DateTime, Action>(due, action));
                Monitor.Pulse(events);
            }
        }

        void EventLoop()
        {
            while (true)
            {
                Action action = null;
                lock (events)
                {
                    if (disposed) return;
                    TimeSpan wait = events.Count == 0 ? Timeout.InfiniteTimeSpan : events[0].Key - DateTime.UtcNow;
                    if (wait > TimeSpan.Zero || events.Count == 0) Monitor.Wait(events, wait);
                    else { action = events[0].Value; events.RemoveAt(0); }
                }
                try { action?.Invoke(); }
                catch (Exception ex) { Console.Error.WriteLine("SipEngine: " + ex); }
            }
        }

        // ---- accounts and registration ----
        public int InitStack() { return PJSUA.SUCCESS; }

        public int AddAccount(PjsuaAccConfig account)
        {
            int acc_id;
            lock (accounts)
            {
                acc_id = accounts.IndexOf(null);
                if (acc_id < 0) { acc_id = accounts.Count; accounts.Add(account); }
                else accounts[acc_id] = account;
            }
            Register(acc_id);
            return acc_id;
        }

        public void RemoveAccount(int acc_id) { lock (accounts) if (acc_id >= 0 && acc_id < accounts.Count) accounts[acc_id] = null; }

        public void RefreshAccount(int acc_id, bool active) { if (active) Register(acc_id); }

        public void SetAccountAsDefault(int acc_id) { defaultAccount = acc_id; }

        PjsuaAccConfig Account(int acc_id) { lock (accounts) return acc_id >= 0 && acc_id < accounts.Count ? accounts[acc_id] : null; }

        int OwnAccount(string user)
        {
            lock (accounts)
                return accounts.FindIndex(a => a != null && a.doRegistation && string.Equals(a.userName, user, StringComparison.OrdinalIgnoreCase));
        }

        void Register(int acc_id)
        {
            Post(300, () =>
            {
                PjsuaAccConfig acc = Account(acc_id);
                if (acc == null || !acc.doRegistation) return;
                bool ok = !string.IsNullOrEmpty(acc.userName);
                regStateDelegate?.Invoke(new PjsuaAccInfo
                {
                    id = acc_id, is_default = acc_id == defaultAccount, acc_uri = AccUri(acc), has_registration = true,
                    expires = ok ? acc.expires : 0, status = ok ? 200 : 401, status_text = ok ? "OK" : "Unauthorized",
                    online_status = ok, online_status_text = ok ? "Online" : "Offline"
                });
                if (ok) AnnounceVoicemails();
            });
        }

        // ---- addresses ----
        public string JoinWholeAddress(string address, PjsuaTransportType transport) { return "sip:" + AddTransport(address, transport); }

        public string AddTransport(string address, PjsuaTransportType transport)
        {
            if (transport == PjsuaTransportType.UDP || address == null || address.Contains(";transport=")) return address;
            return address + ";transport=" + transport.ToString().ToLowerInvariant();
        }

        public ConnectionData checkInterface(string host)
        {
            return new ConnectionData { server_addr = 0x0100007F, interface_addr = 0x0100007F }; // 127.0.0.1
        }

        static string AccUri(PjsuaAccConfig acc)
        {
            return string.IsNullOrEmpty(acc.id) ? "<sip:" + acc.userName + "@" + HostOf(acc.domain) + ">" : acc.id;
        }

        static string HostOf(string domain) { return (domain ?? "").Split(';')[0]; }

        static string UserOf(string uri)   // "\"Name\" <sip:user@host;x>", "sip:user@host" or "user" -> "user"
        {
            string s = uri.Contains("<") ? uri.Substring(uri.IndexOf('<') + 1) : uri;
            if (s.StartsWith("sip:") || s.StartsWith("sips:")) s = s.Substring(s.IndexOf(':') + 1);
            int end = s.IndexOfAny(new[] { '@', ';', '>' });
            return end >= 0 ? s.Substring(0, end) : s;
        }

        // ---- calls ----
        public void MakeCall(string number, bool withVideo, bool addToConference, int destIndex, int acc_id)
        {
            Post(0, () =>
            {
                PjsuaAccConfig acc = Account(acc_id);
                if (acc == null) return;
                string user = UserOf(number), host;
                if (number.Contains("@")) host = HostOf(number.Substring(number.IndexOf('@') + 1)).TrimEnd('>');
                else host = destIndex >= 0 && destIndex < acc.dest_srv.Count ? acc.dest_srv[destIndex].server : HostOf(acc.domain);
                Call call = NewCall(acc_id, AccUri(acc), "<sip:" + user + "@" + host + ">", false);
                call.info.addToConference = addToConference;
                Change(call, PJSIP_INV_STATE_CALLING(), 0, null);
                int own = OwnAccount(user);
                if (own >= 0)
                {
                    call.peer = NewCall(own, AccUri(Account(own)), AccUri(acc), true);
                    call.peer.peer = call;
                    Change(call.peer, PJSIP_INV_STATE_INCOMING(), 0, null);
                    Post(200, () => Ring(call));
                }
                else
                {
                    Post(500, () => Ring(call));
                    Post(2500, () => Connect(call));
                }
            });
        }

        Call NewCall(int acc_id, string local, string remote, bool incoming)
        {
            Call call = new Call();
            PjsuaCallInfo i = call.info;
            lock (calls) { i.id = nextCallId++; calls[i.id] = call; }
            i.role = incoming ? 1 : 0;
            i.acc_id = acc_id;
            i.local_info = i.local_contact = local;
            i.remote_info = i.remote_contact = remote;
            i.call_id = Guid.NewGuid().ToString("N");
            i.setting.aud_cnt = i.rem_aud_cnt = 1;
            i.media[0].type = e_pjmedia_type.PJMEDIA_TYPE_AUDIO();
            i.rem_offerer = i.reqIncoming = incoming;
            i.isNew = true;
            return call;
        }

        Call Find(int call_id) { lock (calls) return calls.TryGetValue(call_id, out Call call) ? call : null; }

        static bool Ended(Call call) { return call.info.state == PJSIP_INV_STATE_DISCONNECTED(); }

        void Ring(Call call)
        {
            int state = call.info.state;
            if (state == PJSIP_INV_STATE_CALLING() || state == PJSIP_INV_STATE_INCOMING())
                Change(call, PJSIP_INV_STATE_EARLY(), 180, "Ringing");
        }

        void Connect(Call call)
        {
            if (call == null || Ended(call) || call.connected != default(DateTime)) return;
            call.connected = DateTime.Now;
            Change(call, PJSIP_INV_STATE_CONNECTING(), 200, "OK");
            Post(100, () => { if (!Ended(call)) Change(call, PJSIP_INV_STATE_CONFIRMED(), 200, "OK"); });
        }

        void Hangup(Call call, int code = 0, string text = null)
        {
            if (call == null || Ended(call)) return;
            if (code == 0)
            {
                code = call.connected != default(DateTime) ? 200 : call.info.role == 1 ? 603 : 487;
                text = code == 200 ? "Normal call clearing" : code == 603 ? "Decline" : "Request Terminated";
            }
            Change(call, PJSIP_INV_STATE_DISCONNECTED(), code, text);
            if (call.info.role == 1 && call.connected == default(DateTime)) LeaveVoicemail(call.info.remote_info);
            Hangup(call.peer, code, text);
        }

        void Change(Call call, int state, int code, string text)
        {
            PjsuaCallInfo i = call.info;
            i.reqCallState = i.state != state;
            i.state = state;
            i.state_text = stateNames[state];
            if (code != 0) { i.last_status = code; i.last_status_text = text; }
            Raise(call);
        }

        void Raise(Call call)
        {
            PjsuaCallInfo i = call.info;
            bool active = call.connected != default(DateTime) && !Ended(call);
            int status = !active ? PJSUA_CALL_MEDIA_NONE() : call.hold ? PJSUA_CALL_MEDIA_LOCAL_HOLD()
                : call.peer != null && call.peer.hold ? PJSUA_CALL_MEDIA_REMOTE_HOLD() : PJSUA_CALL_MEDIA_ACTIVE();
            i.reqMediaState = i.media_status != status;
            i.media_status = i.media[0].status = status;
            i.media_dir = i.media[0].dir = !active ? PJMEDIA_DIR_NONE() : call.hold ? PJMEDIA_DIR_ENCODING()
                : status == PJSUA_CALL_MEDIA_REMOTE_HOLD() ? PJMEDIA_DIR_DECODING() : PJMEDIA_DIR_ENCODING_DECODING();
            i.media_cnt = active ? 1 : 0;
            i.conf_slot = i.media[0].conf_slot = active ? i.id + 1 : -1;
            i.total_duration = (DateTime.Now - call.created).TotalSeconds;
            i.connect_duration = call.connected == default(DateTime) ? 0 : (DateTime.Now - call.connected).TotalSeconds;
            callStateDelegate?.Invoke(i.Copy());
            i.isNew = i.reqIncoming = i.reqCallState = false;
            if (Ended(call)) lock (calls) calls.Remove(i.id);
        }

        public bool VerifyCallExistence(string address)
        {
            lock (calls)
                return calls.Values.Any(c => !Ended(c) && string.Equals(UserOf(c.info.remote_info), UserOf(address), StringComparison.OrdinalIgnoreCase));
        }

        public void EndCall(int call_id) { Post(0, () => Hangup(Find(call_id))); }

        public int AnswerRinging(int call_id)
        {
            Post(0, () => { Call call = Find(call_id); if (call != null) Ring(call); });
            return PJSUA.SUCCESS;
        }

        public void AnswerCall(int call_id, bool withVideo, bool autoAnswered)
        {
            Post(0, () =>
            {
                Call call = Find(call_id);
                if (call == null || call.info.role != 1) return;
                Connect(call);
                Connect(call.peer);
            });
        }

        public void Hold(int call_id) { Post(0, () => SetHold(Find(call_id), true)); }

        public void UnHold(int call_id) { Post(0, () => SetHold(Find(call_id), false)); }

        void SetHold(Call call, bool hold)
        {
            if (call == null || Ended(call) || call.connected == default(DateTime)) return;
            call.hold = hold;
            Raise(call);
            if (call.peer != null && !Ended(call.peer)) Raise(call.peer);
        }

        public void ForwardCall(int call_id, string number, int acc_id, int destIndex)
        {
            Post(0, () => Hangup(Find(call_id), 302, "Moved Temporarily"));
        }

        public void TransferCall(string number, int call_id, int destIndex, int acc_id)
        {
            lock (calls) transferred.Add(call_id);
            Post(0, () => Hangup(Find(call_id), 200, "Call transferred"));
        }

        public void TransferCallReplaces(int call_id, int destination_call_id)
        {
            TransferCall(null, call_id, -1, 0);
            TransferCall(null, destination_call_id, -1, 0);
        }

        public bool WasCallTransferred(int call_id) { lock (calls) return transferred.Contains(call_id); }

        // the tones sent in a call, kept so that they can be read back (no media here)
        readonly Dictionary<int, string> dtmfSent = new Dictionary<int, string>();
        public void SendDTMF(sbyte digit, int call_id) { if (Find(call_id) != null) lock (dtmfSent) dtmfSent[call_id] = GetSentDtmf(call_id) + (char)digit; }
        public string GetSentDtmf(int call_id) { lock (dtmfSent) return dtmfSent.TryGetValue(call_id, out string s) ? s : ""; }

        public void SetDtmfType(int type) { dtmfType = type; }

        public int ConnectCall(int call_id, int slot, bool incoming) { return PJSUA.SUCCESS; }

        public void DisconnectAudio(int call_id) { }

        public bool ConnectToConf(List<int> call_ids, int call_id, bool videoSource) { return true; }

        public bool DisconnectFromConf(List<int> call_ids, int call_id) { return true; }

        public string GetActiveAudioCodec(int call_id)
        {
            return Find(call_id) == null ? "" : audioCodecs.Where(c => c.Value > 0).OrderByDescending(c => c.Value).First().Key;
        }

        public string GetActiveVideoCodec(int call_id) { return ""; }

        // ---- volume, devices, codecs ----
        public int SetNewCallVolLevel(int call_id, int level) { return Find(call_id) != null ? PJSUA.SUCCESS : -1; }

        public int SetNewCallMicLevel(int call_id, int level) { return Find(call_id) != null ? PJSUA.SUCCESS : -1; }

        public void SetMicLevel(float level) { micLevel = level; }

        public void SetVolLevel(float level) { volLevel = level; }

        public void PlayResource(int resource) { }

        public void PlayResourceLevel(int level) { resourceLevel = level; }

        public string EnumAudioInDevices() { return ""; }

        public string EnumAudioOutDevices() { return ""; }

        public string EnumVideoDevices() { return ""; }

        public void SetAudioInID(int id) { audioInId = id; }

        public void SetAudioOutID(int id) { audioOutId = id; }

        public void SetWebcamID(int id) { webcamId = id; }

        public int GetWebcamID() { return webcamId; }

        public void SetAudioCodecPriority(string codec, int priority) { lock (audioCodecs) audioCodecs[codec] = priority; }

        public void SetVidCodecPriority(string codec, int priority) { lock (videoCodecs) videoCodecs[codec] = priority; }

        public string GetAudioCodecsListWithoutT140()
        {
            lock (audioCodecs)
                return string.Join(";", audioCodecs.Where(c => !c.Key.StartsWith("T140") && !c.Key.StartsWith("red")).Select(c => c.Value + ":" + c.Key));
        }

        public string GetVidCodecsList() { lock (videoCodecs) return string.Join(";", videoCodecs.Select(c => c.Value + ":" + c.Key)); }

        // ---- video: no camera here, so no video window ever connects ----
        public void StartVideoPreview() { }

        public void StartVideoPreview(int webcam, bool inCall) { webcamId = webcam; }

        public void StopVideoPreview() { }

        public List<IntPtr> GetVidWinList() { return new List<IntPtr>(); }

        public int InitVideoWindow(int call_id, bool incoming) { return PJSUA.SUCCESS; }

        public int StopVideo(int call_id, string sipCallId, bool ended) { return PJSUA.SUCCESS; }

        public void StartVideoTransmition(int call_id) { }

        public void PauseOrResumeLocalVideoTransmit(bool paused, bool incoming) { }

        public bool IsVideoBusy() { return false; }

        public void CloseWhenVideoReleased() { Post(0, () => closeApplication?.Invoke()); }

        public string getVidQuality() { return vidQuality; }

        public void setVidQuality(string quality) { vidQuality = quality; }

        public int getVidFPS() { return vidFps; }

        public void setVidFPS(int fps) { vidFps = fps; }

        public int getVidBandwidthInKbps() { return vidBandwidth / 1000; }

        public void setVidBandwidth(int bitsPerSecond) { vidBandwidth = bitsPerSecond; }

        // ---- messages, presence, account services ----
        public void sendSMS(string message, string toWhom, int destIndex, int token, int acc_id)
        {
            Post(200, () =>
            {
                string messageId = Guid.NewGuid().ToString("N");
                PjsuaAccConfig acc = Account(acc_id);
                chatMessageFinished?.Invoke(messageId, token, acc == null ? "Account not registered" : "");
                int own = OwnAccount(UserOf(toWhom));
                if (acc != null && own >= 0)
                    newChatMessage?.Invoke(messageId, AccUri(acc), message, AccUri(Account(own)), DateTime.Now.ToString("s"));
            });
        }

        public void sendINFO(string message, string toWhom, int destIndex, int token, int acc_id)
        {
            Post(0, () =>   // a typing notice to the user's own name comes back as that user's typing state
            {
                PjsuaAccConfig acc = Account(acc_id);
                if (acc != null && message.Contains("<typing_state>") && OwnAccount(UserOf(toWhom)) >= 0)
                    typingStateDelegate?.Invoke(acc.userName, message.Contains("<typing_state>start<"));
            });
        }

        public void sendSipIM(string message, int call_id) { ToPeer(call_id, peer => newChatMessage2?.Invoke(Guid.NewGuid().ToString("N"), peer.info.id, message, peer.info.local_info)); }

        public void sendMessageT140(int call_id, string text) { sendSipIM(text, call_id); }

        public void sendAlert(int call_id) { ToPeer(call_id, peer => alertNotification?.Invoke()); }

        void ToPeer(int call_id, Action<Call> action)
        {
            Post(0, () => { Call call = Find(call_id); if (call?.peer != null && !Ended(call.peer)) action(call.peer); });
        }

        public void SetRtChatMode(Enum mode) { rtChatMode = Convert.ToInt32(mode); }

        public bool IsRtSipChatSupported() { return rtChatMode == 1; }

        public bool IsRtRtpChatSupported() { return rtChatMode == 2; }

        public void SetActiveChatCallId(int call_id) { activeChatCallId = call_id; }

        // presence: what an account publishes (online or offline, its status line and time, the avatar's last change) is
        // kept and answers that account's subscription: the user's own name comes back, other names stay offline
        readonly Dictionary<string, string> published = new Dictionary<string, string>();

        public void sendSubscribe(int acc_id) { Post(0, () => Notify(Account(acc_id))); }

        public void sendPublish(int state, int acc_id)
        {
            PjsuaAccConfig acc = Account(acc_id);
            if (acc == null) return;
            string pidf = "<presence entity=\"sip:" + acc.userName + "@" + HostOf(acc.domain) + "\"><tuple id=\"" + acc.userName
                + "\"><status><basic>" + (state == 0 ? "open" : "closed") + "</basic></status><alc>" + CurrentALC.ToString("o")
                + "</alc><text>" + CurrentStatus + "</text><timestamp>" + CurrentStatusTime.ToString("o") + "</timestamp></tuple></presence>";
            Post(0, () => { published[acc.userName] = pidf; Notify(acc); });
        }

        void Notify(PjsuaAccConfig acc) { if (acc != null && published.TryGetValue(acc.userName, out string pidf)) onRxStateDelegate?.Invoke(pidf); }

        public void sendUpdateAccountBalance() { }

        // ---- recording and playback ----
        public int RecordStart(int call_id, int rec_id, string fileName, bool isVideo, bool withPreview)
        {
            if (rec_id >= 0) return rec_id;
            WriteEmptyWav(fileName);
            return Interlocked.Increment(ref nextRecordId);
        }

        public void RecordStop(int call_id, int rec_id, bool isVideo) { }

        public void RecordDestroy(int rec_id) { }

        public void RecordStartNoCall(string fileName, bool isVideo) { WriteEmptyWav(fileName); }

        public void RecordStopNoCall() { }

        static void WriteEmptyWav(string path)   // PCM, 8 kHz, 16 bit, mono, no samples
        {
            if (string.IsNullOrEmpty(path)) return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data")); w.Write(0);
            }
        }

        public int WAVfilePlay(string fileName)
        {
            if (!File.Exists(fileName)) return -1;
            int player_id = Interlocked.Increment(ref nextPlayerId);
            lock (players) players.Add(player_id);
            int ms = 1000;
            try
            {
                using (BinaryReader r = new BinaryReader(File.OpenRead(fileName)))
                {
                    r.BaseStream.Position = 28;
                    ms = (int)Math.Max(500, (r.BaseStream.Length - 44) * 1000 / Math.Max(1, r.ReadInt32()));
                }
            }
            catch (Exception) { }
            Post(ms, () => EndPlay(player_id));
            return player_id;
        }

        public void WAVfileStop(int player_id) { Post(0, () => EndPlay(player_id)); }

        void EndPlay(int player_id)
        {
            bool playing;
            lock (players) playing = players.Remove(player_id);
            if (playing) WavPlayEnded?.Invoke(player_id);
        }

        public void AviAnswerAddFile(string fileName) { aviAnswerFile = fileName; }

        public void AviAnswerSetActive(bool active) { aviAnswerActive = active; }

        public bool IsAviAnswerActive() { return aviAnswerActive && aviAnswerFile != null; }

        public void InitAviPlayerDev() { }

        public void DestroyAviPlayerDev() { aviAnswerFile = null; }
    }
}
