using System;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.BELVOLOR.Interface.Data;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    /// <summary>
    /// 計算情報クラス（施肥モデル用）
    /// </summary>
    [Serializable]
    public class MzHmnFertilizerFactoryCalInfo : MzCashflowModelElementCalInfo
    {

        /// <summary>Siの粒の平均サイズ mgC/粒</summary>
        public double m_Si_Size = 2;

        /// <summary>Feの粒の平均サイズ mgC/粒</summary>
        public double m_Fe_Size = 2;

        /// <summary>
        /// The four amounts below build up between action steps and go back to zero after each
        /// send.
        /// </summary>
        public double m_IOPMass_Si = 0.01;          //混合するSiの量 kg

        public double m_IOPMass_Fe = 0.01;          //混合するFeの量 kg

        public double m_N_Fertilize = 0.0001;          //混合する窒素の量 kg

        public double m_P_Fertilize = 0.0015;          //混合するリン酸の量 kg

        /// <summary>
        /// The four rates below are per day. They are scaled by the step length before being added.
        /// </summary>
        public double m_SI = 1;

        public double m_FE = 1;

        public double m_N = 1;

        public double m_P = 1;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MzHmnFertilizerFactoryCalInfo()
        {
        }

        /// <summary>
        /// 全情報消去（初期化）
        /// </summary>
        public override void Clear()
        {
            // Only the building-up amounts are zeroed here. The rates and grain sizes keep their
            // values.
            base.Clear();

            m_IOPMass_Si = 0;          //混合するSiの量 kg

            m_IOPMass_Fe = 0;          //混合するFeの量 kg

            m_N_Fertilize = 0;          //混合する窒素の量 kg

            m_P_Fertilize = 0;          //混合するリン酸の量 kg
        }

        /// <summary>
        /// カラの計算情報クラス生成・取得
        /// </summary>
        /// <returns>生成情報</returns>
        public override McCalInfo Clone()
        {
            MzHmnFertilizerFactoryCalInfo obj = new MzHmnFertilizerFactoryCalInfo();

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

            // The building-up amounts, rates and grain sizes are all copied from the source.
            MzHmnFertilizerFactoryCalInfo info = (MzHmnFertilizerFactoryCalInfo)csOrgInfo;

            m_Si_Size = info.m_Si_Size;
            m_Fe_Size = info.m_Fe_Size;

            m_SI = info.m_SI;
            m_FE = info.m_FE;
            m_N = info.m_N;
            m_P = info.m_P;

            m_IOPMass_Si = info.m_IOPMass_Si;
            m_IOPMass_Fe = info.m_IOPMass_Fe;

            m_N_Fertilize = info.m_N_Fertilize;
            m_P_Fertilize = info.m_P_Fertilize;

            return (true);
        }
    }
}
