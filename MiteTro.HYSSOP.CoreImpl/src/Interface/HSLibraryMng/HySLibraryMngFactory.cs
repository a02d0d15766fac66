using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSLibraryMng
{
    /// <summary>Factory of the library manager of one simulation kind (listed in the DI config).</summary>
    public interface HySLibraryMngFactory : HySFactory
    {
        /// <summary>Simulation kind the managers it makes serve.</summary>
        HySKind GetSimKind();

        /// <summary>True when csSimKindID is the kind it serves.</summary>
        bool EqualSimKind(HySKind csSimKindID);

        /// <summary>A new library manager (null on error).</summary>
        HySLibraryMng CreateLibraryManager();
    }
}
