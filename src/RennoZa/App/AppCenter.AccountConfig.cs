using System.Net;
using System.Net.NetworkInformation;
using SipEngine;
using RennoZa.App.DataTypes;
using RennoZa.App.Interfaces;
using RennoZa.Common.Contacts;
using RennoZa.Common.Interfaces;
using RennoZa.Common;
using RennoZa.Common.DataTypes;
using RennoZa.Common.Logger;
using System;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using System.Web;
namespace RennoZa.App
{
    /// <summary>
    /// The main logic center
    /// </summary>
    /// 
    /// <para>AppCenter is the main data and logic control of the application</para> 
    /// <para>It provides global data storage, and is the start point of all functions</para>
    
    public partial class AppCenter : IDisposable
    {
        #region public functions

        /// <summary>
        /// Set the account to login as
        /// </summary>
        /// <param name="newDisplayName">displayName as appears to the other sides</param>
        /// <param name="account">an actual config object</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setDisplayName(String newDisplayName, ref PjsuaAccConfig account)
        {
            account.displayName = newDisplayName;
        }

        /// <summary>
        /// Set the account to login as
        /// works onCfg
        /// </summary>
        /// <param name="newDisplayName">displayName as appears to the other sides</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setDisplayName(String newDisplayName)
        {
            setDisplayName(newDisplayName, ref cfg2);
        }


        /// <summary>
        /// Get the current displayName
        /// </summary>
        /// <param name="acc_id">the id of the account to check (default=0)</param>
        /// <returns>actual displayName or empty string</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public String getDisplayName(int acc_id = 0)
        {
            if (cfg[acc_id].displayName != null)
            { 
                return cfg[acc_id].displayName;
            }
            return "";
        }

        /// <summary>
        /// Clear all destination addresses for a specified account
        /// </summary>
        /// <param name="acc_id">the account to update</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void clearDest(int acc_id = 0)
        {
            if (cfg[acc_id] != null)
            {
                cfg[acc_id].ClearDest();
                return;
            }
            if (cfg2 != null)
            {
                cfg2.ClearDest();
            }
        }

        /// <summary>
        /// Add a new destination address for a specified account
        /// </summary>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addDest(String newServer, String newPort, ref PjsuaAccConfig account)
        {
            account.AddDest(new PjsuaServerDef(newServer, newPort));
        }

        /// <summary>
        /// Add a new destination address for a specified account - for cfg2
        /// </summary>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <returns>nothing</returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addDest(String newServer, String newPort)
        {
            addDest(newServer, newPort, ref cfg2);
        }
        /// <summary>
        /// Add a new destination address for a specified account
        /// </summary>
        /// <param name="newPrefix">prefix for a given destination</param>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <param name="newSuffix">suffix for a given destination</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addDest(String newPrefix, String newServer, String newPort, String newSuffix, ref PjsuaAccConfig account)
        {
            PjsuaServerDef newServerDef = new PjsuaServerDef(newPrefix, newServer, newPort, newSuffix);
            account.AddDest(newServerDef);
        }


        /// <summary>
        /// Add a new destination address for a specified account - for cfg2
        /// </summary>
        /// <param name="newPrefix">prefix for a given destination</param>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <param name="newSuffix">suffix for a given destination</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addDest(String newPrefix, String newServer, String newPort, String newSuffix)
        {
            addDest(newPrefix, newServer, newPort, newSuffix, ref cfg2);
        }


        #region public functions - proxy

        /// <summary>
        /// Clear all proxy addresses for a specified account
        /// </summary>
        /// <param name="account">the account to update</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void clearProxy(ref PjsuaAccConfig account)
        {
            account.ClearProxy();
        }


        /// <summary>
        /// Clear all proxy addresses for a specified account - for cfg2
        /// </summary>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void clearProxy()
        {
            cfg2.ClearProxy();
        }

        /// <summary>
        /// Add a new proxy address for a specified account
        /// </summary>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void addProxy(String newServer, String newPort, ref PjsuaAccConfig account)
        {
            account.AddProxy(new PjsuaServerDef(newServer, newPort));

        }

