/*
 * Shows the voicemail history of the current contact as a stack of VoicemailItem controls, loading
 * only a window of entries that can be widened on request. readFromDataBase first sets the history
 * table to the full range to count all entries. It then picks startLoadingDate and reads only the
 * window from that date. updateViewShadow reuses, trims or creates item controls to match that
 * list. extendHistoryCount moves startLoadingDate to an earlier index and sets wasToucheShowed, so
 * that updateViewShadow skips its scroll to the last item once. Deleting all voicemails of the
 * contact goes through eventAggregator.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using RennoZa.Common.Controls;
using RennoZa.Common.History;
using RennoZa.Common;
using RennoZa.App;
using RennoZa.App.DataTypes;




namespace SyraTia {
  class VoicemailViewDetails : HistoryViewDetails {
 #region visual definitions

  System.ComponentModel.IContainer components;
  
  protected override void Dispose(bool disposing) {
    if(disposing && (components != null)) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  
  /// <summary>
  /// Styles the inherited view and header controls and wires the header's delete-all event; only
  /// properties are set here, so these controls must already exist once the base constructor has
  /// run.
  /// </summary>
  void InitializeComponent() {
    this.SuspendLayout();
    //
    // sConView
    //
    this.sConView.Appearance.BackColor = Color.White;
    this.sConView.Appearance.Options.UseBackColor = true;
    //
    // detailsHeader
    //
    this.detailsHeader.Appearance.BackColor = Color.FromArgb(9, 226, 0, 64);
    this.detailsHeader.Appearance.Options.UseBackColor = true;
    this.detailsHeader.Appearance.Options.UseImage = true;
    this.detailsHeader.HeaderType = RennoZa.GarsaRo.Common.EnumDetailsHeaderType.edhtVoicemail;
    this.detailsHeader.DeleteAllContactsClicked += new EventHandler(this.detailsHeader_DeleteAllContactsClicked);
    // 
    // VoicemailViewDetails
    // 
    this.Appearance.BackColor = Color.FromArgb(216, 217, 219);
    this.Appearance.Options.UseBackColor = true;
    this.AutoScaleMode = AutoScaleMode.Inherit;
    this.Name = "VoicemailViewDetails";
    this.ResumeLayout(false);
  }
  #endregion
  
  public VoicemailViewDetails() {
    InitializeComponent();
  }
  protected override List<HistoryDataItem> readFromDataBase() {
    List<HistoryDataItem> allHistoryData = new List<HistoryDataItem>();
    SQLite3History sqlite3History = SQLite3History.getInstance();
    // True when no contact was loaded before or the contact changed. Only then is the window start
    // recomputed, so a window widened by extendHistoryCount survives reloads of the same contact.
    bool isUsersFirstLoading = String.IsNullOrEmpty(this.currentContactId) || (this.currentContactId != item.ContactID);
    //now update all voicemails
    sqlite3History.updateHistoryTable(item.DisplayName, item.ContactID, EHistoryTableType.httCurrentVoicemail,new DateTime(1,1,1));
    // Counted after the table is set to the earliest possible date, giving the size of the whole
    // range for this contact.
    int numberOfEntries = sqlite3History.getHistoryCount();    
    if(isUsersFirstLoading) {
      HistoryDataItem firstItem = null;
      // Example: with 120 entries and acceptableLoadingItemCount 50, the start is the entry at
      // index 70; with fewer entries than the limit, it is the entry at index 0.
      if(numberOfEntries < acceptableLoadingItemCount) {
        firstItem = sqlite3History.getHistoryItemAtInd(0, EHistoryTableType.httCurrentVoicemail);
      } else {
        firstItem = sqlite3History.getHistoryItemAtInd((numberOfEntries - acceptableLoadingItemCount), EHistoryTableType.httCurrentVoicemail);
      }
      if(firstItem != null) this.startLoadingDate = firstItem.DateAdded; else this.startLoadingDate = new DateTime(1, 1, 1);
    }
    // Sets the table again from startLoadingDate, so the count and reads below cover only the
    // window.
    sqlite3History.updateHistoryTable(item.DisplayName, item.ContactID, EHistoryTableType.httCurrentVoicemail,this.startLoadingDate);

    int diapazonEntriesCount = sqlite3History.getHistoryCount();
    for(int i = 0; i < diapazonEntriesCount; i++) {
      allHistoryData.Add(sqlite3History.getHistoryItemAtInd(i, EHistoryTableType.httCurrentVoicemail));
    }
    this.currentContactId = item.ContactID;
    // The loading panel stays visible while the window holds fewer entries than the full range.
    this.loadingShakerPanelIsVisible = (numberOfEntries != diapazonEntriesCount);//someday we will load full history; in this case loading shacker panel will need no more
    return allHistoryData;
  }

  protected override void updateViewShadow(List<HistoryDataItem> hisList) {
    // A snapshot of the view is laid over it while the items are rebuilt and is sent back at the
    // end. A failed capture is ignored and the rebuild then happens in view; a zero-sized view is
    // not captured.
    if ((this.sConView.Width > 0) && (this.sConView.Height > 0)) {
      Bitmap shadowImage = null;
      bool captureSuccessfull;
      try {
        shadowImage = GraphicsBitmapConverter.ControlToShadow(this.sConView, Color.Transparent);
        captureSuccessfull = true;
      } catch {
        captureSuccessfull = false;//and control will show its badly loaded content
      }
      if (captureSuccessfull) {//Azure RDP do not support screen capturing, we will relyy only on full form update
        this.scrollableControlShadowControl.Appearance.Image = shadowImage;
        this.scrollableControlShadowControl.Location = this.sConView.Location;
        this.scrollableControlShadowControl.Size = this.sConView.ClientRectangle.Size;
        this.scrollableControlShadowControl.BringToFront();
        //still wait for live tree loading
      }
    }
    this.sConView.SuspendLayout();
    if(loadingShakerPanelIsVisible) {
      loadingShakingLinePanel.Height = LOADING_SHACKING_PANEL_HEIGHT;
    } else {
      loadingShakingLinePanel.Height = 0;
    }
    int testedEntires = hisList.Count;
    SQLite3History sqlite3History = SQLite3History.getInstance();
    // Extra controls are disposed from the end, so afterwards the loaded items never outnumber
    // hisList, which makes iterationCount equal hisList.Count.
    while(loadedHistoryItems.Count > hisList.Count) {
      loadedHistoryItems[loadedHistoryItems.Count - 1].Dispose();
      loadedHistoryItems.RemoveAt(loadedHistoryItems.Count - 1);
    }
    int iterationCount;
    if (testedEntires > loadedHistoryItems.Count) iterationCount = testedEntires; else iterationCount = loadedHistoryItems.Count;
    for (int itemIndex = 0; itemIndex < iterationCount; itemIndex++) {
      // A control is created only when the index reaches the end of the loaded list; existing
      // controls are reused and refilled. BringToFront places each new Top-docked item below the
      // earlier ones.
      if (loadedHistoryItems.Count == itemIndex) {
        VoicemailItem newItem = new VoicemailItem(this.engine);
        newItem.Dock = DockStyle.Top;
        newItem.Parent = this.sConView;
        newItem.setEventAggregator(this.eventAggregator);
        newItem.setMaster(this.masterView);
        newItem.BringToFront();
        
        loadedHistoryItems.Add(newItem);
      }
      ((VoicemailItem)loadedHistoryItems[itemIndex]).updateFromHistoryDataItem(hisList[itemIndex]);
    }
    // Set by extendHistoryCount; it suppresses the scroll to the last item for one update.
    if(wasToucheShowed) {
      wasToucheShowed = false;
    } else if(loadedHistoryItems.Count > 0) {
      this.sConView.ScrollControlIntoView(loadedHistoryItems[loadedHistoryItems.Count - 1]);
    }
    sqlite3History.updateHistoryTable();
    this.sConView.ResumeLayout();
    this.scrollableControlShadowControl.SendToBack();

  }

  /// <summary>
  /// Same deletion request as deleteAssociatedHistory, but without the null check on item.
  /// </summary>
  void detailsHeader_DeleteAllContactsClicked(object sender, EventArgs e) {
    if (this.eventAggregator != null) {
      this.eventAggregator.vgaDeleteVoicemailsWithContact(item.Id);
    }

  }
  
  /// <summary>
  /// Forwards the reset to each loaded item; every entry is cast to VoicemailItem.
  /// </summary>
  public void callInfo_OnMissedCallCounterResetNotification(AppCallInfo call) {//now it is incoming and missed calls
    foreach(VoicemailItem touch in loadedHistoryItems) {
      touch.callInfo_OnMissedCallCounterResetNotification(call);
    }
  }

  protected override void deleteAssociatedHistory() {
    if((this.eventAggregator != null) && (item != null)) {
      eventAggregator.vgaDeleteVoicemailsWithContact(item.Id);
    }

  }

  protected override void extendHistoryCount() {
    this.wasToucheShowed = true; //this flag do not allow autoscroll to last item
    SQLite3History sqlite3History = SQLite3History.getInstance();
    //now update all voicemails
    sqlite3History.updateHistoryTable(item.DisplayName, item.ContactID, EHistoryTableType.httCurrentVoicemail, startLoadingDate);
    // Size of the currently loaded window, read before the table is reset to the full range.
    int currentLoadedItemsCount = sqlite3History.getHistoryCount();

    sqlite3History.updateHistoryTable(item.DisplayName, item.ContactID, EHistoryTableType.httCurrentVoicemail, new DateTime(1, 1, 1));
    int allItemsInDBCount = sqlite3History.getHistoryCount();
    HistoryDataItem newHistoryStartItem = null;
    // Example: 50 loaded, 20 to extend and 100 in total gives start index 100-50-20-1 = 29; with
    // 60 in total, 70 >= 60 and the start is index 0.
    if ((currentLoadedItemsCount + EXTEND_HISTORY_ITEM_NUMBER) >= allItemsInDBCount) {//we loaded all
      newHistoryStartItem = sqlite3History.getHistoryItemAtInd(0, EHistoryTableType.httCurrentVoicemail);
    } else {//there is more history
      newHistoryStartItem = sqlite3History.getHistoryItemAtInd((allItemsInDBCount - currentLoadedItemsCount - EXTEND_HISTORY_ITEM_NUMBER - 1), EHistoryTableType.httCurrentVoicemail);
    }
    if (newHistoryStartItem != null)
      this.startLoadingDate = newHistoryStartItem.DateAdded;
    else
      this.startLoadingDate = new DateTime(1, 1, 1);

    updateViewAndDateLabel();
  }

  } // class VoicemailViewDetails
} // namespace SyraTia
