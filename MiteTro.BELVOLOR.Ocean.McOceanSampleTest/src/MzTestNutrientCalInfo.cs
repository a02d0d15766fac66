/*
 * Holds per-layer nutrient state for a test ocean model: demand and availability of N, P, Si and
 * Fe, dissolved organic matter, and per-size-bin masses of iron and silicon particles. The
 * constructor builds a ladder of particle sizes and size-weighted dissolution shares. SetLayerNum
 * then allocates every per-layer array, which Clear, CopyInfo and AddIOPMass index without
 * allocating. SetLayerNum and Clear seed the same arrays with different starting values.
 * AddIOPMass spreads a deposited mass over the size bins around the bin that matches the particle
 * size.
 */
using System;

using BelvolorBase = MiteTro.BELVOLOR.CoreImpl;

using McCalInfo = MiteTro.BELVOLOR.Interface.Data.McCalInfo;
using McCellModelPropertyIF = MiteTro.BELVOLOR.Interface.Data.McCellModelPropertyIF;
using MzOceanModelElementCalInfo = MiteTro.BELVOLOR.Ocean.McOceanBaseModel.MzOceanModelElementCalInfo;
using MzOceanBaseDefine = MiteTro.BELVOLOR.Ocean.McOceanBaseModel.MzOceanBaseDefine;
using MzOceanNutrientCalInfo = MiteTro.BELVOLOR.Ocean.McOceanSampleModels.MzOceanNutrientCalInfo;


namespace MiteTro.BELVOLOR.Ocean.McOceanSampleTest
{
    /// <summary>
    /// サンプルモデル：栄養塩 検証モデルの詳細計算用構造体
    /// </summary>
    [System.Serializable()]
    public class MzTestNutrientCalInfo : MzOceanModelElementCalInfo
    {
        #region 栄養塩の内部変数
        // 栄養塩の要求量
        public double[] m_ReqN;
        public double[] m_ReqP;
        public double[] m_ReqSi;
        public double[] m_ReqFe;

        // 栄養塩の利用可能量
        public double[] m_AvailableN;
        public double[] m_AvailableP;
        public double[] m_AvailableSi;
        public double[] m_AvailableFe;

        // 溶存有機物
        public double[] mDOM;

        // 粒子サイズ別の分解割合
        public double[] m_SpdDetritusDISSOLVE = new double[MzOceanBaseDefine.iPARTICLE_SIZE_NUM];
        #endregion


        #region パラメータの初期値
        /*------------------------- 計算条件パラメータ -------------------------*/
        // 有機物D（珪藻キュー）の沈降
        public double m_Dissolve_Si = 0.03;
        public double m_Dissolve_Fe = 0.03;

        // 有機物D（珪藻キュー）の密度(デフォルト)
        public double m_Density_Si = 2.65;
        public double m_Density_Fe = 5.24;
        #endregion


        #region 鉄・ケイ素の内部変数
        // 鉄・ケイ素の沈降粒子サイズ
        public double[] m_IOPSize;
        /// <summary>
        /// Field initializers run before the constructor body, so the size loops there already see
        /// the full bin count.
        /// </summary>
        public int m_iIOPSizeNum = MzOceanBaseDefine.iPARTICLE_SIZE_NUM;

        // 鉄・ケイ素の問題設定(ダスト沈降時)
        public double[][] m_Mass_Fe; // 溶存性・懸濁態鉄高度別残存量
        public double[][] m_Mass_Si; // 溶存性・懸濁態ケイ素高度別残存量
        #endregion


