/*
 * A DevExpress user control that edits one phone entry of a contact. It shows a type button, a
 * country-flag button, a masked number box, a read-only label and a delete button. LoadPhone fills
 * the editor from the bound ContactItemPhone, and typing flows through txtNumber_TextChanged into
 * SetNumber, which splits off the country code and rebuilds the canonical number string. The
 * country picker calls OnCountryClicked to swap that code in place, and SavePhone writes the
 * number and type back to the phone. The host supplies Phone, GlobalAccess and the callbacks;
 * non-Sip loading and number edits go through globalAccess.FrmCountries.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using RennoZa.Common.Contacts;
using RennoZa.GarsaRo.Contacts;
using RennoZa.GarsaRo.Common;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using TextResources = RennoZa.GarsaRo.Properties.Resources;

namespace SyraTia.Contacts
{
    using ImageResources = Softphone.AppImages;

    partial class ContactItemEditPhone : XtraUserControl
    {


        private IContainer components;
        private LabelControl btnDelete;
        private LabelControl btnType;
        private LabelControl btnCountry;
        private LabelControl lblNumber;
        private TextEdit txtNumber;
        /// <summary>
        /// The bound entry. SetNumber reads phone.PhoneType without a null check, so Phone must be
        /// assigned before the number box can change.
        /// </summary>
        private ContactItemPhone phone;
        /// <summary>
        /// Host callbacks, each invoked with this control (deletePhone gets the phone instead).
        /// canDelete alone decides whether the delete button is shown.
        /// </summary>
        protected RennoZa.Common.ContactEditing.EditorChangedHandler phoneChanged;
        protected RennoZa.Common.ContactEditing.EditorClosedHandler phoneCleared;
        protected RennoZa.Common.ContactEditing.PhoneRemovedHandler deletePhone;
        protected RennoZa.Common.ContactEditing.EditorValidateHandler canDelete;
        private IVippieIIGlobalAccess globalAccess;
        private RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient editOwner;
        public Pen LinePen = new Pen(Color.FromArgb(230, 230, 230), 1f);
        /// <summary>
        /// number is the canonical text; txtNumber_TextChanged compares the box against it to
        /// ignore its own writes. countryPrefix holds the code without '+', and oldPrefix is the
        /// code currently embedded in number, which OnCountryClicked searches for to replace it.
        /// </summary>
        private string countryName, countryPrefix = "",
            oldPrefix, number = "";

        private EnumPhoneType phoneType;

        /// <summary>
        /// Fore colors swapped by the hover handlers, which are wired only to btnType.
        /// </summary>
        private Color normalColor = Color.FromArgb(100, 100, 100),
            hoverColor = Color.FromArgb(239, 32, 109);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContactItemEditPhone()
        {
            InitializeComponent();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the child controls. The number mask allows '+' or a digit first, then up to 20
        /// digits, so at most 21 characters. TextChanged is attached after EditValue is set, so
        /// that initial empty value raises no handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            btnType = new LabelControl();
            btnDelete = new LabelControl();
            btnCountry = new LabelControl();
            lblNumber = new LabelControl();
            txtNumber = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumber.Properties)).BeginInit();
            this.SuspendLayout();

            // btnType
            this.btnType.Appearance.Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnType.Appearance.ForeColor =
                Color.FromArgb(100, 100, 100);
            this.btnType.Appearance.HoverImage =
                ImageResources.phone_type_mobile_hover();
            this.btnType.Appearance.Image =
                ImageResources.phone_type_mobile();
            this.btnType.Appearance.PressedImage =
                ImageResources.phone_type_mobile_pressed();
            this.btnType.AutoSizeMode = LabelAutoSizeMode.None;
            this.btnType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnType.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.btnType.Location = new Point(8, 14);
            this.btnType.Margin = new Padding(0);
            this.btnType.Name = "btnType";
            this.btnType.Size = new Size(68, 14);
            this.btnType.TabIndex = 30;
            this.btnType.Click +=
                new EventHandler(btnType_Click);
            this.btnType.MouseEnter +=
                new EventHandler(label_MouseEnter);
            this.btnType.MouseLeave +=
                new EventHandler(label_MouseLeave);

            // btnDelete
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.Appearance.HoverImage =
                ImageResources.contact_phone_delete_hover();
            this.btnDelete.Appearance.Image =
                ImageResources.contact_phone_delete();
            this.btnDelete.Appearance.PressedImage =
                ImageResources.contact_phone_delete_pressed();
            this.btnDelete.AutoSizeMode = LabelAutoSizeMode.None;
            this.btnDelete.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDelete.Location = new Point(315, 17);
            this.btnDelete.Margin = new Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(7, 7);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Click +=
                new EventHandler(btnDelete_Click);

            // btnCountry
            this.btnCountry.AutoSizeMode = LabelAutoSizeMode.None;
            this.btnCountry.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCountry.Location = new Point(78, 14);
            this.btnCountry.Margin = new Padding(0);
            this.btnCountry.Name = "btnCountry";
            this.btnCountry.Size = new Size(22, 11);
            this.btnCountry.TabIndex = 31;
            this.btnCountry.Click +=
                new EventHandler(btnCountry_Click);

            // lblNumber
            this.lblNumber.Appearance.Font =
                new Font("Century Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNumber.Appearance.ForeColor =
                Color.FromArgb(130, 130, 130);
            this.lblNumber.Location = new Point(108, 13);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new Size(6, 17);
            this.lblNumber.TabIndex = 33;
            this.lblNumber.Text = "_";
            this.lblNumber.Visible = false;

            // txtNumber
            this.txtNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtNumber.EditValue = "";
            this.txtNumber.Location = new Point(106, 10);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Properties.Appearance.Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtNumber.Properties.Appearance.ForeColor = Color.FromArgb(134, 134, 134);
            this.txtNumber.Properties.Appearance.Options.UseFont = true;
            this.txtNumber.Properties.Appearance.Options.UseForeColor = true;
            this.txtNumber.Properties.AppearanceDisabled.BackColor = Color.White;
            this.txtNumber.Properties.AppearanceDisabled.Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtNumber.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(134, 134, 134);
            this.txtNumber.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtNumber.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtNumber.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtNumber.Properties.Mask.EditMask = "[+0-9][0-9]{0,20}";
            this.txtNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtNumber.Size = new Size(199, 22);
            this.txtNumber.TabIndex = 34;
            this.txtNumber.TextChanged += new EventHandler(txtNumber_TextChanged);

            // ContactItemEditPhone
            this.Appearance.BackColor = Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.btnType);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCountry);
            this.Controls.Add(this.txtNumber);
            this.Name = "ContactItemEditPhone";
            this.Size = new Size(332, 41);
            this.Load += new EventHandler(ContactItemEditPhone_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumber.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void InitializeData()
        {


        }
        public ContactItemPhone Phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return phone; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { phone = value; }
        }
        public RennoZa.Common.ContactEditing.EditorChangedHandler PhoneChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { phoneChanged = value; }
        }
        public RennoZa.Common.ContactEditing.EditorClosedHandler PhoneCleared
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { phoneCleared = value; }
        }
        public RennoZa.Common.ContactEditing.PhoneRemovedHandler DeletePhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { deletePhone = value; }
        }
        public RennoZa.Common.ContactEditing.EditorValidateHandler CanDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { canDelete = value; }
        }
        public IVippieIIGlobalAccess GlobalAccess
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return globalAccess; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { globalAccess = value; }
        }
        public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient EditOwner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return editOwner; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { editOwner = value; }
        }
        /// <summary>
        /// Fills the editor in one of three ways: Sip numbers shown as-is, stored numbers parsed
        /// through SetNumber, or an empty entry seeded with the current country's code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadPhone()
        {
            if (phone != null && phone.PhoneType == EnumPhoneType.Sip)
            {
                // For Sip the text write still raises TextChanged, but SetNumber returns at once
                // for Sip, so number stays unchanged and only the callbacks run.
                SetPhoneType(phone.PhoneType);
                this.txtNumber.Text = phone.Number;
                this.lblNumber.Text = phone.Number;
            }
            else if (phone != null && !string.IsNullOrEmpty(phone.Number))
            {
                // SetNumber runs before SetPhoneType; it checks phone.PhoneType, not the phoneType
                // field.
                SetNumber(phone.Number);
                SetPhoneType(phone.PhoneType);
            }
            else
            {
                // No usable number: the current country's code becomes the prefix and the type
                // defaults to Mobile. For a code of 44 the box shows +44.
                FormCountries countries = globalAccess.FrmCountries.getReplacingClicked(null);
                string acronym = countries.getCurrentCountryAcronim();
                SetCountryFlag(countries.getFlagForAcronim(acronym));
                countryPrefix = countries.getPrefixForAcronym(acronym);

                // number is assigned before the box so the TextChanged it raises matches number
                // and returns without reparsing or calling back.
                oldPrefix = countryPrefix;
                number = "+" + oldPrefix;
                this.txtNumber.Text = number;
                this.lblNumber.Text = number;
                SetPhoneType(EnumPhoneType.Mobile);
            }
            UpdateDeleteButton();
        }
        /// <summary>
        /// Without a canDelete callback the delete button is always hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateDeleteButton()
        {
            if (canDelete != null)
            {
                this.btnDelete.Visible = canDelete(this);
            }
            else this.btnDelete.Visible = false;
        }
        /// <summary>
        /// Sip entries are never written back. Otherwise the stored number is cleared when its
        /// normalized form is empty or shorter than three characters; else the formatted number
        /// string, not the normalized one, is stored along with the chosen type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SavePhone()
        {
            if (phone != null && phone.PhoneType != EnumPhoneType.Sip)
            {
                String digits = SyraTia.PhoneNumberHelper.normalizePhoneNumber(number);
                phone.Number = String.IsNullOrEmpty(digits) || digits.Length < 3 ? "" : number;
                phone.PhoneType = phoneType;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (deletePhone != null) deletePhone(phone);
        }
        /// <summary>
        /// Replaces the old country code inside number with the picked one. With number +44123,
        /// oldPrefix 44 and a new code 49: i is 1, prefix is +, suffix is 123, giving +49123.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnCountryClicked(object sender, CountryClickedEventArgs e)
        {
            SetCountryFlag(e.Image);
            countryName = e.Name;
            countryPrefix = e.Number;

            if (!string.IsNullOrEmpty(oldPrefix))
            {
                int i = number.IndexOf(oldPrefix);
                if (i >= 0)
                {
                    string suffix = "";
                    if ((i + oldPrefix.Length) < number.Length)
                    {
                        suffix = number.Substring(i + oldPrefix.Length);
                    }
                    string prefix = "";
                    if (i > 0)
                    {
                        prefix = number.Substring(0, i);
                    }
                    number = prefix + countryPrefix + suffix;
                }
                else
                {
                    // The old code is not found in the number, so the new code is prepended,
                    // without a '+'.
                    number = countryPrefix + number;
                }
            }
            else 
            {
                // No code recorded yet: an empty number becomes, for example, +49.
                number = "+" + countryPrefix + number;
            }
            
            // Recording the new code lets the next pick find it; number is set before the box, so
            // TextChanged returns early.
            oldPrefix = countryPrefix;
            txtNumber.Text = number;
            lblNumber.Text = number;
        }

        /// <summary>
        /// Composes a 22×11 image: the flag scaled to 16×11 at the left (white when null), with the
        /// arrow at x 17. The hover and pressed copies swap the arrow and lay white at alpha 40 and
        /// 80 over the flag area to lighten it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCountryFlag(Bitmap flag)
        {
            Bitmap image = new Bitmap(btnCountry.Width, btnCountry.Height);
            Graphics graphics = Graphics.FromImage(image);
            if (flag != null)
            {
                graphics.DrawImage(flag, new Rectangle(0, 0, 16, 11));
            }
            else
            {
                graphics.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, 16, 11));
            }
            graphics.DrawImage(ImageResources.country_arrow(), new Rectangle(17, 0, 5, 11));
            btnCountry.Appearance.Image = image;
            Bitmap hoverImage = new Bitmap(image);
            graphics = Graphics.FromImage(hoverImage);
            graphics.DrawImage(ImageResources.country_arrow_hover(), new Rectangle(17, 0, 5, 11));
            graphics.FillRectangle(new SolidBrush(Color.FromArgb(40, Color.White)), new Rectangle(0, 0, 16, 11));
            btnCountry.Appearance.HoverImage = hoverImage;
            Bitmap pressedImage = new Bitmap(image);
            graphics = Graphics.FromImage(pressedImage);
            graphics.DrawImage(ImageResources.country_arrow_pressed(), new Rectangle(17, 0, 5, 11));
            graphics.FillRectangle(new SolidBrush(Color.FromArgb(80, Color.White)), new Rectangle(0, 0, 16, 11));
            btnCountry.Appearance.PressedImage = pressedImage;
        }
        /// <summary>
        /// Sums Left over this control and each parent up to, but not including, the Form. A
        /// control at 10 inside a panel at 20 gives 30.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetLeftOnForm()
        {
            int i = 0;
            for (Control a = this; a != null && !(a is Form); a = a.Parent)
            {
                i += a.Left;
            }
            return i;
        }
        /// <summary>
        /// Same walk as GetLeftOnForm, summing Top.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetTopOnForm()
        {
            int i = 0;
            for (Control a = this; a != null && !(a is Form); a = a.Parent)
            {
                i += a.Top;
            }
            return i;
        }
        /// <summary>
        /// Registers OnCountryClicked as the picker's handler through getReplacingClicked, then
        /// shows the picker at btnCountry's screen origin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowCountries()
        {
            FormCountries countries =
                        globalAccess.FrmCountries.getReplacingClicked(new
                            EventHandler<CountryClickedEventArgs>(OnCountryClicked));
            countries.ShowNumber = true;
            countries.Show();
            countries.Location = btnCountry.PointToScreen(new Point(0, 0));

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCountry_Click(object sender, EventArgs e)
        {
            ShowCountries();
        }
        /// <summary>
        /// Parses typed or stored text into a country code and the rest, updating the flag and name
        /// only when the code changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNumber(string text)
        {
            if (phone.PhoneType == EnumPhoneType.Sip) return;

            // Empty or prefix-only input clears all prefix state and registers OnCountryClicked
            // before asking for the initial country. The box text is left as typed.
            if (SyraTia.PhoneNumberHelper.IsEmptyOrPrefixOnly(text))
            {
                this.countryPrefix = "";
                this.oldPrefix = "";
                this.number = "";

                FormCountries temp = globalAccess.FrmCountries.getReplacingClicked(new
                        EventHandler<CountryClickedEventArgs>(OnCountryClicked));
                temp.ShowNumber = true;
                temp.getInitialCountry();
                return;
            }
            else
            {
                // Passing null replaces the picker's handler with none, so the lookups below raise
                // no country callback.
                FormCountries temp = globalAccess.FrmCountries.getReplacingClicked(null);
                temp.ShowNumber = true;
                String digits = SyraTia.PhoneNumberHelper.normalizePhoneNumber(text);
                String remainder = digits;   // all of them while no country code matches
                String prefix = "";
                // The lookup fills prefix and remainder. If normalization gives 49301234 and the
                // match is 49, remainder is 301234 and number becomes +49301234.
                String acronym = temp.getAcronimForNumber(digits, ref prefix, ref remainder);
                if (prefix != this.countryPrefix)
                {
                    // With no country matched, the flag and name fall back to the current country
                    // while countryPrefix takes the returned prefix as it is.
                    if (String.IsNullOrEmpty(acronym))
                    {
                        acronym = temp.getCurrentCountryAcronim();
                    }

                    SetCountryFlag(temp.getFlagForAcronim(acronym));
                    this.countryPrefix = prefix;

                    this.oldPrefix = prefix;

                    this.countryName = temp.getNameForAcronym(acronym);
                }
                // Writing the box re-enters txtNumber_TextChanged, which stops at once because the
                // text now equals number.
                this.number = "+" + countryPrefix + remainder;
                this.txtNumber.Text = number;
                this.lblNumber.Text = number;
            }
        }
        /// <summary>
        /// Reacts only to text that differs from number. Emptiness is checked after SetNumber,
        /// which may rewrite the box: an empty box raises phoneCleared, while a lone + is left as
        /// typed and raises phoneChanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtNumber_TextChanged(object sender, EventArgs e)
        {
            
            if (this.txtNumber.Text == number) return;
            SetNumber(this.txtNumber.Text);
            if (this.txtNumber.Text.Length == 0)
            {
                if (phoneCleared != null)
                {
                    phoneCleared(this);
                    // The delete button is refreshed only when the matching callback exists.
                    UpdateDeleteButton();
                }
            }
            else
            {
                if (phoneChanged != null)
                {
                    phoneChanged(this);
                    UpdateDeleteButton();
                }
            }
        }
        /// <summary>
        /// Sets the type icons and caption. Sip sets only the disabled image and the app's short
        /// name, disables the type button, hides the country button and the box, and shows the
        /// label instead. An unlisted value leaves images and text unchanged, but visibility is
        /// still applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPhoneType(EnumPhoneType type)
        {
            phoneType = type;
            switch (phoneType)
            {
                case EnumPhoneType.Home:
                    btnType.Appearance.Image = ImageResources.phone_type_home();
                    btnType.Appearance.PressedImage = ImageResources.phone_type_home_pressed();
                    btnType.Appearance.HoverImage = ImageResources.phone_type_home_hover();
                    btnType.Text = TextResources.GetPhoneTypeHome();
                    break;
                case EnumPhoneType.Mobile:
                    btnType.Appearance.Image = ImageResources.phone_type_mobile();
                    btnType.Appearance.PressedImage = ImageResources.phone_type_mobile_pressed();
                    btnType.Appearance.HoverImage = ImageResources.phone_type_mobile_hover();
                    btnType.Text = TextResources.GetPhoneTypeMobile();
                    break;
                case EnumPhoneType.Other:
                    btnType.Appearance.Image = ImageResources.phone_type_other();
                    btnType.Appearance.PressedImage = ImageResources.phone_type_other_pressed();
                    btnType.Appearance.HoverImage = ImageResources.phone_type_other_hover();
                    btnType.Text = TextResources.GetPhoneTypeOther();
                    break;
                case EnumPhoneType.Sip:
                    btnType.Appearance.DisabledImage = ImageResources.phone_type_app();
                    btnType.Text = RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT;
                    break;
                case EnumPhoneType.Work:
                    btnType.Appearance.Image = ImageResources.phone_type_work();
                    btnType.Appearance.PressedImage = ImageResources.phone_type_work_pressed();
                    btnType.Appearance.HoverImage = ImageResources.phone_type_work_hover();
                    btnType.Text = TextResources.GetPhoneTypeWork();
                    break;
                default:
                    break;
            }
            btnType.Enabled = phoneType != EnumPhoneType.Sip;
            btnCountry.Visible = phoneType != EnumPhoneType.Sip;
            lblNumber.Visible = phoneType == EnumPhoneType.Sip;
            txtNumber.Visible = phoneType != EnumPhoneType.Sip;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnPhoneTypeSelected(object sender, PhoneTypeEventArgs e)
        {
            SetPhoneType(e.PhoneType);
        }
        /// <summary>
        /// A new picker form is created on each click, sized to the list background image after
        /// Show and placed at btnType's screen origin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowPhoneTypes()
        {
            VippieII.FormPhoneType typeForm = new VippieII.FormPhoneType();
            typeForm.ShowIcon = false;
            typeForm.ShowInTaskbar = false;
            typeForm.OpenInRequest += new EventHandler<PhoneTypeEventArgs>(OnPhoneTypeSelected);
            typeForm.Show();

            typeForm.Size = new Size(ImageResources.phone_type_list_background().Width, ImageResources.phone_type_list_background().Height);
            typeForm.Location = btnType.PointToScreen(new Point(0, 0));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnType_Click(object sender, EventArgs e)
        {
            ShowPhoneTypes();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ContactItemEditPhone_Load(object sender, EventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void label_MouseEnter(object sender, EventArgs e)
        {
            // The type check lets these handlers serve any label they are attached to.
            if (sender is LabelControl) (sender as LabelControl).ForeColor = hoverColor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void label_MouseLeave(object sender, EventArgs e)
        {
            if (sender is LabelControl) (sender as LabelControl).ForeColor = normalColor;
        }
    }
}
