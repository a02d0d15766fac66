/*
 * Writes a time series of three-dimensional cell data from a single input connection to a CSV
 * file. SetProperty runs first: it binds m_csOutFileInfo to the model's m_csCalInfo and resolves
 * the file name. Initialize then reads the output lag, resets the read and output times, stores
 * the array sizes and creates the file with a four-line header. On each DataFusion call, ReadData
 * queues every input step received after the last read time in m_csDataList. DataFusion then
 * drains that list, reopening the file in append mode for each record whose time has reached the
 * last output time plus the lag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSTools;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.Properties;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// 3次元ファイル出力モデル（CSVファイル書き込み）（入力データ数はひとつまでのモデル）
    /// </summary>
    public class McTestOutD3CSVFileModel: McBasicFileOutCtl
    {
        ///########################################################################
        #region Members
        private McTestOutD3CSVFileInfo m_csOutFileInfo = null; // データ書き込み情報
        #endregion // Members

        ///########################################################################
        #region Public
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public McTestOutD3CSVFileModel()
        {
        }
        /// <summary>
        /// データ受け渡し確認処理
        /// </summary>
        /// <param name="csErrorInf">エラー情報格納クラス</param>
        /// <param name="lInputDataNum">入力情報件数</param>
        /// <param name="csInputCellData">入力情報格納クラス</param>
        /// <returns>true:データ取得成功 false:データ取得失敗</returns>
        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            bool bRet = true;

            // Exactly one connected input is accepted; zero inputs and more than one input each
            // add their own error entry and fail the check.
            if (lInputDataNum == 0)
            {
                // エラー格納クラスに追加
                csErrorInf.AddCheckErrorData(m_csElement.GetID(), McModelSampleDefine.TEST_D3CSV_FILE_OUT_KIND,
                    Resources.STATEMENT_NO_REC_PORT);
                bRet = false;
            }
            else if (lInputDataNum > 1)
            {
                // エラー格納クラスに追加
                csErrorInf.AddCheckErrorData(m_csElement.GetID(), McModelSampleDefine.TEST_D3CSV_FILE_OUT_KIND,
                    Resources.STATEMENT_MULTI_REC_PORT);
                bRet = false;
            }
            else if (lInputDataNum == 1)
            {
                // データ数はひとつであることは確認済み
                long lDim1 = 0, lDim2 = 0, lDim3 = 0, lDim4 = 0;
                // GetDimension returns the dimension count and fills lDim1 to lDim4 through ref; a
                // 3-D input with each of its first three sizes at least 1 passes, and anything
                // else is reported with the upstream element ID followed by ")".
                long lDim = csInputCellData[0].GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lDim4);
                // 入力ポートの型チェック
                if ((lDim == 3) && (lDim1 >= 1) && (lDim2 >= 1) && (lDim3 >= 1))
                {
                    //コンストラクタで型は整うはずなので何もしない
                }
                else
                {
                    bRet = false;
                    csErrorInf.AddCheckErrorData(m_csElement.GetID(), McModelSampleDefine.TEST_D3CSV_FILE_OUT_KIND,
                        Resources.STATEMENT_UNEXPECT_REC_DATA_TYPE_R + m_csInputData[0].GetUpperElementID().ToString() + ")");
                }
            }

            return bRet;
        }
        /// <summary>
        /// 入力データ情報をクリアする際に初期データを設定する
        /// </summary>
        /// <param name="csInitialData">初期データ格納場所</param>
        /// <param name="lInputDataNum">入力情報件数</param>
        /// <param name="csInputCellData">入力情報格納クラス</param>
        /// <returns>true:データ取得成功 false:データ取得失敗</returns>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            bool bRet = true;

            // モデルプロパティ情報の取得処理
            McInitialInfo csModelProperty = csInitialData as McInitialInfo;
            // The lag is read from OUTTIME_LAG only when the initial data is an McInitialInfo;
            // otherwise m_csOutTimeLag keeps whatever value it already holds.
            if (csModelProperty != null)
            {
                double dLag = 0.0;
                csModelProperty.GetInfo("OUTTIME_LAG", ref dLag);
                m_csOutFileInfo.m_csOutTimeLag = new HySTime(dLag);
            }
            // Both times start again from clones of DEFAULT_TIME on every initialization, because
            // ReadData and DataFusion later move them forward in place with SetTime; the first
            // ReadData therefore passes DEFAULT_TIME to SetCursorPlus.
            m_csOutFileInfo.m_csLastINTime = HySTime.DEFAULT_TIME.Clone();
            m_csOutFileInfo.m_csLastOutTime = HySTime.DEFAULT_TIME.Clone();

            McTimeSeriesD3CellArrayTranInfo csInputD3 = null;
            // The sizes stored here bound the loops in ReadData and DataFusion and appear in the
            // header; if the input is not a time series of 3-D cell arrays they are left as they
            // were.
            if ((csInputD3 = m_csInputData[0] as McTimeSeriesD3CellArrayTranInfo) != null)
            {
                m_csOutFileInfo.m_lDim1 = csInputD3.GetDimension1();
                m_csOutFileInfo.m_lDim2 = csInputD3.GetDimension2();
                m_csOutFileInfo.m_lDim3 = csInputD3.GetDimension3();
            }
            else
            {
                m_csOutFileInfo.m_lDtDim = 0;
            }

            // ファイルオープン
            m_csOutFile = new HySFile(m_csOutFileInfo.m_sFileName.ToString());
            // CREATE mode starts the file afresh, so each initialization discards earlier output;
            // a nonzero result from Open makes Initialize return false with no header written.
            if (m_csOutFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
            {
                // ファイル出力のデータタイプ宣言文
                m_csOutFile.WriteText("HySCSVFileDim3Data,Ver1.0");
                // データタイプ
                m_csOutFile.WriteText("DataType, TimeSeries");
                // 行列要素数
                m_csOutFile.WriteText("Array," + m_csOutFileInfo.m_lDim1.ToString() + ",x," + m_csOutFileInfo.m_lDim2.ToString() + ",x," + m_csOutFileInfo.m_lDim3.ToString());
                // 一行目
                m_csOutFile.WriteText("Time, Data");

                // ファイル閉じる
                m_csOutFile.Close();
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 受信したデータを加工して送信用データに格納する
        /// </summary>
        /// <param name="lOutputDataNum">出力情報件数</param>
        /// <param name="csOutputCellData">出力情報格納クラス</param>
        /// <returns>常に0</returns>
        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            // ReadData must run first so that the list holds every input step received since the
            // previous call.
            ReadData();

            // The count is taken once because each pass removes the head node, so every record
            // queued at the start is visited exactly once, whether or not it gets written.
            long lSize = m_csOutFileInfo.m_csDataList.Count;

            LinkedListNode<McTestOutD3Record> csFirst;
            McTestOutD3Record csRec = null;
            HySTime csTime = null;
            string sDot = ","; // コンマ

            for (int i = 0; i < lSize; ++i)
            {
                csFirst = m_csOutFileInfo.m_csDataList.First;
                csRec = csFirst.Value;
                // A record is written when its time is not before the last output time plus the
                // lag; for example, with last output T and lag L, a record at T+L is written and
                // becomes the new last output, while one just before T+L is removed unwritten.
                csTime = csRec.m_csTime;

                // 出力時刻以降のみ出す
                if (!(m_csOutFileInfo.m_csLastOutTime + m_csOutFileInfo.m_csOutTimeLag).After(csTime))
                {
                    // ファイルオープン （追加）
                    if (m_csOutFile.Open(HySFile.OPEN_MODE.APPEND, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
                    {
                        // この時刻はOKと出す
                        m_csOutFileInfo.m_sOutPutTime = HySCalendar.GetString(csTime, HySCalendar.FORMAT.lSW_YEAR).ToString();
                        // Each written record begins with a line holding only its time, formatted
                        // by HySCalendar in the lSW_YEAR form.
                        m_csOutFile.WriteText(m_csOutFileInfo.m_sOutPutTime);

                        // 値を書き込む
                        for (long a = 0; a < m_csOutFileInfo.m_lDim3; a++)
                        {
                            // One line is written for every layer a and row b, with the first
                            // array index running along the line.
                            for (long b = 0; b < m_csOutFileInfo.m_lDim2; b++)
                            {
                                // 高さのナンバリング
                                if (b == 0)
                                {
                                    // The first row of each layer starts with ",Layer{a+1}," and
                                    // every later row starts with ",,", so layers can be told
                                    // apart in the file.
                                    sDot = sDot + String.Format("Layer{0},", (a + 1));
                                }
                                else
                                {
                                    sDot = sDot + ",";
                                }

                                for (long c = 0; c < m_csOutFileInfo.m_lDim1; c++)
                                {
                                    sDot = sDot + Convert.ToString(csRec.m_dD3DT[c, b, a]) + ",";
                                }
                                // 最後の一文字はいらないので切る
                                sDot = sDot.Substring(0, sDot.Length - 1);
                                // Example with sizes 2, 2, 1: the first row becomes
                                // ",Layer1,v00,v10" and the second ",,v01,v11", after the trailing
                                // comma left by the value loop has been cut; sDot is then reset to
                                // "," for the next row.
                                m_csOutFile.WriteText(sDot);
                                // 次の列の準備
                                sDot = ",";
                            }
                        }

                        // ここらで現在の時刻を記録しておく
                        m_csOutFileInfo.m_csLastOutTime.SetTime(csTime);
                        // ファイル閉じる
                        m_csOutFile.Close();
                    }
                }
                // 今書き終わった記録は削除する
                m_csOutFileInfo.m_csDataList.RemoveFirst();

            } // lSize

            // A record has been removed by this point even when Open failed, so it is dropped
            // rather than retried; the return value is always 0.
            return 0;
        }

        /// <summary>
        /// 前提データを読み込む処理
        /// </summary>
        /// <returns>常に0</returns>
        protected virtual long ReadData()
        {
            McTimeSeriesD3CellArrayTranInfo csInputD3CellArray = null; // 入力1となるデータ
            McD3CellArrayTranInfo csIterationD3TranArray = null; // 時系列データのサイクルごとに取り出したデータ
            HySCellData[,,] csCellArray = null; // データ部分のみ

            // Only a time series of 3-D cell arrays is read; for any other input nothing is
            // queued.
            if ((csInputD3CellArray = m_csInputData[0] as McTimeSeriesD3CellArrayTranInfo) != null)
            {
                McReceiveCellDataIF csInput = m_InputCellData[0];
                McTestOutD3Record csOut = null;

                long lDim1 = csInputD3CellArray.GetDimension1();
                long lDim2 = csInputD3CellArray.GetDimension2();
                long lDim3 = csInputD3CellArray.GetDimension3();

                // SetCursorPlus positions the cursor from the last read time and returns how many
                // steps to read; each step is copied, queued in time order, and followed by
                // MoveCursorNext.
                long lReadTime = csInputD3CellArray.SetCursorPlus(m_csOutFileInfo.m_csLastINTime);

                for (long a = 0; a < lReadTime; a++)
                {
                    // データ取りに行く
                    csIterationD3TranArray = csInputD3CellArray.GetCursorData();
                    csCellArray = csIterationD3TranArray.GetCellData();
                    // データ取れたので記憶を始める
                    csOut = new McTestOutD3Record(lDim1, lDim2, lDim3);
                    // The record is allocated with the input's sizes, while the copy loops run
                    // over the sizes stored by Initialize; each value is taken with csInput.Data
                    // from its cell at index m_lOutDataIdx.
                    for (long b = 0; b < m_csOutFileInfo.m_lDim1; b++)
                    {
                        for (long dot = 0; dot < m_csOutFileInfo.m_lDim2; dot++) // 列
                        {
                            for (long height = 0; height < m_csOutFileInfo.m_lDim3; height++) // 高さ
                            {
                                // 書式を見ると
                                // Index_Input[ x , y , z , w ] ( x = セル座標x, y = セル座標y, z = 層, w = 時刻 )
                                csOut.m_dD3DT[b, dot, height] = csInput.Data(csCellArray[b, dot, height], m_csOutFileInfo.m_lOutDataIdx);
                            }
                        }
                    }
                    // いまの時刻
                    csOut.m_csTime = csIterationD3TranArray.GetLastTime();
                    // リストへ記録する
                    m_csOutFileInfo.m_csDataList.AddLast(csOut);
                    // つぎの時刻を記録しておく
                    m_csOutFileInfo.m_csLastINTime.SetTime(csOut.m_csTime);
                    // そしてカーソルを動かして次の時刻へ
                    csInputD3CellArray.MoveCursorNext();
                }
            }
            else
            {
                // 入力が配列データでない
            }
            return 0;
        }

        /// <summary>
        /// モデルプロパティ情報の取得処理(PreCal()前に起動する処理)
        /// </summary>
        /// <param name="csCellMdlPropertyInfo">モデルプロパティ情報格納場所</param>
        /// <returns>true:データ取得成功 false:データ取得失敗</returns>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // m_csOutFileInfo is bound here to the base class's m_csCalInfo, so this must run
            // before Initialize and DataFusion, which dereference it; the cast throws if
            // m_csCalInfo is not an McTestOutD3CSVFileInfo.
            m_csOutFileInfo = (McTestOutD3CSVFileInfo)m_csCalInfo;
            McModelPropertyInfo csModelProperty = csCellMdlPropertyInfo as McModelPropertyInfo;
            if (csModelProperty != null)
            {
                String sVer = "";
                csModelProperty.GetInfo("sVer", ref sVer);

                // A non-empty sVer makes the stored name relative to the project group directory,
                // joined with a backslash; an empty sVer leaves the stored name as the full path.
                if (sVer != "")
                {
                    String sFile = "";
                    csModelProperty.GetInfo("m_csOutFileNameWithPath", ref sFile);
                    m_csOutFileInfo.m_sFileName = GetProjectGroupDirectory().ToString() + "\\" + sFile;
                }
                else
                {
                    csModelProperty.GetInfo("m_csOutFileNameWithPath", ref m_csOutFileInfo.m_sFileName);
                }
                // The data index is fixed at 0 instead of being read from the properties, so
                // ReadData always takes the value at index 0 of each cell.
                m_csOutFileInfo.m_lOutDataIdx = 0; // パラメで取得するのはやめた
            }
            // True is returned even when the property object is not an McModelPropertyInfo and no
            // file name was set.
            return true;
        }

        #endregion // Public
    }
}
