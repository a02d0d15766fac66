namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Property screen of a cell model whose library gives no screen of its own: the generic cell
    /// property form with the generic detail form.
    /// </summary>
    public class McDotNetModelCellPropertyScreen : McDotNetModelCellPropertyScreenBase
    {
    }
}
