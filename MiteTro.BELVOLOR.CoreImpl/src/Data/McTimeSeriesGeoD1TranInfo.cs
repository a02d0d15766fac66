using System;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Transfer data of a time series of a 1-D GIS line (records of a row of cells along a line),
    /// sent and received as the 1-D cell series transfer data it extends.
    /// </summary>
    [Serializable]
    public class McTimeSeriesGeoD1TranInfo : McTimeSeriesD1CellArrayTranInfo
    {
        /// <summary>Made from the settings of the connection (McCellArrayTranInfoPropertyInfo).</summary>
        public McTimeSeriesGeoD1TranInfo(McPropertyInfoRoot csPropertyInfo)
            : base(csPropertyInfo)
        {
        }

        protected McTimeSeriesGeoD1TranInfo(long lCellDim, long lDataDimInCell, long lMaxDataNum)
            : base(lCellDim, lDataDimInCell, lMaxDataNum)
        {
        }

        public override bool SameKind(McTranInfo csTranInfo)
        {
            return csTranInfo is McTimeSeriesGeoD1TranInfo;
        }

        public override McTranInfo Clone()
        {
            McTimeSeriesGeoD1TranInfo csRet = new McTimeSeriesGeoD1TranInfo(GetDimension1(), GetDataDimentionInCell(), m_lMaxDataNum);
            csRet.CopyInfo(this);
            return csRet;
        }

        public override HySObjectKind GetTranInfoKind()
        {
            return McTranInfoDefine.D1_GIS_SERIAL;
        }
    }
}
