/*
 * Acts as the buying and tax-collecting side of five cash-flow links with partner models: CO2
 * credits, biofuel, aquaculture food, tax and employment pay. It keeps all running figures in one
 * MzEcJapanSocietyCalInfo that SetProperty binds and Initialize fills with unit-converted prices.
 * ReceiveData reads every partner's cell, adds to running totals and turns each partner's reported
 * amount into a share of the whole. HumanAction sets this cycle's budgets. SendData splits each
 * budget among partners by the shares the latest ReceiveData computed, and only does so while
 * m_ActionFlg is set.
 */
using MiteTro.BELVOLOR.CoreImpl;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using System;
using System.ComponentModel.Design.Serialization;
using static MiteTro.BELVOLOR.Ocean.McOceanBaseModel.MzCashflowModelElement;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    /// <summary>
    /// Each connection pair bounds its loops by m_RcvInfNum. Its receive methods write per-partner
    /// weights into m_dRcvRatioData and normalise them into m_dSendRatioData, which its send
    /// methods then read.
    /// </summary>
    public class MzEcJapanSociety : MzCashflowModelElement
    {
        // 【モデル間接続】 バイオ燃料購入先 HM_社会
        protected McPatternRdvSndTranInfoPair m_csBuyerBioFuelCnnct = new McPatternRdvSndTranInfoPair();
        // 【モデル間接続】 水産物購入先 HM_社会
        protected McPatternRdvSndTranInfoPair m_csRcvFishFoodCnnct = new McPatternRdvSndTranInfoPair();
        // 【モデル間接続】 CO2クレジット購入先 HM_社会
        protected McPatternRdvSndTranInfoPair m_csBuyerCO2CreditCnnct = new McPatternRdvSndTranInfoPair();
        // 【モデル間接続】 税金支払先 HM_社会
        protected McPatternRdvSndTranInfoPair m_csRcvTaxCnnct = new McPatternRdvSndTranInfoPair();
        // 【モデル間接続】 雇用支給先 HM_社会
        protected McPatternRdvSndTranInfoPair m_csRcvEmploymentCnnct = new McPatternRdvSndTranInfoPair();

        // 【計算情報】
        protected MzEcJapanSocietyCalInfo m_SctyCalInf;
        /// <summary>
        /// Within this class it is only ever reset to zero in Initialize.
        /// </summary>
        protected double m_dWorkDay = 0;

        /////////////////////////////////////////////////////////////////////
        // 関数名：CheckReceiveDataConnection
        // 機 能：受信データと接続のチェックを行う
        // 備 考：
        /////////////////////////////////////////////////////////////////////
        protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            // The base check runs first and its result is returned unchanged, so the five pairs
            // below are set up whatever it reports. Only the first pair from each
            // PrepareRcvSndPattern call is kept, and that pair's own receive and send arrays serve
            // both directions in the methods below; the second goes into csDmyInfo and is dropped.
            bool bRet = base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);

            // 連結セルのセットアップ（Receive）
            McPatternRdvSndTranInfoPair csDmyInfo;
            (m_csBuyerCO2CreditCnnct, csDmyInfo) = PrepareRcvSndPattern(MzOceanBaseDefine.CO2_EMISSION_CREDIT);

            (m_csBuyerBioFuelCnnct, csDmyInfo) = PrepareRcvSndPattern(MzOceanBaseDefine.PRODUCT_BIO_FUEL);

            (m_csRcvFishFoodCnnct, csDmyInfo) = PrepareRcvSndPattern(MzOceanBaseDefine.PRODUCT_FOOD);

            (m_csRcvTaxCnnct, csDmyInfo) = PrepareRcvSndPattern(MzOceanBaseDefine.SC_TAX);

            (m_csRcvEmploymentCnnct, csDmyInfo) = PrepareRcvSndPattern(MzOceanBaseDefine.SC_EMPLOYMENT);

            return bRet;
        }
        /////////////////////////////////////////////////////////////////////
        // 関数名：ReceiveData
        // 機 能：受信データの処理
        // 戻り値：なし
        /////////////////////////////////////////////////////////////////////
        protected override void ReceiveData()
        {
            // The base receive runs before the five exchanges. Each exchange reads only its own
            // connection and writes only its own fields of m_SctyCalInf, so their order among
            // themselves does not change the results.
            base.ReceiveData(); // 共通受信処理
                                // 企業と日本の取引
            CO2CreditBuyerReceive(); // 日本が企業のCO2クレジット購入
            BuyerBioFuelReceive();   // 日本がBioFuel購入
            BuyerFishFoodReceive();  // 日本が水産物購入
            TaxPaymentReceive();      // 日本が企業に税金の支払い
            EmploymentReceive();      // 日本が企業に雇用報酬支払い

        }

        /////////////////////////////////////////////////////////////////////
        // 関数名：SendData
        // 機 能：送信データの処理
        // 戻り値：なし
        /////////////////////////////////////////////////////////////////////
        protected override void SendData()
        {
            // Debug data goes out on every call, regardless of m_ActionFlg.
            SendDEBUG();
            if (m_ActionFlg == true) // 行動決定ならば、
            {
                // Each send splits one budget by the shares from its matching Receive method, so
                // those shares are only current after ReceiveData has run.
                CO2CreditBuyerSend();  // 日本が企業のCO2クレジット購入
                BuyerBioFuelSend();   // 日本がBioFuel購入
                BuyerFishFoodSend();   // 日本が水産物購入
                TaxPaymentSend();     // 日本が企業に税金の支払い
                EmploymentSend();     // 日本が企業に雇用報酬支払い
            }
            // The base send runs last, whether or not the action block ran.
            base.SendData();    // 共通送信処理
        }

        //-------------------------------------------------------------

        // 日本が企業のCO2クレジットの購入

        protected virtual void CO2CreditBuyerReceive()
        {
            // Each answering partner's first value is added to the running credit total and also
            // stored, plus 1E-16, as that partner's weight. The epsilon keeps every answering
            // partner's weight, and the sum, above zero even when the partner reported 0.
            double dSum = 0;

            // 受信（CO2クレジットの売買）
            // 信用割合実行数の計算
            for (int i = 0; i < m_csBuyerCO2CreditCnnct.m_RcvInfNum; i++)
            {

                // データ受信
                HySCellData[] csCellData = m_csBuyerCO2CreditCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();

                // A null cell skips the partner: dSum leaves it out and its entry in
                // m_dRcvRatioData is not written here.
                if (csCellData != null)
                {
                    // m_CO2_Emission_Credit grows on every call and is not reset in this method.
                    m_SctyCalInf.m_CO2_Emission_Credit += csCellData[0].m_dData[0];

                    // 受け手からのCO2吸収量
                    m_csBuyerCO2CreditCnnct.m_dRcvRatioData[i][0] = csCellData[0].m_dData[0] + 1E-16;
                    // 合計の受け手からのCO2吸収量
                    dSum += csCellData[0].m_dData[0] + 1E-16;

                    // 受け手からのCO2クレジット単価、供給可能量
                    if (csCellData[0].m_dData[1] > 0.0)
                    {
                        // Price and capability are replaced only when a partner reports a positive
                        // price, so the last such partner wins, and with none the previous values
                        // stay. Example: partner 0 sends price 0.02 and partner 1 sends 0, so the
                        // stored price stays 0.02.
                        m_SctyCalInf.m_CO2_Emission_Credit_UnitCost = csCellData[0].m_dData[1];
                        m_SctyCalInf.m_CO2_Emission_Capability= csCellData[0].m_dData[2];
                    }
                }
            }
            // If no partner answered, dSum stays 0 and every share is set to 0.
            for (int i = 0; i < m_csBuyerCO2CreditCnnct.m_RcvInfNum; i++)
            {
                // Example: weights 2 and 6 give dSum 8 (plus 2E-16) and shares 0.25 and 0.75,
                // which add up to 1.
                m_csBuyerCO2CreditCnnct.m_dSendRatioData[i][0] = dSum > 0.0 ? m_csBuyerCO2CreditCnnct.m_dRcvRatioData[i][0] / dSum : 0.0;
            }

        }
        /// <summary>
        /// The loop counts receive partners but indexes the send array. A null from
        /// PrepareSendCellD1 stops the loop for every later partner, not just the current one.
        /// </summary>
        protected virtual void CO2CreditBuyerSend()
        {
            // 送信（CO2クレジットの購入）
            for (int i = 0; i < m_csBuyerCO2CreditCnnct.m_RcvInfNum; i++)
            {
                // 送信用のデータを用意
                HySCellData[] csCellData = null;

                csCellData = m_csBuyerCO2CreditCnnct.m_csSndInfArry[i].PrepareSendCellD1();

                if (csCellData == null)
                {
                    break;
                }

                // CO2クレジットの参加への送信データは、CO2クレジットの売買額と次サイクルの購入の2つの合計額
                csCellData[0].m_dData[0] = m_SctyCalInf.m_CO2_Credit_DealingChash * m_csBuyerCO2CreditCnnct.m_dSendRatioData[i][0];  // 日本のCO2クレジット購入合計　売買額
                // The current and next-cycle amounts are both scaled by the partner's share.
                // Example: a dealing amount of 0.5 with shares 0.25 and 0.75 sends 0.125 and
                // 0.375.
                csCellData[0].m_dData[1] = m_SctyCalInf.m_CO2_Credit_NextChash * m_csBuyerCO2CreditCnnct.m_dSendRatioData[i][0];      // 日本のCO2クレジット購入合計　次サイクル製品購入資金
            }
        }

        // バイオ燃料の購入

        protected virtual void BuyerBioFuelReceive()
        {
            double dSum = 0;

            // 受信（バイオ燃料の売買）
            // 信用割合実行数の計算
            for (int i = 0; i < m_csBuyerBioFuelCnnct.m_RcvInfNum; i++)
            {

                // データ受信
                HySCellData[] csCellData = m_csBuyerBioFuelCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();

                if (csCellData != null)
                {
                    // The fuel stock adds up the supplied amounts across calls and is never reset
                    // here.
                    m_SctyCalInf.m_d2ndFuelStock += csCellData[0].m_dData[0];
                    // 合計の受け手からの燃料供給
                    dSum += csCellData[0].m_dData[0] + 1E-16;

                    // 受け手からの燃料供給
                    m_csBuyerBioFuelCnnct.m_dRcvRatioData[i][0] = csCellData[0].m_dData[0] + 1E-16;
                                

                    // 受け手からのバイオ燃料単価および供給能力の取り出し
                    if (csCellData[0].m_dData[1] > 0.0)
                    {
                        // The same rule as for CO2 applies: only a positive price replaces price
                        // and capability, and the last such partner wins.
                        m_SctyCalInf.m_d2ndFuelUnitCost = csCellData[0].m_dData[1];
                        m_SctyCalInf.m_d2ndFuelFeedCapability= csCellData[0].m_dData[2];
                    }
                }
            }
            // Shares are each partner's weight divided by dSum. Every answering partner adds at
            // least 1E-16, so dSum is positive once any partner has answered.
            for (int i = 0; i < m_csBuyerBioFuelCnnct.m_RcvInfNum; i++)
            {
                m_csBuyerBioFuelCnnct.m_dSendRatioData[i][0] = m_csBuyerBioFuelCnnct.m_dRcvRatioData[i][0] / dSum;
            }
            // The next-cycle fuel budget is reduced by this call's supply, priced at the current
            // unit cost. Example: a supply total of 4 at unit cost 0.00015 lowers it by 0.0006.
            // HumanAction sets this budget back to 10.0.
            m_SctyCalInf.m_d2ndFuelNextDealingChash -= dSum * m_SctyCalInf.m_d2ndFuelUnitCost;
        }
        protected virtual void BuyerBioFuelSend()
        { 
        // 送信（バイオ燃料の売買）
        for (int i = 0; i < m_csBuyerBioFuelCnnct.m_RcvInfNum; i++)
            {
                // 送信用のデータを用意
                HySCellData[] csCellData = null;

                csCellData = m_csBuyerBioFuelCnnct.m_csSndInfArry[i].PrepareSendCellD1();

                if (csCellData == null)
                {
                    break;
                }

                // バイオ燃料の参加への送信データは、バイオ燃料の売買額と次サイクルの製品購入の2つの合計額
                csCellData[0].m_dData[0] = m_SctyCalInf.m_d2ndFuelDealingChash * m_csBuyerBioFuelCnnct.m_dSendRatioData[i][0];　// 日本のバイオ燃料購入合計　売買額
                // This sends the partner's share of the next-cycle budget after the reduction made
                // in BuyerFishFoodReceive's sibling, BuyerBioFuelReceive.
                csCellData[0].m_dData[1] = m_SctyCalInf.m_d2ndFuelNextDealingChash * m_csBuyerBioFuelCnnct.m_dSendRatioData[i][0];  // 日本のバイオ燃料購入合計 次サイクル製品購入資金
            }
        }

        // 施設栽培／養殖製品の購入

        protected virtual void BuyerFishFoodReceive()
        {
            double dSum = 0;

            // 受信（施設栽培／養殖製品の売買）
            // 信用割合実行数の計算
            for (int i = 0; i < m_csRcvFishFoodCnnct.m_RcvInfNum; i++)
            {

                // データ受信
                HySCellData[] csCellData = m_csRcvFishFoodCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();

                if (csCellData != null)
                {
                    // The food amount adds up across calls and is never reset here.
                    m_SctyCalInf.m_dFishFoods += csCellData[0].m_dData[0];    // 施設栽培／養殖製品の供給重量
                    // 合計の受け手からの施設栽培／養殖製品の供給重量
                    dSum += csCellData[0].m_dData[0] + 1E-16;

                    // 受け手からの供給重量
                    m_csRcvFishFoodCnnct.m_dRcvRatioData[i][0] = csCellData[0].m_dData[0] + 1E-16;
                    

                    // 受け手からの施設栽培／養殖製品単価、供給能力の取り出し
                    if (csCellData[0].m_dData[1] > 0.0)
                    {
                        // Unit cost and capability follow the last partner that reports a positive
                        // price.
                        m_SctyCalInf.m_dFishFoodUnitCost = csCellData[0].m_dData[1];
                        m_SctyCalInf.m_dFeedCapability = csCellData[0].m_dData[2];
                    }

                }
            }
            for (int i = 0; i < m_csRcvFishFoodCnnct.m_RcvInfNum; i++)
            {
                m_csRcvFishFoodCnnct.m_dSendRatioData[i][0] = m_csRcvFishFoodCnnct.m_dRcvRatioData[i][0] / dSum;
            }
            // HumanAction does not reset this next-cycle food budget, so it drops further on every
            // call that receives food, starting from its default of 0.
            m_SctyCalInf.m_dFishFoodNextDealingChash -= dSum * m_SctyCalInf.m_dFishFoodUnitCost;

        }
        protected virtual void BuyerFishFoodSend()
        {
            // 送信（施設栽培／養殖製品の売買）
            for (int i = 0; i < m_csRcvFishFoodCnnct.m_RcvInfNum; i++)
            {
                // 送信用のデータを用意
                HySCellData[] csCellData = null;

                csCellData = m_csRcvFishFoodCnnct.m_csSndInfArry[i].PrepareSendCellD1();

                if (csCellData == null)
                {
                    break;
                }

                // 施設栽培／養殖製品の参加への送信データは、施設栽培／養殖製品の売買額と次サイクルの製品購入の2つの合計額
                csCellData[0].m_dData[0] = m_SctyCalInf.m_dFishFoodDealingChash * m_csRcvFishFoodCnnct.m_dSendRatioData[i][0]; // 日本の水産物購入合計　売買額
                // Each partner gets its share of the reduced next-cycle food budget.
                csCellData[0].m_dData[1] = m_SctyCalInf.m_dFishFoodNextDealingChash * m_csRcvFishFoodCnnct.m_dSendRatioData[i][0]; // 日本の水産物購入合計　次サイクル売買額
            }
        }

        // 税金の徴収

        protected virtual void TaxPaymentReceive()
        {
            double dSum = 0;

            // 受信（税金の徴収）
            // 信用割合実行数の計算
            for (int i = 0; i < m_csRcvTaxCnnct.m_RcvInfNum; i++)
            {

                // データ受信
                HySCellData[] csCellData = m_csRcvTaxCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();

                // A null cell leaves that partner's weight unwritten and out of dSum.
                if (csCellData != null)
                {
                    // Only positive tax amounts count; a partner that sent zero or less gets a
                    // zero ratio.
                    if (csCellData[0].m_dData[0] > 0.0)
                    {
                        // m_TaxIncom accumulates across calls and is not reset here, unlike
                        // m_EmploymentPay.
                        m_SctyCalInf.m_TaxIncom += csCellData[0].m_dData[0];
                    // 受け手からの徴税資金
                        m_csRcvTaxCnnct.m_dRcvRatioData[i][0] = csCellData[0].m_dData[0] + 1E-16;
                    
                    // 合計の受け手からの徴税資金
                        dSum += csCellData[0].m_dData[0] + 1E-16;

                    // 受け手からの課税申告額、供給能力の取り出し
                        m_SctyCalInf.m_TaxDeclaration = csCellData[0].m_dData[1];
                        // Declaration and capability come from the last partner with a positive
                        // amount. HumanAction copies the declaration into m_Tax_Ordert, which
                        // TaxPaymentSend splits.
                        m_SctyCalInf.m_Tax_Capability = csCellData[0].m_dData[2];
                    }
                    else
                    {
                        m_csRcvTaxCnnct.m_dRcvRatioData[i][0] = 0.0;
                    }
                }
            }
            for (int i = 0; i < m_csRcvTaxCnnct.m_RcvInfNum; i++)
            {
                // A partner with weight 0 gets share 0, so TaxPaymentSend sends it a zero order.
                m_csRcvTaxCnnct.m_dSendRatioData[i][0] = dSum > 0.0 ? m_csRcvTaxCnnct.m_dRcvRatioData[i][0] / dSum : 0.0;
            }
        }
        /// <summary>
        /// Only a negative tax order skips sending. A zero order still sends zeros along with the
        /// next tax day.
        /// </summary>
        protected virtual void TaxPaymentSend()
        {
            // 送信（税金の徴収）
            // 送信用のデータを用意
            if (m_SctyCalInf.m_Tax_Ordert < 0)
            {
                return;
            }
            for (int i = 0; i < m_csRcvTaxCnnct.m_RcvInfNum; i++)
            {
                // 送信用のデータを用意
                HySCellData[] csCellData = null;

                csCellData = m_csRcvTaxCnnct.m_csSndInfArry[i].PrepareSendCellD1();

                if (csCellData == null)
                {
                    break;
                }

                csCellData[0].m_dData[0] = m_SctyCalInf.m_Tax_Ordert * m_csRcvTaxCnnct.m_dSendRatioData[i][0];   // 送信データとして、売買額をセット
                // The next tax day is sent unscaled to every partner. It is 180 unless Initialize
                // read another value.
                csCellData[0].m_dData[1] = m_SctyCalInf.m_NextTax_Day;              // 送信データとして、次回課税予定日をセット

            }
        }

        // 雇用報酬の支払い

        protected virtual void EmploymentReceive()
        {
            double dSum = 0;

            // 受信（雇用報酬の支払い）
            // 信用割合実行数の計算
            m_SctyCalInf.m_EmploymentPay = 0;
            // m_EmploymentPay was zeroed just above, so after the loop it holds only this call's
            // positive payments.
            for (int i = 0; i < m_csRcvEmploymentCnnct.m_RcvInfNum; i++)
            {

                // データ受信
                HySCellData[] csCellData = m_csRcvEmploymentCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();

                if (csCellData != null)
                {
                    if (csCellData[0].m_dData[0] > 0.0)
                    {
                        m_SctyCalInf.m_EmploymentPay += csCellData[0].m_dData[0];
                    // 受け手からの雇用報酬金
                        m_csRcvEmploymentCnnct.m_dRcvRatioData[i][0] = csCellData[0].m_dData[0] + 1E-16;
                    // 合計の受け手からの雇用報酬金
                        dSum += csCellData[0].m_dData[0] + 1E-16;

                    // 受け手からの雇用人数、雇用単価の取り出し
                        m_SctyCalInf.m_NextEmploymentPeople = csCellData[0].m_dData[1];
                        // Head count and unit cost come from the last partner with a positive
                        // payment. HumanAction multiplies them into the application amount.
                        // Example: 20 people at 0.05 gives 1.0.
                        m_SctyCalInf.m_NextEmploymentUnitCost = csCellData[0].m_dData[2];
                    }
                    else
                    {
                        m_csRcvEmploymentCnnct.m_dRcvRatioData[i][0] = 0.0;
                    }
                }
            }
            for (int i = 0; i < m_csRcvEmploymentCnnct.m_RcvInfNum; i++)
            {
                // As with tax, a partner with a non-positive payment gets weight 0 and therefore
                // share 0.
                m_csRcvEmploymentCnnct.m_dSendRatioData[i][0] = dSum > 0.0 ? m_csRcvEmploymentCnnct.m_dRcvRatioData[i][0] / dSum : 0.0;
            }
        }
        protected virtual void EmploymentSend()
        {
            // 送信（雇用報酬の支払い）
            if (m_SctyCalInf.m_EmploymentPay < 0)
            {
                // Sending is skipped when this call's received pay total is negative. Otherwise
                // each partner gets its share of m_EmploymentApplication.
                return;
            }
            for (int i = 0; i < m_csRcvEmploymentCnnct.m_RcvInfNum; i++)
            {
                // 送信用のデータを用意
                HySCellData[] csCellData = null;

                csCellData = m_csRcvEmploymentCnnct.m_csSndInfArry[i].PrepareSendCellD1();

                if (csCellData == null)
                {
                    break;
                }

                // Example: an application of 1.0 with shares 0.4 and 0.6 sends 0.4 and 0.6.
                csCellData[0].m_dData[0] = m_SctyCalInf.m_EmploymentApplication * m_csRcvEmploymentCnnct.m_dSendRatioData[i][0];   // 送信データとして、雇用額申請額をセット

            }
        }

        /////////////////////////////////////////////////////////////////////
        // 関数名：SendDEBUG
        // 機 能：デバック用データの送信
        // 備 考：
        /////////////////////////////////////////////////////////////////////
        protected override void SendDEBUG()
        {
            // デバックデータ送信セル接続数分ループ
            for (int i = 0; i < m_csDebugSendCnnct.m_RcvInfNum; i++)
            {
                HySCellData[] csCellData = null;

                // デバックデータ送信セルからのデータ要求信号を確認し、NULLでない場合のみデータセット
                csCellData = m_csDebugSendCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                // This fills five slots. Slot 2 is the credit total priced at the current unit
                // cost; example: 50 credits at 0.01 gives 0.5.
                if (csCellData != null)
                {
                    // データセット
                    csCellData[0].m_dData[0] = m_SctyCalInf.m_Chash;
                    csCellData[0].m_dData[1] = m_SctyCalInf.m_CO2_Emission_Credit;
                    csCellData[0].m_dData[2] = m_SctyCalInf.m_CO2_Emission_Credit * m_SctyCalInf.m_CO2_Emission_Credit_UnitCost;
                    csCellData[0].m_dData[3] = m_SctyCalInf.m_d2ndFuelStock;
                    csCellData[0].m_dData[4] = m_SctyCalInf.m_dFishFoods;
                }

            }
        }

        //-------------------------------------------------------------        
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            // 初期化呼び出し
            base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);

            // 初期値情報
            McInitialInfo? csInitialInfo = csInitialData as McInitialInfo;
            // Values are loaded only when the initial data is an McInitialInfo; otherwise the
            // current field values stay. m_ActionFlg is cleared and true is returned in both
            // cases, whatever the base call returned. GetInfo keys are the field names via nameof,
            // so renaming a field changes the key that is looked up.
            if (csInitialInfo != null)
            {
                // The derived Clear only runs the base clear, so the fields read below keep their
                // prior values unless GetInfo sets them.
                m_SctyCalInf.Clear();
                m_dWorkDay = 0;

                // バイオ燃料の1単位量<L>あたりの価格<US$/L>
                csInitialInfo.GetInfo(nameof(m_SctyCalInf.m_d2ndFuelUnitCost), ref m_SctyCalInf.m_d2ndFuelUnitCost);
                // Example: 15 US$/L becomes 15 × 1000 / 100000000 = 0.00015.
                m_SctyCalInf.m_d2ndFuelUnitCost = m_SctyCalInf.m_d2ndFuelUnitCost * 1000.0 / 100000000; //<億US$/Ton>

                // バイオ燃料の供給能力<ton>
                csInitialInfo.GetInfo(nameof(m_SctyCalInf.m_d2ndFuelFeedCapability), ref m_SctyCalInf.m_d2ndFuelFeedCapability);

                // 1tonあたりの水産物価格(10000US$/ton)
                csInitialInfo.GetInfo(nameof(m_SctyCalInf.m_dFishFoodUnitCost), ref m_SctyCalInf.m_dFishFoodUnitCost);
                // Example: 1500 becomes 0.15.
                m_SctyCalInf.m_dFishFoodUnitCost = m_SctyCalInf.m_dFishFoodUnitCost / 10000.0;

                // CO2クレジット単価(100US$)
                csInitialInfo.GetInfo(nameof(m_SctyCalInf.m_CO2_Emission_Credit_UnitCost), ref m_SctyCalInf.m_CO2_Emission_Credit_UnitCost);
                // Example: 100 becomes 0.01.
                m_SctyCalInf.m_CO2_Emission_Credit_UnitCost = m_SctyCalInf.m_CO2_Emission_Credit_UnitCost / 10000.0;

                // 企業からの収益
                csInitialInfo.GetInfo(nameof(m_SctyCalInf.m_Benefit), ref m_SctyCalInf.m_Benefit);


                // 次回課税予定日(180 days)
                csInitialInfo.GetInfo(nameof(m_SctyCalInf.m_NextTax_Day), ref m_SctyCalInf.m_NextTax_Day);

                // 1人単位量あたりの雇用報酬
                csInitialInfo.GetInfo(nameof(m_SctyCalInf.m_NextEmploymentUnitCost), ref m_SctyCalInf.m_NextEmploymentUnitCost);
                // Example: 500 becomes 0.05.
                m_SctyCalInf.m_NextEmploymentUnitCost = m_SctyCalInf.m_NextEmploymentUnitCost / 10000.0;

            }
            m_ActionFlg = false;
            return true;
        }
        /////////////////////////////////////////////////////////////////////
        // 関数名：HumanAction
        // 機 能：人活動による処理モデルの状態の変更
        // 戻り値：行動決定による状態変化が起きたスパンのインデックス
        // 備 考：
        /////////////////////////////////////////////////////////////////////
        protected override long HumanAction()
        {
            // 現サイクルのCO2クレジット
            m_SctyCalInf.m_CO2_Credit_DealingChash = (m_SctyCalInf.m_CO2_Emission_Capability * m_SctyCalInf.m_CO2_Emission_Credit_UnitCost);
            // 次サイクルのCO2クレジット
            m_SctyCalInf.m_CO2_Credit_NextChash = (m_SctyCalInf.m_CO2_Emission_Capability * m_SctyCalInf.m_CO2_Emission_Credit_UnitCost);

            // 現サイクルの製品売買額
            m_SctyCalInf.m_d2ndFuelDealingChash = 10.0;
            // 次サイクルの製品売買額
            m_SctyCalInf.m_d2ndFuelNextDealingChash = 10.0;

            m_SctyCalInf.m_Tax_Ordert = 10.0; 

            // 現サイクルの納税額
            m_SctyCalInf.m_Tax_Ordert = m_SctyCalInf.m_TaxDeclaration;

            // 現サイクルの雇用額申請額
            m_SctyCalInf.m_EmploymentApplication = m_SctyCalInf.m_NextEmploymentPeople * m_SctyCalInf.m_NextEmploymentUnitCost;

            // 現サイクルの施設栽培／養殖製品の売買
            m_SctyCalInf.m_dFishFoodDealingChash = m_SctyCalInf.m_NextEmploymentPeople;

            // This always returns span index 0. The CO2 current and next amounts set above are
            // both capability times unit cost; example: 50 × 0.01 gives 0.5 for each.
            return 0;
        }

        /// <summary>
        /// m_SctyCalInf is assigned only here and is read by every other method, so this must run
        /// before them. The cast throws if the base calculation object is of another type. The
        /// method returns true whatever the base call returned.
        /// </summary>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // プロパティ情報設定呼び出し
            base.SetProperty(csCellMdlPropertyInfo);

            // 計算情報初期化            
            m_SctyCalInf = (MzEcJapanSocietyCalInfo)m_csCalInfo;

            // プロパティ情報
            McCellModelPropertyInfo? csPropInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            if (csPropInfo != null)
            {
                double dTime = m_csDltTime.GetTime() / MzOceanBaseDefine.ONEDAY_SEC;   // 秒を日に変換
                
            }

            return true;
        }
    }  // 社会モデル

    /// <summary>
    /// Holds the society model's running figures. The default prices below are replaced in
    /// Initialize by whatever GetInfo leaves, divided into the model's units.
    /// </summary>
    [Serializable]
    public class MzEcJapanSocietyCalInfo : MzCashflowModelElementCalInfo
    {
        public double m_CO2_Emission_Credit = 0;                    // CO2クレジット総額            
        public double m_CO2_Emission_Credit_UnitCost = 100;         // CO2クレジット価格(US$/100)

        public double m_CO2_Credit_DealingChash = 0;          // CO2クレジット資金
        public double m_CO2_Credit_NextChash = 0;             // 次の段階でのCO2クレジットの資金
        public double m_CO2_Emission_Capability = 0;          // CO2クレジットの供給可能量
        
        public double m_d2ndFuelNextDealingChash = 0;        // バイオ燃料購入の次の段階での資金
        public double m_d2ndFuelStock = 0;                  // バイオ燃料の在庫
        public double m_d2ndFuelUnitCost = 15;          // 1L当たりのバイオ燃料の単価US$
        public double m_d2ndFuelDealingChash = 0;            // バイオ燃料購入の現在の段階での資金
        public double m_d2ndFuelFeedCapability = 0;        // バイオ燃料の供給能力(m^3)
        
        public double m_dFishFoods = 0;                 // 小規模ステークホルダへの水産物購入在庫
        public double m_dFishFoodUnitCost = 1500;       // 1tonあたりの水産物価格US$
        /// <summary>
        /// This field has no initializer, so it starts at 0.
        /// </summary>
        public double m_dFishFoodNextDealingChash;      // 小規模ステークホルダへの水産物購入の次の段階での資金
        public double m_dFishFoodDealingChash = 0;      // 小規模ステークホルダへの水産物購入の現在の段階での資金
        public double m_dFishFeedCapability = 0;      // 水産物の供給可能量(ton)

        public double m_TaxIncom = 0;                   // 徴税収入金額
        public double m_TaxDeclaration = 0;           // 課税申告額
        public double m_Tax_Capability = 0;           // 納税可能額
        public double m_Tax_Ordert = 0;               // 納税額
        /// <summary>
        /// This value is sent unchanged to tax partners as the next tax day.
        /// </summary>
        public double m_NextTax_Day = 180;

        public double m_EmploymentPay = 0;             //  雇用報酬金額

        public double m_NextEmploymentPeople=0;            // 現サイクル 雇用人数
        public double m_NextEmploymentUnitCost = 0;      // 1人あたりの雇用報酬
        public double m_EmploymentApplication = 0;        // 雇用額申請額

        public override void Clear()
        {
            // 基底クラスのクリア関数呼び出し
            base.Clear();
        }
        /// <summary>
        /// Builds a new instance and fills it through CopyInfo.
        /// </summary>
        public override McCalInfo Clone()
        {
            MzEcJapanSocietyCalInfo csTmp = new MzEcJapanSocietyCalInfo();
            csTmp.CopyInfo(this);
            return csTmp;
        }
        /// <summary>
        /// The cast throws InvalidCastException if the source is a different calculation type. The
        /// method returns true whatever the base copy returned.
        /// </summary>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            // 基底クラスのメンバ情報のコピー呼び出し
            base.CopyInfo(csOrgInfo);

            // 計算情報型にキャスト
            MzEcJapanSocietyCalInfo csOrgCalInfo = (MzEcJapanSocietyCalInfo)csOrgInfo;

            return true;
        }

    } // MzEcJapanSociety CalInfo End
}  // MiteTro.BELVOLOR.Ocean.McOceanSampleModels
