using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSViewer
{
    /// <summary>
    /// A screen: one window (view form) of a viewer job, with its ID and kind. The job creates it
    /// through its screen factory, initializes it, gives it the event that asked for it and shows
    /// it; the job hands it the events addressed to it.
    /// </summary>
    public interface HySScreen
    {
        /// <summary>Prepares the screen.</summary>
        void Initialize();

        /// <summary>Ends the screen.</summary>
        void Terminate();

        /// <summary>The screen ID.</summary>
        HySIdentifier GetID();

        /// <summary>The kind (of its viewer job) the screen belongs to.</summary>
        HySKind GetSimKind();

        /// <summary>Sets the viewer.</summary>
        void SetViewer(HySViewer csViewer);

        /// <summary>Sets the viewer job that keeps the screen.</summary>
        void SetViewerJob(HySViewerJob csViewerJob);

        /// <summary>The viewer job that keeps the screen.</summary>
        HySViewerJob GetViewerJob();

        /// <summary>Sets the form that shows the screen.</summary>
        void SetViewForm(HySViewForm csViewForm);

        /// <summary>Gives the screen the event that asked for it.</summary>
        void SetDispEventData(HySSysEvent csEvent);

        /// <summary>Shows the screen.</summary>
        void ShowScreen();

        /// <summary>Closes the screen.</summary>
        void CloseScreen();

        /// <summary>Puts the screen back to its initial layout.</summary>
        void InitiateScreen();

        /// <summary>Handles an event addressed to the screen.</summary>
        bool EventCallback(HySSysEvent csEvent);

        /// <summary>True when the screen's form has the focus.</summary>
        bool IsFocusOn();

        /// <summary>Edit menu: undo.</summary>
        void NoticeUndoEvent();

        /// <summary>Edit menu: redo.</summary>
        void NoticeRedoEvent();

        /// <summary>Edit menu: cut.</summary>
        void NoticeCutEvent();

        /// <summary>Edit menu: copy.</summary>
        void NoticeCopyEvent();

        /// <summary>Edit menu: paste.</summary>
        void NoticePasteEvent();

        /// <summary>Edit menu: delete.</summary>
        void NoticeDeleteEvent();

        /// <summary>Edit menu: select all.</summary>
        void NoticeAllSelectEvent();
    }
}
