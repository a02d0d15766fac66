/*
 * Simulates phytoplankton mass in each ocean layer as a cell model that trades per-layer values
 * with seawater connections. SetProperty reads coefficients and turns daily ratios into per-step
 * ones. CheckReceiveDataConnection caches the calculation info and builds a CO2 pattern pair and a
 * photosynthesis (nutrient) pattern pair. Each step, ReceiveData clears values and sums incoming
 * nutrients, predation and CO2; Calculate runs withering, growth, capture and natural death in
 * that order and adds the layer mass into the column totals; SendData writes demands, O2 output
 * and debug values back. The virus classes only delegate to their base.
 */
using System;
using MiteTro.BELVOLOR.CoreImpl;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;
namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    /// <summary>
    /// 海水中プランクトンを模擬するモデルクラス。
    /// </summary>
    public class MzOceanPhytoplanktons : MzOceanModelElement
    {
        /// <summary>
        /// Typed view of m_csCalInfo, assigned in both SetProperty and CheckReceiveDataConnection;
        /// Initialize calls Clear on it at once, so one of those two must run first or Initialize
        /// throws NullReferenceException.
        /// </summary>
        private MzOceanPhytoplanktonsCalInfo m_PhytoPlanktonInf;

        /// <summary>
        /// 流体クラスに送受信をするセル間の接続検査を行う。
        /// </summary>
        /// <param name="csErrorInf">エラー情報</param>
        /// <param name="lInputDataNum">対象側から受信するデータの数</param>
        /// <param name="csInputCellData">対象側から受信したデータ</param>
        protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum , McReceiveCellDataIF[] csInputCellData)
        {
            // The base check result is returned unchanged, but the connection fields below are set
            // even when the check fails.
            bool isCheck = base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);

            // Throws InvalidCastException if the base holds calculation info of another type.
            m_PhytoPlanktonInf = (MzOceanPhytoplanktonsCalInfo)m_csCalInfo;


            // 自身と海水側との接続設定
            // ・海水CO2を受け取る設定
            // ・自身の二酸化炭素吸収量を送信設定
            var csPatternPair = PrepareRcvSndPattern(MzOceanBaseDefine.CO2_ABSORPTION);
            // Item1 is the receive side and Item2 the send side of the CO2 absorption pattern;
            // ReceiveCO2 and SendCO2 both go through the receive field.
            m_csRcvPhytoCO2Cnnct = csPatternPair.Item1;
            m_csSndPhytoCO2Cnnct = csPatternPair.Item2;

            //自身と海水側との接続設定
            // ・受け取るリン酸性窒素の量を受け取る設定
            // ・自身の生産速度を送信設定
            csPatternPair = PrepareRcvSndPattern(MzOceanBaseDefine.PHOTOSYNTHESIS);
            // Same split for the photosynthesis pattern, which carries the four nutrient values
            // per cell.
            m_csRcvFertilizerCnnct = csPatternPair.Item1;
            m_csSndFertilizerCnnct = csPatternPair.Item2;

            return isCheck;
        }

        /// <summary>
        /// シミュレーションの初期化。
        /// </summary>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            // Clear walks m_ReqCO2 and m_O2Prduct up to m_lLayerNumber, and SetProperty does not
            // allocate those two, so SetLayerNum must already have sized them.
            m_PhytoPlanktonInf.Clear();
            bool isCheck = base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);
            var csInitialInfo = csInitialData as McInitialInfo;
            if (csInitialInfo != null)
            {
                // The starting demands below are computed from the layer masses as they stand once
                // InitMass has run.
                this.InitMass(ref csInitialInfo);
                for (int i = 0; i < m_PhytoPlanktonInf.m_lLayerNumber; ++i)
                {
                    // Demand is coefficient times reference level times mass times maximum rate;
                    // with the defaults (KfN 0.014, N0 1.0, VMax 5.0) and a mass of 100 this gives
                    // 0.014 × 1.0 × 100 × 5.0 = 7.0.
                    m_PhytoPlanktonInf.m_ReqN[i] = m_PhytoPlanktonInf.m_dKfN * m_PhytoPlanktonInf.m_dN0 * m_PhytoPlanktonInf.m_TotalSelfMass[i] * m_PhytoPlanktonInf.m_dVMax;
                    m_PhytoPlanktonInf.m_ReqP[i] = m_PhytoPlanktonInf.m_dKfP * m_PhytoPlanktonInf.m_dP0 * m_PhytoPlanktonInf.m_TotalSelfMass[i] * m_PhytoPlanktonInf.m_dVMax;
                    m_PhytoPlanktonInf.m_ReqSi[i] = m_PhytoPlanktonInf.m_dKfSi * m_PhytoPlanktonInf.m_dSi0 * m_PhytoPlanktonInf.m_TotalSelfMass[i] * m_PhytoPlanktonInf.m_dVMax;
                    m_PhytoPlanktonInf.m_ReqFe[i] = m_PhytoPlanktonInf.m_dKfFe * m_PhytoPlanktonInf.m_dFe0 * m_PhytoPlanktonInf.m_TotalSelfMass[i] * m_PhytoPlanktonInf.m_dVMax;
                    // CO2 has no reference level term; with KCO2 0.044, mass 100 and VMax 5.0 the
                    // demand is 22.0.
                    m_PhytoPlanktonInf.m_ReqCO2[i] = m_PhytoPlanktonInf.m_dKCO2 * m_PhytoPlanktonInf.m_TotalSelfMass[i] * m_PhytoPlanktonInf.m_dVMax;
                    // Predation request and captured mass both start at 10% of the layer mass, so
                    // a mass of 100 gives 10 for each.
                    m_csOcnBacedlInf.m_TotalReqedPredationMass[i] = m_csOcnBacedlInf.m_TotalSelfMass[i] * 0.1;
                    m_csOcnBacedlInf.m_dCapturedMass[i] = m_csOcnBacedlInf.m_TotalSelfMass[i] * 0.1;
                }
            }

            // When csInitialData is not an McInitialInfo, the loop is skipped and every demand
            // stays at the zero Clear left.
            return isCheck;

        }

        /// <summary>
        /// 海水側から肥料データを受信する
        /// </summary>
        protected override void ReceiveData()
        {
            // The receive methods add with +=, so clearing first keeps this step's sums from
            // piling onto the previous step's.
            this.ClearAllCalValue();

            this.ReceiveFertilizer();
            this.ReceiveReqPREDATION();
            this.ReceiveCO2();
        }

        /// <summary>
        /// 海水側へ反復データを送信
        /// </summary>
        protected override void SendData()
        {
            this.SendFertilizer();
            // Sends the captured mass array with two fixed arguments; the capture array is first
            // set in Initialize and later updated by CalCapture.
            this.SendPREDATION(m_csOcnBacedlInf.m_dCapturedMass, 0.1, 0.005);
            this.SendCO2();
            // Excretion density and bulk density are taken from m_csOcnBacedlInf.
            this.SendEXCRETION_DEATH(m_csOcnBacedlInf.m_dExcretionDencity, m_csOcnBacedlInf.m_dBulkDensity);

            // Debug values go out last, after all exchange data for the step is written.
            this.SendDEBUG();
        }

        /// <summary>
        /// 海水CO2データ受信
        /// </summary>
        protected virtual void ReceiveCO2()
        {
            // Sums contributions from every receive connection; a connection that yields a null
            // buffer adds nothing, and each non-null buffer must hold at least m_lLayerNumber
            // cells.
            for (int i = 0; i < m_csRcvPhytoCO2Cnnct.m_RcvInfNum; ++i)
            {
                HySCellData[] RcvData = m_csRcvPhytoCO2Cnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (RcvData != null)
                {
                    for (int j = 0; j < m_PhytoPlanktonInf.m_lLayerNumber; ++j)
                    {
                        // Only slot 0 of each cell is read here as the CO2 value for that layer.
                        m_PhytoPlanktonInf.m_CO2[j] += RcvData[j].m_dData[0];
                    }
                }
            }
        }

        /// <summary>
        /// 海水へO2生産量とCO2要求量を送信する
        /// </summary>
        protected virtual void SendCO2()
        {
            // Send buffers come from the send array of the receive-side CO2 pair, one per receive
            // connection.
            HySCellData[] sndData = null;
            for (int i = 0; i < m_csRcvPhytoCO2Cnnct.m_RcvInfNum; ++i)
            {
                sndData = m_csRcvPhytoCO2Cnnct.m_csSndInfArry[i].PrepareSendCellD1();
                // The first null buffer ends the loop, so later connections are left unfilled for
                // this step.
                if (sndData == null) { break; }

                for (int j = 0; j < m_PhytoPlanktonInf.m_lLayerNumber; ++j)
                {
                    // Slot 0 carries the O2 produced by the last GrowthModel run and slot 1 the
                    // CO2 demand, so each cell needs at least two values.
                    sndData[j].m_dData[0] = m_PhytoPlanktonInf.m_O2Prduct[j];
                    sndData[j].m_dData[1] = m_PhytoPlanktonInf.m_ReqCO2[j];
                }
            }
        }
        /// <summary>
        /// 海水栄養データ受信
        /// </summary>
        protected virtual void ReceiveFertilizer()
        {
            // Each cell carries four nutrient values in a fixed order: N in slot 0, P in 1, Si in
            // 2 and Fe in 3; SendFertilizer uses the same layout.
            for (int i = 0; i < m_csRcvFertilizerCnnct.m_RcvInfNum; ++i)
            {
                HySCellData[] RcvData = m_csRcvFertilizerCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (RcvData != null)
                {
                    for (int j = 0; j < m_PhytoPlanktonInf.m_lLayerNumber; ++j)
                    {
                        // Values from several connections add up, so two sources sending 3.0 and
                        // 2.0 of N give 5.0.
                        m_PhytoPlanktonInf.m_N[j] += RcvData[j].m_dData[0];
                        m_PhytoPlanktonInf.m_P[j] += RcvData[j].m_dData[1];
                        m_PhytoPlanktonInf.m_Si[j] += RcvData[j].m_dData[2];
                        m_PhytoPlanktonInf.m_Fe[j] += RcvData[j].m_dData[3];
                    }
                }
            }
        }

        /// <summary>
        /// 海水栄養データを送信
        /// </summary>
        protected virtual void SendFertilizer()
        {
            // Sends through the send array of the receive-side fertilizer pair; a null buffer
            // stops the loop as in SendCO2.
            for (int i = 0; i < m_csRcvFertilizerCnnct.m_RcvInfNum; ++i)
            {
                HySCellData[] sndData = m_csRcvFertilizerCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (sndData == null)
                {
                    break;
                }
                for (int j = 0; j < m_PhytoPlanktonInf.m_lLayerNumber; ++j)
                {
                    // The demands written here are the ones GrowthModel last computed, or the
                    // starting values from Initialize before the first step.
                    sndData[j].m_dData[0] = m_PhytoPlanktonInf.m_ReqN[j];
                    sndData[j].m_dData[1] = m_PhytoPlanktonInf.m_ReqP[j];
                    sndData[j].m_dData[2] = m_PhytoPlanktonInf.m_ReqSi[j];
                    sndData[j].m_dData[3] = m_PhytoPlanktonInf.m_ReqFe[j];
                }
            }
        }

        /// <summary>
        /// 計算データを送信
        /// </summary>
        protected virtual void SendDEBUG()
        {
            // Loops over the receive count of the debug connection but fills its send buffers.
            for (int i = 0; i < m_csDebugSendCnnct.m_RcvInfNum; ++i)
            {
                // Each debug connection must return a buffer with at least seven values per cell.
                HySCellData[] sndData = m_csDebugSendCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (sndData == null)
                {
                    break;
                }
                // Slots 0 to 6 carry mass, CO2, O2, N, P, Si and Fe for each layer, in that order.
                for (int j = 0; j < m_PhytoPlanktonInf.m_lLayerNumber; ++j)
                {
                    sndData[j].m_dData[0] = m_PhytoPlanktonInf.m_TotalSelfMass[j];
                    sndData[j].m_dData[1] = m_PhytoPlanktonInf.m_CO2[j];
                    sndData[j].m_dData[2] = m_PhytoPlanktonInf.m_O2[j];
                    sndData[j].m_dData[3] = m_PhytoPlanktonInf.m_N[j];
                    sndData[j].m_dData[4] = m_PhytoPlanktonInf.m_P[j];
                    sndData[j].m_dData[5] = m_PhytoPlanktonInf.m_Si[j];
                    sndData[j].m_dData[6] = m_PhytoPlanktonInf.m_Fe[j];
                }
            }
        }

        /// <summary>
        /// 植物プランクトンモデルの計算部分。
        /// <para>※ 各セルモデル固有部分　セルモデルごとにアルゴリズムが異なるので、継承先で作成。</para>
        /// </summary>
        protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
        {

            // The step length is expressed as a fraction of MzOceanBaseDefine.ONEDAY_SEC, so a
            // step lasting half of that constant gives dt = 0.5 and every per-day rate below is
            // scaled by it.
            double dt = m_csDltTime.GetTime() / MzOceanBaseDefine.ONEDAY_SEC;

            // Withering runs before growth, so growth works from the mass left after respiration;
            // capture and natural death then act on the grown mass.
            this.Withered(dt);

            //成長量計算
            this.GrowthModel(dt);

            //捕食
            this.CalCapture();

            //天然死亡
            this.CalDeath();

            // This model's layer masses are added on top of whatever the column info already
            // holds, so several elements can feed the same column totals.
            MzOceanAreaColumnModelCalInfo csAllInfo = GetOceanAreaColumnCalInfo();
            for (int layer = 0; layer < m_PhytoPlanktonInf.m_lLayerNumber; ++layer)
            {
                csAllInfo.m_TotalSelfMass[layer] += m_PhytoPlanktonInf.m_TotalSelfMass[layer];
            }


            // Always reports 0 whatever the calculation did.
            return 0;
        }



        /// <summary>
        /// 成長モデル
        /// </summary>
        protected virtual void GrowthModel(double dT)
        {

            // The column info supplies the mean mass per layer, which feeds the light factor.
            MzOceanAreaColumnModelCalInfo csAllInfo = GetOceanAreaColumnCalInfo();
            
            double dKFoodRate = 1;
            double dKTemRate = 1;
            double dDroop = 1;
            // Depth from the surface to the top of the current layer, advanced at the end of each
            // pass.
            double dDepth = 0;
            for (int layer = 0; layer < m_csOcnBacedlInf.m_lLayerNumber; ++layer)
            {
                // Potential growth before limits is maximum rate × mass × step; VMax 5.0, mass 100
                // and dT 0.5 give 250.
                double freshMass = m_PhytoPlanktonInf.m_dVMax * m_csOcnBacedlInf.m_TotalSelfMass[layer] * dT;

                dKFoodRate = Steele(Light(csAllInfo.m_meanAllMass[layer], layer, m_PhytoPlanktonInf.m_dLight), 1);
                // Temperature is taken at the middle of the layer; with layer lengths 10 and 20,
                // layer 0 uses depth 5 and layer 1 uses 10 + 10 = 20.
                dKTemRate = Steele(Temperature(dDepth + (m_csOcnBacedlInf.m_dLayerLength[layer] / 2)), 25);
                // The four nutrient factors are multiplied, so growth is limited by N, P, Fe and
                // Si jointly rather than by the scarcest one alone.
                dDroop = Droop(m_csOcnBacedlInf.m_N[layer], m_PhytoPlanktonInf.m_dNmin, m_PhytoPlanktonInf.m_dN0);
                dDroop *= Droop(m_csOcnBacedlInf.m_P[layer], m_PhytoPlanktonInf.m_dPmin, m_PhytoPlanktonInf.m_dP0);
                dDroop *= Droop(m_csOcnBacedlInf.m_Fe[layer], m_PhytoPlanktonInf.m_dFemin, m_PhytoPlanktonInf.m_dFe0);
                dDroop *= Droop(m_csOcnBacedlInf.m_Si[layer], m_PhytoPlanktonInf.m_dSimin, m_PhytoPlanktonInf.m_dSi0);
                // Light, temperature and nutrient factors scale the potential growth; 250 × 0.8 ×
                // 0.5 × 0.6 gives 60.
                freshMass = freshMass * dKFoodRate * dKTemRate * dDroop;



                m_csOcnBacedlInf.m_TotalSelfMass[layer] += freshMass;

                // Each uptake is clamped at zero, so the stored amounts never go negative here
                // even when growth asks for more than is present; the mass still gains the full
                // growth.
                m_csOcnBacedlInf.m_CO2[layer] -= freshMass * m_PhytoPlanktonInf.m_dKCO2;
                if (m_csOcnBacedlInf.m_CO2[layer] < 0) { m_csOcnBacedlInf.m_CO2[layer] = 0; }
                // O2 production is overwritten, not summed, each step; with KO2 0.032 a growth of
                // 60 gives 1.92.
                m_PhytoPlanktonInf.m_O2Prduct[layer] = freshMass * m_PhytoPlanktonInf.m_dKO2;
                m_csOcnBacedlInf.m_N[layer] -= freshMass * m_PhytoPlanktonInf.m_dKfN;
                if (m_csOcnBacedlInf.m_N[layer] < 0) { m_csOcnBacedlInf.m_N[layer] = 0; }
                m_csOcnBacedlInf.m_P[layer] -= freshMass * m_PhytoPlanktonInf.m_dKfP;
                if (m_csOcnBacedlInf.m_P[layer] < 0) { m_csOcnBacedlInf.m_P[layer] = 0; }
                m_csOcnBacedlInf.m_Fe[layer] -= freshMass * m_PhytoPlanktonInf.m_dKfFe;
                if (m_csOcnBacedlInf.m_Fe[layer] < 0) { m_csOcnBacedlInf.m_Fe[layer] = 0; }
                m_csOcnBacedlInf.m_Si[layer] -= freshMass * m_PhytoPlanktonInf.m_dKfSi;
                if (m_csOcnBacedlInf.m_Si[layer] < 0) { m_csOcnBacedlInf.m_Si[layer] = 0; }

                // The demand for the next exchange is 90% of the maximum rate applied to the mass
                // after growth; mass 160, VMax 5.0 and dT 0.5 give 0.9 × 5.0 × 160 × 0.5 = 360,
                // and ReqN becomes 360 × 0.014 = 5.04.
                double dReqering = 0.9 * m_PhytoPlanktonInf.m_dVMax * m_csOcnBacedlInf.m_TotalSelfMass[layer] * dT;

                m_PhytoPlanktonInf.m_ReqN[layer] = dReqering * m_PhytoPlanktonInf.m_dKfN;  // 挿肥吸収量
                m_PhytoPlanktonInf.m_ReqP[layer] = dReqering * m_PhytoPlanktonInf.m_dKfP;  // 挿肥吸収量
                m_PhytoPlanktonInf.m_ReqSi[layer] = dReqering * m_PhytoPlanktonInf.m_dKfSi;  // 挿肥吸収量
                m_PhytoPlanktonInf.m_ReqFe[layer] = dReqering * m_PhytoPlanktonInf.m_dKfFe;  // 挿肥吸収量
                m_PhytoPlanktonInf.m_ReqCO2[layer] = dReqering * m_PhytoPlanktonInf.m_dKCO2;  // CO2吸収量


                // Adding the full layer length after the layer is done makes the next layer's
                // mid-depth start from its own top.
                dDepth += m_csOcnBacedlInf.m_dLayerLength[layer];
            }

        }


        /// <summary>
        /// 枯死モデル
        /// </summary>
        protected virtual void Withered(double dT)
        {
            for (int layer = 0; layer < m_csOcnBacedlInf.m_lLayerNumber; ++layer)
            {
                // Respired mass is consumption coefficient × mass × step; the defaults 0.5 with
                // mass 100 and dT 0.5 give 25.
                double dResolvedMass = m_PhytoPlanktonInf.d_KConsume * m_csOcnBacedlInf.m_TotalSelfMass[layer] * dT;

                // With d_KWithered 0.1, 2.5 of the 25 goes to the death pool, while the mass below
                // loses all 25.
                m_csOcnBacedlInf.m_Death[layer] += dResolvedMass * m_PhytoPlanktonInf.d_KWithered; // 気孔が塞がれる事によって光合成効率が下がった分を枯れさせる
                m_csOcnBacedlInf.m_TotalSelfMass[layer] -= dResolvedMass;
                if (m_csOcnBacedlInf.m_TotalSelfMass[layer] < 0) { m_csOcnBacedlInf.m_TotalSelfMass[layer] = 0; }

                // The other 90% drives gas exchange: 22.5 × d_AbsO2 4.0 = 90 of O2 is removed
                // (clamped at zero) and 22.5 × d_AbsCO2 4.0 = 90 of CO2 is added with no upper
                // bound.
                m_csOcnBacedlInf.m_O2[layer] -= dResolvedMass * (1- m_PhytoPlanktonInf.d_KWithered) * m_PhytoPlanktonInf.d_AbsO2;
                if (m_csOcnBacedlInf.m_O2[layer] < 0) { m_csOcnBacedlInf.m_O2[layer] = 0; }
                m_csOcnBacedlInf.m_CO2[layer] += dResolvedMass * (1 - m_PhytoPlanktonInf.d_KWithered) * m_PhytoPlanktonInf.d_AbsCO2;
            }
        }


        protected override void CalDeath()
        {
            // The ratio is applied once per call as a fraction of the current mass, so mass 100
            // with a ratio of 0.02 moves 2 into m_Death.
            double dDeathRatio = m_csOcnBacedlInf.m_dDeathRatio;

            double dTemp;
            for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; ++i)
            {
                dTemp = m_csOcnBacedlInf.m_TotalSelfMass[i] * dDeathRatio;
                m_csOcnBacedlInf.m_Death[i] += dTemp;
                m_csOcnBacedlInf.m_TotalSelfMass[i] -= dTemp;
                // The clamp only changes anything when the ratio is above 1.
                if(m_csOcnBacedlInf.m_TotalSelfMass[i] < 0) { m_csOcnBacedlInf.m_TotalSelfMass[i] = 0; }
            }
        }

        /// <summary>
        /// セルモデルプロパティを読み込む。
        /// </summary>
        /// <param name="csCellMdlPropertyInfo">セルモデルプロパティ</param>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // The base runs first so that m_csCalInfo and the layer count exist before the cast
            // and allocations below.
            base.SetProperty(csCellMdlPropertyInfo);
            m_PhytoPlanktonInf = (MzOceanPhytoplanktonsCalInfo)m_csCalInfo;
            // Demand arrays are sized from m_csOcnBacedlInf's layer count, replacing any earlier
            // arrays; m_ReqCO2 and m_O2Prduct are not allocated here.
            m_PhytoPlanktonInf.m_ReqN = new double[m_csOcnBacedlInf.m_lLayerNumber];
            m_PhytoPlanktonInf.m_ReqP = new double[m_csOcnBacedlInf.m_lLayerNumber];
            m_PhytoPlanktonInf.m_ReqSi = new double[m_csOcnBacedlInf.m_lLayerNumber];
            m_PhytoPlanktonInf.m_ReqFe = new double[m_csOcnBacedlInf.m_lLayerNumber];
            for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; ++i)
            {
                m_PhytoPlanktonInf.m_ReqN[i] = 0.0;
                m_PhytoPlanktonInf.m_ReqP[i] = 0.0;
                m_PhytoPlanktonInf.m_ReqSi[i] = 0.0;
                m_PhytoPlanktonInf.m_ReqFe[i] = 0.0;
            }

            // Only an McCellModelPropertyInfo has its values read; any other property type leaves
            // the coefficients at the constructor defaults.
            var csPropInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            if (csPropInfo != null)
            {
                SetDeath(ref csPropInfo);
                csPropInfo.GetInfo("m_dSelfSize", ref m_PhytoPlanktonInf.m_dSelfSize);
                csPropInfo.GetInfo("m_dSelfWeight", ref m_PhytoPlanktonInf.m_dSelfWeight);
                csPropInfo.GetInfo("m_dBulkDensity", ref m_PhytoPlanktonInf.m_dBulkDensity);
                
                csPropInfo.GetInfo("m_CapturedRatio", ref m_PhytoPlanktonInf.m_CapturedRatio);
                csPropInfo.GetInfo("m_dVMax", ref m_PhytoPlanktonInf.m_dVMax);

                csPropInfo.GetInfo("m_dLight", ref m_PhytoPlanktonInf.m_dLight);
                csPropInfo.GetInfo("m_dPsat", ref m_PhytoPlanktonInf.m_dPsat);
                csPropInfo.GetInfo("m_dNsat", ref m_PhytoPlanktonInf.m_dNsat);
                csPropInfo.GetInfo("m_dFesat", ref m_PhytoPlanktonInf.m_dFesat);
                csPropInfo.GetInfo("m_dSisat", ref m_PhytoPlanktonInf.m_dSisat);

                csPropInfo.GetInfo("m_dN0", ref m_PhytoPlanktonInf.m_dN0);
                csPropInfo.GetInfo("m_dNmin", ref m_PhytoPlanktonInf.m_dNmin);
                csPropInfo.GetInfo("m_dP0", ref m_PhytoPlanktonInf.m_dP0);
                csPropInfo.GetInfo("m_dPmin", ref m_PhytoPlanktonInf.m_dPmin);
                csPropInfo.GetInfo("m_dFe0", ref m_PhytoPlanktonInf.m_dFe0);
                csPropInfo.GetInfo("m_dFemin", ref m_PhytoPlanktonInf.m_dFemin);
                csPropInfo.GetInfo("m_dSi0", ref m_PhytoPlanktonInf.m_dSi0);
                csPropInfo.GetInfo("m_dSimin", ref m_PhytoPlanktonInf.m_dSimin);

                csPropInfo.GetInfo("m_dKCO2", ref m_PhytoPlanktonInf.m_dKCO2);
                csPropInfo.GetInfo("m_dKO2", ref m_PhytoPlanktonInf.m_dKO2);
                csPropInfo.GetInfo("m_dKfN", ref m_PhytoPlanktonInf.m_dKfN);
                csPropInfo.GetInfo("m_dKfP", ref m_PhytoPlanktonInf.m_dKfP);
                csPropInfo.GetInfo("m_dKfSi", ref m_PhytoPlanktonInf.m_dKfSi);
                csPropInfo.GetInfo("m_dKfFe", ref m_PhytoPlanktonInf.m_dKfFe);

                csPropInfo.GetInfo("d_AbsO2", ref m_PhytoPlanktonInf.d_AbsO2);
                csPropInfo.GetInfo("d_AbsCO2", ref m_PhytoPlanktonInf.d_AbsCO2);
                csPropInfo.GetInfo("d_KConsume", ref m_PhytoPlanktonInf.d_KConsume);
                // The property key "d_KDetritus" fills d_KWithered, so configuration files must
                // use that key.
                csPropInfo.GetInfo("d_KDetritus", ref m_PhytoPlanktonInf.d_KWithered);

                // The conversion below uses TotalSec of the step time, while Calculate uses
                // GetTime.
                double dT = m_csDltTime.TotalSec() / MzOceanBaseDefine.ONEDAY_SEC;
                // Turns a per-day ratio r into a per-step one as 1 − (1 − r)^dT, so the survival
                // over a day is unchanged; r 0.05 with dT 0.5 gives 1 − 0.95^0.5 ≈ 0.0253, and the
                // conversion is applied on every call to this method.
                m_PhytoPlanktonInf.m_CapturedRatio = 1 - System.Math.Pow(1 - m_PhytoPlanktonInf.m_CapturedRatio, dT);
                m_PhytoPlanktonInf.m_dDeathRatio = 1 - System.Math.Pow(1 - m_PhytoPlanktonInf.m_dDeathRatio, dT);
                m_PhytoPlanktonInf.m_dMetabolismK = 1 - System.Math.Pow(1 - m_PhytoPlanktonInf.m_dMetabolismK, dT);

            }



            // Returns true whatever the base call returned.
            return true;
        }

        /// <summary>
        /// The CO2 pair is filled in CheckReceiveDataConnection and read by ReceiveCO2 and SendCO2.
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csRcvPhytoCO2Cnnct = new McPatternRdvSndTranInfoPair();
        protected McPatternRdvSndTranInfoPair m_csSndPhytoCO2Cnnct = new McPatternRdvSndTranInfoPair();
        /// <summary>
        /// The fertilizer pair is filled in CheckReceiveDataConnection and read by
        /// ReceiveFertilizer and SendFertilizer.
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csRcvFertilizerCnnct = new McPatternRdvSndTranInfoPair();
        protected McPatternRdvSndTranInfoPair m_csSndFertilizerCnnct = new McPatternRdvSndTranInfoPair();
    }
    
    /// <summary>
    /// 植物プランクトンモデルの計算データを保持するクラス
    /// </summary>
    [Serializable()]
    public class MzOceanPhytoplanktonsCalInfo : MzOceanModelElementCalInfo
    {
        /// <summary>
        /// Per-layer arrays, sized by SetLayerNum; GrowthModel rewrites them each step and SendData
        /// reads them.
        /// </summary>
        public double[] m_ReqCO2;
        public double[] m_O2Prduct;
        public double[] m_ReqN;
        public double[] m_ReqP;
        public double[] m_ReqSi;
        public double[] m_ReqFe;
        /// <summary>
        /// Maximum growth rate per day, used both for growth and for the demand estimates.
        /// </summary>
        public double m_dVMax = 5.0;
        public double m_dLight = 5500.0;

        public double m_dT2K = 1.0;
        public double m_dS3K = 1.0;
        public double m_dP0 = 1.0;
        public double m_dPmin = 0.1;
        public double m_dPsat = 0.1;
        public double m_dN0 = 1.0;
        public double m_dNmin = 0.1;
        public double m_dNsat = 0.1;

        public double m_dFe0 = 1.0;
        public double m_dFemin = 0.1;
        public double m_dFesat = 0.1;
        public double m_dSi0 = 1.0;
        public double m_dSimin = 0.1;
        public double m_dSisat = 0.1;

        public double m_dKCO2 = 0.044; // gr CO2 / gr C
        public double m_dKO2 = 0.032; // gr O2 / gr C
        public double m_dKfN = 0.014;
        public double m_dKfP = 0.003;
        public double m_dKfSi = 0.001;
        public double m_dKfFe = 0.001;
        public double m_dVSv = 0.5; //日あたり沈降速度[m/day]

        public double d_AbsO2 = 4.0; // O2の吸収係数
        public double d_AbsCO2 = 4.0; // CO2の吸収係数
        public double d_KConsume = 0.5; // 呼吸資材の消費係数
        public double d_KWithered = 0.1; // 呼吸資材の消費量のうち枯死に回る割合

        /// <summary>
        /// 既定値で初期化する。
        /// </summary>
        public MzOceanPhytoplanktonsCalInfo() : base()
        {
            // Daily capture ratio default, which SetProperty turns into a per-step ratio.
            this.m_CapturedRatio = 0.05;

        }

        /// <summary>
        /// すべての値をクリアする。
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            // Assumes all six arrays hold at least m_lLayerNumber entries; a null array throws.
            for (int i = 0; i < m_lLayerNumber; i++)
            {
                m_ReqCO2[i] = 0;
                m_O2Prduct[i] = 0;
                m_ReqN[i] = 0;
                m_ReqP[i] = 0;
                m_ReqSi[i] = 0;
                m_ReqFe[i] = 0;
            }
        }

        /// <summary>
        /// 層数を設定して配列を確保する。
        /// </summary>
        public override void SetLayerNum(Int64 iLayerNum)
        {
            base.SetLayerNum(iLayerNum);
            // Allocates fresh arrays each call, discarding any earlier values.
            m_ReqCO2 = new double[m_lLayerNumber];
            m_O2Prduct = new double[m_lLayerNumber];
            m_ReqN = new double[m_lLayerNumber];
            m_ReqP = new double[m_lLayerNumber];
            m_ReqSi = new double[m_lLayerNumber];
            m_ReqFe = new double[m_lLayerNumber];
            for (int i = 0; i < m_lLayerNumber; ++i)
            {
                m_ReqCO2[i] = 0;
                m_O2Prduct[i] = 0;
                m_ReqN[i] = 0;
                m_ReqP[i] = 0;
                m_ReqSi[i] = 0;
                m_ReqFe[i] = 0;
            }
        }

        /// <summary>
        /// 自分のコピーを作成する
        /// </summary>
        /// <returns>自分のコピー</returns>
        public override McCalInfo Clone()
        {
            // Clone relies on CopyInfo for every value, so a field CopyInfo skips is left at its
            // default in the copy.
            MzOceanPhytoplanktonsCalInfo ret = new MzOceanPhytoplanktonsCalInfo();
            ret.CopyInfo(this);
            return ret;
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="csOrgInfo">コピー元</param>
        /// <returns>true/false</returns>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            base.CopyInfo(csOrgInfo);

            // Throws InvalidCastException when the source is not phytoplankton calculation info.
            var orgInfo = (MzOceanPhytoplanktonsCalInfo)csOrgInfo;

            this.m_dVMax = orgInfo.m_dVMax;
            this.m_dLight = orgInfo.m_dLight;

            this.m_dT2K = orgInfo.m_dT2K;
            this.m_dS3K = orgInfo.m_dS3K;
            this.m_dP0 = orgInfo.m_dP0;
            this.m_dPmin = orgInfo.m_dPmin;
            this.m_dPsat = orgInfo.m_dPsat;
            this.m_dN0 = orgInfo.m_dN0;
            this.m_dNmin = orgInfo.m_dNmin;
            this.m_dNsat = orgInfo.m_dNsat;

            this.m_dFe0 = orgInfo.m_dFe0;
            this.m_dFemin = orgInfo.m_dFemin;
            this.m_dFesat = orgInfo.m_dFesat;
            this.m_dSi0 = orgInfo.m_dSi0;
            this.m_dSimin = orgInfo.m_dSimin;
            this.m_dSisat = orgInfo.m_dSisat;

            this.m_dKCO2 = orgInfo.m_dKCO2;
            this.m_dKO2 = orgInfo.m_dKO2;
            this.m_dKfN = orgInfo.m_dKfN;
            this.m_dKfP = orgInfo.m_dKfP;
            this.m_dKfSi = orgInfo.m_dKfSi;
            this.m_dKfFe = orgInfo.m_dKfFe;
            this.m_dVSv = orgInfo.m_dVSv;

            this.d_AbsO2 = orgInfo.d_AbsO2;
            this.d_AbsCO2 = orgInfo.d_AbsCO2;
            this.d_KConsume = orgInfo.d_KConsume;
            this.d_KWithered = orgInfo.d_KWithered;

            // Both this object's arrays and the source's must hold at least m_lLayerNumber
            // entries, for example after SetLayerNum with the same count.
            for (int i = 0; i < m_lLayerNumber; i++)
            {
                m_ReqCO2[i] = orgInfo.m_ReqCO2[i];
                m_O2Prduct[i] = orgInfo.m_O2Prduct[i];
                m_ReqN[i] = orgInfo.m_ReqN[i];
                m_ReqP[i] = orgInfo.m_ReqP[i];
                m_ReqSi[i] = orgInfo.m_ReqSi[i];
                m_ReqFe[i] = orgInfo.m_ReqFe[i];
            }

            return true;
        }

    
    }

    /// <summary>
    /// Ocean element whose overrides only call the base; it computes nothing of its own.
    /// </summary>
    public class MzOceanVirus : MzOceanModelElement
    {
        /// <summary>
        /// 流体クラスに送受信をするセル間の接続検査を行う。
        /// </summary>
        /// <param name="csErrorInf">エラー情報</param>
        /// <param name="lInputDataNum">対象側から受信するデータの数</param>
        /// <param name="csInputCellData">対象側から受信したデータ</param>
        protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            // Checks only what the base checks and sets up no connections.
            return base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);
        }


        /// <summary>
        /// シミュレーションの初期化。
        /// </summary>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            // The base result is dropped and true is always returned.
            base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);

            return true;
        }

        /// <summary>
        /// ウイルスモデルの計算部分。
        /// <para>※ 各セルモデル固有部分　セルモデルごとにアルゴリズムが異なるので、継承先で作成。</para>
        /// </summary>
        protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
        {


            // Performs no calculation and always returns 0.
            return 0;
        }


        /// <summary>
        /// セルモデルプロパティを読み込む。
        /// </summary>
        /// <param name="csCellMdlPropertyInfo">セルモデルプロパティ</param>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // The base result is dropped, so this always reports success.
            base.SetProperty(csCellMdlPropertyInfo);
            return true;
        }
    }
    
    /// <summary>
    /// ウイルスモデルの計算データを保持するクラス
    /// </summary>
    [Serializable()]
    public class MzOceanVirusCalInfo : MzOceanModelElementCalInfo
    {
        /// <summary>
        /// すべての値をクリアする。
        /// </summary>
        public override void Clear()
        {
            // Nothing beyond the base values needs resetting.
            base.Clear();
        }

        /// <summary>
        /// 自分のコピーを作成する
        /// </summary>
        /// <returns>自分のコピー</returns>
        public override McCalInfo Clone()
        {
            // Builds the copy through CopyInfo, as the phytoplankton calculation info does.
            MzOceanVirusCalInfo ret = new MzOceanVirusCalInfo();
            ret.CopyInfo(this);
            return ret;
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="csOrgInfo">コピー元</param>
        /// <returns>true/false</returns>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            // Only base values are copied; the return is always true.
            base.CopyInfo(csOrgInfo);

            return true;
        }
    }


}
