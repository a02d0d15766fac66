using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Property information of a two-way connection: a cell-array transfer property whose send and
    /// receive patterns are McMutualTranInfoPattern; the properties of its two halves are made from
    /// their sub-patterns.
    /// </summary>
    [Serializable]
    public class McMutualTranInfoProperty : McCellArrayTranInfoPropertyInfo
    {
        public McMutualTranInfoProperty(HySID csLibraryID, HySObjectKind csTranInfoKind)
            : base(csLibraryID, csTranInfoKind)
        {
        }

        public override McPropertyInfoRoot Clone()
        {
            McMutualTranInfoProperty csRet = new McMutualTranInfoProperty(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }

        /// <summary>
        /// The properties of the downstream half (upper to lower model, the down sub-patterns) and of
        /// the upstream half (lower to upper model, the up sub-patterns), with this property's sizes;
        /// a half is null when the patterns have no sub-pattern for it.
        /// </summary>
        public virtual (McCellArrayTranInfoPropertyInfo csDownProperty, McCellArrayTranInfoPropertyInfo csUpProperty) GetTranInfoProperty()
        {
            McMutualTranInfoPattern csSend = m_csSendPattern as McMutualTranInfoPattern;
            McMutualTranInfoPattern csRecv = m_csReceivePattern as McMutualTranInfoPattern;
            McCellArrayTranInfoPropertyInfo csDown = Half(csSend?.GetDwnPattern(), csRecv?.GetDwnPattern(), m_csUpperModelInfo, m_csLowerModelInfo);
            McCellArrayTranInfoPropertyInfo csUp = Half(csSend?.GetUpPattern(), csRecv?.GetUpPattern(), m_csLowerModelInfo, m_csUpperModelInfo);
            return (csDown, csUp);
        }

        /// <summary>The property of one half, or null without a sub-pattern.</summary>
        protected virtual McCellArrayTranInfoPropertyInfo Half(McTranInfoPattern csSend, McTranInfoPattern csRecv, McModelInfo csUpper, McModelInfo csLower)
        {
            McTranInfoPattern csAny = csSend ?? csRecv;
            if (csAny == null)
            {
                return null;
            }
            McCellArrayTranInfoPropertyInfo csRet = new McCellArrayTranInfoPropertyInfo(m_csLibraryID, csAny.GetTranInfoKind());
            csRet.SetDim(m_lDim1, m_lDim2, m_lDim3);
            csRet.SetMaxRecordDataNum(m_lMaxRecordDataNum);
            csRet.SetSendTranInfoPattern(csSend);
            csRet.SetReceiveTranInfoPattern(csRecv);
            csRet.SetUpperModelInfo(csUpper);
            csRet.SetLowerModelInfo(csLower);
            csRet.SetID(m_csID);
            csRet.SetConnectionName(m_csConnectionName);
            return csRet;
        }
    }
}
