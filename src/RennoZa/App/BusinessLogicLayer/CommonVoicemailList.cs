/*
 * Builds a voicemail list, grouped by remote party, from the SQLite history store on top of the
 * generic history engine. readFromDataBase refreshes the grouping table and removes list items
 * whose contact no longer matches any group. It then loads one history row per group, attaches a
 * contact resolved from that row's SIP URI, and adds or updates it while view refresh and sorting
 * are paused. removeAllItemsWithDisplayName sends delete requests for one party's voicemails,
 * deletes them locally and re-reads the list. The contact rename and contact-ID overrides pass
 * straight to voicemail-specific SQLite methods.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using RennoZa.Common.History;
using RennoZa.Common.Contacts;
using U_Co.CS.SIP.Configuration.Tweaks;
using RennoZa.App.DataTypes;
using RennoZa.Common.UI;
using RennoZa.Common.Interfaces;

namespace RennoZa.App.BusinessLogicLayer
{
  class CommonVoicemailList<P, R, S, T> : AppHistory.AppHistoryEngine<P, R, S, T> 
    where P : HistoryItemDisplayBase, new() 
    where R : HistoryItemDisplayBase, new() 
    where S : HistoryItemDisplayBase, new() 
    where T : GenericListDisplay<S, HistoryDataItem>, new()
  {
    public CommonVoicemailList()
    {
    }
    public CommonVoicemailList(Control lstHistory, Control lvHistory, IPlaceholder placeHolder)
      : base(lstHistory, lvHistory, placeHolder)
    {
    }

    public override void readFromDataBase()
    {
      SQLite3History SQLite = SQLite3History.getInstance();
      // The grouping table is refreshed first so that the count and the rows read below reflect
      // the current data.
      SQLite.differentRemoteTableForVoicemail_update();
      ListParent.SuspendLayout();
      this.suspendViewRefresh();

      int count = SQLite.differentRemoteTableForVoicemail_getCount();
      // Sorting is paused so that adds do not re-sort one by one; SortItems runs once at the end.
      IsSortSuspended = true;

      List<HistoryDataItemGroup> groups = new List<HistoryDataItemGroup>();
      for (int i = 0; i < count; i++)
      {
        groups.Add(SQLite.differentRemoteTableForVoicemail_getItemAtInd(i));
      }

      //If DisplayName, ContactID or both changed, delete old items
      List<HistoryDataItem> deleteItems = new List<HistoryDataItem>();
      // The mutex is held only while collecting deletions, and itemRemove runs after release, so
      // the dictionary is not changed while it is being enumerated.
      this.itemsMut.WaitOne();
      foreach (KeyValuePair<string, HistoryDataItem> item in this.items)
      {
        bool delete = true;
        Contact listContact = item.Value.Contact;
        // Items without a contact are kept. An item with contact Id 5 and name "Ann" survives only
        // if some group has ContactID 5 and DisplayName "Ann"; after a rename to "Anna" it is
        // removed here and added again below.
        if (listContact != null)
        {
          foreach (HistoryDataItemGroup group in groups)
          {
            if (group.ContactID == listContact.Id && group.DisplayName == listContact.DisplayName)
            {
              delete = false;
            }
          }
          if (delete)
          {
            deleteItems.Add(item.Value);
          }
        }
      }
      this.itemsMut.ReleaseMutex();
      foreach (HistoryDataItem item in deleteItems)
      {
        this.itemRemove(item);
      }

      for (int i = 0; i < count; i++)
      {
        HistoryDataItemGroup group = SQLite.differentRemoteTableForVoicemail_getItemAtInd(i);
        if (group != null)
        {
          // Loads the group's rows into the one-item table, and row 0 serves as the group's entry.
          SQLite.oneCallTable_update(group.ID);
          HistoryDataItem histItem = SQLite.getHistoryItemAtInd(0, EHistoryTableType.httOneItemTable);
          string remoteParty = SIPAccount.joinPartsIntoUri(histItem.DisplayName, histItem.Address, histItem.Domain);
          ContactExtractor extractor = new ContactExtractor(remoteParty);
          Contact contact = SIPAccount.getVoicemailInitiationContact(extractor);
          histItem.Contact = contact;
          this.itemAddOrUpdate(histItem, true);
        }
      }

      this.resumeViewRefresh();
      IsSortSuspended = false;
      SortItems();
      
      ListParent.ResumeLayout(true);
      // Apply filter
      this.RefreshFilter();
    }

    public void removeAllItemsWithDisplayName(string displayName)
    {
      SQLite3History SQLite = SQLite3History.getInstance();
      // Each row's Id is sent to the SIP account as a delete request before the local rows are
      // deleted and the list is rebuilt.
      SQLite.updateHistoryTable("", displayName, EHistoryTableType.httCurrentVoicemail);
      int count = SQLite.getHistoryCount();
      for (int i = 0; i < count; i++)
      {
        HistoryDataItem item = SQLite.getHistoryItemAtInd(i, EHistoryTableType.httCurrentHistory);
        SIPAccount.SendDeleteVoicemail(item.Id);
      }
      SQLite.deleteVoicemailsWithContact(displayName);
      this.readFromDataBase();
    }

    public void UpdateVoicemailStatusByIndex(AppCallInfo status)
    {
      // Forwards the reset only when Ed is a CommonCallHistory and otherwise does nothing.
      if (Ed is CommonCallHistory)
      {
        (Ed as CommonCallHistory).callInfo_OnMissedCallCounterResetNotification(status);
      }
    }
  
    public override int changeContactDisplayName(string address, string newName)
    {
      // Returns the SQLite result unchanged.
      return SQLite3History.getInstance().changeVoicemailContactDisplayName(address, newName);
    }

    public override int changeContactIDformUnknown(string newContactID, string displayName, string domain)
    {
      return SQLite3History.getInstance().changeVoicemailContactIDformUnknown(newContactID, displayName, domain);
    }

    public override int changeContactIDtoUnknown(string contactID)
    {
      return SQLite3History.getInstance().changeVoicemailContactIDtoUnknown(contactID);
    }
  }

}
