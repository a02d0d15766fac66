using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Interface
{
    /// <summary>
    /// Constants shared by the BELVOLOR parts: menu and event numbers, data-container keys, file
    /// output keys, drawing angles, return codes and the enums of the calculation framework.
    /// Menu numbers and sub-event numbers share one number space (some menu numbers are sent as
    /// sub-events), so every number below is unique.
    /// </summary>
    public class McDefine
    {
        // ---------------- enums ----------------

        /// <summary>Solver type of a calculation model (an element without a model reports 1, the normal type).</summary>
        public enum SolutionType
        {
            /// <summary>plain step-by-step calculation</summary>
            NORMAL_TYPE = 1
        }

        /// <summary>
        /// When an element hands its results on (data fusion). Some parts name the same timing
        /// differently; those names share a value: Model is the synchronous timing (the
        /// interconnect model reports any other timing as "set it to synchronous"), AT_DATA_CHANGE
        /// is the asynchronous one (it guards the same late-input case), IMMEDIATE is EVERY_DATA
        /// and PARALLEL is DATA_REACH_ALL (group timings).
        /// </summary>
        public enum DataFusionTiming
        {
            /// <summary>all elements fuse at the same time</summary>
            SYNCHRONOUS = 0,
            /// <summary>each element fuses on its own step</summary>
            ASYNCHRONOUS = 1,
            /// <summary>group: fuse every datum as it arrives</summary>
            EVERY_DATA = 2,
            /// <summary>group: fuse when the data of all members have arrived</summary>
            DATA_REACH_ALL = 3,
            /// <summary>group: fuse at the end of a convergence iteration</summary>
            ITERATION_END = 4,
            /// <summary>data fusion from an external source</summary>
            EXTERNAL = 5,
            /// <summary>data fusion inside the model</summary>
            INTERNAL = 6,
            /// <summary>data come from file input</summary>
            DTFUSIONTIMING_FILEIN = 7,
            /// <summary>same as SYNCHRONOUS</summary>
            Model = SYNCHRONOUS,
            /// <summary>same as ASYNCHRONOUS</summary>
            AT_DATA_CHANGE = ASYNCHRONOUS,
            /// <summary>same as EVERY_DATA</summary>
            IMMEDIATE = EVERY_DATA,
            /// <summary>same as DATA_REACH_ALL</summary>
            PARALLEL = DATA_REACH_ALL
        }

        /// <summary>
        /// Kind of a property value. The parts use several names for the same kind; names of one
        /// kind share a value, so a value set under one name is recognised under the others.
        /// </summary>
        public enum ValKind
        {
            /// <summary>no kind</summary>
            NONE = 0,
            /// <summary>boolean</summary>
            BOOL = 1,
            /// <summary>integer (held as long)</summary>
            INT = 2,
            /// <summary>floating point (double)</summary>
            DOUBLE = 3,
            /// <summary>string</summary>
            STRING = 4,
            /// <summary>free text</summary>
            TEXT = 5,
            BOOLEAN = BOOL, BOOL_VAL = BOOL, Bool = BOOL, en_McValKind_Boolean = BOOL,
            LONG = INT, LONG_VAL = INT, VAL_L = INT, VIKind_LONG = INT, Int = INT, INTEGER_TYPE = INT, en_McValKind_Int64 = INT,
            DOUBLE_VAL = DOUBLE, VAL_D = DOUBLE, VIKind_DOUBLE = DOUBLE, Double = DOUBLE, FLOAT_TYPE = DOUBLE, en_McValKind_Float64 = DOUBLE,
            STRING_VAL = STRING, VAL_S = STRING, VIKind_STRING = STRING, String = STRING, en_McValKind_String = STRING
        }

        /// <summary>Level of a structure-check message (the core also writes Error as 3).</summary>
        public enum MessageLevel
        {
            /// <summary>warning</summary>
            Warning = 2,
            /// <summary>error</summary>
            Error = 3
        }

        /// <summary>How much of an element Memorize/Remember keep (the core compares with 1).</summary>
        public enum ElementMemoryLevel
        {
            /// <summary>the values of the send ports only</summary>
            SEND_PORTS = 0,
            /// <summary>the send ports and the calculation model</summary>
            WITH_MODEL = 1
        }

        /// <summary>Kind of a drawn symbol of the model editor.</summary>
        public enum SymbolDrawKind
        {
            SYMBOL_KIND_ELEMENT,
            SYMBOL_KIND_POINTTRACK,
            SYMBOL_KIND_AREATRACK,
            HYM_SEND,
            HYM_RECEIVE,
            HYM_LINE,
            GENERAL_SYMBOL_NAMATIVE,
            GENERAL_SYMBOL_ENCLOSURE,
            GENERAL_SYMBOL_EXTERNAL_IN,
            GENERAL_SYMBOL_EXTERNAL_OUT,
            GENERAL_SYMBOL_RELAY_CONNECT_IN,
            GENERAL_SYMBOL_RELAY_CONNECT_OUT,
            UPPER_TERMINALPORT,
            LOWER_TERMINALPORT,
            INTERNAL,
            External,
            SingleIn,
            SingleInOut,
            MultiInMultiOut,
            DepositoryData,
            GROUP_SYMBOL,
            INPUT_OUTPUT_NAME,
            PROJECT_NAME,
            PROCESS_NAME,
            JOB_NAME,
            SCRIPT,
            J2_CAPABILITY_INFO,
            J3_CAPABILITY_INFO,
            MORPHING_IMAGE,
            /// <summary>number of kinds (not a kind)</summary>
            KIND_MAX,
            // The editor's pieces name the same kinds differently; these names share a value:
            // groups (plain / enclosing), relay ports (in / out, drawn inside an opened group)
            // and the connection line.
            SYMBOL_KIND_GROUPELEMENT = GENERAL_SYMBOL_NAMATIVE, HYM_PARTS_GROUP = GENERAL_SYMBOL_NAMATIVE, GROUP = GENERAL_SYMBOL_NAMATIVE,
            SYMBOL_KIND_TRANSGROUPELEMENT = GENERAL_SYMBOL_ENCLOSURE, HYM_STRE_GROUP = GENERAL_SYMBOL_ENCLOSURE, CAPSULEGR = GENERAL_SYMBOL_ENCLOSURE,
            SYMBOL_KIND_PORT = GENERAL_SYMBOL_RELAY_CONNECT_IN, HYM_LIB_KIND_ELM_TRANS = GENERAL_SYMBOL_RELAY_CONNECT_IN, Input = GENERAL_SYMBOL_RELAY_CONNECT_IN, Label = GENERAL_SYMBOL_RELAY_CONNECT_IN, IN_ELEMENT = GENERAL_SYMBOL_RELAY_CONNECT_IN,
            SYMBOL_KIND_OUTERPORT = GENERAL_SYMBOL_RELAY_CONNECT_OUT, HYM_LIB_KIND_ELM_HTRANS = GENERAL_SYMBOL_RELAY_CONNECT_OUT, Output = GENERAL_SYMBOL_RELAY_CONNECT_OUT, Char = GENERAL_SYMBOL_RELAY_CONNECT_OUT, OUT_ELEMENT = GENERAL_SYMBOL_RELAY_CONNECT_OUT,
            SYMBOL_KIND_LINE = HYM_LINE, GENERAL_SYMBOL_CONNECTION = HYM_LINE, Connector = HYM_LINE
        }

        // ---------------- kinds and IDs ----------------

        /// <summary>Simulator kind of BELVOLOR (events, screens and stock data are addressed with it).</summary>
        public static readonly HySObjectKind SIMULATOR_KIND = new HySObjectKind("BELVOLOR");
        /// <summary>Model type given to group (subsystem) models in the model catalogue.</summary>
        public static readonly HySObjectKind MODEL_TYPE_GROUP = new HySObjectKind("GroupModel");
        /// <summary>Draw sub kind of a data merge element.</summary>
        public static readonly HySObjectKind HYM_DRAW_SUB_KIND_DATA_MERGE = new HySObjectKind("DataMerge");
        /// <summary>Factory ID of the library manager.</summary>
        public static readonly HySID FACTORY_ID_LIBRARY_MNG = new HySID("McLibraryManagerFactory");

        // ---------------- screen IDs ----------------

        /// <summary>ID of the project control screen.</summary>
        public static readonly string PROJECTSCREEN_ID = "McProjectCtlScreen";
        /// <summary>ID of the library control screen.</summary>
        public static readonly string LIBRARYSCREEN_ID = "McLibraryCtlScreen";
        /// <summary>ID of the model data generator control screen.</summary>
        public static readonly string HYM_MDL_DATA_GENERATOR_CTL_SCREEN_ID = "McModelDataGeneratorCtlScreen";
        /// <summary>ID of the wrapper model information edit screen.</summary>
        public static readonly string HYM_WRAPPER_MODELINFO_EDIT_CTL_SCREEN_ID = "McWrapperModelInfoEditCtlScreen";
        /// <summary>Event data: the model control screen.</summary>
        public static readonly HySString HYM_MODELCTL_SCREEN = new HySString("McModelCtlScreen");
        /// <summary>Event data: the library control screen.</summary>
        public static readonly HySString HYM_LIBRARYCTL_SCREEN = new HySString("McLibraryCtlScreen");
        /// <summary>Event data of a save request that had no file path.</summary>
        public static readonly HySString ERR_SAVE_NO_FILE_PATH = new HySString("ERR_SAVE_NO_FILE_PATH");

        // ---------------- data keys ----------------

        /// <summary>Container key: project information.</summary>
        public static readonly HySString HYM_DATA_PROJECT_INFO = new HySString("HYM_DATA_PROJECT_INFO");
        /// <summary>Container key: structure information.</summary>
        public static readonly HySString HYM_DATA_STRUCT_INFO = new HySString("HYM_DATA_STRUCT_INFO");
        /// <summary>Container key: simulation status.</summary>
        public static readonly HySString HYM_DATA_SIMULATION_INFO = new HySString("HYM_DATA_SIMULATION_INFO");
        /// <summary>Container key: structure check result.</summary>
        public static readonly HySString HYM_DATA_CHECK_INFO = new HySString("HYM_DATA_CHECK_INFO");
        /// <summary>Container key: calculation log.</summary>
        public static readonly HySString HYM_DATA_LOG_INFO = new HySString("HYM_DATA_LOG_INFO");
        /// <summary>Area name (common information hash) of the calculation error information of a project.</summary>
        public static readonly string CALCULATION_ERROR_INF = "CALCULATION_ERROR_INF";

        /// <summary>Element file output key: simulation time.</summary>
        public static readonly HySString SIMULATION_TIME = new HySString("m_csSimTime");
        /// <summary>Element file output key: start time.</summary>
        public static readonly HySString START_TIME = new HySString("m_csStartTime");
        /// <summary>Element file output key: total passing time.</summary>
        public static readonly HySString PASSING_TIME = new HySString("m_csTotalPassingTime");
        /// <summary>Element file output key: target time.</summary>
        public static readonly HySString TARGET_TIME = new HySString("m_csTgtTime");
        /// <summary>Element file output key: delta time.</summary>
        public static readonly HySString DELTA_TIME = new HySString("m_csDltTime");
        /// <summary>Element file output key: send transfer data list.</summary>
        public static readonly HySString SEND_INFO = new HySString("m_csSendInfoList");
        /// <summary>Element file output key: receive transfer data list.</summary>
        public static readonly HySString RECEIVE_INFO = new HySString("m_csReceiveInfoList");

        // ---------------- XML tags and attributes ----------------

        /// <summary>XML tag: property set</summary>
        public static readonly string xml_PROPERTY = "Property";
        /// <summary>XML tag: initial value set</summary>
        public static readonly string xml_INITIAL_SET = "InitialSet";
        /// <summary>XML tag: component</summary>
        public static readonly string xml_COMPONENT = "Component";
        /// <summary>XML attribute: model kind</summary>
        public static readonly string xml_MODELKIND = "ModelKind";
        /// <summary>XML attribute: interpolation type</summary>
        public static readonly string xml_INTERPOLATETYPE = "InterpolateType";
        /// <summary>XML tag: transfer cell manage table</summary>
        public static readonly string xml_TRAN_CELL_MANAGE_TABLE = "TranCellManageTable";

        // ---------------- drawing angles (degrees) ----------------

        /// <summary>0 degrees (up)</summary>
        public static readonly double HYM_DRAW_ANGLE_0 = 0.0;
        /// <summary>90 degrees (right)</summary>
        public static readonly double HYM_DRAW_ANGLE_90 = 90.0;
        /// <summary>180 degrees (down)</summary>
        public static readonly double HYM_DRAW_ANGLE_180 = 180.0;
        /// <summary>270 degrees (left)</summary>
        public static readonly double HYM_DRAW_ANGLE_270 = 270.0;
        /// <summary>360 degrees (full turn)</summary>
        public static readonly double HYM_DRAW_ANGLE_360 = 360.0;
        /// <summary>-90 degrees</summary>
        public static readonly double HYM_DRAW_ANGLE_M90 = -90.0;

        // ---------------- calculation return codes ----------------

        /// <summary>calculation ended normally</summary>
        public static readonly long CALCULATION_NORMAL_RETURN = 0;
        /// <summary>calculation stopped on request</summary>
        public static readonly long CALCULATION_FORCE_STOP_RETURN = 1;
        /// <summary>calculation ended abnormally</summary>
        public static readonly long CALCULATION_ABEND_RETURN = -1;
        /// <summary>calculation could not run</summary>
        public static readonly long CALCULATION_IMPOSSIBLE_RETURN = -2;
        /// <summary>calculation ended abnormally because of a structure error (e.g. a loop)</summary>
        public static readonly long CALCULATION_ABEND_RETURN_BECAUSE_OF_STRUCT_ERROR = -3;

        // ---------------- menu numbers (2000-2999) ----------------

        public static readonly long BELVOLOR_FILE_NEW = 2001;
        public static readonly long BELVOLOR_FILE_OPEN = 2002;
        public static readonly long BELVOLOR_FILE_SAVE = 2003;
        public static readonly long BELVOLOR_FILE_SAVE_NEW = 2004;
        public static readonly long BELVOLOR_FILE_CLOSE = 2005;

        public static readonly long BELVOLOR_EDIT_UNDO = 2101;
        public static readonly long BELVOLOR_EDIT_REDO = 2102;
        public static readonly long BELVOLOR_EDIT_CUT = 2103;
        public static readonly long BELVOLOR_EDIT_COPY = 2104;
        public static readonly long BELVOLOR_EDIT_PASTE = 2105;
        public static readonly long BELVOLOR_EDIT_DELETE = 2106;
        public static readonly long BELVOLOR_EDIT_SELECTALL = 2107;
        public static readonly long BELVOLOR_EDIT_PART_GROUP = 2108;
        public static readonly long BELVOLOR_EDIT_CONVEGENT_CALC_GROUP = 2109;
        public static readonly long BELVOLOR_EDIT_DISBAND = 2110;
        public static readonly long BELVOLOR_EDIT_MOVE_TOP = 2111;
        public static readonly long BELVOLOR_EDIT_MOVE_BOTTOM = 2112;

        public static readonly long BELVOLOR_MODEL_CHECK = 2201;
        public static readonly long BELVOLOR_MODEL_CUSTUMIZE = 2202;
        public static readonly long BELVOLOR_MODEL_GUIDMAP = 2203;
        public static readonly long BELVOLOR_MODEL_PART_DISPLAY = 2204;
        public static readonly long BELVOLOR_MODEL_PART_CLOSE = 2205;
        public static readonly long BELVOLOR_MODEL_DISP_ID_ON = 2206;
        public static readonly long BELVOLOR_MODEL_DISP_ID_OFF = 2207;
        public static readonly long BELVOLOR_MODEL_DISP_NAME_ON = 2208;
        public static readonly long BELVOLOR_MODEL_DISP_NAME_OFF = 2209;
        public static readonly long BELVOLOR_MODEL_LOAD_PROJECT = 2210;
        public static readonly long BELVOLOR_MODEL_OPTIMIZE_TRANINFR = 2211;
        public static readonly long BELVOLOR_MODEL_CALCRESULT_FILEDISP = 2212;
        public static readonly long BELVOLOR_MODEL_CALCRESULT_VIEWERDISP = 2213;
        public static readonly long BELVOLOR_MODEL_STRUCTINFO_READ = 2214;
        public static readonly long BELVOLOR_MODEL_STRUCTINFO_WRITE_ALL = 2215;
        public static readonly long BELVOLOR_MODEL_STRUCTINFO_WRITE_PART = 2216;
        public static readonly long BELVOLOR_MODEL_STRUCTINFO_WRITE_SEPARATE = 2217;

        public static readonly long BELVOLOR_PROJECT_NEW = 2301;
        public static readonly long BELVOLOR_PROJECT_OPEN = 2302;
        public static readonly long BELVOLOR_PROJECT_SAVE = 2303;
        public static readonly long BELVOLOR_PROJECT_SAVE_NEW = 2304;
        public static readonly long BELVOLOR_PROJECT_PARA_SET = 2305;
        public static readonly long BELVOLOR_PROJECT_DISP_PROPERTY = 2306;
        public static readonly long BELVOLOR_PROJECT_EXPORT = 2307;
        public static readonly long BELVOLOR_PROJECT_IMPORT = 2308;
        public static readonly long BELVOLOR_PROJECT_CALC_BUILD = 2311;
        public static readonly long BELVOLOR_PROJECT_CALC_START = 2312;
        public static readonly long BELVOLOR_PROJECT_CALC_STOP = 2313;
        public static readonly long BELVOLOR_PROJECT_CALC_PAUSE = 2314;
        public static readonly long BELVOLOR_PROJECT_CALC_RESET = 2315;

        public static readonly long BELVOLOR_DB_SEARCH = 2401;
        public static readonly long BELVOLOR_DB_REGIST = 2402;
        public static readonly long BELVOLOR_DB_IMPORT = 2403;
        public static readonly long BELVOLOR_DB_EXPORT = 2404;

        public static readonly long BELVOLOR_LIBRARY_SET = 2501;
        public static readonly long BELVOLOR_LIBRARY_RELEASE = 2502;

        public static readonly long BELVOLOR_HELP_CTL_LIB_IMPORT = 2601;
        public static readonly long BELVOLOR_HELP_CTL_LIB_EXPORT = 2602;
        public static readonly long BELVOLOR_HELP_CTL_LIB_DELETE = 2603;

        public static readonly long BELVOLOR_SETTING_DATAFOLDER = 2701;
        public static readonly long BELVOLOR_SETTING_GISPATH = 2702;

        public static readonly long BELVOLOR_TOOL_MODEL_GENERATOER = 2801;
        public static readonly long BELVOLOR_TOOL_WRAPPER_MODEL_EDIT = 2802;

        // ---------------- sub-event numbers (3000-3999) ----------------

        public static readonly long HYM_OK_SUBEVENT = 3001;
        public static readonly long HYM_DATACONTAINER_SEND = 3002;
        public static readonly long HYM_NOTICE_DATACONTAINER_SET = 3003;
        public static readonly long HYM_ELEMENT_MODEL_SET = 3004;
        public static readonly long HYM_INPUT_DATA_SET = 3005;
        public static readonly long HYM_OUTPUT_DATA_SET = 3006;
        public static readonly long HYM_TRANSMISSION_INFORMATION_TYPE_SET = 3007;
        public static readonly long MODEL_PROPERTY_SET = 3008;
        public static readonly long HYM_HISTORY_FILE_UPDATE_REQUEST = 3009;
        public static readonly long HYM_INCORPORATE_PROJECT = 3010;
        public static readonly long HYM_MODELLOG_DISP_REQUEST = 3011;
        public static readonly long HYM_MODEL_SCREEN_CLOSE = 3012;
        public static readonly long HYM_NOTICE_MODEL_SCREEN_ACTIVE = 3013;
        public static readonly long HYM_STRUCT_FILE_READ_REQUEST = 3014;
        public static readonly long HYM_STRUCT_FILE_WRITE_REQUEST = 3015;
        public static readonly long HYM_NOTICE_STRUCT_FILE_READ_REQUEST = 3016;
        public static readonly long HYM_NOTICE_STRUCT_FILE_WRITE_REQUEST = 3017;
        public static readonly long HYM_ACTIVE_PROJECT_NAME_SETUP_INFORMATION = 3018;
        public static readonly long HYM_CLOSED_PROJECT_NAME_SETUP_INFORMATION = 3019;
        public static readonly long HYM_SIMULATION_STATUS_MODIFY_INFORMATION = 3020;
        public static readonly long HYM_PROJECT_OPEN_NG = 3021;
        public static readonly long HYM_SIMU_CREATE_NG = 3022;
        public static readonly long HYM_MODEL_LIBRARY_SETUP_REQUEST = 3031;
        public static readonly long HYM_MODEL_LIBRARY_TREE_REQUEST = 3032;
        public static readonly long HYM_MODEL_LIBRARY_TREE_DATA = 3033;
        public static readonly long HYM_MODEL_LIBRARY_TAB1_CHANGE = 3034;
        public static readonly long HYM_MODEL_LIBRARY_TAB2_CHANGE = 3035;
        public static readonly long HYM_MODEL_LIBRARY_TAB3_CHANGE = 3036;
        public static readonly long HYM_MODEL_LIBRARY_TAB4_CHANGE = 3037;
        public static readonly long HYM_LIBRARY_DATA_CANCEL = 3038;
        public static readonly long QUERY_LIBRARY_LIST = 3039;
        public static readonly long HYM_PRJDATA_EXPORT = 3041;
        public static readonly long HYM_PRJDATA_IMPORT = 3042;
        public static readonly long HYM_PRJDATA_CONVERT = 3043;
        public static readonly long HYM_PRJDATA_IMPORT_SET_ID = 3044;
        public static readonly long HYM_PRJDATA_CONVERT_SET_ID = 3045;
        public static readonly long REQ_OPTIMIZE_RECORD_NUMBER = 3051;
        public static readonly long ACK_OPTIMIZE_RECORD_NUMBER = 3052;
        public static readonly long NAK_OPTIMIZE_RECORD_NUMBER = 3053;
    }
}
