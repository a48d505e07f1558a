// The program's text resources: the .resx is not shipped, so the ResourceManager answers plain English text
// and the texts that callers ask for and the designer does not declare are written here (images come from the base).
namespace RennoZa.GarsaRo.Properties
{
    internal partial class Resources : Softphone.AppImages
    {
        static Resources() { resourceMan = new RennoZa.Common.BlankResourceManager(); }

        // CallContactViewUniversal
        internal static string call_conference => "Conference with";
        internal static string call_and => "and";

        // LoginWelcome
        internal static string GetNewVersionTitle() => "A new version is available";
        internal static string GetNewVersionContent() => "Update now to get the latest features.";
        internal static string GetAskLater() => "Ask me later";
        internal static string GetUpdate() => "Update";
        internal static string GetOr() => "or";

        // PanelTutorial02
        internal static string Tut02_TipNr() => "Tip 2/5";
        internal static string Tut02_01() => "Calls and messages between $APPLICATION_NAME_SHORT users are free.";
        internal static string Tut02_02() => "Call phone numbers worldwide at low rates.";

        // PanelNoInternet
        internal static string NoInternetTitle() => "No Internet connection";
        internal static string NoInternetContent() => "Please check your network connection.";

        // ContactItemEditPhone
        internal static string GetPhoneTypeHome() => "Home";
        internal static string GetPhoneTypeMobile() => "Mobile";
        internal static string GetPhoneTypeOther() => "Other";
        internal static string GetPhoneTypeWork() => "Work";

        // MainForm.PublicMethods
        internal static string ErrorCaption() => "Error";
        internal static string LoginErrorMessage() => "Sign in failed. Please check your input and try again.";

        // PanelTutorial03
        internal static string Tut03_TipNr() => "Tip 3/5";
        internal static string Tut03_01() => "Invite your friends to $APPLICATION_NAME_SHORT.";
        internal static string Tut03_02() => "Find friends who already use $APPLICATION_NAME_SHORT.";

        // TutorialPanel
        internal static string TutorialNext() => "Next";
        internal static string TutorialSkip() => "Skip";
        internal static string TutorialFinish() => "Finish";

        // FormChat
        internal static string GetChatTitle() => "Chat";

        // FormOneCall
        internal static string CallFormRinging => "Ringing...";
        internal static string CallFormCallEnded => "Call ended";
        internal static string CallFormNoCredit => "Not enough credit";
        internal static string CallFormNotFound => "Number not found";
        internal static string CallFormNotAvailable => "Not available";
        internal static string CallFormCallDenied => "Call rejected";
        internal static string CallFormCallError => "Call error";
        internal static string CallFormCaption => "Call";
        internal static string CallFormIncoming => "Incoming call";

        // FormPhoneType
        internal static string PhoneTypeHome => "Home";
        internal static string PhoneTypeWork => "Work";
        internal static string PhoneTypeMobile => "Mobile";
        internal static string PhoneTypeOther => "Other";

        // FormSplash
        internal static string GetSplashTitle() => "$APPLICATION_NAME_SHORT";

        // PanelShowMore
        internal static string ShowMoreText() => "More";

        // MessageDetailsMenu
        internal static string GetChatFromFileTooltip() => "Send a file";
        internal static string GetChatMovieTooltip() => "Send a video";
        internal static string GetChatVoiceTooltip() => "Send a voice message";
        internal static string GetChatPhotoTooltip() => "Send a photo";
        internal static string GetChatMenuShowTooltip() => "More options";
        internal static string GetChatEmoticonsTooltip() => "Emoticons";
        internal static string GetChatSendTooltip() => "Send";
        internal static string GetMessageCostPrompt() => "This message is charged.";
        internal static string GetMessageCostAppContactHint() => "Messages to $APPLICATION_NAME_SHORT users are free";
        internal static string GetMessageCostInviteHint() => "Invite your friends to $APPLICATION_NAME_SHORT and chat for free";

        // PanelCallSplitView
        internal static string Calling() => "Calling...";
        internal static string CallEnded() => "Call ended";
        internal static string PaymentRequired() => "Not enough credit";
        internal static string NotFound() => "Number not found";
        internal static string Unavailable() => "Not available";
        internal static string Busy() => "Busy";
        internal static string CallFailed() => "Call failed";
        internal static string MinuteShort() => "min";
        internal static string DetachCallHint() => "Open the call in a new window";
        internal static string Incoming() => "Incoming call";
        internal static string OnHold() => "On hold";

        // DevicesSettingsControl
        internal static string GetDefaultDeviceText() => "Default device";

