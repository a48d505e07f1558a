namespace RennoZa.GarsaRo.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RennoZa.GarsaRo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string CALL_ASKVIDEO
        {
            get
            {
                return ResourceManager.GetString("CALL_ASKVIDEO", resourceCulture);
            }
        }

        internal static string CALL_CONFERENCE_WITH
        {
            get
            {
                return ResourceManager.GetString("CALL_CONFERENCE_WITH", resourceCulture);
            }
        }

        internal static string CALL_CONFIRM_REMOVE
        {
            get
            {
                return ResourceManager.GetString("CALL_CONFIRM_REMOVE", resourceCulture);
            }
        }

        internal static string CALL_DRAG
        {
            get
            {
                return ResourceManager.GetString("CALL_DRAG", resourceCulture);
            }
        }

        internal static string CALL_SEPERATE_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CALL_SEPERATE_TOOLTIP", resourceCulture);
            }
        }

        internal static string CALL_STATUS_BUSY
        {
            get
            {
                return ResourceManager.GetString("CALL_STATUS_BUSY", resourceCulture);
            }
        }

        internal static string CALL_STATUS_CALLING
        {
            get
            {
                return ResourceManager.GetString("CALL_STATUS_CALLING", resourceCulture);
            }
        }

        internal static string CALL_STATUS_CODE
        {
            get
            {
                return ResourceManager.GetString("CALL_STATUS_CODE", resourceCulture);
            }
        }

        internal static string CALL_STATUS_ENDED
        {
            get
            {
                return ResourceManager.GetString("CALL_STATUS_ENDED", resourceCulture);
            }
        }

        internal static string CALL_STATUS_HOLD
        {
            get
            {
                return ResourceManager.GetString("CALL_STATUS_HOLD", resourceCulture);
            }
        }

        internal static string CALL_STATUS_INCOMMING
        {
            get
            {
                return ResourceManager.GetString("CALL_STATUS_INCOMMING", resourceCulture);
            }
        }

        internal static string CALL_STATUS_INSUFFICIENT
        {
            get
            {
                return ResourceManager.GetString("CALL_STATUS_INSUFFICIENT", resourceCulture);
            }
        }

        internal static string CALL_STATUS_NOANSWER
        {
            get
            {
                return ResourceManager.GetString("CALL_STATUS_NOANSWER", resourceCulture);
            }
        }

        internal static string CALL_STATUS_NOTFOUND
        {
            get
            {
                return ResourceManager.GetString("CALL_STATUS_NOTFOUND", resourceCulture);
            }
        }

        internal static string CONTACT_ADD_BYPHONE_BUTTON
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ADD_BYPHONE_BUTTON", resourceCulture);
            }
        }

        internal static string CONTACT_ADD_BYPHONE_NAME
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ADD_BYPHONE_NAME", resourceCulture);
            }
        }

        internal static string CONTACT_ADD_BYPHONE_NUMBER
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ADD_BYPHONE_NUMBER", resourceCulture);
            }
        }

        internal static string CONTACT_ADD_BYPHONE_TITLE
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ADD_BYPHONE_TITLE", resourceCulture);
            }
        }

        internal static string CONTACT_ADD_BYSEARCH_ADDED
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ADD_BYSEARCH_ADDED", resourceCulture);
            }
        }

        internal static string CONTACT_ADD_ERROR_FIRSTNAME_LONG
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ADD_ERROR_FIRSTNAME_LONG", resourceCulture);
            }
        }

        internal static string CONTACT_ADD_ERROR_INVALID
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ADD_ERROR_INVALID", resourceCulture);
            }
        }

        internal static string CONTACT_ADD_INFO01
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ADD_INFO01", resourceCulture);
            }
        }

        internal static string CONTACT_ADD_INFO02
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ADD_INFO02", resourceCulture);
            }
        }

        internal static string CONTACT_ADD_NAMEWRONG
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ADD_NAMEWRONG", resourceCulture);
            }
        }

        internal static string CONTACT_ADD_NUMBERSHORT
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ADD_NUMBERSHORT", resourceCulture);
            }
        }

        internal static string CONTACT_ADD_SEARCH_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ADD_SEARCH_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_ADDCONTACT_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ADDCONTACT_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_ADDORSEARCH
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ADDORSEARCH", resourceCulture);
            }
        }

        internal static string CONTACT_CALL_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_CALL_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_CHECKRATE_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_CHECKRATE_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_CLEARHISTORY_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_CLEARHISTORY_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_CONFIRM_REMOVE
        {
            get
            {
                return ResourceManager.GetString("CONTACT_CONFIRM_REMOVE", resourceCulture);
            }
        }

        internal static string CONTACT_EDITCONTACT_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_EDITCONTACT_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_FREECALL_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_FREECALL_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_FREEMESSAGE_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_FREEMESSAGE_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_FREEVIDEO_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_FREEVIDEO_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_INVITE
        {
            get
            {
                return ResourceManager.GetString("CONTACT_INVITE", resourceCulture);
            }
        }

        internal static string CONTACT_INVITE_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_INVITE_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_ITEM_HOME
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ITEM_HOME", resourceCulture);
            }
        }

        internal static string CONTACT_ITEM_MOBILE
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ITEM_MOBILE", resourceCulture);
            }
        }

        internal static string CONTACT_ITEM_OTHER
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ITEM_OTHER", resourceCulture);
            }
        }

        internal static string CONTACT_ITEM_WORK
        {
            get
            {
                return ResourceManager.GetString("CONTACT_ITEM_WORK", resourceCulture);
            }
        }

        internal static string CONTACT_PAIDCALL_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_PAIDCALL_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_PAIDMESSAGE_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_PAIDMESSAGE_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_PROFILE_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_PROFILE_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_PROFNEXT_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_PROFNEXT_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_PROFPREV_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_PROFPREV_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_RECENT_CALL_MANY
        {
            get
            {
                return ResourceManager.GetString("CONTACT_RECENT_CALL_MANY", resourceCulture);
            }
        }

        internal static string CONTACT_RECENT_CALL_ONE
        {
            get
            {
                return ResourceManager.GetString("CONTACT_RECENT_CALL_ONE", resourceCulture);
            }
        }

        internal static string CONTACT_RECENT_MESSAGE_MANY
        {
            get
            {
                return ResourceManager.GetString("CONTACT_RECENT_MESSAGE_MANY", resourceCulture);
            }
        }

        internal static string CONTACT_RECENT_MESSAGE_ONE
        {
            get
            {
                return ResourceManager.GetString("CONTACT_RECENT_MESSAGE_ONE", resourceCulture);
            }
        }

        internal static string CONTACT_RECENT_TITLE
        {
            get
            {
                return ResourceManager.GetString("CONTACT_RECENT_TITLE", resourceCulture);
            }
        }

        internal static string CONTACT_SEARCH_NULLVALUE
        {
            get
            {
                return ResourceManager.GetString("CONTACT_SEARCH_NULLVALUE", resourceCulture);
            }
        }

        internal static string CONTACT_SENDMESSAGE_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_SENDMESSAGE_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_SEPERATEWINDOW_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_SEPERATEWINDOW_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_SWITCHTOFREE_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_SWITCHTOFREE_TOOLTIP", resourceCulture);
            }
        }

        internal static string CONTACT_SWITCHTOPAID_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("CONTACT_SWITCHTOPAID_TOOLTIP", resourceCulture);
            }
        }

        internal static string DIALPAD_ADDCONTACT_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("DIALPAD_ADDCONTACT_TOOLTIP", resourceCulture);
            }
        }

        internal static string DIALPAD_BALANCE
        {
            get
            {
                return ResourceManager.GetString("DIALPAD_BALANCE", resourceCulture);
            }
        }

        internal static string DIALPAD_CALL_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("DIALPAD_CALL_TOOLTIP", resourceCulture);
            }
        }

        internal static string DIALPAD_CLEAR_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("DIALPAD_CLEAR_TOOLTIP", resourceCulture);
            }
        }

        internal static string DIALPAD_MESSAGE_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("DIALPAD_MESSAGE_TOOLTIP", resourceCulture);
            }
        }

        internal static string DIALPAD_RATE
        {
            get
            {
                return ResourceManager.GetString("DIALPAD_RATE", resourceCulture);
            }
        }

        internal static string GLOBAL_AND
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_AND", resourceCulture);
            }
        }

        internal static string GLOBAL_CALL
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_CALL", resourceCulture);
            }
        }

        internal static string GLOBAL_CANCEL
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_CANCEL", resourceCulture);
            }
        }

        internal static string GLOBAL_CHAT
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_CHAT", resourceCulture);
            }
        }

        internal static string GLOBAL_DEFAULT
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_DEFAULT", resourceCulture);
            }
        }

        internal static string GLOBAL_ERROR
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_ERROR", resourceCulture);
            }
        }

        internal static string GLOBAL_MINUTE
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_MINUTE", resourceCulture);
            }
        }

        internal static string GLOBAL_MORE
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_MORE", resourceCulture);
            }
        }

        internal static string GLOBAL_NONE
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_NONE", resourceCulture);
            }
        }

        internal static string GLOBAL_NOTSET
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_NOTSET", resourceCulture);
            }
        }

        internal static string GLOBAL_OFF
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_OFF", resourceCulture);
            }
        }

        internal static string GLOBAL_OK
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_OK", resourceCulture);
            }
        }

        internal static string GLOBAL_ON
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_ON", resourceCulture);
            }
        }

        internal static string GLOBAL_OR
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_OR", resourceCulture);
            }
        }

        internal static string GLOBAL_TODAY
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_TODAY", resourceCulture);
            }
        }

        internal static string GLOBAL_UNKNOWN
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_UNKNOWN", resourceCulture);
            }
        }

        internal static string GLOBAL_WARNING
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_WARNING", resourceCulture);
            }
        }

        internal static string GLOBAL_YESTERDAY
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_YESTERDAY", resourceCulture);
            }
        }

        internal static string HELP_CONTACTUS
        {
            get
            {
                return ResourceManager.GetString("HELP_CONTACTUS", resourceCulture);
            }
        }

        internal static string HELP_ERROR
        {
            get
            {
                return ResourceManager.GetString("HELP_ERROR", resourceCulture);
            }
        }

        internal static string HELP_FAQ
        {
            get
            {
                return ResourceManager.GetString("HELP_FAQ", resourceCulture);
            }
        }

        internal static string HELP_FEEDBACK
        {
            get
            {
                return ResourceManager.GetString("HELP_FEEDBACK", resourceCulture);
            }
        }

        internal static string HELP_FEEDBACK_PROMPT
        {
            get
            {
                return ResourceManager.GetString("HELP_FEEDBACK_PROMPT", resourceCulture);
            }
        }

        internal static string HELP_SENDING
        {
            get
            {
                return ResourceManager.GetString("HELP_SENDING", resourceCulture);
            }
        }

        internal static string HELP_THANKS
        {
            get
            {
                return ResourceManager.GetString("HELP_THANKS", resourceCulture);
            }
        }

        internal static string HELP_TITLE
        {
            get
            {
                return ResourceManager.GetString("HELP_TITLE", resourceCulture);
            }
        }

        internal static string HISTORY_RECORDINGPLAY_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("HISTORY_RECORDINGPLAY_TOOLTIP", resourceCulture);
            }
        }

        internal static string HISTORY_RECORDINGSTOP_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("HISTORY_RECORDINGSTOP_TOOLTIP", resourceCulture);
            }
        }

        internal static string INTERNET_PROBLEM_CONTENT
        {
            get
            {
                return ResourceManager.GetString("INTERNET_PROBLEM_CONTENT", resourceCulture);
            }
        }

        internal static string INTERNET_PROBLEM_TITLE
        {
            get
            {
                return ResourceManager.GetString("INTERNET_PROBLEM_TITLE", resourceCulture);
            }
        }

        internal static string INVITE_SUBTITLE
        {
            get
            {
                return ResourceManager.GetString("INVITE_SUBTITLE", resourceCulture);
            }
        }

        internal static string INVITE_TEXT
        {
            get
            {
                return ResourceManager.GetString("INVITE_TEXT", resourceCulture);
            }
        }

        internal static string INVITE_TITLE
        {
            get
            {
                return ResourceManager.GetString("INVITE_TITLE", resourceCulture);
            }
        }

        internal static string LINK_INVITE_CONTENT
        {
            get
            {
                return ResourceManager.GetString("LINK_INVITE_CONTENT", resourceCulture);
            }
        }

        internal static string LINK_INVITE_FB
        {
            get
            {
                return ResourceManager.GetString("LINK_INVITE_FB", resourceCulture);
            }
        }

        internal static string LINK_INVITE_GP
        {
            get
            {
                return ResourceManager.GetString("LINK_INVITE_GP", resourceCulture);
            }
        }

        internal static string LINK_INVITE_TWITTER
        {
            get
            {
                return ResourceManager.GetString("LINK_INVITE_TWITTER", resourceCulture);
            }
        }

        internal static string LOGIN_ERROR_LOGIN
        {
            get
            {
                return ResourceManager.GetString("LOGIN_ERROR_LOGIN", resourceCulture);
            }
        }

        internal static string LOGIN_FIRM_LOGIN_FORGOTPASSWORD
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FIRM_LOGIN_FORGOTPASSWORD", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_CONFIRM_CONTENT
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_CONFIRM_CONTENT", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_CONFIRM_TITLE
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_CONFIRM_TITLE", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_CREATE
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_CREATE", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_LOGIN_AUTOLOGIN
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_LOGIN_AUTOLOGIN", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_LOGIN_PASSWORD_PROMPT
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_LOGIN_PASSWORD_PROMPT", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_LOGIN_REMEMBER
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_LOGIN_REMEMBER", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_LOGIN_TITLE
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_LOGIN_TITLE", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_LOGIN_USERNAME_PROMPT
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_LOGIN_USERNAME_PROMPT", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_NAME
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_NAME", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_REGISTER_EMAIL_PROMPT
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_REGISTER_EMAIL_PROMPT", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_REGISTER_PASSWORD_PROMPT
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_REGISTER_PASSWORD_PROMPT", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_REGISTER_PASSWORD2_PROMPT
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_REGISTER_PASSWORD2_PROMPT", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_REGISTER_TERMS_CONTENT
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_REGISTER_TERMS_CONTENT", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_REGISTER_TERMS_TITLE
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_REGISTER_TERMS_TITLE", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_REGISTER_TITLE
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_REGISTER_TITLE", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_REGISTER_USERNAME_PROMPT
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_REGISTER_USERNAME_PROMPT", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_SIGNIN
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_SIGNIN", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_WELCOME_ASKLATER
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_WELCOME_ASKLATER", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_WELCOME_CONTENT
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_WELCOME_CONTENT", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_WELCOME_TITLE
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_WELCOME_TITLE", resourceCulture);
            }
        }

        internal static string LOGIN_FORM_WELCOME_UPDATE
        {
            get
            {
                return ResourceManager.GetString("LOGIN_FORM_WELCOME_UPDATE", resourceCulture);
            }
        }

        internal static string LOGIN_TT_ERROR_EMAIL_EXISTS
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_ERROR_EMAIL_EXISTS", resourceCulture);
            }
        }

        internal static string LOGIN_TT_ERROR_EMPTY
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_ERROR_EMPTY", resourceCulture);
            }
        }

        internal static string LOGIN_TT_ERROR_INVALID
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_ERROR_INVALID", resourceCulture);
            }
        }

        internal static string LOGIN_TT_ERROR_USER_EXISTS
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_ERROR_USER_EXISTS", resourceCulture);
            }
        }

        internal static string LOGIN_TT_ERROR_USERNOTACTIVE
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_ERROR_USERNOTACTIVE", resourceCulture);
            }
        }

        internal static string LOGIN_TT_LOGIN_PASSWORD_INITIAL
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_LOGIN_PASSWORD_INITIAL", resourceCulture);
            }
        }

        internal static string LOGIN_TT_LOGIN_USERNAME_INITIAL
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_LOGIN_USERNAME_INITIAL", resourceCulture);
            }
        }

        internal static string LOGIN_TT_REGISTER_EMAIL_FORMAT
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_REGISTER_EMAIL_FORMAT", resourceCulture);
            }
        }

        internal static string LOGIN_TT_REGISTER_EMAIL_INITIAL
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_REGISTER_EMAIL_INITIAL", resourceCulture);
            }
        }

        internal static string LOGIN_TT_REGISTER_PASSWORD_INITIAL
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_REGISTER_PASSWORD_INITIAL", resourceCulture);
            }
        }

        internal static string LOGIN_TT_REGISTER_PASSWORD_LONG
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_REGISTER_PASSWORD_LONG", resourceCulture);
            }
        }

        internal static string LOGIN_TT_REGISTER_PASSWORD_SHORT
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_REGISTER_PASSWORD_SHORT", resourceCulture);
            }
        }

        internal static string LOGIN_TT_REGISTER_PASSWORD2_INITIAL
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_REGISTER_PASSWORD2_INITIAL", resourceCulture);
            }
        }

        internal static string LOGIN_TT_REGISTER_PASSWORD2_MATCH
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_REGISTER_PASSWORD2_MATCH", resourceCulture);
            }
        }

        internal static string LOGIN_TT_REGISTER_USERNAME_CHARS
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_REGISTER_USERNAME_CHARS", resourceCulture);
            }
        }

        internal static string LOGIN_TT_REGISTER_USERNAME_INITIAL
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_REGISTER_USERNAME_INITIAL", resourceCulture);
            }
        }

        internal static string LOGIN_TT_REGISTER_USERNAME_LONG
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_REGISTER_USERNAME_LONG", resourceCulture);
            }
        }

        internal static string LOGIN_TT_REGISTER_USERNAME_SHORT
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_REGISTER_USERNAME_SHORT", resourceCulture);
            }
        }

        internal static string LOGIN_TT_REGISTER_USERNAME_START
        {
            get
            {
                return ResourceManager.GetString("LOGIN_TT_REGISTER_USERNAME_START", resourceCulture);
            }
        }

        internal static string MAINFORM_DRAGSTAR_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINFORM_DRAGSTAR_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINFORM_DRAGTODELETE_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINFORM_DRAGTODELETE_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINFORM_OPEN
        {
            get
            {
                return ResourceManager.GetString("MAINFORM_OPEN", resourceCulture);
            }
        }

        internal static string MAINFORM_QUIT
        {
            get
            {
                return ResourceManager.GetString("MAINFORM_QUIT", resourceCulture);
            }
        }

        internal static string MAINFORM_SIGNOUT
        {
            get
            {
                return ResourceManager.GetString("MAINFORM_SIGNOUT", resourceCulture);
            }
        }

        internal static string MAINMENU_CONTACTS_ALL_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_CONTACTS_ALL_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINMENU_CONTACTS_APP_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_CONTACTS_APP_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINMENU_CONTACTS_FAVORITES_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_CONTACTS_FAVORITES_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINMENU_CONTACTS_MAIN_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_CONTACTS_MAIN_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINMENU_DIALPAD_MAIN_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_DIALPAD_MAIN_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINMENU_HISTORY_CALLS_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_HISTORY_CALLS_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINMENU_HISTORY_MAIN_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_HISTORY_MAIN_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINMENU_HISTORY_VOICEMAILS_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_HISTORY_VOICEMAILS_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINMENU_INVITE_MAIN_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_INVITE_MAIN_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINMENU_MESSAGES_MAIN_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_MESSAGES_MAIN_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINMENU_MORE_HELP_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_MORE_HELP_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINMENU_MORE_MAIN_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_MORE_MAIN_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINMENU_MORE_PROFILE_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_MORE_PROFILE_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINMENU_MORE_SETTINGS_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_MORE_SETTINGS_TOOLTIP", resourceCulture);
            }
        }

        internal static string MAINMENU_TUTORIAL_MAIN_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MAINMENU_TUTORIAL_MAIN_TOOLTIP", resourceCulture);
            }
        }

        internal static string MESSAGE_ATTACHMENTS_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_ATTACHMENTS_TOOLTIP", resourceCulture);
            }
        }

        internal static string MESSAGE_AUDIO_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_AUDIO_TOOLTIP", resourceCulture);
            }
        }

        internal static string MESSAGE_CONFIRM_REMOVE
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_CONFIRM_REMOVE", resourceCulture);
            }
        }

        internal static string MESSAGE_EMOTICONS_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_EMOTICONS_TOOLTIP", resourceCulture);
            }
        }

        internal static string MESSAGE_FILE_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_FILE_TOOLTIP", resourceCulture);
            }
        }

        internal static string MESSAGE_FILES_AUDIO
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_FILES_AUDIO", resourceCulture);
            }
        }

        internal static string MESSAGE_FILES_IMAGE
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_FILES_IMAGE", resourceCulture);
            }
        }

        internal static string MESSAGE_FILES_VIDEO
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_FILES_VIDEO", resourceCulture);
            }
        }

        internal static string MESSAGE_FORWARD
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_FORWARD", resourceCulture);
            }
        }

        internal static string MESSAGE_INFO_FILENOTALLOWED
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_INFO_FILENOTALLOWED", resourceCulture);
            }
        }

        internal static string MESSAGE_INFO_FREE
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_INFO_FREE", resourceCulture);
            }
        }

        internal static string MESSAGE_INFO_INVITE
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_INFO_INVITE", resourceCulture);
            }
        }

        internal static string MESSAGE_INFO_PAID
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_INFO_PAID", resourceCulture);
            }
        }

        internal static string MESSAGE_PHOTO_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_PHOTO_TOOLTIP", resourceCulture);
            }
        }

        internal static string MESSAGE_SEND_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_SEND_TOOLTIP", resourceCulture);
            }
        }

        internal static string MESSAGE_TAG_UNSUPPORTED
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_TAG_UNSUPPORTED", resourceCulture);
            }
        }

        internal static string MESSAGE_VIDEO_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_VIDEO_TOOLTIP", resourceCulture);
            }
        }

        internal static string PERSONAL_BIRTHDAY
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_BIRTHDAY", resourceCulture);
            }
        }

        internal static string PERSONAL_BIRTHDAY_PROMPT
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_BIRTHDAY_PROMPT", resourceCulture);
            }
        }

        internal static string PERSONAL_CITY
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_CITY", resourceCulture);
            }
        }

        internal static string PERSONAL_CITY_PROMPT
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_CITY_PROMPT", resourceCulture);
            }
        }

        internal static string PERSONAL_COUNTRY
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_COUNTRY", resourceCulture);
            }
        }

        internal static string PERSONAL_COUNTRY_PROMPT
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_COUNTRY_PROMPT", resourceCulture);
            }
        }

        internal static string PERSONAL_EDITPROFILE
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_EDITPROFILE", resourceCulture);
            }
        }

        internal static string PERSONAL_EMAIL
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_EMAIL", resourceCulture);
            }
        }

        internal static string PERSONAL_EMAIL_PROMPT
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_EMAIL_PROMPT", resourceCulture);
            }
        }

        internal static string PERSONAL_FIRSTNAME
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_FIRSTNAME", resourceCulture);
            }
        }

        internal static string PERSONAL_FIRSTNAME_PROMPT
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_FIRSTNAME_PROMPT", resourceCulture);
            }
        }

        internal static string PERSONAL_GENDER
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_GENDER", resourceCulture);
            }
        }

        internal static string PERSONAL_GENDER_MAN
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_GENDER_MAN", resourceCulture);
            }
        }

        internal static string PERSONAL_GENDER_PROMPT
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_GENDER_PROMPT", resourceCulture);
            }
        }

        internal static string PERSONAL_GENDER_WOMAN
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_GENDER_WOMAN", resourceCulture);
            }
        }

        internal static string PERSONAL_LASTNAME
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_LASTNAME", resourceCulture);
            }
        }

        internal static string PERSONAL_LASTNAME_PROMPT
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_LASTNAME_PROMPT", resourceCulture);
            }
        }

        internal static string PERSONAL_OFFERS
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_OFFERS", resourceCulture);
            }
        }

        internal static string PERSONAL_PASSWORD
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_PASSWORD", resourceCulture);
            }
        }

        internal static string PERSONAL_PASSWORD_ERROR
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_PASSWORD_ERROR", resourceCulture);
            }
        }

        internal static string PERSONAL_PASSWORD_INVALID
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_PASSWORD_INVALID", resourceCulture);
            }
        }

        internal static string PERSONAL_PASSWORD_LONG
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_PASSWORD_LONG", resourceCulture);
            }
        }

        internal static string PERSONAL_PASSWORD_NEW1_PROMPT
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_PASSWORD_NEW1_PROMPT", resourceCulture);
            }
        }

        internal static string PERSONAL_PASSWORD_NEW2_PROMPT
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_PASSWORD_NEW2_PROMPT", resourceCulture);
            }
        }

        internal static string PERSONAL_PASSWORD_NOMATCH
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_PASSWORD_NOMATCH", resourceCulture);
            }
        }

        internal static string PERSONAL_PASSWORD_OLD_PROMPT
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_PASSWORD_OLD_PROMPT", resourceCulture);
            }
        }

        internal static string PERSONAL_PASSWORD_SHORT
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_PASSWORD_SHORT", resourceCulture);
            }
        }

        internal static string PERSONAL_PASSWORD_SUBMITTING
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_PASSWORD_SUBMITTING", resourceCulture);
            }
        }

        internal static string PERSONAL_PASSWORD_SUCCESS
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_PASSWORD_SUCCESS", resourceCulture);
            }
        }

        internal static string PERSONAL_PHONENO
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_PHONENO", resourceCulture);
            }
        }

        internal static string PERSONAL_PHONENO_PROMPT
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_PHONENO_PROMPT", resourceCulture);
            }
        }

        internal static string PERSONAL_SHARE
        {
            get
            {
                return ResourceManager.GetString("PERSONAL_SHARE", resourceCulture);
            }
        }

        internal static string SETTINGS_AUDIO_CAPTION_DEVICE
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_AUDIO_CAPTION_DEVICE", resourceCulture);
            }
        }

        internal static string SETTINGS_AUDIO_CAPTION_SOURCE
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_AUDIO_CAPTION_SOURCE", resourceCulture);
            }
        }

        internal static string SETTINGS_AUDIO_TITLE
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_AUDIO_TITLE", resourceCulture);
            }
        }

        internal static string SETTINGS_BIRTHDAY_INVALID
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_BIRTHDAY_INVALID", resourceCulture);
            }
        }

        internal static string SETTINGS_CONFIRM
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_CONFIRM", resourceCulture);
            }
        }

        internal static string SETTINGS_DELETE_CAPTION
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_DELETE_CAPTION", resourceCulture);
            }
        }

        internal static string SETTINGS_DELETE_TITLE
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_DELETE_TITLE", resourceCulture);
            }
        }

        internal static string SETTINGS_EMAIL_INVALID
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_EMAIL_INVALID", resourceCulture);
            }
        }

        internal static string SETTINGS_LICENCE
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_LICENCE", resourceCulture);
            }
        }

        internal static string SETTINGS_TITLE
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_TITLE", resourceCulture);
            }
        }

        internal static string SETTINGS_VERSION
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_VERSION", resourceCulture);
            }
        }

        internal static string SETTINGS_VIDEO_CAPTION
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_VIDEO_CAPTION", resourceCulture);
            }
        }

        internal static string SETTINGS_VIDEO_TITLE
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_VIDEO_TITLE", resourceCulture);
            }
        }

        internal static string SETTINGS_VOICEMAIL_CAPTION
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_VOICEMAIL_CAPTION", resourceCulture);
            }
        }

        internal static string SETTINGS_VOICEMAIL_EMAIL_PROMPT
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_VOICEMAIL_EMAIL_PROMPT", resourceCulture);
            }
        }

        internal static string SETTINGS_VOICEMAIL_TITLE
        {
            get
            {
                return ResourceManager.GetString("SETTINGS_VOICEMAIL_TITLE", resourceCulture);
            }
        }

        internal static string SPLASH_FORM_NAME
        {
            get
            {
                return ResourceManager.GetString("SPLASH_FORM_NAME", resourceCulture);
            }
        }

        internal static string STATUS_EDIT_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("STATUS_EDIT_TOOLTIP", resourceCulture);
            }
        }

        internal static string TUTORIAL_01_01a
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_01_01a", resourceCulture);
            }
        }

        internal static string TUTORIAL_01_01b
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_01_01b", resourceCulture);
            }
        }

        internal static string TUTORIAL_01_02
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_01_02", resourceCulture);
            }
        }

        internal static string TUTORIAL_01_03
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_01_03", resourceCulture);
            }
        }

        internal static string TUTORIAL_01_04
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_01_04", resourceCulture);
            }
        }

        internal static string TUTORIAL_02_01
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_02_01", resourceCulture);
            }
        }

        internal static string TUTORIAL_02_02
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_02_02", resourceCulture);
            }
        }

        internal static string TUTORIAL_03_01
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_03_01", resourceCulture);
            }
        }

        internal static string TUTORIAL_03_02
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_03_02", resourceCulture);
            }
        }

        internal static string TUTORIAL_04_01
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_04_01", resourceCulture);
            }
        }

        internal static string TUTORIAL_04_02
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_04_02", resourceCulture);
            }
        }

        internal static string TUTORIAL_05_01
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_05_01", resourceCulture);
            }
        }

        internal static string TUTORIAL_05_02
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_05_02", resourceCulture);
            }
        }

        internal static string TUTORIAL_05_03
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_05_03", resourceCulture);
            }
        }

        internal static string TUTORIAL_05_04
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_05_04", resourceCulture);
            }
        }

        internal static string TUTORIAL_END
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_END", resourceCulture);
            }
        }

        internal static string TUTORIAL_NEXT
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_NEXT", resourceCulture);
            }
        }

        internal static string TUTORIAL_NUMBERTITLE01
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_NUMBERTITLE01", resourceCulture);
            }
        }

        internal static string TUTORIAL_NUMBERTITLE02
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_NUMBERTITLE02", resourceCulture);
            }
        }

        internal static string TUTORIAL_NUMBERTITLE03
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_NUMBERTITLE03", resourceCulture);
            }
        }

        internal static string TUTORIAL_NUMBERTITLE04
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_NUMBERTITLE04", resourceCulture);
            }
        }

        internal static string TUTORIAL_NUMBERTITLE05
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_NUMBERTITLE05", resourceCulture);
            }
        }

        internal static string TUTORIAL_SKIP
        {
            get
            {
                return ResourceManager.GetString("TUTORIAL_SKIP", resourceCulture);
            }
        }

        internal static string VOICEMAIL_CONFIRM_REMOVE
        {
            get
            {
                return ResourceManager.GetString("VOICEMAIL_CONFIRM_REMOVE", resourceCulture);
            }
        }

        internal static string VOICEMAIL_PLAY_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("VOICEMAIL_PLAY_TOOLTIP", resourceCulture);
            }
        }

        internal static string VOICEMAIL_STOP_TOOLTIP
        {
            get
            {
                return ResourceManager.GetString("VOICEMAIL_STOP_TOOLTIP", resourceCulture);
            }
        }
    }
}
