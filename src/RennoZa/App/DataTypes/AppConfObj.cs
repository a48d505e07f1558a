/*
 * Holds the user's media and profile preferences in memory, persists them to the user database
 * reached through AppCenter, and pushes them to the phone object that AppCenter returns. The
 * preferences are volume and microphone levels, codec priority strings, selected device names,
 * video quality, FPS and bandwidth, real-time chat mode, status line, timestamps and custom data.
 * Device and codec lists arrive from the phone as encoded strings, which IntStrProcessor.Decode
 * turns into IntStrData entries; selections are kept by Name and sent to the phone by ID.
 * ReadAppData loads stored fields, ApplyAppData sends the in-memory values to the phone, and
 * SaveAppData writes them back inside one database transaction. Most setters store the value and
 * forward it to the phone only when a phone object exists and the user is logged in, while the
 * codec methods and the select-by-name methods call the phone without that check.
 */
using System;
using System.Collections.Generic;
using RennoZa.App.Enums;
using System.Management;
using SipEngine;
using RennoZa;
using RennoZa.App;
using System.Diagnostics;
using RennoZa.Common.DBAccess;
using RennoZa.Common.SQLite3;

namespace RennoZa.App.DataTypes
{
    public class AppConfObj
    {
#region Codecs 

        /// <summary>
        /// SDP-style name of the real-time text codec, passed by ChatRtMode's setter to the phone's
        /// audio codec priority call.
        /// </summary>
        public string T140CodecName
        {
            get
            {
                return "T140/1000/1";
            }
        }

        /// <summary>
        /// Redundancy companion of the text codec; its priority is set by ChatRtMode's setter and
        /// ChangeRedCodecPriority.
        /// </summary>
        public string T140RedCodecName
        {
            get
            {
                return "red/1000/1";
            }
        }
            
        #endregion

        /// <summary>
        /// Cached results of the most recent decode of a phone list; they stay null until the
        /// matching Get or Enum method runs. The Get*ID methods read them, and the Set*ID methods
        /// walk them for any ID other than -1, so the matching Enum method must have run before
        /// such a call.
        /// </summary>
        protected List<IntStrData> videoCodecsList;
        protected List<IntStrData> audioCodecsList;
        protected List<IntStrData> webcamsList;
        protected List<IntStrData> audioMicList;
        protected List<IntStrData> audioOutList;

        bool rememberPassword;
        public bool RememberPassword 
        {
            get { return rememberPassword; } 
            set { rememberPassword = value; }
        }

        /// <summary>
        /// Saved and read through AppCenter's own app data methods in SaveAppDataLogin and
        /// ReadAppDataLogin, not through userDb, so SaveAppData does not write it.
        /// </summary>
        string autoLogin;
        public string AutoLogin
        {
            get
            {
                return autoLogin;
            }
            set
            {
                autoLogin = value;
            }
        }

        private float volLevel;
        private float micLevel;
        /// <summary>
        /// Raw encoded strings as last returned by the phone; SaveAppData persists them and
        /// ApplyAppData hands them back to the phone.
        /// </summary>
        private string videoCodecsPriorities;
        private string audioCodecsPriorities;
        /// <summary>
        /// Names of the selected devices: "-1" marks the default device, and MakeDefault sets "".
        /// </summary>
        private string webcamSelected;
        private string audioInSelected;
        private string audioOutSelected;

        /// <summary>
        /// Both are written to the database as soon as their setters run, not only by SaveAppData.
        /// </summary>
        bool historyMissedCallView;
        string lastCallAddress;

        ChatRealTimeModeE chatRtMode;


        /// <summary>
        /// Kept at 100 characters or fewer by the property setter and by ReadAppData.
        /// </summary>
        private string userStatusLine;
        private DateTime userStatusLineTime;
        private DateTime userALC; // away last changed
        private string customFieldsXML;

        /// <summary>
        /// Sole source of the phone object, the login state and the user database for every method
        /// here.
        /// </summary>
        private AppCenter mMyAppCenter;
        

        /// <summary>
        /// Only stores the AppCenter. Strings stay null, levels stay zero and lists stay null until
        /// MakeDefault or ReadAppData runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public AppConfObj(AppCenter appC)
        {
            if (appC == null)
            {
                throw new System.NullReferenceException("AppCenter type argument is null");
            }
            mMyAppCenter = appC;            
        }