        // ContactDisplayInListMenu
        internal static string ToolTipShowChat() => "Chat";
        internal static string ToolTipCallAudio() => "Call";
        internal static string ToolTipCallVideo() => "Video call";
        internal static string ToolTipInvite() => "Invite";
        internal static string ToolTipCallAudioPaid() => "Call phone number";
        internal static string ToolTipShowChatPaid() => "Send SMS";

        // ContactItemViewPhone
        internal static string PhonePaidRatesToolTip() => "Rates";
        internal static string PhonePaidMessageToolTip() => "Send SMS";
        internal static string PhonePaidCallToolTip() => "Call phone number";

        // ChatFunctionData
        internal static string ChatUnsupportedMessage() => "This message type is not supported.";

        // PanelMessageOperator
        internal static string AppTitle() => "$APPLICATION_NAME_SHORT";
        internal static string AttachmentViaGsmNotAllowed() => "Attachments cannot be sent by SMS.";
        internal static string ImageFilesCaption() => "Image files";
        internal static string AudioFilesCaption() => "Audio files";
        internal static string VideoFilesCaption() => "Video files";
        internal static string ForwardCaption() => "Forward";

        // VoicemailOneItem
        internal static string VoicemailStopToolTip() => "Stop";
        internal static string VoicemailPlayToolTip() => "Play";

        // PanelCallHandler
        internal static string kv6 => "Unknown";

        // DialpadBase
        internal static string DialpadRate() => "Call cost";
        internal static string DialpadMinuteUnit() => "min";
        internal static string DialpadAddContactToolTip() => "Add contact";
        internal static string DialpadDeleteToolTip() => "Delete";
        internal static string DialpadCallToolTip() => "Call";
        internal static string DialpadMessageToolTip() => "Send message";
        internal static string DialpadBalance() => "Balance";

        // UserProfileControl
        internal static string ProfileFirstName() => "First name";
        internal static string ProfileLastName() => "Last name";
        internal static string ProfileEmail() => "E-mail";
        internal static string ProfilePhone() => "Phone";
        internal static string ProfilePhoneNumber() => "Phone number";
        internal static string ProfileGender() => "Gender";
        internal static string ProfileGenderNotSpecified() => "Not specified";
        internal static string ProfileGenderMale() => "Male";
        internal static string ProfileGenderFemale() => "Female";
        internal static string ProfileBirthday() => "Birthday";
        internal static string ProfileCountry() => "Country";
        internal static string ProfileCity() => "City";
        internal static string ProfileOffers() => "$APPLICATION_NAME_SHORT offers";
        internal static string ProfileTitle() => "My profile";
        internal static string ProfileEdit() => "Edit profile";
        internal static string ProfileFirstNamePrompt() => "Enter your first name";
        internal static string ProfileLastNamePrompt() => "Enter your last name";
        internal static string ProfileBirthdayNullText() => "Not specified";
        internal static string ProfileEmailPrompt() => "Enter your e-mail";
        internal static string ProfileGenderPrompt() => "Select gender";
        internal static string ProfilePhoneNumberPrompt() => "Phone number";
        internal static string ProfileCityPrompt() => "Enter your city";
        internal static string ProfileCountryPrompt() => "Select country";
        internal static string GetInvalidEmailMessage() => "Please enter a valid e-mail address.";
        internal static string GetInvalidBirthdayMessage() => "Please enter a valid birthday.";
        internal static string GetNotSpecifiedText() => "Not specified";

        // PanelContactItemProfile
        internal static string ToolTipPaidRates() => "Rates";
        internal static string ToolTipPaidMessage() => "Send SMS";
        internal static string ToolTipPaidCall() => "Call phone number";
        internal static string ToolTipFreeVideo() => "Free video call";
        internal static string ToolTipFreeMessage() => "Free message";
        internal static string ToolTipFreeCall() => "Free call";

