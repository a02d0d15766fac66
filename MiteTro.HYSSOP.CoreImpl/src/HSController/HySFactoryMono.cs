using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSController;

namespace MiteTro.HYSSOP.CoreImpl.HSController
{
    /// <summary>
    /// Base of a factory that makes one sort of product; it keeps the factory ID its subclass sets.
    /// </summary>
    [Serializable()]
    public abstract class HySFactoryMono : HySFactory
    {
        /// <summary>factory ID</summary>
        protected HySID m_csFactoryID;

        /// <summary>Sets the factory ID.</summary>
        public virtual void SetFactoryID(HySID csFactoryID)
        {
            m_csFactoryID = csFactoryID;
        }

        /// <summary>Factory ID (null until set).</summary>
        public virtual HySID GetFactoryID()
        {
            return m_csFactoryID;
        }
    }
}
