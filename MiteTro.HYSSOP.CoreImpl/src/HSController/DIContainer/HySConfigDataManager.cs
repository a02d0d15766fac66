using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSController.DIContainer
{
    /// <summary>
    /// Reads a DI config with its reader and has the maker make every factory it lists, in order.
    /// </summary>
    public class HySConfigDataManager : HySRoot
    {
        /// <summary>reader of the DI config</summary>
        protected HySConfigDataReader m_csReader;
        /// <summary>maker of the factories</summary>
        protected HySConfigDataMaker m_csMaker;

        /// <summary>Manager reading with csReader and making with csMaker.</summary>
        public HySConfigDataManager(HySConfigDataReader csReader, HySConfigDataMaker csMaker)
        {
            m_csReader = csReader;
            m_csMaker = csMaker;
        }

        /// <summary>
        /// Makes the factories of the DI config. False when the config cannot be read (an XML
        /// config that does not exist) or an entry cannot be made; making stops at that entry.
        /// </summary>
        public virtual bool MakeFactories()
        {
            HySConfigData csConfigData = m_csReader.ConfigDataLoad();
            if (csConfigData == null)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySConfigDataManager", "MakeFactories", "DI config not found");
                return false;
            }
            for (long lIdx = 0; lIdx < csConfigData.Count; lIdx++)
            {
                if (!m_csMaker.MakeFactory(csConfigData.GetFactoryKind(lIdx), csConfigData.GetFactoryPackage(lIdx),
                                           csConfigData.GetFactoryClass(lIdx), csConfigData.GetFactoryDll(lIdx)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
