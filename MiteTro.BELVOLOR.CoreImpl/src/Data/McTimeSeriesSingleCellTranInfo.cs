using System;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Time series of a single cell as transfer data: a one-dimensional cell series of one cell
    /// (models send and receive it as cell 0 of PrepareSendCellD1 / GetInterpolatedCellD1).
    /// </summary>
    [Serializable]
    public class McTimeSeriesSingleCellTranInfo : McTimeSeriesD1CellArrayTranInfo
    {
        /// <summary>Transfer data of the records and patterns given by a McCellArrayTranInfoPropertyInfo (its cell count must be 1).</summary>
        public McTimeSeriesSingleCellTranInfo(McPropertyInfoRoot csPropertyInfo) : base(csPropertyInfo)
        {
        }

        protected McTimeSeriesSingleCellTranInfo(long lDataDimInCell) : base(lDataDimInCell)
        {
        }

        public override bool SameKind(McTranInfo csTranInfo)
        {
            return csTranInfo is McTimeSeriesSingleCellTranInfo;
        }

        public override McTranInfo Clone()
        {
            McTimeSeriesSingleCellTranInfo csTranInfo = new McTimeSeriesSingleCellTranInfo(1);
            csTranInfo.CopyInfo(this);
            return csTranInfo;
        }

        public override HySObjectKind GetTranInfoKind()
        {
            return McTranInfoDefine.SINGLE_CELL_SERIAL;
        }
    }
}
