using System;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Model
{
    /// <summary>
    /// Graph monitor model (the three line graph screen kinds: line graph, hyetograph/hydrograph,
    /// riverbed): it receives a calculation's values and keeps them for the monitor screen
    /// (HySMoniterScreen), one series per receive connection. Each step it takes the received
    /// cells at the simulation time as a record of that series; while its display flag is on it
    /// puts the series, every display cycle steps and at the end of the run, into the project's
    /// data container under its element ID (a HySDataLinkedList of HySTimeSeriesD1CellArrayData in
    /// connection order), and into the element's display data of its monitor window
    /// (HySDispInstanceCommon.GetMonitorData of the project and element IDs): one data list per
    /// connection with the graph kind (HySMoniterScreen.GetViewFormID of the receive patterns), the
    /// receive pattern's data characteristic, the cell count and the series.
    /// </summary>
    public class McLineGraphScreen : McBasicCalculateModelBase
    {
        /// <summary>settings key: time step (the model's step time)</summary>
        public static readonly string MODEL_TIME_STEP_KEY = McModelPropertyInfo.STEP_TIME_KEY;
        /// <summary>default time step [s]</summary>
        public static readonly double MODEL_TIME_STEP_VALUE = McModelPropertyInfo.DEFAULT_STEP_TIME;
        /// <summary>settings key: display on the monitor</summary>
        public static readonly string MODEL_DISP_FLAG_KEY = "DISP_FLAG";
        /// <summary>settings name: display on the monitor</summary>
        public static readonly string MODEL_DISP_FLAG_NAME = "Display on the monitor";
        /// <summary>default: displayed</summary>
        public static readonly bool MODEL_DISP_FLAG_VALUE = true;
        /// <summary>settings key: display cycle (steps between two renewals of the monitor data)</summary>
        public static readonly string MODEL_DISP_CYCLE_KEY = "DISP_CYCLE";
        /// <summary>settings name: display cycle</summary>
        public static readonly string MODEL_DISP_CYCLE_NAME = "Display cycle (steps)";
        /// <summary>default display cycle: every step</summary>
        public static readonly long MODEL_DISP_CYCLE_VALUE = 1;
        /// <summary>pattern and data name of any value</summary>
        public static readonly string ANY_VALUE_NAME = HySDataKindDefine.NAME_ANY_VALUE.ToString();
        /// <summary>unit of any value</summary>
        public static readonly string ANY_VALUE_KEY = "-";
        /// <summary>pattern name of the rainfall of a hyetograph</summary>
        public static readonly string HYETO_NAME = "Hyetograph";
        /// <summary>data name of rainfall</summary>
        public static readonly string SCALOR_RAIN_FALLE_NAME = HySDataKindDefine.NAME_SCALOR_RAIN_FALL.ToString();
        /// <summary>unit of rainfall</summary>
        public static readonly string SCALOR_RAIN_FALLE_KEY = "mm/h";
        /// <summary>pattern name of a riverbed shape</summary>
        public static readonly string RIVERBED_SHAPE_NAME = "Riverbed shape";

        /// <summary>display on the monitor</summary>
        protected bool m_bDispFlag = MODEL_DISP_FLAG_VALUE;
        /// <summary>steps between two renewals of the monitor data</summary>
        protected long m_lDispCycle = MODEL_DISP_CYCLE_VALUE;
        /// <summary>graph kind of the monitor window (from the receive patterns; null when they name none)</summary>
        protected HySID m_csGraphKind;
        /// <summary>data characteristic of each receive connection's pattern (null entries without one)</summary>
        protected HySDataCharacteristicInCell[] m_csDataChara = new HySDataCharacteristicInCell[0];

        /// <summary>The received connections are shown whatever their pattern (the patterns of the kind filter them).</summary>
        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            return true;
        }

        /// <summary>A monitor sends nothing.</summary>
        protected override bool SendConnectionCheck(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            return lOutputDataNum == 0;
        }

        /// <summary>Starts empty series, one per receive connection (put into the monitor data at once).</summary>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            McLineGraphScreenOutCalInfo csInfo = m_csCalInfo as McLineGraphScreenOutCalInfo;
            if (csInfo == null)
            {
                return false;
            }
            csInfo.Clear();
            HySDataLinkedList csPatterns = new HySDataLinkedList();
            m_csDataChara = new HySDataCharacteristicInCell[lInputDataNum];
            for (long i = 0; i < lInputDataNum; i++)
            {
                long lDim1 = 0, lDim2 = 0, lDim3 = 0, lDataDim = 0;
                csInputCellData[i].GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lDataDim);
                McTranInfoPatternPropertyIF csPattern = csInputCellData[i].GetReceiveTranInfoPattern();
                if (csPattern != null)
                {
                    csPatterns.AddLast(csPattern.GetPatternID());
                    m_csDataChara[i] = csPattern.GetCellDataCharacteristic();
                }
                // a cell keeps the values the receive pattern takes (the sender's cells may hold more)
                csInfo.AddSeries(new HySTimeSeriesD1CellArrayData(Math.Max(lDim1, 1), Math.Max((m_csDataChara[i] != null) ? m_csDataChara[i].GetDataNumber() : lDataDim, 1)));
            }
            m_csGraphKind = HySMoniterScreen.GetViewFormID(csPatterns);
            if (m_bDispFlag)
            {
                // the monitor knows the series' kind and cell count before the run starts
                RenewMonitorData();
            }
            return true;
        }

        /// <summary>Adds the received cells at the simulation time to each series; renews the monitor data every display cycle.</summary>
        protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            McLineGraphScreenOutCalInfo csInfo = (McLineGraphScreenOutCalInfo)m_csCalInfo;
            for (long i = 0; i < lInputDataNum && i < csInfo.GetSeriesCount(); i++)
            {
                HySTimeSeriesD1CellArrayData csSeries = csInfo.GetSeries(i);
                HySCellData[] csCells = csInputCellData[i].GetInterpolatedCellD1();
                HySD1CellArrayData csRecord = (HySD1CellArrayData)csSeries.CreateNewRecord();
                HySCellData[] csRecordCells = csRecord.GetCellData();
                for (long lCell = 0; csCells != null && lCell < csCells.Length && lCell < csRecordCells.Length; lCell++)
                {
                    for (long lData = 0; lData < csRecordCells[lCell].m_dData.Length; lData++)
                    {
                        csRecordCells[lCell].m_dData[lData] = csInputCellData[i].Data(csCells[lCell], lData);
                    }
                }
                csRecord.SetTime(m_csSimTime);
                csSeries.AddData(csRecord);
            }
            csInfo.CountStep();
            if (m_bDispFlag && m_lDispCycle > 0 && csInfo.GetStepCount() % m_lDispCycle == 0)
            {
                RenewMonitorData();
            }
            return McDefine.CALCULATION_NORMAL_RETURN;
        }

        /// <summary>A monitor sends nothing.</summary>
        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            return McDefine.CALCULATION_NORMAL_RETURN;
        }

        /// <summary>The last records reach the monitor at the end of the run.</summary>
        public override bool CompleteCalculation()
        {
            if (m_bDispFlag)
            {
                RenewMonitorData();
            }
            return base.CompleteCalculation();
        }

        /// <summary>Puts the series into the project's data container under the element ID.</summary>
        protected virtual void RenewMonitorData()
        {
            if (m_csSimDataContainer == null || m_csElement == null)
            {
                return;
            }
            McLineGraphScreenOutCalInfo csInfo = (McLineGraphScreenOutCalInfo)m_csCalInfo;
            HySDataLinkedList csList = new HySDataLinkedList();
            HySDataLinkedList[] csDispLists = HySDispInstanceCommon.GetMonitorData(m_csSimDataContainer.GetID(), m_csElement.GetID(), csInfo.GetSeriesCount()).GetDataLinkedListArray();
            for (long i = 0; i < csInfo.GetSeriesCount(); i++)
            {
                HySTimeSeriesD1CellArrayData csSeries = new HySTimeSeriesD1CellArrayData(csInfo.GetSeries(i));
                csList.AddLast(csSeries);
                if (i < csDispLists.Length)
                {
                    // a new list each time: a window drawing the old one meanwhile is not disturbed
                    HySDataLinkedList csDisp = new HySDataLinkedList();
                    if (m_csGraphKind != null)
                    {
                        csDisp.AddLast(m_csGraphKind);
                    }
                    if (i < m_csDataChara.Length && m_csDataChara[i] != null)
                    {
                        csDisp.AddLast(m_csDataChara[i]);
                    }
                    csDisp.AddLast(new HySString(csSeries.GetDimension1().ToString()));
                    csDisp.AddLast(csSeries);
                    csDispLists[i] = csDisp;
                }
            }
            m_csSimDataContainer.SetData(new HySString(m_csElement.GetID().ToString()), csList);
        }

        /// <summary>Takes the display flag and cycle.</summary>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            McCellModelPropertyInfo csInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            if (csInfo == null)
            {
                return false;
            }
            csInfo.GetInfo(MODEL_DISP_FLAG_KEY, ref m_bDispFlag);
            csInfo.GetInfo(MODEL_DISP_CYCLE_KEY, ref m_lDispCycle);
            return true;
        }
    }

    /// <summary>Calculation state of a graph monitor: its series (one per receive connection) and its step count.</summary>
    [Serializable]
    public class McLineGraphScreenOutCalInfo : McCalInfo
    {
        /// <summary>series, one per receive connection</summary>
        protected HySDataLinkedList m_csSeriesList = new HySDataLinkedList();
        /// <summary>steps taken</summary>
        protected long m_lStepCount = 0;

        /// <summary>Drops the series and the step count.</summary>
        public virtual void Clear()
        {
            m_csSeriesList = new HySDataLinkedList();
            m_lStepCount = 0;
        }
        public virtual void AddSeries(HySTimeSeriesD1CellArrayData csSeries) { m_csSeriesList.AddLast(csSeries); }
        public virtual long GetSeriesCount() { return m_csSeriesList.GetCount(); }
        public virtual HySTimeSeriesD1CellArrayData GetSeries(long lIndex) { return (HySTimeSeriesD1CellArrayData)m_csSeriesList.GetData(lIndex); }
        public virtual void CountStep() { m_lStepCount++; }
        public virtual long GetStepCount() { return m_lStepCount; }

        public override McCalInfo Clone()
        {
            McLineGraphScreenOutCalInfo csRet = new McLineGraphScreenOutCalInfo();
            csRet.SetID(GetID());
            csRet.CopyInfo(this);
            return csRet;
        }

        /// <summary>Copies the series (each one copied) and the step count.</summary>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            McLineGraphScreenOutCalInfo csOrg = csOrgInfo as McLineGraphScreenOutCalInfo;
            if (csOrg == null)
            {
                return false;
            }
            m_csSeriesList = new HySDataLinkedList();
            for (long i = 0; i < csOrg.GetSeriesCount(); i++)
            {
                m_csSeriesList.AddLast(new HySTimeSeriesD1CellArrayData(csOrg.GetSeries(i)));
            }
            m_lStepCount = csOrg.m_lStepCount;
            return true;
        }
    }
}
