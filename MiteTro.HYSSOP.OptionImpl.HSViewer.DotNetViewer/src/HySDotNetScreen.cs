using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Base of the .NET viewer's screens: keeps the screen ID, the kind, the viewer, the viewer job
    /// and the form (a Windows Forms form) that shows the screen, and shows, hides, closes and
    /// activates that form.
    /// </summary>
    public abstract class HySDotNetScreen : HySScreen
    {
        /// <summary>screen ID</summary>
        protected HySIdentifier m_csID;
        /// <summary>kind (of the viewer job) of the screen</summary>
        protected HySKind m_csKindID;
        /// <summary>viewer</summary>
        protected HySViewer m_csDotNetVeiewer;
        /// <summary>viewer job that keeps the screen</summary>
        protected HySViewerJob m_csVJob;
        /// <summary>form that shows the screen</summary>
        protected HySViewForm m_csHysFormObj;
        /// <summary>true while the screen is the active one of its job (e.g. the active project)</summary>
        protected bool m_bActive;

        /// <summary>A screen with no viewer yet.</summary>
        protected HySDotNetScreen()
        {
        }

        /// <summary>A screen of viewer csViewer.</summary>
        protected HySDotNetScreen(HySViewer csViewer)
        {
            m_csDotNetVeiewer = csViewer;
        }

        /// <inheritdoc/>
        public virtual void Initialize()
        {
        }

        /// <summary>Closes the form.</summary>
        public virtual void Terminate()
        {
            Form csForm = m_csHysFormObj as Form;
            if (csForm != null && !csForm.IsDisposed)
            {
                csForm.Close();
            }
        }

        /// <summary>Sets the screen ID.</summary>
        public virtual void SetID(HySIdentifier csID)
        {
            m_csID = csID;
        }

        /// <inheritdoc/>
        public virtual HySIdentifier GetID()
        {
            return m_csID;
        }

        /// <summary>Sets the kind of the screen.</summary>
        public virtual void SetSimKind(HySKind csKind)
        {
            m_csKindID = csKind;
        }

        /// <inheritdoc/>
        public virtual HySKind GetSimKind()
        {
            return m_csKindID;
        }

        /// <inheritdoc/>
        public virtual void SetViewer(HySViewer csViewer)
        {
            m_csDotNetVeiewer = csViewer;
        }

        /// <summary>The viewer.</summary>
        public virtual HySViewer GetViewer()
        {
            return m_csDotNetVeiewer;
        }

        /// <inheritdoc/>
        public virtual void SetViewerJob(HySViewerJob csViewerJob)
        {
            m_csVJob = csViewerJob;
        }

        /// <inheritdoc/>
        public virtual HySViewerJob GetViewerJob()
        {
            return m_csVJob;
        }

        /// <inheritdoc/>
        public virtual void SetViewForm(HySViewForm csViewForm)
        {
            m_csHysFormObj = csViewForm;
        }

        /// <summary>Does nothing; a screen that uses the event that opened it overrides this.</summary>
        public virtual void SetDispEventData(HySSysEvent csEvent)
        {
        }

        /// <summary>Shows the form.</summary>
        public virtual void ShowScreen()
        {
            Form csForm = m_csHysFormObj as Form;
            if (csForm != null)
            {
                csForm.Show();
            }
        }

        /// <summary>Closes the form.</summary>
        public virtual void CloseScreen()
        {
            Form csForm = m_csHysFormObj as Form;
            if (csForm != null)
            {
                csForm.Close();
            }
        }

        /// <summary>Hides the form.</summary>
        public virtual void HideScreen()
        {
            Form csForm = m_csHysFormObj as Form;
            if (csForm != null)
            {
                csForm.Hide();
            }
        }

        /// <summary>Puts a minimized or maximized form back to its normal size.</summary>
        public virtual void NormalizeScreen()
        {
            Form csForm = m_csHysFormObj as Form;
            if (csForm != null)
            {
                // Mono gives a minimized MDI child its icon's bounds on Normal (Bounds still reads its
                // own while minimized); they are set again, as Cascade sets a size after Normal
                System.Drawing.Rectangle csBounds = csForm.Bounds;
                bool bMinimized = csForm.WindowState == FormWindowState.Minimized;
                csForm.WindowState = FormWindowState.Normal;
                if (bMinimized) csForm.Bounds = csBounds;
            }
        }

        /// <summary>Activates the form.</summary>
        public virtual void ActivateForm()
        {
            Form csForm = m_csHysFormObj as Form;
            if (csForm != null)
            {
                csForm.Activate();
            }
        }

        /// <summary>Puts the form back to its normal size (the initial layout of a plain screen).</summary>
        public virtual void InitiateScreen()
        {
            NormalizeScreen();
        }

        /// <inheritdoc/>
        public abstract bool EventCallback(HySSysEvent csEvent);

        /// <summary>Sends an event through the viewer.</summary>
        public virtual bool PutEvent(HySSysEvent csEvent)
        {
            return m_csDotNetVeiewer.PutEvent(csEvent);
        }

        /// <summary>True when the form has the focus or is the active MDI child.</summary>
        public virtual bool IsFocusOn()
        {
            Form csForm = m_csHysFormObj as Form;
            if (csForm == null || csForm.IsDisposed)
            {
                return false;
            }
            if (csForm.ContainsFocus)
            {
                return true;
            }
            return csForm.MdiParent != null && csForm.MdiParent.ActiveMdiChild == csForm;
        }

        /// <summary>True while the screen runs a calculation; a plain screen runs none.</summary>
        public virtual bool GetCalculationFlg()
        {
            return false;
        }

        /// <summary>True when the screen's project is saved; a plain screen has no project.</summary>
        public virtual bool IsSavedProject()
        {
            return true;
        }

        /// <summary>Name of the screen's project; empty for a plain screen.</summary>
        public virtual HySString GetProjectName()
        {
            return new HySString("");
        }

        /// <summary>Sets whether the screen is the active one of its job.</summary>
        public virtual void SetScreenStatus(bool bStatus)
        {
            m_bActive = bStatus;
        }

        /// <summary>True while the screen is the active one of its job.</summary>
        public virtual bool IsActive()
        {
            return m_bActive;
        }

        /// <summary>The form was activated; a plain screen does nothing (screens with an active state override).</summary>
        public virtual void NoticeActive() { }

        /// <summary>The form was deactivated; a plain screen does nothing.</summary>
        public virtual void NoticeDeActive() { }

        /// <summary>Takes a new screen ID and redraws; a plain screen keeps the ID only.</summary>
        public virtual void ReDrawScreen(HySID csID)
        {
            m_csID = csID;
        }

        /// <summary>A menu item the job passes on to the screen; a plain screen has none.</summary>
        public virtual void MenuCallBack(long lCallBackNo) { }

        /// <summary>Edit menu: undo (a plain screen has nothing to undo).</summary>
        public virtual void NoticeUndoEvent() { }
        /// <summary>Edit menu: redo.</summary>
        public virtual void NoticeRedoEvent() { }
        /// <summary>Edit menu: cut.</summary>
        public virtual void NoticeCutEvent() { }
        /// <summary>Edit menu: copy.</summary>
        public virtual void NoticeCopyEvent() { }
        /// <summary>Edit menu: paste.</summary>
        public virtual void NoticePasteEvent() { }
        /// <summary>Edit menu: delete.</summary>
        public virtual void NoticeDeleteEvent() { }
        /// <summary>Edit menu: select all.</summary>
        public virtual void NoticeAllSelectEvent() { }
    }
}