        /// <summary>
        /// Add a new proxy address for a specified account - for cfg2
        /// </summary>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addProxy(String newServer, String newPort)
        {
            addProxy(newServer, newPort, ref cfg2);
        }
        /// <summary>
        /// Add a new proxy address for a specified account
        /// </summary>
        /// <param name="newPrefix">prefix for a given proxy</param>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <param name="newSuffix">suffix for a given proxy</param>
        /// <returns>nothing</returns>
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void addProxy(String newPrefix, String newServer, String newPort, String newSuffix, ref PjsuaAccConfig account)
        {
            account.AddProxy(new PjsuaServerDef(newPrefix, newServer, newPort, newSuffix));
        }


        /// <summary>
        /// Add a new proxy address for a specified account - for cfg2
        /// </summary>
        /// <param name="newPrefix">prefix for a given proxy</param>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <param name="newSuffix">suffix for a given proxy</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addProxy(String newPrefix, String newServer, String newPort, String newSuffix)
        {
            addProxy(newPrefix, newServer, newPort, newSuffix, ref cfg2);
        }

        /// <summary>
        /// Clear all TURN addresses for a specified account
        /// </summary>
        /// <param name="account">the account to update</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void clearTurn(ref PjsuaAccConfig account)
        {
            account.ClearTurn();
        }

        /// <summary>
        /// Clear all TURN addresses for a specified account - onCfg2
        /// </summary>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void clearTurn()
        {
            cfg2.ClearTurn();
        }

        /// <summary>
        /// Add a new TURN address for a specified account
        /// </summary>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <param name="newRealm">new realm</param>
        /// <param name="newUser">new username to login as</param>
        /// <param name="newPass">new password to use</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addTurn(String newServer, String newPort, String newRealm, String newUser, String newPass, ref PjsuaAccConfig account)
        {
            account.AddTurn(new PjsuaTurnDef(newServer, newPort, newRealm, newUser, newPass));

        }
        /// <summary>
        /// Add a new TURN address for a specified account - onCfg2 global account object
        /// </summary>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <param name="newRealm">new realm</param>
        /// <param name="newUser">new username to login as</param>
        /// <param name="newPass">new password to use</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addTurn(String newServer, String newPort, String newRealm, String newUser, String newPass)
        {
            addTurn(newServer, newPort, newRealm, newUser, newPass, ref cfg2);
        }


        /// <summary>
        /// Add a new server for connection for a specified account
        /// </summary>
        /// <param name="newPrefix">prefix for a given proxy</param>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <param name="newSuffix">suffix for a given proxy</param>
        /// <param name="newEnabled">is the address enabled to use</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void addProxy(String newPrefix, String newServer, String newPort, String newSuffix, bool newEnabled, ref PjsuaAccConfig account)
        {
            account.AddProxy(new PjsuaServerDef(newPrefix, RennoZa.Common.Utils.Converter.SafeTrim(newServer), RennoZa.Common.Utils.Converter.SafeTrim(newPort), newSuffix, newEnabled));
        }
        /// <summary>
        /// Add a new server for connection
        /// </summary>
        /// <param name="newPrefix">prefix for a given proxy</param>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <param name="newSuffix">suffix for a given proxy</param>
        /// <param name="newEnabled">is the address enabled to use</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addProxy(String newPrefix, String newServer, String newPort, String newSuffix, bool newEnabled)
        {
            addProxy(newPrefix, newServer, newPort, newSuffix, newEnabled, ref cfg2);
        }

        /// <summary>
        /// Setter for setting the use_ice flag
        /// </summary>
        /// <param name="newICE">value to use</param>
        /// <param name="account">the account to set by reference</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setICE(bool newICE, ref PjsuaAccConfig account)
        {
            account.use_ice = newICE;
        }

        /// <summary>
        /// Setter for setting the use_ice flag onCfg2
        /// </summary>
        /// <param name="newICE">value to use</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setICE(bool newICE)
        {
            setICE(newICE, ref cfg2);
        }

        /// <summary>
        /// Setter for setting the sip_transport value
        /// </summary>
        /// <param name="newSipTransport">value to use</param>
        /// <param name="account">account to set by reference</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setSipTransport(Common.Enumerations.EnumTransportType newSipTransport, ref PjsuaAccConfig account)
        {
            DebugCheck.IsTAppCenterOK("AppCenter.setSipTransport(Common.Enumerations.EnumTransportType newSipTransport): verified");
            DebugCheck.IsTAppCenter1stAccountOK("AppCenter.setSipTransport(Common.Enumerations.EnumTransportType newSipTransport): verified");
            account.sip_transport = (PjsuaTransportType)newSipTransport;
        }

