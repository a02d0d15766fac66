using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>Two-way cell time-series transfer data: a downstream and an upstream cell series (McMutualTranInfoImpl) of the kind of its property.</summary>
    [Serializable]
    public class McTimeSeriesMutualCellTranInfor : McMutualTranInfoImpl
    {
        /// <summary>kind (MUTUAL_...)</summary>
        protected HySObjectKind m_csTranInfoKind;

        public McTimeSeriesMutualCellTranInfor()
        {
        }

        public McTimeSeriesMutualCellTranInfor(McPropertyInfoRoot csPropertyInfo) : base(csPropertyInfo)
        {
            if (csPropertyInfo != null)
            {
                m_csTranInfoKind = csPropertyInfo.GetModelKind() as HySObjectKind;
            }
            // The common info of the pair: connection, ends and receive pattern of the two-way property.
            if (csPropertyInfo is McCellArrayTranInfoPropertyInfo)
            {
                m_csCommonInfo.TakeConnection((McCellArrayTranInfoPropertyInfo)csPropertyInfo);
            }
        }

        /// <summary>The downstream half.</summary>
        public virtual McTranInfo GetDownstream()
        {
            return m_csDownStreamTranInfo;
        }

        /// <summary>The upstream half.</summary>
        public virtual McTranInfo GetUpstream()
        {
            return m_csUpStreamTranInfo;
        }

        public override McTranInfo Clone()
        {
            McTimeSeriesMutualCellTranInfor csRet = new McTimeSeriesMutualCellTranInfor();
            csRet.m_csTranInfoKind = m_csTranInfoKind;
            csRet.SetTranInfo(m_csDownStreamTranInfo?.Clone(), m_csUpStreamTranInfo?.Clone());
            csRet.m_csCommonInfo.CopyInfo(m_csCommonInfo);
            return csRet;
        }

        /// <summary>The kind of the property it was made from (MUTUAL_D1_TRAN_SERIAL when none).</summary>
        public override HySObjectKind GetTranInfoKind()
        {
            return m_csTranInfoKind ?? base.GetTranInfoKind();
        }
    }
}
