/*
 * Keeps per-layer stocks of dissolved N, P, Si and Fe, adds incoming fertilizer to them, and hands
 * them out to photosynthesis connections in proportion to each connection's request. SetProperty
 * binds the shared calculation info m_OcLyrMdlInf and allocates the outer request tables,
 * CheckReceiveDataConnection builds the connection patterns and sizes the inner tables, and
 * Initialize loads starting stocks. ReceiveData gathers supplies and requests, Calculate caps each
 * layer's available amount at the total request and deducts it from the stock, and SendData splits
 * that amount across connections and echoes the stocks to debug connections. SinkingParticle moves
 * particulate Fe and Si down one layer and dissolves part of it back into the stocks.
 */
using System;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.BELVOLOR.Ocean.McOceanSampleModels;
using MiteTro.HYSSOP.CoreImpl.HSData;


namespace MiteTro.BELVOLOR.Ocean.McOceanSampleTest
{
    /// <summary>
    /// The four pattern pairs start as empty objects and are replaced in
    /// CheckReceiveDataConnection, so their contents are only meaningful after that call.
    /// </summary>
    public class MzTestNutrient : MzOceanModelElement
    {

        /// <summary>肥料情報(接続確立用）</summary>
        protected McPatternRdvSndTranInfoPair
            m_csRcvFertilizerCnnct = new McPatternRdvSndTranInfoPair();
        /// <summary>光合成情報(接続確立用）</summary>
        protected McPatternRdvSndTranInfoPair
            m_csRcvPhytoCnnct = new McPatternRdvSndTranInfoPair();

        /// <summary>
        /// Send side of the photosynthesis pattern; its m_RcvInfNum is the connection count used
        /// both for reading requests and for writing shares, and it is the second dimension of the
        /// m_CnctReq tables.
        /// </summary>
        protected McPatternRdvSndTranInfoPair
            m_csSndPhytoCnnct = new McPatternRdvSndTranInfoPair();

        /// <summary>人からの栄養塩を受け取る（接続確立用）</summary>
        protected McPatternRdvSndTranInfoPair
            m_csRcvHmnFertilizerCnnct = new McPatternRdvSndTranInfoPair();

        /// <summary>モデル計算用情報</summary>
        private MzTestNutrientCalInfo m_OcLyrMdlInf;

        /// <summary>水プランクトンの要求接続用</summary>
        private double[][] m_CnctReqN;

        /// <summary>
        /// Same shape as m_CnctReqN: the last request per layer and per photosynthesis connection,
        /// here for P, Si and Fe.
        /// </summary>
        private double[][] m_CnctReqP;
        private double[][] m_CnctReqSi;
        private double[][] m_CnctReqFe;

        protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf,
            long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            // The base result is kept and returned, but the pattern setup below runs whatever it
            // is.
            var asRt = base.CheckReceiveDataConnection(
                ref csErrorInf, lInputDataNum, csInputCellData);

            // ReceivePhotosynthesis reads requests through the receive array of m_csSndPhytoCnnct
            // and SendPhotosynthesis writes shares through its send array.
            ValueTuple<McPatternRdvSndTranInfoPair, McPatternRdvSndTranInfoPair> asTmp =
                    PrepareRcvSndPattern(MzOceanBaseDefine.PHOTOSYNTHESIS);
            m_csRcvPhytoCnnct = asTmp.Item1;
            m_csSndPhytoCnnct = asTmp.Item2;

            m_csRcvFertilizerCnnct = PrepareRcvPattern(MzOceanBaseDefine.BCT_FERTILIZER);
            m_csRcvHmnFertilizerCnnct = PrepareRcvPattern(MzOceanBaseDefine.HUMAN_FERTILIZER);

