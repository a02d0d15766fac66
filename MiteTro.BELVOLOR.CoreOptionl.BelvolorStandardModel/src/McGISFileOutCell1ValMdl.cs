/*
 * Writes a single-input mesh time series to a CSV file, one appended block per accepted time step.
 * SetProperty loads the settings into the calculation info held in m_csOutFileInfo.
 * ReceiveConnectionCheck then demands exactly one 2D or 3D mesh input and, in overwrite mode,
 * test-opens the target. Initialize sizes the output from a 2D input and writes the header to a
 * freshly created file. Each DataFusion call pulls new input steps into the info's queue through
 * ReadDoubleData and appends those that meet the output time lag, so the last read and last output
 * times in the info carry progress from call to call.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    // 以下のＧＩＳインタフェースを持つＣＳＶ出力モデル
    //         ・１セル１値用

    public class McGISFileOutCell1ValMdl : McBasicFileOutCtl
    {

        /// <summary>
        /// Settings and run state for this cell, bound to m_csCalInfo by SetProperty; every other
        /// method dereferences it, so SetProperty must have run first.
        /// </summary>
        McGISFileOutCell1ValInfo m_csOutFileInfo;

        //=========================================================================================
        // チェック処理を継承
        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            bool bRetVal = true;
            // Exactly one receive port is accepted: zero ports and more than one port each add
            // their own error and fail the check.
            if (lInputDataNum == 0)
            {
                csErrorInf.AddCheckErrorData(this.m_csElement.GetID(), BelvolorStandardModelDefine.CSV_FILE_OUT_KIND,
                MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties.BelvolorStandardModelPrjResources.STATEMENT_NO_REC_PORT);
                bRetVal = false;
            }
            else if (lInputDataNum > 1)
            {
                csErrorInf.AddCheckErrorData(this.m_csElement.GetID(), BelvolorStandardModelDefine.CSV_FILE_OUT_KIND,
                    MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties.BelvolorStandardModelPrjResources.STATEMENT_MULTI_REC_PORT);
                bRetVal = false;
            }
            else if (lInputDataNum == 1)
            {
                // The single input passes only if its transfer info is a 2D or a 3D geographic
                // mesh time series; anything else adds an error naming the upstream element.
                MiteTro.BELVOLOR.CoreImpl.Data.McTimeSeriesGeoD2MeshTranInfo csTSGeoD2MeshTranInfo = null;
                csTSGeoD2MeshTranInfo = csInputCellData[0].GetTranInfo() as MiteTro.BELVOLOR.CoreImpl.Data.McTimeSeriesGeoD2MeshTranInfo;
                MiteTro.BELVOLOR.CoreImpl.Data.McTimeSeriesGeoD3MeshTranInfo csTSGeoD3MeshTranInfo = null;
                csTSGeoD3MeshTranInfo = csInputCellData[0].GetTranInfo() as MiteTro.BELVOLOR.CoreImpl.Data.McTimeSeriesGeoD3MeshTranInfo;
                if ((csTSGeoD2MeshTranInfo == null) && (csTSGeoD3MeshTranInfo == null))
                {
                    bRetVal = false;
                    csErrorInf.AddCheckErrorData(
                        this.m_csElement.GetID(),
                        BelvolorStandardModelDefine.CSV_FILE_OUT_KIND,
                        MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties.BelvolorStandardModelPrjResources.STATEMENT_UNEXPECT_REC_DATA_TYPE + this.m_csInputData[0].GetUpperElementID().ToString() + ")");
                }
            }

            // The overwrite target is resolved under the data home and project group folders, for
            // example home\group\out.csv for an overwrite name of out.csv. This runs even when the
            // port checks above failed, and it replaces the relative path that SetProperty stored.
            this.m_csOutFileNameWithFullPath = new MiteTro.HYSSOP.CoreImpl.HSData.HySString(this.GetDataHomeDirectory().ToString() + "\\" + this.GetProjectGroupName().ToString() + "\\" + m_csOutFileInfo.m_sOverWriteFileNameWithPath);
            if (m_csOutFileInfo.m_lOverWriteSW == 1)
            {
                m_csOutFile = new MiteTro.HYSSOP.CoreImpl.HSTools.HySFile(this.m_csOutFileNameWithFullPath.ToString());
                // In overwrite mode the file is opened without creating directories, purely to
                // test that it can be written. A negative result fails the check, and the file is
                // closed either way.
                if (m_csOutFile.Open(MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.OPEN_MODE.OPEN_OR_CREAT, MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.READ_WRITE_MODE.WRITE, MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.DIRECTORY_MODE.NOT_MK_DIR) < 0)
                {
                    bRetVal = false;
                    csErrorInf.AddCheckErrorData(
                        this.m_csElement.GetID(), BelvolorStandardModelDefine.CSV_FILE_OUT_KIND,
                        MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties.BelvolorStandardModelPrjResources.STATEMENT_NO_CREATE_GIF);
                }
                m_csOutFile.Close();
            }
            return bRetVal;
        }       // protected override bool ReceiveConnectionCheck(
        //=========================================================================================

        //=========================================================================================
        // McBasicFileOutCtl ｸﾗｽのメソッド
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum,
            ref McReceiveCellDataIF[] csInputCellData)
        {
            bool bRetVal = true;

            // Both progress times go back to the default, so progress from any earlier run is
            // discarded before the first DataFusion.
            m_csOutFileInfo.m_csLastINTime = HySTime.DEFAULT_TIME.Clone();
            m_csOutFileInfo.m_csLastOutTime = HySTime.DEFAULT_TIME.Clone();

            McTimeSeriesGeoD2MeshTranInfo csTimeSeriesGeoD2MeshTran = null;
            McTimeSeriesGeoD3MeshTranInfo csTimeSeriesGeoD3MeshTran = null;

            // 入力元データから情報を取得。
            csTimeSeriesGeoD2MeshTran = csInputCellData[0].GetTranInfo() as McTimeSeriesGeoD2MeshTranInfo;
            csTimeSeriesGeoD3MeshTran = csInputCellData[0].GetTranInfo() as McTimeSeriesGeoD3MeshTranInfo;

            // Only the 2D mesh case sets up output: dimension 2, the longitude and latitude
            // counts, and a copy of the per-cell characteristics. A 3D input leaves these fields
            // and the output container as they were.
            if (csTimeSeriesGeoD2MeshTran != null)
            {
                m_csOutFileInfo.m_lDimNum = 2;
                m_csOutFileInfo.m_lDtDimLon = csTimeSeriesGeoD2MeshTran.GetLonDimension();
                m_csOutFileInfo.m_lDtDimLat = csTimeSeriesGeoD2MeshTran.GetLatDimension();
                //시각화 하고자 하는 항목에 대한 정보 설정
                HySDataCharacteristicInCell csDataDarac = csTimeSeriesGeoD2MeshTran.GetCellDataCharacteristic();
                m_csOutFileInfo.m_lCellCharaIdxNum = csDataDarac.m_lDim; // 총 객체 수
                //선언
                m_csOutFileInfo.m_csCellCharactor = new HySDataCharacteristicInCell(m_csOutFileInfo.m_lCellCharaIdxNum);
                for (int i = 0; i < m_csOutFileInfo.m_lCellCharaIdxNum; i++)
                {
                    //csDataDarac.m_csDataKind -> 수동으로 값을 대입
                    m_csOutFileInfo.m_csCellCharactor.m_csDataKind[i] = csDataDarac.m_csDataKind[i].Clone();
                    m_csOutFileInfo.m_csCellCharactor.m_csUnit[i] = csDataDarac.m_csUnit[i];
                    m_csOutFileInfo.m_csCellCharactor.m_csLabel[i] = csDataDarac.m_csLabel[i];
                }

                // The container is sized lon × lat cells with one value slot per characteristic,
                // matching the McOutD3Record layout that ReadDoubleData builds for 2D input.
                m_csOutFileInfo.m_csFileOutGIS2DData
                    = new MiteTro.HYSSOP.CoreImpl.HSData.HySGeoDim2MeshSerialData(
                        MiteTro.HYSSOP.CoreImpl.HSData.HySGeoMesh.MESH_DATA_KIND.DIM_2_MESH,
                        m_csOutFileInfo.m_lDtDimLon,
                        m_csOutFileInfo.m_lDtDimLat,
                        m_csOutFileInfo.m_lCellCharaIdxNum
                    );
                //csFileOutGIS2DData - CharactorInCell 정보 넘김
                m_csOutFileInfo.m_csFileOutGIS2DData.SetCellDataCharacteristic(m_csOutFileInfo.m_csCellCharactor);

                double dLonMin = 0.0;
                double dLonMax = 0.0;
                double dLatMin = 0.0;
                double dLatMax = 0.0;
                // The longitude, latitude and altitude ranges are copied from the input, so the
                // output container carries the same area as the input.
                csTimeSeriesGeoD2MeshTran.GetLocation(ref dLonMin, ref dLonMax, ref dLatMin, ref dLatMax);
                m_csOutFileInfo.m_csFileOutGIS2DData.SetLocation(dLonMin, dLonMax, dLatMin, dLatMax);
                double dAltMin = 0.0;
                double dAltMax = 0.0;
                csTimeSeriesGeoD2MeshTran.GetAltitude(ref dAltMin, ref dAltMax);
                m_csOutFileInfo.m_csFileOutGIS2DData.SetAltitude(dAltMin, dAltMax);
            }

            // When not overwriting, the file is the file name in the write directory, under the
            // project group folder of the data home as the overwrite file is.
            if (m_csOutFileInfo.m_lOverWriteSW != 1)
            {
                m_csOutFileNameWithFullPath = new MiteTro.HYSSOP.CoreImpl.HSData.HySString(this.GetDataHomeDirectory().ToString() + "\\" + this.GetProjectGroupName().ToString() + "\\" + m_csOutFileInfo.m_sOutDirPath + "\\" + m_csOutFileInfo.m_sOutFileName);
            }

            // In overwrite mode the path used here is the one built in ReceiveConnectionCheck, or
            // the relative one from SetProperty if that check has not run.
            m_csOutFile = new MiteTro.HYSSOP.CoreImpl.HSTools.HySFile(this.m_csOutFileNameWithFullPath.ToString());
            // Opening write-only here starts the file fresh with just the header (a missing write
            // directory is made); DataFusion later opens it in append mode.
            if (m_csOutFile.Open(MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.OPEN_MODE.CREATE, MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.READ_WRITE_MODE.WRITE, MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.DIRECTORY_MODE.MK_DIR) == 0)
            {
                // The header is written only when a 2D container exists; otherwise the created
                // file is left empty.
                if (m_csOutFileInfo.m_csFileOutGIS2DData != null)
                {
                    m_csOutFileInfo.m_csFileOutGIS2DData.CSVHeaderWrite(m_csOutFile);
                }
                m_csOutFile.Close();
            }
            else
            {
                // Failing to create the file makes Initialize report failure.
                bRetVal = false;
            }

            return bRetVal;
        }       // protected override bool Initialize(
        //=========================================================================================

        public override bool ReadyCalculation()
        {
            // Nothing to prepare; always reports success.
            return true;
        }

        //=========================================================================================
        // [アクセス属性] 公開
        //-----------------------------------------------------------------------------------------
        // [メソッド名] 事後処理
        //-----------------------------------------------------------------------------------------
        // [機能]   事後処理
        // [引数]   なし
        // [戻り値] なし
        public override bool CompleteCalculation()
        {
            return true;
        }
        //=========================================================================================

        //=========================================================================================
        // [アクセス属性] 公開
        //-----------------------------------------------------------------------------------------
        // [メソッド名] 一時中断処理
        //-----------------------------------------------------------------------------------------
        // [機能]   一時中断処理
        // [引数]   なし
        // [戻り値] なし
        public override bool SuspendCalculation()
        {
            return true;
        }
        //=========================================================================================

        public override long Calculate(ref HySDataLinkedList csInputDataList)
        {
            // Does no work apart from raising a counter field of the base class. All reading and
            // writing happens in DataFusion.
            this.m_lCalculate_Call_Before_DataFution_Call++;
            return 0;
        }
        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            // Read Data
            ReadDoubleData();

            // The count is taken once, and each pass takes and then removes the head, so a
            // successful open empties the whole queue in arrival order. If the open fails, nothing
            // is removed and records stay queued for the next call.
            long lDataListNum = m_csOutFileInfo.m_csDataList.Count;
            McOutRecordBase work = null;
            McOutD3Record csOutD3Record = null;
            HySTime csTime = null;
            if (m_csOutFile.Open(MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.OPEN_MODE.APPEND, MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.READ_WRITE_MODE.WRITE, MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
            {
                for (int i = 0; i < lDataListNum; i++)
                {
                    work = m_csOutFileInfo.m_csDataList.First.Value;
                    csTime = work.m_csTime;
                    // A record is written only when its time is not before the last output time
                    // plus the lag. For example, with a 7200 s lag and the last output at 10:00,
                    // an 11:00 record fails and a 12:00 record passes, is written and moves the
                    // last output time to 12:00.
                    if (!(m_csOutFileInfo.m_csLastOutTime + m_csOutFileInfo.m_csOutTimeLag).After(csTime))
                    {
                        // Only dimension 2 produces CSV data. A passing record of any other
                        // dimension is still removed and still advances the last output time.
                        if (m_csOutFileInfo.m_lDimNum == 2)
                        {
                            csOutD3Record = work as McOutD3Record;

                            // Each record becomes a new container record whose cell values are
                            // copied back from m_dD3DT[lon, lat, characteristic], the reverse of
                            // the copy in ReadDoubleData. It is then stamped with the record time
                            // before being appended.
                            HySGeoDim2MeshData newData = m_csOutFileInfo.m_csFileOutGIS2DData.CreateNewRecord() as HySGeoDim2MeshData;
                            HySCellData[,] org = newData.GetMeshData();
                            for (long j = 0; j < m_csOutFileInfo.m_lDtDimLon; j++)
                            {
                                for (long k = 0; k < m_csOutFileInfo.m_lDtDimLat; k++)
                                {
                                    for (int loop = 0; loop < m_csOutFileInfo.m_lCellCharaIdxNum; loop++)
                                    {
                                        org[j, k].m_dData[loop] = csOutD3Record.m_dD3DT[j, k, loop];
                                    }
                                }
                            }
                            newData.SetTime(csOutD3Record.m_csTime);

                            m_csOutFileInfo.m_csFileOutGIS2DData.CSVDataAppend(m_csOutFile, newData);
                        }

                        m_csOutFileInfo.m_csLastOutTime.SetTime(csTime);
                    }
                    // Removal happens whether or not the record passed the time test, so records
                    // inside the lag window are discarded rather than held back.
                    m_csOutFileInfo.m_csDataList.RemoveFirst();
                }

                m_csOutFile.Close();
            }

            return 0;
        }

        protected virtual long ReadDoubleData()
        {
            MiteTro.BELVOLOR.CoreImpl.Data.McTimeSeriesGeoD2MeshTranInfo csTimeSeriesGeoD2MeshTran = null;
            MiteTro.BELVOLOR.CoreImpl.Data.McTimeSeriesGeoD3MeshTranInfo csTimeSeriesGeoD3MeshTran = null;
            if ((csTimeSeriesGeoD2MeshTran = this.m_csInputData[0] as MiteTro.BELVOLOR.CoreImpl.Data.McTimeSeriesGeoD2MeshTranInfo) != null)
            {
                HySGeoDim2MeshData csGeoD2MeshTran;
                HySCellData[,] csGeoDim2MeshData;

                McOutD3Record csD3Data;

                // SetCursorPlus takes the last read time and gives the number of series entries to
                // read; the loop then walks them with GetCursorData and MoveCursorNext.
                long lDataNum;
                // 書き出し時刻以降について、シリアルデータ分を取り出して処理。
                lDataNum = csTimeSeriesGeoD2MeshTran.SetCursorPlus(m_csOutFileInfo.m_csLastINTime);

                for (long i = 0; i < lDataNum; i++)
                {
                    csGeoD2MeshTran = (HySGeoDim2MeshData)csTimeSeriesGeoD2MeshTran.GetCursorData();
                    csGeoDim2MeshData = csGeoD2MeshTran.GetMeshData();

                    // For 2D input a record holds every characteristic of every cell, so its third
                    // dimension is the characteristic count rather than an altitude count.
                    csD3Data = new McOutD3Record(m_csOutFileInfo.m_lDtDimLon, m_csOutFileInfo.m_lDtDimLat, m_csOutFileInfo.m_lCellCharaIdxNum);
                    for (long j = 0; j < m_csOutFileInfo.m_lDtDimLon; j++)
                    {
                        for (long k = 0; k < m_csOutFileInfo.m_lDtDimLat; k++)
                        {
                            for (int loop = 0; loop < m_csOutFileInfo.m_lCellCharaIdxNum; loop++)
                            {
                                csD3Data.m_dD3DT[j, k, loop] = csGeoDim2MeshData[j, k].m_dData[loop];
                            }
                        }
                    }
                    csD3Data.m_csTime = csGeoD2MeshTran.GetLastTime();


                    // Queued records keep arrival order, and the last read time is raised to each
                    // record's time, so the next call passes the newest time read to
                    // SetCursorPlus.
                    m_csOutFileInfo.m_csDataList.AddLast(csD3Data);
                    //最新の読み込みデータの時刻を記憶しておく
                    m_csOutFileInfo.m_csLastINTime.SetTime(csD3Data.m_csTime);

                    csTimeSeriesGeoD2MeshTran.MoveCursorNext();
                }
            }
            else if ((csTimeSeriesGeoD3MeshTran = this.m_csInputData[0] as MiteTro.BELVOLOR.CoreImpl.Data.McTimeSeriesGeoD3MeshTranInfo) != null)
            {
                HySGeoDim3MeshData csGeoD3MeshTran;
                HySCellData[,,] csGeoDim3MeshData;
                McOutD3Record csD3Data;

                long lDataNum;
                // 書き出し時刻以降について、シリアルデータ分を取り出して処理。
                lDataNum = csTimeSeriesGeoD3MeshTran.SetCursorPlus(m_csOutFileInfo.m_csLastINTime);

                for (long i = 0; i < lDataNum; i++)
                {
                    csGeoD3MeshTran = (HySGeoDim3MeshData)csTimeSeriesGeoD3MeshTran.GetCursorData();
                    csGeoDim3MeshData = csGeoD3MeshTran.GetMeshData();

                    // For 3D input the third dimension is altitude, and each cell contributes only
                    // the value at m_lOutDataIdx; for example, index 1 picks the second value of
                    // every cell.
                    csD3Data = new McOutD3Record(m_csOutFileInfo.m_lDtDimLon, m_csOutFileInfo.m_lDtDimLat, m_csOutFileInfo.m_lDtDimAlt);
                    for (long j = 0; j < m_csOutFileInfo.m_lDtDimLon; j++)
                    {
                        for (long k = 0; k < m_csOutFileInfo.m_lDtDimLat; k++)
                        {
                            for (long l = 0; l < m_csOutFileInfo.m_lDtDimAlt; l++)
                            {
                                csD3Data.m_dD3DT[j, k, l] = csGeoDim3MeshData[j, k, l].m_dData[m_csOutFileInfo.m_lOutDataIdx];
                            }
                        }
                    }
                    csD3Data.m_csTime = csGeoD3MeshTran.GetLastTime();

                    m_csOutFileInfo.m_csDataList.AddLast(csD3Data);
                    //最新の読み込みデータの時刻を記憶しておく
                    m_csOutFileInfo.m_csLastINTime.SetTime(csD3Data.m_csTime);

                    csTimeSeriesGeoD3MeshTran.MoveCursorNext();
                }
            }

            return 0;
        }

        /// <summary>
        /// Binds m_csOutFileInfo to the calculation info, so the settings read here stay in that
        /// object.
        /// </summary>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // 変数へのデータ格納

            this.m_csOutFileInfo = (McGISFileOutCell1ValInfo)m_csCalInfo;
            MiteTro.BELVOLOR.CoreImpl.Data.McModelPropertyInfo csMdlInf = csCellMdlPropertyInfo as MiteTro.BELVOLOR.CoreImpl.Data.McModelPropertyInfo;
            if (csMdlInf != null)
            {
                double dOutTimeLag = 0.0;
                csMdlInf.GetInfo("OUTTIME_LAG", ref dOutTimeLag);
                // OUTTIME_LAG is read in seconds, as HySTime takes it; for example 7200 is a
                // two-hour lag.
                this.m_csOutFileInfo.m_csOutTimeLag = new MiteTro.HYSSOP.CoreImpl.HSData.HySTime(dOutTimeLag);

                // A switch value of 1 means overwriting one named file; any other value means a
                // named file in a write directory, resolved later in Initialize.
                csMdlInf.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, ref m_csOutFileInfo.m_lOverWriteSW);
                if (m_csOutFileInfo.m_lOverWriteSW == 1)
                {
                    string sOverWriteFileNameWithPath = "";
                    csMdlInf.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, ref sOverWriteFileNameWithPath);
                    m_csOutFileInfo.m_sOverWriteFileNameWithPath = sOverWriteFileNameWithPath;
                    // This relative path is provisional; ReceiveConnectionCheck rebuilds it under
                    // the data home and project group folders.
                    m_csOutFileNameWithFullPath = new MiteTro.HYSSOP.CoreImpl.HSData.HySString(".\\" + sOverWriteFileNameWithPath);
                }
                else
                {
                    csMdlInf.GetInfo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, ref m_csOutFileInfo.m_sOutDirPath);
                    csMdlInf.GetInfo(BelvolorStandardModelDefine.WRITE_FILE_NAME, ref m_csOutFileInfo.m_sOutFileName);
                }
            }
            else
            {
                // Without model property info, only a default relative file name is set, and the
                // info fields keep their initial values.
                m_csOutFileNameWithFullPath = new MiteTro.HYSSOP.CoreImpl.HSData.HySString(".\\GIStFileOut.d2gis");
            }
            return true;
        }

    }
}
