/*
 * A calculation-info class for the XXX sample model that extends the zooplankton test calculation
 * info and changes only the starting value of m_dMaxProliferation. Clear and SetLayerNum pass
 * straight to the base class. Clone builds a fresh instance and fills it through CopyInfo, which
 * adds nothing to what the base copy does.
 */
using System;

using BelvolorBase = MiteTro.BELVOLOR.CoreImpl;
using HyssopDataIF = MiteTro.HYSSOP.Interface.HSData;
using HyssopBase = MiteTro.HYSSOP.CoreImpl;
using BelvolorOptionl = MiteTro.BELVOLOR.CoreOptionl;
using BelvolorData = MiteTro.BELVOLOR.CoreImpl.Data;
using BelvolorDataIF = MiteTro.BELVOLOR.Interface.Data;
using MzOceanModelElementCalInfo = MiteTro.BELVOLOR.Ocean.McOceanBaseModel.MzOceanModelElementCalInfo;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleTest
{
    /// <summary> サンプルモデル: 検証モデルの詳細計算用クラス</summary>
    [System.Serializable()]
    public class MzOceanXXXMdlCalInfo : MzTestZpoplanktonsCalInfo
    {
        /// <summary> 初期化 </summary>
        public MzOceanXXXMdlCalInfo()
        {
            // Runs after the base constructor, so this value replaces any default the base class
            // sets.
            m_dMaxProliferation = 0.01;
        }

        /// <summary> クリア </summary>
        public override void Clear()
        {
            base.Clear();
        }

        /// <summary> 層数設定 </summary>
        public override void SetLayerNum(long iLayerNum)
        {
            base.SetLayerNum(iLayerNum);
        }

        /// <summary> クローン  </summary>
        public override BelvolorDataIF.McCalInfo Clone()
        {
            MzOceanXXXMdlCalInfo clsCalInfo
                = new MzOceanXXXMdlCalInfo();
            clsCalInfo.CopyInfo(this);
            return clsCalInfo;
        }

        /// <summary> 情報コピー</summary>
        public override bool CopyInfo(BelvolorDataIF.McCalInfo csOrgInfo)
        {
            base.CopyInfo(csOrgInfo);

            // A direct cast, so a source of another type throws InvalidCastException, and by then
            // the base copy has already run.
            MzOceanXXXMdlCalInfo Original = (MzOceanXXXMdlCalInfo)csOrgInfo;

            return true;
        }
    }
}
