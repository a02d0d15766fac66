/*
 * Feeds a two-dimensional grid read from a CSV file to downstream D2 ports, releasing each
 * timestamped grid record once the simulation time reaches it. McTestReadD2CSVFileInfo carries the
 * per-instance state (parsed file, grid size, last send time, count of records already handled)
 * and can be copied for the framework. SetProperty must run first, since it binds m_csInFileInfo
 * and resolves the file path. SendConnectionCheck and Initialize check port sizes against the
 * grid, Initialize loads the file, and each DataFusion call skips the records already handled and
 * writes the due ones into every output buffer.
 */
using System;
using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.Properties;


namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// 開発者向けサンプル部品（テストCSVファイル読み込みインモデル情報クラス（拡張モデル）定義クラス）
    /// </summary>
    [Serializable]
    public class McTestReadD2CSVFileInfo : McCalInfo
    {
        /// <summary>
        /// 出力用のポート数（受信時に1インクリメントしていく）
        /// </summary>
        public Int64 m_lOutPutPortNum = 0;

        /// <summary>
        /// 最終データ出力時刻
        /// </summary>
        public HySTime m_csLastDataSendTime = null;

        /// <summary>
        /// 送信済みのレコードの位置（先頭から何行目まで送ったかを保存、次に送るのは、その次のCSVファイル行である）
        /// </summary>
        public Int64 m_lSndRcrdNum = 0;

        /// <summary>
        /// 次に送るデータ
        /// </summary>
        public HySCSVFileDim2Data.CSVDim2Recorde m_csNextSndRcrd = null;

        /// <summary>
        /// CSVファイルから読み込んだデータ
        /// </summary>
        public HySCSVFileDim2Data m_csReadCSVData = null;

        /// <summary>
        /// CSVファイル行の外部変数
        /// </summary>
        public Int64 m_lRecNum = 0;

        /// <summary>
        /// 格子の1要素目の数
        /// </summary>
        public Int64 m_lDim1 = 16;
        /// <summary>
        /// 格子の2要素目の数
        /// </summary>
        public Int64 m_lDim2 = 16;

        #region コピーメソッド
        /// <summary>
        /// 動態情報クラスのコピーメソッド
        /// </summary>
        /// <returns>動態情報クラスのコピー</returns>
        public override McCalInfo Clone()
        {
            // The fresh instance is filled through CopyInfo, so a field must be handled there to
            // survive copying.
            McTestReadD2CSVFileInfo csRet = new McTestReadD2CSVFileInfo();
            csRet.CopyInfo(this);
            return csRet;
        }

        /// <summary>
        /// 動態情報コピーメソッド
        /// </summary>
        /// <param name="csOrgInfo">動態情報</param>
        public override Boolean CopyInfo(McCalInfo csOrgInfo)
        {
            // The cast throws InvalidCastException for any other McCalInfo type, and the source's
            // m_csLastDataSendTime must be non-null for Clone to succeed, which holds once
            // Initialize has run.
            McTestReadD2CSVFileInfo csCopy = (McTestReadD2CSVFileInfo)csOrgInfo;

            m_lOutPutPortNum = csCopy.m_lOutPutPortNum;
            m_csLastDataSendTime = csCopy.m_csLastDataSendTime.Clone();
            m_lSndRcrdNum = csCopy.m_lSndRcrdNum;
            // The next record and the parsed data are duplicated through HySDataDuplicate only
            // when present; a null source leaves this object's existing values unchanged rather
            // than clearing them.
            if (csCopy.m_csNextSndRcrd != null)
            {
                m_csNextSndRcrd = HySDataDuplicate.DupliCateData(csCopy.m_csNextSndRcrd) as HySCSVFileDim2Data.CSVDim2Recorde;
            }
            if (csCopy.m_csReadCSVData != null)
            {
                m_csReadCSVData = HySDataDuplicate.DupliCateData(csCopy.m_csReadCSVData) as HySCSVFileDim2Data;
            }
            m_lRecNum = csCopy.m_lRecNum;

            m_lDim1 = csCopy.m_lDim1;
            m_lDim2 = csCopy.m_lDim2;

            return true;
        }
        #endregion
    }


    /// <summary>
    /// 開発者向けサンプル部品（テストCSVファイル読み込みインモデルクラス）
    /// </summary>
    public class McTestReadD2CSVFileModel : McBasicFileInCtl
    {
        #region メンバー変数
        /// <summary>
        /// State shared by every method here; null until SetProperty casts m_csCalInfo to it.
        /// </summary>
        private McTestReadD2CSVFileInfo m_csInFileInfo = null;
        #endregion

        #region 初期化
        /// <summary>
        /// データの送出部接続チェックメソッド
        /// </summary>
        /// <param name="csErrorInf">エラー情報</param>
        /// <param name="lOutputDataNum">送出用データ要素数</param>
        /// <param name="csOutputCellData">送出用のデータ部品セル</param>
        /// <returns>true:接続OKである、false:異常(接続NG)</returns>
        /// <remarks>[フレームワーク提供]</remarks>
        protected override Boolean SendConnectionCheck(ref McStructErrorInfo csErrorInf, Int64 lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            // Having no send port is only a warning: the flag stays true and the loop below does
            // nothing.
            bool bFlag = true;

            // 送信側Port数チェック
            if (lOutputDataNum == 0)
            {
                // 送信接続なし：接続障害
                csErrorInf.AddCheckWarningData(this.GetID(), McModelSampleDefine.TEST_2DCSV_FILE_IN_KIND, Resources.STATEMENT_NO_SND_PORT);
            }

            // Every port must use the IN_OUT_PATTERN_ANY_D2 send pattern, and each matching port
            // increments m_lOutPutPortNum.
            for (long i = 0; i < lOutputDataNum; i++)
            {
                // 送信可能データ種別チェック
                if (McModelSampleDefine.IN_OUT_PATTERN_ANY_D2.Equals(csOutputCellData[i].GetSendPatternID()))
                {
                    // 出力用のポート数をインクリメント
                    m_csInFileInfo.m_lOutPutPortNum++;

                    // ===== 送出側の情報を取得 =====
                    Int64 lElemtNum01 = 0;
                    Int64 lElemtNum02 = 0;
                    Int64 lElemtNum03 = 0;
                    Int64 lElemtNum04 = 0;
                    Int64 lDim = csOutputCellData[i].GetDimension(ref lElemtNum01, ref lElemtNum02, ref lElemtNum03, ref lElemtNum04);

                    // 送出側の要素数が格子の数より少ない場合は異常とする。
                    if (m_csInFileInfo.m_lDim1 > lElemtNum01 || m_csInFileInfo.m_lDim2 > lElemtNum02)
                    {
                        // The port must be at least as large as the grid on both axes; with a 16 x
                        // 16 grid, a 20 x 10 port fails on the second axis. The grid size compared
                        // is whatever m_lDim1 and m_lDim2 hold at this point, and Initialize
                        // repeats the test with the file's own size.
                        bFlag = false;
                        csErrorInf.AddCheckErrorData(this.GetID(), McModelSampleDefine.TEST_2DCSV_FILE_IN_KIND, Resources.STATEMENT_CELLDIM_TOO_SHORT_S + csOutputCellData[i].GetLowerElementID().ToString() + ")");
                    }
                }
                else
                {
                    // 上記以外ならば異常とする
                    bFlag = false;
                    csErrorInf.AddCheckErrorData(this.GetID(), McModelSampleDefine.TEST_2DCSV_FILE_IN_KIND, Resources.STATEMENT_UNEXPECT_DATA_TYPE);
                }
            }

            return bFlag;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="csInitialData">初期化情報</param>
        /// <param name="lInputDataNum">外部入力用のデータ要素数</param>
        /// <param name="csInputCellData">外部入力用のデータ部品セル</param>
        /// <returns>処理結果（trueの場合は正常、falseの場合は異常）</returns>
        protected override Boolean Initialize(ref McPropertyInfoRoot csInitialData, Int64 lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            // Starts as false, so success requires the file to exist, to yield at least one record
            // and to fit every output port.
            bool bFlg = false;

            // 書込み用変数
            string sIndvErrMsg = "";

            // 最終データ送出時刻を初期化
            m_csInFileInfo.m_csLastDataSendTime = HySTime.DEFAULT_TIME.Clone();
            // Resetting the last send time and the handled count makes DataFusion start again from
            // the first record.
            m_csInFileInfo.m_lSndRcrdNum = 0;

            // An existing parsed-data object is reused rather than replaced.
            if (m_csInFileInfo.m_csReadCSVData == null)
            {
                m_csInFileInfo.m_csReadCSVData = new HySCSVFileDim2Data();
            }

            // 読み込み結果をデータ用変数に保存し、戻り値を入力用データ
            m_csInFile = new HySFile(m_csInFileNameWithFullPath);
            // A missing file returns false without any log entry.
            if (m_csInFile.Exist())
            {
                // データファイルが存在する場合
                m_csInFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
                // The value returned by ReadCSVFile becomes the record count that bounds
                // DataFusion's loop.
                m_csInFileInfo.m_lRecNum = m_csInFileInfo.m_csReadCSVData.ReadCSVFile(m_csInFile);
                m_csInFile.Close();

                if (m_csInFileInfo.m_lRecNum > 0)
                {
                    bFlg = true;

                    // 次に読込み、すなわち、送信するレコードを作成する
                    HySDataLinkedList csLists = m_csInFileInfo.m_csReadCSVData.GetDataList();
                    // m_csNextSndRcrd is primed with the first record; DataFusion reassigns it as
                    // it walks the list.
                    csLists.SetCursorFirst();
                    m_csInFileInfo.m_csNextSndRcrd = csLists.GetCursorData() as HySCSVFileDim2Data.CSVDim2Recorde;

                    // 格子データを格納しておく
                    m_csInFileInfo.m_csReadCSVData.GetDimention(ref m_csInFileInfo.m_lDim1, ref m_csInFileInfo.m_lDim2);

                    // 取得したデータが送出データ部品セルの数に満たない場合、エラーメッセージを出す
                    for (Int64 i = 0; i < m_lOutputDataNum; i++)
                    {
                        // GetDimention has just replaced m_lDim1 and m_lDim2 with the file's grid
                        // size, overriding the property values, and each port is compared with
                        // that size.
                        Int64 lElemtNum01 = 0;
                        Int64 lElemtNum02 = 0;
                        Int64 lElemtNum03 = 0;
                        Int64 lElemtNum04 = 0;

                        // 送出側の情報を取得
                        Int64 lDim = m_OutputCellData[i].GetDimension(ref lElemtNum01, ref lElemtNum02, ref lElemtNum03, ref lElemtNum04);

                        if (m_csInFileInfo.m_lDim1 > lElemtNum01 || m_csInFileInfo.m_lDim2 > lElemtNum02)
                        {
                            // A port that is too small fails initialization, but the message goes
                            // only to the debug log, not into an error-info list.
                            bFlg = false;
                            sIndvErrMsg = Resources.STATEMENT_WARNING_CELLDIMENSION + " (" + Resources.STATEMENT_SENDTO + m_OutputCellData[i].GetLowerElementID() + ")";
                            McLog.DebugOut(this.GetSimulationTime(), this.GetID(), McLog.SYSTEM, "Initialize", sIndvErrMsg);
                        }
                    }
                }
                else
                {
                    // A file that yields no records also returns false, after logging the file.
                    sIndvErrMsg = Resources.STATEMENT_FAILED_READ_DATAFILE + " (" + m_csInFile + ")";
                    McLog.DebugOut(this.GetSimulationTime(), this.GetID(), McLog.SYSTEM, "Initialize", sIndvErrMsg);
                }
            }

            return bFlg;
        }
        #endregion

        #region 動作処理
        /// <summary>
        /// データ伝送（データフュージョン）メソッド
        /// </summary>
        /// <param name="lOutputDataNum">出力用のデータ要素数</param>
        /// <param name="csOutputCellData">出力用のデータ部品セル</param>
        /// <returns>処理結果（0：正常、0以外：異常）</returns>
        protected override Int64 DataFusion(Int64 lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            // Always returns 0.
            Int64 iRet = 0;

            // ===== 経過時間の変数 =====
            HySTime csElapsed = HySTime.DEFAULT_TIME.Clone();
            HySCellData[,] csCellData = null;
            HySCSVFileDim2Data.CSVDim2Recorde.CSVRowData[] csTimeData = null;
            double[] dData = null;

            // ===== 読み込んだレコードの確認 =====
            // データ本体をリストするレコードをもらってくる
            HySDataLinkedList csLists = m_csInFileInfo.m_csReadCSVData.GetDataList();
            // The list cursor restarts at the first record on every call, and the records before
            // m_lSndRcrdNum are stepped over one by one.
            csLists.SetCursorFirst();

            // Records are taken to be in ascending time order: the first one later than the
            // simulation time ends the scan, leaving it and every record after it for a later
            // call.
            for (Int64 iRecord = 0; iRecord < m_csInFileInfo.m_lRecNum; iRecord++)
            {
                if (iRecord < m_csInFileInfo.m_lSndRcrdNum)
                {
                    // 送信済みのレコードならば、読み飛ばす
                    csLists.MoveCursorNext();
                    continue;
                }

                // 送信準備に進む
                //---- 送信予定のレコードを取得する
                m_csInFileInfo.m_csNextSndRcrd = csLists.GetCursorData() as HySCSVFileDim2Data.CSVDim2Recorde;

                // 送信すべき項目か調べる
                // 経過時間がレコードの時刻を超えたならば、レコードの時刻を送信する
                if (GetSimulationTime().Before(m_csInFileInfo.m_csNextSndRcrd.GetTime()))
                {
                    // 送信すべき時刻まで達していない場合には調査を中止する
                    break;
                }

                // 送信すべきであると判定されたが、前回送信して時刻がまったく同じ場合には送信しない
                if (m_csInFileInfo.m_csNextSndRcrd.GetTime().Before(m_csInFileInfo.m_csLastDataSendTime) || m_csInFileInfo.m_csNextSndRcrd.GetTime().Equals(m_csInFileInfo.m_csLastDataSendTime))
                {
                    // 最終送信時刻と等しいか最終送信時刻よりも早い時刻である場合には次のループに進む
                    m_csInFileInfo.m_lSndRcrdNum++;
                    // A due record whose time is at or before the last sent time is counted as
                    // handled without being output, so a repeated timestamp is sent once; after
                    // sending 01:00, a second 01:00 record is skipped.
                    csLists.MoveCursorNext();
                    continue;
                }

                // ===== 送信すべき項目があったので送信する =====
                csTimeData = m_csInFileInfo.m_csNextSndRcrd.GetData();

                // Every output port receives the same record and the same time.
                for (Int64 j = 0; j < lOutputDataNum; j++)
                {
                    //---- 時刻の送信
                    csOutputCellData[j].SetCurrentTime(m_csInFileInfo.m_csNextSndRcrd.GetTime());

                    //---- 送信バッファの作成
                    csCellData = csOutputCellData[j].PrepareSendCellD2();
                    //---- データをコピー（CSVに用意された枠数分ループ、受け側は狭い可能性があるのでデータミスコピーに気をつける）
                    for (Int64 i = 0; i < m_csInFileInfo.m_lDim2; i++)
                    {
                        // CSV row i fills second-axis index i and column k fills first-axis index
                        // k, so with a 3 x 2 grid row 0 goes to cells [0,0], [1,0] and [2,0]; only
                        // data slot 0 of each cell is written, and the bounds are the file's grid
                        // size that Initialize checked against each port.
                        dData = csTimeData[i].GetData();
                        for (Int64 k = 0; k < m_csInFileInfo.m_lDim1; k++)
                        {
                            csCellData[k, i].m_dData[0] = dData[k];
                        }
                    }
                }

                // ===== 送信した時刻の保存 =====
                m_csInFileInfo.m_csLastDataSendTime.SetTime(m_csInFileInfo.m_csNextSndRcrd.GetTime());

                // ===== 送信済みのレコードの位置を1つ増やす =====
                m_csInFileInfo.m_lSndRcrdNum++;
                // When several records are due in one call, each is written in turn into the
                // buffers, and the last one's time ends up in m_csLastDataSendTime.
                csLists.MoveCursorNext();
            }

            return iRet;
        }
        #endregion

        #region プロパティ設定
        /// <summary>
        /// プロパティ設定メソッド（インテグレータからcfgファイルの出力を指示された際に、
        /// cfgファイルに保存する情報であり、且つ、プロパティエディタで設定が可能な情報
        /// （及び部品モデルのcmfファイルに記載がある情報）を設定する）
        /// </summary>
        /// <param name="csCellMdlPropertyInfo">部品モデルプロパティ情報</param>
        /// <param name="csErrorInfo">エラー情報</param>
        /// <returns>処理結果（trueの場合は正常、falseの場合異常）</returns>
        /// <remarks>[フレームワーク提供]</remarks>
        public override Boolean SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo, ref McStructErrorInfo csErrorInfo)
        {
            bool bFlag = true;

            // 内部変数の宣言及び調査
            m_csInFileInfo = this.m_csCalInfo as McTestReadD2CSVFileInfo;

            // If the property info is not an McModelPropertyInfo, nothing is read and the method
            // returns true.
            McModelPropertyInfo csPropInfo = csCellMdlPropertyInfo as McModelPropertyInfo;
            if (csPropInfo != null)
            {
                string sVer = "";
                csPropInfo.GetInfo("sVer", ref sVer);
                // A non-empty sVer means the stored name is relative: "grid.csv" becomes the
                // project group directory plus "\grid.csv"; otherwise the property already holds
                // the full path.
                if (sVer != "")
                {
                    string sInFileName = "";
                    csPropInfo.GetInfo("m_csInFileNameWithPath", ref sInFileName);
                    m_csInFileNameWithFullPath = GetProjectGroupDirectory() + new HySString("\\" + sInFileName);
                }
                else
                {
                    // 入力ファイル名取得
                    csPropInfo.GetInfo(new HySString("m_csInFileNameWithPath"), ref m_csInFileNameWithFullPath);
                }

                // データ確認
                HySFile csInFile = new HySFile(m_csInFileNameWithFullPath);
                // A missing file is reported as a check error and makes the method return false,
                // yet the grid size properties below are still read.
                if (csInFile.Exist() == false)
                {
                    // 入力データファイルが無い場合はエラーを設定する
                    csErrorInfo.AddCheckErrorData(this.GetID(), McModelSampleDefine.TEST_2DCSV_FILE_IN_KIND, Resources.STATEMENT_FILE_NO_OR_INVALID + m_csInFileNameWithFullPath.ToString());
                    bFlag = false;
                }

                // These property values serve as the grid size until Initialize replaces them with
                // the dimensions read from the file.
                csPropInfo.GetInfo("m_lDim1", ref m_csInFileInfo.m_lDim1);
                csPropInfo.GetInfo("m_lDim2", ref m_csInFileInfo.m_lDim2);
            }

            return bFlag;
        }
        #endregion

        #region ソース生成用メソッド追加
        /// <summary>
        /// 読込み対象（ソースファイル等）取得
        /// </summary>
        /// <returns>読込みファイル一覧</returns>
        /// <remarks>[フレームワーク提供]</remarks>
        public override List<string> GetReadFiles()
        {
            List<string> reads = new List<string>();
            // Only the file name is returned, without its directory: "dir\grid.csv" gives
            // "grid.csv".
            reads.Add(System.IO.Path.GetFileName(m_csInFileNameWithFullPath.ToString()));
            return reads;
        }
        #endregion
    }
}
