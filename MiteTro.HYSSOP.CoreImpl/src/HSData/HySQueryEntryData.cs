using System;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>One condition of a query: field name, compare mode and the value to compare with.</summary>
    [Serializable]
    public class HySQueryEntryData : HySDataRoot, HySRoot
    {
        /// <summary>field name</summary>
        protected HySString m_csFieldName;
        /// <summary>type of the value</summary>
        protected Type m_csValueType;
        /// <summary>compare mode</summary>
        protected HySQueryCompareMode m_eCompareMode;
        /// <summary>value to compare with</summary>
        protected object m_csValue;

        public HySQueryEntryData(HySString csFieldName, Type csValueType, HySQueryCompareMode eCompareMode, object csValue)
        {
            m_csFieldName = csFieldName;
            m_csValueType = csValueType;
            m_eCompareMode = eCompareMode;
            m_csValue = csValue;
        }

        public HySString GetFieldName()
        {
            return m_csFieldName;
        }

        public HySQueryCompareMode GetCompareMode()
        {
            return m_eCompareMode;
        }

        public object GetValueToCompare()
        {
            return m_csValue;
        }
    }
}
