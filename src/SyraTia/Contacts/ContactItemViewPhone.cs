/*
 * Shows one phone number of a contact as a DevExpress user control: a type icon and label, a
 * country flag, the number itself, and three icon buttons for a paid call, a paid message and a
 * price toggle. Setting Phone drives the view. It asks RatesClient for per-minute and per-message
 * rates, which come back through the OnRatesReceived callback and fill a price panel. That price
 * panel occupies the same place as the number panel, and the rates button swaps between the two.
 * GlobalAccess must be assigned before Phone, because UpdatePhoneInfo reads its countries form.
 * RatesClient must also be set first, or no rates are requested.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using SyraTia.Contacts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RennoZa.Common.Contacts;
using RennoZa.GarsaRo;
using RennoZa.GarsaRo.Common;
using RennoZa.App;
using RennoZa.Common.Interfaces;
using RennoZa.Common;
using Softphone;
using RennoZa.Common.GlobalAccess;
using SyraTia;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.GarsaRo.Contacts;
using DevExpress.Utils;

namespace SyraTia.Contacts
{
	internal partial class ContactItemViewPhone : XtraUserControl
	{
 
 
        /// <summary>
        /// Runs from the constructor right after InitializeComponent, since the three button labels
        /// must already exist.
        /// </summary>
        internal void LocalizeControls()
        {
            btnPaidRates.ToolTip = RennoZa.GarsaRo.Properties.Resources.PhonePaidRatesToolTip();
            btnPaidMessage.ToolTip = RennoZa.GarsaRo.Properties.Resources.PhonePaidMessageToolTip();
            btnPaidCall.ToolTip = RennoZa.GarsaRo.Properties.Resources.PhonePaidCallToolTip();
        }

        /// <summary>
        /// A null phone or one with an empty number gets blank price placeholders instead of a
        /// rates request. Every assignment returns the control to the number panel. The labels are
        /// refreshed only for a non-null phone.
        /// </summary>
        public ContactItemPhone Phone
        {
            get
            {
                return phone;
            }
            set
            {
                phone = value;
                if (phone != null && !string.IsNullOrEmpty(phone.Number))
                {
                    RequestRates(phone.Number);
                }
                else
                {
                    lblPriceCall.Text = "     ";
                    // The message price is placed 5 pixels past the call price label's width,
                    // measured after that label's text has just been changed.
                    lblPriceMessage.Left = lblPriceCall.Left + lblPriceCall.Width + 5;
                    lblPriceMessage.Text = "      ";
                }
                ShowPrices(false);
                if (phone != null)
                {
                    UpdatePhoneInfo();
                }
            }
        }

		/// <summary>
		/// pnlPhone is stretched to end where the buttons panel begins, and pnlPrice is given
		/// exactly the same left edge and width so the two panels swap in place. With the designer
		/// values, 363 - 90 gives a width of 273.
		/// </summary>
		public ContactItemViewPhone()
		{
			this.InitializeComponent();
			this.LocalizeControls();
            appCenter = RennoZa.App.AppCenter.Instance;
            pnlPhone.Width = pnlPaidItems.Left - pnlPhone.Left;
            pnlPrice.Left = pnlPhone.Left;
            pnlPrice.Width = pnlPhone.Width;
		}

		/// <summary>
		/// Read by UpdatePhoneInfo for country and flag lookup.
		/// </summary>
		public IVippieIIGlobalAccess GlobalAccess
		{
            get
            {
                return globalAccess;
            }
            set
            {
                globalAccess = value;
            }
		}

        /// <summary>
        /// When null, RequestRates does nothing and the price labels keep their current text.
        /// </summary>
        public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient RatesClient 
		{
            get
            {
                return ratesClient;
            }
            set
            {
                ratesClient = value;
            }
		}

		/// <summary>
		/// Used only by the paid-message button, which opens the message window only when this
		/// engine implements IGlobalAccessHolder.
		/// </summary>
		public IItemEngine<Contact> ContactsEngine
		{
            get
            {
                return contactsEngine;
            }
            set
            {
                contactsEngine = value;
            }
		}

		protected void RefreshView()
		{
		}

		/// <summary>
		/// Showing prices makes the pressed image the resting image of the rates button, so the
		/// button looks held down while the price panel is visible.
		/// </summary>
		public void ShowPrices(bool b)
		{
			this.showPrices = b;
			this.pnlPhone.Visible = !b;
			this.pnlPrice.Visible = b;
			if (b)
			{
				this.btnPaidRates.Appearance.Image = AppImages.contact_details_rates_pressed();
				this.btnPaidRates.Appearance.HoverImage = AppImages.contact_details_rates();
				this.btnPaidRates.Appearance.PressedImage = AppImages.contact_details_rates();
			}
			else
			{
				this.btnPaidRates.Appearance.Image = AppImages.contact_details_rates();
				this.btnPaidRates.Appearance.HoverImage = AppImages.contact_details_rates_hover();
				this.btnPaidRates.Appearance.PressedImage = AppImages.contact_details_rates_pressed();
			}
		}

		/// <summary>
		/// Requires phone and globalAccess to be non-null. Sip numbers show the short application
		/// name, any unlisted type falls to the default case, and the rest show localized type
		/// names.
		/// </summary>
		public void UpdatePhoneInfo()
		{
			switch (phone.PhoneType)
			{
                case RennoZa.Common.Contacts.EnumPhoneType.Sip:
                    {
                        lblPhoneType.Appearance.Image = AppImages.phone_type_app();
                        lblPhoneType.Text = RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT;
                        break;
                    }
                case RennoZa.Common.Contacts.EnumPhoneType.Mobile:
                    {
                        lblPhoneType.Appearance.Image = AppImages.phone_type_mobile();
                        lblPhoneType.Text = RennoZa.GarsaRo.Properties.Resources.GetPhoneTypeMobile();
                        break;
                    }
                case RennoZa.Common.Contacts.EnumPhoneType.Work:
                    {
                        lblPhoneType.Appearance.Image = AppImages.phone_type_work();
                        lblPhoneType.Text = RennoZa.GarsaRo.Properties.Resources.GetPhoneTypeWork();
                        break;
                    }
                case RennoZa.Common.Contacts.EnumPhoneType.Home:
                    {
                        lblPhoneType.Appearance.Image = AppImages.phone_type_home();
                        lblPhoneType.Text = RennoZa.GarsaRo.Properties.Resources.GetPhoneTypeHome();
                        break;
                    }
                default:
                    {
                        lblPhoneType.Appearance.Image = AppImages.phone_type_other();
                        lblPhoneType.Text = RennoZa.GarsaRo.Properties.Resources.GetPhoneTypeOther();
                        break;
                    }
			}
			FormCountries frmCountries = this.globalAccess.FrmCountries;
			string text = "";
			string text2 = "";
            // The normalized number is what goes to the country lookup and what is displayed.
            string number = SyraTia.PhoneNumberHelper.normalizePhoneNumber(phone.Number);
			string countryAcronimForNumber = frmCountries.getAcronimForNumber(number, ref text, ref text2);
			// The flag appears only when the lookup returns an acronym, otherwise the flag label
			// is hidden.
			if (!string.IsNullOrEmpty(countryAcronimForNumber))
			{
				lblCountry.Appearance.Image = frmCountries.getFlagForAcronim(countryAcronimForNumber);
				lblCountry.Visible = true;
			}
			else
			{
				lblCountry.Visible = false;
			}
			// The number is shown with a leading "+" only when the lookup filled the second ref
			// value, and the contact entry's Name is shown otherwise.
			if (!string.IsNullOrEmpty(text2))
			{
				lblNumber.Text = "+" + number;
				return;
			}
			lblNumber.Text = phone.Name;
		}

		/// <summary>
		/// Success needs both status code 200 and a non-null rates object. The call rate comes from
		/// cr.r and the message rate from sr.r, each with three decimals, so 0.05 becomes "0.050"
		/// after the currency character. The leading spaces leave room for the left-aligned icon
		/// image. Any other response resets both labels to blanks.
		/// </summary>
		public void OnRatesReceived(RennoZa.GarsaRo.WebApi.Rates.WebApiRates rates)
		{
			if (rates.ResCode == 200 && rates.GetRates() != null)
			{
				CRnumber crnumber = rates.GetRates();
				this.lblPriceCall.Text = "        " + RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.CURRENCY_CHAR + crnumber.cr.r.ToString("F3");
				this.lblPriceMessage.Left = this.lblPriceCall.Left + this.lblPriceCall.Width + 5;
				this.lblPriceMessage.Text = "        " + RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.CURRENCY_CHAR + crnumber.sr.r.ToString("F3");
				return;
			}
			this.lblPriceCall.Text = "     ";
			this.lblPriceMessage.Left = this.lblPriceCall.Left + this.lblPriceCall.Width + 5;
			this.lblPriceMessage.Text = "      ";
		}

        public void RequestRates(string number)
        {
            if (ratesClient != null)
            {
                // The control itself is passed along with OnRatesReceived as the callback for the
                // response.
                ratesClient.getRatesNumber(number, new Action<RennoZa.GarsaRo.WebApi.Rates.WebApiRates>(this.OnRatesReceived), this);
            }
        }

		/// <summary>
		/// The contact is looked up by the phone's ContactID in the application-wide engine, not in
		/// the ContactsEngine property. The call channel is then pointed at this phone's rank. The
		/// same INT_PREFIX plus raw number string is both recorded as a call-init entry and dialed.
		/// </summary>
		private void btnPaidCall_Click(object sender, EventArgs e)
		{
			Contact contact = appCenter.contactsEngine.itemFindById(phone.ContactID);
            contact.CallChannel.UsePhone = true;
			contact.CallChannel.ChanellIndex = phone.Rank;
            appCenter.addNewCallInitEntry(RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.INT_PREFIX + phone.Number, contact);
            appCenter.MakeCall(RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.INT_PREFIX + phone.Number, false, 1, false, -1);
		}

		/// <summary>
		/// The message channel is pointed at this phone's rank before the send-message window is
		/// opened with the prefixed raw number.
		/// </summary>
		private void btnPaidMessage_Click(object sender, EventArgs e)
		{
			Contact contact = appCenter.contactsEngine.itemFindById(phone.ContactID);
			contact.MessageChannel.UsePhone = true;
			contact.MessageChannel.ChanellIndex = phone.Rank;
			if (this.contactsEngine != null && this.contactsEngine is IGlobalAccessHolder)
			{
                IVippieIIGlobalAccess vippieIIGlobalAccess = (this.contactsEngine as IGlobalAccessHolder).LanmeniaIIGlobalAccess;
				if (vippieIIGlobalAccess != null)
				{
                    vippieIIGlobalAccess.vgaShowSendMessage(contact, RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.INT_PREFIX + phone.Number);
				}
			}
		}

		private void btnPaidRates_Click(object sender, EventArgs e)
		{
			// showPrices always mirrors which panel is visible, so negating it flips the view.
			this.ShowPrices(!this.showPrices);
		}

		/// <summary>
		/// The designer components container is released only on explicit disposal.
		/// </summary>
		protected override void Dispose(bool b)
		{
			if (b && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(b);
		}

		/// <summary>
		/// pnlPrice starts hidden. The buttons panel is anchored top-right with rates at x 1, call
		/// at 28 and message at 55.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlPaidItems = new PanelControl();
			this.btnPaidRates = new LabelControl();
			this.btnPaidMessage = new LabelControl();
			this.btnPaidCall = new LabelControl();
			this.lblNumber = new LabelControl();
			this.lblCountry = new LabelControl();
			this.lblPhoneType = new LabelControl();
			this.pnlPhone = new PanelControl();
			this.pnlPrice = new PanelControl();
			this.lblPriceMessage = new LabelControl();
			this.lblPriceCall = new LabelControl();
			((ISupportInitialize)this.pnlPaidItems).BeginInit();
			this.pnlPaidItems.SuspendLayout();
			((ISupportInitialize)this.pnlPhone).BeginInit();
			this.pnlPhone.SuspendLayout();
			((ISupportInitialize)this.pnlPrice).BeginInit();
			this.pnlPrice.SuspendLayout();
			base.SuspendLayout();
			this.pnlPaidItems.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.pnlPaidItems.Appearance.BackColor = Color.Transparent;
			this.pnlPaidItems.Appearance.Options.UseBackColor = true;
			this.pnlPaidItems.BorderStyle = BorderStyles.NoBorder;
			this.pnlPaidItems.Controls.Add(this.btnPaidRates);
			this.pnlPaidItems.Controls.Add(this.btnPaidMessage);
			this.pnlPaidItems.Controls.Add(this.btnPaidCall);
			this.pnlPaidItems.Location = new Point(363, 7);
			this.pnlPaidItems.Name = "pnlPaidItems";
			this.pnlPaidItems.Size = new Size(81, 26);
			this.pnlPaidItems.TabIndex = 34;
            this.btnPaidRates.Appearance.HoverImage = AppImages.contact_details_rates_hover();
            this.btnPaidRates.Appearance.Image = AppImages.contact_details_rates();
            this.btnPaidRates.Appearance.PressedImage = AppImages.contact_details_rates_pressed();
			this.btnPaidRates.AutoSizeMode = LabelAutoSizeMode.None;
			this.btnPaidRates.BorderStyle = BorderStyles.NoBorder;
			this.btnPaidRates.Location = new Point(1, 1);
			this.btnPaidRates.Margin = new Padding(0);
			this.btnPaidRates.Name = "btnPaidRates";
			this.btnPaidRates.Size = new Size(24, 24);
			this.btnPaidRates.TabIndex = 28;
			this.btnPaidRates.Click += new EventHandler(this.btnPaidRates_Click);
            this.btnPaidMessage.Appearance.HoverImage = AppImages.contact_details_paid_message_hover();
            this.btnPaidMessage.Appearance.Image = AppImages.contact_details_paid_message();
            this.btnPaidMessage.Appearance.PressedImage = AppImages.contact_details_paid_message_pressed();
			this.btnPaidMessage.AutoSizeMode = LabelAutoSizeMode.None;
			this.btnPaidMessage.BorderStyle = BorderStyles.NoBorder;
			this.btnPaidMessage.Location = new Point(55, 1);
			this.btnPaidMessage.Margin = new Padding(0);
			this.btnPaidMessage.Name = "btnPaidMessage";
			this.btnPaidMessage.Size = new Size(24, 24);
			this.btnPaidMessage.TabIndex = 28;
			this.btnPaidMessage.Click += new EventHandler(this.btnPaidMessage_Click);
            this.btnPaidCall.Appearance.HoverImage = AppImages.contact_details_paid_call_hover();
            this.btnPaidCall.Appearance.Image = AppImages.contact_details_paid_call();
            this.btnPaidCall.Appearance.PressedImage = AppImages.contact_details_paid_call_pressed();
			this.btnPaidCall.AutoSizeMode = LabelAutoSizeMode.None;
			this.btnPaidCall.BorderStyle = BorderStyles.NoBorder;
			this.btnPaidCall.Location = new Point(28, 1);
			this.btnPaidCall.Margin = new Padding(0);
			this.btnPaidCall.Name = "btnPaidCall";
			this.btnPaidCall.Size = new Size(24, 24);
			this.btnPaidCall.TabIndex = 28;
			this.btnPaidCall.Click += new EventHandler(this.btnPaidCall_Click);
			this.lblNumber.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblNumber.Appearance.Font = new Font("Century Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblNumber.Appearance.ForeColor = Color.FromArgb(130, 130, 130);
			this.lblNumber.AutoEllipsis = true;
			this.lblNumber.AutoSizeMode = LabelAutoSizeMode.None;
			this.lblNumber.Location = new Point(23, 3);
			this.lblNumber.Name = "lblNumber";
			this.lblNumber.Size = new Size(109, 21);
			this.lblNumber.TabIndex = 33;
			this.lblNumber.Text = "_";
			this.lblCountry.AutoSizeMode = LabelAutoSizeMode.None;
			this.lblCountry.Location = new Point(3, 8);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new Size(16, 11);
			this.lblCountry.TabIndex = 32;
			this.lblPhoneType.Appearance.Font = new Font("Century Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.lblPhoneType.Appearance.ForeColor = Color.FromArgb(130, 130, 130);
            this.lblPhoneType.Appearance.Image = AppImages.phone_type_app();
			this.lblPhoneType.AutoSizeMode = LabelAutoSizeMode.None;
			this.lblPhoneType.ImageAlignToText = ImageAlignToText.LeftCenter;
			this.lblPhoneType.Location = new Point(16, 12);
			this.lblPhoneType.Name = "lblPhoneType";
			this.lblPhoneType.Size = new Size(72, 17);
			this.lblPhoneType.TabIndex = 32;
			this.pnlPhone.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.pnlPhone.Appearance.BackColor = Color.Transparent;
			this.pnlPhone.Appearance.Options.UseBackColor = true;
			this.pnlPhone.BorderStyle = BorderStyles.NoBorder;
			this.pnlPhone.Controls.Add(this.lblNumber);
			this.pnlPhone.Controls.Add(this.lblCountry);
			this.pnlPhone.Location = new Point(90, 7);
			this.pnlPhone.Name = "pnlPhone";
			this.pnlPhone.Size = new Size(133, 26);
			this.pnlPhone.TabIndex = 35;
			this.pnlPrice.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.pnlPrice.Appearance.BackColor = Color.Transparent;
			this.pnlPrice.Appearance.Options.UseBackColor = true;
			this.pnlPrice.BorderStyle = BorderStyles.NoBorder;
			this.pnlPrice.Controls.Add(this.lblPriceMessage);
			this.pnlPrice.Controls.Add(this.lblPriceCall);
			this.pnlPrice.Location = new Point(228, 7);
			this.pnlPrice.Name = "pnlPrice";
			this.pnlPrice.Size = new Size(133, 26);
			this.pnlPrice.TabIndex = 36;
			this.pnlPrice.Visible = false;
			this.lblPriceMessage.Appearance.Font = new Font("Century Gothic", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPriceMessage.Appearance.ForeColor = Color.FromArgb(251, 49, 106);
            this.lblPriceMessage.Appearance.Image = AppImages.contact_details_price_message();
			this.lblPriceMessage.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
			this.lblPriceMessage.Location = new Point(65, 7);
			this.lblPriceMessage.Name = "lblPriceMessage";
			this.lblPriceMessage.Size = new Size(21, 13);
			this.lblPriceMessage.TabIndex = 33;
			this.lblPriceMessage.Text = "        _";
			this.lblPriceCall.Appearance.Font = new Font("Century Gothic", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPriceCall.Appearance.ForeColor = Color.FromArgb(251, 49, 106);
            this.lblPriceCall.Appearance.Image = AppImages.contact_details_price_call();
			this.lblPriceCall.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
			this.lblPriceCall.Location = new Point(3, 7);
			this.lblPriceCall.Name = "lblPriceCall";
			this.lblPriceCall.Size = new Size(21, 13);
			this.lblPriceCall.TabIndex = 33;
			this.lblPriceCall.Text = "        _";
			base.Appearance.BackColor = Color.White;
			base.Appearance.Options.UseBackColor = true;
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.Controls.Add(this.pnlPrice);
			base.Controls.Add(this.pnlPhone);
			base.Controls.Add(this.pnlPaidItems);
			base.Controls.Add(this.lblPhoneType);
			base.Name = "ContactItemViewPhone";
			base.Padding = new Padding(6, 3, 5, 2);
			base.Size = new Size(450, 41);
			((ISupportInitialize)this.pnlPaidItems).EndInit();
			this.pnlPaidItems.ResumeLayout(false);
			((ISupportInitialize)this.pnlPhone).EndInit();
			this.pnlPhone.ResumeLayout(false);
			((ISupportInitialize)this.pnlPrice).EndInit();
			this.pnlPrice.ResumeLayout(false);
			this.pnlPrice.PerformLayout();
			base.ResumeLayout(false);
		}

		private ContactItemPhone phone;

		private AppCenter appCenter;

		private IVippieIIGlobalAccess globalAccess;

        private RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient ratesClient;

		/// <summary>
		/// True while the price panel is visible.
		/// </summary>
		private bool showPrices;

		protected IItemEngine<Contact> contactsEngine;

		private IContainer components;

		private PanelControl pnlPaidItems;

		private LabelControl btnPaidRates;

		private LabelControl btnPaidMessage;

		private LabelControl btnPaidCall;

		private LabelControl lblNumber;

		private LabelControl lblCountry;

		private LabelControl lblPhoneType;

		private PanelControl pnlPhone;

		private PanelControl pnlPrice;

		private LabelControl lblPriceMessage;

		private LabelControl lblPriceCall;

		public Pen BorderPen = new Pen(Color.FromArgb(230, 230, 230), 1f);
	}
}
