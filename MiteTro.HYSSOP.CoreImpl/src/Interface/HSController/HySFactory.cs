using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.Interface.HSController
{
    /// <summary>A factory listed in the DI config and kept by the factory manager.</summary>
    public interface HySFactory : HySRoot
    {
        /// <summary>ID of the factory (null when the factory set none).</summary>
        HySID GetFactoryID();
    }
}