            // The outer arrays come from SetProperty, so it must run before this method or the
            // indexing below throws NullReferenceException; each inner row gets one slot per
            // photosynthesis connection.
            for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
            {
                m_CnctReqN[i] = new double[m_csSndPhytoCnnct.m_RcvInfNum];
                m_CnctReqP[i] = new double[m_csSndPhytoCnnct.m_RcvInfNum];
                m_CnctReqSi[i] = new double[m_csSndPhytoCnnct.m_RcvInfNum];
                m_CnctReqFe[i] = new double[m_csSndPhytoCnnct.m_RcvInfNum];
                for (int j = 0; j < m_csSndPhytoCnnct.m_RcvInfNum; j++)
                {
                    m_CnctReqN[i][j] = 0.0;
                    m_CnctReqP[i][j] = 0.0;
                    m_CnctReqSi[i][j] = 0.0;
                    m_CnctReqFe[i][j] = 0.0;
                }
            }
            return asRt;
        }

        protected override bool Initialize(ref McPropertyInfoRoot csInitialData,
            long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            // 実装　Start
            m_OcLyrMdlInf.Clear();
            // The Clear call above works on the object bound in SetProperty, so SetProperty must
            // also precede Initialize.
            var asRst = base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);

            // Stocks are only loaded when the initial data is an McInitialInfo, and only layers 0
            // and 1 have keys; any further layer keeps its cleared value.
            if (csInitialData is McInitialInfo init)
            {
                init.GetInfo("N_TotalMass_L0", ref m_OcLyrMdlInf.m_N[0]);
                init.GetInfo("N_TotalMass_L1", ref m_OcLyrMdlInf.m_N[1]);

                init.GetInfo("P_TotalMass_L0", ref m_OcLyrMdlInf.m_P[0]);
                init.GetInfo("P_TotalMass_L1", ref m_OcLyrMdlInf.m_P[1]);

                init.GetInfo("Si_TotalMass_L0", ref m_OcLyrMdlInf.m_Si[0]);
                init.GetInfo("Si_TotalMass_L1", ref m_OcLyrMdlInf.m_Si[1]);

                init.GetInfo("Fe_TotalMass_L0", ref m_OcLyrMdlInf.m_Fe[0]);
                init.GetInfo("Fe_TotalMass_L1", ref m_OcLyrMdlInf.m_Fe[1]);


                // Available amounts start equal to the full stock until Calculate first caps them
                // by the requests.
                for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
                {
                    m_OcLyrMdlInf.m_AvailableN[i] = m_OcLyrMdlInf.m_N[i];
                    m_OcLyrMdlInf.m_AvailableP[i] = m_OcLyrMdlInf.m_P[i];
                    m_OcLyrMdlInf.m_AvailableSi[i] = m_OcLyrMdlInf.m_Si[i];
                    m_OcLyrMdlInf.m_AvailableFe[i] = m_OcLyrMdlInf.m_Fe[i];
                }

                string sWkMsg =
                      "m_N[0]=" + m_OcLyrMdlInf.m_N[0].ToString()
                    + " , m_P[0]=" + m_OcLyrMdlInf.m_P[0].ToString()
                    + " , m_Si[0]=" + m_OcLyrMdlInf.m_Si[0].ToString()
                    + " , m_Fe[0]=" + m_OcLyrMdlInf.m_Fe[0].ToString()
                    ;
                McLog.DebugOut("MzTestNutrient", "Initialize", sWkMsg);
            }
            return asRst;
            // 実装　End
        }

        // 受信のメインルーチン
        protected override void ReceiveData()
        {
            ClearAllCalValue();
            // Both fertilizer sources are added to the stocks before the photosynthesis requests
            // are read.
            ReceiveHmnFertilize();
            ReceiveFertilizer();
            ReceivePhotosynthesis();
        }

        // 送信のメインルーチン
        protected override void SendData()
        {
            SendPhotosynthesis();
            SendDEBUG();
        }

        /// <summary>
        /// Each connection supplies an interpolated cell array indexed by layer, with values 0 to 3
        /// as N, P, Si and Fe, and all connections are summed. For example, two connections giving
        /// 1.5 and 0.5 of N to layer 0 raise m_N[0] by 2.0. Null arrays are skipped.
        /// </summary>
        protected virtual void ReceiveFertilizer()
        {
            for (int iWk1 = 0; iWk1 < m_csRcvFertilizerCnnct.m_RcvInfNum; iWk1++)
            {
                HySCellData[] cellD1 = m_csRcvFertilizerCnnct.m_csRcvInfArry[iWk1].GetInterpolatedCellD1();
                if (cellD1 != null)
                {
                    for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
                    {
                        m_OcLyrMdlInf.m_N[i] += cellD1[i].m_dData[0];
                        m_OcLyrMdlInf.m_P[i] += cellD1[i].m_dData[1];
                        m_OcLyrMdlInf.m_Si[i] += cellD1[i].m_dData[2];
                        m_OcLyrMdlInf.m_Fe[i] += cellD1[i].m_dData[3];
                    }
                }
            }
        }
        /// <summary>
        /// Only cell 0 is read and only layer 0 receives anything from this source.
        /// </summary>
        protected virtual void ReceiveHmnFertilize()
        {
            for (int iWk1 = 0; iWk1 < m_csRcvHmnFertilizerCnnct.m_RcvInfNum; iWk1++)
            {
                HySCellData[] cellD1 = m_csRcvHmnFertilizerCnnct.m_csRcvInfArry[iWk1].GetInterpolatedCellD1();
                if (cellD1 != null)
                {
                    m_OcLyrMdlInf.m_N[0] += cellD1[0].m_dData[0];
                    m_OcLyrMdlInf.m_P[0] += cellD1[0].m_dData[1];

                    // Si and Fe arrive as mass and diameter pairs in slots 2 and 3 and in slots 4
                    // and 5, and are passed to AddIOPMass with the matching density instead of
                    // being added to the dissolved stock; a diameter of zero or less drops that
                    // mass.
                    double dMass = cellD1[0].m_dData[2];
                    double dDiameter = cellD1[0].m_dData[3];

                    if (dDiameter > 0)
                    {
                        m_OcLyrMdlInf.AddIOPMass(
                            MzOceanNutrientCalInfo.Si,
                            0,
                            dMass,
                            dDiameter,
                            m_OcLyrMdlInf.m_Density_Si);
                    }

                    dMass = cellD1[0].m_dData[4];
                    dDiameter = cellD1[0].m_dData[5];
                    if (dDiameter > 0)
                    {
                        m_OcLyrMdlInf.AddIOPMass(
                            MzOceanNutrientCalInfo.Fe,
                            0,
                            dMass,
                            dDiameter,
                            m_OcLyrMdlInf.m_Density_Fe);
                    }

                }
            }
        }
        protected virtual void ReceivePhotosynthesis()
        {
            for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
            {
                // Totals restart at 1e-8 rather than zero, which keeps the divisor in
                // SendPhotosynthesis above zero when no request arrives; with no requests
                // Calculate then caps the available amount at 1e-8.
                m_OcLyrMdlInf.m_ReqN[i] = 0.00000001;
                m_OcLyrMdlInf.m_ReqP[i] = 0.00000001;
                m_OcLyrMdlInf.m_ReqSi[i] = 0.00000001;
                m_OcLyrMdlInf.m_ReqFe[i] = 0.00000001;

            }
            for (int iWk1 = 0; iWk1 < m_csSndPhytoCnnct.m_RcvInfNum; iWk1++)
            {
                HySCellData[] cellD1 = m_csSndPhytoCnnct.m_csRcvInfArry[iWk1].GetInterpolatedCellD1();
                if (cellD1 != null)
                {
                    for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
                    {
                        m_OcLyrMdlInf.m_ReqN[i] += cellD1[i].m_dData[0];
                        m_OcLyrMdlInf.m_ReqP[i] += cellD1[i].m_dData[1];
                        m_OcLyrMdlInf.m_ReqSi[i] += cellD1[i].m_dData[2];
                        m_OcLyrMdlInf.m_ReqFe[i] += cellD1[i].m_dData[3];

                        // The per-connection values are kept for SendPhotosynthesis; a connection
                        // whose array is null this step keeps the values it stored earlier.
                        m_CnctReqN[i][iWk1] = cellD1[i].m_dData[0];
                        m_CnctReqP[i][iWk1] = cellD1[i].m_dData[1];
                        m_CnctReqSi[i][iWk1] = cellD1[i].m_dData[2];
                        m_CnctReqFe[i][iWk1] = cellD1[i].m_dData[3];
                    }
                }
            }
            // Only layer 0 is logged.
            string sWkMsg =
                "m_ReqN[0]=" + m_OcLyrMdlInf.m_ReqN[0].ToString()
                + " , m_ReqP[0]=" + m_OcLyrMdlInf.m_ReqP[0].ToString()
                + " , m_ReqSi[0]=" + m_OcLyrMdlInf.m_ReqSi[0].ToString()
                + " , m_ReqFe[0]=" + m_OcLyrMdlInf.m_ReqFe[0].ToString()
                ;
            McLog.DebugOut("MzTestNutrient", "ReceivePhotosynthesis", sWkMsg);

        }
        /// <summary>
        /// Each connection gets the available amount times its share of the total request. For
        /// example, with 6 of N available and requests of 2 and 4, the total is 6.00000001 and the
        /// shares are just under 2 and 4, so the sum sent stays marginally below the available
        /// amount.
        /// </summary>
        protected virtual void SendPhotosynthesis()
        {
            for (int iWk1 = 0; iWk1 < m_csSndPhytoCnnct.m_RcvInfNum; iWk1++)
            {
                // 送信領域を取得
                HySCellData[] cellD1 = m_csSndPhytoCnnct.m_csSndInfArry[iWk1].PrepareSendCellD1();

                // 警告回避
                if (cellD1 == null)
                {
                    // The loop stops at the first null send area, so that connection and every
                    // later one get nothing this step.
                    break;
                }

                for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
                {
                    cellD1[i].m_dData[0] = m_OcLyrMdlInf.m_AvailableN[i] * m_CnctReqN[i][iWk1] / m_OcLyrMdlInf.m_ReqN[i];
                    cellD1[i].m_dData[1] = m_OcLyrMdlInf.m_AvailableP[i] * m_CnctReqP[i][iWk1] / m_OcLyrMdlInf.m_ReqP[i];
                    cellD1[i].m_dData[2] = m_OcLyrMdlInf.m_AvailableSi[i] * m_CnctReqSi[i][iWk1] / m_OcLyrMdlInf.m_ReqSi[i];
                    cellD1[i].m_dData[3] = m_OcLyrMdlInf.m_AvailableFe[i] * m_CnctReqFe[i][iWk1] / m_OcLyrMdlInf.m_ReqFe[i];
                }

            }
        }

        protected virtual void SendDEBUG()
        {
            for (int iWk1 = 0; iWk1 < m_csDebugSendCnnct.m_RcvInfNum; iWk1++)
            {
                // 送信領域を取得
                HySCellData[] cellD1 = m_csDebugSendCnnct.m_csSndInfArry[iWk1].PrepareSendCellD1();
                if (cellD1 == null)
                {
                    break;
                }

                // Sends the stocks as they stand when SendDEBUG runs, with the layer count taken
                // from m_OcLyrMdlInf.
                for (int i = 0; i < m_OcLyrMdlInf.m_lLayerNumber; i++)
                {
                    cellD1[i].m_dData[0] = m_OcLyrMdlInf.m_N[i];
                    cellD1[i].m_dData[1] = m_OcLyrMdlInf.m_P[i];
                    cellD1[i].m_dData[2] = m_OcLyrMdlInf.m_Si[i];
                    cellD1[i].m_dData[3] = m_OcLyrMdlInf.m_Fe[i];
                }

            }
        }


        protected override long Calculate(long lOnlyReceveDataNum,
            ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData,
            long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData,
            long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
        {
            // 計算用に、時間情報を用意
            double dTime = m_csDltTime.GetTime() / (24.0 * 60.0 * 60.0);
            // Each available amount is the smaller of stock and total request. For example, N 10
            // against a request of 6 gives 6, and N 3 against 6 gives 3; equal values take the
            // else branch with the same result.
            for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
            {
                if (m_OcLyrMdlInf.m_N[i] > m_OcLyrMdlInf.m_ReqN[i])
                {
                    m_OcLyrMdlInf.m_AvailableN[i] = m_OcLyrMdlInf.m_ReqN[i];
                }
                else
                {
                    m_OcLyrMdlInf.m_AvailableN[i] = m_OcLyrMdlInf.m_N[i];
                }

                // P
                if (m_OcLyrMdlInf.m_P[i] > m_OcLyrMdlInf.m_ReqP[i])
                {
                    m_OcLyrMdlInf.m_AvailableP[i] = m_OcLyrMdlInf.m_ReqP[i];
                }
                else
                {
                    m_OcLyrMdlInf.m_AvailableP[i] = m_OcLyrMdlInf.m_P[i];
                }

                // Si
                if (m_OcLyrMdlInf.m_Si[i] > m_OcLyrMdlInf.m_ReqSi[i])
                {
                    m_OcLyrMdlInf.m_AvailableSi[i] = m_OcLyrMdlInf.m_ReqSi[i];
                }
                else
                {
                    m_OcLyrMdlInf.m_AvailableSi[i] = m_OcLyrMdlInf.m_Si[i];
                }

                // FE
                if (m_OcLyrMdlInf.m_Fe[i] > m_OcLyrMdlInf.m_ReqFe[i])
                {
                    m_OcLyrMdlInf.m_AvailableFe[i] = m_OcLyrMdlInf.m_ReqFe[i];
                }
                else
                {
                    m_OcLyrMdlInf.m_AvailableFe[i] = m_OcLyrMdlInf.m_Fe[i];
                }

            }
            // Deducting the available amount, which never exceeds the stock, leaves a stock that
            // was non-negative at zero or above: 10 minus 6 leaves 4, and 3 minus 3 leaves 0.
            for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
            {
                // N
                m_OcLyrMdlInf.m_N[i] -= m_OcLyrMdlInf.m_AvailableN[i];
                m_OcLyrMdlInf.m_P[i] -= m_OcLyrMdlInf.m_AvailableP[i];
                m_OcLyrMdlInf.m_Si[i] -= m_OcLyrMdlInf.m_AvailableSi[i];
                m_OcLyrMdlInf.m_Fe[i] -= m_OcLyrMdlInf.m_AvailableFe[i];
            }

            string sWkMsg =
                "m_AvailableN[0]=" + m_OcLyrMdlInf.m_AvailableN[0].ToString()
                + " , m_AvailableP[0]=" + m_OcLyrMdlInf.m_AvailableP[0].ToString()
                + " , m_AvailableSi[0]=" + m_OcLyrMdlInf.m_AvailableSi[0].ToString()
                + " , m_AvailableFe[0]=" + m_OcLyrMdlInf.m_AvailableFe[0].ToString()
                ;
            McLog.DebugOut("MzTestNutrient", "Calculate", sWkMsg);
            sWkMsg =
                "m_N[0]=" + m_OcLyrMdlInf.m_N[0].ToString()
                + " , m_P[0]=" + m_OcLyrMdlInf.m_P[0].ToString()
                + " , m_Si[0]=" + m_OcLyrMdlInf.m_Si[0].ToString()
                + " , m_Fe[0]=" + m_OcLyrMdlInf.m_Fe[0].ToString()
                ;
            McLog.DebugOut("MzTestNutrient", "Calculate", sWkMsg);

            // Always returns 0.
            return 0;
        }

        /*-------------------------------------------------------*/
        /// <summary>
        /// 懸濁物が落ちていくプロセス計算用のメソッド。
        /// 各層のIOP量を計算している。N、P、Si、Fe。
        /// </summary>
        protected int SinkingParticle()
        {
            double dTime = GetDeltaTime().GetTime();

            double Wall = 0.0;
            double MassTrns = 0.0;

            // dL starts at the total depth less the last layer's length, which is the lower
            // boundary of the second-to-last layer, and shrinks by each layer's length as the loop
            // climbs, so dL minus half the current layer's length is that layer's mid-depth.
            double dL = m_OcLyrMdlInf.m_dDepth - m_OcLyrMdlInf.m_dLayerLength[m_OcLyrMdlInf.m_lLayerNumber - 1];

            // The last layer has no layer below it and is skipped. Working from the bottom up
            // means mass just moved into layer lWk1+1 was already processed, so a particle falls
            // at most one layer per call.
            for (long lWk1 = m_OcLyrMdlInf.m_lLayerNumber - 2; lWk1 >= 0; lWk1--)
            {
                for (int iWk1 = 0; iWk1 < m_OcLyrMdlInf.m_iIOPSizeNum; iWk1++)
                {
                    // 量が０ならなにもしない
                    if (m_OcLyrMdlInf.m_Mass_Fe[lWk1][iWk1] <= 0)
                    {
                        continue;
                    }

                    //Stokesの公式より求めた鉛直速度
                    Wall = dTime
                        * MzOceanModelElement.DroppingV(
                        dL - (m_OcLyrMdlInf.m_dLayerLength[lWk1] / 2.0),
                        m_OcLyrMdlInf.m_IOPSize[iWk1],
                    m_OcLyrMdlInf.m_Density_Fe);

                    // A negative fall distance is skipped, so mass never moves upward here.
                    if (Wall < 0)
                    {
                        continue;
                    }
                    // The fraction moved is fall distance over layer length, capped at the whole
                    // mass. For example, mass 10 with a fall of 2 in a layer 5 long moves 4; a
                    // fall of 8 would give 16 and is capped at 10.
                    MassTrns = m_OcLyrMdlInf.m_Mass_Fe[lWk1][iWk1] * (Wall / m_OcLyrMdlInf.m_dLayerLength[lWk1]);
                    if (MassTrns > m_OcLyrMdlInf.m_Mass_Fe[lWk1][iWk1])
                    {
                        MassTrns = m_OcLyrMdlInf.m_Mass_Fe[lWk1][iWk1];
                    }
                    m_OcLyrMdlInf.m_Mass_Fe[lWk1][iWk1] -= MassTrns;
                    m_OcLyrMdlInf.m_Mass_Fe[lWk1 + 1][iWk1] += MassTrns;
                }

                for (int iWk1 = 0; iWk1 < m_OcLyrMdlInf.m_iIOPSizeNum; iWk1++)
                {

                    // 量が０ならなにもしない
                    if (m_OcLyrMdlInf.m_Mass_Si[lWk1][iWk1] <= 0)
                    {
                        continue;
                    }

                    // Stokesの公式より求めた鉛直速度
                    Wall = dTime
                        * MzOceanModelElement.DroppingV(
                        dL - (m_OcLyrMdlInf.m_dLayerLength[lWk1] / 2.0),
                        m_OcLyrMdlInf.m_IOPSize[iWk1], m_OcLyrMdlInf.m_Density_Si);

                    if (Wall < 0)
                    {
                        continue;
                    }
                    MassTrns = m_OcLyrMdlInf.m_Mass_Si[lWk1][iWk1] * (Wall / m_OcLyrMdlInf.m_dLayerLength[lWk1]);
                    if (MassTrns > m_OcLyrMdlInf.m_Mass_Si[lWk1][iWk1])
                    {
                        MassTrns = m_OcLyrMdlInf.m_Mass_Si[lWk1][iWk1];
                    }
                    m_OcLyrMdlInf.m_Mass_Si[lWk1][iWk1] -= MassTrns;
                    m_OcLyrMdlInf.m_Mass_Si[lWk1 + 1][iWk1] += MassTrns;
                }
                // Moves dL up to the lower boundary of the next layer before that layer is
                // processed.
                dL -= m_OcLyrMdlInf.m_dLayerLength[lWk1];
            }


            // 溶存によるIOPから栄養塩の溶出反応が起こる
            // 栄養塩の溶出量を求める。
            double dWK = 0.0;
            // dWK holds the depth of the current layer's top, so dWK plus half the layer length is
            // its mid-depth for the temperature lookup.
            double MassTo = 0.0;
            for (long j = 0; j < m_OcLyrMdlInf.m_lLayerNumber; j++)
            {
                // 水温による影響
                double rT = (MzOceanModelElement.Temperature(dWK + (m_csOcnBacedlInf.m_dLayerLength[j] / 2.0))
                    + 0.1) / 24.0;// Arrhenius
                // A temperature of 11.9 at mid-depth gives rT = (11.9 + 0.1) / 24 = 0.5, which
                // scales the dissolution of every particle size in that layer.
                for (int k = 0; k < m_OcLyrMdlInf.m_iIOPSizeNum; k++)
                {
                    // Each amount taken from a particulate mass is added to the dissolved stock of
                    // the same layer, so the layer total of particulate plus dissolved is
                    // unchanged by this step.
                    MassTo = rT *
                        m_OcLyrMdlInf.m_SpdDetritusDISSOLVE[j] * m_OcLyrMdlInf.m_Dissolve_Fe * m_OcLyrMdlInf.m_Mass_Fe[j][k];
                    m_OcLyrMdlInf.m_Fe[j] += MassTo;
                    m_OcLyrMdlInf.m_Mass_Fe[j][k] -= MassTo;

                    MassTo = rT *
                        m_OcLyrMdlInf.m_SpdDetritusDISSOLVE[j] * m_OcLyrMdlInf.m_Dissolve_Si * m_OcLyrMdlInf.m_Mass_Si[j][k];
                    m_OcLyrMdlInf.m_Si[j] += MassTo;
                    m_OcLyrMdlInf.m_Mass_Si[j][k] -= MassTo;
                }
                dWK += m_csOcnBacedlInf.m_dLayerLength[j];
            }
            return 0;
        }

        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            base.SetProperty(csCellMdlPropertyInfo);
            // The cast throws InvalidCastException if the calculation info set by the base is of
            // another type; the request tables get one row per layer here, and their rows are
            // sized later in CheckReceiveDataConnection.
            m_OcLyrMdlInf = (MzTestNutrientCalInfo)m_csCalInfo;
            m_CnctReqN = new double[m_OcLyrMdlInf.m_lLayerNumber][];
            m_CnctReqP = new double[m_OcLyrMdlInf.m_lLayerNumber][];
            m_CnctReqSi = new double[m_OcLyrMdlInf.m_lLayerNumber][];
            m_CnctReqFe = new double[m_OcLyrMdlInf.m_lLayerNumber][];

            // Densities and dissolution rates are read only from an McCellModelPropertyInfo;
            // otherwise they keep whatever the calculation info already holds.
            if (csCellMdlPropertyInfo is McCellModelPropertyInfo asCellMdl)
            {
                // 粒子系
                asCellMdl.GetInfo("m_Density_Si", ref m_OcLyrMdlInf.m_Density_Si);
                asCellMdl.GetInfo("m_Dissolve_Si", ref m_OcLyrMdlInf.m_Dissolve_Si);
                asCellMdl.GetInfo("m_Density_Fe", ref m_OcLyrMdlInf.m_Density_Fe);
                asCellMdl.GetInfo("m_Dissolve_Fe", ref m_OcLyrMdlInf.m_Dissolve_Fe);
            }
            // Returns true whatever the base call returned.
            return true;
        }

    }
}
