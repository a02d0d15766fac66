using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.CoreImpl.HSViewer
{
    /// <summary>
    /// Base of a screen kept by a display job: keeps the screen ID, the kind of the simulator (or
    /// business procedure) it belongs to, the viewer and the viewer job, and sends events through
    /// the viewer. A screen tells its view kind (the kind of form it shows).
    /// </summary>
    public abstract class HySScreenBase : HySScreen
    {
        /// <summary>screen ID</summary>
        protected HySID m_csID;
        /// <summary>kind of the simulator the screen belongs to</summary>
        protected HySKind m_csSimKindID;
        /// <summary>viewer</summary>
        protected HySViewer m_csViewer;
        /// <summary>viewer job that keeps the screen</summary>
        protected HySViewerJob m_csViewerJob;

        /// <summary>The kind of form the screen shows.</summary>
        public abstract HySKind GetViewKind();

        /// <summary>True when csViewKindID is the kind of form the screen shows.</summary>
        public abstract bool EqualViewKind(HySKind csViewKindID);

        /// <inheritdoc/>
        public abstract void Initialize();

        /// <inheritdoc/>
        public abstract void Terminate();

        /// <summary>Sets the screen ID.</summary>
        public virtual void SetID(HySID csID)
        {
            m_csID = csID;
        }

        /// <inheritdoc/>
        public virtual HySIdentifier GetID()
        {
            return m_csID;
        }

        /// <summary>Sets the kind of the simulator the screen belongs to.</summary>
        public virtual void SetSimKind(HySKind csSimKindID)
        {
            m_csSimKindID = csSimKindID;
        }

        /// <inheritdoc/>
        public virtual HySKind GetSimKind()
        {
            return m_csSimKindID;
        }

        /// <inheritdoc/>
        public virtual void SetViewer(HySViewer csViewer)
        {
            m_csViewer = csViewer;
        }

        /// <summary>The viewer.</summary>
        public virtual HySViewer GetViewer()
        {
            return m_csViewer;
        }

        /// <inheritdoc/>
        public virtual void SetViewerJob(HySViewerJob csViewerJob)
        {
            m_csViewerJob = csViewerJob;
        }

        /// <inheritdoc/>
        public virtual HySViewerJob GetViewerJob()
        {
            return m_csViewerJob;
        }

        /// <inheritdoc/>
        public abstract void SetViewForm(HySViewForm csViewForm);

        /// <inheritdoc/>
        public abstract void SetDispEventData(HySSysEvent csEvent);

        /// <inheritdoc/>
        public abstract void ShowScreen();

        /// <summary>Hides the screen's forms.</summary>
        public abstract void HideScreen();

        /// <summary>Redraws the screen's forms with their current data.</summary>
        public abstract void RenewScreen();

        /// <inheritdoc/>
        public abstract void CloseScreen();

        /// <inheritdoc/>
        public abstract void InitiateScreen();

        /// <inheritdoc/>
        public abstract bool EventCallback(HySSysEvent csEvent);

        /// <summary>Sends an event through the viewer; false without a viewer.</summary>
        public virtual bool PutEvent(HySSysEvent csEvent)
        {
            if (m_csViewer == null)
            {
                return false;
            }
            return m_csViewer.PutEvent(csEvent);
        }

        /// <summary>A display screen takes no part in the edit menu, so it never has the focus for it.</summary>
        public virtual bool IsFocusOn()
        {
            return false;
        }

        /// <summary>Edit menu: undo (nothing to undo on a display screen).</summary>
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
