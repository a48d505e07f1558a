/*
 * A DevExpress user control that pairs a contact search box with a results area. Pressing Enter in
 * the query box or clicking the search label passes the text to AcShowConversation. For queries of
 * at least three characters, it discards any previous PanelSearchResults, docks a fresh one into
 * pnlResults, hands it the two shared references and starts its search. AcEmptyList clears the box
 * and installs an empty results panel the same way. Set GlobalAccessI_g and HistoryManagerI_g
 * before searching, because their values are copied into each results panel only when it is
 * created.
 */
using System;
using System.Windows.Forms;
using RennoZa.Common.Contacts;
using RennoZa.Common.Logs;
using RennoZa.Common.Threading;
using RennoZa.GarsaRo.Properties;
using RennoZa.GarsaRo.Common;
using DevExpress.XtraBars;


namespace RennoZa.GarsaRo.Panels
{
    internal partial class PanelNewSearchContact : DevExpress.XtraEditors.XtraUserControl
    {
        #region Windows Components / Attributes / Event Handlers...
        /// <summary>
        /// Dispose frees this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit txtQuery;
        private DevExpress.XtraEditors.PanelControl pnlSearchBck;
        private DevExpress.XtraEditors.PanelControl pnlResults;
        private DevExpress.XtraEditors.LabelControl btnSearch;
        private DevExpress.XtraEditors.LabelControl bckQuery;
        private DevExpress.XtraEditors.LabelControl lblInfo02;
        private DevExpress.XtraEditors.LabelControl lblOr;
        private DevExpress.XtraEditors.LabelControl lblInfo01;
        private DevExpress.XtraEditors.PanelControl pnlCenterer;
        /// <summary>
        /// Each too-short query replaces this reference with a new warning box.
        /// </summary>
        private ThreadedMessageBox messageBoxDialog;
        private IVippieIIGlobalAccess m_GlobalAccessI_g;
        private HistoryManager.IHistoryManager mHistoryManagerI_g;
        /// <summary>
        /// The current results panel, owned by this control. It is null until the first search or
        /// clear, and it is replaced wholesale each time.
        /// </summary>
        private PanelSearchResults m_PnlContacts;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.pnlSearchBck = new DevExpress.XtraEditors.PanelControl();
            this.txtQuery = new DevExpress.XtraEditors.TextEdit();
            this.bckQuery = new DevExpress.XtraEditors.LabelControl();
            this.btnSearch = new DevExpress.XtraEditors.LabelControl();
            this.pnlResults = new DevExpress.XtraEditors.PanelControl();
            this.lblInfo02 = new DevExpress.XtraEditors.LabelControl();
            this.lblOr = new DevExpress.XtraEditors.LabelControl();
            this.lblInfo01 = new DevExpress.XtraEditors.LabelControl();
            this.pnlCenterer = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearchBck)).BeginInit();
            this.pnlSearchBck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlResults)).BeginInit();
            this.pnlResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCenterer)).BeginInit();
            this.pnlCenterer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSearchBck
            // 
            this.pnlSearchBck.Appearance.BackColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.pnlSearchBck.Appearance.Options.UseBackColor = true;
            this.pnlSearchBck.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSearchBck.Controls.Add(this.txtQuery);
            this.pnlSearchBck.Controls.Add(this.bckQuery);
            this.pnlSearchBck.Controls.Add(this.btnSearch);
            this.pnlSearchBck.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearchBck.Location = new System.Drawing.Point(0, 0);
            this.pnlSearchBck.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSearchBck.Name = "pnlSearchBck";
            this.pnlSearchBck.Size = new System.Drawing.Size(424, 32);
            this.pnlSearchBck.TabIndex = 7;
            // 
            // txtQuery
            // 
            this.txtQuery.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtQuery.EditValue = "";
            this.txtQuery.Location = new System.Drawing.Point(12, 5);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.txtQuery.Properties.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.txtQuery.Properties.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtQuery.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtQuery.Properties.Appearance.Options.UseBackColor = true;
            this.txtQuery.Properties.Appearance.Options.UseBorderColor = true;
            this.txtQuery.Properties.Appearance.Options.UseFont = true;
            this.txtQuery.Properties.Appearance.Options.UseForeColor = true;
            this.txtQuery.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtQuery.Properties.Mask.EditMask = "[a-zA-Z0-9@._]{0,50}";
            this.txtQuery.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtQuery.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtQuery.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtQuery.Size = new System.Drawing.Size(367, 20);
            this.txtQuery.TabIndex = 6;
            this.txtQuery.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQuery_KeyPress);
            // 
            // bckQuery
            // 
            this.bckQuery.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.bckQuery.Appearance.BackColor = System.Drawing.Color.Silver;
            this.bckQuery.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.bckQuery.Location = new System.Drawing.Point(11, 21);
            this.bckQuery.Name = "bckQuery";
            this.bckQuery.Size = new System.Drawing.Size(369, 5);
            this.bckQuery.TabIndex = 45;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSearch.Appearance.HoverImage = ApplicationSkins.Properties.Resources.search_button_hover;
            this.btnSearch.Appearance.Image = ApplicationSkins.Properties.Resources.search_button;
            this.btnSearch.Appearance.PressedImage = ApplicationSkins.Properties.Resources.search_button_pressed;
            this.btnSearch.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnSearch.Location = new System.Drawing.Point(392, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(32, 32);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pnlResults
            // 
            this.pnlResults.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlResults.Appearance.Image = ApplicationSkins.Properties.Resources.search_results_background;
            this.pnlResults.Appearance.Options.UseBackColor = true;
            this.pnlResults.Appearance.Options.UseImage = true;
            this.pnlResults.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlResults.ContentImage = ApplicationSkins.Properties.Resources.search_results_content;
            this.pnlResults.Controls.Add(this.pnlCenterer);
            this.pnlResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlResults.Location = new System.Drawing.Point(0, 32);
            this.pnlResults.Margin = new System.Windows.Forms.Padding(0);
            this.pnlResults.Name = "pnlResults";
            this.pnlResults.Size = new System.Drawing.Size(424, 317);
            this.pnlResults.TabIndex = 0;
            this.pnlResults.Resize += new System.EventHandler(this.pnlResults_Resize);
            // 
            // lblInfo02
            // 
            this.lblInfo02.AllowHtmlString = true;
            this.lblInfo02.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInfo02.Appearance.ForeColor = System.Drawing.Color.FromArgb(159, 159, 159);
            this.lblInfo02.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblInfo02.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblInfo02.Location = new System.Drawing.Point(2, 158);
            this.lblInfo02.Name = "lblInfo02";
            this.lblInfo02.Size = new System.Drawing.Size(131, 60);
            this.lblInfo02.TabIndex = 0;
            this.lblInfo02.Text = "just<br>add your friends<br>to your<br>contact list";
            // 
            // lblOr
            // 
            this.lblOr.AllowHtmlString = true;
            this.lblOr.Appearance.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOr.Appearance.ForeColor = System.Drawing.Color.FromArgb(159, 159, 159);
            this.lblOr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblOr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblOr.Location = new System.Drawing.Point(45, 123);
            this.lblOr.Name = "lblOr";
            this.lblOr.Size = new System.Drawing.Size(51, 19);
            this.lblOr.TabIndex = 0;
            this.lblOr.Text = "or";
            // 
            // lblInfo01
            // 
            this.lblInfo01.AllowHtmlString = true;
            this.lblInfo01.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInfo01.Appearance.ForeColor = System.Drawing.Color.FromArgb(159, 159, 159);
            this.lblInfo01.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblInfo01.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblInfo01.Location = new System.Drawing.Point(2, 38);
            this.lblInfo01.Name = "lblInfo01";
            this.lblInfo01.Size = new System.Drawing.Size(135, 75);
            this.lblInfo01.TabIndex = 0;
            this.lblInfo01.Text = "use Vippie's search<br>to find friends by<br>Vippie ID,<br>email<br>or phone no.";
            // 
            // pnlCenterer
            // 
            this.pnlCenterer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlCenterer.Appearance.Options.UseBackColor = true;
            this.pnlCenterer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCenterer.Controls.Add(this.lblInfo02);
            this.pnlCenterer.Controls.Add(this.lblInfo01);
            this.pnlCenterer.Controls.Add(this.lblOr);
            this.pnlCenterer.Location = new System.Drawing.Point(141, 32);
            this.pnlCenterer.Name = "pnlCenterer";
            this.pnlCenterer.Size = new System.Drawing.Size(137, 253);
            this.pnlCenterer.TabIndex = 1;
            // 
            // PnlNewSearchContact
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlResults);
            this.Controls.Add(this.pnlSearchBck);
            this.Name = "PnlNewSearchContact";
            this.Size = new System.Drawing.Size(424, 349);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearchBck)).EndInit();
            this.pnlSearchBck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtQuery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlResults)).EndInit();
            this.pnlResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCenterer)).EndInit();
            this.pnlCenterer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public PanelNewSearchContact()
        {
            InitializeComponent();

            // set reources 
            InitLanguage();
        }
        /// <summary>
        /// Swaps the configured short application name into every $APPLICATION_NAME_SHORT
        /// placeholder and overrides the designer texts. The constructor calls it after
        /// InitializeComponent, so the controls already exist.
        /// </summary>
        internal void InitLanguage()
        {
             // set resource...
            txtQuery.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.search_field_prompt_text.Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);

            this.btnSearch.ToolTip = RennoZa.GarsaRo.Properties.Resources.search_button_tooltip_text;
            this.lblInfo01.Text = Resources.search_info_01.Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            this.lblOr.Text = Resources.alert_or;
            this.lblInfo02.Text = Resources.search_info_02.Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
        }


        #region Attribute Access
        public IVippieIIGlobalAccess GlobalAccessI_g
        {
            get { return m_GlobalAccessI_g; }
            set { m_GlobalAccessI_g = value; }
        }

        public HistoryManager.IHistoryManager HistoryManagerI_g
        {
            get { return mHistoryManagerI_g; }
            set { mHistoryManagerI_g = value; }
        }
        #endregion

        #region Actions
            /// <summary>
            /// Searches by the contact's display name, so the three-character rule applies and
            /// contact must not be null.
            /// </summary>
            public void AcShowConversation(Contact contact)
            {
                    AcShowConversation(contact.DisplayName);
            }
 
        public void AcEmptyList()
        {
            txtQuery.Text = "";

            if (m_PnlContacts != null)
            { 
                // Detaching the old panel before disposing it leaves the new panel as the only
                // fill-docked child of pnlResults.
                m_PnlContacts.Parent = null;
                m_PnlContacts.Dispose();
                m_PnlContacts = null;
            }

            m_PnlContacts = new PanelSearchResults();
            m_PnlContacts.Dock = DockStyle.Fill;
            m_PnlContacts.Parent = this.pnlResults;

            m_PnlContacts.BringToFront();
            // The references are copied at this point, so later changes to the properties do not
            // reach this panel.
            m_PnlContacts.GlobalAccessI_g = m_GlobalAccessI_g;
            m_PnlContacts.HistoryManagerI_g = mHistoryManagerI_g;
        }
              
        public void AcShowConversation(string query)
        {
            // "ab" (length 2) leads to the warning, while "abc" starts a search. A null query
            // would throw here.
            if (query.Length >= 3)
            {
                if (m_PnlContacts != null)
                {
                    m_PnlContacts.Parent = null;
                    m_PnlContacts.Dispose();
                    m_PnlContacts = null;
                }

                m_PnlContacts = new PanelSearchResults();
                m_PnlContacts.Dock = DockStyle.Fill;
                m_PnlContacts.Parent = this.pnlResults;

                m_PnlContacts.BringToFront();
                m_PnlContacts.GlobalAccessI_g = m_GlobalAccessI_g;
                m_PnlContacts.HistoryManagerI_g = mHistoryManagerI_g;
                m_PnlContacts.AcSearch(query);
            }
            else
            {
                // The existing results panel stays in place when the query is too short.
                messageBoxDialog = new ThreadedMessageBox(this, "Search string is too short.", "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        private void txtQuery_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as the carriage-return character, which matches the value of
            // Keys.Enter.
            if (e.KeyChar == (char)Keys.Enter)
            {
                string szQuery = this.txtQuery.Text;

                AcShowConversation(szQuery);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string szQuery = this.txtQuery.Text;
            AcShowConversation(szQuery);
        }

        private void pnlResults_Resize(object sender, EventArgs e)
        {
            // Centres the info labels using integer division. With pnlResults at 424x317 and
            // pnlCenterer at 137x253, the location becomes ((424-137)/2, (317-253)/2) = (143, 32).
            // The offsets go negative if pnlResults is smaller than pnlCenterer.
            pnlCenterer.Location = new System.Drawing.Point((pnlResults.Width - pnlCenterer.Width) / 2, (pnlResults.Height - pnlCenterer.Height) / 2);
        }
    }
}
