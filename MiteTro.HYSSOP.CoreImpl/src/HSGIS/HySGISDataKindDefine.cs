using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSGIS
{
    /// <summary>Kinds and names of the GIS data a model generation can take (the common generation data of 023).</summary>
    public class HySGISDataKindDefine
    {
        /// <summary>kind: drainage direction matrix</summary>
        public static readonly HySObjectKind KIND_GIS_DRAINAGE_DIRECTION_MATRIX = new HySObjectKind("GIS_DRAINAGE_DIRECTION_MATRIX");
        /// <summary>kind: sea level</summary>
        public static readonly HySObjectKind KIND_GIS_SEA_LEVEL = new HySObjectKind("GIS_SEA_LEVEL");
        /// <summary>kind: river cross section</summary>
        public static readonly HySObjectKind KIND_GIS_RIVER_CROSS_SECTION = new HySObjectKind("GIS_RIVER_CROSS_SECTION");
        /// <summary>kind: river longitudinal section</summary>
        public static readonly HySObjectKind KIND_GIS_LONGITUDINAL_SECTION = new HySObjectKind("GIS_LONGITUDINAL_SECTION");
        /// <summary>kind: river distance marks</summary>
        public static readonly HySObjectKind KIND_GIS_RIVER_DISTANCE_MARK = new HySObjectKind("GIS_RIVER_DISTANCE_MARK");

        /// <summary>name: drainage direction matrix</summary>
        public static readonly HySString NAME_GIS_DRAINAGE_DIRECTION_MATRIX = new HySString("Drainage direction matrix");
        /// <summary>name: sea level</summary>
        public static readonly HySString NAME_GIS_SEA_LEVLE = new HySString("Sea level");
        /// <summary>name: river cross section</summary>
        public static readonly HySString NAME_GIS_RIVER_CROSS_SECTION = new HySString("River cross section");
        /// <summary>name: river longitudinal section</summary>
        public static readonly HySString NAME_GIS_RIVER_LONGITUDINAL_SECTION = new HySString("River longitudinal section");
        /// <summary>name: river distance marks</summary>
        public static readonly HySString NAME_GIS_RIVER_DISTANCE_MARK = new HySString("River distance marks");
    }
}
