namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
    /// <summary>
    /// Directions between ocean cells (the down/up sub-patterns of a two-way flow are told apart by
    /// McExpansionModelFactory.CheckMutualElmTran).
    /// </summary>
    public class MzOceanDirDefine
    {
    }
}
