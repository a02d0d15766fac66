using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSViewer
{
    /// <summary>
    /// The viewer (user interface). The controller gives it the events sent to OBJID_VIEWER through
    /// EventCallback, from any thread; the viewer handles them on its own (UI) thread. PutEvent
    /// sends an event through the controller.
    /// </summary>
    public interface HySViewer : HySSysUnit
    {
        /// <summary>Sets the controller.</summary>
        void SetController(HySControllerRoot csCtl);

        /// <summary>Sets the factory manager (screen, viewer-job and form factories).</summary>
        void SetFactoryMng(HySFactoryMng csFactoryMng);

        /// <summary>Prepares the viewer; false stops the system start.</summary>
        bool Initialize();

        /// <summary>Shows the viewer and runs it until the system exits (blocks).</summary>
        void Run();

        /// <summary>Ends the viewer.</summary>
        bool Terminate();

        /// <summary>Queues an event for the viewer (callable from any thread).</summary>
        bool EventCallback(HySSysEvent csEvent);

        /// <summary>The viewer job of kind csKind, null when the viewer has none.</summary>
        HySViewerJob GetViewerJob(HySString csKind);
    }
}
