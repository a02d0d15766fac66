namespace MiteTro.HYSSOP.Interface.HSTools
{
    /// <summary>Root of the input/output streams (HySFile).</summary>
    public interface HySIOStream
    {
    }
}
