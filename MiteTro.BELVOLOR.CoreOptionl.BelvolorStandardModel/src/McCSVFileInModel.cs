using System.Collections.Generic;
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
    /// CSV file input: reads a 1-, 2- or 3-dimensional time series CSV file (in the project group
    /// folder) when the run is initialised and, at each step, sends on every send connection the
    /// records whose time the simulation time has reached, in time order (first value of each
    /// cell: the CSV value at the cell's index).
    /// </summary>
    public class McCSVFileInModel : McBasicFileInCtl
    {
        /// <summary>run state (calculation information)</summary>
        protected McCSVFileInInfo m_csInFileInfo;

        /// <summary>
        /// Needs at least one send connection; each must have the dimension count of the
        /// properties and at least their sizes.
        /// </summary>
        protected override bool SendConnectionCheck(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            bool bRet = true;
            m_csInFileInfo.m_lOutPutPortNum = lOutputDataNum;
            if (lOutputDataNum == 0)
            {
                csErrorInf.AddCheckErrorData(GetID(), BelvolorStandardModelDefine.CSV_FILE_IN_KIND, BelvolorStandardModelPrjResources.STATEMENT_NO_SND_PORT);
                return false;
            }
            for (long lCnt = 0; lCnt < lOutputDataNum; lCnt++)
            {
                long lDim1 = 0, lDim2 = 0, lDim3 = 0, lDimInCell = 0;
                long lDimNum = (csOutputCellData[lCnt] == null) ? 0 : csOutputCellData[lCnt].GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lDimInCell);
                if (lDimNum != m_csInFileInfo.m_lDataDim)
                {
                    csErrorInf.AddCheckErrorData(GetID(), BelvolorStandardModelDefine.CSV_FILE_IN_KIND,
                        BelvolorStandardModelPrjResources.STATEMENT_UNEXPECT_DATA_TYPE + m_csOutputData[lCnt].GetLowerElementID() + ")");
                    bRet = false;
                }
                else if (lDim1 < m_csInFileInfo.m_lDim1 || (lDimNum >= 2 && lDim2 < m_csInFileInfo.m_lDim2) || (lDimNum == 3 && lDim3 < m_csInFileInfo.m_lDim3))
                {
                    csErrorInf.AddCheckErrorData(GetID(), BelvolorStandardModelDefine.CSV_FILE_IN_KIND,
                        BelvolorStandardModelPrjResources.STATEMENT_CELL_SHORT + m_csOutputData[lCnt].GetLowerElementID());
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Reads the whole CSV file of the property's dimension count; false (entry in the
        /// project's calculation error list) when it is missing, unreadable or smaller than the
        /// property sizes.
        /// </summary>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            m_csInFileInfo.m_csLastDataSendTime = HySTime.DEFAULT_TIME.Clone();
            m_csInFileInfo.m_lSndRcrdNum = 0;
            m_csInFileInfo.m_lRecNum = 0;
            m_csInFileNameWithFullPath = new HySString(GetProjectGroupDirectory().ToString() + "\\" + m_csInFileInfo.m_sInPutFile);
            m_csInFile = new HySFile(m_csInFileNameWithFullPath);
            if (!m_csInFile.Exist())
            {
                return AddError(BelvolorStandardModelPrjResources.STATEMENT_FILE_NOT_EXIST + m_csInFileNameWithFullPath);
            }
            m_csInFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
            long lFileDim1 = 0, lFileDim2 = 1, lFileDim3 = 1;
            long lRecNum = -1;
            HySDataLinkedList csList = null;
            if (m_csInFileInfo.m_lDataDim == 1)
            {
                m_csInFileInfo.m_csRead1DCSVData = new HySCSVFileDim1Data();
                lRecNum = m_csInFileInfo.m_csRead1DCSVData.ReadCSVFile(m_csInFile);
                m_csInFileInfo.m_csRead1DCSVData.GetDimention(ref lFileDim1);
                csList = m_csInFileInfo.m_csRead1DCSVData.GetDataList();
            }
            else if (m_csInFileInfo.m_lDataDim == 2)
            {
                m_csInFileInfo.m_csRead2DCSVData = new HySCSVFileDim2Data();
                lRecNum = m_csInFileInfo.m_csRead2DCSVData.ReadCSVFile(m_csInFile);
                m_csInFileInfo.m_csRead2DCSVData.GetDimention(ref lFileDim1, ref lFileDim2);
                csList = m_csInFileInfo.m_csRead2DCSVData.GetDataList();
            }
            else if (m_csInFileInfo.m_lDataDim == 3)
            {
                m_csInFileInfo.m_csRead3DCSVData = new HySCSVFileDim3Data();
                lRecNum = m_csInFileInfo.m_csRead3DCSVData.ReadCSVFile(m_csInFile);
                m_csInFileInfo.m_csRead3DCSVData.GetDimention(ref lFileDim1, ref lFileDim2, ref lFileDim3);
                csList = m_csInFileInfo.m_csRead3DCSVData.GetDataList();
            }
            m_csInFile.Close();
            if (lRecNum < 0)
            {
                return AddError(BelvolorStandardModelPrjResources.STATEMENT_CVS_FILE_READ_NG + m_csInFileNameWithFullPath);
            }
            if (lFileDim1 < m_csInFileInfo.m_lDim1 || lFileDim2 < m_csInFileInfo.m_lDim2 || lFileDim3 < m_csInFileInfo.m_lDim3)
            {
                return AddError(BelvolorStandardModelPrjResources.STATEMENT_CVS_DIM_MIS + m_csInFileNameWithFullPath);
            }
            m_csInFileInfo.m_lRecNum = lRecNum;
            return true;
        }

        /// <summary>
        /// Sends, in file order, every record not yet sent whose time is not after the simulation
        /// time, each at its own time on every send connection; a record at or before the last
        /// sent time is skipped.
        /// </summary>
        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            while (m_csInFileInfo.m_lSndRcrdNum < m_csInFileInfo.m_lRecNum)
            {
                HySTime csTime = RecordTime(m_csInFileInfo.m_lSndRcrdNum);
                if (GetSimulationTime().Before(csTime))
                {
                    break;
                }
                if (csTime.After(m_csInFileInfo.m_csLastDataSendTime))
                {
                    for (long lPort = 0; lPort < lOutputDataNum; lPort++)
                    {
                        csOutputCellData[lPort].SetCurrentTime(csTime);
                        SetSendCells(csOutputCellData[lPort]);
                        csOutputCellData[lPort].SendData();
                    }
                    m_csInFileInfo.m_csLastDataSendTime = csTime.Clone();
                }
                m_csInFileInfo.m_lSndRcrdNum++;
            }
            return 0;
        }

        /// <summary>Time of record lRecord (0-based) of the read data; it becomes the next record to send.</summary>
        protected virtual HySTime RecordTime(long lRecord)
        {
            if (m_csInFileInfo.m_lDataDim == 1)
            {
                m_csInFileInfo.m_csNext1DSndRcrd = m_csInFileInfo.m_csRead1DCSVData.GetDataList().GetData(lRecord) as HySCSVFileDim1Data.CSVDim1Recorde;
                return m_csInFileInfo.m_csNext1DSndRcrd.GetTime();
            }
            else if (m_csInFileInfo.m_lDataDim == 2)
            {
                m_csInFileInfo.m_csNext2DSndRcrd = m_csInFileInfo.m_csRead2DCSVData.GetDataList().GetData(lRecord) as HySCSVFileDim2Data.CSVDim2Recorde;
                return m_csInFileInfo.m_csNext2DSndRcrd.GetTime();
            }
            m_csInFileInfo.m_csNext3DSndRcrd = m_csInFileInfo.m_csRead3DCSVData.GetDataList().GetData(lRecord) as HySCSVFileDim3Data.CSVDim3Recorde;
            return m_csInFileInfo.m_csNext3DSndRcrd.GetTime();
        }

        /// <summary>Fills the send cells of one connection with the next record (property sizes, first value of each cell).</summary>
        protected virtual void SetSendCells(McSendCellDataIF csSendCell)
        {
            if (m_csInFileInfo.m_lDataDim == 1)
            {
                HySCellData[] csCells = csSendCell.PrepareSendCellD1();
                double[] dData = m_csInFileInfo.m_csNext1DSndRcrd.GetData();
                for (long i = 0; i < m_csInFileInfo.m_lDim1; i++)
                {
                    csCells[i].m_dData[0] = dData[i];
                }
            }
            else if (m_csInFileInfo.m_lDataDim == 2)
            {
                HySCellData[,] csCells = csSendCell.PrepareSendCellD2();
                HySCSVFileDim2Data.CSVDim2Recorde.CSVRowData[] csRows = m_csInFileInfo.m_csNext2DSndRcrd.GetData();
                for (long j = 0; j < m_csInFileInfo.m_lDim2; j++)
                {
                    double[] dData = csRows[j].GetData();
                    for (long i = 0; i < m_csInFileInfo.m_lDim1; i++)
                    {
                        csCells[i, j].m_dData[0] = dData[i];
                    }
                }
            }
            else
            {
                HySCellData[,,] csCells = csSendCell.PrepareSendCellD3();
                double[,,] dData = m_csInFileInfo.m_csNext3DSndRcrd.GetData();
                for (long k = 0; k < m_csInFileInfo.m_lDim3; k++)
                {
                    for (long j = 0; j < m_csInFileInfo.m_lDim2; j++)
                    {
                        for (long i = 0; i < m_csInFileInfo.m_lDim1; i++)
                        {
                            csCells[i, j, k].m_dData[0] = dData[i, j, k];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the input file (relative to the project group folder), the dimension count and
        /// the sizes from the properties.
        /// </summary>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            m_csInFileInfo = (McCSVFileInInfo)m_csCalInfo;
            McModelPropertyInfo csPropInfo = csCellMdlPropertyInfo as McModelPropertyInfo;
            if (csPropInfo == null)
            {
                return false;
            }
            csPropInfo.GetInfo("m_csInFileNameWithPath", ref m_csInFileInfo.m_sInPutFile);
            csPropInfo.GetInfo("m_lDataDim", ref m_csInFileInfo.m_lDataDim);
            csPropInfo.GetInfo("m_lDim1", ref m_csInFileInfo.m_lDim1);
            csPropInfo.GetInfo("m_lDim2", ref m_csInFileInfo.m_lDim2);
            csPropInfo.GetInfo("m_lDim3", ref m_csInFileInfo.m_lDim3);
            return true;
        }

        /// <summary>The name of the input file.</summary>
        public override List<string> GetReadFiles()
        {
            List<string> csFiles = new List<string>();
            if (m_csInFileInfo != null && m_csInFileInfo.m_sInPutFile != null)
            {
                csFiles.Add(System.IO.Path.GetFileName(m_csInFileInfo.m_sInPutFile));
            }
            return csFiles;
        }

        /// <summary>Adds sMessage to the project's calculation error list (when there is one); false.</summary>
        protected bool AddError(string sMessage)
        {
            McStructErrorInfo csErrorInf = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, m_csElement.GetOwnerProjectID()) as McStructErrorInfo;
            if (csErrorInf != null)
            {
                csErrorInf.AddCheckErrorData(GetID(), BelvolorStandardModelDefine.CSV_FILE_IN_KIND, sMessage);
            }
            return false;
        }
    }
}
