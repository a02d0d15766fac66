using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl
{
    /// <summary>A time range (from, to), the value of a project-period search condition.</summary>
    [Serializable]
    public class McRange : HySDataRoot
    {
        /// <summary>start of the range</summary>
        protected HySTime m_csFrom;
        /// <summary>end of the range</summary>
        protected HySTime m_csTo;

        /// <summary>The range from csFrom to csTo.</summary>
        public McRange(HySTime csFrom, HySTime csTo)
        {
            m_csFrom = csFrom;
            m_csTo = csTo;
        }

        /// <summary>Start of the range (null: open).</summary>
        public HySTime GetFrom() { return m_csFrom; }

        /// <summary>End of the range (null: open).</summary>
        public HySTime GetTo() { return m_csTo; }
    }
}