        /// <summary>
        /// The level is stored even when it cannot be forwarded, so a later ApplyAppData still
        /// sends it to the phone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetVolLevel(float newLevel)
        {
            this.volLevel = newLevel;
            if (mMyAppCenter.GetPhoneObj() != null && mMyAppCenter.IsLoggedIn == true)
            {
                mMyAppCenter.GetPhoneObj().SetVolLevel(newLevel);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public float GetVolLevel()
        {
            return this.volLevel;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetMicLevel(float newLevel)
        {
            this.micLevel = newLevel;

            if (mMyAppCenter.GetPhoneObj() != null && mMyAppCenter.IsLoggedIn == true)
            {
                mMyAppCenter.GetPhoneObj().SetMicLevel(newLevel);
            }       
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public float GetMicLevel()
        {
            return this.micLevel;
        }

        /// <summary>
        /// Reads the current order from the phone each time and keeps the raw string, so
        /// SaveAppData persists what the phone reports rather than what a caller passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public List<IntStrData> GetVideoCodecs()
        {   
            this.videoCodecsPriorities = mMyAppCenter.GetPhoneObj().GetVidCodecsList();

            return this.videoCodecsList = IntStrProcessor.Decode(this.videoCodecsPriorities);
        }  

        /// <summary>
        /// Each decoded entry supplies the codec identifier as Name and its priority as ID, and
        /// they are pushed one at a time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetVidCodecsPriority(string codecsPriorities)
        {
            this.videoCodecsList = IntStrProcessor.Decode(codecsPriorities);

            for (int i = 0; i < videoCodecsList.Count; i++)
            {
                mMyAppCenter.GetPhoneObj().SetVidCodecPriority(videoCodecsList[i].Name, videoCodecsList[i].ID);
            }


            // Re-reads from the phone so the cached string and list match what the phone actually
            // holds after the changes.
            GetVideoCodecs();
        } 

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetVidCodecPriority(string codecID, int newPriority)
        {
            mMyAppCenter.GetPhoneObj().SetVidCodecPriority(codecID, newPriority);

            GetVideoCodecs();
        }
     

        /// <summary>
        /// The phone's list here leaves out the text codecs, so their priorities are never saved
        /// with the audio list; ChatRtMode drives them instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public List<IntStrData> GetAudioCodecs()
        {
            this.audioCodecsPriorities = mMyAppCenter.GetPhoneObj().GetAudioCodecsListWithoutT140();

            return this.audioCodecsList = IntStrProcessor.Decode(this.audioCodecsPriorities);
        }       

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetAudioCodecsPriority(string codecsPriorities)
        {
            this.audioCodecsList = IntStrProcessor.Decode(codecsPriorities);

            for (int i = 0; i < audioCodecsList.Count; i++)
            {
                mMyAppCenter.GetPhoneObj().SetAudioCodecPriority(audioCodecsList[i].Name, audioCodecsList[i].ID);
            }

            GetAudioCodecs();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetAudioCodecPriority(string codecID, int newPriority)
        {
            mMyAppCenter.GetPhoneObj().SetAudioCodecPriority(codecID, newPriority);

            GetAudioCodecs();
        }

        /// <summary>
        /// Logs the raw encoded device string before decoding, then caches the decoded list for
        /// GetWebcamID and SetWebcamID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public List<IntStrData> EnumVideoDevices()
        {
            RennoZa.Common.Logger.CommonLogger.Debug("AppConfObj, EnumVideoDevices: called", null);
            String tmpWebcams = mMyAppCenter.GetPhoneObj().EnumVideoDevices();
            RennoZa.Common.Logger.CommonLogger.Debug("AppConfObj, EnumVideoDevices: " + tmpWebcams, null);
            return this.webcamsList = IntStrProcessor.Decode(tmpWebcams);
        }       

        /// <summary>
        /// Runs a WMI query for Win32_SoundDevice and writes every property of each device to the
        /// console as "Name:Value"; it returns and stores nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void windowsSoundDevices()
        {
            ManagementObjectSearcher search = new ManagementObjectSearcher("SELECT * FROM Win32_SoundDevice");
            ManagementObjectCollection coll = search.Get();
            foreach (ManagementObject obj in coll)
            {
                foreach (PropertyData p in obj.Properties)
                {
                    Console.Out.WriteLine(string.Format("{0}:{1}", p.Name, p.Value));
                }
            }
        }

        #region VIDEO-WEBCAMS
        /// <summary>
        /// Returns -1 when the list has never been enumerated, the entry's ID when its Name equals
        /// the selection, and 0 when the list exists but no name matches. For example, after
        /// SetWebcamID(-1) the selection is "-1", so the result is 0 once the list is loaded,
        /// unless a device is named "-1".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public int GetWebcamID()
        {
            if (this.webcamsList == null)
            {
                return -1;
            }
            else
            {
                for (int i = 0; i < this.webcamsList.Count; i++)
                {
                    if (this.webcamSelected == this.webcamsList[i].Name)
                    {
                        return this.webcamsList[i].ID;
                    }
                }
            }

            return 0;
        }
        /// <summary>
        /// For an ID not found in the list, the stored selection stays as it was, but the ID is
        /// still forwarded to the phone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetWebcamID(int newWebcamID)
        {
            if (newWebcamID == -1) //default
            {
                this.webcamSelected = "-1";
            }
            else //find it entry
            {
                for (int i = 0; i < this.webcamsList.Count; i++)
                {
                    if (this.webcamsList[i].ID == newWebcamID)
                    {
                        this.webcamSelected = this.webcamsList[i].Name;
                        break;
                    }
                }
            }
            
            if (mMyAppCenter.GetPhoneObj() != null && mMyAppCenter.IsLoggedIn == true)
            {
                mMyAppCenter.GetPhoneObj().SetWebcamID(newWebcamID);
            }
        }

        /// <summary>
        /// Stores the name first, then re-enumerates so that GetWebcamID resolves it against the
        /// current device list. The phone call here has no null or login check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetWebcam(string newVideoSelected)
        {
            this.webcamSelected = newVideoSelected;
            this.EnumVideoDevices();                      
            mMyAppCenter.GetPhoneObj().SetWebcamID(GetWebcamID());
        }
       
        #endregion

        #region AUDIO_MICROPHONE
        /// <summary>
        /// Same pattern as the webcam methods: caches the decoded list that GetAudioInID and
        /// SetAudioInID search.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public List<IntStrData> EnumAudioMicDevices()
        {
            return this.audioMicList = IntStrProcessor.Decode(mMyAppCenter.GetPhoneObj().EnumAudioInDevices());
        }

        /// <summary>
        /// Returns -1 when the list is not loaded, the matching ID by name, or 0 when no name
        /// matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public int GetAudioInID()
        {
            if (this.audioMicList == null)
            {
                return -1;
            }
            else
            {
                for (int i = 0; i < this.audioMicList.Count; i++)
                {
                    if (this.audioInSelected == this.audioMicList[i].Name)
                    {
                        return this.audioMicList[i].ID;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// The name must be assigned before GetAudioInID runs, because that lookup reads
        /// audioInSelected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetAudioIn(string newMicSelected)
        {
            this.audioInSelected = newMicSelected;
            this.EnumAudioMicDevices();
            mMyAppCenter.GetPhoneObj().SetAudioInID(GetAudioInID());
        }
        /// <summary>
        /// "-1" records the default device; otherwise the name comes from the cached list, which
        /// must already be enumerated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetAudioInID(int newAudioInID)
        {
            if (newAudioInID == -1) //default
            {
                this.audioInSelected = "-1";
            }
            else //find it entry
            {
                for (int i = 0; i < this.audioMicList.Count; i++)
                {
                    if (this.audioMicList[i].ID == newAudioInID)
                    {
                        this.audioInSelected = this.audioMicList[i].Name;
                        break;
                    }
                }
            }

            if (mMyAppCenter.GetPhoneObj() != null && mMyAppCenter.IsLoggedIn == true)
            {
                mMyAppCenter.GetPhoneObj().SetAudioInID(newAudioInID);
            }
        }  
        #endregion       

        #region Audio out
        /// <summary>
        /// Same pattern for output devices; GetAudioOutID and SetAudioOutID read this cached list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public List<IntStrData> EnumAudioOutDevices()
        {
            return this.audioOutList = IntStrProcessor.Decode(mMyAppCenter.GetPhoneObj().EnumAudioOutDevices());
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public int GetAudioOutID()
        {
            if (this.audioOutList == null)
            {
                return -1;
            }
            else
            {
                for (int i = 0; i < this.audioOutList.Count; i++)
                {
                    if (this.audioOutSelected == this.audioOutList[i].Name)
                    {
                        return this.audioOutList[i].ID;
                    }
                }
            }            

            return 0;
        }
        /// <summary>
        /// Same order as SetAudioIn: assign the name, refresh the list, then send the resolved ID
        /// without a login check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetAudioOut(string newAudSelected)
        {
            this.audioOutSelected = newAudSelected;
            this.EnumAudioOutDevices();
            mMyAppCenter.GetPhoneObj().SetAudioOutID(GetAudioOutID());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetAudioOutID(int newAudioOutID)
        {
            if (newAudioOutID == -1)
            {
                this.audioOutSelected = "-1";
            }
            else
            {
                for (int i = 0; i < this.audioOutList.Count; i++)
                {
                    if (this.audioOutList[i].ID == newAudioOutID)
                    {
                        this.audioOutSelected = this.audioOutList[i].Name;
                        break;
                    }
                }
            }

            if (mMyAppCenter.GetPhoneObj() != null && mMyAppCenter.IsLoggedIn == true)
            {
                mMyAppCenter.GetPhoneObj().SetAudioOutID(newAudioOutID);
            }
        }
        #endregion
        /// <summary>
        /// Defaults for these three come from ReadAppData ("CIF", 15, "512 Kbps"), not from
        /// MakeDefault.
        /// </summary>
        private string videoQuality;
        private int videoFPS;
        private string videoBandwidth;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetVideoQuality(string newVideoQuality)
        {
            this.videoQuality = newVideoQuality;

            if (mMyAppCenter.GetPhoneObj() != null && mMyAppCenter.IsLoggedIn == true)
            {
                mMyAppCenter.GetPhoneObj().setVidQuality(newVideoQuality);
            }
        }

        /// <summary>
        /// Set the video fps
        /// </summary>
        /// <param name="newVideoFPS"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetVideoFPS(int newVideoFPS)
        {
            this.videoFPS = newVideoFPS;
            if (mMyAppCenter.GetPhoneObj() != null && mMyAppCenter.IsLoggedIn == true)
            {
                mMyAppCenter.GetPhoneObj().setVidFPS(newVideoFPS);
            }
        }

        /// <summary>
        /// Set video bandwidth
        /// </summary>
        /// <param name="newVideoBandwidth"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetVideoBandwidth(string newVideoBandwidth)
        {
            this.videoBandwidth = newVideoBandwidth;
            if (mMyAppCenter.GetPhoneObj() != null && mMyAppCenter.IsLoggedIn == true)
            {
                int newVideoBand;
                string tmpNewVidBand;
                tmpNewVidBand = newVideoBandwidth.Substring(0, newVideoBandwidth.IndexOf(' '));
                if (int.TryParse(tmpNewVidBand, out newVideoBand) == true) { mMyAppCenter.GetPhoneObj().setVidBandwidth(newVideoBand * 1000); };
            }
        }
        
        /// <summary>
        /// Set the history missed call
        /// </summary>
        /// <param name="missed"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetHistoryMissedCall(bool missed)
        {
            this.historyMissedCallView = missed;
            SaveMissedCallHistoryIndicator();
        }

        /// <summary>
        /// Get the history missed call
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public bool GetHistoryMissedCall()
        {
           return this.historyMissedCallView;
        }
        
        /// <summary>
        /// Set last call address
        /// </summary>
        /// <param name="address"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetLastCallAddress(string address)
        {
            this.lastCallAddress = address;           
            SaveLastCallAddress();
        }
        /// <summary>
        /// Get last call address
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public string GetLastCallAddress()
        {
            return this.lastCallAddress;
        }

        /// <summary>
        /// When connected, it sets the mode and gives the text codec priority 126 and its
        /// redundancy codec 127, or 0 for both when the mode is rtcDisabled. The field is updated
        /// even when not connected, so ApplyAppData can push it later.
        /// </summary>
        public ChatRealTimeModeE ChatRtMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.chatRtMode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (mMyAppCenter.GetPhoneObj() != null && mMyAppCenter.IsLoggedIn == true)
                {
                    mMyAppCenter.GetPhoneObj().SetRtChatMode(value);

                    mMyAppCenter.GetPhoneObj().SetAudioCodecPriority(T140CodecName, value != ChatRealTimeModeE.rtcDisabled ? 126 : 0);
                    mMyAppCenter.GetPhoneObj().SetAudioCodecPriority(T140RedCodecName, value != ChatRealTimeModeE.rtcDisabled ? 127 : 0);
                }

                chatRtMode = value;
            }
        }

        /// <summary>
        /// Gives the redundancy codec 127 only when enable is true and the stored mode is not
        /// rtcDisabled, and 0 otherwise; the primary text codec is left as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void ChangeRedCodecPriority(bool enable)
        {
            mMyAppCenter.GetPhoneObj().SetAudioCodecPriority(T140RedCodecName, enable ? (chatRtMode != ChatRealTimeModeE.rtcDisabled ? 127 : 0) : 0);
        }

        /// <summary>
        /// Null or empty becomes "", and longer text is cut to its first 100 characters; for
        /// example, a 150-character value keeps characters 0 to 99.
        /// </summary>
        public string UserStatusLine
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.userStatusLine;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    if(value.Length > 100)                        
                        this.userStatusLine = value.Substring(0, 100);                    
                    else
                        this.userStatusLine = value;

                }
                else
                    this.userStatusLine = "";
            }
        }

        /// <summary>
        /// Persisted through SQLite3Base.convertDateTimeToSort and read back with decodeToDateTime;
        /// DateTime(1, 1, 1) stands for "not set" in MakeDefault and ReadAppData.
        /// </summary>
        public DateTime UserStatusLineTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.userStatusLineTime;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.userStatusLineTime = value;
            }
        }

        public DateTime UserALC
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return userALC; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { userALC = value; }
        }

        public string UserCustomData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return customFieldsXML; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { customFieldsXML = value; }
        }

        /// <summary>
        /// Set all the default values
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void MakeDefault(bool isTMeeting)
        {
            rememberPassword = false;
            autoLogin = "";
            this.volLevel = 0.5f;
            this.micLevel = 0.5f;
            this.videoCodecsPriorities = "";
            this.audioCodecsPriorities = "";
            this.webcamSelected = "";
            this.audioInSelected = "";
            this.audioOutSelected = "";
            
            if (isTMeeting)
            {
                this.chatRtMode = ChatRealTimeModeE.rtcSIP;
            }
            else
            {
                this.chatRtMode = ChatRealTimeModeE.rtcDisabled;
            }

            userStatusLine = "Happy me.";
            userStatusLineTime = new DateTime(1, 1, 1);
            userALC = new DateTime(1, 1, 1);
            customFieldsXML = "";
        }        
        /// <summary>
        /// Locks the database object and wraps every field write, including the helper Save
        /// methods, in one transaction ended by Commit. The codec strings saved are whatever the
        /// last GetVideoCodecs or GetAudioCodecs call cached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SaveAppData()
        {
            lock (mMyAppCenter.userDb)
            {
                mMyAppCenter.userDb.BeginTransaction();

                mMyAppCenter.userDb.UpdateAppDataField("AudioCodecsList", this.audioCodecsPriorities);
                mMyAppCenter.userDb.UpdateAppDataField("AudioDeviceSelected", this.audioOutSelected);
                mMyAppCenter.userDb.UpdateAppDataField("MicrophoneLevel", this.micLevel.ToString());
                mMyAppCenter.userDb.UpdateAppDataField("MicrophoneSelected", this.audioInSelected);
                mMyAppCenter.userDb.UpdateAppDataField("VideoCodecsList", this.videoCodecsPriorities);
                mMyAppCenter.userDb.UpdateAppDataField("VideoQuality", this.videoQuality);
                mMyAppCenter.userDb.UpdateAppDataField("VideoFPS", this.videoFPS.ToString());
                mMyAppCenter.userDb.UpdateAppDataField("VideoBandwidth", this.videoBandwidth);
                mMyAppCenter.userDb.UpdateAppDataField("VideoDeviceSelected", this.webcamSelected);
                mMyAppCenter.userDb.UpdateAppDataField("VolumeLevel", this.volLevel.ToString());
                mMyAppCenter.userDb.UpdateAppDataField("ChatRtMode", this.chatRtMode.ToString());

                // These helpers also run on their own from the setters; here they share the
                // surrounding transaction.
                SaveMissedCallHistoryIndicator();
                SaveLastCallAddress();
                SaveUserStatusLine();
                SaveUserALC();
                mMyAppCenter.userDb.UpdateAppDataField("UserCustomData", this.customFieldsXML);
                
                mMyAppCenter.userDb.Commit();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SaveMissedCallHistoryIndicator()
        {
            mMyAppCenter.userDb.UpdateAppDataField("HistoryMissedCall", this.historyMissedCallView.ToString());          
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SaveLastCallAddress()
        {
            mMyAppCenter.userDb.UpdateAppDataField("LastCallAddress", this.lastCallAddress);  
        }
        
        /// <summary>
        /// Mic and volume levels go to the phone with no null check. Codec orders come next, then
        /// devices by name (each re-enumerates its list), then chat mode. The video settings, which
        /// forward only when logged in, come last.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void ApplyAppData()
        {            
            mMyAppCenter.GetPhoneObj().SetMicLevel(this.micLevel);
            mMyAppCenter.GetPhoneObj().SetVolLevel(this.volLevel); 
            SetAudioCodecsPriority(this.audioCodecsPriorities);
            SetVidCodecsPriority(this.videoCodecsPriorities);
            SetWebcam(this.webcamSelected);
            SetAudioIn(this.audioInSelected);
            SetAudioOut(this.audioOutSelected);
            // Self-assignment runs the property setter so the mode and both text codec priorities
            // reach the phone.
            this.ChatRtMode = chatRtMode;
            SetVideoQuality(this.videoQuality);
            SetVideoFPS(this.videoFPS);
            SetVideoBandwidth(this.videoBandwidth);            
        }

        /// <summary>
        /// For most fields an empty stored string keeps the current in-memory value; video quality,
        /// FPS, bandwidth, status line and the timestamps get their own fallbacks instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void ReadAppData()
        {
            string tmpStr;

            tmpStr = mMyAppCenter.userDb.getAppDataField("AudioCodecsList");
            if (tmpStr != "")
            {
                this.audioCodecsPriorities = tmpStr; 
            }

            tmpStr = mMyAppCenter.userDb.getAppDataField("AudioDeviceSelected");
            if (tmpStr != "")
            {
                this.audioOutSelected = tmpStr;
            }

            tmpStr = mMyAppCenter.userDb.getAppDataField("MicrophoneLevel");
            if (tmpStr != "")
            {
                this.micLevel = (float)Convert.ToDouble(tmpStr);
            }

            tmpStr = mMyAppCenter.userDb.getAppDataField("MicrophoneSelected");
            if (tmpStr != "")
            {
                this.audioInSelected = tmpStr;
            }

            tmpStr = mMyAppCenter.userDb.getAppDataField("VideoCodecsList");
            if (tmpStr != "")
            {
                this.videoCodecsPriorities = tmpStr; 
            }

            // Assigned before the read so an empty stored value yields "CIF".
            this.videoQuality = "CIF";
            tmpStr = mMyAppCenter.userDb.getAppDataField("VideoQuality");
            if (tmpStr != "")
            {
                this.videoQuality = tmpStr;
            }

            tmpStr = mMyAppCenter.userDb.getAppDataField("VideoFPS");
            // 15 is the fallback for empty or "0". int.TryParse sets the field to 0 when parsing
            // fails, so a stored "abc" gives 0.
            this.videoFPS = 15;
            if (tmpStr != "" && tmpStr != "0")
            {
                int.TryParse(tmpStr, out this.videoFPS);
            }

            // The stored text is kept only when its leading number parses: "1024 Kbps" is kept as
            // is, and "4096 Kbps" becomes "2048 Kbps". A non-numeric prefix leaves "512 Kbps", and
            // a value with no space throws from Substring.
            this.videoBandwidth = "512 Kbps"; //512Kbps
            tmpStr = mMyAppCenter.userDb.getAppDataField("VideoBandwidth");
            if (!String.IsNullOrEmpty(tmpStr))
            {

                string tmpNewVidBand = tmpStr.Substring(0, tmpStr.IndexOf(' '));
                int newVidBand;
                if (int.TryParse(tmpNewVidBand, out newVidBand) == true)
                {
                    if (newVidBand > 2048)
                        this.videoBandwidth = "2048 Kbps";
                    else
                        this.videoBandwidth = tmpStr; 
                }
            }

            // Empty, "0" or "false" in any letter case mean false, and anything else means true;
            // SaveMissedCallHistoryIndicator writes bool.ToString(), which gives "True" or
            // "False".
            tmpStr = mMyAppCenter.userDb.getAppDataField("HistoryMissedCall");
            if (tmpStr == "" || tmpStr == "0" || tmpStr.ToUpper() == "FALSE")
            {
                historyMissedCallView = false;
            }
            else { historyMissedCallView = true; }


            // Taken as stored, with no fallback for an empty value.
            this.lastCallAddress = mMyAppCenter.userDb.getAppDataField("LastCallAddress");
            
            tmpStr = mMyAppCenter.userDb.getAppDataField("VideoDeviceSelected");
            if (tmpStr != "")
            {
                this.webcamSelected = tmpStr;
            }

            tmpStr = mMyAppCenter.userDb.getAppDataField("VolumeLevel");
            if (tmpStr != "")
            {
                this.volLevel = (float)Convert.ToDouble(tmpStr);
            }

            // Same 100-character cap and empty handling as the UserStatusLine setter.
            tmpStr = mMyAppCenter.userDb.getAppDataField("UserStatusLine");
            if (!String.IsNullOrEmpty(tmpStr))
            {                
                if (tmpStr.Length > 100)
                    this.userStatusLine = tmpStr.Substring(0, 100);                
                else
                    this.userStatusLine = tmpStr;

            }
            else
                this.userStatusLine = "";

            // The field is fetched a second time for decoding.
            tmpStr = mMyAppCenter.userDb.getAppDataField("UserStatusLineTime");
            if (!String.IsNullOrEmpty(tmpStr))                
                this.userStatusLineTime = SQLite3Base.decodeToDateTime(mMyAppCenter.userDb.getAppDataField("UserStatusLineTime"));
            else
                this.userStatusLineTime = new DateTime(1, 1, 1);

            tmpStr = mMyAppCenter.userDb.getAppDataField("UserALC");
            if (!String.IsNullOrEmpty(tmpStr))
                this.userALC = SQLite3Base.decodeToDateTime(tmpStr);
            else
                this.userALC = new DateTime(1, 1, 1);

            // Parses the enum name that SaveAppData writes with ToString. Any parse exception is
            // swallowed, which leaves chatRtMode at its previous value.
            ChatRealTimeModeE intVal = ChatRealTimeModeE.rtcDisabled;
            try
            {
                tmpStr = mMyAppCenter.userDb.getAppDataField("ChatRtMode");
                if (tmpStr != "")
                {
                    intVal = (ChatRealTimeModeE)Enum.Parse(typeof(ChatRealTimeModeE), tmpStr);
                    this.chatRtMode = intVal;
                }
            }
            catch (Exception)
            { }

            tmpStr = mMyAppCenter.userDb.getAppDataField("UserCustomData");
            if(tmpStr != "")
                this.customFieldsXML = tmpStr;
        }

        /// <summary>
        /// Uses AppCenter's own field methods, matching ReadAppDataLogin.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SaveAppDataLogin()
        {
            mMyAppCenter.UpdateAppDataField("AutoLogin", this.autoLogin);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SaveUserStatusLine()
        {
            mMyAppCenter.userDb.UpdateAppDataField("UserStatusLine", this.userStatusLine);
            // The time is stored in the sortable form that ReadAppData decodes with
            // SQLite3Base.decodeToDateTime.
            mMyAppCenter.userDb.UpdateAppDataField("UserStatusLineTime", SQLite3Base.convertDateTimeToSort(this.userStatusLineTime));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SaveUserALC()
        {
            mMyAppCenter.userDb.UpdateAppDataField("UserALC", SQLite3Base.convertDateTimeToSort(this.userALC));
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void ReadAppDataLogin()
        {
            this.autoLogin = mMyAppCenter.getAppDataField("AutoLogin");
        }

        /// <summary>
        /// Passes straight through to the phone object without checking that it exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public bool IsAviAnswerActive()
        {
            return mMyAppCenter.GetPhoneObj().IsAviAnswerActive();
        }
    }
}
