namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>
    /// Each model library assembly has one class BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE in namespace
    /// MiteTro.BELVOLOR._SYSTEM_ that implements this; the loader finds it by name and asks it for
    /// the library's model factory.
    /// </summary>
    public interface BELVOLOR_MODEL_FACTORY_CREATOR
    {
        /// <summary>A new model factory of the library.</summary>
        McModelFactory CreateFactory();
    }
}