        /// <summary>
        /// Setter for setting the sip_transport value onCfg2
        /// </summary>
        /// <param name="newSipTransport">value to use</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setSipTransport(Common.Enumerations.EnumTransportType newSipTransport)
        {
            setSipTransport(newSipTransport, ref cfg2);
        }

        #endregion public functions - proxy

        #region public functions - stun

        /// <summary>
        /// Clear all STUN addresses for a specified account
        /// </summary>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void clearSTUN(ref PjsuaAccConfig account)
        {
            account.ClearStun();
        }

        /// <summary>
        /// Clear all STUN addresses for a specified account - onCfg2
        /// </summary>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void clearSTUN()
        {
            cfg2.ClearStun();
        }

        /// <summary>
        /// Add a new STUN address for a specified account
        /// </summary>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void addSTUN(String newServer, String newPort, ref PjsuaAccConfig account)
        {
            account.AddStun(new PjsuaServerDef(newServer, newPort));
        }

        /// <summary>
        /// Add a new STUN address for a specified account - onCfg2
        /// </summary>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addSTUN(String newServer, String newPort)
        {
            addSTUN(newServer, newPort, ref cfg2);
        }


        /// <summary>
        /// Add a new STUN address for a specified account
        /// </summary>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <param name="newEnabled">if the address is enabled to select</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addSTUN(String newServer, String newPort, bool newEnabled, ref PjsuaAccConfig account)
        {
            account.AddStun(new PjsuaServerDef(RennoZa.Common.Utils.Converter.SafeTrim(newServer), RennoZa.Common.Utils.Converter.SafeTrim(newPort), newEnabled));
        }


        /// <summary>
        /// Add a new STUN address for a specified account
        /// </summary>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <param name="newEnabled">if the address is enabled to select</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addSTUN(String newServer, String newPort, bool newEnabled)
        {
            addSTUN(newServer, newPort, newEnabled, ref cfg2);
        }

        /// <summary>
        /// Clear all TURN addresses for a specified account
        /// </summary>
        /// <param name="account">account to be cleared</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void clearTURN(ref PjsuaAccConfig account)
        {
            account.ClearTurn();
        }

        /// <summary>
        /// Clear all TURN addresses for a specified account - onCfg2
        /// </summary>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void clearTURN()
        {
            cfg2.ClearTurn();
        }

        /// <summary>
        /// Add a new TURN address for a specified account
        /// </summary>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <param name="newRealm">new realm to use</param>
        /// <param name="newUser">new username to login as</param>
        /// <param name="newPassword">new password to use</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addTURN(String newServer, String newPort, String newRealm, String newUser, String newPassword, ref PjsuaAccConfig account)
        {
            account.AddTurn(new PjsuaTurnDef(newServer, newPort, newRealm, newUser, newPassword));
        }

        /// <summary>
        /// Add a new TURN address for a specified account - onCfg2
        /// </summary>
        /// <param name="newServer">new server address for destination</param>
        /// <param name="newPort">new port number for destination</param>
        /// <param name="newRealm">new realm to use</param>
        /// <param name="newUser">new username to login as</param>
        /// <param name="newPassword">new password to use</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addTURN(String newServer, String newPort, String newRealm, String newUser, String newPassword)
        {
            addTURN(newServer, newPort, newRealm, newUser, newPassword, ref cfg2);
        }

        #endregion public functions - stun

        /// <summary>
        /// Prepare the config
        /// </summary>
        /// <param name="account">the account to prepare</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setAccConfig(ref PjsuaAccConfig account)
        {
            String l_userName = account.userName;
            String l_domain = account.domain;

            account.id = (String.IsNullOrEmpty(account.displayName) ? "" : "\"" + account.displayName + "\" ")
                + "<" + class_phone.
                    JoinWholeAddress(l_userName + "@" + l_domain,
                                     account.sip_transport)
                + ">";
            account.reg_uri = class_phone.JoinWholeAddress(l_domain, account.sip_transport);
            account.domain = class_phone.AddTransport(l_domain, account.sip_transport);
        }
        /// <summary>
        /// Set the configuration object for using SipEngine - acc2
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setAccConfig()
        {
            setAccConfig(ref cfg2);
        }

        /// <summary>
        /// Setter for managing the call state Thread start and trigger
        /// </summary>
        /// <param name="startflag">specify in case of thread is stopped</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void aciThreadChange(bool startflag)
        {
            lock (this)
            {
                if (startflag)
                {
                    if (threadflag)
                    {
                        return;
                    }
                    threadflag = true;
                    th_aci = new Thread(new ThreadStart(aciThreadMain));
                    th_aci.Start();
                }
                else
                {
                    threadflag = false;
                }
            }
        }

