/*
 * Runs the model control window of one project. It owns a McDotNetModelCtlForm, receives the
 * project's simulation data container and status notices through EventCallback, and turns actions
 * on the form into events sent through the viewer. The project-dependent methods need an
 * ARBITRARY_EVENT with HYM_DATACONTAINER_SEND first, which stores the container, project info and
 * project name. Property screens opened for elements or for the whole structure are tracked in
 * four parallel collections keyed by the element ID string; the key list keeps their opening order
 * and m_lScreenNum their count. Status notices addressed to this screen's ID update the form's
 * mask, check data and log, and are then relayed by MoniterPutEvent to the common display
 * procedure.
 */
namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using MiteTro.BELVOLOR.CoreImpl.Data;
    using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
    using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
    using MiteTro.BELVOLOR.CoreImpl.Model;
    using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
    using MiteTro.BELVOLOR.CoreImpl.Tool;
    using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Data;
    using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
    using MiteTro.BELVOLOR.Interface;
    using MiteTro.HYSSOP.Interface.HSData;
    using MiteTro.HYSSOP.CoreImpl;
    using MiteTro.HYSSOP.CoreImpl.HSData;
    using MiteTro.HYSSOP.CoreImpl.HSController;
    using MiteTro.HYSSOP.CoreImpl.HSTools;
    using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
    using MiteTro.HYSSOP.Interface.HSViewer;
    using MiteTro.HYSSOP.Interface.HSController;
    using MiteTro.HYSSOP.CoreImpl.HSBusiProc;

    public class McDotNetModelCtlScreen : HySDotNetScreen
    {
        /// <summary>
        /// Created in Initialize and set to null by CloseScreen; SetScreenStatus checks it for
        /// null, while most other members use it directly.
        /// </summary>
        protected McDotNetModelCtlForm m_csModelCtlForm;
        /// <summary>
        /// Display name taken from the project info when the container arrives; it is used in the
        /// form title, in the evaluation event's sub data and as the element name of the structure
        /// property screen.
        /// </summary>
        protected HySString m_csProjectName;
        /// <summary>
        /// Taken from the container. The event helpers that need the project ID send nothing while
        /// it is null, but GetProjectID and SimulationStatusModifyInformation dereference it
        /// directly.
        /// </summary>
        protected McProjectInfData m_csProjectInfData;
        /// <summary>
        /// Set on HYM_DATACONTAINER_SEND. The status, structure, check and log data are read out of
        /// it by key each time they are needed.
        /// </summary>
        protected HySSimulationDataContainer m_csDataContainer;
        /// <summary>
        /// Number of open property screens. Loops index m_csScreenKeyList from 0 to this count
        /// minus one, so it must stay equal to the list's length.
        /// </summary>
        protected long m_lScreenNum;
        /// <summary>
        /// Open property screens, keyed by element ID string.
        /// </summary>
        protected Hashtable m_csScreenTbl;
        /// <summary>
        /// Element ID strings in opening order. Index 0 is the screen ShowModelPropertyScreen
        /// closes before adding a new one, and the one NoticeClosed takes at each step.
        /// </summary>
        protected IList m_csScreenKeyList;
        /// <summary>
        /// For each key, the McGraphicsElement or McStructInfo that the property screen shows.
        /// RefreshmentPropety and ReqPropertyInfoSetEvent act only on the graphics-element entries.
        /// </summary>
        protected Hashtable m_csModelTbl;
        /// <summary>
        /// For each key, the result of HySDataDuplicate.DupliCateData on the model info when the
        /// screen was opened or last refreshed. PropertyInfoSet and ReqPropertyInfoSetEvent record
        /// it as the before-state of a property change.
        /// </summary>
        protected Hashtable m_csModelInfoTbl;
        /// <summary>
        /// Window title prefix; ReDrawScreen appends " - " and the project name.
        /// </summary>
        private static readonly HySString FORM_TITLE_MODEL_CONTROL = new HySString(Properties.McDotNetViewerResources.FORM_TITLE_MODEL_CONTROL);
        private static readonly int DESKTOP_LOCATION_X = 0;
        private static readonly int DESKTOP_LOCATION_Y = 0;
        /// <summary>
        /// Subtracted from the screen width: 0x177 is 375, so a 1920-pixel-wide screen gives a
        /// 1545-pixel form before FitInMainWindow clamps it.
        /// </summary>
        private static readonly int FORM_WIDTH_MODEL_ADJUSTED_VALUE = 0x177;
        /// <summary>
        /// Subtracted from the screen height: 0x76 is 118, so a 1080-pixel-high screen gives a
        /// 962-pixel form.
        /// </summary>
        private static readonly int FORM_HEIGHT_MODEL_ADJUSTED_VALUE = 0x76;

        /// <summary>
        /// Only prepares empty collections and a zero count. It creates no form, so Initialize must
        /// run before any method that touches m_csModelCtlForm.
        /// </summary>
        public McDotNetModelCtlScreen()
        {
            this.m_csScreenTbl = new Hashtable();
            this.m_lScreenNum = 0L;
            this.m_csScreenKeyList = new ArrayList();
            this.m_csModelTbl = new Hashtable();
            this.m_csModelInfoTbl = new Hashtable();
        }

        /// <summary>
        /// Binds the viewer and its job for the simulator kind, then builds the form. The form gets
        /// its MDI parent only later, in SetViewer.
        /// </summary>
        public McDotNetModelCtlScreen(HySViewer csDotNetViewr) : this()
        {
            this.m_csDotNetVeiewer = csDotNetViewr;
            base.SetViewerJob(this.m_csDotNetVeiewer.GetViewerJob(McDefine.SIMULATOR_KIND.GetString()));
            this.Initialize();
        }

        /// <summary>
        /// Walks the property screens in opening order and returns the first whose form reports the
        /// focus. Returns null when none does or none is open. The loop runs i from 1 to the count
        /// and indexes i - 1, so it covers the same keys as the zero-based loops elsewhere.
        /// </summary>
        public MiteTro.HYSSOP.Interface.HSViewer.HySScreen GetFocusOnScreen()
        {
            HySScreen csFocusScreen = null;
            HySScreen csScreen = null;
            HySString csKey = null;
            for (long i = 1L; i <= this.m_lScreenNum; i += 1L)
            {
                csKey = (HySString)this.m_csScreenKeyList[(int)(i - 1L)];
                csScreen = (HySScreen)this.m_csScreenTbl[csKey];
                if ((csScreen != null) && ((HySDotNetScreen)csScreen).IsFocusOn())
                {
                    csFocusScreen = csScreen;
                    break;
                }
            }
            return csFocusScreen;
        }

        /// <summary>
        /// Returns the length of the simulation period as end time minus start time, in the units
        /// GetTime returns; a start of 100 and an end of 3700 give 3600. Before the container
        /// arrives the project info is null, and the call throws NullReferenceException.
        /// </summary>
        public double GetTimeStepMaxValue()
        {
            HySTime startSimuTime = this.m_csProjectInfData.GetStartSimuTime();
            return (this.m_csProjectInfData.GetEndSimuTime().GetTime() - startSimuTime.GetTime());
        }

        public override void Initialize()
        {
            // Bounds of the display that contains the point (0, 0). The form is sized from them,
            // and MaximumSize then holds it to them.
            Rectangle rectangle = Screen.GetBounds(new Point(0, 0));
            this.m_csModelCtlForm = new McDotNetModelCtlForm(this);
            this.m_csModelCtlForm.Width = rectangle.Width - FORM_WIDTH_MODEL_ADJUSTED_VALUE;
            this.m_csModelCtlForm.Height = rectangle.Height - FORM_HEIGHT_MODEL_ADJUSTED_VALUE;
            this.m_csModelCtlForm.MaximumSize = new Size(rectangle.Width, rectangle.Height);
            // With a manual start position, SetDesktopLocation decides where the form appears: the
            // top-left corner of the desktop area.
            this.m_csModelCtlForm.StartPosition = FormStartPosition.Manual;
            this.m_csModelCtlForm.SetDesktopLocation(DESKTOP_LOCATION_X, DESKTOP_LOCATION_Y);
            // the form is the screen's view (the job's edit menu goes to the screen whose form has the focus)
            base.SetViewForm(this.m_csModelCtlForm);
        }

        /// <summary>
        /// Calls Terminate on every property screen found in the table. It leaves the collections
        /// and the count as they are.
        /// </summary>
        public override void Terminate()
        {
            HySString csKey = null;
            HySScreen screen = null;
            for (long i = 1L; i <= this.m_lScreenNum; i += 1L)
            {
                csKey = (HySString)this.m_csScreenKeyList[(int)(i - 1L)];
                screen = (HySScreen)this.m_csScreenTbl[csKey.ToString()];
                if (screen != null)
                {
                    screen.Terminate();
                    screen = null;
                }
            }
        }

        /// <summary>
        /// Must run after Initialize, because it sets the form's MdiParent, and FitInMainWindow
        /// reads that parent; the order of these lines matters. The last call asks the library
        /// screen for the model library tree.
        /// </summary>
        public override void SetViewer(HySViewer csViewer)
        {
            this.m_csDotNetVeiewer = csViewer;
            base.SetViewerJob(this.m_csDotNetVeiewer.GetViewerJob(McDefine.SIMULATOR_KIND.GetString()));
            this.m_csModelCtlForm.MdiParent = ((HySDotNetViewer)this.m_csDotNetVeiewer).GetMainForm();
            this.FitInMainWindow();
            this.PutEventRequestTreeReq();
        }

        /// <summary>
        /// The form is made no larger than the main window's client area, so that its message list
        /// at the bottom stays in sight.
        /// </summary>
        private void FitInMainWindow()
        {
            foreach (Control csControl in this.m_csModelCtlForm.MdiParent.Controls)
            {
                if (csControl is MdiClient)
                {
                    // Example: a 1545 by 962 form inside an MDI client area of 1400 by 900 becomes
                    // 1400 by 900; a smaller form keeps its size.
                    this.m_csModelCtlForm.Width = Math.Min(this.m_csModelCtlForm.Width, csControl.ClientSize.Width);
                    this.m_csModelCtlForm.Height = Math.Min(this.m_csModelCtlForm.Height, csControl.ClientSize.Height);
                }
            }
        }

        public override void ShowScreen()
        {
            this.m_csModelCtlForm.Show();
        }

        /// <summary>
        /// Flags, closes and disposes the form, then clears the reference, in that order, before
        /// the job drops this screen. Afterwards any member that uses m_csModelCtlForm without a
        /// null check throws.
        /// </summary>
        public override void CloseScreen()
        {
            this.m_csModelCtlForm.SetCloseScreenFlg();
            this.m_csModelCtlForm.Close();
            this.m_csModelCtlForm.Dispose();
            this.m_csModelCtlForm = null;
            ((HySDotNetViewerJob)this.GetViewerJob()).DeleteScreen(this);
        }

        /// <summary>
        /// Puts the form back to the initial size and position that Initialize computed, clamps it
        /// to the MDI client again and resets the simple map. It then passes InitiateScreen on to
        /// every open property screen.
        /// </summary>
        public override void InitiateScreen()
        {
            Rectangle rectangle = Screen.GetBounds(new Point(0, 0));
            this.m_csModelCtlForm.Width = rectangle.Width - FORM_WIDTH_MODEL_ADJUSTED_VALUE;
            this.m_csModelCtlForm.Height = rectangle.Height - FORM_HEIGHT_MODEL_ADJUSTED_VALUE;
            this.m_csModelCtlForm.SetDesktopLocation(DESKTOP_LOCATION_X, DESKTOP_LOCATION_Y);
            this.m_csModelCtlForm.WindowState = FormWindowState.Normal;
            this.FitInMainWindow();
            this.m_csModelCtlForm.SimpleMapDispInitial();
            HySString csKey = null;
            for (long i = 0L; i < this.m_lScreenNum; i += 1L)
            {
                csKey = (HySString)this.m_csScreenKeyList[(int)i];
                ((McDotNetModelPropertyScreenBase)this.m_csScreenTbl[csKey]).InitiateScreen();
            }
        }

        public override void NormalizeScreen()
        {
            this.m_csModelCtlForm.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Stores the container's ID as this screen's ID; the status handlers compare each event's
        /// SuppID with it. The Hide and Show pair redisplays the form with the new title.
        /// m_csProjectName must already be set, as EventCallback does before it calls here.
        /// </summary>
        public override void ReDrawScreen(HySID csID)
        {
            this.m_csID = csID;
            this.m_csModelCtlForm.Text = FORM_TITLE_MODEL_CONTROL.ToString() + " - " + this.m_csProjectName.ToString();
            this.m_csModelCtlForm.Hide();
            this.m_csModelCtlForm.Show();
        }

        /// <summary>
        /// The main window's menu commands are handled entirely by the form.
        /// </summary>
        public override void MenuCallBack(long lCallBackNumber)
        {
            this.m_csModelCtlForm.MenuCallBack(lCallBackNumber);
        }

        /// <summary>
        /// Reports the project as saved for every save status except UNSAVED. It reads the
        /// container without a null check.
        /// </summary>
        public override bool IsSavedProject()
        {
            McSimulationStatus status = (McSimulationStatus)this.m_csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO);
            if (status.GetModelSaveStatus() == McSimulationStatus.ModelSaveStatus.UNSAVED)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Simulation commands from the form go to the viewer job's MenuCallBack with false as the
        /// second argument, the same path ModelFormUserClose uses for the file-close command.
        /// </summary>
        public void ModelFormSimulationOperate(long lCallBackNo)
        {
            ((McDotNetViewerJob)this.m_csVJob).MenuCallBack(lCallBackNo, false);
        }

        public void ModelFormUserClose()
        {
            ((McDotNetViewerJob)this.m_csVJob).MenuCallBack(McDefine.BELVOLOR_FILE_CLOSE, false);
        }

        /// <summary>
        /// Asks the simulator to set a model's parameters: the project ID goes in SuppID, the model
        /// info as data and the element ID as sub data. Nothing is sent while there is no project
        /// info or when the model info is null.
        /// </summary>
        public void PutEventParaSet(HySID ElmID, McModelInfo McModelInfo)
        {
            if ((this.m_csProjectInfData != null) && (McModelInfo != null))
            {
                HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_SIMULATOR, HySEventObject.CMND_SIMULATION_COMMON, McDefine.MODEL_PROPERTY_SET);
                csEvent.SetToSimKind(McDefine.SIMULATOR_KIND);
                csEvent.SetSuppID(this.m_csProjectInfData.GetProjectID());
                csEvent.SetData(McModelInfo);
                csEvent.SetSubData(ElmID);
                this.PutEvent(csEvent);
            }
        }

        /// <summary>
        /// Asks the business procedure to construct this project's model. The project's simulator
        /// kind set here is replaced by McDefine.SIMULATOR_KIND in the PutEvent override.
        /// </summary>
        public void PutEventRequestBuild()
        {
            if (this.m_csProjectInfData != null)
            {
                HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_MODEL_CONSTRUCTION);
                csEvent.SetSuppID(this.m_csProjectInfData.GetProjectID());
                csEvent.SetToSimKind(this.m_csProjectInfData.GetSimulatorKind());
                this.PutEvent(csEvent);
            }
        }

        /// <summary>
        /// Maps tab indexes 0 to 3 to the four library tab change sub-events; for example, 2 gives
        /// HYM_MODEL_LIBRARY_TAB3_CHANGE. Any other index returns before anything is sent. The
        /// event is addressed to the library screen by its fixed ID.
        /// </summary>
        public void PutEventRequestLibraryTabChange(int iTabNo)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON);
            if (iTabNo == 0)
            {
                csEvent.SetSubEventNo(McDefine.HYM_MODEL_LIBRARY_TAB1_CHANGE);
            }
            else if (iTabNo == 1)
            {
                csEvent.SetSubEventNo(McDefine.HYM_MODEL_LIBRARY_TAB2_CHANGE);
            }
            else if (iTabNo == 2)
            {
                csEvent.SetSubEventNo(McDefine.HYM_MODEL_LIBRARY_TAB3_CHANGE);
            }
            else
            {
                if (iTabNo != 3)
                {
                    return;
                }
                csEvent.SetSubEventNo(McDefine.HYM_MODEL_LIBRARY_TAB4_CHANGE);
            }
            HySID csID = new HySID(McDefine.LIBRARYSCREEN_ID);
            csEvent.SetSuppID(csID);
            csEvent.SetToSimKind(this.m_csKindID);
            this.PutEvent(csEvent);
        }

        /// <summary>
        /// Requests a project load for incorporation, addressed to the project screen by its fixed
        /// ID.
        /// </summary>
        public void PutEventRequestProjectIncorporate()
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISPLY_COMMON);
            csEvent.SetSubEventNo(McDefine.BELVOLOR_MODEL_LOAD_PROJECT);
            csEvent.SetToSimKind(this.m_csKindID);
            csEvent.SetSuppID(new HySID(McDefine.PROJECTSCREEN_ID));
            this.PutEvent(csEvent);
        }

        /// <summary>
        /// Private, and called in this class only from SetViewer.
        /// </summary>
        private void PutEventRequestTreeReq()
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON);
            csEvent.SetSubEventNo(McDefine.HYM_MODEL_LIBRARY_TREE_REQUEST);
            HySID csID = new HySID(McDefine.LIBRARYSCREEN_ID);
            csEvent.SetSuppID(csID);
            csEvent.SetToSimKind(this.m_csKindID);
            this.PutEvent(csEvent);
        }

        /// <summary>
        /// Same addressing as the tree request, but with the library setup sub-event.
        /// </summary>
        public void PutEventRequestSet()
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON);
            csEvent.SetSubEventNo(McDefine.HYM_MODEL_LIBRARY_SETUP_REQUEST);
            HySID csID = new HySID(McDefine.LIBRARYSCREEN_ID);
            csEvent.SetSuppID(csID);
            csEvent.SetToSimKind(this.m_csKindID);
            this.PutEvent(csEvent);
        }

        /// <summary>
        /// Sends the structure file path as event data with the project ID and kind. A null path or
        /// missing project info sends nothing. The write request below has the same shape.
        /// </summary>
        public void PutEventRequestStructFileRead(HySString sFilePath)
        {
            if ((this.m_csProjectInfData != null) && (sFilePath != null))
            {
                HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_SIMULATION_COMMON, McDefine.HYM_STRUCT_FILE_READ_REQUEST);
                csEvent.SetSuppID(this.m_csProjectInfData.GetProjectID());
                csEvent.SetToSimKind(this.m_csProjectInfData.GetSimulatorKind());
                csEvent.SetData(sFilePath);
                this.PutEvent(csEvent);
            }
        }

        public void PutEventRequestStructFileWrite(HySString sFilePath)
        {
            if ((this.m_csProjectInfData != null) && (sFilePath != null))
            {
                HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_SIMULATION_COMMON, McDefine.HYM_STRUCT_FILE_WRITE_REQUEST);
                csEvent.SetSuppID(this.m_csProjectInfData.GetProjectID());
                csEvent.SetToSimKind(this.m_csProjectInfData.GetSimulatorKind());
                csEvent.SetData(sFilePath);
                this.PutEvent(csEvent);
            }
        }

        /// <summary>
        /// With a null ID every open property screen is refreshed. With an ID, only the matching
        /// screen is refreshed, and the loop returns after it. Each refreshed graphics element has
        /// its model info snapshot retaken, so the next PropertyInfoSet records its before-state
        /// from this point. Entries holding McStructInfo fail the cast and only get
        /// RefreshmentForm.
        /// </summary>
        public void RefreshmentPropety(HySIdentifier csElmentID)
        {
            HySString csKey = null;
            McDotNetModelPropertyScreenBase csScreen = null;
            McGraphicsElement element = null;
            for (long i = 0L; i < this.m_lScreenNum; i += 1L)
            {
                csKey = (HySString)this.m_csScreenKeyList[(int)i];
                if (csElmentID != null)
                {
                    if (csKey.Equal(csElmentID.GetString()))
                    {
                        csScreen = (McDotNetModelPropertyScreenBase)this.m_csScreenTbl[csKey];
                        element = this.m_csModelTbl[csKey] as McGraphicsElement;
                        if (element != null)
                        {
                            this.m_csModelInfoTbl[csKey] = (McModelInfo)HySDataDuplicate.DupliCateData(element.GetModelInfo());
                            csScreen.SetElementName(element.GetElementName());
                            csScreen.SetModelPropertyInfo(element.GetModelInfo().GetPropertyInfo());
                            csScreen.SetModelInitialInfo(element.GetModelInfo().GetInitialInfo());
                        }
                        csScreen.RefreshmentForm();
                        return;
                    }
                }
                else
                {
                    csScreen = (McDotNetModelPropertyScreenBase)this.m_csScreenTbl[csKey];
                    element = this.m_csModelTbl[csKey] as McGraphicsElement;
                    if (element != null)
                    {
                        this.m_csModelInfoTbl[csKey] = (McModelInfo)HySDataDuplicate.DupliCateData(element.GetModelInfo());
                        csScreen.SetElementName(element.GetElementName());
                        csScreen.SetModelPropertyInfo(element.GetModelInfo().GetPropertyInfo());
                        csScreen.SetModelInitialInfo(element.GetModelInfo().GetInitialInfo());
                    }
                    csScreen.RefreshmentForm();
                }
            }
        }

        /// <summary>
        /// Applies the form mask for the current calculation status with true as the second
        /// argument. It needs the container.
        /// </summary>
        public void RequestSimulationStartRequest()
        {
            McSimulationStatus status = (McSimulationStatus)this.m_csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO);
            this.m_csModelCtlForm.SetMask(status.GetCalcStatus(), true);
        }

        /// <summary>
        /// Opens or raises the property screen for a graphics element. If a screen for the same ID
        /// is already open, it is only activated. Otherwise, for an element with a non-empty model
        /// kind, the job is asked for a library-specific screen. If it returns none, a built-in
        /// screen is chosen by the class of the property info.
        /// </summary>
        public void ShowModelPropertyScreen(McGraphicsElement csElement)
        {
            McDotNetModelPropertyScreenBase csScreen = null;
            McDotNetModelPropertyScreenBase csOldestScreen = null;
            HySString csKey = null;
            for (long i = 0L; i < this.m_lScreenNum; i += 1L)
            {
                csKey = (HySString)this.m_csScreenKeyList[(int)i];
                if (csKey.Equal(csElement.GetID().GetString()))
                {
                    csScreen = (McDotNetModelPropertyScreenBase)this.m_csScreenTbl[csKey];
                    csScreen.ActivateForm();
                    return;
                }
            }
            // An element whose model kind string is empty gets no property screen at all.
            if (csElement.GetModelInfo().GetModelKind().GetString().ToString() != string.Empty)
            {
                // Connection info is handed to the form before the screen is created.
                this.m_csModelCtlForm.SetConnectionInfo(csElement);
                csScreen = ((McDotNetViewerJob)this.m_csVJob).CreatePropertyScreen(this.m_csKindID, this.m_csID, csElement.GetModelInfo().GetLibraryID(), csElement.GetModelInfo().GetModelKind()) as McDotNetModelPropertyScreenBase;
                if (csScreen == null)
                {
                    McPropertyInfo propertyInfo = csElement.GetModelInfo().GetPropertyInfo() as McPropertyInfo;
                    if (propertyInfo != null)
                    {
                        // The first matching type wins, and any other McPropertyInfo falls through
                        // to the generic McDotNetModelPropertyScreen. A property info that is not
                        // a McPropertyInfo leaves csScreen null, and nothing opens.
                        if (propertyInfo is McCellModelPropertyInfo)
                        {
                            csScreen = new McDotNetModelCellPropertyScreen();
                        }
                        else if (propertyInfo is McGeoMeshTranInfoPropertyInfo)
                        {
                            csScreen = new McDotNetTranInfoGeoPropertyScreen();
                        }
                        else if (propertyInfo is McMutualTranInfoProperty)
                        {
                            csScreen = new McDotNetMutualTranforPropertyScreen();
                        }
                        else if (propertyInfo is McCellArrayTranInfoPropertyInfo)
                        {
                            csScreen = new McDotNetTranInfoCellPropertyScreen();
                        }
                        else
                        {
                            csScreen = new McDotNetModelPropertyScreen();
                        }
                        // Built-in screens get the kind and ID here; screens from the job received
                        // them as CreatePropertyScreen arguments.
                        csScreen.SetSimKind(this.m_csKindID);
                        csScreen.SetID(this.m_csID);
                    }
                }
                if (csScreen != null)
                {
                    // Before the new screen is added, the oldest open screen (key list index 0) is
                    // asked BeforeCloseScreen. If it refuses, the new screen is dropped and
                    // nothing is recorded; otherwise the oldest is closed.
                    if (this.m_lScreenNum > 0L)
                    {
                        csKey = (HySString)this.m_csScreenKeyList[0];
                        csOldestScreen = (McDotNetModelPropertyScreenBase)this.m_csScreenTbl[csKey];
                        if (!csOldestScreen.BeforeCloseScreen())
                        {
                            return;
                        }
                        csOldestScreen.CloseScreen();
                    }
                    // The same ID string keys all three tables and is appended to the key list,
                    // and the count rises by one. These must stay in step, because other loops
                    // index the list by the count.
                    this.m_csScreenTbl[csElement.GetID().GetString()] = csScreen;
                    this.m_csModelTbl[csElement.GetID().GetString()] = csElement;
                    // The duplicated model info is the before-state that PropertyInfoSet later
                    // records.
                    this.m_csModelInfoTbl[csElement.GetID().GetString()] = (McModelInfo)HySDataDuplicate.DupliCateData(csElement.GetModelInfo());
                    this.m_lScreenNum += 1L;
                    this.m_csScreenKeyList.Add(csElement.GetID().GetString());
                    csScreen.SetElementDataID((HySID)csElement.GetID());
                    csScreen.SetElementName(csElement.GetElementName());
                    csScreen.SetModelPropertyInfo(csElement.GetModelInfo().GetPropertyInfo());
                    csScreen.SetModelInitialInfo(csElement.GetModelInfo().GetInitialInfo());
                    // Data and the back reference are set before Initialize, and the viewer before
                    // ShowScreen.
                    csScreen.SetModelCtlScreen(this);
                    csScreen.Initialize();
                    csScreen.SetViewer(this.m_csDotNetVeiewer);
                    csScreen.ShowScreen();
                }
            }
        }

        /// <summary>
        /// Same flow for the project's structure, with three differences: there is no built-in
        /// fallback when the job returns no screen, the screen is named after the project, and it
        /// receives no initial info.
        /// </summary>
        public void ShowModelPropertyScreen(McStructInfo csStructInfo)
        {
            McDotNetModelPropertyScreenBase csScreen = null;
            McDotNetModelPropertyScreenBase csOldestScreen = null;
            HySString csKey = null;
            for (long i = 0L; i < this.m_lScreenNum; i += 1L)
            {
                csKey = (HySString)this.m_csScreenKeyList[(int)i];
                if (csKey.Equal(csStructInfo.GetID().GetString()))
                {
                    csScreen = (McDotNetModelPropertyScreenBase)this.m_csScreenTbl[csKey];
                    csScreen.ActivateForm();
                    return;
                }
            }
            if (csStructInfo.GetModelInfo().GetModelKind().GetString().ToString() != string.Empty)
            {
                csScreen = ((McDotNetViewerJob)this.m_csVJob).CreatePropertyScreen(this.m_csKindID, this.m_csID, csStructInfo.GetModelInfo().GetLibraryID(), csStructInfo.GetModelInfo().GetModelKind()) as McDotNetModelPropertyScreenBase;
                if (csScreen != null)
                {
                    if (this.m_lScreenNum > 0L)
                    {
                        csKey = (HySString)this.m_csScreenKeyList[0];
                        csOldestScreen = (McDotNetModelPropertyScreenBase)this.m_csScreenTbl[csKey];
                        if (!csOldestScreen.BeforeCloseScreen())
                        {
                            return;
                        }
                        csOldestScreen.CloseScreen();
                    }
                    this.m_csScreenTbl[csStructInfo.GetID().GetString()] = csScreen;
                    // m_csModelTbl holds a McStructInfo for this key; PropertyInfoSet recognises
                    // it and marks the history entry with true.
                    this.m_csModelTbl[csStructInfo.GetID().GetString()] = csStructInfo;
                    this.m_csModelInfoTbl[csStructInfo.GetID().GetString()] = (McModelInfo)HySDataDuplicate.DupliCateData(csStructInfo.GetModelInfo());
                    this.m_lScreenNum += 1L;
                    this.m_csScreenKeyList.Add(csStructInfo.GetID().GetString());
                    csScreen.SetElementDataID((HySID)csStructInfo.GetID());
                    csScreen.SetElementName(this.m_csProjectName);
                    csScreen.SetModelPropertyInfo(csStructInfo.GetModelInfo().GetPropertyInfo());
                    csScreen.SetModelCtlScreen(this);
                    csScreen.Initialize();
                    csScreen.SetViewer(this.m_csDotNetVeiewer);
                    csScreen.ShowScreen();
                }
            }
        }

        /// <summary>
        /// Resolves the ID through the form's element search; an ID the form does not find opens
        /// nothing.
        /// </summary>
        public void ShowModelPropertyScreen(HySIdentifier csElementID)
        {
            McGraphicsElement element = this.m_csModelCtlForm.SearchSelectElement(csElementID);
            if (element != null)
            {
                this.ShowModelPropertyScreen(element);
            }
        }

        /// <summary>
        /// Returns the element or structure shown by the open property screen with this key, or
        /// null when no open screen has it.
        /// </summary>
        public HySDataRoot GetPropertyDispElement(HySString csString)
        {
            HySString csKey = null;
            HySDataRoot root = null;
            for (long i = 1L; i <= this.m_lScreenNum; i += 1L)
            {
                csKey = (HySString)this.m_csScreenKeyList[(int)(i - 1L)];
                if (csKey.Equal(csString))
                {
                    root = (HySDataRoot)this.m_csModelTbl[csKey];
                    break;
                }
            }
            return root;
        }

        /// <summary>
        /// Relays selected status events about this project to the common display procedure; each
        /// case requires SuppID to equal this screen's ID. The active-project-name broadcast and
        /// the start of a simulation become NOTICE_ACTIVE_EVENT, and the model screen close becomes
        /// NOTICE_MODEL_CLOSE. Stop, complete and abend keep their event number as the sub-event.
        /// Returns true when nothing is relayed, otherwise the viewer's PutEvent result.
        /// </summary>
        public bool MoniterPutEvent(HySSysEvent csEvent)
        {
            bool bRtn = true;
            long eventNo = ((HySEventObject)csEvent).GetEventNo();
            long subEventNo = ((HySEventObject)csEvent).GetSubEventNo();
            HySID suppID = ((HySEventObject)csEvent).GetSuppID();
            HySObjectKind toSimKind = (HySObjectKind)((HySEventObject)csEvent).GetToSimKind();
            bool bForward = false;
            if (eventNo == HySEventObject.CMND_BROADCAST_SCREEN)
            {
                if ((subEventNo == McDefine.HYM_ACTIVE_PROJECT_NAME_SETUP_INFORMATION) && this.m_csID.Equals(suppID))
                {
                    subEventNo = HySDispDefine.NOTICE_ACTIVE_EVENT;
                    bForward = true;
                }
            }
            else if (eventNo == HySEventObject.CMND_DISPLY_COMMON)
            {
                if ((subEventNo == McDefine.HYM_MODEL_SCREEN_CLOSE) && this.m_csID.Equals(suppID))
                {
                    subEventNo = HySDispDefine.NOTICE_MODEL_CLOSE;
                    bForward = true;
                }
            }
            else if (eventNo == HySEventObject.NOTICE_START_SIMULATION)
            {
                if (this.m_csID.Equals(suppID))
                {
                    subEventNo = HySDispDefine.NOTICE_ACTIVE_EVENT;
                    bForward = true;
                }
            }
            else if (((eventNo == HySEventObject.NOTICE_STOP_SIMULATION) || (eventNo == HySEventObject.NOTICE_COMPLETE_SIMULATION)) || (eventNo == HySEventObject.NOTICE_SIMULATION_ABEND))
            {
                if (this.m_csID.Equals(suppID))
                {
                    subEventNo = eventNo;
                    bForward = true;
                }
            }
            if (bForward)
            {
                // The relayed event goes straight to the viewer's PutEvent, so the override in
                // this class does not replace its COMMON_DISP_BUSIPROCEDURE target kind.
                HySEventObject csDispEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON);
                csDispEvent.SetFromSimKind(McDefine.SIMULATOR_KIND);
                csDispEvent.SetToSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
                csDispEvent.SetSuppID((HySID)this.GetID());
                csDispEvent.SetSubEventNo(subEventNo);
                bRtn = ((HySSysUnit)this.m_csDotNetVeiewer).PutEvent(csDispEvent);
            }
            return bRtn;
        }

        /// <summary>
        /// After the base notice, a screen that IsActive reports as inactive is activated. Its
        /// status is set, property screens are shown, the active project is broadcast with the
        /// container attached, menus are updated and the simple map is shown. A screen already
        /// active is only restored if minimized.
        /// </summary>
        public override void NoticeActive()
        {
            base.NoticeActive();
            HySString csKey = null;
            if (!base.IsActive())
            {
                this.SetScreenStatus(true);
                for (long i = 0L; i < this.m_lScreenNum; i += 1L)
                {
                    csKey = (HySString)this.m_csScreenKeyList[(int)i];
                    ((McDotNetModelPropertyScreenBase)this.m_csScreenTbl[csKey]).ShowScreen();
                }
                HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_BROADCAST_SCREEN);
                csEvent.SetSubEventNo(McDefine.HYM_ACTIVE_PROJECT_NAME_SETUP_INFORMATION);
                csEvent.SetToSimKind(this.m_csKindID);
                csEvent.SetSuppID((HySID)this.m_csID);
                csEvent.SetData(this.m_csDataContainer);
                ((HySDotNetViewerJob)this.m_csVJob).AllScreenStatusSet(csEvent);
                // The broadcast was handed to the job's AllScreenStatusSet just above, before
                // being sent here.
                this.PutEvent(csEvent);
                this.ChangeMenuStatus();
                this.m_csModelCtlForm.SimpleMapVisibleChange(true);
            }
            else if (this.m_csModelCtlForm.WindowState == FormWindowState.Minimized)
            {
                this.NormalizeScreen();
            }
        }

        /// <summary>
        /// false hides the property screens and the simple map; the null check on the form covers
        /// calls after CloseScreen. true, when a container is present, updates the main window's
        /// status display from the calculation status.
        /// </summary>
        public override void SetScreenStatus(bool bStatus)
        {
            HySString csKey = null;
            this.m_bActive = bStatus;
            if (!this.m_bActive)
            {
                for (long i = 0L; i < this.m_lScreenNum; i += 1L)
                {
                    csKey = (HySString)this.m_csScreenKeyList[(int)i];
                    ((McDotNetModelPropertyScreenBase)this.m_csScreenTbl[csKey]).HideScreen();
                }
                if (this.m_csModelCtlForm != null)
                {
                    this.m_csModelCtlForm.SimpleMapVisibleChange(false);
                }
            }
            else if (this.m_csDataContainer != null)
            {
                McSimulationStatus.CalculationStatus calcStatus = ((McSimulationStatus)this.m_csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO)).GetCalcStatus();
                HySID csID = (HySID)this.m_csDataContainer.GetID();
                HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.ARBITRARY_EVENT);
                csEvent.SetSuppID(csID);
                csEvent.SetToSimKind(McDefine.SIMULATOR_KIND);
                // CALCULATING maps to NOTICE_START_SIMULATION, FINISHED to
                // NOTICE_COMPLETE_SIMULATION, FINISHED_STOP to NOTICE_STOP_SIMULATION and
                // INTERRUPTED to NOTICE_PAUSE_SIMULATION. INITIAL or any other status leaves the
                // event as constructed, with ARBITRARY_EVENT.
                if (calcStatus == McSimulationStatus.CalculationStatus.CALCULATING)
                {
                    csEvent.SetEventNo(HySEventObject.NOTICE_START_SIMULATION);
                }
                else if (calcStatus == McSimulationStatus.CalculationStatus.FINISHED)
                {
                    csEvent.SetEventNo(HySEventObject.NOTICE_COMPLETE_SIMULATION);
                }
                else if (calcStatus == McSimulationStatus.CalculationStatus.FINISHED_STOP)
                {
                    csEvent.SetEventNo(HySEventObject.NOTICE_STOP_SIMULATION);
                }
                else if (calcStatus == McSimulationStatus.CalculationStatus.INTERRUPTED)
                {
                    csEvent.SetEventNo(HySEventObject.NOTICE_PAUSE_SIMULATION);
                }
                ((HySDotNetViewer)this.m_csDotNetVeiewer).GetMainForm().DispStatus(csEvent);
            }
        }

        /// <summary>
        /// Closes every property screen, then broadcasts that the project is closed. Each step
        /// takes the first key, because entries leave from the front; the loop runs as many times
        /// as the count at entry.
        /// </summary>
        public void NoticeClosed()
        {
            HySString csKey = null;
            for (long i = this.m_lScreenNum; i > 0L; i -= 1L)
            {
                csKey = (HySString)this.m_csScreenKeyList[0];
                ((McDotNetModelPropertyScreenBase)this.m_csScreenTbl[csKey]).CloseScreen();
                // If the key has already left the list during CloseScreen, the Contains test fails
                // and the count is not lowered a second time.
                if (this.m_csScreenKeyList.Contains(csKey))
                {
                    this.m_csScreenKeyList.Remove(csKey);
                    this.m_csScreenTbl.Remove(csKey);
                    this.m_lScreenNum -= 1L;
                }
                csKey = null;
            }
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_BROADCAST_SCREEN);
            csEvent.SetSubEventNo(McDefine.HYM_CLOSED_PROJECT_NAME_SETUP_INFORMATION);
            csEvent.SetToSimKind(this.m_csKindID);
            csEvent.SetSuppID((HySID)this.m_csID);
            this.PutEvent(csEvent);
        }

        /// <summary>
        /// Every event sent through this override gets McDefine.SIMULATOR_KIND as its target kind,
        /// replacing any kind the caller set, such as the project's kind in PutEventRequestBuild.
        /// Methods that need another target kind call the viewer's PutEvent directly.
        /// </summary>
        public override bool PutEvent(HySSysEvent csEvent)
        {
            ((HySEventObject)csEvent).SetToSimKind(McDefine.SIMULATOR_KIND);
            return ((HySSysUnit)this.m_csDotNetVeiewer).PutEvent(csEvent);
        }

        /// <summary>
        /// Asks the common display procedure for the latest evaluation screen with no search
        /// condition. The sub data joins the screen ID, project name and element ID with commas;
        /// for P, Q and R it is "P,Q,R".
        /// </summary>
        public void PutEvaluationMenuEvent(HySIdentifier csElementID, HySKind csDispKind)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISP_SCREEN);
            csEvent.SetFrom(HySSysEvent.OBJID_SIMULATOR);
            csEvent.SetFromSimKind(McDefine.SIMULATOR_KIND);
            csEvent.SetToSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
            csEvent.SetData(csDispKind);
            csEvent.SetSubEventNo(HySDispDefine.NOTICE_NO_SEARCH_CONDITION_SCREEN_LATEST);
            HySString csSubData = new HySString(this.GetID().ToString() + "," + this.GetProjectName().ToString() + "," + csElementID.ToString());
            csEvent.SetSubData(csSubData);
            ((HySSysUnit)this.m_csDotNetVeiewer).PutEvent(csEvent);
        }

        /// <summary>
        /// The second SetToSimKind overwrites the first, so the target kind is
        /// COMMON_DISP_BUSIPROCEDURE. The element ID travels as response info.
        /// </summary>
        public void LineGraphScreenActiveEvent(HySIdentifier csElementID)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON);
            csEvent.SetToSimKind(McDefine.SIMULATOR_KIND);
            csEvent.SetFrom(HySSysEvent.OBJID_SIMULATOR);
            csEvent.SetFromSimKind(McDefine.SIMULATOR_KIND);
            csEvent.SetToSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
            csEvent.SetData(HySDefine.DISP_FORM_MONITER);
            csEvent.SetSuppID((HySID)this.GetID());
            csEvent.SetResponseInfo((HySID)csElementID);
            csEvent.SetSubEventNo(HySDispDefine.NOTICE_ACTIVE_EVENT);
            ((HySSysUnit)this.m_csDotNetVeiewer).PutEvent(csEvent);
        }

        /// <summary>
        /// Same addressing as LineGraphScreenActiveEvent, but sent as a display-screen command that
        /// carries the pattern list as sub data.
        /// </summary>
        public void LineGraphScreenDispEvent(HySIdentifier csElementID, HySDataLinkedList csPatternID)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISP_SCREEN);
            csEvent.SetToSimKind(McDefine.SIMULATOR_KIND);
            csEvent.SetFrom(HySSysEvent.OBJID_SIMULATOR);
            csEvent.SetFromSimKind(McDefine.SIMULATOR_KIND);
            csEvent.SetToSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
            csEvent.SetData(HySDefine.DISP_FORM_MONITER);
            csEvent.SetSuppID((HySID)this.GetID());
            csEvent.SetResponseInfo((HySID)csElementID);
            csEvent.SetSubData(csPatternID);
            ((HySSysUnit)this.m_csDotNetVeiewer).PutEvent(csEvent);
        }

        /// <summary>
        /// Same addressing again, as a close-screen command.
        /// </summary>
        public void LineGraphScreenCloseEvent(HySIdentifier csElementID)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_CLOSE_SCREEN);
            csEvent.SetToSimKind(McDefine.SIMULATOR_KIND);
            csEvent.SetFrom(HySSysEvent.OBJID_SIMULATOR);
            csEvent.SetFromSimKind(McDefine.SIMULATOR_KIND);
            csEvent.SetToSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
            csEvent.SetData(HySDefine.DISP_FORM_MONITER);
            csEvent.SetSuppID((HySID)this.GetID());
            csEvent.SetResponseInfo((HySID)csElementID);
            ((HySSysUnit)this.m_csDotNetVeiewer).PutEvent(csEvent);
        }

        /// <summary>
        /// Handles every event addressed to this screen. ARBITRARY_EVENT carries the data container
        /// and log requests, and CMND_DISPLY_COMMON carries form updates. Simulation and
        /// construction notices are handled only when SuppID equals this screen's ID, and external
        /// tool notices toggle the simulation buttons. Every event is then offered to
        /// MoniterPutEvent. The return value is true only where a branch set it.
        /// </summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            bool bRtn = false;
            HySEventObject csAckEvent = null;
            long eventNo = ((HySEventObject)csEvent).GetEventNo();
            long subEventNo = ((HySEventObject)csEvent).GetSubEventNo();
            HySID suppID = ((HySEventObject)csEvent).GetSuppID();
            HySObjectKind toSimKind = (HySObjectKind)((HySEventObject)csEvent).GetToSimKind();
            if (eventNo == HySEventObject.ARBITRARY_EVENT)
            {
                if (subEventNo == McDefine.HYM_DATACONTAINER_SEND)
                {
                    // The container must be stored first, because the structure, project info,
                    // name and status read next, and most other methods, come from it.
                    this.m_csDataContainer = (HySSimulationDataContainer)((HySEventObject)csEvent).GetData();
                    McStructInfo csStructInfo = (McStructInfo)this.m_csDataContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO);
                    // CheckModelDispOff gets the new structure before SetStructInfo, the same
                    // order as in the structure file read branch.
                    this.m_csModelCtlForm.CheckModelDispOff(csStructInfo);
                    McStructCheckData csStructCheckData = (McStructCheckData)this.m_csDataContainer.GetData(McDefine.HYM_DATA_CHECK_INFO);
                    this.m_csProjectInfData = (McProjectInfData)this.m_csDataContainer.GetData(McDefine.HYM_DATA_PROJECT_INFO);
                    this.m_csProjectName = this.m_csProjectInfData.GetDispProjectName();
                    this.m_csModelCtlForm.SetStructInfo(csStructInfo);
                    this.m_csModelCtlForm.SetStructCheckData(csStructCheckData);
                    McSimulationStatus status = (McSimulationStatus)this.m_csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO);
                    this.m_csModelCtlForm.SetMask(status.GetCalcStatus(), false);
                    // ReDrawScreen needs m_csProjectName, which is set a few lines above, and
                    // adopts the container's ID as this screen's ID.
                    this.ReDrawScreen((HySID)this.m_csDataContainer.GetID());
                    ((HySDotNetViewerJob)this.m_csVJob).ActivateAllScreen();
                    // The form became active before its container came (its broadcast had no
                    // data): the other screens learn the active project now.
                    if (base.IsActive())
                    {
                        this.m_bActive = false;
                        this.NoticeActive();
                    }
                    ((HySDotNetViewer)this.m_csDotNetVeiewer).GetMainForm().Cursor = Cursors.Default;
                    // The acknowledgement carries the incoming SuppID with
                    // HYM_NOTICE_DATACONTAINER_SET, and its send result becomes the return value.
                    // The PutEvent override replaces the kind copied here.
                    csAckEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.ARBITRARY_EVENT);
                    csAckEvent.SetToSimKind(toSimKind);
                    csAckEvent.SetSuppID(suppID);
                    csAckEvent.SetSubEventNo(McDefine.HYM_NOTICE_DATACONTAINER_SET);
                    bRtn = this.PutEvent(csAckEvent);
                }
                else if (subEventNo == McDefine.HYM_MODELLOG_DISP_REQUEST)
                {
                    // Reads the log from the stored container, so this branch relies on an earlier
                    // container send.
                    McModelLogData csLogData = (McModelLogData)this.m_csDataContainer.GetData(McDefine.HYM_DATA_LOG_INFO);
                    this.m_csModelCtlForm.ClearModelLogData();
                    this.m_csModelCtlForm.SetModelLogData(csLogData);
                    bRtn = true;
                }
            }
            else if (eventNo == HySEventObject.CMND_DISPLY_COMMON)
            {
                if (subEventNo == McDefine.HYM_ELEMENT_MODEL_SET)
                {
                    // These four branches pass the event's McModelInfo to the matching form setter
                    // and report true.
                    this.m_csModelCtlForm.ElementModelSet((McModelInfo)((HySEventObject)csEvent).GetData());
                    bRtn = true;
                }
                else if (subEventNo == McDefine.HYM_INPUT_DATA_SET)
                {
                    this.m_csModelCtlForm.InputDataSet((McModelInfo)((HySEventObject)csEvent).GetData());
                    bRtn = true;
                }
                else if (subEventNo == McDefine.HYM_OUTPUT_DATA_SET)
                {
                    this.m_csModelCtlForm.OutputDataSet((McModelInfo)((HySEventObject)csEvent).GetData());
                    bRtn = true;
                }
                else if (subEventNo == McDefine.HYM_TRANSMISSION_INFORMATION_TYPE_SET)
                {
                    this.m_csModelCtlForm.TransInfoTypeSet((McModelInfo)((HySEventObject)csEvent).GetData());
                    bRtn = true;
                }
                else if (subEventNo == McDefine.HYM_LIBRARY_DATA_CANCEL)
                {
                    this.m_csModelCtlForm.LibraryDataCancel();
                    bRtn = true;
                }
                else if (subEventNo == McDefine.HYM_NOTICE_MODEL_SCREEN_ACTIVE)
                {
                    // Raises the form, marks this screen active and hands the notice to every
                    // screen of the job.
                    this.m_csModelCtlForm.ActiveModelForm();
                    this.SetScreenStatus(true);
                    ((HySDotNetViewerJob)this.m_csVJob).AllScreenStatusSet(csEvent);
                    bRtn = true;
                }
                else if (subEventNo == McDefine.HYM_NOTICE_STRUCT_FILE_READ_REQUEST)
                {
                    McStructInfo csStructInfo = (McStructInfo)this.m_csDataContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO);
                    this.m_csModelCtlForm.CheckModelDispOff(csStructInfo);
                    this.m_csModelCtlForm.SetStructInfo(csStructInfo);
                    McStructCheckData csStructCheckData = (McStructCheckData)this.m_csDataContainer.GetData(McDefine.HYM_DATA_CHECK_INFO);
                    // Removes check entries from the last index down to 0, so each removal leaves
                    // the remaining indexes valid; a count of 3 removes 2, 1, then 0. The emptied
                    // check data is then handed to the form.
                    int iCheckIdx = ((int)csStructCheckData.GetCheckDataCount()) - 1;
                    while (iCheckIdx >= 0)
                    {
                        csStructCheckData.RemoveCheckData(iCheckIdx);
                        iCheckIdx--;
                    }
                    this.m_csModelCtlForm.SetStructCheckData(csStructCheckData);
                    McSimulationStatus status = (McSimulationStatus)this.m_csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO);
                    // A freshly read structure is marked not constructed, unmodified, unsaved and
                    // in the initial calculation state, and the mask and menus follow that state.
                    status.SetModelConStatus(McSimulationStatus.ModelConstructionStatus.NOT_CONSTRUCTED);
                    status.SetModelModStatus(McSimulationStatus.ModelModificationStatus.UNMODIFIED);
                    status.SetModelSaveStatus(McSimulationStatus.ModelSaveStatus.UNSAVED);
                    status.SetCalcStatus(McSimulationStatus.CalculationStatus.INITIAL);
                    this.m_csModelCtlForm.SetMask(status.GetCalcStatus(), false);
                    this.ChangeMenuStatus();
                    bRtn = true;
                }
                else if (subEventNo == McDefine.HYM_NOTICE_STRUCT_FILE_WRITE_REQUEST)
                {
                    // The write notice only reports true.
                    bRtn = true;
                }
                else if (subEventNo == McDefine.HYM_HISTORY_FILE_UPDATE_REQUEST)
                {
                    // This branch and the incorporate and tree branches below do their work but
                    // leave the return value false.
                    this.m_csModelCtlForm.HistoryFileUpdate();
                }
                else if (subEventNo == McDefine.HYM_INCORPORATE_PROJECT)
                {
                    HySSimulationDataContainer container = (HySSimulationDataContainer)((HySEventObject)csEvent).GetData();
                    McStructInfo csStructInfo = (McStructInfo)container.GetData(McDefine.HYM_DATA_STRUCT_INFO);
                    McProjectInfData csProjectInfData = (McProjectInfData)container.GetData(McDefine.HYM_DATA_PROJECT_INFO);
                    HySString projectName = csProjectInfData.GetProjectName();
                    // Uses the first McFigureUnityFactory in the manager's order; with none, no
                    // project is incorporated.
                    HySFactoryManager factoryManager = ((MiteTro.HYSSOP.CoreImpl.HSViewer.HySViewerBase)this.m_csDotNetVeiewer).GetFactoryManager();
                    McFigureUnityFactory factory = null;
                    long factoryNum = factoryManager.GetFactoryNum();
                    for (long i = 0L; i < factoryNum; i += 1L)
                    {
                        factory = factoryManager.GetFactory(i) as McFigureUnityFactory;
                        if (factory != null)
                        {
                            break;
                        }
                    }
                    if (factory != null)
                    {
                        McModelFactorySet modelFactorySet = factory.GetModelFactorySet();
                        this.m_csModelCtlForm.ProjectIncorporateProjectLoad(projectName, csStructInfo, modelFactorySet);
                    }
                }
                else if (subEventNo == McDefine.HYM_MODEL_LIBRARY_TREE_DATA)
                {
                    McTreeData csTreeData = (McTreeData)((HySEventObject)csEvent).GetData();
                    this.m_csModelCtlForm.PopupMenuMakeLibraryTree(csTreeData);
                }
            }
            else if (((((eventNo == HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION) || (eventNo == HySEventObject.NOTICE_NG_MODEL_CONSTRUCTION)) || ((eventNo == HySEventObject.NOTICE_START_SIMULATION) || (eventNo == HySEventObject.NOTICE_PAUSE_SIMULATION))) || (((eventNo == HySEventObject.NOTICE_STOP_SIMULATION) || (eventNo == HySEventObject.NOTICE_COMPLETE_SIMULATION)) || ((eventNo == HySEventObject.NOTICE_SIMULATION_ABEND) || (eventNo == HySEventObject.NOTICE_INITIALIZE_SIMULATION)))) && this.m_csID.Equals(suppID))
            {
                // For construction results, the mask's second argument is false after success and
                // true after failure. In both cases the log is cleared, a duplicate of the check
                // data is shown and the history file is updated.
                if ((eventNo == HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION) || (eventNo == HySEventObject.NOTICE_NG_MODEL_CONSTRUCTION))
                {
                    GC.Collect();
                    McSimulationStatus status = (McSimulationStatus)this.m_csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO);
                    if (eventNo == HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION)
                    {
                        this.m_csModelCtlForm.SetMask(status.GetCalcStatus(), false);
                    }
                    else
                    {
                        this.m_csModelCtlForm.SetMask(status.GetCalcStatus(), true);
                    }
                    this.m_csModelCtlForm.ClearModelLogData();
                    McStructCheckData csStructCheckData = (McStructCheckData)HySDataDuplicate.DupliCateData(this.m_csDataContainer.GetData(McDefine.HYM_DATA_CHECK_INFO));
                    this.m_csModelCtlForm.SetStructCheckData(csStructCheckData);
                    this.m_csModelCtlForm.HistoryFileUpdateModelConstruction();
                    bRtn = true;
                }
                else if (eventNo == HySEventObject.NOTICE_START_SIMULATION)
                {
                    // Start of a simulation shows a duplicate of the check data and the mask with
                    // true; the log is left as it is.
                    McStructCheckData csStructCheckData = (McStructCheckData)HySDataDuplicate.DupliCateData(this.m_csDataContainer.GetData(McDefine.HYM_DATA_CHECK_INFO));
                    this.m_csModelCtlForm.SetStructCheckData(csStructCheckData);
                    McSimulationStatus status = (McSimulationStatus)this.m_csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO);
                    this.m_csModelCtlForm.SetMask(status.GetCalcStatus(), true);
                    this.m_csModelCtlForm.HistoryFileUpdateModelConstruction();
                    bRtn = true;
                }
                else if (eventNo == HySEventObject.NOTICE_INITIALIZE_SIMULATION)
                {
                    McSimulationStatus status = (McSimulationStatus)this.m_csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO);
                    // A successful initialization only clears the log. Any other sub-event also
                    // shows the stored log and a duplicate of the check data.
                    if (subEventNo == McDefine.HYM_OK_SUBEVENT)
                    {
                        this.m_csModelCtlForm.SetMask(status.GetCalcStatus(), false);
                        this.m_csModelCtlForm.ClearModelLogData();
                    }
                    else
                    {
                        this.m_csModelCtlForm.SetMask(status.GetCalcStatus(), true);
                        this.m_csModelCtlForm.ClearModelLogData();
                        McModelLogData csLogData = (McModelLogData)this.m_csDataContainer.GetData(McDefine.HYM_DATA_LOG_INFO);
                        this.m_csModelCtlForm.SetModelLogData(csLogData);
                        McStructCheckData csStructCheckData = (McStructCheckData)HySDataDuplicate.DupliCateData(this.m_csDataContainer.GetData(McDefine.HYM_DATA_CHECK_INFO));
                        this.m_csModelCtlForm.SetStructCheckData(csStructCheckData);
                    }
                    this.m_csModelCtlForm.HistoryFileUpdateModelConstruction();
                    bRtn = true;
                }
                else if (((eventNo == HySEventObject.NOTICE_PAUSE_SIMULATION) || (eventNo == HySEventObject.NOTICE_STOP_SIMULATION)) || ((eventNo == HySEventObject.NOTICE_SIMULATION_ABEND) || (eventNo == HySEventObject.NOTICE_COMPLETE_SIMULATION)))
                {
                    // Pause, stop, abend and completion all show the mask with true, refresh the
                    // check data and log, and update the history file.
                    McSimulationStatus status = (McSimulationStatus)this.m_csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO);
                    this.m_csModelCtlForm.SetMask(status.GetCalcStatus(), true);
                    McStructCheckData csStructCheckData = (McStructCheckData)HySDataDuplicate.DupliCateData(this.m_csDataContainer.GetData(McDefine.HYM_DATA_CHECK_INFO));
                    this.m_csModelCtlForm.SetStructCheckData(csStructCheckData);
                    this.m_csModelCtlForm.ClearModelLogData();
                    McModelLogData csLogData = (McModelLogData)this.m_csDataContainer.GetData(McDefine.HYM_DATA_LOG_INFO);
                    this.m_csModelCtlForm.SetModelLogData(csLogData);
                    this.m_csModelCtlForm.HistoryFileUpdateModelConstruction();
                    bRtn = true;
                }
            }
            else if (eventNo == HySEventObject.NOTICE_DISPLY_OK)
            {
                // A screen-close notice from the display side is passed to the form with the
                // notice's SuppID.
                if (subEventNo == HySDispDefine.NOTICE_SCREEN_CLOSE)
                {
                    this.m_csModelCtlForm.LineGraphScreenClose(suppID);
                }
            }
            else if ((eventNo != HySEventObject.NOTICE_EXTDBTOOL_RSD_RUN_COMPLETE) && (eventNo != HySEventObject.NOTICE_EXTDBTOOL_RSD_EXIT_COMPLETE))
            {
                // The RW and RSD tool notices are handled alike: a run notice disables the
                // simulation buttons. An exit notice enables them again only when the main
                // window's IsDBToolRun returns false.
                if (eventNo == HySEventObject.NOTICE_EXTDBTOOL_RW_RUN_COMPLETE)
                {
                    this.m_csModelCtlForm.ChangeSimulationButtonStatus(false);
                }
                else if ((eventNo == HySEventObject.NOTICE_EXTDBTOOL_RW_EXIT_COMPLETE) && !((HySDotNetViewer)this.m_csDotNetVeiewer).GetMainForm().IsDBToolRun())
                {
                    this.m_csModelCtlForm.ChangeSimulationButtonStatus(true);
                }
            }
            else if (eventNo == HySEventObject.NOTICE_EXTDBTOOL_RSD_RUN_COMPLETE)
            {
                this.m_csModelCtlForm.ChangeSimulationButtonStatus(false);
            }
            else if ((eventNo == HySEventObject.NOTICE_EXTDBTOOL_RSD_EXIT_COMPLETE) && !((HySDotNetViewer)this.m_csDotNetVeiewer).GetMainForm().IsDBToolRun())
            {
                this.m_csModelCtlForm.ChangeSimulationButtonStatus(true);
            }
            // Every event, handled or not, reaches MoniterPutEvent, whose result is ignored here.
            this.MoniterPutEvent(csEvent);
            return bRtn;
        }

        /// <summary>
        /// Records a property change in the form's history after refreshing its property list. The
        /// list holds the element ID, the before-state snapshot, a duplicate of the current model
        /// info, true for a structure or false for a graphics element, and a final false. If the
        /// key maps to neither type, the list has only the ID, the snapshot and false. bSetMode is
        /// passed straight to ReconstructionPointSave.
        /// </summary>
        public void PropertyInfoSet(HySID csElementID, bool bSetMode)
        {
            this.m_csModelCtlForm.PropertyListEdit(0, false);
            this.m_csModelCtlForm.RefreshmentModelCtlForm();
            McHistoryData data = new McHistoryData();
            data.Kind = McHistoryData.OperationKind.PROPERTY_CHANGE;
            List<object> list = new List<object>();
            list.Add(csElementID);
            // For an ID with no open property screen, the Hashtable yields null here.
            list.Add((McModelInfo)this.m_csModelInfoTbl[csElementID.GetString()]);
            if (this.m_csModelTbl[csElementID.GetString()] is McGraphicsElement)
            {
                list.Add((McModelInfo)HySDataDuplicate.DupliCateData(((McGraphicsElement)this.m_csModelTbl[csElementID.GetString()]).GetModelInfo()));
                list.Add(false);
            }
            else if (this.m_csModelTbl[csElementID.GetString()] is McStructInfo)
            {
                list.Add((McModelInfo)HySDataDuplicate.DupliCateData(((McStructInfo)this.m_csModelTbl[csElementID.GetString()]).GetModelInfo()));
                list.Add(true);
            }
            list.Add(false);
            data.HistoryData = list;
            if (bSetMode)
            {
                this.m_csModelCtlForm.ReconstructionPointSave(true, data);
            }
            else
            {
                this.m_csModelCtlForm.ReconstructionPointSave(false, data);
            }
        }

        /// <summary>
        /// Closes all property screens from the last opened back to the first. Going backwards
        /// keeps the remaining indexes valid if a close removes its own entry from the list.
        /// </summary>
        public void PropetyScreenClose()
        {
            HySString csKey = null;
            for (long i = this.m_lScreenNum; i > 0L; i -= 1L)
            {
                csKey = (HySString)this.m_csScreenKeyList[(int)(i - 1L)];
                ((McDotNetModelPropertyScreenBase)this.m_csScreenTbl[csKey]).CloseScreen();
            }
        }

        /// <summary>
        /// Closes only the first screen whose key matches, then stops; an unknown ID closes
        /// nothing.
        /// </summary>
        public void PropetyScreenClose(HySIdentifier csElmentID)
        {
            HySString csKey = null;
            for (long i = 1L; i <= this.m_lScreenNum; i += 1L)
            {
                csKey = (HySString)this.m_csScreenKeyList[(int)(i - 1L)];
                if (csKey.Equal(csElmentID.GetString()))
                {
                    ((McDotNetModelPropertyScreenBase)this.m_csScreenTbl[csKey]).CloseScreen();
                    return;
                }
            }
        }

        /// <summary>
        /// Sends the element's current model info to the simulator, refreshes the form's property
        /// list and records a history entry as PropertyInfoSet does. Here the list always ends with
        /// false, true, and the entry is saved with false. Keys holding McStructInfo or nothing are
        /// ignored.
        /// </summary>
        public void ReqPropertyInfoSetEvent(HySID csElementID)
        {
            McGraphicsElement element = this.m_csModelTbl[csElementID.GetString()] as McGraphicsElement;
            if (element != null)
            {
                McModelInfo modelInfo = element.GetModelInfo();
                this.PutEventParaSet(csElementID, modelInfo);
                this.m_csModelCtlForm.PropertyListEdit(0, false);
                this.m_csModelCtlForm.RefreshmentModelCtlForm();
                McHistoryData data = new McHistoryData();
                data.Kind = McHistoryData.OperationKind.PROPERTY_CHANGE;
                List<object> list = new List<object>();
                list.Add(csElementID);
                list.Add((McModelInfo)this.m_csModelInfoTbl[csElementID.GetString()]);
                list.Add((McModelInfo)HySDataDuplicate.DupliCateData(element.GetModelInfo()));
                list.Add(false);
                list.Add(true);
                data.HistoryData = list;
                this.m_csModelCtlForm.ReconstructionPointSave(false, data);
            }
        }

        /// <summary>
        /// Removes one property screen from all four collections and lowers the count. A key with
        /// no screen in the table changes nothing, so removing the same key twice lowers the count
        /// only once.
        /// </summary>
        public void DeleteScreen(HySString csString)
        {
            if (((McDotNetModelPropertyScreenBase)this.m_csScreenTbl[csString]) != null)
            {
                this.m_csScreenTbl.Remove(csString);
                this.m_csModelTbl.Remove(csString);
                this.m_csModelInfoTbl.Remove(csString);
                this.m_csScreenKeyList.Remove(csString);
                this.m_lScreenNum -= 1L;
            }
        }

        /// <summary>
        /// Selects the element on the form; the element found is not used here.
        /// </summary>
        public void SelectiveDisplaySpecifiedElement(HySIdentifier csElementID)
        {
            this.m_csModelCtlForm.SearchSelectElement(csElementID);
        }

        /// <summary>
        /// Only an active screen brings its form forward and refreshes the menu masks.
        /// </summary>
        public override void ActivateForm()
        {
            if (base.IsActive())
            {
                this.m_csModelCtlForm.Activate();
                this.ChangeMenuStatus();
            }
        }

        /// <summary>
        /// Looks for a running process named after the tool's file name, without folder or
        /// extension. With none, a display request for the GIS base map goes straight to the
        /// viewer. Otherwise the first match is brought to the front by process ID; a failure there
        /// is logged, not raised.
        /// </summary>
        public void StartorActiveGIS()
        {
            Process[] processesByName = Process.GetProcessesByName(GetGISName());
            if (processesByName.Length == 0)
            {
                HySEventObject csEvent = MakeGISStartEvent();
                ((HySSysUnit)this.m_csDotNetVeiewer).PutEvent(csEvent);
            }
            else
            {
                try
                {
                    Interaction.AppActivate(processesByName[0].Id);
                }
                catch (Exception exception)
                {
                    HySLog.LogOut(HySLog.ONLINE, "McDotNetModelCtlScreen", "StartorActiveGIS", Properties.McDotNetViewerResources.STATEMENT_CATCH_EXCEPTION_EVENT + exception.Message);
                }
            }
        }

        protected static string GetGISName()
        {
            // The tool path comes from an ini file in the conf folder under the home directory,
            // under the key shown.
            HySString csGISPath = new HySIniFile(HySEnvInf.GetHomeDirectory() + "\\conf\\DioVista.ini").GetValue(new HySString("DIOVISTA_PATH"));
            int iLastSlash = csGISPath.ToString().LastIndexOf('\\');
            int iLastDot = csGISPath.ToString().LastIndexOf('.');
            // Takes the text between the last backslash and the last dot. For C:\Tools\Map.exe the
            // last backslash is at 8 and the last dot at 12, giving start 9 and length 12 - 1 - 8
            // = 3, which is "Map".
            return csGISPath.ToString().Substring(iLastSlash + 1, iLastDot - 1 - iLastSlash);
        }

        protected static HySEventObject MakeGISStartEvent()
        {
            // The event carries only the form kind and the common display target.
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISP_SCREEN);
            csEvent.SetData(HySDefine.DISP_FORM_GIS_BASEMAP);
            csEvent.SetToSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
            return csEvent;
        }

        /// <summary>
        /// Copies the four status values into the container's status object; the argument object
        /// itself is not kept.
        /// </summary>
        public void SetSimulationStatusData(McSimulationStatus csSimulationStatusData)
        {
            McSimulationStatus status = (McSimulationStatus)this.m_csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO);
            status.SetModelConStatus(csSimulationStatusData.GetModelConStatus());
            status.SetModelModStatus(csSimulationStatusData.GetModelModStatus());
            status.SetModelSaveStatus(csSimulationStatusData.GetModelSaveStatus());
            status.SetCalcStatus(csSimulationStatusData.GetCalcStatus());
        }

        /// <summary>
        /// Broadcasts a status change for this project's ID, then updates the menu masks. It needs
        /// the project info.
        /// </summary>
        public void SimulationStatusModifyInformation()
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_BROADCAST_SCREEN);
            csEvent.SetSubEventNo(McDefine.HYM_SIMULATION_STATUS_MODIFY_INFORMATION);
            csEvent.SetToSimKind(this.m_csKindID);
            csEvent.SetSuppID(this.m_csProjectInfData.GetProjectID());
            this.PutEvent(csEvent);
            this.ChangeMenuStatus();
        }

        /// <summary>
        /// True only while the stored calculation status is CALCULATING; false when no container
        /// has arrived.
        /// </summary>
        public override bool GetCalculationFlg()
        {
            bool bCalculating = false;
            if (this.m_csDataContainer != null)
            {
                McSimulationStatus status = (McSimulationStatus)this.m_csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO);
                if (status.GetCalcStatus() == McSimulationStatus.CalculationStatus.CALCULATING)
                {
                    bCalculating = true;
                }
            }
            return bCalculating;
        }

        /// <summary>
        /// Sets the main window's mask pattern from the calculation status. CALCULATING gives
        /// START_SIMULATION, INITIAL gives INIT_SIMULATION, INTERRUPTED and FINISHED_STOP give
        /// STOP_SIMULATION, and FINISHED gives COMPLETE_SIMULATION. For every status except
        /// CALCULATING, SIMULATION_OPERATE is set afterwards when the viewer's GetCalculationFlg is
        /// true. Without a container nothing changes.
        /// </summary>
        public void ChangeMenuStatus()
        {
            if (this.m_csDataContainer != null)
            {
                McSimulationStatus status = (McSimulationStatus)this.m_csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO);
                McSimulationStatus.ModelModificationStatus modelModStatus = status.GetModelModStatus();
                McSimulationStatus.ModelConstructionStatus modelConStatus = status.GetModelConStatus();
                McSimulationStatus.CalculationStatus calcStatus = status.GetCalcStatus();
                if (calcStatus == McSimulationStatus.CalculationStatus.CALCULATING)
                {
                    ((HySDotNetViewer)this.m_csDotNetVeiewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.START_SIMULATION);
                }
                else if (calcStatus == McSimulationStatus.CalculationStatus.INITIAL)
                {
                    ((HySDotNetViewer)this.m_csDotNetVeiewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.INIT_SIMULATION);
                    if (((HySDotNetViewer)this.m_csDotNetVeiewer).GetCalculationFlg())
                    {
                        ((HySDotNetViewer)this.m_csDotNetVeiewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.SIMULATION_OPERATE);
                    }
                }
                else if (calcStatus == McSimulationStatus.CalculationStatus.INTERRUPTED)
                {
                    ((HySDotNetViewer)this.m_csDotNetVeiewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.STOP_SIMULATION);
                    if (((HySDotNetViewer)this.m_csDotNetVeiewer).GetCalculationFlg())
                    {
                        ((HySDotNetViewer)this.m_csDotNetVeiewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.SIMULATION_OPERATE);
                    }
                }
                else if (calcStatus == McSimulationStatus.CalculationStatus.FINISHED)
                {
                    ((HySDotNetViewer)this.m_csDotNetVeiewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.COMPLETE_SIMULATION);
                    if (((HySDotNetViewer)this.m_csDotNetVeiewer).GetCalculationFlg())
                    {
                        ((HySDotNetViewer)this.m_csDotNetVeiewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.SIMULATION_OPERATE);
                    }
                }
                else if (calcStatus == McSimulationStatus.CalculationStatus.FINISHED_STOP)
                {
                    ((HySDotNetViewer)this.m_csDotNetVeiewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.STOP_SIMULATION);
                    if (((HySDotNetViewer)this.m_csDotNetVeiewer).GetCalculationFlg())
                    {
                        ((HySDotNetViewer)this.m_csDotNetVeiewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.SIMULATION_OPERATE);
                    }
                }
            }
        }

        /// <summary>
        /// Null until the container arrives.
        /// </summary>
        public override HySString GetProjectName()
        {
            return this.m_csProjectName;
        }

        /// <summary>
        /// An empty HySString is returned while there is no project info.
        /// </summary>
        public HySString GetProjectGroupName()
        {
            HySString csGroupName = new HySString("");
            if (this.m_csProjectInfData != null)
            {
                csGroupName = this.m_csProjectInfData.GetProjectGroupName();
            }
            return csGroupName;
        }

        /// <summary>
        /// Needs the project info; before the container arrives it throws.
        /// </summary>
        public HySString GetProjectID()
        {
            return this.m_csProjectInfData.GetProjectID().GetString();
        }

        /// <summary>
        /// Passes the viewer's check flags for showing IDs and names to the form, and returns
        /// nothing.
        /// </summary>
        public void GetDispKind()
        {
            this.m_csModelCtlForm.DispKindChangeID(((HySDotNetViewer)this.m_csDotNetVeiewer).GetCheckOnFlg(McDefine.BELVOLOR_MODEL_DISP_ID_ON));
            this.m_csModelCtlForm.DispKindChangeName(((HySDotNetViewer)this.m_csDotNetVeiewer).GetCheckOnFlg(McDefine.BELVOLOR_MODEL_DISP_NAME_ON));
        }

        /// <summary>
        /// Reads the container without a null check.
        /// </summary>
        public McSimulationStatus GetSimulationStatusData()
        {
            return (McSimulationStatus)this.m_csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO);
        }

        public McStructCheckData GetCheckData()
        {
            return (McStructCheckData)this.m_csDataContainer.GetData(McDefine.HYM_DATA_CHECK_INFO);
        }

        /// <summary>
        /// Asks the project control screen of the same simulator kind, which the job keys by the
        /// kind string joined with the project screen ID. Returns false when the kind is not a
        /// HySObjectKind, when there is no job or when there is no such screen.
        /// </summary>
        public bool GetExtDBToolStatus()
        {
            bool bStatus = false;
            if (base.GetSimKind() is HySObjectKind)
            {
                HySString csScreenKey = ((HySObjectKind)base.GetSimKind()).GetString() + new HySString(McDefine.PROJECTSCREEN_ID);
                if (this.m_csVJob != null)
                {
                    McDotNetProjectCtlScreen screen = (McDotNetProjectCtlScreen)((HySDotNetViewerJob)this.m_csVJob).GetScreen(csScreenKey);
                    if (screen != null)
                    {
                        bStatus = screen.GetExtDBToolStatus();
                    }
                }
            }
            return bStatus;
        }

        /// <summary>
        /// Null until HYM_DATACONTAINER_SEND.
        /// </summary>
        public HySSimulationDataContainer GetDataContainer()
        {
            return this.m_csDataContainer;
        }
    }
}
