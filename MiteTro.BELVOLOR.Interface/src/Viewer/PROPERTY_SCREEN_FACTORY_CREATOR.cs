namespace MiteTro.BELVOLOR.Interface.Viewer
{
    /// <summary>
    /// Each property screen library assembly has one class BELVOLOR_SCREEN_FACTORY_CREATOR_IMPLE in
    /// namespace MiteTro.BELVOLOR._SYSTEM_ that implements this; the loader finds it by name and
    /// asks it for the library's property screen factory.
    /// </summary>
    public interface PROPERTY_SCREEN_FACTORY_CREATOR
    {
        /// <summary>A new property screen factory of the library.</summary>
        McPropertyScreenFactoryBase CreateFactory();
    }
}
