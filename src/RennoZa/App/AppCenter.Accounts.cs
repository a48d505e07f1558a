/*
 * Part of AppCenter that drives the SipEngine ClassPhone engine: it builds SIP account configs
 * from stored user definitions and logs them in, prepares per-user folders and databases, manages
 * the Startup-folder shortcut, and handles welcome videos, call recordings and WAV playback.
 * Accounts live in _accounts, where the slot index is the engine account id. Per-call data,
 * including any recording item, is looked up in _callInfo by call id. _newRecordingFilePath marks
 * a recording made outside a call. _wavPlaying links engine player ids back to their call and to
 * caller callbacks. The main data folder must be set before InitUserProfile, and LoginWebAPI
 * initializes the stack before it adds accounts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Linq;
using System.Linq.Expressions;
using SipEngine;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using log4net;

using RennoZa.App.DataTypes;
using RennoZa.App.Enums;
using RennoZa.Common;

using RennoZa.Common.Contacts;
using RennoZa.Common.DataTypes;
using RennoZa.Common.Logger;

using RennoZa;
using System.Runtime.InteropServices;
using System.Management;
using System.Security.Principal;
using System.Runtime.CompilerServices;

namespace RennoZa.App
{
    public partial class AppCenter : IDisposable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddAccount(RennoZa.Common.DataTypes.UserDef userDef, int tunnelNo = 0)
        {
            // Any exception in building the config or logging in is caught and dropped, so the
            // caller gets no result or error from this method. A port above 65535 would make
            // Convert.ToUInt16 throw, for example, and then no login happens.
            try
            {
                // create account config
                PjsuaAccConfig aConfig = new PjsuaAccConfig();

                // add credential data 
                PjsipCredInfo cred_info = new PjsipCredInfo();
                // The credential is added to aConfig and counted before setData and
                // setAuthorization fill in more of its fields.
                setUsername(userDef.UserName, ref aConfig, ref cred_info);
                aConfig.cred_info.Add(cred_info);
                aConfig.cred_count++;

                // set cred-info.data and other options
                setData(userDef.Password, ref cred_info);
                // Setting the password also turns on RememberPassword in the app config for every
                // account added here.
                AppConf.RememberPassword = true;

                // set REGISTRAR of this account
                setDomain(userDef.Server[0].Server, ref aConfig);
                // Only the first entry of userDef.Server is used for the registrar. Any further
                // servers in the list are ignored here.
                setDomainPort(userDef.Server[0].Port, ref aConfig);
                setDomainEnabled(true, ref aConfig);
                setAuthorization(userDef.Authorization, ref cred_info);

                // Tunnelling is used only when both lists have an entry at tunnelNo. For example,
                // tunnelNo = 1 needs at least two Tunnel entries and two TunnelSip entries.
                // Otherwise the account is added without a tunnel.
                if (userDef.Tunnel != null &&
                    userDef.TunnelSip != null &&
                    userDef.Tunnel.Count() >= tunnelNo + 1 &&
                    userDef.TunnelSip.Count() >= tunnelNo + 1)
                {
                    // initialize tunnel connection data
                    PjTunnelConfig tunConf = new PjTunnelConfig();
                    tunConf.srvIpAddr = userDef.Tunnel[tunnelNo].Server;
                    tunConf.srvPort = Convert.ToUInt16(userDef.Tunnel[tunnelNo].Port);
                    tunConf.srvSipIpAddr = userDef.TunnelSip[tunnelNo].Server;
                    tunConf.srvSipPort = Convert.ToUInt16(userDef.TunnelSip[tunnelNo].Port);

                    // The tunnel is also told the registrar address and port, taken from the same
                    // Server[0] entry as the account's own domain.
                    tunConf.registrarDnsAddr = userDef.Server[0].Server;
                    tunConf.registrarPort = Convert.ToUInt16(userDef.Server[0].Port);

                    // enable tunnel in the sip account
                    aConfig.use_tunnel = true;
                    aConfig.tunnelCfg = tunConf;
                }

                // add account
                DoLogin(ref aConfig);
            }
            catch
            {
                
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDefaultAccount(string sipAddress)
        {
            // A negative id means no account matches the address, and then nothing changes.
            int accID = GetSipAccountID(sipAddress);

            if (accID >= 0)
            {
                ClassPhone.SetAccountAsDefault(accID);
            }
        }

        /// <summary>
        /// Only the stored user data is changed here: Server[0].Enabled is written back to the
        /// database. A live SIP account is neither refreshed nor removed, so AccountRefreshState
        /// must be called for the engine to follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeAccountState(string userID, bool state = true)
        {
               // change account state, do not ever remove accounts
            RennoZa.Common.DataTypes.UserDef currentUserDef = Instance.getUserDataFromFile(userID);
            currentUserDef.Server[0].Enabled = state;
            DbAccess.writeUserDbData(currentUserDef);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AccountRefreshState(string userID, bool state = true, int tunnelNo = 0)
        {
            try
            {
            // If an account exists, the engine refreshes it with the given state. If none exists
            // and state is true, a new account is built from the stored user data. If none exists
            // and state is false, nothing happens.
            int accID = GetSipAccountID(userID);
            if (accID >= 0)
            {
                ClassPhone.RefreshAccount(accID, state);
            }
            else
            {
                if (state)
                    AddAccount(Instance.getUserDataFromFile(userID), tunnelNo);
            }
            }
            catch
            {
                
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AccountReInitialize(string userID, int tunnelNo = 0)
        {
            // RemoveAccount returns at once on a negative id, so a user with no live account goes
            // straight to AccountRefreshState.
            RemoveAccount(GetSipAccountID(userID));
            AccountRefreshState(userID, true, tunnelNo);
        }

        /// <summary>
        /// The loop index is used as the account id. Empty slots are skipped, and each removed slot
        /// is set to null rather than taken out of the list, so the indexes of the other accounts
        /// do not shift.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAllAccounts()
        {
            // remove sip account
            for (int accCounter = 0; accCounter < _accounts.Count(); accCounter++)
            {
                if (_accounts[accCounter] == null)
                    continue;

                RemoveAccount(accCounter);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAccount(int accId)
        {
            if (accId < 0)
            {
                return;
            }

            ClassPhone.RemoveAccount(accId);
            // The slot is kept but nulled, which keeps the link between index and engine account
            // id for every remaining account.
            _accounts[accId] = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetAverageNetworkBandwidth()
        {
            // This returns the engine's video bandwidth figure in kbps, not a general network
            // average.
            return ClassPhone.getVidBandwidthInKbps();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetActiveAudioCodec(int call_id)
        {
            return ClassPhone.GetActiveAudioCodec(call_id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetActiveVideoCodec(int call_id)
        {
            return ClassPhone.GetActiveVideoCodec(call_id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Int32 getGroupIdForContactName(string name)
        {
            return ContactsStorage.getGroupIdForContact(name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void connectContactsMembers()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void connectGroupsMembers()
        {
        }

        /// <summary>
        /// The command line is scanned for "--debug", and the first integer after it is returned.
        /// For example, "app.exe --debug 3" gives 3, and "--debug x 5" gives 5. With no flag, or no
        /// integer after it, the result is 0. The flag is tested after the parse, so "--debug"
        /// itself is never parsed as the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int getStartDebugValue()
        {
            bool debug = false;
            int result = 0;
            string[] args = Environment.GetCommandLineArgs();
            foreach (string arg in args)
            {
                if (debug && Int32.TryParse(arg, out result))
                {
                    return result;
                }
                if (arg.Equals("--debug"))
                {
                    debug = true;
                }
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitUserProfile(string userID, bool loadEngines = true)
        {
            // The per-user folder is mainDataFolder combined with the user id, so
            // setMainDataFolder must have run first. The folder is created and handed to the
            // engine before the user data and databases are read.
            setDataFolder(Path.Combine(mainDataFolder, userID));
            getUserDataFromFile(userID);
            
            // open and initialize sql engine
            InitializeDBs();
            appDataEngine.ReadAppData();
            // With loadEngines false, only the user data, the databases and the app data are
            // loaded. Contacts, history and voicemail are skipped.
            if (loadEngines)
            {
                // read contacts
                try
                {
                    // A failure while reading contacts is ignored, so history and voicemail still
                    // load.
                    ReadContactsData();
                }
                catch (Exception)
                {

                }

                if (historyEngine != null)
                    historyEngine.readFromDataBase();

                if (voicemailEngine != null)
                    voicemailEngine.readFromDataBase();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitEngineAndDoLogin()
        {
         
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LoginWebAPI()
        {
            // Only slot 0 of appAccInfo is tracked. It shows TRYING while the stack starts, and
            // UNAUTHORIZED if InitStack returns anything other than 0.
            int accIndex = 0;
            appAccInfo[accIndex].status = pjsip_status_code.PJSIP_SC_TRYING;

            InitializeDBs();
            appDataEngine.ReadAppData();
            setAccConfig(ref _accConfig);

            // The user comment is written to the phone whether or not InitStack succeeded.
            int result = ClassPhone.InitStack();
            WriteUserCommentToPhone();

            if (result != 0)
            {
                appAccInfo[accIndex].status = pjsip_status_code.PJSIP_SC_UNAUTHORIZED;
            }
            else
            {
                // second account without registration
                PjsuaAccConfig secondConfig = new PjsuaAccConfig(_accConfig);
                // A second account is made from the main config. It has "_2" added to the display
                // name, no registration, no STUN servers, no ICE, and the same credential count.
                setDisplayName(_accConfig.displayName + "_2", ref secondConfig);
                setDoRegistration(false, ref secondConfig);

                // On TLS transport, SRTP on the main config is set to Optional.
                if (_accConfig.sip_transport == PjsuaTransportType.TLS)
                    _accConfig.Srtp = EnumSrtp.Optional;

                secondConfig.ClearStun();
                setICE(false, ref secondConfig);
                secondConfig.cred_count = _accConfig.cred_count;

                // Existing accounts are cleared first, so the main account is added first and the
                // second one after it. The user data is then saved for index 0.
                RemoveAllAccounts();
                AddAccount(ref _accConfig);
                AddAccount(ref secondConfig);

                SaveUserData(0);
                testData();
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setAppFolder(string newAppFolder)
        {
            // The engine is told about the new folder before the field is updated.
            SipEngine.ClassPhone.setAppFolder(newAppFolder);
            appFolder = newAppFolder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDataFolder(string newDataFolder)
        {
            dataFolder = newDataFolder;
            // A failure to create the directory is ignored. The path is still stored and passed to
            // the engine.
            try
            {
                Directory.CreateDirectory(newDataFolder);
            }
            catch
            {
            }
            SipEngine.ClassPhone.setDataFolder(newDataFolder);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setMainDataFolder(string newMainDataFolder)
        {
            // This root folder is combined with the user id in InitUserProfile. Creation errors
            // are ignored here as well.
            mainDataFolder = newMainDataFolder;
            try
            {
                Directory.CreateDirectory(newMainDataFolder);
            }
            catch
            {
            }
            SipEngine.ClassPhone.setMainDataFolder(newMainDataFolder);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setLogDataFolder(string newLogDataFolder)
        {
            // Like the other folder setters, this keeps the path, tries to create the directory,
            // and always forwards the path to the engine.
            logDataFolder = newLogDataFolder;
            try
            {
                Directory.CreateDirectory(newLogDataFolder);
            }
            catch
            {
            }
            SipEngine.ClassPhone.setLogDataFolder(newLogDataFolder);
        }

        /// <summary>
        /// Setting this value also calls SetVidEnabled, so the video state follows the mode. The
        /// welcome-video methods do nothing unless this flag is true.
        /// </summary>
        public bool IsTMeeting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isTMeeting; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isTMeeting = value; SetVidEnabled(); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            PhoneDeinitialize();
        }

        ////////////////////////////////////////////////////////////
        //
        // string get_startup_shortcutlnk_path()
        //
        // Returns: string, full path of the application's shortcut
        //          in the startup folder.
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string get_startup_shortcutlnk_path()
        {
            // The path is built from the current user's Startup special folder and the product
            // name, plus ".lnk".
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup),
                                            Application.ProductName) + ".lnk";
        }

        ////////////////////////////////////////////////////////////
        //
        // bool CopyShortcutToAllUsersStartupFolder(pShortcutName)
        // Parameters: 
        // - pShortcutName, string, full path to the shortcut target
        //
        // Returns: bool, true if the shortcut was created in the
        //          startup folder, otherwise false.
        //
        // Description:
        // Creates a shortcut to pShortcutName in the startup folder
        // if pShortcutName exists and no shortcut is there yet.
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CopyShortcutToAllUsersStartupFolder(string pShortcutName)
        {
            // The shortcut is made through the Windows Script Host COM object. An existing link is
            // never overwritten. If the link already exists or the target file is missing, the
            // result is false.
            bool result = false;
            FileInfo myFileInfo = new FileInfo(pShortcutName);
            FileInfo linkFileInfo = new FileInfo(get_startup_shortcutlnk_path());
            
            if (!linkFileInfo.Exists && myFileInfo.Exists)
            {
                
                IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
                IWshRuntimeLibrary.IWshShortcut link =
                    (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(linkFileInfo.FullName.ToString());
                link.TargetPath = pShortcutName;
                link.Save();

                result = true;

            } 

            return result;
        }

        ////////////////////////////////////////////////////////////
        //
        // bool doesShortcutExistInAllUsersStartupFolder()
        //
        // Returns: if this application is in the startup list or not
        // 
        // Parameters: none
        //
        // Description:
        // Checks if the shortcut is in the Start Up folder.
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool doesShortcutExistInAllUsersStartupFolder()
        {
            return System.IO.File.Exists(get_startup_shortcutlnk_path());
        }

        ////////////////////////////////////////////////////////////
        //
        // bool RemoveShortcutFromAllUsersStartupFolder()
        //
        // Returns: bool, true if succeeded, false otherwise
        // 
        // Parameters: none
        //
        // Description:
        // Removes the application's shortcut from the Start Up folder.
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RemoveShortcutFromAllUsersStartupFolder()
        {
            bool result = false;

            // This builds the same path as get_startup_shortcutlnk_path.
            String fInfo = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup),
                                            Application.ProductName) + ".lnk";

            if (File.Exists(fInfo))
            {
                try
                {
                    // If deletion fails, the user sees an error box and the method returns false.
                    // A missing link also gives false, with no message.
                    File.Delete(fInfo);
                    result = true;
                }
                catch (Exception ex)
                {

                    MessageBox.Show(string.Format("Unable to remove this application from the Startup list.  " +
                                    "Administrative privledges are required to perform this operation.\n\n" +
                                    "Details: SecurityException: {0}",ex.Message),
                                    "Update Startup Mode",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getRecordingFileName(string call_id, bool isVideo)
        {
            // Recordings go to the "Recordings" subfolder of the current user's data folder, which
            // is created when needed. For example, call_id "7" with isVideo true gives
            // <dataFolder>\Recordings\7.mp4, and with false it gives 7.wav. The same call id
            // always maps to the same file.
            var rPath = Path.Combine(dataFolder, "Recordings");

            if (!Directory.Exists(rPath))
                Directory.CreateDirectory(rPath);

            var ext = !isVideo ? ".wav" : ".mp4";
            return Path.Combine(rPath, call_id + ext);
        }

        
        //getters for custom video expandability
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetWelcomeRecFolder()
        {
            // On any failure this returns an empty string. GetWelcomeRecsDict then fails on that
            // empty path and returns null.
            try
            {
                string welcomeFolder = Path.Combine(dataFolder, "Recordings", "Welcome");
                if (!Directory.Exists(welcomeFolder))
                    Directory.CreateDirectory(welcomeFolder);

                return (welcomeFolder);
            }
            catch (Exception)
            {
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, string> GetWelcomeRecsDict()
        {
            try
            {
                IEnumerable<string> files;
                // Only .avi files are listed. Each key is the file name without extension and each
                // value is the full path.
                files = Directory.EnumerateFiles(GetWelcomeRecFolder(), "*.avi");
                Dictionary<string, string> result = files.ToDictionary(Path.GetFileNameWithoutExtension);
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetWelcomeRecDefNameTemplatePrefix(string name)
        {
            WelcomeRecDefaultNameTemplatePrefix = name;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetWelcomeRecDefName()
        {
            // get default file name template
            try
            {
                // find the number
                Dictionary<string, string> dict = GetWelcomeRecsDict();
                // With n existing files the loop tries the numbers 1 to n+1. Since at most n of
                // those names can be taken, one is always free. For example, with prefix "Welcome"
                // and files Welcome1 and Welcome2, it tries 1, 2 and 3 and returns "Welcome3". An
                // empty string comes back only after an exception, such as a null dictionary.
                for (int i = 1; i < dict.Count + 2; i++)
                {
                    //get next name
                    string name = WelcomeRecDefaultNameTemplatePrefix + i.ToString();
                    
                    // if not found, return it
                    if (!dict.ContainsKey(name))
                        return name;
                    
                    // if found, get new number and run again
                }
                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetWelcomeRecFileName(string recName)
        {
            try
            {
                // Any extension on recName is replaced with .avi. "Welcome3" becomes <welcome
                // folder>\Welcome3.avi, and "clip.mp4" becomes clip.avi.
                return Path.ChangeExtension(Path.Combine(GetWelcomeRecFolder(), recName), "avi");
            }
            catch (Exception)
            {
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeWelcomeRecName(string oldName, string newName)
        {
            try
            {
                // Listeners are told only after a successful move. If the move fails, for example
                // because the target exists, the error is dropped and no notification is sent.
                File.Move(GetWelcomeRecFileName(oldName), GetWelcomeRecFileName(newName));
                WelcomeVideoListChangedNotify();
            }
            catch (Exception)
            {
                
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteWelcomeRecName(string filename)
        {
            try
            {
                // As with renaming, the list-changed notification comes only after a delete that
                // did not throw.
                File.Delete(GetWelcomeRecFileName(filename));
                WelcomeVideoListChangedNotify();
            }
            catch (Exception)
            {
                
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyWelcomeRec(string recName)
        {
            // This works only in meeting mode and with an engine present. A non-empty name queues
            // that .avi file for auto-answer. A null or empty name destroys the AVI player device.
            if (!_isTMeeting)
                return;

            if (currentEngine == null || currentEngine.ClassPhone == null)
                return;

            if (!string.IsNullOrEmpty(recName))
            {
                ClassPhone.AviAnswerAddFile(GetWelcomeRecFileName(recName));
            }
            else
            {
                ClassPhone.DestroyAviPlayerDev();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WelcomeRecAutoAnswerSetActive(bool active)
        {
            if (!_isTMeeting)
                return;

            if (currentEngine == null || currentEngine.ClassPhone == null)
                return;

            // In meeting mode with an engine present, this switches auto-answer with the welcome
            // video on or off.
            ClassPhone.AviAnswerSetActive(active);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisconnectAudioFromSink(int call_id)
        {            
            ClassPhone.DisconnectAudio(call_id);
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallRecordStart(string call_id, bool isVideo = false, string forceFilename = "", bool recordPreview = false)
        {
            AppCallInfo info;
            // Unknown call ids and calls with no contact are ignored. In both cases no recording
            // item is created.
            if(!_callInfo.TryGetValue(call_id, out info))
                return;

            // no contact => no recording
            if(info.contact==null)
                return;

            // The item is created once per call and reused for later starts. forceFilename only
            // matters the first time. Rec_id starts at -1, and later starts pass the engine's
            // earlier id back in.
            RennoZa.Common.DataTypes.RecordingDataItem item = info.rec;
            if (item == null)
            {
                item = new RennoZa.Common.DataTypes.RecordingDataItem();
                item.Duration = new TimeSpan(0, 0, 0);

                if (String.IsNullOrEmpty(forceFilename))
                {
                    item.FileName = getRecordingFileName(call_id, isVideo);
                }
                else
                {
                    item.FileName = forceFilename;
                }

                item.Rec_id = -1;
                item.IsVideo = isVideo;
                item.Contact = info.contact;
                // The remote party's address, its IsInt flag and its user name are taken from the
                // call's remote info and stored with the recording.
                ContactExtractor extractor = new ContactExtractor(info.remote_info);
                item.Address = extractor.Ident;
                item.AddressInt = extractor.IsInt;
                item.Username = extractor.Username;

                info.rec = item;
            }

            // DateEdited marks when this recording segment started. CallRecordStop adds the time
            // since then to Duration.
            item.DateEdited = DateTime.Now;
            item.Rec_id = ClassPhone.RecordStart(info.id, item.Rec_id, item.FileName, isVideo, recordPreview);
            item.Is_on = true;

            // Call-state listeners are told about the change only outside meeting mode.
            if (!IsTMeeting)
            {
                callStateNotify(ref info);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NoCallRecordVideoStart(string newFileName)
        {
            // Unlike NoCallRecordStart, this does not check for a recording already running. It
            // overwrites the marker and starts a video recording.
            _newRecordingFilePath = newFileName;
            GetCurrentEngine().RecordStartNoCall(newFileName, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string RecordNewWelcomeVideoStart()
        {
            // The marker holds the bare welcome name, not the path, so the Stop call can return
            // the name. The engine gets the full .avi path.
            _newRecordingFilePath = GetWelcomeRecDefName();
            GetCurrentEngine().RecordStartNoCall(GetWelcomeRecFileName(_newRecordingFilePath), true);
            return _newRecordingFilePath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NoCallRecordVideoStop()
        {
            NoCallRecordStop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string RecordNewWelcomeVideoStop()
        {
            // The name is read before NoCallRecordStop clears the marker.
            string result = _newRecordingFilePath;
            NoCallRecordStop();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NoCallRecordStart(string newFileName)
        {
            // A non-empty _newRecordingFilePath means a recording outside a call is already
            // running. In that case the request is refused with false. Otherwise an audio
            // recording (flag false) is started.
            if (string.IsNullOrEmpty(_newRecordingFilePath))
            {
                _newRecordingFilePath = newFileName;
                GetCurrentEngine().RecordStartNoCall(_newRecordingFilePath, false);
                return (true);
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NoCallRecordStop()
        {
            // Clearing the marker and stopping the engine recorder happen only when one is
            // running. The return value tells whether anything was stopped.
            if (!string.IsNullOrEmpty(_newRecordingFilePath))
            {
                _newRecordingFilePath = "";
                GetCurrentEngine().RecordStopNoCall();
                return (true);
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallRecordStop(string call_id)
        {
            AppCallInfo info;
            if (!_callInfo.TryGetValue(call_id, out info))
                return;

            RennoZa.Common.DataTypes.RecordingDataItem item = info.rec;
            if (item == null)
                return;

            // An item that is not on is left alone, so a second stop cannot count the time twice.
            if (!item.Is_on)
                return;

            // Durations add up over start/stop segments. For example, a start at 10:00:00 and a
            // stop at 10:00:30 add 30 s. A restart at 10:01:00 and a stop at 10:01:10 bring the
            // total to 40 s.
            item.Duration += DateTime.Now - item.DateEdited;
            ClassPhone.RecordStop(info.id, item.Rec_id, item.IsVideo);
            // After an audio-only recording stops, the AVI player device is initialized again.
            if(!item.IsVideo)
                ClassPhone.InitAviPlayerDev();
            item.Is_on = false;

            // Listeners are notified only outside meeting mode and only while the call has not
            // ended.
            if (!IsTMeeting && info.currState.IsEnded == false)
            {
                callStateNotify(ref info);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallRecordDestroy(string call_id)
        {
            AppCallInfo info;
            if (!_callInfo.TryGetValue(call_id, out info))
                return;

            RennoZa.Common.DataTypes.RecordingDataItem item = info.rec;
            if (item == null)
                return;

            try
            {
                // The engine recorder for this item is released. Errors are logged as warnings and
                // not rethrown. info.rec and its Is_on flag are left as they are.
                ClassPhone.RecordDestroy(item.Rec_id);
            }
            catch(Exception ex)
            {
                CommonLogger.Warn("AppCenter.Recording: CallRecordDestroy error", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WAVfilePlay(string call_id, Action startedD, Action stopedD, string forceFilename = "")
        {
            // By default this plays the call's audio recording path. forceFilename overrides it.
            // Nothing happens if the file does not exist.
            string filename = "";
            if (String.IsNullOrEmpty(forceFilename))
            {
                filename = getRecordingFileName(call_id, false);
            }
            else
            {
                filename = forceFilename;
            }

            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                int player_id = ClassPhone.WAVfilePlay(filename);
                // A negative player id means the engine did not start playback. In that case
                // nothing is tracked and startedD is not called.
                if (player_id >= 0)
                {
                    WavPlayerData item = new WavPlayerData();
                    item.Call_id = call_id;
                    item.Player_id = player_id;
                    item.PlayStarted = startedD;
                    item.PlayStopped = stopedD;
                    
                    if(_wavPlaying==null)
                        _wavPlaying = new List<WavPlayerData>();

                    _wavPlaying.Add(item);

                    try
                    {
                        // An exception from the caller's callback is ignored, so the player stays
                        // tracked.
                        startedD();
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// The engine calls this when a player finishes. The first entry with that player id has
        /// its stop callback invoked, and any exception is ignored. The entry is then removed.
        /// Unknown ids are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WavPlayEndedD(int player_id)
        {   
            if (_wavPlaying == null)
                return;

            Console.WriteLine("play ended: "+player_id.ToString());

            for (int i = 0; i < _wavPlaying.Count; i++)
            {
                if (_wavPlaying[i].Player_id == player_id)
                {
                    try
                    {
                        _wavPlaying[i].PlayStopped();
                    }
                    catch
                    { }

                    _wavPlaying.RemoveAt(i);
                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WAVFileStop(string call_id)
        {
            if (_wavPlaying == null)
                return;

            // Only the first player for the call is asked to stop. Its list entry is removed
            // later, when WavPlayEndedD reports the end.
            for (int i = 0; i < _wavPlaying.Count; i++)
            {
                if (_wavPlaying[i].Call_id == call_id)
                {
                    ClassPhone.WAVfileStop(_wavPlaying[i].Player_id);
                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WavFilePlaying(string call_id, Action newPlayStopped)
        {
            if (_wavPlaying == null)
                return false;

            // For the first player found for the call, the stop callback is replaced, so the new
            // owner is told when it ends. The result is true if a player was found.
            for (int i = 0; i < _wavPlaying.Count; i++)
            {
                if (_wavPlaying[i].Call_id == call_id)
                {
                    _wavPlaying[i].PlayStopped = newPlayStopped;
                    return true;
                }
            }
            return false;
        }
    }
}
