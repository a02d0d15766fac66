/*
 * Steps zooplankton biomass layer by layer. SetProperty must run first: it binds m_ZoPInf to
 * m_csCalInfo, loads the coefficients and rescales the per-day ratios to the step length.
 * Initialize seeds the food and oxygen requests and takes an initial capture from
 * m_csOcnBacedlInf. Each step, ReceiveData gathers breathing and predation inputs. Calculate then
 * limits growth by food and oxygen, applies metabolism and death, and refreshes the next requests.
 * SendData sends the flows and logs a mass balance built from the d_ totals.
 */
using System;

using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;

using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;

using MiteTro.BELVOLOR.CoreImpl.Tool;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;



namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
  public class MzOceanZpoplanktons : MzOceanModelElement
  {
    /// <summary>
    /// Typed view of m_csCalInfo, assigned in SetProperty. It stays null until then, so SendDEBUG,
    /// Initialize, ReceiveData and Calculate all require SetProperty to have run.
    /// </summary>
    private MzOceanZpoplanktonsCalInfo m_ZoPInf;

    //================================================================================
    // Summary     : 接続データのチェック
    // Parameter   : McStructErrorInfo : Out : 初期化の結果
    //               lInputDataNum : 受信データ数
    //               csInputCellData : In : 初期化に必要なプロパティ情報（接続情報を含む）
    // Return      : true：正常終了 ／ false ：異常終了
    //--------------------------------------------------------------------------------
    protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, Int64 lInputDataNum, McReceiveCellDataIF[] csInputCellData) { return base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData); }

    /// <summary>
    /// For each debug receiver, writes slot 0 = self mass, slot 1 = O2 and slot 2 = CO2 into each
    /// layer's cell.
    /// </summary>
    protected virtual void SendDEBUG()
    {
      for (int iRecvInf = (0); iRecvInf < (m_csDebugSendCnnct.m_RcvInfNum); ++iRecvInf)
      {
        HySCellData[] csSndBffrAry = m_csDebugSendCnnct.m_csSndInfArry[iRecvInf].PrepareSendCellD1();
        // A null buffer ends the whole loop, so receivers after it get nothing for this step.
        if (csSndBffrAry == null)
        {
          break;
        }

        // The buffer must hold at least m_lLayerNumber cells, each with three or more data slots.
        for (int iLayer = (0); iLayer < m_ZoPInf.m_lLayerNumber; ++iLayer)
        {
          csSndBffrAry[iLayer].m_dData[0] = m_ZoPInf.m_TotalSelfMass[iLayer];
          csSndBffrAry[iLayer].m_dData[1] = m_ZoPInf.m_O2[iLayer];
          csSndBffrAry[iLayer].m_dData[2] = m_ZoPInf.m_CO2[iLayer];
        }
      }
    }


    //================================================================================
    // Summary     : 受信データの取得
    // Parameter   : lInputDataNum : データ数
    // Parameter   : McOceanInitialInfo : 初期化に必要な初速度なプロパティ情報
    // Return      : bool : true：正常終了 ／ false：異常終了
    //--------------------------------------------------------------------------------
    protected override bool Initialize(ref McPropertyInfoRoot csInitialData, Int64 lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
    {
      bool bRet = base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);


      // The seeding below runs only for McInitialInfo input; otherwise only the base
      // initialisation takes effect.
      McInitialInfo csInitInfo = csInitialData as McInitialInfo;
      if (csInitInfo != null)
      {
        // InitMass runs before the loop because the loop reads m_TotalSelfMass.
        InitMass(ref csInitInfo);
        m_ZoPInf.d_NowTotalMass = 0;
        for (int iLayer = (0); iLayer < m_ZoPInf.m_lLayerNumber; ++iLayer)
        {
          // Food request = eatK × mass / excretion ratio. For example, 0.2 × 10 / 0.5 = 4.
          m_ZoPInf.m_ReqFoodMass[iLayer] = m_ZoPInf.m_dEatK * m_ZoPInf.m_TotalSelfMass[iLayer] / m_ZoPInf.m_dEexcretionRatio;	// 餌要求量
          // Parses as mass / (O2AbsRatio × excretion ratio). For example, 10 / (2 × 0.5) = 10.
          m_ZoPInf.m_ReqO2[iLayer] = 1 / m_ZoPInf.m_O2AbsRatio * m_ZoPInf.m_TotalSelfMass[iLayer] / m_ZoPInf.m_dEexcretionRatio;						// 酸素消費要求量

          // Eaten food and consumed O2 start equal to the full requests.
          m_ZoPInf.m_EatenMass[iLayer] = m_ZoPInf.m_ReqFoodMass[iLayer];		// 摂食量
          m_ZoPInf.m_O2[iLayer] = m_ZoPInf.m_ReqO2[iLayer];								// 酸素消費

          // 被食量
          m_csOcnBacedlInf.m_TotalReqedPredationMass[iLayer] = m_csOcnBacedlInf.m_TotalSelfMass[iLayer] / 10;
          // One tenth of m_csOcnBacedlInf's layer mass is captured. For example, a mass of 50
          // gives a capture of 5, leaving 45.
          m_csOcnBacedlInf.m_dCapturedMass[iLayer] = m_csOcnBacedlInf.m_TotalSelfMass[iLayer] / 10;

          m_csOcnBacedlInf.m_TotalSelfMass[iLayer] -= m_csOcnBacedlInf.m_dCapturedMass[iLayer];

          // d_TotalOUT is not reset here, so the capture is added to its current value.
          m_ZoPInf.d_TotalOUT += m_csOcnBacedlInf.m_dCapturedMass[iLayer];
          m_ZoPInf.d_NowTotalMass += m_ZoPInf.m_TotalSelfMass[iLayer];
        }

        // Sets the baseline for the first mass-balance check in SendData.
        m_ZoPInf.d_PreTotalMass = m_ZoPInf.d_NowTotalMass;

      }

      // Returns the base result, not a result of the seeding above.
      return bRet;
    }

    //================================================================================
    // Summary     : 入力データの受信
    // Parameter   : void
    // Return      : void
    //--------------------------------------------------------------------------------
    protected override void ReceiveData()
    {
      // ClearAllCalValue runs before the three receives below.
      ClearAllCalValue();

      ReceiveBREATHING();		// 酸素採取量（酸素要求量）受信
      ReceiveReqPREDATION();	///< 捕食要求量受信
      ReceivePREDATION();		///< 捕食量受信

      // d_TotalIN is the sum of eaten mass over all layers, the inflow used in the SendData
      // balance.
      m_ZoPInf.d_TotalIN = 0;
      for (int iLayer = (0); iLayer < m_ZoPInf.m_lLayerNumber; ++iLayer)
      {
        m_ZoPInf.d_TotalIN += m_ZoPInf.m_EatenMass[iLayer];
      }
    }

    //================================================================================
    // Summary     : 出力データの送信
    // Parameter   : void
    // Return      : void
    //--------------------------------------------------------------------------------
    protected override void SendData()
    {
      // Sends the captured mass with the fixed factors 1/10 and 1/200.
      SendPREDATION(m_csOcnBacedlInf.m_dCapturedMass, 1.0 / 10, 1.0 / 200);
      SendReqPREDATION(m_ZoPInf.m_ReqFoodMass);
      SendBREATHING();						// 酸素排出量送信
      SendEXCRETION_DEATH(m_csOcnBacedlInf.m_dExcretionDencity, m_csOcnBacedlInf.m_dBulkDensity);       //追加
      // Debug values go out last, after the regular flows.
      SendDEBUG();

      // 追加 202111-26
      double dMassTemp = (m_ZoPInf.d_NowTotalMass - m_ZoPInf.d_PreTotalMass) - (m_ZoPInf.d_TotalIN - m_ZoPInf.d_TotalOUT);
      // dMassTemp = change in stock − (inflow − outflow); zero means the balance closes. For
      // example, pre 100, now 103, in 5, out 2 gives 3 − 3 = 0.
      McLog.DebugOut("MzOceanZpoplanktons", "SendData", "動物プランクトン総量チェック:" + dMassTemp.ToString() + " = " + (m_ZoPInf.d_NowTotalMass - m_ZoPInf.d_PreTotalMass).ToString() + " - " + (m_ZoPInf.d_TotalIN - m_ZoPInf.d_TotalOUT).ToString());
    }

    //================================================================================
    // Summary     : 計算本体
    // Parameter   : lOnlyReceveDataNum       : セルデータ
    // Parameter   : csOnlyReceiveCellData    : セルデータ
    // Parameter   : lOnlySendDataNum         : データ数
    // Parameter   : csOnlySelDataCellData    : データ数
    // Parameter   : lRcvSndDataNum           : データ数
    // Parameter   : csRcvSndCelDataCellData  : データ数
    // Return      : event_id：時刻取得
    //--------------------------------------------------------------------------------
    protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData,
      long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData,
      long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
    {

      // d_dltMass adds up this step's growth over all layers.
      m_ZoPInf.d_dltMass = 0;


      double dTemperatureInflOnFood;
      double dTemperatureInflOnO2;
      double dMass;
      double dLimitingFactorOnFood;
      double dLimitingFactorOnO2;

      // Running depth of the top of the current layer, built from layer thicknesses.
      double dSumLength = 0;

      for (int i = 0; i < m_ZoPInf.m_lLayerNumber; i++)
      {
        dTemperatureInflOnFood = 0.0;
        dTemperatureInflOnO2 = 0.0;
        // If a layer's stored mass is not positive, the 1e-8 floor is used instead.
        dMass = 1e-8;

        dLimitingFactorOnFood = 0.0;
        dLimitingFactorOnO2 = 0.0;

        double dSecsious = 0.0;
        // Temperature is read at the layer midpoint. For example, with layers 10 and 20 thick,
        // layer 1 is sampled at 10 + 10 = 20.
        double dWaterTemperature = MzOceanModelElement.Temperature(dSumLength +  m_csOcnBacedlInf.m_dLayerLength[i] / 2.0);
        // Maps −23° to 0 and 23° to 1; 0° gives 0.5.
        double dTemperInfluence = (dWaterTemperature + 23.0) / 46.0;

        double dUseFood = 0.0;


        if (m_ZoPInf.m_TotalSelfMass[i] > 0)
        {
          dMass = m_ZoPInf.m_TotalSelfMass[i];

          dTemperatureInflOnFood = dTemperInfluence * dMass * m_ZoPInf.m_dEatK;

          // 摂食量による制限要因
          dLimitingFactorOnFood = m_ZoPInf.m_EatenMass[i] / (dTemperatureInflOnFood + 1e-8);
          // A ratio below about 1 means a food shortfall. The ratio is clamped to at least 0.001,
          // and the loss is mass × (1 − ratio). For example, mass 10 and ratio 0.6 lose 4.
          if (dLimitingFactorOnFood < 0.99999999)
          {
            if (dLimitingFactorOnFood < 0.001)
              dLimitingFactorOnFood = 0.001;

            dUseFood = dMass * (1 - dLimitingFactorOnFood);
          }


          // 酸素による制限要因
          dTemperatureInflOnO2 = dTemperInfluence * dMass * m_ZoPInf.m_O2AbsRatio;
          // Same shortfall test for oxygen, using a 1e-9 guard.
          dLimitingFactorOnO2 = m_ZoPInf.m_O2[i] / (dTemperatureInflOnO2 + 1e-9);

          if (dLimitingFactorOnO2 < 0.99999999)
          {
            if (dLimitingFactorOnO2 < 0.001)
              dLimitingFactorOnO2 = 0.001;

            dSecsious = dMass * (1 - dLimitingFactorOnO2);
          }

          // 摂食量と酸素による制限の小さい方を採用する
          if (dUseFood > dSecsious)
            dLimitingFactorOnFood = dUseFood;
          else
            dLimitingFactorOnFood = dSecsious;

          // Mass left after the starvation loss; growth and metabolism below use this value.
          dMass = dMass - dLimitingFactorOnFood;
        }


        // Surplus food and O2 remaining after the reduced mass's own needs.
        double dFoodSurplus = m_ZoPInf.m_EatenMass[i] - dTemperInfluence * dMass * m_ZoPInf.m_dEatK;
        double dO2Surplus = m_ZoPInf.m_O2[i] - dTemperInfluence * dMass * m_ZoPInf.m_O2AbsRatio;


        // Growth is capped by temperature × mass × maxProliferation, then by food surplus,
        // temperature × food surplus and temperature × O2 surplus, and floored at 0. For example:
        // 0.5 × 10 × 1.5 = 7.5, then 4, then 2; an O2 surplus of 6 gives 3, so growth is 2.
        double dFixProlifer = dTemperInfluence * (dMass) * m_ZoPInf.m_dMaxProliferation;

        if (dFixProlifer > dFoodSurplus)
          dFixProlifer = dFoodSurplus;

        double dFoodProlifer = (dTemperInfluence * dFoodSurplus);

        if (dFoodProlifer < dFixProlifer)
          dFixProlifer = dFoodProlifer;

        double dO2Prolifer = (dTemperInfluence * dO2Surplus);
        if (dO2Prolifer < dFixProlifer)
          dFixProlifer = dO2Prolifer;

        if (dFixProlifer < 0)
          dFixProlifer = 0;

        m_ZoPInf.d_dltMass += dFixProlifer;

        //------ 代謝
        double dBasal = (dMass + dFixProlifer) * m_ZoPInf.m_dMetabolismK;
        dMass -= dBasal;
        m_ZoPInf.m_O2[i] -= dTemperInfluence * m_ZoPInf.m_O2AbsRatio * dBasal;
        m_ZoPInf.m_CO2[i] += dTemperInfluence * m_ZoPInf.m_CO2GenRatio * dBasal;


        //------ 自然死亡（摂食量と分けて排泄物に追加）
        m_ZoPInf.m_TotalSelfMass[i] = (dMass + dFixProlifer) * (1 - m_csOcnBacedlInf.m_dDeathRatio);

        // Starvation loss plus natural deaths are recorded together in m_Death.
        dLimitingFactorOnFood += (dMass + dFixProlifer) * m_csOcnBacedlInf.m_dDeathRatio;
        m_ZoPInf.m_Death[i] = dLimitingFactorOnFood;

        // The 1e-8 floor keeps every layer non-empty, so the next step's demands stay positive.
        if (m_ZoPInf.m_TotalSelfMass[i] < 1e-8)
        {

          m_ZoPInf.m_TotalSelfMass[i] = 1e-8;
        }

        // Excretion = eaten − losses − growth. It can go negative here and is clamped to zero
        // after capture.
        m_ZoPInf.m_ExcretionMass[i] = m_ZoPInf.m_EatenMass[i] - dLimitingFactorOnFood - dFixProlifer;

        dSumLength += m_csOcnBacedlInf.m_dLayerLength[i];

        // 計算終了
      }


      // CalCapture runs only after every layer has been updated.
      CalCapture();

      // 本体データの排出・酸素量・要求量のセット処理
      {

        // this（本体の排泄データ・酸素量・要求量のセット処理）
        MzOceanModelElementCalInfo csCalInf = base.GetOceanAreaColumnCalInfo();

        // Outflow and stock totals are rebuilt from scratch for this step's balance.
        m_ZoPInf.d_TotalOUT = 0;

        m_ZoPInf.d_NowTotalMass = 0;

        dSumLength = 0;
        for (int iLay = 0; iLay < m_ZoPInf.m_lLayerNumber; iLay++)
        {
          double dWaterTemperature = MzOceanModelElement.Temperature(dSumLength + m_csOcnBacedlInf.m_dLayerLength[iLay] / 2.0);
          double dTemperInfluence = (dWaterTemperature + 23.0) / 46.0;

          // Captured mass comes out of excretion, with a floor of zero.
          m_ZoPInf.m_ExcretionMass[iLay] -= m_ZoPInf.m_dCapturedMass[iLay];
          if (m_ZoPInf.m_ExcretionMass[iLay] < 0)
          {
            m_ZoPInf.m_ExcretionMass[iLay] = 0;
          }

          // Next requests assume growth at the full max proliferation. For example, mass 10 and
          // proliferation 1.5 give 25 as the demand base.
          double dPrePropagationMass = m_ZoPInf.m_TotalSelfMass[iLay] * (1 + m_ZoPInf.m_dMaxProliferation);
          m_ZoPInf.m_ReqFoodMass[iLay] = dTemperInfluence * m_ZoPInf.m_dEatK * dPrePropagationMass;
          m_ZoPInf.m_ReqO2[iLay] = dTemperInfluence * m_ZoPInf.m_O2AbsRatio * dPrePropagationMass;


          csCalInf.m_TotalSelfMass[iLay] += m_ZoPInf.m_TotalSelfMass[iLay];

          m_ZoPInf.d_NowTotalMass += m_ZoPInf.m_TotalSelfMass[iLay];

          // Outflow counts death and excretion read from m_csOcnBacedlInf.
          m_ZoPInf.d_TotalOUT += m_csOcnBacedlInf.m_Death[iLay] + m_csOcnBacedlInf.m_ExcretionMass[iLay];

          dSumLength += m_csOcnBacedlInf.m_dLayerLength[iLay];
        }

      }

      // Always returns event id 0.
      return 0;
    }

    //================================================================================
    // Summary     : プロパティのセット
    // Parameter   : McCellModelPropertyIF : プロパティ情報
    // Return      : true：正常終了 ／ false ：異常終了
    //--------------------------------------------------------------------------------
    public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
    {

      bool bRet = base.SetProperty(csCellMdlPropertyInfo);

      // The cast throws if m_csCalInfo is not a MzOceanZpoplanktonsCalInfo.
      m_ZoPInf = (MzOceanZpoplanktonsCalInfo)this.m_csCalInfo;

      // 特殊部分
      McCellModelPropertyInfo csMdlPropInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;

      // The coefficient loading and rescaling run only for McCellModelPropertyInfo input.
      if (csMdlPropInfo != null)
      {
        SetMetabolism(ref csMdlPropInfo);
        SetMetabolism2(ref csMdlPropInfo);
        SetEexcretion(ref csMdlPropInfo);
        SetDeath(ref csMdlPropInfo);

        csMdlPropInfo.GetInfo("m_CapturedRatio", ref m_ZoPInf.m_CapturedRatio);

        // 時間に合せて固定比を変更する
        {
          // Step length in days.
          double dTimeVal = m_csDltTime.TotalSec() / MzOceanBaseDefine.ONEDAY_SEC;

          // Converts a per-day loss ratio r to the step length as 1 − (1 − r)^t. For example, r =
          // 0.1 and t = 0.5 give about 0.0513.
          m_ZoPInf.m_CapturedRatio = 1.0 - Math.Pow(1.0 - m_ZoPInf.m_CapturedRatio, dTimeVal);
          m_ZoPInf.m_dDeathRatio = 1.0 - Math.Pow(1.0 - m_ZoPInf.m_dDeathRatio, dTimeVal);
          // The maximum growth is compounded over the step length in days, as a gain rather than
          // a loss like the other ratios.
          m_ZoPInf.m_dMaxProliferation = Math.Pow(1.0 + m_ZoPInf.m_dMaxProliferation, dTimeVal) - 1.0;
          // Metabolism uses the same per-step conversion as capture and death.
          m_ZoPInf.m_dMetabolismK = 1.0 - Math.Pow(1.0 - m_ZoPInf.m_dMetabolismK, dTimeVal);
        }
      }

      // Returns the base result; the cast and settings above do not change it.
      return bRet;
    }

  }
}
