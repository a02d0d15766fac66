using System.Collections.Generic;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// Data kept by key under one ID; the display business procedure and its forms share one
    /// (control info, found stock data) through the events' sub data.
    /// </summary>
    public class HySDataContainer : HySContainer
    {
        protected HySID m_csID;
        protected Dictionary<string, HySDataRoot> m_csDataTbl = new Dictionary<string, HySDataRoot>();

        /// <summary>An empty container of ID csID.</summary>
        public HySDataContainer(HySID csID)
        {
            m_csID = csID;
        }

        /// <inheritdoc/>
        public HySID GetID()
        {
            return m_csID;
        }

        /// <inheritdoc/>
        public HySDataRoot GetData(HySString csKey)
        {
            HySDataRoot csData;
            m_csDataTbl.TryGetValue(csKey.ToString(), out csData);
            return csData;
        }

        /// <summary>Keeps csData under csKey (replacing what was there).</summary>
        public void SetData(HySString csKey, HySDataRoot csData)
        {
            m_csDataTbl[csKey.ToString()] = csData;
        }
    }
}
