using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.Interface.Data;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Settings of the prototype series transfer data (McMultiSerialTranInfo, McTimeSeries1DTranInfo,
    /// McTimeSeries2DTranInfo): their sizes are editable INT entries of the settings (number of
    /// series, data size, rows and columns, records held); an entry that is set takes the place of
    /// the fixed size of the cell array settings.
    /// </summary>
    [Serializable]
    public class McProtoTranInfoPropertyInfo : McCellArrayTranInfoPropertyInfo
    {
        public McProtoTranInfoPropertyInfo(HySID csLibraryID, HySObjectKind csTranInfoKind)
            : base(csLibraryID, csTranInfoKind)
        {
        }

        public override McPropertyInfoRoot Clone()
        {
            McProtoTranInfoPropertyInfo csRet = new McProtoTranInfoPropertyInfo(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }

        /// <summary>First size: the number of series, else the data size, else the rows, else the fixed size.</summary>
        public override long GetDim1()
        {
            long lValue = 0;
            if (GetInfo(McMultiSerialTranInfo.DATA_SERIES_NUM, ref lValue) ||
                GetInfo(McTimeSeries1DTranInfo.DATA_DIMENTION_NUM, ref lValue) ||
                GetInfo(McTimeSeries2DTranInfo.DATA_ROW_NUM, ref lValue))
            {
                return lValue;
            }
            return base.GetDim1();
        }

        /// <summary>Second size: the columns, else the fixed size.</summary>
        public override long GetDim2()
        {
            long lValue = 0;
            if (GetInfo(McTimeSeries2DTranInfo.DATA_COLUMN_NUM, ref lValue))
            {
                return lValue;
            }
            return base.GetDim2();
        }

        /// <summary>Records held: the entry, else the fixed number.</summary>
        public override long GetMaxRecordDataNum()
        {
            long lValue = 0;
            if (GetInfo(McTimeSeries1DTranInfo.MAX_DATA_NUM, ref lValue))
            {
                return lValue;
            }
            return base.GetMaxRecordDataNum();
        }
    }
}
