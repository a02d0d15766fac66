using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Constants of the .NET viewer: the callback numbers of the menu items the viewer's own jobs
    /// handle (the menu XML names them in callback@no), the menu mask events and the number of
    /// event/mask pattern slots of a menu item.
    /// </summary>
    public class HySDotNetViewerDefine
    {
        /// <summary>
        /// Events that switch the menu items on or off. A menu item lists up to EVENT_NUM events
        /// (event@ptn1…) by name and whether it is enabled after each (mask@ptn1…). Events before
        /// EVENTMAX come from the system; while an external DB tool runs they do not change the
        /// menus. The names after EVENTMAX that equal an earlier value are the names the model
        /// viewer jobs use for the same events.
        /// </summary>
        /// <summary>
        /// Name of an event as the menu file holds it. The names 008 and 016 use (EXIT, START_SIMULATION …)
        /// share the values of the menu events, so the enum's own ToString may give either name.
        /// </summary>
        public static string GetEventName(EventKind eEvent)
        {
            if (eEvent >= EventKind.NOEVENT && eEvent < EventKind.EVENTMAX)
            {
                return MENU_EVENT_NAMES[(int)eEvent];
            }
            return eEvent.ToString();
        }

        private static readonly string[] MENU_EVENT_NAMES = { "NOEVENT", "SYSTEMSTART", "INITIALIZE", "CAL_START", "CAL_PAUSE", "CAL_END", "CAL_STOP", "CAL_MULTI", "IN_PROCESS", "END_PROCESS" };

        public enum EventKind
        {
            /// <summary>no event (empty slot)</summary>
            NOEVENT = 0,
            /// <summary>system start</summary>
            SYSTEMSTART,
            /// <summary>calculation initialized</summary>
            INITIALIZE,
            /// <summary>calculation started</summary>
            CAL_START,
            /// <summary>calculation paused</summary>
            CAL_PAUSE,
            /// <summary>calculation ended</summary>
            CAL_END,
            /// <summary>calculation stopped</summary>
            CAL_STOP,
            /// <summary>another project's calculation runs</summary>
            CAL_MULTI,
            /// <summary>a process (e.g. a save) runs</summary>
            IN_PROCESS,
            /// <summary>a process ended</summary>
            END_PROCESS,
            /// <summary>end of the system events</summary>
            EVENTMAX,
            /// <summary>external DB tool started</summary>
            EXTDBTOOL_RUN,
            /// <summary>external DB tool ended</summary>
            EXTDBTOOL_EXIT,
            /// <summary>external DB tool (RSD) started</summary>
            EXTDBTOOL_RSD_RUN,
            /// <summary>external DB tool (RSD) ended</summary>
            EXTDBTOOL_RSD_EXIT,
            /// <summary>external DB tool (RW) started</summary>
            EXTDBTOOL_RW_RUN,
            /// <summary>external DB tool (RW) ended</summary>
            EXTDBTOOL_RW_EXIT,

            /// <summary>back to the start state (exit possible)</summary>
            EXIT = SYSTEMSTART,
            /// <summary>a process runs: menus masked</summary>
            EXIT_WITH_MASK = IN_PROCESS,
            /// <summary>a process ended: menus unmasked</summary>
            EXIT_WITHOUT_MASK = END_PROCESS,
            /// <summary>calculation initialized</summary>
            INIT_SIMULATION = INITIALIZE,
            /// <summary>calculation started</summary>
            START_SIMULATION = CAL_START,
            /// <summary>calculation stopped or paused</summary>
            STOP_SIMULATION = CAL_STOP,
            /// <summary>calculation complete</summary>
            COMPLETE_SIMULATION = CAL_END,
            /// <summary>another project's calculation runs</summary>
            SIMULATION_OPERATE = CAL_MULTI,
            /// <summary>simulator initialized, model not yet built</summary>
            EVENT_SIMSTART_MODELCONST_BEFORE = INITIALIZE,
            /// <summary>calculation started</summary>
            EVENT_SIMSTART = CAL_START,
            /// <summary>calculation stopped</summary>
            EVENT_SIMSTOP = CAL_STOP,
        }

        /// <summary>number of event/mask pattern slots of a menu item (ptn1…ptn8)</summary>
        public static readonly int EVENT_NUM = 8;

        // System menu (kind CommonSysBusiProcedure, HySDotNetViewerSystemJob)
        /// <summary>exit</summary>
        public static readonly long SYSTEM_EXIT = 1001;
        /// <summary>exit and restart with the other settings file</summary>
        public static readonly long SYSTEM_CHANGE = 1002;
        /// <summary>model generator</summary>
        public static readonly long SYSTEM_MODEL_GENERATOER = 1003;
        /// <summary>starts the program of JPR_JPRIVERPATH_PROC</summary>
        public static readonly long SYSTEM_TOOL_CTL_JPRIVER_PROC = 1004;
        /// <summary>windows to their initial layout</summary>
        public static readonly long SYSTEM_WINDOW_INITIATE = 1011;
        /// <summary>cascade the windows</summary>
        public static readonly long SYSTEM_WINDOW_DISP_PILE = 1012;
        /// <summary>show/hide the project form</summary>
        public static readonly long SYSTEM_WINDOW_DISP_PRJ_FORM = 1013;
        /// <summary>show/hide the library form</summary>
        public static readonly long SYSTEM_WINDOW_DISP_LIB_FORM = 1014;
        /// <summary>version box</summary>
        public static readonly long SYSTEM_WINDOW_VERSION = 1015;
        /// <summary>opens MITETRO_URL</summary>
        public static readonly long SYSTEM_WINDOW_MITETRO_WEBSITE = 1016;
        /// <summary>help: HELPFILENAME</summary>
        public static readonly long SYSTEM_HELP_INTERFACE_MANUAL = 1021;
        /// <summary>help: OPERATION_MANUAL_FILENAME</summary>
        public static readonly long SYSTEM_HELP_OPERATION_MANUAL = 1022;
        /// <summary>help: MD_TUTORIAL_FILENAME</summary>
        public static readonly long SYSTEM_HELP_MD_TUTORIAL = 1023;
        /// <summary>help: MG_TUTORIAL_FILENAME</summary>
        public static readonly long SYSTEM_HELP_MG_TUTORIAL = 1024;
        /// <summary>help: PDE_USERS_MANUAL_FILENAME</summary>
        public static readonly long SYSTEM_HELP_PDE_USERS_MANUAL = 1025;
        /// <summary>starts HS_DICONTAINER_PATH (DI config editor)</summary>
        public static readonly long SYSTEM_DATAEDIT_TOOL_DICON = 1031;
        /// <summary>starts HS_HSMENUEDIDOR_PATH (menu editor)</summary>
        public static readonly long SYSTEM_DATAEDIT_TOOL_MENU = 1032;
        /// <summary>starts HS_HSPACKAGEIMPORT_PATH (tool import)</summary>
        public static readonly long HYSTOOLINSTALL_DISP_SCREEN = 1033;
        /// <summary>starts HS_HSTOOLEXPORT_PATH (tool export)</summary>
        public static readonly long HYSTOOLEXPORT_DISP_SCREEN = 1034;
        /// <summary>starts HS_HSTOOLDELETE_PATH (tool delete)</summary>
        public static readonly long HYSTOOLDEL_DISP_SCREEN = 1035;

        // Display menu (kind CommonDispBusiProcedure, HySDispViewerJob)
        /// <summary>report: line graph</summary>
        public static readonly long SYSTEM_TOOL_REPORT_LINEGRAPH = 1041;
        /// <summary>report: hydro/hyetograph</summary>
        public static readonly long SYSTEM_TOOL_REPORT_HYDROHYETO = 1042;
        /// <summary>report: riverbed shape</summary>
        public static readonly long SYSTEM_TOOL_REPORT_RIVERBED = 1043;
        /// <summary>report: H-Q graph</summary>
        public static readonly long SYSTEM_TOOL_REPORT_HQ = 1044;
        /// <summary>report: Excel</summary>
        public static readonly long SYSTEM_TOOL_REPORT_EXCEL = 1045;
        /// <summary>edit cross-section data</summary>
        public static readonly long SYSTEM_TOOL_EDIT_CROSS_SECTION_DATA = 1046;
        /// <summary>GIS base map with the result control</summary>
        public static readonly long SYSTEM_TOOL_DISP_GIS_BASE = 1047;
        /// <summary>GIS base map (1.0.0)</summary>
        public static readonly long SYSTEM_TOOL_DISP_GIS_BASE_V1_0_0 = 1048;
        /// <summary>GIS 2-D mesh</summary>
        public static readonly long SYSTEM_TOOL_DISP_GIS_MESH_DB = 1049;
        /// <summary>GIS cross-section edit</summary>
        public static readonly long SYSTEM_TOOL_EDIT_GIS_CROSSSECTION = 1050;

        /// <summary>screen kind of the GIS result control screen</summary>
        public static readonly HySObjectKind GIS_RESULT_CTL_SCREEN = new HySObjectKind("GISResultCtlScreen");
    }
}
