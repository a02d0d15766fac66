using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.Interface.HSData
{
    /// <summary>
    /// System event: the controller routes it by its receiver (To: business procedure, viewer or
    /// simulator) and, among receivers of that sort, by the target simulation kind.
    /// </summary>
    public abstract class HySSysEvent : HySDataRoot
    {
        //============================================================================
        // receivers and senders
        //============================================================================
        /// <summary>business procedure</summary>
        public static readonly long OBJID_BUSIPROCEDURE = 1;
        /// <summary>viewer</summary>
        public static readonly long OBJID_VIEWER = 2;
        /// <summary>simulator</summary>
        public static readonly long OBJID_SIMULATOR = 3;

        //============================================================================
        // commands (CMND_*) and notices (NOTICE_*)
        //============================================================================
        /// <summary>event whose meaning is given by its sub-event number</summary>
        public static readonly long ARBITRARY_EVENT = 0x00010000;

        /// <summary>shut the system down (viewer to the system business procedure)</summary>
        public static readonly long CMND_SHUTDOWN_SYSTEM = 0x00010001;
        /// <summary>exit the system (system business procedure to the viewer)</summary>
        public static readonly long CMND_EXIT_SYSTEM = 0x00010002;
        /// <summary>show a screen (data: screen kind, or a list of screen kind and form kind)</summary>
        public static readonly long CMND_DISP_SCREEN = 0x00010003;
        /// <summary>close a screen</summary>
        public static readonly long CMND_CLOSE_SCREEN = 0x00010004;
        /// <summary>redraw a screen</summary>
        public static readonly long CMND_RENEW_SCREEN = 0x00010005;
        /// <summary>pass an event on to every screen</summary>
        public static readonly long CMND_BROADCAST_SCREEN = 0x00010006;
        /// <summary>display event common to the screens (sub-event says which)</summary>
        public static readonly long CMND_DISPLY_COMMON = 0x00010007;
        /// <summary>show a message</summary>
        public static readonly long CMND_DISPLY_MESSAGE = 0x00010008;
        /// <summary>DB request common to the libraries (sub-event says which)</summary>
        public static readonly long CMND_DB_COMMON = 0x00010009;
        /// <summary>DB query</summary>
        public static readonly long CMND_DB_QUERY = 0x0001000a;
        /// <summary>GIS request</summary>
        public static readonly long CMND_GIS_COMMON = 0x0001000b;
        /// <summary>simulation request (sub-event says which)</summary>
        public static readonly long CMND_SIMULATION_COMMON = 0x0001000c;
        /// <summary>create a new simulator</summary>
        public static readonly long CMND_NEW_SIMULATOR_CREATE = 0x0001000d;
        /// <summary>build the model</summary>
        public static readonly long CMND_MODEL_CONSTRUCTION = 0x0001000e;
        /// <summary>initialize the simulation</summary>
        public static readonly long CMND_INITIALIZE_SIMULATION = 0x0001000f;
        /// <summary>start the simulation</summary>
        public static readonly long CMND_START_SIMULATION = 0x00010010;
        /// <summary>stop the simulation</summary>
        public static readonly long CMND_STOP_SIMULATION = 0x00010011;
        /// <summary>save the simulator</summary>
        public static readonly long CMND_SIMULATOR_SAVE = 0x00010012;
        /// <summary>restore the simulator</summary>
        public static readonly long CMND_SIMULATOR_RESTORE = 0x00010013;
        /// <summary>save the project</summary>
        public static readonly long CMND_PROJECT_SAVE = 0x00010014;
        /// <summary>save the project (action)</summary>
        public static readonly long CMND_PROJECT_SAVE_ACT = 0x00010015;

        /// <summary>the main viewer has started</summary>
        public static readonly long NOTICE_MAINVIWER_RUN_COMPLETE = 0x00020001;
        /// <summary>a screen was shown</summary>
        public static readonly long NOTICE_DISPLY_OK = 0x00020002;
        /// <summary>a screen could not be shown</summary>
        public static readonly long NOTICE_DISPLY_NG = 0x00020003;
        /// <summary>DB request done</summary>
        public static readonly long NOTICE_DB_OK = 0x00020004;
        /// <summary>DB request failed</summary>
        public static readonly long NOTICE_DB_NG = 0x00020005;
        /// <summary>simulator created</summary>
        public static readonly long NOTICE_SIMULATOR_CREATE_SUCCESS = 0x00020006;
        /// <summary>simulator not created</summary>
        public static readonly long NOTICE_SIMULATOR_CREATE_FAIL = 0x00020007;
        /// <summary>model built</summary>
        public static readonly long NOTICE_OK_MODEL_CONSTRUCTION = 0x00020008;
        /// <summary>model not built</summary>
        public static readonly long NOTICE_NG_MODEL_CONSTRUCTION = 0x00020009;
        /// <summary>simulation initialized</summary>
        public static readonly long NOTICE_INITIALIZE_SIMULATION = 0x0002000a;
        /// <summary>simulation started</summary>
        public static readonly long NOTICE_START_SIMULATION = 0x0002000b;
        /// <summary>simulation cannot start</summary>
        public static readonly long NOTICE_CANNOT_START_SIMULATION = 0x0002000c;
        /// <summary>simulation paused</summary>
        public static readonly long NOTICE_PAUSE_SIMULATION = 0x0002000d;
        /// <summary>simulation resumed</summary>
        public static readonly long NOTICE_RENEW_SIMULATION = 0x0002000e;
        /// <summary>simulation stopped</summary>
        public static readonly long NOTICE_STOP_SIMULATION = 0x0002000f;
        /// <summary>simulation completed</summary>
        public static readonly long NOTICE_COMPLETE_SIMULATION = 0x00020010;
        /// <summary>simulation ended abnormally</summary>
        public static readonly long NOTICE_SIMULATION_ABEND = 0x00020011;
        /// <summary>simulation request refused</summary>
        public static readonly long NOTICE_SIMULATION_NG = 0x00020012;
        /// <summary>simulation progress</summary>
        public static readonly long NOTICE_REPORT_SIMU_PROGRESS = 0x00020013;
        /// <summary>simulator saved</summary>
        public static readonly long NOTICE_END_SIMULATOR_SAVE = 0x00020014;
        /// <summary>simulator not saved</summary>
        public static readonly long NOTICE_END_SIMULATOR_SAVE_NG = 0x00020015;
        /// <summary>simulator not restored</summary>
        public static readonly long NOTICE_END_SIMULATOR_RESTORE_NG = 0x00020016;
        /// <summary>external DB tool (RW) started</summary>
        public static readonly long NOTICE_EXTDBTOOL_RW_RUN_COMPLETE = 0x00020017;
        /// <summary>external DB tool (RW) ended</summary>
        public static readonly long NOTICE_EXTDBTOOL_RW_EXIT_COMPLETE = 0x00020018;
        /// <summary>external DB tool (RSD) started</summary>
        public static readonly long NOTICE_EXTDBTOOL_RSD_RUN_COMPLETE = 0x00020019;
        /// <summary>external DB tool (RSD) ended</summary>
        public static readonly long NOTICE_EXTDBTOOL_RSD_EXIT_COMPLETE = 0x0002001a;

        //============================================================================
        // routing header
        //============================================================================
        /// <summary>sender (OBJID_*)</summary>
        protected long m_lFrom;
        /// <summary>receiver (OBJID_*)</summary>
        protected long m_lTo;

        /// <summary>Sender (OBJID_*), 0 when not set.</summary>
        public virtual long From()
        {
            return m_lFrom;
        }

        /// <summary>Sets the sender (OBJID_*).</summary>
        public virtual void SetFrom(long lFrom)
        {
            m_lFrom = lFrom;
        }

        /// <summary>Receiver (OBJID_*).</summary>
        public virtual long To()
        {
            return m_lTo;
        }

        /// <summary>Sets the receiver (OBJID_*).</summary>
        public virtual void SetTo(long lTo)
        {
            m_lTo = lTo;
        }

        //============================================================================
        // contents
        //============================================================================
        /// <summary>Event number (CMND_*, NOTICE_* or an application number).</summary>
        public abstract long GetEventNo();
        /// <summary>Sets the event number.</summary>
        public abstract void SetEventNo(long lEventNo);
        /// <summary>Sub-event number.</summary>
        public abstract long GetSubEventNo();
        /// <summary>Sets the sub-event number.</summary>
        public abstract void SetSubEventNo(long lSubEventNo);
        /// <summary>Supplementary ID (project, screen, element ...).</summary>
        public abstract HySID GetSuppID();
        /// <summary>Sets the supplementary ID.</summary>
        public abstract void SetSuppID(HySID csSuppID);
        /// <summary>Simulation kind of the receiver (null: every receiver of the sort).</summary>
        public abstract HySKind GetToSimKind();
        /// <summary>Sets the simulation kind of the receiver.</summary>
        public abstract void SetToSimKind(HySKind csSimKind);
        /// <summary>Simulation kind of the sender.</summary>
        public abstract HySKind GetFromSimKind();
        /// <summary>Sets the simulation kind of the sender.</summary>
        public abstract void SetFromSimKind(HySKind csSimKind);
        /// <summary>Main data.</summary>
        public abstract HySDataRoot GetData();
        /// <summary>Sets the main data.</summary>
        public abstract void SetData(HySDataRoot csData);
        /// <summary>Sub data.</summary>
        public abstract HySDataRoot GetSubData();
        /// <summary>Sets the sub data.</summary>
        public abstract void SetSubData(HySDataRoot csSubData);
    }
}
