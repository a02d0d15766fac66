using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSViewer
{
    /// <summary>Factory (DI) of the screens of one kind of viewer job.</summary>
    public interface HySScreenFactory : HySFactory
    {
        /// <summary>The kind of viewer job whose screens the factory makes.</summary>
        HySKind GetSimKind();

        /// <summary>True when csSimKindID is the factory's kind.</summary>
        bool EqualSimKind(HySKind csSimKindID);

        /// <summary>A new screen of csScreenKind with ID csID, or null when the factory has none.</summary>
        HySScreen CreateScreen(HySKind csSimulatorKind, HySIdentifier csID, HySKind csScreenKind);
    }
}
