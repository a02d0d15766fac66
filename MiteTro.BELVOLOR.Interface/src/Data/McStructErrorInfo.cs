using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>
    /// Collects the problems found while a model network is checked or calculated. Each entry
    /// names the element (or model) it concerns, the kind of the reporter and a message.
    /// </summary>
    public interface McStructErrorInfo : HySDataRoot
    {
        /// <summary>Records an error found by a structure or connection check.</summary>
        void AddCheckErrorData(HySIdentifier csID, HySKind csKind, string sMessage);
        /// <summary>Records a warning found by a structure or connection check.</summary>
        void AddCheckWarningData(HySIdentifier csID, HySKind csKind, string sMessage);
        /// <summary>Records an error raised while the simulation runs.</summary>
        void AddSimuErrorData(HySIdentifier csID, HySKind csKind, string sMessage);
    }
}
