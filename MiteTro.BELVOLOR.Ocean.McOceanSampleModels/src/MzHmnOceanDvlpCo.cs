/*
 * Models an ocean development company inside a cash-flow simulation. It buys fish stock, sells
 * fish and CO2 credits, pays tax and pays wages, and it has handlers for buying and selling
 * bio-fuel. SetProperty binds the shared calculation-info object that every other method reads and
 * writes. Initialize clears that object and loads the starting prices. CheckReceiveDataConnection
 * binds one connection pair per trade. On each step, ReceiveData adds up what counterparts sent
 * and works out each counterpart's share, HumanAction settles cash, stock, credits, tax and wages,
 * and SendData splits the results back out by those shares.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    /// <summary>
    /// 海洋開発会社のモデルクラス
    /// 
    /// □はじめに
    ///   海洋開発会社が実施する取引の活動を実現する
    ///   
    /// □基本概念
    ///   魚の仕入と販売、CO2クレジットの販売、納税、
    ///   従業員の雇用を行う主体のモデルクラス
    ///   
    /// □事前入力データ（csInitialData）
    ///   MiteTro.BELVOLOR.CoreImpl.Data.McInitialInfo
    ///   
    /// □注意点
    ///   なし
    /// </summary>
    public class MzHmnOceanDvlpCo : MzCashflowModelElement
    {
        /// <summary>
        /// モデルセルの計算に使用するマテリアル情報
        /// </summary>
        private MzHmnOceanDvlpCoCalInfo m_csOcnDvlpCoInf;

        /// <summary>
        /// 稼働日数
        /// </summary>
        protected double m_dWorkDay;

        /// <summary>
        /// 受信接続情報を追加し、接続関係にかかわる情報を取得する。
        /// データ受信前に1回一度のみ実行する。
        /// </summary>
        /// <param name="csErrorInf">エラー情報を格納する構造体</param>
        /// <param name="lInputDataNum">セルモデルに入力するデータ数[個]</param>
        /// <param name="csInputCellData">セルモデルに入力するデータ[-]</param>
        /// <returns>true：接続情報の取得成功／false：接続情報の取得失敗</returns>
        protected override bool CheckReceiveDataConnection(
            ref McStructErrorInfo csErrorInf,
            long lInputDataNum,
            McReceiveCellDataIF[] csInputCellData)
        {
            // The base connection check runs first, and its result is what this method returns;
            // the trade-specific bindings below do not change it.
            var ret = base.CheckReceiveDataConnection(
                ref csErrorInf,
                lInputDataNum,
                csInputCellData);

            // PrepareRcvSndPattern returns a (receive, send) tuple. tempTuple only takes the half
            // a trade does not use, so for fish only the receive side goes into
            // m_csRcvBuyFishCnnct and only the send side goes into m_csSndFishFoodCnnct.
            var tempTuple = new McPatternRdvSndTranInfoPair();
            (m_csRcvBuyFishCnnct, tempTuple) =
                PrepareRcvSndPattern(MzOceanBaseDefine.PRODUCT_FISH);

            (tempTuple, m_csSndFishFoodCnnct) =
                PrepareRcvSndPattern(MzOceanBaseDefine.PRODUCT_FOOD);

            (m_csBuyerBioFuelCnnct, m_csSellerBioFuelCnnct) =
                PrepareRcvSndPattern(MzOceanBaseDefine.PRODUCT_BIO_FUEL);

            // Research data is one-way, so a receive-only pattern is bound. ReceiveResearchCO2
            // reads it and nothing sends on it.
            m_csRcvResearchCO2Cnnct =
                PrepareRcvPattern(MzOceanBaseDefine.RESEARCH_CO2_ABSORPTION);

            (tempTuple, m_csSndCO2CreditCnnct) =
                PrepareRcvSndPattern(MzOceanBaseDefine.CO2_EMISSION_CREDIT);

            (tempTuple, m_csSndTaxCnnct) =
               PrepareRcvSndPattern(MzOceanBaseDefine.SC_TAX);

            (tempTuple, m_csSndEmploymentCnnct) =
               PrepareRcvSndPattern(MzOceanBaseDefine.SC_EMPLOYMENT);

            // The result reflects only the base check; the bindings above report no failure of
            // their own.
            return ret;
        }

        /// <summary>
        /// 接続情報を元にデータの受信を行う。
        /// </summary>
        protected override void ReceiveData()
        {
            // Base receiving runs before the trade-specific receives, which then add into the
            // shared calculation info.
            base.ReceiveData();
            
            // The purchase quantity is added to m_dFishMaterials here, and HumanAction later moves
            // it into product stock.
            BuyerFishReceive();
            // This adds incoming payments to cash and incoming orders to m_dFishNextOrdert, which
            // HumanAction turns into the fish dealing cash.
            FishSellerReceive();
            // This must run before HumanAction, because HumanAction scales the CO2 totals it
            // collects into credit capacity.
            ReceiveResearchCO2();
            // This adds credit buyers' payments to cash and their requested amounts to
            // m_CO2_Emission_Ordert, which caps the credit sold.
            CO2CreditSellerReceive();
            // This sets the tax amount owed and may reset the tax due-day countdown.
            TaxPaymentReceive();
            // This records the latest positive application and the share of each counterpart for
            // the wage payout.
            EmploymentReceive();
        }
        
        /// <summary>
        /// 送信データの作成を行う。
        /// </summary>
        protected override void SendData()
        {
            // Debug values go out on every call, even while m_ActionFlg is false.
            SendDEBUG();
            
            // Business sends go out only when m_ActionFlg is set. Initialize clears it, so right
            // after initialization only debug data is sent.
            if (m_ActionFlg)
            {
                // Each send below splits a total by the m_dSendRatioData shares that the matching
                // receive method computed in this step's ReceiveData.
                BuyerFishSend();
                FishSellerSend();
                CO2CreditSellerSend();
                TaxPaymentSend();
                EmploymentSend();
            }
            
            // Base sending runs last, after all trade-specific send buffers have been filled.
            base.SendData();
        }

        //**********************************************
        // 魚の在庫販売
        //**********************************************

        /// <summary>
        /// 魚の在庫販売　受信
        /// </summary>
        protected virtual void BuyerFishReceive()
        {
            // This sums the fish quantities offered across every counterpart that returned data.
            double sum = 0;

            // m_RcvInfNum is the number of counterparts on this connection. Index ii lines up the
            // receive array, the send array and both ratio arrays.
            for (int ii = 0; ii < m_csRcvBuyFishCnnct.m_RcvInfNum; ii++)
            {
                // When this returns null, that counterpart adds nothing. Its m_dRcvRatioData entry
                // also keeps whatever value it held before.
                HySCellData[] SaleReceiveData = m_csRcvBuyFishCnnct.m_csRcvInfArry[ii].GetInterpolatedCellD1();

                if (SaleReceiveData != null)
                {
                    // Indexes 0 to 2 of the incoming record add into the three m_CatchFishMass
                    // totals, and index 0 is also the traded quantity used below.
                    m_csOcnDvlpCoInf.m_CatchFishMass[0] += SaleReceiveData[0].m_dData[0];
                    m_csOcnDvlpCoInf.m_CatchFishMass[1] += SaleReceiveData[0].m_dData[1];
                    m_csOcnDvlpCoInf.m_CatchFishMass[2] += SaleReceiveData[0].m_dData[2];

                    // Adding 1e-16 per answering counterpart keeps the sum and each share above
                    // zero even when quantities are zero. For example, with quantities 0 and 0
                    // each share becomes 0.5.
                    sum += SaleReceiveData[0].m_dData[0] + 1e-16;

                    //送信配分
                    m_csRcvBuyFishCnnct.m_dRcvRatioData[ii][0] = SaleReceiveData[0].m_dData[0] + 1e-16;

                    // The unit cost and feed capability are updated only when a counterpart
                    // reports a positive price, so a zero or negative price leaves the last known
                    // price in place. If several counterparts report, the last one wins.
                    if (SaleReceiveData[0].m_dData[3] > 0)
                    {
                        m_csOcnDvlpCoInf.m_dFishMaterialsUnitCost = SaleReceiveData[0].m_dData[3];
                        m_csOcnDvlpCoInf.m_dFeedCapability = SaleReceiveData[0].m_dData[4];
                    }
                }
            }

            //送信配分
            for (int ii = 0; ii < m_csRcvBuyFishCnnct.m_RcvInfNum; ii++)
            {
                // Each share is the counterpart's fraction of the total. For example, quantities 3
                // and 1 give shares of about 0.75 and 0.25, which split the payments in
                // BuyerFishSend.
                m_csRcvBuyFishCnnct.m_dSendRatioData[ii][0] = m_csRcvBuyFishCnnct.m_dRcvRatioData[ii][0] / sum;
            }

            // The cost of this step's purchase is taken out of the next dealing cash at the
            // current material unit cost. For example, 4 units at 0.5 lower it by 2.
            m_csOcnDvlpCoInf.m_dFishNextDealingChash -= sum * m_csOcnDvlpCoInf.m_dFishMaterialsUnitCost;
            // The purchased quantity waits in m_dFishMaterials until HumanAction moves it into
            // m_ddFishProduct and clears it.
            m_csOcnDvlpCoInf.m_dFishMaterials += sum;
        }

        /// <summary>
        /// 魚の在庫販売　送信
        /// </summary>
        protected virtual void BuyerFishSend()
        {
            // This pays each supplier its share of the current and the next dealing cash, using
            // the ratios set in BuyerFishReceive.
            for (int ii = 0; ii < m_csRcvBuyFishCnnct.m_RcvInfNum; ii++)
            {
                // A null buffer ends the loop, so no counterpart after it is written in this call.
                HySCellData[] dSaleSendData = m_csRcvBuyFishCnnct.m_csSndInfArry[ii].PrepareSendCellD1();

                if (dSaleSendData == null)
                {
                    break;
                }

                // Index 0 carries the current payment share and index 1 the next-step share. Both
                // use the same ratio.
                dSaleSendData[0].m_dData[0] = m_csOcnDvlpCoInf.m_dFishDealingChash * m_csRcvBuyFishCnnct.m_dSendRatioData[ii][0];
                dSaleSendData[0].m_dData[1] = m_csOcnDvlpCoInf.m_dFishNextDealingChash * m_csRcvBuyFishCnnct.m_dSendRatioData[ii][0];
            }
        }

        //**********************************************
        // 魚の販売
        //**********************************************

        /// <summary>
        /// 魚の販売　受信
        /// </summary>
        protected virtual void FishSellerReceive()
        {
            // This sums the fish quantities ordered by buyers, which set each buyer's share of the
            // product sent back.
            double sum = 0;

            for (int ii = 0; ii < m_csSndFishFoodCnnct.m_RcvInfNum; ii++)
            {
                HySCellData[] SaleReceiveData = m_csSndFishFoodCnnct.m_csRcvInfArry[ii].GetInterpolatedCellD1();

                if (SaleReceiveData != null)
                {
                    // Index 0 is the buyer's payment and goes straight into cash. Index 1 is its
                    // order, which adds to m_dFishNextOrdert and also sets its share.
                    m_csOcnDvlpCoInf.m_Chash += SaleReceiveData[0].m_dData[0];
                    m_csOcnDvlpCoInf.m_dFishNextOrdert += SaleReceiveData[0].m_dData[1];

                    sum += SaleReceiveData[0].m_dData[1] + 1e-16;

                    //送信配分
                    m_csSndFishFoodCnnct.m_dRcvRatioData[ii][0] = SaleReceiveData[0].m_dData[1] + 1e-16;
                }
            }

            //送信配分
            for (int ii = 0; ii < m_csSndFishFoodCnnct.m_RcvInfNum; ii++)
            {
                // Shares follow the order sizes. For example, orders of 2 and 6 give about 0.25
                // and 0.75 of m_ddFishProduct in FishSellerSend.
                m_csSndFishFoodCnnct.m_dSendRatioData[ii][0] = m_csSndFishFoodCnnct.m_dRcvRatioData[ii][0] / sum;
            }
        }

        /// <summary>
        /// 魚の販売　送信
        /// </summary>
        protected virtual void FishSellerSend()
        {
            // This sends each buyer its share of product stock. The unit price and feed capability
            // are sent whole, not split.
            for (int ii = 0; ii < m_csSndFishFoodCnnct.m_RcvInfNum; ii++)
            {
                // A null buffer stops the loop, leaving any later buyers unwritten in this call.
                HySCellData[] dSaleSendData = m_csSndFishFoodCnnct.m_csSndInfArry[ii].PrepareSendCellD1();

                if (dSaleSendData == null)
                {
                    break;
                }

                // The product amount is split by order share, while indexes 1 and 2 are the same
                // for every buyer.
                dSaleSendData[0].m_dData[0] = m_csOcnDvlpCoInf.m_ddFishProduct * m_csSndFishFoodCnnct.m_dSendRatioData[ii][0];
                dSaleSendData[0].m_dData[1] = m_csOcnDvlpCoInf.m_dFishNowUnitCost;
                dSaleSendData[0].m_dData[2] = m_csOcnDvlpCoInf.m_dFishFeedCapability;
            }
        }

        //**********************************************
        // バイオ燃料の販売
        //**********************************************

        /// <summary>
        /// バイオ燃料の販売　受信
        /// </summary>
        protected virtual void BuyerBioFuelReceive()
        {
            // This mirrors BuyerFishReceive for bio-fuel materials. The purchase quantity is added
            // to m_d2ndFuelMaterials, and the cost is charged against m_d2ndFuelNextDealingChash.
            double sum = 0;

            for (int ii = 0; ii < m_csBuyerBioFuelCnnct.m_RcvInfNum; ii++)
            {
                HySCellData[] SaleReceiveData = m_csBuyerBioFuelCnnct.m_csRcvInfArry[ii].GetInterpolatedCellD1();

                if (SaleReceiveData != null)
                {
                    // Index 0 is the quantity; index 1 is the unit price and index 2 the feed
                    // capability.
                    m_csOcnDvlpCoInf.m_d2ndFuelMaterials += SaleReceiveData[0].m_dData[0];

                    sum += SaleReceiveData[0].m_dData[0] + 1e-16;

                    //送信配分
                    m_csBuyerBioFuelCnnct.m_dRcvRatioData[ii][0] = SaleReceiveData[0].m_dData[0] + 1e-16;

                    // The price and capability change only on a positive price, so the last valid
                    // price stays in effect otherwise.
                    if (SaleReceiveData[0].m_dData[1] > 0)
                    {
                        m_csOcnDvlpCoInf.m_d2ndFuelMaterialsUnitCost = SaleReceiveData[0].m_dData[1];
                        m_csOcnDvlpCoInf.m_d2ndFuelFeedCapability = SaleReceiveData[0].m_dData[2];
                    }
                }
            }

            //送信配分
            for (int ii = 0; ii < m_csBuyerBioFuelCnnct.m_RcvInfNum; ii++)
            {
                // This works as in the fish case: each supplier's quantity divided by the total,
                // with the 1e-16 per answering supplier keeping the sum positive.
                m_csBuyerBioFuelCnnct.m_dSendRatioData[ii][0] = m_csBuyerBioFuelCnnct.m_dRcvRatioData[ii][0] / sum;
            }

            // The purchase cost is taken from the next bio-fuel dealing cash. Unlike fish, the
            // quantity was already added to materials inside the loop.
            m_csOcnDvlpCoInf.m_d2ndFuelNextDealingChash -= sum * m_csOcnDvlpCoInf.m_d2ndFuelMaterialsUnitCost;
        }

        /// <summary>
        /// バイオ燃料の販売　送信
        /// </summary>
        protected virtual void BuyerBioFuelSend()
        {
            // This pays each bio-fuel supplier its share of the current and the next bio-fuel
            // dealing cash.
            for (int ii = 0; ii < m_csBuyerBioFuelCnnct.m_RcvInfNum; ii++)
            {
                HySCellData[] dSaleSendData = m_csBuyerBioFuelCnnct.m_csSndInfArry[ii].PrepareSendCellD1();

                if (dSaleSendData == null)
                {
                    break;
                }

                // Index 0 is the current payment and index 1 the next-step payment, both scaled by
                // the same ratio.
                dSaleSendData[0].m_dData[0] = m_csOcnDvlpCoInf.m_d2ndFuelDealingChash * m_csBuyerBioFuelCnnct.m_dSendRatioData[ii][0];
                dSaleSendData[0].m_dData[1] = m_csOcnDvlpCoInf.m_d2ndFuelNextDealingChash * m_csBuyerBioFuelCnnct.m_dSendRatioData[ii][0];
            }
        }


        /// <summary>
        /// バイオ燃料の購入　受信
        /// </summary>
        protected virtual void SellerBioFuelReceive()
        {
            // This mirrors FishSellerReceive for bio-fuel buyers. Payments go to cash and orders
            // go to m_d2ndFuelNextOrdert.
            double sum = 0;

            for (int ii = 0; ii < m_csSellerBioFuelCnnct.m_RcvInfNum; ii++)
            {
                HySCellData[] SaleReceiveData = m_csSellerBioFuelCnnct.m_csRcvInfArry[ii].GetInterpolatedCellD1();

                if (SaleReceiveData != null)
                {
                    m_csOcnDvlpCoInf.m_Chash += SaleReceiveData[0].m_dData[0];
                    m_csOcnDvlpCoInf.m_d2ndFuelNextOrdert += SaleReceiveData[0].m_dData[1];

                    sum += SaleReceiveData[0].m_dData[1] + 1e-16;

                    //送信配分
                    m_csSellerBioFuelCnnct.m_dRcvRatioData[ii][0] = SaleReceiveData[0].m_dData[1] + 1e-16;
                }
            }

            //送信配分
            for (int ii = 0; ii < m_csSellerBioFuelCnnct.m_RcvInfNum; ii++)
            {
                // Order-size shares decide how m_d2ndFuelStock is split in SellerBioFuelSend.
                m_csSellerBioFuelCnnct.m_dSendRatioData[ii][0] = m_csSellerBioFuelCnnct.m_dRcvRatioData[ii][0] / sum;
            }
        }

        /// <summary>
        /// バイオ燃料の購入　送信
        /// </summary>
        protected virtual void SellerBioFuelSend()
        {
            // This sends each bio-fuel buyer its share of stock, with the unit price and feed
            // capability sent whole.
            for (int ii = 0; ii < m_csSellerBioFuelCnnct.m_RcvInfNum; ii++)
            {
                HySCellData[] dSaleSendData = m_csSellerBioFuelCnnct.m_csSndInfArry[ii].PrepareSendCellD1();

                if (dSaleSendData == null)
                {
                    break;
                }

                // Stock is split by share, while indexes 1 and 2 are the same for every buyer.
                dSaleSendData[0].m_dData[0] = m_csOcnDvlpCoInf.m_d2ndFuelStock * m_csSellerBioFuelCnnct.m_dSendRatioData[ii][0];
                dSaleSendData[0].m_dData[1] = m_csOcnDvlpCoInf.m_d2ndFuelUnitCost;
                dSaleSendData[0].m_dData[2] = m_csOcnDvlpCoInf.m_d2ndFuelFeedCapability;
            }
        }

        /// <summary>
        /// CO2放出・吸収研究情報センタから受信を行う。
        /// </summary>
        protected virtual void ReceiveResearchCO2()
        {
            // The totals are reset on every call, because HumanAction scales them in place;
            // without the reset, scaled values would mix with new raw values.
            m_csOcnDvlpCoInf.m_meanTtlCO2Absorption = 0.0;
            m_csOcnDvlpCoInf.m_meanTtlCO2Emission = 0.0;
            m_csOcnDvlpCoInf.m_meanTtlO2Emission = 0.0;


            // Values from every answering research source are added together, not averaged. Index
            // 0 is absorption, 1 is CO2 emission and 2 is O2 emission.
            for (int ii = 0; ii < m_csRcvResearchCO2Cnnct.m_RcvInfNum; ii++)
            {
                HySCellData[] ReceiveData = m_csRcvResearchCO2Cnnct.m_csRcvInfArry[ii].GetInterpolatedCellD1();

                if (ReceiveData != null)
                {
                    m_csOcnDvlpCoInf.m_meanTtlCO2Absorption += ReceiveData[0].m_dData[0];
                    m_csOcnDvlpCoInf.m_meanTtlCO2Emission += ReceiveData[0].m_dData[1];
                    m_csOcnDvlpCoInf.m_meanTtlO2Emission += ReceiveData[0].m_dData[2];
                }
            }
        }

        //**********************************************
        // CO2クレジットの販売
        //**********************************************

        /// <summary>
        /// CO2クレジットの販売　受信
        /// </summary>
        protected virtual void CO2CreditSellerReceive()
        {
            // This collects credit purchases. Payments go to cash and requested amounts add to
            // m_CO2_Emission_Ordert.
            double sum = 0;

            for (int ii = 0; ii < m_csSndCO2CreditCnnct.m_RcvInfNum; ii++)
            {
                HySCellData[] SaleReceiveData = m_csSndCO2CreditCnnct.m_csRcvInfArry[ii].GetInterpolatedCellD1();

                if (SaleReceiveData != null)
                {
                    m_csOcnDvlpCoInf.m_Chash += SaleReceiveData[0].m_dData[0];
                    m_csOcnDvlpCoInf.m_CO2_Emission_Ordert += SaleReceiveData[0].m_dData[1];

                    sum += SaleReceiveData[0].m_dData[1] + 1e-16;

                    //送信配分
                    m_csSndCO2CreditCnnct.m_dRcvRatioData[ii][0] = SaleReceiveData[0].m_dData[1] + 1e-16;
                }
            }

            //送信配分
            for (int ii = 0; ii < m_csSndCO2CreditCnnct.m_RcvInfNum; ii++)
            {
                // Each buyer's share of the credit is its request over the total. For example,
                // requests of 1 and 4 give 0.2 and 0.8.
                m_csSndCO2CreditCnnct.m_dSendRatioData[ii][0] = m_csSndCO2CreditCnnct.m_dRcvRatioData[ii][0] / sum;
            }
        }

        /// <summary>
        /// CO2クレジットの販売　送信
        /// </summary>
        protected virtual void CO2CreditSellerSend()
        {
            // This sends each buyer its share of m_CO2_Emission_Credit, along with the unit cost
            // and total capability.
            for (int ii = 0; ii < m_csSndCO2CreditCnnct.m_RcvInfNum; ii++)
            {
                HySCellData[] dSaleSendData = m_csSndCO2CreditCnnct.m_csSndInfArry[ii].PrepareSendCellD1();

                if (dSaleSendData == null)
                {
                    break;
                }

                // The credit amount is split by share, while the price and capability are sent
                // whole.
                dSaleSendData[0].m_dData[0] = m_csOcnDvlpCoInf.m_CO2_Emission_Credit * m_csSndCO2CreditCnnct.m_dSendRatioData[ii][0];
                dSaleSendData[0].m_dData[1] = m_csOcnDvlpCoInf.m_CO2_Emission_Credit_UnitCost;
                dSaleSendData[0].m_dData[2] = m_csOcnDvlpCoInf.m_CO2_Emission_Capability;
            }
        }

        //**********************************************
        // 納税の受付
        //**********************************************

        /// <summary>
        /// 納税の受付　受信
        /// </summary>
        protected virtual void TaxPaymentReceive()
        {
            // Unlike the trades above, a counterpart counts only when it answers with a positive
            // due-day in index 1. Otherwise its ratio is set to 0, so it gets nothing.
            double sum = 0;

            for (int ii = 0; ii < m_csSndTaxCnnct.m_RcvInfNum; ii++)
            {
                HySCellData[] SaleReceiveData = m_csSndTaxCnnct.m_csRcvInfArry[ii].GetInterpolatedCellD1();
                // The due-day check keeps counterparts that do not send a positive countdown out
                // of both the owed amount and the split.
                if (SaleReceiveData != null && SaleReceiveData[0].m_dData[1] > 0)
                {
                    // The owed amounts add to m_Tax_Ordert, which HumanAction pays once the
                    // countdown reaches zero.
                    m_csOcnDvlpCoInf.m_Tax_Ordert += SaleReceiveData[0].m_dData[0];
                    sum += SaleReceiveData[0].m_dData[0] + 1e-16;

                    //送信配分
                    m_csSndTaxCnnct.m_dRcvRatioData[ii][0] = SaleReceiveData[0].m_dData[0] + 1e-16;

                    // The countdown is overwritten by each qualifying counterpart, so the last one
                    // in index order sets the next due day.
                    m_csOcnDvlpCoInf.m_NextTax_Day = SaleReceiveData[0].m_dData[1];
                }
                else
                {
                    m_csSndTaxCnnct.m_dRcvRatioData[ii][0] = 0;
                }
            }

            //送信配分
            for (int ii = 0; ii < m_csSndTaxCnnct.m_RcvInfNum; ii++)
            {
                // The sum > 0 guard gives every counterpart a 0 share when none qualified, so the
                // division is never by zero here.
                m_csSndTaxCnnct.m_dSendRatioData[ii][0] = sum > 0 ? m_csSndTaxCnnct.m_dRcvRatioData[ii][0] / sum : 0;
            }
        }

        /// <summary>
        /// 納税の受付　送信
        /// </summary>
        protected virtual void TaxPaymentSend()
        {
            // HumanAction sets m_TaxPayment to -1e-20 on every step with no payment due, so this
            // early return skips sending on those steps.
            if (m_csOcnDvlpCoInf.m_TaxPayment < 0)
            {
                return;
            }
            // This runs only on a step where HumanAction paid tax, sending each counterpart its
            // share.
            for (int ii = 0; ii < m_csSndTaxCnnct.m_RcvInfNum; ii++)
            {
                HySCellData[] dSaleSendData = m_csSndTaxCnnct.m_csSndInfArry[ii].PrepareSendCellD1();

                if (dSaleSendData == null)
                {
                    break;
                }

                // Index 0 is the payment share and index 1 the declaration share. The capability
                // in index 2 is sent whole.
                dSaleSendData[0].m_dData[0] = m_csOcnDvlpCoInf.m_TaxPayment * m_csSndTaxCnnct.m_dSendRatioData[ii][0];
                dSaleSendData[0].m_dData[1] = m_csOcnDvlpCoInf.m_TaxDeclaration * m_csSndTaxCnnct.m_dSendRatioData[ii][0];
                dSaleSendData[0].m_dData[2] = m_csOcnDvlpCoInf.m_Tax_Capability;
            }
        }

        //**********************************************
        // 従業員の雇用
        //**********************************************

        /// <summary>
        /// 従業員の雇用　受信
        /// </summary>
        protected virtual void EmploymentReceive()
        {
            // Only counterparts with a positive application in index 0 take part; the others get a
            // 0 share.
            double sum = 0;

            for (int ii = 0; ii < m_csSndEmploymentCnnct.m_RcvInfNum; ii++)
            {
                HySCellData[] SaleReceiveData = m_csSndEmploymentCnnct.m_csRcvInfArry[ii].GetInterpolatedCellD1();
                if (SaleReceiveData != null && SaleReceiveData[0].m_dData[0] > 0)
                {
                    // The application is overwritten rather than added, so the last positive
                    // counterpart in index order is the one kept.
                    m_csOcnDvlpCoInf.m_EmploymentApplication = SaleReceiveData[0].m_dData[0];
                    sum += SaleReceiveData[0].m_dData[0] + 1e-16;

                    //送信配分
                    m_csSndEmploymentCnnct.m_dRcvRatioData[ii][0] = SaleReceiveData[0].m_dData[0] + 1e-16;
                }
                else
                {
                    m_csSndEmploymentCnnct.m_dRcvRatioData[ii][0] = 0;
                }
            }

            //送信配分
            for (int ii = 0; ii < m_csSndEmploymentCnnct.m_RcvInfNum; ii++)
            {
                // With no positive applications the sum stays 0, and every share is set to 0
                // instead of dividing.
                m_csSndEmploymentCnnct.m_dSendRatioData[ii][0] = sum > 0 ? m_csSndEmploymentCnnct.m_dRcvRatioData[ii][0] / sum : 0;
            }
        }

        /// <summary>
        /// 従業員の雇用　送信
        /// </summary>
        protected virtual void EmploymentSend()
        {
            // m_EmploymentPay is -1e-20 except on the step that ends an employment period, so
            // wages go out only on that step.
            if (m_csOcnDvlpCoInf.m_EmploymentPay < 0)
            {
                return;
            }
            // This pays each applicant its share of the wage total, along with the next headcount
            // and unit wage sent whole.
            for (int ii = 0; ii < m_csSndEmploymentCnnct.m_RcvInfNum; ii++)
            {
                HySCellData[] dSaleSendData = m_csSndEmploymentCnnct.m_csSndInfArry[ii].PrepareSendCellD1();

                if (dSaleSendData == null)
                {
                    break;
                }

                // Index 0 is the wage share; indexes 1 and 2 are the same for every counterpart.
                dSaleSendData[0].m_dData[0] = m_csOcnDvlpCoInf.m_EmploymentPay * m_csSndEmploymentCnnct.m_dSendRatioData[ii][0];
                dSaleSendData[0].m_dData[1] = m_csOcnDvlpCoInf.m_NextEmploymentPeople;
                dSaleSendData[0].m_dData[2] = m_csOcnDvlpCoInf.m_NextEmploymentUnitCost;
            }
        }

        /// <summary>
        /// 送信関数
        /// </summary>
        protected override void SendDEBUG()
        {
            // These 8 values are written for every debug counterpart whose buffer is available. A
            // null buffer skips that counterpart instead of ending the loop.
            for (int i = 0; i < m_csDebugSendCnnct.m_RcvInfNum; ++i)
            {
                var dataAry = m_csDebugSendCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (dataAry != null)
                {
                    // Index order: cash, CO2 credit, credit capability, credit dealing cash,
                    // bio-fuel stock, fish product, dealing cash, and scaled mean CO2 emission.
                    dataAry[0].m_dData[0] = m_csOcnDvlpCoInf.m_Chash;
                    dataAry[0].m_dData[1] = m_csOcnDvlpCoInf.m_CO2_Emission_Credit;
                    dataAry[0].m_dData[2] = m_csOcnDvlpCoInf.m_CO2_Emission_Capability;
                    dataAry[0].m_dData[3] = m_csOcnDvlpCoInf.m_CO2_Credit_DealingChash;
                    dataAry[0].m_dData[4] = m_csOcnDvlpCoInf.m_d2ndFuelStock;
                    dataAry[0].m_dData[5] = m_csOcnDvlpCoInf.m_ddFishProduct;
                    dataAry[0].m_dData[6] = m_csOcnDvlpCoInf.m_dDealingChash;
                    dataAry[0].m_dData[7] = m_csOcnDvlpCoInf.m_meanTtlCO2Emission;
                }
            }
        }

        /// <summary>
        /// モデルインスタンス直後に実行する。
        /// </summary>
        /// <param name="csInitialData">初期データ情報</param>
        /// <param name="lInputDataNum">セルモデルに入力するデータ数[個]</param>
        /// <param name="csInputCellData">セルモデルに入力するデータ[-]</param>
        /// <returns>true：成功／false：失敗</returns>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum,
            ref McReceiveCellDataIF[] csInputCellData)
        {
            // Base initialization runs first, and its result is not used: this method returns true
            // either way.
            base.Initialize(ref csInitialData, lInputDataNum,
                ref csInputCellData);

            // Starting values are loaded only when the initial data is McInitialInfo. Otherwise
            // the calculation info keeps its current contents.
            if (csInitialData is McInitialInfo cs_Info)
            {
                // 現在時刻を取得する。
                double dTime = m_csDltTime.GetTime() / 24.0 / 60.0 / 60.0;
                

                // 情報を初期化する。
                m_csOcnDvlpCoInf.Clear();
                
                // This restarts the employment period so the first wage payment comes one full
                // m_EmploymentPeriod after initialization.
                m_dWorkDay = 0.0;
                
                // Each GetInfo writes into the field by reference, and the line after it rescales
                // the loaded value in place.
                cs_Info.GetInfo("m_d2ndFuelUnitCost", ref m_csOcnDvlpCoInf.m_d2ndFuelUnitCost);
                // Multiplying by 1000 and dividing by 100000000 is the same as dividing by 100000.
                // For example, 500 becomes 0.005.
                m_csOcnDvlpCoInf.m_d2ndFuelUnitCost = m_csOcnDvlpCoInf.m_d2ndFuelUnitCost * 1000 / 100000000;

                // This uses the same 1000/100000000 scaling as the bio-fuel unit cost above.
                cs_Info.GetInfo("m_d2ndFuelMaterialsUnitCost", ref m_csOcnDvlpCoInf.m_d2ndFuelMaterialsUnitCost);
                m_csOcnDvlpCoInf.m_d2ndFuelMaterialsUnitCost = m_csOcnDvlpCoInf.m_d2ndFuelMaterialsUnitCost * 1000 / 100000000;

                // Fish, CO2 credit and wage unit costs are divided by 10000. For example, 2500
                // becomes 0.25.
                cs_Info.GetInfo("m_dFishMaterialsUnitCost", ref m_csOcnDvlpCoInf.m_dFishMaterialsUnitCost);
                m_csOcnDvlpCoInf.m_dFishMaterialsUnitCost = m_csOcnDvlpCoInf.m_dFishMaterialsUnitCost / 10000; 

                cs_Info.GetInfo("m_dFishNowUnitCost", ref m_csOcnDvlpCoInf.m_dFishNowUnitCost);
                m_csOcnDvlpCoInf.m_dFishNowUnitCost = m_csOcnDvlpCoInf.m_dFishNowUnitCost / 10000;

                cs_Info.GetInfo("m_CO2_Emission_Credit_UnitCost", ref m_csOcnDvlpCoInf.m_CO2_Emission_Credit_UnitCost);
                m_csOcnDvlpCoInf.m_CO2_Emission_Credit_UnitCost = m_csOcnDvlpCoInf.m_CO2_Emission_Credit_UnitCost / 10000;

                // The benefit and the tax countdown are loaded without rescaling. m_Benefit later
                // sets the tax capability and the declaration.
                cs_Info.GetInfo("m_Benefit", ref m_csOcnDvlpCoInf.m_Benefit);
                cs_Info.GetInfo("m_NextTax_Day", ref m_csOcnDvlpCoInf.m_NextTax_Day);

                // The employment period is compared in HumanAction against m_dWorkDay, which grows
                // by the step length in days.
                cs_Info.GetInfo("m_EmploymentPeriod", ref m_csOcnDvlpCoInf.m_EmploymentPeriod);
                cs_Info.GetInfo("m_NextEmploymentUnitCost", ref m_csOcnDvlpCoInf.m_NextEmploymentUnitCost);
                m_csOcnDvlpCoInf.m_NextEmploymentUnitCost =
                    m_csOcnDvlpCoInf.m_NextEmploymentUnitCost / 10000;

            }

            // Clearing the flag limits SendData to debug output until m_ActionFlg is set to true.
            m_ActionFlg = false;


            // This returns true even when the initial data was not McInitialInfo and nothing was
            // loaded.
            return true;
        }

        /// <summary>
        /// 活動を行う関数
        /// </summary>
        /// <returns>算定次回時刻[sec]</returns>
        protected override long HumanAction()
        {
            // HumanAction is the per-step settlement. It runs between a ReceiveData that filled
            // the order and quantity totals and a SendData that splits what it computes here.
            double dTime = m_csDltTime.GetTime() / 24.0 / 60.0 / 60.0;

            // The step length from m_csOcCashInf is divided by 86400, so the tax countdown and the
            // work-day count advance in days of that span.
            double deltTime = m_csOcCashInf.m_HmnActTimeSpan/24.0/60.0/60.0;

            //------------------------------------
            // 魚の在庫販売
            //------------------------------------
            m_csOcnDvlpCoInf.m_dFishDealingChash = m_csOcnDvlpCoInf.m_dFishNextOrdert;
            // The fish orders gathered in receive become this step's dealing cash, and that amount
            // is taken out of cash.
            m_csOcnDvlpCoInf.m_Chash -= m_csOcnDvlpCoInf.m_dFishDealingChash;

            // Materials bought this step join the product stock and are cleared, so each purchase
            // moves into stock only once.
            m_csOcnDvlpCoInf.m_ddFishProduct += m_csOcnDvlpCoInf.m_dFishMaterials;
            m_csOcnDvlpCoInf.m_dFishMaterials = 0;
            // The value of the whole product stock at the current unit price is subtracted from
            // the carried order total. For example, stock 10 at 0.25 lowers it by 2.5.
            m_csOcnDvlpCoInf.m_dFishNextOrdert -= m_csOcnDvlpCoInf.m_ddFishProduct * m_csOcnDvlpCoInf.m_dFishNowUnitCost;

            //------------------------------------
            // バイオ燃料の販売
            //------------------------------------
            m_csOcnDvlpCoInf.m_d2ndFuelDealingChash = m_csOcnDvlpCoInf.m_d2ndFuelNextOrdert;
            // This mirrors the fish steps: bio-fuel orders become dealing cash, which is taken
            // from cash.
            m_csOcnDvlpCoInf.m_Chash -= m_csOcnDvlpCoInf.m_d2ndFuelDealingChash;

            // Bio-fuel materials move into stock and are cleared, and the next order is lowered by
            // the stock value at m_d2ndFuelUnitCost.
            m_csOcnDvlpCoInf.m_d2ndFuelStock += m_csOcnDvlpCoInf.m_d2ndFuelMaterials;
            m_csOcnDvlpCoInf.m_d2ndFuelMaterials = 0;
            m_csOcnDvlpCoInf.m_d2ndFuelNextOrdert -= m_csOcnDvlpCoInf.m_d2ndFuelStock * m_csOcnDvlpCoInf.m_d2ndFuelUnitCost;


            //------------------------------------
            // 炭素クレジットの買付
            //------------------------------------
            m_csOcnDvlpCoInf.m_meanTtlO2Emission = m_csOcnDvlpCoInf.m_meanTtlO2Emission / 1000000.0 * MzOceanModelElementCalInfo.m_dFace;
            // The raw research totals are divided by 1000000 and multiplied by the shared m_dFace
            // factor. ReceiveResearchCO2 resets them each step, so the scaling is not repeated on
            // old values.
            m_csOcnDvlpCoInf.m_meanTtlCO2Emission = m_csOcnDvlpCoInf.m_meanTtlCO2Emission / 1000000.0 * MzOceanModelElementCalInfo.m_dFace;
            m_csOcnDvlpCoInf.m_meanTtlCO2Absorption = m_csOcnDvlpCoInf.m_meanTtlCO2Absorption / 1000000.0 * MzOceanModelElementCalInfo.m_dFace;

            // The credit is zeroed each step, so it is offered only when the condition below
            // holds.
            m_csOcnDvlpCoInf.m_CO2_Emission_Credit = 0.0;
            // A credit arises only when the scaled emission is negative and the absorption is
            // positive.
            if (m_csOcnDvlpCoInf.m_meanTtlCO2Emission < 0 && m_csOcnDvlpCoInf.m_meanTtlCO2Absorption > 0)
            {
                // Capability is the size of the negative emission. The credit sold is the smaller
                // of capability and requests: emission -5 with requests of 3 gives a capability of
                // 5 and a credit of 3.
                m_csOcnDvlpCoInf.m_CO2_Emission_Capability = -1 * m_csOcnDvlpCoInf.m_meanTtlCO2Emission;

                if (m_csOcnDvlpCoInf.m_CO2_Emission_Capability > m_csOcnDvlpCoInf.m_CO2_Emission_Ordert)
                {
                    m_csOcnDvlpCoInf.m_CO2_Emission_Credit = m_csOcnDvlpCoInf.m_CO2_Emission_Ordert;
                }
                else
                {
                    m_csOcnDvlpCoInf.m_CO2_Emission_Credit = m_csOcnDvlpCoInf.m_CO2_Emission_Capability;
                }
            }

            //------------------------------------
            // 納税の受付
            //------------------------------------
            m_csOcnDvlpCoInf.m_TaxPayment = -1e-20;
            // The countdown drops by the step length in days. Payment fires on the first step
            // where it is at or below zero while tax is owed.
            m_csOcnDvlpCoInf.m_NextTax_Day -= deltTime;
            // Both tests must pass, so owing tax with the day not yet reached, or reaching the day
            // with nothing owed, pays nothing.
            if (m_csOcnDvlpCoInf.m_Tax_Ordert > 0 && m_csOcnDvlpCoInf.m_NextTax_Day <= 0)
            {
                // The full owed amount is paid from cash, and the owed total is reset to a tiny
                // negative value so it cannot pay again until TaxPaymentReceive adds new amounts.
                m_csOcnDvlpCoInf.m_TaxPayment = m_csOcnDvlpCoInf.m_Tax_Ordert;
                m_csOcnDvlpCoInf.m_Chash -= m_csOcnDvlpCoInf.m_TaxPayment;
                m_csOcnDvlpCoInf.m_Tax_Ordert = -1e-20;
                // The declaration is 1% of the benefit. For example, a benefit of 500 gives 5,
                // which TaxPaymentSend splits by share.
                m_csOcnDvlpCoInf.m_Tax_Capability = m_csOcnDvlpCoInf.m_Benefit;
                m_csOcnDvlpCoInf.m_TaxDeclaration = m_csOcnDvlpCoInf.m_Benefit * 0.01;
            }

            //------------------------------------
            // ↓従業員の雇用
            //------------------------------------
            m_csOcnDvlpCoInf.m_EmploymentPay = -1e-20;
            // Work days add up by the step length. Once they reach the period they reset to 0, and
            // that step's wage is headcount times unit wage.
            m_dWorkDay += deltTime;
            // For example, with a 30-day period and 1-day steps, wages are set on every 30th call
            // and stay at -1e-20 on the others.
            if (m_dWorkDay >= m_csOcnDvlpCoInf.m_EmploymentPeriod)
            {
                m_dWorkDay = 0;
                m_csOcnDvlpCoInf.m_EmploymentPay = m_csOcnDvlpCoInf.m_NextEmploymentPeople * m_csOcnDvlpCoInf.m_NextEmploymentUnitCost;
            }


            //------------------------------------
            // 一日の固定コストを計算する
            //------------------------------------
            double dFishMass = 0;

            // 算出した固定コストを資金情報に設定する。
            m_csOcCashInf.CalConstCost( deltTime, dFishMass);

            // 買い手の債権発生額を算出する
            m_csOcCashInf.BuyerCalClaimedPayment();

            // This always returns 0.
            return 0;
        }

        /// <summary>
        /// コンフィグ情報を設定する。
        /// </summary>
        /// <param name="csCellMdlPropertyInfo">
        /// コンフィグ情報（コンフィグファイル（*.mdlif）の<MODEL>要素の子要素<PROPERTY>
        /// コンフィグに記載した値のみ）
        /// </param>
        /// <returns>設定成功／失敗</returns>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // The base properties are applied first, so m_csCalInfo is set before it is cast
            // below.
            base.SetProperty(csCellMdlPropertyInfo);

            // The explicit cast throws if m_csCalInfo is not a MzHmnOceanDvlpCoCalInfo. Initialize
            // and every trade method read m_csOcnDvlpCoInf, which is assigned only here.
            m_csOcnDvlpCoInf = (MzHmnOceanDvlpCoCalInfo)m_csCalInfo;

            if (csCellMdlPropertyInfo is McCellModelPropertyInfo cs_Info)
            {
                // 現在時刻を取得する。
                double dTime = m_csDltTime.GetTime() / 24.0 / 60.0 / 60.0;
            }

            // This always returns true, whatever the base call returned.
            return true;
        }

        /// <summary>
        /// Each pair holds a counterpart count plus receive and send arrays and ratio arrays
        /// indexed per counterpart, all bound in CheckReceiveDataConnection. The fish receive and
        /// send roles use different fields.
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csRcvBuyFishCnnct = new McPatternRdvSndTranInfoPair();     // 魚の在庫販売
        protected McPatternRdvSndTranInfoPair m_csSndFishFoodCnnct = new McPatternRdvSndTranInfoPair();    // 魚の販売
        protected McPatternRdvSndTranInfoPair m_csBuyerBioFuelCnnct = new McPatternRdvSndTranInfoPair();   // バイオ燃料の販売
        protected McPatternRdvSndTranInfoPair m_csSellerBioFuelCnnct = new McPatternRdvSndTranInfoPair();   // バイオ燃料の購入
        protected McPatternRdvSndTranInfoPair m_csRcvResearchCO2Cnnct = new McPatternRdvSndTranInfoPair();  // CO2放出・吸収研究情報センタ
        protected McPatternRdvSndTranInfoPair m_csSndCO2CreditCnnct = new McPatternRdvSndTranInfoPair();    // CO2クレジットの販売
        protected McPatternRdvSndTranInfoPair m_csSndTaxCnnct = new McPatternRdvSndTranInfoPair();          // 納税の受付
        protected McPatternRdvSndTranInfoPair m_csSndEmploymentCnnct = new McPatternRdvSndTranInfoPair();   // 従業員の雇用

    }
}
