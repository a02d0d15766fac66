using MiteTro.HYSSOP.Interface.HSController;

namespace MiteTro.HYSSOP.Interface.HSViewer
{
    /// <summary>Factory (DI kind Viewer) of the viewer; the controller uses the first one listed.</summary>
    public interface HySViewerFactory : HySFactory
    {
        /// <summary>A new viewer.</summary>
        HySViewer CreateViewer();
    }
}
