/*
 * Models human activity as a cell model element: each step it takes in oxygen from its connections
 * and sends out CO2 emission and oxygen demand. SetProperty takes the calculation-info object from
 * the base class and converts the configured daily CO2 emission into per-step amounts on it.
 * Initialize then fills that object's financial fields from initial data, so SetProperty has to
 * run first. The connection check builds the receive/send pairs that ReceiveData and SendData loop
 * over, and Calculate does no work. MzOceanHumanActCalInfo holds the state and clears, clones or
 * copies it for the framework.
 */
using System;

using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
    /// <summary>
    /// ヒトの行動
    /// </summary>
    public class MzOceanHumanAct : MzOceanModelElement
    {

        /********************/
        //  メンバー変数  //
        /********************/
        //次の活動で使用する現預金などの計算情報
        protected MzOceanHumanActCalInfo m_HmnActInf;
        //CO2の排出状況確認用
        protected McPatternRdvSndTranInfoPair m_csRcvCO2DmyCnnct = new McPatternRdvSndTranInfoPair();
        //CO2の排出用
        protected McPatternRdvSndTranInfoPair m_csSndCO2EmissionCnnct = new McPatternRdvSndTranInfoPair();
        #region 当てはめ試験用変数
        //電気コストの受信用（当てはまり確認用）
        protected McPatternRdvSndTranInfoPair m_csRcvECCostCnnct = new McPatternRdvSndTranInfoPair();
        //電気コストの送信用（当てはまり確認用）
        protected McPatternRdvSndTranInfoPair m_csSndECCostCnnct = new McPatternRdvSndTranInfoPair();
        #endregion
        /**********************/
        //  メンバー関数  //
        /**********************/

        #region 当てはめ試験用
        protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            // The base result is returned unchanged, but both connection pairs are rebuilt either
            // way. The CHASH pattern fills the electricity-cost pair, and the CO2_EMISSION pattern
            // fills the pair that both ReceiveO2Consumption and SendCO2Emission loop over.
            bool bRes = base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);
            (m_csRcvECCostCnnct, m_csSndECCostCnnct) = PrepareRcvSndPattern(MzOceanBaseDefine.CHASH);
            (m_csRcvCO2DmyCnnct, m_csSndCO2EmissionCnnct) = PrepareRcvSndPattern(MzOceanBaseDefine.CO2_EMISSION);
            return bRes;
        }

        protected override bool CheckSendDataConnection(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            return base.CheckSendDataConnection(ref csErrorInf, lOutputDataNum, csOutputCellData);
        }

        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {

            // The base result is ignored; this method always reports success.
            base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);
            // m_HmnActInf is assigned only in SetProperty, so that call must come before this one
            // or the field reads below dereference null. Initial data of any other type leaves the
            // fields as they are.
            if (csInitialData is McInitialInfo csInitData)
            {
                // Capital, credit, debt はGetPropertyinfoでも初期化可能
                // m_Facility　設備投資額
                // m_DeprecitaionRate　設備投資の減価償却率
                // m_CapitalStock　資本金
                // m_Chash　現預金
                // m_Debt　借入金
                // m_DebtInterestRate　借入金の利子率
                // m_Credit　貸付金
                // m_CreditInterestRate　貸付金の利子率


                csInitData.GetInfo("m_Facility", ref m_HmnActInf.m_Facility);
                csInitData.GetInfo("m_DepreciationRate", ref m_HmnActInf.m_DepreciationRate);
                csInitData.GetInfo("m_CapitalStock", ref m_HmnActInf.m_CapitalStock);
                csInitData.GetInfo("m_Chash", ref m_HmnActInf.m_Chash);
                csInitData.GetInfo("m_Debt", ref m_HmnActInf.m_Debt);
                csInitData.GetInfo("m_DebtInterestRate", ref m_HmnActInf.m_DebtInterestRate);
                csInitData.GetInfo("m_dNextDealingChash", ref m_HmnActInf.m_dNextDealingChash);
                csInitData.GetInfo("m_dNowUnitCost", ref m_HmnActInf.m_dNowUnitCost);
            }
            return true;
        }
        #endregion

        protected override void ReceiveData()
        {
            ReceiveO2Consumption();
        }

        protected override void SendData()
        {
            SendCO2Emission();
        }
        #region ヒトの酸素を受信する
        protected virtual void ReceiveO2Consumption()
        {
            // Each entry of the CO2 emission pair whose interpolated cell array is not null adds
            // its first value to m_HmnRcvO2. That field is only ever added to here, so the total
            // grows across calls until Clear resets it: two connections delivering 3 and 5 add 8.
            for (int i = 0; i < m_csSndCO2EmissionCnnct.m_RcvInfNum; i++)
            {
                HySCellData[] csCellInfo = m_csSndCO2EmissionCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (csCellInfo != null)
                {
                    m_HmnActInf.m_HmnRcvO2 += csCellInfo[0].m_dData[0];
                }
            }
        }
        #endregion

        #region ヒトのCO2排出を送信する
        protected virtual void SendCO2Emission()
        {
            HySCellData[] csCellD1 = null;
            // The count of receive entries also bounds this loop. The loop stops at the first
            // connection whose send buffer comes back null, so later connections are left
            // unwritten for this step.
            for (int i = 0; i < m_csSndCO2EmissionCnnct.m_RcvInfNum; i++)
            {
                csCellD1 = m_csSndCO2EmissionCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (csCellD1 == null)
                {
                    break;
                }
                // Every connection gets the same two values: slot 0 holds the per-step CO2
                // emission and slot 1 the per-step oxygen demand, both computed in SetProperty.
                csCellD1[0].m_dData[0] = m_HmnActInf.m_HmnCO2Emission;
                csCellD1[0].m_dData[1] = m_HmnActInf.m_HmnReqO2;
            }
        }
        #endregion
        #region 計算
        #region 計算部分
        protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
        {
            // Returns 0 without touching any data, so state changes only through ReceiveData,
            // SendData and property setup.
            return 0;
        }
        #endregion
        #endregion
        #region Propertyのセット
        #region 特定の構造のPropertyinfoインスタンスを引数としたPropertyのセット
        /********************************/
        /// <summary>
        /// 特定の構造のPropertyinfoインスタンスを引数とした こちらから できる Property変更
        /// </summary>
        /// <param name="csCellMdlPropertyInfo"> 外部から受け取ったPropertyの情報
        /// </param>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            base.SetProperty(csCellMdlPropertyInfo);
            // The cast throws InvalidCastException if the base set up a calculation info of
            // another type. After it, m_HmnActInf and m_csCalInfo refer to the same object, so
            // writes through one are seen through the other.
            m_HmnActInf = (MzOceanHumanActCalInfo)m_csCalInfo;
            if (csCellMdlPropertyInfo is McCellModelPropertyInfo csPrptyInfo)
            {
                // The local starts at 0, so the field's one-day default is replaced here in every
                // case by whatever GetInfo leaves in the local. That value is converted from days
                // to seconds, so a setting of 2 gives 172800.
                double dHmnActTimeSpan = 0;
                csPrptyInfo.GetInfo("m_HmnActTimeSpan", ref dHmnActTimeSpan);
                m_HmnActInf.m_HmnActTimeSpan = dHmnActTimeSpan * 24 * 3600; //設定を[日]から[秒]に変換する
                // Step length in days, from the time step divided by ONEDAY_SEC; a step of half
                // ONEDAY_SEC gives 0.5.
                double dHmnActStepDay = m_csDltTime.GetTime() / MzOceanBaseDefine.ONEDAY_SEC;
                double dCO2Emission = 0;
                csPrptyInfo.GetInfo("m_HmnCO2EmissionDay", ref dCO2Emission);
                // The daily emission is scaled by 1000 before it is stored. With a setting of 2
                // and a 0.5-day step, the per-step emission is 2000 × 0.5 = 1000 and the oxygen
                // demand is HMN_O2_REQ × 1000; the activity span plays no part in either.
                m_HmnActInf.m_HmnCO2EmissionDay = dCO2Emission * 1000;
                m_HmnActInf.m_HmnCO2Emission = m_HmnActInf.m_HmnCO2EmissionDay * dHmnActStepDay;
                m_HmnActInf.m_HmnReqO2 = MzOceanBaseDefine.HMN_O2_REQ * m_HmnActInf.m_HmnCO2EmissionDay * dHmnActStepDay;
            }
            // Returns true regardless of the base result or the property type.
            return true;
        }

        protected virtual void SetHumanActionSpanTime(ref McCellModelPropertyInfo csPrptyInfo)
        {
            // Reads the span straight into the field and converts it in place, the same
            // days-to-seconds conversion that SetProperty applies.
            csPrptyInfo.GetInfo("m_HmnActTimeSpan", ref m_HmnActInf.m_HmnActTimeSpan);//活動タイムスパンを読み込む（日数）
            m_HmnActInf.m_HmnActTimeSpan = m_HmnActInf.m_HmnActTimeSpan * 24 * 3600; //設定を[日]から[秒]に変換する
        }

        protected virtual double GetHumanActionCO2Emission(ref McCellModelPropertyInfo csPrptyInfo)
        {
            // Returns only the daily emission times 1000; unlike SetProperty, it neither scales by
            // the step length nor stores anything.
            double dHmnActStepDay = m_csDltTime.GetTime() / MzOceanBaseDefine.ONEDAY_SEC;
            double dCO2Emission = 0;
            csPrptyInfo.GetInfo("m_HmnCO2EmissionDay", ref dCO2Emission);
            return dCO2Emission * 1000;
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// ヒトの行動クラス強化用クラス
    /// </summary>
    [Serializable]
    public class MzOceanHumanActCalInfo : MzOceanModelElementCalInfo
    {
        /********************/
        //  メンバー変数  //
        /********************/

        #region 状態
        public double m_HmnReqO2;//必要酸素量
        /// <summary>
        /// Only ever added to by ReceiveO2Consumption, so it holds a running total until Clear or
        /// CopyInfo replaces it.
        /// </summary>
        public double m_HmnRcvO2;//受け取った酸素量
        public double m_HmnCO2Emission;//CO2排出
        public double m_HmnCO2EmissionDay;//一日分のCO2排出量
        public double m_CapitalStock;//資本金
        public double m_Materials;//購入した原材料の量
        public double m_MaterialsUnitCost;//原材料の単位購入コスト
        public double m_dProduct;//生産物の総量

        public double m_dFeedCapability;//飼料モデルで必要な数値
        public double m_dNowDealingChash;//この時点での手持ちの現預金
        public double m_dNextDealingChash;//この時点で在庫として残っている現預金
        #endregion
        //起動間隔
        public double m_HmnActTimeSpan = MzOceanBaseDefine.ONEDAY_SEC;//人間の活動間隔
        /// <summary>
        /// These defaults apply to a fresh instance, and Initialize may overwrite them. Clear sets
        /// facility, debt and cash to 0 rather than back to these values.
        /// </summary>
        public double m_Facility = 100;      // 設備投資
        public double m_DepreciationRate = 0.03;  // 設備投資の減価償却率
        public double m_Debt = 100;          // 借入金
        public double m_DebtInterestRate = 0.03; // 借入金の利子率
        public double m_Chash = 100;         // 現預金
        public double m_dNowUnitCost = 1;   //原材料単価
        /**********************/
        //  メンバー関数  //
        /**********************/

        /**************************/
        //  メンバー関数      //
        /**************************/
        /******************/
        //  情報関係    //
        //  初期化    //
        /******************/
        /********************/
        /// <summary>
        /// 情報初期化関数
        /// </summary>
        public override void Clear()
        {

            // Resets the running totals and balances to 0. Rates, unit costs, the activity span
            // and the daily emission are left as they are, so they survive a clear.
            base.Clear();
            m_HmnReqO2 = 0;
            m_HmnRcvO2 = 0;
            m_HmnCO2Emission = 0;
            m_Facility = 0;
            m_CapitalStock = 0;             //資本金初期化
            m_Chash = 0;                    //現預金初期化
            m_Debt = 0;                     //借入金初期化
            m_dNowDealingChash = 0;
            m_dNextDealingChash = m_dNowDealingChash;
            m_Materials = 0;
            m_dFeedCapability = 0;
            m_dProduct = 0;
        }
        /********************/
        /// <summary>
        /// 情報クローン関数
        /// </summary>
        public override McCalInfo Clone()
        {
            // A fresh instance starts with the field defaults, which CopyInfo then overwrites, so
            // the clone holds this object's values.
            MzOceanHumanActCalInfo csCalInfo = new MzOceanHumanActCalInfo();
            csCalInfo.CopyInfo(this);
            return csCalInfo;
        }
        /********************/
        /// <summary>
        /// 情報コピー関数
        /// </summary>
        /// <param name="csOrgInfo">
        /// コピー対象の情報
        /// </param>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            base.CopyInfo(csOrgInfo);
            // The cast throws if the source is of another type. Every field declared in this class
            // is copied, and since all of them are doubles, the copy shares no state with the
            // source.
            MzOceanHumanActCalInfo csPgres = (MzOceanHumanActCalInfo)csOrgInfo;
            m_Facility = csPgres.m_Facility;
            m_DepreciationRate = csPgres.m_DepreciationRate;
            m_CapitalStock = csPgres.m_CapitalStock;             //資本金
            m_Chash = csPgres.m_Chash;                    //現預金
            m_Debt = csPgres.m_Debt;                     //借入金
            m_DebtInterestRate = csPgres.m_DebtInterestRate;
            m_Materials = csPgres.m_Materials;
            m_MaterialsUnitCost = csPgres.m_MaterialsUnitCost;
            m_dProduct = csPgres.m_dProduct;
            m_dNowUnitCost = csPgres.m_dNowUnitCost;
            m_dFeedCapability = csPgres.m_dFeedCapability;
            m_dNowDealingChash = csPgres.m_dNowDealingChash;
            m_dNextDealingChash = csPgres.m_dNextDealingChash;

            m_HmnActTimeSpan = csPgres.m_HmnActTimeSpan;
            m_HmnReqO2 = csPgres.m_HmnReqO2;
            m_HmnRcvO2 = csPgres.m_HmnRcvO2;
            m_HmnCO2Emission = csPgres.m_HmnCO2Emission;
            m_HmnCO2EmissionDay = csPgres.m_HmnCO2EmissionDay;
            return true;
        }
        /********************/
    }
}
