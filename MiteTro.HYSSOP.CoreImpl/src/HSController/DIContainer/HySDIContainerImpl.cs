using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSController;

namespace MiteTro.HYSSOP.CoreImpl.HSController.DIContainer
{

    /// <summary>
    /// HySDIContainerのブリッジクラスです。
    /// </summary>
    public abstract class HySDIContainerImpl : HySDIContainer
    {

        /// <inheritdoc/>
        public abstract HySConfigDataManager GetConfigDataManager(HySFactoryManager csFactoryMng);
    }
}
