/*
 * Models a producer that buys fish as raw material from linked partners and holds a second link
 * for supplying biofuel. It keeps its figures in an MzHmnBiofuelFactoryCalInfo that SetProperty
 * binds. ReceiveData adds each partner's three delivered quantities into the material total and
 * turns each partner's first value into a share. HumanAction zeroes the product, runs the cost
 * steps in ProductBioFuel and deducts the current fish budget from cash. SendData, only while
 * m_ActionFlg is set, splits that fish budget by the shares and sends debug data.
 */
using MiteTro.BELVOLOR.CoreImpl;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    /// <summary>
    /// バイオ燃料事業者モデル
    /// </summary>
    public class MzHmnBiofuelFactory : MzCashflowModelElement
    {
        // 【モデル間接続】 水産物の購入先
        protected McPatternRdvSndTranInfoPair m_csRcvBuyFishCnnct = new McPatternRdvSndTranInfoPair();
        // 【モデル間接続】 バイオ燃料の供給先
        protected McPatternRdvSndTranInfoPair m_csSndBioFuelCnnct = new McPatternRdvSndTranInfoPair();

        // 【計算情報】 開発主体モデル汎用計算情報
        private MzHmnBiofuelFactoryCalInfo m_csOcnDvlpCoInf;

        /////////////////////////////////////////////////////////////////////
        // 関数名：CheckReceiveDataConnection
        // 機 能：受信データと接続のチェックを行う
        // 備 考：
        /////////////////////////////////////////////////////////////////////
        protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            // The fish link keeps the receive half of its pattern and the biofuel link keeps the
            // send half; the other halves are dropped.
            bool bRet = base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);

            // 連結セルのセットアップ（Receive）
            McPatternRdvSndTranInfoPair csRdvInfo;
            McPatternRdvSndTranInfoPair csSndInfo;

            (csRdvInfo, csSndInfo) = PrepareRcvSndPattern(MzOceanBaseDefine.PRODUCT_FISH);
            m_csRcvBuyFishCnnct = csRdvInfo;

            (csRdvInfo, csSndInfo) = PrepareRcvSndPattern(MzOceanBaseDefine.PRODUCT_BIO_FUEL);
            m_csSndBioFuelCnnct = csSndInfo;

            return bRet;
        }

        /////////////////////////////////////////////////////////////////////
        // 関数名：Initialize
        // 機 能：出力セルのメンバ変数を初期化する
        // 備 考：
        /////////////////////////////////////////////////////////////////////
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);

            McInitialInfo? csInitialInfo = csInitialData as McInitialInfo;
            // The fish budgets are copied from the base dealing amounts only for McInitialInfo
            // data. The method returns true in every case.
            if (csInitialInfo != null)
            {
                m_csOcnDvlpCoInf.m_dFishNowDealingChash = m_csOcnDvlpCoInf.m_dDealingChash;
                m_csOcnDvlpCoInf.m_dFishNextDealingChash = m_csOcnDvlpCoInf.m_dNextDealingChash;
            }

            return true;
        }

        /////////////////////////////////////////////////////////////////////
        // 関数名：ReceiveData
        // 機 能：受信データの処理
        // 戻り値：なし
        /////////////////////////////////////////////////////////////////////
        protected override void ReceiveData()
        {
            base.ReceiveData(); // 共通受信処理

            // 水産物取引先からの水産物購入受信
            BuyerFishReceive();
            
        }

        /////////////////////////////////////////////////////////////////////
        // 関数名：SendData
        // 機 能：送信データの処理
        // 戻り値：なし
        /////////////////////////////////////////////////////////////////////

        protected override void SendData()
        {
            // Debug data is sent only inside the action block; the base send always runs.
            if (m_ActionFlg == true) // 行動決定ならば、
            {
                // 水産物取引先への購入送信
                BuyerFishSend();

                // デバッグ情報送信
                SendDEBUG(); 
            }

            base.SendData();    // 共通送信処理
        }
        // 原料となる水産物を購入する
        protected virtual void BuyerFishReceive()
        {
            double dSum = 0;

            // 受信（水産物の売買）
            // 信用割合実行数の計算
            m_csOcnDvlpCoInf.m_Materials = 0;
            // m_Materials was zeroed above, so after the loop it holds only this call's total.
            for (int i = 0; i < m_csRcvBuyFishCnnct.m_RcvInfNum; i++)
            {

                // データ受信
                HySCellData[] csCellData = m_csRcvBuyFishCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();

                // m_CatchFishMass entries keep adding up across calls, because nothing here resets
                // them.
                if (csCellData != null)
                {
                    // 受信数量
                    m_csOcnDvlpCoInf.m_CatchFishMass[0] += csCellData[0].m_dData[0];
                    m_csOcnDvlpCoInf.m_CatchFishMass[1] += csCellData[0].m_dData[1];
                    m_csOcnDvlpCoInf.m_CatchFishMass[2] += csCellData[0].m_dData[2];
                    // 合計の受け手からの水産物供給
                    dSum += csCellData[0].m_dData[0] + 1E-16;

                    // 受け手からの水産物供給
                    m_csRcvBuyFishCnnct.m_dRcvRatioData[i][0] = csCellData[0].m_dData[0] + 1E-16;

                    // 原料の合計
                    m_csOcnDvlpCoInf.m_Materials += csCellData[0].m_dData[0];
                    // All three values count toward the materials total, while the weight uses
                    // only the first. Example: values 1, 2 and 3 add 6 to materials but only 1 to
                    // the weight.
                    m_csOcnDvlpCoInf.m_Materials += csCellData[0].m_dData[1];
                    m_csOcnDvlpCoInf.m_Materials += csCellData[0].m_dData[2];

                    // 受け手からの原料単価、供給能力の取り出し
                    m_csOcnDvlpCoInf.m_MaterialsUnitCost = csCellData[0].m_dData[3];
                    // Unit cost and capability are taken from every answering partner with no
                    // price check, so the last one wins even if it sent 0.
                    m_csOcnDvlpCoInf.m_dFishFeedCapability = csCellData[0].m_dData[4];

                }
            }
            for (int i = 0; i < m_csRcvBuyFishCnnct.m_RcvInfNum; i++)
            {
                // Shares come from the first delivered value alone, divided by dSum.
                m_csRcvBuyFishCnnct.m_dSendRatioData[i][0] = m_csRcvBuyFishCnnct.m_dRcvRatioData[i][0] / dSum;
            }

        }

        protected virtual void BuyerFishSend()
        {
            // 送信（水産物の売買）
            for (int i = 0; i < m_csRcvBuyFishCnnct.m_RcvInfNum; i++)
            {                    
                // 送信用のデータを用意
                HySCellData[] csCellData = null;
                    
                csCellData = m_csRcvBuyFishCnnct.m_csSndInfArry[i].PrepareSendCellD1();

                if (csCellData == null)
                {
                    break;
                }

                // Example: a budget of 10 with shares 0.25 and 0.75 sends 2.5 and 7.5.
                csCellData[0].m_dData[0] = m_csOcnDvlpCoInf.m_dFishNowDealingChash * m_csRcvBuyFishCnnct.m_dSendRatioData[i][0]; // 水産物の予算割り振りのデータを製品の販売側に送信
                // The next-cycle amount is sent whole to every partner, not scaled by share.
                csCellData[0].m_dData[1] = m_csOcnDvlpCoInf.m_dFishNextDealingChash; // 製品の次サイクルの購入予定額
            }

        }


        // バイオ燃料の供給
        protected virtual void SellerBioBuelReceive()
        {
            double dSum = 0;

            // 受信（バイオ燃料の売買）
            // 信用割合実行数の計算
            m_csOcnDvlpCoInf.m_Materials = 0;
            // m_Materials was just zeroed; it is the same total that BuyerFishReceive builds.
            for (int i = 0; i < m_csSndBioFuelCnnct.m_RcvInfNum; i++)
            {

                // データ受信
                HySCellData[] csCellData = m_csSndBioFuelCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();

                if (csCellData != null)
                {
                    // A negative price is clamped to 0 inside the received cell itself.
                    if (csCellData[0].m_dData[1] < 0)
                    {
                        csCellData[0].m_dData[1] = 0;

                    }
                    
                    // 合計の受け手からの資金
                    dSum += csCellData[0].m_dData[0]+1E-16;

                    // 受け手からの資金
                    m_csSndBioFuelCnnct.m_dRcvRatioData[i][0] = csCellData[0].m_dData[0] + 1E-16;

                    // The weight and dSum above used the unclamped amount, so a negative payment
                    // lowers dSum. Only ProductSellerReceive receives the clamped value.
                    if (csCellData[0].m_dData[0] < 0)
                    {
                        csCellData[0].m_dData[0] = 0;
                    }

                    m_csOcCashInf.ProductSellerReceive(csCellData[0].m_dData[0], csCellData[0].m_dData[1]);

                }
            }
            for (int i = 0; i < m_csSndBioFuelCnnct.m_RcvInfNum; i++)
            {
                m_csSndBioFuelCnnct.m_dSendRatioData[i][0] = m_csSndBioFuelCnnct.m_dRcvRatioData[i][0] / dSum;
            }

        }
        protected virtual void SellerBioBuelSend()
        {
            // 送信（製品の売買）
            for (int i = 0; i < m_csSndBioFuelCnnct.m_RcvInfNum; i++)
            {
                // 送信用のデータを用意
                HySCellData[] csCellData = null;

                csCellData = m_csSndBioFuelCnnct.m_csSndInfArry[i].PrepareSendCellD1();

                if (csCellData == null)
                {
                    break;
                }

                // バイオ燃料の参加への送信データは、バイオ燃料の供給量、単価、供給能力
                csCellData[0].m_dData[0] = m_csOcnDvlpCoInf.m_dProduct * m_csSndBioFuelCnnct.m_dSendRatioData[i][0];
                // A negative product share is sent as 0.
                if (csCellData[0].m_dData[0] < 0)
                {
                    csCellData[0].m_dData[0] = 0;

                }

                // Unit cost and capability are the same for every partner; each is clamped at 0.
                csCellData[0].m_dData[1] = m_csOcnDvlpCoInf.m_dPrductUnitCost;
                if (csCellData[0].m_dData[1] < 0)
                {
                    csCellData[0].m_dData[1] = 0;

                }

                csCellData[0].m_dData[2] = m_csOcnDvlpCoInf.m_dFeedCapability;
                if (csCellData[0].m_dData[2] < 0)
                {
                    csCellData[0].m_dData[2] = 0;

                }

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
                // This fills four slots from the cash-flow object, not from the factory's own
                // calculation info.
                if (csCellData != null)
                {
                    // データセット
                    csCellData[0].m_dData[0] = m_csOcCashInf.m_dProduct;
                    csCellData[0].m_dData[1] = m_csOcCashInf.m_Materials;
                    csCellData[0].m_dData[2] = m_csOcCashInf.m_HmnCO2Emission;
                    csCellData[0].m_dData[3] = m_csOcCashInf.m_Chash;
                }


            }
        }

        /////////////////////////////////////////////////////////////////////
        // 関数名：HumanAction
        // 機 能：人活動による処理モデルの状態の変更
        // 戻り値：行動決定による状態変化が起きたスパンのインデックス
        // 備 考：
        /////////////////////////////////////////////////////////////////////

        protected override long HumanAction()
        {
            // The product is zeroed before ProductBioFuel runs. Afterwards, cash drops by the full
            // current fish budget.
            m_csOcCashInf.m_dProduct = 0;
            ProductBioFuel();
            m_csOcCashInf.m_Chash -= m_csOcnDvlpCoInf.m_dFishNowDealingChash;

            // 行動決定時間情報のインデックスを0でリターン
            return 0;
        }

        protected virtual void ProductBioFuel()
        {
            // The action span is converted from seconds to days for the fixed-cost step.
            double dTime = m_csOcCashInf.m_HmnActTimeSpan / MzOceanBaseDefine.ONEDAY_SEC;      // 秒を日に変換
            double dFishPrice = m_csOcCashInf.m_Materials;   // 原料
            // The steps run in order: price the materials, add fixed cost with zero labour, then
            // record a fixed purchase of 10.
            m_csOcCashInf.ProductSellerCalDealling(dFishPrice);

            double dLabor = 0;                                          // 製品人件費
            m_csOcCashInf.CalConstCost(dTime, dLabor);                  // 固定費
            m_csOcCashInf.ProductBuyerCalDealling(10);             // 製品購入正味額

        }


        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // プロパティ情報設定呼び出し
            base.SetProperty(csCellMdlPropertyInfo);

            // 計算情報初期化            
            m_csOcnDvlpCoInf = (MzHmnBiofuelFactoryCalInfo)m_csCalInfo;

            // m_csOcnDvlpCoInf, assigned just above, is read by every other method, so this must
            // run first. The cast throws if the base calculation object is of another type.
            McCellModelPropertyInfo? csPropInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            if (csPropInfo != null)
            {
                // The action span is set from the property data before the emission rate is read.
                SetHumanActionSpanTime(ref csPropInfo);

                double dTime = m_csDltTime.GetTime() / MzOceanBaseDefine.ONEDAY_SEC;   // 秒を日に変換

                // 1日あたりの二酸化炭素排出量
                csPropInfo.GetInfo(nameof(m_csOcnDvlpCoInf.m_HmnCO2EmissionDay), ref m_csOcnDvlpCoInf.m_HmnCO2EmissionDay);
                // Example: 2.5 becomes 2500.
                m_csOcnDvlpCoInf.m_HmnCO2EmissionDay = m_csOcnDvlpCoInf.m_HmnCO2EmissionDay * 1000; // t-CO2/1000 t-CO2
            }

            // This returns true whatever the base call or the property lookup did.
            return true;
        }

    }

}
