using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSLibraryMng;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Project management screen of the model editor (ID McDefine.PROJECTSCREEN_ID): keeps the
    /// projects open in the editor (key "group_project"), asks the business procedure for a new
    /// project (group and project name from McDotNetProjectFileDialog) or to open a project file,
    /// and sends the calculation commands of the active project.
    /// </summary>
    public class McDotNetProjectCtlScreen : HySDotNetScreen
    {
        /// <summary>window of the screen</summary>
        protected McDotNetProjectCtlForm m_csForm;
        /// <summary>projects open in the editor (key: group name + "_" + project name)</summary>
        protected Dictionary<string, McProjectInfData> m_csManageProject = new Dictionary<string, McProjectInfData>();
        /// <summary>ID of the active project, null when none</summary>
        protected HySID m_csActivePrjID;
        /// <summary>data container of the active project, null when none</summary>
        protected HySSimulationDataContainer m_csActiveContainer;
        /// <summary>true while an external DB tool runs</summary>
        protected bool m_bExtDBToolRun;
        /// <summary>sub event of the event that opened the screen (a new project is asked for on show)</summary>
        protected long m_lDispSubEventNo;

        /// <summary>Makes the window.</summary>
        public override void Initialize()
        {
            m_csForm = new McDotNetProjectCtlForm();
            m_csForm.SetScreen(this);
            SetViewForm(m_csForm);
            // projects opened before this screen: those of the job's model screens
            McDotNetViewerJob csJob = m_csVJob as McDotNetViewerJob;
            foreach (McDotNetModelCtlScreen csModel in (csJob == null) ? new List<McDotNetModelCtlScreen>() : csJob.GetModelScreens())
            {
                KeepProject(csModel.GetDataContainer(), csModel.IsActive());
            }
        }

        /// <summary>Keeps and lists the project of data container csContainer (bActive: as the active project); false without project information.</summary>
        protected virtual bool KeepProject(HySSimulationDataContainer csContainer, bool bActive)
        {
            McProjectInfData csInf = (csContainer == null) ? null : csContainer.GetData(McDefine.HYM_DATA_PROJECT_INFO) as McProjectInfData;
            if (csInf == null)
            {
                return false;
            }
            m_csManageProject[Key(csInf)] = csInf;
            if (bActive)
            {
                m_csActivePrjID = csInf.GetProjectID();
                m_csActiveContainer = csContainer;
            }
            m_csForm.SetProject(csInf);
            return true;
        }

        /// <summary>Keeps the sub event of the opening event (BELVOLOR_FILE_NEW / BELVOLOR_PROJECT_NEW: a new project).</summary>
        public override void SetDispEventData(HySSysEvent csEvent)
        {
            m_lDispSubEventNo = csEvent.GetSubEventNo();
        }

        /// <summary>Shows the window; opened for a new project, asks for it.</summary>
        public override void ShowScreen()
        {
            base.ShowScreen();
            long lSubEventNo = m_lDispSubEventNo;
            m_lDispSubEventNo = 0;
            if (lSubEventNo == McDefine.BELVOLOR_FILE_NEW || lSubEventNo == McDefine.BELVOLOR_PROJECT_NEW)
            {
                NewProject();
            }
        }

        /// <summary>True when the project of key csKey (group name + "_" + project name) is open.</summary>
        public virtual bool IsManageProject(string csKey)
        {
            return m_csManageProject.ContainsKey(csKey);
        }

        /// <summary>True while an external DB tool runs.</summary>
        public virtual bool GetExtDBToolStatus()
        {
            return m_bExtDBToolRun;
        }

        /// <summary>
        /// Menu commands: new project, project open, project search (BELVOLOR_DB_SEARCH), registration
        /// of the active project in the project data base (BELVOLOR_DB_REGIST), calculation build / start / stop / pause /
        /// reset of the active project; others are logged.
        /// </summary>
        public override void MenuCallBack(long lCallBackNo)
        {
            if (lCallBackNo == McDefine.BELVOLOR_FILE_NEW || lCallBackNo == McDefine.BELVOLOR_PROJECT_NEW)
            {
                NewProject();
            }
            else if (lCallBackNo == McDefine.BELVOLOR_PROJECT_OPEN)
            {
                OpenProject();
            }
            else if (lCallBackNo == McDefine.BELVOLOR_DB_SEARCH)
            {
                SearchProject();
            }
            else if (lCallBackNo == McDefine.BELVOLOR_DB_REGIST)
            {
                RegistProject();
            }
            else if (lCallBackNo == McDefine.BELVOLOR_PROJECT_CALC_BUILD)
            {
                PutProjectEvent(HySEventObject.CMND_MODEL_CONSTRUCTION, 0);
            }
            else if (lCallBackNo == McDefine.BELVOLOR_PROJECT_CALC_START)
            {
                PutProjectEvent(HySEventObject.CMND_START_SIMULATION, 0);
            }
            else if (lCallBackNo == McDefine.BELVOLOR_PROJECT_CALC_STOP)
            {
                PutProjectEvent(HySEventObject.CMND_STOP_SIMULATION, 0);
            }
            else if (lCallBackNo == McDefine.BELVOLOR_PROJECT_CALC_PAUSE)
            {
                PutProjectEvent(HySEventObject.CMND_SIMULATION_COMMON, McDefine.BELVOLOR_PROJECT_CALC_PAUSE);
            }
            else if (lCallBackNo == McDefine.BELVOLOR_PROJECT_CALC_RESET)
            {
                PutProjectEvent(HySEventObject.CMND_INITIALIZE_SIMULATION, 0);
            }
            else
            {
                HySLog.LogOut(HySLog.ONLINE, "McDotNetProjectCtlScreen", "MenuCallBack", "menu not handled: " + lCallBackNo);
            }
        }

        /// <summary>
        /// Events of the editor: the active project (CMND_BROADCAST_SCREEN with
        /// HYM_ACTIVE_PROJECT_NAME_SETUP_INFORMATION, data its container) is kept and listed, a
        /// closed one (HYM_CLOSED_PROJECT_NAME_SETUP_INFORMATION) forgotten; NOTICE_DB_OK / NG of a
        /// project save or a DB job are shown, those of a project search (HySLibraryMngDefine.DB_QUERY_DATA_LIST,
        /// data the records found) list the projects found in the window; the external DB tool notices set its status.
        /// </summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            HySEventObject csEventObj = csEvent as HySEventObject;
            if (csEventObj == null)
            {
                return false;
            }
            long lEventNo = csEventObj.GetEventNo();
            long lSubEventNo = csEventObj.GetSubEventNo();
            if (lEventNo == HySEventObject.CMND_BROADCAST_SCREEN)
            {
                if (lSubEventNo == McDefine.HYM_ACTIVE_PROJECT_NAME_SETUP_INFORMATION)
                {
                    if (!KeepProject(csEventObj.GetData() as HySSimulationDataContainer, true))
                    {
                        return false;
                    }
                }
                else if (lSubEventNo == McDefine.HYM_CLOSED_PROJECT_NAME_SETUP_INFORMATION)
                {
                    ForgetProject(csEventObj.GetSuppID());
                }
                return true;
            }
            if (lEventNo == HySEventObject.CMND_DISPLY_COMMON && lSubEventNo == McDefine.BELVOLOR_MODEL_LOAD_PROJECT)
            {
                LoadProjectIntoModel();
                return true;
            }
            if (lEventNo == HySEventObject.NOTICE_DB_OK || lEventNo == HySEventObject.NOTICE_DB_NG)
            {
                if (lSubEventNo == HySLibraryMngDefine.DB_QUERY_DATA_LIST)
                {
                    HySDataLinkedList csFound = csEventObj.GetData() as HySDataLinkedList;
                    if (lEventNo == HySEventObject.NOTICE_DB_OK)
                    {
                        m_csForm.SetSearchResult(csFound);
                    }
                    if (lEventNo == HySEventObject.NOTICE_DB_OK && (csFound == null || csFound.GetCount() == 0))
                    {
                        MessageBox.Show(McMessage.GetString("MC_MSG_INFO_NO_SEARCH_RESULT"), McMessage.GetString("MC_MSG_TITLE_PROJECT_MANAGEMENT"),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (lEventNo == HySEventObject.NOTICE_DB_NG)
                    {
                        MessageBox.Show(McMessage.GetString("MC_MSG_ERR_SEARCH_PROJECT_DATA"), McMessage.GetString("MC_MSG_TITLE_PROJECT_MANAGEMENT"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (lSubEventNo == McDefine.BELVOLOR_PROJECT_SAVE || lSubEventNo == McDefine.HYM_PRJDATA_EXPORT || lSubEventNo == McDefine.HYM_PRJDATA_IMPORT)
                {
                    bool bOK = (lEventNo == HySEventObject.NOTICE_DB_OK);
                    string sMessage = (lSubEventNo == McDefine.BELVOLOR_PROJECT_SAVE)
                        ? McMessage.GetString(bOK ? "MC_MSG_INFO_SAVE_PROJECT" : "MC_MSG_ERR_SAVE_PROJECT")
                        : (bOK ? "The project data base job is done." : "The project data base job failed.");
                    MessageBox.Show(sMessage, McMessage.GetString("MC_MSG_TITLE_PROJECT_MANAGEMENT"),
                        MessageBoxButtons.OK, bOK ? MessageBoxIcon.Information : MessageBoxIcon.Error);
                }
                return true;
            }
            if (lEventNo == HySEventObject.NOTICE_EXTDBTOOL_RSD_RUN_COMPLETE || lEventNo == HySEventObject.NOTICE_EXTDBTOOL_RW_RUN_COMPLETE)
            {
                m_bExtDBToolRun = true;
                return true;
            }
            if (lEventNo == HySEventObject.NOTICE_EXTDBTOOL_RSD_EXIT_COMPLETE || lEventNo == HySEventObject.NOTICE_EXTDBTOOL_RW_EXIT_COMPLETE)
            {
                m_bExtDBToolRun = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Asks for the group and name of a new project (McDotNetProjectFileDialog in input mode,
        /// in the data home); one already open is refused, otherwise the business procedure gets
        /// CMND_NEW_SIMULATOR_CREATE with BELVOLOR_PROJECT_NEW and the new project's information.
        /// </summary>
        protected virtual void NewProject()
        {
            McProjectInfData csInf = new McProjectInfData(new HySID(Guid.NewGuid().ToString("N")), (HySObjectKind)m_csKindID);
            using (McDotNetProjectFileDialog csDialog = new McDotNetProjectFileDialog(HySEnvInf.GetDataHomeDirectory(), null, null))
            {
                if (csDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                csInf.SetProjectGroupName(csDialog.GetProjectGroupName());
                csInf.SetProjectName(csDialog.GetProjectName());
            }
            if (IsManageProject(Key(csInf)))
            {
                MessageBox.Show(McMessage.GetString("MC_MSG_WARNING_PROJECT_EXIST"), McMessage.GetString("MC_MSG_TITLE_PROJECT_MANAGEMENT"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_NEW_SIMULATOR_CREATE, McDefine.BELVOLOR_PROJECT_NEW);
            csEvent.SetToSimKind(m_csKindID);
            csEvent.SetSuppID(csInf.GetProjectID());
            csEvent.SetSubData(csInf);
            PutEvent(csEvent);
        }

        /// <summary>Asks for a project file of the data home and has the business procedure open it (CMND_SIMULATOR_RESTORE with BELVOLOR_PROJECT_OPEN).</summary>
        protected virtual void OpenProject()
        {
            string sFile = AskProjectFile();
            if (sFile == null)
            {
                return;
            }
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_SIMULATOR_RESTORE, McDefine.BELVOLOR_PROJECT_OPEN);
            csEvent.SetToSimKind(m_csKindID);
            csEvent.SetData(new HySString(sFile));
            PutEvent(csEvent);
        }

        /// <summary>
        /// Model > Load project into model (BELVOLOR_MODEL_LOAD_PROJECT from the model screen): asks
        /// for a project file of the data home and has the business procedure load it into the active
        /// project's model (CMND_DISPLY_COMMON with HYM_INCORPORATE_PROJECT, data the file); nothing
        /// without an active project.
        /// </summary>
        protected virtual void LoadProjectIntoModel()
        {
            if (m_csActivePrjID == null)
            {
                return;
            }
            string sFile = AskProjectFile();
            if (sFile == null)
            {
                return;
            }
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISPLY_COMMON, McDefine.HYM_INCORPORATE_PROJECT);
            csEvent.SetToSimKind(m_csKindID);
            csEvent.SetSuppID(m_csActivePrjID);
            csEvent.SetData(new HySString(sFile));
            PutEvent(csEvent);
        }

        /// <summary>The project file of the data home the user chooses in the project file dialog; null when none is chosen.</summary>
        protected virtual string AskProjectFile()
        {
            using (McDotNetProjectFileDialog csDialog = new McDotNetProjectFileDialog(HySEnvInf.GetDataHomeDirectory()))
            {
                return (csDialog.ShowDialog() == DialogResult.OK) ? csDialog.FileName : null;
            }
        }

        /// <summary>
        /// Shows the project search form (McDotNetProjectSearchForm, modal); its search goes to the
        /// business procedure (CMND_DB_QUERY on the project data base) and the answer comes back to
        /// EventCallback.
        /// </summary>
        protected virtual void SearchProject()
        {
            using (McDotNetProjectSearchForm csForm = new McDotNetProjectSearchForm(this))
            {
                csForm.ShowDialog();
            }
        }

        /// <summary>
        /// Exports the project data base records csIDs (HySID) to file sFile: CMND_DB_COMMON with
        /// HYM_PRJDATA_EXPORT (data the file, sub data the IDs) to the library manager, answered by
        /// NOTICE_DB_OK / NG with HYM_PRJDATA_EXPORT.
        /// </summary>
        public virtual bool ExportProjects(HySDataLinkedList csIDs, string sFile)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DB_COMMON, McDefine.HYM_PRJDATA_EXPORT);
            csEvent.SetToSimKind(m_csKindID);
            csEvent.SetData(new HySString(sFile));
            csEvent.SetSubData(csIDs);
            return PutEvent(csEvent);
        }

        /// <summary>
        /// Registers the active project's data container as a new record of the project data base:
        /// CMND_DB_COMMON with HYM_PRJDATA_IMPORT_SET_ID (the library manager's registration of a list
        /// of containers), answered by NOTICE_DB_OK / NG with HYM_PRJDATA_IMPORT. False without an
        /// active project.
        /// </summary>
        protected virtual bool RegistProject()
        {
            if (m_csActiveContainer == null)
            {
                return false;
            }
            HySDataLinkedList csList = new HySDataLinkedList();
            csList.AddLast(m_csActiveContainer);
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DB_COMMON, McDefine.HYM_PRJDATA_IMPORT_SET_ID);
            csEvent.SetToSimKind(m_csKindID);
            csEvent.SetSuppID(m_csActivePrjID);
            csEvent.SetData(csList);
            if (!PutEvent(csEvent))
            {
                HySLog.LogOut(HySLog.ONLINE, "McDotNetProjectCtlScreen", "RegistProject", McDotNetViewerResources.STATEMENT_CMND_DB_REGST_NG);
                return false;
            }
            return true;
        }

        /// <summary>Shows the project information csPrjInf (McDotNetProjectDetailForm, modal).</summary>
        public virtual void ShowProjectDetail(McProjectInfData csPrjInf)
        {
            using (McDotNetProjectDetailForm csForm = new McDotNetProjectDetailForm(csPrjInf))
            {
                // the form's rows are 15 pixels high, lower than its text (which Mono then does not draw): rows as high as their text
                foreach (Control csBox in csForm.Controls)
                {
                    foreach (Control csGrid in csBox.Controls)
                    {
                        if (csGrid is DataGridView)
                        {
                            ((DataGridView)csGrid).AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                        }
                    }
                }
                csForm.ShowDialog();
            }
        }

        /// <summary>Sends lEventNo (sub event lSubEventNo) of the active project to the business procedure; nothing without one.</summary>
        protected virtual bool PutProjectEvent(long lEventNo, long lSubEventNo)
        {
            if (m_csActivePrjID == null)
            {
                return false;
            }
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, lEventNo, lSubEventNo);
            csEvent.SetToSimKind(m_csKindID);
            csEvent.SetSuppID(m_csActivePrjID);
            return PutEvent(csEvent);
        }

        /// <summary>Forgets project csPrjID.</summary>
        protected virtual void ForgetProject(HySID csPrjID)
        {
            if (csPrjID == null)
            {
                return;
            }
            foreach (KeyValuePair<string, McProjectInfData> csPair in new List<KeyValuePair<string, McProjectInfData>>(m_csManageProject))
            {
                if (csPair.Value.GetProjectID().Equals(csPrjID))
                {
                    m_csManageProject.Remove(csPair.Key);
                }
            }
            if (csPrjID.Equals(m_csActivePrjID))
            {
                m_csActivePrjID = null;
                m_csActiveContainer = null;
            }
            m_csForm.RemoveProject(csPrjID);
        }

        /// <summary>Key of a project: group name + "_" + project name.</summary>
        protected static string Key(McProjectInfData csInf)
        {
            return csInf.GetProjectGroupName().ToString() + "_" + csInf.GetProjectName().ToString();
        }
    }
}
