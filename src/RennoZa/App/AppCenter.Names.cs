// AppCenter's pieces call one field by several names; each other name joins the field that the core piece
// (Base/SyraTia/RennoZa/App/AppCenter.cs) declares. "ref" aliases can be assigned and passed by ref like the field.
using System.Collections;
using System.Collections.Generic;
using SipEngine;
using RennoZa.Common.Contacts;
using RennoZa.App.DataTypes;
using RennoZa.App.Interfaces;

namespace RennoZa.App
{
    public partial class AppCenter
    {
        // the SIP engine: phone
        private ref ClassPhone appClassPhone => ref phone;
        private ClassPhone class_phone => phone;
        private ClassPhone SipService => phone;
        private ClassPhone ClassPhone => phone;
        internal ClassPhone GetPhoneObj() { return phone; }

        // the calls: calls
        private Dictionary<string, AppCallInfo> ACI => calls;
        private Dictionary<string, AppCallInfo> _callInfo => calls;
        private Dictionary<string, AppCallInfo> currentCalls => calls;
        private Dictionary<string, AppCallInfo> callData => calls;
        private ref List<string> conferenceCallIds => ref callIds;
        private Queue<CallStateQueueDef> callQueue => callStateQueue;

        // the accounts: accConfigs, accConfig, credInfo, usersDB
        private PjsuaAccConfig[] cfg => accConfigs;
        private PjsuaAccConfig[] _accounts => accConfigs;
        private PjsuaAccConfig[] appAccIds => accConfigs;

        // as LoginWebAPI does: a second account without registration, which calls to phone numbers go on (acc_id 1)
        public void AddSecondAccount()
        {
            if (accConfigs[0] == null) return;
            PjsuaAccConfig second = new PjsuaAccConfig(accConfigs[0]);
            setDoRegistration(false, ref second);
            AddAccount(ref second);
        }
        private PjsuaAccConfig[] Accounts => accConfigs;
        private ref PjsuaAccConfig cfg2 => ref accConfig;
        private ref PjsuaAccConfig _accConfig => ref accConfig;
        private ref PjsuaAccConfig appAccConfig => ref accConfig;
        private SQLite3Users DbAccess => usersDB;

        // settings and stores: appConf, userAppDataDB, contactsDB, wavPlayers
        private AppConfObj appconf => appConf;
        private AppConfObj appConfig => appConf;
        private AppConfObj appDataEngine => appConf;
        internal SQLite3UserAppData userDb => userAppDataDB;
        private SQLite3Contacts O => contactsDB;
        private SQLite3Contacts ContactsStorage => contactsDB;
        private ref List<WavPlayerData> _wavPlaying => ref wavPlayers;
        private ref int messageCounter => ref smsRateCounter;
        private ref string WelcomeRecDefaultNameTemplatePrefix => ref welcomeVideoName;
        private CoreEngines.CoreEngine currentEngine => coreEngine;
        private CoreEngines.CoreEngine GetCurrentEngine() { return coreEngine; }

        // the views
        private List<IViewCallState> views => callStateViews;
        private List<IViewAppStatus> appStatusViewList => appStatusViews;
        private List<IViewChatMessage> chatConnectors => chatMessageViews;
        private IList connectVideoTargets => connectVideoViews;
        private ref IViewCloseAppNotify appCloseNotify => ref closeAppNotifyView;
        private ref IViewContact contactChangedConnector => ref contactsView;
        private ref IViewHistory ioCallsConnector => ref historyView;
    }
}
