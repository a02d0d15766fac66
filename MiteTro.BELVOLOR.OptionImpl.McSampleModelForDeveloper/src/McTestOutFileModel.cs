/*
 * Writes the values arriving on a single receive port into a CSV text file, dropping records that
 * arrive within a configured time lag of the last row written. SetProperty must run first: it
 * binds m_csOutFileInfo to the framework's m_csCalInfo and resolves the output path, and every
 * other method here reads that shared state. ReceiveConnectionCheck records whether the incoming
 * data is one- or two-dimensional, and Initialize creates the file and writes a matching header.
 * Each DataFusion call has ReadData queue newly arrived records in m_csDataList, then drains that
 * queue into appended rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.Properties;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;


namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// 開発者向けサンプルモデル（テストファイルアウトモデルクラス)
    /// </summary>
    public class McTestOutFileModel : McBasicFileOutCtl
    {
        #region メンバー変数
        /// <summary>
        /// Per-instance run state shared by all methods here (dimensions, time lag, last input and
        /// output times, pending-record queue); it stays null until SetProperty casts m_csCalInfo
        /// into it.
        /// </summary>
        private McTestOutFileInfo m_csOutFileInfo = null;
        #endregion

        #region 初期処理
        /// <summary>
        /// 受信部接続チェックメソッド
        /// </summary>
        /// <param name="csErrorInf">エラー情報</param>
        /// <param name="lInputDataNum">受信側データ要素数</param>
        /// <param name="csInputCellData">受信側データ部品セル</param>
        /// <returns>true:正常（拡張側のチェックで問題ないこと）、false:異常(接続NGである)</returns>
        /// <remarks>[フレームワーク提供]</remarks>
        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            bool bFlg = true;

            // Exactly one receive port is required; zero ports and more than one port each add
            // their own error and fail the check.
            if (lInputDataNum == 0)
            {
                csErrorInf.AddCheckErrorData(m_csElement.GetID(), McModelSampleDefine.TEST_FILE_OUT_KIND, Resources.STATEMENT_NO_REC_PORT);
                bFlg = false;
            }
            else if (lInputDataNum > 1)
            {
                csErrorInf.AddCheckErrorData(m_csElement.GetID(), McModelSampleDefine.TEST_FILE_OUT_KIND, Resources.STATEMENT_MULTI_REC_PORT);
                bFlg = false;
            }
            else
            {
                if (lInputDataNum == 1)
                {
                    Int64 lElemtNum01 = 0;
                    Int64 lElemtNum02 = 0;
                    Int64 lElemtNum03 = 0;
                    Int64 lElemtNum04 = 0;
                    // GetDimension returns the dimension count and fills up to four per-axis
                    // element counts; only the first two are judged here.
                    Int64 lDim = csInputCellData[0].GetDimension(ref lElemtNum01, ref lElemtNum02, ref lElemtNum03, ref lElemtNum04);

                    // m_lDimNum saved here is what Initialize and DataFusion later use to choose
                    // between the one- and two-dimensional file layouts, while the element counts
                    // may be overwritten by Initialize from the input data type.
                    m_csOutFileInfo.m_lDimNum = lDim;
                    m_csOutFileInfo.m_lDtDim1 = lElemtNum01;
                    m_csOutFileInfo.m_lDtDim2 = lElemtNum02;
                    m_csOutFileInfo.m_lDtDim3 = lElemtNum03;

                    // For example, a 1-D port with 5 elements passes, a 2-D port of 4 x 0 fails,
                    // and any 3-D or 4-D port falls to the error branch.
                    if (lDim == 1 && lElemtNum01 >= 1)
                    {
                        // 次元数が1で、要素数が1以上であれば、正常
                    }
                    else if (lDim == 2 && lElemtNum01 >= 1 && lElemtNum02 >= 1)
                    {
                        // 次元数が2で、要素数(x方向)が1以上、要素数(y方向)が1以上であれば、正常
                    }
                    else
                    {
                        bFlg = false;
                        // The message resource is completed with the upstream element ID and a
                        // closing parenthesis.
                        csErrorInf.AddCheckErrorData(m_csElement.GetID(), McModelSampleDefine.TEST_FILE_OUT_KIND, Resources.STATEMENT_UNEXPECT_REC_DATA_TYPE_R + m_csInputData[0].GetUpperElementID() + ")");
                    }
                }
            }
            return bFlg;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="csInitialData">初期化情報</param>
        /// <param name="lInputDataNum">外部入力用のデータ要素数</param>
        /// <param name="csInputCellData">外部入力用のデータ部品セル</param>
        /// <returns>処理結果（trueの場合は正常、falseの場合は異常）</returns>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, Int64 lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            bool bFlg = true;

            // プロパティ情報の読込み
            if (csInitialData is McInitialInfo)
            {
                Double dTmp = 0.0;

                // プロパティ情報から表示時間間隔を取得
                (csInitialData as McInitialInfo).GetInfo("OUTTIME_LAG", ref dTmp);
                // The lag comes from the OUTTIME_LAG number; if csInitialData is not an
                // McInitialInfo this block is skipped and m_csOutTimeLag keeps whatever value it
                // already had.
                m_csOutFileInfo.m_csOutTimeLag = new HySTime(dTmp * 1.0);
            }

            // 最終時刻の初期化
            m_csOutFileInfo.m_csLastINTime = HySTime.DEFAULT_TIME.Clone();
            // Both last times start from clones of HySTime.DEFAULT_TIME, so the later SetTime
            // calls change this instance's values and not the shared default; m_csLastINTime is
            // the point from which ReadData resumes.
            m_csOutFileInfo.m_csLastOutTime = HySTime.DEFAULT_TIME.Clone();

            McTimeSeriesD2CellArrayTranInfo csKindD2 = null;
            McTimeSeriesD1CellArrayTranInfo csKindD1 = null;
            McTimeSeriesSingleCellTranInfo csKind = null;
            // The column count is re-derived from the concrete input type, overriding the value
            // stored by ReceiveConnectionCheck: a single cell counts as 1 column, a D1 array uses
            // its first dimension, a D2 array both, and any other type yields 0 columns.
            if ((csKind = m_csInputData[0] as McTimeSeriesSingleCellTranInfo) != null)
            {
                // 要素データ数取得
                m_csOutFileInfo.m_lDtDim1 = 1;
            }
            else if ((csKindD1 = m_csInputData[0] as McTimeSeriesD1CellArrayTranInfo) != null)
            {
                // 要素データ数取得
                m_csOutFileInfo.m_lDtDim1 = csKindD1.GetDimension1();
            }
            else if ((csKindD2 = m_csInputData[0] as McTimeSeriesD2CellArrayTranInfo) != null)
            {
                // 要素データ数取得
                m_csOutFileInfo.m_lDtDim1 = csKindD2.GetDimension1();
                m_csOutFileInfo.m_lDtDim2 = csKindD2.GetDimension2();
            }
            else
            {
                m_csOutFileInfo.m_lDtDim1 = 0;
            }

            string sOutFileNameWithFullPath;
            sOutFileNameWithFullPath = m_csOutFileNameWithFullPath.ToString();

            m_csOutFile = new HySFile(sOutFileNameWithFullPath);
            // CREATE mode with MK_DIR makes the file, and any missing directories, afresh; a
            // non-zero return means the open failed and makes Initialize return false.
            if (m_csOutFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR) == 0)
            {
                if (m_csOutFileInfo.m_lDimNum == 1)
                {
                    m_csOutFile.WriteText("HySCSVFileData,Ver1.0");
                    m_csOutFile.WriteText("DataType, TimeSeries");
                    string sTmpLine = "Time";
                    // For three columns the header row becomes "Time, Data0, Data1, Data2".
                    for (int i = 0; i < m_csOutFileInfo.m_lDtDim1; i++)
                    {
                        sTmpLine += $", Data{i}";
                    }
                    m_csOutFile.WriteText(sTmpLine);
                }
                else if (m_csOutFileInfo.m_lDimNum == 2)
                {
                    m_csOutFile.WriteText("HySCSVFileDim2Data,Ver1.0");
                    m_csOutFile.WriteText("DataType, TimeSeries");
                    string sTmpLine = "Array,";
                    // For a 4 x 3 grid this row reads "Array,4,x,3".
                    sTmpLine += m_csOutFileInfo.m_lDtDim1.ToString() + ",x," + m_csOutFileInfo.m_lDtDim2.ToString();
                    m_csOutFile.WriteText(sTmpLine);
                    m_csOutFile.WriteText("Time, Data");
                }
                // The file is closed right after the header because DataFusion reopens it in
                // APPEND mode for every row; if m_lDimNum is neither 1 nor 2 the file is left
                // empty but Initialize still succeeds.
                m_csOutFile.Close();
            }
            else
            {
                bFlg = false;
            }

            return bFlg;
        }
        #endregion

        #region データ伝送（データフュージョン）
        /// <summary>
        /// データ伝送（データフュージョン）メソッド
        /// </summary>
        /// <param name="lOutputDataNum">出力用のデータ要素数</param>
        /// <param name="csOutputCellData">出力用のデータ部品セル</param>
        /// <returns>処理結果（0：正常、0以外：異常）</returns>
        protected override Int64 DataFusion(Int64 lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            // Records newer than m_csLastINTime are appended to m_csDataList first, so the loop
            // below sees everything received up to now.
            ReadData();

            // 表示時間間隔にデータがあるか確認
            Int64 lRecNum = m_csOutFileInfo.m_csDataList.Count;
            LinkedListNode<McTestOutRecord> csNode;
            McTestOutRecord csRec = null;
            McTestOutD2Record csD2Rec = null;
            HySTime csTime = null;
            String sOutFileString = "";
            // The count is taken before the loop and each pass removes the head of the list, so
            // every queued record is looked at exactly once and the queue is empty afterwards.
            for (int i = 0; i < lRecNum; i++)
            {
                // 取得
                csNode = m_csOutFileInfo.m_csDataList.First;
                csRec = csNode.Value;
                csTime = csRec.m_csTime;

                // Throttle: with a last written time of 10:00 and a lag of 5 minutes, a record
                // stamped 10:03 is dropped unwritten, while one stamped 10:07 is written and
                // becomes the new last written time.
                if ((m_csOutFileInfo.m_csLastOutTime + m_csOutFileInfo.m_csOutTimeLag).After(csTime))
                {
                    // まだ、時間ではないので削除して次へ
                    m_csOutFileInfo.m_csDataList.RemoveFirst();
                    continue;
                }

                // ファイルオープン
                if (m_csOutFile.Open(HySFile.OPEN_MODE.APPEND, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
                {
                    // Each row opens the file in APPEND mode without creating directories and
                    // closes it again, so the file is not held open between records; if opening
                    // fails, the record is still removed below without being written.
                    if (m_csOutFileInfo.m_lDimNum == 1)
                    {
                        // 取得したデータをファイルに出力
                        sOutFileString = HySCalendar.GetString(csTime, HySCalendar.FORMAT.lSW_YEAR).ToString();
                        for (int j = 0; j < m_csOutFileInfo.m_lDtDim1; j++)
                        {
                            // A 1-D row is the calendar-formatted time followed by one
                            // comma-separated value per column, such as "<time>,1.5,2.0".
                            sOutFileString += "," + csRec.m_dDT[j].ToString();
                        }
                        m_csOutFile.WriteText(sOutFileString);
                    }
                    else if (m_csOutFileInfo.m_lDimNum == 2)
                    {
                        // In the 2-D layout the queued records are expected to be
                        // McTestOutD2Record instances, which is what ReadData creates for a D2
                        // input.
                        csD2Rec = csRec as McTestOutD2Record;

                        // 取得したデータをファイルに出力
                        sOutFileString = HySCalendar.GetString(csTime, HySCalendar.FORMAT.lSW_YEAR).ToString();
                        m_csOutFile.WriteText(sOutFileString);

                        // The time goes on its own line, then one line per second-axis index k
                        // lists every first-axis value, each line starting with a comma; for a 2 x
                        // 2 grid the lines are ",a00,a10" and ",a01,a11".
                        for (int k = 0; k < m_csOutFileInfo.m_lDtDim2; k++)
                        {
                            sOutFileString = "";
                            for (int j = 0; j < m_csOutFileInfo.m_lDtDim1; j++)
                            {
                                sOutFileString += "," + csD2Rec.m_dD2DT[j, k].ToString();
                            }
                            m_csOutFile.WriteText(sOutFileString);
                        }
                    }

                    // 最終のデータ時刻を保存する
                    m_csOutFileInfo.m_csLastOutTime.SetTime(csTime);

                    // ファイルクローズ
                    m_csOutFile.Close();
                }

                m_csOutFileInfo.m_csDataList.RemoveFirst();
            }

            // Always returns 0; whether any row was written is not reflected in the return value.
            return 0;
        }

        /// <summary>
        /// データ入力メソッド
        /// </summary>
        /// <returns>処理結果（0：正常、0以外：異常）</returns>
        protected virtual Int64 ReadData()
        {
            // Only the first input's type is examined, with D1 tried before D2 and single cell;
            // any other type adds nothing to the queue.
            McTimeSeriesD1CellArrayTranInfo csKindD1 = null;
            McTimeSeriesD2CellArrayTranInfo csKindD2 = null;
            McTimeSeriesSingleCellTranInfo csKind = null;

            if ((csKindD1 = m_csInputData[0] as McTimeSeriesD1CellArrayTranInfo) != null)
            {
                // 内部変数の宣言及び調査
                McD1CellArrayTranInfo csCellArrayData;
                HySCellData[] csCellData;
                McReceiveCellDataIF csSeiralCellData = m_InputCellData[0];
                Double dTmp = 0;
                McTestOutRecord csNewRec = null;

                Int64 lDim1 = csKindD1.GetDimension();
                // SetCursorPlus is given m_csLastINTime and its return value bounds the loop;
                // because m_csLastINTime is advanced to each record's time below, the next call
                // continues from the last record read.
                Int64 lNum = csKindD1.SetCursorPlus(m_csOutFileInfo.m_csLastINTime);

                for (Int64 i = 0; i < lNum; i++)
                {
                    // データ取得
                    csCellArrayData = csKindD1.GetCursorData();
                    csCellData = csCellArrayData.GetCellData();

                    // 記録用データ生成
                    csNewRec = new McTestOutRecord(lDim1);
                    for (Int64 idim1 = 0; idim1 < lDim1; idim1++)
                    {
                        // 要素データを取得
                        dTmp = csSeiralCellData.Data(csCellData[idim1], m_csOutFileInfo.m_lOutDataIdx);
                        csNewRec.m_dDT[idim1] = dTmp;
                    }
                    // The record is stamped with the array's last time, and that same time becomes
                    // m_csLastINTime.
                    csNewRec.m_csTime = csCellArrayData.GetLastTime();

                    // データ配列の末尾に追加
                    m_csOutFileInfo.m_csDataList.AddLast(csNewRec);

                    // 最終データ取得時刻を保存
                    m_csOutFileInfo.m_csLastINTime.SetTime(csNewRec.m_csTime);

                    // データ時系列のカーソルを次に移動
                    csKindD1.MoveCursorNext();
                }
            }
            else if ((csKindD2 = m_csInputData[0] as McTimeSeriesD2CellArrayTranInfo) != null)
            {
                // 内部変数の宣言及び調査
                McD2CellArrayTranInfo csCellArrayData;
                HySCellData[,] csCellData;
                McReceiveCellDataIF csSeiralCellData = m_InputCellData[0];
                Double dTmp = 0;
                McTestOutD2Record csNewRec = null;

                Int64 lDim1 = csKindD2.GetDimension1();
                Int64 lDim2 = csKindD2.GetDimension2();
                // Same flow as the D1 branch, but each record holds an lDim1 x lDim2 matrix
                // indexed [first axis, second axis], matching the order DataFusion writes it in.
                Int64 lNum = csKindD2.SetCursorPlus(m_csOutFileInfo.m_csLastINTime);

                for (Int64 i = 0; i < lNum; i++)
                {
                    // データ取得
                    csCellArrayData = csKindD2.GetCursorData();
                    csCellData = csCellArrayData.GetCellData();

                    // 記録用データ生成
                    csNewRec = new McTestOutD2Record(lDim1, lDim2);
                    for (Int64 idim1 = 0; idim1 < lDim1; idim1++)
                    {
                        for (Int64 idim2 = 0; idim2 < lDim2; idim2++)
                        {
                            // 要素データを取得
                            dTmp = csSeiralCellData.Data(csCellData[idim1, idim2], m_csOutFileInfo.m_lOutDataIdx);
                            csNewRec.m_dD2DT[idim1, idim2] = dTmp;
                        }
                    }
                    csNewRec.m_csTime = csCellArrayData.GetLastTime();

                    // データ配列の末尾に追加
                    m_csOutFileInfo.m_csDataList.AddLast(csNewRec);

                    // 最終データ取得時刻を保存
                    m_csOutFileInfo.m_csLastINTime.SetTime(csNewRec.m_csTime);

                    // データ時系列のカーソルを次に移動
                    csKindD2.MoveCursorNext();
                }
            }
            else if ((csKind = m_csInputData[0] as McTimeSeriesSingleCellTranInfo) != null)
            {
                // 内部変数の宣言及び調査
                HySCellData csCellData;
                McReceiveCellDataIF csSeiralCellData = m_InputCellData[0];
                Double dTmp = 0;
                McTestOutRecord csNewRec = null;

                Int64 lDim1 = 1;
                // A single cell is handled as a one-column record, so the 1-D file layout applies
                // to it.
                Int64 lNum = csKind.SetCursorPlus(m_csOutFileInfo.m_csLastINTime);

                for (Int64 i = 0; i < lNum; i++)
                {
                    // データ取得
                    csCellData = csKind.GetCursorData().GetCellData()[0];

                    // 記録用データ生成
                    csNewRec = new McTestOutRecord(lDim1);

                    // 要素データを取得
                    dTmp = csSeiralCellData.Data(csCellData, m_csOutFileInfo.m_lOutDataIdx);
                    csNewRec.m_dDT[0] = dTmp;

                    csNewRec.m_csTime = csKind.GetCursorData().GetLastTime().Clone();

                    // データ配列の末尾に追加
                    m_csOutFileInfo.m_csDataList.AddLast(csNewRec);

                    // 最終データ取得時刻を保存
                    m_csOutFileInfo.m_csLastINTime.SetTime(csNewRec.m_csTime);

                    // データ時系列のカーソルを次に移動
                    csKind.MoveCursorNext();
                }
            }

            return 0;
        }
        #endregion

        #region プロパティ設定
        /// <summary>
        /// プロパティ設定メソッド（インテグレータからcfgファイルの出力を指示された際に、
        /// cfgファイルに保存する情報であり、且つ、プロパティエディタで設定が可能な情報
        /// （及び部品モデルのcmfファイルに記載がある情報）を設定する）
        /// </summary>
        /// <param name="csCellMdlPropertyInfo">部品モデルプロパティ情報</param>
        /// <returns>処理結果（trueの場合は正常、falseの場合異常）</returns>
        /// <remarks>[フレームワーク提供]</remarks>
        public override Boolean SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // モデルインスタンスの動態変数領域取得
            m_csOutFileInfo = this.m_csCalInfo as McTestOutFileInfo;

            // If the property info is not an McModelPropertyInfo, nothing is read and the method
            // still returns true.
            McModelPropertyInfo csPropInfo = csCellMdlPropertyInfo as McModelPropertyInfo;
            if (csPropInfo != null)
            {
                string sVer = "";
                csPropInfo.GetInfo("sVer", ref sVer);
                // A non-empty sVer means the stored name is relative: for example "out.csv"
                // becomes the project group directory plus "\out.csv"; with an empty sVer the
                // property already holds the full path.
                if (sVer != "")
                {
                    string sOutFileName = "";
                    csPropInfo.GetInfo("m_csOutFileNameWithPath", ref sOutFileName);
                    m_csOutFileNameWithFullPath = GetProjectGroupDirectory() + new HySString("\\" + sOutFileName);
                }
                else
                {
                    // モデルインスタンスにプロパティの値を設定
                    csPropInfo.GetInfo(new HySString("m_csOutFileNameWithPath"), ref m_csOutFileNameWithFullPath);
                }

                // Output index 0 makes ReadData take the first data item of each cell.
                m_csOutFileInfo.m_lOutDataIdx = 0;
            }

            return true;
        }

        #endregion

    }
}
