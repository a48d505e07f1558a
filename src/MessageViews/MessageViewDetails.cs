/*
 * A chat details control that stacks a header panel over a message operator panel and shows one
 * chat message item. Setting the item or calling updateThisView adds a ViewUpdater to a shared
 * list and starts a thread for it. Each thread waits until its updater heads the list, then runs
 * on the UI thread to refresh the header contact, the operator's item, the edit mode and the
 * message view. It then removes the list head, so updates run one at a time in the order they were
 * queued. Global access and web API clients set through the properties are passed on to both child
 * panels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using RennoZa.Common.Chat;
using RennoZa.Common.Logger;

namespace MessageViews
{
  internal partial class MessageViewDetails : MessageItemDisplayBase, ChatControls.IMessageDetailsView
  {
    private System.ComponentModel.IContainer components;
    private OpenFileDialog fileOpenDlg;
    private ChatControls.ChatDetailsHeader pnlChatHeader;
    private MessageOperatorPanel pnlMessageOperator;
    private RennoZa.App.AppCenter appCenter;
    private bool isEditMode;
    public Pen BorderPen;
    private RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess access;
    private RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient webApi;

    protected override void Dispose(bool disposing){
      if(disposing && components != null){
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The header is added after the operator so that WinForms docks it to the top strip first, and
    /// the Fill-docked operator takes the remaining area below it. Both panels start with null
    /// access and web API clients until the properties below set them.
    /// </summary>
    private void InitializeComponent(){
      this.fileOpenDlg = new OpenFileDialog();
      this.pnlMessageOperator = new MessageOperatorPanel();
      this.pnlChatHeader = new ChatControls.ChatDetailsHeader();
      this.SuspendLayout();
      // 
      // pnlMessageOperator
      // 
      this.pnlMessageOperator.SetAutoScroll(true);
      this.pnlMessageOperator.SetDefaultHeight(385);
      this.pnlMessageOperator.Appearance.BackColor = Color.WhiteSmoke;
      this.pnlMessageOperator.Appearance.Options.UseBackColor = true;
      this.pnlMessageOperator.SetLastMessageTime(new DateTime(0L));
      this.pnlMessageOperator.LogIntegrationEnabled = false;
      this.pnlMessageOperator.Dock = DockStyle.Fill;
      this.pnlMessageOperator.Highlited = false;
      this.pnlMessageOperator.SetShowInput(true);
      this.pnlMessageOperator.SetSendConfirmationMode(false);
      this.pnlMessageOperator.SetSendingMessage(false);
      this.pnlMessageOperator.IsGrayedMode = false;
      this.pnlMessageOperator.SetVCardSendingMode(false);
      this.pnlMessageOperator.SetInputBackColor(Color.White);
      this.pnlMessageOperator.Location = new Point(0, 100);
      this.pnlMessageOperator.Margin = new Padding(0);
      this.pnlMessageOperator.Name = "pnlMessageOperator";
      this.pnlMessageOperator.Padding = new Padding(0, 1, 0, 0);
      this.pnlMessageOperator.Size = new Size(453, 385);
      this.pnlMessageOperator.TabIndex = 26;
      this.pnlMessageOperator.SetGlobalAccess(null);
      this.pnlMessageOperator.SetWebApi(null);
      // 
      // pnlChatHeader
      // 
      this.pnlChatHeader.Appearance.BackColor = Color.FromArgb(255, 255, 255);
      this.pnlChatHeader.Appearance.Options.UseBackColor = true;
      this.pnlChatHeader.BackgroundImage = AppResources.Images.GetHeaderBackground();
      this.pnlChatHeader.SetContact(null);
      this.pnlChatHeader.Dock = DockStyle.Top;
      this.pnlChatHeader.DisplayModeDefault = RennoZa.GarsaRo.Common.EnumDetailsHeaderType.edhtChat;
      this.pnlChatHeader.SetEditMode(false);
      this.pnlChatHeader.Location = new Point(0, 0);
      this.pnlChatHeader.SetHeaderImage(AppResources.Images.GetHeaderBackground());
      this.pnlChatHeader.Name = "pnlChatHeader";
      this.pnlChatHeader.SetTitleText(null);
      this.pnlChatHeader.SetSubtitleText(null);
      this.pnlChatHeader.SetShowActions(false);
      this.pnlChatHeader.SetAvatar(null);
      this.pnlChatHeader.Size = new Size(453, 100);
      this.pnlChatHeader.TabIndex = 20;
      this.pnlChatHeader.SetGlobalAccess(null);
      this.pnlChatHeader.SetWebApi(null);
      this.pnlChatHeader.DeleteChatClick += new EventHandler(pnlChatHeader_DeleteChatClick);
      // 
      // MessageViewDetails
      // 
      this.Appearance.BackColor = Color.White;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.Controls.Add(this.pnlMessageOperator);
      this.Controls.Add(this.pnlChatHeader);
      this.DoubleBuffered = true;
      this.Margin = new Padding(0);
      this.Name = "MessageViewDetails";
      this.Size = new Size(453, 485);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Border color
    /// </summary>
    public Color BorderColor = Color.FromArgb(145, 140, 140);

    public int BorderWidth = 4;

    /// <summary>
    /// Read once by the constructor to build BorderPen, so changing it afterwards does not change
    /// the pen's width.
    /// </summary>
    public int BorderPenWidth = 3;

    /// <summary>
    /// Pending updates in queue order; only the updater at index 0 may run, and it removes itself
    /// when done.
    /// </summary>
    private List<ViewUpdater> updaters = new List<ViewUpdater>();

    public MessageViewDetails()
    {
      // Field initializers have already run here, so the pen uses the BorderColor and
      // BorderPenWidth defaults.
      BorderPen = new Pen(BorderColor, BorderPenWidth);
      BorderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
      InitializeComponent();

      appCenter = RennoZa.App.AppCenter.Instance;
    }

    /// <summary>
    /// A null item or contact is only logged here; the item is still stored and an update is
    /// scheduled, which handles those cases.
    /// </summary>
    public override void setItem(ChatMessage item) {
      CommonLogger.Debug("MessageViewDetails, setItem(ChatMessage): called", null);
      if(item == null){
        CommonLogger.Warn("MessageViewDetails, setItem(ChatMessage): item=null", null);
      }
      else if(item.Contact == null){
        CommonLogger.Warn("MessageViewDetails, setItem(ChatMessage): item.Contact=null", null);
      }
      base.setItem(item);
      CommonLogger.Debug("MessageViewDetails, setItem(ChatMessage): updateThisView() calling", null);
      updateThisView();
      CommonLogger.Debug("MessageViewDetails, setItem(ChatMessage): finished", null);
    }

    public void updateMessageViewCaches() {
      pnlMessageOperator.updateMessageViewCaches();
    }

    /// <summary>
    /// Must run on the UI thread, which ViewUpdater.doUpdate arranges. A null item clears the
    /// operator and refreshes it to an empty view. A null contact returns early and leaves the
    /// previous content on screen.
    /// </summary>
    public void updateThisViewThreaded() {
      CommonLogger.Debug("MessageViewDetails, updateThisViewThreaded(): called", null);
      if(item == null){
        CommonLogger.Warn("MessageViewDetails, updateThisViewThreaded(): item=null, exiting", null);
        pnlMessageOperator.item = null;
        updateView();
        Application.DoEvents();
        return;
      }
      if(item.Contact == null){
        CommonLogger.Warn("MessageViewDetails, updateThisViewThreaded(): item.contact=null, exiting", null);
        return;
      }

      // The contact is reapplied only when its id or display name changes, and reapplying also
      // leaves edit mode. Otherwise repeated refreshes of the same chat would reset the header.
      if(pnlChatHeader.GetContact() == null || pnlChatHeader.GetContact().Id != item.Contact.Id || pnlChatHeader.GetContact().DisplayName != item.Contact.DisplayName){
        CommonLogger.Debug("MessageViewDetails, updateThisViewThreaded(): pnlChatHeader applying contact", null);
        pnlChatHeader.SetContact(item.Contact);
        pnlChatHeader.SetEditMode(false);
      }

      CommonLogger.Debug("MessageViewDetails, updateThisViewThreaded(): pnlChatHeader.updateView() calling", null);
      pnlChatHeader.updateView();

      // The operator's item is replaced only for a different message id, but applyItem runs on
      // every refresh.
      if(pnlMessageOperator.item == null || pnlMessageOperator.item.Id != item.Id){
        CommonLogger.Debug("MessageViewDetails, updateThisViewThreaded(): applying pnlMessageOperator.item", null);
        pnlMessageOperator.item = item;
      }
      pnlMessageOperator.applyItem();
      CommonLogger.Debug("MessageViewDetails, updateThisViewThreaded(): updateModeView() calling", null);
      updateModeView();
      // Pumps pending messages so the mode change paints before the message view is refreshed.
      Application.DoEvents();
      CommonLogger.Debug("MessageViewDetails, updateThisViewThreaded(): updateView() calling", null);
      updateView();
      Application.DoEvents();

      CommonLogger.Debug("MessageViewDetails, updateThisViewThreaded(): finished", null);
    }

    public override void updateThisView() {
      updateThisView(null);
    }

    /// <summary>
    /// Returns at once; the actual refresh happens later on the UI thread. Three quick calls create
    /// three threads, and their refreshes run in call order.
    /// </summary>
    public override void updateThisView(string setText = null){
      CommonLogger.Debug("MessageViewDetails, updateThisView(): called", null);
      var updater = new ViewUpdater(this, updaters);
      updaters.Add(updater);
      CommonLogger.Debug("MessageViewDetails, updateThisView(): ie.doUpdateOuter thread starting", null);
      var thr = new Thread(updater.doUpdateOuter);
      thr.Start();
      CommonLogger.Debug("MessageViewDetails, updateThisView(): finished", null);
    }

    public override void updateHighlited(){
      base.updateHighlited();
    }

    public override void setEngine(RennoZa.Common.Interfaces.IItemEngine<ChatMessage> engine){
      base.setEngine(engine);
      pnlMessageOperator.setEngine(engine);
    }

    public void updateView() {
      pnlMessageOperator.updateView();
    }

    public void updateModeView(){
      pnlChatHeader.SetEditMode(isEditMode);
    }

    public nint GetEditorHandle() {
      return pnlMessageOperator.GetEditorHandle();
    }

    public Control GetInputControl() {
      return pnlMessageOperator.GetInputControl();
    }

    public void reloadView() {
      pnlChatHeader.updateView();
      pnlMessageOperator.reload();
    }

    /// <summary>
    /// Does nothing unless the access client has been set and the item has a contact.
    /// </summary>
    private void pnlChatHeader_DeleteChatClick(object sender, EventArgs e){
      if(access != null && item != null && item.Contact != null){
        access.vgaDeleteChatWithContact(item.Contact.Id);
      }
    }

    public void setMessageStatus(ChatMessage message, double progress) {
      pnlMessageOperator.setMessageStatus(message, progress);
    }

    public void onSendMessage(ChatMessage item){
      pnlMessageOperator.onSendMessage(item);
    }

    internal void setInputText(string content, bool focus){
      pnlMessageOperator.setInputText(content, focus);
    }

    /// <summary>
    /// Storing the value alone would leave the child panels without it, so the setter also forwards
    /// it to both.
    /// </summary>
    public RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess VippieIIGlobalAccess {
      get{
        return access;
      }
      set{
        access = value;
        pnlChatHeader.SetGlobalAccess(value);
        pnlMessageOperator.SetGlobalAccess(value);
      }
    }

    public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient VippieIIWebApi {
      get {
        return webApi;
      }
      set {
        webApi = value;
        pnlChatHeader.SetWebApi(value);
        pnlMessageOperator.SetWebApi(value);
      }
    }

    private class ViewUpdater
    {
      private MessageViewDetails owner;
      private List<ViewUpdater> updatersList;

      public ViewUpdater(MessageViewDetails owner, List<ViewUpdater> updatersList){
        this.owner = owner;
        this.updatersList = updatersList;
      }

      /// <summary>
      /// Polls every 10 ms until this updater is the list head, which keeps earlier requests ahead
      /// of it.
      /// </summary>
      public void doUpdateOuter(){
        while(this != updatersList[0]){
          Thread.Sleep(10);
        }
        doUpdate();
      }

      public void doUpdate(){
        // Invoke blocks the worker thread until the UI thread has finished the whole update,
        // including the list removal.
        if(owner.InvokeRequired){
          CommonLogger.Debug("MessageViewDetails, doUpdate: self invoking", null);
          owner.Invoke(new Action(doUpdate));
          return;
        }
        CommonLogger.Debug("MessageViewDetails, doUpdate: called", null);

        owner.updateThisViewThreaded();
        // Removing the head only after the refresh finishes stops the next waiting updater from
        // starting too early.
        updatersList.RemoveAt(0);

        CommonLogger.Debug("MessageViewDetails, doUpdate: finished", null);
      }
    }
  }
}
