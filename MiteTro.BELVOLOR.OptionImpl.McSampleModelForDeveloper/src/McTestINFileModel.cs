using System;
using System.Collections.Generic;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.Properties;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// Calculation state of the 1-D CSV input test model (McTestINFileModel).
    /// </summary>
    [Serializable]
    public class McTestINFileInfo : McCalInfo
    {
        /// <summary>Time of the record sent last.</summary>
        public HySTime m_csLastDataSendTime = null;
        /// <summary>Number of records sent (the next one to send is the record after them).</summary>
        public long m_lSndRcrdNum = 0;
        /// <summary>Next record to send.</summary>
        public HySCSVFileDim1Data.CSVDim1Recorde m_csNextSndRcrd = null;
        /// <summary>Data read from the CSV file.</summary>
        public HySCSVFileDim1Data m_csReadCSVData = null;
        /// <summary>Number of records read.</summary>
        public long m_lRecNum = 0;
        /// <summary>Number of data series per time (property m_lSeriesNum).</summary>
        public long m_lSeriesNum = 1;
        /// <summary>Series sent on a single-point output (property m_lOutDataIdx).</summary>
        public long m_lOutDataIdx = 0;

        /// <summary>A copy of this state.</summary>
        public override McCalInfo Clone()
        {
            McTestINFileInfo csRet = new McTestINFileInfo();
            csRet.CopyInfo(this);
            return csRet;
        }

        /// <summary>Copies the state of csOrgInfo (the read data duplicated, not shared).</summary>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            McTestINFileInfo csCopy = (McTestINFileInfo)csOrgInfo;
            m_csLastDataSendTime = (csCopy.m_csLastDataSendTime == null) ? null : csCopy.m_csLastDataSendTime.Clone();
            m_lSndRcrdNum = csCopy.m_lSndRcrdNum;
            if (csCopy.m_csNextSndRcrd != null)
            {
                m_csNextSndRcrd = HySDataDuplicate.DupliCateData(csCopy.m_csNextSndRcrd) as HySCSVFileDim1Data.CSVDim1Recorde;
            }
            if (csCopy.m_csReadCSVData != null)
            {
                m_csReadCSVData = HySDataDuplicate.DupliCateData(csCopy.m_csReadCSVData) as HySCSVFileDim1Data;
            }
            m_lRecNum = csCopy.m_lRecNum;
            m_lSeriesNum = csCopy.m_lSeriesNum;
            m_lOutDataIdx = csCopy.m_lOutDataIdx;
            return true;
        }
    }

    /// <summary>
    /// 1-D CSV time-series input test model: reads a CSV file of time rows (time, then
    /// m_lSeriesNum values) and sends each row once the simulation time has reached it. A
    /// single-point output (ANY_ONE) gets the series m_lOutDataIdx, a 1-D output (ANY) gets
    /// series i in cell i.
    /// </summary>
    public class McTestINFileModel : McBasicFileInCtl
    {
        /// <summary>Calculation state (m_csCalInfo, bound in SetProperty).</summary>
        private McTestINFileInfo m_csInFileInfo = null;

        /// <summary>
        /// Outputs must be ANY_ONE or ANY; an ANY output must hold m_lSeriesNum cells (a warning
        /// when there is no output).
        /// </summary>
        protected override Boolean SendConnectionCheck(ref McStructErrorInfo csErrorInf, Int64 lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            bool bFlag = true;
            if (lOutputDataNum == 0)
            {
                csErrorInf.AddCheckWarningData(this.GetID(), McModelSampleDefine.TEST_FILE_IN_KIND, Resources.STATEMENT_NO_SND_PORT);
            }
            for (long i = 0; i < lOutputDataNum; i++)
            {
                HySID csPatternID = csOutputCellData[i].GetSendPatternID();
                if (McModelSampleDefine.IN_OUT_PATTERN_ANY.Equals(csPatternID))
                {
                    Int64 lDim1 = 0, lDim2 = 0, lDim3 = 0, lValueNum = 0;
                    csOutputCellData[i].GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lValueNum);
                    if (lDim1 < m_csInFileInfo.m_lSeriesNum)
                    {
                        bFlag = false;
                        csErrorInf.AddCheckErrorData(this.GetID(), McModelSampleDefine.TEST_FILE_IN_KIND, Resources.STATEMENT_CELLDIM_TOO_SHORT_S + csOutputCellData[i].GetLowerElementID().ToString() + ")");
                    }
                }
                else if (!McModelSampleDefine.IN_OUT_PATTERN_ANY_ONE.Equals(csPatternID))
                {
                    bFlag = false;
                    csErrorInf.AddCheckErrorData(this.GetID(), McModelSampleDefine.TEST_FILE_IN_KIND, Resources.STATEMENT_UNEXPECT_DATA_TYPE);
                }
            }
            return bFlag;
        }

        /// <summary>Reads the CSV file; false when it is missing or has no record.</summary>
        protected override Boolean Initialize(ref McPropertyInfoRoot csInitialData, Int64 lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            bool bFlg = false;
            m_csInFileInfo.m_csLastDataSendTime = HySTime.DEFAULT_TIME.Clone();
            m_csInFileInfo.m_lSndRcrdNum = 0;
            m_csInFileInfo.m_csReadCSVData = new HySCSVFileDim1Data();

            m_csInFile = new HySFile(m_csInFileNameWithFullPath);
            if (m_csInFile.Exist())
            {
                m_csInFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
                m_csInFileInfo.m_lRecNum = m_csInFileInfo.m_csReadCSVData.ReadCSVFile(m_csInFile);
                m_csInFile.Close();
                if (m_csInFileInfo.m_lRecNum > 0)
                {
                    bFlg = true;
                    HySDataLinkedList csLists = m_csInFileInfo.m_csReadCSVData.GetDataList();
                    csLists.SetCursorFirst();
                    m_csInFileInfo.m_csNextSndRcrd = csLists.GetCursorData() as HySCSVFileDim1Data.CSVDim1Recorde;
                }
                else
                {
                    McLog.DebugOut(this.GetSimulationTime(), this.GetID(), McLog.SYSTEM, "Initialize", Resources.STATEMENT_FAILED_READ_DATAFILE + " (" + m_csInFileNameWithFullPath + ")");
                }
            }
            return bFlg;
        }

        /// <summary>
        /// Sends the records not sent yet whose time the simulation time has reached (a record at
        /// the time sent last is skipped).
        /// </summary>
        protected override Int64 DataFusion(Int64 lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            HySDataLinkedList csLists = m_csInFileInfo.m_csReadCSVData.GetDataList();
            csLists.SetCursorFirst();
            for (Int64 iRecord = 0; iRecord < m_csInFileInfo.m_lRecNum; iRecord++)
            {
                if (iRecord < m_csInFileInfo.m_lSndRcrdNum)
                {
                    csLists.MoveCursorNext();
                    continue;
                }
                m_csInFileInfo.m_csNextSndRcrd = csLists.GetCursorData() as HySCSVFileDim1Data.CSVDim1Recorde;
                HySTime csRecTime = m_csInFileInfo.m_csNextSndRcrd.GetTime();
                if (GetSimulationTime().Before(csRecTime))
                {
                    break;
                }
                if (csRecTime.Before(m_csInFileInfo.m_csLastDataSendTime) || csRecTime.Equals(m_csInFileInfo.m_csLastDataSendTime))
                {
                    m_csInFileInfo.m_lSndRcrdNum++;
                    csLists.MoveCursorNext();
                    continue;
                }

                double[] dData = m_csInFileInfo.m_csNextSndRcrd.GetData();
                for (Int64 j = 0; j < lOutputDataNum; j++)
                {
                    csOutputCellData[j].SetCurrentTime(csRecTime);
                    HySCellData[] csCellData = csOutputCellData[j].PrepareSendCellD1();
                    if (McModelSampleDefine.IN_OUT_PATTERN_ANY_ONE.Equals(csOutputCellData[j].GetSendPatternID()))
                    {
                        csCellData[0].m_dData[0] = dData[m_csInFileInfo.m_lOutDataIdx];
                    }
                    else
                    {
                        for (Int64 k = 0; k < m_csInFileInfo.m_lSeriesNum; k++)
                        {
                            csCellData[k].m_dData[0] = dData[k];
                        }
                    }
                }
                m_csInFileInfo.m_csLastDataSendTime.SetTime(csRecTime);
                m_csInFileInfo.m_lSndRcrdNum++;
                csLists.MoveCursorNext();
            }
            return 0;
        }

        /// <summary>
        /// Takes the input file (relative to the project group folder when the property has a
        /// version), the series count and the series sent on a single point; an error when the
        /// file does not exist.
        /// </summary>
        public override Boolean SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo, ref McStructErrorInfo csErrorInfo)
        {
            bool bFlag = true;
            m_csInFileInfo = this.m_csCalInfo as McTestINFileInfo;
            McModelPropertyInfo csPropInfo = csCellMdlPropertyInfo as McModelPropertyInfo;
            if (csPropInfo != null)
            {
                string sVer = "";
                csPropInfo.GetInfo("sVer", ref sVer);
                if (sVer != "")
                {
                    string sInFileName = "";
                    csPropInfo.GetInfo("m_csInFileNameWithPath", ref sInFileName);
                    m_csInFileNameWithFullPath = GetProjectGroupDirectory() + new HySString("\\" + sInFileName);
                }
                else
                {
                    csPropInfo.GetInfo(new HySString("m_csInFileNameWithPath"), ref m_csInFileNameWithFullPath);
                }
                if (new HySFile(m_csInFileNameWithFullPath).Exist() == false)
                {
                    csErrorInfo.AddCheckErrorData(this.GetID(), McModelSampleDefine.TEST_FILE_IN_KIND, Resources.STATEMENT_FILE_NO_OR_INVALID + m_csInFileNameWithFullPath.ToString());
                    bFlag = false;
                }
                csPropInfo.GetInfo("m_lSeriesNum", ref m_csInFileInfo.m_lSeriesNum);
                csPropInfo.GetInfo("m_lOutDataIdx", ref m_csInFileInfo.m_lOutDataIdx);
            }
            return bFlag;
        }

        /// <summary>The file this model reads (name only).</summary>
        public override List<string> GetReadFiles()
        {
            List<string> reads = new List<string>();
            reads.Add(System.IO.Path.GetFileName(m_csInFileNameWithFullPath.ToString()));
            return reads;
        }
    }
}
