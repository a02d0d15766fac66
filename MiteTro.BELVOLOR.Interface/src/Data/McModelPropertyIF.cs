namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>Property information of a model (as opposed to its initial values).</summary>
    public interface McModelPropertyIF : McPropertyInfoRoot
    {
    }
}