        // LoginCreateNew.Designer
        internal static string CreateNew_UsernamePrompt() => "$APPLICATION_NAME_SHORT user name";
        internal static string CreateNew_PasswordPrompt() => "Password";
        internal static string CreateNew_RepeatPasswordPrompt() => "Repeat password";
        internal static string CreateNew_EmailPrompt() => "E-mail";
        internal static string CreateNew_Title() => "Create a $APPLICATION_NAME_SHORT account";
        internal static string Login_SignIn() => "Sign in";
        internal static string CreateNew_CreateAccount() => "Create account";
        internal static string Login_TermsAccept() => "By creating an account you accept the";
        internal static string Login_TermsAndConditions() => "Terms and Conditions";
        internal static string Login_Or() => "or";
        internal static string Error_UsernameInUse() => "This user name is already taken.";
        internal static string Error_EmailInUse() => "This e-mail is already registered.";
        internal static string Help_Username() => "Choose your $APPLICATION_NAME_SHORT user name.";
        internal static string Error_FieldEmpty() => "This field is required.";
        internal static string Error_UsernameFirstLetter() => "The user name must start with a letter.";
        internal static string Error_UsernameInvalidCharacters() => "The user name may contain only letters, digits, dots and underscores.";
        internal static string Error_UsernameTooShort() => "The user name is too short.";
        internal static string Error_UsernameTooLong() => "The user name is too long.";
        internal static string Help_Email() => "Enter your e-mail address.";
        internal static string Error_EmailInvalid() => "The e-mail address is not valid.";
        internal static string Help_PasswordRepeat() => "Repeat your password.";
        internal static string Error_PasswordsDoNotMatch() => "The passwords do not match.";
        internal static string Help_Password() => "Choose a password.";
        internal static string Error_PasswordTooShort() => "The password is too short.";
        internal static string Error_PasswordTooLong() => "The password is too long.";

        // LoginCtl
        internal static string LoginFailedHint() => "Wrong user name or password.";
        internal static string LoginError445Hint() => "Your account is not active yet. Please check your e-mail.";
        internal static string UsernameHint() => "Enter your $APPLICATION_NAME_SHORT user name.";
        internal static string FieldRequiredHint() => "This field is required.";
        internal static string PasswordHint() => "Enter your password.";
        internal static string UsernamePrompt() => "$APPLICATION_NAME_SHORT user name";
        internal static string PasswordPrompt() => "Password";
        internal static string AutoLoginText() => "Sign in automatically";
        internal static string HaveAccountTitle() => "I have a $APPLICATION_NAME_SHORT account";
        internal static string RememberPasswordText() => "Remember password";
        internal static string OrText() => "or";
        internal static string CreateAccountText() => "Create account";
        internal static string SignInText() => "Sign in";
        internal static string ForgotPasswordText() => "Forgot password?";

        // MainMenuMenu
        internal static string LDG_TXT_CONTACTS => "$APPLICATION_NAME_SHORT contacts";
        internal static string LDG_TXT_RECENTS => "Recents";
        internal static string LDG_TXT_MORE => "More";

        // MyPage.Designer
        internal static string PressTheButton() => "Press the button to choose your country";

        // LoginConfirmNew
        internal static string ConfirmEmailTitle() => "Account created";
        internal static string ConfirmEmailContent() => "Please check your e-mail to activate your account.";
        internal static string ConfirmEmailOk() => "OK";

        // HistoryOneItem
        internal static string GetStopToolTip() => "Stop";
        internal static string GetPlayToolTip() => "Play";

        // ContactEditDetails
        internal static string RecentCall() => "call";
        internal static string RecentCalls() => "calls";
        internal static string RecentMessage() => "message";
        internal static string RecentMessages() => "messages";
        internal static string RecentsTitle() => "Recents";

        // PanelPassword
        internal static string ChangePasswordTitle() => "Change password";
        internal static string OldPasswordPrompt() => "Current password";
        internal static string NewPasswordPrompt() => "New password";
        internal static string RepeatPasswordPrompt() => "Repeat new password";
        internal static string WrongOldPassword() => "The current password is wrong.";
        internal static string PasswordTooShort() => "The password is too short.";
        internal static string PasswordTooLong() => "The password is too long.";
        internal static string PasswordsDoNotMatch() => "The passwords do not match.";
        internal static string ChangingPassword() => "Changing password...";
        internal static string ChangePasswordFailed() => "The password could not be changed.";
        internal static string PasswordChanged() => "The password has been changed.";

        // PanelDetailsCommonHeader
        internal static string PanelDetailsCommonHeader_UpdateContactView_unsaved_changes => "You have unsaved changes";
        internal static string PanelDetailsCommonHeader_btnLineBack_ToolTip => "Previous";
        internal static string PanelDetailsCommonHeader_btnLineNext_ToolTip => "Next";
        internal static string PanelDetailsCommonHeader_btnContactEdit_ToolTip => "Edit contact";
        internal static string PanelDetailsCommonHeader_btnBackShow_ToolTip => "Show chat";
        internal static string PanelDetailsCommonHeader_btnChat_ToolTip => "Chat";
        internal static string PanelDetailsCommonHeader_btnDelete_ToolTip => "Delete";
        internal static string PanelDetailsCommonHeader_btnChatDetach_ToolTip => "Open in a new window";
        internal static string PanelDetailsCommonHeader_btnChatChatPaid_ToolTip => "Send SMS";
        internal static string PanelDetailsCommonHeader_btnContactAdd_ToolTip => "Add contact";
        internal static string PanelDetailsCommonHeader_btnContact_ToolTip => "Show contact";
        internal static string PanelDetailsCommonHeader_btnCall_ToolTip => "Call";

