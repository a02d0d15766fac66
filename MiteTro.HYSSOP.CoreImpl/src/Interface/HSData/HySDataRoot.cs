namespace MiteTro.HYSSOP.Interface.HSData
{
    /// <summary>Root of every HYSSOP data class (what HySFile serializes and reads back).</summary>
    public interface HySDataRoot
    {
    }
}
