using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>
    /// The sending side of one transfer data as a model sees it: the model fills the cells that
    /// PrepareSendCell returns, then SendData records them at the current time.
    /// </summary>
    public interface McSendCellDataIF
    {
        /// <summary>Sets the time the prepared cells will be sent with.</summary>
        void SetCurrentTime(HySTime csTime);
        /// <summary>Cells of 1-D (or single cell) data to fill for the current time.</summary>
        HySCellData[] PrepareSendCellD1();
        /// <summary>Cells of 2-D data to fill for the current time.</summary>
        HySCellData[,] PrepareSendCellD2();
        /// <summary>Cells of 3-D data to fill for the current time.</summary>
        HySCellData[,,] PrepareSendCellD3();
        /// <summary>Records the prepared cells in the transfer data.</summary>
        void SendData();
        /// <summary>The transfer data this sending side writes.</summary>
        McTranInfo GetTranInfo();
        /// <summary>Kind of the transfer data (see McTranInfoDefine).</summary>
        HySObjectKind GetTranInfoKind();
        /// <summary>ID of this send cell data: the ID of the send pattern (flow) it was made for.</summary>
        HySIdentifier GetID();
        /// <summary>ID of the send pattern the connection was made with.</summary>
        HySID GetSendPatternID();
        /// <summary>ID of the element that receives the data.</summary>
        HySID GetLowerElementID();
        /// <summary>Number of dimensions of the cell array; the element counts go to the refs (unused ones 0, the last is the number of values in a cell).</summary>
        long GetDimension(ref long lDim1, ref long lDim2, ref long lDim3, ref long lDataDimInCell);
        /// <summary>Number of dimensions of GIS mesh data; the kind, cell counts and values in a cell go to the refs.</summary>
        long GetGISMeshDimension(ref long lKind, ref long lDimLon, ref long lDimLat, ref long lDimAlt, ref long lDataDimInCell);
        /// <summary>Sets the south-west and north-east corners of GIS data.</summary>
        void SetLocation(double dSWLat, double dSWLon, double dNELat, double dNELon);
        /// <summary>Sets the upper and lower altitude of GIS data.</summary>
        void SetAltitude(double dUpAlt, double dLwAlt);
    }
}
