using System;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Transfer data of a 1-D GIS line: a row of cells along a line (as HySGeoDim1Data, a 1-D cell
    /// array), sent and received as the 1-D cell array transfer data it extends.
    /// </summary>
    [Serializable]
    public class McGeoDim1TranInfo : McD1CellArrayTranInfo
    {
        /// <summary>Made from the settings of the connection (McCellArrayTranInfoPropertyInfo).</summary>
        public McGeoDim1TranInfo(McPropertyInfoRoot csPropertyInfo)
            : base(csPropertyInfo)
        {
        }

        protected McGeoDim1TranInfo(long lCellDim, long lDataDimInCell)
            : base(lCellDim, lDataDimInCell)
        {
        }

        public override bool SameKind(McTranInfo csTranInfo)
        {
            return csTranInfo is McGeoDim1TranInfo;
        }

        public override McTranInfo Clone()
        {
            McGeoDim1TranInfo csRet = new McGeoDim1TranInfo(m_lDim1, (m_csCellDataKind != null) ? m_csCellDataKind.m_lDim : m_lDataDimInCell);
            csRet.CopyInfo(this);
            return csRet;
        }

        public override HySObjectKind GetTranInfoKind()
        {
            return McTranInfoDefine.D1_GIS;
        }
    }
}
