namespace MiteTro.HYSSOP.CoreImpl.HSGIS
{
    /// <summary>
    /// Sub event numbers of the GIS events (HySSysEvent.CMND_GIS_COMMON): a data generator asks
    /// for GIS information and gets an OK or NG answer.
    /// </summary>
    public class HySGISDefine
    {
        /// <summary>GIS information asked for</summary>
        public static readonly long GET_GIS_INFO = 4001;
        /// <summary>answer: the GIS information was got</summary>
        public static readonly long GET_GIS_INFO_OK = 4002;
        /// <summary>answer: the GIS information could not be got</summary>
        public static readonly long GET_GIS_INFO_NG = 4003;
    }
}
