namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
    /// <summary>
    /// A component of the ocean ecosystem core (the models of the ocean libraries are named
    /// through it).
    /// </summary>
    public interface ICoreOceanComponent
    {
    }
}
