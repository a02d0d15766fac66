using System;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.LibraryCtl;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Library screen of the model editor (ID McDefine.LIBRARYSCREEN_ID): lists the installed
    /// libraries (the library list) and the models of the program's model factory set by
    /// division. Set (menu BELVOLOR_LIBRARY_SET, or the model screen's
    /// HYM_MODEL_LIBRARY_SETUP_REQUEST) sends the chosen model to the model screen last active
    /// (CMND_DISPLY_COMMON: HYM_ELEMENT_MODEL_SET, HYM_INPUT_DATA_SET, HYM_OUTPUT_DATA_SET or
    /// HYM_TRANSMISSION_INFORMATION_TYPE_SET by its division, the McModelInfo as data); release
    /// (BELVOLOR_LIBRARY_RELEASE) sends HYM_LIBRARY_DATA_CANCEL; a model screen's
    /// HYM_MODEL_LIBRARY_TREE_REQUEST gets the library tree (HYM_MODEL_LIBRARY_TREE_DATA). Delete
    /// marks the chosen library for BelvolorLibDelete.exe, which deletes it after exit, and takes
    /// it off the library list.
    /// </summary>
    public class McDotNetLibraryCtlScreen : HySDotNetScreen
    {
        /// <summary>message box title</summary>
        private static readonly string MSGBOX_TITLE = McMessage.GetString("MC_MSG_TITLE_LIBDELETE_DLG");
        /// <summary>set events by tab (division)</summary>
        private static readonly long[] SET_EVENTS = {
            McDefine.HYM_ELEMENT_MODEL_SET, McDefine.HYM_INPUT_DATA_SET,
            McDefine.HYM_OUTPUT_DATA_SET, McDefine.HYM_TRANSMISSION_INFORMATION_TYPE_SET };

        /// <summary>the form</summary>
        protected McDotNetLibraryCtlForm m_csForm;
        /// <summary>ID of the screen whose form was the last other active MDI child (the model screen set and release go to)</summary>
        protected HySIdentifier m_csModelScreenID;

        /// <summary>Makes the form (an MDI child of the main window once the screen has the viewer) and fills it.</summary>
        public override void Initialize()
        {
            m_csForm = new McDotNetLibraryCtlForm();
            m_csForm.SetScreen(this);
            SetViewForm(m_csForm);
            JoinMainForm();
            ReloadLibrary();
        }

        /// <summary>Takes the viewer; the form becomes an MDI child of its main window (the job gives the viewer after Initialize).</summary>
        public override void SetViewer(HySViewer csViewer)
        {
            base.SetViewer(csViewer);
            JoinMainForm();
        }

        /// <summary>Once the form and the viewer are there: the form goes into the main window, whose active MDI child is followed.</summary>
        private void JoinMainForm()
        {
            HySDotNetViewer csViewer = m_csDotNetVeiewer as HySDotNetViewer;
            if (m_csForm != null && m_csForm.MdiParent == null && csViewer != null && csViewer.GetMainForm() != null)
            {
                m_csForm.MdiParent = csViewer.GetMainForm();
                csViewer.GetMainForm().MdiChildActivate += new EventHandler(MainForm_MdiChildActivate);
                // a closed library screen is forgotten: Library > Library screen makes a new one
                m_csForm.FormClosed += (s, e) =>
                {
                    csViewer.GetMainForm().MdiChildActivate -= new EventHandler(MainForm_MdiChildActivate);
                    ((HySDotNetViewerJob)m_csVJob).DeleteScreen(this);
                };
            }
        }

        /// <summary>Fills the form from the library list and the program's model factory set.</summary>
        public virtual void ReloadLibrary()
        {
            McModelFactorySet csSet = McModelFactorySet.g_McModelFactorySet;
            m_csForm.SetLibraryList(McMdlLibInfoMng.ReadLibraryList(), (csSet == null) ? null : csSet.GetCalModelInfoList());
        }

        /// <summary>Remembers the screen of another form that becomes the active MDI child.</summary>
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            HySDotNetForm csActive = ((Form)sender).ActiveMdiChild as HySDotNetForm;
            if (csActive != null && csActive != m_csForm && csActive.GetScreen() != null)
            {
                m_csModelScreenID = csActive.GetScreen().GetID();
            }
        }

        /// <summary>The libraries installed.</summary>
        public virtual McLibraryInstallInfoData GetLibraryInstallInfoData()
        {
            return McMdlLibInfoMng.CreateLibraryInstallInfoData();
        }

        /// <summary>Library set and release of the menu.</summary>
        public override void MenuCallBack(long lCallBackNo)
        {
            if (lCallBackNo == McDefine.BELVOLOR_LIBRARY_SET)
            {
                // the menu item is "Library screen": the screen comes to the front too
                ShowScreen();
                ActivateForm();
                SetModel();
            }
            else if (lCallBackNo == McDefine.BELVOLOR_LIBRARY_RELEASE)
            {
                ReleaseModel();
            }
        }

        /// <summary>
        /// The model screen's requests (CMND_DISPLY_COMMON: tab change, setup) and a new library
        /// list (CMND_DISP_SCREEN, NOTICE_DB_OK of QUERY_LIBRARY_LIST).
        /// </summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            long lEventNo = csEvent.GetEventNo();
            long lSubEventNo = csEvent.GetSubEventNo();
            if (lEventNo == HySEventObject.CMND_DISPLY_COMMON)
            {
                long[] lTabEvents = { McDefine.HYM_MODEL_LIBRARY_TAB1_CHANGE, McDefine.HYM_MODEL_LIBRARY_TAB2_CHANGE,
                    McDefine.HYM_MODEL_LIBRARY_TAB3_CHANGE, McDefine.HYM_MODEL_LIBRARY_TAB4_CHANGE };
                int iTab = Array.IndexOf(lTabEvents, lSubEventNo);
                if (iTab >= 0)
                {
                    m_csForm.SelectTab(iTab);
                    return true;
                }
                if (lSubEventNo == McDefine.HYM_MODEL_LIBRARY_SETUP_REQUEST)
                {
                    return SetModel();
                }
                if (lSubEventNo == McDefine.HYM_MODEL_LIBRARY_TREE_REQUEST)
                {
                    return SendLibraryTree();
                }
                HySLog.LogOut(HySLog.TRIAL_RUN, "McDotNetLibraryCtlScreen", "EventCallback", "sub event not handled: " + lSubEventNo);
                return false;
            }
            if (lEventNo == HySEventObject.CMND_DISP_SCREEN ||
                ((lEventNo == HySEventObject.NOTICE_DB_OK) && (lSubEventNo == McDefine.QUERY_LIBRARY_LIST)))
            {
                ReloadLibrary();
                return true;
            }
            return false;
        }

        /// <summary>Sends the chosen model to the model screen (the job's active one, else the last active MDI child); false when no model is chosen or no model screen was active.</summary>
        public virtual bool SetModel()
        {
            // Mono tells MdiChildActivate only when a child is made or closed, not when the user goes to another
            HySDotNetViewerJob csJob = m_csVJob as HySDotNetViewerJob;
            if (csJob != null && csJob.GetActiveScreen() is McDotNetModelCtlScreen)
            {
                m_csModelScreenID = csJob.GetActiveScreen().GetID();
            }
            McModelInfo csModel = m_csForm.GetSelectedModel();
            if (csModel == null || m_csModelScreenID == null)
            {
                return false;
            }
            return SendToModelScreen(SET_EVENTS[Math.Max(m_csForm.GetSelectedTab(), 0)], csModel);
        }

        /// <summary>
        /// Answers a model screen's tree request (sent when the screen gets the viewer, right
        /// before its form is shown): the tree of the program's models by library (McTreeData) goes
        /// to the model screen last active as HYM_MODEL_LIBRARY_TREE_DATA; false without a model
        /// factory set or a model screen.
        /// </summary>
        public virtual bool SendLibraryTree()
        {
            McModelFactorySet csSet = McModelFactorySet.g_McModelFactorySet;
            if (csSet == null || m_csModelScreenID == null)
            {
                return false;
            }
            return SendToModelScreen(McDefine.HYM_MODEL_LIBRARY_TREE_DATA, new McTreeData(new HySString(McDefine.LIBRARYSCREEN_ID), csSet));
        }

        /// <summary>Clears the model choice and tells the model screen (HYM_LIBRARY_DATA_CANCEL).</summary>
        public virtual bool ReleaseModel()
        {
            m_csForm.ClearModelSelection();
            if (m_csModelScreenID == null)
            {
                return false;
            }
            return SendToModelScreen(McDefine.HYM_LIBRARY_DATA_CANCEL, null);
        }

        /// <summary>Sends CMND_DISPLY_COMMON with the sub event and data to the model screen through the viewer.</summary>
        protected virtual bool SendToModelScreen(long lSubEventNo, HySDataRoot csData)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON);
            csEvent.SetSubEventNo(lSubEventNo);
            csEvent.SetToSimKind(m_csKindID);
            csEvent.SetSuppID(new HySID(m_csModelScreenID.GetString().ToString()));
            csEvent.SetData(csData);
            return PutEvent(csEvent);
        }

        /// <summary>
        /// Marks the chosen library for deletion after exit, when the user agrees (message boxes
        /// tell what was done).
        /// </summary>
        public virtual void DeleteLibrary()
        {
            string sName = m_csForm.GetSelectedLibrary();
            if (sName == null)
            {
                MessageBox.Show(McMessage.GetString("MC_MSG_INFO_DELETE_LIBRARY_SELECT"), MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(McMessage.GetString("MC_MSG_INFO_DELETE_LIBRARY_SELECTED") + Environment.NewLine + McMessage.GetString("MC_MSG_INFO_DELETE_LIBRARY_TARGET") + sName,
                MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                MessageBox.Show(McMessage.GetString("MC_MSG_STOP_DELETE_LIBRARY_SELECT"), MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!McMdlLibInfoMng.MarkLibraryDelete(sName))
            {
                MessageBox.Show(McMessage.GetString("MC_MSG_ERR_SETUP_DELETE_LIBRARY"), MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_csForm.RemoveLibrary(sName);
            MessageBox.Show(McMessage.GetString("MC_MSG_INFO_DELETE_LIBRARY_AFTERREBOOT"), MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
