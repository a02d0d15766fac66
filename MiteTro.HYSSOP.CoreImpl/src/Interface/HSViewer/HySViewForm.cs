namespace MiteTro.HYSSOP.Interface.HSViewer
{
    /// <summary>A form that shows a screen (HySScreen.SetViewForm).</summary>
    public interface HySViewForm
    {
    }
}
