namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>Marks a model of the forecast type (matrix making, iterative and strongly coupled solutions).</summary>
    public interface McForcastTypeModel
    {
    }
}
