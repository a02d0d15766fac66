/*
 * Abstract base screen for add-in views that drives one HySDotNetAddInBaseForm held in
 * m_csHysFormObj. SetViewer stores the viewer, and when both the form and the viewer have the
 * expected types it makes the form an MDI child of the viewer's main form, so the form has to be
 * in place before SetViewer for that to happen. Show, hide, normalize, activate and close act on
 * the form only when it is of that type, and otherwise do nothing. CloseScreen also removes the
 * screen from its add-in job.
 */
using System;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    public abstract class HySDotNetAddInBaseScreen : HySDotNetScreen
    {
        /// <summary>kind of the screen (what its screen factory made it as)</summary>
        protected HySKind m_csScreenKind;

        /// <summary>Sets the kind of the screen.</summary>
        public virtual void SetScreenKind(HySKind csScreenKind)
        {
            m_csScreenKind = csScreenKind;
        }

        /// <summary>The kind of the screen (null until set).</summary>
        public virtual HySKind GetScreenKind()
        {
            return m_csScreenKind;
        }

        ~HySDotNetAddInBaseScreen()
        {
            // Collection only drops the form reference; it does not close the form.
            m_csHysFormObj = null;
        }

        public override void SetViewer(HySViewer csViewer)
        {
            m_csDotNetVeiewer = csViewer;
            // A viewer of another type is still stored, but the form keeps whatever MDI parent it
            // already had.
            if ((m_csHysFormObj is HySDotNetAddInBaseForm)
                && (m_csDotNetVeiewer is HySDotNetViewer))
            {
                ((HySDotNetAddInBaseForm)m_csHysFormObj).MdiParent = (System.Windows.Forms.Form)((HySDotNetViewer)m_csDotNetVeiewer).GetMainForm();
            }
        }

        /// <summary>
        /// The initiate and event hooks are empty defaults, and EventCallback reports every event
        /// as handled.
        /// </summary>
        public override void InitiateScreen()
        {
        }

        public override bool EventCallback(HySSysEvent csEvent)
        {
            return true;
        }

        public override void SetDispEventData(HySSysEvent csEvent)
        {
        }

        public override void ShowScreen()
        {
            if (m_csHysFormObj is HySDotNetAddInBaseForm)
            {
                ((HySDotNetAddInBaseForm)m_csHysFormObj).Show();
            }
        }

        public override void CloseScreen()
        {
            // The form is closed before the screen is removed from the job. An exception from
            // either step is logged and not rethrown.
            try
            {
                if (m_csHysFormObj is HySDotNetAddInBaseForm)
                {
                    ((HySDotNetAddInBaseForm)m_csHysFormObj).Close();
                }

                // DeleteScreen is called only when the owning job is an add-in job; any other job
                // keeps its entry.
                if (m_csVJob is HySDotNetAddInBaseJob)
                {
                    ((HySDotNetAddInBaseJob)m_csVJob).DeleteScreen(this);
                }
            }
            catch (Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySDotNetAddInBaseScreen", "CloseScreen",
                              HysDotNetViewerResources.STATEMENT_CATCH_EXCEPTION + e.Message);
            }
        }

        public override void HideScreen()
        {
            if (m_csHysFormObj is HySDotNetAddInBaseForm)
            {
                ((HySDotNetAddInBaseForm)m_csHysFormObj).Hide();
            }
        }

        public override void NormalizeScreen()
        {
            // Normal brings the form back from the minimized or maximized state.
            if (m_csHysFormObj is HySDotNetAddInBaseForm)
            {
                ((HySDotNetAddInBaseForm)m_csHysFormObj).WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
        }

        /// <summary>
        /// (MDI)
        /// </summary>
        /// <remarks>
        /// (MDI)
        /// </remarks>
        public override void ActivateForm()
        {
            if (m_csHysFormObj is HySDotNetAddInBaseForm)
            {
                ((HySDotNetAddInBaseForm)m_csHysFormObj).Activate();
            }
        }
    }
}
