namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Screen kinds of the result display (data of CMND_DISP_SCREEN to the common display business procedure).</summary>
    public partial class HySDefine
    {
        /// <summary>result: line graph (search condition, result selection, graph)</summary>
        public static readonly HySObjectKind DISP_FORM_LINE_GRAPH = new HySObjectKind("DispFormLineGraph");
        /// <summary>result: hydrograph and hyetograph</summary>
        public static readonly HySObjectKind DISP_FORM_HYDRO_HYETO_GRAPH = new HySObjectKind("DispFormHydroHyetoGraph");
        /// <summary>result: riverbed shape</summary>
        public static readonly HySObjectKind DISP_FORM_RIVERBED_SHAPE = new HySObjectKind("DispFormRiverbedShape");
        /// <summary>result: H-Q graph</summary>
        public static readonly HySObjectKind DISP_FORM_HQ_GRAPH = new HySObjectKind("DispFormHQGraph");
        /// <summary>result: table output (CSV)</summary>
        public static readonly HySObjectKind DISP_FORM_EXCEL = new HySObjectKind("DispFormExcel");
        /// <summary>result: 2-D mesh on the GIS</summary>
        public static readonly HySObjectKind DISP_FORM_GIS2D_MESH = new HySObjectKind("DispFormGIS2DMesh");
        /// <summary>GIS base map</summary>
        public static readonly HySObjectKind DISP_FORM_GIS_BASEMAP = new HySObjectKind("DispFormGISBaseMap");
        /// <summary>GIS figures on the map</summary>
        public static readonly HySObjectKind DISP_FORM_GIS_FIGURE = new HySObjectKind("DispFormGISFigure");
        /// <summary>river cross-section on the GIS</summary>
        public static readonly HySObjectKind DISP_FORM_RIVER_CROSSSECTION = new HySObjectKind("DispFormRiverCrossSection");
        /// <summary>child form: search condition</summary>
        public static readonly HySObjectKind DISP_FORM_SEARCH_CONDITION = new HySObjectKind("DispFormSearchCondition");
        /// <summary>child form: result selection</summary>
        public static readonly HySObjectKind DISP_FORM_RESULT_SELECTION = new HySObjectKind("DispFormResultSelection");
        /// <summary>child form: graph customization</summary>
        public static readonly HySObjectKind DISP_FORM_GRAPH_CUSTOMIZ = new HySObjectKind("DispFormGraphCustomiz");
    }
}
