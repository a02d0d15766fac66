using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface;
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
    /// The display data of an element is one object shared (GetMonitorData) by the display business
    /// procedure, which gives it to the element's window, and the graph monitor model, which puts
    /// each renewal of its series into it.
    /// </summary>
    [Serializable]
    public class HySDispInstanceCommon : HySDataRoot, HySRoot
    {
        /// <summary>area of HySCommonInfoHash keeping the display data of the monitored elements (key: project ID + "/" + element ID)</summary>
        public static readonly string MONITOR_DATA_AREA = "HySDispInstanceCommon";
        /// <summary>guards the making of shared display data</summary>
        private static readonly object m_csMonitorLock = new object();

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
    
        /// <summary>
        /// The display data of element csElementID of project csProjectID, shared by whoever asks;
        /// made with lInstanceNum data lists the first time it is asked for.
        /// </summary>
        public static HySDispInstanceCommon GetMonitorData(HySIdentifier csProjectID, HySIdentifier csElementID, long lInstanceNum)
        {
            string sKey = csProjectID.ToString() + "/" + csElementID.ToString();
            lock (m_csMonitorLock)
            {
                HySDispInstanceCommon csData = HySCommonInfoHash.GetCorrespondData(MONITOR_DATA_AREA, sKey) as HySDispInstanceCommon;
                if (csData == null)
                {
                    csData = new HySDispInstanceCommon(lInstanceNum);
                    if (!HySCommonInfoHash.SetCorrespondData(MONITOR_DATA_AREA, sKey, csData))
                    {
                        HySCommonInfoHash.CreateTable(MONITOR_DATA_AREA);
                        HySCommonInfoHash.SetCorrespondData(MONITOR_DATA_AREA, sKey, csData);
                    }
                }
                return csData;
            }
        }
    }
}
