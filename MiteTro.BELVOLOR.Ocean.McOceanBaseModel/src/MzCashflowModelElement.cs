/*
 * Models one cash-flow participant that swaps per-step values with linked cells through
 * receive/send pairs grouped by pattern. CheckReceiveDataConnection sorts the base connection
 * lists into pairs for the dealing, cash, product, CO2-emission and debug patterns. Each receive
 * method reads interpolated cells, clamps negative values to zero and passes them to the shared
 * m_csOcCashInf object. It also records each partner's share of the total, and the matching send
 * method later splits this element's totals by that share. Trade and cash sends happen only when
 * m_ActionFlg is set, which Calculate does when elapsed time reaches the action span and it calls
 * the abstract HumanAction. Initialize uses m_csOcCashInf, m_csDltTime and m_HmnActTimeSpan, so
 * SetProperty must already have set them.
 */
using System.Collections.Generic;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
    /// <summary>
    /// キャッシュフローモデルのクラス
    /// </summary>
    public abstract class MzCashflowModelElement : McInterCnnctModel
    {
        /// <summary>
        /// Calculation state cast from the base m_csCalInfo. Every receive, send and calculate
        /// method reads and writes through it without a null check, so it must be bound before any
        /// of them run.
        /// </summary>
        protected MzCashflowModelElementCalInfo m_csOcCashInf = null;
        /// <summary>
        /// Gates the trade and cash sends in SendData. Calculate sets it only on steps where
        /// HumanAction runs, SendInitData sets it once, and SendData clears it after every call.
        /// </summary>
        protected bool m_ActionFlg = false;
        /// <summary>
        /// Holds one value per partner on the send side of the cash pattern, filled by
        /// OutcomeReceive from element 2 of each received cell; its length is fixed when
        /// connections are checked.
        /// </summary>
        protected double[] m_ContributionRatioForProduct;
        #region コネクション
        /// <summary>
        /// 入力コネクション:二酸化炭素排出量
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csRcvCO2DmyCnnct = new McPatternRdvSndTranInfoPair();

        /// <summary>
        /// 出力コネクション:酸素消費量
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csSndCO2EmissionCnnct = new McPatternRdvSndTranInfoPair();

        /// <summary>
        /// 入力コネクション:Economy-Capital
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csRcvECBuyCnnct = new McPatternRdvSndTranInfoPair();

        /// <summary>
        /// 出力コネクション:Economy-Capital
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csSndECSellCnnct = new McPatternRdvSndTranInfoPair();

        /// <summary>
        /// 入力コネクション:Production-Capital
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csRcvProductBuyCnnct = new McPatternRdvSndTranInfoPair();

        /// <summary>
        /// 出力コネクション:Production-Capital
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csSndProductSellCnnct = new McPatternRdvSndTranInfoPair();

        /// <summary>
        /// 入力コネクション:Economy-Capital
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csRcvECCashINCnnct = new McPatternRdvSndTranInfoPair();

        /// <summary>
        /// 出力コネクション:Economy-Capital
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csSndECCashOUTCnnct = new McPatternRdvSndTranInfoPair();

        /// <summary>
        /// 出力コネクション：DEBUG
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csDebugSendCnnct = new McPatternRdvSndTranInfoPair();
        #endregion

        /// <summary>
        /// Ignores its arguments and rebuilds every connection pair from the base pattern lists,
        /// then always returns true; each receive and send method depends on the pairs set here.
        /// </summary>
        protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF [] csInputCellData)
        {
            bool bRetBool = true;

            // The 'as' cast yields null if the calculation info is of another type, and the
            // methods that follow would then fail on first use.
            m_csOcCashInf = m_csCalInfo as MzCashflowModelElementCalInfo;

            // For the dealing pattern, the pairs marked Rcv serve BuyerReceive/BuyerSend and the
            // pairs marked Snd serve SellerReceive/SellerSend.
            var inf = PrepareRcvSndPattern(MzOceanBaseDefine.DEALING);
            m_csRcvECBuyCnnct = inf.Receive;
            m_csSndECSellCnnct = inf.Send;

            // Cash pattern: Rcv pairs feed ExpenseReceive/OutcomeSend, Snd pairs feed
            // OutcomeReceive/CostingSend.
            inf = PrepareRcvSndPattern(MzOceanBaseDefine.CHASH);
            m_csRcvECCashINCnnct = inf.Receive;
            m_csSndECCashOUTCnnct = inf.Send;
            // Sized from the cash send side because OutcomeReceive writes it with the same index i
            // it uses on m_csSndECCashOUTCnnct, so this line must follow the cash pattern
            // extraction.
            m_ContributionRatioForProduct = new double[m_csSndECCashOUTCnnct.m_RcvInfNum];

            inf = PrepareRcvSndPattern(MzOceanBaseDefine.PRODUCT);
            m_csRcvProductBuyCnnct = inf.Receive;
            m_csSndProductSellCnnct = inf.Send;

            // Only the Send side of the CO2 pattern is used later; ReceiveO2Consumption reads
            // through its receivers and SendCO2Emission writes through its senders.
            inf = PrepareRcvSndPattern(MzOceanBaseDefine.CO2_EMISSION);
            m_csRcvCO2DmyCnnct = inf.Receive;
            m_csSndCO2EmissionCnnct = inf.Send;

            // The debug pairs come from the send-only list, so they have senders but no receivers.
            m_csDebugSendCnnct = PrepareSndPattern(MzOceanBaseDefine.DEBUG_OUT);
            return bRetBool;
        }

        /// <summary>
        /// Output connections are not checked; always succeeds.
        /// </summary>
        protected override bool CheckSendDataConnection(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF [] csOutputCellData)
        {
            return true;
        }

        /// <summary>
        /// 送受信パターンの抜き出し処理（停止タイミングずれを許容する場合）
        /// </summary>
        /// <param name="csPatternID">抜き出しを行うIDのパターン</param>
        /// <returns>パターンごとの送受信ペア情報</returns>
        protected virtual (McPatternRdvSndTranInfoPair Receive, McPatternRdvSndTranInfoPair Send) PrepareRcvSndPattern(HySID csPatternID)
        {
            // Scans the mutual connection list for the first pattern whose ID equals csPatternID
            // and splits its pairs by m_Kbn. Pairs marked Rcv go to rcvInf and pairs marked Snd go
            // to sndInf, and pairs of any other kind are dropped. Each pair adds both its receiver
            // and its sender, so index j in m_csRcvInfArry and in m_csSndInfArry refers to the
            // same partner. If no pattern matches, both results carry only the pattern ID.
            McPatternRdvSndTranInfoPair rcvInf = new McPatternRdvSndTranInfoPair();
            McPatternRdvSndTranInfoPair sndInf = new McPatternRdvSndTranInfoPair();
            List<McReceiveCellDataIF> rcvlist = new List<McReceiveCellDataIF>();
            List<McSendCellDataIF> sndlist = new List<McSendCellDataIF>();
            List<McReceiveCellDataIF> rcvottlist = new List<McReceiveCellDataIF>();
            List<McSendCellDataIF> sndottlist = new List<McSendCellDataIF>();

            rcvInf.m_PatternID = csPatternID;
            sndInf.m_PatternID = csPatternID;

            for (int i = 0; i < m_csMutualConnectionPatternList.Count; i++)
            {
                // Only the first entry with a matching ID is used; the break below skips any later
                // entry with the same ID.
                if (csPatternID.Equals(m_csMutualConnectionPatternList[i].m_PatternID))
                {
                    for (int j = 0; j < m_csMutualConnectionPatternList[i].m_RcvSndPairList.Count; j++)
                    {
                        var item = m_csMutualConnectionPatternList[i].m_RcvSndPairList[j];
                        if (item.m_Kbn == McSndRcvTypeKbn.Rcv)
                        {
                            rcvlist.Add(item.m_csRcv);
                            sndlist.Add(item.m_csSnd);
                        }
                        else if (item.m_Kbn == McSndRcvTypeKbn.Snd)
                        {
                            rcvottlist.Add(item.m_csRcv);
                            sndottlist.Add(item.m_csSnd);
                        }
                    }

                    // An empty list still yields zero-length arrays, so the per-partner loops in
                    // the receive and send methods simply do nothing. For example, a pattern with
                    // three Rcv pairs and one Snd pair gives rcvInf.m_RcvInfNum 3 and
                    // sndInf.m_RcvInfNum 1.
                    rcvInf.m_RcvInfNum = rcvlist.Count;
                    rcvInf.m_csRcvInfArry = rcvlist.ToArray();
                    rcvInf.m_dRcvRatioData = new double[rcvInf.m_RcvInfNum][];
                    rcvInf.m_csSndInfArry = sndlist.ToArray();
                    rcvInf.m_dSendRatioData = new double[rcvInf.m_RcvInfNum][];

                    sndInf.m_RcvInfNum = rcvottlist.Count;
                    sndInf.m_csRcvInfArry = rcvottlist.ToArray();
                    sndInf.m_dRcvRatioData = new double[sndInf.m_RcvInfNum][];
                    sndInf.m_csSndInfArry = sndottlist.ToArray();
                    sndInf.m_dSendRatioData = new double[sndInf.m_RcvInfNum][];

                    // Each ratio holds one value. The send ratio starts at 1.0, so until a receive
                    // method replaces it, a send gives every partner the full amount rather than a
                    // share.
                    for (int j = 0; j < rcvInf.m_RcvInfNum; j++)
                    {
                        rcvInf.m_dRcvRatioData[j] = new double[1];
                        rcvInf.m_dSendRatioData[j] = new double[1];
                        rcvInf.m_dRcvRatioData[j][0] = 0.0;
                        rcvInf.m_dSendRatioData[j][0] = 1.0;
                    }
                    for (int j = 0; j < sndInf.m_RcvInfNum; j++)
                    {
                        sndInf.m_dRcvRatioData[j] = new double[1];
                        sndInf.m_dSendRatioData[j] = new double[1];
                        sndInf.m_dRcvRatioData[j][0] = 0.0;
                        sndInf.m_dSendRatioData[j][0] = 1.0;
                    }

                    break;
                }
            }

            return(rcvInf, sndInf);
        }

        /// <summary>
        /// 送信パターンの抜き出し処理
        /// </summary>
        /// <param name="csPatternID">抜き出しを行うIDのパターン</param>
        /// <returns>パターンごとのペア情報</returns>
        protected virtual McPatternRdvSndTranInfoPair PrepareSndPattern(HySID csPatternID)
        {
            // Same extraction over the send-only list, keeping only OnlySnd pairs; here
            // m_RcvInfNum counts senders and the receiver array is set to null, so callers may
            // index only m_csSndInfArry.
            McPatternRdvSndTranInfoPair sndInf = new McPatternRdvSndTranInfoPair();
            List<McSendCellDataIF> sndlist = new List<McSendCellDataIF>();

            sndInf.m_PatternID = csPatternID;

            for (int i = 0; i < m_csSendOnlyConnectionPatternList.Count; i++)
            {
                if (csPatternID.Equals(m_csSendOnlyConnectionPatternList[i].m_PatternID))
                {
                    for (int j = 0; j < m_csSendOnlyConnectionPatternList[i].m_RcvSndPairList.Count; j++)
                    {
                        var item = m_csSendOnlyConnectionPatternList[i].m_RcvSndPairList[j];
                        if (item.m_Kbn == McSndRcvTypeKbn.OnlySnd)
                        {
                            sndlist.Add(item.m_csSnd);
                        }
                    }

                    sndInf.m_RcvInfNum = sndlist.Count;
                    // No receivers exist for send-only pairs; indexing this array would throw.
                    sndInf.m_csRcvInfArry = null;
                    sndInf.m_dRcvRatioData = new double[sndlist.Count][];
                    sndInf.m_csSndInfArry = sndlist.ToArray();
                    sndInf.m_dSendRatioData = new double[sndInf.m_RcvInfNum][];

                    for (int j = 0; j < sndInf.m_RcvInfNum; j++)
                    {
                        sndInf.m_dRcvRatioData[j] = new double[1];
                        sndInf.m_dSendRatioData[j] = new double[1];
                        sndInf.m_dRcvRatioData[j][0] = 0.0;
                        sndInf.m_dSendRatioData[j][0] = 1.0;
                    }

                    break;
                }
            }
            return sndInf;
        }

        /// <summary>
        /// 送信パターンの抜き出し処理
        /// </summary>
        /// <param name="csPatternID">抜き出しを行うIDのパターン</param>
        /// <returns>パターンごとのペア情報</returns>
        protected virtual McPatternRdvSndTranInfoPair PrepareRcvPattern(HySID csPatternID)
        {
            // Mirror of PrepareSndPattern over the receive-only list, keeping only OnlyRcv pairs;
            // the sender array is null, so only m_csRcvInfArry may be indexed.
            McPatternRdvSndTranInfoPair rcvInf = new McPatternRdvSndTranInfoPair();
            List<McReceiveCellDataIF> rcvlist = new List<McReceiveCellDataIF>();

            rcvInf.m_PatternID = csPatternID;

            for (int i = 0; i < m_csRcvOnlyConnectionPatternList.Count; i++)
            {
                if (csPatternID.Equals(m_csRcvOnlyConnectionPatternList[i].m_PatternID))
                {
                    for (int j = 0; j < m_csRcvOnlyConnectionPatternList[i].m_RcvSndPairList.Count; j++)
                    {
                        var item = m_csRcvOnlyConnectionPatternList[i].m_RcvSndPairList[j];
                        if (item.m_Kbn == McSndRcvTypeKbn.OnlyRcv)
                        {
                            rcvlist.Add(item.m_csRcv);
                        }
                    }

                    rcvInf.m_RcvInfNum = rcvlist.Count;
                    rcvInf.m_csRcvInfArry = rcvlist.ToArray();
                    rcvInf.m_dRcvRatioData = new double[rcvInf.m_RcvInfNum][];
                    rcvInf.m_csSndInfArry = null;
                    rcvInf.m_dSendRatioData = new double[rcvInf.m_RcvInfNum][];

                    for (int j = 0; j < rcvInf.m_RcvInfNum; j++)
                    {
                        rcvInf.m_dRcvRatioData[j] = new double[1];
                        rcvInf.m_dSendRatioData[j] = new double[1];
                        rcvInf.m_dRcvRatioData[j][0] = 0.0;
                        rcvInf.m_dSendRatioData[j][0] = 1.0;
                    }

                    break;
                }
            }
            return rcvInf;
        }

        /// <summary>
        /// データ受信処理
        /// </summary>
        /// <returns>なし</returns>
        protected override void ReceiveData()
        {
            // Each receive method recomputes the ratios of its own connection only, but all of
            // them write into the same m_csOcCashInf. BuyerReceive and ProductBuyerReceive both
            // forward to its ProductBuyerReceive, and SellerReceive and ProductSellerReceive both
            // forward to its ProductSellerReceive.
            BuyerReceive();
            SellerReceive();
            ProductBuyerReceive();
            ProductSellerReceive();
            OutcomeReceive();
            ExpenseReceive();
            ReceiveO2Consumption();
        }

        /// <summary>
        /// データの送信処理
        /// </summary>
        /// <returns></returns>
        protected override void SendData()
        {
            // Trade and cash values go out only on action steps, while the CO2 values go out on
            // every call. Because the flag is cleared below, a second SendData without a Calculate
            // in between sends only CO2.
            if (m_ActionFlg == true)
            {
                BuyerSend();
                SellerSend();
                ProductBuyerSend();
                ProductSellerSend();
                CostingSend();
                OutcomeSend();
            }
            SendCO2Emission();

            m_ActionFlg = false;
        }

        /// <summary>
        /// 酸素消費量の受信処理
        /// </summary>
        /// <returns></returns>
        protected virtual void ReceiveO2Consumption()
        {

            // Iterates the receivers of the CO2 send connection and adds element 0 of each
            // partner's first cell to m_HmnRcvO2. Calculate lowers that total by m_HmnReqO2 every
            // step. Partners with no data this step are skipped.
            for (int i = 0; i < m_csSndCO2EmissionCnnct.m_RcvInfNum; i++)
            {

                HySCellData[] cellArry = m_csSndCO2EmissionCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (cellArry == null)
                {
                    continue;
                }

                m_csOcCashInf.m_HmnRcvO2 += cellArry[0].m_dData[0];
            }
        }

        /// <summary>
        /// 二酸化炭素排出量の送信処理
        /// </summary>
        /// <returns></returns>
        protected virtual void SendCO2Emission()
        {

            HySCellData[] cellArry = null;

            // Every partner gets the same unsplit values: element 0 is CO2 emitted per step and
            // element 1 is oxygen required per step. A null cell array ends the loop, so the
            // partners after it get nothing this step.
            for (int i = 0; i < m_csSndCO2EmissionCnnct.m_RcvInfNum; i++)
            {
                cellArry = m_csSndCO2EmissionCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (cellArry == null)
                {
                    break;
                }

                cellArry[0].m_dData[0] = m_csOcCashInf.m_HmnCO2Emission; // 二酸化炭素排出量
                cellArry[0].m_dData[1] = m_csOcCashInf.m_HmnReqO2; // 要求酸素量
            }
        }

        /// <summary>
        /// データ受信処理　購入者が受取る関連
        /// </summary>
        /// <returns></returns>
        protected virtual void BuyerReceive()
        {
            // Weights each buyer by element 0 of its cell. The 1e-16 added to each value keeps the
            // sum above zero when all values are 0. For example, two partners at 0 each get
            // 1e-16/2e-16 = 0.5, while partners at 30 and 10 get about 0.75 and 0.25.
            double dSum = 0.0;
            for (int i = 0; i < m_csRcvECBuyCnnct.m_RcvInfNum; i++)
            {
                // 送信要求送信部を使い、セルのデータ配列を取得する
                HySCellData[] cellArry = m_csRcvECBuyCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (cellArry == null)
                {
                    continue;
                }

                // Clamping writes into the received cell array itself, so the zeroed value is what
                // is weighted and forwarded.
                if (cellArry[0].m_dData[0] < 0.0)
                {
                    cellArry[0].m_dData[0] = 0.0;
                }

                dSum += cellArry[0].m_dData[0] + 0.0000000000000001;
                // A partner whose cell is null this step keeps the ratio stored on its last
                // successful receive (0.0 at first), and the second loop still divides that value
                // by dSum.
                m_csRcvECBuyCnnct.m_dRcvRatioData[i][0] = cellArry[0].m_dData[0] + 0.0000000000000001; 

                if (cellArry[0].m_dData[1] < 0.0)
                {
                    cellArry[0].m_dData[1] = 0.0;
                }

                if (cellArry[0].m_dData[2] < 0.0)
                {
                    cellArry[0].m_dData[2] = 0.0;
                }

                m_csOcCashInf.ProductBuyerReceive(cellArry[0].m_dData[0], cellArry[0].m_dData[1], cellArry[0].m_dData[2]);
            }

            for (int i = 0; i < m_csRcvECBuyCnnct.m_RcvInfNum; i++)
            {
                // Shares computed here are what BuyerSend multiplies its totals by on the next
                // action step.
                m_csRcvECBuyCnnct.m_dSendRatioData[i][0] = m_csRcvECBuyCnnct.m_dRcvRatioData[i][0] / dSum;
            }
        }

        /// <summary>
        /// データ送信処理　購入者が送信する関連
        /// </summary>
        /// <returns></returns>
        protected virtual void BuyerSend()
        {
            // 送信先の数だけ送信を繰り返す
            for (int i = 0; i < m_csRcvECBuyCnnct.m_RcvInfNum; i++)
            {
                //キャッシュフロー情報送信用のセルデータ配列を準備する
                HySCellData[] cellArry = m_csRcvECBuyCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                // A missing send buffer ends the loop, so every partner after it is skipped for
                // this step.
                if (cellArry == null)
                {
                    break;
                }

                // 到着した配列に生産計画情報等を設定して
                cellArry[0].m_dData[0] = m_csOcCashInf.m_dDealingChash * m_csRcvECBuyCnnct.m_dSendRatioData[i][0];
                // The product of the total and the share is clamped, so a negative m_dDealingChash
                // sends 0. For example, a total of 100 with shares 0.75 and 0.25 sends 75 and 25.
                if (cellArry[0].m_dData[0] < 0.0)
                {
                    cellArry[0].m_dData[0] = 0.0;
                }

                // The next-step dealing amount is split by the same share as element 0.
                cellArry[0].m_dData[1] = m_csOcCashInf.m_dNextDealingChash * m_csRcvECBuyCnnct.m_dSendRatioData[i][0];
                if (cellArry[0].m_dData[1] < 0.0)
                {
                    cellArry[0].m_dData[1] = 0.0;
                }
            }

            return;
        }

        /// <summary>
        /// データ受信処理　販売者が受取る関連
        /// </summary>
        /// <returns></returns>
        protected virtual void SellerReceive()
        {
            // Sellers are weighted by element 1 of the received cell, not element 0 as for buyers;
            // element 0 is still clamped and forwarded.
            double dSum = 0.0;
            for (int i = 0; i < m_csSndECSellCnnct.m_RcvInfNum; i++)
            {
                // 送信要求送信部を使い、セルのデータ配列を取得する
                HySCellData[] cellArry = m_csSndECSellCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (cellArry == null)
                {
                    continue;
                }

                // 到着したvariableのcellArry[0].dData[1]を[現在の残高]っとする（仕様書では[商品]）
                if (cellArry[0].m_dData[0] < 0.0)   
                {
                    cellArry[0].m_dData[0] = 0.0;
                }

                if (cellArry[0].m_dData[1] < 0.0)
                {
                    cellArry[0].m_dData[1] = 0.0;
                }

                // Same offset and equal-split behaviour as in BuyerReceive, here over element 1.
                dSum += cellArry[0].m_dData[1]+ 0.0000000000000001; 
                m_csSndECSellCnnct.m_dRcvRatioData[i][0] = cellArry[0].m_dData[1] + 0.0000000000000001;

                if (cellArry[0].m_dData[1] < 0.0)
                {
                    cellArry[0].m_dData[1] = 0.0;
                }

                // Both clamped values go to the shared calculation info, which accumulates the
                // seller-side figures.
                m_csOcCashInf.ProductSellerReceive(cellArry[0].m_dData[0], cellArry[0].m_dData[1]);
            }

            for (int i = 0; i < m_csSndECSellCnnct.m_RcvInfNum; i++)
            {
                // These shares weight only element 0 in SellerSend; the unit cost and feed
                // capability are sent whole.
                m_csSndECSellCnnct.m_dSendRatioData[i][0] = m_csSndECSellCnnct.m_dRcvRatioData[i][0] / dSum;
            }
        }

        /// <summary>
        /// データ送信処理　販売者が送信する関連
        /// </summary>
        /// <returns></returns>
        protected virtual void SellerSend()
        {
            // 送信先の数だけ送信を繰り返す
            for (int i = 0; i < m_csSndECSellCnnct.m_RcvInfNum; i++)
            {
                //キャッシュフロー情報送信用のセルデータ配列を準備する
                HySCellData[] cellArry = m_csSndECSellCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (cellArry == null)
                {
                    break;
                }

                // 到着した配列に生産計画情報等を設定して
                cellArry[0].m_dData[0] = m_csOcCashInf.m_dProduct * m_csSndECSellCnnct.m_dSendRatioData[i][0];
                if (cellArry[0].m_dData[0] < 0.0)
                {
                    cellArry[0].m_dData[0] = 0.0;
                }

                // Every partner receives the same unit cost, clamped at 0.
                cellArry[0].m_dData[1] = m_csOcCashInf.m_dPrductUnitCost;
                if (cellArry[0].m_dData[1] < 0.0)
                {
                    cellArry[0].m_dData[1] = 0.0;
                }

                // Feed capability is also sent unsplit to each partner.
                cellArry[0].m_dData[2] = m_csOcCashInf.m_dFeedCapability;
                if (cellArry[0].m_dData[2] < 0.0)
                {
                    cellArry[0].m_dData[2] = 0.0;
                }
            }

            return;
        }

        /// <summary>
        /// データ受信処理　稼働率に基づかない購入者
        /// </summary>
        /// <returns></returns>
        protected virtual void ProductBuyerReceive()
        {
            // Same weighting as BuyerReceive, applied to the product pattern's receive pairs.
            double dSum = 0.0;
            for (int i = 0; i < m_csRcvProductBuyCnnct.m_RcvInfNum; i++)
            {
                // 送信要求送信部を使い、セルのデータ配列を取得する
                HySCellData[] cellArry = m_csRcvProductBuyCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (cellArry == null)
                {
                    continue;
                }

                if (cellArry[0].m_dData[0] < 0.0)
                {
                    cellArry[0].m_dData[0] = 0.0;
                }

                dSum += cellArry[0].m_dData[0] + 0.0000000000000001;
                // The ratio stored here includes the 1e-16 offset, so the shares still sum to 1
                // when every value is zero.
                m_csRcvProductBuyCnnct.m_dRcvRatioData[i][0] = cellArry[0].m_dData[0] + 0.0000000000000001;

                if (cellArry[0].m_dData[1] < 0.0)
                {
                    cellArry[0].m_dData[1] = 0.0;
                }

                if (cellArry[0].m_dData[2] < 0.0)
                {
                    cellArry[0].m_dData[2] = 0.0;
                }

                // Forwards the same way as BuyerReceive, so amounts from both the dealing and the
                // product patterns reach one handler.
                m_csOcCashInf.ProductBuyerReceive(cellArry[0].m_dData[0], cellArry[0].m_dData[1], cellArry[0].m_dData[2]);
            }

            for (int i = 0; i < m_csRcvProductBuyCnnct.m_RcvInfNum; i++)
            {
                // Shares used by ProductBuyerSend.
                m_csRcvProductBuyCnnct.m_dSendRatioData[i][0] = m_csRcvProductBuyCnnct.m_dRcvRatioData[i][0] / dSum;
            }
        }

        /// <summary>
        /// データ送信処理　稼働率に基づかない購入者　製品在庫を使用せずに支払い
        /// </summary>
        /// <returns></returns>
        protected virtual void ProductBuyerSend()
        {
            // 送信先の数だけ送信を繰り返す
            for (int i = 0; i < m_csRcvProductBuyCnnct.m_RcvInfNum; i++)
            {
                //キャッシュフロー情報送信用のセルデータ配列を準備する
                HySCellData[] cellArry = m_csRcvProductBuyCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                // A missing buffer stops sending to this and all later partners.
                if (cellArry == null)
                {
                    break;
                }

                // 到着した配列に生産計画情報等を設定して
                cellArry[0].m_dData[0] = m_csOcCashInf.m_dDealingChash * m_csRcvProductBuyCnnct.m_dSendRatioData[i][0];
                if (cellArry[0].m_dData[0] < 0.0)
                {
                    cellArry[0].m_dData[0] = 0.0;
                }

                // The next-step amount is split by the same shares.
                cellArry[0].m_dData[1] = m_csOcCashInf.m_dNextDealingChash * m_csRcvProductBuyCnnct.m_dSendRatioData[i][0];
                if (cellArry[0].m_dData[1] < 0.0)
                {
                    cellArry[0].m_dData[1] = 0.0;
                }
            }

            return;
        }

        /// <summary>
        /// データ受信処理　稼働率に基づかない販売者
        /// </summary>
        /// <returns></returns>
        protected virtual void ProductSellerReceive()
        {
            // Weights by element 1 like SellerReceive; unlike it, element 0 is forwarded without
            // being clamped.
            double dSum = 0.0;
            for (int i = 0; i < m_csSndProductSellCnnct.m_RcvInfNum; i++)
            {
                // 送信要求送信部を使い、セルのデータ配列を取得する
                HySCellData[] cellArry = m_csSndProductSellCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (cellArry == null)
                {
                    continue;
                }

                if (cellArry[0].m_dData[1] < 0.0)
                {
                    cellArry[0].m_dData[1] = 0.0;
                }

                dSum += cellArry[0].m_dData[1] + 0.0000000000000001;
                // Stored ratio includes the 1e-16 offset so dSum is never zero when at least one
                // partner returns data.
                m_csSndProductSellCnnct.m_dRcvRatioData[i][0] = cellArry[0].m_dData[1] + 0.0000000000000001;

                if (cellArry[0].m_dData[1] < 0.0)
                {
                    cellArry[0].m_dData[1] = 0.0;
                }

                // Element 0 is passed as received, possibly negative.
                m_csOcCashInf.ProductSellerReceive(cellArry[0].m_dData[0], cellArry[0].m_dData[1]);
            }

            for (int i = 0; i < m_csSndProductSellCnnct.m_RcvInfNum; i++)
            {
                // Shares for ProductSellerSend's product split.
                m_csSndProductSellCnnct.m_dSendRatioData[i][0] = m_csSndProductSellCnnct.m_dRcvRatioData[i][0] / dSum;
            }
        }

        /// <summary>
        /// データ送信処理　稼働率に基づかない販売者　USABE_RATEを出力しない
        /// </summary>
        /// <returns></returns>
        protected virtual void ProductSellerSend()
        {
            // 送信先の数だけ送信を繰り返す
            for (int i = 0; i < m_csSndProductSellCnnct.m_RcvInfNum; i++)
            {
                //キャッシュフロー情報送信用のセルデータ配列を準備する
                HySCellData[] cellArry = m_csSndProductSellCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (cellArry == null)
                {
                    break;
                }

                // 到着した配列に生産計画情報等を設定して
                cellArry[0].m_dData[0] = m_csOcCashInf.m_dProduct * m_csSndProductSellCnnct.m_dSendRatioData[i][0];
                if (cellArry[0].m_dData[0] < 0.0)
                {
                    cellArry[0].m_dData[0] = 0.0;
                }

                // Unit cost sent whole to every partner.
                cellArry[0].m_dData[1] = m_csOcCashInf.m_dPrductUnitCost;
                if (cellArry[0].m_dData[1] < 0.0)
                {
                    cellArry[0].m_dData[1] = 0.0;
                }

                // Feed capability sent whole to every partner.
                cellArry[0].m_dData[2] = m_csOcCashInf.m_dFeedCapability;
                if (cellArry[0].m_dData[2] < 0.0)
                {
                    cellArry[0].m_dData[2] = 0.0;
                }

                // Elements 3 and 4 are always written as 0, so the cell data must have at least
                // five elements.
                cellArry[0].m_dData[3] = 0.0;
                cellArry[0].m_dData[4] =0.0; 
            }

            return;
        }

        /// <summary>
        /// データ受信処理　経費を使用する関連
        /// </summary>
        /// <returns></returns>
        protected virtual void OutcomeReceive()
        {
            // Reset at the start of each receive, so a value loaded for m_EstimatedCost in
            // Initialize does not carry past the first ReceiveData.
            m_csOcCashInf.m_EstimatedCost = 0.0;

            double dSum = 0.0;
            // Reads from the receivers of the cash pattern's Snd pairs and weights each partner by
            // element 0.
            for (int i = 0; i < m_csSndECCashOUTCnnct.m_RcvInfNum; i++)
            {
                // 送信要求送信部を使い、セルのデータ配列を取得する
                HySCellData[] cellArry = m_csSndECCashOUTCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (cellArry == null)
                {
                    continue;
                }

                if (cellArry[0].m_dData[0] < 0.0)
                {
                    cellArry[0].m_dData[0] = 0.0;
                }

                dSum += cellArry[0].m_dData[0] + 0.0000000000000001;
                m_csSndECCashOUTCnnct.m_dRcvRatioData[i][0] = cellArry[0].m_dData[0] + 0.0000000000000001;   

                if (cellArry[0].m_dData[1] < 0.0)
                {
                    cellArry[0].m_dData[1] = 0.0;
                }

                // Element 2 is stored unclamped per partner; the index matches the array sized in
                // CheckReceiveDataConnection.
                m_ContributionRatioForProduct[i]= cellArry[0].m_dData[2];

                // All three values go to the calculation info after the clamps on elements 0 and
                // 1.
                m_csOcCashInf.BuyerReceiveOutcom(cellArry[0].m_dData[0], cellArry[0].m_dData[1], cellArry[0].m_dData[2]);
            }

            for (int i = 0; i < m_csSndECCashOUTCnnct.m_RcvInfNum; i++)
            {
                // Shares that CostingSend applies to m_OrdersPlaced and m_Payment.
                m_csSndECCashOUTCnnct.m_dSendRatioData[i][0] = m_csSndECCashOUTCnnct.m_dRcvRatioData[i][0] / dSum;
            }
        }

        /// <summary>
        /// データ送信処理　原価
        /// </summary>
        /// <returns></returns>
        protected virtual void CostingSend()
        {
            // 送信先の数だけ送信を繰り返す
            for (int i = 0; i < m_csSndECCashOUTCnnct.m_RcvInfNum; i++)
            {
                //キャッシュフロー情報送信用のセルデータ配列を準備する
                HySCellData[] cellArry = m_csSndECCashOUTCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                // A missing buffer ends sending for this and later partners.
                if (cellArry == null)
                {
                    break;
                }

                // Orders placed split by share, clamped at 0; a total of 50 with shares 0.6 and
                // 0.4 sends 30 and 20.
                cellArry[0].m_dData[0] = m_csOcCashInf.m_OrdersPlaced * m_csSndECCashOUTCnnct.m_dSendRatioData[i][0];
                if (cellArry[0].m_dData[0] < 0.0)
                {
                    cellArry[0].m_dData[0] = 0.0;
                }

                // Payment split by the same share.
                cellArry[0].m_dData[1] = m_csOcCashInf.m_Payment * m_csSndECCashOUTCnnct.m_dSendRatioData[i][0];
                if (cellArry[0].m_dData[1] < 0.0)
                {
                    cellArry[0].m_dData[1] = 0.0;
                }
            }

            return;
        }

        /// <summary>
        /// データ受信処理　経費を受取る関連
        /// </summary>
        /// <returns></returns>
        protected virtual void ExpenseReceive()
        {
            // Reads the cash pattern's Rcv pairs and weights each partner by element 0, using the
            // same offset scheme as the other receives.
            double dSum = 0.0;
            for (int i = 0; i < m_csRcvECCashINCnnct.m_RcvInfNum; i++)
            {
                // 送信要求送信部を使い、セルのデータ配列を取得する
                HySCellData[] cellArry = m_csRcvECCashINCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (cellArry == null)
                {
                    continue;
                }

                if (cellArry[0].m_dData[0] < 0.0)
                {
                    cellArry[0].m_dData[0] = 0.0;
                }

                dSum += cellArry[0].m_dData[0] + 0.0000000000000001;
                m_csRcvECCashINCnnct.m_dRcvRatioData[i][0] = cellArry[0].m_dData[0] + 0.0000000000000001;

                if (cellArry[0].m_dData[1] < 0.0)
                {
                    cellArry[0].m_dData[1] = 0.0;
                }

                // Both clamped values are forwarded to SellerReceivePayment on the shared
                // calculation info.
                m_csOcCashInf.SellerReceivePayment(cellArry[0].m_dData[0], cellArry[0].m_dData[1]);
            }

            for (int i = 0; i < m_csRcvECCashINCnnct.m_RcvInfNum; i++)
            {
                // Shares used by OutcomeSend.
                m_csRcvECCashINCnnct.m_dSendRatioData[i][0] = m_csRcvECCashINCnnct.m_dRcvRatioData[i][0] / dSum;
            }
        }

        /// <summary>
        /// データ送信処理　経費を送信する関連
        /// </summary>
        /// <returns></returns>
        protected virtual void OutcomeSend()
        {
            // 送信先の数だけ送信を繰り返す
            for (int i = 0; i < m_csRcvECCashINCnnct.m_RcvInfNum; i++)
            {
                //キャッシュフロー情報送信用のセルデータ配列を準備する
                HySCellData[] cellArry = m_csRcvECCashINCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                // A missing buffer ends sending for this and later partners.
                if (cellArry == null)
                {
                    break;
                }

                // The claimed amount is split by share.
                cellArry[0].m_dData[0] = m_csOcCashInf.m_Claimed * m_csRcvECCashINCnnct.m_dSendRatioData[i][0];
                if (cellArry[0].m_dData[0] < 0.0)
                {
                    cellArry[0].m_dData[0] = 0.0;
                }

                // The estimated cost is split by the same share.
                cellArry[0].m_dData[1] = m_csOcCashInf.m_EstimatedCost * m_csRcvECCashINCnnct.m_dSendRatioData[i][0];
                if (cellArry[0].m_dData[1] < 0.0)
                {
                    cellArry[0].m_dData[1] = 0.0;
                }

                // The contribution ratio is sent whole to every partner and is not clamped.
                cellArry[0].m_dData[2] = m_csOcCashInf.m_ContributionRatioForProduct;

            }
        }

        /// <summary>
        /// データ送信処理　DEBUG
        /// </summary>
        /// <returns></returns>
        protected virtual void SendDEBUG()
        {
            // Writes six unsplit values to each debug partner, so each cell needs at least six
            // elements. A null buffer skips only that partner (continue), unlike the other send
            // methods, which stop.
            for (int i = 0; i < m_csDebugSendCnnct.m_RcvInfNum; i++)
            {
                //送信用のセルデータ配列を準備する
                HySCellData[] cellArry = m_csDebugSendCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (cellArry == null)
                {
                    continue;
                }

                cellArry[0].m_dData[0] = m_csOcCashInf.m_Chash;
                cellArry[0].m_dData[1] = m_csOcCashInf.m_NonMaterial_Val;
                cellArry[0].m_dData[2] = m_csOcCashInf.m_OrdersPlaced;
                cellArry[0].m_dData[3] = m_csOcCashInf.m_Payment;
                cellArry[0].m_dData[4] = m_csOcCashInf.m_Claimed;
                cellArry[0].m_dData[5] = m_csOcCashInf.m_EstimatedCost;
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <returns></returns>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            // When the initial data is not McInitialInfo, nothing is cleared or loaded, but the
            // flag is still reset and true returned.
            McInitialInfo csInitInfoGetter = csInitialData as McInitialInfo;
            if (null != csInitInfoGetter)
            {
                double dTimeUnitPerDay = m_csDltTime.GetTime() / 3600.0 / 24.0;

                // Clears the calculation state before the loads below, so values not loaded here
                // keep whatever Clear leaves.
                m_csOcCashInf.Clear();

                // Starts the counter one step short of the span plus one second, so the first
                // Calculate reaches the span and acts. With a span of 86400 and a step of 3600, it
                // starts at 82801 and reaches 86401 after one step. It then carries 1 forward and
                // acts again every 24 steps.
                m_csOcCashInf.m_WorkTime = m_csOcCashInf.m_HmnActTimeSpan - m_csDltTime.TotalSec() + 1;

                csInitInfoGetter.GetInfo("m_Facility", ref m_csOcCashInf.m_Facility);
                csInitInfoGetter.GetInfo("m_DepreciationRate", ref m_csOcCashInf.m_DepreciationRate);
                csInitInfoGetter.GetInfo("m_CapitalStock", ref m_csOcCashInf.m_CapitalStock);
                csInitInfoGetter.GetInfo("m_Chash", ref m_csOcCashInf.m_Chash);
                csInitInfoGetter.GetInfo("m_Debt", ref m_csOcCashInf.m_Debt);
                csInitInfoGetter.GetInfo("m_DebtInterestRate", ref m_csOcCashInf.m_DebtInterestRate);
                csInitInfoGetter.GetInfo("m_Credit", ref m_csOcCashInf.m_Credit);
                csInitInfoGetter.GetInfo("m_CreditInterestRate", ref m_csOcCashInf.m_CreditInterestRate);

                csInitInfoGetter.GetInfo("m_dNextDealingChash", ref m_csOcCashInf.m_dNextDealingChash);
                // The key "m_dNowUnitCost" loads into m_dPrductUnitCost; the key and field names
                // differ.
                csInitInfoGetter.GetInfo("m_dNowUnitCost", ref m_csOcCashInf.m_dPrductUnitCost);
                csInitInfoGetter.GetInfo("m_OrdersPlaced", ref m_csOcCashInf.m_OrdersPlaced);

                csInitInfoGetter.GetInfo("m_EstimatedCost", ref m_csOcCashInf.m_EstimatedCost);

            }
            m_ActionFlg = false;
            return (true);
        }

        protected override bool SendInitData(long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
        {
            // Forces a full send of trade and cash values at start, whatever Calculate would
            // decide.
            m_ActionFlg = true;
            SendData();
            return (true);
        }

        protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
        {
            // Cleared first so the flag is true only on steps where the span is reached below.
            m_ActionFlg = false;

            // Adds the step length in seconds; the span is also in seconds, converted in
            // SetHumanActionSpanTime.
            m_csOcCashInf.m_WorkTime += m_csDltTime.TotalSec();
            if (m_csOcCashInf.m_WorkTime >= m_csOcCashInf.m_HmnActTimeSpan)
            {
                m_ActionFlg = true;
                // Subtracting the span instead of zeroing keeps the overshoot, so action steps
                // stay on a fixed period.
                m_csOcCashInf.m_WorkTime -= m_csOcCashInf.m_HmnActTimeSpan;

                HumanAction();
            }

            // Oxygen required per step is removed on every step, not only on action steps.
            m_csOcCashInf.m_HmnRcvO2 -= m_csOcCashInf.m_HmnReqO2;

            // Always returns 0; HumanAction's return value is not used.
            return 0;
        }
        /// <summary>
        /// Subclasses supply the per-action behaviour, run only on steps where the work-time
        /// counter reaches the span.
        /// </summary>
        protected abstract long HumanAction();

        /// <summary>
        /// プロパティ情報の登録
        /// </summary>
        /// <param name="csCellMdlPropertyInfo">セルモデルプロパティ情報</param>
        /// <returns></returns>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // Base properties first, because m_csCalInfo is read right after.
            base.SetProperty(csCellMdlPropertyInfo);

            // A hard cast, unlike the 'as' in CheckReceiveDataConnection, so an info object of
            // another type throws here.
            m_csOcCashInf = (MzCashflowModelElementCalInfo)m_csCalInfo;

            McCellModelPropertyInfo csPrptyInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;

            // The step time must be set before SetHumanActionCO2Emission, which converts daily
            // amounts using m_csDltTime; if the property info is not McCellModelPropertyInfo, none
            // of these are set and true is still returned.
            if (null != csPrptyInfo)
            {
                //経過時刻の更新
                m_csDltTime = new HySTime(csPrptyInfo.GetStepTime());

                // 人間の稼働時間を設定する
                SetHumanActionSpanTime(ref csPrptyInfo);

                //二酸化炭素排出量を設定する
                SetHumanActionCO2Emission(ref csPrptyInfo);

                // Loaded into the calculation info and sent unsplit as element 2 by OutcomeSend.
                csPrptyInfo.GetInfo("m_ContributionRatioForProduct", ref m_csOcCashInf.m_ContributionRatioForProduct);
            }
            return (true);
        }

        /// <summary>
        /// 人間の稼働時間を設定する
        /// </summary>
        /// <param name="csPrptyInfo">セルモデルプロパティ情報</param>
        /// <returns></returns>
        protected virtual void SetHumanActionSpanTime(ref McCellModelPropertyInfo csPrptyInfo)
        {
            double dTempData = 0.0;
            // The property is read in days.
            csPrptyInfo.GetInfo("m_HmnActTimeSpan", ref dTempData);
            // Days become seconds to match m_csDltTime.TotalSec(); 0.5 becomes 43200.
            m_csOcCashInf.m_HmnActTimeSpan = dTempData * 24.0 * 3600.0;
            return;
        }

        /// <summary>
        /// 二酸化炭素排出量を設定する
        /// </summary>
        /// <param name="csPrptyInfo">セルモデルプロパティ情報</param>
        /// <returns></returns>
        protected virtual void SetHumanActionCO2Emission(ref McCellModelPropertyInfo csPrptyInfo)
        {
            // Fraction of a day covered by one step; a 3600-second step gives 1/24.
            double dTimeUnitPerDay = m_csDltTime.GetTime() / 3600.0 / 24.0;

            double dTemp = 0.0;
            csPrptyInfo.GetInfo("m_HmnCO2EmissionDay", ref dTemp);
            // The property is in kg per day and is stored in grams.
            m_csOcCashInf.m_HmnCO2EmissionDay = dTemp * 1000.0; // 単位に注意　kg → g
            // Per-step emission; 1 kg/day at a one-hour step gives 1000/24, about 41.7 g.
            m_csOcCashInf.m_HmnCO2Emission = m_csOcCashInf.m_HmnCO2EmissionDay * dTimeUnitPerDay; // 単位に注意　g/day → g/(stepの時間)
            // Oxygen required per step is the same per-step emission scaled by
            // MzOceanBaseDefine.HMN_O2_REQ.
            m_csOcCashInf.m_HmnReqO2 = MzOceanBaseDefine.HMN_O2_REQ * m_csOcCashInf.m_HmnCO2EmissionDay * dTimeUnitPerDay; // 単位に注意　g/day → g/(stepの時間)
        }
    }
}
