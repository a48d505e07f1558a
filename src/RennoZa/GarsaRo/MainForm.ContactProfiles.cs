/*
 * Keeps contacts and the user's own profile in step with a web API, and runs the startup splash
 * and login forms. A delete is queued through WebSynch, and its response handler,
 * resDeleteContactWebApi, removes the contact from the SQLite store, the contact and search
 * engines, and the chat, history and voicemail controls. updateOneContactFromWebApi turns a server
 * CTcontact into a Contact, splitting its items into profiles and phones. It picks one current
 * profile through FindCurrentContactProfile, then pushes the result into the same engines and
 * controls. webApiGetProfile queues a request whose answer, in showResUserData, fills the static
 * UserProfile fields. ShowSplashScreen and ShowLoginForm each run a modal message loop with
 * Application.Run and block until their form closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Web;
using System.Reflection;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.Skins;
using RennoZa;
using RennoZa.Common.Interfaces;
using RennoZa.Common.NetworkInformation;
using RennoZa.Common.Contacts;
using RennoZa.Common.Configurations;
using RennoZa.Common.Logger;
using RennoZa.App.Interfaces;
using RennoZa.GarsaRo;
using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.WindowCenterer;
using RennoZa.DraneVex;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.GarsaRo.Presence;
using SipEngine;

namespace RennoZa.GarsaRo {
    internal partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, IViewContact, IViewChatMessage, IViewCallState, IViewConnectVideo, IViewAppStatus, IViewCloseAppNotify, IViewHistory, IViewOtherNotifications, IVippieIIGlobalAccess, IViewAccountBalance, IViewPresence, IPlaceholder, IViewUserProfile, IWindowCenterer, IGlobalAccess
    {
        #region " WebAPI methods "

        /// <summary>
        /// Only queues the delete request; nothing local changes here. The Contact rides along as
        /// client data, so resDeleteContactWebApi knows which contact to remove when the response
        /// arrives.
        /// </summary>
        private void deleteContactWebApi(Contact contact)
        {
            CommonLogger.Debug("MainForm.WeApi, deleteContactWebApi(Contact): called");

            CTcontactDelete cTcontactDelete = new CTcontactDelete();
            try
            {
                // Contact.Id is a string. A non-numeric id makes Convert.ToInt32 throw and the
                // catch sends id 0; a null id already converts to 0.
                cTcontactDelete.id = Convert.ToInt32(contact.Id);
            }
            catch
            {
                cTcontactDelete.id = 0;
            }
            WebSynch webReqAll = new WebSynch();
            WebProgressDataDeleteContact webReq10 = new WebProgressDataDeleteContact(RennoZa.GarsaRo.Globals.getUsername(0), RennoZa.GarsaRo.Globals.getUsername(0), RennoZa.GarsaRo.Globals.getData(0), cTcontactDelete, contact);
            // resDeleteContactWebApi receives the response, with this form passed as the second
            // argument.
            webReq10.setResultHandlers(resDeleteContactWebApi, this, null, null);
            webReqAll.addRequest(webReq10);
            
            CommonLogger.Debug("MainForm.WeApi, deleteContactWebApi(Contact): finished");
        }

        /// <summary>
        /// Only status 200 or 428 deletes the row from the SQLite store. The in-memory removals
        /// below run whenever client data is present, whatever the status code.
        /// </summary>
        public void resDeleteContactWebApi(WebProgressDataDeleteContact webData)
        {
            CommonLogger.Debug("MainForm.WeApi, resDeleteContactWebApi(WebProgressData): called");

            if (webData.ResCode == 200 || webData.ResCode == 428)
            {
                if (webData.getClientData() != null)
                {
                    SQLite3Contacts.getInstance().deleteContact(webData.getClientData());
                }
            }

            if (webData.getClientData() != null)
            {
                ContactsEngine.itemDelete(webData.getClientData());
                SearchEngine.itemDelete(webData.getClientData());

                // If the chat page is showing a message of the deleted contact, hide the content
                // panels and clear the selection and editor first. Without this, the open panel
                // would keep showing an entry whose contact is gone.
                if (appViewpage == EnumAppViewPage.eavpChatEdit || appViewpage == EnumAppViewPage.eavpChatView)
                {
                    if (this.chatmessagesControl1.SelectedItem != null)
                    {
                        if (this.chatmessagesControl1.SelectedItem.ContactID == webData.getClientData().Id)
                        {
                            this.showContentPanels(false, false);
                            this.chatmessagesControl1.selectItem(null);
                            this.chatmessagesControl1.showEdit(false, null);
                        }
                    }
                }
                // Runs on every page, not only the chat page: the contact's entries are dropped
                // and the list is reloaded from the database.
                this.chatmessagesControl1.DeleteContactID(webData.getClientData().Id);
                this.chatmessagesControl1.readFromDataBase();

                // Same steps for the history control: close an open history item of this contact,
                // then drop its entries and reload.
                if (appViewpage == EnumAppViewPage.eavpHistoryEdit || appViewpage == EnumAppViewPage.eavpHistoryView)
                {
                    if (this.historycontrol1.SelectedItem != null)
                    {
                        if (this.historycontrol1.SelectedItem.ContactID == webData.getClientData().Id)
                        {
                            this.showContentPanels(false, false);
                            this.historycontrol1.selectItem(null);
                            this.historycontrol1.showEdit(false, null);
                        }
                    }
                }
                this.historycontrol1.DeleteContactID(webData.getClientData().Id);
                this.historycontrol1.readFromDataBase();

                // Same steps for the voicemail control.
                if (appViewpage == EnumAppViewPage.eavpVoicemailEdit || appViewpage == EnumAppViewPage.eavpVoicemailView)
                {
                    if (this.voicemailcontrol1.SelectedItem != null)
                    {
                        if (this.voicemailcontrol1.SelectedItem.ContactID == webData.getClientData().Id)
                        {
                            this.showContentPanels(false, false);
                            this.voicemailcontrol1.selectItem(null);
                            this.voicemailcontrol1.showEdit(false, null);
                        }
                    }
                }
                this.voicemailcontrol1.DeleteContactID(webData.getClientData().Id);
                this.voicemailcontrol1.readFromDataBase();
            }

            CommonLogger.Debug("MainForm.WeApi, resDeleteContactWebApi(WebProgressData): finished");
        }            

        /// <summary>
        /// Turns a phone label into EnumPhoneType, defaulting to Mobile. Labels of two characters
        /// or fewer keep Mobile. A null label or text that Enum.Parse rejects also keeps Mobile,
        /// since the exception is swallowed.
        /// </summary>
        public RennoZa.Common.Contacts.EnumPhoneType decodePhoneType(String phoneType)
        {
            CommonLogger.Debug("MainForm.WeApi, decodePhoneType(String phoneType): called");

            RennoZa.Common.Contacts.EnumPhoneType Ret = RennoZa.Common.Contacts.EnumPhoneType.Mobile;
            try
            {
                if (phoneType.Length > 2)
                {
                    // With a colon, only the text after the first colon is parsed, so "x:Mobile"
                    // yields Mobile. Without one, the whole label is parsed. Enum.Parse is
                    // case-sensitive here and also accepts numeric text.
                    int i = phoneType.IndexOf(":");
                    if ((i >= 0) && (i < phoneType.Length + 1))
                        Ret = (RennoZa.Common.Contacts.EnumPhoneType)Enum.Parse(typeof(RennoZa.Common.Contacts.EnumPhoneType), phoneType.Substring(i + 1));
                    else
                        Ret = (RennoZa.Common.Contacts.EnumPhoneType)Enum.Parse(typeof(RennoZa.Common.Contacts.EnumPhoneType), phoneType);
                }
            }
            catch { }
            
            CommonLogger.Debug("MainForm.WeApi, decodePhoneType(String phoneType): finished");
            return Ret;
        }

        /// <summary>
        /// Copies the CTitem fields one to one into a new profile. The only change is in the label,
        /// where the configured APPLICATION_NAME_SHORT text is replaced by "Sip". A null label
        /// throws to the caller.
        /// </summary>
        public ContactItemProfile createProfileFromCTitem(CTitem item)
        {
            CommonLogger.Debug("MainForm.WeApi, createProfileFromCTitem(CTitem): called");

            ContactItemProfile profile = new ContactItemProfile();

            profile.City = item.city;
            profile.Country = item.country;
            profile.CountryCode = item.countryCode;
            profile.Email = item.email;
            profile.FirstName = item.firstName;
            profile.Label = item.label.Replace(RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT, "Sip");
            profile.LastName = item.lastName;
            profile.Login = item.login;
            profile.Type = item.type;
            profile.Value = item.value;

            CommonLogger.Debug("MainForm.WeApi, createProfileFromCTitem(CTitem): finished");
            return profile;
        }

        /// <summary>
        /// Builds the contact from server data. An existing contact with the same id is copied, and
        /// its phones and profiles are cleared. Fields not set below keep their old values, while
        /// the item lists are rebuilt entirely from the server.
        /// </summary>
        public Contact updateOneContactFromWebApi(CTcontact cTcontact, bool updateServerIndicators)
        {
            CommonLogger.Debug("MainForm.WeApi, updateOneContactFromWebApi(CTcontact): called");

            Contact contact = ContactsEngine.itemFindById(cTcontact.id.ToString());
            Contact Ret;
            if (contact == null)
            {
                CommonLogger.Debug("MainForm.WeApi, updateOneContactFromWebApi(CTcontact): creating new contact");
                Ret = new Contact(cTcontact.id.ToString());
            }
            else
            {
                CommonLogger.Debug("MainForm.WeApi, updateOneContactFromWebApi(CTcontact): contact exists, clearing phones and profiles");
                Ret = new Contact(contact);
                Ret.Phones.Clear();
                Ret.Profiles.Clear();
                string x = Ret.DisplayName;
            }

            Ret.FirstName = cTcontact.firstName;
            Ret.LastName = cTcontact.lastName;
            // With no first or last name, the first item's value becomes LastName, so a contact
            // holding only a number is displayed by that number. Needs cTcontact.items to be
            // non-null.
            if ((String.IsNullOrEmpty(cTcontact.firstName)) && (String.IsNullOrEmpty(cTcontact.lastName)) && (cTcontact.items.Count > 0))
            {
                Ret.LastName = cTcontact.items[0].value;
            }
            Ret.Rank = cTcontact.favorite;

            // Joins the names with a space only when both are present. "Ann" and "Lee" give "Ann
            // Lee", only "Lee" gives "Lee", and "Ann" with a null last name gives "Ann", since
            // concatenating null adds nothing.
            string displayName = "";
            if (!String.IsNullOrEmpty(Ret.FirstName))
            {
                displayName += Ret.FirstName;
            }
            displayName += ((!String.IsNullOrEmpty(displayName)) && (!String.IsNullOrEmpty(Ret.LastName)) ? " " : "") + Ret.LastName;
            Ret.DisplayName = displayName;
            Ret.Custom1 = "";

            // Profiles and phones are ranked separately in server order. Items [phone, profile,
            // phone] give phone ranks 0 and 1 and profile rank 0.
            int profileRank = 0;
            int phoneRank = 0;
            for (int i = 0; i < cTcontact.items.Count; i++)
            {
                CommonLogger.Debug("MainForm.WeApi, updateOneContactFromWebApi(CTcontact): updating item i =" + i.ToString());
                // An item with a non-empty login is treated as a profile; any other item becomes a
                // phone.
                if (!String.IsNullOrEmpty(cTcontact.items[i].login))
                {
                    CommonLogger.Debug("MainForm.WeApi, updateOneContactFromWebApi(CTcontact): item recognized as a profile");
                    ContactItemProfile profile = createProfileFromCTitem(cTcontact.items[i]);
                    profile.ContactID = cTcontact.id.ToString();
                    profile.Rank = profileRank++;

                    Ret.Profiles.itemAddEnd(profile);
                }
                else
                {
                    CommonLogger.Debug("MainForm.WeApi, updateOneContactFromWebApi(CTcontact): item recognized as a phone");
                    ContactItemPhone phone = new ContactItemPhone();

                    // Only the phone type comes from the label. SMS, video and pricing are fixed
                    // values, and Name and Number are both the item's value.
                    phone.PhoneType = decodePhoneType(cTcontact.items[i].label);
                    phone.ContactID = cTcontact.id.ToString();
                    phone.CanSMS = true;
                    phone.CanVideo = false;
                    phone.Pricing = 0.05;
                    phone.Name = cTcontact.items[i].value;
                    phone.Number = cTcontact.items[i].value;
                    phone.Rank = phoneRank++;

                    Ret.Phones.itemAdd(phone);
                }
            }

            // The contact is marked live and synchronized, and its current profile is chosen
            // before it is stored. DateEdited is local time.
            Ret.Deleted = false;
            Ret.Synchronized = true;
            FindCurrentContactProfile(Ret);
            Ret.DateEdited = DateTime.Now;

            CommonLogger.Debug("MainForm.WeApi, updateOneContactFromWebApi(CTcontact): updating contacts engines");

            // A new id goes through itemAdd, and a known one through itemAddOrUpdate. The search
            // engine always uses add-or-update.
            if (ContactsEngine.getContactByID(Ret.Id, false) == null)
            {
                ContactsEngine.itemAdd(Ret);
            }
            else
            {
                ContactsEngine.itemAddOrUpdate(Ret);
            }
            SearchEngine.itemAddOrUpdate(Ret);

            // Each of the three controls gets the new contact data and display name, so their
            // existing entries for this contact show the updated name.
            chatmessagesControl1.UpdateContact(Ret);
            chatmessagesControl1.UpdateContactDisplayName(Ret);

            historycontrol1.UpdateContact(Ret);
            historycontrol1.UpdateContactDisplayName(Ret);

            voicemailcontrol1.UpdateContact(Ret);
            voicemailcontrol1.UpdateContactDisplayName(Ret);

            CommonLogger.Debug("MainForm.WeApi, updateOneContactFromWebApi(CTcontact):finished");
            return Ret;
        }

        /// <summary>
        /// Leaves at most one profile marked Primary and stores its index in CurrentProfile, or -1
        /// when there are no profiles. Flags [false, true, true] give CurrentProfile 1 and clear
        /// the third flag.
        /// </summary>
        public void FindCurrentContactProfile(Contact contact)
        {
            CommonLogger.Debug("MainForm.WeApi, FindCurrentContactProfile(Contact): called");

            if (contact.Profiles.Count() == 0)
            {
                contact.CurrentProfile = -1;
                CommonLogger.Debug("MainForm.WeApi, FindCurrentContactProfile(Contact): no profiles, exiting");
                return;
            }
            int curr_pos = -1;
            for (int i = 0; i < contact.Profiles.Count(); i++)
            {
                if (contact.Profiles.itemAt(i).Primary)
                {
                    if (curr_pos < 0)
                    {
                        curr_pos = i;
                        contact.CurrentProfile = i;
                    }
                    else
                    {
                        contact.Profiles.itemAt(i).Primary = false;
                    }
                }
            }
            // No profile was primary, so the first one becomes current and primary: flags [false,
            // false] give CurrentProfile 0.
            if (curr_pos < 0 && contact.Profiles.Count() > 0)
            {
                contact.CurrentProfile = 0;
                contact.Profiles.itemAt(0).Primary = true;
            }

            CommonLogger.Debug("MainForm.WeApi, FindCurrentContactProfile(Contact): finished");
        }

        /// <summary>
        /// Queues a user data request for account index 0; the response is handled by
        /// showResUserData.
        /// </summary>
        public void webApiGetProfile()
        {
            CommonLogger.Debug("MainForm.WeApi, webApiGetProfile(): called");

            WebSynch webReqAll = new WebSynch();
            WebProgressDataUserData webReq00 = new WebProgressDataUserData(RennoZa.GarsaRo.Globals.getUsername(0), RennoZa.GarsaRo.Globals.getUsername(0), RennoZa.GarsaRo.Globals.getData(0));
            webReq00.setResultHandlers(showResUserData, this, null, null);
            webReqAll.addRequest(webReq00);

            CommonLogger.Debug("MainForm.WeApi, webApiGetProfile(): finished");
        }

        public void showResUserData(WebProgressDataUserData webData)
        {
            CommonLogger.Debug("MainForm.WeApi, showResUserData(WebProgressData): called");

            CTpresonalData personalData;
            // A non-200 status or missing data falls back to a new CTpresonalData. The UserProfile
            // fields below are then overwritten with that object's defaults rather than left as
            // they were.
            if (webData.ResCode != 200 || webData.getData() == null)
            {
                CommonLogger.Debug("MainForm.WeApi, showResUserData(): error, initializing with default");
                personalData = new CTpresonalData();
            }
            else
            {   
                personalData = webData.getData();
            }

            if (personalData != null)
            {
                // UserProfile is static, so these values are seen by every part of the application
                // that reads it.
                RennoZa.GarsaRo.UserProfile.fn = personalData.fn;
                RennoZa.GarsaRo.UserProfile.ln = personalData.ln;
                RennoZa.GarsaRo.UserProfile.un = personalData.un;
                RennoZa.GarsaRo.UserProfile.em = personalData.em;
                RennoZa.GarsaRo.UserProfile.co = personalData.co;
                RennoZa.GarsaRo.UserProfile.ci = personalData.ci;
                RennoZa.GarsaRo.UserProfile.sx = personalData.sx;
                RennoZa.GarsaRo.UserProfile.tz = personalData.tz;
                RennoZa.GarsaRo.UserProfile.bd = personalData.bd;
                RennoZa.GarsaRo.UserProfile.sp = personalData.sp;
                RennoZa.GarsaRo.UserProfile.pn = personalData.pn;
                RennoZa.GarsaRo.UserProfile.cc = personalData.cc;
            }

            CommonLogger.Debug("MainForm.WeApi, showResUserData(WebProgressData): finished");
        }

        #endregion // WebAPI methods

        #region " HandleUnhandledException, ShowSplashScreen, ShowLoginForm"

        /// <summary>
        /// Matches the ThreadExceptionEventHandler signature. It logs the exception as fatal and
        /// shows a generic message, but does not close the application.
        /// </summary>
        public void HandleUnhandledException(object sender, ThreadExceptionEventArgs e)
        {
            CommonLogger.Fatal("MainForm, HandleUnhandledException called", e.Exception);
            MessageBox.Show("An unexpected error has occurred.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowSplashScreen()
        {
            CommonLogger.Debug("MainForm, ShowSplashScreen(): started");

            // Application.Run starts a message loop on the calling thread and returns only when
            // the splash form closes; the field is then cleared.
            _splashForm = new SplashForm();
            _splashForm.Init(appConfiguration);
            _splashForm.ShowInTaskbar = false;
            _splashForm.BringToFront();
            System.Windows.Forms.Application.Run(_splashForm);
            _splashForm = null;

            CommonLogger.Debug("MainForm, ShowSplashScreen(): finished");
        }

        public void ShowLoginForm()
        {
            CommonLogger.Debug("MainForm, ShowLoginForm: started");

            // Blocks the calling thread for 2.5 seconds before the login form is created.
            Thread.Sleep(2500);
            _loginForm = new LoginForm(this, AppConfiguration.LoginFormLocation.X, AppConfiguration.LoginFormLocation.Y);

            // Skins are enabled and the default look and feel is assigned after the form is
            // constructed, but before Init and before its message loop starts.
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.ApplicationSkins).Assembly);
            UserLookAndFeel.Default.Assign(mDefaultLookAndFeel);
            _loginForm.Init(appConfiguration);
            // These callbacks let the login form report validation, recovery, location,
            // verification and account finalization events back to this MainForm.
            _loginForm.OnValidateRecoveryPrerequisitesCompletedDelegate = OnValidateRecoveryPrerequisitesCompleted;
            _loginForm.OnLoginNotification = OnLoginNotification;
            _loginForm.OnCheckUserShowLoginStatus = CheckUserShowLoginStatus;
            _loginForm.OnSendVerificationPasswordDelegate = OnSendVerificationPassword;
            _loginForm.OnUpdateRecoveryParameters = OnUpdateRecoveryParameters;
            _loginForm.OnFormLocationChanged = OnLoginFormLocationChanged;
            _loginForm.OnFinalizeAccountDelegate = OnFinalizeAccount;
            // FirstLogin stays true only while the login form's loop runs; it is cleared again
            // below.
            appConfiguration.FirstLogin = true;
            CommonLogger.Debug("MainForm, ShowLoginForm: loginForm showing");
            // Blocks until the login form closes.
            System.Windows.Forms.Application.Run(_loginForm);
            CommonLogger.Debug("MainForm, ShowLoginForm: loginForm finished");
            _loginForm = null;
            // After the login form closes, these session flags are reset to false and
            // AutoLoginStatus to lcsNot, so the next session starts from a cleared state.
            appConfiguration.HwDetected = false;
            appConfiguration.ElAdvertisementWnd = false;
            appConfiguration.SAK = false;
            appConfiguration.FirstLogin = false;
            appConfiguration.FirstMainForm = false;
            appConfiguration.SipDesktopSecondLoad = false;
            appConfiguration.SipDesktopThirdLoad = false;
            appConfiguration.LoginCompleted = false;
            appConfiguration.AutoLoginStatus = LoginCnditionsStates.lcsNot;
            appConfiguration.ReloadPage = false;
            appConfiguration.RedistributionAddNewPin = false;
            appConfiguration.IsActiveStpOtherMode = false;
            appConfiguration.IsActiveStpDefMode = false;
            appConfiguration.RestartDefaultTransport = false;
            appConfiguration.PasswordRecoveryActive = false;
            CommonLogger.Debug("MainForm, ShowLoginForm: finished");
        }

        #endregion  // HandleUnhandledException, ShowSplashScreen, ShowLoginForm
    }
}
