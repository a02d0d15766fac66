using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSViewer
{
    /// <summary>
    /// A viewer job: the viewer-side partner of the business procedure of the same kind. The
    /// viewer hands it the menu callbacks whose menu kind is its kind and the events addressed to
    /// its kind, on the viewer's (UI) thread; it keeps the screens it opens.
    /// </summary>
    public interface HySViewerJob
    {
        /// <summary>Prepares the job; false stops the viewer start.</summary>
        bool Initialize();

        /// <summary>Ends the job and its screens.</summary>
        bool Terminate();

        /// <summary>True when the job may be ended.</summary>
        bool ExitOK();

        /// <summary>Handles an event addressed to the job's kind.</summary>
        bool EventCallback(HySSysEvent csEvent);

        /// <summary>Handles a menu item of the job's kind; -1 when the number is not the job's.</summary>
        long MenuCallBack(long lCallBackNo, bool bCheckOnOff);

        /// <summary>Sets the job's kind (the kind of its business procedure and menu items).</summary>
        void SetSimKind(HySKind csSimKindID);

        /// <summary>The job's kind.</summary>
        HySKind GetSimKind();

        /// <summary>True when csSimKindID is the job's kind.</summary>
        bool EqualSimKind(HySKind csSimKindID);

        /// <summary>Sets the viewer the job belongs to.</summary>
        void SetViewer(HySViewer csViewer);

        /// <summary>Sets the factory of the job's screens.</summary>
        void SetScreenFactory(HySScreenFactory csScreenFactory);

        /// <summary>Puts every screen of the job back to its initial layout.</summary>
        void InitiateAllScreen();
    }
}
