using System;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.Properties;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// Calculation state of the test basin (McTestBasin).
    /// </summary>
    [Serializable]
    public class McTestBasinCalInfo : McCalInfo
    {
        /// <summary>Width (property m_dWidth).</summary>
        public double m_dWidth = 200.0;
        /// <summary>Base flow Qb [m3/s] (property m_dQb).</summary>
        public double m_dQb = 200.0;
        /// <summary>Peak flow Qp [m3/s] (property m_dQp).</summary>
        public double m_dQp = 2000.0;
        /// <summary>Shape exponent c of the hydrograph (property m_dCp).</summary>
        public double m_dCp = 10.0;
        /// <summary>Flow at the downstream end [m3/s], sent on every output.</summary>
        public double m_dOutQ = 0.0;

        /// <summary>A copy of this state.</summary>
        public override McCalInfo Clone()
        {
            McTestBasinCalInfo csRet = new McTestBasinCalInfo();
            csRet.CopyInfo(this);
            return csRet;
        }

        /// <summary>Copies the state of csOrgInfo.</summary>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            McTestBasinCalInfo csOrg = csOrgInfo as McTestBasinCalInfo;
            if (csOrg == null)
            {
                return false;
            }
            m_dWidth = csOrg.m_dWidth;
            m_dQb = csOrg.m_dQb;
            m_dQp = csOrg.m_dQp;
            m_dCp = csOrg.m_dCp;
            m_dOutQ = csOrg.m_dOutQ;
            return true;
        }
    }

    /// <summary>
    /// Test basin: sends a flood hydrograph at one point (the downstream end), for debugging models.
    /// Q(t) = Qb + (Qp - Qb) * (t * e^(1 - t))^c, t the elapsed time in days: Qb at the start, the
    /// peak Qp after one day, back towards Qb afterwards. The initial value m_dOutQ0 is sent until
    /// the first step.
    /// </summary>
    public class McTestBasin : McForecastModelBase
    {
        /// <summary>Seconds in the time unit of the hydrograph (one day).</summary>
        private const double TIME_UNIT = 86400.0;

        /// <summary>Calculation state (m_csCalInfo, bound in SetProperty).</summary>
        private McTestBasinCalInfo m_csBasinInf = null;

        /// <summary>The basin has no inputs: any input is an error.</summary>
        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            for (long lCnt = 0; lCnt < lInputDataNum; lCnt++)
            {
                csErrorInf.AddCheckErrorData(GetID(), McModelSampleDefine.BASIN,
                    Resources.STATEMENT_UNEXPECT_REC_DATA_TYPE_R + csInputCellData[lCnt].GetUpperElementID().ToString() + ")");
            }
            return lInputDataNum == 0;
        }

        /// <summary>Outputs must be downstream-end outputs (a warning when there is none).</summary>
        protected override bool SendConnectionCheck(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            bool blRet = true;
            if (lOutputDataNum == 0)
            {
                csErrorInf.AddCheckWarningData(GetID(), McModelSampleDefine.BASIN, Resources.STATEMENT_NO_SND_PORT);
            }
            for (long lCnt = 0; lCnt < lOutputDataNum; lCnt++)
            {
                if (!McModelSampleDefine.OUT_PATTERN_BOTTOM.Equals(csOutputCellData[lCnt].GetSendPatternID()))
                {
                    csErrorInf.AddCheckErrorData(GetID(), McModelSampleDefine.BASIN, Resources.STATEMENT_UNEXPECT_DATA_TYPE);
                    blRet = false;
                }
            }
            return blRet;
        }

        /// <summary>Sets the flow to the initial value m_dOutQ0.</summary>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            McInitialInfo csInitial = csInitialData as McInitialInfo;
            if (csInitial != null)
            {
                csInitial.GetInfo("m_dOutQ0", ref m_csBasinInf.m_dOutQ);
            }
            return true;
        }

        /// <summary>Flow of the hydrograph at the end of the step.</summary>
        protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            double dT = (m_csSimTime.GetTime() + m_csDltTime.GetTime() - m_csStartTime.GetTime()) / TIME_UNIT;
            m_csBasinInf.m_dOutQ = m_csBasinInf.m_dQb
                + (m_csBasinInf.m_dQp - m_csBasinInf.m_dQb) * Math.Pow(dT * Math.Exp(1 - dT), m_csBasinInf.m_dCp);
            return 0;
        }

        /// <summary>Sends the flow on every output.</summary>
        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            for (long lCnt = 0; lCnt < lOutputDataNum; lCnt++)
            {
                HySCellData[] csCells = csOutputCellData[lCnt].PrepareSendCellD1();
                csCells[0].m_dData[0] = m_csBasinInf.m_dOutQ;
            }
            return 0;
        }

        /// <summary>Takes the step time and the hydrograph parameters from the property.</summary>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            m_csBasinInf = (McTestBasinCalInfo)m_csCalInfo;
            McCellModelPropertyInfo csPropertyInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            if (csPropertyInfo != null)
            {
                m_csDltTime = new HySTime(csPropertyInfo.GetStepTime());
                csPropertyInfo.GetInfo("m_dWidth", ref m_csBasinInf.m_dWidth);
                csPropertyInfo.GetInfo("m_dQb", ref m_csBasinInf.m_dQb);
                csPropertyInfo.GetInfo("m_dQp", ref m_csBasinInf.m_dQp);
                csPropertyInfo.GetInfo("m_dCp", ref m_csBasinInf.m_dCp);
            }
            return true;
        }
    }
}
