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
        /// <summary>
        /// The property has a cell data getter of CELL_NUM cells from the start, as the two-way
        /// transfer screen sets its cells before it sizes them by the patterns chosen.
        /// </summary>
        public McMutualTranInfoProperty(HySID csLibraryID, HySObjectKind csTranInfoKind)
            : base(csLibraryID, csTranInfoKind)
        {
            m_csCellDataGetter = new HySCellDataGetter(CELL_NUM);
        }

        /// <summary>cells of a getter before a pattern gives their number (the two-way transfer screen's)</summary>
        protected const long CELL_NUM = 8;

        public override McPropertyInfoRoot Clone()
        {
            McMutualTranInfoProperty csRet = new McMutualTranInfoProperty(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }

        /// <summary>
        /// The properties of the downstream half (upper to lower model, the down sub-patterns) and of
        /// the upstream half (lower to upper model, the up sub-patterns), with this property's sizes.
        /// </summary>
        public virtual (McCellArrayTranInfoPropertyInfo csDownProperty, McCellArrayTranInfoPropertyInfo csUpProperty) GetTranInfoProperty()
        {
            (McCellArrayTranInfoPropertyInfo csDown, McCellArrayTranInfoPropertyInfo csUp) = MakeTranInfoProperty();
            // the cell connections the user set on the halves go with the halves made from the patterns
            if (csDown != null && m_csDownstreamPrpty != null)
            {
                csDown.SetCellDataGetter(m_csDownstreamPrpty.GetCellDataGetter());
            }
            if (csUp != null && m_csUpstreamPrpty != null)
            {
                csUp.SetCellDataGetter(m_csUpstreamPrpty.GetCellDataGetter());
            }
            return (csDown, csUp);
        }

        /// <summary>The two halves made from the patterns (see GetTranInfoProperty).</summary>
        protected virtual (McCellArrayTranInfoPropertyInfo csDownProperty, McCellArrayTranInfoPropertyInfo csUpProperty) MakeTranInfoProperty()
        {
            McMutualTranInfoPattern csSend = m_csSendPattern as McMutualTranInfoPattern;
            McMutualTranInfoPattern csRecv = m_csReceivePattern as McMutualTranInfoPattern;
            McCellArrayTranInfoPropertyInfo csDown = Half(csSend?.GetDwnPattern(), csRecv?.GetDwnPattern(), m_csUpperModelInfo, m_csLowerModelInfo);
            McCellArrayTranInfoPropertyInfo csUp = Half(csSend?.GetUpPattern(), csRecv?.GetUpPattern(), m_csLowerModelInfo, m_csUpperModelInfo);
            return (csDown, csUp);
        }

        /// <summary>Downstream half as edited (cell getter set by the user), null until made.</summary>
        protected McCellArrayTranInfoPropertyInfo m_csDownstreamPrpty;
        /// <summary>Upstream half as edited, null until made.</summary>
        protected McCellArrayTranInfoPropertyInfo m_csUpstreamPrpty;

        /// <summary>
        /// The downstream half (upper to lower model): the one set or edited, else made from the
        /// patterns.
        /// </summary>
        public virtual McCellArrayTranInfoPropertyInfo GetDownstreamTranInfoProperty()
        {
            if (m_csDownstreamPrpty == null)
            {
                m_csDownstreamPrpty = MakeTranInfoProperty().csDownProperty;
            }
            return m_csDownstreamPrpty;
        }

        /// <summary>
        /// The upstream half (lower to upper model): the one set or edited, else made from the
        /// patterns.
        /// </summary>
        public virtual McCellArrayTranInfoPropertyInfo GetUpstreamTranInfoProperty()
        {
            if (m_csUpstreamPrpty == null)
            {
                m_csUpstreamPrpty = MakeTranInfoProperty().csUpProperty;
            }
            return m_csUpstreamPrpty;
        }

        /// <summary>Sets the downstream half.</summary>
        public virtual void SetDownstreamTranInfoProperty(McCellArrayTranInfoPropertyInfo csProperty)
        {
            m_csDownstreamPrpty = csProperty;
        }

        /// <summary>Sets the upstream half.</summary>
        public virtual void SetUpstreamTranInfoProperty(McCellArrayTranInfoPropertyInfo csProperty)
        {
            m_csUpstreamPrpty = csProperty;
        }

        /// <summary>
        /// The upper model's pattern the connection uses (its send pattern): the pattern ID is kept and
        /// both halves are made again from the patterns.
        /// </summary>
        public virtual void SetUpperConnectionPattern(McMutualTranInfoPattern csPattern)
        {
            SetSendTranInfoPattern(csPattern);
            SetUpperConnectionPatternID((csPattern == null) ? null : csPattern.GetPatternID());
            m_csDownstreamPrpty = null;
            m_csUpstreamPrpty = null;
        }

        /// <summary>
        /// The lower model's pattern the connection uses (its receive pattern): the pattern ID is kept and
        /// both halves are made again from the patterns.
        /// </summary>
        public virtual void SetLowerConnectionPattern(McMutualTranInfoPattern csPattern)
        {
            SetReceiveTranInfoPattern(csPattern);
            SetLowerConnectionPatternID((csPattern == null) ? null : csPattern.GetPatternID());
            m_csDownstreamPrpty = null;
            m_csUpstreamPrpty = null;
        }

        /// <summary>Takes every setting of csOrg (an edited copy) into this property.</summary>
        public virtual void CopyData(McMutualTranInfoProperty csOrg)
        {
            CopyInf(csOrg);
        }

        /// <summary>Copies the base settings and copies of the two halves.</summary>
        protected override void CopyInf(McPropertyInfoRoot csOrgObj)
        {
            base.CopyInf(csOrgObj);
            McMutualTranInfoProperty csOrg = csOrgObj as McMutualTranInfoProperty;
            if (csOrg == null)
            {
                return;
            }
            m_csDownstreamPrpty = (csOrg.m_csDownstreamPrpty == null) ? null : (McCellArrayTranInfoPropertyInfo)csOrg.m_csDownstreamPrpty.Clone();
            m_csUpstreamPrpty = (csOrg.m_csUpstreamPrpty == null) ? null : (McCellArrayTranInfoPropertyInfo)csOrg.m_csUpstreamPrpty.Clone();
        }

        /// <summary>
        /// The property of one half, of its sub-patterns' kind; without a sub-pattern (no pattern
        /// chosen yet) of this property's kind, as the two-way transfer screen and the factory take
        /// both halves; its cell data getter has the cells of the receive sub-pattern (CELL_NUM
        /// without one).
        /// </summary>
        protected virtual McCellArrayTranInfoPropertyInfo Half(McTranInfoPattern csSend, McTranInfoPattern csRecv, McModelInfo csUpper, McModelInfo csLower)
        {
            McTranInfoPattern csAny = csSend ?? csRecv;
            McCellArrayTranInfoPropertyInfo csRet = new McCellArrayTranInfoPropertyInfo(m_csLibraryID, (csAny == null) ? m_csModelKind : csAny.GetTranInfoKind());
            csRet.SetDim(m_lDim1, m_lDim2, m_lDim3);
            csRet.SetMaxRecordDataNum(m_lMaxRecordDataNum);
            csRet.SetSendTranInfoPattern(csSend);
            csRet.SetReceiveTranInfoPattern(csRecv);
            HySDataCharacteristicInCell csChara = (csRecv == null) ? null : csRecv.GetCellDataCharacteristic();
            csRet.SetCellDataGetter(new HySCellDataGetter((csChara == null) ? CELL_NUM : csChara.GetDataNumber()));
            csRet.SetUpperModelInfo(csUpper);
            csRet.SetLowerModelInfo(csLower);
            csRet.SetID(m_csID);
            csRet.SetConnectionName(m_csConnectionName);
            return csRet;
        }
    }
}
