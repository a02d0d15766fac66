using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSController
{
    /// <summary>A unit of the system that accepts events to pass on through the controller.</summary>
    public interface HySSysUnit : HySRoot
    {
        /// <summary>Hands an event over for delivery; false when it cannot be delivered.</summary>
        bool PutEvent(HySSysEvent csEvent);
    }
}
