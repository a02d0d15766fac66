using System.Collections;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSDBA
{
    /// <summary>
    /// Checks one query entry against a record: a delegate reads the field from the record, then
    /// the entry's compare mode decides.
    /// </summary>
    public class HySDBAFieldComparer
    {
        /// <summary>Reads the compared field of a record (null when the record has none).</summary>
        public delegate object GetFieldValue(HySStockData csStockData);

        /// <summary>the query entry</summary>
        private HySQueryEntryData m_csQueryEntryData;
        /// <summary>the field reader</summary>
        private GetFieldValue m_csGetFieldValue;

        public HySDBAFieldComparer(HySQueryEntryData csQueryEntryData, GetFieldValue csGetFieldValue)
        {
            m_csQueryEntryData = csQueryEntryData;
            m_csGetFieldValue = csGetFieldValue;
        }

        /// <summary>
        /// True when the record matches: EQUALS the field equals the value; NOT it does not; IN it
        /// equals one element of the value (an array); PARTMATCH the field's text contains the
        /// value's text. A record without the field matches only NOT.
        /// </summary>
        public bool Evaluate(HySStockData csStockData)
        {
            object csField = m_csGetFieldValue(csStockData);
            object csValue = m_csQueryEntryData.GetValueToCompare();
            switch (m_csQueryEntryData.GetCompareMode())
            {
                case HySQueryCompareMode.EQUALS:
                    return IsEqual(csField, csValue);
                case HySQueryCompareMode.NOT:
                    return !IsEqual(csField, csValue);
                case HySQueryCompareMode.IN:
                    IEnumerable csValues = csValue as IEnumerable;
                    if (csValues != null)
                    {
                        foreach (object csOne in csValues)
                        {
                            if (IsEqual(csField, csOne))
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                case HySQueryCompareMode.PARTMATCH:
                    return csField != null && csValue != null && csField.ToString().Contains(csValue.ToString());
            }
            return false;
        }

        /// <summary>Equality of a field and a value; a missing field equals nothing.</summary>
        private static bool IsEqual(object csField, object csValue)
        {
            return csField != null && csField.Equals(csValue);
        }
    }
}