        #region 初期化
        public MzTestNutrientCalInfo()
        {
            // Uniform shares of 1/N each are written first, then replaced below by the
            // size-weighted shares.
            for (int i = 0; i < MzOceanBaseDefine.iPARTICLE_SIZE_NUM; i++)
                m_SpdDetritusDISSOLVE[i] = (double)1 / MzOceanBaseDefine.iPARTICLE_SIZE_NUM;

            // 鉄・ケイ素の沈降粒子サイズ
            m_IOPSize = new double[MzOceanBaseDefine.iPARTICLE_SIZE_NUM];

            // 溶存有機物Dを計算対象から外す
            for (int i = 0; i < m_lLayerNumber; i++)
                m_TotalSelfMass[i] = 0.0;

            // 鉄・ケイ素
            double a = 1 * Math.Pow(10, -4);
            // Builds a 1-2-5 ladder that starts at 1e-4 and grows tenfold after every third bin:
            // 1e-4, 2e-4, 5e-4, 1e-3, 2e-3, 5e-3 and so on.
            for (int i = 0; i < m_iIOPSizeNum; i++)
            {
                if (i % 3 == 0) m_IOPSize[i] = a * 1;
                else if (i % 3 == 1) m_IOPSize[i] = a * 2;
                else if (i % 3 == 2) { m_IOPSize[i] = a * 5; a = a * 10; }
            }

            // Each share is set proportional to 1/size and then divided by the total, so the
            // shares sum to 1. With three bins, the raw values 10000, 5000 and 2000 sum to 17000,
            // giving about 0.588, 0.294 and 0.118, so finer particles get larger shares.
            double R = 0;
            for (int i = 0; i < m_iIOPSizeNum; i++)
            {
                m_SpdDetritusDISSOLVE[i] = 1 / m_IOPSize[i];
                R = R + m_SpdDetritusDISSOLVE[i];
            }
            for (int i = 0; i < m_iIOPSizeNum; i++)
                m_SpdDetritusDISSOLVE[i] = m_SpdDetritusDISSOLVE[i] / R;
        }
        /// <summary>
        /// base.SetLayerNum must come first because it sets the m_lLayerNumber that sizes every
        /// array here. The base arrays m_N, m_P, m_Si and m_Fe must also hold that many entries.
        /// </summary>
        public override void SetLayerNum(long iLayerNum)
        {
            base.SetLayerNum(iLayerNum);

            m_ReqN = new double[m_lLayerNumber];
            m_ReqP = new double[m_lLayerNumber];
            m_ReqSi = new double[m_lLayerNumber];
            m_ReqFe = new double[m_lLayerNumber];

            m_AvailableN = new double[m_lLayerNumber];
            m_AvailableP = new double[m_lLayerNumber];
            m_AvailableSi = new double[m_lLayerNumber];
            m_AvailableFe = new double[m_lLayerNumber];

            mDOM = new double[m_lLayerNumber];

            // 鉄・ケイ素
            m_Mass_Fe = new double[m_lLayerNumber][];
            m_Mass_Si = new double[m_lLayerNumber][];
            for (int i = 0; i < m_lLayerNumber; i++)
            {
                // The chained assignment gives demand and the base concentration the same value:
                // 0.04 for N and 0.004 for P, Si and Fe. Availability then starts equal to that
                // concentration.
                m_ReqN[i] = m_N[i] = 40.0 / 1000.0;
                m_ReqP[i] = m_P[i] = 4.0 / 1000.0;
                m_ReqSi[i] = m_Si[i] = 4.0 / 1000.0;
                m_ReqFe[i] = m_Fe[i] = 4.0 / 1000.0;

                m_AvailableN[i] = m_N[i];
                m_AvailableP[i] = m_P[i];
                m_AvailableSi[i] = m_Si[i];
                m_AvailableFe[i] = m_Fe[i];

                mDOM[i] = 0;

                // 鉄・ケイ素
                m_Mass_Fe[i] = new double[m_iIOPSizeNum];
                m_Mass_Si[i] = new double[m_iIOPSizeNum];

                for (int j = 0; j < m_iIOPSizeNum; j++)
                {
                    m_Mass_Fe[i][j] = 0;
                    m_Mass_Si[i][j] = 0;
                }
            }
        }
        #endregion


        #region クリア処理
        public override void Clear()
        {
            // Reuses the existing arrays and resets every layer to smaller values than SetLayerNum
            // uses (4.82e-05 for N, 3.48e-06 for P, Si and Fe). It also empties all particle bins.
            base.Clear();
            for (int i = 0; i < m_lLayerNumber; i++)
            {
                m_ReqN[i] = m_N[i] = 4.82e-05;
                m_ReqP[i] = m_P[i] = 3.48e-06;
                m_ReqSi[i] = m_Si[i] = 3.48e-06;
                m_ReqFe[i] = m_Fe[i] = 3.48e-06;
                m_AvailableN[i] = m_N[i];
                m_AvailableP[i] = m_P[i];
                m_AvailableSi[i] = m_Si[i];
                m_AvailableFe[i] = m_Fe[i];

                mDOM[i] = 0;

                // 鉄・ケイ素
                for (int j = 0; j < m_iIOPSizeNum; j++)
                {
                    m_Mass_Fe[i][j] = 0;
                    m_Mass_Si[i][j] = 0;
                }
            }
        }
        #endregion


        #region 栄養塩インプリメンテーションで用いるいくつかのメソッドの定義
        /// <summary> クローン生成 </summary>
        public override McCalInfo Clone()
        {
            // The fresh instance gets its state only through CopyInfo.
            MzTestNutrientCalInfo org = new MzTestNutrientCalInfo();
            org.CopyInfo(this);
            return org;
        }
        /// <summary> 情報のコピー </summary>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            // Copies element by element into existing arrays, looping over this object's
            // m_lLayerNumber and the source's m_iIOPSizeNum. Both objects must already be sized
            // for those counts, or indexing throws.
            base.CopyInfo(csOrgInfo);
            MzTestNutrientCalInfo org = (MzTestNutrientCalInfo)csOrgInfo;

