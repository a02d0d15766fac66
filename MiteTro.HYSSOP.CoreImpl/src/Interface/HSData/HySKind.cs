using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.Interface.HSData
{
    /// <summary>Kind identifier (data kind, screen kind, simulator kind ...); equal kinds have equal strings.</summary>
    public interface HySKind : HySDataRoot
    {
        /// <summary>The string that names the kind.</summary>
        HySString GetString();
    }
}
