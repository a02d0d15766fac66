using MiteTro.BELVOLOR.Interface.Properties;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Interface
{
    /// <summary>
    /// Kinds, display names and default sizes of the transfer data (McTranInfo) exchanged between
    /// elements. Each kind string is the name of the transfer data class it stands for.
    /// </summary>
    public static class McTranInfoDefine
    {
        /// <summary>1-D cell array</summary>
        public static readonly HySObjectKind D1_CELL = new HySObjectKind("McD1CellArrayTranInfo");
        /// <summary>2-D cell array</summary>
        public static readonly HySObjectKind D2_CELL = new HySObjectKind("McD2CellArrayTranInfo");
        /// <summary>3-D cell array</summary>
        public static readonly HySObjectKind D3_CELL = new HySObjectKind("McD3CellArrayTranInfo");
        /// <summary>1-D GIS line</summary>
        public static readonly HySObjectKind D1_GIS = new HySObjectKind("McGeoDim1TranInfo");
        /// <summary>2-D GIS mesh</summary>
        public static readonly HySObjectKind D2_GIS_MESH = new HySObjectKind("McGeoDim2MeshTranInfo");
        /// <summary>3-D GIS mesh</summary>
        public static readonly HySObjectKind D3_GIS_MESH = new HySObjectKind("McGeoDim3MeshTranInfo");

        /// <summary>time series of one cell</summary>
        public static readonly HySObjectKind SINGLE_CELL_SERIAL = new HySObjectKind("McTimeSeriesSingleCellTranInfo");
        /// <summary>time series of a 1-D cell array</summary>
        public static readonly HySObjectKind D1_CELL_SERIAL = new HySObjectKind("McTimeSeriesD1CellArrayTranInfo");
        /// <summary>time series of a 2-D cell array</summary>
        public static readonly HySObjectKind D2_CELL_SERIAL = new HySObjectKind("McTimeSeriesD2CellArrayTranInfo");
        /// <summary>time series of a 3-D cell array</summary>
        public static readonly HySObjectKind D3_CELL_SERIAL = new HySObjectKind("McTimeSeriesD3CellArrayTranInfo");
        /// <summary>time series of a 1-D GIS line</summary>
        public static readonly HySObjectKind D1_GIS_SERIAL = new HySObjectKind("McTimeSeriesGeoD1TranInfo");
        /// <summary>time series of a 2-D GIS mesh</summary>
        public static readonly HySObjectKind D2_GIS_MESH_SERIAL = new HySObjectKind("McTimeSeriesGeoD2MeshTranInfo");
        /// <summary>time series of a 3-D GIS mesh</summary>
        public static readonly HySObjectKind D3_GIS_MESH_SERIAL = new HySObjectKind("McTimeSeriesGeoD3MeshTranInfo");

        /// <summary>two-way (mutual) time series of one cell</summary>
        public static readonly HySObjectKind MUTUAL_SINGLE_TRAN_SERIAL = new HySObjectKind("McTimeSeriesMutualSingleCellTranInfo");
        /// <summary>two-way (mutual) time series of a 1-D cell array</summary>
        public static readonly HySObjectKind MUTUAL_D1_TRAN_SERIAL = new HySObjectKind("McTimeSeriesMutualD1CellTranInfo");
        /// <summary>two-way (mutual) time series of a 2-D cell array</summary>
        public static readonly HySObjectKind MUTUAL_D2_TRAN_SERIAL = new HySObjectKind("McTimeSeriesMutualD2CellTranInfo");
        /// <summary>two-way (mutual) time series of a 3-D cell array</summary>
        public static readonly HySObjectKind MUTUAL_D3_TRAN_SERIAL = new HySObjectKind("McTimeSeriesMutualD3CellTranInfo");

        /// <summary>prototype: multi-series time series</summary>
        public static readonly HySObjectKind TRNINF_MULTI_SERIAL_PROTOTYPE = new HySObjectKind("McMultiSerialTranInfo");
        /// <summary>prototype: 1-D time series</summary>
        public static readonly HySObjectKind TRNINF_1DIM_SERIAL_PROTOTYPE = new HySObjectKind("McTimeSeries1DTranInfo");
        /// <summary>prototype: 2-D time series</summary>
        public static readonly HySObjectKind TRNINF_2DIM_SERIAL_PROTOTYPE = new HySObjectKind("McTimeSeries2DTranInfo");

        public static readonly HySString NAME_D1_CELL = new HySString(BelvolorIFResources.NAME_D1_CELL);
        public static readonly HySString NAME_D2_CELL = new HySString(BelvolorIFResources.NAME_D2_CELL);
        public static readonly HySString NAME_D3_CELL = new HySString(BelvolorIFResources.NAME_D3_CELL);
        public static readonly HySString NAME_D1_GIS = new HySString(BelvolorIFResources.NAME_D1_GIS);
        public static readonly HySString NAME_D2_GIS_MESH = new HySString(BelvolorIFResources.NAME_D2_GIS_MESH);
        public static readonly HySString NAME_D3_GIS_MESH = new HySString(BelvolorIFResources.NAME_D3_GIS_MESH);
        public static readonly HySString NAME_SINGLE_CELL_SERIAL = new HySString(BelvolorIFResources.NAME_SINGLE_CELL_SERIAL);
        public static readonly HySString NAME_D1_CELL_SERIAL = new HySString(BelvolorIFResources.NAME_D1_CELL_SERIAL);
        public static readonly HySString NAME_D2_CELL_SERIAL = new HySString(BelvolorIFResources.NAME_D2_CELL_SERIAL);
        public static readonly HySString NAME_D3_CELL_SERIAL = new HySString(BelvolorIFResources.NAME_D3_CELL_SERIAL);
        public static readonly HySString NAME_D1_GIS_SERIAL = new HySString(BelvolorIFResources.NAME_D1_GIS_SERIAL);
        public static readonly HySString NAME_D2_GIS_MESH_SERIAL = new HySString(BelvolorIFResources.NAME_D2_GIS_MESH_SERIAL);
        public static readonly HySString NAME_D3_GIS_MESH_SERIAL = new HySString(BelvolorIFResources.NAME_D3_GIS_MESH_SERIAL);
        public static readonly HySString NAME_D1_MUTUAL_SERIAL = new HySString(BelvolorIFResources.NAME_D1_MUTUAL_SERIAL);
        public static readonly HySString TRNINF_NAME_MULTI_SERIAL_PROTOTYPE = new HySString(BelvolorIFResources.TRNINF_NAME_MULTI_SERIAL_PROTOTYPE);
        public static readonly HySString TRNINF_NAME_1DIM_SERIAL_PROTOTYPE = new HySString(BelvolorIFResources.TRNINF_NAME_1DIM_SERIAL_PROTOTYPE);
        public static readonly HySString TRNINF_NAME_2DIM_SERIAL_PROTOTYPE = new HySString(BelvolorIFResources.TRNINF_NAME_2DIM_SERIAL_PROTOTYPE);

        /// <summary>default size of a dimension: 64 cells</summary>
        public static readonly long DIM_64 = 64;
        /// <summary>number of data: 3</summary>
        public static readonly long DIM_NUM_3 = 3;
        /// <summary>number of data: 4</summary>
        public static readonly long DIM_NUM_4 = 4;
        /// <summary>default segment count of a 3-D array</summary>
        public static readonly long SEGMENT_DIM_32 = 32;
        /// <summary>default row count</summary>
        public static readonly long ROW_DIM_32 = 32;
        /// <summary>default column count (16)</summary>
        public static readonly long COLUMN_DIM_16 = 16;
        /// <summary>default column count (32)</summary>
        public static readonly long COLUMN_DIM_32 = 32;
        /// <summary>default latitude cell count of a mesh</summary>
        public static readonly long LATITUDE_DIM_32 = 32;
        /// <summary>default longitude cell count of a mesh</summary>
        public static readonly long LONGITUDE_DIM_32 = 32;
        /// <summary>default height cell count of a 3-D mesh</summary>
        public static readonly long HEIGHT_DIM_16 = 16;
        /// <summary>maximum records kept: 32</summary>
        public static readonly long MAX_NUM_32 = 32;
        /// <summary>maximum records kept: 64</summary>
        public static readonly long MAX_NUM_64 = 64;
        /// <summary>maximum records kept: 96</summary>
        public static readonly long MAX_NUM_96 = 96;
        /// <summary>upper limit of the total cell count (product of the dimensions) of one transfer data</summary>
        public static readonly long TRNINF_DIM_MAX = 1000000;
    }
}
