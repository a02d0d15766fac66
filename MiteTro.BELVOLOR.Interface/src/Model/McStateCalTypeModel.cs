namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>Marks a model of the state-space type (the calculation is done and fused at the same time).</summary>
    public interface McStateCalTypeModel
    {
    }
}
