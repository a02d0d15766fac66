using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.BELVOLOR.Interface.Viewer
{
    /// <summary>
    /// Screen that shows and edits the property of one model element; a property screen factory
    /// makes one for each model kind it knows.
    /// </summary>
    public interface McModelPropertyScreen : HySScreen
    {
    }
}
