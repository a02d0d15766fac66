/*
 * Holds per-step calculation state for a model element: three scalar values and two arrays of
 * three doubles, on top of the base class's state. The constructor runs Clear, so a new instance
 * starts with every field here at zero. Clone builds a fresh instance and then CopyInfo overwrites
 * it from the source, so the clone carries the base fields plus every field declared here.
 */
using System;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.BELVOLOR.Interface.Data;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    /// <summary>
    /// 計算情報クラス（生簀モデル用）
    /// </summary>
    [Serializable]
    public class MzHmnBiofuelFactoryCalInfo : MzCashflowModelElementCalInfo
    {
        /// <summary>
        /// 現在の生簀の生残重量
        /// </summary>
        public double m_dFishNowDealingChash;

        /// <summary>
        /// 次Dayでの生簀の生残重量
        /// </summary>
        public double m_dFishNextDealingChash;

        /// <summary>
        /// 一日あたりの出荷重量
        /// </summary>
        public double m_dFishFeedCapability;

        /// <summary>
        /// サイズ階層別の漁獲量：直前
        /// </summary>
        public double[] m_CatchFishMass = new double[3];

        /// <summary>
        /// サイズ階層別の漁獲量：現在
        /// </summary>
        public double[] m_SellFishMass = new double[3];

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MzHmnBiofuelFactoryCalInfo()
        {
            Clear();
        }

        /// <summary>
        /// 全情報消去（初期化）
        /// </summary>
        public override void Clear()
        {
            // Base state is reset first, then this class's own fields; the loop bound 3 matches
            // the array sizes allocated in the field initializers.
            base.Clear();

            for (int i = 0; i < 3; i++) {

                m_CatchFishMass[i] = 0;
                m_SellFishMass[i] = 0;

            }

            m_dFishNowDealingChash = 0;
            m_dFishNextDealingChash = 0;
            m_dFishFeedCapability = 0;
        }

        /// <summary>
        /// カラの計算情報クラス生成・取得
        /// </summary>
        /// <returns>生成情報</returns>
        public override McCalInfo Clone()
        {
            MzHmnBiofuelFactoryCalInfo obj = new MzHmnBiofuelFactoryCalInfo();

            obj.CopyInfo(this);

            return (obj);
        }

        /// <summary>
        /// 情報コピー
        /// </summary>
        /// <param name="csOrgInfo">コピー元</param>
        /// <returns>実行可否</returns>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {

            base.CopyInfo(csOrgInfo);

            // The cast throws InvalidCastException if the source is another McCalInfo subtype, and
            // by then base.CopyInfo has already run.
            MzHmnBiofuelFactoryCalInfo csInfo = (MzHmnBiofuelFactoryCalInfo)csOrgInfo;

            // Copying element by element keeps this instance's own arrays, so the copy never
            // shares array storage with the source.
            for (int i = 0; i < 3; i++) {
                m_CatchFishMass[i] = csInfo.m_CatchFishMass[i];
                m_SellFishMass[i] = csInfo.m_SellFishMass[i];
            }
            m_dFishNowDealingChash = csInfo.m_dFishNowDealingChash;
            m_dFishNextDealingChash = csInfo.m_dFishNextDealingChash;
            m_dFishFeedCapability = csInfo.m_dFishFeedCapability;

            return (true);
        }
    }
}
