using System.Collections.Generic;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// The .NET (Windows Forms) viewer. Initialize makes the main window (HySDotNetMainForm, with
    /// the menu of conf\MENU_INI_FILENAME), the system job (kind CommonSysBusiProcedure: exit,
    /// windows, help, version, tools) and one viewer job from each viewer-job factory of the DI
    /// config (with the screen factory of the same kind). A menu click goes to the job whose kind
    /// is the item's kind; an event goes to the job of its target kind, or to every job when it
    /// names none. Run shows the main window until the system exits.
    /// </summary>
    public class HySDotNetViewer : HySViewerBase
    {
        /// <summary>main window</summary>
        protected HySDotNetMainForm m_csMainForm;
        /// <summary>viewer jobs, the system job first</summary>
        protected List<HySViewerJob> m_csJobList = new List<HySViewerJob>();

        /// <summary>
        /// Makes the main window and the viewer jobs and initializes the jobs. False (logged) when
        /// a job's Initialize fails.
        /// </summary>
        public override bool Initialize()
        {
            m_csMainForm = new HySDotNetMainForm(this);

            HySViewerJob csSystemJob = new HySDotNetViewerSystemJob();
            m_csJobList.Add(csSystemJob);
            if (m_csFactoryMng != null)
            {
                for (long lIdx = 0; lIdx < m_csFactoryMng.GetFactoryNum(); lIdx++)
                {
                    HySViewerJobFactory csJobFactory = m_csFactoryMng.GetFactory(lIdx) as HySViewerJobFactory;
                    if (csJobFactory == null)
                    {
                        continue;
                    }
                    HySViewerJob csJob = csJobFactory.CreateViewerJob(csJobFactory.GetFactoryID());
                    if (csJob == null)
                    {
                        continue;
                    }
                    csJob.SetScreenFactory(GetScreenFactory(csJob.GetSimKind()));
                    m_csJobList.Add(csJob);
                }
            }
            // the display job (kind CommonDispBusiProcedure): result and GIS screens from the
            // screen factory of its kind and the view form factories of the DI config
            HySDispViewerJob csDispJob = new HySDispViewerJob();
            csDispJob.SetSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
            csDispJob.SetScreenFactory(GetScreenFactory(HySDefine.COMMON_DISP_BUSIPROCEDURE));
            if (GetFactoryManager() != null)
            {
                csDispJob.SetViewFormFactory(GetFactoryManager().GetViewFormFactorySet());
            }
            m_csJobList.Add(csDispJob);
            foreach (HySViewerJob csJob in m_csJobList)
            {
                csJob.SetViewer(this);
                if (!csJob.Initialize())
                {
                    HySLog.LogOut(HySLog.ONLINE, "HySDotNetViewer", "Initialize", "viewer job not initialized: " + csJob.GetType().Name);
                    return false;
                }
            }
            return true;
        }

        /// <summary>The screen factory of kind csKind in the DI config, null when none.</summary>
        protected virtual HySScreenFactory GetScreenFactory(HySKind csKind)
        {
            if (m_csFactoryMng == null || csKind == null)
            {
                return null;
            }
            for (long lIdx = 0; lIdx < m_csFactoryMng.GetFactoryNum(); lIdx++)
            {
                HySScreenFactory csFactory = m_csFactoryMng.GetFactory(lIdx) as HySScreenFactory;
                if (csFactory != null && csFactory.EqualSimKind(csKind))
                {
                    return csFactory;
                }
            }
            return null;
        }

        /// <summary>Shows the main window until the application exits.</summary>
        public override void Run()
        {
            Application.Run(m_csMainForm);
        }

        /// <summary>Ends every viewer job.</summary>
        public override bool Terminate()
        {
            foreach (HySViewerJob csJob in m_csJobList)
            {
                csJob.Terminate();
            }
            return true;
        }

        /// <summary>
        /// Hands an event to the job of its target kind, or to every job when it names none. False
        /// when no job took it.
        /// </summary>
        protected override bool EventDispatch(HySSysEvent csEvent)
        {
            long lEventNo = csEvent.GetEventNo();
            if (lEventNo == HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION || lEventNo == HySEventObject.NOTICE_NG_MODEL_CONSTRUCTION
                || lEventNo == HySEventObject.NOTICE_INITIALIZE_SIMULATION || lEventNo == HySEventObject.NOTICE_START_SIMULATION
                || lEventNo == HySEventObject.NOTICE_CANNOT_START_SIMULATION || lEventNo == HySEventObject.NOTICE_PAUSE_SIMULATION
                || lEventNo == HySEventObject.NOTICE_STOP_SIMULATION || lEventNo == HySEventObject.NOTICE_COMPLETE_SIMULATION
                || lEventNo == HySEventObject.NOTICE_SIMULATION_ABEND || lEventNo == HySEventObject.NOTICE_RENEW_SIMULATION)
            {
                // the status bar shows the state a project's calculation notice tells
                m_csMainForm.DispStatus((HySEventObject)csEvent);
            }
            HySKind csKind = csEvent.GetToSimKind();
            if (csKind == null)
            {
                foreach (HySViewerJob csJob in m_csJobList.ToArray())
                {
                    csJob.EventCallback(csEvent);
                }
                return true;
            }
            HySViewerJob csTarget = GetViewerJob(csKind.GetString());
            if (csTarget == null)
            {
                HySLog.LogOut(HySLog.TRIAL_RUN, "HySDotNetViewer", "EventDispatch", "no viewer job of kind " + csKind.GetString() + " for event " + csEvent.GetEventNo());
                return false;
            }
            return csTarget.EventCallback(csEvent);
        }

        /// <inheritdoc/>
        public override HySViewerJob GetViewerJob(HySString csKind)
        {
            if (csKind == null)
            {
                return null;
            }
            HySObjectKind csObjKind = new HySObjectKind(csKind);
            foreach (HySViewerJob csJob in m_csJobList)
            {
                if (csJob.EqualSimKind(csObjKind))
                {
                    return csJob;
                }
            }
            return null;
        }

        /// <summary>
        /// A menu click: calls MenuCallBack of the job of kind csKind. -1 when the viewer has no
        /// such job, else the job's answer.
        /// </summary>
        public virtual long MenuCallBack(long lCallBackNo, HySString csKind, bool bCheckOnOff)
        {
            HySViewerJob csJob = GetViewerJob(csKind);
            if (csJob == null)
            {
                HySLog.LogOut(HySLog.TRIAL_RUN, "HySDotNetViewer", "MenuCallBack", "no viewer job of kind " + csKind + " for menu " + lCallBackNo);
                return -1;
            }
            return csJob.MenuCallBack(lCallBackNo, bCheckOnOff);
        }

        /// <summary>The main window.</summary>
        public virtual HySDotNetMainForm GetMainForm()
        {
            return m_csMainForm;
        }

        /// <summary>True while a job runs a calculation.</summary>
        public virtual bool GetCalculationFlg()
        {
            foreach (HySViewerJob csJob in m_csJobList)
            {
                HySDotNetViewerJob csDotNetJob = csJob as HySDotNetViewerJob;
                if (csDotNetJob != null && csDotNetJob.GetCalculationFlg())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>True when every job's projects are saved.</summary>
        public virtual bool CheckProjectSaved()
        {
            foreach (HySViewerJob csJob in m_csJobList)
            {
                HySDotNetViewerJob csDotNetJob = csJob as HySDotNetViewerJob;
                if (csDotNetJob != null && !csDotNetJob.CheckProjectSaved())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Puts every job's screens back to their initial layout.</summary>
        public virtual void InitiateAllScreen()
        {
            foreach (HySViewerJob csJob in m_csJobList)
            {
                csJob.InitiateAllScreen();
            }
        }

        /// <summary>Puts every minimized or maximized screen back to its normal size.</summary>
        public virtual void NormalizeAllScreen()
        {
            foreach (HySViewerJob csJob in m_csJobList)
            {
                HySDotNetViewerJob csDotNetJob = csJob as HySDotNetViewerJob;
                if (csDotNetJob != null)
                {
                    csDotNetJob.NormalizeAllScreen();
                }
            }
        }

        /// <summary>Width and height of the main window's inner (client) area.</summary>
        public virtual void GetViewerSize(ref int iWidth, ref int iHeight)
        {
            iWidth = m_csMainForm.ClientSize.Width;
            iHeight = m_csMainForm.ClientSize.Height;
        }

        /// <summary>
        /// Project name of the screen the event names (its supplementary ID); empty when no
        /// job has that screen.
        /// </summary>
        public virtual HySString GetProjectName(HySEventObject csEvent)
        {
            HySID csID = csEvent.GetSuppID();
            if (csID != null)
            {
                foreach (HySViewerJob csJob in m_csJobList)
                {
                    HySDotNetViewerJob csDotNetJob = csJob as HySDotNetViewerJob;
                    HySDotNetScreen csScreen = csDotNetJob == null ? null : csDotNetJob.GetScreen(csID.GetString()) as HySDotNetScreen;
                    if (csScreen != null)
                    {
                        return csScreen.GetProjectName();
                    }
                }
            }
            return new HySString("");
        }

        /// <summary>Check mark of the menu item with callback number lCallBackNo.</summary>
        public virtual bool GetCheckOnFlg(long lCallBackNo)
        {
            return m_csMainForm.GetCheckOnFlg(lCallBackNo);
        }
    }
}
