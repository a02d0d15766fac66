using System.Collections.Generic;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Screen of a result display (line graph, hydro/hyetograph, riverbed, H-Q, table, 2-D mesh):
    /// its search condition form, then its result selection form (each form kind once: a new one
    /// replaces the old) and the graph of the data chosen (HySReportGraphForm). The events of the
    /// display business procedure go to its forms; a form it opens (NOTICE_FROM_DISPLAY) starts
    /// with the screen's data container as a CMND_DISP_SCREEN.
    /// </summary>
    public class HySReportScreen : HySDispScreenBase
    {
        /// <summary>forms that have had their opening event</summary>
        protected HashSet<Form> m_csStarted = new HashSet<Form>();
        /// <summary>graph of the chosen data, null until data are chosen</summary>
        protected HySReportGraphForm m_csGraphForm;

        /// <summary>A result screen of kind csViewKind with ID csID.</summary>
        public HySReportScreen(HySKind csViewKind, HySID csID) : base(csViewKind, csID)
        {
        }

        /// <summary>Adds a form; one of the same class already shown is closed first.</summary>
        public override void SetViewForm(HySViewForm csViewForm)
        {
            foreach (Form csOld in m_csFormList.ToArray())
            {
                if (csOld.GetType() == csViewForm.GetType() && !ReferenceEquals(csOld, csViewForm))
                {
                    csOld.Close();
                    m_csFormList.Remove(csOld);
                }
            }
            base.SetViewForm(csViewForm);
        }

        /// <summary>Starts the forms not started yet with the opening event, then shows all.</summary>
        public override void ShowScreen()
        {
            foreach (Form csForm in m_csFormList.ToArray())
            {
                Start(csForm as HySReportSearchFormBase, m_csDispEvent);
            }
            base.ShowScreen();
        }

        /// <summary>Initializes a form and gives it the opening event (once).</summary>
        protected virtual void Start(HySReportSearchFormBase csForm, HySSysEvent csEvent)
        {
            if (csForm == null || csEvent == null || m_csStarted.Contains(csForm))
            {
                return;
            }
            m_csStarted.Add(csForm);
            csForm.Initialize();
            csForm.EventCallback(csEvent);
        }

        /// <summary>
        /// NOTICE_FROM_DISPLAY starts and shows the form the display job has just added; other
        /// notices go to every form, and an update also shows the graph of the chosen data.
        /// </summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            if (csEvent.GetEventNo() != HySEventObject.CMND_DISPLY_COMMON)
            {
                return false;
            }
            if (csEvent.GetSubEventNo() == HySDispDefine.NOTICE_FROM_DISPLAY)
            {
                HySEventObject csOpen = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISP_SCREEN, csEvent.GetSubEventNo());
                csOpen.SetToSimKind(csEvent.GetToSimKind());
                csOpen.SetSuppID(csEvent.GetSuppID());
                csOpen.SetData(csEvent.GetData());
                csOpen.SetSubData(csEvent.GetSubData());
                Form csForm = CurrentForm();
                Start(csForm as HySReportSearchFormBase, csOpen);
                if (csForm != null)
                {
                    csForm.Show();
                    csForm.Activate();
                }
                return true;
            }
            foreach (Form csForm in m_csFormList.ToArray())
            {
                HySReportSearchFormBase csReportForm = csForm as HySReportSearchFormBase;
                if (csReportForm != null)
                {
                    csReportForm.EventCallback(csEvent);
                }
            }
            if (csEvent.GetSubEventNo() == HySDispDefine.NOTICE_SCREEN_UPDATE)
            {
                ShowGraph(csEvent.GetSubData() as HySContainer);
            }
            return true;
        }

        /// <summary>Shows the graph data the display business procedure made for this screen (if any).</summary>
        protected virtual void ShowGraph(HySContainer csContainer)
        {
            HySDispBusiProcedureCtlInfo csCtlInfo = (csContainer == null) ? null : csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS) as HySDispBusiProcedureCtlInfo;
            HySDataLinkedList csGraphs = (csCtlInfo == null) ? null : csCtlInfo.GetPeculiarDataList(m_csViewKind) as HySDataLinkedList;
            if (csGraphs == null)
            {
                return;
            }
            if (m_csGraphForm == null || m_csGraphForm.IsDisposed)
            {
                m_csGraphForm = new HySReportGraphForm();
                m_csGraphForm.Text = m_csViewKind.ToString();
                SetViewForm(m_csGraphForm);
            }
            m_csGraphForm.SetGraphData(csGraphs);
            m_csGraphForm.Show();
            m_csGraphForm.Activate();
        }
    }
}
