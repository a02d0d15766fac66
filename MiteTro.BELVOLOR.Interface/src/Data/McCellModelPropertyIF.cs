namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>Property information of a cell model; a model receives it in SetProperty.</summary>
    public interface McCellModelPropertyIF : McModelPropertyIF
    {
    }
}
