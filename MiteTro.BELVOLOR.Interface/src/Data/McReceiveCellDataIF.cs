using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>
    /// The receiving side of one transfer data as a model sees it: the cells interpolated to the
    /// model's current time, the shape of the data and where it comes from.
    /// </summary>
    public interface McReceiveCellDataIF
    {
        /// <summary>Sets the time the interpolated cells are taken at.</summary>
        void SetCurrentTime(HySTime csTime);
        /// <summary>Time of the newest data received.</summary>
        HySTime GetLastTime();
        /// <summary>The cell at index lCellNo (1-D data: the cell number; single cell: 0), interpolated to the current time.</summary>
        HySCellData GetInterpolatedCell(long lCellNo);
        /// <summary>The cell (lDim1, lDim2) of 2-D data, interpolated to the current time.</summary>
        HySCellData GetInterpolatedCell(long lDim1, long lDim2);
        /// <summary>The cell (lDim1, lDim2, lDim3) of 3-D data, interpolated to the current time.</summary>
        HySCellData GetInterpolatedCell(long lDim1, long lDim2, long lDim3);
        /// <summary>All cells of 1-D data, interpolated to the current time.</summary>
        HySCellData[] GetInterpolatedCellD1();
        /// <summary>All cells of 2-D data, interpolated to the current time.</summary>
        HySCellData[,] GetInterpolatedCellD2();
        /// <summary>All cells of 3-D data, interpolated to the current time.</summary>
        HySCellData[,,] GetInterpolatedCellD3();
        /// <summary>Value lDataNo of csCell (a cell returned by GetInterpolatedCell...) as this model receives it.</summary>
        double Data(HySCellData csCell, long lDataNo);
        /// <summary>The receive pattern the connection was made with.</summary>
        McTranInfoPatternPropertyIF GetReceiveTranInfoPattern();
        /// <summary>The transfer data this receiving side reads.</summary>
        McTranInfo GetTranInfo();
        /// <summary>Kind of the transfer data (see McTranInfoDefine).</summary>
        MiteTro.HYSSOP.CoreImpl.HSData.HySObjectKind GetTranInfoKind();
        /// <summary>ID of the receive pattern the connection was made with.</summary>
        HySID GetReceivePatternID();
        /// <summary>ID of the element that sends the data.</summary>
        HySID GetUpperElementID();
        /// <summary>Number of dimensions of the cell array; the element counts go to the refs (unused ones 0, the last is the number of values in a cell).</summary>
        long GetDimension(ref long lDim1, ref long lDim2, ref long lDim3, ref long lDataDimInCell);
        /// <summary>Number of values held in one cell.</summary>
        long GetCellDimention();
        /// <summary>Number of dimensions of GIS mesh data; the kind, cell counts and values in a cell go to the refs.</summary>
        long GetGISMeshDimension(ref long lKind, ref long lDimLon, ref long lDimLat, ref long lDimAlt, ref long lDataDimInCell);
        /// <summary>South-west and north-east corners of GIS data.</summary>
        void GetLocation(ref double dSWLat, ref double dSWLon, ref double dNELat, ref double dNELon);
        /// <summary>Upper and lower altitude of GIS data.</summary>
        void GetAltitude(ref double dUpAlt, ref double dLwAlt);
        /// <summary>Cell correspondence data of the connection (null when there is none).</summary>
        object GetCellIDData();
    }
}
