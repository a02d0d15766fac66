using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSViewer
{
    /// <summary>Factory (DI) of a viewer job; the viewer makes one job from each at start.</summary>
    public interface HySViewerJobFactory : HySFactory
    {
        /// <summary>The kind of the jobs the factory makes.</summary>
        HySKind GetSimKind();

        /// <summary>True when csSimKindID is the factory's kind.</summary>
        bool EqualSimKind(HySKind csSimKindID);

        /// <summary>A new viewer job of the factory's kind.</summary>
        HySViewerJob CreateViewerJob(HySIdentifier csID);
    }
}
