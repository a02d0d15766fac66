/*
 * Keeps a table of display screens and routes viewer events and menu commands to them, creating
 * screens on demand through a screen factory and an optional view-form factory. Display requests
 * arrive as CMND_DISP_SCREEN events in EventCallback and go to CmndShowScreen. CmndShowScreen
 * looks a screen up, or creates, initializes and registers it, then shows it and posts an OK or NG
 * reply through the viewer. Menu callbacks do not open screens directly; they post
 * CMND_DISP_SCREEN events to the viewer. SetViewer and SetScreenFactory must be called before any
 * display request, because both fields are dereferenced without checks. Terminate shuts every
 * registered screen down and empties the table.
 */
namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    using MiteTro.HYSSOP.CoreImpl;
    using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
    using MiteTro.HYSSOP.CoreImpl.HSData;
    using MiteTro.HYSSOP.Interface.HSData;
    using MiteTro.HYSSOP.Interface.HSViewer;
    using System;
    using System.Collections;

    /// <summary>
    /// Registry and event dispatcher for screens, keyed by simulation kind, identifier and screen
    /// kind.
    /// </summary>
    internal class HySDispViewerJob : HySViewerJob
    {
        /// <summary>
        /// Set to true by Initialize and to false by Terminate; ExitOK returns its negation, so it
        /// also reports true before Initialize has run, since the field defaults to false.
        /// </summary>
        protected bool m_bWorkFlg;
        /// <summary>
        /// Touched only by SetSimKind, GetSimKind and EqualSimKind; EqualSimKind calls Equals on
        /// it, so it must be set first.
        /// </summary>
        protected HySKind m_csSimKindID;
        protected HySViewer m_csViewer;
        protected HySScreenFactory m_csScreenFactory;
        protected HySViewFormFactory m_csViewFormFactory;
        /// <summary>
        /// Maps a string key to a HySScreen. LoadScreen, GetScreen and DeleteScreen each build the
        /// key the same way: sim-kind text, then ID text, then "-" and screen-kind text. Any change
        /// to that format must be made in all three.
        /// </summary>
        protected Hashtable m_csScreenTbl;
        /// <summary>
        /// Created with the object; the constructor makes this job its owner and SetViewer hands it
        /// the same viewer this job uses.
        /// </summary>
        protected HySGISCtlViewerSubJob m_csGISCtlSubJob = new HySGISCtlViewerSubJob();

        public HySDispViewerJob()
        {
            this.m_csScreenTbl = new Hashtable();
            this.m_csGISCtlSubJob.SetOwnerJob(this);
        }

        /// <summary>
        /// Registers the screen under a key built from the screen's own sim kind and ID plus the
        /// given screen kind. It also gives the screen this job's viewer. An existing entry with
        /// the same key is replaced without being terminated.
        /// </summary>
        public virtual void LoadScreen(HySScreen csPrc, HySObjectKind csScreenKind)
        {
            csPrc.SetViewer(this.m_csViewer);
            HySIdentifier id = csPrc.GetID();
            HySKind simKind = csPrc.GetSimKind();
            HySString idText = id.GetString();
            HySString simKindText = simKind.GetString();
            // For example, sim-kind text "A", ID text "1" and screen-kind text "B" give the key
            // "A1-B"; there is no separator between sim kind and ID.
            HySString screenKindText = new HySString("-") + csScreenKind.GetString();
            HySString key = (simKindText + idText) + screenKindText;
            this.m_csScreenTbl[key.ToString()] = csPrc;
        }

        public virtual void SetScreen(HySScreen csScreen, HySObjectKind csScreenKind)
        {
            this.LoadScreen(csScreen, csScreenKind);
        }

        public virtual void SetSimKind(HySKind csSimKindID)
        {
            this.m_csSimKindID = csSimKindID;
        }

        public virtual HySKind GetSimKind()
        {
            return this.m_csSimKindID;
        }

        public virtual bool EqualSimKind(HySKind csSimKindID)
        {
            // Equality is decided by the stored kind's Equals, with the argument passed to it.
            if (!this.m_csSimKindID.Equals(csSimKindID))
            {
                return false;
            }
            return true;
        }

        public virtual void SetViewer(HySViewer csViewr)
        {
            this.m_csViewer = csViewr;
            // Keeps the GIS sub job on the same viewer as this job.
            this.m_csGISCtlSubJob.SetViewer(csViewr);
        }

        public virtual void SetScreenFactory(HySScreenFactory csScreenFactory)
        {
            this.m_csScreenFactory = csScreenFactory;
        }

        public virtual void SetViewFormFactory(HySViewFormFactory csViewFormFactory)
        {
            this.m_csViewFormFactory = csViewFormFactory;
        }

        /// <summary>
        /// Returns true when a screen was found or created and shown, false when the factory
        /// returned no screen. In both cases a reply is posted to the viewer, echoing the request's
        /// target sim kind, supp ID, sub-event number and screen kind.
        /// </summary>
        public virtual bool CmndShowScreen(HySSysEvent csEvent)
        {
            HySScreen belongScreen = null;
            bool shown = false;
            HySEventObject reply = null;
            long subEventNo = csEvent.GetSubEventNo();
            HySID suppID = csEvent.GetSuppID();
            HySObjectKind toSimKind = (HySObjectKind) csEvent.GetToSimKind();
            // The screen kind is the first element when the event data is a linked list, otherwise
            // the data itself; see GetScreenKind.
            HySObjectKind screenKind = this.GetScreenKind(csEvent.GetData());
            belongScreen = this.GetScreen(toSimKind, suppID, screenKind);
            if (null == belongScreen)
            {
                // The event's target sim kind and supp ID are passed to the factory. The new
                // screen is later registered under its own GetSimKind and GetID, so later lookups
                // by the event's values find it only when those values match.
                belongScreen = this.m_csScreenFactory.CreateScreen(toSimKind, suppID, screenKind);
                if (belongScreen != null)
                {
                    if ((null != belongScreen) && (this.m_csViewFormFactory != null))
                    {
                        // For a two-element list the form kind is the second element; for a single
                        // kind it equals the screen kind.
                        HySObjectKind formKind = this.GetFormKind(csEvent.GetData());
                        HySViewForm viewForm = this.m_csViewFormFactory.CreateViewForm(toSimKind, suppID, formKind);
                        if (viewForm != null)
                        {
                            belongScreen.SetViewer(this.m_csViewer);
                            // Finds the viewer job registered under the common display
                            // business-procedure name and hands it to the screen.
                            belongScreen.SetViewerJob(this.m_csViewer.GetViewerJob(HySDefine.COMMON_DISP_BUSIPROCEDURE.GetString()));
                            belongScreen.SetViewForm(viewForm);
                        }
                    }
                    // Initialize runs before registration and before ShowScreen, so the screen is
                    // set up before it becomes reachable through lookups or visible.
                    belongScreen.Initialize();
                    this.SetScreen(belongScreen, screenKind);
                    // The triggering event is given to the screen before ShowScreen, so the screen
                    // has the request data while showing.
                    belongScreen.SetDispEventData(csEvent);
                    belongScreen.ShowScreen();
                    reply = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.NOTICE_DISPLY_OK);
                    shown = true;
                }
                else
                {
                    reply = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.NOTICE_DISPLY_NG);
                    shown = false;
                }
            }
            else
            {
                // An already registered screen is only shown again; it is not re-initialized and
                // does not receive the new event data.
                belongScreen.ShowScreen();
                reply = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.NOTICE_DISPLY_OK);
                shown = true;
            }
            reply.SetToSimKind(toSimKind);
            reply.SetSuppID(suppID);
            reply.SetSubEventNo(subEventNo);
            reply.SetData(screenKind);
            this.m_csViewer.PutEvent(reply);
            return shown;
        }

        /// <summary>
        /// Returns null when no screen is registered under the composed key, because the Hashtable
        /// indexer yields null for a missing key.
        /// </summary>
        public virtual HySScreen GetScreen(HySKind csSimKind, HySIdentifier csID, HySKind csScreenKind)
        {
            HySString idText = csID.GetString();
            HySString simKindText = csSimKind.GetString();
            HySString screenKindText = new HySString("-") + csScreenKind.GetString();
            HySString key = (simKindText + idText) + screenKindText;
            return (HySScreen) this.m_csScreenTbl[key.ToString()];
        }

        /// <summary>
        /// Removes the entry only; the screen is not terminated. Removing a key that is absent
        /// leaves the table unchanged.
        /// </summary>
        public virtual void DeleteScreen(HySKind csSimKind, HySIdentifier csID, HySKind csScreenKind)
        {
            HySString idText = csID.GetString();
            HySString simKindText = csSimKind.GetString();
            HySString screenKindText = new HySString("-") + csScreenKind.GetString();
            HySString key = (simKindText + idText) + screenKindText;
            this.m_csScreenTbl.Remove(key.ToString());
        }

        /// <summary>
        /// Turns menu selections into display events posted to the viewer. Returns 0 for a
        /// recognized callback number and -1 for any other. Report tools post one event whose data
        /// names the form. SYSTEM_TOOL_EDIT_CROSS_SECTION_DATA matches no branch that sets data, so
        /// its event carries none.
        /// </summary>
        public virtual long MenuCallBack(long lCallBackNo, bool bCheckOnOff)
        {
            if (((((lCallBackNo == HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_LINEGRAPH) || (lCallBackNo == HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_HYDROHYETO)) || ((lCallBackNo == HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_RIVERBED) || (lCallBackNo == HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_HQ))) || (lCallBackNo == HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_EXCEL)) || (lCallBackNo == HySDotNetViewerDefine.SYSTEM_TOOL_EDIT_CROSS_SECTION_DATA))
            {
                HySEventObject displayEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISP_SCREEN);
                if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_LINEGRAPH)
                {
                    displayEvent.SetData(HySDefine.DISP_FORM_LINE_GRAPH);
                }
                else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_HYDROHYETO)
                {
                    displayEvent.SetData(HySDefine.DISP_FORM_HYDRO_HYETO_GRAPH);
                }
                else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_RIVERBED)
                {
                    displayEvent.SetData(HySDefine.DISP_FORM_RIVERBED_SHAPE);
                }
                else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_HQ)
                {
                    displayEvent.SetData(HySDefine.DISP_FORM_HQ_GRAPH);
                }
                else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_EXCEL)
                {
                    displayEvent.SetData(HySDefine.DISP_FORM_EXCEL);
                }
                // Every event built here is addressed to the common display business procedure.
                displayEvent.SetToSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
                this.m_csViewer.PutEvent(displayEvent);
                return 0L;
            }
            // GIS callbacks first post two events in order, the GIS base map and then the river
            // cross section. They differ only in what follows.
            if (((lCallBackNo != HySDotNetViewerDefine.SYSTEM_TOOL_DISP_GIS_BASE) && (lCallBackNo != HySDotNetViewerDefine.SYSTEM_TOOL_DISP_GIS_BASE_V1_0_0)) && ((lCallBackNo != HySDotNetViewerDefine.SYSTEM_TOOL_DISP_GIS_MESH_DB) && (lCallBackNo != HySDotNetViewerDefine.SYSTEM_TOOL_EDIT_GIS_CROSSSECTION)))
            {
                return -1L;
            }
            HySEventObject baseMapEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISP_SCREEN);
            baseMapEvent.SetData(HySDefine.DISP_FORM_GIS_BASEMAP);
            baseMapEvent.SetToSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
            this.m_csViewer.PutEvent(baseMapEvent);
            HySEventObject screenEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISP_SCREEN);
            screenEvent.SetToSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
            screenEvent.SetData(HySDefine.DISP_FORM_RIVER_CROSSSECTION);
            this.m_csViewer.PutEvent(screenEvent);
            // SYSTEM_TOOL_DISP_GIS_BASE adds a third event for the GIS result control screen. It
            // is sent from OBJID_VIEWER rather than the business procedure, and its supp ID is
            // made from the same screen-kind text, so it can be looked up by that ID.
            if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_TOOL_DISP_GIS_BASE)
            {
                screenEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISP_SCREEN);
                screenEvent.SetToSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
                screenEvent.SetData(HySDotNetViewerDefine.GIS_RESULT_CTL_SCREEN);
                screenEvent.SetSuppID(new HySID(HySDotNetViewerDefine.GIS_RESULT_CTL_SCREEN.ToString()));
                this.m_csViewer.PutEvent(screenEvent);
                return 0L;
            }
            // SYSTEM_TOOL_DISP_GIS_BASE_V1_0_0 posts only the two events above.
            // SYSTEM_TOOL_DISP_GIS_MESH_DB adds a third event for the 2D mesh form, and
            // SYSTEM_TOOL_EDIT_GIS_CROSSSECTION adds a third event with no data.
            if (lCallBackNo != HySDotNetViewerDefine.SYSTEM_TOOL_DISP_GIS_BASE_V1_0_0)
            {
                screenEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISP_SCREEN);
                screenEvent.SetToSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
                if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_TOOL_DISP_GIS_MESH_DB)
                {
                    screenEvent.SetData(HySDefine.DISP_FORM_GIS2D_MESH);
                }
                this.m_csViewer.PutEvent(screenEvent);
            }
            return 0L;
        }

        public virtual bool Initialize()
        {
            this.m_bWorkFlg = true;
            return true;
        }

        /// <summary>
        /// Clears the work flag first, so ExitOK reports true once this returns. Then terminates
        /// every registered screen and empties the table.
        /// </summary>
        public virtual bool Terminate()
        {
            this.m_bWorkFlg = false;
            HySString key = null;
            HySScreen screen = null;
            // Iterates over a copy of the keys, so a screen whose Terminate changes the table does
            // not break the enumeration; an entry removed meanwhile looks up as null and is
            // skipped.
            string[] keys = new string[this.m_csScreenTbl.Keys.Count];
            this.m_csScreenTbl.Keys.CopyTo(keys, 0);
            foreach (object keyName in keys)
            {
                key = new HySString((string)keyName);
                screen = (HySScreen)this.m_csScreenTbl[key.ToString()];
                if (screen != null)
                {
                    screen.Terminate();
                    screen = null;
                }
            }
            this.m_csScreenTbl.Clear();
            return true;
        }

        public virtual bool ExitOK()
        {
            return !this.m_bWorkFlg;
        }

        /// <summary>
        /// Dispatches on the event number. The result stays true except when a display request
        /// fails in CmndShowScreen; unrecognized event numbers are ignored.
        /// </summary>
        public virtual bool EventCallback(HySSysEvent csEvent)
        {
            bool result = true;
            HySObjectKind screenKind = null;
            // The cast requires every incoming event to be a HySEventObject.
            HySEventObject eventObject = (HySEventObject) csEvent;
            long eventNo = eventObject.GetEventNo();
            HySID suppID = eventObject.GetSuppID();
            HySObjectKind toSimKind = (HySObjectKind) eventObject.GetToSimKind();
            long subEventNo = eventObject.GetSubEventNo();
            if (eventNo == HySEventObject.CMND_DISP_SCREEN)
            {
                result = this.CmndShowScreen(csEvent);
            }
            else if (eventNo == HySEventObject.CMND_DISPLY_COMMON)
            {
                // Model activation, deactivation and close notices are broadcast to every
                // registered screen.
                if (((subEventNo == HySDispDefine.NOTICE_ACTIVE_EVENT) || (subEventNo == HySDispDefine.NOTICE_NON_ACTIVE_EVENT)) || (subEventNo == HySDispDefine.NOTICE_MODEL_CLOSE))
                {
                    this.ModelActiveStateNotification(csEvent);
                }
                else if (((subEventNo == HySEventObject.NOTICE_STOP_SIMULATION) || (subEventNo == HySEventObject.NOTICE_COMPLETE_SIMULATION)) || (subEventNo == HySEventObject.NOTICE_SIMULATION_ABEND))
                {
                    this.ModelCalculationEndNotification(csEvent);
                }
                else
                {
                    // Any other common display sub-event goes only to the screen matching the
                    // event's target sim kind, supp ID and screen kind; it is dropped if no such
                    // screen exists.
                    screenKind = this.GetScreenKind(csEvent.GetData());
                    if (null != screenKind)
                    {
                        HySScreen screen = this.GetScreen(toSimKind, suppID, screenKind);
                        if (screen != null)
                        {
                            // A NOTICE_FROM_DISPLAY sub-event may replace the screen's view form
                            // before the screen receives the event. The replacement happens only
                            // if a form factory is set and yields a form for the form kind.
                            if ((subEventNo == HySDispDefine.NOTICE_FROM_DISPLAY) && (this.m_csViewFormFactory != null))
                            {
                                HySObjectKind formKind = this.GetFormKind(csEvent.GetData());
                                if (formKind != null)
                                {
                                    HySViewForm viewForm = this.m_csViewFormFactory.CreateViewForm(toSimKind, suppID, formKind);
                                    if (viewForm != null)
                                    {
                                        screen.SetViewForm(viewForm);
                                    }
                                }
                            }
                            screen.EventCallback(csEvent);
                        }
                    }
                }
            }
            else if ((eventNo == HySEventObject.NOTICE_DISPLY_OK) || (eventNo == HySEventObject.NOTICE_DISPLY_NG))
            {
                // Display OK/NG replies are passed back to the matching screen, if one is
                // registered.
                screenKind = this.GetScreenKind(csEvent.GetData());
                if (null != screenKind)
                {
                    HySScreen screen = this.GetScreen(toSimKind, suppID, screenKind);
                    if (screen != null)
                    {
                        screen.EventCallback(csEvent);
                    }
                }
            }
            else if (eventNo == HySEventObject.CMND_CLOSE_SCREEN)
            {
                // A close request for a registered screen removes its entry without terminating
                // the screen.
                screenKind = this.GetScreenKind(csEvent.GetData());
                if ((null != screenKind) && (this.GetScreen(toSimKind, suppID, screenKind) != null))
                {
                    this.DeleteScreen(toSimKind, suppID, screenKind);
                    // The incoming event object itself is reused: its number becomes
                    // NOTICE_DISPLY_OK and it is readdressed to the business procedure before
                    // being posted back through the viewer.
                    eventObject.SetEventNo(HySEventObject.NOTICE_DISPLY_OK);
                    eventObject.SetTo(HySSysEvent.OBJID_BUSIPROCEDURE);
                    this.m_csViewer.PutEvent(eventObject);
                }
            }
            else if ((eventNo == HySEventObject.NOTICE_DB_OK) || (eventNo == HySEventObject.NOTICE_DB_NG))
            {
                // DB notices go to every screen; the values are copied into an ArrayList first, so
                // a callback that changes the table does not break the loop.
                foreach (HySScreen screen in new ArrayList(this.m_csScreenTbl.Values))
                {
                    screen.EventCallback(csEvent);
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Calls InitiateScreen on every registered screen, iterating over a key snapshot as
        /// Terminate does.
        /// </summary>
        public virtual void InitiateAllScreen()
        {
            HySString key = null;
            HySScreen screen = null;
            string[] keys = new string[this.m_csScreenTbl.Keys.Count];
            this.m_csScreenTbl.Keys.CopyTo(keys, 0);
            foreach (object keyName in keys)
            {
                key = new HySString((string)keyName);
                screen = (HySScreen)this.m_csScreenTbl[key.ToString()];
                if (screen != null)
                {
                    screen.InitiateScreen();
                }
            }
        }

        /// <summary>
        /// Broadcasts the event to every registered screen over a key snapshot; used for model
        /// activity and close notices.
        /// </summary>
        public virtual void ModelActiveStateNotification(HySSysEvent csEvent)
        {
            HySString key = null;
            HySScreen screen = null;
            string[] keys = new string[this.m_csScreenTbl.Keys.Count];
            this.m_csScreenTbl.Keys.CopyTo(keys, 0);
            foreach (object keyName in keys)
            {
                key = new HySString((string)keyName);
                screen = (HySScreen)this.m_csScreenTbl[key.ToString()];
                if (screen != null)
                {
                    screen.EventCallback(csEvent);
                }
            }
        }

        /// <summary>
        /// Same broadcast as ModelActiveStateNotification, used for simulation end notices.
        /// </summary>
        public virtual void ModelCalculationEndNotification(HySSysEvent csEvent)
        {
            HySString key = null;
            HySScreen screen = null;
            string[] keys = new string[this.m_csScreenTbl.Keys.Count];
            this.m_csScreenTbl.Keys.CopyTo(keys, 0);
            foreach (object keyName in keys)
            {
                key = new HySString((string)keyName);
                screen = (HySScreen)this.m_csScreenTbl[key.ToString()];
                if (screen != null)
                {
                    screen.EventCallback(csEvent);
                }
            }
        }

        /// <summary>
        /// Extracts the screen kind from event data. For a linked list with one or more elements it
        /// is the first element; for an empty list it is null. Otherwise it is the data itself, or
        /// null when the data is not a HySObjectKind.
        /// </summary>
        private HySObjectKind GetScreenKind(HySDataRoot csScreenGrKind)
        {
            HySObjectKind kind = null;
            if (csScreenGrKind is HySDataLinkedList)
            {
                HySDataLinkedList list = csScreenGrKind as HySDataLinkedList;
                if (1L <= list.GetCount())
                {
                    kind = list.GetData(0L) as HySObjectKind;
                    return kind;
                }
                return kind;
            }
            kind = csScreenGrKind as HySObjectKind;
            return kind;
        }

        /// <summary>
        /// Extracts the form kind. A one-element list gives element 0, a two-element list gives
        /// element 1, and any other list length gives null. Non-list data is used as is. For
        /// example, a list of a screen kind and a form kind gives the form kind; a lone kind serves
        /// as both screen and form kind.
        /// </summary>
        private HySObjectKind GetFormKind(HySDataRoot csScreenGrKind)
        {
            HySObjectKind kind = null;
            if (csScreenGrKind is HySDataLinkedList)
            {
                HySDataLinkedList list = csScreenGrKind as HySDataLinkedList;
                if (1L == list.GetCount())
                {
                    kind = list.GetData(0L) as HySObjectKind;
                    return kind;
                }
                if (2L == list.GetCount())
                {
                    kind = list.GetData(1L) as HySObjectKind;
                    return kind;
                }
                return kind;
            }
            kind = csScreenGrKind as HySObjectKind;
            return kind;
        }

        /// <summary>
        /// Forwards the undo request to the screen that has focus; nothing happens when no screen
        /// does. The redo, cut, copy, paste, delete and select-all methods below follow the same
        /// pattern.
        /// </summary>
        public virtual void NoticeUndoEvent(long lCallBackNo)
        {
            HySScreen focusOnScreen = null;
            focusOnScreen = this.GetFocusOnScreen();
            if (focusOnScreen != null)
            {
                focusOnScreen.NoticeUndoEvent();
            }
        }

        public virtual void NoticeRedoEvent(long lCallBackNo)
        {
            HySScreen focusOnScreen = null;
            focusOnScreen = this.GetFocusOnScreen();
            if (focusOnScreen != null)
            {
                focusOnScreen.NoticeRedoEvent();
            }
        }

        public virtual void NoticeCutEvent(long lCallBackNo)
        {
            HySScreen focusOnScreen = null;
            focusOnScreen = this.GetFocusOnScreen();
            if (focusOnScreen != null)
            {
                focusOnScreen.NoticeCutEvent();
            }
        }

        public virtual void NoticeCopyEvent(long lCallBackNo)
        {
            HySScreen focusOnScreen = null;
            focusOnScreen = this.GetFocusOnScreen();
            if (focusOnScreen != null)
            {
                focusOnScreen.NoticeCopyEvent();
            }
        }

        public virtual void NoticePasteEvent(long lCallBackNo)
        {
            HySScreen focusOnScreen = null;
            focusOnScreen = this.GetFocusOnScreen();
            if (focusOnScreen != null)
            {
                focusOnScreen.NoticePasteEvent();
            }
        }

        public virtual void NoticeDeleteEvent(long lCallBackNo)
        {
            HySScreen focusOnScreen = null;
            focusOnScreen = this.GetFocusOnScreen();
            if (focusOnScreen != null)
            {
                focusOnScreen.NoticeDeleteEvent();
            }
        }

        public virtual void NoticeAllSelectEvent(long lCallBackNo)
        {
            HySScreen focusOnScreen = null;
            focusOnScreen = this.GetFocusOnScreen();
            if (focusOnScreen != null)
            {
                focusOnScreen.NoticeAllSelectEvent();
            }
        }

        /// <summary>
        /// Returns the first screen whose IsFocusOn is true, or null if none is. The order follows
        /// the Hashtable's key order, which is unspecified, so if several screens report focus,
        /// which one is returned is not defined.
        /// </summary>
        public virtual HySScreen GetFocusOnScreen()
        {
            HySString key = null;
            HySScreen screen = null;
            HySScreen focusOnScreen = null;
            string[] keys = new string[this.m_csScreenTbl.Keys.Count];
            this.m_csScreenTbl.Keys.CopyTo(keys, 0);
            foreach (object keyName in keys)
            {
                key = new HySString((string)keyName);
                screen = (HySScreen)this.m_csScreenTbl[key.ToString()];
                if ((null != screen) && screen.IsFocusOn())
                {
                    focusOnScreen = screen;
                    return focusOnScreen;
                }
            }
            return focusOnScreen;
        }

        /// <summary>
        /// Gives callers the GIS sub job this job owns and keeps on its viewer.
        /// </summary>
        internal virtual HySGISCtlViewerSubJob GetGISCtlJob()
        {
            return this.m_csGISCtlSubJob;
        }
    }
}
