using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.BELVOLOR.Interface.Viewer
{
    /// <summary>
    /// Screen that sets the data a model generation needs (one kind of generation data); a
    /// property screen factory makes one for each generation data kind it offers.
    /// </summary>
    public interface McModelDataGeneratorScreen : HySScreen
    {
    }
}
