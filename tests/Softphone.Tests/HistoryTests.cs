using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RennoZa.App.BusinessLogicLayer;
using RennoZa.Common.Contacts;
using RennoZa.Common.DataTypes;
using RennoZa.Common.History;
using Xunit;
using HistoryItemView = RennoZa.GarsaRo.View.Common.HistoryItemDisplayInList;
using RecentsEngine = AppHistory.AppHistoryEngine<RennoZa.Common.History.HistoryViewDetails, RennoZa.Common.History.HistoryViewDetails, RennoZa.GarsaRo.View.Common.HistoryItemDisplayInList, RennoZa.UI.History.HistoryListDisplay>;
using VoicemailList = RennoZa.App.BusinessLogicLayer.CommonVoicemailList<SyraTia.VoicemailViewDetails, SyraTia.VoicemailViewDetails, RennoZa.GarsaRo.View.Common.HistoryItemDisplayInList, RennoZa.UI.History.HistoryListDisplay>;

namespace Softphone.Tests
{
    [Collection("AppCenter")]
    public class HistoryTests
    {
        readonly SQLite3History db = SQLite3History.getInstance();
        readonly DateTime t0 = DateTime.Now.Date.AddHours(9);
        readonly SignedIn s;

        public HistoryTests(SignedIn signedIn)
        {
            s = signedIn;
            db.setFile(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db"));
            db.Initialize();
            db.initializeTables();
        }

        static HistoryDataItem Call(string id, string contactId, string name, CallTypeE type, DateTime when)
        {
            var h = new HistoryDataItem();
            h.Id = id; h.ContactID = contactId; h.DisplayName = name; h.Address = name.ToLower(); h.Domain = "127.0.0.1";
            h.CallType = type; h.DateAdded = when; h.DateEdited = when; h.Duration = TimeSpan.FromSeconds(30); h.Details = "";
            h.FirstName = name; h.Custom1 = ""; h.Custom2 = "";
            h.Contact = new Contact(contactId) { DisplayName = name, FirstName = name };
            return h;
        }

        [Fact]
        public void RecentsGroupPerContactNewestFirstAndDeleteWithContact()
        {
            var live = new RecentsEngine(new Panel(), new Panel(), null);
            live.itemAddOrUpdate(Call("a1", "c-alice", "Alice", CallTypeE.CtCallDialed, t0), true);
            live.itemAddOrUpdate(Call("b1", "c-bob", "Bob", CallTypeE.CtCallMissed, t0.AddMinutes(5)), true);
            live.itemAddOrUpdate(Call("a2", "c-alice", "Alice", CallTypeE.CtCallMissed, t0.AddMinutes(10)), true);
            Assert.Equal(2, live.getCount());

            var read = new RecentsEngine(new Panel(), new Panel(), null);
            read.ContactFinder = read;
            read.readFromDataBase();
            Assert.Equal(new[] { "a2", "b1" }, read.Li.views.Values.Select(v => v.item.Id).ToArray());
            Assert.Equal(2, read.CountByCallType(CallTypeE.CtCallMissed));
            Assert.True(read.IsMissedCallPresent());

            read.DeleteHistoryWithContact("c-alice");
            db.updateHistoryTable();
            Assert.Equal(1, db.getHistoryCount());
            Assert.Equal("c-bob", db.getHistoryItemAtInd(0, EHistoryTableType.httCurrentHistory).ContactID);
        }

        [Fact]
        public void VoicemailsGroupPerCallerAndGoWithTheirContact()
        {
            new RecentsEngine(new Panel(), new Panel(), null).itemAddOrUpdate(Call("c1", "c-carl", "Carl", CallTypeE.CtCallDialed, t0), true);
            foreach (var v in new[] { Call("v1", "unknowncarol", "Carol", CallTypeE.CtVoicemailNew, t0.AddMinutes(20)), Call("v2", "unknowncarol", "Carol", CallTypeE.CtVoicemailNew, t0.AddMinutes(25)) })
            {
                v.Contact = null;
                db.updateHistoryItem(v);
            }
            var list = new VoicemailList(new Panel(), new Panel(), null);
            list.readFromDataBase();
            HistoryDataItem row = list.Items.Values.Single();
            Assert.Equal("v2", row.Id);
            HistoryDataItem heard = Call("v2", "unknowncarol", "Carol", CallTypeE.CtVoicemailOld, t0.AddMinutes(25));
            heard.DateEdited = t0.AddMinutes(30);
            heard.Contact = row.Contact;
            list.itemAddOrUpdate(heard, true);
            db.oneCallTable_update("v2");
            Assert.Equal(CallTypeE.CtVoicemailOld, db.getHistoryItemAtInd(0, EHistoryTableType.httOneItemTable).CallType);

            list.removeAllItemsWithDisplayName("unknowncarol");
            db.updateHistoryTable("", "unknowncarol", EHistoryTableType.httCurrentVoicemail);
            Assert.Equal(0, db.getHistoryCount());
            Assert.Equal(0, list.getCount());
            db.updateHistoryTable();
            Assert.Equal(1, db.getHistoryCount());
        }

        [Fact]
        public void CallEndedThroughAppCenterGoesToTheHistoryView()
        {
            Assert.True(SignedIn.Wait(() => s.Center.IsLoggedIn));
            var view = new HistoryView();
            s.Center.setConnectHistory(view);
            s.Center.MakeCall("dave", false);
            Assert.True(SignedIn.Wait(() => s.Center.CiTable.Values.Any(c => c.currState.IsConfirmed)));
            s.Center.EndAllCalls();
            Assert.True(SignedIn.Wait(() => view.Items.Count > 0));
            HistoryDataItem item = view.Items.Last();
            Assert.Equal(CallTypeE.CtCallDialed, item.CallType);
            Assert.Contains("dave", item.Address);
            s.Center.setConnectHistory(null);
        }

        class HistoryView : RennoZa.App.Interfaces.IViewHistory
        {
            public readonly System.Collections.Generic.List<HistoryDataItem> Items = new System.Collections.Generic.List<HistoryDataItem>();
            public Form TheStatusForm => null;
            public void UpdateHistory(HistoryDataItem entry) { lock (Items) Items.Add(entry); }
        }

        [Fact]
        public void RelativeDatesAndRecordingCopy()
        {
            Assert.Equal("Today", DateTranslator.getFormatted(DateTime.Now, false));
            Assert.Equal("Yesterday", DateTranslator.getFormatted(DateTime.Now.AddDays(-1), true));
            Assert.Equal(new DateTime(2020, 1, 2).ToShortDateString(), DateTranslator.getFormatted(new DateTime(2020, 1, 2)));

            var r = new RecordingDataItem { Address = "bob", Username = "Bob", Rec_id = 7, IsVideo = true, FileName = "f.wav" };
            var copy = new RecordingDataItem();
            r.CopyTo(copy);
            Assert.Equal("Bob", copy.Username);
            Assert.Equal(7, copy.Rec_id);
            Assert.True(copy.IsVideo);
        }
    }
}
