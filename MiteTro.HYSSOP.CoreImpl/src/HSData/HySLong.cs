using System;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>A long value held as data (key info values such as sizes and sequence numbers).</summary>
    [Serializable]
    public class HySLong : HySDataRoot, HySRoot
    {
        /// <summary>the value</summary>
        public long m_lValue;

        public HySLong(long lValue)
        {
            m_lValue = lValue;
        }

        /// <summary>Equal to a HySLong of the same value.</summary>
        public override bool Equals(object obj)
        {
            HySLong csLong = obj as HySLong;
            return csLong != null && csLong.m_lValue == m_lValue;
        }

        public override int GetHashCode()
        {
            return m_lValue.GetHashCode();
        }

        public override string ToString()
        {
            return m_lValue.ToString();
        }
    }
}
