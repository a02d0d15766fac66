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
    /// Calculation state of the 3-D CSV input test model (McTestReadD3CSVFileModel).
    /// </summary>
    [Serializable]
    public class McTestReadD3CSVFileInfo : McCalInfo
    {
        /// <summary>Time of the record sent last.</summary>
        public HySTime m_csLastDataSendTime = null;
        /// <summary>Number of records sent (the next one to send is the record after them).</summary>
        public long m_lSndRcrdNum = 0;
        /// <summary>Next record to send.</summary>
        public HySCSVFileDim3Data.CSVDim3Recorde m_csNextSndRcrd = null;
        /// <summary>Data read from the CSV file.</summary>
        public HySCSVFileDim3Data m_csReadCSVData = null;
        /// <summary>Number of records read.</summary>
        public long m_lRecNum = 0;
        /// <summary>First array size (property m_lDim1, then the file's).</summary>
        public long m_lDim1 = 4;
        /// <summary>Second array size (property m_lDim2, then the file's).</summary>
        public long m_lDim2 = 2;
        /// <summary>Third array size (property m_lDim3, then the file's).</summary>
        public long m_lDim3 = 2;

        /// <summary>A copy of this state.</summary>
        public override McCalInfo Clone()
        {
            McTestReadD3CSVFileInfo csRet = new McTestReadD3CSVFileInfo();
            csRet.CopyInfo(this);
            return csRet;
        }

        /// <summary>Copies the state of csOrgInfo (the read data duplicated, not shared).</summary>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            McTestReadD3CSVFileInfo csCopy = (McTestReadD3CSVFileInfo)csOrgInfo;
            m_csLastDataSendTime = (csCopy.m_csLastDataSendTime == null) ? null : csCopy.m_csLastDataSendTime.Clone();
            m_lSndRcrdNum = csCopy.m_lSndRcrdNum;
            if (csCopy.m_csNextSndRcrd != null)
            {
                m_csNextSndRcrd = HySDataDuplicate.DupliCateData(csCopy.m_csNextSndRcrd) as HySCSVFileDim3Data.CSVDim3Recorde;
            }
            if (csCopy.m_csReadCSVData != null)
            {
                m_csReadCSVData = HySDataDuplicate.DupliCateData(csCopy.m_csReadCSVData) as HySCSVFileDim3Data;
            }
            m_lRecNum = csCopy.m_lRecNum;
            m_lDim1 = csCopy.m_lDim1;
            m_lDim2 = csCopy.m_lDim2;
            m_lDim3 = csCopy.m_lDim3;
            return true;
        }
    }

    /// <summary>
    /// 3-D CSV time-series input test model: reads a CSV file of 3-D records (the form the 3-D CSV
    /// output test model writes: per time, per layer, one row per second index with the first index
    /// across) and sends each record on its ANY_D3 outputs once the simulation time has reached it.
    /// </summary>
    public class McTestReadD3CSVFileModel : McBasicFileInCtl
    {
        /// <summary>Calculation state (m_csCalInfo, bound in SetProperty).</summary>
        private McTestReadD3CSVFileInfo m_csInFileInfo = null;

        /// <summary>Outputs must be ANY_D3 and hold the array (a warning when there is no output).</summary>
        protected override Boolean SendConnectionCheck(ref McStructErrorInfo csErrorInf, Int64 lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            bool bFlag = true;
            if (lOutputDataNum == 0)
            {
                csErrorInf.AddCheckWarningData(this.GetID(), McModelSampleDefine.TEST_D3CSV_FILE_IN_KIND, Resources.STATEMENT_NO_SND_PORT);
            }
            for (long i = 0; i < lOutputDataNum; i++)
            {
                if (McModelSampleDefine.IN_OUT_PATTERN_ANY_D3.Equals(csOutputCellData[i].GetSendPatternID()))
                {
                    Int64 lDim1 = 0, lDim2 = 0, lDim3 = 0, lValueNum = 0;
                    csOutputCellData[i].GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lValueNum);
                    if (m_csInFileInfo.m_lDim1 > lDim1 || m_csInFileInfo.m_lDim2 > lDim2 || m_csInFileInfo.m_lDim3 > lDim3)
                    {
                        bFlag = false;
                        csErrorInf.AddCheckErrorData(this.GetID(), McModelSampleDefine.TEST_D3CSV_FILE_IN_KIND, Resources.STATEMENT_CELLDIM_TOO_SHORT_S + csOutputCellData[i].GetLowerElementID().ToString() + ")");
                    }
                }
                else
                {
                    bFlag = false;
                    csErrorInf.AddCheckErrorData(this.GetID(), McModelSampleDefine.TEST_D3CSV_FILE_IN_KIND, Resources.STATEMENT_UNEXPECT_DATA_TYPE);
                }
            }
            return bFlag;
        }

        /// <summary>
        /// Reads the CSV file and takes its array sizes; false when it is missing, has no record or
        /// is larger than an output.
        /// </summary>
        protected override Boolean Initialize(ref McPropertyInfoRoot csInitialData, Int64 lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            bool bFlg = false;
            m_csInFileInfo.m_csLastDataSendTime = HySTime.DEFAULT_TIME.Clone();
            m_csInFileInfo.m_lSndRcrdNum = 0;
            m_csInFileInfo.m_csReadCSVData = new HySCSVFileDim3Data();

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
                    m_csInFileInfo.m_csNextSndRcrd = csLists.GetCursorData() as HySCSVFileDim3Data.CSVDim3Recorde;
                    m_csInFileInfo.m_csReadCSVData.GetDimention(ref m_csInFileInfo.m_lDim1, ref m_csInFileInfo.m_lDim2, ref m_csInFileInfo.m_lDim3);
                    for (Int64 i = 0; i < m_lOutputDataNum; i++)
                    {
                        Int64 lDim1 = 0, lDim2 = 0, lDim3 = 0, lValueNum = 0;
                        m_OutputCellData[i].GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lValueNum);
                        if (m_csInFileInfo.m_lDim1 > lDim1 || m_csInFileInfo.m_lDim2 > lDim2 || m_csInFileInfo.m_lDim3 > lDim3)
                        {
                            bFlg = false;
                            McLog.DebugOut(this.GetSimulationTime(), this.GetID(), McLog.SYSTEM, "Initialize",
                                Resources.STATEMENT_WARNING_CELLDIMENSION + " (" + Resources.STATEMENT_SENDTO + m_OutputCellData[i].GetLowerElementID() + ")");
                        }
                    }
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
        /// the time sent last is skipped); only the first value of each cell is set.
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
                m_csInFileInfo.m_csNextSndRcrd = csLists.GetCursorData() as HySCSVFileDim3Data.CSVDim3Recorde;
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

                double[,,] dData = m_csInFileInfo.m_csNextSndRcrd.GetData();
                for (Int64 j = 0; j < lOutputDataNum; j++)
                {
                    csOutputCellData[j].SetCurrentTime(csRecTime);
                    HySCellData[,,] csCellData = csOutputCellData[j].PrepareSendCellD3();
                    for (Int64 i1 = 0; i1 < m_csInFileInfo.m_lDim1; i1++)
                    {
                        for (Int64 i2 = 0; i2 < m_csInFileInfo.m_lDim2; i2++)
                        {
                            for (Int64 i3 = 0; i3 < m_csInFileInfo.m_lDim3; i3++)
                            {
                                csCellData[i1, i2, i3].m_dData[0] = dData[i1, i2, i3];
                            }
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
        /// version) and the array sizes; an error when the file does not exist.
        /// </summary>
        public override Boolean SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo, ref McStructErrorInfo csErrorInfo)
        {
            bool bFlag = true;
            m_csInFileInfo = this.m_csCalInfo as McTestReadD3CSVFileInfo;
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
                    csErrorInfo.AddCheckErrorData(this.GetID(), McModelSampleDefine.TEST_D3CSV_FILE_IN_KIND, Resources.STATEMENT_FILE_NO_OR_INVALID + m_csInFileNameWithFullPath.ToString());
                    bFlag = false;
                }
                csPropInfo.GetInfo("m_lDim1", ref m_csInFileInfo.m_lDim1);
                csPropInfo.GetInfo("m_lDim2", ref m_csInFileInfo.m_lDim2);
                csPropInfo.GetInfo("m_lDim3", ref m_csInFileInfo.m_lDim3);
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
