/*
 * Provides an abstract forecast model that links a cell to its neighbours for two-way
 * transport-information exchange, along with the send/receive kind enum and the calculation-info
 * class it uses. ReceiveConnectionCheck counts the inputs. SendConnectionCheck then adds the
 * outputs to those counts, sizes the receive and send cell arrays, and groups every connection by
 * its receive pattern ID into receive-only, send-only and mutual sets, which it flattens into
 * arrays. Initialize stamps the simulation time on the cells, prepares them, lets the derived
 * class write initial values and sends them. Each Calculate step then receives, passes the three
 * flattened arrays to the derived Calculate, and sends.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;


namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel
{
    /// <summary>
    /// 相互結合型 変換モデル
    /// </summary>
    public abstract class McInterCnnctModel : McForecastModelBase
    {
        /// <summary>
        /// Calculation info viewed as the interconnect type. It is filled by casting m_csCalInfo in
        /// ReceiveConnectionCheck or SetProperty, whichever runs first. A cal info of another type
        /// makes that cast throw.
        /// </summary>
        protected McInterCnnctModelCalInfo m_cInterCnnctCalInf;

        /// <summary>
        /// Counts every input plus every mutual output. ReceiveConnectionCheck resets and sets it,
        /// SendConnectionCheck adds to it, and the total sizes m_csRcvCellDataTrnInf.
        /// </summary>
        protected long m_lDataNumTrnInfRcvCell;                         // ［入力］輸送情報受取セルデータ数
        /// <summary>
        /// Filled in SendConnectionCheck with one entry per input first, then one per mutual
        /// output, in that order. Calculate stamps the time on each non-null entry.
        /// </summary>
        protected McReceiveCellDataIF[] m_csRcvCellDataTrnInf;          // ［入力］輸送情報受取セルデータの配列
        /// <summary>
        /// Counts every mutual input plus every output, built in the same two steps as the receive
        /// count.
        /// </summary>
        protected long m_lDataNumTrnInfSncCell;                         // ［出力］輸送情報送信セルデータ数
        /// <summary>
        /// Holds one entry per mutual input followed by one per output. Initialize and Calculate
        /// stamp the time on each non-null entry and call its SendData.
        /// </summary>
        protected McSendCellDataIF[] m_csSndCellDataTrnInf;          // ［出力］輸送情報送信セルデータの配列

        /// <summary>
        /// Length of m_csOnlyReceiveCellData, taken from the flattened receive-only list.
        /// </summary>
        protected long m_lOnlyReceveDataNum;                                 //輸送情報のみ受信データ数
        /// <summary>
        /// One entry per non-mutual input, grouped by receive pattern ID. The array is handed to
        /// the derived Calculate each step.
        /// </summary>
        protected McReceiveOnlyTranInfo[] m_csOnlyReceiveCellData;          //輸送情報のみ受信セルデータの配列
        /// <summary>
        /// Length of m_csOnlySelDataCellData, taken from the flattened send-only list.
        /// </summary>
        protected long m_lOnlySendDataNum;                                   //輸送情報のみ送信データ数
        /// <summary>
        /// One entry per non-mutual output, each with dimension 0. The array is handed to
        /// SendInitData and to the derived Calculate.
        /// </summary>
        protected McSendOnlyTranInfo[] m_csOnlySelDataCellData;              //輸送情報のみ送信セルデータの配列
        protected long m_lRcvSndDataNum;                                    //輸送情報まとめ送受信データ数
        /// <summary>
        /// One entry per mutual input or output. Each entry holds both the receive cell and the
        /// send cell, plus a Rcv or Snd kind showing which side it came from.
        /// </summary>
        protected McRdvSndTranInfoPair[] m_csSndRcvCellData;                //輸送情報まとめ送受信セルデータの配列

        /// <summary>
        /// Pattern groups from the last SendConnectionCheck, which clears and refills all three
        /// lists. Each group holds every pair that shares one receive pattern ID.
        /// </summary>
        protected List<McConnectPatternPairInfo> m_csRcvOnlyConnectionPatternList = new List<McConnectPatternPairInfo>();   //輸送情報のみ受信のパターン
        protected List<McConnectPatternPairInfo> m_csSendOnlyConnectionPatternList = new List<McConnectPatternPairInfo>();   //輸送情報のみ送信のパターン
        protected List<McConnectPatternPairInfo> m_csMutualConnectionPatternList = new List<McConnectPatternPairInfo>();     //輸送情報の相互送受信のパターン

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public McInterCnnctModel()
            : base()
        {
            // データ授受タイミングを　"Model"　に設定する。
            m_eDtFusionTiming = McDefine.DataFusionTiming.Model;
        } // End of McInterCnnctModel() : Constructor


        #region  受信データの整合性チェック等を行う処理 :ReceiveConnectionCheck(
        /// <summary>
        /// 受信データの整合性チェックを行う(PreProcess()内のサブファンクション)
        /// </summary>
        /// <param name="csErrorInf">エラーチェック情報構造体</param>
        /// <param name="lInputDataNum">入力データ数</param>
        /// <param name="csInputCellData">入力派生クラス化済みデータオブジェクト配列</param>
        /// <returns>正常"true" 異常"false"</returns>
        protected override bool ReceiveConnectionCheck(
            ref McStructErrorInfo csErrorInf,
            long lInputDataNum,
            McReceiveCellDataIF[] csInputCellData)
        {
            // The counts below come from the m_lInputDataNum and m_csInputData fields rather than
            // from the method arguments.
            bool bRtnStatus = true;                // 戻り値

            try
            {
                // A timing other than Model is recorded as an error but does not stop the method.
                // The counts are still computed, and the method then returns false.
                if (m_eDtFusionTiming != McDefine.DataFusionTiming.Model)
                {
                    bRtnStatus = false;
                    // エラーとしてエラーチェック情報構造体へ登録する
                    csErrorInf.AddCheckErrorData(
                      GetID(),
                      new HySObjectKind("McInterCnnctModel"),
                      "ﾒﾆｭｰの[ﾌﾟﾛｼﾞｪｸﾄ管理]-[制御ﾊﾟﾗﾒｰﾀ設定]を選択し、表示されたﾀﾞｲｱﾛｰｸﾞで、"
                      + "[非同期]→[同期]に変更してください。または、"
                      + "全ての部分系が [同期] に設定されていることを確認してください");
                }

                // The cal info is cached here because this check can run before SetProperty. An
                // incompatible type throws and is recorded by the catch below.
                if (null == m_cInterCnnctCalInf)
                {
                    m_cInterCnnctCalInf = (McInterCnnctModelCalInfo)(m_csCalInfo);
                }

                // 受信データ数を更新　※全てのデータを受信する仕様とする
                m_lDataNumTrnInfRcvCell = 0;
                // Both counts restart at zero here. This method must therefore run before
                // SendConnectionCheck, which only adds to them.
                m_lDataNumTrnInfSncCell = 0;
                // Each input gives one receive cell, and a mutual input also gives one send cell.
                // Example: three inputs with one mutual give a receive count of 3 and a send count
                // of 1.
                for (int Cnt = 0; Cnt < m_lInputDataNum; Cnt++)
                {
                    m_lDataNumTrnInfRcvCell++;  // データ受信セルの際は加算する
                    if (m_csInputData[Cnt] is McTimeSeriesMutualCellTranInfor)
                    {
                        m_lDataNumTrnInfSncCell++;  // 相対輸送データの場合のみ加算
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including a failed cast, is added to the error info with its full
                // text and makes the result false.
                csErrorInf.AddCheckErrorData(
                  GetID(), new HySObjectKind("McInterCnnctModel::ReceiveConnectionCheck()"),
                  " catch Exception " + e.ToString());
                bRtnStatus = false;
            }
            return bRtnStatus;
        } // End of ReceiveConnectionCheck() : protected method
        #endregion


        #region　送信データの整合性チェック等を行う処理 :SendConnectionCheck(
        /// <summary>
        /// 送信データの整合性チェックを行う
        /// </summary>
        /// <param name="csErrorInf">エラーチェック情報構造体</param>
        /// <param name="lOutputDataNum">出力データ数</param>
        /// <param name="csOutputCellData">出力派生クラス化済みデータオブジェクト配列</param>
        /// <returns>正常"true" 異常"false"</returns>
        protected override bool SendConnectionCheck(
            ref McStructErrorInfo csErrorInf,
            long lOutputDataNum,
            McSendCellDataIF[] csOutputCellData)
        {
            bool bRtnStatus = true;                // 戻り値

            try
            {
                // Adds to the counts left by ReceiveConnectionCheck: every output gives a send
                // cell, and a mutual output also gives a receive cell. Example: after receive 3
                // and send 1, two outputs with one mutual give send 3 and receive 4.
                for (int Cnt = 0; Cnt < m_lOutputDataNum; Cnt++)
                {
                    m_lDataNumTrnInfSncCell++;  // データ送信セルの際は加算する
                    if (m_csOutputData[Cnt] is McTimeSeriesMutualCellTranInfor)
                    {
                        m_lDataNumTrnInfRcvCell++;  // 相対輸送データの場合のみ加算
                    }
                }

                // コネクションパターンを記憶する　ハッシュテーブル
                Hashtable csHashRcvOnlyConnectionPattern = new Hashtable();    // 輸送情報のみ受信
                Hashtable csHashSendOnlyConnectionPattern = new Hashtable();    // 輸送情報のみ送信
                // Each table maps a receive pattern ID to a single McConnectPatternPairInfo that
                // collects every pair with that ID.
                Hashtable csHashMutualConnectionPatternPair = new Hashtable();    // 輸送情報の相互送受信

                McConnectPatternPairInfo csConnectPatternPairInfo = null;

                // 入出力データのコネクションを確認する
                m_csRcvCellDataTrnInf = new McReceiveCellDataIF[m_lDataNumTrnInfRcvCell];
                // The fill loops below use the same inputs, outputs and mutual test as the
                // counting loops, so each array is filled exactly to its end.
                m_csSndCellDataTrnInf = new McSendCellDataIF[m_lDataNumTrnInfSncCell];
                // Write positions shared by both fill loops. Input entries take the first slots
                // and output entries follow.
                int iRcvCellCnt = 0;
                int iSndCellCnt = 0;
                for (int Cnt = 0; Cnt < m_lInputDataNum; Cnt++)
                {
                    // Casting the common info to McTranInfoCommon throws for any other type, and
                    // the catch records that as an error.
                    HySID RcvPatternID =
                        ((McTranInfoCommon)(m_csInputData[Cnt].GetCommonInf())).GetRcvPatternID();
                    if (m_csInputData[Cnt] is McTimeSeriesMutualCellTranInfor)
                    {
                        // 以降後半の輸送情報相対データのみ
                        csConnectPatternPairInfo = (McConnectPatternPairInfo)csHashMutualConnectionPatternPair[RcvPatternID];
                        // The first pair for an ID creates a new group. A later pair reuses the
                        // existing group and removes it, because Hashtable.Add below throws on a
                        // duplicate key.
                        if (csConnectPatternPairInfo == null)
                        {
                            csConnectPatternPairInfo = new McConnectPatternPairInfo();
                        }
                        else
                        {
                            csHashMutualConnectionPatternPair.Remove(RcvPatternID);
                        }

                        // For a mutual input, the receive side is the downstream end of the link
                        // and the send side is the upstream end.
                        m_csRcvCellDataTrnInf[iRcvCellCnt]       //  自セルのデータへは、相対輸送先のＤＯＷＮＰＵＴに接続する
                            = ((McTranInfoIFCellType)((McTimeSeriesMutualCellTranInfor)(m_csInputData[Cnt])).GetDownstream()).GetReceiveCellData();
                        // The dimension is read from the receive cell and stored with the pair, so
                        // the derived class gets it without querying the cell.
                        long lDataDim = m_csRcvCellDataTrnInf[iRcvCellCnt].GetCellDimention();
                        iRcvCellCnt++;

                        m_csSndCellDataTrnInf[iSndCellCnt]       // 自セルの時は UPSTREAM側 の出力をPrepare　⇒　自セルの後半から呼ばれれば反映済みの値をDOWN側が取得できる
                            = ((McTranInfoIFCellType)((McTimeSeriesMutualCellTranInfor)(m_csInputData[Cnt])).GetUpstream()).GetSendCellData();
                        iSndCellCnt++;

                        // 設定して
                        csConnectPatternPairInfo.m_PatternID = RcvPatternID;
                        // When the groups are flattened, this tuple is read back as m_csRcv,
                        // m_csSnd, m_lDataDim and m_Kbn.
                        csConnectPatternPairInfo.m_RcvSndPairList.Add(
                            (m_csRcvCellDataTrnInf[iRcvCellCnt - 1], m_csSndCellDataTrnInf[iSndCellCnt - 1], lDataDim, McSndRcvTypeKbn.Rcv));

                        csHashMutualConnectionPatternPair.Add(RcvPatternID, csConnectPatternPairInfo);
                    }
                    else
                    {
                        // 以降前半の輸送情報のみのデータのみ
                        csConnectPatternPairInfo = (McConnectPatternPairInfo)csHashRcvOnlyConnectionPattern[RcvPatternID];
                        // Same regroup-by-ID step as for mutual inputs, but in the receive-only
                        // table.
                        if (csConnectPatternPairInfo == null)
                        {
                            csConnectPatternPairInfo = new McConnectPatternPairInfo();
                        }
                        else
                        {
                            csHashRcvOnlyConnectionPattern.Remove(RcvPatternID);
                        }
                        // A non-mutual input provides its own receive cell and no send cell, so
                        // the send slot in its pair stays null.
                        m_csRcvCellDataTrnInf[iRcvCellCnt]       // 自セルへは、自身のＯＵＴＰＵＴに接続する
                            = ((McTranInfoIFCellType)m_csInputData[Cnt]).GetReceiveCellData();
                        long lDataDim = m_csRcvCellDataTrnInf[iRcvCellCnt].GetCellDimention();
                        iRcvCellCnt++;


                        // 設定して
                        csConnectPatternPairInfo.m_PatternID = RcvPatternID;

                        //rcvとsndがnull、０、Onlyrcvで格納するパターン
                        csConnectPatternPairInfo.m_RcvSndPairList.Add(
                            (m_csRcvCellDataTrnInf[iRcvCellCnt - 1],null, lDataDim, McSndRcvTypeKbn.OnlyRcv));

                        // Re-adding stores the group, whether new or extended, under its ID again.
                        csHashRcvOnlyConnectionPattern.Add(RcvPatternID, csConnectPatternPairInfo);
                    }
                }
                // The output loop continues at the write positions the input loop reached.
                for (int Cnt = 0; Cnt < m_lOutputDataNum; Cnt++)
                {
                    HySID RcvPatternID =
                        ((McTranInfoCommon)(m_csOutputData[Cnt].GetCommonInf())).GetRcvPatternID();
                    // Output pairs go into the same mutual table as input pairs, so one pattern ID
                    // can group pairs from both directions.
                    if (m_csOutputData[Cnt] is McTimeSeriesMutualCellTranInfor)
                    {
                        // 以降より、輸送情報相対データのみ。
                        csConnectPatternPairInfo = (McConnectPatternPairInfo)csHashMutualConnectionPatternPair[RcvPatternID];
                        if (csConnectPatternPairInfo == null)
                        {
                            csConnectPatternPairInfo = new McConnectPatternPairInfo();
                        }
                        else
                        {
                            csHashMutualConnectionPatternPair.Remove(RcvPatternID);
                        }
                        // For a mutual output the roles swap compared with a mutual input: the
                        // receive cell comes from the upstream end.
                        m_csRcvCellDataTrnInf[iRcvCellCnt]       //  UPSTREAM側の受信側。自セルのDOWNSTREAMからのデータ取得
                            = ((McTranInfoIFCellType)((McTimeSeriesMutualCellTranInfor)(m_csOutputData[Cnt]))
                            .GetUpstream()).GetReceiveCellData();
                        long lDataDim = m_csRcvCellDataTrnInf[iRcvCellCnt].GetCellDimention();
                        iRcvCellCnt++;

                        // The send cell comes from the downstream end, and the pair is tagged Snd.
                        m_csSndCellDataTrnInf[iSndCellCnt]       //  DOWNSTREAM側の送信側。自セルのUPSTREAM先へデータ輸送
                            = ((McTranInfoIFCellType)((McTimeSeriesMutualCellTranInfor)(m_csOutputData[Cnt]))
                            .GetDownstream()).GetSendCellData();
                        iSndCellCnt++;

                        // 設定して
                        csConnectPatternPairInfo.m_PatternID = RcvPatternID;
                        csConnectPatternPairInfo.m_RcvSndPairList.Add(
                            (m_csRcvCellDataTrnInf[iRcvCellCnt - 1],
                            m_csSndCellDataTrnInf[iSndCellCnt - 1],
                            lDataDim,
                            McSndRcvTypeKbn.Snd
                            )
                        );

                        csHashMutualConnectionPatternPair.Add(RcvPatternID, csConnectPatternPairInfo);
                    }
                    else
                    {
                        // 送信のみ

                        csConnectPatternPairInfo = (McConnectPatternPairInfo)csHashSendOnlyConnectionPattern[RcvPatternID];
                        // Same regroup-by-ID step as above, in the send-only table.
                        if (csConnectPatternPairInfo == null)
                        {
                            csConnectPatternPairInfo = new McConnectPatternPairInfo();
                        }
                        else
                        {
                            csHashSendOnlyConnectionPattern.Remove(RcvPatternID);
                        }


                        // A non-mutual output provides its own send cell. With no receive cell,
                        // its pair stores null and a dimension of 0.
                        m_csSndCellDataTrnInf[iSndCellCnt]       //  自セルは OUTPUT側との接続
                            = ((McTranInfoIFCellType)(m_csOutputData[Cnt])).GetSendCellData();
                        iSndCellCnt++;

                        csConnectPatternPairInfo.m_PatternID = RcvPatternID;
                        csConnectPatternPairInfo.m_RcvSndPairList.Add(
                            (null, //rcv
                            m_csSndCellDataTrnInf[iSndCellCnt - 1],
                            0,//dim
                            McSndRcvTypeKbn.OnlySnd
                            )
                        );

                        csHashSendOnlyConnectionPattern.Add(RcvPatternID, csConnectPatternPairInfo);
                    }
                }
                //相手のみ受信と格納する
                //以下より、相手側とのコネクションのペアを作成している
                //ハッシュテーブルをリストに変換
                m_csRcvOnlyConnectionPatternList.Clear();
                // Counts groups as they are copied. Hashtable enumeration order is unspecified, so
                // group order need not follow input order, while pairs inside a group keep their
                // insertion order.
                Int64 lRcvOnlyCntPtn = 0; // ポイントしているパターン
                foreach (DictionaryEntry de in csHashRcvOnlyConnectionPattern)
                {
                    m_csRcvOnlyConnectionPatternList.Add((McConnectPatternPairInfo)de.Value);
                    lRcvOnlyCntPtn++;
                }
                // 輸送情報のみ受信をList、その他をリストに変換
                var  csRcvInfOnlyList = new List<McReceiveOnlyTranInfo>();
                // Each pair becomes one receive-only entry carrying its group's pattern ID. For
                // example, a group with two pairs yields two entries with the same ID.
                for (int Pattn = 0; Pattn < lRcvOnlyCntPtn; Pattn++)
                {
                    for(int i =0;i<m_csRcvOnlyConnectionPatternList[Pattn].m_RcvSndPairList.Count;i++)
                    {
                        McReceiveOnlyTranInfo csRecvInfo = new McReceiveOnlyTranInfo();
                        csRecvInfo.m_PatternID = m_csRcvOnlyConnectionPatternList[Pattn].m_PatternID;
                        var pair = m_csRcvOnlyConnectionPatternList[Pattn].m_RcvSndPairList[i];
                        csRecvInfo.m_csRcvInf = pair.m_csRcv;
                        csRecvInfo.m_DimNum = pair.m_lDataDim;
                        csRcvInfOnlyList.Add(csRecvInfo);
                    }
                }
                // The count and the array are both set from the same list, so they always agree.
                m_lOnlyReceveDataNum = csRcvInfOnlyList.Count;
                m_csOnlyReceiveCellData = csRcvInfOnlyList.ToArray();

                //相手のみ送信と格納する
                //以下より、相手側とのコネクションのペアを作成している
                //ハッシュテーブルをリストに変換
                m_csSendOnlyConnectionPatternList.Clear();
                // Same flattening as for receive-only groups, applied to the send-only table.
                Int64 lSendOnlyCntPtn = 0; // ポイントしているパターン
                foreach (DictionaryEntry de in csHashSendOnlyConnectionPattern)
                {
                    m_csSendOnlyConnectionPatternList.Add((McConnectPatternPairInfo)de.Value);
                    lSendOnlyCntPtn++;
                }
                // 輸送情報のみ送信をList、その他をリストに変換
                var csSndInfOnlyList = new List<McSendOnlyTranInfo>();
                // Each send-only pair becomes one entry holding its send cell and a dimension of
                // 0.
                for (int Pattn = 0; Pattn < lSendOnlyCntPtn; Pattn++)
                {
                    for (int i = 0; i < m_csSendOnlyConnectionPatternList[Pattn].m_RcvSndPairList.Count; i++)
                    {
                        McSendOnlyTranInfo csSendInfo = new McSendOnlyTranInfo();
                        csSendInfo.m_PatternID = m_csSendOnlyConnectionPatternList[Pattn].m_PatternID;
                        var pair = m_csSendOnlyConnectionPatternList[Pattn].m_RcvSndPairList[i];
                        csSendInfo.m_csSndInf = pair.m_csSnd;
                        csSendInfo.m_DimNum = pair.m_lDataDim;
                        csSndInfOnlyList.Add(csSendInfo);
                    }
                }
                m_lOnlySendDataNum = csSndInfOnlyList.Count;
                m_csOnlySelDataCellData = csSndInfOnlyList.ToArray();

                //コネクションのペアをリストに格納する
                //ハッシュテーブルをリストに変換
                m_csMutualConnectionPatternList.Clear();
                // Same flattening again, applied to the mutual table.
                Int64 lMutualCntPtn = 0; // ポイントしているパターン
                foreach (DictionaryEntry de in csHashMutualConnectionPatternPair)
                {
                    m_csMutualConnectionPatternList.Add((McConnectPatternPairInfo)de.Value);
                    lMutualCntPtn++;
                }

                // リストに変換
                var csMutualList = new List<McRdvSndTranInfoPair>();
                // Mutual entries keep both cells and the Rcv/Snd kind, so the derived class can
                // tell which direction each pair came from.
                for (int Pattn = 0; Pattn < lMutualCntPtn; Pattn++)
                {
                    for (int i = 0; i < m_csMutualConnectionPatternList[Pattn].m_RcvSndPairList.Count; i++)
                    {
                        McRdvSndTranInfoPair csSendInfo = new McRdvSndTranInfoPair();
                        csSendInfo.m_PatternID = m_csMutualConnectionPatternList[Pattn].m_PatternID;
                        var pair = m_csMutualConnectionPatternList[Pattn].m_RcvSndPairList[i];
                        csSendInfo.m_csRcvInf = pair.m_csRcv;
                        csSendInfo.m_csSndInf = pair.m_csSnd;
                        csSendInfo.m_DimNum = pair.m_lDataDim;
                        csSendInfo.m_Kbn = pair.m_Kbn;
                        csMutualList.Add(csSendInfo);
                    }
                }
                // The count and the array are set together, so SendInitData and Calculate receive
                // matching lengths.
                m_lRcvSndDataNum = csMutualList.Count;
                m_csSndRcvCellData = csMutualList.ToArray();

                // 入力データ整合性チェック関数を実行して返値を検査する
                if (CheckReceiveDataConnection(ref csErrorInf,
                                               m_lDataNumTrnInfRcvCell, m_csRcvCellDataTrnInf) == false)
                {
                    // A failed receive check does not skip the send check below, so both hooks can
                    // add errors in the same pass.
                    bRtnStatus = false;
                }

                // 出力データ整合性チェック関数を実行して返値を検査する
                if (CheckSendDataConnection(ref csErrorInf,
                                            m_lDataNumTrnInfSncCell, m_csSndCellDataTrnInf) == false)
                {
                    bRtnStatus = false;
                }
            }
            catch (Exception e)
            {
                // Exceptions from the building steps or the hooks are recorded with their full
                // text and make the result false.
                csErrorInf.AddCheckErrorData(
               GetID(), new HySObjectKind("McInterCnnctModel::SendConnectionCheck()"),
                 " catch Exception " + e.ToString());
                bRtnStatus = false;
            }
            return bRtnStatus;
        } // End of SendConnectionCheck() : protected method
        #endregion


        #region  受信データの整合性をチェックする関数
        /// <summary>
        /// 受信データの整合性をチェックする　（派生クラスでオーバーライドさせる）
        /// </summary>
        /// <param name="csErrorInf">エラーチェック情報構造体</param>
        /// <param name="lInputDataNum">入力データ数</param>
        /// <param name="csInputCellData">セルデータオブジェクト配列</param>
        /// <returns>正常"true" 異常"false"</returns>
        protected virtual bool CheckReceiveDataConnection(
            ref McStructErrorInfo csErrorInf,
            long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            // The default accepts any connection. Derived classes can override this to inspect the
            // built receive array.
            return true;
        } // End of CheckReceiveDataConnection() : protected method 

        /// <summary>
        /// 送信データの整合性をチェックする　（派生クラスでオーバーライドさせる）
        /// </summary>
        /// <param name="csErrorInf">エラーチェック情報構造体</param>
        /// <param name="lOutputDataNum">出力データ数</param>
        /// <param name="csOutputCellData">セルデータオブジェクト配列</param>
        /// <returns>正常"true" 異常"false"</returns>
        protected virtual bool CheckSendDataConnection(
            ref McStructErrorInfo csErrorInf,
            long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            // The default accepts any connection. Derived classes can override this to inspect the
            // built send array.
            return true;
        } // End of CheckSendDataConnection() : protected method 
        #endregion

        #region モデルの時間ステップ・制御パラメータを設定する処理 :SetProperty(
        /// <summary>
        /// モデルの時間ステップ・制御パラメータを設定する
        /// </summary>
        /// <param name="csCellMdlPropertyInfo">制御パラメータ構造クラスのインスタンス</param>
        /// <returns>正常"true" 異常"false"</returns>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // Same cast as in ReceiveConnectionCheck, except that here an exception is not caught.
            if (null == m_cInterCnnctCalInf)
            {
                m_cInterCnnctCalInf = (McInterCnnctModelCalInfo)(m_csCalInfo);
            }

            // Only a McCellModelPropertyInfo supplies a step time. Any other property type, or
            // null, leaves m_csDltTime unchanged.
            McCellModelPropertyInfo csCellMdlPropertyInf
              = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            if (null != csCellMdlPropertyInf)
            {
                this.m_csDltTime = new HySTime(csCellMdlPropertyInf.GetStepTime());
            }

            // Returns true in every case that does not throw.
            return true;
        }
        #endregion

        #region 繰り返し計算シミュレーション開始前に最初に１回実行する処理 :Initialize(
        /// <summary>
        /// 繰り返し計算シミュレーション開始前に最初に１回実行されるべき処理を行う
        /// </summary>
        /// <param name="csInitialData">初期値設定情報オブジェクト</param>
        /// <param name="csInputDataList">入力データ格納リスト</param>
        /// <param name="csOutputDataList">出力データ格納リスト</param>
        /// <returns>正常"true" 異常"false"</returns>
        public override bool Initialize(
            ref McPropertyInfoRoot csInitialData,
            ref HySDataLinkedList csInputDataList,
            ref HySDataLinkedList csOutputDataList)
        {
            // 戻り値用の変数
            bool bRtnStatus = true;
            // Depends on the arrays and counts built by the two connection checks, so those must
            // have run first.
            try
            {
                // 各入力CellDataにシミュレーション現在時刻を設定する
                for (long Index = 0; Index < m_lInputDataNum; Index++)
                {
                    // Input cells are stamped through the inherited m_InputCellData array, not
                    // through m_csRcvCellDataTrnInf.
                    if (m_InputCellData[Index] != null)
                    {
                        m_InputCellData[Index].SetCurrentTime(m_csSimTime);
                    }
                }

                // 各出力CellDataにシミュレーション現在時刻を設定する
                for (long Index = 0; Index < m_lDataNumTrnInfSncCell; Index++)
                {
                    // Null entries are skipped in each of these loops instead of raising an error.
                    if (m_csSndCellDataTrnInf[Index] != null)
                    {
                        m_csSndCellDataTrnInf[Index].SetCurrentTime(m_csSimTime);
                    }
                }

                // 送受信データに流したい値を送信データに用意しないとずれる。
                for (long Index = 0; Index < m_lDataNumTrnInfSncCell; Index++)
                {
                    if (m_csSndCellDataTrnInf[Index] != null)
                    {
                        // Runs after the time loop, so each cell is prepared at the current
                        // simulation time, and before the derived initialization writes values.
                        m_csSndCellDataTrnInf[Index].PrepareSendCellD1();
                    }
                }

                // 入力セルデータを用いた初期化処理を呼び出す
                bRtnStatus = Initialize(ref csInitialData,
                                             m_lInputDataNum, ref m_InputCellData);

                // 個別の初期化処理
                if (bRtnStatus == true)
                {
                    // SendInitData lets the derived class write initial values into the send-only
                    // and mutual entries. Its result replaces bRtnStatus, but the cells below are
                    // sent either way.
                    bRtnStatus = SendInitData(m_lOnlySendDataNum,
                        ref m_csOnlySelDataCellData,
                        m_lRcvSndDataNum,
                        ref m_csSndRcvCellData);
                    // 各出力CellDataのデータを送信する
                    for (long Index = 0; Index < m_lDataNumTrnInfSncCell; Index++)
                    {
                        // Sends the initial values, so neighbours can read them at the first step.
                        if (m_csSndCellDataTrnInf[Index] != null)
                        {
                            m_csSndCellDataTrnInf[Index].SendData();
                        }
                    }
                } // End of if (bRtnStatus == true)
            }
            catch (Exception exc)
            {
                // Any exception is written to the online log with the class name and message, and
                // the result becomes false.
                string cName = "クラス名＝" + this.GetType().Name;
                HySLog.LogOut(HySLog.ONLINE,
                               "McOceanBaseModel::Initialize",// クラスの場所,メソッド名
                               " Catch.Exception in " + cName + "Calculate() : Exception message = " + exc.Message);
                bRtnStatus = false;
            } // End of catch

            // 処理結果を戻す
            return bRtnStatus;
        } // End of public bool Initialize()
        #endregion

        #region 入力セルデータ１件を処理し、今回計算時刻を求める メインルーチン :Calculate(
        /// <summary>
        /// 入力セルデータ１件を処理し、今回計算時刻を求める
        /// </summary>
        /// <param name="csInputDataList">入力データ格納リスト</param>
        /// <returns>計算結果　正常"0"(設計書７．正常終了) 異常"-1"(設計書７．異常終了)</returns>
        public override long Calculate(ref HySDataLinkedList csInputDataList)
        {
            // 戻り値を異常値に初期化する。
            long lRtnStatus = -1;

            // Times are set outside the try, so an exception here reaches the caller instead of
            // becoming -1.
            for (long Index = 0; Index < m_lDataNumTrnInfRcvCell; Index++)
            {
                if (m_csRcvCellDataTrnInf[Index] != null)
                {
                    m_csRcvCellDataTrnInf[Index].SetCurrentTime(m_csSimTime);
                }
            }
            // Send cells are stamped as well, so the values sent at the end of this step carry the
            // current time.
            for (long Index = 0; Index < m_lDataNumTrnInfSncCell; Index++)
            {
                if (m_csSndCellDataTrnInf[Index] != null)
                {
                    m_csSndCellDataTrnInf[Index].SetCurrentTime(m_csSimTime);
                }
            }

            try
            {
                // データを受信する
                ReceiveData();


                // The derived Calculate works on the flattened arrays built by
                // SendConnectionCheck. ReceiveData runs before it and SendData after it.
                lRtnStatus = Calculate(m_lOnlyReceveDataNum,
                            ref m_csOnlyReceiveCellData,
                            m_lOnlySendDataNum,
                            ref m_csOnlySelDataCellData,
                            m_lRcvSndDataNum,
                            ref m_csSndRcvCellData);

                // データを送信する
                SendData();
            }
            catch (Exception e)
            {
                // Any exception from ReceiveData, the derived Calculate or SendData forces -1,
                // which also skips sending below.
                lRtnStatus = -1;
                string cName = "クラス名＝" + this.GetType().Name;
                HySLog.LogOut(HySLog.ONLINE,
                               "McOceanBaseModel::Calculate",// クラスの場所,メソッド名
                               " Catch.Exception in " + cName + "Calculate() : Exception message = " + e.Message);
            }

            // Cells are sent only when the derived Calculate returns 0. Returning -1 or any other
            // value, or an exception, skips sending for this step.
            if (lRtnStatus == 0)
            {
                // 各出力CellDataのデータを送信する
                for (long Index = 0; Index < m_lDataNumTrnInfSncCell; Index++)
                {
                    if (m_csSndCellDataTrnInf[Index] != null)
                    {
                        m_csSndCellDataTrnInf[Index].SendData();
                    }
                }
            }

            return lRtnStatus;
        } // End of public override long Calculate

        /// <summary>
        /// 入力セルデータ１件を処理し、今回計算時刻を求める　（派生クラスでオーバーライドさせる）
        /// </summary>
        /// <param name="lInputDataNum">入力データ数</param>
        /// <param name="csInputCellData">入力派生クラス化済みセルデータオブジェクト配列</param>
        /// <returns>計算結果　正常"0"(設計書７．正常終了) 異常"-1"(設計書７．異常終了)</returns>
        protected override long Calculate(
            long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            // This overload with the inherited signature just reports success. The step itself
            // runs through the six-array Calculate.
            return 0;
        } // End of protected override long Calculate()

        /// <summary>
        /// シミュレーション済み時間が周期時間に達するごとに繰り返し計算処理メソッドから呼ばれる
        /// </summary>
        /// <param name="lOutputDataNum">出力データ数</param>
        /// <param name="csOutputCellData">出力派生クラス化済みセルデータオブジェクト配列</param>
        /// <returns>現在時刻を基に、データ授受を行ったかを結果として返す　0:なし 200:あり</returns>
        protected override long DataFusion(
            long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            // Returns 0, meaning no data exchange took place.
            return 0;
        } // End of protected override long DataFusion()

        /// <summary>
        /// 出力セルデータ１件を処理し、今回データ授受時刻を求める
        ///                                                      メイン　（時刻合わせタイミング)
        /// </summary>
        /// <param name="csOutputDataList">出力データ格納リスト</param>
        /// <returns>現在時刻を基に、データ授受を行ったかを結果として返す　0:なし 200:あり</returns>
        public override long DataFusion(ref HySDataLinkedList csOutputDataList)
        {
            // Always returns 0, so the time-alignment caller sees no exchange.
            return 0;  // 送信はCalculate内で行うため、ここでは行わない。
        } // End of public override long DataFusion()
        #endregion

        #region オンライン中に制御パラメータを変更する処理 :SetOnlineProperty(
        /// <summary>
        /// オンライン中に制御パラメータを変更する
        /// </summary>
        /// <param name="csCellMdlPropertyInfo">制御パラメータ構造クラスのインスタンス</param>
        /// <returns>正常"true" 異常"false"</returns>
        public override bool SetOnlineProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // 本基底クラスでは実装しない
            return true;
        }
        #endregion

        //------------------------------------------------------------
        // 拡張性保持のために実装する抽象メソッド
        //------------------------------------------------------------
        protected abstract bool SendInitData(long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData);
        /// <summary>
        /// Called at the start of each Calculate step to pull data into the receive entries.
        /// </summary>
        protected abstract void ReceiveData();
        /// <summary>
        /// Called after the derived Calculate and before the send cells' SendData. It runs even
        /// when that Calculate returns a non-zero value.
        /// </summary>
        protected abstract void SendData();
        /// <summary>
        /// Derived step. Returning 0 lets the base send every non-null send cell afterwards.
        /// </summary>
        protected abstract long Calculate(long lOnlyReceveDataNum,
                    ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData,
                    long lOnlySendDataNum,
                    ref McSendOnlyTranInfo[] csOnlySelDataCellData,
                    long lRcvSndDataNum,
                    ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData);
    } //End of class McInterCnnctModel 





    /// <summary>
    /// 送受信の区分
    /// </summary>
    public enum McSndRcvTypeKbn
    {
        /// <summary>
        /// Rcv tags pairs from mutual inputs and Snd tags pairs from mutual outputs. OnlyRcv and
        /// OnlySnd tag non-mutual inputs and outputs, which go to the receive-only and send-only
        /// arrays instead.
        /// </summary>
        Rcv = 1,
        Snd = 2,
        OnlyRcv = 3,
        OnlySnd = 4
    }

    /// <summary>
    /// 相互結合型 変換モデルで使用する計算制御情報
    /// </summary>
    [Serializable]
    public class McInterCnnctModelCalInfo : McCalInfo
    {
        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public McInterCnnctModelCalInfo()
            : base()
        {
        } // End of McInterCnnctModelCalInfo() : constructor
        #endregion

        #region "計算制御情報構造体の内容を複製した新たなオブジェクトを返す : Clone()"
        /// <summary>
        /// 計算制御情報構造体の内容を複製した新たなオブジェクトを返す
        /// </summary>
        /// <returns>計算制御情報構造体の内容を複製したオブジェクト</returns>
        public override McCalInfo Clone()
        {
            // ディープコピー用クラス生成
            McInterCnnctModelCalInfo cIntcnnctInf
              = new McInterCnnctModelCalInfo();

            // ローカル情報のset
            cIntcnnctInf.CopyInfo(this);

            // Clone builds a new instance and fills it through CopyInfo.
            return cIntcnnctInf;
        } // End of Clone()
        #endregion

        #region "入力計算情報構造体のデータを、当該オブジェクトへ複製する。 : CopyInfo("
        /// <summary>
        /// 入力計算情報構造体のデータを、当該オブジェクトへ複製する
        /// </summary>
        /// <param name="csOrgInfo">入力計算情報構造体</param>
        /// <returns>複製成功　成功"true" 失敗"false"</returns>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            // Returns true for any argument. The class declares no fields of its own to copy.
            bool bRtnStatus = true;
            return bRtnStatus;
        } // End of CopyInfo()
        #endregion
    } // End of class McInterCnnctModelCalInfo : McCalInfo


} // End of namespace BelvolorExpansionModel
