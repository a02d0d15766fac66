namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
    /// <summary>
    /// Helpers shared by the ocean models (the physics helpers themselves are the static members of
    /// MzOceanModelElement).
    /// </summary>
    public static class MzOceanUtility
    {
    }
}
