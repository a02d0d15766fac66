/*
 * Writes time-stamped geographic mesh results that arrive on one input connection to a file, one
 * row block per written time step. SetProperty binds m_csOutFileInfo to the base calculation info
 * and reads the output lag and file naming. ReceiveConnectionCheck checks that exactly one 2D or
 * 3D mesh series is connected and caches it. Initialize captures the mesh shape, builds the path
 * and deletes any old file, and ReadyCalculation creates the file with a header. Each Calculate
 * call only marks that new data exists; the next DataFusion queues input records newer than the
 * last one read and appends 2D records spaced by the lag, while FileOUT and FileIN save and
 * restore this state.
 */
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.FileIO;
using System;
using System.Collections.Generic;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    /// <summary>
    /// GISファイル出力（表形式出力）モデルコンポーネントクラス
    /// </summary>
    public class McGISFileOutCtlMdl : McIOCtlModlBase
    {
        /// <summary>
        /// Default path that is kept only until SetProperty, ReceiveConnectionCheck, Initialize or
        /// ReadyCalculation replaces it; each of those builds it from the data home directory and
        /// the project group name.
        /// </summary>
        protected HySString m_csOutFileNameWithFullPath = new HySString("..\\temp\\Result.csv");
        protected MiteTro.HYSSOP.CoreImpl.HSData.HySDefine.FileType m_csOutType = MiteTro.HYSSOP.CoreImpl.HSData.HySDefine.FileType.CSV_FILE;
        /// <summary>
        /// Recreated by Initialize and ReadyCalculation; DataFusion opens it in append mode on each
        /// call and closes it before returning, and FileOUT and FileIN carry it across a save and
        /// restore.
        /// </summary>
        protected HySFile m_csOutFile;
        /// <summary>
        /// This flag and m_dTimeStep below are only copied out by FileOUT and back in by FileIN; no
        /// other method in this class changes them.
        /// </summary>
        protected bool m_bFileOutFlg = true;
        protected double m_dTimeStep;
        /// <summary>
        /// Typed view of the base calculation info, assigned in SetProperty. It holds the queued
        /// records, the last-read and last-written times, the mesh shape and the file naming, so
        /// SetProperty must run before the connection check and Initialize, which dereference it.
        /// </summary>
        protected McGISFileOutInfo m_csOutFileInfo;

        /// <summary>
        /// 入力データを受け入れ
        /// </summary>
        /// <param name="csInputDataList">入力データリスト</param>
        /// <param name="csErrorInf">エラー情報格納先</param>
        /// <returns>結果(true: 受入可能、false: 受入不可)</returns>
        public override Boolean ReceiveConnectionCheck(ref HySDataLinkedList csInputDataList,
                                                       ref McStructErrorInfo csErrorInf)
        {
            // Checking continues after the first failure so that every problem is added to
            // csErrorInf; the result is false if any problem was found.
            Boolean bRet = true;

            this.m_lInputDataNum = csInputDataList.GetCount();
            // Initialize and ReadDoubleData later read index 0 of this cached array, so this check
            // has to run before them.
            this.m_csInputData = new McTranInfo[this.m_lInputDataNum];

            csInputDataList.SetCursorFirst();
            for (int i = 0; i < this.m_lInputDataNum; i++)
            {
                // A connected item that is not a McTranInfo leaves a null slot and records a
                // rejection, and the count checks below still run.
                m_csInputData[i] = csInputDataList.GetCursorData() as McTranInfo;
                if (m_csInputData[i] == null)
                {
                    //受入失敗による受入可否判定NGの設定
                    bRet = false;

                    //エラー情報の記憶(仕様：表M-1.9.2-25 受入不可エラー文を記憶する)
                    csErrorInf.AddCheckErrorData(this.GetID(), BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND, BelvolorStandardModelPrjResources.STATEMENT_INPUTDATA_PROPE_NG);
                }

                //カーソルを進める
                csInputDataList.MoveCursorNext();
            }

            // Exactly one connection is accepted. Zero or several connections each add their own
            // error, so three connections give false with the multiple-port message.
            if (this.m_lInputDataNum == 0)
            {
                csErrorInf.AddCheckErrorData(this.m_csElement.GetID(), BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND, BelvolorStandardModelPrjResources.STATEMENT_NO_REC_PORT);
                bRet = false;
            }
            else if (this.m_lInputDataNum > 1)
            {
                csErrorInf.AddCheckErrorData(this.m_csElement.GetID(), BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND, BelvolorStandardModelPrjResources.STATEMENT_MULTI_REC_PORT);
                bRet = false;
            }
            else if (this.m_lInputDataNum == 1)
            {
                McTimeSeriesGeoD3MeshTranInfo csDim3Data = null;
                McTimeSeriesGeoD2MeshTranInfo csDim2Data = m_csInputData[0] as McTimeSeriesGeoD2MeshTranInfo;
                csDim3Data = m_csInputData[0] as McTimeSeriesGeoD3MeshTranInfo;
                // The single input must be a 2D or 3D mesh time series. A null slot was already
                // reported in the loop above, so it is not reported a second time here.
                if (m_csInputData[0] != null && csDim2Data == null && csDim3Data == null)
                {
                    bRet = false;
                    //エラー情報の記憶(仕様：表M-1.9.2-25 受入不可エラー文を記憶する)
                    csErrorInf.AddCheckErrorData(this.m_csElement.GetID(), BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND, BelvolorStandardModelPrjResources.STATEMENT_UNEXPECT_REC_DATA_TYPE + m_csInputData[0].GetUpperElementID() + ")");
                }
            }

            //出力ファイル名の設定
            m_csOutFileNameWithFullPath = new HySString(GetDataHomeDirectory().ToString() + "\\" + GetProjectGroupName().ToString() + "\\" + m_csOutFileInfo.m_sOverWriteFileNameWithPath);

            // The path assigned just above always uses the overwrite-mode name, whatever the
            // switch or bRet is. When the switch is not 1, Initialize and ReadyCalculation replace
            // it with the directory, lot and file form.
            return bRet;
        }

        /// <summary>
        /// 入力データを受け入れ
        /// </summary>
        /// <param name="csErrorInf">エラー情報格納先</param>
        /// <returns>結果(true: 受入可能、false: 受入不可)</returns>
        protected override Boolean ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf)
        {
            // Always accepts; the list-based overload above performs the real checks.
            return true;
        }

        /// <summary>
        /// 出力データを受け入れ
        /// </summary>
        /// <param name="csOutputDataList">出力データリスト</param>
        /// <param name="csErrorInf">エラー情報格納先</param>
        /// <returns>結果(true: 受入可能、false: 受入不可)</returns>
        public override Boolean SendConnectionCheck(ref HySDataLinkedList csOutputDataList,
                                                    ref McStructErrorInfo csErrorInf)
        {
            Boolean bRet = true;

            this.m_lOutputDataNum = csOutputDataList.GetCount();
            // This model only consumes data, so even one outgoing connection is an error.
            if (this.m_lOutputDataNum > 0)
            {
                csErrorInf.AddCheckErrorData(this.m_csElement.GetID(), BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND, BelvolorStandardModelPrjResources.STATEMENT_NO_HAVE_SEND_PORT);
                bRet = false;
            }

            return bRet;
        }


        /// <summary>
        /// 出力データを受入れ
        /// </summary>
        /// <param name="csErrorInf">エラー情報格納先</param>
        /// <returns></returns>
        protected override Boolean SendConnectionCheck(ref McStructErrorInfo csErrorInf)
        {
            return true;
        }


        /// <summary>
        /// 初期化処理(初期計算前の初期状態準備)
        /// </summary>
        /// <param name="csInitialData">初期プロパティ</param>
        /// <param name="csInputDataList">入力データ</param>
        /// <param name="csOutputDataList">出力データ</param>
        /// <returns>結果(true: 正常終了、false: 異常終了)</returns>
        public override Boolean Initialize(ref McPropertyInfoRoot csInitialData, ref HySDataLinkedList csInputDataList, ref HySDataLinkedList csOutputDataList)
        {
            // This method needs ReceiveConnectionCheck to have filled m_csInputData and
            // SetProperty to have bound m_csOutFileInfo.
            Boolean bRet = true;

            McInitialInfo csInitInfo = csInitialData as McInitialInfo;

            //最終計算日時、最終出力日時をデフォルト値に設定
            m_csOutFileInfo.m_csLastINTime = HySTime.DEFAULT_TIME.Clone();
            m_csOutFileInfo.m_csLastOutTime = HySTime.DEFAULT_TIME.Clone();

            // Both marks are now HySTime.DEFAULT_TIME. ReadDoubleData passes the read mark to
            // SetCursorPlus, and DataFusion adds the lag to the write mark.
            McTimeSeriesGeoD2MeshTranInfo csDim2Data = null;
            McTimeSeriesGeoD3MeshTranInfo csDim3Data = null;
            csDim2Data = m_csInputData[0] as McTimeSeriesGeoD2MeshTranInfo;
            csDim3Data = m_csInputData[0] as McTimeSeriesGeoD3MeshTranInfo;
            // Only 2D input fills the shape, the cell characteristics and the output serial data.
            // For 3D input this block is skipped, so this call does not set the 2D serial data
            // used for the header and rows.
            if (csDim2Data != null)
            {
                m_csOutFileInfo.m_lDimNum = 2;
                m_csOutFileInfo.m_lDtDimLon = csDim2Data.GetLonDimension();
                m_csOutFileInfo.m_lDtDimLat = csDim2Data.GetLatDimension();

                //　セル値のデータ属性の入力
                HySDataCharacteristicInCell csCellChara = csDim2Data.GetCellDataCharacteristic();
                // m_lCellCharaIdxNum is the number of values per cell. It sizes this copy, the
                // third axis of each queued McOutD3Record and the inner loops of ReadDoubleData
                // and DataFusion. Data kinds are cloned, while units and labels are assigned as
                // they are.
                m_csOutFileInfo.m_lCellCharaIdxNum = csCellChara.m_lDim;
                m_csOutFileInfo.m_csCellCharactor = new HySDataCharacteristicInCell(m_csOutFileInfo.m_lCellCharaIdxNum);
                for (int i = 0; i < m_csOutFileInfo.m_lCellCharaIdxNum; i++)
                {
                    m_csOutFileInfo.m_csCellCharactor.m_csDataKind[i] = csCellChara.m_csDataKind[i].Clone();
                    m_csOutFileInfo.m_csCellCharactor.m_csUnit[i] = csCellChara.m_csUnit[i];
                    m_csOutFileInfo.m_csCellCharactor.m_csLabel[i] = csCellChara.m_csLabel[i];
                }


                //GIS2次元型のデータ取得用変数の初期化
m_csOutFileInfo.m_csFileOutGIS2DData = new HySGeoDim2MeshSerialData(HySGeoMesh.MESH_DATA_KIND.XY_COORDINATES_VALUES_SERIAL,
                                                                    m_csOutFileInfo.m_lDtDimLon, m_csOutFileInfo.m_lDtDimLat,
                                                                    m_csOutFileInfo.m_lCellCharaIdxNum);
                // The serial data built above, sized by the input's lon/lat counts and value
                // count, does the writing: ReadyCalculation writes its CSV header, and DataFusion
                // creates records from it and appends them.
                m_csOutFileInfo.m_csFileOutGIS2DData.SetCellDataCharacteristic(m_csOutFileInfo.m_csCellCharactor);

                //位置情報入力　と　投影情報との入力
                double lonMin = 0.0;
                double lonMax = 0.0;
                double latMin = 0.0;
                double latMax = 0.0;
                // The input's lon/lat bounds and altitude range are copied onto the output serial
                // data.
                csDim2Data.GetLocation(ref lonMin, ref lonMax, ref latMin, ref latMax);
                m_csOutFileInfo.m_csFileOutGIS2DData.SetLocation(lonMin, lonMax, latMin, latMax);
                double altMin = 0.0;
                double altMax = 0.0;
                csDim2Data.GetAltitude(ref altMin, ref altMax);
                m_csOutFileInfo.m_csFileOutGIS2DData.SetAltitude(altMin, altMax);
            }


            // With the overwrite switch at 1, the path from ReceiveConnectionCheck is kept. Any
            // other value builds data home, group, output directory, calculation lot and file
            // name; for example, directory out and lot L1 give ...\out\L1\OutputFile.d2gis.
            if (m_csOutFileInfo.m_lOverWriteSW != 1)
            {
                String sCalcLotDir = GetCalculationLotName().ToString();
                //出力ファイル名の設定
                m_csOutFileNameWithFullPath = new HySString(GetDataHomeDirectory().ToString() + "\\" + GetProjectGroupName().ToString() + "\\" + m_csOutFileInfo.m_sOutDirPath + "\\" + sCalcLotDir + "\\" + m_csOutFileInfo.m_sOutFileName);
            }

            //ファイルのオープン
            m_csOutFile = new HySFile(m_csOutFileNameWithFullPath.ToString());
            //ファイルの消去
            m_csOutFile.Delete();
            // Deleting the file here means ReadyCalculation finds no file and writes a fresh
            // header, so each initialized run starts a new file.
            return bRet;
        }

        /// <summary>
        /// 出力処理(初期計算前の初期状態準備)
        /// </summary>
        /// <param name="csInitialData">初期プロパティ</param>
        /// <returns>結果(true: 正常終了、false: 異常終了)</returns>
        protected override Boolean Initialize(ref McPropertyInfoRoot csInitialData)
        {
            return true;
        }

        /// <summary>
        /// 機能名：初期計算前の初期状態準備(オンライン実行用))
        /// 処理内容：初期化処理
        /// </summary>
        /// <param name="csInitialData">初期プロパティ</param>
        /// <param name="csInputDataList">入力データ</param>
        /// <param name="csOutputDataList">出力データ</param>
        /// <returns></returns>
        public override Boolean OnlineInitialize(ref McPropertyInfoRoot csInitialData,
                                                 ref HySDataLinkedList csInputDataList,
                                                 ref HySDataLinkedList csOutputDataList)
        {
            // Online execution does no preparation here, so neither the file nor the mesh shape is
            // set up by this call.
            return true;
        }


        /// <summary>
        /// 機能名：計算準備場処理
        /// </summary>
        /// <returns>終了状態(正常：true、異常：false)</returns>
        public override Boolean ReadyCalculation()
        {
            Boolean bRet = true;

            // The path is rebuilt the same way as in Initialize, using the calculation lot name
            // current at this call.
            if (m_csOutFileInfo.m_lOverWriteSW != 1)
            {
                String sCalcLotDir = GetCalculationLotName().ToString();
                //出力ファイル名の設定
                m_csOutFileNameWithFullPath = new HySString(GetDataHomeDirectory().ToString() + "\\" + GetProjectGroupName().ToString() + "\\" + m_csOutFileInfo.m_sOutDirPath + "\\" + sCalcLotDir + "\\" + m_csOutFileInfo.m_sOutFileName);
            }

            //ファイルのオープン
            m_csOutFile = new HySFile(m_csOutFileNameWithFullPath.ToString());
            // An existing file is left alone and later appended to without a new header. Only a
            // missing file is created, with its directories made, and given a header.
            if (m_csOutFile.Exist() == false)
            {
                if (m_csOutFile.Open(MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.OPEN_MODE.CREATE,
                                     MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.READ_WRITE_MODE.WRITE,
                                     MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.DIRECTORY_MODE.MK_DIR) == 0)
                {
                    // The header comes from the 2D serial data, so with 3D input the file is
                    // created empty.
                    if (m_csOutFileInfo.m_csFileOutGIS2DData != null)
                    {
                        m_csOutFileInfo.m_csFileOutGIS2DData.CSVHeaderWrite(m_csOutFile);
                    }
                    m_csOutFile.Close();
                }
                else
                {
                    bRet = false;
                    // A creation failure is reported through the project's calculation error info
                    // taken from the common hash, not through a parameter. If none is registered,
                    // the failure shows only in the false result.
                    McStructErrorInfo csErrorInf = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, m_csElement.GetOwnerProjectID()) as McStructErrorInfo;
                    if (csErrorInf != null)
                    {
                        csErrorInf.AddCheckErrorData(this.m_csElement.GetID(), BelvolorStandardModelDefine.CSV_FILE_OUT_KIND, BelvolorStandardModelPrjResources.STATEMENT_NO_CREATE_GIS_FILE);
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// 機能名：シミュレーション実行中断準備処理
        /// </summary>
        /// <returns>終了状態(正常：true、異常：false)</returns>
        public override Boolean SuspendCalculation()
        {
            return true;
        }

        /// <summary>
        /// 機能名：シミュレーション計算終了処理
        /// </summary>
        /// <remarks>
        /// 機能仕様書 『表 M-1.8.2.2.2-9 ModelCalculationFuncの入出力』
        /// </remarks>
        /// <returns>終了状態(正常：true、異常：false)</returns>
        public override Boolean CompleteCalculation()
        {
            return true;
        }

        //データ処理管理
        /// <summary>
        /// 計算関数
        /// </summary>
        /// <param name="csInputDataList">入力データリスト</param>
        /// <returns>計算できた回数（または次に処理すべき残り回数）</returns>
        public override Int64 Calculate(ref MiteTro.HYSSOP.CoreImpl.HSData.HySDataLinkedList csInputDataList)
        {
            // Calculate only counts calls. The data is not read until DataFusion, which returns
            // early while this count is zero and clears it afterwards.
            m_lCalculate_Call_Before_DataFution_Call++;

            return 0;

        }
        /// <summary>
        /// データ融合関数
        /// </summary>
        /// <param name="csOutputDataList">出力データリスト</param>
        /// <returns>なし</returns>
        public override Int64 DataFusion(ref MiteTro.HYSSOP.CoreImpl.HSData.HySDataLinkedList csOutputDataList)
        {

            Int64 lRet = 0;

            if (m_lCalculate_Call_Before_DataFution_Call == 0)
                return lRet;

            // New input records are queued first, so records read in this call can be written in
            // the same call.
            ReadDoubleData();

            // The count is taken after queuing, and each pass removes the head. The loop therefore
            // drains exactly the records present now; with 3 queued records it visits each once
            // and leaves the list empty.
            Int64 lLocListNum = m_csOutFileInfo.m_csDataList.Count;
            McOutRecordBase csLocOut = null;
            McOutD3Record csLocOutStep2D = null;
            HySTime csTime = null;


            //指定CELL、(指定time)を入力ファイルに出力する。
            if (m_csOutFile.Open(MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.OPEN_MODE.APPEND,
                                 MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.READ_WRITE_MODE.WRITE,
                                 MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
            {
                // If the append open fails, the loop is skipped and the queued records stay for
                // the next DataFusion, but the call counter is still cleared below.
                for (int i = 0; i < lLocListNum; i++)
                {
                    csLocOut = m_csOutFileInfo.m_csDataList.First.Value;
                    csTime = csLocOut.m_csTime;
                    // A record is written only when lastOut plus the lag is not after its time.
                    // With lag L and last output at T, a record at T + L/2 is dropped, while one
                    // at T + L passes and becomes the new lastOut.
                    if ((m_csOutFileInfo.m_csLastOutTime + m_csOutFileInfo.m_csOutTimeLag).After(csTime) == false)
                    {
                        // Only records from 2D input are written. With any other dimension
                        // setting, a passing record still advances lastOut and is removed without
                        // output.
                        if (m_csOutFileInfo.m_lDimNum == 2)
                        {
                            csLocOutStep2D = csLocOut as McOutD3Record;
                            // Each row block starts from a new record of the serial data, whose
                            // mesh is filled cell by cell from the queued lon by lat by value
                            // array.
                            HySGeoDim2MeshData csOut2Dim2 = m_csOutFileInfo.m_csFileOutGIS2DData.CreateNewRecord() as HySGeoDim2MeshData;
                            HySCellData[,] csMeshData = csOut2Dim2.GetMeshData();
                            for (long lLonCnt = 0; lLonCnt < m_csOutFileInfo.m_lDtDimLon; lLonCnt++)
                            {
                                for (long lLatCnt = 0; lLatCnt < m_csOutFileInfo.m_lDtDimLat; lLatCnt++)
                                {
                                    for (int nCellChara = 0; nCellChara < m_csOutFileInfo.m_lCellCharaIdxNum; nCellChara++)
                                    {
                                        csMeshData[lLonCnt, lLatCnt].m_dData[nCellChara] = csLocOutStep2D.m_dD3DT[lLonCnt, lLatCnt, nCellChara];
                                    }
                                }
                            }
                            csOut2Dim2.SetTime(csLocOutStep2D.m_csTime);
                            // The block is written to the file opened above, which is closed once
                            // after the loop.
                            m_csOutFileInfo.m_csFileOutGIS2DData.CSVDataAppend(m_csOutFile, csOut2Dim2);
                        }
                        m_csOutFileInfo.m_csLastOutTime.SetTime(csTime);
                    }
                    // Every record is removed, whether written or skipped, so a skipped record is
                    // never reconsidered.
                    m_csOutFileInfo.m_csDataList.RemoveFirst();
                }
                m_csOutFile.Close();
            }

            //既に計算で計算した結果を出力したので、次出力命令が来るまでfalseにしておく。
            m_lCalculate_Call_Before_DataFution_Call = 0;

            return lRet;
        }

        /// <summary>
        /// データ融合関数
        /// </summary>
        /// <returns>計算できた回数（または次に処理すべき残り回数）</returns>
        protected override Int64 DataFusion()
        {
            return 0;
        }
        //データ処理アクセス用
        /// <summary>
        /// 入力データ読込関数
        /// </summary>
        protected virtual Int64 ReadDoubleData()
        {
            // Copies each input record newer than m_csLastINTime into a McOutD3Record queued on
            // m_csDataList, and moves m_csLastINTime to each record's last time so that the next
            // call starts after it.
            McTimeSeriesGeoD2MeshTranInfo csDim2Data = null;
            McTimeSeriesGeoD3MeshTranInfo csDim3Data = null;
            csDim2Data = m_csInputData[0] as McTimeSeriesGeoD2MeshTranInfo;
            csDim3Data = m_csInputData[0] as McTimeSeriesGeoD3MeshTranInfo;

            if (csDim2Data != null)
            {
                //受入可能なデータはXYVSerialだけである。
                HySGeoDim2MeshData csDim2 = null;
                HySCellData[,] csMeshData = null;
                McOutD3Record csLocOut = null;

                // SetCursorPlus returns how many records lie after the given time. The loop reads
                // that many and advances the cursor after each one.
                Int64 lInputNum = csDim2Data.SetCursorPlus(m_csOutFileInfo.m_csLastINTime);//最終処理時刻以降の時刻のデータ数
                for (int RecCntTime = 0; RecCntTime < lInputNum; RecCntTime++)
                {
                    csDim2 = (HySGeoDim2MeshData)csDim2Data.GetCursorData();
                    csMeshData = csDim2.GetMeshData();
                    // For 2D input the third axis holds the cell's values, m_lCellCharaIdxNum of
                    // them; for example, a 10 by 20 mesh with 3 values per cell gives a 10 by 20
                    // by 3 array.
                    csLocOut = new McOutD3Record(m_csOutFileInfo.m_lDtDimLon, m_csOutFileInfo.m_lDtDimLat, m_csOutFileInfo.m_lCellCharaIdxNum);
 
                    for (long lLon = 0; lLon < m_csOutFileInfo.m_lDtDimLon; lLon++)
                    {
                        for (long lLat = 0; lLat < m_csOutFileInfo.m_lDtDimLat; lLat++)
                        {
                            for (int nCellChara = 0; nCellChara < m_csOutFileInfo.m_lCellCharaIdxNum; nCellChara++)
                            {
                                csLocOut.m_dD3DT[lLon, lLat, nCellChara] = csMeshData[lLon, lLat].m_dData[nCellChara];
                            }
                        }
                    }
                    csLocOut.m_csTime = csDim2.GetLastTime();
                    m_csOutFileInfo.m_csDataList.AddLast(csLocOut);
                    m_csOutFileInfo.m_csLastINTime.SetTime(csLocOut.m_csTime);
                    csDim2Data.MoveCursorNext();
                }
            }
            else if (csDim3Data != null)
            {
                //受入可能なデータはXYVSerialだけである。
                HySGeoDim3MeshData csDim3 = null;
                HySCellData[, ,] csMeshData = null;
                McOutD3Record csLocOut = null;

                Int64 lInputNum = csDim3Data.SetCursorPlus(m_csOutFileInfo.m_csLastINTime);//最終処理時刻以降の時刻のデータ数
                for (int RecCntTime = 0; RecCntTime < lInputNum; RecCntTime++)
                {
                    csDim3 = (HySGeoDim3MeshData)csDim3Data.GetCursorData();
                    csMeshData = csDim3.GetMeshData();
                    // For 3D input the third axis is altitude, and only the value at m_lOutDataIdx
                    // (0 by default) is kept from each cell.
                    csLocOut = new McOutD3Record(m_csOutFileInfo.m_lDtDimLon, m_csOutFileInfo.m_lDtDimLat, m_csOutFileInfo.m_lDtDimAlt);

                    for (long lLon = 0; lLon < m_csOutFileInfo.m_lDtDimLon; lLon++)
                    {
                        for (long lLat = 0; lLat < m_csOutFileInfo.m_lDtDimLat; lLat++)
                        {
                            for (long lAlt = 0; lAlt < m_csOutFileInfo.m_lDtDimAlt; lAlt++)
                            {
                                csLocOut.m_dD3DT[lLon, lLat, lAlt] = csMeshData[lLon, lLat, lAlt].m_dData[m_csOutFileInfo.m_lOutDataIdx];
                            }
                        }
                    }
                    csLocOut.m_csTime = csDim3.GetLastTime();
                    m_csOutFileInfo.m_csDataList.AddLast(csLocOut);
                    m_csOutFileInfo.m_csLastINTime.SetTime(csLocOut.m_csTime);
                    csDim3Data.MoveCursorNext();
                }
            }



            return 0;
        }

        //ロードデータ管理
        /// <summary>
        /// プロパティセット処理
        /// </summary>
        /// <param name="csPropertyInfo">プロパティ情報</param>
        /// <returns>結果(true: 正常終了、false: 異常終了)</returns>
        public override Boolean SetProperty(McPropertyInfoRoot csPropertyInfo)
        {
            //計算用情報の初期化
            m_csOutFileInfo = (McGISFileOutInfo)m_csCalInfo;
            // The explicit cast just above throws when m_csCalInfo has another type. After it,
            // m_csOutFileInfo and m_csCalInfo are the same object, which FileIN relies on.
            McModelPropertyInfo tagPropData = csPropertyInfo as McModelPropertyInfo;
            if (tagPropData != null)
            {
                //GIS出力制御条件
                Double dSec = 0.0;
                // The value read for OUTTIME_LAG becomes the spacing that DataFusion keeps between
                // written records.
                tagPropData.GetInfo("OUTTIME_LAG", ref dSec);
                m_csOutFileInfo.m_csOutTimeLag = new HySTime(dSec * 1.0);

                //出力ファイルタイプの取得
                tagPropData.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, ref m_csOutFileInfo.m_lOverWriteSW);
                // Only the names for the active switch are read; the others keep the defaults from
                // the info class.
                if (m_csOutFileInfo.m_lOverWriteSW == 1)
                {
                    tagPropData.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, ref m_csOutFileInfo.m_sOverWriteFileNameWithPath);
                }
                else
                {
                    tagPropData.GetInfo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, ref m_csOutFileInfo.m_sOutDirPath);
                    tagPropData.GetInfo(BelvolorStandardModelDefine.WRITE_FILE_NAME, ref m_csOutFileInfo.m_sOutFileName);
                }
            }
            else
            {
                // Without model properties the path falls back to GIStFileOut.d2gis under data
                // home and project group. ReceiveConnectionCheck later replaces it with the
                // overwrite-mode name.
                m_csOutFileNameWithFullPath = new HySString(GetDataHomeDirectory().ToString() + "\\" + GetProjectGroupName().ToString() + "\\GIStFileOut.d2gis");
            }
            return true;
        }

        /// <summary>Model settings from its property information (as SetProperty(McPropertyInfoRoot)).</summary>
        public override Boolean SetProperty(McModelPropertyIF csPropertyInfo)
        {
            // A property object that is not a McPropertyInfoRoot arrives as null and takes the
            // fallback path branch above.
            return SetProperty(csPropertyInfo as McPropertyInfoRoot);
        }

        //ロードデータ管理

        /// <summary>
        /// 出力データへの環境データ設定処理
        /// </summary>
        /// <returns>出力データ</returns>
        public override McCmnElementOutData CreateOutData()
        {
            // Creates the container that FileOUT fills and FileIN reads back.
            return new McFileCtlOutData();
        }


        /// <summary>
        /// ファイル出力用データ出力処理
        /// </summary>
        /// <param name="csData">出力データ</param>
        /// <returns>結果(true: 正常終了、false: 異常終了)</returns>
        public override Boolean FileOUT(HySDataRoot csData)
        {
            // Anything that is not a McFileCtlOutData, null included, is refused. Otherwise it
            // receives the calculation info, path, file object, flag and time step.
            if ((csData == null) || !(csData is McFileCtlOutData))
            {
                return false;
            }

            ((McFileCtlOutData)csData).SetFileOutData(m_csCalInfo);
            ((McFileCtlOutData)csData).SetFileName(m_csOutFileNameWithFullPath);
            ((McFileCtlOutData)csData).SetOutFile(m_csOutFile);
            ((McFileCtlOutData)csData).SetFileOutFlg(m_bFileOutFlg);
            ((McFileCtlOutData)csData).SetTimeStep(m_dTimeStep);

            return true;
        }

        /// <summary>
        /// ファイル入力時付加処理
        /// </summary>
        /// <param name="csData">入力データ</param>
        /// <returns>結果(true: 正常終了、false: 異常終了)</returns>
        /// <remarks>仕様書 表-3.72 FileIO処理手順2 </remarks>
        public override Boolean FileIN(HySDataRoot csData)
        {
            if ((csData == null) || !(csData is McFileCtlOutData))
            {
                return false;
            }

            //仕様書 表-3.72 FileIO処理手順2
            McCalInfo csInInfo = ((McFileCtlOutData)csData).GetFileOutData();
            // The incoming values are copied into the existing info object rather than replacing
            // it. m_csOutFileInfo, which refers to that same object after SetProperty, therefore
            // sees the restored queue and times.
            if (m_csCalInfo != null)
            {
                m_csCalInfo.CopyInfo(csInInfo);
            }
            m_csOutFileNameWithFullPath = ((McFileCtlOutData)csData).GetFileName();
            m_csOutFile = ((McFileCtlOutData)csData).GetOutFile();
            m_bFileOutFlg = ((McFileCtlOutData)csData).GetFileOutFlg();
            m_dTimeStep = ((McFileCtlOutData)csData).GetTimeStep();

            //PostDeserialize処理呼び出し
            if (m_csCalInfo != null && m_csCalInfo is HySVersionManagement)
            {
                ((HySVersionManagement)m_csCalInfo).PostDeserialize();
            }

            return true;
        }



        //外的関数群（HyDataContainerがあるためStaticにはならない）
        /// <summary>
        /// シミュレーションデータコンテナ情報セット関数
        /// </summary>
        /// <param name="csDataContainer">シミュレーションデータ保持場所</param>
        /// <returns>なし</returns>
        public override void SetSimDataContainer(HySSimulationDataContainer csDataContainer)
        {
            // Adds nothing to the base behaviour.
            base.SetSimDataContainer(csDataContainer);
        }
    }


    /// <summary>
    /// シミュレーションの計算結果出力管理用情報
    /// </summary>
    [System.Serializable]
    public class McGISFileOutCell1ValInfo : McCalInfo
    {
        //計算時点での情報
        public HySTime m_csLastINTime = HySTime.DEFAULT_TIME.Clone();
        /// <summary>
        /// Time of the last written record. DataFusion writes a record only when this time plus
        /// m_csOutTimeLag is not after the record's time; m_csLastINTime above marks the last
        /// record read.
        /// </summary>
        public HySTime m_csLastOutTime = HySTime.DEFAULT_TIME.Clone();
        /// <summary>
        /// Records read but not yet written or discarded, oldest first.
        /// </summary>
        public LinkedList<McOutRecordBase> m_csDataList = new LinkedList<McOutRecordBase>();

        //計算開始時の情報（ユーザー指定情報）
        public Int64 m_lDimNum;
        /// <summary>
        /// Mesh sizes. Initialize sets lon and lat from 2D input.
        /// </summary>
        public Int64 m_lDtDimLon;
        public Int64 m_lDtDimLat;
        public Int64 m_lDtDimAlt;
        /// <summary>
        /// Default spacing between written records, used until SetProperty reads OUTTIME_LAG.
        /// </summary>
        public HySTime m_csOutTimeLag = new HySTime(2, 0, 0);
        /// <summary>
        /// Value index kept from each 3D cell.
        /// </summary>
        public Int64 m_lOutDataIdx = 0;

        /// <summary>
        /// Number of values per 2D cell; it sizes the third axis of queued records.
        /// </summary>
        public Int64 m_lCellCharaIdxNum;
        public HySDataCharacteristicInCell m_csCellCharactor;
        /// <summary>
        /// 2D writer used for the header and rows; it is set when Initialize sees 2D input.
        /// </summary>
        public HySGeoDim2MeshSerialData m_csFileOutGIS2DData;
        public HySGeoDim3MeshSerialData m_csFileOutGIS3DData;

        //オーバーライトスイッチ 1の場合の出力ファイル
        public Int64 m_lOverWriteSW = 1;
        /// <summary>
        /// Used when the switch is 1, placed under data home and project group.
        /// </summary>
        public string m_sOverWriteFileNameWithPath = ".\\OutputFile.d2gis";

        //オーバーライトスイッチ 2の場合の出力ファイル設定
        public string m_sOutFileName = "OutputFile.d2gis";
        /// <summary>
        /// Used with m_sOutFileName when the switch is not 1, with the calculation lot name
        /// inserted between them.
        /// </summary>
        public string m_sOutDirPath = ".\\";

        /// <summary>
        /// 深いコピー
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        public override McCalInfo Clone()
        {
            // Builds an empty info and lets CopyInfo make the deep copy.
            McGISFileOutCell1ValInfo csRet = new McGISFileOutCell1ValInfo();
            csRet.CopyInfo(this);
            return csRet;
        }

        /// <summary>
        /// データコピー関数
        /// </summary>
        /// <param name="csOrgInfo">コピー元</param>
        /// <returns>なし</returns>

        public override Boolean CopyInfo(McCalInfo csOrgInfo)
        {
            // The cast throws if the source is another info type.
            McGISFileOutCell1ValInfo csOrg = (McGISFileOutCell1ValInfo)csOrgInfo;
            this.m_csLastINTime = csOrg.m_csLastINTime.Clone();
            this.m_csLastOutTime = csOrg.m_csLastOutTime.Clone();
            // The list is cleared and refilled with a clone of each source record, in the same
            // order.
            this.m_csDataList.Clear();
            Int64 lDataNum = csOrg.m_csDataList.Count;
            McOutRecordBase csData = null;
            LinkedListNode<McOutRecordBase> csCont = null;
            csCont = csOrg.m_csDataList.First;
            for (int i = 0; i < lDataNum; i++)
            {
                // Stops early if the chain ends before the counted number of nodes.
                if (csCont == null)
                {
                    break;
                }
                csData = csCont.Value;
                this.m_csDataList.AddLast(csData.Clone());
                csCont = csCont.Next;
            }


            this.m_lDimNum = csOrg.m_lDimNum;
            this.m_lDtDimLon = csOrg.m_lDtDimLon;
            this.m_lDtDimLat = csOrg.m_lDtDimLat;
            this.m_lDtDimAlt = csOrg.m_lDtDimAlt;
            this.m_csOutTimeLag = csOrg.m_csOutTimeLag.Clone();
            this.m_lOutDataIdx = csOrg.m_lOutDataIdx;

            this.m_lCellCharaIdxNum = csOrg.m_lCellCharaIdxNum;
            // Characteristics and serial data are duplicated when present and set to null
            // otherwise; the 2D and 3D serial data go through their copy constructors.
            if (csOrg.m_csCellCharactor != null)
                this.m_csCellCharactor = csOrg.m_csCellCharactor.Clone();
            else
                this.m_csCellCharactor = null;
            if (csOrg.m_csFileOutGIS2DData != null)
                this.m_csFileOutGIS2DData = new HySGeoDim2MeshSerialData(csOrg.m_csFileOutGIS2DData);
            else
                this.m_csFileOutGIS2DData = null;
            if (csOrg.m_csFileOutGIS3DData != null)
                this.m_csFileOutGIS3DData = new HySGeoDim3MeshSerialData(csOrg.m_csFileOutGIS3DData);
            else
                this.m_csFileOutGIS3DData = null;

            this.m_lOverWriteSW = csOrg.m_lOverWriteSW;
            // Strings are assigned directly, which is enough because .NET strings are immutable.
            this.m_sOverWriteFileNameWithPath = csOrg.m_sOverWriteFileNameWithPath;

            this.m_sOutFileName = csOrg.m_sOutFileName;
            this.m_sOutDirPath = csOrg.m_sOutDirPath;

            return true;
        }

    }


}
