/*
 * Models a zooplankton population layer by layer inside an ocean column element. SetProperty binds
 * the shared calculation record m_ZoPInf and rescales daily rates to the step length, and
 * Initialize seeds masses and first-step demands. Per step, ReceiveData gathers eaten food, oxygen
 * and predation inputs. Calculate turns them into death from food or oxygen shortage, capped
 * proliferation, metabolism, excretion and the next food and oxygen requests. SendData passes the
 * results on and logs a mass-balance check built from the d_ totals in MzTestZpoplanktonsCalInfo.
 */
using System;

using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleTest
{
    public class MzTestZpoplanktons : MzOceanModelElement
    {
        //計算する物理量が入っている
        MzTestZpoplanktonsCalInfo m_ZoPInf;
        /// <summary>
        /// 受信データを接続しているかのチェック
        /// </summary>
        /// <param name="csErrorInf">エラー時データ格納先</param>
        /// <param name="lInputDataNum">接続している物理量の数</param>
        /// <param name="csInputCellData">接続しているデータを格納した配列</param>
        /// <returns>处理结果</returns>
        protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            // Adds no check of its own and returns whatever the base connection check reports.
            return base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);
        }
        /// <summary>
        /// DEBUG送信処理
        /// </summary>
        protected virtual void SendDEBUG()
        {
            // Each debug connection gets the same three per-layer values; the loop stops at the
            // first connection whose cell array cannot be prepared.
            for (int ii = 0; ii < m_csDebugSendCnnct.m_RcvInfNum; ii++) {
                // 送信する単一物理量の物理量データを作成
                HySCellData[] csSndCellD1 = m_csDebugSendCnnct.m_csSndInfArry[ii].PrepareSendCellD1();
                if (csSndCellD1 == null) {
                    break;
                }
                // 指定物理量データに各層の値を格納	
                for (int jj = 0; jj < m_ZoPInf.m_lLayerNumber; jj++) {
                    // Slot 0 holds the layer's mass, slot 1 its oxygen and slot 2 its carbon
                    // dioxide; each cell must have at least three data slots and one cell per
                    // layer.
                    csSndCellD1[jj].m_dData[0] = m_ZoPInf.m_TotalSelfMass[jj];
                    csSndCellD1[jj].m_dData[1] = m_ZoPInf.m_O2[jj];
                    csSndCellD1[jj].m_dData[2] = m_ZoPInf.m_CO2[jj];
                }//for
            }//for
        }
        /// <summary>
        /// 初期化メソッド
        /// </summary>
        /// <param name="csInitialData">初期化プロパティ情報</param>
        /// <param name="lInputDataNum">接続している外力要素数</param>
        /// <param name="csInputCellData">接続している外力要素</param>
        /// <returns>处理结果</returns>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            // The base initialization runs even when the property object is not an McInitialInfo,
            // and its result is what this method returns.
            bool bRet = base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);
            McInitialInfo pInitial = csInitialData as McInitialInfo;
            if (pInitial != null) {
                // 各層の全質量初期化
                InitMass(ref pInitial);
                m_ZoPInf.d_NowTotalMass = 0.0;
                for (int ii = 0; ii < m_ZoPInf.m_lLayerNumber; ii++) {
                    // First-step demands: food is m_dEatK times mass divided by
                    // m_dEexcretionRatio, and oxygen is mass divided by both m_O2AbsRatio and
                    // m_dEexcretionRatio.
                    m_ZoPInf.m_ReqFoodMass[ii] = (m_ZoPInf.m_dEatK * m_ZoPInf.m_TotalSelfMass[ii]) / m_ZoPInf.m_dEexcretionRatio;
                    m_ZoPInf.m_ReqO2[ii] = ((1 / m_ZoPInf.m_O2AbsRatio) * m_ZoPInf.m_TotalSelfMass[ii]) / m_ZoPInf.m_dEexcretionRatio;
                    // Eaten food and available oxygen are set equal to the demands, so the first
                    // Calculate sees ratios of about 1 and no shortage death.
                    m_ZoPInf.m_EatenMass[ii] = m_ZoPInf.m_ReqFoodMass[ii];

                    m_ZoPInf.m_O2[ii] = m_ZoPInf.m_ReqO2[ii];

                    // A tenth of the m_csOcnBacedlInf layer mass is recorded as both requested and
                    // captured, then removed from that mass and counted as outflow.
                    m_csOcnBacedlInf.m_TotalReqedPredationMass[ii] = (m_csOcnBacedlInf.m_TotalSelfMass[ii] * 0.1);
                    m_csOcnBacedlInf.m_dCapturedMass[ii] = (m_csOcnBacedlInf.m_TotalSelfMass[ii] * 0.1);
                    m_csOcnBacedlInf.m_TotalSelfMass[ii] -= m_csOcnBacedlInf.m_dCapturedMass[ii];
                    m_ZoPInf.d_TotalOUT += m_csOcnBacedlInf.m_dCapturedMass[ii];
                    m_ZoPInf.d_NowTotalMass += m_ZoPInf.m_TotalSelfMass[ii];
                }//for
                // The starting total becomes the baseline that SendData compares against.
                m_ZoPInf.d_PreTotalMass = m_ZoPInf.d_NowTotalMass;
            }//if
            return bRet;
        }//Initialize()

        protected override void ReceiveData()
        {
            // Values are cleared before the three receive calls so each step starts from freshly
            // received inputs.
            ClearAllCalValue();
            ReceiveBREATHING();
            ReceiveReqPREDATION();
            ReceivePREDATION();
            // d_TotalIN is rebuilt each step as the sum of eaten mass over all layers, the inflow
            // side of the balance check.
            m_ZoPInf.d_TotalIN = 0.0;
            for (int ii = 0; ii < m_ZoPInf.m_lLayerNumber; ii++) {
                m_ZoPInf.d_TotalIN += m_ZoPInf.m_EatenMass[ii];
            }
        }//ReceiveData()
        protected override void SendData()
        {
            this.SendPREDATION(m_csOcnBacedlInf.m_dCapturedMass, 0.100, 0.005);//捕食受け渡し
            SendReqPREDATION(m_ZoPInf.m_ReqFoodMass);//摂餌要求	
            SendBREATHING();//呼吸受け渡し
            SendEXCRETION_DEATH(m_csOcnBacedlInf.m_dExcretionDencity, m_csOcnBacedlInf.m_dBulkDensity);//排出送信
            SendDEBUG();
            // dCheck is the change in total mass minus net flow (inflow minus outflow); it is zero
            // when the books balance, e.g. mass 10 to 11 with inflow 3 and outflow 2 gives 0.
            double dCheck = m_ZoPInf.d_NowTotalMass - m_ZoPInf.d_PreTotalMass - (m_ZoPInf.d_TotalIN - m_ZoPInf.d_TotalOUT);
            McLog.DebugOut("MzOceanZpoplanktons", "SendData", "動物プランクトン総量チェック:" + dCheck.ToString() + " = "
                + (m_ZoPInf.d_NowTotalMass - m_ZoPInf.d_PreTotalMass).ToString() + " - "
                + (m_ZoPInf.d_TotalIN - m_ZoPInf.d_TotalOUT).ToString());
        }//SendData()
        protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
        {
            // d_dltMass collects this step's proliferation over all layers, so it is reset before
            // the layer loop.
            m_ZoPInf.d_dltMass = 0.0;
            //処理速度を上げるためにインスタンスは一度初期化する
            MzOceanAreaColumnModelCalInfo pOcnColAreaInf = null;

            double dLayerTop = 0.0;//層の深さの初期化
            for (int ii = 0; ii < m_ZoPInf.m_lLayerNumber; ii++) {
                double dEatenFood_Gig = m_ZoPInf.m_dEatK;//層食物連鎖転移係数
                // When the stored mass is zero or below, this tiny seed skips the death step and
                // is used for growth and metabolism instead.
                double dSelfMass = 1.0E-8;//層質量(計算後に更新される)

                double dDeathMassFood = 0.0;//死亡（食物）質量
                double dDeathMassO2 = 0.0;//死亡（酸素）質量
                double dDeathMass = 0.0;//死亡質量

                //変化量
                double dReq_Delta_Food = 0.0;//食料変化量
                double dReq_Delta_O2 = 0.0;//酸素転移量

                // Maps the mid-depth temperature of the layer into a scale factor: (T + 23) / 46
                // gives 0 at -23 and 1 at 23. dLayerTop advances at the end of each pass, so every
                // layer here is evaluated at its own mid-depth.
                double dTemp = (MzOceanModelElement.Temperature(dLayerTop + m_csOcnBacedlInf.m_dLayerLength[ii] / 2) + 23) / 46;//温度(水深に応じて変わる)
                double dOcnFood = m_ZoPInf.m_EatenMass[ii];//海洋餌(配列に存在する摂餌の成分量)
                //体重が0の場合、死亡は存在しないものとして扱われている？
                if (m_ZoPInf.m_TotalSelfMass[ii] > 0) {
                    // 変化量から現在の質量を取得
                    dSelfMass = m_ZoPInf.m_TotalSelfMass[ii];
                    //食物要求算出
                    dReq_Delta_Food = dTemp * dSelfMass * m_ZoPInf.m_dEatK;
                    // 食物の総量によって減少割合を算出
                    double dEatFoodRatio = m_ZoPInf.m_EatenMass[ii] / (dReq_Delta_Food + 1E-8);

                    // A ratio below almost 1 means the layer got less food than needed. Example:
                    // mass 10, dTemp 0.5, m_dEatK 0.2 needs 1.0; eating 0.4 gives ratio 0.4 and
                    // kills 10×0.6 = 6.
                    if (dEatFoodRatio < 0.99999999) {
                        // 海洋餌減少・死亡率算出
                        if (dEatFoodRatio < 0.001)
                            dEatFoodRatio = 0.001;
                        dDeathMassFood = dSelfMass * (1 - dEatFoodRatio);
                    }//if
                    //酸素転移量算出
                    dReq_Delta_O2 = dTemp * dSelfMass * m_ZoPInf.m_O2AbsRatio;
                    double dO2Ratio = (m_ZoPInf.m_O2[ii]) / (dReq_Delta_O2 + (1E-9));

                    // Oxygen shortage is judged the same way; the floor of 0.001 keeps either
                    // death below 99.9% of the mass.
                    if (dO2Ratio < 0.99999999) {
                        // 酸素減少・死亡率算出
                        if (dO2Ratio < 0.001)
                            dO2Ratio = 0.001;
                        dDeathMassO2 = dSelfMass * (1 - dO2Ratio);
                    }//if

                    //食物死亡、酸素死亡の中で大きい方をdDeathMassに代入
                    if (dDeathMassFood > dDeathMassO2) {
                        // Only the larger of the two deaths is applied, not their sum.
                        dDeathMass = dDeathMassFood;
                    } else {
                        dDeathMass = dDeathMassO2;
                    }
                    //その数値分質量を減らす
                    dSelfMass = dSelfMass - dDeathMass;
                }//if

                // These become surpluses: what was eaten or available minus what the surviving
                // mass needs; they can be negative.
                dReq_Delta_Food = m_ZoPInf.m_EatenMass[ii] - (dTemp * dSelfMass * m_ZoPInf.m_dEatK);
                dReq_Delta_O2 = m_ZoPInf.m_O2[ii] - (dTemp * dSelfMass * m_ZoPInf.m_O2AbsRatio);

                double dProliferation = dTemp * dSelfMass * m_ZoPInf.m_dMaxProliferation;//増殖質量
                // Proliferation is the smallest of the maximum growth, the food surplus and the
                // temperature-scaled food and oxygen surpluses. Example: surviving mass 4, dTemp
                // 0.5, m_dEatK 0.2 and eaten 0.4 leave surplus 0, so growth is 0.
                if (dProliferation > dReq_Delta_Food) {
                    dProliferation = dReq_Delta_Food;
                }
                double dNumDishesPossible_Food = dTemp * dReq_Delta_Food;
                if (dNumDishesPossible_Food < dProliferation) {
                    dProliferation = dNumDishesPossible_Food;
                }
                double dNumDishesPossible_O2 = dTemp * dReq_Delta_O2;
                if (dNumDishesPossible_O2 < dProliferation) {
                    dProliferation = dNumDishesPossible_O2;
                }
                // A negative surplus would shrink the mass; clamping to 0 leaves that loss to the
                // death and metabolism steps.
                if (dProliferation < 0) {
                    dProliferation = 0.0;
                }
                m_ZoPInf.d_dltMass += dProliferation;

                // 代謝値
                double dMetaboliteVal = ((dSelfMass + dProliferation) * m_ZoPInf.m_dMetabolismK);
                dSelfMass -= dMetaboliteVal;//現在の質量から代謝値を引く
                // Metabolized mass consumes oxygen and releases carbon dioxide, each scaled by
                // temperature and its ratio.
                m_ZoPInf.m_O2[ii] -= dTemp * m_ZoPInf.m_O2AbsRatio * dMetaboliteVal;
                m_ZoPInf.m_CO2[ii] += dTemp * m_ZoPInf.m_CO2GenRatio * dMetaboliteVal;

                //新しいTotalSelfMassに代謝値と死亡するものを差し引いたものを格納
                m_ZoPInf.m_TotalSelfMass[ii] = (dSelfMass + dProliferation) * (1 - m_csOcnBacedlInf.m_dDeathRatio);
                dDeathMass += (dSelfMass + dProliferation) * m_csOcnBacedlInf.m_dDeathRatio;
                m_ZoPInf.m_Death[ii] = dDeathMass;
                // The floor keeps a small seed alive, so a layer can regrow after a collapse.
                if (m_ZoPInf.m_TotalSelfMass[ii] < 1.0E-8)
                    m_ZoPInf.m_TotalSelfMass[ii] = 1.0E-8;
                // Excretion is what was eaten and did not become death or growth, and may go
                // negative here until the clamp in the second loop.
                m_ZoPInf.m_ExcretionMass[ii] = m_ZoPInf.m_EatenMass[ii] - dDeathMass - dProliferation;
                dLayerTop += m_csOcnBacedlInf.m_dLayerLength[ii];
            }//for

            // CalCapture runs between the two passes, after every layer's mass is updated and
            // before captured mass is taken out of excretion.
            CalCapture();

            // 物理量のセルフ初期化
            pOcnColAreaInf = base.GetOceanAreaColumnCalInfo();
            m_ZoPInf.d_TotalOUT = 0.0;
            m_ZoPInf.d_NowTotalMass = 0.0;
            dLayerTop = 0.0;//層の深さの初期化
            for (int ii = 0; ii < m_ZoPInf.m_lLayerNumber; ii++) {
                double dTemp = (MzOceanModelElement.Temperature(dLayerTop + m_csOcnBacedlInf.m_dLayerLength[ii] / 2) + 23) / 46;//温度(水深に応じて変わる)
                                                                                                                               // 各層の物理量を算出
                m_ZoPInf.m_ExcretionMass[ii] -= m_ZoPInf.m_dCapturedMass[ii];
                if (m_ZoPInf.m_ExcretionMass[ii] < 0.0)
                    m_ZoPInf.m_ExcretionMass[ii] = 0.0;
                // Next-step requests are sized for the mass after full proliferation. Example:
                // mass 4 with a step rate of 0.039 gives 4.156 as the basis.
                double dj = (m_ZoPInf.m_TotalSelfMass[ii] * (1 + m_ZoPInf.m_dMaxProliferation));
                m_ZoPInf.m_ReqFoodMass[ii] = dTemp * m_ZoPInf.m_dEatK * dj;
                m_ZoPInf.m_ReqO2[ii] = dTemp * m_ZoPInf.m_O2AbsRatio * dj;

                // 物理量のセルフ初期化
                pOcnColAreaInf.m_TotalSelfMass[ii] += m_ZoPInf.m_TotalSelfMass[ii];
                m_ZoPInf.d_NowTotalMass += m_ZoPInf.m_TotalSelfMass[ii];
                // Outflow is rebuilt here from per-layer death and excretion, replacing the value
                // set in Initialize.
                m_ZoPInf.d_TotalOUT += m_csOcnBacedlInf.m_Death[ii] + m_csOcnBacedlInf.m_ExcretionMass[ii];
                // As in the first loop, the depth advances here, so each later layer sees a
                // deeper temperature.
                dLayerTop += m_csOcnBacedlInf.m_dLayerLength[ii];
            }//for
            return 0;
        }//Calculate()
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            bool bRet = base.SetProperty(csCellMdlPropertyInfo);

            // m_ZoPInf is only assigned here, so it must be set before the other methods that use
            // it run.
            m_ZoPInf = (MzTestZpoplanktonsCalInfo)m_csCalInfo;

            McCellModelPropertyInfo csCellMdlProperty = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            if (csCellMdlProperty != null) {
                SetMetabolism(ref csCellMdlProperty);
                SetMetabolism2(ref csCellMdlProperty);
                SetEexcretion(ref csCellMdlProperty);
                SetDeath(ref csCellMdlProperty);

                csCellMdlProperty.GetInfo("m_CapturedRatio", ref m_ZoPInf.m_CapturedRatio);

                //dlT/86400(s)は1日が1.0,1時間が0.04166・・・と変換する
                double dTime = m_csDltTime.TotalSec() / (1 * 24 * 60 * 60);

                //捕食の割合、死亡率、1日当たりの最大増殖率、代謝値を、より短い時間でdlTの時間分の割合を計算する
                //計算対象はプロパティに記載しているパラメータ
                m_ZoPInf.m_CapturedRatio = 1 - System.Math.Pow(1 - m_ZoPInf.m_CapturedRatio, dTime);
                // Per-day loss rates become per-step rates as 1 − (1 − r)^dTime. Example: a death
                // rate of 0.1 per day becomes about 0.0044 for a one-hour step.
                m_ZoPInf.m_dDeathRatio = 1 - System.Math.Pow(1 - m_ZoPInf.m_dDeathRatio, dTime);
                // The daily proliferation rate is compounded over dT/86400 as a gain, so the
                // default 1.5 (2.5 times a day) becomes about 0.039 for a one-hour step.
                m_ZoPInf.m_dMaxProliferation = System.Math.Pow(1 + m_ZoPInf.m_dMaxProliferation, dTime) - 1;
                m_ZoPInf.m_dMetabolismK = 1 - System.Math.Pow(1 - m_ZoPInf.m_dMetabolismK, dTime);
            }
            return bRet;
        }//SetProperty()
    }

    /// <summary>
    /// Serializable so the calculation record can be serialized with the model state.
    /// </summary>
    [Serializable]
    public class MzTestZpoplanktonsCalInfo : MzOceanModelElementCalInfo
    {
        /// <summary>セグメント内外流量</summary>
        public double d_TotalIN;
        /// <summary>
        /// Outflow total: captured mass added in Initialize, then death plus excretion summed in
        /// Calculate.
        /// </summary>
        public double d_TotalOUT;
        /// <summary>
        /// Sum of per-layer proliferation for the current step.
        /// </summary>
        public double d_dltMass;
        /// <summary>
        /// Baseline total mass, set at the end of Initialize.
        /// </summary>
        public double d_PreTotalMass;
        /// <summary>
        /// Total mass over all layers after the latest Calculate or Initialize.
        /// </summary>
        public double d_NowTotalMass;

        /// <summary>デフォルトコンストラクタ</summary>
        public MzTestZpoplanktonsCalInfo()
        {
            // The default maximum daily proliferation rate, used when no property sets it.
            m_dMaxProliferation = 1.5;
        }

        public override void Clear()
        {
            // Defers entirely to the base reset.
            base.Clear();
        }

        /// <summary>各種配列のサイズの再設定</summary>
        public override void SetLayerNum(long iLayerNum)
        {
            // Array sizing is left to the base class.
            base.SetLayerNum(iLayerNum);
        }

        public override McCalInfo Clone()
        {
            MzTestZpoplanktonsCalInfo pRet = new MzTestZpoplanktonsCalInfo();

            // The new instance is filled through CopyInfo.
            pRet.CopyInfo(this);

            return pRet;
        }

        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            base.CopyInfo(csOrgInfo);

            // The cast throws if the source is a different McCalInfo type.
            MzTestZpoplanktonsCalInfo pInf = (MzTestZpoplanktonsCalInfo)csOrgInfo;

            return true;
        }
    }//class MzTestZpoplanktonsCalInfo
}
