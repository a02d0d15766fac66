namespace MiteTro.HYSSOP.Interface
{
    /// <summary>Root of every HYSSOP class.</summary>
    public interface HySRoot
    {
    }
}
