using System;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>
    /// Calculation state of a model (what Memorize keeps and file output writes). Each model
    /// library derives its own state class and implements Clone and CopyInfo for its fields.
    /// </summary>
    [Serializable]
    public abstract class McCalInfo : HySDataRoot
    {
        /// <summary>ID of the element the state belongs to</summary>
        protected HySIdentifier m_csID;

        /// <summary>Sets the ID of the element the state belongs to.</summary>
        public virtual void SetID(HySIdentifier csID)
        {
            m_csID = csID;
        }

        /// <summary>ID of the element the state belongs to (null until set).</summary>
        public virtual HySIdentifier GetID()
        {
            return m_csID;
        }

        /// <summary>A copy of the state.</summary>
        public abstract McCalInfo Clone();

        /// <summary>Copies the fields of csOrgInfo into this state.</summary>
        public abstract bool CopyInfo(McCalInfo csOrgInfo);
    }
}
