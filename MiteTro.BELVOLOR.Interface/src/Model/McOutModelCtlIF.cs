namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>Marks a model that controls output (file, screen or database output of calculation results).</summary>
    public interface McOutModelCtlIF
    {
    }
}
