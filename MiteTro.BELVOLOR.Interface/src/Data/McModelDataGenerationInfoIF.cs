namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>The request of a model (network and parameter) generation, handed to the generators.</summary>
    public interface McModelDataGenerationInfoIF
    {
    }
}
