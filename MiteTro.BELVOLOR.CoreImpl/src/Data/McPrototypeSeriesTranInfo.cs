using System;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Prototype transfer data of several series of one value each (DATA_SERIES_NUM series, one
    /// cell a series, MAX_DATA_NUM records held): a 1-D cell series sized by McProtoTranInfoPropertyInfo.
    /// </summary>
    [Serializable]
    public class McMultiSerialTranInfo : McTimeSeriesD1CellArrayTranInfo
    {
        /// <summary>settings key: number of series</summary>
        public static readonly string DATA_SERIES_NUM = "DataSeriesNum";

        /// <summary>Made from the settings of the connection (McProtoTranInfoPropertyInfo).</summary>
        public McMultiSerialTranInfo(McPropertyInfoRoot csPropertyInfo)
            : base(csPropertyInfo)
        {
        }

        protected McMultiSerialTranInfo(long lCellDim, long lDataDimInCell, long lMaxDataNum)
            : base(lCellDim, lDataDimInCell, lMaxDataNum)
        {
        }

        public override bool SameKind(McTranInfo csTranInfo)
        {
            return csTranInfo is McMultiSerialTranInfo;
        }

        public override McTranInfo Clone()
        {
            McMultiSerialTranInfo csRet = new McMultiSerialTranInfo(GetDimension1(), GetDataDimentionInCell(), m_lMaxDataNum);
            csRet.CopyInfo(this);
            return csRet;
        }

        public override HySObjectKind GetTranInfoKind()
        {
            return McTranInfoDefine.TRNINF_MULTI_SERIAL_PROTOTYPE;
        }
    }

    /// <summary>
    /// Prototype transfer data of a time series of a 1-D array (DATA_DIMENTION_NUM cells,
    /// MAX_DATA_NUM records held): a 1-D cell series sized by McProtoTranInfoPropertyInfo.
    /// </summary>
    [Serializable]
    public class McTimeSeries1DTranInfo : McTimeSeriesD1CellArrayTranInfo
    {
        /// <summary>settings key: cells of the array</summary>
        public static readonly string DATA_DIMENTION_NUM = "DataDimentionNum";
        /// <summary>settings key: records held</summary>
        public static readonly string MAX_DATA_NUM = "MaxDataNum";

        /// <summary>Made from the settings of the connection (McProtoTranInfoPropertyInfo).</summary>
        public McTimeSeries1DTranInfo(McPropertyInfoRoot csPropertyInfo)
            : base(csPropertyInfo)
        {
        }

        protected McTimeSeries1DTranInfo(long lCellDim, long lDataDimInCell, long lMaxDataNum)
            : base(lCellDim, lDataDimInCell, lMaxDataNum)
        {
        }

        public override bool SameKind(McTranInfo csTranInfo)
        {
            return csTranInfo is McTimeSeries1DTranInfo;
        }

        public override McTranInfo Clone()
        {
            McTimeSeries1DTranInfo csRet = new McTimeSeries1DTranInfo(GetDimension1(), GetDataDimentionInCell(), m_lMaxDataNum);
            csRet.CopyInfo(this);
            return csRet;
        }

        public override HySObjectKind GetTranInfoKind()
        {
            return McTranInfoDefine.TRNINF_1DIM_SERIAL_PROTOTYPE;
        }
    }

    /// <summary>
    /// Prototype transfer data of a time series of a 2-D array (DATA_ROW_NUM x DATA_COLUMN_NUM cells,
    /// MAX_DATA_NUM records held): a 2-D cell series sized by McProtoTranInfoPropertyInfo.
    /// </summary>
    [Serializable]
    public class McTimeSeries2DTranInfo : McTimeSeriesD2CellArrayTranInfo
    {
        /// <summary>settings key: rows</summary>
        public static readonly string DATA_ROW_NUM = "DataRowNum";
        /// <summary>settings key: columns</summary>
        public static readonly string DATA_COLUMN_NUM = "DataColumnNum";
        /// <summary>settings key: records held (the same key as the 1-D prototype's)</summary>
        public static readonly string MAX_DATA_NUM = McTimeSeries1DTranInfo.MAX_DATA_NUM;

        /// <summary>Made from the settings of the connection (McProtoTranInfoPropertyInfo).</summary>
        public McTimeSeries2DTranInfo(McPropertyInfoRoot csPropertyInfo)
            : base(csPropertyInfo)
        {
        }

        protected McTimeSeries2DTranInfo(long lCellDim1, long lCellDim2, long lDataDimInCell, long lMaxDataNum)
            : base(lCellDim1, lCellDim2, lDataDimInCell, lMaxDataNum)
        {
        }

        public override bool SameKind(McTranInfo csTranInfo)
        {
            return csTranInfo is McTimeSeries2DTranInfo;
        }

        public override McTranInfo Clone()
        {
            McTimeSeries2DTranInfo csRet = new McTimeSeries2DTranInfo(GetDimension1(), GetDimension2(), GetDataDimentionInCell(), m_lMaxDataNum);
            csRet.CopyInfo(this);
            return csRet;
        }

        public override HySObjectKind GetTranInfoKind()
        {
            return McTranInfoDefine.TRNINF_2DIM_SERIAL_PROTOTYPE;
        }
    }
}
