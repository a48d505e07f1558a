/*
 * Shows a borderless popup that lists countries as clickable rows, and maps between region codes,
 * dialling prefixes and flags. The popup starts transparent and off-screen. initialize stores an
 * owner form and starts a thread that re-enters fillCountries through Invoke. fillCountries loads
 * ClassCountryList into two dictionaries keyed by acronym, creates one row control per country,
 * and then RefreshForOwner shows and hides the form once before resetting its opacity and
 * location. A vertical track bar drives the panel's scroll with an inverted value, and typed
 * letters jump to the first acronym that starts with them. Clicking a row hides the popup and
 * raises CountryClicked; Escape, deactivation or a pointer timeout also hide it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa.Common;
using RennoZa.Common.Logger;
using System.Diagnostics;
using System.Threading;
using System.Globalization;

using RennoZa.Common.Icons;

using System.Drawing;
using System.Drawing.Text;

namespace RennoZa.GarsaRo.Contacts
{
    public class FormCountries : XtraForm
    {
        #region EVENTS
        /// <summary>
        /// Raised with a row's flag, getAcronim, getPrefix and getPrefixValue values, either by a
        /// row click or by getInitialCountry.
        /// </summary>
        public event EventHandler<CountryClickedEventArgs> CountryClicked;


        #endregion

        #region MENBERS
        /// <summary>
        /// Countries keyed by Acronim; the sorted order lets findLocationName pick the
        /// alphabetically first acronym that matches the typed letters.
        /// </summary>
        private SortedDictionary<string, ClassCountry> myCountries;
        /// <summary>
        /// Letters typed while the popup has focus; hideForm clears it so each opening starts a new
        /// search.
        /// </summary>
        protected string searchString = "";
        /// <summary>
        /// Row controls keyed by the same Acronim as myCountries; every lookup method reads
        /// prefixes, names and flags from here. It stays null until fillCountries runs.
        /// </summary>
        private Dictionary<string, UserControlCountry> myControlCountries;

        private System.ComponentModel.IContainer components = null;
        private TrackBarControl vertScroll;
        private XtraScrollableControl pnlCountriesView;
        /// <summary>
        /// An 800 ms timer that hides the popup; pointer-leave events start it and pointer-enter
        /// events stop it.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        #endregion

        #region PROPERTIES
        /// <summary>
        /// The form whose thread RefreshForOwner runs on. It is set by initialize and cleared after
        /// one refresh, so each refresh needs a new initialize call.
        /// </summary>
        private Form OwnerForm;
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Only builds the designer controls; the country list stays empty until initialize or
        /// fillCountries runs.
        /// </summary>
        public FormCountries()
        {
            CommonLogger.Debug("FormCountries, FormCountries(): Starting");

            InitializeComponent();

            CommonLogger.Debug("FormCountries, FormCountries(): Finished");
        }
        #endregion

        #region FUNCTIONS

        #region  private void RefreshForOwner()

        /// <summary>
        /// Runs on the owner's thread, re-invoking itself if needed. It calls Show and Hide once
        /// while the form is still transparent and at the off-screen design-time location, then
        /// makes the form opaque and moves it to 0,0 so later Show calls are visible.
        /// </summary>
        private void RefreshForOwner()
        {
            if (OwnerForm == null)
                return;

            if (OwnerForm.InvokeRequired)
            {
                OwnerForm.Invoke(new MethodInvoker(RefreshForOwner));
                return;
            }
            Show();
            Hide();
            Opacity = 255;
            // Re-Initialize for another self invoke
            Location = new Point(0, 0);
            OwnerForm = null;
        }

        #endregion
        #region  public void initialize(Form mainThreadOwner)

        /// <summary>
        /// Must be called before the lookup methods are useful. It returns as soon as the loader
        /// thread starts, not when the list is filled.
        /// </summary>
        public void initialize(Form mainThreadOwner)
        {
            // OwnerForm is to be force redraw then implicitly THE caller is also to be redrawn!

            OwnerForm = mainThreadOwner;


            fillCountriesThread();
        }
        #endregion
        #region public void CleanEvents()
        /// <summary>
        /// Removes every subscriber from CountryClicked.
        /// </summary>
        public void CleanEvents()
        {
            CountryClicked = null;
        }
        #endregion
        #region public getReplacingClicked(EventHandler<CountryClickedEventArgs> countryClicked)
        /// <summary>
        /// Replaces all existing subscribers with at most one handler; a null argument leaves the
        /// event empty. It returns this so a caller can chain a Show call.
        /// </summary>
        public FormCountries getReplacingClicked(EventHandler<CountryClickedEventArgs> countryClicked)
        {
            CountryClicked = null;
            if (countryClicked != null)
            {
                CountryClicked += countryClicked;
            }

            return this;
        }
        #endregion

        #region public void fillCountriesThread()
        /// <summary>
        /// The thread does almost no work of its own, because fillCountries marshals back through
        /// Invoke when called off the form's thread.
        /// </summary>
        public void fillCountriesThread()
        {
            CommonLogger.Debug("FormCountries, fillCountriesThread(): called");

            Thread updateCountriesThread = new Thread(fillCountries);
            updateCountriesThread.Name = "THREAD_COUNTRIES";

            CommonLogger.Debug("FormCountries, fillCountriesThread(): starting thread");

            updateCountriesThread.Start();

            CommonLogger.Debug("FormCountries, fillCountriesThread(): finishing");
        }
        #endregion

        #region public void fillCountries()
        /// <summary>
        /// Building the rows creates controls, so this re-enters itself through Invoke to run on
        /// the form's thread.
        /// </summary>
        public void fillCountries()
        {
            if (InvokeRequired)
            {
                CommonLogger.Debug("FormCountries, fillCountries(): self invoking");

                Invoke(new MethodInvoker(fillCountries));
                return;
            }
            DateTime start = DateTime.Now;

            CommonLogger.Debug("FormCountries, fillCountries(): starting");

            ClassCountryList list = new ClassCountryList();
            List<ClassCountry> countries = list.Countries;

            // Clear
            myControlCountries = new Dictionary<string, UserControlCountry>();
            // Both dictionaries are rebuilt from scratch on every call.
            myCountries = new SortedDictionary<string, ClassCountry>();

            // Add throws on a repeated Acronim, so each country in the list must have a distinct
            // acronym.
            for (int i = 0; i < countries.Count; i++)
            {
                myCountries.Add(countries[i].Acronim, countries[i]);
                addCountry(countries[i]);
            }

            DateTime stop = DateTime.Now;

            CommonLogger.Debug("FormCountries, fillCountries(): forcing refresh");

            RefreshForOwner();

            DateTime stop1 = DateTime.Now;

            CommonLogger.Debug("FormCountries, fillCountries(): finishing");
        }
        #endregion

        #region public void addCountry(ClassCountry newCountry)
        /// <summary>
        /// Creates one row from the country's flag, name, number and acronym and adds it to the
        /// panel. It then recomputes the track bar range from the row count.
        /// </summary>
        public void addCountry(ClassCountry newCountry)
        {
            UserControlCountry newUserControlCountry = new UserControlCountry();
            newUserControlCountry.setFlagImage(newCountry.Flag);
            newUserControlCountry.setCountry(newCountry.Name);
            newUserControlCountry.setPrefix(newCountry.Number);
            newUserControlCountry.setAcronim(newCountry.Acronim);

            newUserControlCountry.Width = this.Width;
            newUserControlCountry.Dock = DockStyle.Top;

            newUserControlCountry.Parent = pnlCountriesView;
            newUserControlCountry.Click += control_Click;
            newUserControlCountry.OnTimerStart += onTimerStart;
            newUserControlCountry.OnTimerStop += onTimerStop;

            myControlCountries.Add(newCountry.Acronim, newUserControlCountry);

            // Rows are docked to the top, and bringing each new one to the front places it below
            // the rows docked earlier, so rows appear in list order.
            newUserControlCountry.BringToFront();

            // The range is total row height minus form height. For example, 10 rows of 30 px in a
            // 273 px form give 300 - 273 = 27. Setting Value to Maximum maps to panel scroll 0,
            // which is the top of the list.
            vertScroll.Properties.Maximum = newUserControlCountry.Height * myControlCountries.Count - this.Height;
            vertScroll.Value = vertScroll.Properties.Maximum;
        }
        #endregion
        #region private void control_Click(object sender, EventArgs e) {}
        /// <summary>
        /// The popup is hidden before the event is raised, so handlers see it already closed.
        /// </summary>
        private void control_Click(object sender, EventArgs e)
        {
            if (!(sender is UserControlCountry))
                return;

            UserControlCountry country = sender as UserControlCountry;

            var justPref = country.getPrefix();
            var numberNoCode = country.getAcronim();
            var acronym = country.getPrefixValue();
            var image = country.getFlagValue();

            hideForm();

            CountryClickedEventArgs args = new CountryClickedEventArgs(image, numberNoCode, justPref, acronym);

            if (CountryClicked != null)
            {
                CountryClicked(this, args);
            }
        }
        #endregion

        #region public string getCurrentCountryAcronim()
        /// <summary>
        /// Uses the region of the current Windows settings. The dictionaries are compared
        /// case-sensitively, so their keys must match this two-letter form exactly.
        /// </summary>
        public string getCurrentCountryAcronim()
        {
            return RegionInfo.CurrentRegion.TwoLetterISORegionName;
        }
        #endregion
        #region public string getPrefixForAcronym(string currentISO)
        /// <summary>
        /// Returns "" for an empty code, for an unknown code, or before the list is filled.
        /// </summary>
        public string getPrefixForAcronym(string currentISO)
        {
            if (String.IsNullOrEmpty(currentISO))
                return "";

            if ((myControlCountries != null) && (myControlCountries.ContainsKey(currentISO)))
            {
                return myControlCountries[currentISO].getPrefix();
            }
            return "";
        }
        #endregion
        #region public string getNameForAcronym(string currentISO)
        /// <summary>
        /// Returns whatever the row's getAcronim gives for that code, or "" when the code is empty
        /// or not found.
        /// </summary>
        public string getNameForAcronym(string currentISO)
        {
            if (String.IsNullOrEmpty(currentISO))
                return "";

            if ((myControlCountries != null) && (myControlCountries.ContainsKey(currentISO)))
            {
                return myControlCountries[currentISO].getAcronim();
            }
            return "";
        }
        #endregion

        #region public string getInitialPrefix()
        /// <summary>
        /// Prefix for the machine's current region, or "" if that region has no row.
        /// </summary>
        public string getInitialPrefix()
        {
            var iso = getCurrentCountryAcronim();

            if ((myControlCountries != null) && (myControlCountries.ContainsKey(iso)))
            {
                UserControlCountry uCC = myControlCountries[iso];
                return uCC.getPrefix();
            }
            return "";
        }
        #endregion
        #region public void getInitialCountry()
        /// <summary>
        /// Raises CountryClicked for the current region's row as if it had been clicked, but
        /// without hiding the form. Nothing is raised if the region is not listed.
        /// </summary>
        public void getInitialCountry()
        {
            var iso = getCurrentCountryAcronim();

            if ((myControlCountries != null) && (myControlCountries.ContainsKey(iso)))
            {
                UserControlCountry uCC = myControlCountries[iso];

                var countryName = uCC.getAcronim();
                var justPref = uCC.getPrefix();
                var acronym = uCC.getPrefixValue();
                var image = uCC.getFlagValue();

                CountryClickedEventArgs args = new CountryClickedEventArgs(image, countryName, justPref, acronym);

                if (CountryClicked != null)
                {
                    CountryClicked(this, args);
                }
            }
        }
        #endregion
        #region public Bitmap getFlagForAcronim(string newAcronim)
        /// <summary>
        /// A missing, empty or unknown code falls back to a new copy of the default medium flag.
        /// </summary>
        public Bitmap getFlagForAcronim(string newAcronim)
        {
            if ((myControlCountries != null) && (!String.IsNullOrEmpty(newAcronim)) && (myControlCountries.ContainsKey(newAcronim)))
            {
                return myControlCountries[newAcronim].getFlagValue();
            }
            return new Bitmap(OC_Icons.GetDeafultFlagMedium());
        }
        #endregion

        #region public string getAcronimForNumber(String number)
        /// <summary>
        /// Tries prefixes of length 1, 2, 3 and 4 in turn, and the shortest match wins. For
        /// "4412345" with no row prefix "4" but one "44", justPref becomes "44", numberNoCode
        /// becomes "12345", and that row's getPrefixValue is returned. If the number runs out
        /// first, "" is returned with both refs untouched. Only after all four lengths fail is
        /// numberNoCode set to the whole number.
        /// </summary>
        public string getAcronimForNumber(String number, ref String justPref, ref String numberNoCode)
        {
            if ((myControlCountries == null) || number.Length < 1)
                return "";

            String string1 = number.Substring(0, 1);
            String string2 = number.Length > 1 ? number.Substring(1) : "";

            foreach (KeyValuePair<string, UserControlCountry> cK in myControlCountries)
            {
                if (cK.Value.getPrefix() == string1)
                {
                    justPref = string1;
                    numberNoCode = string2;
                    return cK.Value.getPrefixValue();
                }
            }

            if (number.Length < 2)
                return "";

            string1 = number.Substring(0, 2);
            string2 = number.Length > 2 ? number.Substring(2) : "";

            foreach (KeyValuePair<string, UserControlCountry> cK in myControlCountries)
            {
                if (cK.Value.getPrefix() == string1)
                {
                    justPref = string1;
                    numberNoCode = string2;
                    return cK.Value.getPrefixValue();
                }

            }

            if (number.Length < 3)
                return "";

            string1 = number.Substring(0, 3);
            string2 = number.Length > 3 ? number.Substring(3) : "";

            foreach (KeyValuePair<string, UserControlCountry> cK in myControlCountries)
            {
                if (cK.Value.getPrefix() == string1)
                {
                    justPref = string1;
                    numberNoCode = string2;
                    return cK.Value.getPrefixValue();
                }

            }

            if (number.Length < 4)
                return "";

            string1 = number.Substring(0, 4);
            string2 = number.Length > 4 ? number.Substring(4) : "";

            foreach (KeyValuePair<string, UserControlCountry> cK in myControlCountries)
            {
                if (cK.Value.getPrefix() == string1)
                {
                    justPref = string1;
                    numberNoCode = string2;
                    return cK.Value.getPrefixValue();
                }

            }

            numberNoCode = number;
            return "";
        }
        #endregion

        #region public int findLocationName(string newName)
        /// <summary>
        /// Returns the panel scroll offset that brings the first acronym starting with newName
        /// (case-insensitive) into view, or 0 for empty input or no match. It adds the row's Top to
        /// the offset the track bar currently holds. For example, a current offset of 60 and a Top
        /// of 90 give 150.
        /// </summary>
        public int findLocationName(string newName)
        {
            int length = newName.Length;

            if (length == 0)
                return 0;

            string found = "";

            foreach (KeyValuePair<string, ClassCountry> cC in myCountries)
            {
                if (cC.Key.ToUpperInvariant().IndexOf(newName.ToUpperInvariant()) == 0)
                {
                    found = cC.Value.Acronim;
                    break;
                }
            }

            if (found == "")
                return 0;

            int top = myControlCountries[found].Top;
            int currentMVal = vertScroll.Properties.Maximum - vertScroll.Value;
            int newMval = currentMVal + top;

            return newMval;
        }

        #endregion

        #region private void vertScroll_EditValueChanged(object sender, EventArgs e)
        private void vertScroll_EditValueChanged(object sender, EventArgs e)
        {
            // The track bar runs inverted: Value = Maximum means scroll 0. With Maximum 27 and
            // Value 7, the panel scrolls to 20.
            pnlCountriesView.VerticalScroll.Value = vertScroll.Properties.Maximum - vertScroll.Value;
        }
        #endregion

        #region public void hideForm()
        /// <summary>
        /// Clearing searchString here means Escape, deactivation, a timeout and a row click all
        /// reset the search.
        /// </summary>
        public void hideForm()
        {
            searchString = "";
            Hide();
        }

        #endregion

        #region private void timer1_Tick(object sender, EventArgs e)
        /// <summary>
        /// Fires only once the pointer has stayed outside the popup for the full interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            hideForm();
        }

        private void onTimerStart(object sender, EventArgs e)
        {
            timer1.Start();
        }
        private void onTimerStop(object sender, EventArgs e)
        {
            timer1.Stop();
        }

        #endregion

        #region private void FormCountries_KeyDown(object sender, KeyEventArgs e)
        /// <summary>
        /// KeyData includes modifier flags, so only unmodified A to Z keys pass the range test, and
        /// each adds its capital letter. After every key press the track bar is recomputed,
        /// returning to the top when the search is empty.
        /// </summary>
        private void FormCountries_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyData >= (int)Keys.A && (int)e.KeyData <= (int)Keys.Z)
            {
                searchString += e.KeyData.ToString();
            }
            if (e.KeyData == (Keys.Back) && searchString.Length > 0)
            {
                searchString = searchString.Substring(0, searchString.Length - 1);
            }
            if (e.KeyData == Keys.Escape)
            {
                hideForm();
            }


            if (searchString.Length > 0)
            {
                vertScroll.Value = vertScroll.Properties.Maximum - findLocationName(searchString);
            }
            else
            {
                vertScroll.Value = vertScroll.Properties.Maximum;
            }
        }

        #endregion

        #region private void FormCountries_Shown(object sender, EventArgs e)
        /// <summary>
        /// Focuses the panel so typed keys reach FormCountries_KeyDown.
        /// </summary>
        private void FormCountries_Shown(object sender, EventArgs e)
        {
            pnlCountriesView.Focus();
        }

        #endregion

        #endregion

        /// <summary>
        /// Set-only. It shows or hides the number on every row already created, so it affects
        /// nothing for rows added afterwards.
        /// </summary>
        public bool ShowNumber
        {
            set
            {
                foreach (KeyValuePair<string, UserControlCountry> cK in myControlCountries)
                {
                    cK.Value.setNumberVisible(value);
                }

            }
        }

        /// <summary>
        /// Clicking anywhere outside the popup closes it.
        /// </summary>
        private void FormCountries_Deactivate(object sender, EventArgs e)
        {
            hideForm();
        }

        #region DESIGNER
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Opacity 0 and the location 10000,10000 keep the first Show in RefreshForOwner invisible.
        /// The track bar and the panel share the same key handler and pointer-timer handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.vertScroll = new DevExpress.XtraEditors.TrackBarControl();
            this.pnlCountriesView = new DevExpress.XtraEditors.XtraScrollableControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.vertScroll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vertScroll.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // vertScroll
            // 
            this.vertScroll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.vertScroll.EditValue = 30;
            this.vertScroll.Location = new System.Drawing.Point(237, 0);
            this.vertScroll.Name = "vertScroll";
            this.vertScroll.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.vertScroll.Properties.HighlightSelectedRange = false;
            this.vertScroll.Properties.Maximum = 100;
            this.vertScroll.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.vertScroll.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.vertScroll.Size = new System.Drawing.Size(45, 273);
            this.vertScroll.TabIndex = 6;
            this.vertScroll.Value = 30;
            this.vertScroll.EditValueChanged += new System.EventHandler(this.vertScroll_EditValueChanged);
            this.vertScroll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCountries_KeyDown);
            this.vertScroll.MouseEnter += new System.EventHandler(this.onTimerStop);
            this.vertScroll.MouseLeave += new System.EventHandler(this.onTimerStart);
            // 
            // pnlCountriesView
            // 
            this.pnlCountriesView.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlCountriesView.Appearance.Options.UseBackColor = true;
            this.pnlCountriesView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCountriesView.FireScrollEventOnMouseWheel = true;
            this.pnlCountriesView.Location = new System.Drawing.Point(0, 0);
            this.pnlCountriesView.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCountriesView.Name = "pnlCountriesView";
            this.pnlCountriesView.Size = new System.Drawing.Size(257, 273);
            this.pnlCountriesView.TabIndex = 7;
            this.pnlCountriesView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCountries_KeyDown);
            this.pnlCountriesView.MouseEnter += new System.EventHandler(this.onTimerStop);
            this.pnlCountriesView.MouseLeave += new System.EventHandler(this.onTimerStart);
            // 
            // timer1
            // 
            this.timer1.Interval = 800;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormCountries
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(257, 273);
            this.Controls.Add(this.vertScroll);
            this.Controls.Add(this.pnlCountriesView);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(10000, 10000);
            this.LookAndFeel.SkinName = "MainSkin";
            this.Name = "FormCountries";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.Deactivate += new System.EventHandler(this.FormCountries_Deactivate);
            this.Shown += new System.EventHandler(this.FormCountries_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.vertScroll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vertScroll)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

}
