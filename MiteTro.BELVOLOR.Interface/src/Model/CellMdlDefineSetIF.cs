namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>
    /// The definitions (library ID, model kinds and names) of a cell model library.
    /// </summary>
    public interface CellMdlDefineSetIF
    {
    }
}
