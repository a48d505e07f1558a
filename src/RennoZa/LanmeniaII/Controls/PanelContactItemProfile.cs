/*
 * Renders one phone or profile entry of a contact as a single row. The row holds a phone-type
 * label, the number with a country flag or a price panel in the same slot, and a group of free
 * (SIP) or paid action buttons. The caller sets the global access, web API client, item engine and
 * phone type, then the profile. SetContactItemProfile asks for rates on non-SIP entries, resets
 * the price view and calls RefreshView. RefreshView also fetches the AppCenter that the action
 * buttons use to find the contact. Each button then sets the contact's call or message channel and
 * either starts a call or opens the send-message view. The two switch buttons only raise events
 * for the parent to handle.
 */
namespace RennoZa.LanmeniaII.Controls
{
    using System;
    using System.Resources;

    internal partial class PanelContactItemProfile : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Container disposed together with the control when Dispose is called with true, and only
        /// if it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public System.Drawing.Pen borderPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(230, 230, 230), 1f);


        private DevExpress.XtraEditors.LabelControl btnFreeCall;
        private DevExpress.XtraEditors.LabelControl btnSwitchToPaid;
        private DevExpress.XtraEditors.PanelControl pnlFreeItems;
        private DevExpress.XtraEditors.LabelControl btnFreeVideo;
        private DevExpress.XtraEditors.LabelControl btnFreeMessage;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private DevExpress.XtraEditors.LabelControl lblPhoneType;
        private DevExpress.XtraEditors.PanelControl pnlPaidItems;
        private DevExpress.XtraEditors.LabelControl btnSwitchToFree;
        private DevExpress.XtraEditors.LabelControl btnPaidRates;
        private DevExpress.XtraEditors.LabelControl btnPaidMessage;
        private DevExpress.XtraEditors.LabelControl btnPaidCall;
        private DevExpress.XtraEditors.PanelControl pnlPrice;
        private DevExpress.XtraEditors.LabelControl lblPriceMessage;
        private DevExpress.XtraEditors.LabelControl lblPriceCall;
        private DevExpress.XtraEditors.PanelControl pnlPhone;
        private DevExpress.XtraEditors.LabelControl lblNumber;


        /// <summary>
        /// RefreshView reads FrmCountries from this for Type 1 profiles, so it must be set before
        /// such a profile is assigned.
        /// </summary>
        private RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess globalAccess;
        public RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess GetGlobalAccess()
        {
            return globalAccess;
        }
        public void SetGlobalAccess(RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess b)
        {
            globalAccess = b;
        }


        /// <summary>
        /// RequestRates does nothing while this is null, so the price labels keep their designer
        /// placeholder text.
        /// </summary>
        private RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient webApiManager;
        public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient GetWebApiManager()
        {
            return webApiManager;
        }
        public void SetWebApiManager(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient b)
        {
            webApiManager = b;
        }

        /// <summary>
        /// Entry being shown; every action handler reads its ContactID, Rank, Login or Value.
        /// </summary>
        private RennoZa.Common.Contacts.ContactItemProfile contactItemProfile;

        /// <summary>
        /// Set through SetPhoneType, separately from the profile's own PhoneType. It decides which
        /// button group is visible and which icon and caption the type label gets.
        /// </summary>
        private RennoZa.Common.Contacts.EnumPhoneType phoneType;



        #region Dispose

