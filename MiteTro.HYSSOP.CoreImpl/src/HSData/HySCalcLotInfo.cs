using System;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// One calculation lot (one run): its ID and execution date. Kept in the simulation data
    /// container under DATA_KEY_CALC_LOT; the result output stores both in every result's key info.
    /// </summary>
    [Serializable]
    public class HySCalcLotInfo : HySDataRoot, HySRoot
    {
        /// <summary>Key of the lot information in the simulation data container.</summary>
        public static readonly HySString DATA_KEY_CALC_LOT = new HySString("HySCalcLotInfo");

        /// <summary>lot ID</summary>
        protected HySID m_csCalcLotID;
        /// <summary>execution date</summary>
        protected HySTime m_csCalcExecDate;

        public HySCalcLotInfo(HySID csCalcLotID, HySTime csCalcExecDate)
        {
            m_csCalcLotID = csCalcLotID;
            m_csCalcExecDate = csCalcExecDate;
        }

        public HySID GetCalcLotID()
        {
            return m_csCalcLotID;
        }

        public HySTime GetCalcExecDate()
        {
            return m_csCalcExecDate;
        }
    }
}
