namespace MiteTro.BELVOLOR.Interface
{
    /// <summary>Root of every BELVOLOR class (as HySRoot is of every HYSSOP class).</summary>
    public interface McRoot
    {
    }
}
