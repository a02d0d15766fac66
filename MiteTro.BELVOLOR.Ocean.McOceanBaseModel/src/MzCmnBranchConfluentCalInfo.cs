/*
 * Holds the per-layer state of a branch/confluence cell: the ocean element quantities inherited
 * from the base class plus four summing tables, each an array of layers with 8 doubles per layer.
 * SetLayerNum sizes the base arrays and these tables together and zeroes the tables. Clone and
 * CopyInfo rebuild a copy with the source's layer count. The model class adds received rows into
 * the Rsv tables and reads the Snd tables when it sends, each step.
 */
using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
    /// <summary>
    /// 計算器の演算内容情報クラス：コピー元モデルの物性値クラス、演算内容を変更した数学モデル
    /// （M_Miz）物理量　演算計算情報クラス（インスタンスマネジャー）
    /// </summary>
    [Serializable]
    public class MzCmnBranchConfluentCalInfo : MzOceanModelElementCalInfo
    {
        /// <summary>
        /// Row l is layer l, and each row holds 8 quantities, which is the most that are summed
        /// from any connected cell's data.
        /// </summary>
        public double[][] m_SumRsvINdata;
        public double[][] m_SumSndINdata;
        public double[][] m_SumRsvOUTdata;
        public double[][] m_SumSndOUTdata;

        /// <summary>
        /// 物性値クラス:コンストラクタ
        /// 初期値のセット
        /// </summary>
        public MzCmnBranchConfluentCalInfo()
        {
        }

        public override void SetLayerNum(long iLayerNum)
        { 
            base.SetLayerNum(iLayerNum);

            m_SumRsvINdata = new double[m_lLayerNumber][];
            m_SumSndINdata = new double[m_lLayerNumber][];
            m_SumRsvOUTdata = new double[m_lLayerNumber][];
            m_SumSndOUTdata = new double[m_lLayerNumber][];
            for (int i = 0; i < m_lLayerNumber; i++)
            {
                m_SumRsvINdata[i] = new double[8];
                m_SumSndINdata[i] = new double[8];
                m_SumRsvOUTdata[i] = new double[8];
                m_SumSndOUTdata[i] = new double[8];
            }

            // Zeroes the new tables; base.SetLayerNum has already reset the inherited arrays.
            Clear();
        }


        /// <summary>
        /// Only the four summing tables are zeroed here; the inherited per-layer arrays keep their
        /// values.
        /// </summary>
        public override void Clear()
        {
            for (int l = 0; l < m_lLayerNumber; l++)
            {
                for( int i = 0; i < 8; i++) 
                {
                    m_SumRsvINdata[l][i] = 0;
                    m_SumSndINdata[l][i] = 0;
                    m_SumRsvOUTdata[l][i] = 0;
                    m_SumSndOUTdata[l][i] = 0;
                }
            }
        }

        public override McCalInfo Clone()
        {
            MzCmnBranchConfluentCalInfo csCalculatInfXBBD = new MzCmnBranchConfluentCalInfo();
            csCalculatInfXBBD.CopyInfo(this);

            return csCalculatInfXBBD;
        }

        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            MzCmnBranchConfluentCalInfo csMdlCalInfo = (MzCmnBranchConfluentCalInfo)csOrgInfo;

            // Virtual SetLayerNum reallocates and zeroes both the base and the summing arrays, so
            // the base quantities are copied by base.CopyInfo and the summing tables below.
            SetLayerNum(csMdlCalInfo.m_lLayerNumber);
            base.CopyInfo(csOrgInfo);
            // Must come after base.CopyInfo, which calls the virtual SetLayerNum again and so
            // reallocates and zeroes these tables; copying them earlier would lose the sums.
            for (int l = 0; l < csMdlCalInfo.m_lLayerNumber; l++)
            {
                for (int i = 0; i < 8; i++)
                {
                    m_SumRsvINdata[l][i] = csMdlCalInfo.m_SumRsvINdata[l][i];
                    m_SumSndINdata[l][i] = csMdlCalInfo.m_SumSndINdata[l][i];
                    m_SumRsvOUTdata[l][i] = csMdlCalInfo.m_SumRsvOUTdata[l][i];
                    m_SumSndOUTdata[l][i] = csMdlCalInfo.m_SumSndOUTdata[l][i];
                }
            }

            return true;
        }
    }
}
