using System;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Pattern of a two-way connection: the pattern itself (kind MUTUAL_...) with a downstream
    /// and an upstream sub-pattern (null when the kind has none).
    /// </summary>
    [Serializable]
    public class McMutualTranInfoPattern : McTranInfoPattern
    {
        protected McTranInfoPattern m_csDownPattern;
        protected McTranInfoPattern m_csUpPattern;

        public McMutualTranInfoPattern(HySID csPatternID, HySObjectKind csTranInfoKind, string sPatternName)
            : base(csPatternID, csTranInfoKind, sPatternName)
        {
        }

        public virtual void SetDownTranInfoPattern(McTranInfoPattern csPattern)
        {
            m_csDownPattern = csPattern;
        }

        public virtual void SetUpTranInfoPattern(McTranInfoPattern csPattern)
        {
            m_csUpPattern = csPattern;
        }

        /// <summary>The downstream sub-pattern (null when none).</summary>
        public virtual McTranInfoPattern GetDwnPattern()
        {
            return m_csDownPattern;
        }

        /// <summary>The upstream sub-pattern (null when none).</summary>
        public virtual McTranInfoPattern GetUpPattern()
        {
            return m_csUpPattern;
        }

        /// <summary>
        /// The values in a cell: those set on this pattern, else those of the downstream
        /// sub-pattern (what the connection sends down), as the two-way transfer screen sizes its
        /// cell connections by them.
        /// </summary>
        public override HySDataCharacteristicInCell GetCellDataCharacteristic()
        {
            return base.GetCellDataCharacteristic() ?? m_csDownPattern?.GetCellDataCharacteristic();
        }

        /// <summary>A copy (the sub-patterns are copied too).</summary>
        public override McTranInfoPattern Clone()
        {
            McMutualTranInfoPattern csRet = (McMutualTranInfoPattern)base.Clone();
            csRet.m_csDownPattern = (m_csDownPattern == null) ? null : m_csDownPattern.Clone();
            csRet.m_csUpPattern = (m_csUpPattern == null) ? null : m_csUpPattern.Clone();
            return csRet;
        }
    }
}
