using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>Factory (DI) of the .NET viewer.</summary>
    public class HySDotNetViewerFactory : HySFactoryMono, HySViewerFactory
    {
        /// <summary>The factory, ID "HySDotNetViewerFactory".</summary>
        public HySDotNetViewerFactory()
        {
            SetFactoryID(new HySID("HySDotNetViewerFactory"));
        }

        /// <summary>A new .NET viewer.</summary>
        public virtual HySViewer CreateViewer()
        {
            return new HySDotNetViewer();
        }
    }
}
