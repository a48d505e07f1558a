/*
 * AppCenter is a process-wide singleton. Its private constructor builds the app's in-memory state:
 * it applies a startup code, creates the core engine, allocates eight account slots, sets the data
 * and log folders, opens the users database and fills the config object with defaults. Per-user
 * settings are stored as key/value rows in an appData table. A background condition thread polls
 * queued requests every 50 ms and runs each action (answer, connect audio, connect video) once
 * every other call is on local hold. Initialize must run before Instance is read, and
 * EnableConditions must run before any addCondition_ method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.IO.Pipes;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Web;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using SipEngine;
using RennoZa.App;
using RennoZa.Common;
using RennoZa.Common.Contacts;
using RennoZa.Common.History;
using RennoZa.Common.CondReq;
using RennoZa.Common.DataTypes;
using RennoZa.Common.Interfaces;
using RennoZa.App.Interfaces;
using RennoZa.App.DataTypes;
using RennoZa.Common.Chat;
using log4net;

namespace RennoZa.App
{
    public partial class AppCenter : IDisposable
    {
        /// <summary>
        /// There are two overloads of SystemParametersInfo, differing only in whether the value is
        /// passed by ref int or ref bool, so the value's type picks the native call.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo", CharSet = CharSet.Auto)] private static extern bool SystemParametersInfo(int nAction, int nParam, ref int value, int ignore);
        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo", CharSet = CharSet.Auto)] private static extern bool SystemParametersInfo(int nAction, int nParam, ref bool value, int ignore);
        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Auto)]
        private static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// OpenDesktop, CloseDesktop and EnumDesktopWindows work together: a desktop handle opened
        /// here is walked with a callback and then must be released with CloseDesktop.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "OpenDesktop", CharSet = CharSet.Auto)] static extern IntPtr OpenDesktop(string lpszDesktop, int dwFlags, bool fInherit, uint dwDesiredAccess);
        [DllImport("user32.dll", EntryPoint = "CloseDesktop", CharSet = CharSet.Auto)] static extern bool CloseDesktop(IntPtr hDesktop);
        [DllImport("user32.dll", EntryPoint = "EnumDesktopWindows", CharSet = CharSet.Auto)] static extern bool EnumDesktopWindows(IntPtr hDesktop, EnumDesktopWindowsProc lpfn, IntPtr lParam);
        [DllImport("user32.dll", EntryPoint = "IsWindowVisible", CharSet = CharSet.Auto)] static extern bool IsWindowVisible([In] IntPtr hWnd);
        /// <summary>
        /// Public, so other classes can read the foreground window handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow", CharSet = CharSet.Auto)]
        public static extern IntPtr GetForegroundWindow();

        public DataTable appDataTable;

        /// <summary>
        /// Stays IntPtr.Zero until SetMainWindowPtr is called.
        /// </summary>
        private IntPtr mainWindowPtr = IntPtr.Zero;
        private string applicationName = "";
        private string welcomeVideoName = "WelcomeVideo";
        private string auxText1 = "";
        private string auxText2 = "";
        private string auxText3 = "";
        private string auxText4 = "";
        private string auxText5 = "";
        private string auxText6 = "";
        private bool auxFlag1 = true;
        private int auxIndex = -1;
        private bool auxFlag2 = true;

        #region Conditions
        /// <summary>
        /// Set by EnableConditions and cleared by the condition thread itself after its loop ends,
        /// so a second EnableConditions during a run is ignored.
        /// </summary>
        private bool condThreadRunning = false;      // Is Condition Thread Running ?
        /// <summary>
        /// Read once per 50 ms pass, so the thread stops within about one pass after
        /// DisableConditions.
        /// </summary>
        private bool condThreadStop = false;      // Should Condition Thread stop ?
        /// <summary>
        /// Stays null until EnableConditions creates it, and an addCondition_ call made before that
        /// would fail on Enqueue.
        /// </summary>
        private Queue<CallConditionDef> condRequests = null;// Requested conditions ...
        /// <summary>
        /// Touched only by the condition thread, so it needs no lock.
        /// </summary>
        private List<CallConditionDef> condProcessing = null;  // Requested conditions processed in Condition Thread ...
        private Thread condThread = null;     // Condition Thread
        private readonly object condLock = new object(); // guards condRequests
        #endregion

        #region Singleton
        private object singletonLock = new object(); // for lock in singleton
        private static AppCenter instance = null;
        private Queue<CallStateQueueDef> callStateQueue = new Queue<CallStateQueueDef>();
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AppCenter()
        {
            // The startup code is read and applied before any engine or folder is set up.
            int i = GetStartupCode();
            ApplyStartupCode(i);
            coreEngine = new CoreEngines.CoreEngine();

            // Eight slots, matching the eight entries of accConfigs, so an index from
            // GetSipAccountID addresses both arrays.
            appAccInfo = new AppAccInfo[8];
            for (int j = 0; j < 8; j++)
                appAccInfo[j] = new AppAccInfo();

            // The data folder sits under the roaming ApplicationData folder and is named after
            // Application.ProductName, with logs in a "logs" subfolder beneath it.
            string appdata = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName);
            setMainDataFolder(appdata);
            setLogDataFolder(Path.Combine(appdata,"logs"));

            InitializeUsersDB();
            
            accConfigs = new PjsuaAccConfig[8];

            appConf = new AppConfObj(this);

            appStatusViews = new List<IViewAppStatus>();
            callStateViews = new List<IViewCallState>();
            connectVideoViews = new List<IViewConnectVideo>();
            chatMessageViews = new List<IViewChatMessage>();

            // These replace the instances created by the field initializers, so every collection
            // starts empty when the singleton is built.
            calls = new Dictionary<string, AppCallInfo>();
            callIds = new List<string>();
            contactCache = new Dictionary<string, Contact>();
            secondaryContactCache = new Dictionary<string, Contact>();
            tempSmsList = new Dictionary<int, ChatMessage>();

            // Runs last, after every collection and the config object exist.
            appConf.MakeDefault(IsTMeeting);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeDBs()
        {
            // All four stores share the one UserData.db file, and each singleton is given the
            // path, initialized and has its tables created, in that order.
            string dbPath = Path.Combine(dataFolder, "UserData.db");

            userAppDataDB = SQLite3UserAppData.getInstance();
            userAppDataDB.setFile(dbPath);
            userAppDataDB.Initialize();
            userAppDataDB.initializeTables();

            contactsDB = SQLite3Contacts.getInstance();
            contactsDB.setFile(dbPath);
            contactsDB.Initialize();
            contactsDB.initializeTables();
            
            historyDB = SQLite3History.getInstance();
            historyDB.setFile(dbPath);
            historyDB.Initialize();
            historyDB.initializeTables();
            // Voicemail history is wiped every time the databases are initialized.
            historyDB.removeVoicemailHistoryAll();

            chatDB = SQLite3Chat.getInstance();
            chatDB.setFile(dbPath);
            chatDB.Initialize();
            chatDB.initializeTables();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Initialize()
        {
            // Only the first call creates the instance, and later calls keep it; Instance returns
            // null until this has run.
            if (instance == null)
                instance = new AppCenter();
        }

        public static AppCenter Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return instance;
            }
        }
        #endregion

        #region App data DB
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeAppDataDB()
        {
            // The table has no unique constraint on (UserID, Key), so one row per pair is kept
            // only by UpdateAppDataField's select-then-write logic.
            usersDB.executeCommand("create table if not exists appData (Ind INTEGER PRIMARY KEY AUTOINCREMENT, UserID TEXT, Key TEXT, Value TEXT);");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateAppDataField(string UserID, string Key, string Value)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("@par_UserID", UserID);
            parameters.Add("@par_Key", Key);
            parameters.Add("@par_Value", Value);

            string command = "select * from appData where UserID = @par_UserID and Key = @par_Key;";
            DataTable dt = usersDB.executeDataQuery(command, parameters);

            // The first UpdateAppDataField("ProfileMain", "Theme", "Dark") finds no row and
            // inserts one, and a later call with "Light" finds that row and updates its Value
            // instead of adding a second row.
            if (dt == null || dt.Rows.Count == 0) // insert new key
                command = "INSERT INTO appData (UserID, Key, Value) VALUES (@par_UserID, @par_Key, @par_Value);";
            else // update key
                command = "UPDATE appData SET Value = @par_Value WHERE UserID = @par_UserID AND Key = @par_Key;";

            usersDB.executeCommand(command, parameters);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateAppDataField(string Key, string Value)
        {
            // Settings without an explicit user are filed under the fixed UserID "ProfileMain".
            UpdateAppDataField("ProfileMain", Key, Value);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getAppDataField(string UserID, string Key)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("@par_UserID", UserID);
            parameters.Add("@par_Key", Key);
            string command = "Select Value from appData where UserID = @par_UserID and Key = @par_Key;";
            DataTable dt = usersDB.executeDataQuery(command, parameters);
            // The first matching row's Value is returned as text; a key with no row gives "".
            if (dt.Rows.Count > 0)
                return dt.Rows[0].ItemArray[0].ToString();
            else return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getAppDataField(string Key)
        {
            return getAppDataField("ProfileMain", Key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void removeAppData(string UserID)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("@par_UserID", UserID);
            // Removes every key stored for that user in one statement.
            string command = "delete from appData where UserID = @par_UserID;";
            usersDB.executeCommand(command, parameters);
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void testData()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveAppData()
        {
            // Saving and reading app data are handed to appConf.
            appConf.SaveAppData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadAppData()
        {
            appConf.ReadAppData();
        }

        #region Conditions
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnableConditions()
        {
            // A second call while the thread is running returns here, leaving the queues and the
            // thread as they are.
            if (condThreadRunning == true)
                return;
            condThreadRunning = true;
            condThreadStop = false;

            // Each start gets a fresh queue and list, so no request survives a stop and restart.
            condRequests = new Queue<CallConditionDef>();
            condProcessing = new List<CallConditionDef>();
            condThread = new Thread(new ThreadStart(startCondThread));
            condThread.Name = "EnableConditions thread";
            condThread.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisableConditions()
        {
            // Only raises the flag; the thread finishes its current pass, then clears both
            // collections itself.
            condThreadStop = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void startCondThread()
        {
            while (condThreadStop == false)
            {
                // Pending requests are moved under the lock, and the slow processing below runs
                // outside it, so addCondition_ callers wait only for the hand-off.
                lock (condLock)
                    while (condRequests.Count > 0)
                        condProcessing.Add(condRequests.Dequeue());
                // A condition whose check fails stays in the list and is retried on every pass.
                // For example, an answer request waits until each other call reports IsLocalHold.
                foreach (CallConditionDef ccd in condProcessing)
                    processCondition(ccd);
                // The loop walks backwards so RemoveAt does not shift entries that have not been
                // visited yet.
                for (int i = condProcessing.Count - 1; i >= 0; i--)
                    if (condProcessing[i].processed)
                        condProcessing.RemoveAt(i);                    
                Thread.Sleep(50);
            }
            // The running flag is cleared before the collections are emptied.
            condThreadRunning = false;
            condProcessing.Clear();
            lock (condLock)
                condRequests.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool processCondition(CallConditionDef ccd)
        {
            // The check starts as passed, so with no other calls (or only the condition's own
            // call) the action runs on the first pass. Condition types other than cctHold skip the
            // check.
            bool allOnHold = true;
            switch (ccd.condType)
            {
                case EnumCallConditionType.cctHold:
                    try
                    {
                        foreach (KeyValuePair<string, AppCallInfo> kvp in calls)
                        {
                            // For exclusive conditions, the call the condition belongs to is
                            // ignored when testing hold state.
                            if ((ccd.isExclusive) && (kvp.Key == ccd.call_id)) continue;
                            if (kvp.Value.currState.IsLocalHold == false) 
                                allOnHold = false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                    break;
            }
            if (allOnHold == false) 
                return false;
            switch (ccd.nextAction)
            {
                // par1s holds the call id to answer and par2b says whether to answer with video.
                case EnumCallConditionAction.ccaAnswer:
                    Console.WriteLine("Answering conditionally");
                    answerCall(ccd.par1s, ccd.par2b);
                    break;
                case EnumCallConditionAction.ccaConnectAudio:
                    Console.WriteLine("Connecting conditionally");
                    try
                    {
                        // Audio is connected using the IsIncoming flag of the first call in
                        // enumeration order that is not the condition's own call. If there is no
                        // such call, nothing is connected, but the condition is still marked
                        // processed.
                        foreach (KeyValuePair<string, AppCallInfo> kvp in calls)
                        {
                            if ((ccd.isExclusive) && (kvp.Key == ccd.call_id)) continue;
                            phone.ConnectCall(ccd.par1i, ccd.par2i, kvp.Value.currState.IsIncoming);
                            break;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                    break;
                case EnumCallConditionAction.ccaConnectVideo:
                    Console.WriteLine("Connecting conditionally");
                    // par1i is passed to InitVideoWindow as the id; the second argument is false.
                    phone.InitVideoWindow(ccd.par1i, false);
                    break;
            }
            // Reached after any action, or when nextAction matches no case, so the condition is
            // removed on this pass.
            ccd.processed = true;
            return true;
        }

        /// <summary>
        /// Answer call when all are on hold
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addCondition_AnswerCallWhenAllAreOnHold(string call_id, bool withVideo)
        {
            // The id is stored both as call_id, so the hold check skips this call, and as par1s,
            // the call to answer.
            CallConditionDef ccd = new CallConditionDef();
            ccd.condType = EnumCallConditionType.cctHold;
            ccd.isExclusive = true;
            ccd.nextAction = EnumCallConditionAction.ccaAnswer;
            ccd.call_id = call_id;
            ccd.par1s = call_id;
            ccd.par2b = withVideo;
            lock (condLock)
                condRequests.Enqueue(ccd);
        }

        /// <summary>
        /// Connect audio when all are on hold
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addCondition_ConnectAudioWhenAllAreOnHold(string call_id, int _id, int conf_slot)
        {
            // par1i and par2i carry the id and the conference slot as the first two arguments to
            // phone.ConnectCall.
            CallConditionDef ccd = new CallConditionDef();
            ccd.condType = EnumCallConditionType.cctHold;
            ccd.isExclusive = true;
            ccd.nextAction = EnumCallConditionAction.ccaConnectAudio;
            ccd.call_id = call_id;
            ccd.par1i = _id;
            ccd.par2i = conf_slot;
            lock (condLock)
                condRequests.Enqueue(ccd);
        }

        /// <summary>
        /// Connect video when all are on hold
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addCondition_ConnectVideoWhenAllAreOnHold(string call_id, int _id)
        {
            // Only par1i is filled, because the video action reads no other parameter.
            CallConditionDef ccd = new CallConditionDef();
            ccd.condType = EnumCallConditionType.cctHold;
            ccd.isExclusive = true;
            ccd.nextAction = EnumCallConditionAction.ccaConnectVideo;
            ccd.call_id = call_id;
            ccd.par1i = _id;
            lock (condLock)
                condRequests.Enqueue(ccd);
        }
        #endregion

        #region Variables
        #region Databases
        private SQLite3Users usersDB;
        private RennoZa.Common.Contacts.SQLite3Contacts contactsDB;
        private RennoZa.Common.History.SQLite3History historyDB;
        private SQLite3Chat chatDB;
        /// <summary>
        /// Internal rather than private, so other classes in the assembly can reach the user app
        /// data store.
        /// </summary>
        internal SQLite3UserAppData userAppDataDB;
        #endregion

        #region Engines
        private CoreEngines.CoreEngine coreEngine;
        #endregion

        public string dataFolder;
        public string mainDataFolder;
        public string logDataFolder;
        public string appFolder;
        public IItemEngine<Group> groupsEngine;
        public IItemEngine<HistoryDataItem> historyEngine;
        public IItemEngine<HistoryDataItem> voicemailEngine;
        public IItemEngine<ChatMessage> chatEngine;
        private bool vsmOperationActive = false;

        /// <summary>
        /// Captured once, when the singleton's fields are initialized.
        /// </summary>
        private string startupPath = Application.StartupPath;

        private List<WavPlayerData> wavPlayers = new List<WavPlayerData>();

        #region Chat
        private List<IViewChatMessage> chatMessageViews;
        /// <summary>
        /// Chat messages are kept here keyed by an integer.
        /// </summary>
        protected Dictionary<Int32, ChatMessage> tempSmsList;
        private int smsRateCounter = 0;
        #endregion

        #region Ringer
        /// <summary>
        /// A Windows Forms timer, whose ticks run on the UI thread's message loop.
        /// </summary>
        private System.Windows.Forms.Timer ringerTimer = null;
        #endregion

        #region View main form
        private IViewPresence presenceView;
        private List<IViewConnectVideo> connectVideoViews;
        private IViewCloseAppNotify closeAppNotifyView;
        #endregion

        #region SIP engine
        private ClassPhone phone;
        private AppConfObj appConf;
        private PjsuaAccConfig[] accConfigs;
        private PjsuaAccConfig accConfig;
        private PjsipCredInfo credInfo;
        private IViewOtherNotifications otherNotificationsView;

        private Dictionary<string, AppCallInfo> calls = new Dictionary<string, AppCallInfo>();
        private List<String> callIds = new List<String>();

        private Dictionary<String, Contact> contactCache = new Dictionary<string, Contact>();
        private Dictionary<String, Contact> secondaryContactCache = new Dictionary<string, Contact>();
        #endregion

        #region Views - RennoZa.App.Interfaces
        private List<IViewCallState> callStateViews;
        #endregion
        #endregion

        /// <summary>
        /// User's profile
        /// </summary>
        public UserDef userData;
        /// <summary>
        /// List of users in DB
        /// </summary>
        public List<string> dbUsersList;

        private bool downloadingTunnels = false;
        private Thread tunnelsThread = null;

        #region VSM params
        public bool threadedProcessing = true;
        protected AppAccInfo[] appAccInfo;
        #endregion

        #region Views - RennoZa.App.Interfaces
        private List<IViewAppStatus> appStatusViews;
        public IItemEngine<Contact> contactsEngine;
        private IViewContact contactsView;
        private IViewHistory historyView;
        private IViewAccountBalance accountBalanceView; // Account Balance view
        #endregion


        #region OpenMarket Protocol Interface
        private Thread protocolThread;
        private StreamWriter protocolWriter;
        private StreamReader protocolReader;
        private TcpListener protocolListener;
        #endregion


        #region VSM functions
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMainWindowPtr(IntPtr mainWindow)
        {
            mainWindowPtr = mainWindow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetApplicationName(string name)
        {
            applicationName = name;
        }
        #endregion


        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSipAccountID(string route)
        {
            // Returns the index of the first non-null config whose UserID equals route under
            // String.Compare's default case-sensitive comparison. For example, if
            // accConfigs[2].UserID equals route, the result is 2; if nothing matches, it is -1.
            int aid = 0;
            foreach (PjsuaAccConfig acc in accConfigs)
            {
                if (acc != null && String.Compare(route, acc.UserID)==0) return aid;
                aid++;
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTunnelUrl(int tunnelNo)
        {
            // userData must be set and tunnelNo must be a valid index into userData.Tunnel,
            // because the value is used directly.
            return userData.Tunnel[tunnelNo].Server;
        }
        #endregion
    }
}
