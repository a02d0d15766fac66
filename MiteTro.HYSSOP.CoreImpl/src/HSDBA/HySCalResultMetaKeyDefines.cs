using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSDBA
{
    /// <summary>
    /// Key info names that identify a calculation result chunk: the calculation lot ID and the
    /// chunk's sequence number within the lot (a pair that may be stored once).
    /// </summary>
    public class HySCalResultMetaKeyDefines
    {
        /// <summary>calculation result ID (the lot ID the result output writes)</summary>
        public static readonly HySString CALC_RESULT_ID = HySQueryFieldNames.LOT_ID;
        /// <summary>sequence number of the chunk</summary>
        public static readonly HySString CALC_RESULT_SEQNO = HySCalResultDataQueryFieldNames.CALC_RESULT_SEQNO;
    }
}
