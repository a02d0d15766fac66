using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemBase
{
    /// <summary>
    /// Constants of the STG system: the event numbers between the STG business procedure and its
    /// viewer job (the viewer job's menu callback numbers are the same numbers), the data keys
    /// and the calculation control screen.
    /// </summary>
    public static class McSTGSysDefine
    {
        //--- commands to the business procedure (viewer job menu callbacks as well)
        /// <summary>load STG data (data: the file, HySString)</summary>
        public static readonly long EVNO_OPEN_STG = 4001;
        /// <summary>save STG data (sub data: the management data) to the file its project group was loaded from or last saved to</summary>
        public static readonly long EVNO_SAVE_STG = 4002;
        /// <summary>save STG data to a new file (data: the file, HySString); to the viewer: ask the user for that file</summary>
        public static readonly long EVNO_NEW_SAVE_STG = 4003;
        /// <summary>the STG settings are done: make a simulator for each project</summary>
        public static readonly long EVNO_SET_STG_COMPLETE = 4004;
        /// <summary>start the group</summary>
        public static readonly long EVNO_CMND_STG_CAL_START = 4005;
        /// <summary>stop the group</summary>
        public static readonly long EVNO_CMND_STG_CAL_STOP = 4006;
        /// <summary>reset (initialise) the group</summary>
        public static readonly long EVNO_CMND_STG_CAL_RESET = 4007;
        /// <summary>show the system's help</summary>
        public static readonly long EVNO_CMND_DISP_HELP = 4008;

        //--- to the viewer
        /// <summary>new management data made (sub data): open the calculation control screen with it</summary>
        public static readonly long EVNO_CREATE_STGSET_DATA = 4101;
        /// <summary>sub event of CMND_DISP_SCREEN: STG data was loaded (sub data: the management data)</summary>
        public static readonly long EVNO_NOTICE_OPEN_STG = 4102;
        /// <summary>redraw the calculation control screen</summary>
        public static readonly long EVNO_REDRAW_STG_CTL_SCREEN = 4103;
        /// <summary>every project's model is built (or every simulator made, asynchronous mode)</summary>
        public static readonly long EVNO_NOTICE_STG_MODELCONSTRUCTION = 4104;
        /// <summary>a project's simulator could not be made (ID: the project)</summary>
        public static readonly long EVNO_NOTICE_NG_STG_MODELCONSTRUCTION = 4105;
        /// <summary>the group is initialised</summary>
        public static readonly long EVNO_NOTICE_STG_INITIALIZE = 4106;
        /// <summary>the group started</summary>
        public static readonly long EVNO_NOTICE_STG_CAL_START = 4107;
        /// <summary>the group stopped</summary>
        public static readonly long EVNO_NOTICE_STG_CAL_STOP = 4108;
        /// <summary>the group completed</summary>
        public static readonly long EVNO_NOTICE_STG_CAL_COMPLETE = 4109;
        /// <summary>show a screen of the system (data: screen kind, ID: screen ID, sub data: what it shows)</summary>
        public static readonly long EVNO_CMND_DISP_USER_SYS_SCREEN = 4110;
        /// <summary>show a manual (sub data: the file)</summary>
        public static readonly long EVNO_CMND_SHOW_MANUAL = 4111;

        //--- data keys
        /// <summary>key of the project's feedback data (McSTGSysFeedbackDataBase) in its data container</summary>
        public static readonly HySString DATA_KEY_FEEDBACK_DATA = new HySString("STG_FEEDBACK_DATA");
        /// <summary>area of HySCommonInfoHash holding the feedback data by project ID</summary>
        public static readonly string TABLE_KEY_FEEDBACK_DATA = "STG_FEEDBACK_DATA_TABLE";

        //--- calculation control screen
        /// <summary>kind of the calculation control screen</summary>
        public static readonly HySObjectKind STG_CAL_CTL_SCREEN = new HySObjectKind("STG_CAL_CTL_SCREEN");
        /// <summary>ID of the calculation control screen</summary>
        public static readonly HySID STG_CAL_CTL_SCREEN_ID = new HySID("STG_CAL_CTL_SCREEN_ID");

        /// <summary>most projects a group holds (four pages of five on the control screen: Prj01 to Prj20)</summary>
        public static readonly long MAX_PROJECT_NUM = 20;
    }
}
