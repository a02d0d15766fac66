/*
 * Defines sample cash-flow model elements and their calculation-info records for an ocean
 * simulation built on the BELVOLOR model framework. Each calculation-info class offers Clear,
 * Clone and CopyInfo. Clone creates a fresh instance and then calls CopyInfo, which copies the
 * base fields first and then the class's own fields. Each model's SetProperty calls the base and
 * then keeps m_csCalInfo, cast to its own info type, so that call has to come before any use of
 * the kept field. MzOcnResearchCO2 adds up three values from its receive connections each cycle
 * and writes them to its send and debug connections. The two country models do nothing in their
 * send, receive and calculate steps.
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
    /// Adds no fields, so Clear and CopyInfo only pass through to the base. Derived info classes
    /// reach the base through these overrides.
    /// </summary>
    [Serializable()]
    public class MzOcnECHmnActionCalInfo : MzCashflowModelElementCalInfo
    {
        public MzOcnECHmnActionCalInfo()
            : base()
        {}


        public override void Clear()
        {
            base.Clear();
        }

        public override McCalInfo Clone()
        {
            McCalInfo csRtnValue;

            csRtnValue = new MzOcnECHmnActionCalInfo();
            // CopyInfo is virtual, so the copy runs at the level of the instance just created,
            // which here is exactly MzOcnECHmnActionCalInfo.
            csRtnValue.CopyInfo( this );

            return  csRtnValue;
        }

        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            base.CopyInfo(csOrgInfo);

            // The explicit cast throws InvalidCastException when csOrgInfo is neither this type
            // nor a subclass of it.
            MzOcnECHmnActionCalInfo  csOrg = (MzOcnECHmnActionCalInfo)csOrgInfo;

            return  true;
        }
    }
    /// <summary>
    /// Cash-flow element whose human-action step turns a time span into a contract length and
    /// prices it at 90 percent of the current payment.
    /// </summary>
    public class MzOcnECHmnAction : MzCashflowModelElement
    {
        /// <summary>
        /// Refers to the same object as m_csCalInfo once SetProperty has run, held under the
        /// narrower type; it stays null until then.
        /// </summary>
        protected MzOcnECHmnActionCalInfo m_csHmnActInf;


        protected override long HumanAction()
        {
            // Divides the action span by ONEDAY_SEC, so a span of exactly two ONEDAY_SEC gives a
            // ContractTime of 2.0. Fractions are kept because this is double division.
            double ContractTime = m_csOcCashInf.m_HmnActTimeSpan/MzOceanBaseDefine.ONEDAY_SEC;
            // Takes 90 percent of the current payment: a payment of 1000 passes 900 on as the cost
            // basis.
            double Pay = m_csOcCashInf.m_Payment * 0.9;
            // The constant cost is computed first and the claimed payment second, both on the same
            // m_csOcCashInf object.
            m_csOcCashInf.CalConstCost(ContractTime ,Pay);
            m_csOcCashInf.SellerCalClaimedPayment();
            // Virtual: in MzOcnResearchCO2 this writes the CO2 totals and cash values to the debug
            // connections.
            SendDEBUG();
            // Always returns 0 to the caller, whatever the calculations above produced.
            return  0;
        }
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            base.SetProperty(csCellMdlPropertyInfo);
            // Reads m_csCalInfo after the base call has run. The cast throws InvalidCastException
            // if that object is not a MzOcnECHmnActionCalInfo or a subclass.
            m_csHmnActInf = ( MzOcnECHmnActionCalInfo ) m_csCalInfo;
            return  true;
        }
    }

        /// <summary>
        /// 海洋開発会社の計算情報
        /// </summary>
        [Serializable()]
        public class MzHmnOceanDvlpCoCalInfo : MzCashflowModelElementCalInfo
        {
            /// <summary>
            /// Both arrays hold three entries. Clear and CopyInfo index them together up to
            /// m_CatchFishMass.Length, so m_SellFishMass must be at least as long.
            /// </summary>
            public double  [] m_CatchFishMass = new double[3] { 0.0, 0.0, 0.0 };   //購入魚の質量[kg]10月,11月,12月販売量
            public double  [] m_SellFishMass = new double[3] { 0.0, 0.0, 0.0 };   //成魚の質量[kg]10月,11月,12月販売量
            //2次飼料系
            public double m_d2ndFuelMaterials;  //2次飼料の材料
            /// <summary>
            /// The unit-cost fields, including m_d2ndFuelUnitCost, m_dFishMaterialsUnitCost and
            /// m_dFishNowUnitCost, are not touched by Clear and keep their values; CopyInfo does
            /// copy them.
            /// </summary>
            public double m_d2ndFuelMaterialsUnitCost;  //2次飼料の材料単価
            public double m_d2ndFuelNextDealingChash;  //次周期の注文金額
            public double m_d2ndFuelStock;  //2次飼料ストック
            public double m_d2ndFuelDealingChash;  //現周期の注文金額
            public double m_d2ndFuelUnitCost;       //２次飼料の単位当たりの注文コスト[炭素免状/kg]
            public double m_d2ndFuelNextOrdert;     //次の周期の注文量
            public double m_d2ndFuelFeedCapability;   //現在の２次飼料能力定数
            //魚(1次)
            public double m_dFishMaterials;  //魚(1次)の材料
            public double m_dFishMaterialsUnitCost;  //魚(1次)の材料単価
            public double m_dFishNextDealingChash;  //次周期の注文金額
            public double m_ddFishProduct;  //1次魚の育成
            public double m_dFishDealingChash;  //現周期の注文金額
            public double m_dFishNowUnitCost;       //１次魚の単位当たりの注文コスト[炭素免状/kg]
            public double m_dFishNextOrdert;        //次の周期の注文量
            public double m_dFishFeedCapability;    //現在の1次魚能力定数


            //海の炭素クレジット
            public double m_CO2_Credit_DealingChash;  //現周期の注文金額
            
            //CO2環境税
            public double  m_CO2_Emission_Credit;
            /// <summary>
            /// Starts at 100. Like m_NextEmploymentUnitCost (18900) and m_EmploymentPeriod (30), it
            /// gets a value only from its initializer or from CopyInfo, and Clear never resets it.
            /// </summary>
            public double m_CO2_Emission_Credit_UnitCost = 100;
            public double m_CO2_Emission_Ordert;
            public double m_CO2_Emission_Capability;


            //税の推移
            public double m_TaxPayment;  //納付額
            public double m_TaxDeclaration;    //申告額

            public double m_Tax_Capability;

            public double m_Tax_Ordert;

            public double m_NextTax_Day;
            //人員支出支払
            public double m_EmploymentPay;   //人員支出支払い額
            public double m_NextEmploymentPeople;  //    次周期人数増員
            public double m_NextEmploymentUnitCost = 18900; //人員単価
            public double m_EmploymentApplication;  //申請人数
            public double m_EmploymentPeriod = 30; //人員支出期間

            //平均、総和値
            public double m_meanTtlO2Emission;   //1日当たりの酸素放出量
            public double m_meanTtlCO2Emission;  //1日当たりの二酸化炭素排出量
            public double m_meanTtlCO2Absorption;  //1日当たりの二酸化炭素吸収量

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public MzHmnOceanDvlpCoCalInfo()
                : base()
            {
                // Clear runs after the field initializers, so the initialized unit costs and
                // period survive while the other quantities are zeroed.
                Clear();
            }

            /// <summary>
            /// クリア
            /// </summary>
            public override void Clear()
            {
                // Base state is reset first, then every per-period quantity declared in this class
                // apart from the unit costs and the employment period.
                base.Clear();
                //魚の購入量
                for (int i = 0; i < m_CatchFishMass.Length; i++)
                {
                    m_CatchFishMass[i] = 0.0;
                    m_SellFishMass[i] = 0.0;
                }

                //2次飼料系
                m_d2ndFuelMaterials = 0.0;
                m_d2ndFuelNextDealingChash = 0.0;
                m_d2ndFuelStock = 0.0;
                m_d2ndFuelDealingChash = 0;
                m_d2ndFuelNextOrdert = 0;
                m_d2ndFuelFeedCapability = 0;
                //1次魚の増減
                m_dFishMaterials = 0.0;
                m_dFishNextDealingChash = 0.0;
                m_ddFishProduct = 0;
                m_dFishDealingChash = 0;
                m_dFishNextOrdert = 0;
                m_dFishFeedCapability = 0;
                //CO2クレジット
                m_CO2_Credit_DealingChash = 0.0;
                m_CO2_Emission_Credit = 0.0;

                m_CO2_Emission_Ordert = 0.0;
                m_CO2_Emission_Capability = 0.0;
                //税
                m_TaxPayment = 0.0;
                m_TaxDeclaration = 0.0;
                m_Tax_Capability = 0.0;
                m_Tax_Ordert = 0.0;
                m_NextTax_Day = 0.0;

                m_NextEmploymentPeople = 0.0;
                m_EmploymentPay = 0.0;
                m_EmploymentApplication = 0.0;

                //総和
                m_meanTtlO2Emission = 0.0;
                m_meanTtlCO2Emission = 0.0;
                m_meanTtlCO2Absorption = 0.0;
            }

            /// <summary>
            /// 計算情報複製
            /// </summary>
            /// <returns></returns>
            public override McCalInfo Clone()
            {
                McCalInfo   csRtnValue;

                // The new instance's constructor has already called Clear. CopyInfo then
                // overwrites it, so the result matches this object field by field.
                csRtnValue = new MzHmnOceanDvlpCoCalInfo();
                csRtnValue.CopyInfo( this );

                return  csRtnValue;
            }

            /// <summary>
            /// 計算情報複製
            /// </summary>
            /// <param name="csOrgInfo"></param>
            /// <returns></returns>
            public override bool CopyInfo(McCalInfo csOrgInfo)
            {
                base.CopyInfo(csOrgInfo);

                // The cast throws InvalidCastException when the source is another info type; a
                // subclass source is accepted.
                MzHmnOceanDvlpCoCalInfo  csOrg = (MzHmnOceanDvlpCoCalInfo)csOrgInfo;

                //魚の購入量
                for (int i = 0; i < m_CatchFishMass.Length; i++)
                {
                    // Copies element values rather than the array reference, so the clone's arrays
                    // stay separate from the source's. The source arrays must be at least as long
                    // as this instance's.
                    m_CatchFishMass[i] = csOrg.m_CatchFishMass[i];
                    m_SellFishMass[i] = csOrg.m_SellFishMass[i];
                }

                //2次飼料系
                m_d2ndFuelMaterials = csOrg.m_d2ndFuelMaterials;
                m_d2ndFuelMaterialsUnitCost = csOrg.m_d2ndFuelMaterialsUnitCost;
                m_d2ndFuelNextDealingChash = csOrg.m_d2ndFuelNextDealingChash;
                m_d2ndFuelStock = csOrg.m_d2ndFuelStock;
                m_d2ndFuelDealingChash = csOrg.m_d2ndFuelDealingChash;
                m_d2ndFuelUnitCost = csOrg.m_d2ndFuelUnitCost;
                m_d2ndFuelNextOrdert = csOrg.m_d2ndFuelNextOrdert;
                m_d2ndFuelFeedCapability = csOrg.m_d2ndFuelFeedCapability;
                //1次魚の増減
                m_dFishMaterials = csOrg.m_dFishMaterials;
                m_dFishMaterialsUnitCost = csOrg.m_dFishMaterialsUnitCost;
                m_dFishNextDealingChash = csOrg.m_dFishNextDealingChash;
                m_ddFishProduct = csOrg.m_ddFishProduct;
                m_dFishDealingChash = csOrg.m_dFishDealingChash;
                m_dFishNowUnitCost = csOrg.m_dFishNowUnitCost;
                m_dFishNextOrdert = csOrg.m_dFishNextOrdert;
                m_dFishFeedCapability = csOrg.m_dFishFeedCapability;
                //CO2クレジット
                m_CO2_Credit_DealingChash = csOrg.m_CO2_Credit_DealingChash;
                //CO2環境税
                m_CO2_Emission_Credit = csOrg.m_CO2_Emission_Credit;
                m_CO2_Emission_Credit_UnitCost = csOrg.m_CO2_Emission_Credit_UnitCost;

                m_CO2_Emission_Ordert = csOrg.m_CO2_Emission_Ordert;
                m_CO2_Emission_Capability = csOrg.m_CO2_Emission_Capability;
                //税
                m_TaxPayment = csOrg.m_TaxPayment;
                m_TaxDeclaration = csOrg.m_TaxDeclaration;

                m_Tax_Capability = csOrg.m_Tax_Capability;

                m_Tax_Ordert = csOrg.m_Tax_Ordert;
                //人員支出支払
                m_EmploymentApplication = csOrg.m_EmploymentApplication;
                // m_NextTax_Day is copied here among the employment fields. Taken together,
                // CopyInfo covers every field declared in this class.
                m_NextTax_Day = csOrg.m_NextTax_Day;
                m_NextEmploymentPeople = csOrg.m_NextEmploymentPeople;
                m_NextEmploymentUnitCost = csOrg.m_NextEmploymentUnitCost;
                m_EmploymentPay = csOrg.m_EmploymentPay;
                m_EmploymentPeriod = csOrg.m_EmploymentPeriod;

                //総和
                m_meanTtlO2Emission = csOrg.m_meanTtlO2Emission;
                m_meanTtlCO2Emission = csOrg.m_meanTtlCO2Emission;
                m_meanTtlCO2Absorption = csOrg.m_meanTtlCO2Absorption;
                return true;
            }
        }

        /// <summary>
        /// 海中での二酸化炭素吸収モデルパラメータ
        /// </summary>
        [Serializable()]
        public class MzOcnResearchCO2CalInfo : MzOcnECHmnActionCalInfo
        {
            /// <summary>
            /// m_DaySec is neither reset by Clear nor copied by CopyInfo, so a clone starts with it
            /// at 0.
            /// </summary>
            public double m_DaySec;
            public double m_SumO2Emission;
            public double m_SumCO2Emission;
            public double m_SumCO2Absorption;
            /// <summary>
            /// MzOcnResearchCO2 receives, sends and logs these three fields. ReceiveResearchCO2
            /// sets them to 0 and then adds in each connection's values, so they hold a sum across
            /// connections.
            /// </summary>
            public double m_meanO2Emission;
            public double m_meanCO2Emission;
            public double m_meanCO2Absorption;


            public MzOcnResearchCO2CalInfo()
                : base()
            { 
                // Clear is virtual, so this runs the whole chain down to the base before the six
                // sums and means are zeroed.
                Clear();
            }

            public override void Clear()
            {
                base.Clear();
                m_SumO2Emission = 0.0;
                m_SumCO2Emission = 0.0;
                m_SumCO2Absorption = 0.0;
                m_meanO2Emission = 0.0;
                m_meanCO2Emission = 0.0;
                m_meanCO2Absorption= 0.0;
            }
            public override McCalInfo Clone()
            {
            	McCalInfo   csRtnValue;

	            csRtnValue = new MzOcnResearchCO2CalInfo();
	            csRtnValue.CopyInfo( this );

	            return  csRtnValue;
            }

            public override bool CopyInfo(McCalInfo csOrgInfo)
            {
                base.CopyInfo(csOrgInfo);

                // The cast throws InvalidCastException unless the source is a
                // MzOcnResearchCO2CalInfo or a subclass.
                MzOcnResearchCO2CalInfo csOrg = (MzOcnResearchCO2CalInfo)csOrgInfo;

                m_SumO2Emission = csOrg.m_SumO2Emission;
                m_SumCO2Emission = csOrg.m_SumCO2Emission;
                m_SumCO2Absorption = csOrg.m_SumCO2Absorption;
                m_meanO2Emission = csOrg.m_meanO2Emission;
                m_meanCO2Emission = csOrg.m_meanCO2Emission;
                m_meanCO2Absorption = csOrg.m_meanCO2Absorption;
            	return  true;
            }
        }

        /// <summary>
        /// 海中での二酸化炭素吸収モデル
        /// </summary>
        public class MzOcnResearchCO2 : MzOcnECHmnAction
        {
            /// <summary>
            /// Narrowed view of m_csCalInfo, set by SetProperty. ReceiveResearchCO2,
            /// SendResearchCO2 and SendDEBUG all dereference it, so SetProperty has to run before
            /// any data exchange.
            /// </summary>
            protected MzOcnResearchCO2CalInfo m_csRschCO2Inf;

            /// <summary>
            /// Both pairs are replaced in CheckReceiveDataConnection by patterns keyed on
            /// RESEARCH_CO2_ABSORPTION.
            /// </summary>
            protected McPatternRdvSndTranInfoPair m_csRcvResearchCO2Cnnct = new McPatternRdvSndTranInfoPair();
            protected McPatternRdvSndTranInfoPair m_csSndResearchCO2Cnnct = new McPatternRdvSndTranInfoPair();

            protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
            {
                bool  bRetValue = base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);
                // The patterns are prepared after the base check whatever its result, and that
                // result is returned unchanged. The same key serves both the receive side and the
                // send side.
                m_csRcvResearchCO2Cnnct = PrepareRcvPattern(MzOceanBaseDefine.RESEARCH_CO2_ABSORPTION);
                m_csSndResearchCO2Cnnct = PrepareSndPattern(MzOceanBaseDefine.RESEARCH_CO2_ABSORPTION);
                // m_csDebugSendCnnct is inherited and is read by SendDEBUG; here it is bound to
                // the DEBUG_OUT key.
                m_csDebugSendCnnct = PrepareSndPattern(MzOceanBaseDefine.DEBUG_OUT);
                return bRetValue;
            }


            /// <summary>
            /// 初期化
            /// </summary>
            /// <param name="csInitialData"></param>
            /// <param name="lInputDataNum"></param>
            /// <param name="csInputCellData"></param>
            /// <returns></returns>
            protected override bool Initialize(
                            ref McPropertyInfoRoot csInitialData, 
                            long lInputDataNum, 
                            ref McReceiveCellDataIF[] csInputCellData)
            {
                // The base result is discarded and true is always returned. csInitInf is null when
                // csInitialData is not an McInitialInfo.
                base.Initialize( ref csInitialData, lInputDataNum, ref csInputCellData);
                McInitialInfo   csInitInf = csInitialData as McInitialInfo;

                return true;
            }

            /// <summary>
            /// モデルで受信するデータがあれば、本メソッドで受信処理を実装する。
            /// </summary>
            protected override void ReceiveData()
            {
                base.ReceiveData();
                // The base receive runs first, then the research CO2 totals are rebuilt from this
                // model's own connections.
                ReceiveResearchCO2();

            }

            /// <summary>
            /// モデルで送信するデータがあれば、本メソッドで送信処理を実装する。
            /// </summary>
            protected override void SendData()
            {
                // Debug output is written before base.SendData runs, and the research CO2 values
                // are written last.
                SendDEBUG();
                base.SendData();
                SendResearchCO2();
            }

            protected virtual void ReceiveResearchCO2()
            {
                // All three totals restart at 0 each cycle, so with no connections, or only null
                // data, they end the cycle at 0.
                m_csRschCO2Inf.m_meanCO2Absorption=0.0;
                m_csRschCO2Inf.m_meanCO2Emission = 0.0;
                m_csRschCO2Inf.m_meanO2Emission = 0.0;
                for (int i = 0; i < m_csRcvResearchCO2Cnnct.m_RcvInfNum; ++i)
                {
                    // Only the first cell and its first three data slots are read: slot 0 is
                    // absorption, slot 1 is CO2 emission and slot 2 is oxygen emission.
                    HySCellData[] csRcvData = m_csRcvResearchCO2Cnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                    if(csRcvData!=null)
                    {
                        // Values are added, not averaged: two connections reporting absorption 1.5
                        // and 2.5 leave m_meanCO2Absorption at 4.0.
                        m_csRschCO2Inf.m_meanCO2Absorption += csRcvData[0].m_dData[0];
                        m_csRschCO2Inf.m_meanCO2Emission += csRcvData[0].m_dData[1];
                        m_csRschCO2Inf.m_meanO2Emission += csRcvData[0].m_dData[2];
                    }
                }
            }

            protected virtual void SendResearchCO2()
            {
                for( int i=0; i<m_csSndResearchCO2Cnnct.m_RcvInfNum; ++i )
                {
                    HySCellData[]  csStdData =  m_csSndResearchCO2Cnnct.m_csSndInfArry[i].PrepareSendCellD1();

                    // The first null buffer ends the loop, so later connections get nothing this
                    // cycle.
                    if( csStdData == null )
                    {
                        break;
                    }

                    // The slot order matches ReceiveResearchCO2 (absorption, CO2 emission, oxygen
                    // emission), so a receiver using the same layout reads the totals back
                    // unchanged.
                    csStdData[0].m_dData[0] = m_csRschCO2Inf.m_meanCO2Absorption;
                    csStdData[0].m_dData[1] = m_csRschCO2Inf.m_meanCO2Emission;
                    csStdData[0].m_dData[2] = m_csRschCO2Inf.m_meanO2Emission;
                }
            }
            /// <summary>
            /// Writes nine slots of the first cell for each debug connection. The order differs
            /// from the research CO2 layout: CO2 emission is in slot 0 and absorption in slot 1.
            /// </summary>
            protected override void SendDEBUG()
            {
                for (int i = 0; i < m_csDebugSendCnnct.m_RcvInfNum; ++i)
                {
                    HySCellData[] csStdData = m_csDebugSendCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                    // As in SendResearchCO2, a null buffer stops writing for this connection and
                    // every later one.
                    if (csStdData == null)
                    {
                        break;
                    }

                    csStdData[0].m_dData[0] = m_csRschCO2Inf.m_meanCO2Emission;//1日当たりの二酸化炭素放出量
                    csStdData[0].m_dData[1] = m_csRschCO2Inf.m_meanCO2Absorption;//1日当たりの二酸化炭素吸収量
                    csStdData[0].m_dData[2] = m_csRschCO2Inf.m_meanO2Emission;//1日当たりの酸素放出量
                    // Slots 3 to 8 carry cash-flow fields that the research info object inherits.
                    csStdData[0].m_dData[3] = m_csRschCO2Inf.m_Chash;
                    csStdData[0].m_dData[4] = m_csRschCO2Inf.m_NonMaterial_Val;
                    csStdData[0].m_dData[5] = m_csRschCO2Inf.m_OrdersPlaced;
                    csStdData[0].m_dData[6] = m_csRschCO2Inf.m_Payment;
                    csStdData[0].m_dData[7] = m_csRschCO2Inf.m_Claimed;
                    csStdData[0].m_dData[8] = m_csRschCO2Inf.m_EstimatedCost;
                }
            }

            
            /// <summary>
            /// プロパティ情報を受取モデルのプロパティに転送する
            /// </summary>
            /// <param name="csCellMdlPropertyInfo"></param>
            /// <returns></returns>
            public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
            {
                // The base call first narrows m_csCalInfo to MzOcnECHmnActionCalInfo, and this
                // cast narrows it further. The object must therefore be a MzOcnResearchCO2CalInfo,
                // or this cast throws InvalidCastException.
                base.SetProperty(csCellMdlPropertyInfo);
                m_csRschCO2Inf = (MzOcnResearchCO2CalInfo)m_csCalInfo;

                return true;
            }
        }

#region 他国モデル
        /// <summary>
        /// Foreign-country calculation info; it adds nothing to McInterCnnctModelCalInfo.
        /// </summary>
        [Serializable()]
        public class Mz_ForeignCountryCalInfo : McInterCnnctModelCalInfo
        {
            public Mz_ForeignCountryCalInfo()
                : base()
            { }
        };
        /// <summary>
        /// Inter-connect model for a foreign country. Its receive, send and calculate steps do
        /// nothing, so it only keeps its info object and reports success.
        /// </summary>
        public class Mz_ForeignCountry : McInterCnnctModel
        {
            private Mz_ForeignCountryCalInfo m_csForeignInf;

            /// <summary>
            /// プロパティ情報を受取モデルのプロパティに転送する
            /// </summary>
            /// <param name="csCellMdlPropertyInfo"></param>
            /// <returns></returns>
            public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
            {
                base.SetProperty(csCellMdlPropertyInfo);
                // The cast throws InvalidCastException unless m_csCalInfo is a
                // Mz_ForeignCountryCalInfo after the base call.
                m_csForeignInf = (Mz_ForeignCountryCalInfo)m_csCalInfo;

                return true;
            }

            /// <summary>
            /// 初期化
            /// </summary>
            /// <param name="csInitialData"></param>
            /// <param name="lInputDataNum"></param>
            /// <param name="csInputCellData"></param>
            /// <returns></returns>
            protected override bool Initialize(
                            ref McPropertyInfoRoot csInitialData,
                            long lInputDataNum,
                            ref McReceiveCellDataIF[] csInputCellData)
            {
                // Returns true without calling the base Initialize. csInitInf is null when the
                // data is not an McInitialInfo.
                McInitialInfo csInitInf = csInitialData as McInitialInfo;
                return true;
            }

            /// <summary>
            /// 受信処理
            /// </summary>
            protected override void ReceiveData()
            {
            }

            /// <summary>
            /// Calｃｕｌａｔｅ毎周期の送信処理
            /// </summary>
            protected override void SendData()
            {
            }

            /// <summary>
            /// Initial用の送信処理
            /// </summary>
            /// <param name="lOnlySendDataNum"></param>
            /// <param name="csOnlySelDataCellData"></param>
            /// <param name="lRcvSndDataNum"></param>
            /// <param name="csRcvSndCelDataCellData"></param>
            /// <returns></returns>
            protected override bool SendInitData(
                                long lOnlySendDataNum,
                                ref McSendOnlyTranInfo[] csOnlySelDataCellData,
                                long lRcvSndDataNum,
                                ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
            {
                // SendData is empty, so the initial send writes nothing and always returns true.
                SendData();
                return  true;
            }

            /// <summary>
            /// 計算周期実行処理
            /// </summary>
            /// <param name="lOnlyReceveDataNum"></param>
            /// <param name="csOnlyReceiveCellData"></param>
            /// <param name="lOnlySendDataNum"></param>
            /// <param name="csOnlySelDataCellData"></param>
            /// <param name="lRcvSndDataNum"></param>
            /// <param name="csRcvSndCelDataCellData"></param>
            /// <returns></returns>
            protected override long Calculate(
                                    long lOnlyReceveDataNum,
                                    ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData,
                                    long lOnlySendDataNum,
                                    ref McSendOnlyTranInfo[] csOnlySelDataCellData,
                                    long lRcvSndDataNum,
                                    ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
            {
                // Returns 0 each cycle without reading or writing any of the arrays passed in.
                return  0;
            }
        };
    #endregion

    #region 日本モデル
        /// <summary>
        /// Japan calculation info; like the foreign-country info, it adds no fields.
        /// </summary>
        [Serializable()]
        public class Mz_JapanCalInfo : McInterCnnctModelCalInfo
        {
            public Mz_JapanCalInfo()
                : base()
            { }
        };
        /// <summary>
        /// Behaves like Mz_ForeignCountry, with the same empty data steps and success results; only
        /// its info type differs.
        /// </summary>
        public class Mz_Japan : McInterCnnctModel
        {
            private Mz_JapanCalInfo m_csJapanInf;

            /// <summary>
            /// プロパティ情報を受取モデルのプロパティに転送する
            /// </summary>
            /// <param name="csCellMdlPropertyInfo"></param>
            /// <returns></returns>
            public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
            {
                base.SetProperty(csCellMdlPropertyInfo);
                // The cast throws InvalidCastException unless m_csCalInfo is a Mz_JapanCalInfo
                // after the base call.
                m_csJapanInf = (Mz_JapanCalInfo)m_csCalInfo;

                return true;
            }

            /// <summary>
            /// 初期化
            /// </summary>
            /// <param name="csInitialData"></param>
            /// <param name="lInputDataNum"></param>
            /// <param name="csInputCellData"></param>
            /// <returns></returns>
            protected override bool Initialize(
                            ref McPropertyInfoRoot csInitialData,
                            long lInputDataNum,
                            ref McReceiveCellDataIF[] csInputCellData)
            {
                // Returns true without calling the base Initialize; csInitInf is null for any
                // other initial-data type.
                McInitialInfo csInitInf = csInitialData as McInitialInfo;
                return true;
            }

            protected override void ReceiveData()
            {
            }

            protected override void SendData()
            {
            }






            protected override bool SendInitData(
                                long lOnlySendDataNum,
                                ref McSendOnlyTranInfo[] csOnlySelDataCellData,
                                long lRcvSndDataNum,
                                ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
            {
                // Calls the empty SendData, so nothing is sent during initialization.
                SendData();
                return true;
            }

            /// <summary>
            /// 計算周期実行処理
            /// </summary>
            /// <param name="lOnlyReceveDataNum"></param>
            /// <param name="csOnlyReceiveCellData"></param>
            /// <param name="lOnlySendDataNum"></param>
            /// <param name="csOnlySelDataCellData"></param>
            /// <param name="lRcvSndDataNum"></param>
            /// <param name="csRcvSndCelDataCellData"></param>
            /// <returns></returns>
            protected override long Calculate(
                                long lOnlyReceveDataNum,
                                ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData,
                                long lOnlySendDataNum,
                                ref McSendOnlyTranInfo[] csOnlySelDataCellData,
                                long lRcvSndDataNum,
                                ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
            {
                // Returns 0 without using any of the transfer arrays.
                return 0;
            }

        };
        #endregion
}
