using DevExpress.XtraEditors;
using RennoZa.Common.Contacts;

namespace RennoZa.LanmeniaII.PersonalContacts {
    partial class ContactEditDetails {

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new RennoZa.Common.BlankResourceManager(typeof( ContactEditDetails));
            this.pnlPhones = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pnlBottomView = new DevExpress.XtraEditors.PanelControl();
            this.pnlRecent = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lblRecentDates = new DevExpress.XtraEditors.LabelControl();
            this.lblRecent = new DevExpress.XtraEditors.LabelControl();
            this.icons = new DevExpress.Utils.ImageCollection(this.components);
            this.lblRecentTitle = new DevExpress.XtraEditors.LabelControl();
            this.pnlProfile = new DevExpress.XtraEditors.PanelControl();
            this.pnlBottomEdit = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pnlCurrentProfilePaid = new ContactProfilePanel();
            this.pnlCurrentProfileFree = new ContactProfilePanel();
            this.pnlContactHeader = new SipExtension.PanelDetailsCommonHeader();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottomView)).BeginInit();
            this.pnlBottomView.SuspendLayout();
            this.pnlRecent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlProfile)).BeginInit();
            this.pnlProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPhones
            // 
            this.pnlPhones.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlPhones.Appearance.Options.UseBackColor = true;
            this.pnlPhones.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPhones.Location = new System.Drawing.Point(0, 42);
            this.pnlPhones.Name = "pnlPhones";
            this.pnlPhones.Size = new System.Drawing.Size(549, 70);
            this.pnlPhones.TabIndex = 8;
            // 
            // pnlBottomView
            // 
            this.pnlBottomView.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBottomView.Appearance.Options.UseBackColor = true;
            this.pnlBottomView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottomView.Controls.Add(this.pnlRecent);
            this.pnlBottomView.Controls.Add(this.lblRecentTitle);
            this.pnlBottomView.Controls.Add(this.pnlPhones);
            this.pnlBottomView.Controls.Add(this.pnlProfile);
            this.pnlBottomView.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBottomView.Location = new System.Drawing.Point(0, 100);
            this.pnlBottomView.Name = "pnlBottomView";
            this.pnlBottomView.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlBottomView.Size = new System.Drawing.Size(549, 253);
            this.pnlBottomView.TabIndex = 16;
            // 
            // pnlRecent
            // 
            this.pnlRecent.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlRecent.Appearance.Options.UseBackColor = true;
            this.pnlRecent.Controls.Add(this.lblRecentDates);
            this.pnlRecent.Controls.Add(this.lblRecent);
            this.pnlRecent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRecent.Location = new System.Drawing.Point(0, 156);
            this.pnlRecent.Name = "pnlRecent";
            this.pnlRecent.Size = new System.Drawing.Size(549, 97);
            this.pnlRecent.TabIndex = 9;
            // 
            // lblRecentDates
            // 
            this.lblRecentDates.AllowHtmlString = true;
            this.lblRecentDates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecentDates.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecentDates.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblRecentDates.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblRecentDates.Location = new System.Drawing.Point(470, 3);
            this.lblRecentDates.Name = "lblRecentDates";
            this.lblRecentDates.Size = new System.Drawing.Size(63, 16);
            this.lblRecentDates.TabIndex = 14;
            this.lblRecentDates.Text = ".";
            // 
            // lblRecent
            // 
            this.lblRecent.AllowHtmlString = true;
            this.lblRecent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecent.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblRecent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblRecent.HtmlImages = this.icons;
            this.lblRecent.Location = new System.Drawing.Point(22, 3);
            this.lblRecent.Name = "lblRecent";
            this.lblRecent.Size = new System.Drawing.Size(436, 16);
            this.lblRecent.TabIndex = 14;
            this.lblRecent.Text = ".";
            this.lblRecent.Click += new System.EventHandler(this.lblRecent_Click);
            this.lblRecent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblRecent_MouseDown);
            // 
            // icons
            // 
            this.icons.ImageSize = new System.Drawing.Size(14, 14);
            this.icons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icons.ImageStream")));
            this.icons.InsertImage( RennoZa.LanmeniaII.Skin.SkinImages.contact_details_recent_call, "contact_details_recent_call", typeof( RennoZa.LanmeniaII.Skin.SkinImages), 0);
            this.icons.Images.SetKeyName(0, "contact_details_recent_call");
            this.icons.InsertImage( RennoZa.LanmeniaII.Skin.SkinImages.contact_details_recent_sms, "contact_details_recent_sms", typeof( RennoZa.LanmeniaII.Skin.SkinImages), 1);
            this.icons.Images.SetKeyName(1, "contact_details_recent_sms");
            // 
            // lblRecentTitle
            // 
            this.lblRecentTitle.Appearance.BackColor = System.Drawing.Color.White;
            this.lblRecentTitle.Appearance.Font = new System.Drawing.Font("Century Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRecentTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(103)))), ((int)(((byte)(103)))));
            this.lblRecentTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblRecentTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRecentTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRecentTitle.Location = new System.Drawing.Point(0, 112);
            this.lblRecentTitle.Name = "lblRecentTitle";
            this.lblRecentTitle.Size = new System.Drawing.Size(549, 44);
            this.lblRecentTitle.TabIndex = 20;
            this.lblRecentTitle.Text = "recents";
            // 
            // pnlProfile
            // 
            this.pnlProfile.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlProfile.Appearance.Options.UseBackColor = true;
            this.pnlProfile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlProfile.Controls.Add(this.pnlCurrentProfilePaid);
            this.pnlProfile.Controls.Add(this.pnlCurrentProfileFree);
            this.pnlProfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProfile.Location = new System.Drawing.Point(0, 1);
            this.pnlProfile.Name = "pnlProfile";
            this.pnlProfile.Size = new System.Drawing.Size(549, 41);
            this.pnlProfile.TabIndex = 17;
            // 
            // pnlBottomEdit
            // 
            this.pnlBottomEdit.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlBottomEdit.Appearance.Options.UseBackColor = true;
            this.pnlBottomEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBottomEdit.Location = new System.Drawing.Point(0, 353);
            this.pnlBottomEdit.Name = "pnlBottomEdit";
            this.pnlBottomEdit.Size = new System.Drawing.Size(549, 139);
            this.pnlBottomEdit.TabIndex = 17;
            // 
            // pnlCurrentProfilePaid
            // 
            this.pnlCurrentProfilePaid.AllowDrop = true;
            this.pnlCurrentProfilePaid.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlCurrentProfilePaid.Appearance.Options.UseBackColor = true;
            this.pnlCurrentProfilePaid.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCurrentProfilePaid.SetEngine(null);
            this.pnlCurrentProfilePaid.Location = new System.Drawing.Point(259, 0);
            this.pnlCurrentProfilePaid.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCurrentProfilePaid.Name = "pnlCurrentProfilePaid";
            this.pnlCurrentProfilePaid.Padding = new System.Windows.Forms.Padding(6, 3, 5, 2);
            this.pnlCurrentProfilePaid.SetProfile(null);
            this.pnlCurrentProfilePaid.Size = new System.Drawing.Size(267, 41);
            this.pnlCurrentProfilePaid.TabIndex = 19;
            this.pnlCurrentProfilePaid.SetPhoneType(EnumPhoneType.Mobile);

            this.pnlCurrentProfilePaid.PaidSelected += new System.EventHandler(this.pnlCurrentProfile_PaidSelected);
            this.pnlCurrentProfilePaid.FreeSelected += new System.EventHandler(this.pnlCurrentProfile_FreeSelected);

            // 
            // pnlCurrentProfileFree
            // 
            this.pnlCurrentProfileFree.AllowDrop = true;
            this.pnlCurrentProfileFree.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlCurrentProfileFree.Appearance.Options.UseBackColor = true;
            this.pnlCurrentProfileFree.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCurrentProfileFree.SetEngine(null);
            this.pnlCurrentProfileFree.Location = new System.Drawing.Point(0, 0);
            this.pnlCurrentProfileFree.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCurrentProfileFree.Name = "pnlCurrentProfileFree";
            this.pnlCurrentProfileFree.Padding = new System.Windows.Forms.Padding(6, 3, 5, 2);
            this.pnlCurrentProfileFree.SetProfile(null);

            this.pnlCurrentProfileFree.Size = new System.Drawing.Size(259, 41);
            this.pnlCurrentProfileFree.TabIndex = 18;
            this.pnlCurrentProfileFree.SetPhoneType( EnumPhoneType.Sip);

            this.pnlCurrentProfileFree.PaidSelected += new System.EventHandler(this.pnlCurrentProfile_PaidSelected);
            this.pnlCurrentProfileFree.FreeSelected += new System.EventHandler(this.pnlCurrentProfile_FreeSelected);

            // 
            // pnlContactHeader
            // 
            this.pnlContactHeader.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pnlContactHeader.Appearance.ForeColor = System.Drawing.Color.White;
            this.pnlContactHeader.Appearance.Options.UseBackColor = true;
            this.pnlContactHeader.Appearance.Options.UseForeColor = true;
            this.pnlContactHeader.BackgroundImage =  RennoZa.LanmeniaII.Skin.SkinImages.GetHeaderBackground();
            this.pnlContactHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlContactHeader.SetContact( null);
            this.pnlContactHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlContactHeader.HeaderType = RennoZa.GarsaRo.Common.EnumDetailsHeaderType.edhtContact;
            this.pnlContactHeader.SetEditMode( false);
            this.pnlContactHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlContactHeader.SetHeaderImage( RennoZa.LanmeniaII.Skin.SkinImages.GetHeaderBackground());
            this.pnlContactHeader.Name = "pnlContactHeader";
            this.pnlContactHeader.SetContactImage(null);
            this.pnlContactHeader.SetPresenceImage(null);
            this.pnlContactHeader.SetPresenceVisible(false);
            this.pnlContactHeader.SetStatusText(null);

            this.pnlContactHeader.Size = new System.Drawing.Size(549, 100);
            this.pnlContactHeader.TabIndex = 14;
            this.pnlContactHeader.SetGlobalAccess( null);
            this.pnlContactHeader.SetWebApi( null);

            this.pnlContactHeader.EditClicked += new System.EventHandler(this.pnlContactHeader_EditClicked);
            this.pnlContactHeader.SaveClicked += new System.EventHandler(this.pnlContactHeader_SaveClicked);
            this.pnlContactHeader.CancelClicked += new System.EventHandler(this.pnlContactHeader_CancelClicked);
            this.pnlContactHeader.ProfileChanged += new System.EventHandler(this.pnlContactHeader_ProfileChanged);
            // 
            // ContactEditDetails
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlBottomEdit);
            this.Controls.Add(this.pnlBottomView);
            this.Controls.Add(this.pnlContactHeader);
            this.Name = "ContactEditDetails";
            this.Size = new System.Drawing.Size(549, 510);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottomView)).EndInit();
            this.pnlBottomView.ResumeLayout(false);
            this.pnlRecent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlProfile)).EndInit();
            this.pnlProfile.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public static readonly int LeftMargin = 20;
        public static readonly int InnerSpacing = 4;
        public static readonly int RightMargin = 20;
        public static readonly int BottomMargin = 20;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.XtraScrollableControl pnlPhones;
        private SipExtension.PanelDetailsCommonHeader pnlContactHeader;
        private DevExpress.XtraEditors.PanelControl pnlBottomView;
        private DevExpress.XtraEditors.PanelControl pnlProfile;
        private ContactProfilePanel pnlCurrentProfileFree;
        private ContactProfilePanel pnlCurrentProfilePaid;
        private DevExpress.XtraEditors.XtraScrollableControl pnlRecent;
        private DevExpress.Utils.ImageCollection icons;
        private DevExpress.XtraEditors.LabelControl lblRecent;
        private DevExpress.XtraEditors.LabelControl lblRecentDates;
        private DevExpress.XtraEditors.LabelControl lblRecentTitle;
        private DevExpress.XtraEditors.XtraScrollableControl pnlBottomEdit;

    }
}
