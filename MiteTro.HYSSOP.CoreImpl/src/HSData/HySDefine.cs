namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Constants shared by the HYSSOP parts.</summary>
    public partial class HySDefine
    {
        /// <summary>normal end</summary>
        public static readonly long RTN_OK = 0;
        /// <summary>abnormal end</summary>
        public static readonly long RTN_NG = -1;

        /// <summary>simulation kind of the common system business procedure (shutdown); also the kind of the viewer's system job</summary>
        public static readonly HySObjectKind COMMON_SYS_BUSIPROCEDURE = new HySObjectKind("CommonSysBusiProcedure");
        /// <summary>simulation kind of the common display business procedure (screens); also the kind of the viewer's display job</summary>
        public static readonly HySObjectKind COMMON_DISP_BUSIPROCEDURE = new HySObjectKind("CommonDispBusiProcedure");

        /// <summary>XML tag: cell data getter (HySCellDataGetter)</summary>
        public static readonly string xml_CELL_DATA_GETTER = "celldatagetter";
        /// <summary>XML tag: one cell (HySCellData)</summary>
        public static readonly string xml_CELL_DATA = "celldata";
        /// <summary>XML tag: characteristic of the values in a cell (HySDataCharacteristicInCell)</summary>
        public static readonly string xml_DATA_CHARACTERISTIC_IN_CELL = "datacharacteristicincell";
        /// <summary>XML tag: one indexed entry</summary>
        public static readonly string xml_INDEX = "index";
        /// <summary>XML attribute: position of an indexed entry</summary>
        public static readonly string xml_INDEX_NO = "no";
        /// <summary>XML attribute: value of an indexed entry</summary>
        public static readonly string xml_INDEX_VALUE = "value";
        /// <summary>XML attribute: data kind of a value in a cell</summary>
        public static readonly string xml_DATA_KIND = "kind";
        /// <summary>XML attribute: label of a value in a cell</summary>
        public static readonly string xml_DATA_LABEL = "label";
        /// <summary>XML attribute: unit of a value in a cell</summary>
        public static readonly string xml_DATA_UNIT = "unit";

        /// <summary>How a receiving side takes a value between two records of a time series.</summary>
        public enum InterpolateType
        {
            /// <summary>linear between the records before and after the time</summary>
            LinearInterpolate,
            /// <summary>the value of the next record at or after the time</summary>
            NextInterpolate,
            /// <summary>no interpolation: the value of the last record at or before the time</summary>
            Non
        }
        /// <summary>XML value of InterpolateType.LinearInterpolate</summary>
        public static readonly string sLINEAR_INTERPOLATE = "LinearInterpolate";
        /// <summary>XML value of InterpolateType.NextInterpolate</summary>
        public static readonly string sGET_NEXT_DATA_INTERPOLATE = "NextInterpolate";
        /// <summary>XML value of InterpolateType.Non</summary>
        public static readonly string sNO_INTERPOLATE = "Non";

        /// <summary>Form of a file a model writes.</summary>
        public enum FileType
        {
            /// <summary>comma separated text</summary>
            CSV_FILE
        }
    }
}
