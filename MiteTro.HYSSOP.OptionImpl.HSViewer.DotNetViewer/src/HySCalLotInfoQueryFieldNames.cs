using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>Key info fields of a calculation lot as the result selection forms read them.</summary>
    public class HySCalLotInfoQueryFieldNames
    {
        /// <summary>calculation run date (HySTime), the same key as the result DB's</summary>
        public static readonly HySString CALC_EXEC_DATE = HySCalResultDataQueryFieldNames.CALC_EXEC_DATE;
    }
}
