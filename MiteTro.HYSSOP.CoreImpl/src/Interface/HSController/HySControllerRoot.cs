namespace MiteTro.HYSSOP.Interface.HSController
{
    /// <summary>
    /// The controller as the viewer, business procedures and simulator see it: PutEvent queues an
    /// event for its receiver (HySSysEvent.To and GetToSimKind).
    /// </summary>
    public interface HySControllerRoot : HySSysUnit
    {
    }
}
