/*
 * Shows the call history of one contact as a scrolling list of rows under a contact header,
 * reading rows from the shared SQLite3History instance. updateThisView queues an Updater; each
 * Updater waits on its own thread until it is first in the shared list, then runs renewContent on
 * the UI thread. renewContent refreshes the header and calls updateViewDetailsList, which runs
 * readFromDataBase and then updateViewShadow. readFromDataBase picks the start date dateFrom so
 * that about extendHistoryCountConst items show when the contact changes, and clicking the count
 * panel moves dateFrom earlier through extendHistoryCount. The fields dateFrom, contactIDt,
 * elementsAdded and updateSelfWithScroll carry state between these calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using RennoZa.App;
using RennoZa.Common;
using VippieWinForm.API;
using DevExpress.XtraEditors;
using RennoZa.Common.History;
using RennoZa.Common.Controls;
using RennoZa.GarsaRo.Common;
using RennoZa;
using RennoZa.Common.SQLite3;

namespace RennoZa.Common.History
{
	// Вид истории текущего контакта. Для вызова требуется только одно обращение, после чего данный вид присутствует
	// на экране.
	internal partial class HistoryViewDetails : HistoryItemDisplayBase, IHistoryItemDisplay
	{
        // Количество отображаемых элементов истории.
        protected static int extendHistoryCountConst = 10;

        // Количество добавляемых элементов истории.
        protected static int extendHistoryCountDefault = 10;

        // Updaters stuff.
        private List<Updater> updateViewUpdatersList = new List<Updater>(); 

		#region Designer generated code
		
		//Required by the VS.NET Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the VS.NET Windows Form Designer
		//It can be modified using the VS.NET Windows Form Designer.  
		//Do not modify it using the code editor.
		protected override void Dispose(bool b)
		{
			// Designer components are released only when b is true; base disposal runs either way.
			if (b)
				if (components != null)
					components.Dispose();
			base.Dispose(b);
		}

		/// <summary>
		/// Docks the header at the top and a background panel filling the rest; that panel holds
		/// the scrollable list and the shader, and the count panel is docked at the top inside the
		/// list.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlItemsList = new DevExpress.XtraEditors.XtraScrollableControl();
			this.pnlCountOperator = new HistoryCountPanel();
			this.pnlItemsHeader = new ViewDetailsHeader();
			this.pnlItemsListBck = new DevExpress.XtraEditors.PanelControl();
			this.pnlShader = new DevExpress.XtraEditors.PanelControl();
			this.pnlItemsList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlItemsListBck)).BeginInit();
			this.pnlItemsListBck.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlShader)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlItemsList
			// 
			this.pnlItemsList.Appearance.BackColor = System.Drawing.Color.White;
			this.pnlItemsList.Appearance.Options.UseBackColor = true;
			this.pnlItemsList.Controls.Add(this.pnlCountOperator);
			this.pnlItemsList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlItemsList.Location = new System.Drawing.Point(0, 1);
			this.pnlItemsList.Name = "pnlItemsList";
			this.pnlItemsList.Size = new System.Drawing.Size(467, 368);
			this.pnlItemsList.TabIndex = 8;
			// 
			// pnlCountOperator
			// 
			this.pnlCountOperator.Appearance.BackColor = System.Drawing.Color.FromArgb(251, 49, 106);
			this.pnlCountOperator.Appearance.Options.UseBackColor = true;
			this.pnlCountOperator.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlCountOperator.Location = new System.Drawing.Point(0, 0);
			this.pnlCountOperator.Name = "pnlCountOperator";
			this.pnlCountOperator.Size = new System.Drawing.Size(467, 16);
			this.pnlCountOperator.TabIndex = 32;
			this.pnlCountOperator.CountOperatorClick += new System.EventHandler(this.histCountOperDelegate);
			// 
			// pnlItemsHeader
			// 
			this.pnlItemsHeader.Appearance.BackColor = System.Drawing.Color.FromArgb(9, 226, 0, 64);
			this.pnlItemsHeader.Appearance.Options.UseBackColor = true;
			this.pnlItemsHeader.Appearance.Options.UseImage = true;
			this.pnlItemsHeader.BackgroundImage = Properties.Resources.HeaderBackground;
			this.pnlItemsHeader.setCurrentContact(null);
			this.pnlItemsHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlItemsHeader.HeaderType = EnumDetailsHeaderType.edhtHistory;
			this.pnlItemsHeader.setShowHistory(false);
			this.pnlItemsHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlItemsHeader.Margin = new System.Windows.Forms.Padding(0);
			this.pnlItemsHeader.DefaultImage = Properties.Resources.HeaderBackground;
			this.pnlItemsHeader.Name = "pnlHistoryHeader";
			this.pnlItemsHeader.ContactImage = null;
			this.pnlItemsHeader.StatusImage = null;
			this.pnlItemsHeader.ShowCallButtons = false;
			this.pnlItemsHeader.Engine = null;
			this.pnlItemsHeader.Size = new System.Drawing.Size(467, 100);
			this.pnlItemsHeader.TabIndex = 4;
			this.pnlItemsHeader.VippieIIGlobalAccess = null;
			this.pnlItemsHeader.VippieIIWebApi = null;
			this.pnlItemsHeader.DeleteHistoryClick += new System.EventHandler(this.DetailsHeaderDeleteCallback);
			// 
			// pnlItemsListBck
			// 
			this.pnlItemsListBck.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pnlItemsListBck.Appearance.Options.UseBackColor = true;
			this.pnlItemsListBck.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlItemsListBck.Controls.Add(this.pnlShader);
			this.pnlItemsListBck.Controls.Add(this.pnlItemsList);
			this.pnlItemsListBck.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlItemsListBck.Location = new System.Drawing.Point(0, 100);
			this.pnlItemsListBck.Name = "pnlItemsListBck";
			this.pnlItemsListBck.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.pnlItemsListBck.Size = new System.Drawing.Size(467, 369);
			this.pnlItemsListBck.TabIndex = 20;
			// 
			// pnlShader
			// 
			this.pnlShader.Appearance.BackColor = System.Drawing.Color.White;
			this.pnlShader.Appearance.Options.UseBackColor = true;
			this.pnlShader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlShader.Location = new System.Drawing.Point(180, 10);
			this.pnlShader.Name = "pnlShader";
			this.pnlShader.Size = new System.Drawing.Size(107, 23);
			this.pnlShader.TabIndex = 31;
			// 
			// HistoryViewDetails
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(216, 217, 219);
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.pnlItemsListBck);
			this.Controls.Add(this.pnlItemsHeader);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "HistoryViewDetails";
			this.Size = new System.Drawing.Size(467, 469);
			this.pnlItemsList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlItemsListBck)).EndInit();
			this.pnlItemsListBck.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlShader)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

        public override void updateThisView() { updateThisView(null); }
        protected XtraScrollableControl pnlItemsList;
        protected HistoryCountPanel pnlCountOperator;
        protected ViewDetailsHeader pnlItemsHeader;
        private DevExpress.XtraEditors.PanelControl pnlItemsListBck;
        protected DevExpress.XtraEditors.PanelControl pnlShader;
        protected List<XtraUserControl> historyRowsList;
        protected RennoZa.App.AppCenter sphoneApp;
        protected RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess vga;
        protected IVippieIIWebApi vga2;
        bool showHistory;
        protected DateTime dateFrom;
        protected int pnlCountOperatorH;
        protected string contactIDt = "";

        // Значит, что обработка идет только в том случае, когда обнаружились новые данные в истории. В противном случае
        // вид просто обновляется до окончательного состояния.
        protected bool elementsAdded;

        // Обновление после расширения списка, без прокрутки к последнему элементу.
        protected bool updateSelfWithScroll;

		
		/// <summary>
		/// The count panel's designer height is kept in pnlCountOperatorH and then collapsed to 0,
		/// so it stays hidden until updateViewShadow finds hidden older items.
		/// </summary>
		public HistoryViewDetails()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // The shader starts behind the list and is brought forward only while rows are
            // rebuilt.
            pnlShader.SendToBack();
            pnlCountOperatorH = pnlCountOperator.Height;
            pnlCountOperator.Height = 0;

            sphoneApp = AppCenter.Instance;
            this.historyRowsList = new List<XtraUserControl>();
        }

		// Гетер\сетер, указывающий, какой надо отобразить текст.
		public bool getShowHistory() { return showHistory; }

		/// <summary>
		/// Stores the flag and pushes it to the header at once.
		/// </summary>
		public void setShowHistory(bool b) 
		{
			showHistory = b;
            updateShowHistoryView();
		}

        // Обновление вида при переключении \ не переключении кнопки.
        public void updateShowHistoryView()
        {
            pnlItemsHeader.setShowHistory(showHistory);
        }
        
        // Обновление отличающихся элементов.
		public void renewContent()
		{
            // With no current item there is nothing to load, so the header and list keep their
            // previous content.
            if (item == null)
            {
                return;
            }
			
			// The header is reset only when the contact differs by Id or DisplayName, so a refresh
			// of the same contact keeps its show-history state.
			if (pnlItemsHeader.getCurrentContact() == null || 
				pnlItemsHeader.getCurrentContact().Id != item.Contact.Id ||
				pnlItemsHeader.getCurrentContact().DisplayName != item.Contact.DisplayName)
			{
				setShowHistory(false);
				pnlItemsHeader.setCurrentContact(item.Contact);
				pnlItemsHeader.setShowHistory(false);
			}

            // Application.DoEvents pumps pending window messages between the steps so the UI keeps
            // repainting during a refresh.
            Application.DoEvents();
            pnlItemsHeader.updateViewDetailsHeader();
            Application.DoEvents();
			updateShowHistoryView();
            Application.DoEvents();
			updateViewDetailsList();
		}

		public override void updateThisView(string _deleteConstactID = null)
		{
            // Each request gets its own Updater, appended to the shared list, and its own thread;
            // the list order decides the order in which updates run.
            Updater _pUpdater = new Updater(this, updateViewUpdatersList);
            updateViewUpdatersList.Add(_pUpdater);
            Thread _pUpdaterThread = new Thread(_pUpdater.StartUpdatingThread);
            _pUpdaterThread.Start();
        }

        public override void updateHighlited()
        {
            base.updateHighlited();
        }

        public void updateViewDetailsList()
        {
            List<HistoryDataItem> l = readFromDataBase();

			updateViewShadow(l);
        }

        /// <summary>
        /// Builds the list of items to show and updates contactIDt and elementsAdded as side
        /// effects.
        /// </summary>
        protected virtual List<HistoryDataItem> readFromDataBase()
        {
            List<HistoryDataItem> l = new List<HistoryDataItem>();

            SQLite3History localHistory = SQLite3History.getInstance();

            // An empty contactIDt, as on the first load, counts as a contact change.
            bool istaryChanged = string.IsNullOrEmpty(this.contactIDt);
            if (istaryChanged == false)
            {
                istaryChanged = this.contactIDt != item.ContactID;
            }

            // The count read after loading from date (1,1,1) is taken as the contact's total item
            // count.
            localHistory.updateHistoryTable(item.DisplayName, item.ContactID, EHistoryTableType.httCurrentHistory, new DateTime(1, 1, 1));

            int allItemsCount = localHistory.getHistoryCount();
            if (istaryChanged == true)
            {
                HistoryDataItem hdi = null;

                // With 25 items and extendHistoryCountConst 10, index 15 is read and its DateAdded
                // becomes dateFrom; with 6 items, index 0 is used.
                if (allItemsCount < extendHistoryCountConst)
                {
                    hdi = localHistory.getHistoryItemAtInd(0, EHistoryTableType.httCurrentHistory);
                }
                else
                {
                    hdi = localHistory.getHistoryItemAtInd(
                        allItemsCount - extendHistoryCountConst, EHistoryTableType.httCurrentHistory);
                }

                if (hdi != null)
                {
                    dateFrom = hdi.DateAdded;
                }
                else
                {
                    // If no item is found, the start date falls back to (1,1,1), the same date as
                    // the unfiltered load.
                    dateFrom = new DateTime(1, 1, 1);
                }
            }

            // For an unchanged contact, dateFrom keeps the value from the previous load or from
            // extendHistoryCount.
            localHistory.updateHistoryTable(item.DisplayName, item.ContactID, EHistoryTableType.httCurrentHistory, dateFrom);
            int localHistoryCount = localHistory.getHistoryCount();

            int i2;
            // Items are added from the highest index down to 0.
            for (i2 = localHistoryCount - 1; i2 >= 0; i2--)
            {
                l.Add(localHistory.getHistoryItemAtInd(i2, EHistoryTableType.httCurrentHistory));
            }

            this.contactIDt = item.ContactID;
            // True when the filtered count is below the total, e.g. 10 of 25, which shows the
            // count panel for loading more.
            this.elementsAdded = allItemsCount != localHistoryCount;

            return l;
        }

        /// <summary>
        /// A snapshot of the current list is laid over it on pnlShader while rows change; if the
        /// snapshot throws, the rows are rebuilt without the overlay.
        /// </summary>
        protected virtual void updateViewShadow(List<HistoryDataItem> hisList)
        {
            bool result = false;
            if (this.pnlItemsList.Width > 0 && this.pnlItemsList.Height > 0)
            {
                Bitmap b = null;
                try
                {
                    b = GraphicsBitmapConverter.ControlToShadow(this.pnlItemsList, Color.Transparent);
                    result = true;
                }
                catch { result = false; }
                if (result == true)
                {
                    pnlShader.Appearance.Image = b;
                    pnlShader.Location = this.pnlItemsList.Location;
                    pnlShader.Size = this.pnlItemsList.ClientRectangle.Size;
                    pnlShader.BringToFront();
                }
            }
            this.pnlItemsList.SuspendLayout();

            // Надо показать кнопки.
            if (elementsAdded)
            {
                pnlCountOperator.Height = pnlCountOperatorH;
            }
            else
            {
                pnlCountOperator.Height = 0;
            }
            // Количество получаемых элементов.
            int count = hisList.Count;

            SQLite3History localHistory = SQLite3History.getInstance();

            // Отобразить нужное количество элементов.
            while (historyRowsList.Count > hisList.Count)
            {
                // Surplus rows are disposed from the end until the row count equals the item
                // count.
                historyRowsList[historyRowsList.Count-1].Dispose();
                historyRowsList.RemoveAt(historyRowsList.Count - 1);
            }

            // Нужно добавить записи!
            int genCount = count > historyRowsList.Count ? count : historyRowsList.Count;
            
            // After trimming, the row count never exceeds the item count, so genCount equals
            // hisList.Count.
            for (int i = 0; i < genCount; i++)
            {
                if (historyRowsList.Count == i)
                {
                    // A row is created only when index i reaches the current row count;
                    // BringToFront docks each new row below the existing ones, keeping row order
                    // equal to hisList order.
                    ContactDetailsRow onunit = new ContactDetailsRow(this.engine);
                    onunit.Dock = DockStyle.Top;
                    onunit.Parent = this.pnlItemsList;

                    onunit.BringToFront();
                    historyRowsList.Add(onunit);

                }
                ((ContactDetailsRow)historyRowsList[i]).SetHistoryItem(hisList[i]);
            }

            // After an extension the flag is consumed and no scroll happens, so the view stays
            // where the user clicked; otherwise the last row is scrolled into view.
            if (updateSelfWithScroll)
            {
                updateSelfWithScroll = false;
            }
            else if (historyRowsList.Count > 0)
            {
                pnlItemsList.ScrollControlIntoView(this.historyRowsList[this.historyRowsList.Count - 1]);
            }


            localHistory.updateHistoryTable();
            this.pnlItemsList.ResumeLayout();
            // Once the rows are laid out, the shader goes back behind the list and the live rows
            // show again.
            pnlShader.SendToBack();
        }

        public HistoryDataItem parseCallLogListItem(string timeString, string dateString, string callTypeString)
		{
			HistoryDataItem dataItem = new HistoryDataItem();
			try
			{
				// Duration is given in seconds and multiplied by 10,000,000 ticks per second, e.g.
				// "90" gives 900,000,000 ticks, which is 1:30.
				Int64 seconds = Convert.ToInt64(timeString) * 10000000;
				dataItem.Duration = new TimeSpan(seconds);
			}
			catch { }
			// A failed duration or call-type parse leaves that field at its default without an
			// error.
			dataItem.DateEdited = SQLite3Base.decodeToDateTime(dateString);
			try{
				dataItem.CallType = (CallTypeE)Enum.Parse(typeof(CallTypeE), callTypeString);
			}catch{}
			return dataItem;
		}
        // Event handler called when history of selected contact must be removed from database.
        private void DetailsHeaderDeleteCallback(object sender, EventArgs e)
        {
            // Raised by the header's delete button.
            deleteAssociatedHistory();
        }
        // Overridable function that removes contact from history.
        protected virtual void deleteAssociatedHistory()
        {
            // Remove from cproxy db.
            if (vga != null && item != null)
            {
                // The delete call runs only when both the global access and the current item are
                // set, and it uses the item's Id.
                vga.vgaDeleteHistoryWithContact(item.Id);
            }
        }
        // Current global access. Needed to remove contacts from database.
		public IVippieIIGlobalAccess VippieIIGlobalAccess
		{
			get { return vga; }
			set
			{
				// The value is also passed to the header so both use the same access object.
				vga = value;
                pnlItemsHeader.VippieIIGlobalAccess = value;
			}
		}
        // Getter and setter for new ii web access that is needed to web remove contact.
        public IVippieIIWebApi VippieIIWebApi
        {
            get { return vga2; }
            set
            {
                // Mirrors the value into the header as well.
                vga2 = value;
                pnlItemsHeader.VippieIIWebApi = value;
            }
        }

        // Extends number of messages displayed.
        protected virtual void extendHistoryCount()
        {
            // Set before the reload so updateViewShadow skips scrolling to the last row.
            updateSelfWithScroll = true;
            SQLite3History localHistory = SQLite3History.getInstance();

            localHistory.updateHistoryTable(item.DisplayName, item.ContactID, EHistoryTableType.httCurrentHistory, dateFrom);
            // The count from dateFrom is the number of items shown now; the count from (1,1,1) is
            // the total.
            int currentHistoryCount = localHistory.getHistoryCount();

            localHistory.updateHistoryTable(item.DisplayName, item.ContactID, EHistoryTableType.httCurrentHistory, new DateTime(1, 1, 1));
            int maxCount = localHistory.getHistoryCount();

            // If we exceed number of elements in db - then set offset to top.
            HistoryDataItem gald = null;
            // Example: 10 shown, 25 in total, extendHistoryCountDefault 10: 20 < 25, so index
            // 25-10-10-1 = 4 is read; with 18 in total, 20 >= 18, so index 0 is read and every
            // item is shown.
            if ((currentHistoryCount + extendHistoryCountDefault) >= maxCount)
            {
                gald = localHistory.getHistoryItemAtInd(0, EHistoryTableType.httCurrentHistory);
            }
            else
            {
                gald = localHistory.getHistoryItemAtInd(maxCount - currentHistoryCount - extendHistoryCountDefault - 1, EHistoryTableType.httCurrentHistory);
            }

            if (gald != null)
            {
                this.dateFrom = gald.DateAdded;
            }
            else
            {
                this.dateFrom = new DateTime(1, 1, 1);
            }

            // The contact is unchanged here, so readFromDataBase keeps the new dateFrom and loads
            // the larger set.
            updateViewDetailsList();
        }

        private void histCountOperDelegate(object sender, EventArgs e)
        {
            this.extendHistoryCount();
        }

        // Обновляет вид в порядке очереди: ждет своей очереди в отдельном потоке и выполняет обновление в потоке формы.
        private class Updater
        {
            /// <summary>
            /// The Updater keeps the view and the shared queue list it was created with.
            /// </summary>
            private HistoryViewDetails view;
            private List<Updater> updatersList;

            public Updater(HistoryViewDetails view, List<Updater> updatersList)
            {
                this.view = view;
                this.updatersList = updatersList;
            }

            public void StartUpdatingThread()
            {
                // Polls every 10 ms until this Updater is first in the list, so updates run one at
                // a time in the order they were queued.
                while (this != updatersList[0])
                {
                    Thread.Sleep(10);
                }
                UpdateView();
            }

            public void UpdateView()
            {
                if (view.InvokeRequired)
                {
                    // Invoke blocks the worker thread until the same method has run on the UI
                    // thread.
                    view.Invoke(new Action(UpdateView));
                    return;
                }
                view.renewContent();
                // The head entry is removed only after renewContent returns, which lets the next
                // waiting Updater proceed.
                updatersList.RemoveAt(0);
            }
        }
	}
}
