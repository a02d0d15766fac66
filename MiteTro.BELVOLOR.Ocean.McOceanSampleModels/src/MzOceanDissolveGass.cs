/*
 * Models dissolved O2 and CO2 per ocean layer as one pool that the PhytoCO2 and BREATHING
 * connections take from and add to. The Receive methods gather requests and returned gases, and
 * store each receiver's share of its layer's total request. Calculate limits what can be handed
 * out to what the pool holds, vents surface gas above fixed saturation values, mixes adjacent
 * layers and applies the stream terms. The Send methods then split the amount Calculate made
 * available by those shares. MzOceanDissolveGassCalInfo holds the per-layer arrays, which
 * SetLayerNum sizes, and a rolling daily sum of net gas per layer.
 */
using System;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;


namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    /// <summary>
    /// Per-layer working values live in m_OcLyrMdlInf. Loops bounded by
    /// m_csOcnBacedlInf.m_lLayerNumber index arrays sized by m_OcLyrMdlInf.m_lLayerNumber, so the
    /// first count must not exceed the second.
    /// </summary>
    public class MzOceanDissolveGass : MzOceanModelElement
    {

        /// <summary>
        /// Typed view of the base m_csCalInfo, assigned only in SetProperty and null until then.
        /// </summary>
        MzOceanDissolveGassCalInfo m_OcLyrMdlInf;



        protected McPatternRdvSndTranInfoPair m_csRcvPhytoCO2Cnnct = new McPatternRdvSndTranInfoPair();
        /// <summary>
        /// m_csSndPhytoCO2Cnnct carries the CO2_ABSORPTION exchange both ways: incoming requests
        /// through its receive array and CO2 grants through its send array.
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csSndPhytoCO2Cnnct = new McPatternRdvSndTranInfoPair();
        /// <summary>
        /// m_csRcvGassDissolveCnnct serves both directions of the GASS_DISSOLVE exchange, through
        /// its receive and send arrays.
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csRcvGassDissolveCnnct = new McPatternRdvSndTranInfoPair();
        protected McPatternRdvSndTranInfoPair m_csSndDmyCnnct = new McPatternRdvSndTranInfoPair();

        public MzOceanDissolveGass()
        {
        }

        /// <summary>
        /// Ignores x and y and returns the single shared info object, so every position sees the
        /// same values.
        /// </summary>
        public MzOceanDissolveGassCalInfo GetDslvGasCalInfo(long x, long y)
        {
            return m_OcLyrMdlInf;
        }

        protected override bool CheckReceiveDataConnection(ref MiteTro.BELVOLOR.Interface.Data.McStructErrorInfo csErrorInf, long lInputDataNum, MiteTro.BELVOLOR.Interface.Data.McReceiveCellDataIF[] csInputCellData)
        {
            bool bRes;
            (McPatternRdvSndTranInfoPair csRcvCnt, McPatternRdvSndTranInfoPair csSndCnt) cnnct;

            // This method returns the base result; the pattern setup below runs whatever that
            // result is.
            bRes = base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);

            // Replaces the pairs created at construction with the receive/send pairs prepared for
            // the CO2_ABSORPTION pattern.
            cnnct = PrepareRcvSndPattern(MzOceanBaseDefine.CO2_ABSORPTION);
            m_csRcvPhytoCO2Cnnct = cnnct.csRcvCnt;
            m_csSndPhytoCO2Cnnct = cnnct.csSndCnt;

            // Same replacement for the GASS_DISSOLVE pattern.
            cnnct = PrepareRcvSndPattern(MzOceanBaseDefine.GASS_DISSOLVE);
            m_csRcvGassDissolveCnnct = cnnct.csRcvCnt;
            m_csSndDmyCnnct = cnnct.csSndCnt;

            return bRes;
        }



        protected override bool Initialize(ref MiteTro.BELVOLOR.Interface.Data.McPropertyInfoRoot csInitialData, long lInputDataNum, ref MiteTro.BELVOLOR.Interface.Data.McReceiveCellDataIF[] csInputCellData)
        {
            // Clear dereferences m_OcLyrMdlInf and its per-layer arrays. SetProperty and
            // SetLayerNum must therefore have run before this line.
            m_OcLyrMdlInf.Clear();

            bool bRes = base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);

            McInitialInfo csInitial = csInitialData as McInitialInfo;
            if (csInitial != null)
            {
                // Resets the rolling-average clock, so the first daily mean comes only after a
                // full ONEDAY_SEC of steps.
                m_OcLyrMdlInf.m_DaySec = 0;//初期計算ステップ(秒)

                // Fixed keys fill indexes 0 to 6, so m_O2 and m_CO2 must hold at least seven
                // layers.
                csInitial.GetInfo("O2_TotalMass_L0", ref m_OcLyrMdlInf.m_O2[0]);// --- O2           
                csInitial.GetInfo("O2_TotalMass_L1", ref m_OcLyrMdlInf.m_O2[1]);// --- O2           
                csInitial.GetInfo("O2_TotalMass_L2", ref m_OcLyrMdlInf.m_O2[2]);// --- O2           
                csInitial.GetInfo("O2_TotalMass_L3", ref m_OcLyrMdlInf.m_O2[3]);// --- O2           
                csInitial.GetInfo("O2_TotalMass_L4", ref m_OcLyrMdlInf.m_O2[4]);// --- O2           
                csInitial.GetInfo("O2_TotalMass_L5", ref m_OcLyrMdlInf.m_O2[5]);// --- O2           
                csInitial.GetInfo("O2_TotalMass_L6", ref m_OcLyrMdlInf.m_O2[6]);// --- O2         


                csInitial.GetInfo("CO2_TotalMass_L0", ref m_OcLyrMdlInf.m_CO2[0]);// --- CO2  
                csInitial.GetInfo("CO2_TotalMass_L1", ref m_OcLyrMdlInf.m_CO2[1]);// --- CO2  
                csInitial.GetInfo("CO2_TotalMass_L2", ref m_OcLyrMdlInf.m_CO2[2]);// --- CO2  
                csInitial.GetInfo("CO2_TotalMass_L3", ref m_OcLyrMdlInf.m_CO2[3]);// --- CO2  
                csInitial.GetInfo("CO2_TotalMass_L4", ref m_OcLyrMdlInf.m_CO2[4]);// --- CO2  
                csInitial.GetInfo("CO2_TotalMass_L5", ref m_OcLyrMdlInf.m_CO2[5]);// --- CO2  
                csInitial.GetInfo("CO2_TotalMass_L6", ref m_OcLyrMdlInf.m_CO2[6]);// --- CO2  

                // Surface values mirror layer 0, so the first SendGassDissolve reports the
                // starting surface contents.
                m_OcLyrMdlInf.m_SurfaceO2 = m_OcLyrMdlInf.m_O2[0];// --- O2濃度
                m_OcLyrMdlInf.m_SurfaceCO2 = m_OcLyrMdlInf.m_CO2[0];// --- CO2濃度

                // Available amounts start as the whole pool, so sends made before the first
                // Calculate can hand out all of a layer.
                for (int i = 0; i < m_OcLyrMdlInf.m_lLayerNumber; i++)
                {
                    m_OcLyrMdlInf.m_AvailableCO2[i] = m_OcLyrMdlInf.m_CO2[i];
                    m_OcLyrMdlInf.m_AvailableO2[i] = m_OcLyrMdlInf.m_O2[i];
                }


                // A ratio of 1 gives each receiver the full available amount until
                // ReceivePhytoCO2Absorption works out real shares. With two receivers, each would
                // be sent the whole layer.
                for (int i = 0; i < m_csSndPhytoCO2Cnnct.m_RcvInfNum; i++)
                {
                    for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
                    {
                        m_csSndPhytoCO2Cnnct.m_dSendRatioData[i][j] = 1;
                    }//j
                }//i



                // Same start-up ratio of 1 for the breathing connection, whose arrays come from
                // the base class.
                for (int i = 0; i < m_csSndBreathingCnnct.m_RcvInfNum; i++)
                {
                    for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
                    {
                        m_csSndBreathingCnnct.m_dSendRatioData[i][j] = 1;
                    }//j
                }//i

            }//initial != null


            return bRes;
        }



        /// <summary>
        /// Each receive resets its own request total and only adds into the shared amounts, so the
        /// order of these calls does not change the result.
        /// </summary>
        protected override void ReceiveData()
        {
            ReceivePhytoCO2Absorption();
            ReceiveBREATHING();
            ReceiveGassDissolve();
        }



        /// <summary>
        /// The sends read what Calculate left (available amounts, emissions, surface values)
        /// together with the shares stored during receive; SendDEBUG only reports.
        /// </summary>
        protected override void SendData()
        {
            SendPhytoCO2Absorption();
            SendBREATHING();
            SendGassDissolve();
            SendDEBUG();
        }



        protected virtual void ReceivePhytoCO2Absorption()
        {
            for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
            {
                // With no requests at all, each share later becomes 0 / 1e-8 = 0 rather than NaN.
                m_OcLyrMdlInf.m_ReqedCO2[j] = 0.00000001;//分母に0大きな数値が掛かるとバグるのでゼロはふっとばす
            }

            for (int i = 0; i < m_csSndPhytoCO2Cnnct.m_RcvInfNum; i++)
            {
                // A null result skips this receiver for the step. Its old value stays in
                // m_dRcvRatioData and still feeds the share computed below.
                HySCellData[] csCellData = m_csSndPhytoCO2Cnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (csCellData != null)
                {

                    for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
                    {
                        // Element 0 is O2 coming back from the receiver. It is added to
                        // m_csOcnBacedlInf.m_O2 and to the daily net-O2 sum.
                        m_csOcnBacedlInf.m_O2[j] += csCellData[j].m_dData[0];

                        m_OcLyrMdlInf.m_SumO2Emission[j] += csCellData[j].m_dData[0];
                       
                        // Element 1 is this receiver's CO2 request, kept per receiver and summed
                        // per layer.
                        m_csSndPhytoCO2Cnnct.m_dRcvRatioData[i][j] = csCellData[j].m_dData[1];
                        m_OcLyrMdlInf.m_ReqedCO2[j] += csCellData[j].m_dData[1];
                    }//j
                }
            }//i

            for (int i = 0; i < m_csSndPhytoCO2Cnnct.m_RcvInfNum; i++)
            {
                for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
                {
                    // Share of the layer's total request. For example, requests of 3 and 1 give
                    // about 0.75 and 0.25; the 1e-8 floor shifts these only slightly.
                    m_csSndPhytoCO2Cnnct.m_dSendRatioData[i][j] = m_csSndPhytoCO2Cnnct.m_dRcvRatioData[i][j] / m_OcLyrMdlInf.m_ReqedCO2[j];
                }//j
            }//i



        }



        protected virtual void SendPhytoCO2Absorption()
        {
            HySCellData[] csCellDt = null;
            for (int i = 0; i < m_csSndPhytoCO2Cnnct.m_RcvInfNum; i++)
            {
                // A null send buffer ends the loop, so later receivers get nothing this step.
                csCellDt = m_csSndPhytoCO2Cnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (csCellDt == null)
                {
                    break;
                }

                for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
                {
                    // Grant = available CO2 × share. With requests 3 and 1 and a pool of 2,
                    // Calculate makes 2 available, so the receivers get 1.5 and 0.5. With a pool
                    // of 10, about 4 is available and each gets what it asked for.
                    csCellDt[j].m_dData[0] = m_OcLyrMdlInf.m_AvailableCO2[j] * m_csSndPhytoCO2Cnnct.m_dSendRatioData[i][j];

                    // Granted CO2 counts against the daily net-CO2 sum, offsetting the CO2 that
                    // ReceiveBREATHING adds.
                    m_OcLyrMdlInf.m_SumCO2Emission[j] -= csCellDt[j].m_dData[0];
                }//j
            }
        }


        protected virtual void ReceiveGassDissolve()
        {

            for (int i = 0; i < m_csRcvGassDissolveCnnct.m_RcvInfNum; i++)
            {
                HySCellData[] csCellData = m_csRcvGassDissolveCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (csCellData != null)
                {
                    // Only cell 0, the surface layer, takes part in the exchange. Element 0 adds
                    // O2, element 1 adds CO2 and element 2 adds to m_Gass1, summed over every
                    // receiver.
                    m_OcLyrMdlInf.m_O2[0] += csCellData[0].m_dData[0];
                    m_OcLyrMdlInf.m_CO2[0] += csCellData[0].m_dData[1];

                    m_OcLyrMdlInf.m_Gass1[0] += csCellData[0].m_dData[2];
                }
            }//i

        }




        protected virtual void SendGassDissolve()
        {
            HySCellData[] csCellDt = null;
            for (int i = 0; i < m_csRcvGassDissolveCnnct.m_RcvInfNum; i++)
            {
                // Uses the send array of the same pair that ReceiveGassDissolve reads; a null
                // buffer ends the loop.
                csCellDt = m_csRcvGassDissolveCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (csCellDt == null)
                {
                    break;
                }

                // Sends four values in cell 0 only: the venting amounts Calculate computed and the
                // surface amounts after mixing and streams.
                csCellDt[0].m_dData[0] = m_OcLyrMdlInf.m_Emission_O2;//溶存O2放出係数
                csCellDt[0].m_dData[1] = m_OcLyrMdlInf.m_Emission_CO2;//溶存CO2放出係数
                csCellDt[0].m_dData[2] = m_OcLyrMdlInf.m_SurfaceO2;//O2濃度
                csCellDt[0].m_dData[3] = m_OcLyrMdlInf.m_SurfaceCO2;//CO2濃度
            }
        }




        protected override void ReceiveBREATHING()
        {

            for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
            {
                // Same 1e-8 floor as for CO2, so the O2 shares below stay finite.
                m_OcLyrMdlInf.m_ReqedO2[j] = 0.00000001;//分母に0大きな数値が掛かるとバグるのでゼロはふっとばす
            }

            for (int i = 0; i < m_csSndBreathingCnnct.m_RcvInfNum; i++)
            {
                HySCellData[] csCellData = m_csSndBreathingCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (csCellData != null)
                {

                    for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
                    {
                        // Element 0 is the O2 request, summed per layer and kept per receiver.
                        // Elements 1 to 3 go straight into the base pools, and element 1 is also
                        // counted in the daily net-CO2 sum.
                        m_OcLyrMdlInf.m_ReqedO2[j] += csCellData[j].m_dData[0];
                        m_csSndBreathingCnnct.m_dRcvRatioData[i][j] = csCellData[j].m_dData[0];

                        m_csOcnBacedlInf.m_CO2[j] += csCellData[j].m_dData[1];

                        m_OcLyrMdlInf.m_SumCO2Emission[j] += csCellData[j].m_dData[1];

                        m_csOcnBacedlInf.m_Gass1[j] += csCellData[j].m_dData[2];

                        m_csOcnBacedlInf.m_Gass2[j] += csCellData[j].m_dData[3];
                    }//j
                }
            }//i

            for (int i = 0; i < m_csSndBreathingCnnct.m_RcvInfNum; i++)
            {
                for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
                {
                    // Share of the layer's O2 request, worked out like the CO2 shares. A receiver
                    // whose buffer was null keeps its old request in the numerator.
                    m_csSndBreathingCnnct.m_dSendRatioData[i][j] = m_csSndBreathingCnnct.m_dRcvRatioData[i][j] / m_OcLyrMdlInf.m_ReqedO2[j];
                }//j
            }//i



        }

        protected override void SendBREATHING()
        {
            HySCellData[] csCellDt = null;
            for (int i = 0; i < m_csSndBreathingCnnct.m_RcvInfNum; i++)
            {
                // A null send buffer ends the loop for the remaining receivers.
                csCellDt = m_csSndBreathingCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (csCellDt == null)
                {
                    break;
                }

                for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
                {
                    // Grant = available O2 × share. The granted O2 comes off the daily net-O2 sum
                    // that ReceivePhytoCO2Absorption adds to.
                    csCellDt[j].m_dData[0] = m_OcLyrMdlInf.m_AvailableO2[j] * m_csSndBreathingCnnct.m_dSendRatioData[i][j];

                    m_OcLyrMdlInf.m_SumO2Emission[j] -= csCellDt[j].m_dData[0];
                }//j
            }
        }



        /// <summary>
        /// Writes the per-layer pools and the latest daily means to each debug receiver. The means
        /// stay zero until a full day has built up.
        /// </summary>
        protected virtual void SendDEBUG()
        {
            for (int i = 0; i < m_csDebugSendCnnct.m_RcvInfNum; i++)
            {
                HySCellData[] csCellDt = m_csDebugSendCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (csCellDt == null)
                {
                    break;
                }
                for (int j = 0; j < m_OcLyrMdlInf.m_lLayerNumber; j++)
                {
                    csCellDt[j].m_dData[0] = m_OcLyrMdlInf.m_O2[j];//溶存O2量
                    csCellDt[j].m_dData[1] = m_OcLyrMdlInf.m_CO2[j];//溶存CO2量                                                     

                    csCellDt[j].m_dData[2] = m_OcLyrMdlInf.m_meanO2Emission[j];//24時間移動平均O2放出量
                    csCellDt[j].m_dData[3] = m_OcLyrMdlInf.m_meanCO2Emission[j];//24時間移動平均CO2放出量
                }//j
            }//i 
        }




        protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
        {
            // dDltDay is the step as a fraction of ONEDAY_SEC, for example 0.25 when the step is a
            // quarter of it. Every rate below is scaled by it.
            double dDltDay = m_csDltTime.GetTime() / MzOceanBaseDefine.ONEDAY_SEC;// --- １日に対する割合


            for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
            {
                // Hands out at most what was requested, and never more than the pool holds. A
                // request of 4 against a pool of 10 makes 4 available and leaves 6. Against a pool
                // of 2, all 2 are taken and the pool drops to 0. The amount leaves the pool here
                // and SendPhytoCO2Absorption delivers it.
                if (m_OcLyrMdlInf.m_CO2[j] > m_OcLyrMdlInf.m_ReqedCO2[j])
                {
                    m_OcLyrMdlInf.m_AvailableCO2[j] = m_OcLyrMdlInf.m_ReqedCO2[j];
                }
                else
                {
                    m_OcLyrMdlInf.m_AvailableCO2[j] = m_OcLyrMdlInf.m_CO2[j];
                }
                m_OcLyrMdlInf.m_CO2[j] -= m_OcLyrMdlInf.m_AvailableCO2[j];
            }//j       


            for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
            {
                // Same limit for O2, which SendBREATHING delivers.
                if (m_OcLyrMdlInf.m_O2[j] > m_OcLyrMdlInf.m_ReqedO2[j])
                {
                    m_OcLyrMdlInf.m_AvailableO2[j] = m_OcLyrMdlInf.m_ReqedO2[j];
                }
                else
                {
                    m_OcLyrMdlInf.m_AvailableO2[j] = m_OcLyrMdlInf.m_O2[j];
                }
                m_OcLyrMdlInf.m_O2[j] -= m_OcLyrMdlInf.m_AvailableO2[j];
            }//j 


            // Surface values are refreshed after the withdrawals, so venting works on what is left
            // in layer 0.
            m_OcLyrMdlInf.m_SurfaceO2 = m_OcLyrMdlInf.m_O2[0];
            m_OcLyrMdlInf.m_SurfaceCO2 = m_OcLyrMdlInf.m_CO2[0];


            // Only the excess over the fixed saturation S_O2 leaves layer 0, scaled by dDltDay.
            // For example, 10 against 8 with dDltDay 0.25 vents 0.5; any amount at or below
            // saturation vents nothing.
            m_OcLyrMdlInf.m_Emission_O2 = dDltDay * (m_OcLyrMdlInf.m_SurfaceO2 - MzOceanDissolveGassCalInfo.S_O2);
            if (m_OcLyrMdlInf.m_Emission_O2 < 0) m_OcLyrMdlInf.m_Emission_O2 = 0;
        
            // CO2 vents the same way against S_CO2; the clamp means this step never adds gas to
            // layer 0.
            m_OcLyrMdlInf.m_Emission_CO2 = dDltDay * (m_OcLyrMdlInf.m_SurfaceCO2 - MzOceanDissolveGassCalInfo.S_CO2);
            if (m_OcLyrMdlInf.m_Emission_CO2 < 0) m_OcLyrMdlInf.m_Emission_CO2 = 0;

            m_OcLyrMdlInf.m_O2[0] -= m_OcLyrMdlInf.m_Emission_O2;
            m_OcLyrMdlInf.m_CO2[0] -= m_OcLyrMdlInf.m_Emission_CO2;

            //表層水・深層水循環
            //表層水・深層水循環
            //表層水・深層水循環
            //表層水・深層水循環
            //表層水・深層水循環
            //表層水・深層水循環
            //表層水・深層水循環
            //表層水・深層水循環
            //濃度偏差の簡易拡散（対流）
            for (int j = 1; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
            {
                // Moves gas from the richer to the poorer layer of each adjacent pair, so their
                // total is kept. With dDltDay 1, layers holding 10 and 6 and m_dLayerLength[j-1]
                // of 9, D = 1 × 4 × 0.001 / 10 = 0.0004. Pairs run top-down in place, so layer j's
                // updated value feeds the next pair.
                double D = dDltDay * (m_OcLyrMdlInf.m_O2[j - 1] - m_OcLyrMdlInf.m_O2[j]) * (0.001 / (1 + m_OcLyrMdlInf.m_dLayerLength[j - 1]));
                m_OcLyrMdlInf.m_O2[j - 1] -= D;
                m_OcLyrMdlInf.m_O2[j] += D;

                // CO2 is mixed with the same formula and the same layer-length factor.
                D = dDltDay * (m_OcLyrMdlInf.m_CO2[j - 1] - m_OcLyrMdlInf.m_CO2[j]) * (0.001 / (1 + m_OcLyrMdlInf.m_dLayerLength[j - 1]));
                m_OcLyrMdlInf.m_CO2[j - 1] -= D;
                m_OcLyrMdlInf.m_CO2[j] += D;
            }//j 
            //表層水・深層水循環
            //表層水・深層水循環
            //表層水・深層水循環
            //表層水・深層水循環
            //表層水・深層水循環
            //表層水・深層水循環
            //表層水・深層水循環
            //表層水・深層水循環


            //移流
            //移流
            //移流
            //移流
            //移流
            //移流
            //移流
            //移流
            for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
            {
                // Stream rates loaded in SetProperty are added to O2 and subtracted from CO2,
                // scaled by dDltDay.
                m_OcLyrMdlInf.m_O2[j] += m_OcLyrMdlInf.m_StreamInO2[j] * dDltDay;
                m_OcLyrMdlInf.m_CO2[j] -= m_OcLyrMdlInf.m_StreamOutCO2[j] * dDltDay;
            }
            //移流
            //移流
            //移流
            //移流
            //移流
            //移流
            //移流
            //移流


            m_OcLyrMdlInf.m_SurfaceO2 = m_OcLyrMdlInf.m_O2[0];
            // Refreshed again, so SendGassDissolve reports layer 0 after mixing and streams.
            m_OcLyrMdlInf.m_SurfaceCO2 = m_OcLyrMdlInf.m_CO2[0];


            //24時間移動平均
            //24時間移動平均
            //24時間移動平均
            //24時間移動平均
            //24時間移動平均
            //24時間移動平均
            //24時間移動平均
            //24時間移動平均
            m_OcLyrMdlInf.m_DaySec += m_csDltTime.TotalSec();//O2,CO2移動平均計算用
            // Once a day of TotalSec has built up, the means are scaled to exactly ONEDAY_SEC and
            // the overshoot carries over. With DaySec at 1.25 days and a sum of 100, the mean is
            // 100 / 1.25 = 80, the sum restarts at 100 × 0.25 = 25 and DaySec drops to 0.25 days.
            if (m_OcLyrMdlInf.m_DaySec >= MzOceanBaseDefine.ONEDAY_SEC)
            {
                for (int i = 0; i < m_OcLyrMdlInf.m_lLayerNumber; i++)
                {
                    m_OcLyrMdlInf.m_meanO2Emission[i] = m_OcLyrMdlInf.m_SumO2Emission[i] * MzOceanBaseDefine.ONEDAY_SEC / m_OcLyrMdlInf.m_DaySec;//移動平均算出
                    m_OcLyrMdlInf.m_meanCO2Emission[i] = m_OcLyrMdlInf.m_SumCO2Emission[i] * MzOceanBaseDefine.ONEDAY_SEC / m_OcLyrMdlInf.m_DaySec;//移動平均算出

                    m_OcLyrMdlInf.m_SumO2Emission[i] = m_OcLyrMdlInf.m_SumO2Emission[i] * (m_OcLyrMdlInf.m_DaySec - MzOceanBaseDefine.ONEDAY_SEC) / MzOceanBaseDefine.ONEDAY_SEC;//移動平均の初期化
                    m_OcLyrMdlInf.m_SumCO2Emission[i] = m_OcLyrMdlInf.m_SumCO2Emission[i] * (m_OcLyrMdlInf.m_DaySec - MzOceanBaseDefine.ONEDAY_SEC) / MzOceanBaseDefine.ONEDAY_SEC;//移動平均の初期化
                }
                m_OcLyrMdlInf.m_DaySec -= MzOceanBaseDefine.ONEDAY_SEC;
            }
            //24時間移動平均
            //24時間移動平均
            //24時間移動平均
            //24時間移動平均
            //24時間移動平均
            //24時間移動平均
            //24時間移動平均
            //24時間移動平均
            return 0;
        }

        public override bool SetProperty(MiteTro.BELVOLOR.Interface.Data.McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            base.SetProperty(csCellMdlPropertyInfo);
            // Binds m_OcLyrMdlInf, which Initialize and every step method depend on. The cast
            // throws if the base info is of another type.
            m_OcLyrMdlInf = (MzOceanDissolveGassCalInfo)(m_csCalInfo);


            McCellModelPropertyInfo csPropInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            if (csPropInfo != null)
            {
                // Fixed keys fill stream rates for layers 0 to 5 only, so at least six layers are
                // needed. Any deeper layer keeps its current value, which is zero after
                // SetLayerNum.
                csPropInfo.GetInfo("O2_L0", ref m_OcLyrMdlInf.m_StreamInO2[0]);
                csPropInfo.GetInfo("O2_L1", ref m_OcLyrMdlInf.m_StreamInO2[1]);
                csPropInfo.GetInfo("O2_L2", ref m_OcLyrMdlInf.m_StreamInO2[2]);
                csPropInfo.GetInfo("O2_L3", ref m_OcLyrMdlInf.m_StreamInO2[3]);
                csPropInfo.GetInfo("O2_L4", ref m_OcLyrMdlInf.m_StreamInO2[4]);
                csPropInfo.GetInfo("O2_L5", ref m_OcLyrMdlInf.m_StreamInO2[5]);

                csPropInfo.GetInfo("CO2_L0", ref m_OcLyrMdlInf.m_StreamOutCO2[0]);
                csPropInfo.GetInfo("CO2_L1", ref m_OcLyrMdlInf.m_StreamOutCO2[1]);
                csPropInfo.GetInfo("CO2_L2", ref m_OcLyrMdlInf.m_StreamOutCO2[2]);
                csPropInfo.GetInfo("CO2_L3", ref m_OcLyrMdlInf.m_StreamOutCO2[3]);
                csPropInfo.GetInfo("CO2_L4", ref m_OcLyrMdlInf.m_StreamOutCO2[4]);
                csPropInfo.GetInfo("CO2_L5", ref m_OcLyrMdlInf.m_StreamOutCO2[5]);
            }
            return true;
        }

    }




    /// <summary>
    /// Per-layer working state. Its arrays are null until SetLayerNum sizes them to m_lLayerNumber,
    /// and Clear and CopyInfo rely on that sizing.
    /// </summary>
    [Serializable]
    public class MzOceanDissolveGassCalInfo : MzOceanModelElementCalInfo
    {

        /// <summary>
        /// The request totals include the 1e-8 floor set during receive. The Available arrays hold
        /// what Calculate took from the pool for the next sends.
        /// </summary>
        public double[] m_ReqedCO2;
        public double[] m_AvailableCO2;
        public double[] m_ReqedO2;
        public double[] m_AvailableO2;


        public double m_SurfaceCO2;
        public double m_SurfaceO2;
        public double m_Emission_CO2;
        public double m_Emission_O2;
        /// <summary>
        /// Saturation levels shared by all instances; each constructor call recomputes them from
        /// the same fixed argument.
        /// </summary>
        public static double S_O2;
        public static double S_CO2;
        public double[] m_StreamInO2;
        public double[] m_StreamOutCO2;
        /// <summary>
        /// Seconds counted toward the next daily mean, including the overshoot carried past
        /// ONEDAY_SEC.
        /// </summary>
        public double m_DaySec;
        /// <summary>
        /// Net gas per layer since the last daily mean: O2 returned minus O2 granted, and CO2
        /// emitted minus CO2 granted.
        /// </summary>
        public double[] m_SumO2Emission = null;
        public double[] m_SumCO2Emission = null;
        /// <summary>
        /// Most recent daily means, scaled to one ONEDAY_SEC period.
        /// </summary>
        public double[] m_meanO2Emission = null;
        public double[] m_meanCO2Emission = null;

        public MzOceanDissolveGassCalInfo()
        {
            S_O2 = MzOceanModelElement.GetDisolveO2(20.0);
            S_CO2 = MzOceanModelElement.GetDisolveCO2(20.0);
        }

        public override void Clear()
        {
            base.Clear();

            m_SurfaceO2 = 0;
            m_SurfaceCO2 = 0;
            m_Emission_O2 = 0;
            m_Emission_CO2 = 0;
            // Leaves m_StreamInO2 and m_StreamOutCO2 alone, so rates loaded by SetProperty survive
            // the Clear in Initialize.
            for (int i = 0; i < m_lLayerNumber; i++)
            {
                m_ReqedCO2[i] = 0;
                m_AvailableCO2[i] = 0;
                m_ReqedO2[i] = 0;
                m_AvailableO2[i] = 0;
                m_meanO2Emission[i] = 0;
                m_SumO2Emission[i] = 0;
                m_meanCO2Emission[i] = 0;
                m_SumCO2Emission[i] = 0;
            }//i	
        }

        public override void SetLayerNum(long iLayerNum)
        {
            base.SetLayerNum(iLayerNum);

            // Reallocates every array, so any values set before this call, stream rates included,
            // are lost.
            m_ReqedCO2 = new double[m_lLayerNumber];
            m_AvailableCO2 = new double[m_lLayerNumber];
            m_ReqedO2 = new double[m_lLayerNumber];
            m_AvailableO2 = new double[m_lLayerNumber];
            m_meanO2Emission = new double[m_lLayerNumber];
            m_SumO2Emission = new double[m_lLayerNumber];
            m_meanCO2Emission = new double[m_lLayerNumber];
            m_SumCO2Emission = new double[m_lLayerNumber];
            m_StreamInO2 = new double[m_lLayerNumber];
            m_StreamOutCO2 = new double[m_lLayerNumber];



            for (int i = 0; i < m_lLayerNumber; i++)
            {
                m_ReqedCO2[i] = 0;
                m_AvailableCO2[i] = 0;
                m_ReqedO2[i] = 0;
                m_AvailableO2[i] = 0;
                m_meanO2Emission[i] = 0;
                m_SumO2Emission[i] = 0;
                m_meanCO2Emission[i] = 0;
                m_SumCO2Emission[i] = 0;


            }//i


        }

        public override McCalInfo Clone()
        {
            // The new instance's arrays start null, so the copy depends on base.CopyInfo sizing
            // them before the element loop runs.
            MzOceanDissolveGassCalInfo cRes = new MzOceanDissolveGassCalInfo();
            cRes.CopyInfo(this);

            return cRes;
        }

        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            base.CopyInfo(csOrgInfo);

            // The cast throws if the source is another info type. The loop runs up to this
            // instance's m_lLayerNumber, so the arrays on both sides must be at least that long.
            MzOceanDissolveGassCalInfo csOInfo = (MzOceanDissolveGassCalInfo)csOrgInfo;


            m_SurfaceCO2 = csOInfo.m_SurfaceCO2;
            m_SurfaceO2 = csOInfo.m_SurfaceO2;
            m_Emission_CO2 = csOInfo.m_Emission_CO2;
            m_Emission_O2 = csOInfo.m_Emission_O2;
            for (int i = 0; i < m_lLayerNumber; i++)
            {
                m_ReqedCO2[i] = csOInfo.m_ReqedCO2[i];
                m_AvailableCO2[i] = csOInfo.m_AvailableCO2[i];
                m_ReqedO2[i] = csOInfo.m_ReqedO2[i];
                m_AvailableO2[i] = csOInfo.m_AvailableO2[i];
                m_DaySec = csOInfo.m_DaySec;

                m_SumO2Emission[i] = csOInfo.m_SumO2Emission[i];
                m_SumCO2Emission[i] = csOInfo.m_SumCO2Emission[i];
                m_meanO2Emission[i] = csOInfo.m_meanO2Emission[i];
                m_meanCO2Emission[i] = csOInfo.m_meanCO2Emission[i];

                m_StreamInO2[i] = csOInfo.m_StreamInO2[i];
                m_StreamOutCO2[i] = csOInfo.m_StreamOutCO2[i];



            }

            return true;
        }

    }



}
