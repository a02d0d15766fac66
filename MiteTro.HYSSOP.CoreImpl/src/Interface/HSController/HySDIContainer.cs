using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSController.DIContainer;

namespace MiteTro.HYSSOP.Interface.HSController
{
    /// <summary>DI container: gives the manager that makes the factories of a DI config.</summary>
    public interface HySDIContainer : HySRoot
    {
        /// <summary>Manager that reads the DI config and adds the factories it lists to csFactoryMng.</summary>
        HySConfigDataManager GetConfigDataManager(HySFactoryManager csFactoryMng);
    }
}
