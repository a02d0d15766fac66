using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSBusiProc
{
    /// <summary>
    /// Display data of one monitor window, kept in the display control info as the peculiar data
    /// of the window's element ID (HySDispBusiProcedureCtlInfo.SetPeculiarDataList with the ID as
    /// kind). It holds one data list per graph instance; a list carries the graph kind (a HySID,
    /// the monitor pattern of HySMoniterScreen), the data characteristic of a cell
    /// (HySDataCharacteristicInCell), the cell count (a HySString) and the time series the
    /// calculation fills (a HySTimeSeriesCellArray).
    /// </summary>
    [Serializable]
    public class HySDispInstanceCommon : HySDataRoot
    {
        /// <summary>data lists, one per graph instance</summary>
        protected HySDataLinkedList[] m_csDataLinkedListArray;

        /// <summary>Display data of lInstanceNum graph instances, each with an empty data list.</summary>
        public HySDispInstanceCommon(long lInstanceNum)
        {
            m_csDataLinkedListArray = new HySDataLinkedList[Math.Max(lInstanceNum, 0)];
            for (long i = 0; i < m_csDataLinkedListArray.Length; i++)
            {
                m_csDataLinkedListArray[i] = new HySDataLinkedList();
            }
        }

        /// <summary>The data lists, one per graph instance.</summary>
        public virtual HySDataLinkedList[] GetDataLinkedListArray()
        {
            return m_csDataLinkedListArray;
        }
    }
}
