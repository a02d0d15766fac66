using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSViewer
{
    /// <summary>
    /// A monitor form (one per element the calculation reports on): it keeps the kind of the
    /// simulator that asked for it, a form number (the lowest free one among the open monitors),
    /// and takes the display data container of the calculation.
    /// </summary>
    public interface HySMoniterFormIF : HySViewFormBaseIF
    {
        /// <summary>Sets the kind of the simulator that asked for the form.</summary>
        void SetFromSimKind(HySKind csKind);

        /// <summary>The kind of the simulator that asked for the form.</summary>
        HySKind GetFromSimKind();

        /// <summary>Sets the form number.</summary>
        void SetFormNumber(long lNumber);

        /// <summary>The form number (0 when none was given).</summary>
        long GetFormNumber();

        /// <summary>Takes the display data container of the calculation.</summary>
        void SetDispResultData(HySContainer csContainer);
    }
}
