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
    /// <summary>
    /// CSV file output: writes the 1- or 2-dimensional time series of its one receive connection
    /// to a CSV file, one row (group) per record, thinned by the output time lag. The file is the
    /// overwrite file (switch 1) or &lt;directory&gt;\&lt;calculation lot&gt;\&lt;file name&gt;,
    /// both under the project group folder of the data home.
    /// </summary>
    public class McCSVFileOutCtlMdl : McBasicFileOutCtl
    {
        /// <summary>run state (calculation information)</summary>
        protected McCSVFileOutInfo m_csOutFileInfo;
        /// <summary>true while the calculation is suspended</summary>
        protected bool m_bSuspFlg = false;

        /// <summary>
        /// Needs exactly one receive connection carrying 1- or 2-dimensional cells; sets the
        /// output path to the overwrite file.
        /// </summary>
        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            bool bRet = true;
            if (lInputDataNum == 0)
            {
                csErrorInf.AddCheckErrorData(GetID(), BelvolorStandardModelDefine.CSV_FILE_OUT_KIND, BelvolorStandardModelPrjResources.STATEMENT_NO_REC_PORT);
                bRet = false;
            }
            else if (lInputDataNum > 1)
            {
                csErrorInf.AddCheckErrorData(GetID(), BelvolorStandardModelDefine.CSV_FILE_OUT_KIND, BelvolorStandardModelPrjResources.STATEMENT_MULTI_REC_PORT);
                bRet = false;
            }
            else
            {
                long lDim1 = 0, lDim2 = 0, lDim3 = 0, lDimInCell = 0;
                long lDimNum = (csInputCellData[0] == null) ? 0 : csInputCellData[0].GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lDimInCell);
                m_csOutFileInfo.m_lDimNum = lDimNum;
                m_csOutFileInfo.m_lDtDim1 = lDim1;
                m_csOutFileInfo.m_lDtDim2 = lDim2;
                if (!(m_csInputData[0] is McTimeSeriesD1CellArrayTranInfo || m_csInputData[0] is McTimeSeriesD2CellArrayTranInfo))
                {
                    csErrorInf.AddCheckErrorData(GetID(), BelvolorStandardModelDefine.CSV_FILE_OUT_KIND,
                        BelvolorStandardModelPrjResources.STATEMENT_UNEXPECT_REC_DATA_TYPE + m_csInputData[0].GetUpperElementID() + ")");
                    bRet = false;
                }
            }
            m_csOutFileNameWithFullPath = new HySString(GetProjectGroupDirectory().ToString() + "\\" + m_csOutFileInfo.m_sOverWriteFileNameWithPath);
            return bRet;
        }

        /// <summary>
        /// Starts the run: no record read or written yet, the output path (per calculation lot
        /// unless switch 1) and the file of an earlier run removed.
        /// </summary>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            m_csOutFileInfo.m_csLastINTime = HySTime.DEFAULT_TIME.Clone();
            m_csOutFileInfo.m_csLastOutTime = HySTime.DEFAULT_TIME.Clone();
            m_csOutFileInfo.m_csDataList.Clear();
            SetLotFileName();
            m_csOutFile = new HySFile(m_csOutFileNameWithFullPath.ToString());
            m_csOutFile.Delete();
            m_bSuspFlg = false;
            return true;
        }

        /// <summary>
        /// Creates the file with its header when it does not exist (a resumed run appends); false
        /// (entry in the project's calculation error list) when it cannot be created.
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
                    csErrorInf.AddCheckErrorData(GetID(), BelvolorStandardModelDefine.CSV_FILE_OUT_KIND, BelvolorStandardModelPrjResources.STATEMENT_NO_CREATE_CSV_FILE);
                }
                return false;
            }
            if (m_csOutFileInfo.m_lDimNum == 1)
            {
                m_csOutFile.WriteText("HySCSVFileData,Ver1.0");
                m_csOutFile.WriteText("DataType, TimeSeries");
                string sLine = "Time";
                for (long i = 0; i < m_csOutFileInfo.m_lDtDim1; i++)
                {
                    sLine += ", Data" + i;
                }
                m_csOutFile.WriteText(sLine);
            }
            else if (m_csOutFileInfo.m_lDimNum == 2)
            {
                m_csOutFile.WriteText("HySCSVFileDim2Data,Ver1.0");
                m_csOutFile.WriteText("DataType, TimeSeries");
                m_csOutFile.WriteText("Array," + m_csOutFileInfo.m_lDtDim1 + ",x," + m_csOutFileInfo.m_lDtDim2);
                m_csOutFile.WriteText("Time, Data");
            }
            m_csOutFile.Close();
            return true;
        }

        /// <summary>Marks the run suspended.</summary>
        public override bool SuspendCalculation()
        {
            m_bSuspFlg = true;
            return true;
        }

        /// <summary>Marks the run ended.</summary>
        public override bool CompleteCalculation()
        {
            m_bSuspFlg = false;
            return true;
        }

        /// <summary>Counts the call; the writing is done in DataFusion.</summary>
        public override long Calculate(ref HySDataLinkedList csInputDataList)
        {
            m_lCalculate_Call_Before_DataFution_Call++;
            return 0;
        }

        /// <summary>
        /// After a calculation: takes the new input records, then writes each waiting record whose
        /// time is not before the last written time plus the output time lag (the rest are
        /// dropped). 1-D: "time,v1,v2,…"; 2-D: a time line, then one line ",v(0,j),v(1,j),…" per
        /// second index j.
        /// </summary>
        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            if (m_lCalculate_Call_Before_DataFution_Call == 0)
            {
                return 0;
            }
            m_lCalculate_Call_Before_DataFution_Call = 0;
            ReadData();
            long lRecNum = m_csOutFileInfo.m_csDataList.Count;
            for (long lCnt = 0; lCnt < lRecNum; lCnt++)
            {
                McOutRecordBase csRec = m_csOutFileInfo.m_csDataList.First.Value;
                HySTime csTime = csRec.m_csTime;
                if (!(m_csOutFileInfo.m_csLastOutTime + m_csOutFileInfo.m_csOutTimeLag).After(csTime) &&
                    m_csOutFile.Open(HySFile.OPEN_MODE.APPEND, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
                {
                    string sTime = HySCalendar.ToString(csTime, HySCalendar.FORMAT.lSW_YEAR);
                    if (csRec is McOutD1Record)
                    {
                        double[] dData = ((McOutD1Record)csRec).m_dDT;
                        string sLine = sTime;
                        for (long i = 0; i < dData.Length; i++)
                        {
                            sLine += "," + dData[i].ToString(CultureInfo.InvariantCulture);
                        }
                        m_csOutFile.WriteText(sLine);
                    }
                    else if (csRec is McOutD2Record)
                    {
                        double[,] dData = ((McOutD2Record)csRec).m_dD2DT;
                        m_csOutFile.WriteText(sTime);
                        for (long j = 0; j < dData.GetLength(1); j++)
                        {
                            string sLine = "";
                            for (long i = 0; i < dData.GetLength(0); i++)
                            {
                                sLine += "," + dData[i, j].ToString(CultureInfo.InvariantCulture);
                            }
                            m_csOutFile.WriteText(sLine);
                        }
                    }
                    m_csOutFile.Close();
                    m_csOutFileInfo.m_csLastOutTime.SetTime(csTime);
                }
                m_csOutFileInfo.m_csDataList.RemoveFirst();
            }
            return 0;
        }

        /// <summary>
        /// Queues every input record after the last read time (value m_lOutDataIdx of each cell)
        /// and moves the last read time on.
        /// </summary>
        protected virtual long ReadData()
        {
            McTimeSeriesD2CellArrayTranInfo csD2 = m_csInputData[0] as McTimeSeriesD2CellArrayTranInfo;
            McTimeSeriesD1CellArrayTranInfo csD1 = m_csInputData[0] as McTimeSeriesD1CellArrayTranInfo;
            McReceiveCellDataIF csReceive = m_InputCellData[0];
            if (csD1 != null)
            {
                long lDim1 = csD1.GetDimension();
                long lNum = csD1.SetCursorPlus(m_csOutFileInfo.m_csLastINTime);
                for (long lCnt = 0; lCnt < lNum; lCnt++)
                {
                    McD1CellArrayTranInfo csRecord = csD1.GetCursorData();
                    HySCellData[] csCells = csRecord.GetCellData();
                    McOutD1Record csOut = new McOutD1Record(lDim1);
                    for (long i = 0; i < lDim1; i++)
                    {
                        csOut.m_dDT[i] = csReceive.Data(csCells[i], m_csOutFileInfo.m_lOutDataIdx);
                    }
                    csOut.m_csTime = csRecord.GetLastTime().Clone();
                    m_csOutFileInfo.m_csDataList.AddLast(csOut);
                    m_csOutFileInfo.m_csLastINTime.SetTime(csOut.m_csTime);
                    csD1.MoveCursorNext();
                }
            }
            else if (csD2 != null)
            {
                long lDim1 = csD2.GetDimension1();
                long lDim2 = csD2.GetDimension2();
                long lNum = csD2.SetCursorPlus(m_csOutFileInfo.m_csLastINTime);
                for (long lCnt = 0; lCnt < lNum; lCnt++)
                {
                    McD2CellArrayTranInfo csRecord = csD2.GetCursorData();
                    HySCellData[,] csCells = csRecord.GetCellData();
                    McOutD2Record csOut = new McOutD2Record(lDim1, lDim2);
                    for (long i = 0; i < lDim1; i++)
                    {
                        for (long j = 0; j < lDim2; j++)
                        {
                            csOut.m_dD2DT[i, j] = csReceive.Data(csCells[i, j], m_csOutFileInfo.m_lOutDataIdx);
                        }
                    }
                    csOut.m_csTime = csRecord.GetLastTime().Clone();
                    m_csOutFileInfo.m_csDataList.AddLast(csOut);
                    m_csOutFileInfo.m_csLastINTime.SetTime(csOut.m_csTime);
                    csD2.MoveCursorNext();
                }
            }
            return 0;
        }

        /// <summary>
        /// Output time lag (OUTTIME_LAG, seconds), the overwrite switch and the file names of the
        /// chosen way.
        /// </summary>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            m_csOutFileInfo = (McCSVFileOutInfo)m_csCalInfo;
            McModelPropertyInfo csPropInfo = csCellMdlPropertyInfo as McModelPropertyInfo;
            if (csPropInfo == null)
            {
                return false;
            }
            BelvolorStandardModelDefine.GetFileOutSettings(csPropInfo, ref m_csOutFileInfo.m_csOutTimeLag, ref m_csOutFileInfo.m_lOverWriteSW,
                ref m_csOutFileInfo.m_sOverWriteFileNameWithPath, ref m_csOutFileInfo.m_sOutDirPath, ref m_csOutFileInfo.m_sOutFileName);
            return true;
        }

        /// <summary>
        /// Unless switch 1: the output path becomes data home\group\directory\calculation
        /// lot\file name.
        /// </summary>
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
