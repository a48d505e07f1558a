/*
 * Shows contact search results as a stack of item panels inside a scrollable panel. SearchContacts
 * sends the query through webApi with OnSearchContactsResult as the callback. A successful result
 * is stored, and PopulateResults is started on a new thread, where it re-posts itself to the UI
 * thread and rebuilds the items there. The populating and abortPopulate flags let the explicit
 * Dispose stop a rebuild between items and wait for it to end.
 */
using DevExpress.XtraEditors;
using RennoZa.LanmeniaII.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using RennoZa.Common.Threading;
using RennoZa.App;
using RennoZa.DraneVex.WebApiClient;
namespace RennoZa.UI.Search {
    internal partial class PnlSearchContactResult :XtraUserControl, IDisposable {
        private ILanmeniaIIGlobalAccess globalAccess;
        private RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient webApi;
        /// <summary>
        /// True while PopulateResults is building items; the explicit Dispose polls it.
        /// </summary>
        private bool populating;
        private bool abortPopulate;
        private Thread populateThread;
        private List<PnlSearchContactItem> resultItems;
        private ThreadedMessageBox messageBox;
        private RennoZa.DraneVex.WebApi.WebApiSearch searchResult;
        private AppCenter appCenter;
        private System.ComponentModel.IContainer components;

        public PnlSearchContactResult() {
            InitializeComponent();
            appCenter = AppCenter.Instance;
            resultItems = new List<PnlSearchContactItem>();
            populating = false;
            abortPopulate = false;
        }

        /// <summary>
        /// GlobalAccess and WebApi are handed to every item created by PopulateResults, so set them
        /// before a search.
        /// </summary>
        public RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess GlobalAccess {
            get {
                return globalAccess;
            }
            set {
                globalAccess = value;
            }
        }

        public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient WebApi {
            get {
                return webApi;
            }
            set {
                webApi = value;
            }
        }
        public void PopulateResults() {
            // On populateThread this is true, so the work is queued onto the control's UI thread
            // and the worker thread ends at once.
            if (mainPanel.InvokeRequired) {
                this.BeginInvoke(new Action(PopulateResults));
                return;
            }
            if (searchResult == null || searchResult.GetContacts() == null)
                return;
            populating = true;
            // Disposes the previous result panels one by one from the end, so none are left on
            // mainPanel.
            while (resultItems.Count > 0)
                RemoveLastItem();
            resultItems = new List<PnlSearchContactItem>();
            List<CTsearch> contacts = searchResult.GetContacts();
            if (contacts.Count == 0)
                pnlContactsEmpty.Visible = true;
            // A control docked Top that is added later sits above the earlier ones, so adding from
            // the last contact back leaves contacts[0] at the top.
            for (int i = contacts.Count - 1; i >= 0; i--) {
                PnlSearchContactItem resultItem = new PnlSearchContactItem();
                resultItem.GlobalAccess = globalAccess;
                resultItem.WebApi = webApi;
                resultItem.Dock = DockStyle.Top;
                resultItem.Parent = mainPanel;
                // Stays false when no GlobalAccess is set; otherwise it takes the value of
                // vgaCheckContactExists for the contact's l field.
                bool no_lanmenia_user = false;
                if (globalAccess != null) {
                    no_lanmenia_user = globalAccess.vgaCheckContactExists(contacts[i].l.ToString());
                }
                // Only the exact string "1" in fe gives true; "0", null or "" give false.
                resultItem.SetContact(contacts[i], contacts[i].fe == "1" ? true : false, false, no_lanmenia_user);
                resultItems.Add(resultItem);
                // Checked after each item, so an abort takes effect within one item; populating is
                // cleared here too so the waiting Dispose can return.
                if (abortPopulate) {
                    populating = false;
                    return;
                }
            }
            populating = false;
        }
        public void OnSearchContactsResult(RennoZa.DraneVex.WebApi.WebApiSearch result) {
            // Only code 200 with a contact list starts population; for example code 500 shows
            // "Search error - 500".
            if (result.ResCode == 200 && result.GetContacts() != null) {
                searchResult = result;
                populateThread = new Thread(PopulateResults);
                populateThread.Start();
            } else {
                new ThreadedMessageBox(this, "Search error - " + result.ResCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public void SearchContacts(string text) {
            if (webApi != null) {
                // Does nothing when WebApi is unset; results arrive later via
                // OnSearchContactsResult.
                webApi.searchContacts(text, OnSearchContactsResult, this);
            }
        }

        /// <summary>
        /// Disposes and removes only the last panel; an empty list is left as is.
        /// </summary>
        private void RemoveLastItem() {
            int i = resultItems.Count - 1;
            if (i >= 0) {
                resultItems[i].Dispose();
                resultItems.RemoveAt(i);
            }
        }
        /// <summary>
        /// Reached only through an IDisposable reference: it sets the abort flag, polls every 10 ms
        /// until population stops, then removes the last item.
        /// </summary>
        void IDisposable.Dispose() {
            if (populating) {
                abortPopulate = true;
                while (populating) {
                    Thread.Sleep(10);
                }
            }
            RemoveLastItem();
        }
        private void pnlContactsEmpty_WebsiteClick(object sender, EventArgs e) {
            string js_call_p = appCenter.getDisplayName(0);
            // Returns early when the first display name is null or empty; otherwise the built
            // address is opened through the shell.
            if (string.IsNullOrEmpty(js_call_p))
                return;
            string url = "http://" + js_call_p + ".userpages.example";
            ProcessStartInfo startInfo = new ProcessStartInfo(url);
            Process.Start(startInfo);
        }

        /// <summary>
        /// Disposes the components container if one exists, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