        /// <summary>
        /// Frees the components container only on an explicit dispose (b true), then lets the base
        /// class release its own resources.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if (b)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(b);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlPaidItems = new DevExpress.XtraEditors.PanelControl();
            this.btnSwitchToFree = new DevExpress.XtraEditors.LabelControl();
            this.btnPaidRates = new DevExpress.XtraEditors.LabelControl();
            this.btnPaidMessage = new DevExpress.XtraEditors.LabelControl();
            this.btnPaidCall = new DevExpress.XtraEditors.LabelControl();
            this.pnlFreeItems = new DevExpress.XtraEditors.PanelControl();
            this.btnSwitchToPaid = new DevExpress.XtraEditors.LabelControl();
            this.btnFreeVideo = new DevExpress.XtraEditors.LabelControl();
            this.btnFreeMessage = new DevExpress.XtraEditors.LabelControl();
            this.btnFreeCall = new DevExpress.XtraEditors.LabelControl();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblPhoneType = new DevExpress.XtraEditors.LabelControl();
            this.pnlPrice = new DevExpress.XtraEditors.PanelControl();
            this.lblPriceMessage = new DevExpress.XtraEditors.LabelControl();
            this.lblPriceCall = new DevExpress.XtraEditors.LabelControl();
            this.pnlPhone = new DevExpress.XtraEditors.PanelControl();
            this.lblNumber = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPaidItems)).BeginInit();
            this.pnlPaidItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFreeItems)).BeginInit();
            this.pnlFreeItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPrice)).BeginInit();
            this.pnlPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPhone)).BeginInit();
            this.pnlPhone.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPaidItems
            // 
            this.pnlPaidItems.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.pnlPaidItems.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlPaidItems.Appearance.Options.UseBackColor = true;
            this.pnlPaidItems.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlPaidItems.Controls.Add(this.btnSwitchToFree);
            this.pnlPaidItems.Controls.Add(this.btnPaidRates);
            this.pnlPaidItems.Controls.Add(this.btnPaidMessage);
            this.pnlPaidItems.Controls.Add(this.btnPaidCall);
            this.pnlPaidItems.Location = new System.Drawing.Point(245, 7);
            this.pnlPaidItems.Name = "pnlPaidItems";
            this.pnlPaidItems.Size = new System.Drawing.Size(100, 26);
            this.pnlPaidItems.TabIndex = 34;
            // 
            // btnSwitchToFree
            // 
            this.btnSwitchToFree.Appearance.HoverImage = global::RennoZa.LanmeniaII.Properties.ImageResources.SwitchToFreeHover();
            this.btnSwitchToFree.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.SwitchToFree();
            this.btnSwitchToFree.Appearance.PressedImage = global::RennoZa.LanmeniaII.Properties.ImageResources.SwitchToFreePressed();
            this.btnSwitchToFree.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnSwitchToFree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSwitchToFree.Location = new System.Drawing.Point(83, 1);
            this.btnSwitchToFree.Margin = new System.Windows.Forms.Padding(0);
            this.btnSwitchToFree.Name = "btnSwitchToFree";
            this.btnSwitchToFree.Size = new System.Drawing.Size(15, 24);
            this.btnSwitchToFree.TabIndex = 28;
            this.btnSwitchToFree.Click += new System.EventHandler(this.btnSwitchToFree_Click);
            // 
            // btnPaidRates
            // 
            this.btnPaidRates.Appearance.HoverImage = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidRatesHover();
            this.btnPaidRates.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidRates();
            this.btnPaidRates.Appearance.PressedImage = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidRatesPressed();
            this.btnPaidRates.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnPaidRates.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnPaidRates.Location = new System.Drawing.Point(1, 1);
            this.btnPaidRates.Margin = new System.Windows.Forms.Padding(0);
            this.btnPaidRates.Name = "btnPaidRates";
            this.btnPaidRates.Size = new System.Drawing.Size(24, 24);
            this.btnPaidRates.TabIndex = 28;
            this.btnPaidRates.Click += new System.EventHandler(this.btnPaidRates_Click);
            // 
            // btnPaidMessage
            // 
            this.btnPaidMessage.Appearance.HoverImage = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidMessageHover();
            this.btnPaidMessage.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidMessage();
            this.btnPaidMessage.Appearance.PressedImage = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidMessagePressed();
            this.btnPaidMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnPaidMessage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnPaidMessage.Location = new System.Drawing.Point(55, 1);
            this.btnPaidMessage.Margin = new System.Windows.Forms.Padding(0);
            this.btnPaidMessage.Name = "btnPaidMessage";
            this.btnPaidMessage.Size = new System.Drawing.Size(24, 24);
            this.btnPaidMessage.TabIndex = 28;
            this.btnPaidMessage.Click += new System.EventHandler(this.btnPaidMessage_Click);
            // 
            // btnPaidCall
            // 
            this.btnPaidCall.Appearance.HoverImage = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidCallHover();
            this.btnPaidCall.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidCall();
            this.btnPaidCall.Appearance.PressedImage = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidCallPressed();
            this.btnPaidCall.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnPaidCall.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnPaidCall.Location = new System.Drawing.Point(28, 1);
            this.btnPaidCall.Margin = new System.Windows.Forms.Padding(0);
            this.btnPaidCall.Name = "btnPaidCall";
            this.btnPaidCall.Size = new System.Drawing.Size(24, 24);
            this.btnPaidCall.TabIndex = 28;
            this.btnPaidCall.Click += new System.EventHandler(this.btnPaidCall_Click);
            // 
            // pnlFreeItems
            // 
            this.pnlFreeItems.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.pnlFreeItems.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlFreeItems.Appearance.Options.UseBackColor = true;
            this.pnlFreeItems.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlFreeItems.Controls.Add(this.btnSwitchToPaid);
            this.pnlFreeItems.Controls.Add(this.btnFreeVideo);
            this.pnlFreeItems.Controls.Add(this.btnFreeMessage);
            this.pnlFreeItems.Controls.Add(this.btnFreeCall);
            this.pnlFreeItems.Location = new System.Drawing.Point(348, 7);
            this.pnlFreeItems.Name = "pnlFreeItems";
            this.pnlFreeItems.Size = new System.Drawing.Size(100, 26);
            this.pnlFreeItems.TabIndex = 29;
            // 
            // btnSwitchToPaid
            // 
            this.btnSwitchToPaid.Appearance.HoverImage = global::RennoZa.LanmeniaII.Properties.ImageResources.SwitchToPaidHover();
            this.btnSwitchToPaid.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.SwitchToPaid();
            this.btnSwitchToPaid.Appearance.PressedImage = global::RennoZa.LanmeniaII.Properties.ImageResources.SwitchToPaidPressed();
            this.btnSwitchToPaid.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnSwitchToPaid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSwitchToPaid.Location = new System.Drawing.Point(83, 1);
            this.btnSwitchToPaid.Margin = new System.Windows.Forms.Padding(0);
            this.btnSwitchToPaid.Name = "btnSwitchToPaid";
            this.btnSwitchToPaid.Size = new System.Drawing.Size(15, 24);
            this.btnSwitchToPaid.TabIndex = 28;
            this.btnSwitchToPaid.Click += new System.EventHandler(this.btnSwitchToPaid_Click);
            // 
            // btnFreeVideo
            // 
            this.btnFreeVideo.Appearance.HoverImage = global::RennoZa.LanmeniaII.Properties.ImageResources.FreeVideoHover();
            this.btnFreeVideo.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.FreeVideo();
            this.btnFreeVideo.Appearance.PressedImage = global::RennoZa.LanmeniaII.Properties.ImageResources.FreeVideoPressed();
            this.btnFreeVideo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnFreeVideo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnFreeVideo.Location = new System.Drawing.Point(1, 1);
            this.btnFreeVideo.Margin = new System.Windows.Forms.Padding(0);
            this.btnFreeVideo.Name = "btnFreeVideo";
            this.btnFreeVideo.Size = new System.Drawing.Size(24, 24);
            this.btnFreeVideo.TabIndex = 28;
            this.btnFreeVideo.Click += new System.EventHandler(this.btnFreeVideo_Click);
            // 
            // btnFreeMessage
            // 
            this.btnFreeMessage.Appearance.HoverImage = global::RennoZa.LanmeniaII.Properties.ImageResources.FreeMessageHover();
            this.btnFreeMessage.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.FreeMessage();
            this.btnFreeMessage.Appearance.PressedImage = global::RennoZa.LanmeniaII.Properties.ImageResources.FreeMessagePressed();
            this.btnFreeMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnFreeMessage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnFreeMessage.Location = new System.Drawing.Point(55, 1);
            this.btnFreeMessage.Margin = new System.Windows.Forms.Padding(0);
            this.btnFreeMessage.Name = "btnFreeMessage";
            this.btnFreeMessage.Size = new System.Drawing.Size(24, 24);
            this.btnFreeMessage.TabIndex = 28;
            this.btnFreeMessage.Click += new System.EventHandler(this.btnFreeMessage_Click);
            // 
            // btnFreeCall
            // 
            this.btnFreeCall.Appearance.HoverImage = global::RennoZa.LanmeniaII.Properties.ImageResources.FreeCallHover();
            this.btnFreeCall.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.FreeCall();
            this.btnFreeCall.Appearance.PressedImage = global::RennoZa.LanmeniaII.Properties.ImageResources.FreeCallPressed();
            this.btnFreeCall.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnFreeCall.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnFreeCall.Location = new System.Drawing.Point(28, 1);
            this.btnFreeCall.Margin = new System.Windows.Forms.Padding(0);
            this.btnFreeCall.Name = "btnFreeCall";
            this.btnFreeCall.Size = new System.Drawing.Size(24, 24);
            this.btnFreeCall.TabIndex = 28;
            this.btnFreeCall.Click += new System.EventHandler(this.btnFreeCall_Click);
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCountry.Location = new System.Drawing.Point(3, 8);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(16, 11);
            this.lblCountry.TabIndex = 32;
            // 
            // lblPhoneType
            // 
            this.lblPhoneType.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPhoneType.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.lblPhoneType.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.PhoneTypeSip();
            this.lblPhoneType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPhoneType.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblPhoneType.Location = new System.Drawing.Point(16, 12);
            this.lblPhoneType.Name = "lblPhoneType";
            this.lblPhoneType.Size = new System.Drawing.Size(72, 17);
            this.lblPhoneType.TabIndex = 32;
            // 
            // pnlPrice
            // 
            this.pnlPrice.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.pnlPrice.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlPrice.Appearance.Options.UseBackColor = true;
            this.pnlPrice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlPrice.Controls.Add(this.lblPriceMessage);
            this.pnlPrice.Controls.Add(this.lblPriceCall);
            this.pnlPrice.Location = new System.Drawing.Point(149, 7);
            this.pnlPrice.Name = "pnlPrice";
            this.pnlPrice.Size = new System.Drawing.Size(109, 26);
            this.pnlPrice.TabIndex = 37;
            this.pnlPrice.Visible = false;
            // 
            // lblPriceMessage
            // 
            this.lblPriceMessage.Appearance.Font = new System.Drawing.Font("Century Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPriceMessage.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(49)))), ((int)(((byte)(106)))));
            this.lblPriceMessage.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.PriceMessage();
            this.lblPriceMessage.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPriceMessage.Location = new System.Drawing.Point(65, 8);
            this.lblPriceMessage.Name = "lblPriceMessage";
            this.lblPriceMessage.Size = new System.Drawing.Size(21, 13);
            this.lblPriceMessage.TabIndex = 33;
            this.lblPriceMessage.Text = "        _";
            // 
            // lblPriceCall
            // 
            this.lblPriceCall.Appearance.Font = new System.Drawing.Font("Century Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPriceCall.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(49)))), ((int)(((byte)(106)))));
            this.lblPriceCall.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.PriceCall();
            this.lblPriceCall.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPriceCall.Location = new System.Drawing.Point(3, 8);
            this.lblPriceCall.Name = "lblPriceCall";
            this.lblPriceCall.Size = new System.Drawing.Size(21, 13);
            this.lblPriceCall.TabIndex = 33;
            this.lblPriceCall.Text = "        _";
            // 
            // pnlPhone
            // 
            this.pnlPhone.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.pnlPhone.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlPhone.Appearance.Options.UseBackColor = true;
            this.pnlPhone.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlPhone.Controls.Add(this.lblNumber);
            this.pnlPhone.Controls.Add(this.lblCountry);
            this.pnlPhone.Location = new System.Drawing.Point(90, 7);
            this.pnlPhone.Name = "pnlPhone";
            this.pnlPhone.Size = new System.Drawing.Size(127, 26);
            this.pnlPhone.TabIndex = 38;
            // 
            // lblNumber
            // 
            this.lblNumber.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.lblNumber.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumber.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.lblNumber.AutoEllipsis = true;
            this.lblNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNumber.Location = new System.Drawing.Point(23, 5);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(100, 17);
            this.lblNumber.TabIndex = 33;
            this.lblNumber.Text = "_";
            // 
            // PanelContactItemProfile
            // 
            this.AllowDrop = true;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlPrice);
            this.Controls.Add(this.pnlPhone);
            this.Controls.Add(this.pnlPaidItems);
            this.Controls.Add(this.pnlFreeItems);
            this.Controls.Add(this.lblPhoneType);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PanelContactItemProfile";
            this.Padding = new System.Windows.Forms.Padding(6, 3, 5, 2);
            this.Size = new System.Drawing.Size(450, 41);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPaidItems)).EndInit();
            this.pnlPaidItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlFreeItems)).EndInit();
            this.pnlFreeItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPrice)).EndInit();
            this.pnlPrice.ResumeLayout(false);
            this.pnlPrice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPhone)).EndInit();
            this.pnlPhone.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because SetToolTips assigns tooltips to buttons it
        /// creates.
        /// </summary>
        public PanelContactItemProfile()
        {
            this.InitializeComponent();
            this.SetToolTips();
        }

        /// <summary>
        /// Gives localized tooltips to the six action buttons; the two switch buttons get none.
        /// </summary>
        internal void SetToolTips()
        {
            this.btnPaidRates.ToolTip = global::RennoZa.LanmeniaII.Properties.Resources.ToolTipPaidRates();
            this.btnPaidMessage.ToolTip = global::RennoZa.LanmeniaII.Properties.Resources.ToolTipPaidMessage();
            this.btnPaidCall.ToolTip = global::RennoZa.LanmeniaII.Properties.Resources.ToolTipPaidCall();
            this.btnFreeVideo.ToolTip = global::RennoZa.LanmeniaII.Properties.Resources.ToolTipFreeVideo();
            this.btnFreeMessage.ToolTip = global::RennoZa.LanmeniaII.Properties.Resources.ToolTipFreeMessage();
            this.btnFreeCall.ToolTip = global::RennoZa.LanmeniaII.Properties.Resources.ToolTipFreeCall();
        }

        #endregion Constructor

        /// <summary>
        /// Returns silently when the contact is no longer in the contacts engine. Otherwise it
        /// marks the call channel to use this profile on the non-international route, with the
        /// profile's Rank as channel index. The call is registered and then placed under the same
        /// Login string, so both calls must keep the same key. This handler reads appCenter, which
        /// is assigned only in RefreshView.
        /// </summary>
        private void btnFreeCall_Click(object b, EventArgs c)
        {
            RennoZa.Common.Contacts.Contact contact = appCenter.contactsEngine.itemFindById(contactItemProfile.ContactID);

            if (contact == null)
            {
                return;
            }

            contact.CallChannel.UseProfile = true;
            contact.CallChannel.UseInt = false;
            contact.CallChannel.ChanellIndex = contactItemProfile.Rank;
            appCenter.addNewCallInitEntry(contactItemProfile.Login, contact);
            appCenter.MakeCall(contactItemProfile.Login, false, 0, false, -1);
        }

        /// <summary>
        /// Same flow as the free call, with UseInt set and the dial string built as INT_PREFIX plus
        /// the profile Value. That string is used for both the registration and MakeCall, and the
        /// third MakeCall argument is 1 instead of 0.
        /// </summary>
        private void btnPaidCall_Click(object b, EventArgs c)
        {
            RennoZa.Common.Contacts.Contact contact = appCenter.contactsEngine.itemFindById(contactItemProfile.ContactID);

            if (contact == null)
            {
                return;
            }

            contact.CallChannel.UseProfile = true;
            contact.CallChannel.UseInt = true;
            contact.CallChannel.ChanellIndex = contactItemProfile.Rank;
            appCenter.addNewCallInitEntry(global::RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.INT_PREFIX + contactItemProfile.Value, contact);
            appCenter.MakeCall(global::RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.INT_PREFIX + contactItemProfile.Value, false, 1, false, -1);
        }

        /// <summary>
        /// Sets the message channel to this profile on the non-international route, addressed by
        /// Login. The send-message view opens only when itemEngine is a ContactsEngine with a
        /// non-null LanmeniaIIGlobalAccess; otherwise the flags are set and nothing is shown. It
        /// uses that engine's global access, not the globalAccess field.
        /// </summary>
        private void btnFreeMessage_Click(object b, EventArgs c)
        {
            RennoZa.Common.Contacts.Contact contact = appCenter.contactsEngine.itemFindById(contactItemProfile.ContactID);

            if (contact == null)
            {
                return;
            }

            contact.MessageChannel.UseProfile = true;
            contact.MessageChannel.UseInt = false;
            contact.MessageChannel.ChanellIndex = contactItemProfile.Rank;
            if (itemEngine != null && itemEngine is RennoZa.LanmeniaII.Core.ContactsEngine)
            {
                RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess lanmeniaIIGlobalAccess = (itemEngine as RennoZa.LanmeniaII.Core.ContactsEngine).LanmeniaIIGlobalAccess;
                if (lanmeniaIIGlobalAccess != null)
                {
                    lanmeniaIIGlobalAccess.vgaShowSendMessage(contact, contactItemProfile.Login);
                }
            }
        }

        /// <summary>
        /// Same as the free message, with UseInt set and the address INT_PREFIX plus the profile
        /// Value.
        /// </summary>
        private void btnPaidMessage_Click(object b, EventArgs c)
        {
            RennoZa.Common.Contacts.Contact contact = appCenter.contactsEngine.itemFindById(contactItemProfile.ContactID);

            if (contact == null)
            {
                return;
            }

            contact.MessageChannel.UseProfile = true;
            contact.MessageChannel.UseInt = true;
            contact.MessageChannel.ChanellIndex = contactItemProfile.Rank;
            if (itemEngine != null && itemEngine is RennoZa.LanmeniaII.Core.ContactsEngine)
            {
                RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess lanmeniaIIGlobalAccess = (itemEngine as RennoZa.LanmeniaII.Core.ContactsEngine).LanmeniaIIGlobalAccess;
                if (lanmeniaIIGlobalAccess != null)
                {
                    lanmeniaIIGlobalAccess.vgaShowSendMessage(contact, global::RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.INT_PREFIX + contactItemProfile.Value);
                }
            }
        }

        /// <summary>
        /// Same as the free call, using the call channel and the Login, but with the second
        /// MakeCall argument true.
        /// </summary>
        private void btnFreeVideo_Click(object b, EventArgs c)
        {
            RennoZa.Common.Contacts.Contact contact = appCenter.contactsEngine.itemFindById(contactItemProfile.ContactID);

            if (contact == null)
            {
                return;
            }

            contact.CallChannel.UseProfile = true;
            contact.CallChannel.UseInt = false;
            contact.CallChannel.ChanellIndex = contactItemProfile.Rank;
            appCenter.addNewCallInitEntry(contactItemProfile.Login, contact);
            appCenter.MakeCall(contactItemProfile.Login, true, 0, false, -1);
        }

        #region EVENTS

        /// <summary>
        /// Raised with this control as sender so the parent can react. RefreshView shows the button
        /// that raises it only for Type 1 profiles.
        /// </summary>
        public event EventHandler SwitchToPaidClick;

        private void btnSwitchToPaid_Click(object b, EventArgs c)
        {
            if (this.SwitchToPaidClick != null)
            {
                this.SwitchToPaidClick(this, c);
            }
        }

        /// <summary>
        /// Raised with this control as sender when the switch button in the paid group is clicked;
        /// the handler does nothing else.
        /// </summary>
        public event EventHandler SwitchToFreeClick;

        private void btnSwitchToFree_Click(object b, EventArgs c)
        {
            if (this.SwitchToFreeClick != null)
            {
                this.SwitchToFreeClick(this, c);
            }
        }
     
        #endregion EVENTS

        public RennoZa.Common.Contacts.ContactItemProfile GetContactItemProfile()
        {
            return contactItemProfile;
        }

        /// <summary>
        /// Stores the profile. Non-SIP entries start a rate request for their Value; SIP entries
        /// get blank price labels at once, because no request is made for them. In both cases the
        /// price view is turned off and the row is redrawn. For a null profile the rate logic is
        /// skipped and RefreshView stops right after fetching appCenter.
        /// </summary>
        public void SetContactItemProfile(RennoZa.Common.Contacts.ContactItemProfile b)
        {
            contactItemProfile = b;

            if (contactItemProfile != null)
            {
                if (contactItemProfile.PhoneType != RennoZa.Common.Contacts.EnumPhoneType.Sip)
                {
                    RequestRates(contactItemProfile.Value);
                }
                else
                {
                    // The leading spaces leave room for the label's left-aligned icon. The message
                    // label is moved to 5 pixels after the call label's current right edge so the
                    // two do not overlap.
                    lblPriceCall.Text = "     ";
                    lblPriceMessage.Left = lblPriceCall.Left + lblPriceCall.Width + 5;
                    lblPriceMessage.Text = "      ";
                }
            }

            ShowPrices(false);
            RefreshView();
        }     


        /// <summary>
        /// Only a ContactsEngine here lets the message buttons reach the send-message view.
        /// </summary>
        protected RennoZa.Common.Interfaces.IItemEngine<RennoZa.Common.Contacts.Contact> itemEngine;
        public RennoZa.Common.Interfaces.IItemEngine<RennoZa.Common.Contacts.Contact> GetItemEngine()
        {
            return itemEngine;
        }

        public void SetItemEngine(RennoZa.Common.Interfaces.IItemEngine<RennoZa.Common.Contacts.Contact> value)
        {
            itemEngine = value;
        }

        /// <summary>
        /// SIP shows the free group; any other type shows the paid group, moved onto the free
        /// group's left so both use one slot. The phone panel is stretched up to that slot, and the
        /// price panel copies its bounds so toggling swaps them in place. With the designer
        /// positions (free group at 348, phone panel at 90), the paid group moves from 245 to 348
        /// and the phone panel becomes 258 wide.
        /// </summary>
        public void SetPhoneType(RennoZa.Common.Contacts.EnumPhoneType b)
        {
            phoneType = b;

            pnlFreeItems.Visible = phoneType == RennoZa.Common.Contacts.EnumPhoneType.Sip;
            pnlPaidItems.Visible = phoneType != RennoZa.Common.Contacts.EnumPhoneType.Sip;
            pnlPaidItems.Left = pnlFreeItems.Left;

            if (pnlFreeItems.Visible)
            {
                pnlPhone.Width = pnlFreeItems.Left - pnlPhone.Left;
            }
            else
            {
                pnlPhone.Width = pnlPaidItems.Left - pnlPhone.Left;
            }

            pnlPrice.Left = pnlPhone.Left;
            pnlPrice.Width = pnlPhone.Width;
        }

        public RennoZa.Common.Contacts.EnumPhoneType GetPhoneType()
        {
            return phoneType;
        }

        /// <summary>
        /// Fetched from AppCenter.Instance on the first RefreshView; the click handlers depend on
        /// it.
        /// </summary>
        private RennoZa.App.AppCenter appCenter;

        /// <summary>
        /// Fills the phone panel from the profile and the phoneType field, then sizes the number
        /// label. If phoneType changes, call this again after SetPhoneType so the layout matches.
        /// </summary>
        public void RefreshView()
        {


            if (appCenter == null)
            {
                appCenter = RennoZa.App.AppCenter.Instance;
            }

            if (contactItemProfile == null)
            {
                return;
            }

            // For Type 1 the value is normalized, shown with a leading "+", and looked up for a
            // country; the flag appears only when a non-empty acronym comes back. Other types show
            // the raw Value with no flag and no switch-to-paid button.
            if (contactItemProfile.Type == 1)
            {
                RennoZa.GarsaRo.Contacts.FormCountries formCuntries = globalAccess.FrmCountries;
                string code = "";
                string prefix = "";
                string pnumber = PhoneNumberHelper.normalizePhoneNumber(contactItemProfile.Value);
                // The code and prefix filled by reference are not used here; only the acronym
                // selects the flag.
                string acronim = formCuntries.getAcronimForNumber(pnumber, ref code, ref prefix);
                if (!String.IsNullOrEmpty(acronim))
                {
                    this.lblCountry.Appearance.Image = formCuntries.getFlagForAcronim(acronim);
                    this.lblCountry.Visible = true;
                }
                else
                {
                    this.lblCountry.Visible = false;
                }
                this.lblNumber.Text = "+" + pnumber;

                this.btnSwitchToPaid.Visible = true;
            }
            else
            {
                this.lblCountry.Visible = false;
                this.lblNumber.Text = contactItemProfile.Value;
                this.btnSwitchToPaid.Visible = false;
            }
            // SIP entries put the number where the flag would be. Every other type puts it after
            // the flag plus 2 pixels: with the flag at Left 3 and Width 16, the number starts at
            // 21.
            switch (this.phoneType)
            {
                case (RennoZa.Common.Contacts.EnumPhoneType.Sip):
                    this.lblPhoneType.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.PhoneTypeSip();
                    this.lblPhoneType.Text = RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT;
                    lblNumber.Left = lblCountry.Left;
                    break;
                case (RennoZa.Common.Contacts.EnumPhoneType.Home):
                    this.lblPhoneType.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.PhoneTypeHome();
                    this.lblPhoneType.Text = RennoZa.LanmeniaII.Properties.Resources.PhoneTypeHome();
                    lblNumber.Left = lblCountry.Left + lblCountry.Width + 2;
                    break;
                case (RennoZa.Common.Contacts.EnumPhoneType.Mobile):
                    this.lblPhoneType.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.PhoneTypeMobile();
                    this.lblPhoneType.Text = RennoZa.LanmeniaII.Properties.Resources.PhoneTypeMobile();
                    lblNumber.Left = lblCountry.Left + lblCountry.Width + 2;
                    break;
                case (RennoZa.Common.Contacts.EnumPhoneType.Work):
                    this.lblPhoneType.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.PhoneTypeWork();
                    this.lblPhoneType.Text = RennoZa.LanmeniaII.Properties.Resources.PhoneTypeWork();
                    lblNumber.Left = lblCountry.Left + lblCountry.Width + 2;
                    break;
                default:
                    this.lblPhoneType.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.PhoneTypeOther();
                    this.lblPhoneType.Text = RennoZa.LanmeniaII.Properties.Resources.PhoneTypeOther();
                    lblNumber.Left = lblCountry.Left + lblCountry.Width + 2;
                    break;
            }
            // Fills the rest of the phone panel minus 5 pixels; AutoEllipsis truncates longer
            // numbers. With a panel 258 wide and Left 21, the width is 232.
            lblNumber.Width = pnlPhone.Width - lblNumber.Left - 5;
        }

        /// <summary>
        /// Current toggle state of the rates button, flipped on each click.
        /// </summary>
        private bool showPrices;

        /// <summary>
        /// Shows either the phone panel or the price panel, never both. While prices are shown, the
        /// rates button's resting image is its pressed image and hover and pressed use the normal
        /// image, so the button looks latched.
        /// </summary>
        public void ShowPrices(bool b)
        {
            showPrices = b;
            pnlPhone.Visible = !b;
            pnlPrice.Visible = b;
            if (b)
            {
                btnPaidRates.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidRatesPressed();
                btnPaidRates.Appearance.HoverImage = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidRates();
                btnPaidRates.Appearance.PressedImage = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidRates();
            }
            else
            {
                btnPaidRates.Appearance.Image = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidRates();
                btnPaidRates.Appearance.HoverImage = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidRatesHover();
                btnPaidRates.Appearance.PressedImage = global::RennoZa.LanmeniaII.Properties.ImageResources.PaidRatesPressed();
            }

        }

        /// <summary>
        /// Switches between the number view and the price view.
        /// </summary>
        private void btnPaidRates_Click(object b, EventArgs c)
        {
            this.ShowPrices(!showPrices);
        }

        /// <summary>
        /// Fills the labels only for ResCode 200 with a non-null number. The call price comes from
        /// nu.cr.r and the message price from nu.sr.r, each with three decimals after CURRENCY_CHAR
        /// (0.0456 becomes "0.046"). Any other reply blanks both labels, as for SIP entries, and
        /// the message label is placed again after the call label's new width.
        /// </summary>
        public void OnRatesReceived(RennoZa.GarsaRo.WebApi.Rates.WebApiRates b)
        {
            if (b.ResCode == 200 && b.GetRatesNumber() != null)
            {
                RennoZa.DraneVex.WebApiClient.CRnumber nu = b.GetRatesNumber();
                lblPriceCall.Text = "     " + global::RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.CURRENCY_CHAR + nu.cr.r.ToString("F3");
                lblPriceMessage.Left = lblPriceCall.Left + lblPriceCall.Width + 5;
                lblPriceMessage.Text = "      " + global::RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.CURRENCY_CHAR + nu.sr.r.ToString("F3");

            }
            else
            {
                lblPriceCall.Text = "     ";
                lblPriceMessage.Left = lblPriceCall.Left + lblPriceCall.Width + 5;
                lblPriceMessage.Text = "      ";
            }
        }

        /// <summary>
        /// Sends the number to the web API client, with OnRatesReceived as the callback and this
        /// control as the third argument.
        /// </summary>
        public void RequestRates(string b)
        {
            if (GetWebApiManager() != null)
            {
                GetWebApiManager().getRatesNumber(b, new System.Action<RennoZa.GarsaRo.WebApi.Rates.WebApiRates>(OnRatesReceived), this);
            }
        }
    }
}
