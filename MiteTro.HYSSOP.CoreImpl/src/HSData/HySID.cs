using System;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Identifier given by its string; equal to any HySIdentifier of the same string.</summary>
    [Serializable]
    public class HySID : HySIdentifier, HySRoot
    {
        protected HySString m_csID;

        public HySID(string sID)
        {
            m_csID = new HySString(sID);
        }

        public HySID(HySString csID)
        {
            m_csID = new HySString(csID);
        }

        public HySString GetString()
        {
            return m_csID;
        }

        public HySID Clone()
        {
            return new HySID(m_csID);
        }

        public override bool Equals(object obj)
        {
            HySIdentifier csID = obj as HySIdentifier;
            return csID != null && m_csID.Equal(csID.GetString());
        }

        public override int GetHashCode()
        {
            return m_csID.GetHashCode();
        }

        public override string ToString()
        {
            return m_csID.ToString();
        }

        /// <summary>Brings an ID read from file up to date (an ID has nothing to convert).</summary>
        public virtual void PostDeserialize()
        {
        }
    }
}
