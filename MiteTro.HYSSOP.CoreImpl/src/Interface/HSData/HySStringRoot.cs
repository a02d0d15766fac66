namespace MiteTro.HYSSOP.Interface.HSData
{
    /// <summary>Root of the HYSSOP character strings (HySString); archive entry names and paths are passed as this.</summary>
    public interface HySStringRoot : HySDataRoot
    {
    }
}
