/*
 * Relays video and camera-preview events from the ClassPhone to registered IViewConnectVideo
 * listeners, and also covers phone setup, login across eight account slots and outgoing calls.
 * Each listener is called on its form's thread through Invoke when InvokeRequired is true, and
 * directly otherwise. Listeners are filtered by InterfaceType: preview events go to vitPreview or
 * vitBoth, call video events to vitCall or vitBoth. The phone callbacks OnConnectVideo and
 * OnStopVideo only put requests on callStateQueue and run its handler, while the Direct variants
 * and the public Notify methods call listeners at once and then set the call's IsActiveVideo flag.
 * InitializePhone must run before the preview, login and call methods do anything, because they
 * read appClassPhone.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using SipEngine;
using RennoZa;
using RennoZa.App;
using RennoZa.App.DataTypes;
using RennoZa.App.Enums;
using RennoZa.App.Forms;
using RennoZa.App.Forms.VideoForm;
using RennoZa.App.Forms.StatusForm;
using RennoZa.App.Interfaces;
using RennoZa.Common;
using RennoZa.Common.Contacts;
using RennoZa.Common.Database;
using RennoZa.Common.DataTypes.Connectivity;
using RennoZa.Common.Enumerations;
using RennoZa.Common.Logger;
using RennoZa.Common.SysInfo;
using RennoZa.Common.Utils;
using RennoZa.Common.WebMail;
using RennoZa.Properties;

namespace RennoZa.App
{
  public partial class AppCenter : IDisposable
  {
    /// <summary>
    /// Registers a listener at most once, so adding the same instance again has no effect and it
    /// still gets each notification once.
    /// </summary>
    public void addConnectVideoListener(IViewConnectVideo newConnectVideo)
    {
      if (this.connectVideoTargets.Contains(newConnectVideo))
        return;
      this.connectVideoTargets.Add(newConnectVideo);
    }

    /// <summary>
    /// Removing a listener that was never added does nothing.
    /// </summary>
    public void removeConnectVideoListener(IViewConnectVideo newConnectVideo)
    {
      if (!this.connectVideoTargets.Contains(newConnectVideo))
        return;
      this.connectVideoTargets.Remove(newConnectVideo);
    }

    /// <summary>
    /// Starts the preview on a new named thread so the caller does not wait for the camera. Nothing
    /// happens while appClassPhone is null, that is before InitializePhone or after
    /// PhoneDeinitialize.
    /// </summary>
    public void StartLocalCameraPreview()
    {
      if (this.appClassPhone == null)
        return;
      new Thread(new ThreadStart(this.appClassPhone.StartVideoPreview))
      {
        Name = "START_LOCAL_CAMERA_PREVIEW"
      }.Start();
    }

    public void StopLocalCameraPreview()
    {
      if (this.appClassPhone == null)
        return;
      new Thread(new ThreadStart(this.appClassPhone.StopVideoPreview))
      {
        Name = "STOP_LOCAL_CAMERA_PREVIEW"
      }.Start();
    }

    /// <summary>
    /// Compares against the phone's current webcam ID first. Changing from 1 to 1 returns at once,
    /// while changing from 1 to 2 starts CHANGE_LOCAL_CAMERA_PREVIEW with the boxed 2 as its
    /// argument.
    /// </summary>
    public void ChangeLocalCameraPreview(int newWebcamID)
    {
      if (this.appClassPhone == null || newWebcamID == this.appClassPhone.GetWebcamID())
        return;
      new Thread(new ParameterizedThreadStart(this.ChangeLocalCameraPreviewTHREAD))
      {
        Name = "CHANGE_LOCAL_CAMERA_PREVIEW"
      }.Start(newWebcamID);
    }

    /// <summary>
    /// Thread body for ChangeLocalCameraPreview. The argument arrives as object, so null or
    /// anything that is not an int is ignored. IsLoggedIn is read when the thread runs, not when
    /// the change was requested.
    /// </summary>
    protected void ChangeLocalCameraPreviewTHREAD(object arg)
    {
      if (this.appClassPhone == null || arg == null || !(arg is int))
        return;
      int number = (int) arg;
      if (this.IsLoggedIn)
      {
        // The running preview is stopped before the saved webcam ID changes, then restarted with
        // the new number passed explicitly. When not logged in, only the configuration is updated
        // and no preview is touched.
        this.appClassPhone.StopVideoPreview();
        this.appConf.SetWebcamID(number);
        this.appClassPhone.StartVideoPreview(number, false);
      }
      else
        this.appConf.SetWebcamID(number);
    }

    /// <summary>
    /// Callback from the phone; passes the handle through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnLocalCameraPreviewConfigChanged(IntPtr b)
    {
      this.LocalCameraPreviewConfigChanged(b);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LocalCameraPreviewConfigChanged(IntPtr b)
    {
      CommonLogger.Debug("AppCente.ConnectVideo, LocalCameraPreviewConfigChanged(System.IntPtr prevHandle): called");
      // Walks all registered listeners and skips any whose TheVideoForm is null or whose
      // InterfaceType is vitCall. Each remaining listener gets the handle on its form's thread
      // when InvokeRequired is true.
      foreach (IViewConnectVideo connectVideoTarget in this.connectVideoTargets.Cast<IViewConnectVideo>())
      {
        EnumVidInterfaceType interfaceType = connectVideoTarget.InterfaceType;
        if (interfaceType == EnumVidInterfaceType.vitBoth || interfaceType == EnumVidInterfaceType.vitPreview)
        {
          IViewConnectVideo val = connectVideoTarget;
          if (val.TheVideoForm != null)
          {
            IViewConnectVideo viewConnectVideo = val;
            if (viewConnectVideo.TheVideoForm.InvokeRequired)
              viewConnectVideo.TheVideoForm.Invoke(new Action<IntPtr>(viewConnectVideo.LocalCameraPreviewConfigChanged), b);
            else
              viewConnectVideo.LocalCameraPreviewConfigChanged(b);
          }
        }
      }
      CommonLogger.Debug("AppCente.ConnectVideo, LocalCameraPreviewConfigChanged(System.IntPtr prevHandle): finished");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnLocalCameraPreviewInActiveCallChanged(IntPtr b)
    {
      this.LocalCameraPreviewInActiveCallChanged(b);
    }

    /// <summary>
    /// Callback from the phone; passes the handle through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LocalCameraPreviewInActiveCallChanged(IntPtr b)
    {
      CommonLogger.Debug("AppCente.ConnectVideo, LocalCameraPreviewInActiveCallChanged(System.IntPtr prevHandle): called");
      // Uses the same filter and thread dispatch as LocalCameraPreviewConfigChanged, but calls the
      // listener's handler for a preview change during an active call.
      foreach (IViewConnectVideo connectVideoTarget in this.connectVideoTargets.Cast<IViewConnectVideo>())
      {
        EnumVidInterfaceType interfaceType = connectVideoTarget.InterfaceType;
        if (interfaceType == EnumVidInterfaceType.vitBoth || interfaceType == EnumVidInterfaceType.vitPreview)
        {
          IViewConnectVideo val = connectVideoTarget;
          if (val.TheVideoForm != null)
          {
            IViewConnectVideo viewConnectVideo = val;
            if (viewConnectVideo.TheVideoForm.InvokeRequired)
              viewConnectVideo.TheVideoForm.Invoke(new Action<IntPtr>(viewConnectVideo.LocalCameraPreviewInActiveCallChanged), b);
            else
              viewConnectVideo.LocalCameraPreviewInActiveCallChanged(b);
          }
        }
      }
      CommonLogger.Debug("AppCente.ConnectVideo, LocalCameraPreviewInActiveCallChanged(System.IntPtr prevHandle): finished");
    }

    /// <summary>
    /// Synchronous path: looks up call b and notifies listeners on the current thread, with no
    /// queueing. vidList must not be null because its Count is logged before anything else. An
    /// unknown call ID returns without notifying anyone.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ConnectVideoDirect(string b, IntPtr c, IntPtr d, List<IntPtr> vidList)
    {
      CommonLogger.Debug("AppCente.ConnectVideo, ConnectVideoDelegate(...): called");
      CommonLogger.Debug("AppCente.ConnectVideo, ConnectVideoDelegate(...): vidListCount: " + vidList.Count.ToString());
      if (!this.callData.ContainsKey(b))
        return;
      AppCallInfo callInfo = this.callData[b];
      ConnectVideoData connectVideoData = new ConnectVideoData();
      connectVideoData.callInfo = callInfo;
      // c becomes vidPtr and d becomes prevPtr in the data handed to listeners.
      connectVideoData.vidPtr = c;
      connectVideoData.prevPtr = d;
      connectVideoData.vidList = vidList;
      this.ConnectVideoNotify(connectVideoData);
      CommonLogger.Debug("AppCente.ConnectVideo, ConnectVideoDelegate(...): finished");
    }

    /// <summary>
    /// Phone callback that builds the same ConnectVideoData as ConnectVideoDirect but does not
    /// notify. It enqueues a vidConnect request and starts the queue handler, so video connects are
    /// processed in sequence with the other CallStateQueueReq requests.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnConnectVideo(string b, IntPtr c, IntPtr d, List<IntPtr> vidList)
    {
      CommonLogger.Debug("AppCente.ConnectVideo, ConnectVideoDelegate(...): called");
      CommonLogger.Debug("AppCente.ConnectVideo, ConnectVideoDelegate(...): vidListCount: " + vidList.Count.ToString());
      if (!this.callData.ContainsKey(b))
        return;
      AppCallInfo callInfo = this.callData[b];
      ConnectVideoData connectVideoData = new ConnectVideoData();
      connectVideoData.callInfo = callInfo;
      connectVideoData.vidPtr = c;
      connectVideoData.prevPtr = d;
      connectVideoData.vidList = vidList;
      this.callStateQueue.Enqueue(new CallStateQueueDef(CallStateQueueReq.vidConnect, connectVideoData));
      this.CallStateQueueHandlerRun(true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SetVideoActive(ref AppCallInfo info)
    {
      info.currState.IsActiveVideo = true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<IntPtr> GetVidWinList()
    {
      return this.GetClassPhone().GetVidWinList();
    }

    /// <summary>
    /// Notifies only vitCall and vitBoth listeners that have a form. IsActiveVideo is set after
    /// every listener has been handled, and it is set even if no listener matched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ConnectVideoNotify(ConnectVideoData cvd)
    {
      foreach (IViewConnectVideo connectVideoTarget in this.connectVideoTargets.Cast<IViewConnectVideo>())
      {
        EnumVidInterfaceType interfaceType = connectVideoTarget.InterfaceType;
        if (interfaceType == EnumVidInterfaceType.vitBoth || interfaceType == EnumVidInterfaceType.vitCall)
        {
          IViewConnectVideo val = connectVideoTarget;
          if (val.TheVideoForm != null)
          {
            IViewConnectVideo viewConnectVideo = val;
            if (viewConnectVideo.TheVideoForm.InvokeRequired)
              viewConnectVideo.TheVideoForm.Invoke(new Action<ConnectVideoData>(viewConnectVideo.ConnectVideo), cvd);
            else
              viewConnectVideo.ConnectVideo(cvd);
          }
        }
      }
      this.SetVideoActive(ref cvd.callInfo);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SetVideoInactive(ref AppCallInfo info)
    {
      info.currState.IsActiveVideo = false;
    }

    /// <summary>
    /// Synchronous counterpart of OnStopVideo. There is no callData check here; StopVideoNotify
    /// makes it after notifying listeners.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void StopVideoDirect(string b, List<IntPtr> vidList)
    {
      CommonLogger.Debug("AppCente.ConnectVideo, StopVideoDelegate(String call_id, List<IntPtr> vidList): called");
      DisconnectVideoData disconnectVideoData = new DisconnectVideoData();
      disconnectVideoData.call_id = b;
      disconnectVideoData.vidList = vidList;
      this.StopVideoNotify(disconnectVideoData);
      CommonLogger.Debug("AppCente.ConnectVideo, StopVideoDelegate(String call_id, List<IntPtr> vidList): finished");
    }

    /// <summary>
    /// Puts a vidDisconnect request on callStateQueue and runs the handler, in place of notifying
    /// listeners directly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnStopVideo(string b, List<IntPtr> vidList)
    {
      CommonLogger.Debug("AppCente.ConnectVideo, StopVideoDelegate(String call_id, List<IntPtr> vidList): called");
      DisconnectVideoData disconnectVideoData = new DisconnectVideoData();
      disconnectVideoData.call_id = b;
      disconnectVideoData.vidList = vidList;
      this.callStateQueue.Enqueue(new CallStateQueueDef(CallStateQueueReq.vidDisconnect, disconnectVideoData));
      this.CallStateQueueHandlerRun(true);
      CommonLogger.Debug("AppCente.ConnectVideo, StopVideoDelegate(String call_id, List<IntPtr> vidList): finished");
    }

    /// <summary>
    /// Listeners are told to disconnect even when the call ID is no longer in callData. Only the
    /// reset of IsActiveVideo depends on the entry still existing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void StopVideoNotify(DisconnectVideoData dcvd)
    {
      foreach (IViewConnectVideo connectVideoTarget in this.connectVideoTargets.Cast<IViewConnectVideo>())
      {
        EnumVidInterfaceType interfaceType = connectVideoTarget.InterfaceType;
        if (interfaceType == EnumVidInterfaceType.vitBoth || interfaceType == EnumVidInterfaceType.vitCall)
        {
          IViewConnectVideo val = connectVideoTarget;
          if (val.TheVideoForm != null)
          {
            IViewConnectVideo viewConnectVideo = val;
            if (viewConnectVideo.TheVideoForm.InvokeRequired)
              viewConnectVideo.TheVideoForm.Invoke(new Action<DisconnectVideoData>(viewConnectVideo.DisconnectVideo), dcvd);
            else
              viewConnectVideo.DisconnectVideo(dcvd);
          }
        }
      }
      // A call that has already been removed is only logged at this point, because the listeners
      // were notified above.
      if (!this.callData.ContainsKey(dcvd.call_id))
      {
        CommonLogger.Debug("AppCente.ConnectVideo, StopVideoDelegate(String call_id, List<IntPtr> vidList): no call datga, exiting");
      }
      else
      {
        if (!this.callData.ContainsKey(dcvd.call_id))
          return;
        AppCallInfo info = this.callData[dcvd.call_id];
        this.SetVideoInactive(ref info);
      }
    }

    /// <summary>
    /// Holds one listener only; a later call replaces the earlier one instead of adding to it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void addAppCloseNotifyListener(IViewCloseAppNotify newAppCloseNotify)
    {
      this.appCloseNotify = newAppCloseNotify;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnCloseApplicationRequest()
    {
      CommonLogger.Debug("AppCente.CloseApplication, OnCloseApplicationRequestDelegate(): called");
      this.NotifyAppClose();
      CommonLogger.Debug("AppCente.CloseApplication, OnCloseApplicationRequestDelegate(): finished");
    }

    /// <summary>
    /// Does nothing when no close listener is registered. Otherwise it runs AppCloseNotify on the
    /// status form's thread when InvokeRequired is true.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void NotifyAppClose()
    {
      if (this.appCloseNotify == null)
        return;
      if (this.appCloseNotify.TheStatusForm.InvokeRequired)
        this.appCloseNotify.TheStatusForm.Invoke(new Action(appCloseNotify.AppCloseNotify));
      else
        this.appCloseNotify.AppCloseNotify();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ClassPhone GetClassPhone()
    {
      return this.appClassPhone;
    }

    public AppConfObj AppConf
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.appConf;
      }
    }

    /// <summary>
    /// Creates a new ClassPhone from arg, then assigns its callback delegates, mostly to handlers
    /// of this class. ApplyPhoneSettings runs only after all of these are assigned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializePhone(int arg)
    {
      this.appClassPhone = new ClassPhone(arg);
      this.appClassPhone.regStateDelegate = new DRegStateDelegate(this.OnRegState);
      this.appClassPhone.callStateDelegate = new DCallStateDelegate(this.OnCallState);
      this.appClassPhone.connectVideoDelegate = new DConnectVideoDelegate(this.OnConnectVideo);
      this.appClassPhone.stopVideoDelegate = new DStopVideoDelegate(this.OnStopVideo);
      this.appClassPhone.localCameraPreviewConfigChangedDelegate = new DLocalCameraPreviewConfigChangedDelegate(this.OnLocalCameraPreviewConfigChanged);
      this.appClassPhone.localCameraPreviewInActiveCallChangedDelegate = new DLocalCameraPreviewInActiveCallChangedDelegate(this.OnLocalCameraPreviewInActiveCallChanged);
      this.appClassPhone.callExistsDelegate = new DcallExistsDelegate(this.callExistsDelegate);
      this.appClassPhone.callIsInConference = new DcallExistsDelegate(this.callIsInConference);
      this.appClassPhone.onRxStateDelegate = new DonRxStateDelegate(this.onRxStateDelegate);
      this.appClassPhone.chatMessageFinished = new DChatMessegeFinished(this.ChatMessegeFinishedDelegate);
      this.appClassPhone.newChatMessage = new DNewChatMessage(this.NewChatMessageDelegate);
      this.appClassPhone.newChatMessage2 = new DNewChatMessage2(this.NewChatMessageDelegate2);
      this.appClassPhone.newVoicemail = new DNewVoicemail(this.updateHistoryVoicemail);
      this.appClassPhone.newAccountBalance = new DNewAccoountBalance(this.NewAccountBalanceDelegate);
      this.appClassPhone.newContactEventAdd = new DNewContactEvent(this.NewContactEventAddDelegate);
      this.appClassPhone.newContactEventDel = new DNewContactEvent(this.NewContactEventDelDelegate);
      this.appClassPhone.chatConfigChangedDelegate = new DChatConfigChanged(this.ChatConfigChangedTHREAD);
      this.appClassPhone.alertNotification = new DAlertNotification(this.OnAlertNotification);
      this.appClassPhone.WavPlayEnded = new DWavPlayEnded(this.WavPlayEndedD);
      this.appClassPhone.aviAnswerEnded = new DAviAnswerEnded(this.AviAnswerEndedTHREAD);
      this.appClassPhone.closeApplication = new DCloseApplication(this.OnCloseApplicationRequest);
      this.ApplyPhoneSettings();
    }

    /// <summary>
    /// Builds a fresh phone and resets per-session state: a new voicemail list, eight new
    /// account-info slots, and empty callData, calls and tempSmsList collections.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Reinitialize()
    {
      this.InitializePhone(this.GetPhoneParameter());
      this.sipVoicemailList = new BindingList<SipVoicemail>();
      // Creates eight slots, the same count that DoLogin and IsLoggedIn loop over.
      for (int index = 0; index < 8; ++index)
        this.appAccInfo[index] = new AppAccInfo();
      Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName);
      this.callData.Clear();
      this.calls.Clear();
      this.tempSmsList.Clear();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DoLogin()
    {
      this.DoLogin(ref this.appAccConfig);
    }

    /// <summary>
    /// Runs in a fixed order: PrepareLogin, putUserData, setAccConfig, then InitStack. A nonzero
    /// InitStack result marks every non-null slot PJSIP_SC_UNAUTHORIZED and notifies each slot in
    /// turn. A zero result goes on to AddAccount.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DoLogin(ref PjsuaAccConfig account)
    {
      this.PrepareLogin();
      this.putUserData(ref account);
      this.setAccConfig(ref account);
      if (this.GetClassPhone().InitStack() != 0)
      {
        for (int index = 0; index < 8; ++index)
        {
          if (this.appAccInfo[index] != null)
          {
            this.appAccInfo[index].status = pjsip_status_code.PJSIP_SC_UNAUTHORIZED;
            this.appStateNotify(index);
          }
        }
      }
      else
        this.AddAccount(ref account);
    }

    /// <summary>
    /// The slot index comes from the phone's AddAccount, so appAccInfo must already hold an object
    /// at that index, as Reinitialize provides. The config is stored at that index and the slot is
    /// reported as PJSIP_SC_TRYING.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddAccount(ref PjsuaAccConfig account)
    {
      int index = this.GetClassPhone().AddAccount(account);
      this.appAccIds[index] = account;
      this.appAccInfo[index].status = pjsip_status_code.PJSIP_SC_TRYING;
      this.appStateNotify(index);
    }

    /// <summary>
    /// Reports slot 0 only, even when other accounts are registered.
    /// </summary>
    public pjsip_status_code LoginStatus
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.appAccInfo[0].status;
      }
    }

    /// <summary>
    /// True as soon as any of the eight slots has PJSIP_SC_OK; false when none has. Preview changes
    /// and MakeCall both depend on this value.
    /// </summary>
    public bool IsLoggedIn
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        for (int index = 0; index < 8; ++index)
        {
          if (this.appAccInfo != null && this.appAccInfo[index].status == pjsip_status_code.PJSIP_SC_OK)
            return true;
        }
        return false;
      }
    }

    /// <summary>
    /// Any failure, such as a call_id missing from callData, is caught and reported as not on hold.
    /// Otherwise it is true if either the local side or the remote side holds the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool IsCallOnHold(string call_id)
    {
      bool flag;
      try
      {
        flag = this.callData[call_id].currState.IsLocalHold || this.callData[call_id].currState.IsRemoteHold;
      }
      catch
      {
        flag = false;
      }
      return flag;
    }

    /// <summary>
    /// Keys are copied into a list first, so the loop does not enumerate callData while EndCall
    /// runs, since EndCall may change it. An empty callData returns at once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void EndAllCalls()
    {
      if (this.callData.Count <= 0)
        return;
      List<string> stringList = new List<string>();
      foreach (KeyValuePair<string, AppCallInfo> keyValuePair in this.callData)
        stringList.Add(keyValuePair.Key);
      for (int index = 0; index < stringList.Count; ++index)
        this.EndCall(stringList[index], null);
    }

    /// <summary>
    /// Disposes the phone and clears the reference. The preview methods then do nothing until
    /// InitializePhone runs again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void PhoneDeinitialize()
    {
      if (this.appClassPhone == null)
        return;
      this.appClassPhone.Dispose();
      this.appClassPhone = null;
    }

    /// <summary>
    /// Cuts both the dialed address and each call's remote_info down to the text between the first
    /// ':' and the first '@'. For example, "sip:1001@host" becomes "1001", while "1001@host" has no
    /// ':' and stays whole. A match is a substring either way, so "100" matches "1001".
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool checkCallExists(string address)
    {
      if (this.callData == null)
        return false;
      int num1 = address.IndexOf(":");
      int num2 = address.IndexOf("@");
      if (num1 >= 0 && num2 > 0 && num2 > num1)
        address = address.Substring(num1 + 1, num2 - num1 - 1);
      string str1 = "";
      foreach (KeyValuePair<string, AppCallInfo> keyValuePair in this.callData)
      {
        string remoteInfo = keyValuePair.Value.remote_info;
        int num3 = remoteInfo.IndexOf(":");
        int num4 = remoteInfo.IndexOf("@");
        if (num3 >= 0 && num4 > 0 && num4 > num3)
          remoteInfo = remoteInfo.Substring(num3 + 1, num4 - num3 - 1);
        // On a match, the phone is asked whether the call really exists, and a confirmed call
        // returns true at once. An unconfirmed match remembers its key; when several match, the
        // last one is kept.
        if (remoteInfo.Contains(address) || address.Contains(remoteInfo))
        {
          if (this.appClassPhone.VerifyCallExistence(address))
            return true;
          str1 = keyValuePair.Key;
        }
      }
      // Reached only when no match was confirmed. The remembered entry is treated as stale and
      // removed, and false is returned so the new call can go ahead.
      if (!string.IsNullOrEmpty(str1))
        this.callData.Remove(str1);
      return false;
    }

    /// <summary>
    /// Keyed by the Ident that ContactExtractor derives from the address. Removing first makes a
    /// repeated address replace the stored contact instead of throwing on a duplicate key.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void addNewCallInitEntry(string newAddress, RennoZa.Common.Contacts.Contact newContact)
    {
      ContactExtractor contactExtractor = new ContactExtractor(newAddress);
      if (this.extendedContacts.ContainsKey(contactExtractor.Ident))
        this.extendedContacts.Remove(contactExtractor.Ident);
      this.extendedContacts.Add(contactExtractor.Ident, newContact);
    }

    /// <summary>
    /// Returns silently when not logged in, when the trimmed number is empty, or, outside
    /// phone-to-phone mode, when checkCallExists finds the address already in a call. The trimmed
    /// address is saved as the last call address before dialing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void MakeCall(string callNumber, bool withVideo, int acc_id = 0, bool addToConference = false, int destInd = -1)
    {
      if (!this.IsLoggedIn)
        return;
      string str = Converter.SafeTrim(callNumber);
      if (string.IsNullOrEmpty(str))
        return;
      if (!this.isPhoneToPhoneMode && this.checkCallExists(str))
        return;
      this.AppConf.SetLastCallAddress(str);
      // An address containing '@' is dialed with destination index -1. Any other number uses
      // destInd, or the index from getDestIndex when destInd is left at -1.
      if (str.IndexOf("@") >= 0)
      {
        this.appClassPhone.MakeCall(str, withVideo, addToConference, -1, acc_id);
      }
      else
      {
        int num = destInd;
        if (destInd == -1)
          num = this.getDestIndex(str);
        this.appClassPhone.MakeCall(str, withVideo, addToConference, num, acc_id);
      }
    }
  }
}