        /// <summary>
        /// The threaded actions of callstateVarNotify
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void aciThreadMain()
        {
            while (callQueueWaiting())
            {
                threadedProcessing = true;
                try
                {

                    CallStateQueueDef newQueueDef; lock (callQueue) newQueueDef = callQueue.Dequeue();

                    Console.WriteLine("--" + newQueueDef.reqType);

                    switch (newQueueDef.ReqType)
                    {
                        case CallStateQueueReq.callUpdate:
                            CallNotifyUpdateAll();
                            break;
                        case CallStateQueueReq.callChange:
                            aciThreadWork(newQueueDef.CallData);
                            break;
                        case CallStateQueueReq.vidConnect:
                            ConnectVideoNotify(newQueueDef.ConVidData);
                            break;
                        case CallStateQueueReq.vidDisconnect:
                            StopVideoNotify(newQueueDef.DisVidData);
                            break;
                        default:
                            CommonLogger.Warn("AppCenter.CallsThread, aciThreadWotk() called with unsupported parameter: " + newQueueDef.reqType);
                            threadedProcessing = false;
                            break;
                    }

                }
                catch (Exception ex)
                {
                    CommonLogger.Warn("MainForm.ICallState, aciThreadWotk() error!", ex);
                    threadedProcessing = false;
                }

                while (threadedProcessing)
                {
                    Thread.Sleep(5);
                }
            }
        }


