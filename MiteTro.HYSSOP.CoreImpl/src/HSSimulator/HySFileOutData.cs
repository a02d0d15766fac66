using System;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSSimulator
{
    /// <summary>
    /// What a simulator writes to a project file on CMND_SIMULATOR_SAVE and reads back on
    /// CMND_SIMULATOR_RESTORE: the simulation's data container.
    /// </summary>
    [Serializable]
    public class HySFileOutData : HySDataRoot
    {
        /// <summary>the data container of the simulation</summary>
        protected HySDataRoot m_csContainer;

        /// <summary>File data of csContainer.</summary>
        public HySFileOutData(HySDataRoot csContainer)
        {
            m_csContainer = csContainer;
        }

        /// <summary>The data container of the simulation.</summary>
        public virtual HySDataRoot GetContainer()
        {
            return m_csContainer;
        }
    }
}
