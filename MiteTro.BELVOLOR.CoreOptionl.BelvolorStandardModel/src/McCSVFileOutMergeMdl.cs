using System;
using System.Collections.Generic;
using System.Globalization;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    /// <summary>Values of one time: of one input, or of a merged row.</summary>
    [Serializable]
    public class McMergeOutD1Record : McMergeOutRecordBase
    {
        /// <summary>values</summary>
        public double[] m_dDT;

        /// <summary>A record of lDim values.</summary>
        public McMergeOutD1Record(long lDim)
        {
            m_dDT = new double[lDim];
        }

        /// <summary>Copy constructor.</summary>
        public McMergeOutD1Record(McMergeOutD1Record csOrg) : base(csOrg)
        {
            m_dDT = (double[])csOrg.m_dDT.Clone();
        }

        /// <summary>A copy of the record.</summary>
        public override McMergeOutRecordBase Clone()
        {
            return new McMergeOutD1Record(this);
        }
    }

    /// <summary>
    /// Merged CSV file output: writes the 1-dimensional time series of several receive
    /// connections side by side, one row per time once every input has reached it, in the column
    /// order of the properties (INPUT_LINE_NUM inputs under the keys "0", "1", …; else connection
    /// order), thinned by the output time lag. File names as for McCSVFileOutCtlMdl.
    /// </summary>
    public class McCSVFileOutMergeMdl : McBasicFileOutCtl
    {
        /// <summary>run state (calculation information)</summary>
        protected McCSVFileOutMergeMdlInfo m_csOutFileInfo;
        /// <summary>column name of each receive connection (in connection order)</summary>
        protected string[] m_sInputName = new string[0];

        /// <summary>
        /// Needs at least one receive connection, each with 1-dimensional cells; names each
        /// connection by the entry of the column order naming its upper element (element ID
        /// before '-', optionally followed by "[user name]") and sets the overwrite path.
        /// </summary>
        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            bool bRet = true;
            if (lInputDataNum == 0)
            {
                csErrorInf.AddCheckErrorData(GetID(), BelvolorStandardModelDefine.CSV_FILE_OUT_MERGE_KIND, BelvolorStandardModelPrjResources.STATEMENT_NO_REC_PORT);
                bRet = false;
            }
            if (m_csOutFileInfo.m_csCSVExportOrderList.Count != lInputDataNum)
            {
                m_csOutFileInfo.m_csCSVExportOrderList.Clear();
            }
            m_sInputName = new string[lInputDataNum];
            m_csOutFileInfo.m_csDataKindTbl.Clear();
            m_csOutFileInfo.m_lDtDim1 = 0;
            for (long lCnt = 0; lCnt < lInputDataNum; lCnt++)
            {
                string sID = m_csInputData[lCnt].GetUpperElementID().ToString();
                if (sID.IndexOf('-') >= 0)
                {
                    sID = sID.Substring(0, sID.IndexOf('-'));
                }
                m_sInputName[lCnt] = sID;
                foreach (string sName in m_csOutFileInfo.m_csCSVExportOrderList)
                {
                    if (sName == sID || sName.StartsWith(sID + "["))
                    {
                        m_sInputName[lCnt] = sName;
                    }
                }
                long lDim1 = 0, lDim2 = 0, lDim3 = 0, lDimInCell = 0;
                long lDimNum = (csInputCellData[lCnt] == null) ? 0 : csInputCellData[lCnt].GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lDimInCell);
                if (lDimNum != 1 || !(m_csInputData[lCnt] is McTimeSeriesD1CellArrayTranInfo))
                {
                    csErrorInf.AddCheckErrorData(GetID(), BelvolorStandardModelDefine.CSV_FILE_OUT_MERGE_KIND,
                        BelvolorStandardModelPrjResources.STATEMENT_UNEXPECT_REC_DATA_TYPE + m_csInputData[lCnt].GetUpperElementID() + ")");
                    bRet = false;
                }
                m_csOutFileInfo.m_csDataKindTbl[m_sInputName[lCnt]] = lDim1;
                m_csOutFileInfo.m_lDtDim1 += lDim1;
            }
            foreach (string sName in m_csOutFileInfo.m_csCSVExportOrderList)
            {
                if (Array.IndexOf(m_sInputName, sName) < 0)
                {
                    m_csOutFileInfo.m_csCSVExportOrderList.Clear();
                    break;
                }
            }
            if (m_csOutFileInfo.m_csCSVExportOrderList.Count == 0)
            {
                m_csOutFileInfo.m_csCSVExportOrderList.AddRange(m_sInputName);
            }
            m_csOutFileInfo.m_lDimNum = 1;
            m_csOutFileNameWithFullPath = new HySString(GetProjectGroupDirectory().ToString() + "\\" + m_csOutFileInfo.m_sOverWriteFileNameWithPath);
            return bRet;
        }

        /// <summary>Starts the run: nothing read or written yet, the output path set and an earlier file removed.</summary>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            m_csOutFileInfo.m_csDataList.Clear();
            m_csOutFileInfo.m_csINTimeList.Clear();
            m_csOutFileInfo.m_csDataListTbl.Clear();
            m_csOutFileInfo.m_csLastINTimeTbl.Clear();
            m_csOutFileInfo.m_csLastOutTimeTbl.Clear();
            foreach (string sName in m_sInputName)
            {
                m_csOutFileInfo.m_csDataListTbl[sName] = new LinkedList<McMergeOutRecordBase>();
                m_csOutFileInfo.m_csLastINTimeTbl[sName] = HySTime.DEFAULT_TIME.Clone();
                m_csOutFileInfo.m_csLastOutTimeTbl[sName] = HySTime.DEFAULT_TIME.Clone();
            }
            SetLotFileName();
            m_csOutFile = new HySFile(m_csOutFileNameWithFullPath.ToString());
            m_csOutFile.Delete();
            return true;
        }

        /// <summary>
        /// Creates the file with its header ("Time, &lt;input&gt;_&lt;index&gt;, …" in column
        /// order) when it does not exist; false (entry in the project's calculation error list)
        /// when it cannot be created.
        /// </summary>
        public override bool ReadyCalculation()
        {
            SetLotFileName();
            m_csOutFile = new HySFile(m_csOutFileNameWithFullPath.ToString());
            if (m_csOutFile.Exist())
            {
                return true;
            }
            if (m_csOutFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR) != 0)
            {
                McStructErrorInfo csErrorInf = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, m_csElement.GetOwnerProjectID()) as McStructErrorInfo;
                if (csErrorInf != null)
                {
                    csErrorInf.AddCheckErrorData(GetID(), BelvolorStandardModelDefine.CSV_FILE_OUT_MERGE_KIND, BelvolorStandardModelPrjResources.STATEMENT_NO_CREATE_CSV_FILE);
                }
                return false;
            }
            m_csOutFile.WriteText("HySCSVFileData,Ver1.0");
            m_csOutFile.WriteText("DataType, TimeSeries");
            string sLine = "Time";
            foreach (string sName in m_csOutFileInfo.m_csCSVExportOrderList)
            {
                long lDim = (long)m_csOutFileInfo.m_csDataKindTbl[sName];
                for (long i = 0; i < lDim; i++)
                {
                    sLine += ", " + sName + "_" + i;
                }
            }
            m_csOutFile.WriteText(sLine);
            m_csOutFile.Close();
            return true;
        }

        /// <summary>Counts the call; the writing is done in DataFusion.</summary>
        public override long Calculate(ref HySDataLinkedList csInputDataList)
        {
            m_lCalculate_Call_Before_DataFution_Call++;
            return 0;
        }

        /// <summary>
        /// After a calculation: takes the new records of every input, merges the times every input
        /// has reached into rows, and writes each row whose time is not before the last written
        /// time plus the output time lag (the rest are dropped). An input without a record at a
        /// row's time leaves its columns empty.
        /// </summary>
        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            if (m_lCalculate_Call_Before_DataFution_Call == 0)
            {
                return 0;
            }
            m_lCalculate_Call_Before_DataFution_Call = 0;
            ReadData();
            long lRowNum = m_csOutFileInfo.m_csDataList.Count;
            for (long lCnt = 0; lCnt < lRowNum; lCnt++)
            {
                McMergeOutD1Record csRow = (McMergeOutD1Record)m_csOutFileInfo.m_csDataList.First.Value;
                HySTime csLastOut = (HySTime)m_csOutFileInfo.m_csLastOutTimeTbl[m_sInputName[0]];
                if (!(csLastOut + m_csOutFileInfo.m_csOutTimeLag).After(csRow.m_csTime) &&
                    m_csOutFile.Open(HySFile.OPEN_MODE.APPEND, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
                {
                    string sLine = HySCalendar.ToString(csRow.m_csTime, HySCalendar.FORMAT.lSW_YEAR);
                    for (long i = 0; i < csRow.m_dDT.Length; i++)
                    {
                        sLine += "," + (double.IsNaN(csRow.m_dDT[i]) ? "" : csRow.m_dDT[i].ToString(CultureInfo.InvariantCulture));
                    }
                    m_csOutFile.WriteText(sLine);
                    m_csOutFile.Close();
                    foreach (string sName in m_sInputName)
                    {
                        ((HySTime)m_csOutFileInfo.m_csLastOutTimeTbl[sName]).SetTime(csRow.m_csTime);
                    }
                }
                m_csOutFileInfo.m_csDataList.RemoveFirst();
            }
            return 0;
        }

        /// <summary>
        /// Queues the new records of every input (value m_lOutDataIdx of each cell) and their
        /// times, then makes a row (columns in export order; NaN where an input has no record at
        /// that time) for every queued time no later than the last time all inputs have reached.
        /// </summary>
        protected virtual long ReadData()
        {
            HySTime csReached = null;
            for (long lCnt = 0; lCnt < m_lInputDataNum; lCnt++)
            {
                string sName = m_sInputName[lCnt];
                McTimeSeriesD1CellArrayTranInfo csD1 = (McTimeSeriesD1CellArrayTranInfo)m_csInputData[lCnt];
                HySTime csLastIN = (HySTime)m_csOutFileInfo.m_csLastINTimeTbl[sName];
                LinkedList<McMergeOutRecordBase> csList = (LinkedList<McMergeOutRecordBase>)m_csOutFileInfo.m_csDataListTbl[sName];
                long lDim1 = csD1.GetDimension();
                long lNum = csD1.SetCursorPlus(csLastIN);
                for (long lRec = 0; lRec < lNum; lRec++)
                {
                    McD1CellArrayTranInfo csRecord = csD1.GetCursorData();
                    HySCellData[] csCells = csRecord.GetCellData();
                    McMergeOutD1Record csOut = new McMergeOutD1Record(lDim1);
                    for (long i = 0; i < lDim1; i++)
                    {
                        csOut.m_dDT[i] = m_InputCellData[lCnt].Data(csCells[i], m_csOutFileInfo.m_lOutDataIdx);
                    }
                    csOut.m_csTime = csRecord.GetLastTime().Clone();
                    csList.AddLast(csOut);
                    csLastIN.SetTime(csOut.m_csTime);
                    if (!m_csOutFileInfo.m_csINTimeList.Contains(csOut.m_csTime))
                    {
                        m_csOutFileInfo.m_csINTimeList.Add(csOut.m_csTime.Clone());
                    }
                    csD1.MoveCursorNext();
                }
                if (csReached == null || csLastIN.Before(csReached))
                {
                    csReached = csLastIN;
                }
            }
            m_csOutFileInfo.m_csINTimeList.Sort();
            while (m_csOutFileInfo.m_csINTimeList.Count > 0 && csReached != null && !m_csOutFileInfo.m_csINTimeList[0].After(csReached))
            {
                HySTime csTime = m_csOutFileInfo.m_csINTimeList[0];
                McMergeOutD1Record csRow = new McMergeOutD1Record(m_csOutFileInfo.m_lDtDim1);
                csRow.m_csTime = csTime;
                long lCol = 0;
                foreach (string sName in m_csOutFileInfo.m_csCSVExportOrderList)
                {
                    long lDim = (long)m_csOutFileInfo.m_csDataKindTbl[sName];
                    LinkedList<McMergeOutRecordBase> csList = (LinkedList<McMergeOutRecordBase>)m_csOutFileInfo.m_csDataListTbl[sName];
                    while (csList.Count > 0 && csList.First.Value.m_csTime.Before(csTime))
                    {
                        csList.RemoveFirst();
                    }
                    McMergeOutD1Record csRec = null;
                    if (csList.Count > 0 && csList.First.Value.m_csTime.Equals(csTime))
                    {
                        csRec = (McMergeOutD1Record)csList.First.Value;
                        csList.RemoveFirst();
                    }
                    for (long i = 0; i < lDim; i++)
                    {
                        csRow.m_dDT[lCol++] = (csRec == null) ? double.NaN : csRec.m_dDT[i];
                    }
                }
                m_csOutFileInfo.m_csDataList.AddLast(csRow);
                m_csOutFileInfo.m_csINTimeList.RemoveAt(0);
            }
            return 0;
        }

        /// <summary>
        /// Output time lag (OUTTIME_LAG, seconds), the overwrite switch, the file names of the
        /// chosen way and the column order (INPUT_LINE_NUM, "0", "1", …).
        /// </summary>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            m_csOutFileInfo = (McCSVFileOutMergeMdlInfo)m_csCalInfo;
            McModelPropertyInfo csPropInfo = csCellMdlPropertyInfo as McModelPropertyInfo;
            if (csPropInfo == null)
            {
                return false;
            }
            BelvolorStandardModelDefine.GetFileOutSettings(csPropInfo, ref m_csOutFileInfo.m_csOutTimeLag, ref m_csOutFileInfo.m_lOverWriteSW,
                ref m_csOutFileInfo.m_sOverWriteFileNameWithPath, ref m_csOutFileInfo.m_sOutDirPath, ref m_csOutFileInfo.m_sOutFileName);
            m_csOutFileInfo.m_csCSVExportOrderList.Clear();
            string sLineNum = "";
            int nLineNum = 0;
            if (csPropInfo.GetInfo(BelvolorStandardModelDefine.INPUT_LINE_NUM, ref sLineNum) && int.TryParse(sLineNum, out nLineNum))
            {
                for (int i = 0; i < nLineNum; i++)
                {
                    string sName = "";
                    csPropInfo.GetInfo(i.ToString(), ref sName);
                    m_csOutFileInfo.m_csCSVExportOrderList.Add(sName);
                }
            }
            m_csOutFileInfo.m_bListAddFlg = m_csOutFileInfo.m_csCSVExportOrderList.Count > 0;
            return true;
        }

        /// <summary>Unless switch 1: the output path becomes data home\group\directory\calculation lot\file name.</summary>
        protected virtual void SetLotFileName()
        {
            if (m_csOutFileInfo.m_lOverWriteSW != 1)
            {
                m_csOutFileNameWithFullPath = new HySString(GetProjectGroupDirectory().ToString() + "\\" +
                    m_csOutFileInfo.m_sOutDirPath + "\\" + GetCalculationLotName().ToString() + "\\" + m_csOutFileInfo.m_sOutFileName);
            }
        }
    }
}
