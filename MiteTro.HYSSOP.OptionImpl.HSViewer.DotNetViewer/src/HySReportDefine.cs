namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>Constants of the report tables (graph data to rows and columns).</summary>
    public class HySReportDefine
    {
        /// <summary>start value of a maximum search</summary>
        public static readonly double DOUBLE_MIN = double.MinValue;
        /// <summary>start value of a minimum search</summary>
        public static readonly double DOUBLE_MAX = double.MaxValue;
        /// <summary>value marking a missing point (left out of the ranges)</summary>
        public static readonly double MISSING_VALUE = -9999.0;

        /// <summary>What the X scale of an axis follows.</summary>
        public enum XSCALE_KIND
        {
            /// <summary>one scale common to all lines</summary>
            COMMON_LINE_DATA,
        }
    }
}