        // PanelNewSearchContact
        internal static string search_field_prompt_text => "Search $APPLICATION_NAME_SHORT users";
        internal static string search_button_tooltip_text => "Search";
        internal static string search_info_01 => "Find friends who use $APPLICATION_NAME_SHORT by name, e-mail or phone number.";
        internal static string alert_or => "or";
        internal static string search_info_02 => "Invite them to $APPLICATION_NAME_SHORT.";

        // PanelTutorial01
        internal static string Tut01_TipNr() => "Tip 1/5";
        internal static string Tut01_01a() => "Welcome!";
        internal static string Tut01_01b() => "Here are a few tips to get you started.";
        internal static string Tut01_02() => "Your contacts are listed on the left.";
        internal static string Tut01_03() => "Click a contact to call or chat.";
        internal static string Tut01_04() => "Use the dial pad to call any number.";

        // PanelTutorial04
        internal static string lblTipNr => "Tip 4/5";
        internal static string lblTut04_01 => "Your recent calls and messages are under Recents.";
        internal static string lblTut04_02 => "Listen to your voicemail in $APPLICATION_NAME_SHORT.";

        // PanelTutorial05
        internal static string Tut05_TipNr => "Tip 5/5";
        internal static string Tut05_01 => "Set up your profile under More.";
        internal static string Tut05_02 => "Choose your audio and video devices in Settings.";
        internal static string Tut05_03 => "Top up your balance to call phone numbers.";
        internal static string Tut05_04 => "Enjoy $APPLICATION_NAME_SHORT!";

        // PnlContactsEmptyList
        internal static string GetInviteText() => "Invite friends to $APPLICATION_NAME_SHORT";

        // PnlSearchItem
        internal static string LOADING_POSTCALL_PROCESSING => "Processing...";
        internal static string UNDEFINED => "Undefined";

        // TopMainMenuUser
        internal static string guideJaune => "guideJaune";
        internal static string Tooltip_Edit => "Edit";
        internal static string Tooltip_OK => "OK";
        internal static string Tooltip_Cancel => "Cancel";

        // ClassStationCallContactViewEmpty
        internal static string DragContactHereText() => "Drag a contact here";

        // MainForm.Confirmations
        internal static string ConfirmDeleteContact_Text => "Delete this contact?";
        internal static string ConfirmDeleteChats_Text => "Delete the selected chats?";
        internal static string ConfirmDeleteEntriedHistory_Text => "Delete the selected history entries?";
        internal static string ConfirmDeleteVoicemails => "Delete the selected voicemails?";

        // MainForm
        internal static string GetTodayText() => "Today";
        internal static string GetYesterdayText() => "Yesterday";
        internal static string GetHelpAboutText() => "About $APPLICATION_NAME_SHORT";
        internal static string GetKeypadMenuText() => "Keypad";
        internal static string GetHelpOnlineText() => "$APPLICATION_NAME_SHORT online help";
        internal static string GetCaptionText() => ConfigurationSettings.Default.APPLICATION_NAME_SHORT;
        internal static string GetActionButtonToolTip() => "Open";
        internal static string GetAlternateButtonToolTip() => "Close";

        // DevicesSettingsControl
        internal static string SettingsVersion() => "Version";
        internal static string SettingsDevices() => "Devices";
        internal static string SettingsVoicemail() => "Voicemail";
        internal static string SettingsAccount() => "Account";
        internal static string SettingsAbout() => "About";
        internal static string SettingsVoicemailEmailPrompt() => "E-mail for voicemail";
        internal static string SettingsMicrophone() => "Microphone";
        internal static string SettingsSpeaker() => "Speaker";
        internal static string SettingsCamera() => "Camera";
        internal static string SettingsVoicemailToEmail() => "Send voicemail to e-mail";
        internal static string SettingsVoicemailOff() => "Voicemail off";
        internal static string SettingsRemoveAccount() => "Remove account";
        internal static string SettingsPrivacyPolicy() => "Privacy policy";
        internal static string SettingsStartWithWindows() => "Start with Windows";

        // DevicesSettingsControl.Changes
        internal static string SettingsVoicemailEmailInvalid() => "Please enter a valid e-mail address.";
    }
}
