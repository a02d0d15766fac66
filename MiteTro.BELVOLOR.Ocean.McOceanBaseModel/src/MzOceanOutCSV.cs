/*
 * Writes the time series from a single input connection to a CSV file. The steps build on one
 * another. SetProperty binds the shared CSV info and reads the path, output lag and data name.
 * ReceiveConnectionCheck accepts one input of one to three dimensions and stores its extents.
 * Initialize resolves the output path and deletes any old file, and ReadyCalculation creates the
 * file with a header matched to the dimension count. Calculate only counts calls, while DataFusion
 * drains the buffered records and appends those at least the lag after the last written time.
 */
using System;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
    public class MzOceanOutCSV : McCSVFileOutCtlMdl
    {
        /// <summary>
        /// Same object as m_csOutFileInfo and m_csCalInfo after SetProperty; it supplies the data
        /// name for the headers.
        /// </summary>
        protected MzOceanOutCSVCalInfo m_mzCSVFileInfo;


        #region コネクション接続有無のチェック
        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf,
                                                      long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            bool bReSult = true;
            // Exactly one input connection passes; zero connections, or more than one, fail the
            // check.
            if (lInputDataNum == 0)
            {
                bReSult = false;     //受信データ接続数が0の場合、処理停止を返す
            }
            else if (lInputDataNum > 1)
            {
                bReSult = false;     //受信データ接続数が2以上の場合、処理停止を返す
            }
            else if (lInputDataNum == 1)
            {
                long lDimension1 = 0;
                long lDimension2 = 0;
                long lDimension3 = 0;
                long lDimension4 = 0;
                long lDimensionNum = 0;
                // If the input array is null or empty, lDimensionNum stays 0 and the final else
                // fails the check.
                if ((csInputCellData != null) && (csInputCellData.Length != 0))
                {
                    lDimensionNum = csInputCellData[0].GetDimension(ref lDimension1, ref lDimension2, ref lDimension3, ref lDimension4);
                }

                // Extents are stored even if the check then fails; the fourth extent is read but
                // not stored.
                m_csOutFileInfo.m_lDimNum = lDimensionNum;
                m_csOutFileInfo.m_lDtDim1 = lDimension1;
                m_csOutFileInfo.m_lDtDim2 = lDimension2;
                m_csOutFileInfo.m_lDtDim3 = lDimension3;


                // Every used extent must be at least 1, e.g. a 2-D input of 7 by 0 fails, and a
                // dimension count outside 1 to 3 fails.
                if (lDimensionNum == 1)
                {
                    if (lDimension1 < 1)
                    {
                        bReSult = false;
                    }
                }
                else if (lDimensionNum == 2)
                {
                    if (lDimension1 < 1 || lDimension2 < 1)
                    {
                        bReSult = false;
                    }
                }
                else if (lDimensionNum == 3)
                {
                    if (lDimension1 < 1 || lDimension2 < 1 || lDimension3 < 1)
                    {
                        bReSult = false;
                    }
                }
                else
                {
                    bReSult = false;
                }
            }
            // The overwrite-style path is rebuilt on every check, whatever the result or switch;
            // Initialize and ReadyCalculation replace it when the switch is not 1.
            m_csOutFileNameWithFullPath = new HySString(GetDataHomeDirectory().ToString() + "\\" +
                                                       GetProjectGroupName().ToString() + "\\" +
                                                       m_csOutFileInfo.m_sOverWriteFileNameWithPath);
            return bReSult;
        }
        #endregion

        #region イニシャライズルーチン
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum,
                                          ref McReceiveCellDataIF[] csInputCellData)
        {
            bool bReSult = true;

            McInitialInfo csInitInfo = csInitialData as McInitialInfo;

            // Both time markers restart at the default time, so the lag test in DataFusion
            // measures from that value at the start of a run.
            m_csOutFileInfo.m_csLastINTime = HySTime.DEFAULT_TIME.Clone();
            m_csOutFileInfo.m_csLastOutTime = HySTime.DEFAULT_TIME.Clone();

            McTimeSeriesD3CellArrayTranInfo csTranInfoD3D    = null;
            McTimeSeriesD2CellArrayTranInfo csTranInfoD2D    = null;
            McTimeSeriesD1CellArrayTranInfo csTranInfoD1D    = null;
            McTimeSeriesSingleCellTranInfo  csTranInfoSnglD = null;

            // Reads csInputCellData[0] with no null check, relying on the connection check having
            // accepted one input; the first non-null cast in the order single, 1-D, 2-D, 3-D
            // decides the extents below.
            csTranInfoSnglD = csInputCellData[0].GetTranInfo() as McTimeSeriesSingleCellTranInfo;
            csTranInfoD1D   = csInputCellData[0].GetTranInfo() as McTimeSeriesD1CellArrayTranInfo;
            csTranInfoD2D   = csInputCellData[0].GetTranInfo() as McTimeSeriesD2CellArrayTranInfo;
            csTranInfoD3D   = csInputCellData[0].GetTranInfo() as McTimeSeriesD3CellArrayTranInfo;

            // When the switch is not 1, the path joins data home, project group, output directory,
            // calculation lot name and file name with backslashes.
            if (m_csOutFileInfo.m_lOverWriteSW != 1)
            {
                string sCaluLotName = GetCalculationLotName().ToString() as string;
                m_csOutFileNameWithFullPath = new HySString(GetDataHomeDirectory().ToString() + "\\" +
                                                                 GetProjectGroupName().ToString() + "\\" +
                                                                 m_csOutFileInfo.m_sOutDirPath + "\\" +
                                                                 sCaluLotName + "\\" +
                                                                 m_csOutFileInfo.m_sOutFileName);
            }
            m_csOutFile = new HySFile(m_csOutFileNameWithFullPath.ToString());

            // Removes the old file so that ReadyCalculation finds none and writes a fresh header.
            m_csOutFile.Delete();

            // A single cell counts as extent 1 and an unrecognised type sets dim1 to 0; m_lDimNum
            // is not changed here and keeps the value from ReceiveConnectionCheck.
            if (csTranInfoSnglD != null)
            {
                m_csOutFileInfo.m_lDtDim1 = 1;
            }
            else if (csTranInfoD1D != null)
            {
                m_csOutFileInfo.m_lDtDim1 = csTranInfoD1D.GetDimension1();
            }
            else if (csTranInfoD2D != null)
            {
                m_csOutFileInfo.m_lDtDim1 = csTranInfoD2D.GetDimension1();
                m_csOutFileInfo.m_lDtDim2 = csTranInfoD2D.GetDimension2();
            }
            else if (csTranInfoD3D != null)
            {
                m_csOutFileInfo.m_lDtDim1 = csTranInfoD3D.GetDimension1();
                m_csOutFileInfo.m_lDtDim2 = csTranInfoD3D.GetDimension2();
                m_csOutFileInfo.m_lDtDim3 = csTranInfoD3D.GetDimension3();
            }
            else
            {
                m_csOutFileInfo.m_lDtDim1 = 0;
            }

            m_bSuspFlg = false;

            return bReSult;
        }
        #endregion

        #region Callculation前処理ルーチン
        public override bool ReadyCalculation()
        {
            bool bRetCode = true;

            // The path is rebuilt the same way as in Initialize.
            if (m_csOutFileInfo.m_lOverWriteSW != 1)
            {
                string sCaluLotName = GetCalculationLotName().ToString() as string;
                m_csOutFileNameWithFullPath = new HySString(GetDataHomeDirectory().ToString() + "\\" +
                                                                 GetProjectGroupName().ToString() + "\\" +
                                                                 m_csOutFileInfo.m_sOutDirPath + "\\" +
                                                                 sCaluLotName + "\\" +
                                                                 m_csOutFileInfo.m_sOutFileName);
            }
            m_csOutFile = new HySFile(m_csOutFileNameWithFullPath.ToString());



            // A header is written only when the file does not yet exist; an existing file is later
            // appended to without one.
            if (m_csOutFile.Exist() == false)
            {
                if (m_csOutFile.Open(HySFile.OPEN_MODE.CREATE_NEW,
                                        HySFile.READ_WRITE_MODE.WRITE,
                                        HySFile.DIRECTORY_MODE.MK_DIR) == 0)
                {
                    // The 1-D and 2-D headers carry the data name and a fixed row of seven layer
                    // labels after TIME; the 2-D header adds an Array row with both extents, e.g.
                    // Array,7,X,3.
                    if (m_csOutFileInfo.m_lDimNum == 1)
                    {
                        m_csOutFile.WriteText("HySCSVFileData,Ver1.0,海洋モデル Debug用 時系列情報");
                        m_csOutFile.WriteText("DataType, TimeSeries");
                        string sLine = ",DataName = " + m_mzCSVFileInfo.sDataName;
                        m_csOutFile.WriteText(sLine);
                        sLine = "TIME ,表層混合層,　真光層　,　透光層　,　中深層　,　漸深層　,　深海層　,　海底　　,";
                        m_csOutFile.WriteText(sLine);
                    }
                    else if (m_csOutFileInfo.m_lDimNum == 2)
                    {
                        m_csOutFile.WriteText("HySCSVFileDim2Data,Ver1.0,海洋モデル Debug用 時系列情報");
                        m_csOutFile.WriteText("DataType, TimeSeries");
                        string sLine = "Array,";
                        sLine = sLine + m_csOutFileInfo.m_lDtDim1.ToString() + ",X," + m_csOutFileInfo.m_lDtDim2.ToString();
                        m_csOutFile.WriteText(sLine);
                        sLine = ",DataName = " + m_mzCSVFileInfo.sDataName;
                        m_csOutFile.WriteText(sLine);
                        sLine = "TIME ,表層混合層,　真光層　,　透光層　,　中深層　,　漸深層　,　深海層　,　海底　　,";
                        m_csOutFile.WriteText(sLine);
                    }
                    else if (m_csOutFileInfo.m_lDimNum == 3)
                    {
                        // The 3-D header lists all three extents and a Time, Data row, with no
                        // data name or layer labels.
                        m_csOutFile.WriteText("HySCSVFileDim3Data,Ver1.0");
                        m_csOutFile.WriteText("DataType, TimeSeries");
                        m_csOutFile.WriteText("Array," + m_csOutFileInfo.m_lDtDim1.ToString()
                                                + ",x," + m_csOutFileInfo.m_lDtDim2.ToString()
                                                + ",x," + m_csOutFileInfo.m_lDtDim3.ToString());
                        m_csOutFile.WriteText("Time, Data");
                    }

                    m_csOutFile.Close();
                }
                else
                {
                    // If the file cannot be created, the method returns false.
                    bRetCode = false;
                    McStructErrorInfo csErrorInf =
                        HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, m_csElement.GetOwnerProjectID()
                                                       ) as McStructErrorInfo;
                }
            }
            return bRetCode;
        }
        #endregion

        #region SuspendCalculationルーチン
        public override bool SuspendCalculation()
        {
            // Only records the suspended state; no file is touched here.
            m_bSuspFlg = true;
            return true;
        }
        #endregion

        #region CompleteCalculationルーチン
        public override bool CompleteCalculation()
        {
            m_bSuspFlg = false;
            return true;
        }
        #endregion


        #region Calculation演算ルーチン
        public override long Calculate(ref HySDataLinkedList csInputDataList)
        {
            // Only counts calls; records are written in DataFusion.
            m_lCalculate_Call_Before_DataFution_Call++;

            return 0;
        }

        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            //CSV ファイルの取得
            ReadData();

            // The count is taken before the loop because each pass removes the first record, so
            // each record present at the start is consumed once, whether written or not.
            long iLocWriteDataCount = m_csOutFileInfo.m_csDataList.Count;
            McOutRecordBase csTTTData = null;
            McOutD1Record   cslrcD1 = null;
            McOutD2Record   cslrcD2 = null;
            McOutD3Record   cslrcD3 = null;
            HySTime         cslrcTIME = null;
            string sLine = "";
            for (int i = 0; i < iLocWriteDataCount; i++)
            {
                csTTTData = m_csOutFileInfo.m_csDataList.First.Value;
                cslrcTIME = csTTTData.m_csTime;
                // A record is written only when its time is not before the last output time plus
                // the lag, e.g. with a one-hour lag and last output 00:00, a record at 00:30 is
                // skipped and one at 01:00 is written.
                if (!(m_csOutFileInfo.m_csLastOutTime + m_csOutFileInfo.m_csOutTimeLag).After(cslrcTIME))
                {
                    // The file is opened in append mode and closed per record; if opening fails
                    // the record is still removed and the last output time stays.
                    if (m_csOutFile.Open(HySFile.OPEN_MODE.APPEND,
                                        HySFile.READ_WRITE_MODE.WRITE,
                                        HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
                    {
                        if (m_csOutFileInfo.m_lDimNum == 1)
                        {
                            cslrcD1 = csTTTData as McOutD1Record;
                            sLine = HySCalendar.GetString(csTTTData.m_csTime, HySCalendar.FORMAT.lSW_YEAR).ToString() as string;
                            // A 1-D row is the time followed by m_lDtDim1 values, each after a
                            // comma.
                            for (int j = 0; j < m_csOutFileInfo.m_lDtDim1; j++)
                            {
                                sLine = sLine + "," + cslrcD1.m_dDT[j].ToString();
                            }
                            m_csOutFile.WriteText(sLine);
                        }
                        else if (m_csOutFileInfo.m_lDimNum == 2)
                        {
                            cslrcD2 = csTTTData as McOutD2Record;
                            sLine = HySCalendar.GetString(csTTTData.m_csTime, HySCalendar.FORMAT.lSW_YEAR).ToString() as string;
                            // A 2-D row flattens the grid with the first index fastest: for 2 by 2
                            // the order is [0,0], [1,0], [0,1], [1,1].
                            for (int j = 0; j < m_csOutFileInfo.m_lDtDim2; j++)
                            {
                                for (int i2 = 0; i2 < m_csOutFileInfo.m_lDtDim1; i2++)
                                {
                                    sLine = sLine + "," + cslrcD2.m_dD2DT[i2, j].ToString();
                                }
                            }
                            m_csOutFile.WriteText(sLine);
                        }
                        else if (m_csOutFileInfo.m_lDimNum == 3)
                        {
                            cslrcD3 = csTTTData as McOutD3Record;
                            sLine = HySCalendar.GetString(csTTTData.m_csTime, HySCalendar.FORMAT.lSW_YEAR).ToString() as string;
                            // For 3-D data the time goes on its own line, then one line follows
                            // per pair of second and third index.
                            m_csOutFile.WriteText(sLine);
                            for (long k = 0; k < m_csOutFileInfo.m_lDtDim3; k++)
                            {
                                for (long j = 0; j < m_csOutFileInfo.m_lDtDim2; j++)
                                {
                                    sLine = ",";
                                    // The first line of each layer k carries the label Layer{k+1}
                                    // and later lines an empty cell, so values stay in the same
                                    // columns, e.g. ,Layer1,1.5,2 then ,,3,4.
                                    if (j == 0)
                                    {
                                        sLine = sLine + $"Layer{k + 1},";
                                    }
                                    else
                                    {
                                        sLine = sLine + ",";
                                    }
                                    for (long i2 = 0; i2 < m_csOutFileInfo.m_lDtDim1; i2++)
                                    {
                                        sLine = sLine + Convert.ToString(cslrcD3.m_dD3DT[i2, j, k]) + ",";
                                    }
                                    // Drops the trailing comma after the last value.
                                    sLine = sLine.Substring(0, sLine.Length - 1);
                                    m_csOutFile.WriteText(sLine);
                                }
                            }
                        }
                        // The last output time moves only after a write, so skipped records do not
                        // shift the lag window.
                        m_csOutFileInfo.m_csLastOutTime.SetTime(cslrcTIME);
                        m_csOutFile.Close();
                    }
                }
                m_csOutFileInfo.m_csDataList.RemoveFirst();
            }

            return 0;
        }
        #endregion

        #region プロパティーセットルーチン
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // Both casts target m_csCalInfo, so the two fields are one object and a calculation
            // info of another type throws here; base.SetProperty is not called.
            m_csOutFileInfo = (McCSVFileOutInfo)m_csCalInfo;
            m_mzCSVFileInfo = (MzOceanOutCSVCalInfo)m_csCalInfo;
            McModelPropertyInfo csPropertyInfo = csCellMdlPropertyInfo as McModelPropertyInfo;

            if (csPropertyInfo != null)
            {
                double dOutTimeLag = 0;

                csPropertyInfo.GetInfo("OUTTIME_LAG", ref dOutTimeLag);
                // The lag starts at 0 before the lookup and is passed to HySTime as a double.
                m_csOutFileInfo.m_csOutTimeLag = new HySTime(dOutTimeLag * 1.0);

                csPropertyInfo.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, ref m_csOutFileInfo.m_lOverWriteSW);

                // Switch 1 selects a fixed overwrite file path; any other value reads a directory
                // and file name, which Initialize and ReadyCalculation join with the lot name.
                if (m_csOutFileInfo.m_lOverWriteSW == 1)
                {
                    csPropertyInfo.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, ref m_csOutFileInfo.m_sOverWriteFileNameWithPath);
                }
                else
                {
                    csPropertyInfo.GetInfo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, ref m_csOutFileInfo.m_sOutDirPath);
                    csPropertyInfo.GetInfo(BelvolorStandardModelDefine.WRITE_FILE_NAME, ref m_csOutFileInfo.m_sOutFileName);
                }

                csPropertyInfo.GetInfo("DataName", ref m_mzCSVFileInfo.sDataName);

            }
            else
            {
                // Without property info only a default path under the home temp folder is set;
                // ReceiveConnectionCheck later replaces it.
                m_csOutFileNameWithFullPath = new HySString(HySEnvInf.GetHomeDirectory().ToString() + "\\temp\\TestFileDfltOut.csv");
            }
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Adds the data name that the 1-D and 2-D headers print after "DataName = ".
    /// </summary>
    [Serializable]
    public class MzOceanOutCSVCalInfo : McCSVFileOutInfo
    {
        public string sDataName = "";

        public MzOceanOutCSVCalInfo()
        {

        }

    }
}
