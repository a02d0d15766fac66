using System.Collections.Generic;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.CoreImpl.HSController
{
    /// <summary>
    /// Keeps the factories the DI config lists, in the order of the config (HySConfigDataMaker adds
    /// them); the controller, viewer and business procedures look their factories up here.
    /// </summary>
    public class HySFactoryManager : HySFactoryMng
    {
        /// <summary>factories in the order added</summary>
        protected List<HySFactory> m_csFactoryList = new List<HySFactory>();

        /// <summary>Adds a factory.</summary>
        public virtual void AddFactory(HySFactory csFactory)
        {
            lock (m_csFactoryList)
            {
                m_csFactoryList.Add(csFactory);
            }
        }

        /// <summary>Number of factories.</summary>
        public virtual long GetFactoryNum()
        {
            lock (m_csFactoryList)
            {
                return m_csFactoryList.Count;
            }
        }

        /// <summary>The factory at lIndex, null outside 0 to GetFactoryNum()-1.</summary>
        public virtual HySFactory GetFactory(long lIndex)
        {
            lock (m_csFactoryList)
            {
                if (lIndex < 0 || lIndex >= m_csFactoryList.Count)
                {
                    return null;
                }
                return m_csFactoryList[(int)lIndex];
            }
        }

        /// <summary>The view form factories held, as one factory (config order).</summary>
        public virtual HySViewFormFactorySet GetViewFormFactorySet()
        {
            List<HySViewFormFactory> csList = new List<HySViewFormFactory>();
            lock (m_csFactoryList)
            {
                foreach (HySFactory csFactory in m_csFactoryList)
                {
                    if (csFactory is HySViewFormFactory)
                    {
                        csList.Add((HySViewFormFactory)csFactory);
                    }
                }
            }
            return new HySViewFormFactorySet(csList);
        }
    }
}
