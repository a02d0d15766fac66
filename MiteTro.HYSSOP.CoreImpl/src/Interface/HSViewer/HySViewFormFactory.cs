using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSViewer
{
    /// <summary>Factory (DI) of the forms that show screens.</summary>
    public interface HySViewFormFactory : HySFactory
    {
        /// <summary>A new form of csFormKind for the screen csID, or null when the factory has none.</summary>
        HySViewForm CreateViewForm(HySKind csSimulatorKind, HySIdentifier csID, HySKind csFormKind);
    }
}