        #region AppStatus
        /// <summary>
        /// Transitional getter to have the main account info of type IAppAccInfo
        /// </summary>
        public IAppAccInfo AppAcc
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return appAccInfo[0];
            }
        }
        /// <summary>
        /// Register for connect a viewer to AppStatus - must be set before first SipEngine call to work
        /// </summary>
        /// <param name="newAppStatus">the AppStatus connector to be set</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addAppStatusListener(IViewAppStatus newAppStatus)
        {
            if (!appStatusViewList.Contains(newAppStatus))
            {
                appStatusViewList.Add(newAppStatus);
            }
        }
        /// <summary>
        /// Native layers account state change event handling delegate
        /// </summary>
        /// <param name="newPjsuaAccInfo">the event data</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RegStateDelegate(PjsuaAccInfo newPjsuaAccInfo)
        {
            CommonLogger.Debug("AppCenter, RegStateDelegate(PjsuaAccInfo newPjsuaAccInfo): called");

            int cID = newPjsuaAccInfo.id;
            appStateUpdate(newPjsuaAccInfo);
            appStateNotify(cID);
            updateAppDataAfterLogin(cID);
            CommonLogger.Debug("AppCenter, RegStateDelegate(PjsuaAccInfo newPjsuaAccInfo): finished");
        }

        /// <summary>
        /// Update static appAccInfo store, reload the application data if the login changed
        /// </summary>
        /// <param name="newPjsuaAccInfo">PjsuaAccInfo to update to appAccInfo</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void appStateUpdate(PjsuaAccInfo newPjsuaAccInfo)
        {
            int id = newPjsuaAccInfo.id;
            String l_oldUser = "";
            try
            {
                l_oldUser = appAccInfo[id].acc_uri;
            }
            catch (Exception ex)
            {
                CommonLogger.Warn("AppCenter.RegState, appStatePreAction: appAccInfo table error.", ex);
                return;
            }

            AppAccInfo.copyPjsuaAccInfo(newPjsuaAccInfo, ref appAccInfo[id]);
            if (l_oldUser != appAccInfo[id].acc_uri)
            {
                appAccInfo[id].loginChanged = true;
            }
            if (appAccInfo[id].loginChanged)
            {
                appconf.MakeDefault(IsTMeeting);
                ReadAppData();
                appconf.ApplyAppData();
                SaveAppData();
                appconf.SaveUserStatusLine();
            }
        }

        /// <summary>
        /// Check if an internet connection is available
        /// </summary>
        /// <returns>true if a public web page could be opened</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool checkServerConnection()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    using (client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Dispatch updated registration state to AppStatusViewList
        /// </summary>
        /// <param name="acc_id">Account id to notify regarding update. Used to access the appAccInfo.</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void appStateNotify(int acc_id)
        {
            CommonLogger.Debug("AppCenter.RegState, appStateNotify(int acc_id): acc_id=" + acc_id);
            if (appAccInfo == null)
            {
                CommonLogger.Debug("AppCenter.RegState, appStateNotify(int acc_id): appAccInfo==null");
            }
            else
            {
                CommonLogger.Debug("AppCenter.RegState, appStateNotify(int acc_id): appAccInfocount=" + appAccInfo.Count());
            }

            if (appAccInfo[acc_id] == null)
            {
                appAccInfo[acc_id] = new AppAccInfo();
                appAccInfo[acc_id].online_status_text = "Not registered";
            }

            foreach (IViewAppStatus currView in appStatusViewList)
            {
                if (currView.TheStatusForm != null)
                {
                    if (currView.TheStatusForm.InvokeRequired)
                    {
                        currView.TheStatusForm.Invoke(new Action<IAppAccInfo>(currView.AppStatusChanged), 
                            appAccInfo[acc_id]);
                    }
                    else
                    {
                        currView.AppStatusChanged(appAccInfo[acc_id]);
                    }
                }
            }

        }

        /// <summary>
        /// Application logic updates if the SipEngine enable registration state change
        /// 
        /// Updates appropriate parts of the application
        /// </summary>
        /// <param name="acc_id">The account to check status for</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void updateAppDataAfterLogin(int acc_id)
        {
            appAccInfo[acc_id].loginChanged = false;

        }
        #endregion AppStatus

        #region interface check

        /// <summary>
        /// Check, if connection i valid on any interface
        /// </summary>
        /// <param name="acc_id">The account to check status for</param>
        /// <returns>ConnectionCheckData object pointing to connection status</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConnectionCheckData checkInterface(int acc_id = 0)
        {
            ConnectionCheckData retv = new ConnectionCheckData();

            String checkVal = appAccInfo[acc_id].domain;
            if (String.IsNullOrEmpty(checkVal))
            {
                return retv;
            }
            int pos = checkVal.IndexOf(";");
            if (pos > 0)
            {
                checkVal = checkVal.Substring(0, pos);
            }

            if (String.IsNullOrEmpty(checkVal))
            {
                return retv;
            }
            if (class_phone == null)
            {
                return retv;
            }
            ConnectionData p_retv = class_phone.checkInterface(checkVal);
            retv.Success = true; // only reached if not thrown
            if (p_retv.server_addr != 0 && p_retv.interface_addr != 0)
            {
                retv.HasConnection = true;
            }
            retv.Interface = p_retv.interface_addr;
            return retv;
        }
        #endregion interface check
        #endregion public functions


        #region private funcs

        #region data storage management

        /// <summary>
        /// Read the nonGUI config data from contacts database, moved here from AppConfig to avoid
        /// directly passing db to appconf
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void ReadContactsData()
        {
            // Get the list of contacts and groups 
            O.updateContactsTable();

            while (contactsEngine.getCount() > 0)
            {
                contactsEngine.RemoveAll();
            }

            for (int i = 0; i < O.getContactsCount(); i++)
            {
                contactsEngine.itemInsert(O.getContactAtInd(i), true);
            }

            RefreshGroupData();
        }

        /// <summary>
        /// External commnad (usually from Tray_Icon) to refresh group data
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RefreshGroupData()
        {
            O.updateGroupsTable();

            while (groupsEngine.getCount() > 0)
            {
                groupsEngine.RemoveAll();
            }

            for (int i = 0; i < O.getGroupsCount(); i++)
            {
                groupsEngine.itemInsert(O.getGroupAtInd(i), true);
            }
        }

        /// <summary>
        /// External commnad (usually from Tray_Icon) to call the user on the action point
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CmdMakeCallOnCurrContact()
        {
            if (!IsLoggedIn) return;
            if (contactsEngine == null) return;
            Contact theContact = contactsEngine.getCurrItem();
            if (theContact == null) return;
            ContactItemPhone thePhone = theContact.Phones.Primary;
            if (thePhone == null) return;

            String L_Phone = thePhone.Number;

            addNewCallInitEntry(L_Phone, theContact);

            MakeCall(L_Phone, true, 0, false, -1);
        }

        /// <summary>
        /// External add contact command from Tray_Icon
        /// </summary>
        /// <param name="user">string to add as new user - username</param>
        /// <returns>nothing</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CmdAddContact(String user = null)
        {
            if (contactsEngine == null)
            {
                return;
            }
            if (groupsEngine != null)
            {
                groupsEngine.setHighlited(null);
            }

            contactsEngine.setHighlited(null);

            contactsEngine.startAddNew(user);
        }

        /// <summary>
        /// External remove contact command from Tray_Icon
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CmdRemoveCurrContact()
        {
            if (contactsEngine == null)
            {
                return;
            }
            contactsEngine.actionDelete();
        }

        /// <summary>
        /// External add group command from Tray_Icon
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CmdAddGroup()
        {
            if (groupsEngine == null)
            {
                return;
            }

            groupsEngine.setHighlited(null);
            if (contactsEngine != null)
            {
                contactsEngine.setHighlited(null);
            }
            groupsEngine.startAddNew(null);
        }

        /// <summary>
        /// External remove group command from Tray_Icon
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CmdRemoveCurrGroup()
        {
            if (groupsEngine == null)
            {
                return;
            }
            groupsEngine.actionDelete();
        }

        /// <summary>
        /// Search for id of a contact on its phone number
        /// </summary>
        /// <param name="Number">The mobile or internal number</param>
        /// <param name="isInt">flag, if the number is internal</param>
        /// <returns>the contact's id</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public String getContactIdForAddr(String Number, bool isInt)
        {
            if (isInt)
            {
                return O.getContactID_INT(Number);
            }
            else
            {
                return O.getContactID_SIP(Number);
            }

        }

        /// <summary>
        /// Search for username of a contact on the phone number
        /// </summary>
        /// <param name="Number">The mobile or internal number</param>
        /// <param name="isInt">flag, if the number is internal</param>
        /// <returns>a string with username</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public String getUsernameForAddr(String Number, bool isInt)
        {
            String id = getContactIdForAddr(Number, isInt);
            if (String.IsNullOrEmpty(id))
            {
                return "";
            }
            return O.getUsername_ID(id);
        }

        /// <summary>
        /// Setter for Tray_Icon's function access to contact add
        /// </summary>
        public IViewContact ContactChangedConnector
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                contactChangedConnector = value;
            }
        }

        /// <summary>
        /// Entry point for externally initiated contact add/modify events
        /// </summary>
        /// <param name="newContactEventData">serious data, the ContactItem object</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void NewContactEventAddDelegate(String newContactEventData)
        {
            CommonLogger.Debug("AppCente.Contacts, NewContactEventAddDelegate(String newContactEventData): called");


            if (contactChangedConnector == null)
            {

                CommonLogger.Debug("AppCente.Contacts, NewContactEventAddDelegate(String newContactEventData): no connector, exiting");
                return;
            }

            if (contactChangedConnector.TheContactForm.InvokeRequired)
            {
                contactChangedConnector.TheContactForm.Invoke(
                    new Action<String>(contactChangedConnector.ContactChangedAdd), newContactEventData);
            }
            else
            {
                contactChangedConnector.ContactChangedAdd(newContactEventData);
            }

            CommonLogger.Debug("AppCente.Contacts, NewContactEventAddDelegate(String newContactEventData): finished");
        }

        /// <summary>
        /// Entry point for externally initiated contact delete events
        /// </summary>
        /// <param name="newContactEventData">serious data, the ContactItem object</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void NewContactEventDelDelegate(String newContactEventData)
        {
            CommonLogger.Debug("AppCente.Contacts, NewContactEventDelDelegate(String newContactEventData): called");

            if (contactChangedConnector == null)
            {

                CommonLogger.Debug("AppCente.Contacts, NewContactEventDelDelegate(String newContactEventData): no connector, exiting");
                return;
            }
            if (contactChangedConnector.TheContactForm.InvokeRequired)
            {
                contactChangedConnector.TheContactForm.Invoke(
                    new Action<String>(contactChangedConnector.ContactChangedDel), newContactEventData);
            }
            else
            {
                contactChangedConnector.ContactChangedDel(newContactEventData);
            }

            CommonLogger.Debug("AppCente.Contacts, NewContactEventDelDelegate(String newContactEventData): finished");
        }



        /// <summary>
        /// Setter for setting a IViewHistory for handling call buzz to calltype history
        /// </summary>
        /// <param name="newHistory">the new io calls viewer handle</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setConnectHistory(IViewHistory newHistory)
        {
            ioCallsConnector = newHistory;
        }

        #endregion Contacts

        #endregion private funcs
    }

}