            for (int i = 0; i < m_lLayerNumber; i++)
            {
                m_ReqN[i] = org.m_ReqN[i];
                m_ReqP[i] = org.m_ReqP[i];
                m_ReqSi[i] = org.m_ReqSi[i];
                m_ReqFe[i] = org.m_ReqFe[i];
                m_AvailableN[i] = org.m_AvailableN[i];
                m_AvailableP[i] = org.m_AvailableP[i];
                m_AvailableSi[i] = org.m_AvailableSi[i];
                m_AvailableFe[i] = org.m_AvailableFe[i];
                mDOM[i] = org.mDOM[i];

                // 鉄・ケイ素
                for (int j = 0; j < org.m_iIOPSizeNum; j++)
                {
                    m_Mass_Fe[i][j] = org.m_Mass_Fe[i][j];
                    m_Mass_Si[i][j] = org.m_Mass_Si[i][j];
                }
            }
            return true;
        }
        #endregion


        #region 粒子種類（分解速度定数は沈降速度クラス内で設定）
        public static readonly int Fe = 1;
        public static readonly int Si = 2;
        #endregion


        #region 沈降処理
        /// <summary> 鉄・ケイ素の各サイズ別質量を積み増し </summary>
        public virtual void AddIOPMass(int iKind, int LyrNo, double dTotalMass, double dSize, double dDcty)
        {
            // Nothing is added for zero or negative mass. zan tracks the mass not yet placed, and
            // whatever is left at the end goes to bin itrted, which is set to the matched bin.
            if (dTotalMass <= 0) return;
            double zan = dTotalMass;

            int itrted = 11; // 分散先のテーブルNo

            // Picks the first bin whose size times 0.9 is at least dSize, falling back to the last
            // bin. The break below means only one centre bin is ever used.
            for (int s = 0; s < m_iIOPSizeNum; s++)
            {
                if (dSize <= m_IOPSize[s] * 0.9 || s == m_iIOPSizeNum - 1)
                {
                    // 中央30％に分散させる
                    double esum = dTotalMass * 0.5 * 0.1;
                    double iesum = 0;
                    for (int i = 0; i < 5; i++) //0〜4
                    {
                        iesum = iesum + esum * i;
                        // When the target bin falls below 0, the loop skips it without resetting
                        // iesum, so that share is added to the next in-range bin.
                        if (s - 5 + i < 0) continue;

                        if (iKind == MzOceanNutrientCalInfo.Fe)
                            m_Mass_Fe[LyrNo][s - 5 + i] = m_Mass_Fe[LyrNo][s - 5 + i] + iesum;
                        else if (iKind == MzOceanNutrientCalInfo.Si)
                            m_Mass_Si[LyrNo][s - 5 + i] = m_Mass_Si[LyrNo][s - 5 + i] + iesum;

                        zan = zan - iesum;
                        iesum = 0;
                    }

                    // 外側50％に分散させる
                    iesum = dTotalMass * 0.5;
                    for (int i = 0; i < 5; i++) //0〜4
                    {
                        if (s + i >= m_iIOPSizeNum - 1)
                        {
                            if (iKind == MzOceanNutrientCalInfo.Fe) m_Mass_Fe[LyrNo][m_iIOPSizeNum - 1] = m_Mass_Fe[LyrNo][m_iIOPSizeNum - 1] + iesum;
                            else if (iKind == MzOceanNutrientCalInfo.Si) m_Mass_Si[LyrNo][m_iIOPSizeNum - 1] = m_Mass_Si[LyrNo][m_iIOPSizeNum - 1] + iesum;
                            zan = zan - iesum; iesum = 0; break;
                        }

                        if (iKind == MzOceanNutrientCalInfo.Fe)
                            m_Mass_Fe[LyrNo][s + i] = m_Mass_Fe[LyrNo][s + i] + esum * (4 - i);

                        else if (iKind == MzOceanNutrientCalInfo.Si)
                            m_Mass_Si[LyrNo][s + i] = m_Mass_Si[LyrNo][s + i] + esum * (4 - i);

                        iesum = iesum - esum * (4 - i);
                        zan = zan - esum * (4 - i);

                        if (iesum <= 0) break;
                    }
                    itrted = s;
                    break;
                }
            }

            // Any remainder, including rounding leftovers, is added to the centre bin.
            if (zan > 0)
            {
                if (iKind == MzOceanNutrientCalInfo.Fe) m_Mass_Fe[LyrNo][itrted] = m_Mass_Fe[LyrNo][itrted] + zan;
                else if (iKind == MzOceanNutrientCalInfo.Si) m_Mass_Si[LyrNo][itrted] = m_Mass_Si[LyrNo][itrted] + zan;
            }
        }
        #endregion
    }

}
